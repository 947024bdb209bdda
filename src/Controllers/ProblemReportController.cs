/*
 * Serves problem reports: creating, editing, unlocking and deleting them, and attaching files to
 * them, plus endpoints that fetch a call sheet and open an attached file. Create and Edit follow
 * the same steps. Each binds the form, maps localized dropdown text back to stored keys, locks
 * approved reports, validates, saves, then saves ExtendedData. The GET Create fills in the working
 * facility and a generated problem number, then renders the Edit view. Find hands the search off
 * to the shared Find screen through TempData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Web;
using System.Web.Mvc;
using bravator.Models;
using bravator.Json;
using bravator.Helpers;
using System.Web.Security;

namespace bravator.Controllers
{
    [Table(Name = "ProblemReports")]
    public class ProblemReportController : ControllerBase
    {
		[AcceptVerbs(HttpVerbs.Post)]
		public JsonResult RetrieveViewCallSheet(System.Guid id)
		{
			using (var conn = new CymeToDataContext())
			{
				// Only active, non-deleted call sheets are returned; otherwise the response is
				// empty.
				var res = conn.vw_CallSheets.Where(cs => cs.nCallSheetUID == id && cs.lActive != 0 && cs.lDeleted == 0).FirstOrDefault();
				if (res != null)
					return Json(res);
				else
					return null;
			}
		}

		[AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
		public ActionResult OpenFile(System.Guid FileID)
		{
            var file = ProblemReportFile.Retrieve(FileID);
            // The id names a problem report file link, not the file. When the link exists,
            // FileController.Open receives the linked file's id.
            if (file == null) return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")), JsonRequestBehavior.AllowGet);
            else return new FileController().Open(file.nFileUID, null);
		}

		[HttpPost, ValidateAntiForgeryToken]
		public ActionResult RemoveProblemReportFile(System.Guid problemReportFileID)
		{
			// Deleting removes the link record through DeleteModel; the message key is used when
			// other data references it.
			var file = ProblemReportFile.Retrieve(problemReportFileID);
            if (file == null)
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));
            else
                return Json(DeleteModel(file, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG"));
        }

        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult Unlock(System.Guid nProblemReportUID)
        {
            var pr = ProblemReport.Retrieve(nProblemReportUID);

            if (pr == null)
                return Json(new SimpleAjaxResult(false, L.__("UNABLE_TO_UNLOCK")));
            else
            {
                // Clearing the approver as well as the lock matters because Create and Edit lock
                // any report that has an approver. Without this, the next save would lock it
                // again.
                pr.lLocked = 0;
                pr.nApprovedByUID = null;
                pr.tResolvedDate = null;
                pr.Update();

                // Records an audit reason for the ProblemReports table under the current user.
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "ProblemReports", "MET/TEAM");
                return Json(new SimpleAjaxResult(true, L.__("UNABLE_TO_UNLOCK")));
            }
        }


        [HttpPost, ValidateAntiForgeryToken]
		public ActionResult AttachFile(System.Guid ProblemReportID, System.Guid FileID, bool? Private = false)
		{
			var pr = ProblemReport.Retrieve(ProblemReportID);

            if (pr == null)
				return Json(new SimpleAjaxResult(false, L.__("PROBLEM_REPORT_DOES_NOT_EXIST_MSG")));

			var file = bravator.Models.File.Retrieve(FileID);
            if (file == null)
				return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

            // Check for the FileID and ProblemReportID combo in case this is called twice
            using (var conn = new CymeToDataContext())
            {
                // An existing active link for the same report and file is returned instead of
                // inserting a second one, so repeated calls give the same id.
                var result = conn.ProblemReportFiles.Where(r => r.nProblemReportsUID == ProblemReportID && r.nFileUID == FileID && r.lDeleted == 0 && r.lActive != 0).FirstOrDefault();
                if (result != null)
                {
                    return Json(new { success = true, modelID = result.nProblemReportFileUID });
                }
            }

            // A null Private counts as false and is stored as lPrivate 0.
            var porf = new ProblemReportFile()
			{
				nProblemReportsUID = ProblemReportID,
                nFileUID = FileID,
				lPrivate = Private.GetValueOrDefault() ? 1 : 0
			};

			// Save changes to the database
			var newID = porf.Insert();

            return Json(new { success = true, modelID = newID });

		}
		

        //
        // GET: /ProblemReport/
        public ActionResult Index()
        {
            // Permanent redirect, so clients may cache the move to List.
            return RedirectToActionPermanent("List");
        }

        public ActionResult Create()
        {
            ProblemReport problemreport = new ProblemReport()
            {
                nWorkingFacilityUID = NorbetraUser.CurrentUser.ActiveFacility,
                cProblemNumber = CreateProblemNumber()
            };

            return View("Edit", problemreport);
        }

        /// <summary>
        /// Builds the next number from the configured prefix and suffix and the
        /// "PROBLEMREPORTCOUNTER" counter. Mobile users get their mobile id placed before the
        /// suffix.
        /// </summary>
        private string CreateProblemNumber()
        {
            using (new CymeToDataContext())
            {
                string prefix = SystemDefault.GetValue("Problem Report - Prefix", "");
                string suffix = SystemDefault.GetValue("Problem Report - Suffix", "");

                string mobileID = string.Empty;
                if (NorbetraUser.CurrentUser.IsMobile)
                    mobileID = MetMobile.RetrieveMobileID();

                int totalLength;
                // A non-numeric configured length falls back to the combined length of prefix,
                // mobile id and suffix.
                if (!Int32.TryParse(SystemDefault.GetValue("Problem Report - Length", "10"), out totalLength))
                    totalLength = prefix.Length + mobileID.Length + suffix.Length;

                string newNumber = bravator.Helpers.Helper.GenerateCountNumber(prefix, mobileID + suffix, "PROBLEMREPORTCOUNTER", totalLength);
                // Keeps the last totalLength characters. With length 10, a 12-character number
                // loses its first two characters, which cuts into the prefix.
                if (newNumber.Length > totalLength)
                    newNumber = newNumber.Substring(newNumber.Length - totalLength);

                return newNumber;
            }
        }

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult Create(FormCollection submitted)
        {
            try
            {
                ProblemReport obj = new ProblemReport();
                UpdateModel(obj, submitted);


                using (var conn = new CymeToDataContext())
                {
                    // Dropdowns post their displayed text. Each value is mapped to its stored key,
                    // and the submitted text is kept when no key is found. Area and authority use
                    // the CallSheets and Facilities lists.
                    obj.cCategory = LocaleHelper.GetDropdownKey(conn, "ProblemReports", "cCategory", obj.cCategory) ?? obj.cCategory;
                    obj.cStatus = LocaleHelper.GetDropdownKey(conn, "ProblemReports", "cStatus", obj.cStatus) ?? obj.cStatus;
                    obj.cArea = LocaleHelper.GetDropdownKey(conn, "CallSheets", "cArea", obj.cArea) ?? obj.cArea;
                    obj.cAuthority = LocaleHelper.GetDropdownKey(conn, "Facilities", "cFacilityType", obj.cAuthority) ?? obj.cAuthority;
                    obj.cProblemType = LocaleHelper.GetDropdownKey(conn, "ProblemReports", "cProblemType", obj.cProblemType) ?? obj.cProblemType;
                }

                // An approved report that is not locked yet gets locked
                if (obj.nApprovedByUID != null && obj.lLocked == 0)
                {
                    // -1 is the locked value here; Edit treats any nonzero lLocked as locked.
                    obj.lLocked = -1; 
                }

                //Validate the model
                obj.Validate(this.ModelState);
                // Validation errors go back to the form before anything is inserted.
                if (!this.ModelState.IsValid)
                    return Json(new ExtValidationError(this.ModelState));

                System.Guid newID = obj.Insert();

                // The insert counts as successful only when it returns an existing-record id.
                // ExtendedData is saved only when the form sent that field.
                if (GuidHelper.GuidHandler.IsExistingRecord(newID))
                {
                    // Let's save ExtData
                    var extData = submitted["ExtendedData"];
                    if (extData != null) ExtendedData.SaveExtendedData("ProblemReports", newID, extData);
                    return Json(new { success = true, modelID = newID });
                }
                else
                    return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch(Exception ex)
            {
                // The exception message is appended to the text shown to the user.
                LogError(ex);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_HAS_OCCURED_MSG") + ex.Message));
            }
        }

        //
        // GET: /ProblemReport/Edit/5
        public ActionResult Edit(System.Guid id)
        {
            // An unknown id opens an empty new report instead of an error.
            ProblemReport problemReport = ProblemReport.Retrieve(id) ?? new ProblemReport();

            // Locked reports are shown with the lock screen.
            if (problemReport.lLocked != 0) LockScreen();

            return View(problemReport);
        }

        //
        // POST: /ProblemReport/Edit/5
        [HttpPost]
        [ValidateInput(false)]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(System.Guid id, FormCollection submitted)
        {
            ProblemReport problemReport = ProblemReport.Retrieve(id);
            if (problemReport == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));

            // Binds the form onto the stored record, so fields absent from the form keep their
            // stored values.
            UpdateModel(problemReport, submitted);

            using (var conn = new CymeToDataContext())
            {
                problemReport.cCategory = LocaleHelper.GetDropdownKey(conn, "ProblemReports", "cCategory", problemReport.cCategory) ?? problemReport.cCategory;
                problemReport.cStatus = LocaleHelper.GetDropdownKey(conn, "ProblemReports", "cStatus", problemReport.cStatus) ?? problemReport.cStatus;
                problemReport.cArea = LocaleHelper.GetDropdownKey(conn, "CallSheets", "cArea", problemReport.cArea) ?? problemReport.cArea;
                problemReport.cAuthority = LocaleHelper.GetDropdownKey(conn, "Facilities", "cFacilityType", problemReport.cAuthority) ?? problemReport.cAuthority;
                problemReport.cProblemType = LocaleHelper.GetDropdownKey(conn, "ProblemReports", "cProblemType", problemReport.cProblemType) ?? problemReport.cProblemType;
            }


            // An approved report that is not locked yet gets locked
            if (problemReport.nApprovedByUID != null && problemReport.lLocked == 0)
            {
                problemReport.lLocked = -1;
            }

            //Validate the model
            problemReport.Validate(this.ModelState);
            // Validation runs after the lock step, so it sees the final lLocked value.
            if (!this.ModelState.IsValid)
            {
                return Json(new ExtValidationError(this.ModelState));
            }

            try
            {
                // Save changes to the database
                problemReport.Update();

                // Let's save ExtData
                var extData = submitted["ExtendedData"];
                // Unlike Create, this passes ExtendedData even when the form field is missing.
                // Because the report is updated first, a failure here still leaves the report
                // saved.
                ExtendedData.SaveExtendedData("ProblemReports", problemReport.PrimaryKey, extData);

            }
            catch (Exception e)
            {
                LogError(e);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new SimpleAjaxResult(true, L.__("PROBLEMREPORT_SAVED_MSG")));
        }

        /// <summary>
        /// Delete a row from the ProblemReports table
        /// </summary>
        /// <param name="id">Primary key of the ProblemReport</param>
        /// <returns>Success result with message</returns>
        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult Delete(System.Guid id)
        {
            ProblemReport pr = ProblemReport.Retrieve(id);
            if (pr == null)
            {
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            }

            // DeleteModel decides whether the row can go; the message key is used when other
            // records use it.
            return Json(DeleteModel(pr, "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));
        }

        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // On a remote instance the Add button is disabled, and the persist-on-add flag is then
            // ignored.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
                TempData["DisableAddButton"] = "true";
            else if (persistFindScreenOnAdd)
                TempData["PersistFindScreenOnAdd"] = "true";
            // The shared Find screen reads these keys to know which controller and search context
            // to use.
            TempData["Controller"] = "ProblemReport";
            TempData["Context"] = "FindProblemReport";

            return RedirectToAction("Find", "Shared");
        }
    }
}
