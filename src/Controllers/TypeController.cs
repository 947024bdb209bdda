/*
 * Serves the edit screens and JSON endpoints for type records, including their cloned copies and
 * attached files. GET actions build a model and render the shared "Edit" view. POST actions bind
 * the form onto a model, convert three dropdown values to stored keys, validate, then insert or
 * update and answer with JSON. A clone posts through Create, which saves the new type first and
 * then uses its id to store extended data, procedure defaults and files listed in hidden fields.
 * Errors in the save steps are logged and returned as JSON failure results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;
using System.Web.Mvc;
using bravator.Models;
using bravator.Helpers;
using System.Dynamic;
using GuidHelper;
using Newtonsoft.Json.Linq;
using System.Data.Linq;
using System.Data.Linq.Mapping;



namespace bravator.Controllers
{
    [Table(Name = "Types")]
    public class TypeController : ControllerBase
    {
        //
        // GET: /Type/
        public ActionResult Index()
        {
            // Index has no view of its own and sends a permanent redirect to List.
            return RedirectToActionPermanent("List");
        }

        /// <summary>
        /// Starts a new record, not an edited copy. Only the notes, uncertainty notes, receiving
        /// notes and accuracy text are taken from the source record named by id, with utcOffset
        /// passed through to the helper.
        /// </summary>
        public ActionResult Clone(Guid id, double utcOffset)
        {
            Models.Type type = new Models.Type();
            // Clone and Create both start new records with lActive set to -1.
            type.lActive = -1;
            // Clone and Create both set "Insert" here, so the two new-record forms carry the same
            // marker into the Edit view.
            ViewData["Action"] = "Insert";

            string Notes;
            string UncertaintyNotes;
            string ReceivingNotes;
            string Accuracy;
            // The out values are read only when the helper returns true. Otherwise those four
            // fields keep the new model's defaults.
            if (Helpers.TypeHelper.GetCloneInfo(id, utcOffset, out Notes, out UncertaintyNotes, out ReceivingNotes, out Accuracy))
            {
                type.mNotes = Notes;
                type.mUncertaintyNotes = UncertaintyNotes;
                type.mReceivingNotes = ReceivingNotes;
                type.mAccuracy = Accuracy;
            }

            return View("Edit", type);
        }
        
        /*
         *   Uses the same Create method as the add, with different URL for security.
         */

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Clone(FormCollection submitted)
        {
            // Clone posts go through Create unchanged, so the hidden clone lists are only filled
            // in when the form came from Clone.
            return Create(submitted);
        }

        public ActionResult Create()
        {
            Models.Type type = new Models.Type();
            type.lActive = -1;
            ViewData["Action"] = "Insert";
            return View("Edit", type);
        }
        
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(FormCollection submitted)
        {
            // A fresh model is bound from the form, so any field the form does not post keeps the
            // Type default.
            Models.Type model = new Models.Type();
            UpdateModel(model, submitted);

            // The context serves only the three key lookups and is disposed before validation and
            // insert.
            using (var db = new Models.CymeToDataContext())
            {
                // GetDropdownKey turns the submitted dropdown value into its stored key for the
                // named table and column. A null result keeps the submitted value. cArea is looked
                // up in the CallSheets list, and cAuthority in the Facilities cFacilityType list.
                model.cWeightUOM = (Helpers.LocaleHelper.GetDropdownKey(db, "Types", "cWeightUOM", model.cWeightUOM) ?? model.cWeightUOM);
                model.cArea = (Helpers.LocaleHelper.GetDropdownKey(db, "CallSheets", "cArea", model.cArea) ?? model.cArea);
                model.cAuthority = (Helpers.LocaleHelper.GetDropdownKey(db, "Facilities", "cFacilityType", model.cAuthority) ?? model.cAuthority);
            }

            // Validation runs after the key conversion, so the rules see stored keys, not display
            // text.
            model.Validate(ModelState);
            // On invalid input the field errors are returned and nothing is written.
            if (!ModelState.IsValid) return Json(new Json.ExtValidationError(ModelState));

            try
            {
                // The type is inserted first because its new id is the owner key for the extended
                // data, procedure defaults and files saved after it.
                Guid newID = model.Insert();
                String exData = submitted["ExtendedData"];
                // The raw ExtendedData form value is saved under the "Type" entity name and the
                // new id.
                Models.ExtendedData.SaveExtendedData("Type", newID, exData);

                //Add the TypeProcedureDirectives (in the form of TypeProcedureDefaults) from the hidden TypeProcedreDefaultsToClone field
                String types = submitted["TypeProcedureDefaultsToClone"];
                // A missing form field gives null, and that list is then skipped.
                if (!string.IsNullOrWhiteSpace(types))
                    Helpers.TypeHelper.AddTypeProcedureDefaults(newID, types);

                // add the type files from the hidden TypeFilesToClone field
                String files = submitted["TypeFilesToClone"];
                // As with procedure defaults, a missing or blank field skips the file copy.
                if (!string.IsNullOrWhiteSpace(files))
                    Helpers.TypeHelper.AddTypeFiles(newID, files);

                // The new Id is returned so the client can address the saved record.
                return Json(new
                {
                    success = true,
                    Id = newID
                });
            }
            catch (Exception e)
            {
                // An exception from the insert or from any follow-up save is logged here. Its
                // message is appended to the localized error text, which Edit does not do.
                LogError(e);
                return Json(new Json.SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG") + ": " + e.Message   ));
            }
        }

        /// <summary>
        /// When no record is found, a blank Type is returned in place of a failure, so the client
        /// always gets an object of the same shape.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult Retrieve(Guid id)
        {
            Models.Type type = Models.Type.Retrieve(id);
            if (type != null)
                return Json(type);
            else
                return Json(new Models.Type());
        }

        /// <summary>
        /// Loads the record and takes the first row of the asset-count stored procedure for the
        /// view's ViewData["AssetCount"].
        /// </summary>
        public ActionResult Edit(Guid id)
        {
            using (var db = new Models.CymeToDataContext())
            {

                Models.Type type;
                type = Models.Type.Retrieve(id);

                //Get the Type Asset Count.
                Models.spl_Types_GetAssetCountResult assetcount = db.spl_Types_GetAssetCount(id).FirstOrDefault();

                ViewData["AssetCount"] = assetcount.Count;

                return View(type);
            }
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            // The stored record is loaded before binding, so only the posted fields overwrite it.
            Models.Type model = Models.Type.Retrieve(id);
            if (model == null)
                return Json(new Json.SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            UpdateModel(model, submitted);

            using (var db = new Models.CymeToDataContext())
            {
                // These are the same three dropdown-to-key conversions as in Create, applied
                // before validation.
                model.cWeightUOM = (Helpers.LocaleHelper.GetDropdownKey(db, "Types", "cWeightUOM", model.cWeightUOM) ?? model.cWeightUOM);
                model.cArea = (Helpers.LocaleHelper.GetDropdownKey(db, "CallSheets", "cArea", model.cArea) ?? model.cArea);
                model.cAuthority = (Helpers.LocaleHelper.GetDropdownKey(db, "Facilities", "cFacilityType", model.cAuthority) ?? model.cAuthority);
            }
            model.Validate(ModelState);

            if (!ModelState.IsValid) return Json(new Json.ExtValidationError(ModelState));

            try
            {
                // Extended data is saved only after Update succeeds, keyed by the model's
                // PrimaryKey.
                model.Update();
                String exData = submitted["ExtendedData"];
                Models.ExtendedData.SaveExtendedData("Type", model.PrimaryKey, exData);
            }
            catch (Exception e)
            {
                LogError(e);
                return Json(new Json.SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }
            return Json(new Json.SimpleAjaxResult(true, L.__("TYPE_SAVED")));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            Models.Type model = Models.Type.Retrieve(id);
            // DeleteModel receives the loaded record and the message key to report when other data
            // references it.
            return Json(DeleteModel(model, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG"));
        }

        public JsonResult GetTypeProcedureGridData(Guid id, bool showInactive)
        {
            // The grid is filled with the type id and "5" or "0" depending on showInactive. A null
            // panel is logged and thrown, so the preference below is saved only after the grid
            // loads.
            var panel = Helpers.HtmlGridHelper.RenderGrid("FillgrdProcedures", null, null, new[] { id.ToString(), showInactive ? "5" : "0" } ); if (panel == null) throw MTLogger.LogAndThrow(L.__("ERROR_THE_TYPEPROCEDUREDEFAULT_GRID_IN_THE_TYPE_SCREEN_CANNOT_BE_LOADED"), null);

            // The same checkbox is stored as a preference with a different encoding, "1" or "0",
            // under frmTypes / ID_ShowInactive.
            var dbshowInactive = showInactive ? "1" : "0";
            Models.UserPreference.SaveUserPreference("frmTypes", "ID_ShowInactive", "State", dbshowInactive, dbshowInactive);

            // Only the grid's store rows are returned, not the rendered panel.
            return Json(panel.Store.Data);
        }

        ///// <summary>
        ///// Find Link for Type.
        ///// </summary>
        ///// <param name="Type">Selection of Types or Copy Types</param>
        ///// <returns></returns>
        public ActionResult Find(string Type = "Types", bool persistFindScreenOnAdd = false)
        {
            // A remote instance always disables Add, and persistFindScreenOnAdd is then ignored.
            if (Models.NorbetraUser.CurrentUser.IsRemoteInstance())
                TempData["DisableAddButton"] = "true";
            else if (persistFindScreenOnAdd)
                TempData["PersistFindScreenOnAdd"] = "true";

            TempData["Controller"] = "Type";
            TempData["Context"] = "FindType";
            // The Type argument, "Types" by default, is forwarded with the other TempData values
            // to the shared Find action.
            TempData["Type"] = Type;
            return RedirectToAction("Find", "Shared");
        }

        ///
        /// Note:  Uses the FileController.Open action result, but sets the declared file ID here.
        ///

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult OpenFile(Guid FileID)
        {
            // FileID here is the id of a type-file link, not of the file itself. The link is
            // resolved to its nFileUID before opening.
            Models.TypeFile TF = Models.TypeFile.Retrieve(FileID);
            if (TF == null)
            {
                // AllowGet is needed because this action also answers GET requests.
                return Json(new Json.SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")), JsonRequestBehavior.AllowGet);
            }
            else
            {
                bravator.Controllers.FileController F = new FileController();

                return F.Open(TF.nFileUID);
            }
        }



        ///
        /// Note:  Removes the Attachment
        ///

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult RemoveTypeFile(Guid typeFileID)
        {
            // Removes the link first. The stored file record is deleted only when the link
            // deletion succeeded.
            Models.TypeFile TF = Models.TypeFile.Retrieve(typeFileID);
            if (TF == null)
            {
                return Json(new Json.SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

            }
            else
            {

                Json.SimpleAjaxResult R = DeleteModel(TF, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG");
                // The audit reason is written whether or not the link deletion succeeded.
                Models.AuditModel.UpdateReason("null", Models.NorbetraUser.CurrentUser.nUserUID, "TypeFiles");
                if (R.success)
                {
                    //Delete the file itself as well.
                    Guid fileuid = TF.nFileUID;
                    Models.File F = Models.File.Retrieve(fileuid);
                    // The result is replaced with the "removed and deleted" message only when
                    // File.Delete returns 0. Any other value keeps the link deletion's own result.
                    if (F.Delete() == 0)
                        R = new Json.SimpleAjaxResult(true, L.__("FILE_REMOVED_AND_DELETED"));
                }

                return Json(R);
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult AttachFile(Guid TypeID, Guid FileID, bool? Private = false)
        {
            // The type is checked before the file, so when both are missing the reply reports the
            // missing record.
            Models.Type type = Models.Type.Retrieve(TypeID);
            if (type == null)
                return Json(new Json.SimpleAjaxResult(false, L.__("RECORD_DOES_NOT_EXIST_MSG")));

            Models.File file = Models.File.Retrieve(FileID);
            if (file == null)
                return Json(new Json.SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

            Models.TypeFile TF = new Models.TypeFile();
            TF.nTypeUID = TypeID;
            TF.nFileUID = FileID;
            // A null or false Private gives 0, and true gives 1.
            TF.lPrivate = Private.GetValueOrDefault() ? 1 : 0;

            // The link row is inserted before the audit reason is written for TypeFiles.
            var newID = TF.Insert();
            Models.AuditModel.UpdateReason("null", Models.NorbetraUser.CurrentUser.nUserUID, "TypeFiles");

            return Json(new
            {
                success = true,
                Id = newID
            });
        }
    }
}
