/*
 * Serves estimates, called quotes here, in a licensed module. It refreshes the item grid, works
 * out totals with a percentage discount, applies contract pricing to an item, and handles create,
 * edit, delete and find. The edit post both inserts and updates, depending on whether the loaded
 * estimate's key is an existing record.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using bravator.Json;
using bravator.Models;
using System.Linq.Dynamic.Core;

using System.Data.Linq.Mapping;

using bravator.Helpers;
using GuidHelper;

namespace bravator.Controllers
{
    [LicensedModule(ModuleType.METTeamCommerce)]
    [Table(Name = "Estimates")]
    public class QuoteController : ControllerBase
    {

        [HttpPost, ValidateAntiForgeryToken]
		   public JsonResult RefreshEstimateItemGrid(Guid nEstimateUID)
        {

			   // Renders the "FillgrdEstimateItems" grid with the estimate key as its only
			   // argument and returns just the store data.
			   var grid = HtmlGridHelper.RenderGrid("FillgrdEstimateItems", "", null,new string[] { nEstimateUID.ToString() });
			   return Json(grid.Store.Data);
		   }

		   /// <summary>
		   /// Sums nTotal over the estimate's active, undeleted items, applies the discount
		   /// percentage to the unrounded sum, then rounds both figures to two places. For example,
		   /// items of 100 and 50.5 with a discount of 10 give a factor of 0.9, a total of 150.5
		   /// and 135.45 after the discount.
		   /// </summary>
		   [HttpPost, ValidateAntiForgeryToken]
		   public JsonResult CalculateValues(Guid nEstimateUID, double nDiscount)
		   {
			   double nTotalAfterDiscount = 0;
			   double fTotal = 0;
			   double fDiscount = 1 - (nDiscount / 100);

			   using (var db = new CymeToDataContext())
			   {
				   var estItems = db.EstimateItems.Where(ei => ei.nEstimateUID == nEstimateUID && ei.lDeleted == 0 && ei.lActive != 0).ToList();

				   foreach (var item in estItems)
				   {
					   fTotal += (double)item.nTotal.Value;
				   }

				   nTotalAfterDiscount = fTotal;
			   }

			   nTotalAfterDiscount = nTotalAfterDiscount * fDiscount;

			   nTotalAfterDiscount = Math.Round(nTotalAfterDiscount, 2);
			   fTotal = Math.Round(fTotal, 2);

			   return Json(new { nTotal = fTotal, nAfterDiscount = nTotalAfterDiscount });
		   }

	   [HttpPost, ValidateAntiForgeryToken]
	   public JsonResult GetWarningMessageForContractConversion(Guid id)
	   {
		   // A missing pricing record is replaced by a blank Pricing, so the message is formatted
		   // with that record's default price.
		   var contractPricing = Pricing.Retrieve(id);
		   if (contractPricing == null)
			   contractPricing = new Pricing();

		   return Json(new { message = string.Format(L.__("ARE_YOU_SURE_YOU_WANT_TO_UPDATE_PRICE_MSG"), contractPricing.nPrice) });
      }

	   /// <summary>
	   /// Copies the pricing's procedure default, key and price onto the item, then sets the total
	   /// to price times quantity. For example, a price of 20 and a quantity of 3 give 60. The
	   /// action returns no content.
	   /// </summary>
	   [HttpPost, ValidateAntiForgeryToken]
	   public void UpdateContractPrice(Guid nEstimateItemUID, Guid nContractPricingUID)
	   {
		   using (CymeToDataContext db = new CymeToDataContext())
		   {
			   var estimateItem = EstimateItem.Retrieve(nEstimateItemUID, db);
			   var contractPricing = Pricing.Retrieve(nContractPricingUID, db);

				estimateItem.nTypeProcedureDefaultUID = contractPricing.nTypeProcedureDefaultUID;
				estimateItem.nContractUID = contractPricing.nPricingUID;
				estimateItem.nCost = contractPricing.nPrice;
			   estimateItem.nTotal = contractPricing.nPrice * estimateItem.nQuantity;
			   estimateItem.Update(db);
		   }
	   }

        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }

        public ActionResult Create()
        {
            return View();
        }
        /// <summary>
        /// A key that is not an existing record gets the retry message. Exceptions are logged and
        /// their message is appended to the generic error text.
        /// </summary>
        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult Create(FormCollection submitted)
        {
            try
            {
                Estimate estimate = new Estimate();
                UpdateModel(estimate, submitted);
                estimate.Validate(ModelState);
                if (!ModelState.IsValid)
                {
                    return Json(new ExtValidationError(ModelState));
                }
                Guid nNewUID = estimate.Insert();
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Estimates");
					 if (nNewUID.IsExistingRecord())
						 return Json(new { success = true, id = nNewUID });
				    return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch(Exception ex)
            {
                LogError(ex);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG") + ex.Message));
            }
        }

        /// <summary>
        /// A missing estimate becomes a new one, and a new-record id gets a fresh number from
        /// Estimate.GenerateNumber.
        /// </summary>
        public ActionResult Edit(Guid id)
        {
            Estimate estimate = Estimate.Retrieve(id);

			if (estimate == null)
				estimate = new Estimate();

			if (id.IsNewRecord())
				estimate.cEstimateNumber = Estimate.GenerateNumber();

			return View(estimate);
        }

        [HttpPost, ValidateInput(false), ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            Estimate estimate = Estimate.Retrieve(id);

			if (estimate == null)
				estimate = new Estimate();

			UpdateModel(estimate, submitted);
            estimate.Validate(ModelState);

            if(!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }
            try
            {
               // The loaded or new estimate's key decides the path. Updates end in the saved
               // message, and an insert that returns an existing-record key answers with that key
               // as text.
               if (estimate.nEstimateUID.IsExistingRecord())
               {
                  estimate.Update();
                  AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Estimates");
               }
               else
               {
                  Guid nNewUID = estimate.Insert();
                  AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Estimates");
					   if (nNewUID.IsExistingRecord())
						   return Json(new SimpleAjaxResult(true, nNewUID.ToString()));
              }
            }
            catch (Exception ex)
            {
                LogError(ex);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }
				return Json(new SimpleAjaxResult(true, L.__("QUOTE_SAVED_MSG")));
        }

			[HttpPost, ValidateAntiForgeryToken]
			public ActionResult Delete(Guid id)
			{
				Estimate estimate = Estimate.Retrieve(id);
				return Json(DeleteModel(estimate, "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));
			}
			/// <summary>
			/// On a remote instance the add button is disabled and persistFindScreenOnAdd is
			/// ignored. The shared find screen then runs in the FindQuotes context.
			/// </summary>
			public ActionResult Find(bool persistFindScreenOnAdd = false)
			{
				if (NorbetraUser.CurrentUser.IsRemoteInstance())
					TempData["DisableAddButton"] = "true";
				else if (persistFindScreenOnAdd)
					TempData["PersistFindScreenOnAdd"] = "true";

				TempData["Controller"] = "Quote";
				TempData["Context"] = "FindQuotes";
				return RedirectToAction("Find", "Shared");
			}
		}
}
