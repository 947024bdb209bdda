/*
 * Lets a user apply one change to many call sheets at once. A comma-separated list of call sheet
 * GUIDs is kept in session: the GET Edit seeds it, AddWorkOrder, RemoveWorkOrder and
 * ResetWorkOrders change it, and GetAllCallSheets turns it into call sheet JSON. The POST Edit
 * reads its GUID list from a form field of the same name, not from session. It binds a
 * BatchChangeViewModel and checks only the fields of the active tab. For a status of "complete" it
 * first test-validates every sheet. It then copies that tab's values onto each call sheet and
 * saves each one, reporting signature side effects in its reply.
 */
#pragma warning disable CS1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using GuidHelper;
using System.Data;
using System.Text;
using System.ComponentModel.DataAnnotations;
using bravator.Helpers;
using bravator.Models;
using bravator.Json;

namespace bravator.Controllers
{
  /// <summary>
  /// Holds the values the batch form sends; no call sheet row is ever built from it. On the options
  /// and sub-contractor tabs the controller copies each int flag only when it is below 2, so 2 (or
  /// null) leaves the sheet's own value unchanged.
  /// </summary>
  [Table(Name = "CallSheets")]
  public class BatchChangeViewModel : IHasColumnMappings
  {
    /// <summary>
    /// The sub-contractor is picked from the Facilities table, keyed by nFacilityUID.
    /// </summary>
    [ForeignKey("Facility", "Facilities", "nFacilityUID")]
    [Column(Storage = "nSubContractorUID", DbType = "UniqueIdentifier NULL", CanBeNull = true)]
    public Guid? nSubContractorUID { get; set; }

    [Column(Storage = "cStatus", DbType = "nvarchar(50) NULL", CanBeNull = true)]
    [StringLength(50)]
    public string cStatus { get; set; }

    [Column(Storage = "cLocation", DbType = "nvarchar(50) NULL", CanBeNull = true)]
    [StringLength(50)]
    public string cLocation { get; set; }

    [Column(Storage = "mLogNote", DbType = "nvarchar(3700) NULL", CanBeNull = true)]
    [StringLength(3700)]
    public string mLogNote { get; set; }
    [Column(Storage = "mSubContractorNotes", DbType = "nvarchar(3700) NULL", CanBeNull = true)]
    [StringLength(3700)]
    public string mSubContractorNotes { get; set; }

    [Column(Storage = "tDelayDate", DbType = "datetime NULL", CanBeNull = true)]
    public DateTime? tDelayDate { get; set; }
    [Column(Storage = "lSubContracted", DbType = "int NULL", CanBeNull = true)]
    public int? lSubContracted { get; set; }
    [Column(Storage = "tShipDate", DbType = "datetime NULL", CanBeNull = true)]
    public DateTime?  tShipDate { get; set; }

    #region Additional Attributes

    [ForeignKey("User", "Users", "nUserUID")]
    [Column(Storage = "nQCApprovedByUID", DbType = "UniqueIdentifier NULL", CanBeNull = true)]
    public Guid? nQCApprovedByUID { get; set; }

    [Column(Storage = "tQCApprovedDate", DbType = "datetime NULL", CanBeNull = true)]
    public DateTime? tQCApprovedDate { get; set; }

    [ForeignKey("User", "Users", "nUserUID")]
    [Column(Storage = "nTechnicianApprovedByUID", DbType = "UniqueIdentifier NULL", CanBeNull = true)]
    public Guid? nTechnicianApprovedByUID { get; set; }

    [Column(Storage = "tTechnicianApprovedDate", DbType = "datetime NULL", CanBeNull = true)]
    public DateTime? tTechnicianApprovedDate { get; set; }

    #endregion

    #region Options

    [Column(Storage = "lPrintList", DbType = "int NULL", CanBeNull = true)]
    public int? lPrintList { get; set; }

    [Column(Storage = "lCancelled", DbType = "int NULL", CanBeNull = true)]
    public int? lCancelled { get; set; }

    [Column(Storage = "lReturnNoMaint", DbType = "int NULL", CanBeNull = true)]
    public int? lReturnNoMaint { get; set; }

    [Column(Storage = "lDelayed", DbType = "int NULL", CanBeNull = true)]
    public int? lDelayed { get; set; }

