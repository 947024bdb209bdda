/*
 * Imports a MetTempII data file into a call sheet on a background task and lets the client follow
 * or stop it through application state. MetTempIIImportUpload writes the uploaded file into the
 * configured import directory, and VerifyMetTempIIImportFile has MetTempIIHelper check a named
 * file. The POST import action keeps the helper under "{callSheetId}_helper", starts the import
 * and replies at once. GetCurrentImportState reads the state stored under
 * "nCallSheetUID_{callSheetId}" and drops both entries once the state reports 100 percent, and
 * CancelImport tells the stored helper to stop. The keys depend only on the call sheet id, so a
 * later import for the same call sheet overwrites the earlier helper entry.
 */
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using System;
using System.Globalization;
using System.IO;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;

namespace bravator.Controllers
{
    /// <summary>
    /// Single state argument for the import task, holding the requesting user and the helper that
    /// runs the import.
    /// </summary>
    class MetTempIIImportThreadObject
    {
        public NorbetraUser user;
        public MetTempIIHelper helper;
    }

    /// <summary>
    /// Restricted to the METTeam and METTeamExpress module modes.
    /// </summary>
    [AllowedModes(ModuleType.METTeam, ModuleType.METTeamExpress)]
    public class MetTempIIImportController : AsyncController
    {

        [HttpGet]
        public ActionResult MetTempIIImport(Guid nCallSheetUID, double utcOffsetInHours)
        {
            // Builds the import form model from the call sheet id and the client's UTC offset in
            // hours.
            var model = new CallSheetResultImportModel();
            model.nCallSheetUID = nCallSheetUID;
            model.utcOffsetInHours = utcOffsetInHours;
            return View(model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult MetTempIIImport(FormCollection submitted)
        {
            var model = new CallSheetResultImportModel();
            UpdateModel(model, submitted);

            // A posted name that fails IsPlainFileName ends the request before a helper is stored
            // or a task is started.
            if (!IsPlainFileName(model.cFileName))
                return Json(new SimpleAjaxResult<bool, string>(false, L.__("INVALID_FILE_NAME_DETECTED")));

            // The current HttpContext is taken now because HttpContext.Current is not set on the
            // pool thread the task runs on.
            HttpContext httpsession = System.Web.HttpContext.Current;

            NorbetraUser user = NorbetraUser.CurrentUser;
            // The helper is created with the UTC offset posted in the form.
            var helper = new MetTempIIHelper(model.utcOffsetInHours);
            // Storing the helper before the task starts lets CancelImport reach it by call sheet
            // id while the import is running.
            System.Web.HttpContext.Current.Application[string.Format("{0}_helper", model.nCallSheetUID)] = helper;
            System.Web.HttpApplicationState application = System.Web.HttpContext.Current.Application;
            CultureInfo userCulture = bravator.Localization.LocalizationService.GetUserCulture();

            // The task is fired and not awaited. The JSON reply goes back immediately, and
            // progress is polled separately.
            Task t1 = Task.Factory.StartNew(obj =>
            {
                var obj_ = obj as MetTempIIImportThreadObject;

                // Gives the worker thread a principal made from the requesting user, their culture
                // and the application state, for code run inside the helper.
                System.Threading.Thread.CurrentPrincipal = new PrincipalWrapper(obj_.user, userCulture, application);
                var _Helper = obj_.helper;
                _Helper.Import(model.cFileName, model.nCallSheetUID, httpsession);
            }, new MetTempIIImportThreadObject { user = user, helper = helper });

            // The reply carries the call sheet id that the progress and cancel calls are keyed on.
            return Json(new SimpleAjaxResult<bool, Guid>(true, model.nCallSheetUID));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public void MetTempIIImportUpload(HttpPostedFileWrapper iFile)
        {
            // The reader starts with Encoding.Default but switches to the encoding named by a byte
            // order mark if the upload has one. The writer then uses the reader's final encoding.
            using (StreamReader reader = new StreamReader(iFile.InputStream, Encoding.Default, true))
            {
                string inputFileText = reader.ReadToEnd();
                // An empty upload throws instead of writing a file. Requiring a length above zero
                // also keeps the writer's buffer size, taken from that length, valid.
                if (inputFileText.Length > 0)
                {
                    string path = SystemDefaultHelper.GetValue("Import - Data Directory", null);
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);
                    // Only the file-name part of the client's name is kept, and an existing file
                    // with that name is overwritten.
                    using (StreamWriter writer = new StreamWriter(Path.Combine(path, Path.GetFileName(iFile.FileName)), false, reader.CurrentEncoding, inputFileText.Length))
                    {
                        writer.Write(inputFileText);
                    }
                }
                else
                    throw new ApplicationException(L.__("DATA_FILE_IS_EMPTY"));

                //The following 2 lines are forcing a Success response. There is no reason to require the below javascript to have to run successfully (the javascript are all callbacks for the response, none have a direct dependancy on results)
                Response.Write("{ \"success\": true, \"message\": \"\" }");
                Response.End();

            }
        }

        public JsonResult GetCurrentImportState(Guid nCallSheetUID)
        {
            // If no entry exists, or the entry is not a CallSheetResultImportState, the action
            // returns null rather than JSON.
            object state = HttpContext.Application[string.Format("nCallSheetUID_{0}", nCallSheetUID)];
            if (state == null)
                return null;

            var s = state as CallSheetResultImportState;
            if (s == null)
                return null;

            // When the import reports 100 percent, both application entries are removed. The
            // client therefore sees the finished state once, and later polls return null.
            if (s.Percentage == 100)
            {
                HttpContext.Application.Remove(string.Format("nCallSheetUID_{0}", nCallSheetUID));
                HttpContext.Application.Remove(string.Format("{0}_helper", nCallSheetUID));
            }

            return Json(s);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult CancelImport(Guid nCallSheetUID)
        {
            // The cast yields null when no helper is stored, and then nothing is cancelled. The
            // helper key is removed either way.
            MetTempIIHelper helper = (MetTempIIHelper)HttpContext.Application[string.Format("{0}_helper", nCallSheetUID)];
            if (helper != null)
            {
                helper.CancelImport();
            }
            HttpContext.Application.Remove(string.Format("{0}_helper", nCallSheetUID));

            return Json(new SimpleAjaxResult(true, string.Empty));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult VerifyMetTempIIImportFile(string cFileName, Guid nCallSheetUID)
        {
            // A blank name or one that fails IsPlainFileName is answered with the invalid-name
            // message, and MetTempIIHelper never sees it.
            if (String.IsNullOrWhiteSpace(cFileName))
                return Json(new SimpleAjaxResult<bool, string>(false, L.__("INVALID_FILE_NAME_DETECTED")));
            if (!IsPlainFileName(cFileName))
                return Json(new SimpleAjaxResult<bool, string>(false, L.__("INVALID_FILE_NAME_DETECTED")));

            bool res;
            string message;
            res = MetTempIIHelper.ValidateImportFile(cFileName, nCallSheetUID, out message);
            return Json(new SimpleAjaxResult(res, message));
        }

        /// <summary>
        /// True only for a non-blank name that has no character from Path.GetInvalidFileNameChars
        /// (so no path separators) and is neither "." nor "..".
        /// </summary>
        private static bool IsPlainFileName(string fileName)
        {
            return !string.IsNullOrWhiteSpace(fileName)
                && fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && fileName != "." && fileName != "..";
        }

    }
}
