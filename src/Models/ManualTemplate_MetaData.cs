/*
 * Declares an empty class with no properties, attributes or rules.
 */
namespace bravator.Models {
    using System.Web;
    using System.Web.Mvc;
    using System.Data.Linq;
    using System.ComponentModel.DataAnnotations;

    public class ManualTemplate_MetaData {
    }
}