    [Column(Storage = "lOnSite", DbType = "int NULL", CanBeNull = true)]
    public int? lOnSite { get; set; }

    [Column(Storage = "lExpedite", DbType = "int NULL", CanBeNull = true)]
    public int? lExpedite { get; set; }

    [Column(Storage = "lISOCert", DbType = "int NULL", CanBeNull = true)]
    public int? lISOCert { get; set; }

    [Column(Storage = "tRequiredDate", DbType = "datetime NULL", CanBeNull = true)]
    public DateTime? tRequiredDate { get; set; }

    [Column(Storage = "nPriority", DbType = "int NULL", CanBeNull = true)]
    public int? nPriority { get; set; }

    #endregion
    #region IHasColumnMappings Members

    /// <summary>
    /// Maps each form column to the table and column it is read from. The log-related fields come
    /// from CallSheetLog. tShipDate is sourced from CallSheets.tDelayDate, and lPrintList from
    /// BatchChange.
    /// </summary>
    public ViewColumnSource MapToSource(string ColumnName)
    {
      switch (ColumnName)
      {
        case "lPrintList":
          return new ViewColumnSource("BatchChange", ColumnName);
        case "cStatus":
        case "cLocation":
        case "mLogNote":
          return new ViewColumnSource("CallSheetLog", ColumnName);
        case "tShipDate":
          return new ViewColumnSource("CallSheets", "tDelayDate");
        default:
          return new ViewColumnSource("CallSheets", ColumnName);
      }
    }
    #endregion
  }

  [Table(Name = "CallSheets")]
  public class BatchChangeController : ControllerBase
    {
    /// <summary>
    /// The same key names the session entry, the ViewData entry and the form field that carry the
    /// GUID list.
    /// </summary>
    string sessionCallSheetListKey = "CallSheetList";

    /// <summary>
    /// The getter stores an empty string when the session entry is missing, so callers can use
    /// Contains and Split without null checks.
    /// </summary>
    String UpdatedViewData
    {
      get
      {
        if (Session[sessionCallSheetListKey] == null)
          Session[sessionCallSheetListKey] = string.Empty;

        return (string)Session[sessionCallSheetListKey];
      }
      set { Session[sessionCallSheetListKey] = value; }
    }

    /// <summary>
    /// The session list wins over the parameter. CallSheets is used only when the session list is
    /// blank, although it is validated either way.
    /// </summary>
    public ActionResult Edit(string CallSheets)
    {
      if (!ValidateGuidList(CallSheets))
        throw new ArgumentException(L.__("INVALID_LIST_ERROR_MSG"));

      // Copy parameter to Viewdata if local is empty
      if (string.IsNullOrWhiteSpace(UpdatedViewData))
        UpdatedViewData = CallSheets;

      // Needs to surround each in quotes for use in javascript
      ViewData[sessionCallSheetListKey] = string.Join(",", UpdatedViewData.Split(',').AsEnumerable().Select(x => "'" + x + "'"));

      // An empty model is passed, so the form starts with no values to apply.
      return View("Edit", new BatchChangeViewModel());
    }

    [HttpPost]
    [ValidateAntiForgeryToken]

    public ActionResult ResetWorkOrders()
    {
      // Clearing the list makes the next GET Edit take its list from the query parameter again.
      UpdatedViewData = string.Empty;
      return Json(new { success = true });
    }

    [HttpPost]
    [ValidateAntiForgeryToken]

    public ActionResult AddWorkOrder(Guid uid)
    {
      // The test matches against the whole joined string. A GUID already listed is not added
      // twice.
      if (!UpdatedViewData.Contains(uid.ToString()))
      {
        var list = new List<string>();

        if (!string.IsNullOrWhiteSpace(UpdatedViewData))
          list.AddRange(UpdatedViewData.Split(',').ToList());

        // For example, a list of "a" plus uid b becomes "a,b".
        list.Add(uid.ToString());

        UpdatedViewData = string.Join(",", list);
      }

      return Json(new { success = true });
    }

    [HttpPost]
    [ValidateAntiForgeryToken]

    public ActionResult RemoveWorkOrder(Guid uid)
    {
      if (UpdatedViewData.Contains(uid.ToString()))
      {
        var list = new List<string>(UpdatedViewData.Split(','));
        // List.Remove drops only the first matching entry.
        list.Remove(uid.ToString());

        UpdatedViewData = string.Join(",", list);
      }

      return Json(new { success = true });
    }

