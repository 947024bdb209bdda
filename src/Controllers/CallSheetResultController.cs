/*
 * Serves the call sheet result screens. It deletes a result, renders the result view and its
 * grids, validates and saves edits to point and extra data, clones and deletes points, and checks
 * whether the current user may edit results. Each action hands the work to a model or helper class
 * and wraps the outcome in a SimpleAjaxResult. The flag tells the client whether the step worked,
 * and the message carries a localized text, an error or a new id. Every action is marked
 * ModuleType.ALL, and all except LoadResultView require a POST with an anti-forgery token. Edits
 * are saved one value at a time, keyed by result id, a column description and, for points, the
 * point id.
 */
using GuidHelper;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using System;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Mvc;

namespace bravator.Controllers
{
    [Table(Name = "CallSheetResults")]
    public class CallSheetResultController : ControllerBase
    {
        /// <summary>
        /// Deletes a result and its dependent records. A closed call sheet blocks the delete unless
        /// the request marks it as unlocked.
        /// </summary>
        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteWithDependents(Guid id)
        {
            CallSheetResult callSheetResult = CallSheetResult.Retrieve(id);
            // Only the exact text "true" counts as unlocked, so "True", any other value or a
            // missing flag is treated as locked.
            Boolean isUnlocked = Request.Params["isUnlockedFlag"] == "true";
            // The parent call sheet, found through the result's nCallSheetUID, decides whether the
            // delete may go ahead.
            CallSheet callSheet = CallSheet.Retrieve(callSheetResult.nCallSheetUID);
            if (callSheet.IsClosed && !isUnlocked)
                return Json(new SimpleAjaxResult(false, L.__("ASSOCIATED_WORK_ORDER_CLOSED_MSG")));
            else
            {

                // DeleteWithDependents reports by code: 0 means deleted, 1 means blocked by
                // referencing data and 2 means not found. Any other value becomes the generic
                // error message.
                switch (callSheetResult.DeleteWithDependents())
                {
                    case 0: return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                    case 1: return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG"))); // Cannot delete due to referencing data 
                    case 2: return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                    default: return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
                }
            }
        }

        /// <summary>
        /// LoadResultView
        /// </summary>
        [AllowedModes(ModuleType.ALL)]
        public ActionResult LoadResultView(Guid nCallSheetResultUID, bool allowEditing, bool workOrderUnlocked)
        {
            // Both flags are handed to the view through ViewBag before the lookup.
            ViewBag.allowEditing = allowEditing;
            ViewBag.workOrderUnlocked = workOrderUnlocked;
            CallSheetResult model = CallSheetResult.Retrieve(nCallSheetResultUID);

            // A missing result returns null instead of a view, which MVC sends as an empty
            // response.
            if (model == null) return null;

            return View(model);
        }

        /// <summary>
        /// LoadResultViewContext
        /// </summary>
        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [ValidateAntiForgeryToken]
        public string LoadResultViewContext(string cContext, Guid nCallSheetResultUID, object editor, string orderBy)
        {
            // Blank or whitespace-only sort values become null, so the grid is given no sort field
            // rather than an empty one.
            if (string.IsNullOrWhiteSpace(orderBy)) orderBy = null;

            // Only the COMPASS results context, matched without regard to case, refreshes the
            // Compass context for this result. That refresh runs before the grid is rendered.
            if (cContext.Equals("GetCOMPASS_Results", StringComparison.CurrentCultureIgnoreCase))
                CompassHelper.UpdateContext(nCallSheetResultUID);

            // Times the grid render and logs the elapsed seconds together with the context name.
            var ts = DateTime.Now; //DEBUG
            // The result id goes into strReplace as its only entry, and editor is passed through
            // unchanged.
            var grid = HtmlGridHelper.RenderGridEd(cContext, editor: editor, strReplace: new string[] { nCallSheetResultUID.ToString() }, sortField: orderBy);
            MTLogger.Log(String.Format("Points viewer for {0}: {1}s", cContext, (DateTime.Now - ts).TotalSeconds)); //DEBUG

            // Returns the grid serialized as JSON text, or null when the helper built no grid.
            return grid == null ? null : grid.ToJSON();
        }

        /// <summary>
        /// GetSqlMap
        /// </summary>
        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [ValidateAntiForgeryToken]
        public string GetSqlMap(string cContext)
        {
            return GridHelper.GetUDFTableColumnsByContext(cContext);
        }

        /// <summary>
        /// ValidatePointData
        /// </summary>
        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [ValidateAntiForgeryToken]
        public ActionResult ValidatePointData(string columnInfo, string newVal, Guid nPointUID)
        {
            // The validator returns an error text. An empty or whitespace-only text means the
            // value passed, so the flag is true and that blank text is sent back unchanged.
            string validationError = GridHelper.ValidateGridData(columnInfo, newVal, nPointUID);
            return Json(new SimpleAjaxResult(validationError.Trim().Length == 0, validationError));
        }

