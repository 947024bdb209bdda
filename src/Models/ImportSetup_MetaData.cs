/*
 * Attaches validation attributes: a non-blank cDescription, and the project's own three-argument
 * ForeignKey attribute on nImportDefinitionUID.
 */
namespace bravator.Models {
    using System;
    using System.Web;
    using System.Web.Mvc;
    using System.Data.Linq;
    using System.ComponentModel.DataAnnotations;
    using bravator.Helpers;

    public class ImportSetup_MetaData
    {
        /// <summary>
        /// Guid is a value type, so this property cannot be null.
        /// </summary>
        [ForeignKey("ImportDefinition", "ImportDefinitions", "nImportDefinitionUID")]
        public Guid nImportDefinitionUID { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string cDescription { get; set; }
    }
}
