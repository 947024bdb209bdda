/*
 * Merges a duplicate record into a surviving one. Each Process method takes the losing key uid and
 * the surviving key winner. It points every child row that names uid at winner, or deletes that
 * child row, and then deletes the uid row itself. Every touched row goes through the same four
 * steps: it is loaded and changed through the model's Retrieve and Update or Delete, marked by
 * SystemUpdate with the run's shared systemUpdateTime, given an audit reason under the current
 * user, and written by LogMessage into sb and the data tool log nDataToolLogUID. ComboData,
 * DataCheckSQL and FacilityJobLink have no child tables here, so for them only the delete happens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using bravator.Models;
using System.Data.Linq;
using Tag = bravator.Models.Tag;
using GuidHelper;
using Microsoft.Data.SqlClient;
using Fluke.Calibration.Logger;
namespace bravator.Helpers
{
  public partial class DataToolHelper
  {
    #region Data Processing Procedures
    /// <summary>
    /// Moves every call sheet child row from uid to winner across eleven tables and deletes the
    /// CallSheetEx rows instead of moving them. Only after that does it delete the call sheet uid,
    /// so that no row these loops know about still names it. Example: if uid has two readings and
    /// one CallSheetEx row, the log gets two updated entries, one ldeleted entry for the
    /// CallSheetEx row and one final ldeleted entry for the call sheet. percentComplete is passed
    /// through unchanged for every message, so progress does not move inside this method.
    /// </summary>
    private static Boolean ProcessCallSheets(
      CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb,
   Guid nDataToolLogUID, String systemUpdateTime, short percentComplete, Object session)
    {
      // ToList takes a snapshot of the matching rows before the loop starts. The loop changes
      // nCallSheetUID, which is the very column the filter uses, so the set being walked must be
      // fixed first. If nothing matches, the list is empty and the loop is skipped.
      List<CallSheetAccreditationLink> callsheetaccreditationlinkToUpdate = db.CallSheetAccreditationLink.Where(rec => rec.nCallSheetUID == uid).ToList();
      foreach (CallSheetAccreditationLink rec in callsheetaccreditationlinkToUpdate)
      {
        // The row is loaded again by its own key, and that copy is the one changed and saved. rec
        // from the snapshot is used only for its key, which is the same on both objects.
        CallSheetAccreditationLink recToUpdate = CallSheetAccreditationLink.Retrieve(rec.nCallSheetAccreditationLinkUID, db);
        recToUpdate.nCallSheetUID = winner;
        recToUpdate.Update(db);
        // SystemUpdate gets the table name, the key column name, the timestamp shared by the whole
        // run and the row key as a string. This lets the change be tied to this run's
        // systemUpdateTime.
        SystemUpdate(db, "CallSheetAccreditationLink", "nCallSheetAccreditationLinkUID", systemUpdateTime, Convert.ToString(rec.nCallSheetAccreditationLinkUID));
        // Called once for each changed row, after the change is saved. It passes a null first
        // argument, the UID of NorbetraUser.CurrentUser, the table name and the fixed text
        // "MET/TEAM", so this needs a current user to be set.
        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetAccreditationLink", "MET/TEAM");
        // For a moved row the old value uid and the new value winner are both logged with
        // MessageType.updated, so the log shows where the row was pointed before and after.
        LogMessage(db, ref sb, nDataToolLogUID, "CallSheetAccreditationLink",
        recToUpdate.nCallSheetAccreditationLinkUID, uid, winner, percentComplete, session, MessageType.updated);
      }
      // CallSheetEx rows are deleted, not moved to winner, so none of uid's CallSheetEx rows exist
      // after the merge.
      List<CallSheetEx> callsheetexToDelete = db.CallSheetEx.Where(rec => rec.nCallSheetUID == uid).ToList();
      foreach (CallSheetEx rec in callsheetexToDelete)
      {
        CallSheetEx recToDelete = CallSheetEx.Retrieve(rec.nCallSheetExUID, db);
        recToDelete.Delete(db);
        SystemUpdate(db, "CallSheetEx", "nCallSheetExUID", systemUpdateTime, Convert.ToString(rec.nCallSheetExUID));
        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetEx", "MET/TEAM");
        // For deletions the old and new values are both given as
        // GuidHelper.KnownGuids.GuidNewRecord instead of uid and winner, and the type is
        // MessageType.ldeleted. The key comes from the in-memory object after Delete has run.
        LogMessage(db, ref sb, nDataToolLogUID, "CallSheetEx", recToDelete.nCallSheetExUID, GuidHelper.KnownGuids.GuidNewRecord, GuidHelper.KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);
      }
      // Files, logs, parts, readings, results and standard links below all follow the same pattern
      // as the accreditation links: snapshot, reload, set nCallSheetUID to winner, save, then
      // mark, audit and log.
      List<CallSheetFile> callsheetfilesToUpdate = db.CallSheetFiles.Where(rec => rec.nCallSheetUID == uid).ToList();
      foreach (CallSheetFile rec in callsheetfilesToUpdate)
      {
        CallSheetFile recToUpdate = CallSheetFile.Retrieve(rec.nCallSheetFileUID, db);
        recToUpdate.nCallSheetUID = winner;
        recToUpdate.Update(db);
        SystemUpdate(db, "CallSheetFiles", "nCallSheetFileUID", systemUpdateTime, Convert.ToString(rec.nCallSheetFileUID));
        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetFiles", "MET/TEAM");
        LogMessage(db, ref sb, nDataToolLogUID, "CallSheetFiles",
        recToUpdate.nCallSheetFileUID, uid, winner, percentComplete, session, MessageType.updated);
      }
      List<CallSheetLog> callsheetlogToUpdate = db.CallSheetLog.Where(rec => rec.nCallSheetUID == uid).ToList();
      foreach (CallSheetLog rec in callsheetlogToUpdate)
      {
        CallSheetLog recToUpdate = CallSheetLog.Retrieve(rec.nCallSheetLogUID, db);
        recToUpdate.nCallSheetUID = winner;
        recToUpdate.Update(db);
        SystemUpdate(db, "CallSheetLog", "nCallSheetLogUID", systemUpdateTime, Convert.ToString(rec.nCallSheetLogUID));
        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetLog", "MET/TEAM");
        LogMessage(db, ref sb, nDataToolLogUID, "CallSheetLog",
        recToUpdate.nCallSheetLogUID, uid, winner, percentComplete, session, MessageType.updated);
      }
      List<CallSheetPartsLink> callsheetpartslinkToUpdate = db.CallSheetPartsLink.Where(rec => rec.nCallSheetUID == uid).ToList();
      foreach (CallSheetPartsLink rec in callsheetpartslinkToUpdate)
      {
        CallSheetPartsLink recToUpdate = CallSheetPartsLink.Retrieve(rec.nCallSheetPartLinkUID, db);
        recToUpdate.nCallSheetUID = winner;
        recToUpdate.Update(db);
        SystemUpdate(db, "CallSheetPartsLink", "nCallSheetPartLinkUID", systemUpdateTime, Convert.ToString(rec.nCallSheetPartLinkUID));
        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetPartsLink", "MET/TEAM");
        LogMessage(db, ref sb, nDataToolLogUID, "CallSheetPartsLink",
        recToUpdate.nCallSheetPartLinkUID, uid, winner, percentComplete, session, MessageType.updated);
      }
      List<CallSheetReading> callsheetreadingToUpdate = db.CallSheetReadings.Where(rec => rec.nCallSheetUID == uid).ToList();
      foreach (CallSheetReading rec in callsheetreadingToUpdate)
      {
        CallSheetReading recToUpdate = CallSheetReading.Retrieve(rec.nCallSheetReadingUID, db);
        recToUpdate.nCallSheetUID = winner;
        recToUpdate.Update(db);
        SystemUpdate(db, "CallSheetReadings", "nCallSheetReadingUID", systemUpdateTime, Convert.ToString(rec.nCallSheetReadingUID));
        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetReadings", "MET/TEAM");
        LogMessage(db, ref sb, nDataToolLogUID, "CallSheetReadings",
        recToUpdate.nCallSheetReadingUID, uid, winner, percentComplete, session, MessageType.updated);
      }
      List<CallSheetResult> callsheetresultToUpdate = db.CallSheetResults.Where(rec => rec.nCallSheetUID == uid).ToList();
      foreach (CallSheetResult rec in callsheetresultToUpdate)
      {
        CallSheetResult recToUpdate = CallSheetResult.Retrieve(rec.nCallSheetResultUID, db);
        recToUpdate.nCallSheetUID = winner;
        recToUpdate.Update(db);
        SystemUpdate(db, "CallSheetResults", "nCallSheetResultUID", systemUpdateTime, Convert.ToString(rec.nCallSheetResultUID));
        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetResults", "MET/TEAM");
        LogMessage(db, ref sb, nDataToolLogUID, "CallSheetResults",
        recToUpdate.nCallSheetResultUID, uid, winner, percentComplete, session, MessageType.updated);
      }
      List<CallSheetStandardLink> callsheetstandardlinkToUpdate = db.CallSheetStandardLink.Where(rec => rec.nCallSheetUID == uid).ToList();
      foreach (CallSheetStandardLink rec in callsheetstandardlinkToUpdate)
      {
        CallSheetStandardLink recToUpdate = CallSheetStandardLink.Retrieve(rec.nCallSheetStandardLinkUID, db);
        recToUpdate.nCallSheetUID = winner;
        recToUpdate.Update(db);
        SystemUpdate(db, "CallSheetStandardLink", "nCallSheetStandardLinkUID", systemUpdateTime, Convert.ToString(rec.nCallSheetStandardLinkUID));
        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetStandardLink", "MET/TEAM");
        LogMessage(db, ref sb, nDataToolLogUID, "CallSheetStandardLink",
        recToUpdate.nCallSheetStandardLinkUID, uid, winner, percentComplete, session, MessageType.updated);
      }
      // Estimates are matched here by their nCallSheetUID. ProcessContacts matches the same
      // Estimates table by nContactUID, so one estimate row can be moved by either merge.
      List<Estimate> estimateToUpdate = db.Estimates.Where(rec => rec.nCallSheetUID == uid).ToList();
      foreach (Estimate rec in estimateToUpdate)

      {
        Estimate recToUpdate = Estimate.Retrieve(rec.nEstimateUID, db);
        recToUpdate.nCallSheetUID = winner;
        recToUpdate.Update(db);
        SystemUpdate(db, "Estimates", "nEstimateUID", systemUpdateTime, Convert.ToString(rec.nEstimateUID));
        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Estimates", "MET/TEAM");
        LogMessage(db, ref sb, nDataToolLogUID, "Estimates",
        recToUpdate.nEstimateUID, uid, winner, percentComplete, session, MessageType.updated);
      }
      // Invoice item details and invoice items each carry their own nCallSheetUID and are moved
      // separately. Moving one does not move the other.
      List<InvoiceItemDetail> invoiceitemdetailToUpdate = db.InvoiceItemDetails.Where(rec => rec.nCallSheetUID == uid).ToList();
      foreach (InvoiceItemDetail rec in invoiceitemdetailToUpdate)
      {
        InvoiceItemDetail recToUpdate = InvoiceItemDetail.Retrieve(rec.nInvoiceItemDetailUID, db);
        recToUpdate.nCallSheetUID = winner;
        recToUpdate.Update(db);
        SystemUpdate(db, "InvoiceItemDetails", "nInvoiceItemDetailUID", systemUpdateTime, Convert.ToString(rec.nInvoiceItemDetailUID));
        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "InvoiceItemDetails", "MET/TEAM");
        LogMessage(db, ref sb, nDataToolLogUID, "InvoiceItemDetails",
        recToUpdate.nInvoiceItemDetailUID, uid, winner, percentComplete, session, MessageType.updated);
      }
      List<InvoiceItem> invoiceitemToUpdate = db.InvoiceItems.Where(rec => rec.nCallSheetUID == uid).ToList();
      foreach (InvoiceItem rec in invoiceitemToUpdate)
      {
        InvoiceItem recToUpdate = InvoiceItem.Retrieve(rec.nInvoiceItemUID, db);
        recToUpdate.nCallSheetUID = winner;
        recToUpdate.Update(db);
        SystemUpdate(db, "InvoiceItems", "nInvoiceItemUID", systemUpdateTime, Convert.ToString(rec.nInvoiceItemUID));
        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "InvoiceItems", "MET/TEAM");
        LogMessage(db, ref sb, nDataToolLogUID, "InvoiceItems",
        recToUpdate.nInvoiceItemUID, uid, winner, percentComplete, session, MessageType.updated);
      }
      // Labor rows are moved the same way, keyed and logged by nLaborUID.
      List<Labor> laborToUpdate = db.Labor.Where(rec => rec.nCallSheetUID == uid).ToList();
      foreach (Labor rec in laborToUpdate)
      {
        Labor recToUpdate = Labor.Retrieve(rec.nLaborUID, db);
        recToUpdate.nCallSheetUID = winner;
        recToUpdate.Update(db);
        SystemUpdate(db, "Labor", "nLaborUID", systemUpdateTime, Convert.ToString(rec.nLaborUID));
        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Labor", "MET/TEAM");
        LogMessage(db, ref sb, nDataToolLogUID, "Labor",
        recToUpdate.nLaborUID, uid, winner, percentComplete, session, MessageType.updated);
      }
      // Problem reports are keyed by nProblemReportsUID, with a plural form in both the column
      // name and the SystemUpdate key column string.
      List<ProblemReport> problemreportToUpdate = db.ProblemReports.Where(rec => rec.nCallSheetUID == uid).ToList();
      foreach (ProblemReport rec in problemreportToUpdate)
      {
        ProblemReport recToUpdate = ProblemReport.Retrieve(rec.nProblemReportsUID, db);
        recToUpdate.nCallSheetUID = winner;
        recToUpdate.Update(db);
        SystemUpdate(db, "ProblemReports", "nProblemReportsUID", systemUpdateTime, Convert.ToString(rec.nProblemReportsUID));
        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ProblemReports", "MET/TEAM");
        LogMessage(db, ref sb, nDataToolLogUID, "ProblemReports",
        recToUpdate.nProblemReportsUID, uid, winner, percentComplete, session, MessageType.updated);
      }
      // The call sheet is loaded only after all child loops have finished, then deleted.
      CallSheet callsheetToDelete = CallSheet.Retrieve(uid, db);
      callsheetToDelete.Delete(db);
      SystemUpdate(db, "CallSheets", "nCallSheetUID", systemUpdateTime, Convert.ToString(uid));
      AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");
      // callsheetToDelete.nCallSheetUID is read from the object after Delete has run and matches
      // uid.
      LogMessage(db, ref sb, nDataToolLogUID, "CallSheets", callsheetToDelete.nCallSheetUID, GuidHelper.KnownGuids.GuidNewRecord, GuidHelper.KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);
      // Returns true whenever execution reaches here. A failure anywhere above comes out only as
      // an exception.
      return true;
    }
    /// <summary>
    /// Deletes the single ComboData row uid and logs it as ldeleted. winner is accepted to match
    /// the other Process methods but is not used, and no other rows are changed.
    /// </summary>
    private static Boolean ProcessComboData(
     CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb,
   Guid nDataToolLogUID, String systemUpdateTime, short percentComplete, Object session)
    {
      ComboData comboDataToDelete = ComboData.Retrieve(uid, db);
      comboDataToDelete.Delete(db);
      SystemUpdate(db, "ComboData", "nComboDataUID", systemUpdateTime, Convert.ToString(uid));
      AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ComboData", "MET/TEAM");
      LogMessage(db, ref sb, nDataToolLogUID, "ComboData", comboDataToDelete.nComboDataUID, GuidHelper.KnownGuids.GuidNewRecord, GuidHelper.KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);
      return true;
    }
    /// <summary>
    /// Moves every reference to contact uid over to winner in five groups: alert recipients,
    /// contacts managed by uid, estimates, facility links and tool assignments. Then it deletes
    /// contact uid. The Contacts table therefore appears twice, first as a child through
    /// nManagerUID and then as the parent row being removed.
    /// </summary>
    private static Boolean ProcessContacts(
     CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb,
   Guid nDataToolLogUID, String systemUpdateTime, short percentComplete, Object session)
    {
      // Alert recipients that name uid as their contact are repointed, and the log records uid as
      // the old value and winner as the new one.
      List<AlertRecipient> alertrecipientToUpdate = db.AlertRecipients.Where(rec => rec.nContactUID == uid).ToList();
      foreach (AlertRecipient rec in alertrecipientToUpdate)
      {
        AlertRecipient recToUpdate = AlertRecipient.Retrieve(rec.nAlertRecipientUID, db);
        recToUpdate.nContactUID = winner;
        recToUpdate.Update(db);
        SystemUpdate(db, "AlertRecipients", "nAlertRecipientUID", systemUpdateTime, Convert.ToString(rec.nAlertRecipientUID));
        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AlertRecipients", "MET/TEAM");
        LogMessage(db, ref sb, nDataToolLogUID, "AlertRecipients",
        recToUpdate.nAlertRecipientUID, uid, winner, percentComplete, session, MessageType.updated);
      }
      // Matches on nManagerUID, not nContactUID, so this finds the contacts that uid manages. Each
      // one is marked and logged under its own nContactUID. Example: if contact A has manager uid,
      // A's nManagerUID becomes winner, and A's key appears in SystemUpdate and LogMessage.
      List<Contact> contactToUpdate = db.Contacts.Where(rec => rec.nManagerUID == uid).ToList();
      foreach (Contact rec in contactToUpdate)
      {
        Contact recToUpdate = Contact.Retrieve(rec.nContactUID, db);
        recToUpdate.nManagerUID = winner;
        recToUpdate.Update(db);
        SystemUpdate(db, "Contacts", "nContactUID", systemUpdateTime, Convert.ToString(rec.nContactUID));
        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Contacts", "MET/TEAM");
        LogMessage(db, ref sb, nDataToolLogUID, "Contacts",
        recToUpdate.nContactUID, uid, winner, percentComplete, session, MessageType.updated);
      }
      // Estimates are found by their nContactUID and get winner in that column. Their
      // nCallSheetUID is left as it is.
      List<Estimate> estimateToUpdate = db.Estimates.Where(rec => rec.nContactUID == uid).ToList();
      foreach (Estimate rec in estimateToUpdate)

      {
        Estimate recToUpdate = Estimate.Retrieve(rec.nEstimateUID, db);
        recToUpdate.nContactUID = winner;
        recToUpdate.Update(db);
        SystemUpdate(db, "Estimates", "nEstimateUID", systemUpdateTime, Convert.ToString(rec.nEstimateUID));
        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Estimates", "MET/TEAM");
        LogMessage(db, ref sb, nDataToolLogUID, "Estimates",
        recToUpdate.nEstimateUID, uid, winner, percentComplete, session, MessageType.updated);
      }
      // Facility contact links are repointed by their own key, nFacilityContactLinkUID.
      List<FacilityContactLink> facilitycontactlinkToUpdate = db.FacilityContactLink.Where(rec => rec.nContactUID == uid).ToList();
      foreach (FacilityContactLink rec in facilitycontactlinkToUpdate)

      {
        FacilityContactLink recToUpdate = FacilityContactLink.Retrieve(rec.nFacilityContactLinkUID, db);
        recToUpdate.nContactUID = winner;
        recToUpdate.Update(db);
        SystemUpdate(db, "FacilityContactLink", "nFacilityContactLinkUID", systemUpdateTime, Convert.ToString(rec.nFacilityContactLinkUID));
        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "FacilityContactLink", "MET/TEAM");
        LogMessage(db, ref sb, nDataToolLogUID, "FacilityContactLink",
        recToUpdate.nFacilityContactLinkUID, uid, winner, percentComplete, session, MessageType.updated);
      }
      // Tool assignments held by uid are moved to winner.
      List<ToolAssignment> toolassignmentToUpdate = db.ToolAssignments.Where(rec => rec.nContactUID == uid).ToList();
      foreach (ToolAssignment rec in toolassignmentToUpdate)
      {
        ToolAssignment recToUpdate = ToolAssignment.Retrieve(rec.nToolAssignmentUID, db);
        recToUpdate.nContactUID = winner;
        recToUpdate.Update(db);
        SystemUpdate(db, "ToolAssignments", "nToolAssignmentUID", systemUpdateTime, Convert.ToString(rec.nToolAssignmentUID));
        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ToolAssignments", "MET/TEAM");
        LogMessage(db, ref sb, nDataToolLogUID, "ToolAssignments",
        recToUpdate.nToolAssignmentUID, uid, winner, percentComplete, session, MessageType.updated);
      }
      // The contact itself is deleted only after all five reference groups point at winner.
      Contact contactToDelete = Contact.Retrieve(uid, db);
      contactToDelete.Delete(db);
      SystemUpdate(db, "Contacts", "nContactUID", systemUpdateTime, Convert.ToString(uid));
      AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Contacts", "MET/TEAM");
      LogMessage(db, ref sb, nDataToolLogUID, "Contacts", contactToDelete.nContactUID, GuidHelper.KnownGuids.GuidNewRecord, GuidHelper.KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);
      return true;
    }

    /// <summary>
    /// Deletes the single DataCheckSQL row uid and logs it as ldeleted. winner is not used and no
    /// other rows are touched.
    /// </summary>
    private static Boolean ProcessDataCheckSQL(
     CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb,
   Guid nDataToolLogUID, String systemUpdateTime, short percentComplete, Object session)
    {
      DataCheckSQL dataCheckSQLToDelete = DataCheckSQL.Retrieve(uid, db);
      dataCheckSQLToDelete.Delete(db);
      SystemUpdate(db, "DataCheckSQL", "nDataCheckSQLUID", systemUpdateTime, Convert.ToString(uid));
      AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "DataCheckSQL", "MET/TEAM");
      LogMessage(db, ref sb, nDataToolLogUID, "DataCheckSQL", dataCheckSQLToDelete.nDataCheckSQLUID, GuidHelper.KnownGuids.GuidNewRecord, GuidHelper.KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);
      return true;
    }
    /// <summary>
    /// Moves every estimate item of estimate uid onto winner and then deletes estimate uid. The
    /// items are kept and logged as updated, even though the variables are named ToDelete.
    /// </summary>
    private static Boolean ProcessEstimates(
     CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb,
   Guid nDataToolLogUID, String systemUpdateTime, short percentComplete, Object session)
    {
      // Snapshot of the estimate items taken before the loop changes nEstimateUID, the column the
      // filter uses.
      List<EstimateItem> estimateitemToDelete = db.EstimateItems.Where(rec => rec.nEstimateUID == uid).ToList();
      foreach (EstimateItem rec in estimateitemToDelete)
      {
        EstimateItem recToDelete = EstimateItem.Retrieve(rec.nEstimateItemUID, db);
        recToDelete.nEstimateUID = winner;
        recToDelete.Update(db);
        SystemUpdate(db, "EstimateItems", "nEstimateItemUID", systemUpdateTime, Convert.ToString(rec.nEstimateItemUID));
        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "EstimateItems", "MET/TEAM");
        LogMessage(db, ref sb, nDataToolLogUID, "EstimateItems", recToDelete.nEstimateItemUID, uid, winner, percentComplete, session, MessageType.updated);
      }
      // The estimate is deleted after its items have moved, so the items stay reachable through
      // winner.
      Estimate estimateToDelete = Estimate.Retrieve(uid, db);
      estimateToDelete.Delete(db);
      SystemUpdate(db, "Estimates", "nEstimateUID", systemUpdateTime, Convert.ToString(uid));
      AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Estimates", "MET/TEAM");
      LogMessage(db, ref sb, nDataToolLogUID, "Estimates", estimateToDelete.nEstimateUID, GuidHelper.KnownGuids.GuidNewRecord, GuidHelper.KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);
      return true;
    }

    /// <summary>
    /// Deletes the single FacilityJobLink row uid and logs it as ldeleted. winner is not used.
    /// </summary>
    private static Boolean ProcessFacilityJobLink(
     CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb,
   Guid nDataToolLogUID, String systemUpdateTime, short percentComplete, Object session)
    {
      FacilityJobLink facilityjoblinkToDelete = FacilityJobLink.Retrieve(uid, db);
      facilityjoblinkToDelete.Delete(db);
      SystemUpdate(db, "FacilityJobLink", "nFacilityJobLinkUID", systemUpdateTime, Convert.ToString(uid));
      AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "FacilityJobLink", "MET/TEAM");
      LogMessage(db, ref sb, nDataToolLogUID, "FacilityJobLink", facilityjoblinkToDelete.nFacilityJobLinkUID, GuidHelper.KnownGuids.GuidNewRecord, GuidHelper.KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);
      return true;
    }
    #endregion
  }
}
