/*
 * Maintains the default procedures assigned to a type. Create sends the browser to Edit with the
 * new-record placeholder id, and the Edit POST branches on that placeholder. New rows get the next
 * display order among the type's active rows and are inserted, while existing rows are loaded,
 * rebound and updated through the same data context. Every save path converts three dropdown
 * values to stored keys before validation. Small JSON actions return a default's procedure id or
 * cert format, and IsProcDir decides from the template file's extension whether a default is a
 * procedure directive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;
using System.Web.Mvc;
using bravator.Models;
using bravator.Helpers;

using System.Dynamic;
using GuidHelper;
using Fluke.Calibration.Logger;
using Newtonsoft.Json.Linq;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace bravator.Controllers
{
    [Table(Name = "TypeProcedureDefaults")]
    public class TypeProcedureDefaultController : ControllerBase
    {
        public JsonResult Retrieve(Guid id)
        {
            Models.TypeProcedureDefault typeProcedureDefault = Models.TypeProcedureDefault.Retrieve(id);
            // A missing record is logged and thrown with the route appended to the message, not
            // answered with an empty object.
            if (typeProcedureDefault == null) throw MTLogger.LogAndThrow(L.__("ERROR_INVALID_NTYPEPROCEDUREDEFAULTUID_IN_THE_RETRIEVE_METHOD" ) + " /TypeProcedureDefault/Retrieve", null);
            return Json(typeProcedureDefault);
        }

        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }

        /// <summary>
        /// A type id is required because the form binds the new default to that type. Without one,
        /// a plain exception is thrown.
        /// </summary>
        public ActionResult Create(Guid? nTypeUID)
        {
            if (!nTypeUID.HasValue) throw new Exception("Note to the Developer: Please specify a TypeUID when creating a new object to initially bind the associatation. These objects can't exist without this definition anyway.");

            // Edit receives the placeholder id, finds no record, and builds an unsaved model
            // preset to this type.
            return RedirectToAction("Edit", "TypeProcedureDefault", new { id = GuidHelper.KnownGuids.GuidNewRecord, nTypeUID = nTypeUID });
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult Create(FormCollection submitted)
        {
            try
            {
                // Follows the same steps as the new-record branch of the Edit POST, except that
                // nOrder is not computed here and the insert uses its own context.
                Models.TypeProcedureDefault newModel = new Models.TypeProcedureDefault();
                UpdateModel(newModel, submitted);

                using (var db = new Models.CymeToDataContext())
                {
                    newModel.cStandardTimeType = (Helpers.LocaleHelper.GetDropdownKey(db, "TypeProcedureDefaults", "cStandardTimeType", newModel.cStandardTimeType) ?? newModel.cStandardTimeType);
                    newModel.cCertFormat = (Helpers.LocaleHelper.GetDropdownKey(db, "CallSheets", "cCertFormat", newModel.cCertFormat) ?? newModel.cCertFormat);
                    newModel.cIntervalUOM = (Helpers.LocaleHelper.GetDropdownKey(db, "CallSheets", "cIntervalUOM", newModel.cIntervalUOM) ?? newModel.cIntervalUOM);
                }

                newModel.Validate(ModelState);
                if (!ModelState.IsValid)
                    return Json(new Json.ExtValidationError(ModelState));

                Guid newID = newModel.Insert();
                Models.AuditModel.UpdateReason("null", Models.NorbetraUser.CurrentUser.nUserUID, "TypeProcedureDefaults");
                // The new id goes back as the message text of a successful SimpleAjaxResult.
                if (GuidHelper.GuidHandler.IsExistingRecord(newID))
                    return Json(new Json.SimpleAjaxResult(true, newID.ToString()));
                else
                    return Json(new Json.SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch
            {
                // Any exception gets the generic retry message and is not logged.
                return Json(new Json.SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
        }

        public ActionResult Edit(Guid id, Guid? nTypeUID)
        {
            // An unknown id, including the placeholder, yields a blank default with zero standard
            // price and time.
            Models.TypeProcedureDefault model = Models.TypeProcedureDefault.Retrieve(id);
            //Create the model if it doesn't exist (but do not insert it)
            if (model == null)
            {
                model = new Models.TypeProcedureDefault();
                model.nStandardPrice = 0;
                model.nStandardTime = 0;
            }

            //Preload the UID if we can
            TypeProcedureDefault viewModel = model;
            if (nTypeUID.HasValue)
            {
                // A supplied nTypeUID overrides the loaded record's type. viewModel refers to the
                // same object as model, so the change applies to both.
                viewModel.nTypeUID = nTypeUID.Value;
            }
            
            
            return View(viewModel);
        }

        [HttpPost]
        [ValidateInput(false)]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Guid? id, FormCollection submitted)
        {
            using (var db = new Models.CymeToDataContext())
            {
                // Both branches run the dropdown-key conversion and Validate, as Create does.
                if (GuidHelper.GuidHandler.IsNewRecord(id))
                {
                    // New-record branch, used when the posted id is the placeholder.
                    Models.TypeProcedureDefault newModel = new Models.TypeProcedureDefault();
                    UpdateModel(newModel, submitted);

                    newModel.cStandardTimeType = (Helpers.LocaleHelper.GetDropdownKey(db, "TypeProcedureDefaults", "cStandardTimeType", newModel.cStandardTimeType) ?? newModel.cStandardTimeType);
                    newModel.cCertFormat = (Helpers.LocaleHelper.GetDropdownKey(db, "CallSheets", "cCertFormat", newModel.cCertFormat) ?? newModel.cCertFormat);
                    newModel.cIntervalUOM = (Helpers.LocaleHelper.GetDropdownKey(db, "CallSheets", "cIntervalUOM", newModel.cIntervalUOM) ?? newModel.cIntervalUOM);

                    newModel.Validate(ModelState);
                    if (!ModelState.IsValid)
                        return Json(new Json.ExtValidationError(ModelState));

                    // The next order is taken from the type's rows with lActive not 0 and lDeleted
                    // 0. For example, orders 0, 1 and 4 give 5, and no rows give 0. Inactive or
                    // deleted rows are ignored.
                    List<Models.TypeProcedureDefault> m = db.TypeProcedureDefaults.Where(x => x.lActive != 0 && x.lDeleted == 0 && x.nTypeUID == newModel.nTypeUID).ToList();
                    if (m.Count() > 0)
                        newModel.nOrder = m.Max(x => x.nOrder) + 1;
                    else
                        newModel.nOrder = 0;

                    // The insert uses the same context that read the order values.
                    Guid newID = newModel.Insert(db);
                    Models.AuditModel.UpdateReason("null", Models.NorbetraUser.CurrentUser.nUserUID, "TypeProcedureDefaults");
                    // As in Create, the new id is returned as the message text.
                    return Json(new Json.SimpleAjaxResult(true, newID.ToString()));
                }
                else
                {
                    // The record is loaded through db so that Update(db) below writes through the
                    // same context.
                    Models.TypeProcedureDefault model = Models.TypeProcedureDefault.Retrieve(id.Value, db);
                    UpdateModel(model, submitted);

                    // This branch does its dropdown lookups in a separate context, while the
                    // new-record branch uses db.
                    using (var dbDropdown = new Models.CymeToDataContext())
                    {
                        model.cStandardTimeType = (Helpers.LocaleHelper.GetDropdownKey(dbDropdown, "TypeProcedureDefaults", "cStandardTimeType", model.cStandardTimeType) ?? model.cStandardTimeType);
                        model.cCertFormat = (Helpers.LocaleHelper.GetDropdownKey(dbDropdown, "CallSheets", "cCertFormat", model.cCertFormat) ?? model.cCertFormat);
                        model.cIntervalUOM = (Helpers.LocaleHelper.GetDropdownKey(dbDropdown, "CallSheets", "cIntervalUOM", model.cIntervalUOM) ?? model.cIntervalUOM);
                    }

                    model.Validate(ModelState);
                    if (!ModelState.IsValid)
                        return Json(new Json.ExtValidationError(ModelState));

                    try
                    {
                        model.Update(db);
                    }
                    catch (Exception e)
                    {
                        LogError(e);
                        return Json(new Json.SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
                    }

                    try
                    {
                        // A failure while writing the audit reason is swallowed, so a saved update
                        // still reports success.
                        Models.AuditModel.UpdateReason("null", Models.NorbetraUser.CurrentUser.nUserUID, "TypeProcedureDefaults");
                    }
                    catch
                    {
                    }

                    // The existing record's own id is returned, matching the shape of the
                    // new-record reply.
                    return Json(new Json.SimpleAjaxResult(true, model.nTypeProcedureDefaultUID.ToString()));
                }
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            Models.TypeProcedureDefault model = Models.TypeProcedureDefault.Retrieve(id);

            if (model == null)
                return Json(new Json.SimpleAjaxResult(false, L.__("COULD_NOT_LOCATE_RECORD_TO_DELETE_PLEASE_TRY_AGAIN")));

            // The delete's byte code is mapped to JSON, using the "referencing data" message when
            // deletion is blocked.
            byte result = model.Delete();
            return Json(Helpers.Helper.ProcessDeleteResult(result, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG"));
        }

        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // A remote instance always disables Add, and persistFindScreenOnAdd is then ignored.
            if (Models.NorbetraUser.CurrentUser.IsRemoteInstance())
                TempData["DisableAddButton"] = "true";
            else if (persistFindScreenOnAdd)
                TempData["PersistFindScreenOnAdd"] = "true";

            TempData["Controller"] = "TypeProcedureDefault";
            TempData["Context"] = "FindTypeProcedureDefaults";
            return RedirectToAction("Find", "Shared");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetProcedureUID(Guid nTypeProcedureDefaultUID)
        {
            Models.TypeProcedureDefault typeProcDef = Models.TypeProcedureDefault.Retrieve(nTypeProcedureDefaultUID);
            if (typeProcDef == null)
                return Json(new Json.SimpleAjaxResult(false, ""));
            else
                return Json(new Json.SimpleAjaxResult(true, Helpers.Helper.ToEnString( typeProcDef.nProcedureUID)));
        }

        /// <summary>
        /// Returns the stored cCertFormat, which save paths convert to a dropdown key.
        /// </summary>
        public JsonResult GetCertFormat(Guid nTypeProcedureDefaultUID)
        {
            Models.TypeProcedureDefault typeProcDef = Models.TypeProcedureDefault.Retrieve(nTypeProcedureDefaultUID);
            if (typeProcDef == null)
                return Json(new Json.SimpleAjaxResult(false, ""));
            else
                return Json(new Json.SimpleAjaxResult(true, typeProcDef.cCertFormat));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult IsProcDir(Guid nTypeProcedureDefaultUID)
        {
            // Finds which template applies, either the default's own or its procedure's, then
            // checks that template's file extension.
            Models.TypeProcedureDefault typeProcDef = Models.TypeProcedureDefault.Retrieve(nTypeProcedureDefaultUID);
            Guid templateUID;
            // When the default has no template, the procedure's own template is used. When that has
            // none either, there is no template and so no procedure directive.
            if (string.IsNullOrEmpty((typeProcDef.nAttTemplateUID == null) ? null : (typeProcDef.nAttTemplateUID).ToString()))
            {
                Models.Procedure proc = Models.Procedure.Retrieve(typeProcDef.nProcedureUID);
                if (proc.nAttTemplateUID == null)
                    return Json(new { m = false });
                templateUID = proc.nAttTemplateUID.Value;
            }
            else
            {
                templateUID = typeProcDef.nAttTemplateUID.Value;
            }

            // The extension is compared case-insensitively. For example, "Cal.PXE" gives false and
            // "Cal.docx" gives true.
            Models.File fileInfo = Models.File.Retrieve(templateUID);
            bool isProcDir = !fileInfo.cFileName.ToLower().EndsWith(".pxe");
            return Json(new { m = isProcDir });
        }


    }
}