    /// <summary>
    /// Each stored value is parsed and looked up in one shared data context. GUIDs with no matching
    /// call sheet are skipped, and an empty list gives an empty JSON array.
    /// </summary>
    public string GetAllCallSheets()
    {
      var uidList = new List<CallSheet>();

      if (!string.IsNullOrWhiteSpace(UpdatedViewData))
      {
        using (CymeToDataContext db = new CymeToDataContext())
        {
          foreach (var value in UpdatedViewData.Split(','))
          {
            Guid uid = Guid.Parse(value);

            var calSheet = CallSheet.Retrieve(uid, db);

            if (calSheet != null)
              uidList.Add(calSheet);
          }
        }
      }

      return uidList.ToJSON();
    }

    /// <summary>
    /// A null or blank list counts as valid. Otherwise every comma-separated piece must parse as a
    /// GUID, so "a,,b" fails on its empty middle piece.
    /// </summary>
    static bool ValidateGuidList(string guidList)
    {
      if (!string.IsNullOrWhiteSpace(guidList))
      {
        return !guidList.Split(',').AsEnumerable().Any(x =>
       {
         Guid guid;
         return !Guid.TryParse(x, out guid);
       });
      }

      return true;
    }

    [HttpPost]
    [ValidateAntiForgeryToken]

