/*
 * Find-or-create helpers for an import run. Each method searches the data context for a row that
 * is not deleted and matches the given keys; most also require it to be active. If none matches,
 * it builds a new entity whose key is GuidHelper.KnownGuids.GuidNewRecord and whose nImportUID
 * records the import. The saveToDb flag controls both side effects: a new entity is inserted, and
 * a log line is written through LogMessage (localized text, English text, import id), only when it
 * is true. When it is false the call acts as a dry run and still returns the found or unsaved
 * object. The methods never call each other, so a caller chains them by passing keys from one
 * result into the next, such as a call sheet's nCallSheetUID into FindOrMakeCallSheetResult.
 */
using bravator.Models;
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Data.Linq.Mapping;
using Newtonsoft.Json;
using Fluke.Calibration.Encryption;
using Fluke.Calibration.DataTransfer;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {
        /// <summary>
        /// Returns the active extension row for asset a, or a new one keyed to a.nAssetUID. With
        /// saveToDb false the new row is returned without being inserted, so the caller cannot
        /// assume it exists in the database yet.
        /// </summary>
        static Models.AssetEx FindOrMakeAssetEx(Asset a, CymeToDataContext db,
            Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb)
        {
            // If several active, undeleted extension rows share this asset, FirstOrDefault takes
            // one of them; no ordering is applied, so which one is not defined here.
            var retval = db.AssetEx.Where(x => x.lDeleted == 0 && (x.lActive != 0) && (x.nAssetUID == a.nAssetUID)).FirstOrDefault();
            if (retval == null)
            {
                retval = new Models.AssetEx
                {
                    nAssetExUID = GuidHelper.KnownGuids.GuidNewRecord,
                    nAssetUID = a.nAssetUID,
                    nImportUID = nImportUID
                };
                // Insert and the "created" log are gated together, so a dry run neither writes the
                // row nor logs it.
                if (saveToDb)
                {
                    retval.Insert(db);
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("NEW_ASSET_EX_CREATED_FOR_MSG"), a.cID, a.cBarcode),
                        string.Format(L.GetEN("NEW_ASSET_EX_CREATED_FOR_MSG"), a.cID, a.cBarcode),
                        nImportUID);
                }
            }
            else
            {
                // Found rows are logged only when saveToDb is true, so dry runs produce no log in
                // either branch.
                if (saveToDb)
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("ASSET_EX_FOUND_MSG"), a.cID, a.cBarcode),
                        string.Format(L.GetEN("ASSET_EX_FOUND_MSG"), a.cID, a.cBarcode),
                        nImportUID);
            }
            return retval;
        }
        /// <summary>
        /// Works from a barcode rather than an Asset object, so the asset is read here to supply
        /// nAssetUID for a new log row.
        /// </summary>
        static Models.AssetLog FindOrMakeAssetLog(string cBarcode, CymeToDataContext db,
            Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb)
        {
            var assetLog = db.AssetLog.Where(x => x.lDeleted == 0 && (x.lActive != 0) && (x.cBarcode == cBarcode)).FirstOrDefault();
            // Unlike the log query above, this asset query has no lDeleted or lActive filter, so a
            // deleted or inactive asset with this barcode still counts as found.
            var asset = db.Assets.Where(x => x.cBarcode == cBarcode).FirstOrDefault();
            // With no matching asset the method returns null even when an active asset log with
            // this barcode exists, and nothing is logged; callers must handle a null result.
            if (asset == null)
                return null;
            if (assetLog == null)
            {
                assetLog = new Models.AssetLog
                {
                    nAssetLogUID = GuidHelper.KnownGuids.GuidNewRecord,
                    cBarcode = cBarcode,
                    nAssetUID = asset.nAssetUID,
                    nImportUID = nImportUID,
					lAssetActive = 0 // default to Deactivated as a precaution for user error
				};
                if (saveToDb)
                {
                    // The new log is inserted with lAssetActive 0, as set just above.
                    assetLog.Insert(db);
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("NEW_ASSET_LOG_CREATED_FOR_MSG"), asset.cID, asset.cBarcode),
                        string.Format(L.GetEN("NEW_ASSET_LOG_CREATED_FOR_MSG"), asset.cID, asset.cBarcode),
                        nImportUID);
                }
            }
            else
            {
                // The log message uses the asset's cID and cBarcode, not the barcode argument,
                // though both match by the query above.
                if (saveToDb)
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("ASSET_LOG_FOUND_MSG"), asset.cID, asset.cBarcode),
                        string.Format(L.GetEN("ASSET_LOG_FOUND_MSG"), asset.cID, asset.cBarcode),
                        nImportUID);
            }
            return assetLog;
        }
        /// <summary>
        /// The service type may be null; in that case no search is run and a new service row
        /// without nServiceTypeUID is built every time, and inserted if saveToDb is true.
        /// </summary>
        static Models.AssetService FindOrMakeAssetService(Asset a, ServiceType st, CymeToDataContext db,
            Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            Models.AssetService retval = null;
            if (st != null)
            {
                // Matches on asset and service type and excludes only deleted rows. Unlike most
                // lookups here it does not require lActive, so an inactive service is reused
                // rather than duplicated.
                retval = db.AssetServices.Where(x => (x.nAssetUID == a.nAssetUID) && x.lDeleted == 0 && (x.nServiceTypeUID == st.nServiceTypeUID)).FirstOrDefault();
            }
            string cDesc = string.Empty;
            // cDesc is used only in log text. A service name "Cal" with a null type gives "Cal::",
            // and a null st leaves cDesc empty.
            if (st != null)
                cDesc = (st.cServiceName ?? string.Empty) + "::" + (st.cServiceType ?? string.Empty);
            if (retval == null)
            {
                // New service rows start inactive (lActive 0). Because the query above ignores
                // lActive, a later import with the same asset and type finds this row instead of
                // creating another.
                retval = new Models.AssetService
                {
                    nAssetServiceUID = GuidHelper.KnownGuids.GuidNewRecord,
                    nAssetUID = a.nAssetUID,
                    nImportUID = nImportUID,
                    lActive = 0
                };
                // nServiceTypeUID is set only when a type was given; otherwise it keeps whatever
                // default the entity has.
                if (st != null)
                    retval.nServiceTypeUID = st.nServiceTypeUID;
                if (saveToDb)
                {
                    retval.Insert(db);
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("NEW_ASSET_SERVICE_CREATED_FOR_MSG"), cDesc, a.cID, a.cBarcode),
                        string.Format(L.GetEN("NEW_ASSET_SERVICE_CREATED_FOR_MSG"), cDesc, a.cID, a.cBarcode),
                        nImportUID);
                }
            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("ASSET_SERVICE_FOUND_FOR_MSG"), cDesc, a.cID, a.cBarcode),
                        string.Format(L.GetEN("ASSET_SERVICE_FOUND_FOR_MSG"), cDesc, a.cID, a.cBarcode),
                        nImportUID);
            }
            return retval;
        }
        /// <summary>
        /// Extension row for a call sheet, keyed by nCallSheetUID alone. Nothing here checks that
        /// the call sheet itself exists, so callers pass a key taken from a call sheet they already
        /// hold.
        /// </summary>
        static Models.CallSheetEx FindOrMakeCallSheetEx(Guid nCallSheetUID, CymeToDataContext db,
            Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb)
        {
            // Requires an active, undeleted row; a deactivated extension is not found, so a new
            // one is created alongside it.
            var retval = db.CallSheetEx.Where(x => x.lDeleted == 0 && (x.lActive != 0) && (x.nCallSheetUID == nCallSheetUID)).FirstOrDefault();
            if (retval == null)
            {
                retval = new Models.CallSheetEx
                {
                    nCallSheetExUID = GuidHelper.KnownGuids.GuidNewRecord,
                    nCallSheetUID = nCallSheetUID,
                    nImportUID = nImportUID
                };
                if (saveToDb)
                {
                    retval.Insert(db);
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("NEW_WORK_ORDER_EX_CREATED_FOR_MSG"), nCallSheetUID),
                        string.Format(L.GetEN("NEW_WORK_ORDER_EX_CREATED_FOR_MSG"), nCallSheetUID),
                        nImportUID);
                }
            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("WORK_ORDER_EX_FOUND_FOR_MSG"), nCallSheetUID),
                        string.Format(L.GetEN("WORK_ORDER_EX_FOUND_FOR_MSG"), nCallSheetUID),
                        nImportUID);
            }
            return retval;
        }
        /// <summary>
        /// Links a part to a call sheet. The lookup needs both ids, so the same part on another
        /// call sheet gets its own link row, and a part linked twice to one call sheet reuses the
        /// first active link.
        /// </summary>
        static Models.CallSheetPartsLink FindOrMakeCallSheetPartsLink(Guid nCallSheetUID, Guid nPartUID, CymeToDataContext db,
            Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            var retval = db.CallSheetPartsLink.Where(x => x.lDeleted == 0 && (x.lActive != 0) && (x.nCallSheetUID == nCallSheetUID) && (x.nPartUID == nPartUID)).FirstOrDefault();
            if (retval == null)
            {
                retval = new Models.CallSheetPartsLink
                {
                    nCallSheetPartLinkUID = GuidHelper.KnownGuids.GuidNewRecord,
                    nCallSheetUID = nCallSheetUID,
                    nPartUID = nPartUID,
                    nImportUID = nImportUID
                };
                if (saveToDb)
                {
                    retval.Insert(db);
                    // Both link log messages carry only the call sheet id, not the part id.
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("NEW_WORK_ORDER_PART_LINK_CREATED_FOR_MSG"), nCallSheetUID),
                        string.Format(L.GetEN("NEW_WORK_ORDER_PART_LINK_CREATED_FOR_MSG"), nCallSheetUID),
                        nImportUID);
                }
            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("WORK_ORDER_PART_LINK_FOUND_FOR_MSG"), nCallSheetUID),
                        string.Format(L.GetEN("WORK_ORDER_PART_LINK_FOUND_FOR_MSG"), nCallSheetUID),
                        nImportUID);
            }
            return retval;
        }
        /// <summary>
        /// Links a part to a type, matching on both nTypeUID and nPartUID; the same pattern as the
        /// call sheet part link, logged by type id.
        /// </summary>
        static Models.TypePartsLink FindOrMakeTypePartsLink(Guid nTypeUID, Guid nPartUID, CymeToDataContext db,
            Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            var retval = db.TypePartsLink.Where(x => x.lDeleted == 0 && (x.lActive != 0) && (x.nTypeUID == nTypeUID) && (x.nPartUID == nPartUID)).FirstOrDefault();
            if (retval == null)
            {
                retval = new Models.TypePartsLink
                {
                    nTypePartLinkUID = GuidHelper.KnownGuids.GuidNewRecord,
                    nTypeUID = nTypeUID,
                    nPartUID = nPartUID,
                    nImportUID = nImportUID
                };
                if (saveToDb)
                {
                    retval.Insert(db);
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("NEW_TYPE_PART_LINK_CREATED_FOR_MSG"), nTypeUID),
                        string.Format(L.GetEN("NEW_TYPE_PART_LINK_CREATED_FOR_MSG"), nTypeUID),
                        nImportUID);
                }
            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("TYPE_PART_LINK_FOUND_FOR_MSG"), nTypeUID),
                        string.Format(L.GetEN("TYPE_PART_LINK_FOUND_FOR_MSG"), nTypeUID),
                        nImportUID);
            }
            return retval;
        }
        /// <summary>
        /// Links a file to an asset by both ids. A newly built link is marked not private (lPrivate
        /// 0).
        /// </summary>
        static AssetFile FindOrMakeAssetFile(Guid nAssetUID, Guid nFileUID, CymeToDataContext db,
            Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            var retval = db.AssetFiles.Where(x => x.lDeleted == 0 && (x.lActive != 0) && (x.nAssetUID == nAssetUID) && (x.nFileUID == nFileUID)).FirstOrDefault();
            if (retval == null)
            {
                retval = new AssetFile
                {
                    nAssetFileUID = GuidHelper.KnownGuids.GuidNewRecord,
                    nAssetUID = nAssetUID,
                    nFileUID = nFileUID,
                    nImportUID = nImportUID,
                    lPrivate = 0
                };
                if (saveToDb)
                {
                    retval.Insert(db);
                    // The message identifies the asset only, not the file, so several files
                    // attached in one import log the same text.
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("NEW_ASSET_FILE_CREATED_FOR_MSG"), nAssetUID),
                        string.Format(L.GetEN("NEW_ASSET_FILE_CREATED_FOR_MSG"), nAssetUID),
                        nImportUID);
                }
            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("ASSET_FILE_FOUND_FOR_MSG"), nAssetUID),
                        string.Format(L.GetEN("ASSET_FILE_FOUND_FOR_MSG"), nAssetUID),
                        nImportUID);
            }
            return retval;
        }
        /// <summary>
        /// Links a file to a call sheet by both ids. A new link starts with the private,
        /// certificate, current-certificate and export flags all 0; an existing link keeps its
        /// stored flags.
        /// </summary>
        static CallSheetFile FindOrMakeCallSheetFile(Guid nCallSheetUID, Guid nFileUID, CymeToDataContext db,
            Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            var retval = db.CallSheetFiles.Where(x => x.lDeleted == 0 && (x.lActive != 0) && (x.nCallSheetUID == nCallSheetUID) && (x.nFileUID == nFileUID)).FirstOrDefault();
            if (retval == null)
            {
                retval = new CallSheetFile
                {
                    nCallSheetFileUID = GuidHelper.KnownGuids.GuidNewRecord,
                    nCallSheetUID = nCallSheetUID,
                    nFileUID = nFileUID,
                    nImportUID = nImportUID,
                    lPrivate = 0,
                    lCert = 0,
                    lCertCurrent = 0,
                    lCertExport = 0
                };
                if (saveToDb)
                {
                    retval.Insert(db);
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("NEW_CALLSHEET_FILE_CREATED_FOR_MSG"), nCallSheetUID),
                        string.Format(L.GetEN("NEW_CALLSHEET_FILE_CREATED_FOR_MSG"), nCallSheetUID),
                        nImportUID);
                }
            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("CALLSHEET_FILE_FOUND_FOR_MSG"), nCallSheetUID),
                        string.Format(L.GetEN("CALLSHEET_FILE_FOUND_FOR_MSG"), nCallSheetUID),
                        nImportUID);
            }
            return retval;
        }
        /// <summary>
        /// Finds a result on one call sheet by its description. cDescription must not be null,
        /// because Trim is called on it below in both the search and the creation paths.
        /// </summary>
        static CallSheetResult FindOrMakeCallSheetResult(Guid nCallSheetUID, string cDescription, CymeToDataContext db,
            Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            CallSheetResult retval = null;
            int numexist = 0;
            // A blank or whitespace-only description skips the search, so every such call creates
            // another result.
            if (cDescription.Trim().Length > 0)
            {
                // Both sides are trimmed and lowered, so a stored "run a" matches an argument "
                // Run A ". Rows with a null description are excluded before the comparison.
                var existing = db.CallSheetResults.Where(x => x.lDeleted == 0 && x.lActive != 0 && x.nCallSheetUID == nCallSheetUID && x.cDescription != null && x.cDescription.Trim().ToLower() == cDescription.Trim().ToLower());
                if (existing.Any())
                {
                    // First and Count each run the query again. With several matching results the
                    // first one returned is reused, and numexist records how many matched.
                    retval = existing.First();
                    numexist = existing.Count();
                }
            }

            if (retval == null)
            {
                // New results start with lRun -1, the same value the found branch assigns below.
                retval = new CallSheetResult
                {
                    nCallSheetResultUID = GuidHelper.KnownGuids.GuidNewRecord,
                    nCallSheetUID = nCallSheetUID,
                    lRun = -1
                };
                // A blank description is replaced with "CSR: " followed by the nCallSheetResultUID
                // just assigned. A non-blank description is stored untrimmed, with any surrounding
                // spaces kept.
                if (cDescription.Trim().Length == 0)
                    cDescription = String.Format("CSR: {0}", retval.nCallSheetResultUID);
                retval.cDescription = cDescription;
                retval.nCallSheetResultOrdinal = (numexist + 1);
                retval.nImportUID = nImportUID;
                // cDataOrigin marks the result as created by an import rather than entered by
                // hand.
                retval.cDataOrigin = "Import";
                if (saveToDb)
                {
                    retval.Insert(db);
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("NEW_WORK_ORDER_RESULT_CREATED_FOR_MSG"), nCallSheetUID),
                        string.Format(L.GetEN("NEW_WORK_ORDER_RESULT_CREATED_FOR_MSG"), nCallSheetUID),
                        nImportUID);
                }
            }
            else
            {
                // On an existing result lRun is changed only on the returned object; this method
                // does not insert or save it, so the change reaches the database only through a
                // save the caller performs.
                retval.lRun = -1;
                if (saveToDb)
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("WORK_ORDER_RESULT_FOUND_FOR_MSG"), nCallSheetUID),
                        string.Format(L.GetEN("WORK_ORDER_RESULT_FOUND_FOR_MSG"), nCallSheetUID),
                        nImportUID);
            }
            return retval;
        }

        /// <summary>
        /// Links a standard (an asset) to a call sheet. Unlike the other link lookups, the key
        /// columns here are nullable.
        /// </summary>
        static CallSheetStandardLink FindOrMakeCallSheetStandardLink(Guid nCallSheetUID, Guid nAssetUID, CymeToDataContext db,
            Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            // Null keys are replaced by GuidNewRecord before comparing, so a stored row whose call
            // sheet or asset id is null is matched when the argument equals GuidNewRecord.
            var retval = db.CallSheetStandardLink.Where(x => x.lDeleted == 0 && (x.lActive != 0) && (x.nCallSheetUID ?? GuidHelper.KnownGuids.GuidNewRecord) == nCallSheetUID && (x.nAssetUID ?? GuidHelper.KnownGuids.GuidNewRecord) == nAssetUID).FirstOrDefault();
            if (retval == null)
            {
                retval = new CallSheetStandardLink
                {
                    nCallSheetStandardLinkUID = GuidHelper.KnownGuids.GuidNewRecord,
                    nCallSheetUID = nCallSheetUID,
                    nAssetUID = nAssetUID,
                    nImportUID = nImportUID
                };
                if (saveToDb)
                {
                    retval.Insert(db);
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("NEW_WORK_ORDER_STANDARD_LINK_CREATED_FOR_MSG"), nCallSheetUID),
                        string.Format(L.GetEN("NEW_WORK_ORDER_STANDARD_LINK_CREATED_FOR_MSG"), nCallSheetUID),
                        nImportUID);
                }
            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("WORK_ORDER_STANDARD_LINK_FOUND_FOR_MSG"), nCallSheetUID),
                        string.Format(L.GetEN("WORK_ORDER_STANDARD_LINK_FOUND_FOR_MSG"), nCallSheetUID),
                        nImportUID);
            }
            return retval;
        }
        /// <summary>
        /// Links a call sheet standard link to a call sheet result. The two keys are meant to come
        /// from rows returned by FindOrMakeCallSheetStandardLink and FindOrMakeCallSheetResult.
        /// </summary>
        static CallSheetResultStandardLink FindOrMakeCallSheetResultStandardLink(Guid nCallSheetStandardLinkUID, Guid nCallSheetResultUID, CymeToDataContext db,
            Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            // Requires an active, undeleted row with both keys; a deactivated link leads to a new
            // one.
            var retval = db.CallSheetResultStandardLink.Where(x => x.lDeleted == 0 && (x.lActive != 0) && (x.nCallSheetStandardLinkUID == nCallSheetStandardLinkUID) && (x.nCallSheetResultUID == nCallSheetResultUID)).FirstOrDefault();
            if (retval == null)
            {
                retval = new CallSheetResultStandardLink
                {
                    nCallSheetResultStandardLinkUID = GuidHelper.KnownGuids.GuidNewRecord,
                    nCallSheetStandardLinkUID = nCallSheetStandardLinkUID,
                    nCallSheetResultUID = nCallSheetResultUID,
                    nImportUID = nImportUID
                };
                if (saveToDb)
                {
                    retval.Insert(db);
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("NEW_WORK_ORDER_RESULT_STANDARD_LINK_CREATED_FOR_MSG"), nCallSheetResultUID),
                        string.Format(L.GetEN("NEW_WORK_ORDER_RESULT_STANDARD_LINK_CREATED_FOR_MSG"), nCallSheetResultUID),
                        nImportUID);
                }
            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("WORK_ORDER_RESULT_STANDARD_LINK_FOUND_FOR_MSG"), nCallSheetResultUID),
                        string.Format(L.GetEN("WORK_ORDER_RESULT_STANDARD_LINK_FOUND_FOR_MSG"), nCallSheetResultUID),
                        nImportUID);
            }
            return retval;
        }
        /// <summary>
        /// Finds a call sheet for asset a by number, or failing that by maintenance date.
        /// isNewCallSheet tells the caller which path was taken, since the returned object looks
        /// the same either way.
        /// </summary>
        static CallSheet FindOrMakeCallSheet(Asset a, DateTime? dtMaintDate, string cCallSheetNumber, CymeToDataContext db,
            Guid nImportUID, ref StringBuilder sbLogVerbose, out bool isNewCallSheet, bool saveToDb = true)
        {
            CallSheet retval = null;
            // Set false before any lookup, so it stays false on every found path and becomes true
            // only when a new object is built, whether or not saveToDb then inserted it.
            isNewCallSheet = false;
            // A non-blank number takes precedence and the date is then ignored for the search. The
            // number comparison is trimmed, case-insensitive and limited to this asset, so the
            // same number on another asset does not match. Neither query checks lActive.
            if (!string.IsNullOrWhiteSpace(cCallSheetNumber))
                retval = db.CallSheets.Where(x => x.nAssetUID == a.nAssetUID && x.lDeleted == 0 && x.cCallSheetNumber != null && x.cCallSheetNumber.Trim().ToLower() == cCallSheetNumber.Trim().ToLower()).FirstOrDefault();
            else if (dtMaintDate.HasValue)
                retval = db.CallSheets.Where(x => x.nAssetUID == a.nAssetUID && x.lDeleted == 0 && x.tMaintDate.HasValue && x.tMaintDate.Equals(dtMaintDate.Value)).FirstOrDefault();
            // When the number is blank and dtMaintDate is null, no search runs at all, so a new
            // call sheet is always built.
            if (retval == null)
            {
                isNewCallSheet = true;
                // A new call sheet is an already closed calibration with zero costs and empty note
                // fields. It takes cCallSheetNumber when one is given, so a later import with the
                // same number finds it; otherwise it gets a freshly generated number.
                retval = new CallSheet
                {
                    nCallSheetUID = GuidHelper.KnownGuids.GuidNewRecord,
                    nAssetUID = a.nAssetUID,
                    tMaintDate = dtMaintDate,
                    nRevision = 0,
                    nImportUID = nImportUID,
                    cCallSheetType = "Calibration",
                    cCallSheetStatus = "Closed",
                    cCallSheetNumber = string.IsNullOrWhiteSpace(cCallSheetNumber) ? CallSheet.GenerateCallSheetNumber() : cCallSheetNumber,
                    lActive = -1,
                    lExpedite = 0,
                    lISOCert = 0,
                    lOnSite = 0,
                    lReturnNoMaint = 0,
                    lSubContracted = 0,
                    lOOT = 0,
                    lDelayed = 0,
                    lCancelled = 0,
                    nSubContHours = 0m,
                    nSubContCost = 0m,
                    nSubContLabCost = 0m,
                    nCost = 0m,
                    nQuantity = 1,
                    cContactInfo = "",
                    cTemperature = "",
                    cHumidity = "",
                    cPressure = "",
                    cArea = "",
                    mCallSheetNotes = "",
                    mAccuracyNotes = "",
                    mUncertaintyNotes = "",
                    mSubContractorNotes = "",
                    mOOTNotes = "",
                    lClosed = -1
                };
                if (saveToDb)
                {
                    // Only this insert makes the new call sheet visible to later lookups; with
                    // saveToDb false, repeated calls for the same number each build a separate
                    // object.
                    retval.Insert(db);
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("NEW_WORK_ORDER_CREATED_FOR_MSG"), a.cID, a.cBarcode),
                        string.Format(L.GetEN("NEW_WORK_ORDER_CREATED_FOR_MSG"), a.cID, a.cBarcode),
                        nImportUID);
                }
            }
            else
            {
                // The found message gets one combined argument: cID "T-100" and barcode "B7" give
                // "T-100 (B7)". The creation message instead passes them as two separate
                // arguments.
                if (saveToDb)
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("WORK_ORDER_FOUND_FOR_MSG"), a.cID + " (" + a.cBarcode + ")"),
                        string.Format(L.GetEN("WORK_ORDER_FOUND_FOR_MSG"), a.cID + " (" + a.cBarcode + ")"),
                        nImportUID);
            }
            return retval;
        }
        /// <summary>
        /// Contacts are matched by cEmail2 holding the given contact id, trimmed and
        /// case-insensitive, among active, undeleted rows only.
        /// </summary>
        static Models.Contact FindOrMakeContact(string cContactID, CymeToDataContext db,
            Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            var retval = db.Contacts.Where(x => x.cEmail2.Trim().ToLower() == cContactID.Trim().ToLower() && x.lDeleted == 0 && (x.lActive != 0)).FirstOrDefault();
            if (retval == null)
            {
                // A new contact carries only the id in cEmail2 and the import id; its name fields
                // are left unset.
                retval = new Models.Contact
                {
                    nContactUID = GuidHelper.KnownGuids.GuidNewRecord,
                    cEmail2 = cContactID,
                    nImportUID = nImportUID,
                };
                if (saveToDb)
                {
                    retval.Insert(db);
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("NEW_CONTACT_CREATED_MSG"), cContactID),
                        string.Format(L.GetEN("NEW_CONTACT_CREATED_MSG"), cContactID),
                        nImportUID);
                }
            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("CONTACT_FOUND_MSG"), retval.cEmail2 + " - " + retval.cFirstName + " " + retval.cMiddleName + " " + retval.cLastName),
                        string.Format(L.GetEN("CONTACT_FOUND_MSG"), retval.cEmail2 + " - " + retval.cFirstName + " " + retval.cMiddleName + " " + retval.cLastName),
                        nImportUID);
            }
            return retval;
        }

        /// <summary>
        /// Extension row for facility f, keyed by f.nFacilityUID, following the same pattern as
        /// FindOrMakeAssetEx. It is logged by facility name.
        /// </summary>
        static FacilityEx FindOrMakeFacilityEx(Facility f, CymeToDataContext db,
            Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb)
        {
            // Only an active, undeleted extension is reused; otherwise a second row for the same
            // facility is built.
            var retval = db.FacilityEX.Where(x => x.lDeleted == 0 && (x.lActive != 0) && (x.nFacilityUID == f.nFacilityUID)).FirstOrDefault();
            if (retval == null)
            {
                retval = new FacilityEx
                {
                    nFacilityEXUID = GuidHelper.KnownGuids.GuidNewRecord,
                    nFacilityUID = f.nFacilityUID,
                    nImportUID = nImportUID
                };
                if (saveToDb)
                {
                    retval.Insert(db);
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("NEW_FACILITY_EX_CREATED_FOR_MSG"), f.cFacilityName),
                        string.Format(L.GetEN("NEW_FACILITY_EX_CREATED_FOR_MSG"), f.cFacilityName),
                        nImportUID);
                }
            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("FACILITY_EX_FOUND_MSG"), f.cFacilityName),
                        string.Format(L.GetEN("FACILITY_EX_FOUND_MSG"), f.cFacilityName),
                        nImportUID);
            }
            return retval;
        }
        /// <summary>
        /// Links a user to facility f by facility and user id. Both log messages name only the
        /// facility, so links for different users read the same.
        /// </summary>
        static FacilityUserLink FindOrMakeFacilityUserLink(Facility f, Guid nUserUID, CymeToDataContext db,
            Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            // One active link per facility and user pair is reused; a deactivated link is ignored
            // and a new one is created.
            var retval = db.FacilityUserLink.Where(x => x.lDeleted == 0 && (x.lActive != 0) && (x.nFacilityUID == f.nFacilityUID) && (x.nUserUID == nUserUID)).FirstOrDefault();
            if (retval == null)
            {
                retval = new FacilityUserLink
                {
                    nFacilityUserLinkUID = GuidHelper.KnownGuids.GuidNewRecord,
                    nFacilityUID = f.nFacilityUID,
                    nUserUID = nUserUID,
                    nImportUID = nImportUID
                };
                if (saveToDb)
                {
                    retval.Insert(db);
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("NEW_FACILITY_USER_LINK_CREATED_FOR_MSG"), f.cFacilityName),
                        string.Format(L.GetEN("NEW_FACILITY_USER_LINK_CREATED_FOR_MSG"), f.cFacilityName),
                        nImportUID);
                }
            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose,
                        string.Format(L.__("FACILITY_USER_LINK_FOUND_FOR_MSG"), f.cFacilityName),
                        string.Format(L.GetEN("FACILITY_USER_LINK_FOUND_FOR_MSG"), f.cFacilityName),
                        nImportUID);
            }
            return retval;
        }
    }
}
