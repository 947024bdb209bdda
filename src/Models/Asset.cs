/// ------------------------------------------------------------------------------
/// This file is a wrapper in which we add our custom methods and properties to
/// the Linq object.
/// ------------------------------------------------------------------------------

using Fluke.Calibration.DataTransfer;
using Fluke.Calibration.Logger;
using GuidHelper;
using Newtonsoft.Json;
using bravator.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using System.Text;
using System.Web.Mvc;
using System.Web.Script.Serialization;

namespace bravator.Models
{
    /// <summary>
    /// Main class behind the Assets Table. Referments all the children struct
    /// and functions of this object as well as filtering functions and other
    /// general members.
    /// </summary>
    [MetadataType(typeof(AssetMetadata))]
    [System.Data.Services.Common.DataServiceKey("nAssetUID")]
    [Table(Name = "dbo.Assets")]
    public class Asset : MetTrackModel
    {
        /// <summary>
        /// Climbs the parent chain from current and returns the first asset whose UID turns up a
        /// second time, so the chain is known to loop; returns null when the chain ends first.
        /// Example: A has parent B and B has parent A. Pass one records A and loads B. Pass two
        /// records B and loads A. Pass three finds A already recorded and returns A. current must
        /// not be null, since its UID is read before any check.
        /// </summary>
        public static Asset GetCyclicalChildren(Asset current)
        {
            // Caps how far the walk goes. The check limit-- > 0 compares first and then
            // decrements, so it passes for 100, 99 … 1 and fails at 0. The body therefore runs at
            // most 101 times, the first pass plus 100 repeats.
            int limit = 100;

            // field to hold the list of all the UIDs we looked at so far, we
            // will compare up against this as we now look at these asset's parents
            List<Guid> nGUIDs = new List<Guid>();

            // the cyclical child we are about to return
            Asset cyclicalChild = null;

            // A do loop, so the starting asset is always recorded before any parent is fetched; a
            // loop that comes back to the start is then caught on the revisit.
            do
            {
                // check parent UIDs
                if (nGUIDs.Contains(current.nAssetUID))
                {
                    // we returned to a parent, break out of the loop so we can
                    // return this item back as a cyclical child
                    cyclicalChild = current;
                    // Stops here without retrieving further parents, so the asset returned is the
                    // one seen twice, not its parent.
                    break;
                }
                else
                    // add the current asset to list
                    nGUIDs.Add(current.nAssetUID);

                // If this child has no parent, no sense running through this
                // loop again, which would just return the child being passed in
                if (!current.nParentUID.HasValue) break;

                // retrieve the parent asset object
                current = Retrieve(current.nParentUID.Value);
            }
            while (current != null && current.nParentUID.HasValue && GuidHandler.IsExistingRecord(current.nAssetUID) && limit-- > 0);

            // Still null when the walk ended for any other reason: no parent link, a parent that
            // could not be retrieved, a UID that GuidHandler.IsExistingRecord rejects, or the
            // limit running out.
            return cyclicalChild;
        }

        /// <summary>
        /// Returns thisAsset when it is an ancestor of target, meaning that making target a parent
        /// of thisAsset would close a loop. Returns null otherwise. The walk ends when a parent
        /// link is missing, a parent cannot be retrieved, an asset is reached a second time, or
        /// thisAsset is found.
        /// </summary>
        public static Asset FindThisAssetInTargetParents(Asset target, Asset thisAsset)
        {
            // Set only when a parent link on the chain above target points at thisAsset.
            Asset cyclicalParent = null;

            // Assets already walked, so a loop above target that excludes thisAsset ends the walk.
            HashSet<Guid> visited = new HashSet<Guid>();

            // Each pass looks at target's parent link and, if the walk goes on, replaces target
            // with that parent. Example: target T has parent P and P has parent X, which is
            // thisAsset. Pass one sees P, not X, and loads P. Pass two sees X and returns
            // thisAsset.
            do
            {
                // HashSet.Add returns false for a UID already present, so a loop higher up that
                // never passes through thisAsset ends the walk instead of cycling forever.
                if (!visited.Add(target.nAssetUID)) break;
                // If this child has no parent, no sense running through this
                // loop again, which would just return the child being passed in
                if (!target.nParentUID.HasValue) break;

                // Check to see if the thisAsset is found in the target's parent
                if (target.nParentUID.Value == thisAsset.nAssetUID)
                {
                    // The matching ancestor is thisAsset itself, so the caller can tell that
                    // linking target as thisAsset's parent would close a loop.
                    cyclicalParent = thisAsset;
                    // Leaves at once; no further parents are loaded after a match.
                    break;
                }

                // retrieve the parent asset object
                target = Retrieve(target.nParentUID.Value);
            }
            while (target != null && target.nParentUID.HasValue);

            // Null unless the match above was found.
            return cyclicalParent;
        }

        /// <summary>
        /// Determines if a work order can be aggregated to the current target
        /// </summary>
        /// <returns>False if there is already an open work order for the active facililtiy and the Receiving - Allow Multiple Work Orders system default is not Active</returns>
        public bool CanBeReceived
        {
            // The system default is tested first, and || short-circuits. The database query behind
            // HasOpenWorkOrderForActiveFacility therefore runs only when "Receiving - Allow
            // Multiple Work Orders" is not active.
            get
            {
                // Receivable when multiple work orders are allowed, or when this asset has no open
                // work order at the current user's active facility.
                return SystemDefault.IsActive("Receiving - Allow Multiple Work Orders") || !HasOpenWorkOrderForActiveFacility;
            }
        }

        /// <summary>
        /// Determines whether the target work order has an open workorder aggregated for the core facililtiy
        /// </summary>
        /// <returns>true if there is another open work order for the active facility</returns>
        public bool HasOpenWorkOrderForActiveFacility
        {
            // Computed on every read; no result is cached, so each access costs one database round
            // trip once an active facility exists.
            get
            {
                // The active facility of the signed-in user scopes the check; other facilities'
                // open work orders don't count.
                var activeFacility = NorbetraUser.CurrentUser.GetActiveFacility();
                // With no active facility there is nothing to compare against, so the asset is
                // treated as having no open work order and CanBeReceived can be true.
                if (activeFacility == null)
                    return false;

                // A short-lived context is opened for this one query and disposed when the getter
                // returns.
                using (CymeToDataContext db = new CymeToDataContext())
                {
                    // Counts a call sheet only when it is active, not deleted, not closed and for
                    // this asset. A null working facility is replaced with
                    // GuidHelper.KnownGuids.GuidNewRecord so the comparison never involves a null.
                    // Such rows then match only when the active facility's UID equals that known
                    // value.
                    var hasActiveFacilityOpenWO = db.CallSheets.Where(w => w.lActive != 0
                                              && w.lDeleted == 0
                                              && w.nAssetUID == this.nAssetUID
                                              && w.lClosed == 0
                                              && (w.nWorkingFacilityUID ?? GuidHelper.KnownGuids.GuidNewRecord) == activeFacility.nFacilityUID).Any();
                    // Any() stops at the first match, so the result says only whether an open work
                    // order exists, not how many.
                    return hasActiveFacilityOpenWO;
                }
            }
        }

        /// <summary>
        /// Computed on every read by looking up the parent row; it is not a stored column, so it is
        /// not passed to the insert or update procedures.
        /// </summary>
        public string cParentBarcode
        {
            get
            {
                // With no parent link the database is not touched and an empty string is returned,
                // never null.
                if (!nParentUID.HasValue)
                    return string.Empty;

                using (var db = new CymeToDataContext())
                {
                    // The parent is returned only while it is active and not deleted; a parent
                    // that is deactivated or deleted yields an empty barcode, just as having no
                    // parent does.
                    Asset parent = db.Assets.Where(a => a.nAssetUID == nParentUID &&
                                                        a.lDeleted == 0 &&
                                                        a.lActive != 0).FirstOrDefault();

                    // Falls back to an empty string both when no matching parent row exists and
                    // when the parent's barcode is null.
                    return parent?.cBarcode ?? string.Empty;
                }
            }
        }

        /// <summary>
        /// Builds the next barcode from the prefix, suffix and length system defaults and a counter
        /// named "BARCODECOUNTER". A mobile user's mobile ID is put in front of the suffix, and the
        /// result is cut to the configured length.
        /// </summary>
        public static string GetNextBarcode()
        {
            using (var db = new CymeToDataContext())
            {
                string prefix = SystemDefault.GetValue("Barcode - Prefix", "");
                string suffix = SystemDefault.GetValue("Barcode - Suffix", "");
                // For a non-mobile user this is empty, so the suffix goes in unchanged.
                string mobileUID = (NorbetraUser.CurrentUser.IsMobile) ? bravator.Helpers.MetMobile.RetrieveMobileID() : string.Empty;
                // Kept as text and parsed below; "10" applies when the default is missing.
                string barcodeLength = SystemDefault.GetValue("Barcode - Length", "10");

                int count;
                // TryParse leaves count at 0 when the text is not a whole number.
                int.TryParse(barcodeLength, out count);

                // The mobile ID is joined to the suffix, not the prefix, so on mobile it sits
                // after the counter portion of the barcode.
                string barcode = Helper.GenerateCountNumber(prefix, mobileUID + suffix, "BARCODECOUNTER", count);

                // ensure that the barcode length is no longer than the counter, and
                // if it is, truncate it to the last counterLength characters
                if (barcode.Length > count)
                    barcode = barcode.Substring(barcode.Length - count);

                // Example: with count 10 and a 13-character generated value, Substring(3) drops
                // the first 3 characters, so any prefix is cut first and the tail with the suffix
                // is kept.
                return barcode;
            }
        }

