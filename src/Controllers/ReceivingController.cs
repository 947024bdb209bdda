/*
 * Runs an asset receiving workflow over MVC actions. Assets are chosen by ID or matched from an
 * uploaded delimited file, and each gets a call sheet held in the static Receiving store. The
 * client edits those call sheets, and Process handles them as one group that Print then renders as
 * a merged PDF or as zipped Excel reports. State is shared in two places: the session list under
 * "ReceivingAssets", which Bulk fills and Edit falls back on, and the Receiving store, which
 * RefactorIds, the Update actions and Process read and write. ParseBulkImportFile returns the
 * separator, header columns and lines in the shape that the Bulk POST takes as input.
 */
namespace bravator.Controllers
{
    using bravator.Helpers;
    using bravator.Json;
    using bravator.Localization;
    using bravator.Models;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Diagnostics;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Web.Configuration;
    using System.Web.Mvc;
    using System.Web;
    using System.IO;
    using System.Data.SqlClient;
    using System.Threading;
    using System.Text;

    /// <summary>
    /// The controller keeps no instance fields; every piece of state carried between requests goes
    /// through Session, TempData or the static Receiving store.
    /// </summary>
    [Table(Name = "Assets")]
    public class ReceivingController : ControllerBase
    {
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult ProcessPriority(int priority, long openDate)
        {
            // date starts as now and is passed by ref so CalculatePriorityOffset can replace it;
            // it is sent back only when that call returns true, otherwise the JSON carries a null
            // date.
            var success = false;
            DateTime? date = DateTime.Now;

            // openDate is read as milliseconds since the Unix epoch, so 86,400,000 gives one day
            // after the epoch; the DateTime has unspecified kind, so no time zone conversion is
            // applied.
            var theDate = new DateTime(1970, 1, 1);
            theDate = theDate.AddMilliseconds(openDate);

            if (CallSheet.CalculatePriorityOffset(priority, theDate, ref date)) success = true;

            return Json(new { success, date = success ? date.ToEnString() : null });
        }
        public string GetCallSheetSchema()
        {
            // Serializes a freshly constructed CallSheet, so the client receives every field with
            // its default value.
            var cs = new CallSheet();

            return cs.ToFullJSON();
        }

        /// <summary>
        /// A permanent (301) redirect, so browsers may cache Index as Edit.
        /// </summary>
        public ActionResult Index() => RedirectToActionPermanent("Edit");
        public ActionResult Edit(Guid[] assets)
        {
            // The user's culture is set before the view renders so that formatting follows the
            // user's settings.
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetUserCulture();
            // When no IDs are posted, falls back to the session list that Bulk and
            // AddReceivingAsset fill; a missing list yields an empty array and an empty view.
            if (assets == null)
            {
                var assetsList = (List<Guid>)Session["ReceivingAssets"] ?? new List<Guid>();
                assets = assetsList.ToArray();
            }
            var rec = new Receiving();
            var assestsMany = new List<vw_Asset>();
            using (var db = new CymeToDataContext())
            {
                foreach (var assetID in assets)
                {
                    var asset = Asset.Retrieve(assetID);

                    // IDs with no Asset are skipped silently; an Asset whose view row is missing
                    // is still added to the Receiving store but does not appear in the view model.
                    if (asset != null)
                    {
                        var assetM = db.vw_Assets.Where(ass => ass.nAssetUID == assetID).FirstOrDefault();
                        if (assetM != null) assestsMany.Add(assetM);
                        Receiving.AddAsset(asset);
                    }
                }
                // Stores the new Receiving instance under "receivingModel"; AddAsset above is
                // called on the type, not on rec.
                Session["receivingModel"] = rec;
                return View(assestsMany);
            }
        }

        public ActionResult Bulk()
        {
            var model = new BulkReceivingModel();
            // The empty model is kept in session under "bulkReceivingModel" for the form.
            Session["bulkReceivingModel"] = model;
            return View("Bulk", model);
        }



