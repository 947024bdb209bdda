/*
 * Routes create and edit requests for import definitions to the EditImportDefinition controller in
 * the Import area. It also deletes a definition together with its fields through an
 * anti-forgery-checked POST that returns a JSON result. Create passes KnownGuids.GuidNewRecord as
 * the id, so one edit screen serves both new and existing records.
 */
using System;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Mvc;
using System.Web.Routing;
using GuidHelper;
using bravator.Json;
using bravator.Helpers;
using bravator.Models;

namespace bravator.Controllers
{
	/// <summary>
	/// Controller for Import Definitions
	/// </summary>
	[Table(Name = "ImportDefinitions")]
	public class ImportDefinitionController: ControllerBase
	{
        #region Actions

        /// <summary>
        /// Create a new ImportDefinition by redirecting to the tab-view.
        /// </summary>
        /// <returns></returns>
        public ActionResult Create()
        {
            // Create and Edit both send the user to the same action and differ only in the id:
            // GuidNewRecord marks a record that has not been saved yet.
            return RedirectToAction("EditImportDefinition", new RouteValueDictionary(new
			{
                area = "Import",
                controller = "EditImportDefinition",
                id = KnownGuids.GuidNewRecord
			}));
        }

        /// <summary>
        /// Redirect to tab-controller
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ActionResult Edit(Guid id)
        {
            return RedirectToAction("EditImportDefinition", new RouteValueDictionary(new
            {
                area = "Import",
                controller = "EditImportDefinition",
                id = id
            }));
        }

        /// <summary>
        /// Delete an ImportDefinition.
        /// </summary>
        /// <param name="id">The unique ID of the ImportDefinition to delete.</param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult Delete(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                // Only a definition that is active and not deleted is matched; any other id falls
                // through to the failure message at the end of the method.
                var definition = db.ImportDefinitions.Where(def => def.nImportDefinitionUID == id && def.lActive != 0 && def.lDeleted == 0).FirstOrDefault();
                if (definition != null)
                {
                    // The fields are loaded into a list before they are deleted, so the same
                    // objects are still at hand to restore if the parent delete is refused.
                    var fields = db.ImportDefinitionFields.Where(field => field.nImportDefinitionUID == id && field.lDeleted == 0 && field.lActive != 0).ToList();
                    foreach (var field in fields)
                        field.Delete();

                    // Children go first; the status byte from the definition's own delete is
                    // turned into a success or failure result by ProcessDeleteResult, with the
                    // given message key for the case where referencing data blocks it.
                    byte deletedResult = definition.Delete();

                    var result = Helper.ProcessDeleteResult(deletedResult, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG");
                    if (result.success == false)
                    {
                        // Compensating step: when the definition survives, each field loaded above
                        // gets lDeleted set back to 0 and is saved, so no deleted fields are left
                        // under a live definition. These steps do not share a transaction.
                        foreach (var field in fields)
                        {
                            field.lDeleted = 0;
                            field.Update();
                        }
                    }

                    return Json(result);
                }
            }

            // Reached when no active, undeleted definition has this id.
            return Json(new SimpleAjaxResult(false, L.__("FAILED_TO_DELETE_RECORD_ARE_YOU_SURE_THIS_RECORD_EXISTS")));
        }

        #endregion Actions
    }
}
