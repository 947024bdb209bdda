/*
 * Handles links between a facility and a job, with page views for create and edit and JSON results
 * for saving, deleting and default handling. Create binds, validates and checks for an existing
 * identical link before inserting. Edit binds onto the stored record and updates it. SetDefault
 * cleans up other defaults through FacilityJobLinkHelper before marking a link as default.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Web;
using System.Web.Mvc;

using bravator.Models;
using bravator.Helpers;
using bravator.Json;

namespace bravator.Controllers
{
	[Table(Name="FacilityJobLinks")]
	public class FacilityJobLinkController : ControllerBase
	{
		public ActionResult Index()
		{
			return RedirectToActionPermanent("List");
		}

		public ActionResult Create(System.Guid nJobNumberUID)
		{
			FacilityJobLink model = new FacilityJobLink();
			model.nJobNumberUID = nJobNumberUID;
			// The new link is prefilled with the job from the request and the current user's
			// active facility as its working facility.
			model.nWorkingFacilityUID = NorbetraUser.CurrentUser.ActiveFacility;
			return View(model);
		}

		[HttpPost, ValidateAntiForgeryToken]
		public ActionResult Create(FormCollection submitted)
		{
			try
			{
				FacilityJobLink model = new FacilityJobLink();
				UpdateModel(model, submitted);
				model.Validate(ModelState);
				if (!ModelState.IsValid)
				{
					return Json(new ExtValidationError(ModelState));
				}

				// The duplicate check runs only after field validation passes. It is reported as a
				// general validation error, in the same JSON shape as field errors.
				if(FacilityJobLinkHelper.FacilityJobLinkAlreadyExists(model))
				{
					ModelState.AddModelError("GENERAL_VALIDATION_ERROR", L.__("FACILITY_JOB_LINK_ALREADY_EXISTS"));
					return Json(new ExtValidationError(ModelState));
				}
	
				Guid nNewRecord = model.Insert();
				if (GuidHelper.GuidHandler.IsExistingRecord(nNewRecord))
					return Json(new { success = true, id = nNewRecord });
				else
					return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
			}
			catch (Exception exc)
			{
				LogError(exc);
				// The failure message has the exception's Message text appended to it.
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG") + exc.Message));
			}
		}

		public ActionResult Edit(Guid id)
		{
			FacilityJobLink model = Models.FacilityJobLink.Retrieve(id);
			return View(model);
		}

		[HttpPost, ValidateInput(false), ValidateAntiForgeryToken]
		public ActionResult Edit(Guid id, FormCollection submitted)
		{
			FacilityJobLink model = Models.FacilityJobLink.Retrieve(id);
			if (model == null)
				return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
			UpdateModel(model, submitted);
			model.Validate(ModelState);
			if (!ModelState.IsValid)
			{
				return Json(new ExtValidationError(ModelState));
			}
			else
			{
				try
				{
					model.Update();
				}
				catch (Exception exc)
				{
					LogError(exc);
					return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
				}

				return Json(new SimpleAjaxResult(true, L.__("FACILITYJOBLINK_SAVED_MSG")));
			}
		}

		/// <summary>
		/// Deletes record by ID
		/// </summary>
		[HttpPost, ValidateAntiForgeryToken]
		public ActionResult Delete(Guid id)
		{
			FacilityJobLink model = Models.FacilityJobLink.Retrieve(id);
			// DeleteModel receives whatever Retrieve returned, including null for an unknown id.
			return Json(DeleteModel(model, "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));
		}
		
		/// <summary>
		/// Check if given facility has default setting in any link
		/// </summary>
		/// <returns>Json [true|false]</returns>
		[HttpPost, ValidateAntiForgeryToken]
		public JsonResult HasDefault(Guid nFacilityJobLinkUID)
		{
			// success is always false here. The answer is carried in the message as "True" or
			// "False" from bool.ToString.
			return Json(new SimpleAjaxResult(false,
				FacilityJobLinkHelper.HasDefault(nFacilityJobLinkUID).ToString()));
		}

		/// <summary>
		/// Shortcut procedure to set default value in a specific link
		/// </summary>
		[HttpPost, ValidateAntiForgeryToken]
		public void SetDefault(Guid nFacilityJobLinkUID, int lDefault)
		{
			// An unknown UID does nothing, and the void action returns an empty response either
			// way. A nonzero lDefault first runs the cleanup on this link. Zero just clears this
			// link's flag.
			FacilityJobLink link = FacilityJobLink.Retrieve(nFacilityJobLinkUID);
			if(link != null)
			{
				if(lDefault != 0)
					FacilityJobLinkHelper.FacilityJobLinkDefaultsCleanup(link);
				link.lDefault = lDefault;
				link.Update();
			}
		}
		
		public ActionResult Find(bool persistFindScreenOnAdd = false)
		{
			var currentUser = bravator.Models.NorbetraUser.CurrentUser;

			// The remote-instance check takes precedence over persistFindScreenOnAdd, as in the
			// facility Find action. The flags are read by Shared/Find.
			if (currentUser.IsRemoteInstance())
				TempData["DisableAddButton"] = "true";
			else if (persistFindScreenOnAdd)
				TempData["PersistFindScreenOnAdd"] = "true";

			TempData["Controller"] = "FacilityJobLink";
			TempData["Context"] = "FindFacilityJobLink";
		    return RedirectToAction("Find","Shared");
		}
	}
}
