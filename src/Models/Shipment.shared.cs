/*
 * Metadata class that declares cShipmentName with no validation attribute on it.
 */
namespace bravator.Models
{
    public class Shipment_MetaData
    {
        public string cShipmentName { get; set; }
    }    
}
