/*
 * Validation metadata that makes a service name required, with the message key reported when it is
 * missing.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace bravator.Models
{
    public class ServiceType_MetaData
    {
        [Required(ErrorMessage = "YOU_MUST_SUPPLY_SERVICE_NAME_MSG")]
        public string cServiceName { get; set; }
    }
}
