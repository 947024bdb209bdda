/*
 * Handles calibration parts: listing and finding them, editing and cloning, saving quantity on
 * hand, deleting, and attaching or detaching files. The browser gets JSON for most posts, as a
 * SimpleAjaxResult or an ExtValidationError. Create and the Clone post both hand off to Edit with
 * the new-record GUID, which makes Edit insert a row. Edit's save path runs in a fixed order: bind
 * the form, validate, shorten the quantity error messages, insert or update, write an audit entry,
 * save extended data, then copy any cloned files.
 */
namespace bravator.Controllers
{
    using System;
    using System.Linq;
    using System.Web.Mvc;
    using System.IO;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Xml.Linq;
    using System.DirectoryServices;
    using bravator.Helpers;
    using bravator.Models;
    using bravator.Json;
    using Fluke.Calibration.Logger;

    [Table(Name = "Parts")]
    [AllowedModes(ModuleType.METTeam, ModuleType.METTeamMobile, ModuleType.METTeamExpress)]
    public class PartController : ControllerBase
    {
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult UpdateQuantityOnHand(Guid nPartUID, int nQuantityOnHand)
        {
            // One data context is passed to both Retrieve and Update, so the quantity change is
            // saved through the same context that loaded the part.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                Part part = Part.Retrieve(nPartUID, db);
                part.nQuantityonhand = nQuantityOnHand;
                if (part.Update(db))
                {
                    // An audit entry is written only when Update reports success; a failed update
                    // returns a localized error without one.
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Parts", "MET/TEAM");

                    return Json(new SimpleAjaxResult(true, ""));
                }
                else
                {
                    return Json(new SimpleAjaxResult(false, L.__("ERROR_WHILE_UPDATING_QUANTITY_MSG")));
                }
            }
        }
        public JsonResult Retrieve(Guid id)
        {
            Part item = Part.Retrieve(id);
            // When no part matches the id, the action returns null instead of a JSON result.
            return !(item == null) ? this.Json(item) : null;
        }
        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }
        public ActionResult Create()
        {
            // A new part is opened by redirecting to Edit with the known new-record GUID; Edit's
            // lookup then finds no row and builds an empty part.
            return RedirectToAction("Edit", new { id = GuidHelper.KnownGuids.GuidNewRecord });
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(FormCollection submitted)
        {
            // The posted form is passed along as an extra route value, next to the new-record id.
            return RedirectToAction("Edit", new { id = GuidHelper.KnownGuids.GuidNewRecord, submitted = submitted });
        }

        public ActionResult Edit(Guid id)
        {
            Part model = null;
            model = Part.Retrieve(id);
            if (model == null)
            {
                model = new Part();
                // A new part's storage lab defaults to the current user's active facility.
                model.nStorageLabUID = NorbetraUser.CurrentUser.GetActiveFacility().nFacilityUID;
            }

            return View(model);
        }

        [HttpPost]
        [ValidateInput(false)]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            Part model;
            model = Part.Retrieve(id);
            if (model == null)
                model = new Part();

            // Update model properties from post
            UpdateModel(model, submitted);

            // Validate the model
            model.Validate(this.ModelState);
            // For the three quantity fields, any error with a non-blank message is shortened by
            // CustomizeErrorMessage before all errors go back as an ExtValidationError.
            if (!ModelState.IsValid)
            {
                if (CheckModelErrors("nQuantityonhand")) CustomizeErrorMessage("nQuantityonhand");
                if (CheckModelErrors("nQuantityReOrder")) CustomizeErrorMessage("nQuantityReOrder");
                if (CheckModelErrors("nOrderLevel")) CustomizeErrorMessage("nOrderLevel");

                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                // The route id decides between update and insert. Clone's post passes the
                // new-record GUID, so a cloned part is always inserted.
                bool isExistingRecord = GuidHelper.GuidHandler.IsExistingRecord(id);
                if (isExistingRecord)
                    model.Update();
                else
                    model.Insert();

                // Extended data and cloned files are saved after Insert or Update, so they are
                // keyed by the part's UID.
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Parts", "MET/TEAM");

                // Save Extended Data.
                string extendedData = submitted["ExtendedData"];
                ExtendedData.SaveExtendedData("Part", model.nPartUID, extendedData);

                string filesToClone = submitted["PartFilesToClone"];
                if (!string.IsNullOrWhiteSpace(filesToClone))
                {
                    MTLogger.Log("Adding PartFiles from clone: " + filesToClone, LogMessageVerbosity.Normal);
                    bravator.Helpers.PartHelper.AddPartFiles(model.nPartUID, filesToClone);
                }

                // A new part returns its UID as the message, so the client can learn the new id;
                // an existing part returns the localized saved message.
                if (!isExistingRecord)
                    return Json(new SimpleAjaxResult(true, model.nPartUID.ToString()));
                else
                    return Json(new SimpleAjaxResult(true, L.__("PART_SAVED_MSG")));
            }
            catch (Exception ex)
            {
                // Any exception in the try block is logged and reported as a save error. This
                // includes failures in extended data or file cloning that happen after the row was
                // already written.
                LogError(ex, "");

                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }
        }

        /// <summary>
        /// Shows the edit view for a new part prefilled with the clone information of the part with the given id.
        /// </summary>
        public ActionResult Clone(Guid id)
        {
            MTLogger.Log("PartController.Clone()", LogMessageVerbosity.Verbose);

            MTLogger.Log(string.Format("  id: {0}", id), LogMessageVerbosity.Normal);

            Part model = new Part();
            model.nStorageLabUID = NorbetraUser.CurrentUser.GetActiveFacility().nFacilityUID;

            string condition;
            string part;
            string notes;
            if (PartHelper.GetCloneInfo(id, out condition, out part, out notes))
            {
                // The three clone values are joined with ")::(" between them. For condition "A",
                // part "B" and notes "C", mNotes becomes "A)::(B)::(C".
                model.mNotes = $"{condition})::({part})::({notes}";
                MTLogger.Log("mNotes (Part): " + model.mNotes, LogMessageVerbosity.Normal);
            }

            // The Edit view is reused with an unsaved model; its post goes to Clone and then to
            // Edit as a new record.
            return View("Edit", model);
        }

        /// <summary>
        /// This method supports the workflow when saving Clone Parts.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Clone(FormCollection submitted)
        {
            return Edit(GuidHelper.KnownGuids.GuidNewRecord, submitted); // Send "new record" guid to the Edit() to save as new row. 
        }

        private bool CheckModelErrors(string fieldName)
        {
            // FirstOrDefault on the dictionary gives a default pair whose Value is null when the
            // field has no entry, hence the null check.
            KeyValuePair<string, ModelState> quantityonhandError = ViewData.ModelState.FirstOrDefault(x => x.Key.Equals(fieldName));
            return quantityonhandError.Value != null && quantityonhandError.Value.Errors.Any(x => !string.IsNullOrWhiteSpace(x.ErrorMessage));
        }

        private void CustomizeErrorMessage(string fieldName)
        {
            KeyValuePair<string, ModelState> quantityonhandError = ViewData.ModelState.FirstOrDefault(x => x.Key.Equals(fieldName));
            ViewData.ModelState.Remove(fieldName);
            // Keeps the text before the first "for", trims it and adds a period. "The value 'x' is
            // not valid for nOrderLevel." becomes "The value 'x' is not valid." The old entry is
            // removed first, so only the shortened message is left.
            ViewData.ModelState.AddModelError(fieldName, quantityonhandError.Value.Errors[0].ErrorMessage.Split(new string[] { "for" }, StringSplitOptions.None)[0].Trim() + ".");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            Part item = Part.Retrieve(id);
            return Json(DeleteModel(item, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG"));
        }

        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // On a remote instance the Add button is disabled, and persistFindScreenOnAdd is
            // ignored.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
                 TempData["DisableAddButton"] = "true";
            else if (persistFindScreenOnAdd)
                TempData["PersistFindScreenOnAdd"] = "true";
            // These TempData keys survive the redirect and tell the shared Find action which
            // controller and grid context to use.
            TempData["Controller"] = "Part";
            TempData["Context"] = "FindProcedureParts";
            return RedirectToAction("Find", "Shared");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult AttachFile(Guid PartID, Guid FileID, bool? Private = false)
        {
            Part part = Part.Retrieve(PartID);
            if (part == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_DOES_NOT_EXIST_MSG")));

            bravator.Models.File file = bravator.Models.File.Retrieve(FileID);
            if (file == null)
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

            PartFile partFile = new PartFile()
            {
                nPartUID = PartID,
                nFileUID = FileID,
                lPrivate = Private.GetValueOrDefault() ? 1 : 0
            };

            Guid PartFileID = partFile.Insert();
            return Json(new { success = true, PartFileID = PartFileID });
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult RemovePartFile(Guid partFileID)
        {
            PartFile partFile = PartFile.Retrieve(partFileID);
            if (partFile == null)
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

            // The link row is removed first; the underlying file is deleted only if that removal
            // succeeded.
            SimpleAjaxResult result = DeleteModel(partFile, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG");
            if (result.success)
            {
                Guid fileID = partFile.nFileUID;
                bravator.Models.File file = bravator.Models.File.Retrieve(fileID);
                // When File.Delete returns 0, the result message changes to the "removed and
                // deleted" text. Any other return value keeps the DeleteModel result unchanged.
                if (file.Delete() == 0)
                    result = new SimpleAjaxResult(true, L.__("FILE_REMOVED_AND_DELETED"));
            }

            return Json(result);
        }
    }
}
