/*
 * Handles create, edit, delete and find requests for call sheet log entries, each tied to a parent
 * call sheet. Every create, edit and delete path loads the parent first and refuses changes when
 * it is closed, unless the request carries isUnlockedFlag set to "true" or there is no request at
 * all. Posted status values are mapped through the CallSheets status dropdown before validation.
 * On create, the newest active, undeleted log of the same call sheet gets its status end date set
 * to the new log's date before the new log is inserted, so each status ends where the next one
 * begins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using System.Data.Linq.Mapping;
using GuidHelper;


namespace bravator.Controllers
{
    [Table(Name = "CallSheetLogs")]
    public class CallSheetLogController : ControllerBase
    {
        #region Actions

        /// <summary>
        /// Index Redirect
        /// </summary>
        public ActionResult Index()
        {
            // A permanent redirect, so clients may remember the move to List.
            return RedirectToActionPermanent("List");
        }


        /// <summary>
        /// Builds an unsaved log for the Edit view, prefilled with the parent call sheet, the
        /// current user and the current UTC time; nothing is written to the database here.
        /// </summary>
        public ActionResult Create(Guid CallSheetID)
        {
            var xParent = CallSheet.Retrieve(CallSheetID);
            // A missing request counts as unlocked; otherwise only the exact string "true"
            // unlocks.
            var unlockHeader = Request == null || Request.Params["isUnlockedFlag"] == "true";
            // The null check has to come before IsClosed is read on the parent.
            if (xParent == null) throw new Exception(L.__("WORK_ORDER_DOES_NOT_EXIST_MSG"));
            if (xParent.IsClosed && !unlockHeader) throw new Exception(L.__("WORK_ORDER_IS_CLOSED_MSG"));

            var obj = new CallSheetLog
            {
                nCallSheetUID = CallSheetID,
                nUserUID = NorbetraUser.CurrentUser.nUserUID,
                tDate = DateTime.UtcNow
            };
            // New records reuse the Edit view.
            return View("Edit", obj);
        }


        /// <summary>
        /// Create POST
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(Guid CallSheetID, FormCollection submitted)
        {
            var xParent = CallSheet.Retrieve(CallSheetID);
            var unlockHeader = Request == null || Request.Params["isUnlockedFlag"] == "true";
            if (xParent == null) throw new Exception(L.__("WORK_ORDER_DOES_NOT_EXIST_MSG"));
            if (xParent.IsClosed && !unlockHeader) throw new Exception(L.__("WORK_ORDER_IS_CLOSED_MSG"));

            try
            {
                var obj = new CallSheetLog();
                // Binding runs before the key is assigned below, so the route's CallSheetID
                // replaces any posted value.
                UpdateModel(obj, submitted);

                //reestablish key links and set defaults
                obj.nCallSheetUID = CallSheetID;
                // The context lives only for the status lookup; when GetDropdownKey returns null
                // the posted status is kept as it was.
                using (var db = new CymeToDataContext())
                {
                    //Ensure server-side call sheet log status is a valid label and not a dropdown key
                    obj.cStatus = LocaleHelper.GetDropdownKey(db, "CallSheets", "cCallSheetStatus", obj.cStatus) ?? obj.cStatus;
                }

                obj.Validate(ModelState);
                // Validation errors return before anything is written, so the previous log's end
                // date is left alone.
                if (!ModelState.IsValid) return Json(new ExtValidationError(ModelState));

                SetLogStatusEndDate(obj.nCallSheetUID, obj.tDate); //must happen when new log is not yet saved so that status end date is not retroactively applied to the previous call sheet status

                // The value Insert returns is checked below with GuidHandler.IsExistingRecord
                // before success is reported.
                var startTime = obj.Insert();

                //Updates the reason for change for the current user and timestamp entry
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetLog", "MET/TEAM");

                // On success the returned id goes back as data; a value IsExistingRecord rejects
                // yields the same generic failure as an exception does.
                return GuidHandler.IsExistingRecord(startTime) ? Json(new { success = true, data = startTime }) : Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch (Exception eHandled)
            {
                // Any exception from binding, lookup, validation, the end-date update, insert or
                // audit is logged and answered with a generic failure; the closed-parent checks
                // above sit outside this try and throw to the caller.
                LogError(eHandled);
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
        }


        /// <summary>
        /// Edit GET
        /// </summary>
        public ActionResult Edit(Guid id)
        {
            // Loads the log and its parent; a closed parent without unlock calls LockScreen, while
            // an unlocked request stores the flag in both ViewData and HttpContext.Current.Items
            // so the view and later code in the same request can read it.
            var obj = CallSheetLog.Retrieve(id);
            var unlockHeader = Request == null || Request.Params["isUnlockedFlag"] == "true";
            var xParent = CallSheet.Retrieve(obj.nCallSheetUID);

            if (xParent.IsClosed && !unlockHeader)
                LockScreen();
            else if (unlockHeader == true)
            {
                ViewData["unlocked"] = true;
                System.Web.HttpContext.Current.Items["unlocked"] = true;
            }

            return View(obj);
        }


        /// <summary>
        /// Edit POST
        /// </summary>
        [HttpPost]
        [ValidateInput(false)]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            // Unlike Create, a closed parent returns a JSON failure instead of throwing, and only
            // Update is wrapped in a catch.
            var obj = CallSheetLog.Retrieve(id);
            var unlockHeader = Request == null || Request.Params["isUnlockedFlag"] == "true";
            var xParent = CallSheet.Retrieve(obj.nCallSheetUID);

            if (xParent.IsClosed && !unlockHeader)
            {
                return Json(new SimpleAjaxResult(false, L.__("ASSOCIATED_WORK_ORDER_CLOSED_MSG")));
            }

            UpdateModel(obj, submitted);

            using (var db = new CymeToDataContext())
            {
                //Ensure server-side call sheet log status is a valid label and not a dropdown key
                obj.cStatus = LocaleHelper.GetDropdownKey(db, "CallSheets", "cCallSheetStatus", obj.cStatus) ?? obj.cStatus;
            }

            obj.Validate(ModelState);

            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                obj.Update();
            }
            catch (Exception eHandled)
            {
                LogError(eHandled);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            //Updates the reason for change for the current user and timestamp entry
            try
            {
                // An audit failure is ignored, so a record that saved still reports success.
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetLog", "MET/TEAM");
            }
            catch { }
            return Json(new SimpleAjaxResult(true, L.__("CALLSHEETLOG_SAVED_MSG")));
        }


        /// <summary>
        /// Delete POST
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            // A missing record is reported before the parent is read; deletion and its JSON
            // payload are handed to DeleteModel with the given message key.
            var obj = CallSheetLog.Retrieve(id);
            if (obj == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            var unlockHeader = Request == null || Request.Params["isUnlockedFlag"] == "true";
            var xParent = CallSheet.Retrieve(obj.nCallSheetUID);
            if (xParent.IsClosed && !unlockHeader)
                return Json(new SimpleAjaxResult(false, L.__("ASSOCIATED_WORK_ORDER_CLOSED_MSG")));
            else
                return Json(DeleteModel(obj, "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));
        }

        /// <summary>
        /// Stores flags in TempData and redirects to the shared Find action, which can read them on
        /// the next request; remote instances get the add button disabled and never the persist
        /// flag.
        /// </summary>
        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
                TempData["DisableAddButton"] = "true";
            else if (persistFindScreenOnAdd)
                TempData["PersistFindScreenOnAdd"] = "true";

            TempData["Controller"] = "CallSheetLog";
            TempData["Context"] = "FindCallSheetLog";
            return RedirectToAction("Find", "Shared");
        }
        #endregion



        /// <summary>
        /// Picks the newest log of the call sheet by tAddTime among rows with lDeleted 0 and
        /// lActive nonzero, sets its tStatusEndDate to the given date and saves it; with no such
        /// log nothing happens. Example: logs added at 09:00 and 10:00, then a new log dated 11:00
        /// sets the 10:00 log's end date to 11:00.
        /// </summary>
        private void SetLogStatusEndDate(Guid callSheetUID, DateTime endStatusDate)
        {
            using (var db = new CymeToDataContext())
            {
                var prevLog = db.CallSheetLog.Where(csl => csl.nCallSheetUID == callSheetUID && csl.lDeleted == 0 && csl.lActive != 0).OrderByDescending(csl => csl.tAddTime).FirstOrDefault();
                if (prevLog != null)
                {
                    prevLog.tStatusEndDate = endStatusDate;

                    // The row is saved through its own Update call, not through this context.
                    prevLog.Update();
                }
            }
        }
    }
}