        [HttpPost]
        [ValidateInput(false)]
        [ValidateAntiForgeryToken]
        public ActionResult Bulk(List<string> lines, FormCollection submitted)
        {
            // Input validation is off because raw file lines are posted; a missing or non-numeric
            // SkipHeaderRows counts as zero, and then row 0, the header itself, is also processed
            // as data.
            int skipRows;
            if (!int.TryParse(submitted["SkipHeaderRows"], out skipRows)) { skipRows = 0; }

            char separator;
            // "[TAB]" selects a tab; otherwise the value must be exactly one character, so ","
            // works, while ", " or an empty value falls back to ';'.
            if (submitted["Separator"].Equals("[TAB]")) { separator = '\t'; }
            else if (!char.TryParse(submitted["Separator"], out separator)) { separator = ';'; }

            var columnToUse = submitted["ColumnToUse"];
            var databaseFieldToMatch = submitted["DatabaseFieldToMatch"];

            if (lines == null || lines.Count == 0) return Json(new SimpleAjaxResult(false, L.__("INVALID_SOURCE_FILE_MSG")));

            // Detect column to use
            string[] headerColumns = lines[0].Split(new char[] { separator }, StringSplitOptions.None);
            // Finds the header column whose name equals ColumnToUse, ignoring case; header
            // "Barcode;Serial;Model" with ColumnToUse "serial" gives columnIndex 1. With no match
            // the loop runs out and columnIndex equals the column count, which the check below
            // catches.
            int columnIndex = 0;
            foreach (var column in headerColumns)
            {
                if (column.Equals(columnToUse, StringComparison.CurrentCultureIgnoreCase))
                {
                    break;
                }

                columnIndex++;
            }

            if (columnIndex >= headerColumns.Length) return Json(new SimpleAjaxResult(false, L.__("COLUMN_TO_USE_NOT_FOUND_MSG")));

            // Store data
            CreateReceivingAssetStore();

            // The session list was cleared just above, so only this file's matches remain. The
            // chosen database field arrives as a localized label, so the labels of the three
            // matchable Asset fields are looked up to decide which column to query.
            var idFieldLabel = L.__(UCIData.GetFieldProperty("Assets", "cBarcode", "Label", "").cValue);
            var serialIdFieldLabel = L.__(UCIData.GetFieldProperty("Assets", "cID", "Label", "").cValue);
            var customIdFieldLabel = L.__(UCIData.GetFieldProperty("Assets", "cSerialNumber", "Label", "").cValue);

            var progress = new List<string>();
            var success = false;

            using (var db = new CymeToDataContext())
            {
                // Row indices are zero-based and start at skipRows; the index printed in
                // missing-value messages is this same zero-based index.
                for (int currentLineIndex = skipRows; currentLineIndex < lines.Count; currentLineIndex++)
                {
                    string[] lineColumns = lines[currentLineIndex].Split(new char[] { separator }, StringSplitOptions.None);

                    // Short rows that lack the chosen column are reported and skipped rather than
                    // failing the whole upload.
                    if (columnIndex >= lineColumns.Length)
                    {
                        progress.Add(string.Format("{0} {1}", L.__("MISSING_VALUE_ON_LINE_MSG"), currentLineIndex));
                        continue;
                    }

                    // Surrounding spaces are trimmed, so the line "A1; X9 ;M" with columnIndex 1
                    // gives "X9".
                    var value = lineColumns[columnIndex].Trim();
                    // Value and field name are HTML-encoded because progress is joined with
                    // "<br/>" and shown as HTML.
                    var encodedValue = HttpUtility.HtmlEncode(value);
                    var encodedField = HttpUtility.HtmlEncode(databaseFieldToMatch);

                    List<Asset> assets = null;
                    // Labels are compared ignoring case, and each label selects the Asset column
                    // whose field property it was read from above.
                    if (databaseFieldToMatch.Equals(idFieldLabel, StringComparison.CurrentCultureIgnoreCase))
                    {
                        assets = db.Assets.Where(x => x.cBarcode == value).ToList();
                    }
                    else if (databaseFieldToMatch.Equals(serialIdFieldLabel, StringComparison.CurrentCultureIgnoreCase))
                    {
                        assets = db.Assets.Where(x => x.cID == value).ToList();
                    }
                    else if (databaseFieldToMatch.Equals(customIdFieldLabel, StringComparison.CurrentCultureIgnoreCase))
                    {
                        assets = db.Assets.Where(x => x.cSerialNumber == value).ToList();
                    }

                    // Exactly one match is needed to add an asset; zero or several matches are
                    // reported so the user can refine the value.
                    if (assets.Count() == 1)
                    {
                        var asset = assets.First();
                        if (!asset.CanBeReceived)
                        {
                            progress.Add("'" + encodedValue + "' (" + encodedField + ") - " + L.__("ASSET_CANNOT_BE_RECEIVED_MSG"));
                        }
                        else
                        {
                            // Matched IDs go into the session list; success becomes true once any
                            // row is added, even if other rows failed, and the progress text still
                            // lists those failures.
                            AddReceivingAsset(asset.nAssetUID);
                            success = true;
                        }
                    }
                    else if (!assets.Any())
                    {
                        progress.Add("'" + encodedValue + "' (" + encodedField + ") - " + L.__("NO_MATCHING_ASSET_FOUND_MSG"));
                    }
                    else
                    {
                        progress.Add("'" + encodedValue + "' (" + encodedField + ") - " + L.__("MULTIPLE_MATCHING_ASSETS_FOUND_MSG"));
                    }
                }

                return Json(new SimpleAjaxResult(success, String.Join("<br/>", progress)));
            }
        }



