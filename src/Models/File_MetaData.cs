/*
 * Carries a file type and a file name for data-annotation validation; both are required, and a
 * null or empty string fails either check.
 */
using System;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.Web;
using GuidHelper;
using bravator.Helpers;

namespace bravator.Models
{
    #region File Metadata Object

    public class File_MetaData
    {
        [Required(AllowEmptyStrings = false)]
        public string cFileType { get; set; }

        [Required]
        public string cFileName { get; set; }
    }
    #endregion
}
