/*
 * Manages pricing records and is available only with the Commerce module license. The Edit view
 * gets a combined model: the pricing row, its procedure default, and the type row matching that
 * default's type. Edit's post binds and validates only the Pricing entity, then inserts or updates
 * it. GetReadonlyData returns the procedure and type fields for a chosen procedure default, for
 * display next to the pricing.
 */
namespace bravator.Controllers
{
    using System;
    using System.Linq;
    using System.Web.Mvc;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;
    using System.Web;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.DirectoryServices;
    using bravator.Helpers;
    using bravator.Models;
    using Fluke.Calibration.Logger;
    using bravator.Json;

    [Table(Name = "Pricing")]
    [LicensedModule(ModuleType.METTeamCommerce)]
    public class PricingController : ControllerBase
    {
        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }
        public ActionResult Create()
        {
            return RedirectToAction("Edit", new { id = GuidHelper.KnownGuids.GuidNewRecord });
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(FormCollection submitted)
        {
            // Copies the form collection's keys (but the anti-forgery token) into the route values,
            // so they become the Edit route values; without a posted id Edit opens a new record.
            var values = new RouteValueDictionary(submitted.AllKeys.Where(k => k != "__RequestVerificationToken").ToDictionary(k => k, k => (object)submitted[k]));
            if (!values.ContainsKey("id")) values["id"] = GuidHelper.KnownGuids.GuidNewRecord;
            return RedirectToAction("Edit", values);
        }
        public ActionResult Edit(Guid id)
        {
            // The data context is used only to query the vw_Types view.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                PricingModel model = new PricingModel();

                // Each lookup is keyed from the previous one, and each falls back to a new empty
                // object. The view therefore always gets three non-null parts, even for a new
                // pricing.
                model.pri = Pricing.Retrieve(id) ?? new Pricing();
                model.tpd = TypeProcedureDefault.Retrieve(model.pri.nTypeProcedureDefaultUID) ?? new TypeProcedureDefault();
                model.typ = (from typ in db.vw_Types where typ.nTyTypeUID == model.tpd.nTypeUID select typ).FirstOrDefault() ?? new vw_Type();

                return View(model);
            }
        }
        [HttpPost]
        [ValidateInput(false)]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            // A missing pricing becomes a new Pricing, which the form then fills in.
            Pricing model = Pricing.Retrieve(id) ?? new Pricing();
            // Update model properties from post
            UpdateModel(model, submitted);

            // Validate the model
            model.Validate(ModelState);
            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                // The choice between update and insert uses the model's UID after form binding,
                // not the route id.
                if (GuidHelper.GuidHandler.IsExistingRecord(model.nPricingUID))
                {
                    model.Update();
                }
                else
                {
                    model.Insert();

                    // An insert returns the new pricing UID as the message. An update falls
                    // through to the localized saved message at the end.
                    return Json(new SimpleAjaxResult(true, string.Format("{0}", model.nPricingUID)));
                }
            }
            catch (Exception ex)
            {
                LogError(ex, "");

                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }


            return Json(new SimpleAjaxResult(true, L.__("PRICING_SAVED_MSG")));
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            Pricing item = Pricing.Retrieve(id);
            return Json(DeleteModel(item, "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetReadonlyData(Guid nTypeProcedureDefaultUID)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                TypeProcedureDefault tpd = TypeProcedureDefault.Retrieve(nTypeProcedureDefaultUID);
                // The type row falls back to an empty vw_Type, so its fields are returned as
                // defaults when no type matches.
                vw_Type typ = (from t in db.vw_Types where t.nTyTypeUID == tpd.nTypeUID select t).FirstOrDefault() ?? new vw_Type();

                return Json(new
                {
                    cProcedureName = tpd.cProcedureName,
                    nTypeProcedureDefaultUID = nTypeProcedureDefaultUID,
                    nStandardPrice = tpd.nStandardPrice,
                    nTypeUID = tpd.nTypeUID,
                    cTyDescription = typ.cTyDescription,
                    nTyManufacturerUID = typ.nTyManufacturerUID,
                    cTyModelNumber = typ.cTyModelNumber
                });

            }

        }

        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
                 TempData["DisableAddButton"] = "true";
            else if (persistFindScreenOnAdd)
                TempData["PersistFindScreenOnAdd"] = "true";
            // Same TempData hand-off to the shared Find action as the other controllers, here
            // using the pricing grid context.
            TempData["Controller"] = "Pricing";
            TempData["Context"] = "FindPricings";
            return RedirectToAction("Find", "Shared");
        }
    }
}
