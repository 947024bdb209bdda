/*
 * Manages shipments and the items on them. Assets to ship can be gathered across requests in the
 * "ShipmentAssets" session list: CreateShipmentAssetStore clears it, AddShipmentAsset appends to
 * it, and BatchAddAssets falls back to it when no list is posted, turning each asset into a
 * ShipmentItem copied from the asset. Create and Edit map cShipMode through the Facilities
 * cDivision dropdown key, validate into ModelState, then insert or update, and the GET Edit
 * pre-fills new shipments with the user's facility, the current time and a generated number.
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

namespace bravator.Controllers
{
	[Table(Name = "Shipments")]
	public class ShipmentController : ControllerBase
	{
		#region /Shipment/Unlock
		[HttpPost]
		[ValidateAntiForgeryToken]
		public JsonResult Unlock(Guid id)
		{
			var record = Shipment.Retrieve(id);
			if (record != null)
			{
				// Unlocking clears the shipped flag and saves; a missing shipment gets a failure
				// reply.
				record.lShipped = 0;
				record.Update();
				return Json(new SimpleAjaxResult(true, ""));
			}
			return Json(new SimpleAjaxResult(false, L.__("COULD_NOT_LOCATED_SHIPMENT_RECORD_MSG")));
		}
		#endregion

		#region /Shipment/BatchAddAssets
		[HttpPost]
		[ValidateAntiForgeryToken]
		public JsonResult BatchAddAssets(List<Guid> assets, Guid nShipmentUID, Guid? nHandHeldShipmentUID = null)
		{
			nHandHeldShipmentUID = nHandHeldShipmentUID.GetValueOrDefault(GuidHelper.KnownGuids.GuidNewRecord);
			if (assets == null)
			{
				// Without a posted list, the assets gathered by AddShipmentAsset in session are
				// used.
				assets = (List<Guid>)Session["ShipmentAssets"];
			}

			using (CymeToDataContext dataContext = new CymeToDataContext())
			{
				foreach (Guid g in assets)
				{
					// Assets already on the shipment are skipped, so repeating a batch adds no
					// second item for them.
					if (ShipmentHelper.AlreadyHasAsset(g, nShipmentUID))
						continue;

					// All asset lookups in the batch share this one data context.
					var record = Asset.Retrieve(g, dataContext);
					var si = new ShipmentItem();
					si.nShipmentUID = nShipmentUID;
					si.cNomenclature = record.cDescription;
					si.cModelNumber = record.cModelNumber;
					si.cSerialNumber = record.cSerialNumber;
					si.cBarcode = record.cBarcode;
					si.cNSN = record.cStockNumber;
					// A null quantity counts as 1 and a null cost as 0; the total is their
					// product, so 3 at 12.50 gives 37.50.
					si.nQuantity = record.nQuantity.GetValueOrDefault(1);
					si.cSupplyAction = record.cDisposition;
					si.nUnitPrice = record.nItemCost.GetValueOrDefault();
					si.nAssetUID = record.nAssetUID;
					si.nTotalCost = record.nQuantity.GetValueOrDefault(1) * record.nItemCost.GetValueOrDefault();
					si.Insert();
				}
			}

			return Json(new SimpleAjaxResult(true, L.__("SUCCESS")));
		}
		#endregion

		#region /Shipment/GetGridData
		[HttpPost]
		[ValidateAntiForgeryToken]
		public JsonResult GetGridData(Guid id)
		{
			// The new-record id gives a null result instead of running the grid query.
			if (id.IsNewRecord()) return null;
			// The shipment id is the replacement value for the FillgrdShipmentItems grid query.
			var gridData = HtmlGridHelper.RenderGrid("FillgrdShipmentItems", strReplace: new[] { id.ToString() });
			return Json(gridData.Store.Data);
		}
		#endregion

		#region /Shipment/Index
		public ActionResult Index()
		{
			return RedirectToActionPermanent("List");
		}
		#endregion

		#region /Shipment/Create
		public ActionResult Create()
		{
			return RedirectToAction("Edit", new { id = GuidHelper.KnownGuids.GuidNewRecord });
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public ActionResult Create(FormCollection submitted)
		{
			try
			{
				var record = new Shipment();
				UpdateModel(record, submitted);
				using (CymeToDataContext context = new CymeToDataContext())
				{
					// A matching dropdown key replaces the submitted ship mode; otherwise the
					// submitted text is kept.
					record.cShipMode = context.GetDropdownKey("Facilities", "cDivision", record.cShipMode) ?? record.cShipMode;
				}
				record.Validate(ModelState, null);
				if (!ModelState.IsValid)
				{
					return Json(new ExtValidationError(ModelState));
				}

				var nNewShipment = record.Insert();

				// The returned UID is checked, and one that isn't an existing record gives a
				// failure reply instead of an id.
				if (nNewShipment.IsExistingRecord())
					return Json(new { success = true, id = nNewShipment }); // Return Shipment UID

				return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));

			}
			catch (Exception e)
			{
				LogError(e);
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG") + e.Message));
			}
		}
		#endregion

		#region /Shipment/Edit
		public ActionResult Edit(Guid id)
		{
			var record = Shipment.Retrieve(id) ?? new Shipment();
			// New shipments start with the current user's active facility as nFromUID, the current
			// time and a freshly generated requisition number.
			if (GuidHandler.IsNewRecord(id))
			{
				record.nFromUID = NorbetraUser.CurrentUser.ActiveFacility;
				record.tRequisitionDate = DateTime.Now;
				record.cRequisitionNumber = record.GenerateShipmentNumber();
			}
			return View(record);
		}

		[HttpPost]
		[ValidateInput(false)]
		[ValidateAntiForgeryToken]
		public ActionResult Edit(Guid id, FormCollection submitted)
		{
			// Unlike the service type editor, this POST handles new records itself: an unknown id
			// falls back to a new Shipment that is inserted below.
			var record = Shipment.Retrieve(id) ?? new Shipment();
			UpdateModel(record, submitted);
			using (CymeToDataContext dc = new CymeToDataContext())
			{
				record.cShipMode = dc.GetDropdownKey("Facilities", "cDivision", record.cShipMode) ?? record.cShipMode;
			}

			record.Validate(ModelState, null);

			if (!ModelState.IsValid)
			{
				return Json(new ExtValidationError(ModelState));
			}

			try
			{
				if (GuidHandler.IsExistingRecord(id))
				{
					record.Update();
				}
				else
				{
					// Insert gives back the new UID, and the reply carries it only when it is an
					// existing record.
					id = record.Insert();
					if(GuidHandler.IsExistingRecord(id))
                        return Json(new SimpleAjaxResult(true, id.ToString())); // Return Shipment UID
					return Json(new SimpleAjaxResult(false, L.__("FAILED_CREATE_SHIPMENT_MSG")));
				}
			}
			catch (Exception e)
			{
				LogError(e);
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
			}

			return Json(new SimpleAjaxResult(true, L.__("SHIPMENT_SAVED_MSG")));
		}
		#endregion

		#region /Shipment/Delete/{id}
		[HttpPost]
		[ValidateAntiForgeryToken]
		public ActionResult Delete(Guid id)
		{
			var record = Shipment.Retrieve(id);
			// DeleteModel receives the retrieved record even when it is null and builds the JSON
			// reply from it.
			return Json(DeleteModel(record, "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));
		}
		#endregion

		#region /Shipment/Find
		public ActionResult Find(bool persistFindScreenOnAdd = false)
		{
			if (NorbetraUser.CurrentUser.IsRemoteInstance())
			{
				TempData["DisableAddButton"] = "true";
			}
			else if (persistFindScreenOnAdd)
			{
				TempData["PersistFindScreenOnAdd"] = "true";
			}
			// These values are read by Shared Find after the redirect.
			TempData["Controller"] = "Shipment";
			TempData["Context"] = "FindShipments";

			return RedirectToAction("Find", "Shared");
		}
		#endregion

		#region /Shipment/AddShipmentAsset
		public void AddShipmentAsset(Guid nAssetUID)
		{
			// The list is created on first use and stored back after each append.
			var assets = (List<Guid>)Session["ShipmentAssets"];
			if (assets == null)
				assets = new List<Guid>();
			assets.Add(nAssetUID);
			Session["ShipmentAssets"] = assets;
		}
		#endregion

		#region /Shipment/CreateShipmentAssetStore
		public void CreateShipmentAssetStore()
		{
			// Clearing the store makes the next batch start from an empty list.
			Session["ShipmentAssets"] = null;
		}
		#endregion
	}
}
