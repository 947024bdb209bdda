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
  public ActionResult Index() => (ActionResult) this.RedirectToActionPermanent("List");

  public ActionResult Create(Guid? nDataCheckUID = null) => (ActionResult) this.RedirectToAction("Edit", new
  {
    id = KnownGuids.GuidNewRecord,
    nDataCheckUID = nDataCheckUID
  });

  public ActionResult Edit(Guid id, Guid? nDataCheckUID = null) => (ActionResult) this.View((object) (DataCheckSQL.Retrieve(id) ?? new DataCheckSQL(){ nDataCheckUID = nDataCheckUID }));

  [HttpPost]
  [ValidateInput(false)]
  [ValidateAntiForgeryToken]
  public ActionResult Edit(Guid id, FormCollection submitted)
  {
    DataCheckSQL data = DataCheckSQL.Retrieve(id) ?? new DataCheckSQL();
    this.UpdateModel<DataCheckSQL>(data, (IValueProvider) submitted);
    ((MetTrackModel) data).Validate(this.ModelState, (IValueProvider) null);
    if (!this.ModelState.IsValid)
      return (ActionResult) this.Json((object) new ExtValidationError(this.ModelState));
    try
    {
      if (GuidHandler.IsExistingRecord(id))
        data.Update();
      else
        data.Insert();
    }
    catch (Exception ex)
    {
      this.LogError(ex, "");
      return (ActionResult) this.Json((object) new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
    }
    return (ActionResult) this.Json((object) new SimpleAjaxResult(true, data.nDataCheckSQLUID.ToString()));
  }

  [HttpPost]
  [ValidateAntiForgeryToken]
  public ActionResult Delete(Guid id) => (ActionResult) this.Json((object) this.DeleteModel((MetTrackModel) DataCheckSQL.Retrieve(id), "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));
}
