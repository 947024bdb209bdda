using System;
using System.Linq;
using System.Web.Mvc;
using bravator.Json;
using bravator.Models;
using bravator.Helpers;
using GuidHelper;
using System.Text;
using System.Data;
using System.Data.Linq.Mapping;

using Fluke.Calibration.Logger;


namespace bravator.Controllers
{
    [Table(Name = "Alertings")]
    public class AlertingController : ControllerBase
    {
        // recipients

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult AddRecipient(Guid nAlertUID, Guid contactUID)
        {


            using (var db = new CymeToDataContext())
            {


                // Recipients added here are always plain "TO" recipients.
                AlertRecipient ar = new AlertRecipient
                {
                    nAlertUID = nAlertUID,
                    nContactUID = contactUID,
                    cEmailType = "TO"
                };


                // The insert happens only when no active, undeleted row links this contact to this
                // alert. A repeat add still returns success, so the call can be safely repeated.
                if (!db.AlertRecipients.Where(_ => _.nContactUID == contactUID && _.lActive != 0 && _.lDeleted == 0 && _.nAlertUID == nAlertUID).Any())
                {
                    ar.Insert(db);
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Alerts", "MET/TEAM");
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertRecipients", "MET/TEAM");

                }

                return Json(new SimpleAjaxResult(true, string.Empty)); // Recipient added successfully.
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult RemoveRecipient(Guid id)
        {
            AlertRecipient r = AlertRecipient.Retrieve(id);
            if (r == null) return Json(new SimpleAjaxResult(false, L.__("FAILED_LOCATE_RECORD_TO_DELETE_MSG"))); // Failed to locate record to delete.
            // Delete returns a status byte, and Helper.ProcessDeleteResult turns it into the JSON
            // result.
            byte res = r.Delete();
            AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Alerts", "MET/TEAM");
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertRecipients", "MET/TEAM");
            return Json(Helper.ProcessDeleteResult(res));
        }

        // parameters


        /// <summary>
        /// initial landing page, this will be called via post from the alert page with an id if it's an existing alert, or with no
        /// id if it's a new, or cloned alert. The cAlertName param should be found if we're cloning, or left null if it's a new alert.
        /// The nAlertParameterSheetUID will be present if it's needed, and contains the parameter sheet to clone. It can be null when
        /// this is an existing record, of if the report doesn't have any parameters.
        /// </summary>
        /// <param name="id">the report name from the post variable</param>
        /// <param name="nAlertParameterSheetUID">the parameter sheet  uid (new is possible)</param>
        /// <param name="nAlertUID">the alert uid</param>
        /// <returns>the report parameter view</returns>
        public ActionResult GetParameters(string id, Guid? nAlertParameterSheetUID = null, Guid? nAlertUID = null)
        {
            using (var db = new CymeToDataContext())
            {

                // The model starts from the report's current parameter definitions. Saved values
                // are laid over them below.
                var values = new ReportParameterModel
                {
                    reportName = id,
                    nAlertParameterSheetUID = nAlertParameterSheetUID,
                    parameters = AlertingHelper.GetParameters(id),
                    nAlertUID = nAlertUID
                };


                if (nAlertParameterSheetUID != null)
                {
                    // Rows with a null sheet UID compare as the new-record marker.
                    var parameterValues = db.AlertParameters.Where(ap => (ap.nAlertParameterSheetUID ?? KnownGuids.GuidNewRecord) == (nAlertParameterSheetUID ?? KnownGuids.GuidNewRecord) && ap.lActive != 0 && ap.lDeleted == 0).ToList();                    
                    foreach (var param in parameterValues)
                    {
                        // A saved value whose name matches no current report parameter is dropped.
                        // When keys repeat, only the first matching definition gets the value.
                        ReportParam curParam = (from w in values.parameters where w.key == param.cName select w).FirstOrDefault();                        
                        if (curParam != null) curParam.value = param.cValue;
                    }
                }                
                //... found, so show the parameters page.
                return View(values);
            }
        }

        /// <summary>
        /// Save the passed parameter json string, first with the name of the parameter, and second with the value:
        /// param1|val1;param2|val2;...
        /// 
        /// If the sheet is a 'new' record, then the parameter sheet is cloned and UID is returned in the json result to allow
        /// the update of the form to use that UID if, say, the user clicks save again.
        /// </summary>
        /// <param name="nAlertUID">the alert uid for setting the nAlertUID value.  May be null.</param>
        /// <param name="submitted">the form that was submitted</param>
        /// <returns>A json AjaxResult object indicating success or failure (and if success the uid of the parm sheet saved)</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetParameters(Guid? nAlertUID, FormCollection submitted)
        {
            using (var db = new CymeToDataContext())
            {

                //... this is the hidden tag on the page that holds the nAlertParameterSheet uid.  If the default value is passed
                //		in then clone the parameters and create a new parameter sheet.
                var parameterSheetUID = submitted["nAlertParameterSheetUID"];
                // With no hidden sheet field, parameters are written against the new-record marker
                // and no sheet is created.
                Guid nParameterSheetUID = KnownGuids.GuidNewRecord;
                if (parameterSheetUID != null)
                {
                    Guid nOriginalAlertParameterSheetUID;
                    // TryParse leaves Guid.Empty on bad input, and that value goes through the
                    // same IsNewRecord check.
                    Guid.TryParse(parameterSheetUID, out nOriginalAlertParameterSheetUID);

                    if (nOriginalAlertParameterSheetUID.IsNewRecord())
                    {
                        var newSheet = new AlertParameterSheet
                                           {
                                               cDescription = submitted["cDescription"] ?? L.__("USER_DEFINED_VALUE") // User Defined Value
                                           };

                        // The new sheet's UID is returned to the client, so a second save updates
                        // this sheet instead of creating another.
                        nParameterSheetUID = newSheet.Insert(db);
                        // store the update reason
                        AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertParameterSheet", "MET/TEAM");
                    }
                    else nParameterSheetUID = nOriginalAlertParameterSheetUID;
                }

                var parameters = submitted["parameterFields"];
                // Given "p1|a;p2|b;", this yields ["p1|a", "p2|b"]. Empty entries are dropped, so
                // a trailing ';' is harmless.
                var parameterFields = parameters.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                foreach (String field in parameterFields)
                {
                    // The key is the text before the first '|' and the value is the text up to the
                    // second '|'. For example, "cSite|Lab" gives key cSite and value Lab.
                    string key = field.Split('|')[0];
                    string value = field.Split('|')[1];
                    // These fields are form housekeeping, not report parameters, so they are never
                    // stored as AlertParameters.
                    if (key.Equals("cDescription")) continue;
                    if (key.Equals("nAlertParameterSheetUID")) continue;
                    if (key.StartsWith("lookup.")) continue;    //... support for key.lookup "customdropdowns"

                    //... look for that parameter, if it's found update, else create.
                    var alertParameter = db.AlertParameters.Where(ap => (ap.nAlertParameterSheetUID ?? KnownGuids.GuidNewRecord) == nParameterSheetUID && ap.cName == key && ap.lActive != 0 && ap.lDeleted == 0).FirstOrDefault();
                    if (alertParameter != null)
                    {
                        alertParameter.cValue = value;
                        // An existing parameter is also re-pointed at the current alert, which may
                        // be null.
                        alertParameter.nAlertParameterSheetUID = nParameterSheetUID;
                        alertParameter.nAlertUID = nAlertUID;
                        alertParameter.Update(db);
                    }
                    else
                    {
                        var newParm = new AlertParameter()
                        {
                            nAlertParameterSheetUID = nParameterSheetUID,
                            nAlertUID = nAlertUID,
                            cName = key,
                            cValue = value,
                            cType = "PARAM"
                        };
                        newParm.Insert(db);
                    }
                    // store the update reason
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertParameters", "MET/TEAM");
                }

                return Json(new SimpleAjaxResult(true, nParameterSheetUID.ToEnString()));
            }
        }

        /// <summary>
        /// the post used to launch the list view. This will expect a post var with both the Guid 
        /// to the parent record (MobileDevice or Building), and the o (object) type.
        /// </summary>
        /// <returns>the append dfunctionality view with the contact list and select boxes inside.</returns>
        public ActionResult ListAll()
        {
            return View();
        }

        // cloning, creating, editing, and deleting Alerts

        public ActionResult Clone(Guid id, double utcOffset)
        {
            // The clone starts with the new-record marker, so saving it through Edit inserts a
            // fresh alert.
            Alert a = new Alert()
            {
                nAlertUID = KnownGuids.GuidNewRecord
            };
            string body;
            // The email body is copied only when GetCloneInfo reports success.
            if (AlertingHelper.GetCloneInfo(id, utcOffset, out body)) a.cEmailBody = body;

            return View("Edit", a);
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Clone(FormCollection submitted)
        {
            try
            {


                //... this will be filled in by the client side code and contains a comma delimited list of alert event uids
                //		to append to the passed alert.  NOTE: we append them so that clones from the 'Alerts' screen will only
                //		uodate the current event instead of duplicating other events that weren't selected.
                var events = submitted["AlertEventsToClone"];
                // These also hold comma-delimited UID lists filled in by the client.
                var recipients = submitted["AlertRecipientsToClone"];
                var parameters = submitted["AlertParametersToClone"];

                Alert record = new Alert();
                UpdateModel(record, submitted);


                //This logic here is skipping parameters, because I don't want a report to be scheduled,
                //if there are not parameters...check to see if I'm try to schedule a report
                //with without any parameters                
                if (record.nDataCheckUID.HasValue && String.IsNullOrWhiteSpace(record.cReportName))
                {
                    record.cReportName = String.Empty;  //defensive coding...
                }

                //... validate it
                record.Validate(ModelState);
                if (!ModelState.IsValid) return Json(new ExtValidationError(ModelState));

                // The alert is inserted first because cloned events, recipients and parameters all
                // need its new UID.
                var newId = record.Insert();

                //... check for events that need to be cloned.
                if (events.Trim().Length > 0)
                {
                    //... we need to clone these events from the db.
                    AlertingHelper.AddAlertEvents(newId, events);
                }

                //... check for recipients that need to be cloned.
                if (recipients.Trim().Length > 0)
                {
                    //... we need to clone these alert recipients from the db.
                    AlertingHelper.AddAlertRecipients(newId, recipients);
                }

                //... check for parameters that need to be cloned.
                if (parameters.Trim().Length > 0)
                {
                    //... we need to clone these alert parameters from the db.
                    AlertingHelper.AddAlertParameters(newId, record.nAlertParameterSheetUID, parameters);
                }



                // This uses plain ToString rather than ToEnString, unlike most results here,
                // because the parameters screen consumes this UID.
                if (newId.IsExistingRecord()) return Json(new SimpleAjaxResult(true, newId.ToString()));	// alert copied successfully. We return the UID to allow the parameters screen to save the values.

                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));	// Sorry, an error occurred. Please try again.
            }
            catch
            {
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));	// Sorry, an error occurred. Please try again.
            }
        }

