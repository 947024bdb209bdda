/*
 * Runs a Compass data import for a call sheet in the background and lets the browser watch or stop
 * it. The upload action saves the posted file into the configured import data directory, the
 * verify action checks a saved file by name, and the POST import action starts a task that runs
 * CompassHelper.Import and returns at once. The helper is kept in application state under
 * "{uid}_helper" so CancelImport can reach it. Progress is read from "nCallSheetUID_{uid}", and
 * both entries are removed once progress reaches 100; the helper entry is also removed on cancel.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
#nullable disable
namespace bravator.Controllers;

[AllowedModes(ModuleType.METTeam, ModuleType.METTeamExpress)]
public class CompassImportController : AsyncController
{
  /// <summary>
  /// Shows the import form, carrying the call sheet id and UTC offset on the model so the form can
  /// post them back.
  /// </summary>
  [HttpGet]
  public ActionResult CompassImport(Guid nCallSheetUID, double utcOffsetInHours)
  {
    CallSheetResultImportModel model = new CallSheetResultImportModel();
    model.nCallSheetUID = nCallSheetUID;
    model.utcOffsetInHours = utcOffsetInHours;
    return this.View(model);
  }

  [HttpPost]
  [ValidateAntiForgeryToken]
  public JsonResult CompassImport(FormCollection submitted)
  {
    CallSheetResultImportModel model = new CallSheetResultImportModel();
    this.UpdateModel<CallSheetResultImportModel>(model, submitted);
    // Rejects any name that is not a bare file name, as checked by IsPlainFileName, before it is
    // handed to the background import.
    if (!CompassImportController.IsPlainFileName(model.cFileName))
      return this.Json(new
      {
        Success = false,
        message = L.__("INVALID_FILE_NAME_DETECTED")
      });
    // Context, user, application state and culture are captured here on the request thread,
    // because HttpContext.Current is not set on the thread pool thread the task runs on.
    HttpContext httpsession = System.Web.HttpContext.Current;
    NorbetraUser currentUser = NorbetraUser.CurrentUser;
    CompassHelper compassHelper = new CompassHelper(model.utcOffsetInHours);
    // The helper is stored before the task starts so CancelImport can find it while the import is
    // still running.
    System.Web.HttpContext.Current.Application[string.Format("{0}_helper", model.nCallSheetUID)] = compassHelper;
    HttpApplicationState application = System.Web.HttpContext.Current.Application;
    System.Globalization.CultureInfo userCulture = bravator.Localization.LocalizationService.GetUserCulture();
    System.Threading.Tasks.Task.Factory.StartNew(obj =>
    {
      CompassImportThreadObject importObject = obj as CompassImportThreadObject;
      // Gives the pool thread a principal built from the captured user, culture and application
      // state, so that code inside Import sees the requesting user.
      System.Threading.Thread.CurrentPrincipal = new PrincipalWrapper(importObject.user, userCulture, application);
      importObject.helper.Import(model.cFileName, model.nCallSheetUID, httpsession);
    }, new CompassImportThreadObject()
    {
      user = currentUser,
      helper = compassHelper
    });
    // Does not wait for the task; the client polls GetCurrentImportState with the returned call
    // sheet id.
    return this.Json(new
    {
      Success = true,
      CallSheetReult = model.nCallSheetUID
    });
  }

  /// <summary>
  /// Reads the whole upload as text, detecting the encoding from a byte order mark or else using
  /// the system default, and writes it with that same encoding into the data directory, overwriting
  /// any file of the same name.
  /// </summary>
  [HttpPost]
  [ValidateAntiForgeryToken]
  public void CompassImportUpload(HttpPostedFileWrapper iFile)
  {
    using (System.IO.StreamReader streamReader = new System.IO.StreamReader(iFile.InputStream, System.Text.Encoding.Default, true))
    {
      string content = streamReader.ReadToEnd();
      // An empty file throws and writes no JSON body.
      if (content.Length > 0)
      {
        string valueAppendPath = SystemDefaultHelper.GetValue("Import - Data Directory");
        if (!valueAppendPath.EndsWith("\\")) valueAppendPath += "\\";
        if (!System.IO.Directory.Exists(valueAppendPath))
          System.IO.Directory.CreateDirectory(valueAppendPath);
        // FileInfo.Name keeps only the last path segment, so a client-sent name such as
        // C:\temp\a.csv is saved as a.csv.
        System.IO.FileInfo fileInfo = new System.IO.FileInfo(iFile.FileName);
        using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(valueAppendPath + fileInfo.Name, false, streamReader.CurrentEncoding, content.Length))
          streamWriter.Write(content);
      }
      else
        throw new ApplicationException(L.__("DATA_FILE_IS_EMPTY"));
      // The action returns void, so the JSON reply is written by hand and the response is ended.
      this.Response.Write("{ \"success\": true, \"message\": \"\" }");
      this.Response.End();
    }
  }

  public JsonResult GetCurrentImportState(Guid nCallSheetUID)
  {
    object state = this.HttpContext.Application[string.Format("nCallSheetUID_{0}", nCallSheetUID)];
    // A missing entry, or one of another type, yields a null result and so an empty response.
    if (state == null)
      return null;
    CallSheetResultImportState importState = state as CallSheetResultImportState;
    if (importState == null)
      return null;
    // At 100 percent both the state and the helper entries are dropped, so any later poll for this
    // call sheet gets an empty response.
    if (importState.Percentage == 100)
    {
      this.HttpContext.Application.Remove(string.Format("nCallSheetUID_{0}", nCallSheetUID));
      this.HttpContext.Application.Remove(string.Format("{0}_helper", nCallSheetUID));
    }
    return this.Json(importState);
  }

  [HttpPost]
  [ValidateAntiForgeryToken]
  public JsonResult CancelImport(Guid nCallSheetUID)
  {
    CompassHelper helper = (CompassHelper) this.HttpContext.Application[string.Format("{0}_helper", nCallSheetUID)];
    // Cancelling with no stored helper skips the call, and removing a missing key does nothing.
    helper?.CancelImport();
    this.HttpContext.Application.Remove(string.Format("{0}_helper", nCallSheetUID));
    return this.Json(new SimpleAjaxResult(true, ""));
  }

  [HttpPost]
  [ValidateAntiForgeryToken]
  public JsonResult VerifyCompassImportFile(string cFileName, Guid nCallSheetUID)
  {
    if (String.IsNullOrWhiteSpace(cFileName))
      return this.Json(new {
        success = false,
        message = L.__("INVALID_FILE_NAME_DETECTED")
      });
    if (!CompassImportController.IsPlainFileName(cFileName))
      return this.Json(new {
        success = false,
        message = L.__("INVALID_FILE_NAME_DETECTED")
      });
    string errorMessage;
    // Content checks are left to CompassHelper; its error message is returned as the message.
    bool isValid = CompassHelper.ValidateImportFile(cFileName, nCallSheetUID, out errorMessage);
    return this.Json(new
    {
      success = isValid,
      message = errorMessage
    });
  }

  /// <summary>
  /// True only for a non-blank name with none of the characters from Path.GetInvalidFileNameChars
  /// and not "." or "..". For example, "data.csv" passes, while "..\x.csv" fails because of the
  /// backslash.
  /// </summary>
  private static bool IsPlainFileName(string fileName)
  {
    return !string.IsNullOrWhiteSpace(fileName)
      && fileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0
      && fileName != "."
      && fileName != "..";
  }
}
