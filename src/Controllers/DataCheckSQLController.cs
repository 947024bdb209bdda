/*
 * Provides create, edit and delete actions for data check SQL records, all requiring configuration
 * permission. Create redirects to Edit with the new-record guid, and Edit loads the record or a
 * new one tied to the given data check. The POST Edit validates the submitted fields, then updates
 * or inserts depending on whether the id is an existing record.
 */
using System;
using System.Data.Linq.Mapping;
using System.Web.Mvc;
using GuidHelper;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
#nullable disable
namespace bravator.Controllers;

[Table(Name = "DataCheckSQLs")]
[ConfigurationPermissionRequired]
public class DataCheckSQLController : ControllerBase
{
  public ActionResult Index() => this.RedirectToActionPermanent("List");

  public ActionResult Create(Guid? nDataCheckUID = null) => this.RedirectToAction("Edit", new
  {
    id = KnownGuids.GuidNewRecord,
    nDataCheckUID = nDataCheckUID
  });

  public ActionResult Edit(Guid id, Guid? nDataCheckUID = null) => this.View(DataCheckSQL.Retrieve(id) ?? new DataCheckSQL(){ nDataCheckUID = nDataCheckUID });

  /// <summary>
  /// Request validation is turned off so submitted SQL text containing markup-like characters is
  /// accepted.
  /// </summary>
  [HttpPost]
  [ValidateInput(false)]
  [ValidateAntiForgeryToken]
  public ActionResult Edit(Guid id, FormCollection submitted)
  {
    DataCheckSQL data = DataCheckSQL.Retrieve(id) ?? new DataCheckSQL();
    this.UpdateModel<DataCheckSQL>(data, submitted);
    data.Validate(this.ModelState, null);
    if (!this.ModelState.IsValid)
      return this.Json(new ExtValidationError(this.ModelState));
    try
    {
      if (GuidHandler.IsExistingRecord(id))
        data.Update();
      else
        data.Insert();
    }
    catch (Exception ex)
    {
      // Save failures are logged and a generic message is returned. On success the record's uid is
      // the message, which gives the client the id of a new record.
      this.LogError(ex, "");
      return this.Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
    }
    return this.Json(new SimpleAjaxResult(true, data.nDataCheckSQLUID.ToString()));
  }

  /// <summary>
  /// The message key is what is reported when other records still use this one.
  /// </summary>
  [HttpPost]
  [ValidateAntiForgeryToken]
  public ActionResult Delete(Guid id) => this.Json(this.DeleteModel(DataCheckSQL.Retrieve(id), "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));
}