    public ActionResult Edit(FormCollection submitted)
    {
      try
      {
        BatchChangeViewModel model = new BatchChangeViewModel();
        UpdateModel(model, submitted);

        string guidList = submitted[sessionCallSheetListKey];
        // A missing or non-numeric ActiveTab throws here; the outer catch returns it as an error
        // result.
        int activeTab = int.Parse(submitted["ActiveTab"]);

        if (string.IsNullOrWhiteSpace(guidList) || !ValidateGuidList(guidList))
          return Json(new SimpleAjaxResult(false, L.__("NO_WORK_ORDERS_HAVE_BEEN_SELECTED_MSG")));

        // Only the fields of the active tab are checked, so values left in other tabs never block
        // a save.
        ValidateInputs(model, activeTab);

        if (!ModelState.IsValid)
        {
          ExtValidationError result = new ExtValidationError(ModelState);
          // Signature errors are also added to the summary message with a readable label, since
          // the signature fields may not show per-field errors.
          foreach (var ext in result.errors)
          {
            if (ext.id.Equals("nTechnicianApprovedByUID"))
              result.msg += L.__("TECH_SIGNATURE_TEXT") + " - " + ext.msg + "<br/>";
            else if (ext.id.Equals("nQCApprovedByUID"))
              result.msg += L.__("QC_SIGNATURE_TEXT") + " - " + ext.msg + "<br/>";
          }

          return Json(result);
        }

        var guidValues = guidList.Split(',');

        #region Validate Status Change - Make sure no work orders will be blocked by their own status change if the status is complete
        // If we are changing the status to complete I need to validate the changeinput
        // Because when changing the status to complete, we will UPDATE the status to complete on each call sheet
        if (activeTab == BatchChangeTab.Status && model.cStatus.Equals("complete", StringComparison.InvariantCultureIgnoreCase))
        {
          var badList = new List<string>();
          using (CymeToDataContext db = new CymeToDataContext())
          {
            foreach (var value in guidValues)
            {
              Guid uid = Guid.Parse(value);

              var callSheet = CallSheet.Retrieve(uid, db);

              if (callSheet == null) continue;

              var oldValue = callSheet.cCallSheetStatus;
              callSheet.cCallSheetStatus = model.cStatus;

              // A fresh dictionary is used for each sheet, so one sheet's errors do not mark the
              // request's ModelState invalid or carry over to the next sheet.
              var _ModelState = new System.Web.Mvc.ModelStateDictionary();
              callSheet.Validate(_ModelState);

              if (!_ModelState.IsValid)
                badList.Add(callSheet.cCallSheetNumber);

              // The old status is put back, so this dry run leaves the loaded entity as it was.
              // The real change happens in the update loop below with its own context.
              callSheet.cCallSheetStatus = oldValue;
            }
          }

          // One failure names that work order. More than ten give only a count. Two to ten are
          // listed, for example "A, B, C". Any failure stops the whole batch before anything is
          // saved.
          if (badList.Count == 1)
          {
            var msg = string.Format(L.__("BATCH_A_WORK_ORDER_VALIDATION_ERROR"), badList[0]);
            return Json(new { success = false, msg = msg, type = "validation" });
          }
          else if (badList.Count > 10)
          {
            var msg = string.Format(L.__("BATCH_MANY_WORK_ORDERS_VALIDATION_ERROR"), badList.Count);
            return Json(new { success = false, msg = msg, type = "validation" });
          }
          else if (badList.Count > 1)
          {
            var msg = L.__("BATCH_WORK_ORDERS_VALIDATION_ERROR") + " " + string.Join(", ", badList);
            return Json(new { success = false, msg = msg.Trim(), type = "validation" });
          }
        }
        #endregion

        StringBuilder qcMsg = new StringBuilder();
        using (CymeToDataContext db = new CymeToDataContext())
        {

          #region - Update Each call sheet
          foreach (var value in guidValues)
          {
            Guid uid = Guid.Parse(value);

            var callSheet = CallSheet.Retrieve(uid, db);

            // GUIDs with no call sheet are skipped without an error.
            if (callSheet == null) continue;


            switch (activeTab)
            {
              case BatchChangeTab.Status:
                // A log entry with the note, location and current user is written for every sheet
                // before its status changes.
                logNote(uid, model.cStatus, "User", model.mLogNote, NorbetraUser.CurrentUser.nUserUID, model.cLocation);
                callSheet.cCallSheetStatus = model.cStatus;
                break;

              case BatchChangeTab.SubContractor:
                callSheet.nSubContractorUID = model.nSubContractorUID;
                callSheet.mSubContractorNotes = model.mSubContractorNotes;

                // Comparing a null int? with 2 gives false, so a null value is also left as it
                // was.
                if (model.lSubContracted < 2)
                  callSheet.lSubContracted = model.lSubContracted;

                if (model.tDelayDate != null)
                  callSheet.tDelayDate = model.tDelayDate;
                break;

              case BatchChangeTab.Signatures:
                var prefixMsg = string.Format(L.__("WORK_ORDER_PREFIX_MSG"), callSheet.cCallSheetNumber);

                // A new technician signature always removes the QC approval. A message is added if
                // it replaces an existing signature, or if it removes or replaces a QC approval.
                if (model.nTechnicianApprovedByUID != null)
                {
                  if (callSheet.nTechnicianApprovedByUID != null)
                    qcMsg.AppendLine(prefixMsg + " - " + L.__("TECHNICIAN_SIGNATURE_REPLACED_MSG"));

                  callSheet.nTechnicianApprovedByUID = model.nTechnicianApprovedByUID;
                  callSheet.tTechnicianApprovedDate = model.tTechnicianApprovedDate;

                  if (callSheet.nQCApprovedByUID != null)
                  {
                    string txtMsg = model.nQCApprovedByUID == null ? L.__("QC_SIGNATURE_REMOVED_MSG") : L.__("QC_SIGNATURE_REPLACED_MSG");

                    qcMsg.AppendLine(prefixMsg + " - " + txtMsg);
                  }

                  callSheet.nQCApprovedByUID = null;
                  callSheet.tQCApprovedDate = null;
                }

                if (model.nQCApprovedByUID != null)
                {
                  // A QC signature is applied only when the sheet has a technician signature,
                  // whether already present or just set above. Otherwise a not-applied message is
                  // recorded instead.
                  if (callSheet.nTechnicianApprovedByUID != null)
                  {
                    if (callSheet.nQCApprovedByUID != null)
                      qcMsg.AppendLine(prefixMsg + " - " + L.__("QC_SIGNATURE_REPLACED_MSG"));

                    callSheet.nQCApprovedByUID = model.nQCApprovedByUID;
                    callSheet.tQCApprovedDate = model.tQCApprovedDate;
                  }
                  else
                  {
                    // If Technician Signature is not applied, don't acknowledge QC signature
                    qcMsg.AppendLine(prefixMsg + " - " + L.__("QC_SIGNATURE_NOT_APPLIED_MSG"));
                  }
                }
                break;

              // Each tri-state flag is copied only when it is 0 or 1. The required date and
              // priority are always overwritten, even with null.
              case BatchChangeTab.Attributes:
                if (model.lCancelled < 2)
                  callSheet.lCancelled = model.lCancelled;
                if (model.lReturnNoMaint < 2)
                  callSheet.lReturnNoMaint = model.lReturnNoMaint;
                if (model.lDelayed < 2)
                  callSheet.lDelayed = model.lDelayed;
                if (model.lOnSite < 2)
                  callSheet.lOnSite = model.lOnSite;
                if (model.lExpedite < 2)
                  callSheet.lExpedite = model.lExpedite;
                if (model.lISOCert < 2)
                  callSheet.lISOCert = model.lISOCert;

                callSheet.tRequiredDate = model.tRequiredDate;
                callSheet.nPriority = model.nPriority;
                break;
            }

            // Fix Validations Broken during batch changes
            bool clearApprovals = activeTab != BatchChangeTab.Status && activeTab != BatchChangeTab.Signatures && SystemDefault.IsActive("Work Order - Clear QC Approval");

            if (clearApprovals)
            {
              if (callSheet.nTechnicianApprovedByUID != null) callSheet.nTechnicianApprovedByUID = null;
              if (callSheet.tTechnicianApprovedDate != null) callSheet.tTechnicianApprovedDate = null;
              if (callSheet.nQCApprovedByUID != null) callSheet.nQCApprovedByUID = null;
              if (callSheet.tQCApprovedDate != null) callSheet.tQCApprovedDate = null;
            }

            // Each sheet is saved on its own. An exception part way through leaves the earlier
            // sheets already updated.
            callSheet.Update();
          }
          #endregion
        }

        // This runs once, after the data context is disposed and all sheets have been saved.
        AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");

        // The updates are already saved at this point; success=false with type "qc" only asks the
        // client to show the signature messages.
        if (qcMsg.Length > 0)
          return Json(new { success = false, msg = qcMsg.ToString(), type = "qc" });

        return Json(new { success = true, retVal = GuidHelper.KnownGuids.GuidNewRecord });
      }
      catch (Exception e)
      {
        LogError(e, "");
        return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG") + " " + e.Message));
      }
    }

