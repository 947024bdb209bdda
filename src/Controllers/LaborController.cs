/*
 * Handles labor time entries, which may be tied to a work order (CallSheet). Create GET prefills
 * the current user, a UTC start time and zero duration. It takes the rate from the facility's
 * nRate1 when no work order is given, and otherwise from the work order. Both Create actions
 * refuse a missing work order, and they refuse a closed one unless the request has
 * isUnlockedFlag=true. Edit GET locks the screen for closed work orders, and the POST actions
 * recalculate the rate, validate, save and write an audit reason.
 */
using System;
using System.Data.Linq.Mapping;
using bravator.Json;
using bravator.Helpers;
using System.Web.Mvc;
using System.Data.Linq;
using bravator.Models;
using System.Web;
using GuidHelper;
using bravator.Localization;
using System.Threading;

namespace bravator.Controllers
{
	[Table(Name="Labor")]
    public class LaborController : ControllerBase
    {
        public string Retrieve(Guid id)
        {
			// The culture is set before ToJSON so that numbers and dates use the default culture;
			// a missing record returns null.
			Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();
			Labor l = Labor.Retrieve(id);
			if (l == null)
				return null;
            return l.ToJSON();
        }

        public ActionResult Create(Guid? CallSheetID)
        {
			Labor l = new Labor();
			l.nUserUID = NorbetraUser.CurrentUser.nUserUID;
			l.tStartTime = DateTime.UtcNow;
			l.nDuration = 0M;
			if (CallSheetID != null)
			{
				CallSheet cs = CallSheet.Retrieve(CallSheetID.Value);
				// Request.Params includes query string and form values, and only the exact string
				// "true" unlocks a closed work order.
				bool isUnlockedFlag = Request.Params["isUnlockedFlag"] == "true";

                if (cs == null)
                {
                    throw new Exception(L.__("WORK_ORDER_DOES_NOT_EXIST_MSG"));
                }
                
				if (cs.IsClosed && !isUnlockedFlag)
                {
                    throw new Exception(L.__("WORK_ORDER_IS_CLOSED_MSG"));
                }
				l.nCallSheetUID = CallSheetID;
				// The job number is copied from the work order so the entry is charged to the same
				// job.
				l.nJobNumberUID = cs.nJobNumberUID;
			}
			// With no work order the facility's nRate1 is used; otherwise the work order's rate,
			// both cast to decimal.
			l.nRate = (decimal)(
				l.nCallSheetUID == null
					? Funding.GetFacilityRate(NorbetraUser.CurrentUser.ActiveFacility, Funding.FacilityRate.nRate1)
					: Funding.GetCallSheetRate(l.nCallSheetUID.Value)
				);
			return View("Edit", l);
        }

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult Create(Guid? CallSheetID, FormCollection submitted)
        {
			try
			{
				Labor l = new Labor();
				if (CallSheetID != null)
				{
					CallSheet cs = CallSheet.Retrieve(CallSheetID.Value);
					bool isUnlockedFlag = Request.Params["isUnlockedFlag"] == "true";
					if (cs == null)
						throw new Exception(L.__("WORK_ORDER_DOES_NOT_EXIST_MSG"));
					if (cs.IsClosed && !isUnlockedFlag)
						throw new Exception(L.__("WORK_ORDER_IS_CLOSED_MSG"));
					l.nCallSheetUID = CallSheetID;
				}

				// Binding runs after nCallSheetUID is set, so a form field of the same name would
				// replace it.
				UpdateModel(l, submitted);
				// The rate is recalculated after binding so it reflects the submitted values.
				l.CalculateLaborRate();

				l.Validate(ModelState);
				if (!ModelState.IsValid)
				{
					return Json(new ExtValidationError(ModelState));
				}

				var id = l.Insert();
				AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Labor", "MET/TEAM");

				if (GuidHelper.GuidHandler.IsExistingRecord(id))
					return Json(new { success = true, id = id });
				else
					return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
			}
			catch
			{
				// Every exception, including a missing or closed work order, ends here in the same
				// generic retry message, and nothing is logged.
				return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
			}
        }

        public ActionResult Edit(Guid id)
        {
			Labor l = Labor.Retrieve(id);
			
			if(l.nCallSheetUID != null)
			{
				CallSheet cs = CallSheet.Retrieve(l.nCallSheetUID.Value);
				// A null Request counts as unlocked, so Edit run outside a web request never locks
				// the screen.
				bool isUnlockedFlag = Request == null || Request.Params["isUnlockedFlag"] == "true";
				if (cs.IsClosed && !isUnlockedFlag)
				{
					LockScreen();
				}
			}
            return View(l);
        }

        [HttpPost, ValidateInput(false), ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            var l = Labor.Retrieve(id);
            if (l == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));

            UpdateModel(l, submitted);
			l.CalculateLaborRate();
            l.Validate(ModelState);
            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                l.Update();
            }
            catch (Exception e)
            {
                LogError(e, "");
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            // The record is already saved, so an audit failure is ignored and success is still
            // returned.
            try
            {
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Labor", "MET/TEAM");
            }
            catch { }

            return Json(new SimpleAjaxResult(true, L.__("LABOR_SAVED")));
        }

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
			Labor l = Labor.Retrieve(id);
			return Json(DeleteModel(l, "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));
        }

        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
			// Only a remote instance disables the Add button here; the application mode is not
			// checked.
			if (NorbetraUser.CurrentUser.IsRemoteInstance())
                TempData["DisableAddButton"] = "true";
            else if (persistFindScreenOnAdd)
                TempData["PersistFindScreenOnAdd"] = "true";

            TempData["Controller"] = "Labor";
            TempData["Context"] = "FindLabor";
            return RedirectToAction("Find", "Shared");
        }

    }
}