        public ActionResult Create()
        {
            // Creation reuses Edit, with the new-record marker as the id.
            return RedirectToAction("Edit", new { id = KnownGuids.GuidNewRecord });
        }

        public ActionResult Edit(Guid id)
        {
            //... retrieve the alert it it exists, else create a 'new' copy.
            Alert alert = Alert.Retrieve(id) ?? new Alert();
            return View(alert);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult Delete(Guid id)
        {
            //... delete this record and all children.
            Alert a = Alert.Retrieve(id);
            if (a == null) return Json(new SimpleAjaxResult(false, L.__("INVALID_RECORD_MSG"))); // Invalid record.
            byte res = a.DeleteWithDependents();
            // Result 1 gets its own message before the generic handling, because it means
            // something besides the schedule, parameters and recipients still references the
            // alert.
            if (res == 1)   //delete failed, something besides the schedule, parameters, and recipients depends on this event
            {
                return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG")));    // Record can't be deleted, data is currently used by other records in the system.
            }
            return Json(Helper.ProcessDeleteResult(res));
        }

        /// <summary>
        /// function to determine if the alert email properties are set appropriatly in the system defaults before creating an alert.
        /// </summary>
        /// <returns>json function true if the system defaults report and system directory have been populated, false otehrwise</returns>
        public JsonResult VerifySystemDefaults()
        {
            // The HTML message is always built but returned only when a directory is missing.
            // Success carries empty text.
            var errors = new StringBuilder();
            errors.Append(L.__("PLEASE_CONFIGURE_FOLLOWING_SYSTEM_DEFAULTS_MSG")); // Please configure the following system defaults before configuring alerts:
            errors.Append("<br/><br/>");
            var defaultReportsDir = SystemDefault.GetValue("Reports - Default Reports directory", "");
            var defaultSystemDir = SystemDefault.GetValue("Reports - Default System directory", "");
            bool resultFlag = false;
            if (string.IsNullOrWhiteSpace(defaultReportsDir))
            {
                errors.Append("<b>");
                errors.Append(L.__("DEFAULT_REPORTS_DIRECTORY_MSG")); // Default Reports Directory
                errors.Append("</b><br/>");
                resultFlag = true;
            }
            if (string.IsNullOrWhiteSpace(defaultSystemDir))
            {
                errors.Append("<b>");
                errors.Append(L.__("DEFAULT_SYSTEM_DIRECTORY_MSG")); // Default System Directory
                errors.Append("</b><br/>");
                resultFlag = true;
            }
            errors.Append("<br/>");
            errors.Append(L.__("THIS_RECORD_WILL_BE_SAVED_MSG")); // This record will be saved, but alerts will not be able to run until these settings have been configured.
            if (resultFlag) return Json(new SimpleAjaxResult(false, errors.ToString()));
            return Json(new SimpleAjaxResult(true, string.Empty));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult Edit(Guid id, FormCollection submitted)
        {
            using (var db = new CymeToDataContext())
            {
                //load the alert
                Alert record = Alert.Retrieve(id, db) ?? new Alert();   // no id? create a new record.

                // retain the original parameter sheet if there is one
                var oldAlertParameterSheetUID = record.nAlertParameterSheetUID;
                var oldReport = record.cReportName;

                UpdateModel(record, submitted);   // we need to update the record at this point since there can be updates to the parameter sheet
                // The alert type comes from the AlertReportType field, not from model binding.
                record.cAlertType = submitted["AlertReportType"];

                //... this logic here is to skip parameters, because I don't want a report to be scheduled, if there are not parameters.  This check
                //		is to ensure we're not try to schedule a report without any parameters.
                if (record.nDataCheckUID.HasValue && string.IsNullOrWhiteSpace(record.cReportName))
                {
                    record.cReportName = string.Empty;  
                }

                // run validation on the record prior to save
                var vRecord = new Alert();  // create a temp record to run validation on the original
                // Validation runs on an Alert built only from posted values plus the id, so stored
                // values on the loaded record do not affect it.
                UpdateModel(vRecord, submitted);  // we are setting all values since there is no way we can validate such details as the parameter name or value
                vRecord.nAlertUID = id; 
                vRecord.Validate(ModelState);
                if (!ModelState.IsValid) return Json(new ExtValidationError(ModelState));
                // save the alert
                if (id.IsExistingRecord()) record.Update(db);
                else record.nAlertUID = record.Insert(db);
                // store the update reason
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Alerts", "MET/TEAM");

                //... update the parameter sheet it's the new one set, and the report name is not empty.
                if (record.nAlertParameterSheetUID.IsNewRecord())
                {
                    var paramSheetValues = db.AlertParameters.Where(ap => ap.nAlertParameterSheetUID == oldAlertParameterSheetUID && ap.lActive != 0 && ap.lDeleted == 0).ToList();

                    // delete any existing sheet values associated with the original sheet
                    foreach (var ps in paramSheetValues)
                    {
                        // This is a soft delete: the row stays, marked with lDeleted = -1, and
                        // drops out of the active, undeleted filters.
                        ps.lDeleted = -1;
                        ps.Update(db);
                        // store the update reason
                        AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertParameters", "MET/TEAM");
                    }

                    // get a list of parameters
                    var parameters = AlertingHelper.GetParameters(record.cReportName);
                    // A report without parameters gets no sheet, and the alert keeps the
                    // new-record marker as its sheet UID.
                    if (parameters.Any())
                    {
                        // add a user defined parameter sheet 
                        var aps = new AlertParameterSheet() { cDescription = L.__("USER_DEFINED_VALUE") }; // User Defined Value
                        record.nAlertParameterSheetUID = aps.Insert(db);
                        // store the update reason
                        AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertParameterSheet", "MET/TEAM");

                        // add the values for parameters found in new report
                        foreach (var p in parameters)
                        {
                            //... default the value, user can select their own value later.
                            var nAlertParam = new AlertParameter()
                            {
                                cName = p.key,
                                cValue = string.Empty,
                                nAlertParameterSheetUID = record.nAlertParameterSheetUID,
                                nAlertUID = record.nAlertUID,
                                cType = "PARAM"
                            };
                            nAlertParam.Insert(db);
                            // store the update reason
                            AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertParameters", "MET/TEAM");
                        }
                        // A second update is needed to persist the sheet UID assigned after the
                        // first save.
                        record.Update(db);
                        // store the update reason
                        AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Alerts", "MET/TEAM");
                    }
                }
                return Json(new SimpleAjaxResult(true, record.nAlertUID.ToString()));	// Alert successfully saved.
            }
        }

        // schedule, schedule events

        public ActionResult CreateSchedule(Guid nAlertUID)
        {
            return RedirectToAction("EditSchedule", new { id = KnownGuids.GuidNewRecord, nAlertUID = nAlertUID });
        }

        [HttpGet]
        public ActionResult EditSchedule(Guid id, Guid? nAlertUID)
        {
            var event_ = AlertEvent.Retrieve(id) ?? new AlertEvent
            {
                nAlertUID = nAlertUID ?? KnownGuids.GuidNewRecord
            };
            event_.tDeliveryTime = event_.tDeliveryTime;                        // this is to make sure the time sent to the UI is being converted
            return View(event_);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult EditSchedule(Guid id, FormCollection submitted)
        {
            // save the event and set the next run
            var event_ = AlertEvent.Retrieve(id) ?? new AlertEvent();
            UpdateModel(event_, submitted);
            var nUTCAdjustment = submitted["nUTCAdjustment"];
            // TryParse writes 0 on missing or bad input. The adjustment must be set before
            // UpdateNextRunTime, which runs next.
            int.TryParse(nUTCAdjustment, out event_.nUTCAdjustment);
            // The next run time is computed before saving, so the stored event already carries it.
            event_.UpdateNextRunTime();
            if (id.IsExistingRecord()) event_.Update();
            else event_.Insert();
            // store the update reason
            AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Alerts", "MET/TEAM");
            AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertEvents", "MET/TEAM");
            return Json(new SimpleAjaxResult(true, event_.nAlertEventUID.ToEnString()));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult RemoveSchedule(Guid id)
        {
            AlertEvent ae = AlertEvent.Retrieve(id);
            if (ae != null)
            {
                var result = ae.Delete();
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Alerts", "MET/TEAM");
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertEvents", "MET/TEAM");
                return Json(Helper.ProcessDeleteResult(result));
            }
            return Json(new SimpleAjaxResult(false, L.__("RECORD_COULD_NOT_BE_FOUND_MSG"))); //Record Could Not Be Found
        }

        // alert engine

        public ActionResult GetEngineConfig()
        {
            // The engine configuration is a single row under this fixed UID, used by all four
            // engine methods here. Changing it in one place means changing it in all of them.
            AlertEngineConfig aec = AlertEngineConfig.Retrieve(Guid.Parse("DA0927BA-5CC0-4BDA-9121-4B3B3E1CCFD1"));  
            return View(aec);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetEngineConfig(FormCollection submitted)
        {
            using (var db = new CymeToDataContext())
            {                              
                AlertEngineConfig record = AlertEngineConfig.Retrieve(Guid.Parse("DA0927BA-5CC0-4BDA-9121-4B3B3E1CCFD1"), db);
                UpdateModel(record, submitted);                
                record.Validate(ModelState);
                if (!ModelState.IsValid) return Json(new ExtValidationError(ModelState));
                try
                {
                    record.Update(db);
                    // store the update reason
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertEngineConfig", "MET/TEAM");
                }
                catch (Exception e)
                {
                    LogError(e);
                    return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));	// An error occurred saving the data.
                }
                return Json(new SimpleAjaxResult(true, string.Empty));
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult ChangePassword(string newPwd)
        {
            using (var db = new CymeToDataContext())
            {
                AlertEngineConfig record = AlertEngineConfig.Retrieve(Guid.Parse("DA0927BA-5CC0-4BDA-9121-4B3B3E1CCFD1"), db);
                // A null password is stored as an empty string.
                record.cEmailPassword = newPwd ?? string.Empty;
                try
                {
                    record.Update(db);

                }
                catch (Exception e)
                {
                    LogError(e);
                    return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));	// An error occurred saving the data.
                }
                return Json(new SimpleAjaxResult(true, L.__("PASSWORD_SAVED"))); // Password saved.
            }
        }
        // introduces a new level of RBAC
        public JsonResult VerifyEngineConfig()
        {
            // Users without configure rights and menu access get success, so the configuration
            // prompt is never driven by them.
            var canConfigure = NorbetraUser.CurrentUser.CanConfigure &&
                NorbetraUser.CurrentUser.HasAccess("MainMenu", "mnuAlertingEngine");
            if (!canConfigure)
                return Json(new SimpleAjaxResult(true, string.Empty));
            AlertEngineConfig record = AlertEngineConfig.Retrieve(Guid.Parse("DA0927BA-5CC0-4BDA-9121-4B3B3E1CCFD1"));
            // This is true only when the configuration was updated after the fixed cutoff in the
            // code.
            var result = record.tUpdateTime > DateTime.Parse("2022-11-05");
            return Json(new SimpleAjaxResult(result, string.Empty));
        }
    }



}
