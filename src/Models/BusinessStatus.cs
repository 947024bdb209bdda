/*
 * Extends CallSheet with a start and end date, an include-children flag and an owner string. The
 * MetadataType attribute sends data annotation lookups to BusinessStats_MetaData.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Data.SqlClient;
using System.Web.Mvc;

namespace bravator.Models
{
    [MetadataType(typeof(BusinessStats_MetaData))]
    public class BusinessStatus : CallSheet
    {
        public DateTime tStartDate { get; set; }
        public DateTime tEndDate { get; set; }
        public bool lIncludeChildren { get; set; }
        public string cOwner { get; set; }
    }

    /// <summary>
    /// These properties carry no attributes. As shown, they add no validation rules to the matching
    /// CallSheet members.
    /// </summary>
    public class BusinessStats_MetaData
    {
        public Guid nTypeUID { get; set; }
        public Guid nFacilityUID { get; set; }
        public Guid nWorkingFacilityUID { get; set; }
        public Guid nDepartmentUID { get; set; }               

    }
}
