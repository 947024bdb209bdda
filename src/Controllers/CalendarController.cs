using bravator.Models;
using bravator.Json;
using bravator.Helpers;
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using GuidHelper;
using System.Data.Linq.Mapping;
using Newtonsoft.Json;

namespace bravator.Controllers
{
    [Table(Name = "Calendars")]
    public class CalendarController : ControllerBase
    {
        #region Controller Actions
        /// <summary>
        /// These values are what the client posts and what is stored as the user's calendar
        /// preference.
        /// </summary>
        private const int ALL_FACILITIES = 0;
        private const int CURRENT_FACILITY = 1;
        private const int ALL_USERS_FACILITY = 2;

        /// <summary>
        /// Sets the users last facility filter
        /// </summary>
        /// <param name="facilityFilter"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult UpdateCalendarUserPreference(int facilityFilter)
        {

            // Saved as a string under the State control type, and read back the same way by
            // GetUserCalendarPreference.
            UserPreference.SaveUserPreference("frmCalendar"
                , "facilityFilter"
                , "State"
                , facilityFilter.ToString()); //State. Facility filter is a State ctl

            return Json(new SimpleAjaxResult(true, string.Empty));
        }
        /// <summary>
        /// Return last facility filter
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetUserCalendarPreference()
        {
            // With no saved preference, "0" (all facilities) is returned.
            var facilityFilter = UserPreference.GetUserPreference("frmCalendar"
                , "facilityFilter"
                , "State"
                , ALL_FACILITIES.ToString()); //State

            return Json(new SimpleAjaxResult(true, facilityFilter));
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetTasks(int month, int year, int timezoneOffsetMin, int facilityFilter = ALL_FACILITIES)
        {
            // Day 1 of the month is shifted by the client's offset in minutes. Example: an offset
            // of 300 moves midnight on day 1 to 05:00.
            DateTime d = new DateTime(year, month, 1).AddMinutes(timezoneOffsetMin);
            // Both bounds are inclusive, so a task due exactly at dLast falls in this month's
            // window and in the next month's.
            DateTime dLast = d.AddMonths(1);
            List<DataFilter> monthFilter = new List<DataFilter>()
            {
                new DataFilter(){Conjunction="AND", Column="tTaskDueDate", Operation=">=", Quoted=true, Value=d.ToString("yyyy-MM-dd HH:mm:ss") },
                new DataFilter(){Conjunction="AND", Column="tTaskDueDate", Operation="<=", Quoted=true, Value=dLast.ToString("yyyy-MM-dd HH:mm:ss") }
            };


            if (facilityFilter != ALL_FACILITIES)
            {

                List<DataFilter> facilityFilterGroup=new List<DataFilter>();
                // Any value other than 1 or 2 leaves the group empty.
                switch (facilityFilter)
                {
                    case CURRENT_FACILITY:
                        facilityFilterGroup.Add(new DataFilter() { Conjunction = "AND", Column = "nAddFacilityUID", Operation = "=", Quoted = true, Value = NorbetraUser.CurrentUser.ActiveFacility.ToString() });
                        break;
                    case ALL_USERS_FACILITY:
                        foreach (var facility in NorbetraUser.CurrentUser.GetAssignedFacilities())
                        {
                            // OR inside the group lets any assigned facility match, and the group
                            // as a whole is ANDed with the date range.
                            facilityFilterGroup.Add(new DataFilter() { Conjunction = "OR", Column = "nAddFacilityUID", Operation = "=", Quoted = true, Value = $"{facility.nFacilityUID}" });
                        }
                        break;
                }
                monthFilter.Add(new DataFilter() { Conjunction = "AND", Group = facilityFilterGroup });

            }


            // Null properties are left out, so the flat filters carry no Group and the group
            // filter carries no Column.
            string filterJson = JsonConvert.SerializeObject(monthFilter, Formatting.Indented
                , new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore
                });

            // The grid's store data is returned directly as JSON.
            ExtGridPanel grid = HtmlGridHelper.RenderGrid("FillGrdCalendarTasks", filterJson, new { setCount = 1500000, setGrouping = false }, new string[] { "1=1" });
            return Json(grid.Store.Data);
        }
        #endregion
        #region Default Controller Methods

        /// <summary>
        /// Gets the default page
        /// </summary>
        /// <returns></returns>
        public ActionResult Manage()
        {
            return View();
        }

