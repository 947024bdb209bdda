/*
 * Keeps a per-user receiving workspace in the ASP.NET session: assets being received, a draft call
 * sheet for each asset, extended call sheet data and pending file attachments, each held in its
 * own dictionary keyed by the asset's id. AddAsset stores an asset and builds its draft through
 * CreateCallSheet, which fills it from the database with RefreshCallsheetData. The drafts,
 * extended data and files are then edited through the Update, Add, Delete and Modify methods.
 * ProcessCallsheets turns the drafts into database records, filling blanks from defaults and
 * system settings and writing extended data, file links and a log entry for each sheet.
 * Constructing a Receiving resets all four session dictionaries, and the static methods work on
 * the instances stored there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using bravator.Helpers;
using System.Reflection;

namespace bravator.Models
{
    /// <summary>
    /// Facade over the session workspace; nearly every member is static and reads or writes the
    /// current request's session rather than instance state, so two Receiving objects in one
    /// session share the same data.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.MetadataType(typeof(Receiving_Metadata))]
    public class Receiving
    {
        public CallSheet CallSheet { get; set; }

        /// <summary>
        /// Assets being received, keyed by nAssetUID. When the session holds no dictionary, the
        /// getter returns a new empty one without storing it, so changes made through the getter
        /// only last once the setter (run by the constructor) has put a dictionary into the
        /// session.
        /// </summary>
        static Dictionary<Guid, Asset> _assets
        {
            get
            {
                return (HttpContext.Current.Session["Receiving_Assets"] as Dictionary<Guid, Asset>) ?? new Dictionary<Guid, Asset>();
            }
            set
            {

                // The key is added first when the slot is empty, and the assignment that follows
                // then stores the dictionary.
                if (HttpContext.Current.Session["Receiving_Assets"] == null)
                    HttpContext.Current.Session.Add("Receiving_Assets", null);
                HttpContext.Current.Session["Receiving_Assets"] = value;
            }
        }

        /// <summary>
        /// Extended call sheet data per asset id, kept under its own session key with the same
        /// fallback and storage rules as _assets.
        /// </summary>
        static Dictionary<Guid, CallSheetEx> _callsheetExs
        {
            get
            {
                return (HttpContext.Current.Session["Receiving_CallsheetExtendedData"] as Dictionary<Guid, CallSheetEx>) ?? new Dictionary<Guid, CallSheetEx>();
            }
            set
            {
                if (HttpContext.Current.Session["Receiving_CallsheetExtendedData"] == null)
                    HttpContext.Current.Session.Add("Receiving_CallsheetExtendedData", null);
                HttpContext.Current.Session["Receiving_CallsheetExtendedData"] = value;
            }
        }

        /// <summary>
        /// Files attached to each asset's draft call sheet before it is saved, keyed by asset id;
        /// the lists are only linked to a saved call sheet in ProcessCallsheets.
        /// </summary>
        static Dictionary<Guid, List<TempWorkOrderFile>> _callsheetFiles
        {
            get
            {
                return (HttpContext.Current.Session["Receiving_CallsheetFiles"] as Dictionary<Guid, List<TempWorkOrderFile>>) ?? new Dictionary<Guid, List<TempWorkOrderFile>>();
            }
            set
            {
                if (HttpContext.Current.Session["Receiving_CallsheetFiles"] == null)
                    HttpContext.Current.Session.Add("Receiving_CallsheetFiles", null);
                HttpContext.Current.Session["Receiving_CallsheetFiles"] = value;
            }
        }

        /// <summary>
        /// Draft call sheet per asset id, stored under the session key "Receiving_WorkOrders".
        /// </summary>
        static Dictionary<Guid, CallSheet> _callsheets
        {
            get
            {
                return (HttpContext.Current.Session["Receiving_WorkOrders"] as Dictionary<Guid, CallSheet>) ?? new Dictionary<Guid, CallSheet>();
            }
            set
            {
                if (HttpContext.Current.Session["Receiving_WorkOrders"] == null)
                    HttpContext.Current.Session.Add("Receiving_WorkOrders", null);
                HttpContext.Current.Session["Receiving_WorkOrders"] = value;
            }
        }

        /// <summary>
        /// Snapshot copy of the session assets; adding to or removing from the returned list does
        /// not change the workspace.
        /// </summary>
        public List<Asset> assets
        {
            get
            {
                List<Asset> assets = new List<Asset>();
                foreach (var asset in _assets)
                    assets.Add(asset.Value);
                return assets;
            }
        }

        public static List<CallSheet> callsheets = new List<CallSheet>();

        /// <summary>
        /// A newly seen asset is stored along with a draft call sheet created without a call sheet
        /// number, since numbers are only generated when ProcessCallsheets inserts the sheet.
        /// </summary>
        public static void AddAsset(Asset asset)
        {
            Asset ass = GetAsset(asset.nAssetUID);
            if (ass != null)
            {
                if (_callsheets[asset.nAssetUID] == null)
                    _callsheets.Add(asset.nAssetUID, CreateCallSheet(asset, false));
            }
            else
            {
                _assets.Add(asset.nAssetUID, asset);
                _callsheets.Add(asset.nAssetUID, CreateCallSheet(asset, false));
            }
        }

        /// <summary>
        /// Removes only the draft call sheet and the asset; extended data and pending files for the
        /// asset stay in the session, unlike the static overload below.
        /// </summary>
        public void RemoveAsset(Asset asset)
        {
            CallSheet callsheet = GetCallSheet(asset.nAssetUID);
            if (callsheet != null)
                _callsheets.Remove(asset.nAssetUID);
            _assets.Remove(asset.nAssetUID);
        }

        /// <summary>
        /// Removes every workspace entry for the asset id from all four dictionaries; ids that are
        /// not present are skipped, so calling it twice is harmless.
        /// </summary>
        public static void RemoveAsset(Guid nAssetUID)
        {
            if (_callsheets.ContainsKey(nAssetUID))
                _callsheets.Remove(nAssetUID);
            if (_callsheetExs.ContainsKey(nAssetUID))
                _callsheetExs.Remove(nAssetUID);
            if (_assets.ContainsKey(nAssetUID))
                _assets.Remove(nAssetUID);
            if (_callsheetFiles.ContainsKey(nAssetUID))
                _callsheetFiles.Remove(nAssetUID);
        }

        /// <summary>
        /// Replaces all four session dictionaries with empty ones, which both clears any earlier
        /// receiving session and stores the instances the static methods mutate.
        /// </summary>
        public Receiving()
        {
            CallSheet = new CallSheet();
            _assets = new Dictionary<Guid, Asset>();
            _callsheets = new Dictionary<Guid, CallSheet>();
            _callsheetExs = new Dictionary<Guid, CallSheetEx>();
            _callsheetFiles = new Dictionary<Guid, List<TempWorkOrderFile>>();
        }

        /// <summary>
        /// Shared across all requests in the application, so number generation and the inserts in
        /// ProcessCallsheets run for one call sheet at a time.
        /// </summary>
        static readonly object locker = new object();

        public static Asset GetAsset(Guid nAssetUID)
        {
            return _assets.ContainsKey(nAssetUID) ? _assets[nAssetUID] : null;
        }

        /// <summary>
        /// Creates and stores an empty CallSheetEx when none exists, so callers never get null.
        /// </summary>
        public static CallSheetEx GetCallsheetExtendedData(Guid nAssetUID)
        {
            if (!_callsheetExs.ContainsKey(nAssetUID))
                _callsheetExs.Add(nAssetUID, new CallSheetEx());
            return _callsheetExs[nAssetUID];
        }

        /// <summary>
        /// Like GetCallsheetExtendedData, adds an empty list on first use, so the result can be
        /// appended to directly.
        /// </summary>
        public static List<TempWorkOrderFile> GetCallsheetFiles(Guid assetUID)
        {
            if (!_callsheetFiles.ContainsKey(assetUID))
                _callsheetFiles.Add(assetUID, new List<TempWorkOrderFile>());
            return _callsheetFiles[assetUID];
        }

        public static CallSheet GetCallSheet(Guid nAssetUID)
        {
            return _callsheets.ContainsKey(nAssetUID) ? _callsheets[nAssetUID] : null;
        }

        /// <summary>
        /// Skips null entries, so the count can be lower than the dictionary's.
        /// </summary>
        public static List<Asset> GetAllAssets()
        {
            List<Asset> assets = new List<Asset>();
            foreach (var asset in _assets)
                if (asset.Value != null) assets.Add(asset.Value);
            return assets;
        }

        /// <summary>
        /// Only returns drafts whose asset is still in _assets; drafts left behind by removing just
        /// the asset are filtered out here.
        /// </summary>
        public static List<CallSheet> GetAllCallsheets()
        {
            List<CallSheet> callsheets = new List<CallSheet>();
            foreach (var callsheet in _callsheets.Values)
                if (callsheet != null && _assets.ContainsKey(callsheet.nAssetUID)) callsheets.Add(callsheet);
            return callsheets;
        }

        /// <summary>
        /// Upsert keyed by the call sheet's own nAssetUID, so a sheet whose asset id changed is
        /// stored under the new id and the old entry remains.
        /// </summary>
        public static void UpdateCallSheet(CallSheet callsheet)
        {
            if (callsheet == null)
                return;

            if (_callsheets.ContainsKey(callsheet.nAssetUID))
                _callsheets[callsheet.nAssetUID] = callsheet;
            else
                _callsheets.Add(callsheet.nAssetUID, callsheet);
        }

        public static void UpdateCallSheetExtendedData(Guid nAssetUID, CallSheetEx extended)
        {
            if (extended == null)
                return;

            if (_callsheetExs.ContainsKey(nAssetUID))
                _callsheetExs[nAssetUID] = extended;
            else
                _callsheetExs.Add(nAssetUID, extended);
        }

        /// <summary>
        /// A null file is ignored; an asset with no list yet gets one created and stored before the
        /// file is appended.
        /// </summary>
        public static void AddCallSheetFile(Guid assetUID, TempWorkOrderFile tempWorkOrderFile)
        {
            if (tempWorkOrderFile == null)
                return;
            if (!_callsheetFiles.TryGetValue(assetUID, out List<TempWorkOrderFile> files))
                _callsheetFiles[assetUID] = files = new List<TempWorkOrderFile>();
            files.Add(tempWorkOrderFile);
        }

        /// <summary>
        /// Removes the first file whose nFileUID matches; an unknown asset or file leaves
        /// everything unchanged.
        /// </summary>
        public static void DeleteCallSheetFile(Guid assetUID, Guid fileUID)
        {
            if (_callsheetFiles.TryGetValue(assetUID, out List<TempWorkOrderFile> files))
            {
                var file = files.FirstOrDefault(f => f.nFileUID == fileUID);
                if (file != null) files.Remove(file);
            }
        }

        /// <summary>
        /// Replaces a matching file in place, keeping its position in the list; a file that is not
        /// already listed is not added.
        /// </summary>
        public static void ModifyCallSheetFile(Guid assetUID, TempWorkOrderFile tempWorkOrderFile)
        {
            if (tempWorkOrderFile == null)
                return;
            if (_callsheetFiles.TryGetValue(assetUID, out List<TempWorkOrderFile> files))
            {
                var index = files.FindIndex(f => f.nFileUID == tempWorkOrderFile.nFileUID);
                if (index != -1)
                    files[index] = tempWorkOrderFile;
            }
        }

        /// <summary>
        /// Returns null for a null asset. Besides building the sheet, makes sure the asset has
        /// extended-data and file entries, so later lookups for it find existing objects.
        /// </summary>
        public static CallSheet CreateCallSheet(Asset asset, bool createCallSheetNumber = true)
        {
            if (asset == null) return null;
            CallSheet callsheet = CallSheet.CreateCallSheet(asset.nAssetUID, null, createCallSheetNumber);
            RefreshCallsheetData(callsheet, asset.nAssetUID);
            if (!_callsheetExs.ContainsKey(asset.nAssetUID))
                _callsheetExs.Add(asset.nAssetUID, new CallSheetEx());
            if (!_callsheetFiles.ContainsKey(asset.nAssetUID))
                _callsheetFiles.Add(asset.nAssetUID, new List<TempWorkOrderFile>());
            return callsheet;
        }

        /// <summary>
        /// Facility and type always come from the asset, while quantity and department are taken
        /// from the asset only when the call sheet has none, so values the user entered survive a
        /// refresh.
        /// </summary>
        public static void RefreshCallsheetData(CallSheet callsheet, Guid nAssetUID)
        {
            using (var ctx = new CymeToDataContext())
            {
                //Set up Quantity, Type, and Facility from the asset
                Asset asset = Asset.Retrieve(nAssetUID, ctx);
                Models.Type type = Models.Type.Retrieve(callsheet.nTypeUID, ctx);
                if (asset != null)
                {
                    callsheet.nAssetUID = asset.nAssetUID;
                    callsheet.nFacilityUID = asset.nFacilityUID;
                    callsheet.nQuantity = callsheet.nQuantity ?? asset.nQuantity;
                    callsheet.nTypeUID = asset.nTypeUID;
                    callsheet.nDepartmentUID = callsheet.nDepartmentUID ?? asset.nDepartmentUID;
                }

                //Add Synopsis
                var notes = SystemDefault.GetValue("Receiving - Set Notes", string.Empty);
                // Notes are only copied for calibration call sheet types and only when the
                // "Receiving - Set Notes" setting is non-empty.
                if (!string.IsNullOrEmpty(notes) && ServicesHelper.IsCalibration(callsheet.cCallSheetType, ctx))
                {
                    // The setting is compared in lower case, so "Asset" and "ASSET" both select
                    // the asset notes; any value other than "asset" or "type" leaves the notes as
                    // they are.
                    switch (notes.ToLower())
                    {
                        case "asset":
                            if (asset != null)
                            {
                                callsheet.mAccuracyNotes = asset.mAccuracy;
                                callsheet.mUncertaintyNotes = asset.mUncertaintyNotes;
                            }
                            break;
                        case "type":
                            if (type != null)
                            {
                                callsheet.mAccuracyNotes = type.mAccuracy;
                                callsheet.mUncertaintyNotes = type.mUncertaintyNotes;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Saves each draft as a real call sheet tagged with nGroupUID and returns the saved sheets
        /// in input order; null entries and sheets whose asset is no longer in the workspace are
        /// skipped and left out of the result.
        /// </summary>
        public static List<CallSheet> ProcessCallsheets(List<CallSheet> csheetsToProcess, Guid nGroupUID)
        {
            List<CallSheet> groupCallsheets = new List<CallSheet>();
            Guid groupUID = nGroupUID;
            foreach (var csheetItem in csheetsToProcess)
            {
                var callsheet = csheetItem;
                if (callsheet == null || !_assets.ContainsKey(csheetItem.nAssetUID))
                    continue;

                // Each sheet is saved as a first revision, whatever revision the draft carried.
                callsheet.nRevision = 0;

                // A fresh default sheet for the same asset, built without a number, supplies
                // values for every property the draft left null; nJobNumberUID is excluded, so it
                // stays null when the user gave none.
                CallSheet defaultTemplate = CreateCallSheet(_assets[csheetItem.nAssetUID], false);
                foreach (var prop in callsheet.GetType().GetProperties())
                {
                    if (callsheet.GetPropertyValueByName(prop.Name) == null)
                    {
                        if (prop.Name == "nJobNumberUID")
                            continue;
                        callsheet.SetPropertyByName(prop.Name, defaultTemplate.GetPropertyValueByName(prop.Name));
                    }
                }
                
                // Runs after the null-fill so asset-derived facility and type overwrite whatever
                // the template supplied.
                RefreshCallsheetData(callsheet, callsheet.nAssetUID);

                //Set GroupGuid
                callsheet.nGroupUID = groupUID;

                using (var ctx = new CymeToDataContext())
                {

                    //Set Interval
                    callsheet.cIntervalUOM = string.Empty;
                    // Interval fields are cleared first, so they stay empty when the setting is
                    // neither "asset" nor "type" or when no matching record is found.
                    callsheet.cInterval = string.Empty;

                    var defaultInterval = SystemDefault.GetValue("Receiving - Set Interval", string.Empty).ToLower();
                    if (defaultInterval == "asset")
                    {
                        // Takes the interval from the most recent (by tMaintDate) active,
                        // non-deleted service record of this asset whose service name equals the
                        // call sheet type.
                        var asset = ctx.vw_AssetsWithServices.Where(ass => ass.nAssetUID == callsheet.nAssetUID && ass.cServiceName == callsheet.cCallSheetType && ass.lDeleted == 0 && ass.lActive != 0).OrderByDescending(ass => ass.tMaintDate).Select(ass => new { ass.cInterval, ass.cIntervalUOM }).FirstOrDefault();
                        if (asset != null)
                        {
                            callsheet.cInterval = asset.cInterval;
                            callsheet.cIntervalUOM = asset.cIntervalUOM;
                        }
                        else
                        {
                            // Fallback when no service record matches by name: find the service
                            // type named like the call sheet type, then use the newest active
                            // record of this asset with that service type.
                            var serviceType = ctx.ServiceTypes.Where(st => st.cServiceName == callsheet.cCallSheetType && st.lDeleted == 0 && st.lActive != 0).Select(st => new { st.cServiceType }).FirstOrDefault();
                            if (serviceType != null)
                            {
                                var assetForType = ctx.vw_AssetsWithServices.Where(ass => ass.nAssetUID == callsheet.nAssetUID && ass.cServiceType == serviceType.cServiceType && ass.lDeleted == 0 && ass.lActive != 0).OrderByDescending(ass => ass.tMaintDate).Select(ass => new { ass.cInterval, ass.cIntervalUOM }).FirstOrDefault();
                                if (assetForType != null)
                                {
                                    callsheet.cInterval = assetForType.cInterval;
                                    callsheet.cIntervalUOM = assetForType.cIntervalUOM;
                                }
                            }
                        }
                    }
                    else if (defaultInterval == "type")
                    {

                        // With the "type" setting, the interval comes from the first row of the
                        // default procedure for the call sheet's type and service.
                        var interval = ctx.spl_GetDefaultProcedure(callsheet.nTypeUID, callsheet.cCallSheetType, string.Empty).FirstOrDefault();
                        if (interval != null)
                        {
                            callsheet.cInterval = interval.cInterval;
                            callsheet.cIntervalUOM = interval.cIntervalUOM;
                        }
                    }

                    // Working facility and owning lab are both set to the current user's active
                    // facility, overriding any draft value.
                    callsheet.nWorkingFacilityUID = NorbetraUser.CurrentUser.ActiveFacility;
                    callsheet.nOwningLabUID = NorbetraUser.CurrentUser.ActiveFacility;
                    //set default service procedure
                    if (!callsheet.nProcedureUID.HasValue)
                    {
                        // A procedure chosen in the draft is kept; otherwise the first default
                        // procedure row supplies both the procedure and its type-procedure default
                        // id.
                        var defaultProc = ctx.spl_GetDefaultProcedure(callsheet.nTypeUID, callsheet.cCallSheetType, string.Empty).FirstOrDefault();
                        if (defaultProc != null)
                        {
                            callsheet.nProcedureUID = defaultProc.nProcedureUID;
                            callsheet.nTypeProcedureDefaultUID = defaultProc.nTypeProcedureDefaultUID;
                        }
                    }

                    //Process Records
                    lock (locker)
                    {
                        // Generated inside the lock, together with the insert, so two requests
                        // cannot generate and save call sheet numbers at the same time.
                        callsheet.cCallSheetNumber = CallSheet.GenerateCallSheetNumber();

                        DateTime dt = DateTime.Now.ToUniversalTime();

                        // Missing open and required dates both default to the current UTC time.
                        if (!callsheet.tOpenDate.HasValue) callsheet.tOpenDate = DateTime.UtcNow;
                        if (!callsheet.tRequiredDate.HasValue) callsheet.tRequiredDate = DateTime.UtcNow;
                        Guid callsheetUID = callsheet.Insert();

                        //we need to save all the extended data and link to the orginal
                        CallSheetEx extended = GetCallsheetExtendedData(csheetItem.nAssetUID);
                        extended.nCallSheetUID = callsheetUID;
                        extended.Insert(ctx);

                        //We need to save all the attached files
                        List<TempWorkOrderFile> tmpFiles = GetCallsheetFiles(csheetItem.nAssetUID);
                        foreach (TempWorkOrderFile tmpWorkOrderFile in tmpFiles)
                        {
                            // Creates a link from each pending file to the new call sheet; a
                            // private file is stored with lPrivate -1 and a public one with 0.
                            CallSheetFile file = new CallSheetFile
                            {
                                nFileUID = tmpWorkOrderFile.nFileUID,
                                nCallSheetUID = callsheetUID,
                                lPrivate = tmpWorkOrderFile.lPrivate ? -1 : 0
                            };
                            file.Insert(ctx);
                        }

                        AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");

                        // The log entry is dated with the open date, which was set above when
                        // missing, so DateTime.Now is only a fallback.
                        DateTime logTime = callsheet.tOpenDate.HasValue ? callsheet.tOpenDate.Value : DateTime.Now;
                        CallSheetLog cslog = new CallSheetLog()
                        {
                            nCallSheetUID = callsheet.nCallSheetUID,
                            cStatus = callsheet.cCallSheetStatus ?? string.Empty,
                            mLogNote = callsheet.mCallSheetNotes ?? string.Empty,
                            cLocation = callsheet.cLocation ?? string.Empty,
                            cType = callsheet.cCallSheetType ?? "",
                            nUserUID = NorbetraUser.CurrentUser.nUserUID,
                            tDate = logTime
                        };
                        cslog.Insert(ctx);
                    }
                    groupCallsheets.Add(callsheet);
                }
            }
            return groupCallsheets;
        }

        /// <summary>
        /// Empties the four session dictionaries and clears the stored group id; the session keys
        /// themselves remain.
        /// </summary>
        public static void Release()
        {
            _assets.Clear();
            _callsheetFiles.Clear();
            _callsheetExs.Clear();
            _callsheets.Clear();
            HttpContext.Current.Session["GroupGuid"] = null;
        }
    }

    /// <summary>
    /// Attached to Receiving through the MetadataType attribute; it declares no members, so it adds
    /// no annotations.
    /// </summary>
    public class Receiving_Metadata
    {

    }

    /// <summary>
    /// A file attached to a draft call sheet before it is saved; ProcessCallsheets turns each one
    /// into a CallSheetFile linked to the new call sheet.
    /// </summary>
    public class TempWorkOrderFile
    {
        public Guid nFileUID { get; set; }
        public string cFileName { get; set; }
        public bool lPrivate { get; set; }
    }
}
