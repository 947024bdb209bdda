/*
 * Handles requests that attach parts to call sheets, showing each link together with its part
 * through CallSheetPartViewModel. New links start with today's used date and quantity 1, have
 * their cost calculated, and take the parent's job number when a call sheet is given. Create, edit
 * and delete check whether the parent call sheet is closed and allow changes only when
 * isUnlockedFlag is "true"; edit and delete also treat a missing request as unlocked. Posts answer
 * with JSON and gets with the Edit view.
 */
using System;
using System.Linq.Dynamic.Core;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using System.Data.Linq.Mapping;
using GuidHelper;

namespace bravator.Controllers
{
	/// <summary>
	/// Pairs a link with the part it points to so the Edit view can show both.
	/// </summary>
	public class CallSheetPartViewModel
	{
		public CallSheetPartsLink Link { get; set; }
		public Part Part { get; set; }
	}

	[Table(Name = "CallSheetPartsLinks")]
	public class CallSheetPartsLinkController : ControllerBase
	{

		public ActionResult Create(Guid PartID, Guid? CallSheetID = null)
		{

			// Starts with the GuidNewRecord id, today's local date (not UTC) and a quantity of 1.
			var obj = new CallSheetPartsLink
			{
				nCallSheetPartLinkUID = GuidHelper.KnownGuids.GuidNewRecord,
				nPartUID = PartID,
				tUsedDate = System.DateTime.Today,
				nQuantity = 1
			};

			// Without a call sheet the link is built unattached and no closed check runs.
			if (CallSheetID != null)
			{
				var xParent = CallSheet.Retrieve((Guid)CallSheetID);
				var unlockFlag = Request.Params["isUnlockedFlag"] == "true";
				if (xParent.IsClosed && !unlockFlag)
				{
					throw new Exception(L.__("WORK_ORDER_IS_CLOSED_MSG"));
				}

				obj.nCallSheetUID = (Guid)CallSheetID;
				// The job number is copied from the parent so the link carries it before it is
				// saved.
				obj.nJobNumberUID = xParent.nJobNumberUID;
			}
			// CalculateCost runs after all defaults and parent fields above are set.
			obj.CalculateCost();
			var objPart = Part.Retrieve(PartID);
			var viewModel = new CallSheetPartViewModel
			{
				Link = obj,
				Part = objPart
			};
			return View("Edit", viewModel);
		}


		[HttpPost]
		[ValidateAntiForgeryToken]
		public ActionResult Create(Guid CallSheetID, Guid PartID, FormCollection submitted)
		{
			// Every failure here, including a missing or closed parent, is caught and turned into
			// the same generic message, with nothing logged.
			try
			{
				var obj = new CallSheetPartsLink();
				obj.nCallSheetUID = CallSheetID;
				obj.nPartUID = PartID;

				var xParent = CallSheet.Retrieve(CallSheetID);
				bool UnLockFlag = Request.Params["isUnlockedFlag"] == "true";
				if (xParent == null)
				{
					throw new Exception(L.__("WORK_ORDER_DOES_NOT_EXIST_MSG"));
				}
				if (xParent.IsClosed && !UnLockFlag)
				{
					throw new Exception(L.__("WORK_ORDER_IS_CLOSED_MSG"));
				}

				UpdateModel(obj, submitted);

				obj.Validate(ModelState);

				if (!ModelState.IsValid)
				{
					return Json(new ExtValidationError(ModelState));
				}

				// The value Insert returns is checked with IsExistingRecord before success is
				// reported with it as data.
				var OperationID = obj.Insert();

				return GuidHandler.IsExistingRecord(OperationID) ? Json(new { success = true, data = OperationID }) : Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
			}
			catch
			{
				return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
			}
		}


		/// <summary>
		/// A closed parent without unlock calls LockScreen but the view is still returned.
		/// </summary>
		public ActionResult Edit(Guid id)
		{

			var obj = CallSheetPartsLink.Retrieve(id);
			var objPart = Part.Retrieve(obj.nPartUID);
			var xParent = CallSheet.Retrieve(obj.nCallSheetUID);
			var isUnLockOverRidelocked = Request == null || Request.Params["isUnlockedFlag"] == "true";
			if (xParent.IsClosed && !isUnLockOverRidelocked)
			{
				LockScreen();
			}

			var viewModel = new CallSheetPartViewModel
			{
				Link = obj,
				Part = objPart
			};
			return View("Edit", viewModel);
		}


		[HttpPost]
		[ValidateInput(false)]
		[ValidateAntiForgeryToken]
		public ActionResult Edit(Guid id, FormCollection submitted)
		{
			// A closed parent throws here rather than returning JSON, and only Update is inside
			// the catch.
			var obj = CallSheetPartsLink.Retrieve(id);
			var xParent = CallSheet.Retrieve(obj.nCallSheetUID);
			bool isUnLockOverRidelocked = Request == null || Request.Params["isUnlockedFlag"] == "true";
			if (xParent.IsClosed && !isUnLockOverRidelocked)
			{
				throw new Exception(L.__("WORK_ORDER_IS_CLOSED_MSG"));
			}
			UpdateModel(obj, submitted);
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

			return Json(new SimpleAjaxResult(true, L.__("CALLSHEETPARTSLINK_SAVED_MSG")));
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public ActionResult Delete(Guid id)
		{
			// A missing link is reported before its parent is read; deletion is handed to
			// DeleteModel with the given message key.
			var obj = CallSheetPartsLink.Retrieve(id);
			if (obj == null)
				return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
			var isUnLockOverRidelocked = Request == null || Request.Params["isUnlockedFlag"] == "true";
			var xParent = CallSheet.Retrieve(obj.nCallSheetUID);
			if (xParent.IsClosed && !isUnLockOverRidelocked)
				return Json(new SimpleAjaxResult(false, L.__("ASSOCIATED_WORK_ORDER_CLOSED_MSG")));
			else
				return Json(DeleteModel(obj, "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));
		}

		/// <summary>
		/// Same TempData handoff as the other Find actions: remote instances get the add button
		/// disabled, others may ask to keep the find screen after an add.
		/// </summary>
		public ActionResult Find(bool persistFindScreenOnAdd = false)
		{
			if (NorbetraUser.CurrentUser.IsRemoteInstance())
				TempData["DisableAddButton"] = "true";
			else if (persistFindScreenOnAdd)
				TempData["PersistFindScreenOnAdd"] = "true";

			TempData["Controller"] = "CallSheetPartsLink";
			TempData["Context"] = "FindCallSheetPartsLink";

			return RedirectToAction("Find", "Shared");
		}
	}
}
