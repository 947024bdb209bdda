/*
 * MVC controller for the service records attached to an asset. The GET actions build an
 * AssetServiceViewModel and render the shared "Edit" view for both new and existing records. The
 * POST actions bind the form onto the model, turn the submitted service name into a service type
 * id, and convert the interval unit through LocaleHelper.GetDropdownKey. They then validate and
 * save, and reply with JSON for the client script.
 */
using System;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using GuidHelper;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;

namespace bravator.Controllers
{
    [Table(Name = "AssetServices")]
    public class AssetServiceController : ControllerBase
    {

        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }

        /// <summary>
        /// The new record is not saved here; it only pre-fills the form with its owning asset and a
        /// blank service type.
        /// </summary>
        public ActionResult Create(Guid AssetUID)
        {

            var asset = Asset.Retrieve(AssetUID);
            if (asset == null) throw new Exception(L.__("ASSET_DOES_NOT_EXIST_MSG"));

            var am = new AssetService();
            am.nAssetUID = AssetUID;
            am.lActive = -1;

            var viewModel = new AssetServiceViewModel
            {
                Asset = asset,
                AssetService = am,
                ServiceType = new ServiceType()
            };

            return View("Edit", viewModel);
        }



        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult Create(Guid AssetUID, FormCollection submitted)
        {


            try
            {
                var asset = Asset.Retrieve(AssetUID);
                if (asset == null) throw new Exception(L.__("ASSET_DOES_NOT_EXIST_MSG"));


                var am = new AssetService();
                UpdateModel(am, submitted);

                using (var db = new CymeToDataContext())
                {
                    // If the submitted unit has a key in the "CallSheets"/"cIntervalUOM" dropdown,
                    // that key is stored; if the lookup returns null, the ?? keeps the value
                    // exactly as submitted.
                    am.cIntervalUOM = LocaleHelper.GetDropdownKey(db, "CallSheets", "cIntervalUOM", am.cIntervalUOM) ?? am.cIntervalUOM;
                }

                // The route value is assigned after UpdateModel so that a form field cannot
                // override which asset the record belongs to.
                am.nAssetUID = AssetUID;

					  try
					  {
						  // When no service type has the submitted name, FirstOrDefault yields
						  // null and reading nServiceTypeUID throws, so the catch below returns a
						  // bare validation error instead of saving.
						  var serviceType = ServiceType.GetList(false).FirstOrDefault(x => x.cServiceName == submitted["cServiceName"]);
						  am.nServiceTypeUID = serviceType.nServiceTypeUID;
					  }
					  catch (Exception ex)
					  {
							LogError(ex);
							return Json(new ExtValidationError());
						}

					  am.Validate(ModelState);
                if (!ModelState.IsValid)
                    return Json(new ExtValidationError(ModelState));

					  var id = am.Insert();
					  // Success, with the new id, is reported only when GuidHandler accepts the id
					  // returned by Insert; otherwise a generic retry message is sent.
					  if(GuidHandler.IsExistingRecord(id))
							return Json(new SimpleAjaxResult<bool, Guid>(true, id));
					  return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
				 }
            catch (Exception ex)
            {
					 LogError(ex);
                // The exception text is appended to the localized message and shown to the user.
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG") + ex.Message));
            }
        }

        public ActionResult Edit(Guid id)
        {
            var assetService = AssetService.Retrieve(id);
            if (assetService == null) throw new Exception(L.__("INVALID_ID"));

            // Asset and service type are looked up from the stored record's ids, not from the
            // request.
            var asset = Asset.Retrieve(assetService.nAssetUID);
            var servicetype = ServiceType.Retrieve(assetService.nServiceTypeUID);

            var viewModel = new AssetServiceViewModel
            {
                AssetService = assetService,
                Asset = asset,
					 ServiceType = servicetype
            };

            return View("Edit", viewModel);
        }




        [HttpPost, ValidateInput(false), ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            var assetService = AssetService.Retrieve(id);
            if (assetService == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));

				try
				{
						// Same name-to-id lookup as in Create, but the id is written back into the
						// form collection so that the following UpdateModel binds it along with
						// the other fields; the lookup must therefore run first.
						var serviceType = ServiceType.GetList(false).FirstOrDefault(x => x.cServiceName == submitted["cServiceName"]);
						submitted["nServiceTypeUID"] = serviceType.nServiceTypeUID.ToString();
				}
				catch (Exception ex)
				{
						LogError(ex);
						return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
				}

			UpdateModel(assetService, submitted);

            using (var db = new CymeToDataContext())
            {
                assetService.cIntervalUOM = LocaleHelper.GetDropdownKey(db, "CallSheets", "cIntervalUOM", assetService.cIntervalUOM) ?? assetService.cIntervalUOM;
            }

            // Validation runs after the unit conversion, so it checks the stored key rather than
            // the raw form value.
            assetService.Validate(ModelState);
            if (!ModelState.IsValid)
                return Json(new ExtValidationError(ModelState));

				try
                {
                    assetService.Update();
                    return Json(new SimpleAjaxResult(true, L.__("ASSETSERVICE_SAVED_MSG")));
                }
                catch (Exception ex)
                {
						 LogError(ex);
						 return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
                }
        }

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            //// JSON request
            var assetService = AssetService.Retrieve(id);

            // The message key is what DeleteModel reports when the record cannot be removed
            // because other records use it.
            var result = DeleteModel(assetService, "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG");

            return Json(result);
        }

        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // Remote instances always get the Add button disabled, and the persistFindScreenOnAdd
            // flag is then ignored.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
                TempData["DisableAddButton"] = "true";
            else if (persistFindScreenOnAdd)
                TempData["PersistFindScreenOnAdd"] = "true";

            // The shared Find action reads these TempData entries to know which controller and
            // search context to use.
            TempData["Controller"] = "AssetService";
            TempData["Context"] = "FindAssetServices";

            return RedirectToAction("Find", "Shared");
        }

    }

    public class AssetServiceViewModel
    {
        public Asset Asset { get; set; }
        public AssetService AssetService { get; set; }

		  public ServiceType ServiceType { get; set; }
	 }
}
