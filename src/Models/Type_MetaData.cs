/*
 * Requires cDescription to be supplied, giving the stated error message text when it is missing.
 */
using Newtonsoft.Json;
using bravator.Helpers;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    public class Type_MetaData
    {
        [Required(ErrorMessage = "YOU_MUST_SUPPLY_DESCRIPTION_MSG")]
        public string cDescription { get; set; }
    }
}
