/*
 * Validation metadata that makes the security group name required.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace bravator.Models
{
    public class SecurityGroup_MetaData
    {
        [Required]
        public string cGroupName { get; set; }
    }
}
