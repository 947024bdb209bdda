/*
 * Pairs a field name with its validation message so the error can be reported.
 */
using System.Web;

namespace bravator.Models
{
    public class ValidationError
    {
        public string Field { get; set; }
        public string Message { get; set; }
    }
}
