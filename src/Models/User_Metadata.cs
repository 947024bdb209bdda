/*
 * Validation metadata for users: username, password, first name, last name and initials are each
 * required and report the VALIDATION_FIELD_REQUIRED key when empty.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace bravator.Models
{
    public class User_Metadata
    {
        [Required(ErrorMessage = "VALIDATION_FIELD_REQUIRED")]
        public string cUsername { get; set; }

        /// <summary>
        /// The password is also limited to at most 40 characters.
        /// </summary>
        [StringLength(40)]
        [Required(ErrorMessage = "VALIDATION_FIELD_REQUIRED")]
        public string cPassword { get; set; }

        [Required(ErrorMessage = "VALIDATION_FIELD_REQUIRED")]
        public string cFirstName { get; set; }

        [Required(ErrorMessage = "VALIDATION_FIELD_REQUIRED")]
        public string cLastName { get; set; }

        [Required(ErrorMessage = "VALIDATION_FIELD_REQUIRED")]
        public string cInitials { get; set; }
    }
}
