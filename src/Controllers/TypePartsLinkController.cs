/*
 * Creates, edits and deletes the records that link a part to a type with a quantity. GET actions
 * pair the link with its part in a TypePartsLinkViewModel for the "Edit" view. POST actions bind
 * the form, validate, write the link and then record an audit reason for the "TypePartsLink"
 * table, answering with JSON.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;
using System.Web.Mvc; 
using bravator.Models;
using bravator.Helpers;

using System.Dynamic;
using GuidHelper;
using Newtonsoft.Json.Linq;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace bravator.Controllers
{
    /// <summary>
    /// Carries the link together with its Part, so the view can show part details beside the
    /// editable link fields.
    /// </summary>
    public class TypePartsLinkViewModel
    {
        public TypePartsLink Link { get; set; }
        public Part Part { get; set; }
    }

    [Table(Name="TypePartsLink")]
    public class TypePartsLinkController : ControllerBase
    {
        public ActionResult Create(Guid partUID, Guid typeUID)
        {
            Models.TypePartsLink link = new Models.TypePartsLink();

            // The new-record placeholder id and a quantity of 1 are defaults for the form. Nothing
            // is stored until the form is posted.
            link.nTypePartLinkUID = GuidHelper.KnownGuids.GuidNewRecord;
            link.nPartUID = partUID;
            link.nQuantity = 1;
            link.nTypeUID = typeUID;

            // The part is loaded only for display in the view model.
            Part part = Part.Retrieve(partUID);

            TypePartsLinkViewModel viewModel = new TypePartsLinkViewModel();
            viewModel.Link = link;
            viewModel.Part = part;

            return View("Edit", viewModel);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(Guid typeUID, Guid partUID, FormCollection submitted)
        {
            try
            {
                // The type and part ids are set before UpdateModel, so form fields with the same
                // names would overwrite them.
                TypePartsLink newLink = new TypePartsLink();
                newLink.nTypeUID = typeUID;
                newLink.nPartUID = partUID;
                UpdateModel(newLink, submitted);

                newLink.Validate(ModelState);

                if (!ModelState.IsValid)
                {
                    return Json(new Json.ExtValidationError(ModelState));
                }

                // Success is decided by testing the returned id with IsExistingRecord, after the
                // audit reason has been written.
                Guid newID = newLink.Insert();

                Models.AuditModel.UpdateReason("null", Models.NorbetraUser.CurrentUser.nUserUID, "TypePartsLink");
                if (GuidHelper.GuidHandler.IsExistingRecord(newID))
                    return Json(new { success = true, Id = newID });
                else
                    return Json(new Json.SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch
            {
                // Any exception, including one from binding or validation, gets the generic retry
                // message and is not logged.
                return Json(new Json.SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
        }

        /// <summary>
        /// The part shown is the one the stored link refers to.
        /// </summary>
        public ActionResult Edit(Guid id)
        {
            Models.TypePartsLink link = Models.TypePartsLink.Retrieve(id);
            Part part = Part.Retrieve(link.nPartUID);
            TypePartsLinkViewModel viewModel = new TypePartsLinkViewModel();
            viewModel.Link = link;
            viewModel.Part = part;
            return View("Edit", viewModel);
        }


        /// <summary>
        /// ValidateInput(false) lets posted values that contain markup reach binding without
        /// request validation rejecting them.
        /// </summary>
        [HttpPost]
        [ValidateInput(false)]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            Models.TypePartsLink model = Models.TypePartsLink.Retrieve(id);
            if (model == null)
                return Json(new Json.SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            UpdateModel(model, submitted);
            model.Validate(ModelState);
            if (!ModelState.IsValid) { return Json(new Json.ExtValidationError(ModelState)); }

            try
            {
                model.Update();
                // The audit reason is written only after Update succeeds.
                Models.AuditModel.UpdateReason("null", Models.NorbetraUser.CurrentUser.nUserUID, "TypePartsLink");
            }
            catch (Exception e)
            {
                LogError(e);
                return Json(new Json.SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new Json.SimpleAjaxResult(true, L.__("TypePartsLink_SAVED_MSG")));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            Models.TypePartsLink model = Models.TypePartsLink.Retrieve(id);
            if (model == null)
                return Json(new Json.SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            // The record is deleted once; the JSON reply reflects that call, and the audit reason
            // is written no matter what.
            byte result = model.Delete();
            Models.AuditModel.UpdateReason("null", Models.NorbetraUser.CurrentUser.nUserUID, "TypePartsLink");

            // ProcessDeleteResult turns the delete's byte code into the JSON result, using the
            // given message key when other records block the deletion.
            return Json(Helper.ProcessDeleteResult(result, "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));
        }
    }
}