        /// <summary>
        /// Returns the calibration service row for this asset with the latest maintenance date, or
        /// null when it has none. Filtering is done in the database; ordering is done in memory
        /// after the rows are loaded.
        /// </summary>
        public vw_AssetsWithService GetNextService()
        {
            using (var db = new CymeToDataContext())
            {
                // Only "Calibration" services whose ASV_lActive and ST_lActive flags are both
                // non-zero are read. The ?? string.Empty turns a null service type into a
                // non-match rather than a null comparison. The projection copies only seven
                // columns, so any other property of the returned object keeps its default value.
                var assetServices = db.vw_AssetsWithServices.Where(view => view.nAssetUID == nAssetUID && (view.cServiceType ?? string.Empty) == "Calibration" && view.ASV_lActive != 0 && view.ST_lActive != 0)
                                                            .Select(view => new vw_AssetsWithService
                                                                            {
                                                                                nAssetUID = view.nAssetUID,
                                                                                cInterval = view.cInterval,
                                                                                cIntervalUOM = view.cIntervalUOM,
                                                                                tMaintDate = view.tMaintDate,
                                                                                tNextMaintDate = view.tNextMaintDate,
                                                                                cServiceName = view.cServiceName,
                                                                                cServiceType = view.cServiceType
                                                                            })
                                                            .ToList();

                if (assetServices == null) return null;

                // get the latest maintenance date then order by that.
                assetServices = assetServices.OrderByDescending(model => model.tMaintDate ?? DateTime.Parse("1/1/1950")).ToList();

                // take the first one once ordered
                var getAsetService = assetServices.FirstOrDefault();

                return getAsetService;
            }
        }

        /// <summary>
        /// Combines a set of work orders into a single combined work order
        /// </summary>
        /// <param name="id">The array of ids of the work orders to be combined</param>
        /// <returns>The id of the newly created combined work order</returns>
        public static Guid CombineWorkOrders(Guid[] id)
        {
            // An empty array returns GuidHelper.KnownGuids.GuidNewRecord before any database work,
            // so callers can tell that nothing was combined.
            if (id.Length == 0)
                return GuidHelper.KnownGuids.GuidNewRecord;

            // One context is shared by every read and insert below. All copied rows go through it,
            // except the final log entry and the bulk point data.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                // id[0] is the master. Its call sheet object is reused as the template for the
                // combined record, so the combined work order takes on the master's fields apart
                // from the two numbers set below.
                CallSheet master = CallSheet.Retrieve(id[0], db);

                string length = SystemDefault.GetValue("Work Order - Length", "10");
                string prefix = SystemDefault.GetValue("Work Order - Prefix", "");
                // "C" is always added after the configured suffix. Example: a suffix of "-W"
                // becomes "-WC".
                string suffix = SystemDefault.GetValue("Work Order - Suffix", "") + "C";

                int count;
                // A length that doesn't parse leaves count at 0 before it is passed to the number
                // generator.
                int.TryParse(length, out count);

                // One generated value fills both the work order number and the certification
                // number of the combined record.
                string certNum = Helper.GenerateCountNumber(prefix, suffix, "CALLSHEETCOUNTER", count);
                master.cCallSheetNumber = certNum;
                master.cCertificationNumber = certNum;
                // The UID returned by Insert becomes cid, the key every copied record is pointed
                // at below, and the method's return value.
                Guid cid = master.Insert(db);

                // Keyed by the standard's asset UID. A standard linked on several of the source
                // work orders is copied onto the combined order only once, the first time it is
                // seen. Only the keys are ever read.
                Dictionary<Guid, Guid> createdStandardLinks = new Dictionary<Guid, Guid>();

                // Collects the text of the "Combined" log entry written at the end: a heading
                // line, a blank line, then one line per source work order.
                StringBuilder noteBuilder = new StringBuilder();
                noteBuilder.AppendLine(L.__("COMBINED_WORK_ORDER_COMPRISING_TEXT"));
                noteBuilder.AppendLine();

                // pull over the existing work order logs to the combined work order
                var logs = db.CallSheetLog.Where(l => l.lActive != 0 && l.lDeleted == 0 && l.nCallSheetUID == id[0]).ToList();
                // Each log object is re-pointed at cid and then inserted through the shared
                // context.
                foreach (var item in logs)
                {
                    item.nCallSheetUID = cid;
                    item.Insert(db);
                }

                // pull over any certificate templates from original certs to the combined work order
                var wo = db.CallSheetEx.Where(ex => ex.lActive != 0 && ex.lDeleted == 0 && ex.nCallSheetUID == id[0]).FirstOrDefault();
                if (wo != null)
                {
                    wo.nCallSheetUID = cid;
                    wo.Insert(db);
                }

                // Runs over every id, the master included, in array order. That order decides
                // which duplicate standard link wins and the order of lines in the note.
                for (int i = 0; i < id.Length; i++)
                {
                    CallSheet original = CallSheet.Retrieve(id[i], db);
                    // Index 0 gets the master wording in the note and every later index the
                    // ordinary wording; both are formatted with the source's call sheet number.
                    if (i == 0)
                        noteBuilder.AppendLine(string.Format(L.__("MASTER_WORK_ORDER_NUMBER_TEXT"), original.cCallSheetNumber));
                    else
                        noteBuilder.AppendLine(string.Format(L.__("WORK_ORDER_NUMBER_TEXT"), original.cCallSheetNumber));

                    // Same null-to-known-GUID trick as in HasOpenWorkOrderForActiveFacility, so
                    // links with no call sheet never match a real id.
                    var standardLinks = db.CallSheetStandardLink.Where(cssl => cssl.lActive != 0
                                                                    && cssl.lDeleted == 0
                                                                    && (cssl.nCallSheetUID ?? GuidHelper.KnownGuids.GuidNewRecord) == id[i]).ToList();
                    foreach (var sl in standardLinks)
                    {
                        // A link without a standard asset has no key for the dedupe map, so it is
                        // not copied at all.
                        if (!sl.nAssetUID.HasValue)
                            continue;

                        // Skips a standard already copied from an earlier source order; the first
                        // occurrence stays.
                        if (createdStandardLinks.ContainsKey(sl.nAssetUID.Value))
                            continue;

                        createdStandardLinks.Add(sl.nAssetUID.Value, sl.nCallSheetStandardLinkUID);

                        // The link object is re-pointed at cid before being inserted.
                        sl.nCallSheetUID = cid;
                        sl.Insert(db);
                    }

                    // Collects one TestDataDto per result of this source order; they are bulk
                    // inserted only after all of this order's results have been copied.
                    var padList = new List<TestDataDto>();

                    // Every active, non-deleted result of the current source order is copied in
                    // turn.
                    var workOrders = db.CallSheetResults.Where(csr => csr.lActive != 0 && csr.lDeleted == 0 && csr.nCallSheetUID == id[i]).ToList();
                    foreach (var csr in workOrders)
                    {
                        // The source UID is kept before Insert, because the points and their
                        // details below must be read from the original result, whatever key csr
                        // holds afterwards.
                        Guid srcCsrUid = csr.nCallSheetResultUID;
                        // The extension row is read before csr is re-pointed and inserted, so the
                        // lookup still uses the untouched source UID.
                        var csrEx = db.CallSheetResultEx.Where(csrx => csrx.lActive != 0 && csrx.lDeleted == 0 && csrx.nCallSheetResultUID == srcCsrUid).FirstOrDefault();

                        csr.nCallSheetUID = cid;
                        // newCsrId is the key of the copied result; the copied extension and every
                        // copied point are attached to it.
                        Guid newCsrId = csr.Insert(db);

                        if (csrEx != null)
                        {
                            // The extension is moved onto the copied result, not onto the combined
                            // call sheet directly.
                            csrEx.nCallSheetResultUID = newCsrId;
                            csrEx.Insert(db);
                        }

                        TestDataDto padData = new TestDataDto();

                        // Points come from the source result, through srcCsrUid, not from the new
                        // copy.
                        List<Point> points = db.Points.Where(p => p.lActive != 0 && p.lDeleted == 0 && p.nCallSheetResultUID == srcCsrUid).ToList();
                        foreach (Point point in points)
                        {
                            // For each point, at most one active, non-deleted record of each
                            // detail kind is copied (logical, numeric, string, statistic,
                            // tolerance, uncertainty), plus all of its active readings.
                            PointExLogical pexl = db.PointExLogicals.Where(pel => pel.lActive != 0 && pel.lDeleted == 0 && pel.nPointUID == point.nPointUID).FirstOrDefault();
                            PointExNumeric pexn = db.PointExNumerics.Where(pen => pen.lActive != 0 && pen.lDeleted == 0 && pen.nPointUID == point.nPointUID).FirstOrDefault();
                            PointExString  pexs = db.PointExStrings.Where(pes => pes.lActive != 0 && pes.lDeleted == 0 && pes.nPointUID == point.nPointUID).FirstOrDefault();
                            PointStatistic pointStatistic = db.PointStatistics.Where(ps => ps.lActive != 0 && ps.lDeleted == 0 && ps.nPointUID == point.nPointUID).FirstOrDefault();
                            PointTolerance pointTolerance = db.PointTolerances.Where(pt => pt.lActive != 0 && pt.lDeleted == 0 && pt.nPointUID == point.nPointUID).FirstOrDefault();
                            PointUncertainty pointUncertainty = db.PointUncertainties.Where(pu => pu.lActive != 0 && pu.lDeleted == 0 && pu.nPointUID == point.nPointUID).FirstOrDefault();
                            List<PointReading> readings = db.PointReadings.Where(pr => pr.lActive != 0 && pr.lDeleted == 0 && pr.nPointUID == point.nPointUID).ToList();

                            // A fresh point UID ties the copied point and all its copied details
                            // together without clashing with the original point's keys.
                            Guid newPointUID = Guid.NewGuid();
                            // The point is copied into a DTO, and the copy's UID is replaced, so
                            // the source point row is left as it was.
                            PointExtendedDto pointExtended = new PointExtendedDto {Point = point.ToPointDto()};
                            pointExtended.Point.nPointUID = newPointUID;
                            // Each detail kind below follows the same steps: convert to a DTO,
                            // give it a new UID of its own, and point it at newPointUID. A detail
                            // the source point lacks is left unset in the DTO.
                            if (pexl != null)
                            {
                                pointExtended.PointExLogical = pexl.ToPointExLogicalDto();
                                pointExtended.PointExLogical.nPointExLogicalUID = Guid.NewGuid();
                                pointExtended.PointExLogical.nPointUID = newPointUID;
                            }
                            if (pexn != null)
                            {
                                pointExtended.PointExNumeric = pexn.ToPointExNumericDto();
                                pointExtended.PointExNumeric.nPointExNumericUID = Guid.NewGuid();
                                pointExtended.PointExNumeric.nPointUID = newPointUID;
                            }
                            if (pexs != null)
                            {
                                pointExtended.PointExString = pexs.ToPointExStringDto();
                                pointExtended.PointExString.nPointExStringUID = Guid.NewGuid();
                                pointExtended.PointExString.nPointUID = newPointUID;
                            }
                            if (pointStatistic != null)
                            {
                                pointExtended.PointStatistic = pointStatistic.ToPointStatisticDto();
                                pointExtended.PointStatistic.nPointStatisticUID = Guid.NewGuid();
                                pointExtended.PointStatistic.nPointUID = newPointUID;
                            }
                            if (pointTolerance != null)
                            {
                                pointExtended.PointTolerance = pointTolerance.ToPointToleranceDto();
                                pointExtended.PointTolerance.nPointToleranceUID = Guid.NewGuid();
                                pointExtended.PointTolerance.nPointUID = newPointUID;
                            }
                            if (pointUncertainty != null)
                            {
                                pointExtended.PointUncertainty = pointUncertainty.ToPointUncertaintyDto();
                                pointExtended.PointUncertainty.nPointUncertaintyUID = Guid.NewGuid();
                                pointExtended.PointUncertainty.nPointUID = newPointUID;
                            }
                            if (readings != null)
                            {
                                // Every copied reading gets its own new UID and is pointed at
                                // newPointUID, so readings keep their grouping under the copied
                                // point.
                                pointExtended.PointReadings = readings.ToPointReadingDtoList();
                                foreach (var readingDto in pointExtended.PointReadings)
                                {
                                    readingDto.nPointReadingUID = Guid.NewGuid();
                                    readingDto.nPointUID = newPointUID;
                                }
                            }
                            // Links the copied point to the copied result instead of the source
                            // result.
                            pointExtended.Point.nCallSheetResultUID = newCsrId;
                            padData.Points.Add(pointExtended);
                        }
                        padList.Add(padData);
                    }
                    // Bulk inserts are made once per copied result. They go through
                    // PointHelper.InsertBulkData rather than the shared context.
                    foreach (var padData in padList)
                        PointHelper.InsertBulkData(padData);
                }

                // Records the combine as an "Event" log on the new work order, with status
                // "Combined", the local time, the current user and the note built above.
                CallSheetLog combineLog = new CallSheetLog {nCallSheetUID = cid, mLogNote = noteBuilder.ToString(), tDate = DateTime.Now, cStatus = "Combined", cLocation = "N/A", nUserUID = NorbetraUser.CurrentUser.nUserUID, cType = "Event",};
                // Written through the parameterless Insert rather than the shared db context used
                // for the other copies.
                combineLog.Insert();

                // The new combined work order's UID; the source work orders are read here but
                // never updated or deleted.
                return cid;
            }
        }

