using System;
using System.Data.Linq.Mapping;
using System.Web.Mvc;
using GuidHelper;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;

namespace bravator.Areas.Import.Controllers
{
    /// <summary>
    /// An import setup (the definition it reads a file by, the separator, date formats and time
    /// zone, and whether the watchdog imports its files), as ImportSetupController.Create/Edit open it.
    /// </summary>
    [Table(Name = "ImportSetups")]
    public class EditImportSetupController : bravator.Controllers.ControllerBase
    {
        public ActionResult EditImportSetup(Guid id)
        {
            return View(GuidHandler.IsNewRecord(id) ? new ImportSetup() : ImportSetup.Retrieve(id));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult EditImportSetup(Guid id, FormCollection submitted)
        {
            var setup = GuidHandler.IsNewRecord(id) ? new ImportSetup() : ImportSetup.Retrieve(id);
            if (setup == null)
                return Json(new SimpleAjaxResult(false, L.__("INVALID_RECORD_SELECTED")));
            UpdateModel(setup);
            setup.Validate(ModelState);
            if (!ModelState.IsValid)
                return Json(new ExtValidationError(ModelState));

            if (GuidHandler.IsNewRecord(id))
                id = setup.Insert();
            else
                setup.Update();
            return Json(new SimpleAjaxResult(true, id.ToString()));
        }
    }
}
