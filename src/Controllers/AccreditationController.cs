/*
 * Serves create, edit, delete and find screens for accreditation records in MVC. The GET actions
 * render the shared "Edit" view, and the POST actions answer AJAX callers with JSON. Both POST
 * saves use the same order: bind the form with UpdateModel, run the model's own Validate into
 * ModelState, and return ExtValidationError on failure. Only after that is the database touched.
 * Delete hands the retrieved record to DeleteModel from the base controller.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using bravator.Helpers;
using System.Web.Security;
using bravator.Models;
using System.Web.UI.WebControls;
using System.Data.Linq.Mapping;
using bravator.Json;
using System.Data.Linq;

namespace bravator.Controllers
{
    [Table(Name = "Accreditations")]
    [AllowedModes(ModuleType.METTeam, ModuleType.METTeamMobile, ModuleType.METTeamExpress)]
    public class AccreditationController : ControllerBase
    {
        /// <summary>
        /// Old entry point: a permanent redirect sends browsers to the List action.
        /// </summary>
        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }

        public ActionResult Test(){
            return new RedirectResult("/");
        }

        public ActionResult Create()
        {
            Accreditation accreditation = new Accreditation();

            // The code uses -1 for a set flag and 0 for a clear one, so a new accreditation starts
            // out active.
            accreditation.lActive = -1;

            // The shared Edit view reads this value to tell an insert from an edit of an existing
            // record.
            ViewData["Action"] = "Insert";
            return View("Edit", accreditation);
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult Create(FormCollection submitted)
        {
            // Binding, validation and insert all sit inside this try, so any exception gives the
            // same generic message, and nothing is logged.
            try
            {
                Accreditation accreditation = new Accreditation();
                UpdateModel(accreditation, submitted);

                accreditation.Validate(ModelState);

                if (!ModelState.IsValid)
                {
                    return Json(new ExtValidationError(ModelState));
                }

                var nAccreditationUID = accreditation.Insert();
                // Insert returns the new record's UID, and success is reported only if
                // IsExistingRecord accepts it. Otherwise the generic failure message goes back.
                if(GuidHelper.GuidHandler.IsExistingRecord(nAccreditationUID))
                    return Json(new
                    {
                            success = true,
                        nAccreditationUID
                        
                    });

                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch 
            {
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
        }

        public ActionResult Edit(Guid id)
        {
            var accreditation = Accreditation.Retrieve(id);

            ViewData["Action"] = "Edit";
            return View("Edit", accreditation);
        }

        [HttpPost]
        [ValidateInput(false)]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            var accreditation = Accreditation.Retrieve(id);
            // An unknown id gives null here; the check stops binding onto a missing record.
            if (accreditation == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            UpdateModel(accreditation, submitted);

            accreditation.Validate(ModelState);

            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            // Only the save is guarded and logged; binding or validation exceptions above are not
            // caught here.
            try
            {
                accreditation.Update();
            }
            catch(Exception x)
            {
                LogError(x);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new SimpleAjaxResult(true, L.__("ACCREDITATION_SAVED")));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            // The message key is the text DeleteModel reports when the record cannot be deleted
            // because other data references it.
            return Json(DeleteModel(Accreditation.Retrieve(id), "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG"));
        }
        public ActionResult Find()
        {

            return View();
        }

    }
}
