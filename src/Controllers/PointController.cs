/*
 * Serves the point readings grid, with no licensed-mode limit on any action. The viewer page
 * renders a point; its grid data, description and edits then come through separate posts. Reading
 * edits go to PointReadingHelper and come back as SimpleAjaxResult JSON. Cloning turns change
 * tracking on only while the clone runs.
 */
namespace bravator.Controllers
{
    using System;
    using System.Web.Mvc;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.DirectoryServices;
    using bravator.Helpers;
    using bravator.Models;
    using bravator.Json;
    using Fluke.Calibration.Logger;


    [Table(Name = "Points")]
    public class PointController : ControllerBase
    {
        [AllowedModes(ModuleType.ALL)]
        public ActionResult PointReadingsViewer(Guid nPointUID, bool allowEditing, bool pointLocked, Guid nCallSheetUID)
        {
            // The viewer's flags and call sheet id are handed to the view through ViewBag.
            ViewBag.allowEditing = allowEditing;
            ViewBag.pointLocked = pointLocked;
            ViewBag.nCallSheetUID = nCallSheetUID;
            Point model = Point.Retrieve(nPointUID);
            // A missing point returns null, which MVC turns into an empty response.
            if (model == null)
                return null;

            return View(model);
        }

        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [ValidateAntiForgeryToken]
        public string PointReadingsViewerContext(string cContext, Guid nPointUID, Object editor, string orderBy)
        {
            // An empty sort string is changed to null before it reaches the grid renderer.
            if (String.IsNullOrEmpty(orderBy))
                orderBy = null;

            // The point UID is the grid's only parameter, passed as a one-element string array.
            // The rendered grid model is serialized to a JSON string, or null is returned when
            // there is none.
            object _model = HtmlGridHelper.RenderGridEd(cContext, null, null, new[] { nPointUID.ToString() }, false, null,
                orderBy, editor);
            if (_model == null)
                return null;
            return _model.ToJSON();
        }

        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [ValidateAntiForgeryToken]
        public string GetPointDescription(Guid nPointUID)
        {
            string pointDescription = PointHelper.GetPointDescription(nPointUID);
            return pointDescription.ToJSON();
        }

        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [ValidateAntiForgeryToken]
        public ActionResult ValidatePointReadingData(string ColumnInfo, string NewVal)
        {
            string errorMessage = GridHelper.ValidateGridData(ColumnInfo, NewVal, default(System.Guid));

            // Validation succeeds only when the trimmed error message is empty; the message is
            // returned either way.
            return Json(new SimpleAjaxResult(errorMessage.Trim().Length == 0, errorMessage));
        }

        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [ValidateAntiForgeryToken]
        public ActionResult UpdatePointReadingData(Guid nPointUID, string ColumnInfo, string NewVal,
            Guid nPointReadingUID)
        {

            bool isOk;
            string errorMessage;
            isOk = PointReadingHelper.UpdatePointReadingData(nPointUID, ColumnInfo, NewVal, nPointReadingUID,
                out errorMessage);

            if (isOk)
                return Json(new SimpleAjaxResult(true, String.Empty));
            return Json(new SimpleAjaxResult(false, errorMessage));
        }

        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [ValidateAntiForgeryToken]
        public ActionResult ClonePointReading(Guid nPointUID, Guid nPointReadingToCloneUID, int nReadingOrdinal)
        {
            try
            {
                // Change tracking is switched on for the clone and switched off in finally,
                // whether the clone succeeds, fails or throws.
                PointHelper.SetChangeTracking(true);
                string errorMesssage;
                Guid cloneUID = PointReadingHelper.ClonePointReading(nPointUID, nPointReadingToCloneUID, nReadingOrdinal,
                    out errorMesssage);
                // A new-record GUID coming back means the clone failed, and the helper's message
                // is returned.
                if (GuidHelper.GuidHandler.IsNewRecord(cloneUID))
                    return Json(new SimpleAjaxResult(false, errorMesssage));

                // On success the message carries the point's UID, not the clone's, so the client
                // can refresh that point's readings.
                return Json(new SimpleAjaxResult(true, Convert.ToString(nPointUID)));
            }
            catch (Exception ex)
            {
                return Json(new SimpleAjaxResult(false, ex.Message));
            }
            finally
            {
                PointHelper.SetChangeTracking(false);
            }
            
        }

        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [ValidateAntiForgeryToken]
        public ActionResult DeletePointReading(Guid nPointReadingUID)
        {

            // The error message stays empty, so a failed delete reports success false with no
            // text.
            string errorMesssage = String.Empty;

            bool isOk = PointReadingHelper.DeletePointReading(nPointReadingUID);

            if (isOk)
                return Json(new SimpleAjaxResult(true, String.Empty));
            return Json(new SimpleAjaxResult(false, errorMesssage));
        }

    }
}
