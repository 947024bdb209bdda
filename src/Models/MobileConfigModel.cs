/*
 * Declares MobileConfigModel, an empty class with no members.
 */
using Newtonsoft.Json.Linq;
using bravator.Helpers;

namespace bravator.Models
{
    public class MobileConfigModel
    {
    }
}