        [HttpPost]
        [ValidateAntiForgeryToken]
        public string ParseBulkImportFile(HttpPostedFileWrapper iFile)
        {
            // An absent or empty upload returns an empty string rather than a failure result.
            if (iFile == null || iFile.ContentLength == 0) return string.Empty;

            // The reader detects the encoding from a byte order mark if one is present.
            using (var sr = new StreamReader(iFile.InputStream, true))
            {
                var fileContents = sr.ReadToEnd();
                // Splitting on both '\r' and '\n' with empty entries removed handles CRLF and LF
                // files and drops blank lines, so line positions can differ from the file's own
                // line numbers.
                var lines = fileContents.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (lines.Length == 0) return string.Empty;

                // The separator is guessed from the first line only, and that same line is taken
                // as the header.
                var separator = ImportHelper.GetSeparator(lines[0]);
                var header = lines[0].Split(separator);

                // The payload is serialized to JSON and then carried as the message string of a
                // SimpleAjaxResult, which is serialized again, so the client has to parse it
                // twice.
                var result = new { Separator = separator, HeaderColumns = new List<string>(header), Lines = new List<string>(lines) };
                return new SimpleAjaxResult(true, result.ToJSON()).ToJSON();
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string RefactorIds(Guid[] nAssetUID)
        {
            StringBuilder jsonString;
            // Null input returns an empty JSON array without touching the store.
            if (nAssetUID == null) return "[]";
            jsonString = new StringBuilder();
            jsonString.Append("[");
            // idStore keeps each asset's JSON to one copy; posting [A, A, B] produces two objects,
            // though Receiving.AddAsset still runs twice for A.
            var idStore = new List<Guid>();
            using (var db = new CymeToDataContext())
            {
                // 1) update the store with the new ids                
                foreach (var assetId in nAssetUID)
                {
                    var asset = Asset.Retrieve(assetId);
                    Receiving.AddAsset(asset); // this basically adds/updates the calsheet/vw_asset/asset in the store
                    var assetM = db.vw_Assets.Where(ass => ass.nAssetUID == assetId).FirstOrDefault();
                    if (!idStore.Contains(assetId))
                    {
                        idStore.Add(assetId);
                        jsonString.Append(assetM.ToJSON());
                        jsonString.Append(",");
                    }
                }

                // 2) clear out any callsheets/assets which are NOT in the selectebleItems, they've been unselected therefore should not longer persist
                foreach (var asset in Receiving.GetAllAssets())
                {
                    // The posted array, not idStore, is the reference here, so duplicate IDs in it
                    // make no difference to what is kept.
                    if (!nAssetUID.Contains(asset.nAssetUID)) Receiving.RemoveAsset(asset.nAssetUID);
                }

                // 3) cleanup the return json
                jsonString = jsonString.Remove(jsonString.Length - 1, 1);
                // The trailing comma left by the loop is removed before the array is closed,
                // giving "[{...},{...}]".
                jsonString.Append("]");
                return jsonString.ToString();
            }
        }

        public string RetrieveMemoryCallsheet(Guid nAssetUID)
        {
            // The default culture is set before serialization so that any culture-dependent
            // formatting uses it instead of the user's culture.
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();

            var callsheet = Receiving.GetCallSheet(nAssetUID);

            return callsheet.ToFullJSON();
        }
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult UpdateMemoryCallsheet(CallSheet callsheet, FormCollection collection)
        {
            using (var db = new CymeToDataContext())
            {
                Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();

                // Only the stored call sheet is changed; the posted callsheet serves only as a
                // source of values.
                var backendCallSheet = Receiving.GetCallSheet(callsheet.nAssetUID);
                if (backendCallSheet != null)
                {
                    // Each form key names a property; its value is read from the model-bound
                    // callsheet rather than from the raw form, so binding has already converted it
                    // to the property's type.
                    foreach (var key in collection.AllKeys)
                    {
                        if (key != null)
                        {
                            var value = ConfigHelper.GetPropertyValueByName(callsheet, key);
                            var type = typeof(object);
                            if (value != null) type = value.GetType();

                            // Keys starting with "t" are treated as date properties: a numeric
                            // value becomes a UTC DateTime via ParseTicksUTC, NaN is ignored, and
                            // any other text goes through ConvertDateTime.
                            if (key.StartsWith("t"))
                            {
                                if (double.TryParse(collection[key], out double ticks))
                                {
                                    if (!double.IsNaN(ticks))
                                        ConfigHelper.SetPropertyByName(backendCallSheet, key, Helper.ParseTicksUTC(ticks));
                                }
                                else
                                    ConfigHelper.SetPropertyByName(backendCallSheet, key, ConfigHelper.ConvertDateTime(collection[key]));
                            }
                            else // update the fields
                            {
                                ConfigHelper.SetPropertyByName(backendCallSheet, key, value);
                            }
                        }
                    }

                    // set the default procedure for the asset
                    var asset = Asset.Retrieve(callsheet.nAssetUID, db);
                    // After the fields are copied, the default procedure is picked from the asset
                    // type's active, undeleted TypeProcedureDefaults.
                    if (asset != null)
                    {
                        var type = bravator.Models.Type.Retrieve(asset.nTypeUID, db);
                        if (type != null)
                        {
                            var tpds = db.TypeProcedureDefaults.Where(x => x.lActive != 0 && x.lDeleted == 0 && x.nTypeUID == type.nTypeUID).ToList();
                            if (tpds.Count() == 1) ConfigHelper.SetPropertyByName(backendCallSheet, "nTypeProcedureDefaultUID", tpds.First().nTypeProcedureDefaultUID);
                            else if (tpds.Count() > 1)
                            {
                                // With several defaults, the first with nOrder 0 wins, otherwise
                                // the lowest nOrder; orders 2 and 5 select 2. With none,
                                // nTypeProcedureDefaultUID keeps the value copied above.
                                var defaults = tpds.Where(x => x.nOrder == 0);
                                if (defaults.Any()) ConfigHelper.SetPropertyByName(backendCallSheet, "nTypeProcedureDefaultUID", defaults.First().nTypeProcedureDefaultUID);
                                else ConfigHelper.SetPropertyByName(backendCallSheet, "nTypeProcedureDefaultUID", tpds.OrderBy(x => x.nOrder).First().nTypeProcedureDefaultUID);
                            }
                        }
                    }
                }

                Receiving.UpdateCallSheet(backendCallSheet);
                // Returns null, so the client receives an empty response.
                return null;
            }
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public void UpdateCallsheetFiles(Guid assetUID, FileActionType action, TempWorkOrderFile tempWorkOrderFile)
        {
            // A missing file model ends the request; action values not listed in the switch do
            // nothing.
            if (tempWorkOrderFile == null) return;
            switch (action)
            {
                case FileActionType.Add:
                    AddCallsheetFile(assetUID, false, tempWorkOrderFile);
                    break;
                case FileActionType.AddToAll:
                    AddCallsheetFile(assetUID, true, tempWorkOrderFile);
                    break;
                case FileActionType.Delete:
                    Receiving.DeleteCallSheetFile(assetUID, tempWorkOrderFile.nFileUID);
                    break;
                case FileActionType.Modify:
                    Receiving.ModifyCallSheetFile(assetUID, tempWorkOrderFile);
                    break;
            }
        }

        private void AddCallsheetFile(Guid assetUID, bool addToAll, TempWorkOrderFile tempWorkOrderFile)
        {
            // The file is attached to the given asset's call sheet first, whether or not addToAll
            // is set.
            Receiving.AddCallSheetFile(assetUID, tempWorkOrderFile);
            // WO file added to all callsheets in the queue
            if (addToAll)
            {
                foreach (var callsheet in Receiving.GetAllCallsheets())
                {
                    // prevent the file from being added twice
                    if (callsheet.nAssetUID != assetUID) Receiving.AddCallSheetFile(callsheet.nAssetUID, tempWorkOrderFile);
                }
            }
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public void UpdateCallsheetExtendedData(Guid nAssetUID, string copyExtFields, FormCollection collection)
        {
            // The edited asset's extended data is bound from the form first; the copy step below
            // runs even if that asset has no extended data.
            CallSheetEx extendedCS = Receiving.GetCallsheetExtendedData(nAssetUID);
            if (extendedCS != null)
            {
                // Map the FormCollection onto the model
                this.UpdateModel(extendedCS, collection);

                // Save updated values
                Receiving.UpdateCallSheetExtendedData(nAssetUID, extendedCS);
            }

            // check if user wants to update any other callsheet ext fields
            string[] updateOtherCallsheetsFields = copyExtFields?.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // copyExtFields is a comma-separated list of property names; null, empty or
            // commas-only input copies nothing to the other call sheets.
            if (updateOtherCallsheetsFields?.Any() == true)
            {
                // Only properties named in the list that also have a non-empty form value are
                // copied onto every other asset's extended data.
                foreach (var callsheet in Receiving.GetAllCallsheets())
                {
                    // prevent the ext cs from being updated twice
                    if (callsheet.nAssetUID != nAssetUID)
                    {
                        CallSheetEx updateExtendedCS = Receiving.GetCallsheetExtendedData(callsheet.nAssetUID);
                        if (updateExtendedCS != null)
                        {
                            // update each field user has selected based on input from form; prevent from updating with empty values
                            PropertyInfo[] properties = updateExtendedCS.GetType().GetProperties();
                            foreach (var prop in properties)
                            {
                                // Names are matched case-sensitively against the reflected
                                // property names.
                                if (updateOtherCallsheetsFields.Contains(prop.Name) && !string.IsNullOrEmpty(collection[prop.Name]))
                                {
                                    try
                                    {
                                        // A "t" property with an integer value is read as Unix
                                        // milliseconds and converted to UTC, so 1000 gives one
                                        // second after the epoch; any other value is set as the
                                        // raw form string.
                                        if (prop.Name.StartsWith("t") && long.TryParse(collection[prop.Name], out long jsSeconds))
                                            ConfigHelper.SetPropertyByName(updateExtendedCS, prop.Name, DateTimeOffset.FromUnixTimeMilliseconds(jsSeconds).UtcDateTime);
                                        else
                                            ConfigHelper.SetPropertyByName(updateExtendedCS, prop.Name, collection[prop.Name]);
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failing field is logged with its name and value and
                                        // then skipped, so the remaining fields and call sheets
                                        // are still updated.
                                        MTLogger.Log("UpdateCallsheetExtendedData() exception setting field value - Field: " + prop.Name + " Value: " + collection[prop.Name], Fluke.Calibration.Logger.LogMessageVerbosity.High);
                                        MTLogger.Log(ex);
                                    }
                                }
                            }

                            // Saved even when some fields failed to set.
                            Receiving.UpdateCallSheetExtendedData(callsheet.nAssetUID, updateExtendedCS);
                        }
                    }
                }
            }
        }

        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // turn off the add button if this is a remote instance
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                // A remote instance never gets the persist flag, because the else branch is
                // skipped.
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }
            // These TempData entries survive the redirect and tell the shared Find screen which
            // controller and search context to use.
            TempData["Controller"] = "Receiving";
            TempData["Context"] = "FindReceivings";
            return RedirectToAction("Find", "Shared");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult Process(Guid nGroupUID)
        {
            var callsheets = Receiving.GetAllCallsheets();
            foreach (var callsheet in callsheets)
            {
                // Every call sheet is validated into ModelState before any is processed, so one
                // invalid call sheet blocks the whole batch.
                if (callsheet != null) callsheet.Validate(ModelState);
            }
            if (!ModelState.IsValid) return Json(new SimpleAjaxResult(false, L.__("VALIDATIONS_FAILED_MSG")));

            // nGroupUID ties the processed call sheets together; Print later selects by the same
            // group ID.
            var processedCallsheets = Receiving.ProcessCallsheets(callsheets, nGroupUID);

            // Handle the Results
            if (processedCallsheets.Any())
            {
                var resultStr = L.__("SUCCESSFULLY_PROCESSED_WORKORDERS_MSG");
                // The localized message holds a {0} placeholder, which is filled with the
                // processed count, for example 3.
                resultStr = string.Format(resultStr, processedCallsheets.Count());
                return Json(new SimpleAjaxResult(true, resultStr));
            }
            // An empty result, including one from an empty store, is reported as a failure.
            return Json(new SimpleAjaxResult(false, L.__("FAILED_TO_PROCESS_RECORD")));
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public void SubmitCheckedFields(string[] keys, object[] vals)
        {
            // Update all callsheet on screen
            if (keys == null || vals == null || keys.Length <= 0 || vals.Length <= 0) return;
            // Each key/value pair is applied to every call sheet in the store; keys beyond the
            // length of vals are skipped by the check below.
            foreach (var callsheet in Receiving.GetAllCallsheets())
            {
                for (int i = 0; i < keys.Length; i++)
                    if (vals.Length > i)
                    {
                        // Any failure, including a non-string value hitting the string cast, is
                        // swallowed and only that field is skipped.
                        try
                        {
                            // "t" keys are dates: an integer becomes a UTC DateTime via
                            // ParseTicksUTC, and other values go through ConvertDateTime.
                            if (keys[i].StartsWith("t"))
                            {
                                long ticks = 0;
                                if (long.TryParse(vals[i].ToString(), out ticks))
                                    ConfigHelper.SetPropertyByName(callsheet, keys[i], Helper.ParseTicksUTC(ticks));
                                else
                                    ConfigHelper.SetPropertyByName(callsheet, keys[i], ConfigHelper.ConvertDateTime(vals[i]));
                            }
                            else
                                ConfigHelper.SetPropertyByName(callsheet, keys[i], FormHelper.DecodeCertainSpecialCharacters((string)vals[i]));
                        }
                        catch { }
                    }
                // Each call sheet is saved once, after all pairs have been applied.
                Receiving.UpdateCallSheet(callsheet);
            }
        }

        /// <summary>
        /// Writes its output straight to the response or through FileManager, and always returns
        /// null.
        /// </summary>
        public string Print(Guid nGroupUID)
        {
            using (var db = new CymeToDataContext())
            {
                // A null nGroupUID is replaced with GuidNewRecord before the comparison, so call
                // sheets without a group match only when that known GUID is requested.
                var callsheets = db.CallSheets.Where(cs => (cs.nGroupUID ?? GuidHelper.KnownGuids.GuidNewRecord) == nGroupUID && cs.lActive != 0 && cs.lDeleted == 0).ToList();
                var BatchedPdfFiles = new List<Fluke.Calibration.Helpers.BatchFile>();

                int currentMonth = DateTime.Now.Month;
                // The month is zero-padded for file names: month 3 gives "-03" after the year, and
                // month 11 gives "-11".
                var currentMonthFileName = currentMonth < 10 ? string.Format("{0}-0{1}", DateTime.Now.Year, currentMonth) : string.Format("{0}-{1}", DateTime.Now.Year, currentMonth);

                // A reportType of "Export", in any case, selects zipped Excel output; any other
                // value or none gives a merged PDF.
                string reportType = string.Empty;
                if (Request.QueryString["reportType"] != null)
                    reportType = Request.QueryString["reportType"].ToString();

                if (callsheets.Any())
                {
                    // The first call sheet is retrieved only to confirm it exists before reports
                    // are built.
                    var callsheet = CallSheet.Retrieve(callsheets[0].nCallSheetUID, db);
                    if (callsheet != null)
                    {
                        // Reports are the active, undeleted SystemDefaults with cProperty
                        // "Receiving", run in nOrder order.
                        var reports = db.SystemDefaults.Where(w => (w.cProperty ?? string.Empty) == "Receiving" && w.lDeleted == 0 && w.lActive != 0).OrderBy(w => w.nOrder).ToList();
                        var pdfFileCollection = new List<byte[]>();
                        var rc = new ReportController();
                        Dictionary<string, object> rptFields;

                        //Wrote specific cals first in the list.. the option is to pdf or excel
                        foreach (var report in reports)
                        {
                            // An nOrder 0 report runs once for the whole group, and any other
                            // report runs once per call sheet; one of each with three call sheets
                            // gives 1 + 3 = 4 files, in report order.
                            if (report.nOrder == 0)
                            {
                                rptFields = new Dictionary<string, object>();

                                rptFields.Add("nGroupUID", callsheets[0].nGroupUID.ToString());
                                if (reportType.Equals("Export", StringComparison.CurrentCultureIgnoreCase))
                                    pdfFileCollection.Add(rc.ReportToExportExcel(report.cValue, rptFields));
                                else
                                    pdfFileCollection.Add(rc.ReportToPdf(report.cValue, rptFields));
                            }
                            else
                            {
                                foreach (var cs in callsheets)
                                {
                                    rptFields = new Dictionary<string, object> { { "nCallSheetUID", cs.nCallSheetUID.ToString() } };
                                    if (reportType.Equals("Export", StringComparison.CurrentCultureIgnoreCase))
                                        pdfFileCollection.Add(rc.ReportToExportExcel(report.cValue, rptFields));
                                    else
                                        pdfFileCollection.Add(rc.ReportToPdf(report.cValue, rptFields));
                                }
                            }
                        }

                        if (reportType.Equals("Export", StringComparison.CurrentCultureIgnoreCase))
                        {
                            for (int wsrs = 0; wsrs < pdfFileCollection.Count; wsrs++)
                            {
                                // Each export name combines the first call sheet's UID, the file's
                                // position and the month suffix.
                                BatchedPdfFiles.Add(new Fluke.Calibration.Helpers.BatchFile() { FileData = pdfFileCollection[wsrs], FileName = string.Format("{0}_{1}_{2}", callsheets[0].nCallSheetUID, wsrs, currentMonthFileName) });
                            }

                            long newId = 0;
                            byte[] excelByteArray = null;

                            Dictionary<string, int> fileNameOccurenceCounter = new Dictionary<string, int>();

                            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
                            {
                                foreach (Fluke.Calibration.Helpers.BatchFile file in BatchedPdfFiles)
                                {
                                    string fileName = file.FileName;

                                    // A repeated name gets a counter suffix: the first keeps its
                                    // name, the second becomes name_1 and the third name_2, which
                                    // keeps the zip entries distinct.
                                    if (fileNameOccurenceCounter.ContainsKey(fileName))
                                    {
                                        fileName = string.Format("{0}_{1}", fileName, fileNameOccurenceCounter[file.FileName]);
                                    }
                                    else
                                    {
                                        fileNameOccurenceCounter.Add(file.FileName, 0);
                                    }

                                    fileNameOccurenceCounter[file.FileName]++;

                                    zip.AddEntry(fileName + ".xls", file.FileData);
                                }

                                using (MemoryStream zipStream = new MemoryStream())
                                {
                                    zip.Save(zipStream);
                                    excelByteArray = zipStream.ToArray();
                                    // The zip is stored through FileManager under a month-stamped
                                    // name, and the new ID is used to send it as a download.
                                    newId = FileManager.AddFile("Receiving(Excel) " + currentMonthFileName + ".zip", excelByteArray, "application/zip");
                                    FileManager.DownloadFile(newId);
                                }
                            }

                        }
                        else
                        {
                            // Non-export reports are merged into a single PDF in collection order
                            // and written straight to the response with an explicit length.
                            var pdfFile = Fluke.Calibration.Helpers.PdfHelper.MergePdfByteArrays(pdfFileCollection);
                            Response.ContentType = "application/pdf";
                            Response.AddHeader("Content-Length", pdfFile.Length.ToString());
                            Response.BinaryWrite(pdfFile);
                        }
                    }
                }
            }

            return null;
        }

        public JsonResult GetReceivingNoteMessage(Guid[] uids)
        {
            bool noteFound = false;
            StringBuilder htmlMsg = new StringBuilder();


            // check for the User Config that will show this message
            var showReceivingNotes = SystemDefault.IsActive("Receiving - Show Receiving Notes");
            // Notes are collected only while this system default is active; otherwise the failure
            // result with an empty message is returned.
            if (showReceivingNotes)
            {
                htmlMsg.Append(L.__("REVIEW_NOTES_BEFORE_CONTINUING"));
                htmlMsg.Append("<br/><br/>");

                using (var db = new CymeToDataContext())
                {
                    foreach (Guid uid in uids)
                    {
                        // Only active, undeleted assets with a non-blank receiving note
                        // contribute; barcode and note are HTML-encoded because the message is
                        // shown as HTML.
                        vw_Asset assetNote = db.vw_Assets.Where(vw => vw.nAssetUID == uid && vw.lDeleted == 0 && vw.lActive != 0).FirstOrDefault();
                        if (assetNote != null && assetNote.mTyReceivingNotes != null && !String.IsNullOrEmpty(assetNote.mTyReceivingNotes.Trim()))
                        {
                            noteFound = true;

                            htmlMsg.Append(L.__("BARCODE"));
                            htmlMsg.Append(": <b>");
                            htmlMsg.Append(HttpUtility.HtmlEncode(assetNote.cBarcode));
                            htmlMsg.Append("</b><br/>");
                            htmlMsg.Append(HttpUtility.HtmlEncode(assetNote.mTyReceivingNotes));
                            htmlMsg.Append("<br/><br/>");
                        }
                    }
                }
            }

            // Success is returned only when a note was found, so the heading text is never sent on
            // its own.
            if (noteFound) return Json(new SimpleAjaxResult(true, htmlMsg.ToString()));
            return Json(new SimpleAjaxResult(false, string.Empty));
        }

        public string GetExtendedData(string Type, Guid? nAssetUID)
        {
            try
            {
                // Delegates to ExtendedDataController; a missing asset ID or any exception yields
                // null.
                if (nAssetUID.HasValue)
                {
                    ExtendedDataController _extendedController = new ExtendedDataController();
                    Response.ContentType = "application/json";
                    return _extendedController.GetExtendedData(Type, nAssetUID.Value);
                }
            }
            catch
            {
            }
            return null;
        }

        public string GetAllCallSheets()
        {
            Response.ContentType = "text/json";

            return Receiving.GetAllCallsheets().ToJSON();
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string GetCallSheet(Guid nAssetUID)
        {
            Response.ContentType = "application/json";
            // Looks the asset ID up in the store; if it is absent, null is returned and the
            // response is empty.
            var callsheet = Receiving.GetAllCallsheets().FirstOrDefault(x => x.nAssetUID == nAssetUID);

            return callsheet?.ToFullJSON();
        }

        public void AddReceivingAsset(Guid nAssetUID)
        {
            var assetUIDs = Session["ReceivingAssets"] as List<Guid>;
            if (assetUIDs == null) assetUIDs = new List<Guid>();

            // Duplicates are not checked, so an ID can appear twice and Edit will then process it
            // twice.
            assetUIDs.Add(nAssetUID);
            Session["ReceivingAssets"] = assetUIDs;
        }

        /// <summary>
        ///  Removes the specified asset from the selected callsheets list 
        /// </summary>
        /// <param name="nAssetUID">Asset unique Identifier</param>
        public void RemoveReceivingAsset(Guid nAssetUID)
        {
            var assetUIDs = Session["ReceivingAssets"] as List<Guid>;
            if (assetUIDs == null) assetUIDs = new List<Guid>();

            // List.Remove drops only the first occurrence, so an ID added twice remains once.
            assetUIDs.Remove(nAssetUID);
            Session["ReceivingAssets"] = assetUIDs;
        }


        public void CreateReceivingAssetStore()
        {
            // Null is enough to reset the list, because AddReceivingAsset, RemoveReceivingAsset
            // and Edit all treat a missing list as empty.
            Session["ReceivingAssets"] = null;
        }
    }
}