        /// <summary>
        /// Counts every active, non-deleted asset flagged as a standard. The count doesn't depend
        /// on this instance's own fields.
        /// </summary>
        public int GetStandardCount()
        {
            using (var db = new CymeToDataContext())
            {
                // Any non-zero lStandard counts as a standard; Count runs as a database query.
                return db.Assets.Where(w => w.lStandard != 0 && w.lActive != 0 && w.lDeleted == 0).Count();
            }
        }

        /// <summary>
        /// Adds model errors for duplicate barcodes, and for duplicate ID and serial numbers when
        /// those system defaults are switched on. It also fills in nMaintenanceFacUID when that is
        /// unset, so validating changes the object.
        /// </summary>
        public override void Validate(CymeToDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            // The base rules run first, with formData passed as null.
            base.Validate(state, null);

            // This check applies only to assets not yet saved and only when the posted form
            // includes a cBarcode entry.
            if (GuidHandler.IsNewRecord(nAssetUID) && state.ContainsKey("cBarcode"))
            {
                // The value typed into the form is used, not this.cBarcode; it is null when the
                // entry has no value.
                var barcode = state["cBarcode"].Value?.AttemptedValue;
                // Matches any asset with that barcode, including inactive and deleted ones, unlike
                // the checks below.
                var exists = db.Assets.Where(asset => asset.cBarcode == barcode).Select(asset => asset.nAssetUID).Any();

                // The error text shows this.cBarcode, which may differ from the posted value just
                // checked.
                if (exists)
                    state.AddModelError("cBarcode", string.Format(L.__("ALREADY_EXISTS_IN_THE_SYSTEM_MSG"), this.cBarcode));
            }

            // Applies to new and existing assets. Only other assets that are active and not
            // deleted count, in any facility.
            if (IsDuplicateField(db, nAssetUID, "cBarcode", cBarcode))
            {
                state.AddModelError("cBarcode", string.Format(L.__("ALREADY_EXISTS_IN_THE_SYSTEM_MSG"), this.cBarcode));
            }

            // The default is lower-cased before the compare, so "Validate", "VALIDATE" and
            // "validate" all switch the check on; a missing default ("") leaves it off.
            if (SystemDefault.GetValue("Assets - Validate ID Number", "").ToLowerInvariant() == "validate")
            {
                // Only assets in this asset's facility are counted as duplicates, and an empty
                // ID never is.
                if (IsDuplicateField(db, nAssetUID, nFacilityUID, "cID", cID))
                {
                    state.AddModelError("cID", string.Format(L.__("ALREADY_EXISTS_IN_THE_SYSTEM_MSG"), this.cID));
                }
            }

            // Serial numbers follow the same per-facility rule as IDs when "Assets - Validate
            // Serial Number" reads as validate in any case.
            if (SystemDefault.GetValue("Assets - Validate Serial Number", "").ToLowerInvariant() == "validate")
            {
                if (IsDuplicateField(db, nAssetUID, nFacilityUID, "cSerialNumber", cSerialNumber))
                {
                    state.AddModelError("cSerialNumber", string.Format(L.__("ALREADY_EXISTS_IN_THE_SYSTEM_MSG"), this.cSerialNumber));
                }
            }

            // When no maintenance facility is set, the current user's active facility is filled in
            // as part of validation.
            if (GuidHandler.IsNewRecord(nMaintenanceFacUID))
                nMaintenanceFacUID = NorbetraUser.CurrentUser.ActiveFacility;
        }

        private static bool IsDuplicateField(CymeToDataContext db, Guid assetUID, string fieldName, string fieldValue)
        {
            var filter = string.Format("{0} = @0", fieldName);

            // Matches only other assets that are active and not deleted; the field filter and
            // these checks together become one query.
            var duplicates = db.Assets.Where(filter, fieldValue ?? string.Empty).Any(a => a.nAssetUID != assetUID && a.lActive != 0 && a.lDeleted == 0);

            return duplicates;
        }

        /// <summary>
        /// Skips empty values. Counts only other active, non-deleted assets whose facility UID is
        /// facilityUID.
        /// </summary>
        private static bool IsDuplicateField(CymeToDataContext db, Guid assetUID, Guid facilityUID, string fieldName, string fieldValue)
        {
            // Example: a cID of "" or null returns false at once, so several assets may leave the
            // field empty without errors.
            if (string.IsNullOrEmpty(fieldValue))
                return false;

            var filter = string.Format("{0} = @0", fieldName);

            // Unlike the overload above, only assets in facilityUID count, so the same value may
            // be reused in another facility.
            var duplicates = db.Assets.Where(filter, fieldValue).Any(a => a.nAssetUID != assetUID && a.nFacilityUID == facilityUID && a.lActive != 0 && a.lDeleted == 0);

            return duplicates;
        }

