/*
 * Routes create and edit requests for import setups to the EditImportSetup controller in the
 * Import area. It also deletes a setup with its import defaults through an anti-forgery-checked
 * POST. The delete removes the defaults first, then the setup itself, and restores the defaults if
 * the setup delete is refused.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Mvc;
using System.Web.Routing;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;

namespace bravator.Controllers
{
    /// <summary>
    /// Controller for ImportSetup
    /// </summary>
    [Table(Name = "ImportSetups")]
    public class ImportSetupController: ControllerBase
    {
        #region Actions

        /// <summary>
        /// Create a new ImportSetup by redirecting to the tab-view.
        /// </summary>
        /// <returns></returns>
        public ActionResult Create()
        {
            // GuidNewRecord as the id tells the edit screen to start a new setup, while Edit
            // passes a real id to the same action.
            return RedirectToAction("EditImportSetup", new RouteValueDictionary(new
			{
                area = "Import",
                controller = "EditImportSetup",
                id = GuidHelper.KnownGuids.GuidNewRecord
			}));
        }

        /// <summary>
        /// Redirect to tab-controller
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ActionResult Edit(Guid id)
        {
            return RedirectToAction("EditImportSetup", new RouteValueDictionary(new
            {
                area = "Import",
                controller = "EditImportSetup",
                id = id
            }));
        }

        /// <summary>
        /// Delete an ImportSetup.
        /// </summary>
        /// <param name="id">The unique ID of the ImportSetup to delete.</param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult Delete(Guid id)
        {
            // The setup is looked up before any context is opened; a null result answers with
            // INVALID_RECORD_SELECTED.
            ImportSetup item = ImportSetup.Retrieve(id);
            if (item != null)
            {
                using (var db = new CymeToDataContext())
                {
                    // Defaults are selected by setup id alone, with no lActive or lDeleted filter,
                    // and each one is deleted through the shared context db.
                    List<ImportDefault> defaults = db.ImportDefaults.Where(d => d.nImportSetupUID == id).ToList();

                    foreach (var childItem in defaults)
                    {
                        childItem.Delete(db);
                    }

                    // The setup's own Delete is called without the context; its status byte goes
                    // through ProcessDeleteResult to build the JSON answer.
                    byte status = item.Delete();

                    var result = Helper.ProcessDeleteResult(status, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG");
                    if (result.success == false)
                    {
                        // If the setup delete is refused, each default deleted above gets lDeleted
                        // back to 0 and is saved, reversing the child deletes.
                        foreach (var childItem in defaults)
                        {
                            childItem.lDeleted = 0;
                            childItem.Update();
                        }
                    }

                    return Json(result);
                }
            }
            else
                return Json(new SimpleAjaxResult(false, L.__("INVALID_RECORD_SELECTED")));
        }

        #endregion Actions
    }
}
