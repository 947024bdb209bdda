/*
 * Manages API tokens through MVC actions. Create redirects to Edit with the new-record GUID, and
 * Edit loads or builds a token, then saves it as an insert or an update. Delete marks a token
 * deleted, and the grid action returns the current user's tokens. A token's value, owner and
 * facility are set only on the server, because those keys are removed from the posted form before
 * binding. The saving actions answer with JSON instead of views.
 */
using Fluke.Calibration.Logger;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Web;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace bravator.Controllers
{
    [Table(Name = "ApiTokens")]
    public class ApiController : ControllerBase
    {
        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }

        public ActionResult Create()
        {
            // The new-record GUID is what later makes the POST Edit insert instead of update.
            return RedirectToAction("Edit", new { id = GuidHelper.KnownGuids.GuidNewRecord });
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(FormCollection submitted)
        {
            return RedirectToAction("Edit", new { id = GuidHelper.KnownGuids.GuidNewRecord, submitted = submitted });
        }

        public ActionResult Edit(Guid id)
        {
            ApiToken apiToken = ApiToken.Retrieve(id);
            if (apiToken == null)
            {
                // With no stored token for this id, a blank one owned by the current user and
                // active facility is shown. Its cToken stays unset until the POST Edit creates it.
                apiToken = new ApiToken()
                {
                    nUserUID = NorbetraUser.CurrentUser.nUserUID,
                    nUserFacilityUID = NorbetraUser.CurrentUser.ActiveFacility
                };
            }
            return View(apiToken);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            var apiToken = ApiToken.Retrieve(id);

            if (apiToken == null)
            {
                // A new token's value is a freshly generated GUID string, so the client never
                // chooses it.
                apiToken = new ApiToken
                {
                    cToken = Guid.NewGuid().ToString(),
                    nUserUID = NorbetraUser.CurrentUser.nUserUID,
                    nUserFacilityUID = NorbetraUser.CurrentUser.ActiveFacility
                };
            }

            // Removing these keys stops UpdateModel from overwriting the owner, facility or token
            // value with posted data. Every other submitted field still binds.
            foreach (var key in new[] { "nUserUID", "nUserFacilityUID", "cToken" }) submitted.Remove(key);
            UpdateModel(apiToken, submitted);
            ((MetTrackModel)apiToken).Validate(ModelState, null);

            if (!ModelState.IsValid)
                return Json(new ExtValidationError(ModelState));

            // Save data.
            try
            {
                // The route id decides between insert and update, not whether Retrieve found a
                // record.
                if (id == GuidHelper.KnownGuids.GuidNewRecord)
                    apiToken.Insert();
                else
                    apiToken.Update();
            }
            catch (Exception ex)
            {
                LogError(ex);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            // On success the JSON message carries the token string back to the client.
            return Json(new SimpleAjaxResult(true, apiToken.cToken));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            var apiToken = ApiToken.Retrieve(id);
            if (apiToken == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            
            // Try to delete this token
            try
            {
                // Deletion is soft: the row stays and lDeleted is set to -1.
                apiToken.lDeleted = -1;
                apiToken.Update();
            }
            catch (Exception ex)
            {
                LogError(ex);
                return Json(new SimpleAjaxResult(false, string.Empty));
            }

            return Json(new SimpleAjaxResult(true, string.Empty));
        }

        public JsonResult GetApiTokensGridData()
        {
            // Grid rows are filtered by the current user's id, which is the grid context's only
            // parameter.
            ExtGridPanel grid = HtmlGridHelper.RenderGrid("FillGrdApiTokens", null, null, new string[] { NorbetraUser.CurrentUser.nUserUID.ToString() });
            if (grid == null)
                throw MTLogger.LogAndThrow(L.__("COULD_NOT_LOAD_GRID_DATA_ERRORMSG"));

            return Json(grid.Store.Data);
        }

        public ActionResult Select()
        {
            return View();
        }
    }
}
