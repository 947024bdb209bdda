/*
 * Edits an import definition and its ordered columns. The GET action loads the definition, or a
 * new one for a new-record id, and puts the fields whose nImportDefinitionUID is that id in
 * ViewBag, sorted by nOrder. The POST action binds and validates the definition, then inserts or
 * updates it. It then matches the posted fields by UID against the definition's stored,
 * non-deleted fields, and answers with JSON.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Mvc;
using GuidHelper;
using Newtonsoft.Json;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;

namespace bravator.Areas.Import.Controllers
{
    /// <summary>
    /// An import definition and its positional fields (the file's columns in order, each a table and
    /// field, or none to skip the column), as ImportDefinitionController.Create/Edit open it.
    /// </summary>
    [Table(Name = "ImportDefinitions")]
    public class EditImportDefinitionController : bravator.Controllers.ControllerBase
    {
        public ActionResult EditImportDefinition(Guid id)
        {
            ViewBag.Fields = ImportDefinitionField.GetList().Where(f => f.nImportDefinitionUID == id).OrderBy(f => f.nOrder).ToList();
            return View(GuidHandler.IsNewRecord(id) ? new ImportDefinition() : ImportDefinition.Retrieve(id));
        }

        /// <summary>
        /// Saves the definition, then its fields as posted in Fields (JSON, in column order): posted
        /// fields are updated or added, the definition's other fields deleted.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult EditImportDefinition(Guid id, string Fields)
        {
            using (var db = new CymeToDataContext())
            {
                var definition = GuidHandler.IsNewRecord(id) ? new ImportDefinition() : ImportDefinition.Retrieve(id);
                if (definition == null)
                    return Json(new SimpleAjaxResult(false, L.__("INVALID_RECORD_SELECTED")));
                UpdateModel(definition);
                definition.Validate(ModelState);
                if (!ModelState.IsValid)
                    return Json(new ExtValidationError(ModelState));

                // For a new definition, id becomes the inserted key, so the fields saved below
                // attach to it.
                if (GuidHandler.IsNewRecord(id))
                    id = definition.Insert(db);
                else
                    definition.Update(db);

                // A null Fields is read as an empty list, which leaves every stored field to be
                // deleted.
                var posted = JsonConvert.DeserializeObject<List<ImportDefinitionField>>(Fields ?? "[]");
                var existing = db.ImportDefinitionFields.Where(f => f.nImportDefinitionUID == id && f.lDeleted == 0).ToList();
                for (int i = 0; i < posted.Count; i++)
                {
                    // A posted UID with no stored match, such as a newly added column, gets a new
                    // field bound to id.
                    var field = existing.FirstOrDefault(f => f.nImportDefinitionFieldUID == posted[i].nImportDefinitionFieldUID) ?? new ImportDefinitionField { nImportDefinitionUID = id };
                    // The order is the position in the posted list, so the third entry gets nOrder
                    // 2.
                    field.nOrder = i;
                    field.cTable = string.IsNullOrWhiteSpace(posted[i].cTable) ? null : posted[i].cTable.Trim();
                    field.cField = string.IsNullOrWhiteSpace(posted[i].cField) ? null : posted[i].cField.Trim();
                    // Remove succeeds only for a field taken from existing, so it decides between
                    // Update and Insert. Whatever is still in existing after the loop was not
                    // posted.
                    if (existing.Remove(field))
                        field.Update(db);
                    else
                        field.Insert(db);
                }
                foreach (var field in existing)
                    field.Delete(db);

                // The message carries the id, which is the new key when the definition was just
                // created.
                return Json(new SimpleAjaxResult(true, id.ToString()));
            }
        }
    }
}
