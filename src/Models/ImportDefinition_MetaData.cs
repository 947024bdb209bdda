/*
 * Declares a DataAnnotations rule that rejects a null, empty or whitespace-only cDescription
 * value.
 */
namespace bravator.Models {
    using System.Web;
    using System.Web.Mvc;
    using System.Data.Linq;
    using System.ComponentModel.DataAnnotations;

    public class ImportDefinition_MetaData
    {

        [Required(AllowEmptyStrings = false)]
        public string cDescription { get; set; }

    }
}
