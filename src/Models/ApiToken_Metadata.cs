/*
 * Metadata for API tokens: ties the user and facility UIDs to their tables through ForeignKey
 * attributes and requires a token name.
 */
using System;
using System.Web;
using bravator.Helpers;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    public class ApiToken_Metadata
    {
        [ForeignKey("User", "Users", "nUserUID")]
        public Guid nUserUID { get; set; }

        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public Guid nUserFacilityUID { get; set; }

        [Required(ErrorMessage = "VALIDATION_FIELD_REQUIRED")]
        public string cTokenName { get; set; }
    }
}
