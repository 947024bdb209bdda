/*
 * Carries a result-import request: the required file name, the target call sheet's key and a UTC
 * offset in hours.
 */
using System;
using System.ComponentModel.DataAnnotations;
using bravator.Helpers;
namespace bravator.Models
{
    public class CallSheetResultImportModel
    {
        [Display(Name = "File name")]
        [Required]
        public string cFileName { get; set; }
        public Guid nCallSheetUID { get; set; }
        public double utcOffsetInHours { get; set; }
    }
}
