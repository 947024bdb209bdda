/*
 * Supports the tool room workflow for lending assets: creating tool assignments for one or more
 * assets, editing and closing them, printing them through a Crystal report, and managing their
 * extended data and attached files. An assignment counts as open while it has no return date, is
 * active and is not deleted. ValidateAsset, UpdateReturnDate and GetAlreadyAssignedMessage all
 * test that same predicate. Creating assignments stamps the loan date, assignment number and
 * contact name onto each asset, and Edit can clear those three fields again. GetModel builds the
 * model for the Manage views and for RetrieveRange, pairing each grid row from vw_ToolAssignments
 * with the full record. Actions that touch several rows open one CymeToDataContext and pass it to
 * each Retrieve, Insert and Update call.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using GuidHelper;
using Newtonsoft.Json;

namespace bravator.Controllers
{
    [Table(Name = "ToolAssignments")]
    [AllowedModes(ModuleType.METCal, ModuleType.METTeamMobile, ModuleType.METTeamExpress, ModuleType.METTeam,
        ModuleType.METTeamCustomerPortal)]
    public class ToolAssignmentController : ControllerBase
    {
        /// <summary>
        /// Result row for the POST AddMode, which serializes a list of these into the message of
        /// its SimpleAjaxResult so the client can match each asset to the assignment created for
        /// it.
        /// </summary>
        public class AddToolAssignmentResult
        {
            public Guid nAssetUID { get; set; }
            public Guid nToolAssignmentUID { get; set; }
        }

        /// <summary>
        /// Loads every requested asset in one data context, in the order the ids arrive, and
        /// renders the add view with them. Whatever Asset.Retrieve returns for an id is added to
        /// the list as is.
        /// </summary>
        public ActionResult AddMode(List<Guid> id)
        {
            var assets = new List<Asset>();
            using (var context = new CymeToDataContext())
            {
                foreach (var i in id)
                {
                    var asset = Asset.Retrieve(i, context);
                    assets.Add(asset);
                }
                return View(assets);
            }
        }

        [HttpGet]
        public JsonResult Print(Guid[] toolAssignmentUIDs)
        {
            // Reads the report file name from system defaults, with "ToolRoom.rpt" as the
            // fallback. An empty result is rejected before any report work starts.
            var reportName = SystemDefault.GetValue("ToolRoomReport", "ToolRoom.rpt");
            if (string.IsNullOrEmpty(reportName))
                return Json(new SimpleAjaxResult(false, L.__("THE_SYSTEM_DEFAULT_TOOLROOMREPORT_WAS_NOT_SETUP_PROPERLY")));

            // reportType stays empty unless the query string supplies one. It is only handed on to
            // CrystalHelper to pick the output format.
            var reportType = string.Empty;
            if (Request.QueryString["reportType"] != null)
                reportType = Request.QueryString["reportType"].ToString();

            var ctl = new CrystalController();
            var parameters = new StringBuilder();
            // Add nAssetUID column in (..)
            parameters.Append("'");
            // Builds one filter string for the report. For ids a and b it reads: quote,
            // GuidNewRecord, "' OR nAssetUID <> '", GuidNewRecord, "' AND nToolAssignmentUID IN (
            // 'a','b')".
            parameters.Append(KnownGuids.GuidNewRecord);
            parameters.Append("' OR nAssetUID <> '");
            parameters.Append(KnownGuids.GuidNewRecord);
            parameters.Append("' AND nToolAssignmentUID IN ( ");

            // A null array is treated as empty, which leaves the list as "IN ( )".
            var len = toolAssignmentUIDs != null ? toolAssignmentUIDs.Count() : 0;
            for (var i = 0; i < len; i++)
            {
                // Each id is wrapped in single quotes, and a comma follows every id except the
                // last. With three ids, commas come after index 0 and index 1.
                parameters.Append(string.Format("'{0}'", toolAssignmentUIDs[i]));
                if (i < len - 1)
                    parameters.Append(",");
            }
            parameters.Append(")");

            // The whole filter goes in as the single parameter of the "fillGrdAssignments" query.
            var doc = ctl.RenderSQLReport(reportName, "fillGrdAssignments", new[] { parameters.ToString() },
                null, null, false, Response, null);

            // The rendered document is written straight to the current HTTP response. The action
            // therefore returns null rather than a JSON result.
            CrystalHelper.RenderToOutputStream(System.Web.HttpContext.Current.Response, doc, reportType, false, null);

            return null;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult ValidateAsset(Guid id)
        {
            using (var context = new CymeToDataContext())
            {
                // Looks for any open assignment of the asset. Success is true when none exists,
                // meaning the asset is free to be assigned.
                var toolAssignment =
                    context.ToolAssignments.Where(ta =>
                        ta.nAssetUID == id && !ta.tReturnDate.HasValue && ta.lActive != 0 && ta.lDeleted == 0).
                        FirstOrDefault();
                return Json(new SimpleAjaxResult(toolAssignment == null, string.Empty));
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult UpdateReturnDate(Guid id)
        {
            using (var context = new CymeToDataContext())
            {
                // Collects every open assignment of the asset, since more than one may exist, and
                // closes each one with the same UTC timestamp.
                var toolAssignments =
                    context.ToolAssignments.Where(
                        ta => ta.nAssetUID == id && !ta.tReturnDate.HasValue && ta.lActive != 0 && ta.lDeleted == 0).
                        ToList();
                if (toolAssignments.Any())
                {
                    foreach (var ta in toolAssignments)
                    {
                        ta.tReturnDate = DateTime.UtcNow;
                        // Each row is updated through the shared context. If an asset had no open
                        // assignment, nothing is written and success is false.
                        ta.Update(context);
                    }
                    return Json(new SimpleAjaxResult(true, string.Empty));
                }
                return Json(new SimpleAjaxResult(false, string.Empty));
            }
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetAlreadyAssignedMessage(Guid id)
        {
            using (var context = new CymeToDataContext())
            {
                // Both the active asset and one of its open assignments must exist for a message
                // to be produced. Otherwise the client receives success false with an empty
                // message.
                var asset =
                    context.Assets.Where(a => a.nAssetUID == id && a.lActive != 0 && a.lDeleted == 0).
                        FirstOrDefault();
                var toolAssignment =
                    context.ToolAssignments.Where(
                        w => w.nAssetUID == id && !w.tReturnDate.HasValue && w.lActive != 0 && w.lDeleted == 0).
                        FirstOrDefault();
                if (asset != null && toolAssignment != null)
                {
                    // The localized template is filled with the asset barcode, the borrower's full
                    // name and the loan date, in that order.
                    var message = string.Format(
                        L.__("ALREADY_ASSIGNED_ASSET_MSG"), asset.cBarcode, toolAssignment.cFullName,
                        toolAssignment.tLoanDate);
                    return Json(new SimpleAjaxResult(true, message));
                }
                return Json(new SimpleAjaxResult(false, string.Empty));
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult CreateExData(Guid nToolAssignmentUID, string valuesJson)
        {
            if (string.IsNullOrWhiteSpace(valuesJson))
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            // The JSON must be an array of key/value pairs. ToDictionary throws on duplicate keys.
            var values = JsonConvert.DeserializeObject<List<KeyValuePair<string, string>>>(valuesJson)
                .ToDictionary(x => x.Key, x => x.Value);
            // Only existing assignment ids get an extended row. For any other id nothing is
            // inserted, yet the action still reports success.
            if (GuidHandler.IsExistingRecord(nToolAssignmentUID) && (values != null))
            {
                var formPostValues = new FormCollection();
                foreach (var nameValue in values)
                {
                    // Keys starting with "t" are treated as date fields. A numeric value is read
                    // as ticks and turned into a UTC date string through Helper.ParseTicksUTC, and
                    // a non-numeric value is passed on unchanged.
                    if (nameValue.Key.StartsWith("t"))
                    {
                        double ticks;
                        if (double.TryParse(nameValue.Value, out ticks))
                            formPostValues.Add(nameValue.Key, Helper.ParseTicksUTC(ticks).ToString());
                        else
                            formPostValues.Add(nameValue.Key, nameValue.Value);
                    }
                    else
                    {
                        formPostValues.Add(nameValue.Key, nameValue.Value);
                    }
                }
                var ex = new ToolAssignmentEx();
                // UpdateModel binds the rebuilt form values onto the new row. The assignment id is
                // then set from the argument, so a posted value for it does not decide the link.
                UpdateModel(ex, formPostValues);
                ex.nToolAssignmentUID = nToolAssignmentUID;
                if (ex != null)
                    ex.Insert();
            }

            return Json(new SimpleAjaxResult(true, string.Empty));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult AddMode(List<Guid> assets, FormCollection submitted)
        {
            var taIds = new List<Guid>();
            var results = new List<AddToolAssignmentResult>();
            using (var context = new CymeToDataContext())
            {
                // A single ToolAssignment instance is bound and validated once, then inserted once
                // per asset with only nAssetUID changed. Every new row therefore shares the
                // submitted fields.
                var ta = new ToolAssignment();
                UpdateModel(ta, submitted);
                ta.Validate(ModelState);
                if (!ModelState.IsValid)
                {
                    // Replaces the first nUseCount error with a copy whose text shows "Use Count"
                    // instead of the field name. Removing the key drops any further errors on that
                    // field.
                    var nUseCountState =
                        ViewData.ModelState.FirstOrDefault(x => x.Key.Equals("nUseCount"));
                    if (nUseCountState.Value != null &&
                        nUseCountState.Value.Errors.Any(x => !string.IsNullOrEmpty(x.ErrorMessage)))
                    {
                        ViewData.ModelState.Remove("nUseCount");
                        ViewData.ModelState.AddModelError("nUseCount",
                            nUseCountState.Value.Errors[0].ErrorMessage.Replace(
                                "nUseCount", "Use Count"));
                    }
                    return Json(new ExtValidationError(ModelState));
                }
                // The contact name is looked up once, before the loop, and copied onto every
                // asset. With no contact, an empty string is used.
                var contactName = ta.nContactUID != null ? Contact.Retrieve(ta.nContactUID.Value, context).FullName : string.Empty;

                foreach (var assetUid in assets)
                {
                    ta.nAssetUID = assetUid;
                    // Insert returns the new assignment id. It is recorded both in the result list
                    // and in taIds.
                    var newId = ta.Insert(context);
                    results.Add(new AddToolAssignmentResult() { nAssetUID = assetUid, nToolAssignmentUID = newId});
                    taIds.Add(newId);

                    // update last assigned date & description
                    Asset asset = Asset.Retrieve(assetUid, context);
                    // Copies the loan date, assignment number and contact name onto the asset.
                    // Edit clears these same three fields when updateAssets is set.
                    asset.tAssignedGroupDate = ta.tLoanDate;
                    asset.cAssignedGroup = ta.cAssignmentNumber;
                    asset.cAssignedContact = contactName;
                    asset.Update(context);
                }
                // The result pairs are serialized into the message string, not returned as a JSON
                // object of their own.
                return Json(new SimpleAjaxResult(true, results.ToJSON()));
            }
        }

        public ActionResult Manage()
        {
            // LockScreen runs before the empty model for a new assignment is rendered.
            LockScreen();
            return View(new ToolAssignmentModel());
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string GetDataCheckModel(string data)
        {
            try
            {
                // Builds an unsaved ToolAssignment from a flat string dictionary and echoes it
                // back as full JSON. Fields that are missing or fail to parse keep their defaults.
                var ta = new ToolAssignment();
                var itemValues = JsonConvert.DeserializeObject<Dictionary<string, string>>(data);

                if (itemValues == null)
                    return null;

                string valString;
                if (itemValues.TryGetValue("nToolAssignmentUID", out valString))
                {
                    Guid val;
                    if (Guid.TryParse(valString, out val))
                        ta.nToolAssignmentUID = val;
                }

                if (itemValues.TryGetValue("nContactUID", out valString))
                {
                    Guid val;
                    if (Guid.TryParse(valString, out val))
                        ta.nContactUID = val;
                }

                if (itemValues.TryGetValue("cAssignmentNumber", out valString))
                    ta.cAssignmentNumber = valString;
                if (itemValues.TryGetValue("cAssignedLocation", out valString))
                    ta.cAssignedLocation = valString;

                if (itemValues.TryGetValue("tLoanDate", out valString))
                {
                    DateTime val;
                    // DateTime.TryParse uses the current culture, so the accepted date formats
                    // depend on the server settings.
                    if (DateTime.TryParse(valString, out val))
                        ta.tLoanDate = val;
                }

                if (itemValues.TryGetValue("tReturnDate", out valString))
                {
                    DateTime val;
                    if (DateTime.TryParse(valString, out val))
                        ta.tReturnDate = val;
                }

                if (itemValues.TryGetValue("tExpectedReturnDate", out valString))
                {
                    DateTime val;
                    if (DateTime.TryParse(valString, out val))
                        ta.tExpectedReturnDate = val;
                }

                if (itemValues.TryGetValue("nUseCount", out valString))
                {
                    int val;
                    if (int.TryParse(valString, out val))
                        ta.nUseCount = val;
                }

                if (itemValues.TryGetValue("mNotes", out valString))
                    ta.mNotes = valString;

                return ta.ToFullJSON();
            }
            catch
            {
                return null;
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string GetAssetModel(Guid nAssetUID)
        {
            // The content type is set by hand because the action returns a raw string. The result
            // is null when no asset matches.
            Response.ContentType = "application/json";

            var laAsset = Asset.Retrieve(nAssetUID);
            
            return laAsset?.ToFullJSON();
        }

        /// <summary>
        /// Works in two modes. With nAssetUID, it takes every view row for that asset, with no
        /// filter on state or active flag, and ignores taIds. Without it, each id in taIds is
        /// looked up.
        /// </summary>
        private ToolAssignmentModel GetModel(List<Guid> taIds, Guid? nAssetUID = null)
        {
            var model = new ToolAssignmentModel();

            using (var context = new CymeToDataContext())
            {
                if (nAssetUID.HasValue)
                {
                    var tws = context.vw_ToolAssignments.Where(ta => ta.nAssetUID == nAssetUID.Value).ToList();

                    if (tws == null)
                        return model;

                    foreach (var tw in tws)
                    {
                        model.ToolAssignmentGrid.Add(tw);
                        model.ToolAssignmentRecords.Add(ToolAssignment.Retrieve(tw.nToolAssignmentUID, context));
                    }
                    return model;
                }

                foreach (var taId in taIds)
                {
                    var tw = context.vw_ToolAssignments.Where(ta => ta.nToolAssignmentUID == taId).FirstOrDefault();
                    // An id is skipped unless both the view row and the full record exist. This
                    // keeps ToolAssignmentGrid and ToolAssignmentRecords aligned index by index.
                    if (tw == null)
                        continue;

                    var ta = ToolAssignment.Retrieve(taId, context);
                    if (ta == null)
                        continue;

                    model.ToolAssignmentGrid.Add(tw);
                    model.ToolAssignmentRecords.Add(ta);
                }
                return model;
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string RetrieveRange(List<Guid> id)
        {
            var model = GetModel(id) ?? new ToolAssignmentModel();
            return model.ToJSON();
        }

        public ActionResult EditMode(List<Guid> id, bool isReceiving = false)
        {
            var model = GetModel(id);
            // In receiving mode, each record without a return date gets the current UTC time in
            // the model sent to the view. Nothing is saved here; that happens only if Edit is
            // posted.
            model.IsReceiving = isReceiving;
            if (isReceiving)
            {
                foreach(var ta in model.ToolAssignmentRecords)
                    if(!ta.tReturnDate.HasValue)
                        ta.tReturnDate = DateTime.UtcNow;
            }
                
            return View("Manage", model);
        }

        public ActionResult AssetEdit(Guid assetId)
        {
            // Passing null ids with an asset id selects the asset mode of GetModel, showing every
            // assignment of that asset.
            var model = GetModel(null, assetId);
            model.IsReceiving = false;
            return View("Manage", model);
        }

        public ActionResult CustomerAssetEdit(Guid assetId)
        {
            var model = GetModel(null, assetId);
            LockScreen();
            return View("CustomerManage", model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(string modelsJson, bool updateAssets, FormCollection submitted)
        {
            if (string.IsNullOrWhiteSpace(modelsJson))
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));

            // Each posted record is a full ToolAssignment, and each is saved through Update in one
            // context.
            var models = JsonConvert.DeserializeObject<List<ToolAssignment>>(modelsJson);
            using (var context = new CymeToDataContext())
            {
                foreach (var model in models)
                {
                    // ToUniversalTime leaves values of kind Utc unchanged and treats Local or
                    // Unspecified values as server local time before converting them.
                    if (model.tReturnDate != null) model.tReturnDate = model.tReturnDate.Value.ToUniversalTime();
                    if (model.tExpectedReturnDate != null) model.tExpectedReturnDate = model.tExpectedReturnDate.Value.ToUniversalTime();
                    model.tLoanDate = model.tLoanDate.ToUniversalTime();
                    model.Update(context);

                    var laAsset = Asset.Retrieve(model.nAssetUID, context);

                    // clear last assigned date & description
                    if (updateAssets)
                    {
                        laAsset.tAssignedGroupDate = null;
                        laAsset.cAssignedGroup = string.Empty;
                        laAsset.cAssignedContact = string.Empty;
                        laAsset.Update(context);
                    }
                }

                return Json(new SimpleAjaxResult(true, L.__("SAVED_RECORD")));
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult Retrieve(Guid id)
        {
            var ta = ToolAssignment.Retrieve(id);
            // A missing record yields an empty ToolAssignment, so the client always receives an
            // object.
            return Json(ta ?? new ToolAssignment());
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            var ta = ToolAssignment.Retrieve(id);
            // Whatever DeleteModel returns is sent back as JSON, together with the message key
            // used when the record cannot be deleted.
            return Json(DeleteModel(ta, "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string GetExtendedData(Guid id)
        {
            try
            {
                var ex = new ExtendedDataController();
                Response.ContentType = "application/json";
                // Reads extended data under the entity name "ToolAssignment", the same name
                // UpdateExtendedData saves under. Any exception yields null.
                return ex.GetExtendedData("ToolAssignment", id);
            }
            catch { }
            return null;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult UpdateExtendedData(Guid id, FormCollection submitted)
        {
            // The raw JSON string from the "ExtendedData" form field is saved as is. The action
            // returns null.
            var extendedDataJson = submitted["ExtendedData"];
            ExtendedData.SaveExtendedData("ToolAssignment", id, extendedDataJson);
            return null;
        }

        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // For a remote instance the add button is disabled, and the persist flag is then
            // ignored.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd == true)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }
            // These TempData entries are read by the shared Find action that the redirect reaches.
            TempData["Controller"] = "ToolAssignment";
            TempData["Context"] = "FindToolAssignments";
            return RedirectToAction("Find", "Shared");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult AttachFile(Guid toolAssignmentID, Guid fileID, bool? isPrivate = false)
        {
            var ta = ToolAssignment.Retrieve(toolAssignmentID);
            if (ta == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_DOES_NOT_EXIST_MSG")));
            var file = Models.File.Retrieve(fileID);
            if (file == null)
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));
            // Links an existing file to an existing assignment. If isPrivate is null or false,
            // lPrivate is 0; otherwise it is 1.
            var taf = new ToolAssignmentFile()
            {
                nToolAssignmentUID = toolAssignmentID,
                nFileUID = fileID,
                lPrivate = isPrivate.GetValueOrDefault() ? 1 : 0
            };
            var newId = taf.Insert();
            // The id of the new link row is returned, not the file id.
            return Json(new
            {
                success = true,
                id = newId
            });
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetToolAssignmentFilesGridData(Guid toolAssignmentID, string listener)
        {
            // load data grid
            var grd = HtmlGridHelper.RenderGrid("FillgrdToolAssignmentFiles",
                null, new
                {
                    gridName = "grdToolAssignmentFiles",
                    width = 150000,
                    gridData = false,
                    listenerName = listener
                }, new[] { toolAssignmentID.ToString() });
            // A grid that cannot be built is logged, and the exception is thrown instead of being
            // returned as JSON.
            if (grd == null)
                throw MTLogger.LogAndThrow(L.__("ERROR_THE_FILES_GRID_CANNOT_BE_LOADED"));
            return Json(grd.Store.Data);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult RemoveToolAssignmentFile(Guid toolAssignmentFileID)
        {
            // find file based on file id
            var taf = ToolAssignmentFile.Retrieve(toolAssignmentFileID);
            if (taf == null)
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));
            // remove association
            var removeResult = DeleteModel(taf,
                    "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG");
            if (removeResult.success)
            {
                var fileID = taf.nFileUID;
                var file = Models.File.Retrieve(fileID);
                // delete the file
                if (file.Delete() == 0)
                {
                    removeResult = new SimpleAjaxResult(true, L.__("FILE_REMOVED_AND_DELETED"));
                }
            }
            return Json(removeResult);

        }
    }
}
