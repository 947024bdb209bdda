/*
 * Defines the recall query model, which extends CallSheet with a date range, a physical location
 * and several boolean switches. The MetadataType attribute on RecallModel attaches the rules of
 * RecallModel_BuddyData, whose properties match RecallModel's by name.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    [MetadataType(typeof(RecallModel_BuddyData))]
    public class RecallModel : CallSheet
    {
        public DateTime tStartDate { get; set; }
        public DateTime tEndDate { get; set; }
        public string cPhysicalLocation { get; set; }
        public bool lSortOrder { get; set; }
        public bool lExclude { get; set; }
        public bool lIncludeChildren { get; set; }
        public bool lAssignedFacility { get; set; }
        public bool lServiceFacility { get; set; }
        public bool lAuthorizingFacility { get; set; }
    }

    public class RecallModel_BuddyData
    {
        public DateTime tStartDate { get; set; }

        /// <summary>
        /// tEndDate is the only property here with a validation rule; the others only repeat the
        /// names.
        /// </summary>
        [Required]
        public DateTime tEndDate { get; set; }
        public string cPhysicalLocation { get; set; }
        public bool lSortOrder { get; set; }
        public bool lExclude { get; set; }
        public bool lIncludeChildren { get; set; }
        public bool lAssignedFacility { get; set; }
        public bool lServiceFacility { get; set; }
        public bool lAuthorizingFacility { get; set; }
    }
}
