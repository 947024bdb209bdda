using System;
using System.Collections.Generic;
using System.Web;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// This is a model for any report parameters
    /// </summary>
    public class ReportParameterModel
    {
        public string reportName { get; set; }
        public string callbackUrl { get; set; }
        public Guid? nAlertParameterSheetUID { get; set; }
        public Guid? nAlertUID { get; set; }
        /// <summary>
        /// Never initialized here, so it is null unless set, and callers must check before
        /// iterating.
        /// </summary>
        public List<ReportParam> parameters { get; set; }
    }
}
