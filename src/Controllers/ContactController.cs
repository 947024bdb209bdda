/*
 * Serves contact records: find and list navigation, JSON grid rows and single records, an edit
 * form whose POST inserts or updates, and deletion. Both Create actions redirect to Edit with the
 * new-record id, so new and existing contacts go through the same binding, normalization and
 * validation steps. Edit decides between insert and update from the id. Saves and deletes answer
 * with SimpleAjaxResult JSON rather than views.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using bravator.Json;
using bravator.Helpers;
using bravator.Localization;
using bravator.Models;
using GuidHelper;

namespace bravator.Controllers
{
    /// <summary>
    /// In customer portal mode the base class refuses these actions unless an action carries its
    /// own AllowedModes entry, because this list names neither the portal nor ALL. The table name
    /// also keys the per-action Enabled lookup.
    /// </summary>
    [Table(Name = "Contacts"), AllowedModes( ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METTeamMobile, ModuleType.METCal )]
    public class ContactController : ControllerBase
    {
        public ActionResult Index() 
        {
            return RedirectToActionPermanent("List");
        }

        public JsonResult GetGridData(Guid id)
        {
            // The id is the grid's only parameter, and only the store rows are returned.
            var grid = HtmlGridHelper.RenderGrid("FillGrdFacilityContactLink", string.Empty, null, new string[] { id.ToString() });

            return Json(grid.Store.Data);
        }

        public JsonResult Retrieve(Guid id)
        {
            return Json(Contact.Retrieve(id));
        }

        public ActionResult Create() {
            return RedirectToAction( "Edit", new { id = KnownGuids.GuidNewRecord } );
        }

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult Create(FormCollection submitted) {
            // The form values travel as a route value, but the GET Edit reads only the id.
            return RedirectToAction("Edit", new { id = KnownGuids.GuidNewRecord, submitted });
        }

        public ActionResult Edit(Guid id)
        {
            // Falling back to a new Contact gives a blank form when Retrieve finds no record for
            // the id.
            var model = Contact.Retrieve(id) ?? new Contact();
            return View(model);
        }

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            var model = Contact.Retrieve(id) ?? new Contact();

            UpdateModel(model);

            using (var db = new CymeToDataContext())
            {
                // Maps the entered type through the "Addresses" dropdown keys; when no key is
                // found, the entered value is kept.
                model.cType = LocaleHelper.GetDropdownKey(db,"Addresses", "cType", model.cType) ?? model.cType;
            }

            model.Validate(ModelState, null);
            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                // An insert returns the new id as its message so the client can address the
                // record; an update falls through to the saved message.
                if (GuidHandler.IsExistingRecord(id)) //UPDATE
                {
                    model.Update();
                }
                else //INSERT
                {
                    id = model.Insert();
                    return Json(new SimpleAjaxResult(true, id.ToString()));
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new SimpleAjaxResult(true, L.__("CONTACT_SAVED_MSG")));
        }

        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult Delete(Guid id)
        {
            // Retrieve may return no record for an unknown id, in which case nothing is deleted.
            var model = Contact.Retrieve(id);
            if (model == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            var resultCode = model.Delete();
            return Json(Helper.ProcessDeleteResult(resultCode, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG"));
        }

        public ActionResult Find(bool persistFindScreenOnAdd = false) {
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
                TempData["DisableAddButton"] = "true";
            else if (persistFindScreenOnAdd)
                TempData["PersistFindScreenOnAdd"] = "true";

            TempData["Controller"] = "Contact";
            TempData["Context"] = "FindContacts";

            return RedirectToAction("Find", "Shared");
        }
    }
}