        /// <summary>
        /// ValidateExData
        /// </summary>
        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [ValidateAntiForgeryToken]
        public ActionResult ValidateExData(string columnInfo, string newVal)
        {
            // Same check as ValidatePointData, but for data that is not tied to a point, so
            // Guid.Empty is passed as the point id.
            string validationError = GridHelper.ValidateGridData(columnInfo, newVal, new Guid());
            return Json(new SimpleAjaxResult(validationError.Trim().Length == 0, validationError));
        }

        /// <summary>
        /// UpdatePointData
        /// </summary>
        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [ValidateAntiForgeryToken]
        public ActionResult UpdatePointData(Guid nCallSheetResultUID, string ColumnInfo, string NewVal, Guid nPointUID)
        {
            string result;
            // On failure the helper's out message becomes the response text, and success sends an
            // empty message.
            if (PointHelper.UpdatePointData(nCallSheetResultUID, ColumnInfo, NewVal, nPointUID, out result))
                return Json(new SimpleAjaxResult(true, string.Empty));
            return Json(new SimpleAjaxResult(false, result));
        }

        /// <summary>
        /// UpdateExData
        /// </summary>
        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [ValidateAntiForgeryToken]
        public ActionResult UpdateExData(Guid nCallSheetResultUID, string ColumnInfo, string NewVal)
        {
            string result;
            // Saves one extra-data column of the result. The helper's out message is returned only
            // when the save fails.
            if (bravator.Helpers.CallSheetResultHelper.UpdateExData(nCallSheetResultUID, ColumnInfo, NewVal, out result))
                return Json(new SimpleAjaxResult(true, string.Empty));
            return Json(new SimpleAjaxResult(false, result));
        }

        /// <summary>
        /// ClonePoint
        /// </summary>
        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [ValidateAntiForgeryToken]
        public ActionResult ClonePoint(Guid nCallSheetResultUID, Guid nPointToCloneUID, int nPointOrdinal)
        {
            try
            {
                // Change tracking stays on only while the clone runs. The finally block turns it
                // off again after success, early return or an exception.
                PointHelper.SetChangeTracking(true);
                string result;
                var nPointUID = PointHelper.ClonePoint(nCallSheetResultUID, nPointToCloneUID, nPointOrdinal, out result);
                // If IsNewRecord still treats the returned id as new, no point was created, and
                // the helper's message becomes the failure text.
                if (GuidHandler.IsNewRecord(nPointUID))
                    return Json(new SimpleAjaxResult(false, result));

                // On success the message carries the new point's id as text.
                return Json(new SimpleAjaxResult(true, Convert.ToString((nPointUID))));
            }
            catch (Exception ex)
            {
                // Exceptions from the clone are not rethrown; the client receives their message
                // instead.
                return Json(new SimpleAjaxResult(false, ex.Message));
            }
            finally
            {
                PointHelper.SetChangeTracking(false);
            }
        }

        /// <summary>
        /// SetCurrentSeparator
        /// </summary>
        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [ValidateAntiForgeryToken]
        public void SetCurrentSeparator(string separator)
        {
            GridHelper.SetCurrentSeparator(separator);
        }

        /// <summary>
        /// DeletePoint
        /// </summary>
        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [ValidateAntiForgeryToken]
        public ActionResult DeletePoint(Guid nPointUID)
        {
            string result;
            // Deletes one point by id and returns the helper's out message only when the delete
            // fails.
            if (PointHelper.DeletePoint(nPointUID, out result))
                return Json(new SimpleAjaxResult(true, string.Empty));
            return Json(new SimpleAjaxResult(false, result));
        }

        /// <summary>
        /// Method to check if this editor is allowed to edit 
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [ValidateAntiForgeryToken]
        public bool GetUserSecurityGroupPermission()
        {
            Guid GroupID;
            NorbetraUser userID;
            using (var _Dc = new CymeToDataContext())
            {
                userID = NorbetraUser.CurrentUser;
                // Looks up the group named "Edit Results". If no such group exists, FirstOrDefault
                // yields an empty Guid and the user is refused.
                GroupID = _Dc.SecurityGroups.Where(vk => vk.cGroupName == "Edit Results").Select(vk => vk.nSecurityGroupUID).FirstOrDefault();
                if (GroupID == new Guid())
                    return false;

                // Grants edit rights only when the current user has a membership row in that group
                // that is active (nonzero lActive) and not deleted (zero lDeleted).
                return _Dc.SecurityGroupMembers.Any(r => r.nSecurityGroupUID == GroupID && r.nUserUID == userID.nUserUID && r.lActive != 0 && r.lDeleted == 0);
            }
        }

        /// <summary>
        /// InstantUpdate
        /// </summary>
        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [ValidateAntiForgeryToken]
        public ActionResult InstantUpdate(Guid nCallSheetResultUID, string field, string newVal)
        {
            string result;
            // Saves a single field of the result itself: field names the column and newVal holds
            // its new text.
            if (bravator.Helpers.CallSheetResultHelper.UpdateCallSheetResultData(nCallSheetResultUID, field, newVal, out result))
                return Json(new SimpleAjaxResult(true, string.Empty));
            return Json(new SimpleAjaxResult(false, result));
        }

    }
}
