/*
 * Validation metadata for parts. cDescription and cPartNumber are both required, and each fails
 * with its own ErrorMessage string.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    public class Part_MetaData
    {
        [Required(ErrorMessage = "YOU_MUST_SUPPLY_DESCRIPTION_MSG")]
        public string cDescription { get; set; }

        [Required(ErrorMessage = "YOU_MUST_SUPPLY_PART_NUMBER_MSG")]
        public string cPartNumber { get; set; }
    }
}
