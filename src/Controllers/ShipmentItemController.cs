/*
 * Serves create, edit, delete and find requests for shipment items, answering most writes with
 * JSON. Both Create actions pass Guid.Empty to Edit so that one path handles new and existing
 * records. The Edit POST loads or builds the record, binds the form, validates it, then inserts or
 * updates it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using GuidHelper;
using Fluke.Calibration.Logger;

namespace bravator.Controllers
{
	[Table(Name = "ShipmentItems")]
	public class ShipmentItemController : ControllerBase
	{

		public ActionResult Index()
		{
			return RedirectToActionPermanent("List");
		}
		public ActionResult Create(Guid nShipmentUID)
		{
			return RedirectToActionPermanent("Edit", new { id = Guid.Empty, nShipmentUID });
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public ActionResult Create(FormCollection submitted)
		{
			return Edit(Guid.Empty, submitted);
		}

		public ActionResult Edit(Guid id, Guid nShipmentUID)
		{
			// A missing record becomes a fresh ShipmentItem, and the shipment link always comes
			// from the request.
			var record = ShipmentItem.Retrieve(id) ?? new ShipmentItem();
			record.nShipmentUID = nShipmentUID;

			return View(record);
		}

		[HttpPost]
		[ValidateInput(false)]
		[ValidateAntiForgeryToken]
		public ActionResult Edit(Guid id, FormCollection submitted)
		{
			var record = ShipmentItem.Retrieve(id) ?? new ShipmentItem();
			UpdateModel(record, submitted);

			record.Validate(ModelState, null);

			// Validation errors go back as JSON rather than a view.
			if (!ModelState.IsValid)
			{
				return Json(new ExtValidationError(ModelState));
			}

			try
			{
				// Inserts return the new id as the result message; updates return a localized
				// saved message instead.
				if (GuidHandler.IsExistingRecord(id))
				{
					record.Update();
				}
				else
				{
					id = record.Insert();
					return Json(new SimpleAjaxResult(true, id.ToString()));
				}
			}
			catch (Exception e)
			{
				// Any insert or update exception is logged and reported as a failed result.
				LogError(e);
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
			}

			return Json(new SimpleAjaxResult(true, L.__("SHIPMENTITEM_SAVED_MSG")));
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public ActionResult Delete(Guid id)
		{
			var record = ShipmentItem.Retrieve(id);
			return Json(DeleteModel(record, "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));

		}

		#region /ShipmentItem/Find
		public ActionResult Find(bool persistFindScreenOnAdd = false)
		{
			if (NorbetraUser.CurrentUser.IsRemoteInstance())
			{
				// TempData carries these flags across the redirect; remote instances skip the
				// persist flag entirely.
				TempData["DisableAddButton"] = "true";
			}
			else if (persistFindScreenOnAdd)
			{
				TempData["PersistFindScreenOnAdd"] = "true";
			}
			TempData["Controller"] = "ShipmentItem";
			TempData["Context"] = "FindShipmentItems";
			return RedirectToAction("Find", "Shared");
		}
		#endregion
	}
}
