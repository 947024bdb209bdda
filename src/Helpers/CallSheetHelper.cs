/*
 * Helpers for work orders (call sheets) built on CymeToDataContext. They derive an overall
 * pass/fail status from calibration result rows, read the current certificate file, check and
 * delete results and work orders, copy an asset's facility and department onto an open work order,
 * and find the service and due dates of an asset's last calibration. Methods that take a db work
 * inside the caller's context, while the others create and dispose their own. The Guid overload of
 * DeterminePassFail gathers result rows and hands them to the IEnumerable overload, which ranks
 * them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using bravator.Controllers;
using bravator.Models;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Web;
using System.Data.SqlClient;
using Fluke.Calibration.Logger;

namespace bravator.Helpers
{
    public class CallSheetHelper
    {
        /// <summary>
        /// Maintenance types that select which procedure defaults count as calibration procedures
        /// in DeterminePassFail.
        /// </summary>
        private const string CALIBRATION = "Calibration";
        private const string CAL_REPAIR = "Cal/Repair";
        /// <summary>
        /// Result-type spellings all treated as as-left results; the == comparison is exact and
        /// case-sensitive, so any other spelling goes to the fallback path.
        /// </summary>
        private const string AS_LEFT = "As Left";
        private const string FOUND_LEFT_1 = "Found\\Left";
        private const string FOUND_LEFT_2 = "Found / Left";
        private const string FOUND_LEFT_3 = "FOUND_LEFT";

        //These are the hard coded result types
        private const string FAIL = "Fail";
        /// <summary>
        /// The order of the checks in DeterminePassFail ranks these as Fail, Fail Indeterminate,
        /// Indeterminate, Pass Indeterminate, then Pass.
        /// </summary>
        private const string FAIL_INDETERMINATE = "Fail Indeterminate";
        private const string INDETERMINATE = "Indeterminate";
        private const string PASS_INDETERMINATE = "Pass Indeterminate";
        private const string PASS = "Pass";

        /// <summary>
        /// Collects the active, non-deleted results of this work order whose procedure belongs to
        /// one of the asset type's active Calibration or Cal/Repair procedure defaults. The objects
        /// returned by CallSheet.Retrieve and Asset.Retrieve are used without a null check.
        /// </summary>
        internal static string DeterminePassFail(Guid nCallSheetUID, CymeToDataContext db)
        {
            //get procedures for the asset
            var nAssetUID = CallSheet.Retrieve(nCallSheetUID, db).nAssetUID;
            var nTypeUID = Asset.Retrieve(nAssetUID, db).nTypeUID;
            var tpds = db.TypeProcedureDefaults
                        .Where(x => x.nTypeUID == nTypeUID && (x.cMaintenanceType == CALIBRATION || x.cMaintenanceType == CAL_REPAIR) && x.lDeleted == 0 && x.lActive != 0)
                        .Select(tpds => tpds).ToList();
            var activeCallSheetResults = new List<CallSheetResult>();
            foreach (var tpd in tpds)
            {
                var nProcedureUID = tpd.nProcedureUID;

                // A result with a null nProcedureUID is compared as GuidNewRecord, so it matches
                // only a default whose procedure is that value. Two defaults with the same
                // procedure would add the same rows twice, which cannot change the ranking because
                // it only uses Any.
                var callSheetResult = db.CallSheetResults.Where(x => x.nCallSheetUID == nCallSheetUID && ((x.nProcedureUID ?? GuidHelper.KnownGuids.GuidNewRecord) == nProcedureUID) && x.lDeleted == 0 && x.lActive != 0).Select(csrs => csrs).ToList();
                if (callSheetResult.Count > 0)
                    activeCallSheetResults.AddRange(callSheetResult);
            }

            // With no matching defaults or results the list is empty and the ranking returns
            // Indeterminate.
            var result = DeterminePassFail(activeCallSheetResults);

            

            return result;
        }

        /// <summary>
        /// Ranks as-left results when any exist, otherwise all rows. Example: an As Left row with
        /// Pass and an As Found row with Fail yield Pass, because only the As Left row is ranked. A
        /// status outside the five constants, or null, counts as Pass when nothing ranked higher is
        /// present.
        /// </summary>
        internal static string DeterminePassFail(IEnumerable<CallSheetResult> activeCallSheetResults)
        {

            // The query is deferred, so each Count and Any below enumerates the source again.
            var filteredResults = activeCallSheetResults.Where(x => x.cCallSheetResultType == AS_LEFT
                                                                  || x.cCallSheetResultType == FOUND_LEFT_1
                                                                  || x.cCallSheetResultType == FOUND_LEFT_2 
                                                                  || x.cCallSheetResultType == FOUND_LEFT_3);
            // No "As Left/Found-Left" results available, so include "As Found" results instead!
            if (filteredResults.Count() == 0)
                filteredResults = activeCallSheetResults;

            if (filteredResults.Count() == 0)
                return  INDETERMINATE;
            if (filteredResults.Any(x => x.cStatus == FAIL))
                return FAIL;
            if (filteredResults.Any(x => x.cStatus == FAIL_INDETERMINATE))
                return FAIL_INDETERMINATE;
            if (filteredResults.Any(x => x.cStatus == INDETERMINATE))
                return INDETERMINATE;
            if (filteredResults.Any(x => x.cStatus == PASS_INDETERMINATE))
                return PASS_INDETERMINATE;
            else
                return PASS;
        }

        /// <summary>
        /// Returns the bytes of the current certificate, or null when the work order, a matching
        /// file row or an active file is not found.
        /// </summary>
        public static byte[] GetCurrentCertFileData(Guid CallsheetUID, string reportType)
        {
            var cert = GetCurrentCert(CallsheetUID, reportType);
            if (cert == null)
                return null;

            return cert.iFile.ToArray();
        }

        private static File GetCurrentCert(Guid CallsheetUID, string reportType)
        {
            // Opens and disposes its own context, so the returned entity is no longer attached to
            // a live context.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                var cs = CallSheet.Retrieve(CallsheetUID, db);
                if (cs == null)
                    return null;

                // A reportType of "export", trimmed and compared case-insensitively, selects rows
                // with lCertExport equal to -1; any other value selects 0, so a row holding
                // another value matches neither. A null reportType throws at Trim.
                int export = reportType.Trim().Equals("export", StringComparison.CurrentCultureIgnoreCase) ? -1 : 0;
                // No ordering is applied, so if several current certificate rows match, the query
                // does not fix which one is returned.
                var csf = db.CallSheetFiles.Where(f => f.nCallSheetUID == CallsheetUID && f.lCert != 0 && f.lCertExport == export && f.lCertCurrent != 0 && f.lActive != 0 && f.lDeleted == 0).FirstOrDefault();
                if (csf != null)
                {
                    var file = File.Retrieve(csf.nFileUID, db);
                    // An inactive file is treated as having no current certificate.
                    if (file.lActive == 0)
                        return null;
                    return file;
                }

                return null;
            }
        }

        /// <summary>
        /// Returns an empty string when no active, non-deleted work order exists or when its
        /// cWorkOrderResults is null.
        /// </summary>
        public static string GetWorkOrderResults(Guid nCallSheetUID)
        {
            using (var db = new CymeToDataContext())
            {
                var cs = db.CallSheets.Where(cs => cs.nCallSheetUID == nCallSheetUID && cs.lDeleted == 0 && cs.lActive != 0).FirstOrDefault();
                return cs?.cWorkOrderResults ?? string.Empty;
            }
        }

        /// <summary>
        /// The Count runs against the whole result set; any single active, non-deleted row makes
        /// this true.
        /// </summary>
        public static bool HasResults(CymeToDataContext db, Guid nCallSheetUID)
        {
            var results = db.CallSheetResults.Where(r => r.nCallSheetUID == nCallSheetUID && r.lDeleted == 0 && r.lActive != 0).Count();
            return results > 0;
        }

        /// <summary>
        /// Valid only when data equals one of the configured combo texts for
        /// CallSheets.cWorkOrderResults, compared exactly and case-sensitively.
        /// </summary>
        public static bool IsValidPassFailStatus(string data)
        {
            var comboItems = UCIHelper.GetComboItems("CallSheets", "cWorkOrderResults");
            // With no combo items configured, every value is rejected.
            if (comboItems.Count == 0)
                return false;
            return comboItems.Select(x => x.cText).Contains(data);
        }

        /// <summary>
        /// Deletes a work order.  Must create and handle database context if using static/concurrently.
        /// </summary>
        /// <param name="nCallSheetUID"></param>
        /// <returns></returns>
        public static byte DeleteWorkOrder(Guid nCallSheetUID)
        {
            using (var db = new CymeToDataContext())
            {
                return DeleteWorkOrder(db, nCallSheetUID);
            }
        }

        /// <summary>
        /// Deletes a work order.
        /// </summary>
        /// <param name="db"></param>
        /// <param name="nCallSheetUID"></param>
        /// <returns></returns>
        public static byte DeleteWorkOrder(CymeToDataContext db, Guid nCallSheetUID)
        {
            // Returns 2 when the work order is not found; otherwise the code comes from cs.Delete.
            var cs = CallSheet.Retrieve(nCallSheetUID, db);
            if (cs == null)
                return 2;
            // Results are removed before the work order itself, and the bool returned by
            // DeleteResults is ignored.
            DeleteResults(db, cs.nCallSheetUID);
            return cs.Delete(db);
        }

        /// <summary>
        /// Update the workorder with the new asset facility and department.
        /// </summary>
        /// <param name="cs"></param>
        /// <param name="asset"></param>
        public static bool UpdateWorkOrderWithAssetFacilityChange(CallSheet cs, Asset asset)
        {
            // Returns true only when the update succeeds. It returns false for null arguments, a
            // closed work order, an asset with no usable facility or department, neither record
            // found, or a failed update.
            MTLogger.Log("UpdateWorkOrderWithAssetFacilityChange()", LogMessageVerbosity.Verbose);
            if (cs == null || asset == null)
            {
                MTLogger.Log("Internal error", LogMessageVerbosity.Verbose);
                return false;
            }

            MTLogger.Log($"Facility update for work order {cs.cCallSheetNumber}...", LogMessageVerbosity.Normal);

            var msg = string.Empty;

            // Skip Workorders which are closed
            if (cs.IsClosed)
            {
                msg = $"Skipping {cs.cCallSheetNumber} - work order is closed.";
                MTLogger.Log(msg, LogMessageVerbosity.Normal);
                return false;
            }

            // Check if the asset has a facility and departments which is not a `new record`, when set
            // we have valid entries which could be set on the work orders
            bool facilitySet = true;
            bool departmentSet = true;
            // A facility counts only when it is neither Guid.Empty nor the new-record marker. A
            // department must also have a value.
            if (GuidHelper.GuidHandler.IsNewRecord(asset.nFacilityUID) || (asset.nFacilityUID == Guid.Empty))
                facilitySet = false;
            if ((!asset.nDepartmentUID.HasValue || (asset.nDepartmentUID.Value == Guid.Empty)) || GuidHelper.GuidHandler.IsNewRecord(asset.nDepartmentUID.Value))
                departmentSet = false;

            if (!facilitySet && !departmentSet)
            {
                msg = $"Skipping {cs.cCallSheetNumber} - nothing to do.";
                MTLogger.Log(msg, LogMessageVerbosity.Normal);
                return false;
            }

            // A fresh context is used for the lookups and the update, separate from any context cs
            // was loaded from.
            using (CymeToDataContext edc = new CymeToDataContext())
            {
                Facility facility = null, department = null;
                if (facilitySet)
                    facility = Facility.Retrieve(asset.nFacilityUID, edc);
                if (departmentSet)
                    department = Facility.Retrieve(asset.nDepartmentUID.Value, edc);
                if (facility == null && department == null)
                {
                    msg = $"Skipping {cs.cCallSheetNumber} - nothing to do.";
                    MTLogger.Log(msg, LogMessageVerbosity.Normal);
                    return false;
                }

                // Set Work Order data to the ones specified in Asset
                if (facility != null)
                    cs.nFacilityUID = asset.nFacilityUID;
                if (department != null)
                    cs.nDepartmentUID = asset.nDepartmentUID;

                bool ret = cs.Update(edc);
                if (ret)
                {
                    msg = $"Updated work order {cs.cCallSheetNumber}.";
                    MTLogger.Log(msg, LogMessageVerbosity.Verbose);
                    if (facility != null)
                        MTLogger.Log($"    Facility: {edc.udf_GET_AuditDisplay(facility.nFacilityUID)}", LogMessageVerbosity.Normal);
                    if (department != null)
                        MTLogger.Log($"    Department: {edc.udf_GET_AuditDisplay(department.nFacilityUID)}", LogMessageVerbosity.Normal);
                }
                else
                {
                    msg = $"Updating work order {cs.cCallSheetNumber} failed.";
                    MTLogger.Log(msg, LogMessageVerbosity.Verbose);
                }

                return ret;
            }
        }

        /// <summary>
        /// Gets the standard service and due dates of the asset and the last calibration work order.
        /// </summary>
        /// <param name="db"></param>
        /// <param name="nAssetUID"></param>
        /// <param name="nCallSheetUID"></param>
        public static bool GetStandardServiceAndDueDate(CymeToDataContext db, Guid nAssetUID, Guid nCallSheetUID, ref DateTime? serviceDate, ref DateTime? dueDate, ref Guid? nLastStandardCallSheetUID)
        {
            // The ref outputs are reset first. The method returns true even when nothing is found,
            // leaving them null, and returns false only on an exception, which can leave dates
            // already assigned.
            try
            {
                // Initialize return values
                serviceDate = null;
                dueDate = null;
                nLastStandardCallSheetUID = null;

                // Get Asset's next maintenance date...
                var ass = db.AssetServices.Join(db.ServiceTypes,
                                    ass => ass.nServiceTypeUID,
                                    st => st.nServiceTypeUID,
                                    (ass, st) => new { ass = ass, st = st })
                                    .Where(h => h.ass.nAssetUID == nAssetUID && h.ass.lDeleted == 0 && h.ass.lActive != 0 && string.Compare(h.st.cServiceType, "calibration", true) == 0)
                                    .OrderByDescending(h => h.ass.tAddTime)
                                    .Select(h => h.ass)
                                    .FirstOrDefault();
                if (ass != null)
                {
                    var nextMaintDate = ass.tNextMaintDate;
                    serviceDate = ass.tMaintDate;
                    dueDate = nextMaintDate;

                    // The current work order is looked up without active or deleted filters.
                    var cs = db.CallSheets.Where(cs => cs.nCallSheetUID == nCallSheetUID).FirstOrDefault();
                    if (cs != null)
                    {
                        // With no maintenance date on the work order, the current UTC time is used
                        // instead. The previous work order must be closed, calibration,
                        // non-delayed, and have this date within its tMaintDate to tMaintNextDate
                        // window; the newest by tMaintDate wins.
                        DateTime currentServiceDate = cs.tMaintDate != null ? cs.tMaintDate.Value : DateTime.UtcNow;

                        // Find the Previous calibrated work order against this asset last performed and non-delayed...
                        var latestCallSheet = db.CallSheets
                                           .Where(cs => cs.nAssetUID == nAssetUID && cs.lClosed != 0 && string.Compare(cs.cCallSheetType, "calibration", true) == 0 && currentServiceDate >= cs.tMaintDate && currentServiceDate <= cs.tMaintNextDate && cs.lActive != 0 && cs.lDeleted == 0 && cs.lDelayed == 0)
                                           .OrderByDescending(cs => cs.tMaintDate)
                                           .FirstOrDefault();

                        nLastStandardCallSheetUID = latestCallSheet == null ? null : (Guid?)latestCallSheet.nCallSheetUID;
                    }
                }
                else
                {
                    // Get the latest callsheet service and due dates for calibration...
                    // Also get the last calibration callsheet UID for this asset

                    List<string> calibrationTypes = db.ServiceTypes.Where(st => string.Compare(st.cServiceType, "calibration", true) == 0 && st.lDeleted == 0 && st.lActive != 0)
                                                                   .Select(st => st.cServiceName)
                                                                   .ToList();

                    var latestCallSheet2 = db.CallSheets
                                           .Where(cs => cs.nAssetUID == nAssetUID && cs.lClosed != 0 && calibrationTypes.Contains(cs.cCallSheetType) && cs.lActive != 0 && cs.lDeleted == 0 && cs.lDelayed == 0)
                                           .OrderByDescending(cs => cs.tMaintDate)
                                           .ThenByDescending(cs => cs.tMaintNextDate)
                                           .FirstOrDefault();

                    var latestCalCallSheetUID = latestCallSheet2?.nCallSheetUID;

                    // Retrieve the callsheet data...
                    if ((latestCalCallSheetUID != null) && GuidHelper.GuidHandler.IsExistingRecord(latestCalCallSheetUID))
                    {
                        var callsheet = CallSheet.Retrieve(latestCalCallSheetUID.Value, db);
                        if (callsheet != null)
                        {
                            // Set values...
                            serviceDate = callsheet.tMaintDate;
                            dueDate = callsheet.tMaintNextDate;
                            nLastStandardCallSheetUID = callsheet.nCallSheetUID;
                        }
                    }
                }

                return true;
            }
            catch (Exception exc)
            {
                // Any failure in the queries is logged and reported as false rather than rethrown.
                MTLogger.Log(exc);
                return false;
            }
        }

        /// <summary>
        /// Deletes all of the results attached to the work order.
        /// </summary>
        /// <param name="db"></param>
        /// <param name="nCallSheetUID"></param>
        /// <returns></returns>
        private static bool DeleteResults(CymeToDataContext db, Guid nCallSheetUID)
        {
            // Returns false when the work order is missing. Otherwise it deletes every result row
            // of the work order whatever its active or deleted flags, each together with its
            // dependents.
            var cs = CallSheet.Retrieve(nCallSheetUID, db);
            if (cs == null)
                return false;
            var results = db.CallSheetResults.Where(csr => csr.nCallSheetUID == nCallSheetUID).ToList();
            foreach (var r in results)
                r.DeleteWithDependents(db);
            return true;
        }
    }
}