        /// <summary>
        /// Creates a new calendar item using the pop up window
        /// </summary>
        /// <returns>Sends back a json object if successful or failure</returns>
        /// <remarks>Controller specific new method for ExtJS UIs</remarks>
        public ActionResult Create()
        {
            return View();
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(FormCollection submitted)
        {
            try
            {
                // create a new calendar record
                Calendar record = new Calendar();
                // get the submitted information and insert it into the record
                UpdateModel(record, submitted);

                ((MetTrackModel)record).Validate(ModelState);

                // Validation errors return before anything is inserted.
                if (!ModelState.IsValid) return Json(new ExtValidationError(ModelState));

                // insert the new record
                Guid nCalendarUID = record.Insert();

                // record the reason for change
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Calendar", "MET/TEAM");

                // A uid that is not an existing record means the insert failed, and the retry
                // message is sent.
                if (nCalendarUID.IsExistingRecord()) return Json(new { success = true, nCalendarUID = nCalendarUID });

                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch (Exception exc)
            {
                LogError(exc, "");
                // The exception text is appended to the message shown to the user.
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG") + " " + exc.Message));
            }
        }

        /// <summary>
        /// Opens the edit form
        /// </summary>
        /// <param name="id">The uid of the calendar record to edit</param>
        /// <returns>Returns the complete edit page</returns>
        public ActionResult Edit(Guid id)
        {
            // get the calendar record by its uid. if it does not exists
            // then create a new calendar record
            Calendar record = Calendar.Retrieve(id) ?? new Calendar();

            return View(record);
        }
        /// <summary>
        /// Opens the edit form
        /// </summary>
        /// <param name="due">The due date for the new calendar item</param>
        /// <returns>Returns the complete edit page. The Edit view is reused</returns>
        public ActionResult New(DateTime? due)
        {
            //careful, since we are sharing the edit view with the new calendar, we need one instance to be passed instead of continue passing a GUID.
            var record = new Calendar();
            // Only the due date is preset; everything else keeps the new record's defaults.
            if (due != null) record.tTaskDueDate = (DateTime)due;
            return View("Edit", record);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult New(FormCollection submitted)
        {
            try
            {
                // create a new calendar record
                var record = new Calendar();
                // get the submitted information and insert it into the record
                UpdateModel(record, submitted);
                ((MetTrackModel)record).Validate(ModelState);
                if (!ModelState.IsValid) return Json(new ExtValidationError(ModelState));
                // insert the new record
                Guid nCalendarUID = record.Insert();
                // record the reason for change
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Calendar", "MET/TEAM");
                if (nCalendarUID.IsExistingRecord()) return Json(new { success = true, nCalendarUID = nCalendarUID });
                else return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch
            {
                // Any exception yields the generic retry message, and nothing is logged here.
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }

        }

        /// <summary>
        /// Updates a record using the form submitted
        /// </summary>
        /// <param name="id">the identification of the record</param>
        /// <param name="submitted">the submitted form</param>
        /// <returns>a json object of the result</returns>
        [ValidateInput(false)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            // get the calendar record by its uid. if it does not exists
            // then create a new calendar record
            Calendar record = Calendar.Retrieve(id) ?? new Calendar();
            // get the submitted information and update it into the record
            UpdateModel(record, submitted);

            ((MetTrackModel)record).Validate(ModelState);

            // UpdateModel runs outside the try, so a binding failure throws instead of returning
            // JSON.
            if (!ModelState.IsValid) return Json(new ExtValidationError(ModelState));

            try
            {
                // An existing id is updated. Otherwise the record is inserted and the new id is
                // returned as the message, which skips the reason record and the saved message.
                if (id.IsExistingRecord())
                    record.Update();
                else
                {
                    id = record.Insert();
                    return Json(new SimpleAjaxResult(true, id.ToString()));
                }
                // record the reason for change
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Calendar", "MET/TEAM");
            }
            catch (Exception exc)
            {
                LogError(exc, "");
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new SimpleAjaxResult(true, L.__("CALENDAR_SAVED_MSG")));
        }

        /// <summary>
        /// Gets the delete confirmation window
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            Calendar calendar = Calendar.Retrieve(id);
            return Json(DeleteModel(calendar, "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));
        }
        /// <summary>
        /// Finds a calendar record
        /// </summary>
        /// <returns>Find window with the list of calendar records</returns>
        /// <remarks>Controller specific find method for ExtJS UIs</remarks>
        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // For a remote instance the Add button is disabled, and PersistFindScreenOnAdd is set
            // only when that is not the case.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
                TempData["DisableAddButton"] = "true";
            else
                if (persistFindScreenOnAdd)
                TempData["PersistFindScreenOnAdd"] = "true";

            // TempData survives the redirect, so Shared/Find reads these values on the next
            // request.
            TempData["Controller"] = "Calendar";
            TempData["Context"] = "FindCalendar";
            return RedirectToAction("Find", "Shared");
        }

        #endregion
    }
}
