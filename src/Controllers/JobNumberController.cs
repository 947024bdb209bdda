/*
 * Serves the job-number screens, returning most results as JSON for ajax form posts rather than as
 * rendered views. Create GET redirects to Edit with the new-record sentinel id. Edit GET then
 * shows a blank active record, and Edit POST hands that id back to Create POST, which inserts the
 * record; any other id is loaded, updated and saved. Find records its options in TempData and
 * redirects to the shared Find action. AttachFile links an existing file to a job number through a
 * JobNumberFile row. RemoveJobNumberFile deletes that link and then the file.
 */
using System;
using System.Data.Linq.Mapping;
using bravator.Json;
using bravator.Helpers;
using System.Web.Mvc;
using System.Collections.Generic;
using System.Data.Linq;
using bravator.Models;
using System.Web;
using GuidHelper;
using System.Web.Hosting;

namespace bravator.Controllers
{
	[Table(Name="JobNumbers")]
    public class JobNumberController : ControllerBase
    {
        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult Retrieve(Guid id)
        {
            // Edit GET checks this result for null, so a missing record can reach Json here as
            // null.
            JobNumber p = JobNumber.Retrieve(id);
            return Json(p);
        }

        public ActionResult Index()
        {
            // A permanent redirect lets browsers cache the move from Index to List.
            return RedirectToActionPermanent("List");
        }

        [AllowedModes(ModuleType.METTeam)]
        public ActionResult Create()
        {
            // The sentinel id makes Edit GET build a blank record, and it makes Edit POST route
            // the submission back to Create POST.
            return RedirectToAction("Edit", new { id = KnownGuids.GuidNewRecord });
        }

        [HttpPost, AllowedModes(ModuleType.METTeam), ValidateAntiForgeryToken]
        public ActionResult Create(FormCollection submitted)
        {
            try
            {
                JobNumber p = new JobNumber();
                // UpdateModel throws if binding fails; the catch below turns that into a JSON
                // error.
                UpdateModel(p, submitted);

                p.Validate(ModelState);
                if (!ModelState.IsValid)
                {
                    // Errors go back as JSON, not a view, because the form posts by ajax.
                    return Json(new ExtValidationError(ModelState));
                }

                var id = p.Insert();
                // Insert returns the new id, and IsExistingRecord decides whether it names a real
                // record before success is reported.
                if (GuidHandler.IsExistingRecord(id))
                    return Json(new { success = true, id = id });
                else
                    return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch (Exception e)
            {
                LogError(e, "");
                // The exception text is appended to the localized message shown to the user.
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_HAS_OCCURED_MSG") + e.Message));
            }
        }

        [AllowedModes(ModuleType.METTeam)]
        public ActionResult Edit(Guid id)
        {
			JobNumber p = JobNumber.Retrieve(id);
			// LabelController treats lActive != 0 as active, so -1 makes the blank record start
			// out active.
			if (p == null) p = new JobNumber() { lActive = -1 };
			return View(p);
        }

        [HttpPost, AllowedModes(ModuleType.METTeam), ValidateInput(false), ValidateAntiForgeryToken]
        public ActionResult Edit(Guid? id, FormCollection submitted)
        {
            // The new-record sentinel from Create GET arrives here, and the insert happens in
            // Create POST.
            if (GuidHandler.IsNewRecord(id))
            {
                return Create(submitted);
            }
            var p = JobNumber.Retrieve((Guid)id);

            UpdateModel(p, submitted);
            
            // Only Update is inside the try below, so exceptions from binding or validation are
            // not caught here.
            p.Validate(ModelState);
            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                p.Update();
            }
            catch (Exception e)
            {
                LogError(e, "");
                return Json(new SimpleAjaxResult(false, "There was an error saving the data"));
            }
            return Json(new SimpleAjaxResult(true, "JobNumber saved"));
        }

        [HttpPost, AllowedModes(ModuleType.METTeam), ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            JobNumber p = JobNumber.Retrieve(id);
            // DeleteModel returns a SimpleAjaxResult and receives the message key for a record
            // that other records still use.
            return Json(DeleteModel(p, "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));
        }

        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // Remote instances and the Express mode hide the Add button, and
            // persistFindScreenOnAdd is honoured only when neither applies.
            if (NorbetraUser.CurrentUser.IsRemoteInstance() || ApplicationMode.Current == ModuleType.METTeamExpress)
                TempData["DisableAddButton"] = "true";
            else if (persistFindScreenOnAdd)
                TempData["PersistFindScreenOnAdd"] = "true";

            // TempData lasts across the redirect, so the shared Find action can read which
            // controller and search context to use.
            TempData["Controller"] = "JobNumber";
            TempData["Context"] = "FindJobNumbers";
            return RedirectToAction("Find", "Shared");
        }

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult AttachFile(Guid jobNumberID, Guid fileID)
        {
            JobNumber jobNumber = JobNumber.Retrieve(jobNumberID);

            // Both the job number and the file must exist before the link row is written.
            if (jobNumber == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_DOES_NOT_EXIST_MSG")));

            File file = Models.File.Retrieve(fileID);

            if (file == null)
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

            JobNumberFile jnf = new JobNumberFile()
            {
                nJobNumberUID = jobNumberID,
                nFileUID = fileID
            };

            Guid insertId = jnf.Insert();

            // The audit reason is recorded for the JobNumberFiles table after the link is
            // inserted.
            AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "JobNumberFiles", "MET/TEAM");

            return Json(new { success = true, id = insertId });
        }

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult RemoveJobNumberFile(Guid jobNumberFileID)
        {
            JobNumberFile jnf = JobNumberFile.Retrieve(jobNumberFileID);

            if (jnf == null)
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

            // The link row goes first, and the file itself is deleted only if that delete
            // succeeds.
            SimpleAjaxResult deleteResult = DeleteModel(jnf, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG");

            AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "JobNumberFiles", "MET/TEAM");

            if (deleteResult.success)
            {
                // jnf still holds the file id in memory after its row has been deleted.
                var jobNumberFileNUID = jnf.nFileUID;

                File file = Models.File.Retrieve(jobNumberFileNUID);

                int filesDeleted = file.Delete();

                // When Delete returns 0 the response is replaced with a success message; otherwise
                // the link-delete result is returned unchanged.
                if (filesDeleted == 0)
                    deleteResult = new SimpleAjaxResult(true, L.__("FILE_REMOVED_AND_DELETED"));
            }

            return Json(deleteResult);
        }

    }
}
