/*
 * Handles problem report file records for an AJAX client. The GET actions render views or
 * redirect. The POST actions bind the form onto a ProblemReportFile, validate it into ModelState,
 * persist it through the model's Insert, Update or Retrieve, and reply with JSON. Find puts flags
 * in TempData and redirects to the shared Find action, which can read them on the next request.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Data.Linq.Mapping;
using Table = System.Data.Linq.Mapping.TableAttribute;
using bravator.Models;
using bravator.Helpers;
using bravator.Json;
using GuidHelper;

namespace bravator.Controllers
{
    [TableAttribute(Name = "ProblemReportFiles")]
    public class ProblemReportFileController : ControllerBase
    {
        //
        // GET: /ProblemReportFile/
        public ActionResult Index()
        {
            // Index has no page of its own and permanently redirects clients to the List action.
            return RedirectToActionPermanent("List");
        }

        //
        // GET: /ProblemReportFile/Create

        public ActionResult Create()
        {
            return View();
        } // Create()

        //
        // POST: /ProblemReportFile/Create

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult Create(FormCollection submitted)
        {
            try
            {
                var m = new ProblemReportFile();
                // UpdateModel copies matching form fields onto the new model and throws if binding
                // fails; the catch below turns that into an error reply.
                UpdateModel(m, submitted);

                m.Validate(ModelState);

                // Validation errors are returned before Insert, so nothing is written for invalid
                // input.
                if (!ModelState.IsValid)
                {
                    return Json(new ExtValidationError(ModelState));
                }

                Guid newKey = m.Insert();

                // Success is reported only when GuidHandler classifies the key from Insert as an
                // existing record; any other key gets the retry message.
                if (GuidHandler.IsExistingRecord(newKey))
                    return Json(new { success = true, key = newKey });
                else
                    return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch (Exception Ex)
            {
                LogError(Ex, "");
                // Unlike the Edit save error, this reply appends the exception's own message to
                // the localized text.
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG") + Ex.Message));
            }
        } // Create(FormCollection submitted)


        //
        // GET: /ProblemReportFile/Edit/5

        public ActionResult Edit(Guid id)
        {
            var m = ProblemReportFile.Retrieve(id);

            return View(m);
        } // Edit(Guid)

        //
        // POST: /ProblemReportFile/Edit/5

        [HttpPost, ValidateInput(false), ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            // Retrieve, UpdateModel and Validate sit outside the try, so only failures in Update
            // are caught and logged here.
            var m = ProblemReportFile.Retrieve(id);

            UpdateModel(m, submitted);

            m.Validate(ModelState);

            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                m.Update();
            }
            catch (Exception Ex)
            {
                LogError(Ex, "");
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));

            }
            return Json(new SimpleAjaxResult(true, L.__("PROBLEMREPORTFILE_SAVED_MSG")));

        } // Edit(Guid, FormCollection)


        //
        // POST: /ProblemReportFile/Delete/5

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            var m = ProblemReportFile.Retrieve(id);
            return Json(DeleteModel(m, "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));
        } // Delete(Guid)

        // GET: /ProblemReportFiles/Find/
        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // Remote instance users get the Add button disabled, and the persist flag is set only
            // for other users. TempData carries these values across the redirect.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
                TempData["DisableAddButton"] = "true";
            else if (persistFindScreenOnAdd)
                TempData["PersistFindScreenOnAdd"] = "true";
            TempData["Controller"] = "ProblemReportFile";
            TempData["Context"] = "FindProblemReportFiles";
            return RedirectToAction("Find", "Shared");
        } // Find()
    }
}
