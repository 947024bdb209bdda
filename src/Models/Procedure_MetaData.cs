/*
 * Validation metadata that requires cProcedureName, with its own ErrorMessage string.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    public class Procedure_MetaData
    {
        [Required(ErrorMessage = "YOU_MUST_SUPPLY_PROCEDURE_NAME_MSG")]
        public string cProcedureName { get; set; }
    }
}
