/*
 * Holds a per-user in-memory list of call sheets and closes ("returns") call sheets in bulk. The
 * list lives in one static dictionary keyed by the current user's UID and guarded by a single
 * lock. Add, Remove, Clear and GetCachedCallSheets all read NorbetraUser.CurrentUser, so they need
 * a logged-in user. Process loads each call sheet by UID and validates it, then closes it and
 * spreads its cost over job numbers. It also writes certificate files and, for sheets that were
 * neither cancelled nor returned without maintenance, updates the asset's service schedule and
 * notes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using bravator.Helpers;
using System.Web.Mvc;

namespace bravator.Models
{
    public class ReturningModel
    {
        /// <summary>
        /// Shared by every request and user for the life of the process. It stays null until the
        /// constructor or CheckAssetList creates it.
        /// </summary>
        static Dictionary<Guid, List<CallSheet>> callsheets;

        /// <summary>
        /// Every read and write of the dictionary takes this lock.
        /// </summary>
        static readonly object callsheetsLock = new object();

        /// <summary>
        /// Creating an instance makes sure the shared cache exists.
        /// </summary>
        public ReturningModel()
        {
            lock (callsheetsLock)
            {
                if (callsheets == null) callsheets = new Dictionary<Guid, List<CallSheet>>();
            }
        }

        public static List<CallSheet> GetCachedCallSheets()
        {
            Guid hashKey = NorbetraUser.CurrentUser.nUserUID;
            lock (callsheetsLock)
            {
                // Returns the list stored in the dictionary itself, or null when the dictionary is
                // missing or the user has no entry yet.
                if (callsheets != null && callsheets.ContainsKey(hashKey)) return callsheets[hashKey];
                return null;
            }
        }

        /// <summary>
        /// Makes sure the dictionary and this key's list both exist. Add and Remove call it while
        /// they already hold the lock; a C# lock is re-entrant on the same thread, so the nested
        /// lock does not block.
        /// </summary>
        public static void CheckAssetList(Guid hashKey)
        {
            lock (callsheetsLock)
            {
                if (callsheets == null) callsheets = new Dictionary<Guid, List<CallSheet>>();
                if (!callsheets.ContainsKey(hashKey)) callsheets.Add(hashKey, new List<CallSheet>());
                if (callsheets[hashKey] == null) callsheets[hashKey] = new List<CallSheet>();
            }
        }

        public static void Add(CallSheet callsheet)
        {
            Guid hashKey = NorbetraUser.CurrentUser.nUserUID;
            lock (callsheetsLock)
            {
                CheckAssetList(hashKey);
                callsheets[hashKey].Add(callsheet);
            }
        }

        public static void Remove(Guid nCallSheetUID)
        {
            Guid hashKey = NorbetraUser.CurrentUser.nUserUID;
            lock (callsheetsLock)
            {
                CheckAssetList(hashKey);
                // Only the first sheet with a matching UID is removed; an unknown UID leaves the
                // list unchanged.
                CallSheet callsheet = callsheets[hashKey].Where(w => w.nCallSheetUID == nCallSheetUID).FirstOrDefault();
                if (callsheet != null)
                    callsheets[hashKey].Remove(callsheet);
            }
        }

        /// <summary>
        /// Only the current user's cached call sheets are dropped; other users' lists stay.
        /// </summary>
        public static void Clear()
        {
            Guid hashKey = NorbetraUser.CurrentUser.nUserUID;
            lock (callsheetsLock)
            {
                if (callsheets != null)
                    callsheets.Remove(hashKey);
            }
        }

        /// <summary>
        /// A fresh UID is made for every processed sheet, so sheets in one Process call do not
        /// share a group UID.
        /// </summary>
        static Guid GenerateGroupUID()
        {
            return Guid.NewGuid();
        }

        /// <summary>
        /// The callsheets parameter hides the static cache inside this method and holds call sheet
        /// UIDs. The groupUID string is stored in each sheet's cLocation, not in nGroupUID. When
        /// state is null, no validation runs and every sheet is processed.
        /// </summary>
        public static int Process(List<Guid> callsheets, string groupUID, ModelStateDictionary state = null, string cReturnedTo = "")
        {
            int countValid = 0;
            using (var dc = new CymeToDataContext())
            {
                foreach (var hashKey in callsheets)
                {
                    // Every sheet is loaded through the one data context opened above.
                    var callsheet = CallSheet.Retrieve(hashKey, dc);

                    // A blank or whitespace cReturnedTo keeps the sheet's existing value.
                    if (!string.IsNullOrWhiteSpace(cReturnedTo))
                        callsheet.cReturnedTo = cReturnedTo;

                    // State is shared across the loop, so only errors added by this sheet's
                    // validation decide whether it is skipped.
                    int errorsBefore = state == null ? 0 : state.Values.Sum(v => v.Errors.Count);
                    if (state != null)
                        callsheet.Validate(state);

                    // Example: state holds 2 errors, and this sheet's Validate adds one, making 3,
                    // which is not 2, so the sheet is skipped and not counted. If Validate adds
                    // none, the count is still 2 and the sheet goes on.
                    if (state == null || state.Values.Sum(v => v.Errors.Count) == errorsBefore)
                        countValid++;
                    else
                        continue;

                    Guid userUID = NorbetraUser.CurrentUser.nUserUID;

                    Guid groupUid = GenerateGroupUID();

                    var updateAvgs = SystemDefault.GetValue("Returning - Update Averages", "0") != "0";

                    // The cost is looked up by the loop key, which is the call sheet UID.
                    callsheet.nCost = Convert.ToDecimal(Helpers.Funding.GetCallSheetCost(hashKey));

                    // These fields mark the sheet closed and returned by the current user, with
                    // UTC timestamps.
                    callsheet.cCallSheetStatus = "Closed";
                    callsheet.nReturnedByUID = NorbetraUser.CurrentUser.nUserUID;
                    callsheet.tReturnedDate = DateTime.UtcNow;
                    callsheet.nGroupUID = groupUid;
                    callsheet.cLocation = groupUID;

                    callsheet.lClosed = -1;
                    callsheet.tClosedDate = DateTime.UtcNow;

                    // The sheet is saved closed before its labor and part costs are read below.
                    callsheet.Update();

                    var initJobCosts = Helpers.Funding.GetCallSheetJobLaborCosts(callsheet.nCallSheetUID, false);
                    var initMatCosts = Helpers.Funding.GetCallSheetJobPartCosts(callsheet.nCallSheetUID, false);

                    // The total cost is split over job numbers. Each labor or part cost booked to
                    // another job number is rounded to 2 places, added to that job's used amount
                    // and taken off the total. The sheet's own job number gets what is left.
                    // Example: nCost 100 and a labor cost of 30.004 for job A gives A +30.00 and
                    // the own job +70.00.
                    decimal modifiedCost = callsheet.nCost.Value;
                    foreach (var job in initJobCosts)
                    {
                        // Costs for the sheet's own job number are skipped here because they stay
                        // in the remainder. When the sheet has no job number, this also skips
                        // entries keyed by Guid.Empty.
                        if (job.Key == (callsheet.nJobNumberUID ?? Guid.Empty)) continue;
                        decimal amount = Math.Round((decimal)job.Value, 2);
                        modifiedCost -= amount;
                        // An entry keyed by Guid.Empty still lowers the remainder but is added to
                        // no job number.
                        if (job.Key != System.Guid.Empty)
                        {
                            var jnum = JobNumber.Retrieve(job.Key);
                            if (jnum != null)
                            {
                                // A missing used amount counts as zero before the cost is added.
                                if (!jnum.nUsedAmount.HasValue) jnum.nUsedAmount = 0;
                                jnum.nUsedAmount = jnum.nUsedAmount + amount;
                                jnum.Update();
                            }
                        }
                    }

                    foreach (var job in initMatCosts)
                    {
                        if (job.Key == (callsheet.nJobNumberUID ?? Guid.Empty)) continue;
                        decimal amount = Math.Round((decimal)job.Value, 2);
                        modifiedCost -= amount;
                        if (job.Key != System.Guid.Empty)
                        {
                            var jnum = JobNumber.Retrieve(job.Key);
                            if (jnum != null)
                            {
                                if (!jnum.nUsedAmount.HasValue) jnum.nUsedAmount = 0;
                                jnum.nUsedAmount = jnum.nUsedAmount + amount;
                                jnum.Update();
                            }
                        }
                    }

                    // The remainder is recorded only when the sheet has a non-empty job number.
                    if (callsheet.nJobNumberUID != null && callsheet.nJobNumberUID != Guid.Empty)
                    {
                        var jnum = JobNumber.Retrieve(callsheet.nJobNumberUID.Value);
                        if (jnum != null)
                        {
                            if (!jnum.nUsedAmount.HasValue) jnum.nUsedAmount = 0;
                            jnum.nUsedAmount = jnum.nUsedAmount + modifiedCost;
                            jnum.Update();
                        }
                    }

                    // The sheet is saved again, and then its certificate files are created.
                    callsheet.Update();
                    callsheet.CreateCertFiles(false);

                    // Both flags must be 0 (clear) for the asset and its service schedule to
                    // change.
                    if (callsheet.lCancelled == 0 && callsheet.lReturnNoMaint == 0)
                    {
                        var asset = Asset.Retrieve(callsheet.nAssetUID);
                        // Finds the active, non-deleted service type whose name matches the call
                        // sheet type.
                        var cServiceType = (from st in dc.ServiceTypes
                                            where st.cServiceName == callsheet.cCallSheetType
                                            && st.lDeleted == 0
                                            && st.lActive != 0
                                            select new
                                            {
                                                serviceType = st.cServiceType,
                                                serviceTypeUID = st.nServiceTypeUID,
                                                recall = st.lRecalled
                                            }).FirstOrDefault();

                        // Finds the asset's existing service of that type. It is null when no type
                        // matched or the asset has no such service.
                        var serviceItem = cServiceType == null ? null : (from aws in dc.vw_AssetsWithServices
                                           where aws.cServiceType == cServiceType.serviceType
                                           && aws.nAssetUID == callsheet.nAssetUID
                                           select new
                                           {
                                               nAssetServiceUID = (Guid?)aws.nAssetServiceUID
                                           }).FirstOrDefault();

                        // A blank service is used when the asset has none. It is only filled in
                        // and saved below when the service type is recalled.
                        AssetService assetService = new AssetService();
                        if (serviceItem != null && serviceItem.nAssetServiceUID != null && serviceItem.nAssetServiceUID != Guid.Empty)
                        {
                            assetService = AssetService.Retrieve(serviceItem.nAssetServiceUID.Value);
                        }

                        // Only service types with a non-zero recall flag move the asset's
                        // maintenance dates forward.
                        if (cServiceType != null && cServiceType.recall != 0)
                        {
                            assetService.nServiceTypeUID = cServiceType.serviceTypeUID;
                            assetService.cInterval = callsheet.cInterval;
                            assetService.cIntervalUOM = callsheet.cIntervalUOM;

                            assetService.tMaintDate = callsheet.tMaintDate;
                            // #15630 nextDate (if day) needs to be parsed to the next working day
                            DateTime nextDate;
                            if (DateTime.TryParse(callsheet.tMaintNextDate.ToString(), out nextDate))
                                // if we can cast as a date, then it is a >days date
                                assetService.tNextMaintDate = Helper.NextWorkingDay(nextDate);
                            else
                                // otherwise assign as is
                                assetService.tNextMaintDate = callsheet.tMaintNextDate;

                            // An existing service is reactivated and updated. Otherwise a new
                            // service is inserted for this asset, but only if the service type
                            // query finds a match again.
                            if (serviceItem != null && serviceItem.nAssetServiceUID != null && serviceItem.nAssetServiceUID != Guid.Empty)
                            {
                                assetService.lActive = -1;
                                assetService.Update();

                            }
                            else
                            {
                                // Same filter as the first service type query, run again to get
                                // the type UID for the new record.
                                var st = (from t in dc.ServiceTypes
                                          where t.cServiceName == callsheet.cCallSheetType
                                          && t.lDeleted == 0
                                          && t.lActive != 0
                                          select new
                                          {
                                              nServiceTypeUID = t.nServiceTypeUID
                                          }).FirstOrDefault();

                                if (st != null)
                                {
                                    assetService.nServiceTypeUID = st.nServiceTypeUID;
                                    assetService.nAssetUID = callsheet.nAssetUID;

                                    assetService.Insert();
                                }
                            }
                        }

                        // Besides the flag check above, notes are copied only when the call sheet
                        // type is a calibration.
                        if (callsheet.lCancelled == 0 && callsheet.lReturnNoMaint == 0 && Helpers.ServicesHelper.IsCalibration(callsheet.cCallSheetType, dc))
                        {
                            // The setting is matched without regard to case: "u" copies
                            // uncertainty notes, "a" copies accuracy, "b" copies both. Any other
                            // value changes nothing.
                            var notesSettings = SystemDefault.GetValue("Returning - Update notes", "");
                            if (!string.IsNullOrEmpty(notesSettings))
                            {
                                switch (notesSettings.ToLower())
                                {
                                    case "u":
                                        asset.mUncertaintyNotes = callsheet.mUncertaintyNotes;
                                        break;
                                    case "a":
                                        asset.mAccuracy = callsheet.mAccuracyNotes;
                                        break;
                                    case "b":
                                        asset.mUncertaintyNotes = callsheet.mUncertaintyNotes;
                                        asset.mAccuracy = callsheet.mAccuracyNotes;
                                        break;
                                }
                            }
                        }

                        // The asset is saved for every sheet that passed the flag check, even if
                        // no notes were copied.
                        asset.Update();
                    }
                }
            }

            // This counts the sheets that passed validation, which are the only ones that were
            // closed.
            return countValid;
        }
    }
}
