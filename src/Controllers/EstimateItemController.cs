/*
 * Handles estimate line items: creating, editing and deleting them, and preparing view models for
 * editing an item from a part or from a type. Missing ids are replaced with the new-record
 * sentinel GUID, and GuidHandler then tells new records from existing ones throughout. Save
 * actions answer with JSON, either a validation error built from ModelState or a SimpleAjaxResult.
 * GetCost computes a price either from a pricing record or from the Funding estimate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.Linq.Mapping;
using bravator.Models;
using bravator.Helpers;
using bravator.Json;
using System.Data.Linq.SqlClient;
using GuidHelper;
using System.Web.WebPages;

namespace bravator.Controllers
{
    [Table(Name = "EstimateItems")]
    public class EstimateItemController : ControllerBase
    {
        /// <summary>
        /// Requests for the index are permanently redirected to List.
        /// </summary>
        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }

        public ActionResult Create()
        {
            return View();
        }

        /// <summary>
        /// Binds the form onto a new item, validates it into ModelState and inserts it. Success is
        /// judged by the returned id: only an existing-record GUID yields success with the id, and
        /// anything else gives a generic failure. Exceptions are logged and their message is
        /// appended to the error text.
        /// </summary>
        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult Create(FormCollection submitted)
        {
            try
            {
                EstimateItem model = new EstimateItem();
                UpdateModel(model, submitted);

                model.Validate(ModelState);

                if (!ModelState.IsValid)
                {
                    return Json(new ExtValidationError(ModelState));
                }
                else
                {
                    Guid uid = model.Insert();
                    if (GuidHandler.IsExistingRecord(uid))
                        return Json(new { success = true, id = uid });
                    else
                        return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG") + ex.Message));
            }
        }

        /// <summary>
        /// Builds the edit view for an item tied to a part. Absent ids become the new-record
        /// sentinel, so a missing id loads no item and a new active one is used.
        /// </summary>
        public ActionResult EditQuotePart(Guid? id = default(Guid?), Guid? nEstimateUID = default(Guid?), Guid? nPartUID = default(Guid?))
        {
            int nQuantity = 1;
            QuotePartModel model = new QuotePartModel();

            model.Part = new Part();
            model.QuoteDefault = new EstimateItem();

            id = id ?? GuidHelper.KnownGuids.GuidNewRecord;
            nEstimateUID = nEstimateUID ?? GuidHelper.KnownGuids.GuidNewRecord;
            nPartUID = nPartUID ?? GuidHelper.KnownGuids.GuidNewRecord;

            using (var db = new CymeToDataContext())
            {
                model.QuoteDefault = Models.EstimateItem.Retrieve(id.Value, db) ?? new Models.EstimateItem() { lActive = 1};

                // The part is loaded before the defaults below, so a new item's cost takes the
                // part's item price. Without a part, the price comes from an empty Part.
                if (GuidHelper.GuidHandler.IsExistingRecord(nPartUID))
                {
                    model.Part = Models.Part.Retrieve(nPartUID.Value, db);
                    model.QuoteDefault.nPartUID = nPartUID;
                }

                // Quantity 1 and the part price are only defaults for new items; existing items
                // keep their stored values.
                if (GuidHelper.GuidHandler.IsNewRecord(model.QuoteDefault.nEstimateItemUID))
                {
                    model.QuoteDefault.nQuantity = nQuantity;
                    model.QuoteDefault.nCost = model.Part.nItemPrice;
                }

                // The estimate id is assigned to new and existing items alike, even when it is the
                // sentinel.
                model.QuoteDefault.nEstimateUID = nEstimateUID.Value;
            }

            return View(model);
        }


        /// <summary>
        /// Builds the edit view for an item tied to a type. For a new item it prefills the quantity
        /// and the default calibration procedure.
        /// </summary>
        public ActionResult EditQuoteDefault(Guid? id = default(Guid?), Guid? nFacilityUID = default(Guid?), Guid? nEstimateUID = default(Guid?), Guid? nTypeUID = default(Guid?))
        {
            int nQuantity = 1;
            QuoteDefaultModel model = new QuoteDefaultModel();
            id = id ?? GuidHelper.KnownGuids.GuidNewRecord;
            nFacilityUID = nFacilityUID ?? GuidHelper.KnownGuids.GuidNewRecord;
            nEstimateUID = nEstimateUID ?? GuidHelper.KnownGuids.GuidNewRecord;
            nTypeUID = nTypeUID ?? GuidHelper.KnownGuids.GuidNewRecord;

            model.nFacilityUID = nFacilityUID.Value;
            model.nEstimateUID = nEstimateUID.Value;

            model.Type = new vw_Type();
            model.QuoteDefault = new EstimateItem();

            using (var db = new CymeToDataContext())
            {
                model.QuoteDefault = Models.EstimateItem.Retrieve(id.Value, db) ?? new Models.EstimateItem();
                model.QuoteDefault.nEstimateUID = nEstimateUID.Value;
                if (GuidHelper.GuidHandler.IsNewRecord(id))
                    model.QuoteDefault.nQuantity = nQuantity;

                if (GuidHelper.GuidHandler.IsExistingRecord(nTypeUID))
                {
                    model.Type = Models.vw_Type.Retrieve(nTypeUID.Value);
                    // An item that already has a type keeps it; only an empty type is filled from
                    // the request.
                    model.QuoteDefault.nTypeUID = model.QuoteDefault.nTypeUID ?? nTypeUID;
                }

                if (GuidHelper.GuidHandler.IsNewRecord(id))
                {
                    // For new items, the first default procedure returned for the type and
                    // "Calibration" supplies the default-procedure id. A procedure that is already
                    // set is kept.
                    var defaultProcedure = db.spl_GetDefaultProcedure(nTypeUID, "Calibration", null).FirstOrDefault();
                    if (defaultProcedure != null)
                    {
                        model.QuoteDefault.nTypeProcedureDefaultUID = defaultProcedure.nTypeProcedureDefaultUID;
                        model.QuoteDefault.nProcedureUID = model.QuoteDefault.nProcedureUID ?? defaultProcedure.nProcedureUID;
                    }
                }
            }

            return View(model);
        }

        /// <summary>
        /// Returns the unit price and total cost for a quantity, using the estimate's date, or now,
        /// as the pricing date. With nPricingUID the price comes from that pricing record, and a
        /// missing record returns null. Otherwise Funding fills RetailNew and may set nPricingUID
        /// through its ref parameters.
        /// </summary>
        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult GetCost(Guid nTypeUID, Guid nTypeProcedureDefaultUID, Guid? nPricingUID, Guid nFacilityUID, int nQuantity, bool ISOCert, Guid? nEstimateUID = default(Guid?))
        {
            double RetailNew = 0D;
            double RetailCAL = 0D;
            double CallSheetRate = 0D;
            double Cost = 0D;

            DateTime tEstimateDate = DateTime.Now;

            using (CymeToDataContext db = new CymeToDataContext())
            {
                if (nEstimateUID.HasValue)
                {
                    var estimate = Estimate.Retrieve(nEstimateUID.Value, db);
                    if (estimate != null)
                        tEstimateDate = (estimate.tEstimateDate ?? DateTime.Now);
                }

                if (nPricingUID.HasValue)
                {
                    Models.Pricing customPrice = Models.Pricing.Retrieve(nPricingUID.Value, db);

                    if (customPrice == null)
                        return null;
                    RetailNew = (double)(double)customPrice.nPrice;
                }
                else
                {
                    CallSheetRate = Funding.GetCallSheetRate(null, nFacilityUID, NorbetraUser.CurrentUser.ActiveFacility);
                    Funding.GetEstimate(nTypeUID, nFacilityUID, NorbetraUser.CurrentUser.ActiveFacility, "Calibration", CallSheetRate, ref RetailNew, ref RetailCAL, tEstimateDate, ref nPricingUID, true, nTypeProcedureDefaultUID, ISOCert);
                }
            }

            // Total is unit price times quantity, so 12.5 x 4 gives 50. RetailCAL is filled but
            // not returned.
            Cost = RetailNew * nQuantity;

            return Json(new
                {
                    Cost = Cost,
                    UnitCost = RetailNew,
                    nPricingUID = nPricingUID
                });
        }

        /// <summary>
        /// A missing item gives the view an empty new one instead of an error.
        /// </summary>
        public ActionResult Edit(Guid id)
        {
            var estimateItem = EstimateItem.Retrieve(id);
            if (estimateItem == null) estimateItem = new EstimateItem();

            return View(estimateItem);
        }

        /// <summary>
        /// Request validation is switched off for this post, so markup in form fields reaches the
        /// binder. Existing items are updated and answer with the saved message. New ones are
        /// inserted and answer with the new id as the message text.
        /// </summary>
        [HttpPost, ValidateInput(false), ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            var estimateItem = EstimateItem.Retrieve(id) ??
            new EstimateItem();

            UpdateModel(estimateItem, submitted);

            estimateItem.Validate(ModelState);

            if (!ModelState.IsValid)
                return Json(new ExtValidationError(ModelState));
            else
            {

                try
                {
                    if (GuidHandler.IsExistingRecord(id))
                    {
                        estimateItem.Update();
                    }
                    else
                    {
                        //BEGIN hotfix to update tbl_estimateItem.cDescription with current db value
                        if (estimateItem.nTypeUID != null)
                        {
                            // New items take their description from the current type record.
                            var type = Models.Type.Retrieve(estimateItem.nTypeUID.Value);

                            estimateItem.cDescription = type.cDescription;
                        }

                        //END hotfix
                        id = estimateItem.Insert();
                        return Json(new SimpleAjaxResult(true, id.ToString()));
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex);
                    return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
                }

                return Json(new SimpleAjaxResult(true, L.__("ESTIMATEITEM_SAVED_MSG")));
            }
        }

        /// <summary>
        /// Deletion goes through DeleteModel, which is given the message key to show for records
        /// still in use.
        /// </summary>
        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            Models.EstimateItem estimateIem = Models.EstimateItem.Retrieve(id);
            return Json(DeleteModel(estimateIem, "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));
        }

        /// <summary>
        /// Sets the shared Find screen's options in TempData and redirects to it. Remote instances
        /// get the add button disabled, and the persist flag only applies otherwise.
        /// </summary>
        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
                TempData["DisableAddButton"] = "true";
            else if (persistFindScreenOnAdd)
                TempData["PersistFindScreenOnAdd"] = "true";
            TempData["Controller"] = "EstimateItem";
            TempData["Context"] = "FindEstimateItems";
            return RedirectToAction("Find", "Shared");
        }
    }
}
