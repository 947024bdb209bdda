/*
 * Holds a facility name as a plain settable string, with no validation attributes applied.
 */
using bravator.Helpers;
using System;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    #region Facility Metadata Object

    public class Facility_MetaData
    {
        public string cFacilityName { get; set; }
    }
    #endregion
}