        /// <summary>
        /// Runs once, before Asset is first used, so TypeDescriptor-based validation picks up the
        /// attributes declared on AssetMetadata.
        /// </summary>
        static Asset()
        {
            // this is needed with the System.ComponentModel.DataAnnotations.MetadataTypeAttribute
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Asset)), typeof(Asset));
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public Asset()
        {
            // New instances start with the known new-record GUID as their key; Validate's
            // new-record branch tests this key through GuidHandler.IsNewRecord, and Insert
            // replaces it with the stored key.
            nAssetUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Transcribes the internal name of the parent class
        /// </summary>
        [ScriptIgnore, JsonIgnore]
        public override string TableName
        {
            get
            {
                // Matches the dbo.Assets table named in the Table attribute on the class.
                return "Assets";
            }
        }
        /// <summary>
        /// Transcribes the internal name of the primary key of the parent class
        /// </summary>
        [ScriptIgnore, JsonIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                // Must match the name of the key property below, which is mapped as the table's
                // primary key.
                return "nAssetUID";
            }
        }
        /// <summary>
        /// Transcribes the internal value of the primary key being encapsulated
        /// </summary>
        [ScriptIgnore, JsonIgnore]
        public override Guid PrimaryKey
        {
            get
            {
                // Reads the current key, so it is the known new-record GUID until Insert writes
                // back the stored key.
                return nAssetUID;
            }
        }

        /// <summary>
        /// Returns a list of this particular object matching the guid specified.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Asset Retrieve(Guid id)
        {
            // Opens a context, delegates to the internal overload and disposes the context on
            // return; the asset has already been materialised by FirstOrDefault.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }
        /// <summary>
        /// Returns a list of this particular object matching the guid specified.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        internal static Asset Retrieve(Guid id, CymeToDataContext db)
        {
            // Gets the row through the spl_Assets_RETRIEVE procedure; returns null when no row
            // comes back.
            return db.spl_Assets_RETRIEVE(id).FirstOrDefault();
        }
        /// <summary>
        /// Returns the complete list of this particular object, filtering/parsing is still
        /// performed in memory for non-filter issues.
        /// </summary>
        /// <returns></returns>
        public static IQueryable<Asset> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                // Safe to return after the context is disposed, because the overload below has
                // already loaded the rows into a list.
                return GetList(includeInactive, db);
            }
        }
        /// <summary>
        /// Returns the complete list of this particular object, filtering/parsing is still
        /// performed in memory for non-filter issues.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        internal static IQueryable<Asset> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The flag is passed to the procedure as 1 or 0. ToList loads every row, so later
            // filtering on the returned IQueryable runs in memory and not in SQL.
            return db.spl_Assets_LIST(includeInactive == true ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Returns a list of this particular object matching the predicate
        /// (lamba expression) specified.
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public static IEnumerable<Asset> GetList(Expression<Func<Asset, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                // The overload below calls ToList, so the results are loaded before this context
                // is disposed.
                return GetList(predicate, includeInactive, db);
            }
        }
        /// <summary>
        /// Returns a list of this particular object matching the predicate
        /// (lamba expression) specified.
        /// </summary>
        /// <param name="predicate"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        internal static IEnumerable<Asset> GetList(Expression<Func<Asset, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive the predicate is the only filter, so deleted rows are returned
            // too, not just inactive ones.
            if (includeInactive)
            {
                var retValue = db.Assets
                                     .Where(predicate)
                                     .Select(ob => ob)
                                     ;
                return retValue.ToList();
            }
            else
            {
                // Otherwise the caller's predicate is combined in SQL with the rule active
                // (non-zero) and not deleted (zero).
                var retValue = db.Assets
                                     .Where(predicate)
                                     .Where(w => w.lDeleted == 0
                                            && w.lActive != 0)
                                     .Select(ob => ob)
                                     ;
                return retValue.ToList();
            }
        }

        /// <summary>
        /// Inserts the records of this particular object and returns the unique identifier for that
        /// particular object.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        internal override Guid Insert(CymeToDataContext db)
        {
            // The add stamp is applied before the procedure call, so whatever control fields it
            // sets are part of the values passed below.
            UpdateControlFields(db, StampType.AddStamp);

            // Passed by ref; the insert procedure writes the new key into it.
            Guid? id = GuidHelper.KnownGuids.GuidNewRecord;
            // Parameter order must match spl_Assets_INSERT. The add facility and user are passed;
            // the time fields and update stamps are not.
            db.spl_Assets_INSERT(nFacilityUID, nDepartmentUID, nTypeUID, nManufacturerUID, nCategoryUID, nSubCategoryUID, nInventoryByUID, nParentUID, nMaintenanceFacUID, nAssignedFacUID, nAuthorizedFacUID, cBarcode, cID, cSerialNumber, cModelNumber, cPartNumber, cStockNumber, cStatus, cDisposition, cAssignedGroup, cClass, cGroup, cFamily, cStandardType, cDescription, cPhysicalLocation, cWeightUOM, cWeight, cDimension, cAssignedContact, cOptional1, nReplacementCost, nItemCost, tInventoryDate, tInServiceDate, tStatusDate, tPurchaseDate, tAssignedGroupDate, tWarrantyDate, mWarrantyInfo, mAccuracy, mUncertaintyNotes, mNotes, lStandard, lRecallMaintenanceType, lInAbeyance, nAbeyanceInterval, nUseCount, nQuantity, lOnSite, lNonTracked, lOptional, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref id);
            // The object takes on the stored key, so PrimaryKey and later Update or Delete calls
            // use it.
            nAssetUID = id.Value;

            return id.Value;
        }

        /// <summary>
        ///  Updates the records of this particular object
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        internal override bool Update(CymeToDataContext db)
        {
            // The update stamp is applied first, so the nUpdateFacilityUID and nUpdateUserUID
            // values sent below are the freshly stamped ones.
            UpdateControlFields(db, StampType.UpdateStamp);

            // Parameter order must match spl_Assets_UPDATE; nAssetUID picks the row, and the add
            // stamps are not sent.
            db.spl_Assets_UPDATE(nAssetUID, nFacilityUID, nDepartmentUID, nTypeUID, nManufacturerUID, nCategoryUID, nSubCategoryUID, nInventoryByUID, nParentUID, nMaintenanceFacUID, nAssignedFacUID, nAuthorizedFacUID, cBarcode, cID, cSerialNumber, cModelNumber, cPartNumber, cStockNumber, cStatus, cDisposition, cAssignedGroup, cClass, cGroup, cFamily, cStandardType, cDescription, cPhysicalLocation, cWeightUOM, cWeight, cDimension, cAssignedContact, cOptional1, nReplacementCost, nItemCost, tInventoryDate, tInServiceDate, tStatusDate, tPurchaseDate, tAssignedGroupDate, tWarrantyDate, mWarrantyInfo, mAccuracy, mUncertaintyNotes, mNotes, lStandard, lRecallMaintenanceType, lInAbeyance, nAbeyanceInterval, nUseCount, nQuantity, lOnSite, lNonTracked, lOptional, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);

            // Reports true whenever the procedure call returns without an exception; the number of
            // affected rows is not checked.
            return true;
        }

        /// <summary>
        ///  Deletes the records of this particular object
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        internal override byte Delete(CymeToDataContext db)
        {
            // Starts at 0 and is replaced by the value the delete procedure writes into the ref
            // parameter.
            byte? success = 0;
            // The delete is made under the current update user and facility, so those fields
            // should be stamped before calling.
            db.spl_Assets_DELETE(nAssetUID, nUpdateUserUID, nUpdateFacilityUID, ref success);

            return success.Value;
        }

        /// <summary>
        /// The primary key; UpdateCheck.Never keeps it out of the optimistic-concurrency comparison
        /// on update.
        /// </summary>
        [Required]
        [Column(
                Storage = "_nAssetUID",
                DbType = "UniqueIdentifier NOT NULL",
                IsPrimaryKey = true,
                CanBeNull = false,
                UpdateCheck = UpdateCheck.Never
        )]
        public Guid nAssetUID
        {
            get
            {
                return this._nAssetUID;
            }
            set
            {
                // Notifications fire only on a real change: SendPropertyChanging before the field
                // is written, SendPropertyChanged with the property name after. Every column
                // property below follows this pattern.
                if ((this._nAssetUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAssetUID = value;
                    this.SendPropertyChanged("nAssetUID");
                }
            }
        }

        /// <summary>
        /// Required both here and in AssetMetadata. It also scopes the duplicate ID and serial
        /// number checks in Validate.
        /// </summary>
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Required]
        [Column(
                Storage = "_nFacilityUID",
                DbType = "UniqueIdentifier NOT NULL",
                CanBeNull = false
        )]
        public Guid nFacilityUID
        {
            get
            {
                return this._nFacilityUID;
            }
            set
            {
                if ((this._nFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nFacilityUID = value;
                    this.SendPropertyChanged("nFacilityUID");
                }
            }
        }

        /// <summary>
        /// Department is stored as a key into Facilities, so the Department association below
        /// yields a Facility.
        /// </summary>
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Column(
                Storage = "_nDepartmentUID",
                DbType = "UniqueIdentifier",
                CanBeNull = true
        )]
        public Guid? nDepartmentUID
        {
            get
            {
                return this._nDepartmentUID;
            }
            set
            {
                if ((this._nDepartmentUID != value))
                {
                    this.SendPropertyChanging();
                    this._nDepartmentUID = value;
                    this.SendPropertyChanged("nDepartmentUID");
                }
            }
        }

        /// <summary>
        /// Required both here and in AssetMetadata.
        /// </summary>
        [ForeignKey("Type", "Types", "nTypeUID")]
        [Required]
        [Column(
                Storage = "_nTypeUID",
                DbType = "UniqueIdentifier NOT NULL",
                CanBeNull = false
        )]
        public Guid nTypeUID
        {
            get
            {
                return this._nTypeUID;
            }
            set
            {
                if ((this._nTypeUID != value))
                {
                    this.SendPropertyChanging();
                    this._nTypeUID = value;
                    this.SendPropertyChanged("nTypeUID");
                }
            }
        }

        /// <summary>
        /// Like the department, the manufacturer key points into Facilities, and the Manufacturer
        /// association below yields a Facility.
        /// </summary>
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Column(
                Storage = "_nManufacturerUID",
                DbType = "UniqueIdentifier",
                CanBeNull = true
        )]
        public Guid? nManufacturerUID
        {
            get
            {
                return this._nManufacturerUID;
            }
            set
            {
                if ((this._nManufacturerUID != value))
                {
                    this.SendPropertyChanging();
                    this._nManufacturerUID = value;
                    this.SendPropertyChanged("nManufacturerUID");
                }
            }
        }

        [ForeignKey("Category", "Category", "nCategoryUID")]
        [Column(
                Storage = "_nCategoryUID",
                DbType = "UniqueIdentifier",
                CanBeNull = true
        )]
        public Guid? nCategoryUID
        {
            get
            {
                return this._nCategoryUID;
            }
            set
            {
                if ((this._nCategoryUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCategoryUID = value;
                    this.SendPropertyChanged("nCategoryUID");
                }
            }
        }

        [ForeignKey("SubCategory", "SubCategory", "nSubCategoryUID")]
        [Column(
                Storage = "_nSubCategoryUID",
                DbType = "UniqueIdentifier",
                CanBeNull = true
        )]
        public Guid? nSubCategoryUID
        {
            get
            {
                return this._nSubCategoryUID;
            }
            set
            {
                if ((this._nSubCategoryUID != value))
                {
                    this.SendPropertyChanging();
                    this._nSubCategoryUID = value;
                    this.SendPropertyChanged("nSubCategoryUID");
                }
            }
        }

        [ForeignKey("User", "Users", "nUserUID")]
        [Column(
                Storage = "_nInventoryByUID",
                DbType = "UniqueIdentifier",
                CanBeNull = true
        )]
        public Guid? nInventoryByUID
        {
            get
            {
                return this._nInventoryByUID;
            }
            set
            {
                if ((this._nInventoryByUID != value))
                {
                    this.SendPropertyChanging();
                    this._nInventoryByUID = value;
                    this.SendPropertyChanged("nInventoryByUID");
                }
            }
        }

        /// <summary>
        /// The self-reference that GetCyclicalChildren, FindThisAssetInTargetParents and
        /// cParentBarcode follow; null ends each walk.
        /// </summary>
        [ForeignKey("Asset", "Assets", "nAssetUID")]
        [Column(
                Storage = "_nParentUID",
                DbType = "UniqueIdentifier",
                CanBeNull = true
        )]
        public Guid? nParentUID
        {
            get
            {
                return this._nParentUID;
            }
            set
            {
                if ((this._nParentUID != value))
                {
                    this.SendPropertyChanging();
                    this._nParentUID = value;
                    this.SendPropertyChanged("nParentUID");
                }
            }
        }

        /// <summary>
        /// Validate fills this with the current user's active facility when it is unset.
        /// </summary>
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Column(
                Storage = "_nMaintenanceFacUID",
                DbType = "UniqueIdentifier",
                CanBeNull = true
        )]
        public Guid? nMaintenanceFacUID
        {
            get
            {
                return this._nMaintenanceFacUID;
            }
            set
            {
                if ((this._nMaintenanceFacUID != value))
                {
                    this.SendPropertyChanging();
                    this._nMaintenanceFacUID = value;
                    this.SendPropertyChanged("nMaintenanceFacUID");
                }
            }
        }

        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Column(
                Storage = "_nAssignedFacUID",
                DbType = "UniqueIdentifier",
                CanBeNull = true
        )]
        public Guid? nAssignedFacUID
        {
            get
            {
                return this._nAssignedFacUID;
            }
            set
            {
                if ((this._nAssignedFacUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAssignedFacUID = value;
                    this.SendPropertyChanged("nAssignedFacUID");
                }
            }
        }

        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Column(
                Storage = "_nAuthorizedFacUID",
                DbType = "UniqueIdentifier",
                CanBeNull = true
        )]
        public Guid? nAuthorizedFacUID
        {
            get
            {
                return this._nAuthorizedFacUID;
            }
            set
            {
                if ((this._nAuthorizedFacUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAuthorizedFacUID = value;
                    this.SendPropertyChanged("nAuthorizedFacUID");
                }
            }
        }

        /// <summary>
        /// Limited to 100 characters and required through AssetMetadata; Validate rejects a value
        /// held by another active, non-deleted asset, in any facility.
        /// </summary>
        [StringLength(100)]
        [Column(
                Storage = "_cBarcode",
                DbType = "NVarChar(100)",
                CanBeNull = true
        )]
        public string cBarcode
        {
            get
            {
                return this._cBarcode;
            }
            set
            {
                if ((this._cBarcode != value))
                {
                    this.SendPropertyChanging();
                    this._cBarcode = value;
                    this.SendPropertyChanged("cBarcode");
                }
            }
        }

        /// <summary>
        /// Uniqueness is checked only within the same facility, and only when "Assets - Validate ID
        /// Number" is set to validate.
        /// </summary>
        [StringLength(100)]
        [Column(
                Storage = "_cID",
                DbType = "NVarChar(100)",
                CanBeNull = true
        )]
        public string cID
        {
            get
            {
                return this._cID;
            }
            set
            {
                if ((this._cID != value))
                {
                    this.SendPropertyChanging();
                    this._cID = value;
                    this.SendPropertyChanged("cID");
                }
            }
        }

        /// <summary>
        /// Limited to 50 characters; its duplicate check follows the same per-facility rule as cID.
        /// </summary>
        [StringLength(50)]
        [Column(
                Storage = "_cSerialNumber",
                DbType = "NVarChar(50)",
                CanBeNull = true
        )]
        public string cSerialNumber
        {
            get
            {
                return this._cSerialNumber;
            }
            set
            {
                if ((this._cSerialNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cSerialNumber = value;
                    this.SendPropertyChanged("cSerialNumber");
                }
            }
        }

        [StringLength(100)]
        [Column(
                Storage = "_cModelNumber",
                DbType = "NVarChar(100)",
                CanBeNull = true
        )]
        public string cModelNumber
        {
            get
            {
                return this._cModelNumber;
            }
            set
            {
                if ((this._cModelNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cModelNumber = value;
                    this.SendPropertyChanged("cModelNumber");
                }
            }
        }

        [StringLength(50)]
        [Column(
                Storage = "_cPartNumber",
                DbType = "NVarChar(50)",
                CanBeNull = true
        )]
        public string cPartNumber
        {
            get
            {
                return this._cPartNumber;
            }
            set
            {
                if ((this._cPartNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cPartNumber = value;
                    this.SendPropertyChanged("cPartNumber");
                }
            }
        }

        [StringLength(50)]
        [Column(
                Storage = "_cStockNumber",
                DbType = "NVarChar(50)",
                CanBeNull = true
        )]
        public string cStockNumber
        {
            get
            {
                return this._cStockNumber;
            }
            set
            {
                if ((this._cStockNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cStockNumber = value;
                    this.SendPropertyChanged("cStockNumber");
                }
            }
        }

        [StringLength(50)]
        [Column(
                Storage = "_cStatus",
                DbType = "NVarChar(50)",
                CanBeNull = true
        )]
        public string cStatus
        {
            get
            {
                return this._cStatus;
            }
            set
            {
                if ((this._cStatus != value))
                {
                    this.SendPropertyChanging();
                    this._cStatus = value;
                    this.SendPropertyChanged("cStatus");
                }
            }
        }

        [StringLength(50)]
        [Column(
                Storage = "_cDisposition",
                DbType = "NVarChar(50)",
                CanBeNull = true
        )]
        public string cDisposition
        {
            get
            {
                return this._cDisposition;
            }
            set
            {
                if ((this._cDisposition != value))
                {
                    this.SendPropertyChanging();
                    this._cDisposition = value;
                    this.SendPropertyChanged("cDisposition");
                }
            }
        }

        [StringLength(50)]
        [Column(
                Storage = "_cAssignedGroup",
                DbType = "NVarChar(50)",
                CanBeNull = true
        )]
        public string cAssignedGroup
        {
            get
            {
                return this._cAssignedGroup;
            }
            set
            {
                if ((this._cAssignedGroup != value))
                {
                    this.SendPropertyChanging();
                    this._cAssignedGroup = value;
                    this.SendPropertyChanged("cAssignedGroup");
                }
            }
        }

        [StringLength(50)]
        [Column(
                Storage = "_cClass",
                DbType = "NVarChar(50)",
                CanBeNull = true
        )]
        public string cClass
        {
            get
            {
                return this._cClass;
            }
            set
            {
                if ((this._cClass != value))
                {
                    this.SendPropertyChanging();
                    this._cClass = value;
                    this.SendPropertyChanged("cClass");
                }
            }
        }

        [StringLength(50)]
        [Column(
                Storage = "_cGroup",
                DbType = "NVarChar(50)",
                CanBeNull = true
        )]
        public string cGroup
        {
            get
            {
                return this._cGroup;
            }
            set
            {
                if ((this._cGroup != value))
                {
                    this.SendPropertyChanging();
                    this._cGroup = value;
                    this.SendPropertyChanged("cGroup");
                }
            }
        }

        [StringLength(50)]
        [Column(
                Storage = "_cFamily",
                DbType = "NVarChar(50)",
                CanBeNull = true
        )]
        public string cFamily
        {
            get
            {
                return this._cFamily;
            }
            set
            {
                if ((this._cFamily != value))
                {
                    this.SendPropertyChanging();
                    this._cFamily = value;
                    this.SendPropertyChanged("cFamily");
                }
            }
        }

        [StringLength(50)]
        [Column(
                Storage = "_cStandardType",
                DbType = "NVarChar(50)",
                CanBeNull = true
        )]
        public string cStandardType
        {
            get
            {
                return this._cStandardType;
            }
            set
            {
                if ((this._cStandardType != value))
                {
                    this.SendPropertyChanging();
                    this._cStandardType = value;
                    this.SendPropertyChanged("cStandardType");
                }
            }
        }

        [StringLength(100)]
        [Column(
                Storage = "_cDescription",
                DbType = "NVarChar(100)",
                CanBeNull = true
        )]
        public string cDescription
        {
            get
            {
                return this._cDescription;
            }
            set
            {
                if ((this._cDescription != value))
                {
                    this.SendPropertyChanging();
                    this._cDescription = value;
                    this.SendPropertyChanged("cDescription");
                }
            }
        }

        [StringLength(50)]
        [Column(
                Storage = "_cPhysicalLocation",
                DbType = "NVarChar(50)",
                CanBeNull = true
        )]
        public string cPhysicalLocation
        {
            get
            {
                return this._cPhysicalLocation;
            }
            set
            {
                if ((this._cPhysicalLocation != value))
                {
                    this.SendPropertyChanging();
                    this._cPhysicalLocation = value;
                    this.SendPropertyChanged("cPhysicalLocation");
                }
            }
        }

        [StringLength(50)]
        [Column(
                Storage = "_cWeightUOM",
                DbType = "NVarChar(50)",
                CanBeNull = true
        )]
        public string cWeightUOM
        {
            get
            {
                return this._cWeightUOM;
            }
            set
            {
                if ((this._cWeightUOM != value))
                {
                    this.SendPropertyChanging();
                    this._cWeightUOM = value;
                    this.SendPropertyChanged("cWeightUOM");
                }
            }
        }

        [StringLength(50)]
        [Column(
                Storage = "_cWeight",
                DbType = "NVarChar(50)",
                CanBeNull = true
        )]
        public string cWeight
        {
            get
            {
                return this._cWeight;
            }
            set
            {
                if ((this._cWeight != value))
                {
                    this.SendPropertyChanging();
                    this._cWeight = value;
                    this.SendPropertyChanged("cWeight");
                }
            }
        }

        [StringLength(50)]
        [Column(
                Storage = "_cDimension",
                DbType = "NVarChar(50)",
                CanBeNull = true
        )]
        public string cDimension
        {
            get
            {
                return this._cDimension;
            }
            set
            {
                if ((this._cDimension != value))
                {
                    this.SendPropertyChanging();
                    this._cDimension = value;
                    this.SendPropertyChanged("cDimension");
                }
            }
        }

        [StringLength(150)]
        [Column(
                Storage = "_cAssignedContact",
                DbType = "NVarChar(150)",
                CanBeNull = true
        )]
        public string cAssignedContact
        {
            get
            {
                return this._cAssignedContact;
            }
            set
            {
                if ((this._cAssignedContact != value))
                {
                    this.SendPropertyChanging();
                    this._cAssignedContact = value;
                    this.SendPropertyChanged("cAssignedContact");
                }
            }
        }

        [StringLength(150)]
        [Column(
                Storage = "_cOptional1",
                DbType = "NVarChar(150)",
                CanBeNull = true
        )]
        public string cOptional1
        {
            get
            {
                return this._cOptional1;
            }
            set
            {
                if ((this._cOptional1 != value))
                {
                    this.SendPropertyChanging();
                    this._cOptional1 = value;
                    this.SendPropertyChanged("cOptional1");
                }
            }
        }

        /// <summary>
        /// Stored as Decimal(18,2), so values keep two decimal places in the database.
        /// </summary>
        [Column(
                Storage = "_nReplacementCost",
                DbType = "Decimal(18,2)",
                CanBeNull = true
        )]
        public decimal? nReplacementCost
        {
            get
            {
                return this._nReplacementCost;
            }
            set
            {
                if ((this._nReplacementCost != value))
                {
                    this.SendPropertyChanging();
                    this._nReplacementCost = value;
                    this.SendPropertyChanged("nReplacementCost");
                }
            }
        }

        [Column(
                Storage = "_nItemCost",
                DbType = "Decimal(18,2)",
                CanBeNull = true
        )]
        public decimal? nItemCost
        {
            get
            {
                return this._nItemCost;
            }
            set
            {
                if ((this._nItemCost != value))
                {
                    this.SendPropertyChanging();
                    this._nItemCost = value;
                    this.SendPropertyChanged("nItemCost");
                }
            }
        }

        [Column(
                Storage = "_tInventoryDate",
                DbType = "DateTime",
                CanBeNull = true
        )]
        public DateTime? tInventoryDate
        {
            get
            {
                return this._tInventoryDate;
            }
            set
            {
                if ((this._tInventoryDate != value))
                {
                    this.SendPropertyChanging();
                    this._tInventoryDate = value;
                    this.SendPropertyChanged("tInventoryDate");
                }
            }
        }

        [Column(
                Storage = "_tInServiceDate",
                DbType = "DateTime",
                CanBeNull = true
        )]
        public DateTime? tInServiceDate
        {
            get
            {
                return this._tInServiceDate;
            }
            set
            {
                if ((this._tInServiceDate != value))
                {
                    this.SendPropertyChanging();
                    this._tInServiceDate = value;
                    this.SendPropertyChanged("tInServiceDate");
                }
            }
        }

        [Column(
                Storage = "_tStatusDate",
                DbType = "DateTime",
                CanBeNull = true
        )]
        public DateTime? tStatusDate
        {
            get
            {
                return this._tStatusDate;
            }
            set
            {
                if ((this._tStatusDate != value))
                {
                    this.SendPropertyChanging();
                    this._tStatusDate = value;
                    this.SendPropertyChanged("tStatusDate");
                }
            }
        }

        [Column(
                Storage = "_tPurchaseDate",
                DbType = "DateTime",
                CanBeNull = true
        )]
        public DateTime? tPurchaseDate
        {
            get
            {
                return this._tPurchaseDate;
            }
            set
            {
                if ((this._tPurchaseDate != value))
                {
                    this.SendPropertyChanging();
                    this._tPurchaseDate = value;
                    this.SendPropertyChanged("tPurchaseDate");
                }
            }
        }

        [Column(
                Storage = "_tAssignedGroupDate",
                DbType = "DateTime",
                CanBeNull = true
        )]
        public DateTime? tAssignedGroupDate
        {
            get
            {
                return this._tAssignedGroupDate;
            }
            set
            {
                if ((this._tAssignedGroupDate != value))
                {
                    this.SendPropertyChanging();
                    this._tAssignedGroupDate = value;
                    this.SendPropertyChanged("tAssignedGroupDate");
                }
            }
        }

        [Column(
                Storage = "_tWarrantyDate",
                DbType = "DateTime",
                CanBeNull = true
        )]
        public DateTime? tWarrantyDate
        {
            get
            {
                return this._tWarrantyDate;
            }
            set
            {
                if ((this._tWarrantyDate != value))
                {
                    this.SendPropertyChanging();
                    this._tWarrantyDate = value;
                    this.SendPropertyChanged("tWarrantyDate");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX): unlike the c-prefixed strings above, the m-prefixed text columns carry no
        /// StringLength limit.
        /// </summary>
        [Column(
                Storage = "_mWarrantyInfo",
                DbType = "NVarChar(MAX)",
                CanBeNull = true
        )]
        public string mWarrantyInfo
        {
            get
            {
                return this._mWarrantyInfo;
            }
            set
            {
                if ((this._mWarrantyInfo != value))
                {
                    this.SendPropertyChanging();
                    this._mWarrantyInfo = value;
                    this.SendPropertyChanged("mWarrantyInfo");
                }
            }
        }

        [Column(
                Storage = "_mAccuracy",
                DbType = "NVarChar(MAX)",
                CanBeNull = true
        )]
        public string mAccuracy
        {
            get
            {
                return this._mAccuracy;
            }
            set
            {
                if ((this._mAccuracy != value))
                {
                    this.SendPropertyChanging();
                    this._mAccuracy = value;
                    this.SendPropertyChanged("mAccuracy");
                }
            }
        }

        [Column(
                Storage = "_mUncertaintyNotes",
                DbType = "NVarChar(MAX)",
                CanBeNull = true
        )]
        public string mUncertaintyNotes
        {
            get
            {
                return this._mUncertaintyNotes;
            }
            set
            {
                if ((this._mUncertaintyNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mUncertaintyNotes = value;
                    this.SendPropertyChanged("mUncertaintyNotes");
                }
            }
        }

        [Column(
                Storage = "_mNotes",
                DbType = "NVarChar(MAX)",
                CanBeNull = true
        )]
        public string mNotes
        {
            get
            {
                return this._mNotes;
            }
            set
            {
                if ((this._mNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mNotes = value;
                    this.SendPropertyChanged("mNotes");
                }
            }
        }

        /// <summary>
        /// Nullable int used as a flag; GetStandardCount counts an asset only when this is
        /// non-zero.
        /// </summary>
        [Column(
                Storage = "_lStandard",
                DbType = "Int",
                CanBeNull = true
        )]
        public int? lStandard
        {
            get
            {
                return this._lStandard;
            }
            set
            {
                if ((this._lStandard != value))
                {
                    this.SendPropertyChanging();
                    this._lStandard = value;
                    this.SendPropertyChanged("lStandard");
                }
            }
        }

        [Column(
                Storage = "_lRecallMaintenanceType",
                DbType = "Int",
                CanBeNull = true
        )]
        public int? lRecallMaintenanceType
        {
            get
            {
                return this._lRecallMaintenanceType;
            }
            set
            {
                if ((this._lRecallMaintenanceType != value))
                {
                    this.SendPropertyChanging();
                    this._lRecallMaintenanceType = value;
                    this.SendPropertyChanged("lRecallMaintenanceType");
                }
            }
        }

        [Column(
                Storage = "_lInAbeyance",
                DbType = "Int",
                CanBeNull = true
        )]
        public int? lInAbeyance
        {
            get
            {
                return this._lInAbeyance;
            }
            set
            {
                if ((this._lInAbeyance != value))
                {
                    this.SendPropertyChanging();
                    this._lInAbeyance = value;
                    this.SendPropertyChanged("lInAbeyance");
                }
            }
        }

        [Column(
                Storage = "_nAbeyanceInterval",
                DbType = "Int",
                CanBeNull = true
        )]
        public int? nAbeyanceInterval
        {
            get
            {
                return this._nAbeyanceInterval;
            }
            set
            {
                if ((this._nAbeyanceInterval != value))
                {
                    this.SendPropertyChanging();
                    this._nAbeyanceInterval = value;
                    this.SendPropertyChanged("nAbeyanceInterval");
                }
            }
        }

        [Column(
                Storage = "_nUseCount",
                DbType = "Int",
                CanBeNull = true
        )]
        public int? nUseCount
        {
            get
            {
                return this._nUseCount;
            }
            set
            {
                if ((this._nUseCount != value))
                {
                    this.SendPropertyChanging();
                    this._nUseCount = value;
                    this.SendPropertyChanged("nUseCount");
                }
            }
        }

        [Column(
                Storage = "_nQuantity",
                DbType = "Int",
                CanBeNull = true
        )]
        public int? nQuantity
        {
            get
            {
                return this._nQuantity;
            }
            set
            {
                if ((this._nQuantity != value))
                {
                    this.SendPropertyChanging();
                    this._nQuantity = value;
                    this.SendPropertyChanged("nQuantity");
                }
            }
        }

        [Column(
                Storage = "_lOnSite",
                DbType = "Int",
                CanBeNull = true
        )]
        public int? lOnSite
        {
            get
            {
                return this._lOnSite;
            }
            set
            {
                if ((this._lOnSite != value))
                {
                    this.SendPropertyChanging();
                    this._lOnSite = value;
                    this.SendPropertyChanged("lOnSite");
                }
            }
        }

        [Column(
                Storage = "_lNonTracked",
                DbType = "Int",
                CanBeNull = true
        )]
        public int? lNonTracked
        {
            get
            {
                return this._lNonTracked;
            }
            set
            {
                if ((this._lNonTracked != value))
                {
                    this.SendPropertyChanging();
                    this._lNonTracked = value;
                    this.SendPropertyChanged("lNonTracked");
                }
            }
        }

        /// <summary>
        /// Non-nullable in both the mapping and the CLR type, so it defaults to 0 on a new
        /// instance.
        /// </summary>
        [Required]
        [Column(
                Storage = "_lOptional",
                DbType = "Int NOT NULL",
                CanBeNull = false
        )]
        public int lOptional
        {
            get
            {
                return this._lOptional;
            }
            set
            {
                if ((this._lOptional != value))
                {
                    this.SendPropertyChanging();
                    this._lOptional = value;
                    this.SendPropertyChanged("lOptional");
                }
            }
        }

        /// <summary>
        /// Overrides the base member. Queries in this class treat any non-zero value as active.
        /// </summary>
        [Required]
        [Column(
                Storage = "_lActive",
                DbType = "Int NOT NULL",
                CanBeNull = false
        )]
        public override int lActive
        {
            get
            {
                return this._lActive;
            }
            set
            {
                if ((this._lActive != value))
                {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                }
            }
        }

        /// <summary>
        /// Overrides the base member. Queries here treat only 0 as not deleted; the list and
        /// duplicate queries skip every other value.
        /// </summary>
        [Required]
        [Column(
                Storage = "_lDeleted",
                DbType = "Int NOT NULL",
                CanBeNull = false
        )]
        public override int lDeleted
        {
            get
            {
                return this._lDeleted;
            }
            set
            {
                if ((this._lDeleted != value))
                {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }

        [Required]
        [Column(
                Storage = "_lApproved",
                DbType = "Int NOT NULL",
                CanBeNull = false
        )]
        public override int lApproved
        {
            get
            {
                return this._lApproved;
            }
            set
            {
                if ((this._lApproved != value))
                {
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                }
            }
        }

        [Required]
        [Column(
                Storage = "_lAdded",
                DbType = "Int NOT NULL",
                CanBeNull = false
        )]
        public override int lAdded
        {
            get
            {
                return this._lAdded;
            }
            set
            {
                if ((this._lAdded != value))
                {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }

        /// <summary>
        /// Sent to the insert procedure; the update and delete procedures take nUpdateFacilityUID
        /// instead.
        /// </summary>
        [Required]
        [Column(
                Storage = "_nAddFacilityUID",
                DbType = "UniqueIdentifier NOT NULL",
                CanBeNull = false
        )]
        public override Guid nAddFacilityUID
        {
            get
            {
                return this._nAddFacilityUID;
            }
            set
            {
                if ((this._nAddFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        [Required]
        [Column(
                Storage = "_nAddUserUID",
                DbType = "UniqueIdentifier NOT NULL",
                CanBeNull = false
        )]
        public override Guid nAddUserUID
        {
            get
            {
                return this._nAddUserUID;
            }
            set
            {
                if ((this._nAddUserUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                }
            }
        }

        /// <summary>
        /// Mapped and required, but not passed to the insert or update procedures.
        /// </summary>
        [Required]
        [Column(
                Storage = "_tAddTime",
                DbType = "DateTime NOT NULL",
                CanBeNull = false
        )]
        public override DateTime tAddTime
        {
            get
            {
                return this._tAddTime;
            }
            set
            {
                if ((this._tAddTime != value))
                {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

        /// <summary>
        /// Sent to both the update and delete procedures.
        /// </summary>
        [Required]
        [Column(
                Storage = "_nUpdateFacilityUID",
                DbType = "UniqueIdentifier NOT NULL",
                CanBeNull = false
        )]
        public override Guid nUpdateFacilityUID
        {
            get
            {
                return this._nUpdateFacilityUID;
            }
            set
            {
                if ((this._nUpdateFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        /// <summary>
        /// Sent to both the update and delete procedures as the acting user.
        /// </summary>
        [Required]
        [Column(
                Storage = "_nUpdateUserUID",
                DbType = "UniqueIdentifier NOT NULL",
                CanBeNull = false
        )]
        public override Guid nUpdateUserUID
        {
            get
            {
                return this._nUpdateUserUID;
            }
            set
            {
                if ((this._nUpdateUserUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        [Required]
        [Column(
                Storage = "_tUpdateTime",
                DbType = "DateTime NOT NULL",
                CanBeNull = false
        )]
        public override DateTime tUpdateTime
        {
            get
            {
                return this._tUpdateTime;
            }
            set
            {
                if ((this._tUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                }
            }
        }
        
        [Required]
        [Column(
                Storage = "_tMobileTime",
                DbType = "DateTime NOT NULL",
                CanBeNull = false
        )]
        public override DateTime tMobileTime
        {
            get
            {
                return this._tMobileTime;
            }
            set
            {
                if ((this._tMobileTime != value))
                {
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                }
            }
        }

        /// <summary>
        /// The only nullable control timestamp; like the other time fields, it is not passed to the
        /// procedures.
        /// </summary>
        [Column(
                Storage = "_tSystemUpdateTime",
                DbType = "DateTime",
                CanBeNull = true
        )]
        public override DateTime? tSystemUpdateTime
        {
            get
            {
                return this._tSystemUpdateTime;
            }
            set
            {
                if ((this._tSystemUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }
        
        /// <summary>
        /// Passed to both the insert and update procedures, so it stays with the asset across
        /// saves.
        /// </summary>
        [Column(
                Storage = "_nImportUID",
                DbType = "UniqueIdentifier",
                CanBeNull = true
        )]
        public Guid? nImportUID
        {
            get
            {
                return this._nImportUID;
            }
            set
            {
                if ((this._nImportUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }

        /// <summary>
        /// Navigation to the parent row through nParentUID, with nAssetUID as the other key.
        /// ScriptIgnore and JsonIgnore keep it out of serialized output, so serializing an asset
        /// doesn't follow the parent chain. The setter raises no change notifications, unlike the
        /// column properties.
        /// </summary>
        [ScriptIgnore, JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(
                Name = "Asset_Asset",
                Storage = "_Parent",
                ThisKey = "nParentUID",
                OtherKey = "nAssetUID",
                IsForeignKey = true
        )]
        public Asset Parent
        {
            get
            {
                return this._Parent;
            }
            set
            {
                this._Parent = value;
            }
        }

        /// <summary>
        /// Joins nCategoryUID to the category's key; hidden from JSON, script serialization and
        /// IntelliSense, like every association below.
        /// </summary>
        [ScriptIgnore, JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(
                Name = "Category_Asset",
                Storage = "_Category",
                ThisKey = "nCategoryUID",
                OtherKey = "nCategoryUID",
                IsForeignKey = true
        )]
        public Category Category
        {
            get
            {
                return this._Category;
            }
            set
            {
                this._Category = value;
            }
        }

        [ScriptIgnore, JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(
                Name = "SubCategory_Asset",
                Storage = "_SubCategory",
                ThisKey = "nSubCategoryUID",
                OtherKey = "nSubCategoryUID",
                IsForeignKey = true
        )]
        public SubCategory SubCategory
        {
            get
            {
                return this._SubCategory;
            }
            set
            {
                this._SubCategory = value;
            }
        }

        [ScriptIgnore, JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(
                Name = "Type_Asset",
                Storage = "_Type",
                ThisKey = "nTypeUID",
                OtherKey = "nTypeUID",
                IsForeignKey = true
        )]
        public Type Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                this._Type = value;
            }
        }

        [ScriptIgnore, JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(
                Name = "User_Asset",
                Storage = "_InventoryBy",
                ThisKey = "nInventoryByUID",
                OtherKey = "nUserUID",
                IsForeignKey = true
        )]
        public User InventoryBy
        {
            get
            {
                return this._InventoryBy;
            }
            set
            {
                this._InventoryBy = value;
            }
        }

        /// <summary>
        /// The first of several associations to Facility, each through a different key; the Name
        /// values Facility_Asset through Facility_Asset5 tell them apart.
        /// </summary>
        [ScriptIgnore, JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(
                Name = "Facility_Asset",
                Storage = "_Facility",
                ThisKey = "nFacilityUID",
                OtherKey = "nFacilityUID",
                IsForeignKey = true
        )]
        public Facility Facility
        {
            get
            {
                return this._Facility;
            }
            set
            {
                this._Facility = value;
            }
        }

        [ScriptIgnore, JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(
                Name = "Facility_Asset1",
                Storage = "_AssignedFac",
                ThisKey = "nAssignedFacUID",
                OtherKey = "nFacilityUID",
                IsForeignKey = true
        )]
        public Facility AssignedFac
        {
            get
            {
                return this._AssignedFac;
            }
            set
            {
                this._AssignedFac = value;
            }
        }

        [ScriptIgnore, JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(
                Name = "Facility_Asset2",
                Storage = "_AuthorizedFac",
                ThisKey = "nAuthorizedFacUID",
                OtherKey = "nFacilityUID",
                IsForeignKey = true
        )]
        public Facility AuthorizedFac
        {
            get
            {
                return this._AuthorizedFac;
            }
            set
            {
                this._AuthorizedFac = value;
            }
        }

        /// <summary>
        /// Joins nDepartmentUID to a facility's nFacilityUID, so the department is loaded as a
        /// Facility.
        /// </summary>
        [ScriptIgnore, JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(
                Name = "Facility_Asset3",
                Storage = "_Department",
                ThisKey = "nDepartmentUID",
                OtherKey = "nFacilityUID",
                IsForeignKey = true
        )]
        public Facility Department
        {
            get
            {
                return this._Department;
            }
            set
            {
                this._Department = value;
            }
        }

        [ScriptIgnore, JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(
                Name = "Facility_Asset4",
                Storage = "_MaintenanceFac",
                ThisKey = "nMaintenanceFacUID",
                OtherKey = "nFacilityUID",
                IsForeignKey = true
        )]
        public Facility MaintenanceFac
        {
            get
            {
                return this._MaintenanceFac;
            }
            set
            {
                this._MaintenanceFac = value;
            }
        }

        /// <summary>
        /// Joins nManufacturerUID to a facility's nFacilityUID, so the manufacturer is loaded as a
        /// Facility.
        /// </summary>
        [ScriptIgnore, JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(
                Name = "Facility_Asset5",
                Storage = "_Manufacturer",
                ThisKey = "nManufacturerUID",
                OtherKey = "nFacilityUID",
                IsForeignKey = true
        )]
        public Facility Manufacturer
        {
            get
            {
                return this._Manufacturer;
            }
            set
            {
                this._Manufacturer = value;
            }
        }

        /// <summary>
        /// Read through the MetadataType attribute and the provider registered in the static
        /// constructor. Its Required attributes apply to the Asset properties of the same names;
        /// its own properties are never set.
        /// </summary>
        public class AssetMetadata
        {
            [Required]
            public string cBarcode { get; set; }
            [Required]
            public Guid nFacilityUID { get; set; }
            [Required]
            public Guid nTypeUID { get; set; }
        }

        /// <summary>
        /// Backing fields named by each Column's Storage setting, so LINQ to SQL can read and write
        /// them directly; the setters above are the only code here that raises change
        /// notifications.
        /// </summary>
        private Guid _nAssetUID;

        private Guid _nFacilityUID;

        private Nullable<Guid> _nDepartmentUID;

        private Guid _nTypeUID;

        private Nullable<Guid> _nManufacturerUID;

        private Nullable<Guid> _nCategoryUID;

        private Nullable<Guid> _nSubCategoryUID;

        private Nullable<Guid> _nInventoryByUID;

        private Nullable<Guid> _nParentUID;

        private Nullable<Guid> _nMaintenanceFacUID;

        private Nullable<Guid> _nAssignedFacUID;

        private Nullable<Guid> _nAuthorizedFacUID;

        private string _cBarcode;

        private string _cID;

        private string _cSerialNumber;

        private string _cModelNumber;

        private string _cPartNumber;

        private string _cStockNumber;

        private string _cStatus;

        private string _cDisposition;

        private string _cAssignedGroup;

        private string _cClass;

        private string _cGroup;

        private string _cFamily;

        private string _cStandardType;

        private string _cDescription;

        private string _cPhysicalLocation;

        private string _cWeightUOM;

        private string _cWeight;

        private string _cDimension;

        private string _cAssignedContact;

        private string _cOptional1;

        private Nullable<decimal> _nReplacementCost;

        private Nullable<decimal> _nItemCost;

        private Nullable<DateTime> _tInventoryDate;

        private Nullable<DateTime> _tInServiceDate;

        private Nullable<DateTime> _tStatusDate;

        private Nullable<DateTime> _tPurchaseDate;

        private Nullable<DateTime> _tAssignedGroupDate;

        private Nullable<DateTime> _tWarrantyDate;

        private string _mWarrantyInfo;

        private string _mAccuracy;

        private string _mUncertaintyNotes;

        private string _mNotes;

        private Nullable<int> _lStandard;

        private Nullable<int> _lRecallMaintenanceType;

        private Nullable<int> _lInAbeyance;

        private Nullable<int> _nAbeyanceInterval;

        private Nullable<int> _nUseCount;

        private Nullable<int> _nQuantity;

        private Nullable<int> _lOnSite;

        private Nullable<int> _lNonTracked;

        private int _lOptional;

        private int _lActive;

        private int _lDeleted;

        private int _lApproved;

        private int _lAdded;

        private Guid _nAddFacilityUID;

        private Guid _nAddUserUID;

        private DateTime _tAddTime;

        private Guid _nUpdateFacilityUID;

        private Guid _nUpdateUserUID;

        private DateTime _tUpdateTime;

        private DateTime _tMobileTime;

        private Nullable<DateTime> _tSystemUpdateTime;

        private Nullable<Guid> _nImportUID;

        /// <summary>
        /// Backing fields for the navigation properties; they hold plain references and change only
        /// through the association setters or the mapping.
        /// </summary>
        private Asset _Parent;

        private Category _Category;

        private SubCategory _SubCategory;

        private Type _Type;

        private User _InventoryBy;

        private Facility _Facility;

        private Facility _AssignedFac;

        private Facility _AuthorizedFac;

        private Facility _Department;

        private Facility _MaintenanceFac;

        private Facility _Manufacturer;

    }
}
