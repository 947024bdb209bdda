/*
 * Merges a duplicate record (uid) into a surviving record (winner) for assets, service types,
 * asset services, available combo data and calendars. Each method loads the rows that reference
 * uid and, except for AssetEx rows, points them at winner. It then deletes the record uid itself.
 * Every touched row gets the same three steps in order: SystemUpdate with its table, key column
 * and the shared systemUpdateTime; an audit reason under the current user; and a LogMessage that
 * appends to sb and to the log keyed by nDataToolLogUID. Every method returns true when it reaches
 * its end; none returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using GuidHelper;
using bravator.Models;

namespace bravator.Helpers
{
    public partial class DataToolHelper
    {
        /// <summary>
        /// Merges asset uid into asset winner in twelve steps. AssetEx rows of the duplicate are
        /// deleted rather than moved. Files, logs, child assets, services, call sheets, call-sheet
        /// standard links, point readings, point standard readings, point standards, tool
        /// assignments and shipment items are repointed. Only after all of these loops have run is
        /// the duplicate asset row deleted, so none of the listed tables still points at uid when
        /// it goes.
        /// </summary>
        private static bool ProcessAssets(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, string systemUpdateTime, short percentComplete, Object session)
        {
            // The query is materialized with ToList before the loop, so deleting rows inside the
            // loop does not change the sequence being walked. Each row is then reloaded by its own
            // key through Retrieve, and that reloaded instance is the one deleted or updated.
            List<AssetEx> assetEx = db.AssetEx.Where(rec => rec.nAssetUID == uid).ToList();
            foreach (AssetEx ae in assetEx)
            {
                AssetEx assetEx2 = AssetEx.Retrieve(ae.nAssetExUID, db);
                assetEx2.Delete(db);
                // SystemUpdate receives the key of the row being removed, not uid, so each AssetEx
                // row gets its own entry stamped with the shared systemUpdateTime.
                SystemUpdate(db, "AssetEx", "nAssetExUID", systemUpdateTime, Convert.ToString(ae.nAssetExUID));
                // The audit reason carries a null first argument and the fixed "MET/TEAM" label.
                // NorbetraUser.CurrentUser is dereferenced, so a current user must exist for every
                // iteration.
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AssetEx", "MET/TEAM");

                // Deletions pass KnownGuids.GuidNewRecord in both the old and new value slots with
                // MessageType.ldeleted. Updates further down pass uid and winner instead.
                LogMessage(db, ref sb, nDataToolLogUID, "AssetEx", assetEx2.nAssetExUID, KnownGuids.GuidNewRecord, KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);
            }

            List<AssetFile> assetFile = db.AssetFiles.Where(rec => rec.nAssetUID == uid).ToList();
            foreach (AssetFile af in assetFile)
            {
                AssetFile assetFile2 = AssetFile.Retrieve(af.nAssetFileUID, db);
                // Only the foreign key changes; the file keeps its own key. For example, file F
                // with nAssetUID = uid ends with nAssetUID = winner and is logged as (F, uid,
                // winner).
                assetFile2.nAssetUID = winner;
                assetFile2.Update(db);
                SystemUpdate(db, "AssetFiles", "nAssetFileUID", systemUpdateTime, Convert.ToString(af.nAssetFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AssetFiles", "MET/TEAM");

                LogMessage(db, ref sb, nDataToolLogUID, "AssetFiles", assetFile2.nAssetFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // Asset log rows move with the same retrieve, reassign, update, stamp, audit and log
            // sequence as the files above.
            List<AssetLog> assetLog = db.AssetLog.Where(rec => rec.nAssetUID == uid).ToList();
            foreach (AssetLog al in assetLog)
            {
                AssetLog assetLog2 = AssetLog.Retrieve(al.nAssetLogUID, db);
                assetLog2.nAssetUID = winner;
                assetLog2.Update(db);
                SystemUpdate(db, "AssetLog", "nAssetLogUID", systemUpdateTime, Convert.ToString(al.nAssetLogUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AssetLog", "MET/TEAM");

                LogMessage(db, ref sb, nDataToolLogUID, "AssetLog", assetLog2.nAssetLogUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // Child assets are matched on nParentUID rather than nAssetUID, so this loop reparents
            // sub-assets of the duplicate under the winner. The stamped key is the child's own
            // nAssetUID.
            List<Asset> assignment = db.Assets.Where(rec => rec.nParentUID == uid).ToList();
            foreach (Asset a in assignment)
            {
                Asset assignment2 = Asset.Retrieve(a.nAssetUID, db);
                assignment2.nParentUID = winner;
                assignment2.Update(db);
                SystemUpdate(db, "Assets", "nAssetUID", systemUpdateTime, Convert.ToString(a.nAssetUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Assets", "MET/TEAM");

                LogMessage(db, ref sb, nDataToolLogUID, "Assets", assignment2.nAssetUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // AssetServices is matched here by asset. ProcessServiceTypes further down moves rows
            // of the same table by nServiceTypeUID instead.
            List<AssetService> assetService = db.AssetServices.Where(rec => rec.nAssetUID == uid).ToList();
            foreach (AssetService a in assetService)
            {
                AssetService assetService2 = AssetService.Retrieve(a.nAssetServiceUID, db);
                assetService2.nAssetUID = winner;
                assetService2.Update(db);
                SystemUpdate(db, "AssetServices", "nAssetServiceUID", systemUpdateTime, Convert.ToString(a.nAssetServiceUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AssetServices", "MET/TEAM");

                LogMessage(db, ref sb, nDataToolLogUID, "AssetServices", assetService2.nAssetServiceUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // CallSheets is matched here by nAssetUID. ProcessCalendar moves rows of the same
            // table by nCalendarUID.
            List<CallSheet> callSheetAsset = db.CallSheets.Where(rec => rec.nAssetUID == uid).ToList();
            foreach (CallSheet cs in callSheetAsset)
            {
                CallSheet assignment2 = CallSheet.Retrieve(cs.nCallSheetUID, db);
                assignment2.nAssetUID = winner;
                assignment2.Update(db);
                SystemUpdate(db, "CallSheets", "nCallSheetUID", systemUpdateTime, Convert.ToString(cs.nCallSheetUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");

                LogMessage(db, ref sb, nDataToolLogUID, "CallSheets", assignment2.nCallSheetUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // Standard links tied to the duplicate asset are repointed; their own keys are what
            // SystemUpdate and LogMessage record.
            List<CallSheetStandardLink> callSheetStandardLinks = db.CallSheetStandardLink.Where(rec => rec.nAssetUID == uid).ToList();
            foreach (CallSheetStandardLink cssl in callSheetStandardLinks)
            {
                CallSheetStandardLink assignment2 = CallSheetStandardLink.Retrieve(cssl.nCallSheetStandardLinkUID, db);
                assignment2.nAssetUID = winner;
                assignment2.Update(db);
                SystemUpdate(db, "CallSheetStandardLink", "nCallSheetStandardLinkUID", systemUpdateTime, Convert.ToString(cssl.nCallSheetStandardLinkUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetStandardLink", "MET/TEAM");

                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetStandardLink", assignment2.nCallSheetStandardLinkUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // Point readings keep their keys and values; only the owning asset changes to winner.
            List<PointReading> pointReadings = db.PointReadings.Where(rec => rec.nAssetUID == uid).ToList();
            foreach (PointReading pr in pointReadings)
            {
                PointReading pointReading2 = PointReading.Retrieve(pr.nPointReadingUID, db);
                pointReading2.nAssetUID = winner;
                pointReading2.Update(db);
                SystemUpdate(db, "PointReadings", "nPointReadingUID", systemUpdateTime, Convert.ToString(pr.nPointReadingUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointReadings", "MET/TEAM");

                LogMessage(db, ref sb, nDataToolLogUID, "PointReadings", pointReading2.nPointReadingUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // Standard readings follow the same pattern, each stamped under PointStandardReadings
            // with its own key.
            List<PointStandardReading> pointStandardReadings = db.PointStandardReadings.Where(rec => rec.nAssetUID == uid).ToList();
            foreach (PointStandardReading ar in pointStandardReadings)
            {
                PointStandardReading assignment2 = PointStandardReading.Retrieve(ar.nPointStandardReadingUID, db);
                assignment2.nAssetUID = winner;
                assignment2.Update(db);
                SystemUpdate(db, "PointStandardReadings", "nPointStandardReadingUID", systemUpdateTime, Convert.ToString(ar.nPointStandardReadingUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointStandardReadings", "MET/TEAM");

                LogMessage(db, ref sb, nDataToolLogUID, "PointStandardReadings", assignment2.nPointStandardReadingUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // Point standards attached to the duplicate asset are moved to winner.
            List<PointStandard> pointStandards = db.PointStandards.Where(rec => rec.nAssetUID == uid).ToList();
            foreach (PointStandard ar in pointStandards)
            {
                PointStandard pointStandard2 = PointStandard.Retrieve(ar.nPointStandardUID, db);
                pointStandard2.nAssetUID = winner;
                pointStandard2.Update(db);
                SystemUpdate(db, "PointStandards", "nPointStandardUID", systemUpdateTime, Convert.ToString(ar.nPointStandardUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointStandards", "MET/TEAM");

                LogMessage(db, ref sb, nDataToolLogUID, "PointStandards", pointStandard2.nPointStandardUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // Tool assignments referencing uid are reassigned to winner one row at a time, each
            // with its own stamp, audit reason and log line.
            List<ToolAssignment> toolAssignments = db.ToolAssignments.Where(rec => rec.nAssetUID == uid).ToList();
            foreach (ToolAssignment ta in toolAssignments)
            {
                ToolAssignment toolAssignment2 = ToolAssignment.Retrieve(ta.nToolAssignmentUID, db);
                toolAssignment2.nAssetUID = winner;
                toolAssignment2.Update(db);
                SystemUpdate(db, "ToolAssignments", "nToolAssignmentUID", systemUpdateTime, Convert.ToString(ta.nToolAssignmentUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ToolAssignments", "MET/TEAM");

                LogMessage(db, ref sb, nDataToolLogUID, "ToolAssignments", toolAssignment2.nToolAssignmentUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // Shipment items are the last references moved before the duplicate asset itself is
            // removed.
            List<ShipmentItem> shipmentItems = db.ShipmentItems.Where(rec => rec.nAssetUID == uid).ToList();
            foreach (ShipmentItem si in shipmentItems)
            {
                ShipmentItem shipmentItem2 = ShipmentItem.Retrieve(si.nShipmentItemUID, db);
                shipmentItem2.nAssetUID = winner;
                shipmentItem2.Update(db);
                SystemUpdate(db, "ShipmentItems", "nShipmentItemUID", systemUpdateTime, Convert.ToString(si.nShipmentItemUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ShipmentItems", "MET/TEAM");

                LogMessage(db, ref sb, nDataToolLogUID, "ShipmentItems", shipmentItem2.nShipmentItemUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Runs only after every loop above has moved or deleted its rows. The duplicate asset
            // is reloaded by uid, and uid is the key passed to SystemUpdate.
            Asset asset = Asset.Retrieve(uid, db);
            asset.Delete(db);
            SystemUpdate(db, "Assets", "nAssetUID", systemUpdateTime, Convert.ToString(uid));
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Assets", "MET/TEAM");

            // The logged key is read from the instance just deleted, and the deletion is logged
            // with the same GuidNewRecord pair used for AssetEx rows.
            LogMessage(db, ref sb, nDataToolLogUID, "Assets", asset.nAssetUID, KnownGuids.GuidNewRecord, KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);
            return (true);
        }

        /// <summary>
        /// Merges service type uid into winner. Asset services that use uid as their
        /// nServiceTypeUID are repointed to winner, and then the service type uid is deleted.
        /// </summary>
        private static bool ProcessServiceTypes(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, string systemUpdateTime, short percentComplete, object session)
        {

            // The list is materialized first and each row is reloaded by key, matching the pattern
            // in ProcessAssets.
            List<AssetService> assetServices = db.AssetServices.Where(rec => rec.nServiceTypeUID == uid).ToList();
            foreach (AssetService asr in assetServices)
            {
                AssetService as2 = AssetService.Retrieve(asr.nAssetServiceUID, db);
                as2.nServiceTypeUID = winner;
                as2.Update(db);
                SystemUpdate(db, "AssetServices", "nAssetServiceUID", systemUpdateTime, Convert.ToString(asr.nAssetServiceUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AssetServices", "MET/TEAM");

                LogMessage(db, ref sb, nDataToolLogUID, "AssetServices", as2.nAssetServiceUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // The service type is removed only after all asset services referencing it have been
            // moved.
            ServiceType st = ServiceType.Retrieve(uid, db);
            st.Delete(db);
            SystemUpdate(db, "ServiceTypes", "nServiceTypeUID", systemUpdateTime, Convert.ToString(uid));
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ServiceTypes", "MET/TEAM");

            // Logged as a deletion with GuidNewRecord in both value slots.
            LogMessage(db, ref sb, nDataToolLogUID, "ServiceTypes", st.nServiceTypeUID, KnownGuids.GuidNewRecord, KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);
            return (true);
        }

        /// <summary>
        /// Deletes the single asset service uid. winner is never read, so nothing is repointed; the
        /// parameter list matches the other methods.
        /// </summary>
        private static bool ProcessAssetServices(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, string systemUpdateTime, short percentComplete, object session)
        {

            // The instance is loaded by uid, deleted, and then its nAssetServiceUID is read for
            // the log entry.
            AssetService AssetServices = AssetService.Retrieve(uid, db);
            AssetServices.Delete(db);
            SystemUpdate(db, "AssetServices", "nAssetServiceUID", systemUpdateTime, Convert.ToString(uid));
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AssetServices", "MET/TEAM");

            LogMessage(db, ref sb, nDataToolLogUID, "AssetServices", AssetServices.nAssetServiceUID, KnownGuids.GuidNewRecord, KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);
            return (true);
        }

        /// <summary>
        /// Merges available combo data uid into winner. ComboData rows that reference uid through
        /// nAvailableComboDataUID are moved to winner, and then the uid entry is deleted.
        /// </summary>
        private static bool ProcessAvailableComboData(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, string systemUpdateTime, short percentComplete, object session)
        {

            List<ComboData> contacts = db.ComboData.Where(rec => rec.nAvailableComboDataUID == uid).ToList();
            foreach (ComboData a in contacts)
            {
                // Each ComboData row is reloaded by its own key before its reference is changed
                // and saved.
                ComboData contact2 = ComboData.Retrieve(a.nComboDataUID, db);
                contact2.nAvailableComboDataUID = winner;
                contact2.Update(db);
                SystemUpdate(db, "ComboData", "nComboDataUID", systemUpdateTime, Convert.ToString(a.nComboDataUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ComboData", "MET/TEAM");

                LogMessage(db, ref sb, nDataToolLogUID, "ComboData", contact2.nComboDataUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Deleted only after the loop, so no ComboData row still references uid when it goes.
            AvailableComboData nType = AvailableComboData.Retrieve(uid, db);
            nType.Delete(db);
            SystemUpdate(db, "AvailableComboData", "nAvailableComboDataUID", systemUpdateTime, Convert.ToString(uid));
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AvailableComboData", "MET/TEAM");

            LogMessage(db, ref sb, nDataToolLogUID, "AvailableComboData", nType.nAvailableComboDataUID, KnownGuids.GuidNewRecord, KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);
            return (true);
        }

        /// <summary>
        /// Merges calendar uid into winner. Call sheets whose nCalendarUID is uid are moved to
        /// winner, and then the calendar uid is deleted.
        /// </summary>
        private static bool ProcessCalendar(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, string systemUpdateTime, short percentComplete, object session)
        {

            List<CallSheet> calendarType = db.CallSheets.Where(rec => rec.nCalendarUID == uid).ToList();
            foreach (CallSheet a in calendarType)
            {
                // Only nCalendarUID is changed; the call sheet's nAssetUID is left as it was.
                CallSheet calendarType2 = CallSheet.Retrieve(a.nCallSheetUID, db);
                calendarType2.nCalendarUID = winner;
                calendarType2.Update(db);
                SystemUpdate(db, "CallSheets", "nCallSheetUID", systemUpdateTime, Convert.ToString(a.nCallSheetUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");

                LogMessage(db, ref sb, nDataToolLogUID, "CallSheets", calendarType2.nCallSheetUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // The fully qualified name selects the model Calendar type for Retrieve and Delete.
            bravator.Models.Calendar nType = bravator.Models.Calendar.Retrieve(uid, db);
            nType.Delete(db);
            SystemUpdate(db, "Calendar", "nCalendarUID", systemUpdateTime, Convert.ToString(uid));
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Calendar", "MET/TEAM");

            // Logged as a deletion with GuidNewRecord in both value slots, followed by the
            // unconditional true return.
            LogMessage(db, ref sb, nDataToolLogUID, "Calendar", nType.nCalendarUID, KnownGuids.GuidNewRecord, KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);
            return (true);
        }
    }

}