    /// <summary>
    /// When no user or date is given, the current user and UTC now are used.
    /// </summary>
    public void logNote(Guid callSheetUID, string status, string noteType, string note, Guid? userUID = null, 
      string location = "", DateTime? logDate = default(DateTime?))
    {
      CallSheetLog newLog = new CallSheetLog
      {
        nCallSheetUID = callSheetUID,
        nUserUID = userUID ?? NorbetraUser.CurrentUser.nUserUID,
        tDate = logDate ?? DateTime.UtcNow,
        cStatus = status,
        cType = noteType,
        cLocation = location,
        mLogNote = note
      };

      newLog.Insert();
    }

    /// <summary>
    /// Adds errors to the request's ModelState according to the tab. The attributes tab and unknown
    /// tabs are never checked.
    /// </summary>
    private void ValidateInputs(BatchChangeViewModel model, int activeTab)
    {
      switch (activeTab)
      {
        case BatchChangeTab.Status:
          if (string.IsNullOrWhiteSpace(model.cStatus))
          {
            // A blank status gets a specific message when a location was filled in, because the
            // location is saved only in the status log.
            if (!string.IsNullOrWhiteSpace(model.cLocation))
              ModelState.AddModelError("cStatus", L.__("STATUS_IN_ORDER_TO_CHANGE_LOCATION_MSG"));
            else
              ModelState.AddModelError("cStatus", L.__("THIS_VALUE_IS_REQUIRED_MSG"));
          }
          break;

        case BatchChangeTab.SubContractor:
          if (model.nSubContractorUID == null)
            ModelState.AddModelError("nSubContractorUID", L.__("THIS_VALUE_IS_REQUIRED_MSG"));
          break;

        case BatchChangeTab.Signatures:
          // The error goes on both signature fields, so both are flagged when neither is given.
          if (model.nTechnicianApprovedByUID == null && model.nQCApprovedByUID == null)
          {
            ModelState.AddModelError("nTechnicianApprovedByUID", L.__("ONE_SIGNATURE_IS_REQUIRED_MSG"));
            ModelState.AddModelError("nQCApprovedByUID", L.__("ONE_SIGNATURE_IS_REQUIRED_MSG"));
          }
          break;
      }
    }
  }
}
