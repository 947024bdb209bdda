/*
 * Serves JSON endpoints for client-side data checks: the active validations for a form, which
 * application mode is running, the app version, model schemas, table columns, and calls that
 * validate, run or execute SQL for a check. Most actions pass straight through to DataCheckHelper.
 * GetDataChecks matches validations by comparing Helper.GetModel of the lower-cased form names.
 * RemoveUTCOffset shifts a date by the user's UTC offset, corrected for daylight saving.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
#nullable disable
namespace bravator.Controllers;

[Table(Name = "DataChecks")]
public class DataCheckController : ControllerBase
{
  private static List<Guid> uids = new List<Guid>();
  private static Dictionary<string, string> schema = new Dictionary<string, string>();

  [AllowedModes(ModuleType.ALL)]
  public JsonResult GetDataChecks(string model)
  {
    // A null model returns an empty JSON array rather than every validation.
    if (model == null)
      return this.Json(new object[0]);
    // "problem report" in any letter case is mapped to ProblemReport before the comparison below.
    if (model.ToLower() == "problem report")
      model = "ProblemReport";
    // Both sides are lower-cased before GetModel, so form names match regardless of case.
    List<Validation> list = Validation.GetList(x => x.lActive != 0 && x.lDeleted == 0, false).Where<Validation>(w => bravator.Helpers.Helper.GetModel(w.cFormName.ToLower()) == bravator.Helpers.Helper.GetModel(model.ToLower())).ToList<Validation>();
    return this.Json(list);
  }

  [AllowedModes(ModuleType.ALL)]
  [HttpPost]
  [ValidateAntiForgeryToken]
  public JsonResult GetAppModuleType(int appModuleType)
  {
    // Any value not listed in the switch returns false.
    bool matches = false;
    switch (appModuleType)
    {
      case (int) ModuleType.METTeam:
        // METTeam matches only off mobile, so a mobile instance never reports METTeam.
        matches = !bravator.Helpers.MetMobile.IsMobileInstance() && ApplicationMode.Current == ModuleType.METTeam;
        break;
      case (int) ModuleType.METTeamCustomerPortal:
        matches = ApplicationMode.Current == ModuleType.METTeamCustomerPortal;
        break;
      case (int) ModuleType.METTeamMobile:
        matches = bravator.Helpers.MetMobile.IsMobileInstance();
        break;
    }
    return this.Json(matches);
  }

  /// <summary>
  /// OutputCache keeps each response for 99999 seconds, about 27.8 hours.
  /// </summary>
  [AllowedModes(ModuleType.ALL)]
  [OutputCache(Duration = 99999)]
  [HttpPost]
  [ValidateAntiForgeryToken]
  public JsonResult GetAppVersion()
  {
    // Dots become commas, so "1.2.3" is returned as "1,2,3".
    string version = Helper.AppVersion.Replace(".", ",") ?? "";
    return this.Json(version);
  }

  [AllowedModes(ModuleType.ALL)]
  [OutputCache(Duration = 99999)]
  [HttpPost]
  [ValidateAntiForgeryToken]
  public JsonResult GetModelSchema(string model)
  {
    object modelSchema = DataCheckHelper.GetModelSchema(model);
    // A null schema is reported as a failed SimpleAjaxResult instead of a null body.
    return modelSchema != null ? this.Json(modelSchema) : this.Json(new SimpleAjaxResult(false, L.__("FAILED_GENERATE_SCHEMA_MSG")));
  }

  [AllowedModes(ModuleType.ALL)]
  [OutputCache(Duration = 99999)]
  [HttpPost]
  [ValidateAntiForgeryToken]
  public JsonResult GetTableColumns(string tableId)
  {
    List<string> tableColumns = DataCheckHelper.GetTableColumns(tableId);
    return tableColumns != null ? this.Json(tableColumns) : this.Json(new SimpleAjaxResult(false, L.__("ERROR")));
  }

  [ConfigurationPermissionRequired]
  [AllowedModes(ModuleType.ALL)]
  public JsonResult ValidateCode(Guid nValidationUID, string code, string model = null) => this.Json(DataCheckHelper.IsValid(nValidationUID, code, model));

  [AllowedModes(ModuleType.ALL)]
  public void ExecuteRunnable(Guid id) => DataCheckHelper.ExecuteRunnable(id);

  [HttpPost]
  [AllowedModes(ModuleType.ALL)]
  [ValidateAntiForgeryToken]
  public string ExecuteSQL(Guid nValidationUID, string cFunctionName, Guid uid) => bravator.Helpers.ObjectExtensions.ToJSON(DataCheckHelper.ExecuteSQL(nValidationUID, cFunctionName, uid));

  [HttpPost]
  [AllowedModes(ModuleType.ALL)]
  [ValidateAntiForgeryToken]
  public string ExecuteSQLParams(Guid nValidationUID, string cFunctionName, Guid uid, string parameters) => bravator.Helpers.ObjectExtensions.ToJSON(DataCheckHelper.ExecuteSQLParams(nValidationUID, cFunctionName, uid, parameters));

  [HttpPost]
  [AllowedModes(ModuleType.ALL)]
  [ValidateAntiForgeryToken]
  public void Debug(string message, object obj) => DataCheckHelper.Debug(message, obj);

  [HttpPost]
  [AllowedModes(ModuleType.ALL)]
  [ValidateAntiForgeryToken]
  public JsonResult RemoveUTCOffset(System.DateTime date)
  {
    // The offset is corrected by an hour when today and the given date differ in daylight saving.
    // With an offset of 300, today in daylight saving and the date not, num becomes 360; in the
    // reverse case it becomes 240. The result is formatted with the default DateTime format.
    bool islightSavingTime = System.DateTime.Today.IsDaylightSavingTime();
    bool daylightSavingTime = date.IsDaylightSavingTime();
    bool flag = islightSavingTime != daylightSavingTime;
    int num = Licensing.GetCurrentUserUTCOffsetMins();
    if (flag)
      num = !daylightSavingTime ? num + 60 : num - 60;
    DateTime dateTime = date.AddMinutes((double) num);
    return this.Json((object) new SimpleAjaxResult(true, string.Format("{0}", (object) dateTime)));
  }
}
