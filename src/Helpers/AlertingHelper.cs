using System;
using System.Collections.Generic;
using System.Linq;
using bravator.Models;
using GuidHelper;

namespace bravator.Helpers
{
    /// <summary>
    /// Report parameters of alerts and the copying of an alert's events, recipients and parameters.
    /// </summary>
    public static class AlertingHelper
    {
        /// <summary>
        /// The report's parameters (subreport links "Pm-..." left out); empty when there is no report.
        /// </summary>
        public static List<ReportParam> GetParameters(string reportName)
        {
            var result = new List<ReportParam>();
            if (string.IsNullOrWhiteSpace(reportName)) return result;
            using (IReportDocument document = CrystalHelper.GetDocument(reportName, true))
            {
                if (document == null) return result;
                foreach (IReportParameter p in document.GetParameters())
                    if (!p.GetKey().StartsWith("Pm-", StringComparison.CurrentCultureIgnoreCase) && !result.Any(r => r.key == p.GetKey()))
                        result.Add(new ReportParam { key = p.GetKey() });
            }
            return result;
        }

        /// <summary>
        /// Clone info for the Edit view: the alert as JSON with a new-record key, then ")::(" and
        /// the source UID, from which the view offers the events, recipients and parameters to copy.
        /// utcOffset is not needed, as the alert itself holds no times.
        /// </summary>
        public static bool GetCloneInfo(Guid id, double utcOffset, out string body)
        {
            body = string.Empty;
            using (var db = new CymeToDataContext())
            {
                Alert alert = Alert.Retrieve(id, db);
                if (alert == null) return false;
                alert.nAlertUID = KnownGuids.GuidNewRecord;
                body = alert.ToFullJSON() + ")::(" + id;
                return true;
            }
        }

        /// <summary>
        /// Copies the alert events whose UIDs are listed (comma separated) to the alert newId.
        /// </summary>
        public static void AddAlertEvents(Guid newId, string events)
        {
            using (var db = new CymeToDataContext())
                foreach (Guid uid in Uids(events))
                {
                    AlertEvent e = AlertEvent.Retrieve(uid, db);
                    if (e == null) continue;
                    e.nAlertUID = newId;
                    e.Insert(db);
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertEvents", "MET/TEAM");
                }
        }

        public static void AddAlertRecipients(Guid newId, string recipients)
        {
            using (var db = new CymeToDataContext())
                foreach (Guid uid in Uids(recipients))
                {
                    AlertRecipient r = AlertRecipient.Retrieve(uid, db);
                    if (r == null) continue;
                    r.nAlertUID = newId;
                    r.Insert(db);
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertRecipients", "MET/TEAM");
                }
        }

        /// <summary>
        /// Copies the listed alert parameters to the alert newId, on the given parameter sheet.
        /// </summary>
        public static void AddAlertParameters(Guid newId, Guid? nAlertParameterSheetUID, string parameters)
        {
            using (var db = new CymeToDataContext())
                foreach (Guid uid in Uids(parameters))
                {
                    AlertParameter p = AlertParameter.Retrieve(uid, db);
                    if (p == null) continue;
                    p.nAlertUID = newId;
                    p.nAlertParameterSheetUID = nAlertParameterSheetUID;
                    p.Insert(db);
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertParameters", "MET/TEAM");
                }
        }

        private static IEnumerable<Guid> Uids(string list)
        {
            foreach (string s in (list ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                if (Guid.TryParse(s.Trim(), out Guid uid)) yield return uid;
        }
    }
}
