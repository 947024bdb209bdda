/*
 * Marks nTyManufacturerUID with a ForeignKey attribute naming Facility, Facilities and
 * nFacilityUID.
 */
using Newtonsoft.Json;
using bravator.Helpers;
using System;
using System.Web;

namespace bravator.Models
{
    public class vw_Type_MetaData
    {
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public Guid nTyManufacturerUID { get; set; } 
    }
}
