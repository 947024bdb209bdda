/*
 * Merges one facility into another: references to the losing facility GUID (uid) in the tables
 * listed below are rewritten to the surviving GUID (winner), and the losing facility row is
 * deleted at the end. For each table with a model class, the matching rows are queried into a list
 * and each row is re-read by key. Only the columns that held uid are reassigned, and the row is
 * saved and then reported through SystemUpdate, AuditModel.UpdateReason and LogMessage. Tables
 * without a model class get parameterized UPDATE statements and one log entry per statement,
 * carrying the affected row count. Every LogMessage call shares the caller's log id, progress
 * value and session, and every SystemUpdate call and UPDATE statement gets the same
 * systemUpdateTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using Trace;
using System.Data;
using GuidHelper;
using System.Text;
using System.Web.Mvc;
using bravator.Models;
using System.DirectoryServices;

namespace bravator.Helpers
{
    public partial class DataToolHelper
    {
        /// <summary>
        /// Returns true once every step has run. No path returns false and nothing here catches, so
        /// an exception from a query, save or log call ends the method with the earlier calls
        /// already made, and no transaction is opened here to undo them. sb is passed by reference
        /// to each LogMessage call, so text appended to it, or a new builder assigned to it,
        /// reaches the caller. nDataToolLogUID, percentComplete and session go unchanged to each
        /// log entry, so one call reports a single progress value. Passing the same GUID as uid and
        /// winner rewrites columns to their own value and still deletes that facility.
        /// </summary>
        private static bool ProcessFacilities(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, string systemUpdateTime, Int16 percentComplete, object session)
        {

            // Accounts
            List<Account> rsAccount = db.Accounts.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Most of the model blocks below follow this pattern. The filter runs once and ToList
            // materializes the matches, so the loop works on a fixed list and does not enumerate a
            // live query while rows are saved. Each if tests the queried row and assigns only on
            // the retrieved one, so a column holding another facility is left alone. Example: an
            // account with nAddFacilityUID = uid and nUpdateFacilityUID = F leaves with winner and
            // F, after one save and one log entry. With no matching rows the loop body never runs
            // and nothing is logged for the table.
            foreach (Account tmpAccount in rsAccount)
            {
                // Re-reads the account by key through its model's Retrieve. This object is the one
                // modified and saved; the queried row only supplies the key and the old column
                // values that the conditions test.
                Account rec = Account.Retrieve(tmpAccount.nAccountUID, db);
                if (tmpAccount.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpAccount.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                // Saves the rewritten record through the model's Update before anything is
                // reported, so the three calls that follow describe a change that has already been
                // handed to db.
                rec.Update(db);
                // Called once per row, with the table name and key column as string literals and
                // the key converted by Convert.ToString. These literals name the database table,
                // which does not always match the DbSet name used in the query, as later blocks
                // show.
                SystemUpdate(db, "Accounts", "nAccountUID", systemUpdateTime, Convert.ToString(tmpAccount.nAccountUID));
                // Records the fixed reason string under the current user's id.
                // NorbetraUser.CurrentUser is dereferenced once per row, so if it is null the call
                // throws at the first row reported, after that row has been saved.
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Accounts", "MET/TEAM");
                // The updated entry is given the row's key plus both uid and winner, so each
                // changed row is logged alongside the old and new facility ids.
                LogMessage(db, ref sb, nDataToolLogUID, "Accounts", rec.nAccountUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Accreditations
            List<Accreditation> rsAccreditation = db.Accreditations.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Accreditations are matched on the two audit facility columns only. A row where both
            // equal uid has both rewritten before the single Update, so it yields one save and one
            // log entry, not two. For example, 3 rows with one matching twice give 3 entries and 4
            // column changes.
            foreach (Accreditation tmpAccreditation in rsAccreditation)
            {
                Accreditation rec = Accreditation.Retrieve(tmpAccreditation.nAccreditationUID, db);
                if (tmpAccreditation.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpAccreditation.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Accreditations", "nAccreditationUID", systemUpdateTime, Convert.ToString(tmpAccreditation.nAccreditationUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Accreditations", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Accreditations", rec.nAccreditationUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Addresses
            List<Address> rsAddress = db.Addresses.Where(rec => rec.nFacilityUID == uid || rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Addresses add a direct nFacilityUID link to the two audit columns, and the filter
            // ORs all three, so a row is picked if any single column matches; each column is then
            // checked on its own. Example: nFacilityUID = uid, nAddFacilityUID = A,
            // nUpdateFacilityUID = uid ends as winner, A, winner.
            foreach (Address tmpAddress in rsAddress)
            {
                Address rec = Address.Retrieve(tmpAddress.nAddressUID, db);
                // This is the reassignment that moves the address's facility link from the losing
                // facility to the winner; the other two lines touch only the audit columns.
                if (tmpAddress.nFacilityUID == uid) rec.nFacilityUID = winner;
                if (tmpAddress.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpAddress.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Addresses", "nAddressUID", systemUpdateTime, Convert.ToString(tmpAddress.nAddressUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Addresses", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Addresses", rec.nAddressUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // AlertEvent
            List<AlertEvent> rsAlertEvent = db.AlertEvents.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // AlertEvents rows come back only when at least one audit facility column equals uid,
            // so every row reaching Update has at least one changed field. Example: 2 rows with
            // only nUpdateFacilityUID = uid give 2 saves and 2 changed columns, and
            // nAddFacilityUID is left as it was.
            foreach (AlertEvent tmpAlertEvent in rsAlertEvent)
            {
                AlertEvent rec = AlertEvent.Retrieve(tmpAlertEvent.nAlertEventUID, db);
                if (tmpAlertEvent.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpAlertEvent.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "AlertEvents", "nAlertEventUID", systemUpdateTime, Convert.ToString(tmpAlertEvent.nAlertEventUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AlertEvents", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "AlertEvents", rec.nAlertEventUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // AlertParameter
            List<AlertParameter> rsAlertParameter = db.AlertParameters.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Alert parameters follow the two-column rule. The key nAlertParameterUID is read from
            // the queried row twice, once to retrieve and once as text for SystemUpdate, while the
            // log entry reads the key from the retrieved record.
            foreach (AlertParameter tmpAlertParameter in rsAlertParameter)
            {
                AlertParameter rec = AlertParameter.Retrieve(tmpAlertParameter.nAlertParameterUID, db);
                if (tmpAlertParameter.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpAlertParameter.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "AlertParameters", "nAlertParameterUID", systemUpdateTime, Convert.ToString(tmpAlertParameter.nAlertParameterUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AlertParameters", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "AlertParameters", rec.nAlertParameterUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // AlertParameterSheet
            List<AlertParameterSheet> rsAlertParameterSheet = db.AlertParameterSheet.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // The DbSet and the table literal here are both the singular AlertParameterSheet,
            // while the nearby blocks use plural names. SystemUpdate and the audit reason receive
            // exactly this literal, so it has to stay in step with the database table name.
            foreach (AlertParameterSheet tmpAlertParameterSheet in rsAlertParameterSheet)
            {
                AlertParameterSheet rec = AlertParameterSheet.Retrieve(tmpAlertParameterSheet.nAlertParameterSheetUID, db);
                if (tmpAlertParameterSheet.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpAlertParameterSheet.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "AlertParameterSheet", "nAlertParameterSheetUID", systemUpdateTime, Convert.ToString(tmpAlertParameterSheet.nAlertParameterSheetUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AlertParameterSheet", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "AlertParameterSheet", rec.nAlertParameterSheetUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // AlertRecipient
            List<AlertRecipient> rsAlertRecipient = db.AlertRecipients.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Alert recipients: one list read, then a Retrieve, a save and three reporting calls
            // for each matching row. Example: 5 matches cost 5 Retrieve calls, 5 saves and 15
            // reporting calls.
            foreach (AlertRecipient tmpAlertRecipient in rsAlertRecipient)
            {
                AlertRecipient rec = AlertRecipient.Retrieve(tmpAlertRecipient.nAlertRecipientUID, db);
                if (tmpAlertRecipient.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpAlertRecipient.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "AlertRecipients", "nAlertRecipientUID", systemUpdateTime, Convert.ToString(tmpAlertRecipient.nAlertRecipientUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AlertRecipients", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "AlertRecipients", rec.nAlertRecipientUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Alerts
            List<Alert> rsAlert = db.Alerts.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Alerts are matched on the audit columns only. This block runs after AlertRecipients
            // and AlertParameters, but nothing in it reads what those blocks wrote, so the table
            // order here affects only the order of log entries.
            foreach (Alert tmpAlert in rsAlert)
            {
                Alert rec = Alert.Retrieve(tmpAlert.nAlertUID, db);
                if (tmpAlert.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpAlert.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Alerts", "nAlertUID", systemUpdateTime, Convert.ToString(tmpAlert.nAlertUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Alerts", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Alerts", rec.nAlertUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // AssetEx
            List<AssetEx> rsAssetEx = db.AssetEx.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // AssetEx uses the same name for the DbSet, the model, the table literal and the key
            // prefix. Example: a row with nAddFacilityUID = uid and nUpdateFacilityUID = winner
            // gets only the add column written, since the update column does not equal uid.
            foreach (AssetEx tmpAssetEx in rsAssetEx)
            {
                AssetEx rec = AssetEx.Retrieve(tmpAssetEx.nAssetExUID, db);
                if (tmpAssetEx.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpAssetEx.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "AssetEx", "nAssetExUID", systemUpdateTime, Convert.ToString(tmpAssetEx.nAssetExUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AssetEx", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "AssetEx", rec.nAssetExUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // AssetFile
            List<AssetFile> rsAssetFile = db.AssetFiles.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // AssetFiles rows are fetched by the filter and each is then retrieved by
            // nAssetFileUID. A row matched through nUpdateFacilityUID alone keeps its
            // nAddFacilityUID untouched.
            foreach (AssetFile tmpAssetFile in rsAssetFile)
            {
                AssetFile rec = AssetFile.Retrieve(tmpAssetFile.nAssetFileUID, db);
                if (tmpAssetFile.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpAssetFile.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "AssetFiles", "nAssetFileUID", systemUpdateTime, Convert.ToString(tmpAssetFile.nAssetFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AssetFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "AssetFiles", rec.nAssetFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // AssetLog
            List<AssetLog> rsAssetLog = db.AssetLog.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // AssetLog is singular for both the DbSet and the table literal. With an empty match
            // list, this table produces no SystemUpdate, audit reason or log line, unlike the
            // raw-SQL blocks, which log even when no rows change.
            foreach (AssetLog tmpAssetLog in rsAssetLog)
            {
                AssetLog rec = AssetLog.Retrieve(tmpAssetLog.nAssetLogUID, db);
                if (tmpAssetLog.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpAssetLog.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "AssetLog", "nAssetLogUID", systemUpdateTime, Convert.ToString(tmpAssetLog.nAssetLogUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AssetLog", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "AssetLog", rec.nAssetLogUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Asset
            List<Asset> rsAsset = db.Assets.Where(rec => rec.nAddFacilityUID == uid || rec.nAssignedFacUID == uid || rec.nAuthorizedFacUID == uid || rec.nDepartmentUID == uid || rec.nFacilityUID == uid || rec.nMaintenanceFacUID == uid || rec.nManufacturerUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Assets are the widest match in this method. Eight columns are ORed, including
            // nManufacturerUID and nDepartmentUID, which are compared against the same facility
            // GUID as the location columns. Each column is then tested separately, so an asset
            // with nFacilityUID = uid, nManufacturerUID = uid and nAssignedFacUID = B has the
            // first two set to winner and keeps B. One Update still covers every change on the
            // row.
            foreach (Asset tmpAsset in rsAsset)
            {
                Asset rec = Asset.Retrieve(tmpAsset.nAssetUID, db);
                if (tmpAsset.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpAsset.nAssignedFacUID == uid) rec.nAssignedFacUID = winner;
                if (tmpAsset.nAuthorizedFacUID == uid) rec.nAuthorizedFacUID = winner;
                // nDepartmentUID is compared to the facility GUID too, so a department reference
                // equal to uid is redirected exactly like a facility column.
                if (tmpAsset.nDepartmentUID == uid) rec.nDepartmentUID = winner;
                if (tmpAsset.nFacilityUID == uid) rec.nFacilityUID = winner;
                if (tmpAsset.nMaintenanceFacUID == uid) rec.nMaintenanceFacUID = winner;
                // Manufacturer references that hold uid follow the merge as well; Parts and Types
                // below redirect their nManufacturerUID the same way.
                if (tmpAsset.nManufacturerUID == uid) rec.nManufacturerUID = winner;
                if (tmpAsset.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Assets", "nAssetUID", systemUpdateTime, Convert.ToString(tmpAsset.nAssetUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Assets", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Assets", rec.nAssetUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // AssetService
            List<AssetService> rsAssetService = db.AssetServices.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // AssetServices use only the two audit columns. Example: 0 matches means the loop body
            // never runs, and 1 match on nAddFacilityUID produces one save with one changed
            // column.
            foreach (AssetService tmpAssetService in rsAssetService)
            {
                AssetService rec = AssetService.Retrieve(tmpAssetService.nAssetServiceUID, db);
                if (tmpAssetService.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpAssetService.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "AssetServices", "nAssetServiceUID", systemUpdateTime, Convert.ToString(tmpAssetService.nAssetServiceUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AssetServices", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "AssetServices", rec.nAssetServiceUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // AuditColumns (no model)
            string sqlcom = "UPDATE [dbo].[AuditColumns] SET [nAddFacilityUID] = {0}, [tSystemUpdateTime] = {1} WHERE [nAddFacilityUID] = {2} ";
            // Tables without a model class are changed with DataContext.ExecuteCommand. It turns
            // {0}, {1} and {2} into command parameters, so winner, systemUpdateTime and uid are
            // sent as values, not spliced into the SQL text. The return value is the number of
            // rows the UPDATE affected.
            Int32 rCount = db.ExecuteCommand(sqlcom, winner, systemUpdateTime, uid);
            // Bulk entries pass the affected row count where the model blocks pass a record key.
            // They are written even when the count is 0, so each such table always gets two
            // entries per call.
            LogMessage(db, ref sb, nDataToolLogUID, "AuditColumns", rCount, uid, winner, percentComplete, session, MessageType.bulk);
            // The add and update columns are changed by separate statements, so a row holding uid
            // in both is counted by each. Example: 3 rows with nAddFacilityUID = uid and 2 with
            // nUpdateFacilityUID = uid, one row in both sets, log 3 and 2, although only 4
            // distinct rows changed.
            sqlcom = "UPDATE [dbo].[AuditColumns] SET [nUpdateFacilityUID] = {0}, [tSystemUpdateTime] = {1} WHERE [nUpdateFacilityUID] = {2} ";
            // tSystemUpdateTime is set in the same statement, so this table's rows get the run's
            // stamp directly, in place of a per-row SystemUpdate call.
            rCount = db.ExecuteCommand(sqlcom, winner, systemUpdateTime, uid);
            LogMessage(db, ref sb, nDataToolLogUID, "AuditColumns", rCount, uid, winner, percentComplete, session, MessageType.bulk);

            // AuditConfig (no model)
            sqlcom = "UPDATE [dbo].[AuditConfig] SET [nAddFacilityUID] = {0}, [tSystemUpdateTime] = {1} WHERE [nAddFacilityUID] = {2} ";
            // AuditConfig gets the same pair of parameterized statements as AuditColumns. sqlcom
            // and rCount are reused, and each is overwritten only after the previous statement has
            // been logged.
            rCount = db.ExecuteCommand(sqlcom, winner, systemUpdateTime, uid);
            LogMessage(db, ref sb, nDataToolLogUID, "AuditConfig", rCount, uid, winner, percentComplete, session, MessageType.bulk);
            // Runs after the add-column statement. Because the WHERE tests the update column
            // alone, the first statement's change to nAddFacilityUID does not affect which rows
            // match here.
            sqlcom = "UPDATE [dbo].[AuditConfig] SET [nUpdateFacilityUID] = {0}, [tSystemUpdateTime] = {1} WHERE [nUpdateFacilityUID] = {2} ";
            rCount = db.ExecuteCommand(sqlcom, winner, systemUpdateTime, uid);
            LogMessage(db, ref sb, nDataToolLogUID, "AuditConfig", rCount, uid, winner, percentComplete, session, MessageType.bulk);

            // AuditLink
            List<AuditLink> rsAuditLink = db.AuditLink.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // AuditLink has a model class, unlike the raw-SQL audit tables around it, so its rows
            // are handled one at a time and each changed row gets its own log entry with its key.
            foreach (AuditLink tmpAuditLink in rsAuditLink)
            {
                AuditLink rec = AuditLink.Retrieve(tmpAuditLink.nAuditLinkUID, db);
                if (tmpAuditLink.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpAuditLink.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "AuditLink", "nAuditLinkUID", systemUpdateTime, Convert.ToString(tmpAuditLink.nAuditLinkUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AuditLink", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "AuditLink", rec.nAuditLinkUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // AuditLog (no model)
            sqlcom = "UPDATE [dbo].[AuditLog] SET [nAddFacilityUID] = {0}, [tSystemUpdateTime] = {1} WHERE [nAddFacilityUID] = {2} ";
            // For AuditLog the logged figure is the number of rows affected; no per-row list of
            // changed keys is kept.
            rCount = db.ExecuteCommand(sqlcom, winner, systemUpdateTime, uid);
            LogMessage(db, ref sb, nDataToolLogUID, "AuditLog", rCount, uid, winner, percentComplete, session, MessageType.bulk);
            // This second AuditLog statement runs after the add-column change has already been
            // executed, and nothing in this method reverts that change if this one fails.
            sqlcom = "UPDATE [dbo].[AuditLog] SET [nUpdateFacilityUID] = {0}, [tSystemUpdateTime] = {1} WHERE [nUpdateFacilityUID] = {2} ";
            rCount = db.ExecuteCommand(sqlcom, winner, systemUpdateTime, uid);
            LogMessage(db, ref sb, nDataToolLogUID, "AuditLog", rCount, uid, winner, percentComplete, session, MessageType.bulk);

            // AuditLogDetail (no model)
            sqlcom = "UPDATE [dbo].[AuditLogDetail] SET [nAddFacilityUID] = {0}, [tSystemUpdateTime] = {1} WHERE [nAddFacilityUID] = {2} ";
            // AuditLogDetail uses the same two statements with only the table name changed. The
            // bracketed [dbo] names are fixed text, while all values go through parameters.
            rCount = db.ExecuteCommand(sqlcom, winner, systemUpdateTime, uid);
            LogMessage(db, ref sb, nDataToolLogUID, "AuditLogDetail", rCount, uid, winner, percentComplete, session, MessageType.bulk);
            sqlcom = "UPDATE [dbo].[AuditLogDetail] SET [nUpdateFacilityUID] = {0}, [tSystemUpdateTime] = {1} WHERE [nUpdateFacilityUID] = {2} ";
            rCount = db.ExecuteCommand(sqlcom, winner, systemUpdateTime, uid);
            LogMessage(db, ref sb, nDataToolLogUID, "AuditLogDetail", rCount, uid, winner, percentComplete, session, MessageType.bulk);

            // AuditLogNText (no model)
            sqlcom = "UPDATE [dbo].[AuditLogNText] SET [nAddFacilityUID] = {0}, [tSystemUpdateTime] = {1} WHERE [nAddFacilityUID] = {2} ";
            // AuditLogNText example: if no row has uid in either column, both statements affect 0
            // rows and two bulk entries with count 0 are still logged.
            rCount = db.ExecuteCommand(sqlcom, winner, systemUpdateTime, uid);
            LogMessage(db, ref sb, nDataToolLogUID, "AuditLogNText", rCount, uid, winner, percentComplete, session, MessageType.bulk);
            sqlcom = "UPDATE [dbo].[AuditLogNText] SET [nUpdateFacilityUID] = {0}, [tSystemUpdateTime] = {1} WHERE [nUpdateFacilityUID] = {2} ";
            rCount = db.ExecuteCommand(sqlcom, winner, systemUpdateTime, uid);
            LogMessage(db, ref sb, nDataToolLogUID, "AuditLogNText", rCount, uid, winner, percentComplete, session, MessageType.bulk);

            // AuditTables (no model)
            sqlcom = "UPDATE [dbo].[AuditTables] SET [nAddFacilityUID] = {0}, [tSystemUpdateTime] = {1} WHERE [nAddFacilityUID] = {2} ";
            // AuditTables is the last raw-SQL table in this audit group; after it, processing
            // returns to model-backed tables.
            rCount = db.ExecuteCommand(sqlcom, winner, systemUpdateTime, uid);
            LogMessage(db, ref sb, nDataToolLogUID, "AuditTables", rCount, uid, winner, percentComplete, session, MessageType.bulk);
            sqlcom = "UPDATE [dbo].[AuditTables] SET [nUpdateFacilityUID] = {0}, [tSystemUpdateTime] = {1} WHERE [nUpdateFacilityUID] = {2} ";
            rCount = db.ExecuteCommand(sqlcom, winner, systemUpdateTime, uid);
            LogMessage(db, ref sb, nDataToolLogUID, "AuditTables", rCount, uid, winner, percentComplete, session, MessageType.bulk);

            // AvailableComboData
            List<AvailableComboData> rsAvailableComboData = db.AvailableComboData.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // AvailableComboData uses one name for the model type, the DbSet and the table
            // literal. Example: 2 rows, each matching only on nAddFacilityUID, produce 2 saves, 2
            // SystemUpdate calls and 2 log entries, with nUpdateFacilityUID untouched on both.
            foreach (AvailableComboData tmpAvailableComboData in rsAvailableComboData)
            {
                AvailableComboData rec = AvailableComboData.Retrieve(tmpAvailableComboData.nAvailableComboDataUID, db);
                if (tmpAvailableComboData.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpAvailableComboData.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "AvailableComboData", "nAvailableComboDataUID", systemUpdateTime, Convert.ToString(tmpAvailableComboData.nAvailableComboDataUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AvailableComboData", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "AvailableComboData", rec.nAvailableComboDataUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // AvailableConfigTableColumns
            List<AvailableConfigTableColumn> rsAvailableConfigTableColumns = db.AvailableConfigTableColumns.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // The DbSet and table literal are plural (AvailableConfigTableColumns), while the
            // model type and key column are singular. SystemUpdate receives the plural table name
            // together with the singular key name nAvailableConfigTableColumnUID.
            foreach (AvailableConfigTableColumn tmpAvailableConfigTableColumns in rsAvailableConfigTableColumns)
            {
                AvailableConfigTableColumn rec = AvailableConfigTableColumn.Retrieve(tmpAvailableConfigTableColumns.nAvailableConfigTableColumnUID, db);
                if (tmpAvailableConfigTableColumns.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpAvailableConfigTableColumns.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "AvailableConfigTableColumns", "nAvailableConfigTableColumnUID", systemUpdateTime, Convert.ToString(tmpAvailableConfigTableColumns.nAvailableConfigTableColumnUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AvailableConfigTableColumns", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "AvailableConfigTableColumns", rec.nAvailableConfigTableColumnUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Calendar
            List<Calendar> rsCalendar = db.Calendar.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Calendar rows move with the merge only through their audit facility columns. The two
            // if lines are independent, so a row could have zero, one or both columns reassigned,
            // though the filter guarantees at least one.
            foreach (Calendar tmpCalendar in rsCalendar)
            {
                Calendar rec = Calendar.Retrieve(tmpCalendar.nCalendarUID, db);
                if (tmpCalendar.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpCalendar.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Calendar", "nCalendarUID", systemUpdateTime, Convert.ToString(tmpCalendar.nCalendarUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Calendar", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Calendar", rec.nCalendarUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // CallSheetAccreditationLink
            List<CallSheetAccreditationLink> rsCallSheetAccreditationLink = db.CallSheetAccreditationLink.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // CallSheetAccreditationLink: only the two audit columns are compared and written; no
            // other column of the link row is touched by this block.
            foreach (CallSheetAccreditationLink tmpCallSheetAccreditationLink in rsCallSheetAccreditationLink)
            {
                CallSheetAccreditationLink rec = CallSheetAccreditationLink.Retrieve(tmpCallSheetAccreditationLink.nCallSheetAccreditationLinkUID, db);
                if (tmpCallSheetAccreditationLink.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpCallSheetAccreditationLink.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "CallSheetAccreditationLink", "nCallSheetAccreditationLinkUID", systemUpdateTime, Convert.ToString(tmpCallSheetAccreditationLink.nCallSheetAccreditationLinkUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetAccreditationLink", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetAccreditationLink", rec.nCallSheetAccreditationLinkUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // CallSheetAttributes
            List<CallSheetAttribute> rsCallSheetAttribute = db.CallSheetAttributes.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // CallSheetAttributes has a plural DbSet and table literal and a singular model type.
            // Example: 4 matches, all on nUpdateFacilityUID, yield 4 saves and 4 entries, each
            // with nAddFacilityUID unchanged.
            foreach (CallSheetAttribute tmpCallSheetAttribute in rsCallSheetAttribute)
            {
                CallSheetAttribute rec = CallSheetAttribute.Retrieve(tmpCallSheetAttribute.nCallSheetAttributeUID, db);
                if (tmpCallSheetAttribute.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpCallSheetAttribute.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "CallSheetAttributes", "nCallSheetAttributeUID", systemUpdateTime, Convert.ToString(tmpCallSheetAttribute.nCallSheetAttributeUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetAttributes", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetAttributes", rec.nCallSheetAttributeUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // CallSheetEx
            List<CallSheetEx> rsCallSheetEx = db.CallSheetEx.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // CallSheetEx is retrieved by nCallSheetExUID and saved before SystemUpdate receives
            // the same key as text. Every model block here keeps this order: save first, then
            // report.
            foreach (CallSheetEx tmpCallSheetEx in rsCallSheetEx)
            {
                CallSheetEx rec = CallSheetEx.Retrieve(tmpCallSheetEx.nCallSheetExUID, db);
                if (tmpCallSheetEx.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpCallSheetEx.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "CallSheetEx", "nCallSheetExUID", systemUpdateTime, Convert.ToString(tmpCallSheetEx.nCallSheetExUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetEx", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetEx", rec.nCallSheetExUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // CallSheetFiles
            List<CallSheetFile> rsCallSheetFile = db.CallSheetFiles.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // CallSheetFiles match on the two audit columns. Example: nAddFacilityUID = X and
            // nUpdateFacilityUID = uid become X and winner.
            foreach (CallSheetFile tmpCallSheetFile in rsCallSheetFile)
            {
                CallSheetFile rec = CallSheetFile.Retrieve(tmpCallSheetFile.nCallSheetFileUID, db);
                if (tmpCallSheetFile.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpCallSheetFile.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "CallSheetFiles", "nCallSheetFileUID", systemUpdateTime, Convert.ToString(tmpCallSheetFile.nCallSheetFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetFiles", rec.nCallSheetFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // CallSheetLog
            List<CallSheetLog> rsCallSheetLog = db.CallSheetLog.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // CallSheetLog is singular for the DbSet and the table literal alike. A row found here
            // is reported with MessageType.updated even when only one of its two columns changed,
            // and the call passes nothing that says which column changed.
            foreach (CallSheetLog tmpCallSheetLog in rsCallSheetLog)
            {
                CallSheetLog rec = CallSheetLog.Retrieve(tmpCallSheetLog.nCallSheetLogUID, db);
                if (tmpCallSheetLog.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpCallSheetLog.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "CallSheetLog", "nCallSheetLogUID", systemUpdateTime, Convert.ToString(tmpCallSheetLog.nCallSheetLogUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetLog", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetLog", rec.nCallSheetLogUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // CallSheetPartsLink
            List<CallSheetPartsLink> rsCallSheetPartsLink = db.CallSheetPartsLink.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // The loop variable and key use the singular Part (nCallSheetPartLinkUID), while the
            // DbSet and table literal are CallSheetPartsLink. SystemUpdate gets that mixed pair of
            // names.
            foreach (CallSheetPartsLink tmpCallSheetPartLink in rsCallSheetPartsLink)
            {
                CallSheetPartsLink rec = CallSheetPartsLink.Retrieve(tmpCallSheetPartLink.nCallSheetPartLinkUID, db);
                if (tmpCallSheetPartLink.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpCallSheetPartLink.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "CallSheetPartsLink", "nCallSheetPartLinkUID", systemUpdateTime, Convert.ToString(tmpCallSheetPartLink.nCallSheetPartLinkUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetPartsLink", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetPartsLink", rec.nCallSheetPartLinkUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // CallSheetReadings
            List<CallSheetReading> rsCallSheetReadings = db.CallSheetReadings.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // CallSheetReadings example: a reading whose nAddFacilityUID and nUpdateFacilityUID
            // both equal uid leaves with both set to winner after one save.
            foreach (CallSheetReading tmpCallSheetReadings in rsCallSheetReadings)
            {
                CallSheetReading rec = CallSheetReading.Retrieve(tmpCallSheetReadings.nCallSheetReadingUID, db);
                if (tmpCallSheetReadings.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpCallSheetReadings.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "CallSheetReadings", "nCallSheetReadingUID", systemUpdateTime, Convert.ToString(tmpCallSheetReadings.nCallSheetReadingUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetReadings", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetReadings", rec.nCallSheetReadingUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // CallSheetResultEx
            List<CallSheetResultEx> rsCallSheetResultEx = db.CallSheetResultEx.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // CallSheetResultEx rows are matched and rewritten on the two audit columns, and no
            // other facility column is checked in this table.
            foreach (CallSheetResultEx tmpCallSheetResultEx in rsCallSheetResultEx)
            {
                CallSheetResultEx rec = CallSheetResultEx.Retrieve(tmpCallSheetResultEx.nCallSheetResultExUID, db);
                if (tmpCallSheetResultEx.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpCallSheetResultEx.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "CallSheetResultEx", "nCallSheetResultExUID", systemUpdateTime, Convert.ToString(tmpCallSheetResultEx.nCallSheetResultExUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetResultEx", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetResultEx", rec.nCallSheetResultExUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // CallSheetResults
            List<CallSheetResult> rsCallSheetResults = db.CallSheetResults.Where(rec => rec.nRunAtFacilityUID == uid || rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Call sheet results also record nRunAtFacilityUID, so the filter ORs three columns.
            // Example: a result with nRunAtFacilityUID = uid and both audit columns holding other
            // facilities has only nRunAtFacilityUID changed to winner.
            foreach (CallSheetResult tmpCallSheetResults in rsCallSheetResults)
            {
                CallSheetResult rec = CallSheetResult.Retrieve(tmpCallSheetResults.nCallSheetResultUID, db);
                // This is the only column besides the two audit columns that is compared for this
                // table.
                if (tmpCallSheetResults.nRunAtFacilityUID == uid) rec.nRunAtFacilityUID = winner;
                if (tmpCallSheetResults.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpCallSheetResults.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "CallSheetResults", "nCallSheetResultUID", systemUpdateTime, Convert.ToString(tmpCallSheetResults.nCallSheetResultUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetResults", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetResults", rec.nCallSheetResultUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // CallSheets
            List<CallSheet> rsCallSheets = db.CallSheets.Where(rec => rec.nAddFacilityUID == uid || rec.nDepartmentUID == uid || rec.nFacilityUID == uid || rec.nOwningLabUID == uid || rec.nSubContractorUID == uid || rec.nUpdateFacilityUID == uid || rec.nWorkingFacilityUID == uid).ToList();
            // Call sheets are compared on seven columns: the two audit columns plus
            // nDepartmentUID, nFacilityUID, nOwningLabUID, nSubContractorUID and
            // nWorkingFacilityUID, all against the same facility GUID. Example: a sheet with
            // nFacilityUID = uid and nSubContractorUID = uid, other columns set elsewhere, gets
            // those two set to winner and is saved and logged once.
            foreach (CallSheet tmpCallSheets in rsCallSheets)
            {
                CallSheet rec = CallSheet.Retrieve(tmpCallSheets.nCallSheetUID, db);
                if (tmpCallSheets.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpCallSheets.nDepartmentUID == uid) rec.nDepartmentUID = winner;
                if (tmpCallSheets.nFacilityUID == uid) rec.nFacilityUID = winner;
                // nOwningLabUID and nSubContractorUID are redirected like any facility column; the
                // winner's lLab and lSubContractor flags are widened from the loser's at the end
                // of the method.
                if (tmpCallSheets.nOwningLabUID == uid) rec.nOwningLabUID = winner;
                if (tmpCallSheets.nSubContractorUID == uid) rec.nSubContractorUID = winner;
                if (tmpCallSheets.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                if (tmpCallSheets.nWorkingFacilityUID == uid) rec.nWorkingFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "CallSheets", "nCallSheetUID", systemUpdateTime, Convert.ToString(tmpCallSheets.nCallSheetUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheets", rec.nCallSheetUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // CallSheetStandardLink
            List<CallSheetStandardLink> rsCallSheetStandardLink = db.CallSheetStandardLink.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // CallSheetStandardLink example: 6 matches, of which 2 hold uid in both columns, give
            // 6 saves and 8 column changes.
            foreach (CallSheetStandardLink tmpCallSheetStandardLink in rsCallSheetStandardLink)
            {
                CallSheetStandardLink rec = CallSheetStandardLink.Retrieve(tmpCallSheetStandardLink.nCallSheetStandardLinkUID, db);
                if (tmpCallSheetStandardLink.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpCallSheetStandardLink.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "CallSheetStandardLink", "nCallSheetStandardLinkUID", systemUpdateTime, Convert.ToString(tmpCallSheetStandardLink.nCallSheetStandardLinkUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetStandardLink", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetStandardLink", rec.nCallSheetStandardLinkUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Category
            List<Category> rsCategory = db.Category.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Category uses a singular DbSet and table literal, and the row key nCategoryUID is
            // what SystemUpdate and LogMessage receive.
            foreach (Category tmpCategory in rsCategory)
            {
                Category rec = Category.Retrieve(tmpCategory.nCategoryUID, db);
                if (tmpCategory.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpCategory.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Category", "nCategoryUID", systemUpdateTime, Convert.ToString(tmpCategory.nCategoryUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Category", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Category", rec.nCategoryUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ComboData
            List<ComboData> rsComboData = db.ComboData.Where(rec => rec.nFacilityUID == uid || rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ComboData rows carry nFacilityUID besides the audit columns. Example: a combo entry
            // with nFacilityUID = uid and audit columns set to A and B ends as winner, A, B.
            foreach (ComboData tmpComboData in rsComboData)
            {
                ComboData rec = ComboData.Retrieve(tmpComboData.nComboDataUID, db);
                if (tmpComboData.nFacilityUID == uid) rec.nFacilityUID = winner;
                if (tmpComboData.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpComboData.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ComboData", "nComboDataUID", systemUpdateTime, Convert.ToString(tmpComboData.nComboDataUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ComboData", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ComboData", rec.nComboDataUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ComboDataLink
            List<ComboDataLink> rsComboDataLink = db.ComboDataLink.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ComboDataLink's key column is nLinkUID, not a name built from the table, and
            // SystemUpdate is given nLinkUID as the key column name to match.
            foreach (ComboDataLink tmpComboDataLink in rsComboDataLink)
            {
                ComboDataLink rec = ComboDataLink.Retrieve(tmpComboDataLink.nLinkUID, db);
                if (tmpComboDataLink.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpComboDataLink.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ComboDataLink", "nLinkUID", systemUpdateTime, Convert.ToString(tmpComboDataLink.nLinkUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ComboDataLink", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ComboDataLink", rec.nLinkUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ConfigTableColumns
            List<ConfigTableColumn> rsConfigTableColumns = db.ConfigTableColumns.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ConfigTableColumns has a singular model and a plural DbSet and literal. Example: 1
            // row with nUpdateFacilityUID = uid gives one save that changes only that column.
            foreach (ConfigTableColumn tmpConfigTableColumns in rsConfigTableColumns)
            {
                ConfigTableColumn rec = ConfigTableColumn.Retrieve(tmpConfigTableColumns.nConfigTableColumnUID, db);
                if (tmpConfigTableColumns.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpConfigTableColumns.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ConfigTableColumns", "nConfigTableColumnUID", systemUpdateTime, Convert.ToString(tmpConfigTableColumns.nConfigTableColumnUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ConfigTableColumns", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ConfigTableColumns", rec.nConfigTableColumnUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ConfigTables
            List<ConfigTable> rsConfigTables = db.ConfigTables.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ConfigTables is processed after its columns table. The two blocks are independent,
            // each reading and rewriting only its own rows.
            foreach (ConfigTable tmpConfigTables in rsConfigTables)
            {
                ConfigTable rec = ConfigTable.Retrieve(tmpConfigTables.nConfigTableUID, db);
                if (tmpConfigTables.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpConfigTables.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ConfigTables", "nConfigTableUID", systemUpdateTime, Convert.ToString(tmpConfigTables.nConfigTableUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ConfigTables", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ConfigTables", rec.nConfigTableUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Contacts
            List<Contact> rsContacts = db.Contacts.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Contacts are matched only on their add and update facility columns. A contact's tie
            // to a facility through FacilityContactLink is handled in its own block further down.
            foreach (Contact tmpContacts in rsContacts)
            {
                Contact rec = Contact.Retrieve(tmpContacts.nContactUID, db);
                if (tmpContacts.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpContacts.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Contacts", "nContactUID", systemUpdateTime, Convert.ToString(tmpContacts.nContactUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Contacts", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Contacts", rec.nContactUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Context    
            List<Context> rsContext = db.Context.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Context uses one name for the DbSet, the model and the table literal. Example: 3
            // rows where only nAddFacilityUID = uid produce 3 updated entries, each carrying uid
            // and winner.
            foreach (Context tmpContext in rsContext)
            {
                Context rec = Context.Retrieve(tmpContext.nContextUID, db);
                if (tmpContext.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpContext.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Context", "nContextUID", systemUpdateTime, Convert.ToString(tmpContext.nContextUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Context", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Context", rec.nContextUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ContextElementLink
            List<ContextElementLink> rsContextElementLink = db.ContextElementLink.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ContextElementLink rows are redirected on the two audit columns. The key
            // nContextElementLinkUID goes as text to SystemUpdate and in its own type to
            // LogMessage.
            foreach (ContextElementLink tmpContextElementLink in rsContextElementLink)
            {
                ContextElementLink rec = ContextElementLink.Retrieve(tmpContextElementLink.nContextElementLinkUID, db);
                if (tmpContextElementLink.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpContextElementLink.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ContextElementLink", "nContextElementLinkUID", systemUpdateTime, Convert.ToString(tmpContextElementLink.nContextElementLinkUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ContextElementLink", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ContextElementLink", rec.nContextElementLinkUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ContextElements
            List<ContextElement> rsContextElements = db.ContextElements.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ContextElements has a plural DbSet and literal and a singular model. The rows
            // matched here are independent of the ContextElementLink rows above.
            foreach (ContextElement tmpContextElements in rsContextElements)
            {
                ContextElement rec = ContextElement.Retrieve(tmpContextElements.nContextElementUID, db);
                if (tmpContextElements.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpContextElements.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ContextElements", "nContextElementUID", systemUpdateTime, Convert.ToString(tmpContextElements.nContextElementUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ContextElements", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ContextElements", rec.nContextElementUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // DataCheckSQL
            List<DataCheckSQL> rsDataCheckSQL = db.DataCheckSQL.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // DataCheckSQL rows are matched on their audit facility columns; no other column of
            // these rows is read or changed here.
            foreach (DataCheckSQL tmpDataCheckSQL in rsDataCheckSQL)
            {
                DataCheckSQL rec = DataCheckSQL.Retrieve(tmpDataCheckSQL.nDataCheckSQLUID, db);
                if (tmpDataCheckSQL.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpDataCheckSQL.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "DataCheckSQL", "nDataCheckSQLUID", systemUpdateTime, Convert.ToString(tmpDataCheckSQL.nDataCheckSQLUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "DataCheckSQL", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "DataCheckSQL", rec.nDataCheckSQLUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // DataToolLogs
            List<DataToolLog> rsDataToolLogs = db.DataToolLogs.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // DataToolLogs can include the log row this run writes against (key nDataToolLogUID)
            // if its audit facility columns hold uid. That row is then retrieved, rewritten and
            // saved like any other, while later LogMessage calls keep using its key.
            foreach (DataToolLog tmpDataToolLogs in rsDataToolLogs)
            {
                DataToolLog rec = DataToolLog.Retrieve(tmpDataToolLogs.nDataToolLogUID, db);
                if (tmpDataToolLogs.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpDataToolLogs.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "DataToolLogs", "nDataToolLogUID", systemUpdateTime, Convert.ToString(tmpDataToolLogs.nDataToolLogUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "DataToolLogs", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "DataToolLogs", rec.nDataToolLogUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // EstimateItems
            List<EstimateItem> rsEstimateItems = db.EstimateItems.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // EstimateItems example: 2 items with nUpdateFacilityUID = uid and nAddFacilityUID =
            // winner produce 2 saves that change only the update column.
            foreach (EstimateItem tmpEstimateItems in rsEstimateItems)
            {
                EstimateItem rec = EstimateItem.Retrieve(tmpEstimateItems.nEstimateItemUID, db);
                if (tmpEstimateItems.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpEstimateItems.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "EstimateItems", "nEstimateItemUID", systemUpdateTime, Convert.ToString(tmpEstimateItems.nEstimateItemUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "EstimateItems", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "EstimateItems", rec.nEstimateItemUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Estimates
            List<Estimate> rsEstimates = db.Estimates.Where(rec => rec.nFacilityUID == uid || rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Estimates have a direct nFacilityUID in addition to the audit pair, and a match on
            // any of the three selects the row.
            foreach (Estimate tmpEstimates in rsEstimates)
            {
                Estimate rec = Estimate.Retrieve(tmpEstimates.nEstimateUID, db);
                // Moving nFacilityUID hands the loser's estimates to winner. Example: facility,
                // add and update columns of uid, C, uid become winner, C, winner.
                if (tmpEstimates.nFacilityUID == uid) rec.nFacilityUID = winner;
                if (tmpEstimates.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpEstimates.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Estimates", "nEstimateUID", systemUpdateTime, Convert.ToString(tmpEstimates.nEstimateUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Estimates", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Estimates", rec.nEstimateUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ExDef
            List<ExDef> rsExDef = db.ExDef.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ExDef rows are matched and rewritten on the two audit columns, and the key nExDefUID
            // is used both to retrieve and to report.
            foreach (ExDef tmpExDef in rsExDef)
            {
                ExDef rec = ExDef.Retrieve(tmpExDef.nExDefUID, db);
                if (tmpExDef.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpExDef.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ExDef", "nExDefUID", systemUpdateTime, Convert.ToString(tmpExDef.nExDefUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ExDef", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ExDef", rec.nExDefUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Facility
            List<Facility> rsFacilities = db.Facilities.Where(rec => rec.nParentFacilityUID == uid || rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Facilities are matched on nParentFacilityUID and the audit pair, so the loser's
            // child facilities are reparented under winner. The loser's own row and the winner's
            // row are included when one of these columns holds uid. They are saved here, before
            // the role merge and the delete below re-read them.
            foreach (Facility tmpFacility in rsFacilities)
            {
                Facility rec = Facility.Retrieve(tmpFacility.nFacilityUID, db);
                // Example: facility P with nParentFacilityUID = uid gets nParentFacilityUID =
                // winner, so P stays attached to the hierarchy once uid is deleted.
                if (tmpFacility.nParentFacilityUID == uid) rec.nParentFacilityUID = winner;
                if (tmpFacility.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpFacility.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                // This save happens before Facility.Retrieve(winner) near the end, so the role
                // merge starts from the winner as this loop left it.
                rec.Update(db);
                SystemUpdate(db, "Facilities", "nFacilityUID", systemUpdateTime, Convert.ToString(tmpFacility.nFacilityUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Facilities", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Facilities", rec.nFacilityUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // FacilityContactLink
            List<FacilityContactLink> rsFacilityContactLink = db.FacilityContactLink.Where(rec => rec.nFacilityUID == uid || rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Links between contacts and facilities point at the facility through nFacilityUID;
            // rewriting it reassigns the loser's contact links to winner.
            foreach (FacilityContactLink tmpFacilityContactLink in rsFacilityContactLink)
            {
                FacilityContactLink rec = FacilityContactLink.Retrieve(tmpFacilityContactLink.nFacilityContactLinkUID, db);
                if (tmpFacilityContactLink.nFacilityUID == uid) rec.nFacilityUID = winner;
                if (tmpFacilityContactLink.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpFacilityContactLink.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "FacilityContactLink", "nFacilityContactLinkUID", systemUpdateTime, Convert.ToString(tmpFacilityContactLink.nFacilityContactLinkUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "FacilityContactLink", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "FacilityContactLink", rec.nFacilityContactLinkUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // FacilityEX
            List<FacilityEx> rsFacilityEX = db.FacilityEX.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // First FacilityEX pass: rows whose audit facility columns hold uid are rewritten and
            // kept. Rows tied to the losing facility through nFacilityUID are not reassigned by
            // this pass; the next pass deletes them.
            foreach (FacilityEx tmpFacilityEX in rsFacilityEX)
            {
                FacilityEx rec = FacilityEx.Retrieve(tmpFacilityEX.nFacilityEXUID, db);
                if (tmpFacilityEX.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpFacilityEX.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "FacilityEX", "nFacilityEXUID", systemUpdateTime, Convert.ToString(tmpFacilityEX.nFacilityEXUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "FacilityEX", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "FacilityEX", rec.nFacilityEXUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // The second pass reuses rsFacilityEX for rows whose nFacilityUID equals uid. It runs
            // after the first pass, so a row with nFacilityUID = uid and nAddFacilityUID = uid is
            // first saved with winner in the add column and then deleted here.
            rsFacilityEX = db.FacilityEX.Where(rec => rec.nFacilityUID == uid).ToList();
            foreach (FacilityEx tmpFacilityEX in rsFacilityEX)
            {
                // Each row is retrieved again by key and deleted through the model's Delete, not
                // moved to winner the way other tables' nFacilityUID columns are.
                FacilityEx rec = FacilityEx.Retrieve(tmpFacilityEX.nFacilityEXUID, db);
                rec.Delete(db);
                // The deleted row's key still goes to SystemUpdate with the run's time, and the
                // audit reason is recorded just as for updates.
                SystemUpdate(db, "FacilityEX", "nFacilityEXUID", systemUpdateTime, Convert.ToString(tmpFacilityEX.nFacilityEXUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "FacilityEX", "MET/TEAM");
                // Deletion entries pass KnownGuids.GuidNewRecord for both facility arguments in
                // place of uid and winner, with MessageType.ldeleted.
                LogMessage(db, ref sb, nDataToolLogUID, "FacilityEX", rec.nFacilityEXUID, KnownGuids.GuidNewRecord, KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);
            }

            // FacilityFiles
            List<FacilityFile> rsFacilityFiles = db.FacilityFiles.Where(rec => rec.nFacilityUID == uid || rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // FacilityFiles rows belong to a facility through nFacilityUID and are moved to
            // winner, unlike the FacilityEX rows, which were deleted. Example: nFacilityUID = uid,
            // nAddFacilityUID = uid, nUpdateFacilityUID = D becomes winner, winner, D.
            foreach (FacilityFile tmpFacilityFiles in rsFacilityFiles)
            {
                FacilityFile rec = FacilityFile.Retrieve(tmpFacilityFiles.nFacilityFileUID, db);
                if (tmpFacilityFiles.nFacilityUID == uid) rec.nFacilityUID = winner;
                if (tmpFacilityFiles.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpFacilityFiles.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "FacilityFiles", "nFacilityFileUID", systemUpdateTime, Convert.ToString(tmpFacilityFiles.nFacilityFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "FacilityFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "FacilityFiles", rec.nFacilityFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // FacilityJobLink
            List<FacilityJobLink> rsFacilityJobLink = db.FacilityJobLink.Where(rec => rec.nFacilityUID == uid || rec.nWorkingFacilityUID == uid || rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // FacilityJobLink compares four columns, including nWorkingFacilityUID. A link where
            // both nFacilityUID and nWorkingFacilityUID equal uid has both set to winner in the
            // same save.
            foreach (FacilityJobLink tmpFacilityJobLink in rsFacilityJobLink)
            {
                FacilityJobLink rec = FacilityJobLink.Retrieve(tmpFacilityJobLink.nFacilityJobLinkUID, db);
                if (tmpFacilityJobLink.nFacilityUID == uid) rec.nFacilityUID = winner;
                if (tmpFacilityJobLink.nWorkingFacilityUID == uid) rec.nWorkingFacilityUID = winner;
                if (tmpFacilityJobLink.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpFacilityJobLink.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "FacilityJobLink", "nFacilityJobLinkUID", systemUpdateTime, Convert.ToString(tmpFacilityJobLink.nFacilityJobLinkUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "FacilityJobLink", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "FacilityJobLink", rec.nFacilityJobLinkUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // FacilityUserLink
            List<FacilityUserLink> rsFacilityUserLink = db.FacilityUserLink.Where(rec => rec.nFacilityUID == uid || rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // FacilityUserLink ties users to a facility through nFacilityUID, which is rewritten
            // here so the loser's user links point at winner. The user rows themselves are handled
            // in the Users block near the end.
            foreach (FacilityUserLink tmpFacilityUserLink in rsFacilityUserLink)
            {
                FacilityUserLink rec = FacilityUserLink.Retrieve(tmpFacilityUserLink.nFacilityUserLinkUID, db);
                if (tmpFacilityUserLink.nFacilityUID == uid) rec.nFacilityUID = winner;
                if (tmpFacilityUserLink.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpFacilityUserLink.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "FacilityUserLink", "nFacilityUserLinkUID", systemUpdateTime, Convert.ToString(tmpFacilityUserLink.nFacilityUserLinkUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "FacilityUserLink", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "FacilityUserLink", rec.nFacilityUserLinkUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Files
            List<File> rsFile = db.Files.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // The model type File resolves to the project's class because System.IO is not
            // imported in this file. Matching uses the audit pair only.
            foreach (File tmpFile in rsFile)
            {
                File rec = File.Retrieve(tmpFile.nFileUID, db);
                if (tmpFile.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpFile.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Files", "nFileUID", systemUpdateTime, Convert.ToString(tmpFile.nFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Files", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Files", rec.nFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Format
            List<Format> rsFormat = db.Formats.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Formats has a plural DbSet and a singular model. Example: 2 matches, one on each
            // column, give 2 saves with one column changed each.
            foreach (Format tmpFormat in rsFormat)
            {
                Format rec = Format.Retrieve(tmpFormat.nFormatUID, db);
                if (tmpFormat.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpFormat.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Formats", "nFormatUID", systemUpdateTime, Convert.ToString(tmpFormat.nFormatUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Formats", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Formats", rec.nFormatUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Help
            List<Help> rsHelp = db.Help.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Help uses its singular name as the DbSet, the model and the table literal, and
            // nHelpUID is the key used to retrieve, stamp and log.
            foreach (Help tmpHelp in rsHelp)
            {
                Help rec = Help.Retrieve(tmpHelp.nHelpUID, db);
                if (tmpHelp.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpHelp.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Help", "nHelpUID", systemUpdateTime, Convert.ToString(tmpHelp.nHelpUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Help", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Help", rec.nHelpUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // HelpNode
            List<HelpNode> rsHelpNode = db.HelpNode.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // HelpNode follows the two-column rule. Its rows are independent of the Help rows
            // above, and each table is scanned on its own.
            foreach (HelpNode tmpHelpNode in rsHelpNode)
            {
                HelpNode rec = HelpNode.Retrieve(tmpHelpNode.nHelpNodeUID, db);
                if (tmpHelpNode.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpHelpNode.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "HelpNode", "nHelpNodeUID", systemUpdateTime, Convert.ToString(tmpHelpNode.nHelpNodeUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "HelpNode", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "HelpNode", rec.nHelpNodeUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ImportDefaults
            List<ImportDefault> rsImportDefaults = db.ImportDefaults.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // First ImportDefaults pass: rewrites the audit facility columns of any default row
            // that holds uid there.
            foreach (ImportDefault tmpImportDefaults in rsImportDefaults)
            {
                ImportDefault rec = ImportDefault.Retrieve(tmpImportDefaults.nImportDefaultUID, db);
                if (tmpImportDefaults.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpImportDefaults.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ImportDefaults", "nImportDefaultUID", systemUpdateTime, Convert.ToString(tmpImportDefaults.nImportDefaultUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ImportDefaults", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ImportDefaults", rec.nImportDefaultUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // The second pass finds defaults stored for Facilities.nFacilityUID whose
            // nDefaultRecordUID is uid, so their default value points at the losing facility
            // record, and points them at winner. A row can appear in both passes; it is then
            // retrieved, saved and logged twice.
            rsImportDefaults = db.ImportDefaults.Where(rec => rec.cTableName == "Facilities" && rec.cColumnName == "nFacilityUID" && rec.nDefaultRecordUID == uid).ToList();
            foreach (ImportDefault tmpImportDefaults in rsImportDefaults)
            {
                ImportDefault rec = ImportDefault.Retrieve(tmpImportDefaults.nImportDefaultUID, db);
                // The query already limits rows to nDefaultRecordUID == uid, so this test holds
                // for every row in the list and each one gets winner.
                if (tmpImportDefaults.nDefaultRecordUID == uid) rec.nDefaultRecordUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ImportDefaults", "nImportDefaultUID", systemUpdateTime, Convert.ToString(tmpImportDefaults.nImportDefaultUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ImportDefaults", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ImportDefaults", rec.nImportDefaultUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ImportDefinitionFields
            List<ImportDefinitionField> rsImportDefinitionFields = db.ImportDefinitionFields.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ImportDefinitionFields has a plural DbSet and literal. Only the audit columns are
            // compared; with 0 matches the loop stays empty and nothing is logged.
            foreach (ImportDefinitionField tmpImportDefinitionFields in rsImportDefinitionFields)
            {
                ImportDefinitionField rec = ImportDefinitionField.Retrieve(tmpImportDefinitionFields.nImportDefinitionFieldUID, db);
                if (tmpImportDefinitionFields.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpImportDefinitionFields.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ImportDefinitionFields", "nImportDefinitionFieldUID", systemUpdateTime, Convert.ToString(tmpImportDefinitionFields.nImportDefinitionFieldUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ImportDefinitionFields", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ImportDefinitionFields", rec.nImportDefinitionFieldUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ImportDefinitions
            List<ImportDefinition> rsImportDefinitions = db.ImportDefinitions.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ImportDefinitions are handled after their fields. The two scans share nothing but
            // db, so their order affects only the order of the log.
            foreach (ImportDefinition tmpImportDefinitions in rsImportDefinitions)
            {
                ImportDefinition rec = ImportDefinition.Retrieve(tmpImportDefinitions.nImportDefinitionUID, db);
                if (tmpImportDefinitions.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpImportDefinitions.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ImportDefinitions", "nImportDefinitionUID", systemUpdateTime, Convert.ToString(tmpImportDefinitions.nImportDefinitionUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ImportDefinitions", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ImportDefinitions", rec.nImportDefinitionUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ImportLogs
            List<ImportLog> rsImportLogs = db.ImportLogs.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ImportLogs rows are rewritten on the audit pair. As with DataToolLogs, this method
            // treats them as ordinary rows, saved and logged one by one.
            foreach (ImportLog tmpImportLogs in rsImportLogs)
            {
                ImportLog rec = ImportLog.Retrieve(tmpImportLogs.nImportLogUID, db);
                if (tmpImportLogs.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpImportLogs.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ImportLogs", "nImportLogUID", systemUpdateTime, Convert.ToString(tmpImportLogs.nImportLogUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ImportLogs", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ImportLogs", rec.nImportLogUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Imports
            List<Import> rsImports = db.Imports.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Imports example: a row with nAddFacilityUID = uid and nUpdateFacilityUID = uid gets
            // both set to winner and is reported once with key nImportUID.
            foreach (Import tmpImports in rsImports)
            {
                Import rec = Import.Retrieve(tmpImports.nImportUID, db);
                if (tmpImports.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpImports.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Imports", "nImportUID", systemUpdateTime, Convert.ToString(tmpImports.nImportUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Imports", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Imports", rec.nImportUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ImportSetups
            List<ImportSetup> rsImportSetups = db.ImportSetups.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ImportSetups rows are matched and rewritten on the two audit columns, then reported
            // under the table literal ImportSetups with key column nImportSetupUID.
            foreach (ImportSetup tmpImportSetups in rsImportSetups)
            {
                ImportSetup rec = ImportSetup.Retrieve(tmpImportSetups.nImportSetupUID, db);
                if (tmpImportSetups.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpImportSetups.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ImportSetups", "nImportSetupUID", systemUpdateTime, Convert.ToString(tmpImportSetups.nImportSetupUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ImportSetups", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ImportSetups", rec.nImportSetupUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // InvoiceItemDetails
            List<InvoiceItemDetail> rsInvoiceItemDetails = db.InvoiceItemDetails.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // InvoiceItemDetails are matched on the audit columns only. Example: 10 matches give
            // 10 Retrieve calls and 10 saves, each followed by its own three reporting calls.
            foreach (InvoiceItemDetail tmpInvoiceItemDetails in rsInvoiceItemDetails)
            {
                InvoiceItemDetail rec = InvoiceItemDetail.Retrieve(tmpInvoiceItemDetails.nInvoiceItemDetailUID, db);
                if (tmpInvoiceItemDetails.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpInvoiceItemDetails.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "InvoiceItemDetails", "nInvoiceItemDetailUID", systemUpdateTime, Convert.ToString(tmpInvoiceItemDetails.nInvoiceItemDetailUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "InvoiceItemDetails", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "InvoiceItemDetails", rec.nInvoiceItemDetailUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // InvoiceItems
            List<InvoiceItem> rsInvoiceItems = db.InvoiceItems.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // InvoiceItems are compared on the audit pair only; the invoices' own facility columns
            // are handled in the next block.
            foreach (InvoiceItem tmpInvoiceItems in rsInvoiceItems)
            {
                InvoiceItem rec = InvoiceItem.Retrieve(tmpInvoiceItems.nInvoiceItemUID, db);
                if (tmpInvoiceItems.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpInvoiceItems.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "InvoiceItems", "nInvoiceItemUID", systemUpdateTime, Convert.ToString(tmpInvoiceItems.nInvoiceItemUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "InvoiceItems", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "InvoiceItems", rec.nInvoiceItemUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Invoices
            List<Invoice> rsInvoices = db.Invoices.Where(rec => rec.nFacilityUID == uid || rec.nWorkingFacilityUID == uid || rec.nShipToUID == uid || rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Invoices compare five columns: nFacilityUID, nWorkingFacilityUID, nShipToUID and the
            // audit pair. Each is tested alone, so an invoice with nShipToUID = uid and
            // nFacilityUID = E has only nShipToUID changed.
            foreach (Invoice tmpInvoices in rsInvoices)
            {
                Invoice rec = Invoice.Retrieve(tmpInvoices.nInvoiceUID, db);
                if (tmpInvoices.nFacilityUID == uid) rec.nFacilityUID = winner;
                if (tmpInvoices.nWorkingFacilityUID == uid) rec.nWorkingFacilityUID = winner;
                // nShipToUID holds a facility GUID too, so a ship-to value equal to the loser is
                // redirected to winner along with the other columns.
                if (tmpInvoices.nShipToUID == uid) rec.nShipToUID = winner;
                if (tmpInvoices.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpInvoices.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Invoices", "nInvoiceUID", systemUpdateTime, Convert.ToString(tmpInvoices.nInvoiceUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Invoices", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Invoices", rec.nInvoiceUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // JobNumberFiles
            List<JobNumberFile> rsJobNumberFiles = db.JobNumberFiles.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // JobNumberFiles example: one row matched on nUpdateFacilityUID alone gets one column
            // changed and is logged under key nJobNumberFileUID.
            foreach (JobNumberFile tmpJobNumberFiles in rsJobNumberFiles)
            {
                JobNumberFile rec = JobNumberFile.Retrieve(tmpJobNumberFiles.nJobNumberFileUID, db);
                if (tmpJobNumberFiles.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpJobNumberFiles.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "JobNumberFiles", "nJobNumberFileUID", systemUpdateTime, Convert.ToString(tmpJobNumberFiles.nJobNumberFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "JobNumberFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "JobNumberFiles", rec.nJobNumberFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // JobNumbers
            List<JobNumber> rsJobNumbers = db.JobNumbers.Where(rec => rec.nFundingAuthorityUID == uid || rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // JobNumbers also compare nFundingAuthorityUID against the facility GUID, so a funding
            // authority equal to uid is redirected along with the audit columns.
            foreach (JobNumber tmpJobNumbers in rsJobNumbers)
            {
                JobNumber rec = JobNumber.Retrieve(tmpJobNumbers.nJobNumberUID, db);
                // Example: nFundingAuthorityUID = uid, nAddFacilityUID = G, nUpdateFacilityUID =
                // uid becomes winner, G, winner in one save.
                if (tmpJobNumbers.nFundingAuthorityUID == uid) rec.nFundingAuthorityUID = winner;
                if (tmpJobNumbers.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpJobNumbers.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "JobNumbers", "nJobNumberUID", systemUpdateTime, Convert.ToString(tmpJobNumbers.nJobNumberUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "JobNumbers", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "JobNumbers", rec.nJobNumberUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Labor
            List<Labor> rsLabor = db.Labor.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Labor uses its singular name for the DbSet and the literal; rows are matched and
            // rewritten on the audit pair only.
            foreach (Labor tmpLabor in rsLabor)
            {
                Labor rec = Labor.Retrieve(tmpLabor.nLaborUID, db);
                if (tmpLabor.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpLabor.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Labor", "nLaborUID", systemUpdateTime, Convert.ToString(tmpLabor.nLaborUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Labor", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Labor", rec.nLaborUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Licenses
            List<License> rsLicenses = db.Licenses.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Licenses example: a license with nAddFacilityUID = winner and nUpdateFacilityUID =
            // uid gets only the update column written.
            foreach (License tmpLicenses in rsLicenses)
            {
                License rec = License.Retrieve(tmpLicenses.nLicenseUID, db);
                if (tmpLicenses.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpLicenses.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Licenses", "nLicenseUID", systemUpdateTime, Convert.ToString(tmpLicenses.nLicenseUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Licenses", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Licenses", rec.nLicenseUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ManualTemplateRows
            List<ManualTemplateRow> rsManualTemplateRows = db.ManualTemplateRows.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ManualTemplateRows are processed before their templates. The order has no effect on
            // the results, because each block reads only its own table.
            foreach (ManualTemplateRow tmpManualTemplateRows in rsManualTemplateRows)
            {
                ManualTemplateRow rec = ManualTemplateRow.Retrieve(tmpManualTemplateRows.nManualTemplateRowUID, db);
                if (tmpManualTemplateRows.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpManualTemplateRows.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ManualTemplateRows", "nManualTemplateRowUID", systemUpdateTime, Convert.ToString(tmpManualTemplateRows.nManualTemplateRowUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ManualTemplateRows", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ManualTemplateRows", rec.nManualTemplateRowUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ManualTemplates
            List<ManualTemplate> rsManualTemplates = db.ManualTemplates.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ManualTemplates follow the two-column rule, with key nManualTemplateUID passed to
            // Retrieve, SystemUpdate and LogMessage.
            foreach (ManualTemplate tmpManualTemplates in rsManualTemplates)
            {
                ManualTemplate rec = ManualTemplate.Retrieve(tmpManualTemplates.nManualTemplateUID, db);
                if (tmpManualTemplates.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpManualTemplates.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ManualTemplates", "nManualTemplateUID", systemUpdateTime, Convert.ToString(tmpManualTemplates.nManualTemplateUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ManualTemplates", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ManualTemplates", rec.nManualTemplateUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // PackageFields
            sqlcom = "UPDATE [dbo].[PackageFields] SET [nAddFacilityUID] = {0}, [tSystemUpdateTime] = {1} WHERE [nAddFacilityUID] = {2} ";
            // PackageFields is changed with raw SQL like the audit tables, so its rows get the
            // run's tSystemUpdateTime in the statement and are logged only as a count.
            rCount = db.ExecuteCommand(sqlcom, winner, systemUpdateTime, uid);
            LogMessage(db, ref sb, nDataToolLogUID, "PackageFields", rCount, uid, winner, percentComplete, session, MessageType.bulk);
            // This second PackageFields statement's count can include rows already changed by the
            // first, when both columns held uid.
            sqlcom = "UPDATE [dbo].[PackageFields] SET [nUpdateFacilityUID] = {0}, [tSystemUpdateTime] = {1} WHERE [nUpdateFacilityUID] = {2} ";
            rCount = db.ExecuteCommand(sqlcom, winner, systemUpdateTime, uid);
            LogMessage(db, ref sb, nDataToolLogUID, "PackageFields", rCount, uid, winner, percentComplete, session, MessageType.bulk);

            // PackageHistory
            List<PackageHistory> rsPackageHistory = db.PackageHistory.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // PackageHistory uses a singular name for the DbSet and the literal. Example: 3 rows
            // matching on nAddFacilityUID give 3 entries, each carrying the row key, uid and
            // winner.
            foreach (PackageHistory tmpPackageHistory in rsPackageHistory)
            {
                PackageHistory rec = PackageHistory.Retrieve(tmpPackageHistory.nPackageHistoryUID, db);
                if (tmpPackageHistory.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpPackageHistory.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "PackageHistory", "nPackageHistoryUID", systemUpdateTime, Convert.ToString(tmpPackageHistory.nPackageHistoryUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PackageHistory", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PackageHistory", rec.nPackageHistoryUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // PackageTables
            List<PackageTable> rsPackageTables = db.PackageTables.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // PackageTables has a model class, unlike PackageFields above, so each row is saved
            // and logged with its own key.
            foreach (PackageTable tmpPackageTables in rsPackageTables)
            {
                PackageTable rec = PackageTable.Retrieve(tmpPackageTables.nPackageTableUID, db);
                if (tmpPackageTables.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpPackageTables.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "PackageTables", "nPackageTableUID", systemUpdateTime, Convert.ToString(tmpPackageTables.nPackageTableUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PackageTables", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PackageTables", rec.nPackageTableUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // PartEx
            List<PartEx> rsPartEx = db.PartEx.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // PartEx uses the audit pair only. The key nPartExUID is read from the queried row for
            // Retrieve and SystemUpdate, and from the retrieved record for LogMessage.
            foreach (PartEx tmpPartEx in rsPartEx)
            {
                PartEx rec = PartEx.Retrieve(tmpPartEx.nPartExUID, db);
                if (tmpPartEx.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpPartEx.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "PartEx", "nPartExUID", systemUpdateTime, Convert.ToString(tmpPartEx.nPartExUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PartEx", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PartEx", rec.nPartExUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // PartFiles
            List<PartFile> rsPartFiles = db.PartFiles.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // PartFiles example: 0 matching rows skip the loop with no log entries, while 2 rows
            // matching on both columns give 2 entries and 4 column changes.
            foreach (PartFile tmpPartFiles in rsPartFiles)
            {
                PartFile rec = PartFile.Retrieve(tmpPartFiles.nPartFileUID, db);
                if (tmpPartFiles.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpPartFiles.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "PartFiles", "nPartFileUID", systemUpdateTime, Convert.ToString(tmpPartFiles.nPartFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PartFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PartFiles", rec.nPartFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Parts
            List<Part> rsParts = db.Parts.Where(rec => rec.nManufacturerUID == uid || rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Parts compare nManufacturerUID with the audit pair, so a part whose manufacturer
            // reference is uid gets winner there.
            foreach (Part tmpParts in rsParts)
            {
                Part rec = Part.Retrieve(tmpParts.nPartUID, db);
                // Example: nManufacturerUID = uid with add and update set to H and K leaves H and
                // K in place and writes winner only to the manufacturer column.
                if (tmpParts.nManufacturerUID == uid) rec.nManufacturerUID = winner;
                if (tmpParts.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpParts.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Parts", "nPartUID", systemUpdateTime, Convert.ToString(tmpParts.nPartUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Parts", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Parts", rec.nPartUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // PointAmbients
            List<PointAmbient> rsPointAmbients = db.PointAmbients.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // PointAmbients is the first of the Point tables, each of which is matched on the two
            // audit columns only.
            foreach (PointAmbient tmpPointAmbients in rsPointAmbients)
            {
                PointAmbient rec = PointAmbient.Retrieve(tmpPointAmbients.nPointAmbientUID, db);
                if (tmpPointAmbients.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpPointAmbients.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "PointAmbients", "nPointAmbientUID", systemUpdateTime, Convert.ToString(tmpPointAmbients.nPointAmbientUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointAmbients", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PointAmbients", rec.nPointAmbientUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // PointExLogicals
            List<PointExLogical> rsPointExLogicals = db.PointExLogicals.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // PointExLogicals has a plural DbSet and literal and a singular model and key; each
            // matching row gets one save and one updated entry.
            foreach (PointExLogical tmpPointExLogicals in rsPointExLogicals)
            {
                PointExLogical rec = PointExLogical.Retrieve(tmpPointExLogicals.nPointExLogicalUID, db);
                if (tmpPointExLogicals.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpPointExLogicals.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "PointExLogicals", "nPointExLogicalUID", systemUpdateTime, Convert.ToString(tmpPointExLogicals.nPointExLogicalUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointExLogicals", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PointExLogicals", rec.nPointExLogicalUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // PointExNumerics
            List<PointExNumeric> rsPointExNumerics = db.PointExNumerics.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // PointExNumerics example: 4 rows, 1 of them holding uid in both columns, give 4 saves
            // and 5 column changes.
            foreach (PointExNumeric tmpPointExNumerics in rsPointExNumerics)
            {
                PointExNumeric rec = PointExNumeric.Retrieve(tmpPointExNumerics.nPointExNumericUID, db);
                if (tmpPointExNumerics.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpPointExNumerics.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "PointExNumerics", "nPointExNumericUID", systemUpdateTime, Convert.ToString(tmpPointExNumerics.nPointExNumericUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointExNumerics", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PointExNumerics", rec.nPointExNumericUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // PointExStrings
            List<PointExString> rsPointExStrings = db.PointExStrings.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // In PointExStrings the audit pair is the only facility data compared, and the key
            // nPointExStringUID is passed as text to SystemUpdate.
            foreach (PointExString tmpPointExStrings in rsPointExStrings)
            {
                PointExString rec = PointExString.Retrieve(tmpPointExStrings.nPointExStringUID, db);
                if (tmpPointExStrings.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpPointExStrings.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "PointExStrings", "nPointExStringUID", systemUpdateTime, Convert.ToString(tmpPointExStrings.nPointExStringUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointExStrings", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PointExStrings", rec.nPointExStringUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // PointReadings
            List<PointReading> rsPointReadings = db.PointReadings.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Each PointReadings row is retrieved and saved individually, so the work here grows
            // linearly with the number of matches.
            foreach (PointReading tmpPointReadings in rsPointReadings)
            {
                PointReading rec = PointReading.Retrieve(tmpPointReadings.nPointReadingUID, db);
                if (tmpPointReadings.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpPointReadings.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "PointReadings", "nPointReadingUID", systemUpdateTime, Convert.ToString(tmpPointReadings.nPointReadingUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointReadings", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PointReadings", rec.nPointReadingUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Points
            List<Point> rsPoints = db.Points.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Points example: a point with nAddFacilityUID = uid and nUpdateFacilityUID = winner
            // has only the add column written and is logged once.
            foreach (Point tmpPoints in rsPoints)
            {
                Point rec = Point.Retrieve(tmpPoints.nPointUID, db);
                if (tmpPoints.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpPoints.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Points", "nPointUID", systemUpdateTime, Convert.ToString(tmpPoints.nPointUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Points", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Points", rec.nPointUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // PointStandardReadings
            List<PointStandardReading> rsPointStandardReadings = db.PointStandardReadings.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // PointStandardReadings uses the audit pair only; its rows are processed independently
            // of the PointReadings and PointStandards blocks.
            foreach (PointStandardReading tmpPointStandardReadings in rsPointStandardReadings)
            {
                PointStandardReading rec = PointStandardReading.Retrieve(tmpPointStandardReadings.nPointStandardReadingUID, db);
                if (tmpPointStandardReadings.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpPointStandardReadings.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "PointStandardReadings", "nPointStandardReadingUID", systemUpdateTime, Convert.ToString(tmpPointStandardReadings.nPointStandardReadingUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointStandardReadings", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PointStandardReadings", rec.nPointStandardReadingUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // PointStandards
            List<PointStandard> rsPointStandards = db.PointStandards.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // For PointStandards, an empty match list leaves no trace in the log, since LogMessage
            // is called only inside the loop.
            foreach (PointStandard tmpPointStandards in rsPointStandards)
            {
                PointStandard rec = PointStandard.Retrieve(tmpPointStandards.nPointStandardUID, db);
                if (tmpPointStandards.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpPointStandards.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "PointStandards", "nPointStandardUID", systemUpdateTime, Convert.ToString(tmpPointStandards.nPointStandardUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointStandards", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PointStandards", rec.nPointStandardUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // PointStatistics
            List<PointStatistic> rsPointStatistics = db.PointStatistics.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // PointStatistics example: 2 rows matching on nUpdateFacilityUID only give 2 saves,
            // each leaving nAddFacilityUID unchanged.
            foreach (PointStatistic tmpPointStatistics in rsPointStatistics)
            {
                PointStatistic rec = PointStatistic.Retrieve(tmpPointStatistics.nPointStatisticUID, db);
                if (tmpPointStatistics.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpPointStatistics.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "PointStatistics", "nPointStatisticUID", systemUpdateTime, Convert.ToString(tmpPointStatistics.nPointStatisticUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointStatistics", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PointStatistics", rec.nPointStatisticUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // PointTolerances
            List<PointTolerance> rsPointTolerances = db.PointTolerances.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // PointTolerances: the filter and the per-column tests use the same two columns, so
            // every listed row changes at least one field.
            foreach (PointTolerance tmpPointTolerances in rsPointTolerances)
            {
                PointTolerance rec = PointTolerance.Retrieve(tmpPointTolerances.nPointToleranceUID, db);
                if (tmpPointTolerances.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpPointTolerances.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "PointTolerances", "nPointToleranceUID", systemUpdateTime, Convert.ToString(tmpPointTolerances.nPointToleranceUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointTolerances", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PointTolerances", rec.nPointToleranceUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // PointUncertainties
            List<PointUncertainty> rsPointUncertainties = db.PointUncertainties.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // PointUncertainties is the last of the Point tables; each matching row gets its own
            // Retrieve, Update and three reporting calls.
            foreach (PointUncertainty tmpPointUncertainties in rsPointUncertainties)
            {
                PointUncertainty rec = PointUncertainty.Retrieve(tmpPointUncertainties.nPointUncertaintyUID, db);
                if (tmpPointUncertainties.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpPointUncertainties.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "PointUncertainties", "nPointUncertaintyUID", systemUpdateTime, Convert.ToString(tmpPointUncertainties.nPointUncertaintyUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointUncertainties", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PointUncertainties", rec.nPointUncertaintyUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Pricing
            List<Pricing> rsPricing = db.Pricing.Where(rec => rec.nFacilityUID == uid || rec.nWorkingFacilityUID == uid || rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Pricing compares nFacilityUID and nWorkingFacilityUID besides the audit pair.
            // Example: a price with nFacilityUID = P and nWorkingFacilityUID = uid gets only the
            // working facility changed.
            foreach (Pricing tmpPricing in rsPricing)
            {
                Pricing rec = Pricing.Retrieve(tmpPricing.nPricingUID, db);
                if (tmpPricing.nFacilityUID == uid) rec.nFacilityUID = winner;
                if (tmpPricing.nWorkingFacilityUID == uid) rec.nWorkingFacilityUID = winner;
                if (tmpPricing.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpPricing.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Pricing", "nPricingUID", systemUpdateTime, Convert.ToString(tmpPricing.nPricingUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Pricing", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Pricing", rec.nPricingUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ProblemReportEx
            List<ProblemReportEx> rsProblemReportEx = db.ProblemReportEx.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ProblemReportEx rows are matched and rewritten on the audit pair, and the key
            // nProblemReportExUID drives the retrieve, the stamp and the log.
            foreach (ProblemReportEx tmpProblemReportEx in rsProblemReportEx)
            {
                ProblemReportEx rec = ProblemReportEx.Retrieve(tmpProblemReportEx.nProblemReportExUID, db);
                if (tmpProblemReportEx.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpProblemReportEx.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ProblemReportEx", "nProblemReportExUID", systemUpdateTime, Convert.ToString(tmpProblemReportEx.nProblemReportExUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ProblemReportEx", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ProblemReportEx", rec.nProblemReportExUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ProblemReportFiles
            List<ProblemReportFile> rsProblemReportFiles = db.ProblemReportFiles.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ProblemReportFiles example: one file row holding uid in both audit columns ends with
            // winner in both after a single save.
            foreach (ProblemReportFile tmpProblemReportFiles in rsProblemReportFiles)
            {
                ProblemReportFile rec = ProblemReportFile.Retrieve(tmpProblemReportFiles.nProblemReportFileUID, db);
                if (tmpProblemReportFiles.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpProblemReportFiles.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ProblemReportFiles", "nProblemReportFileUID", systemUpdateTime, Convert.ToString(tmpProblemReportFiles.nProblemReportFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ProblemReportFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ProblemReportFiles", rec.nProblemReportFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ProblemReports
            List<ProblemReport> rsProblemReports = db.ProblemReports.Where(rec => rec.nFacilityUID == uid || rec.nWorkingFacilityUID == uid || rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ProblemReports compare nFacilityUID, nWorkingFacilityUID and the audit pair. A
            // single match selects the report, and each column is rewritten only if it held uid.
            foreach (ProblemReport tmpProblemReports in rsProblemReports)
            {
                ProblemReport rec = ProblemReport.Retrieve(tmpProblemReports.nProblemReportsUID, db);
                if (tmpProblemReports.nFacilityUID == uid) rec.nFacilityUID = winner;
                if (tmpProblemReports.nWorkingFacilityUID == uid) rec.nWorkingFacilityUID = winner;
                if (tmpProblemReports.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpProblemReports.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                // The key column for this table is the plural nProblemReportsUID, and that is the
                // name SystemUpdate receives.
                SystemUpdate(db, "ProblemReports", "nProblemReportsUID", systemUpdateTime, Convert.ToString(tmpProblemReports.nProblemReportsUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ProblemReports", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ProblemReports", rec.nProblemReportsUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ProcedureEx
            List<ProcedureEx> rsProcedureEx = db.ProcedureEx.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ProcedureEx follows the two-column rule. Example: 0 rows matched means no calls to
            // SystemUpdate or LogMessage for this table.
            foreach (ProcedureEx tmpProcedureEx in rsProcedureEx)
            {
                ProcedureEx rec = ProcedureEx.Retrieve(tmpProcedureEx.nProcedureExUID, db);
                if (tmpProcedureEx.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpProcedureEx.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ProcedureEx", "nProcedureExUID", systemUpdateTime, Convert.ToString(tmpProcedureEx.nProcedureExUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ProcedureEx", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ProcedureEx", rec.nProcedureExUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ProcedureFiles
            List<ProcedureFile> rsProcedureFiles = db.ProcedureFiles.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ProcedureFiles has a plural DbSet and literal, and its key nProcedureFileUID is used
            // for the retrieve and both reporting calls.
            foreach (ProcedureFile tmpProcedureFiles in rsProcedureFiles)
            {
                ProcedureFile rec = ProcedureFile.Retrieve(tmpProcedureFiles.nProcedureFileUID, db);
                if (tmpProcedureFiles.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpProcedureFiles.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ProcedureFiles", "nProcedureFileUID", systemUpdateTime, Convert.ToString(tmpProcedureFiles.nProcedureFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ProcedureFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ProcedureFiles", rec.nProcedureFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ProcedurePartDefaults
            List<ProcedurePartDefault> rsProcedurePartDefaults = db.ProcedurePartDefaults.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ProcedurePartDefaults are matched on the audit pair; a row matched through
            // nAddFacilityUID only keeps its nUpdateFacilityUID.
            foreach (ProcedurePartDefault tmpProcedurePartDefaults in rsProcedurePartDefaults)
            {
                ProcedurePartDefault rec = ProcedurePartDefault.Retrieve(tmpProcedurePartDefaults.nProcedurePartDefaultUID, db);
                if (tmpProcedurePartDefaults.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpProcedurePartDefaults.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ProcedurePartDefaults", "nProcedurePartDefaultUID", systemUpdateTime, Convert.ToString(tmpProcedurePartDefaults.nProcedurePartDefaultUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ProcedurePartDefaults", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ProcedurePartDefaults", rec.nProcedurePartDefaultUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Procedures
            List<Procedure> rsProcedures = db.Procedures.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Procedures example: 3 procedures, two matching on nUpdateFacilityUID and one on both
            // columns, give 3 saves and 4 column changes.
            foreach (Procedure tmpProcedures in rsProcedures)
            {
                Procedure rec = Procedure.Retrieve(tmpProcedures.nProcedureUID, db);
                if (tmpProcedures.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpProcedures.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Procedures", "nProcedureUID", systemUpdateTime, Convert.ToString(tmpProcedures.nProcedureUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Procedures", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Procedures", rec.nProcedureUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ProcedureStandards
            List<ProcedureStandard> rsProcedureStandards = db.ProcedureStandards.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ProcedureStandards uses the audit pair only, and each row's save comes before its
            // SystemUpdate, audit reason and log entry.
            foreach (ProcedureStandard tmpProcedureStandards in rsProcedureStandards)
            {
                ProcedureStandard rec = ProcedureStandard.Retrieve(tmpProcedureStandards.nProcedureStandardUID, db);
                if (tmpProcedureStandards.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpProcedureStandards.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ProcedureStandards", "nProcedureStandardUID", systemUpdateTime, Convert.ToString(tmpProcedureStandards.nProcedureStandardUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ProcedureStandards", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ProcedureStandards", rec.nProcedureStandardUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // QuickNotes
            List<QuickNote> rsQuickNotes = db.QuickNotes.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // QuickNotes has a singular model and a plural DbSet and literal; rows are matched and
            // rewritten on the two audit columns.
            foreach (QuickNote tmpQuickNotes in rsQuickNotes)
            {
                QuickNote rec = QuickNote.Retrieve(tmpQuickNotes.nQuickNoteUID, db);
                if (tmpQuickNotes.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpQuickNotes.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "QuickNotes", "nQuickNoteUID", systemUpdateTime, Convert.ToString(tmpQuickNotes.nQuickNoteUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "QuickNotes", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "QuickNotes", rec.nQuickNoteUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Security (no model)
            sqlcom = "UPDATE [dbo].[Security] SET [nAddFacilityUID] = {0}, [tSystemUpdateTime] = {1} WHERE [nAddFacilityUID] = {2} ";
            // Security has no model class here and is changed by two parameterized statements. The
            // first touches only rows whose nAddFacilityUID is uid and stamps tSystemUpdateTime as
            // it goes.
            rCount = db.ExecuteCommand(sqlcom, winner, systemUpdateTime, uid);
            LogMessage(db, ref sb, nDataToolLogUID, "Security", rCount, uid, winner, percentComplete, session, MessageType.bulk);
            // The second statement's count is logged separately, so the log shows two bulk entries
            // for Security even when both counts are 0.
            sqlcom = "UPDATE [dbo].[Security] SET [nUpdateFacilityUID] = {0}, [tSystemUpdateTime] = {1} WHERE [nUpdateFacilityUID] = {2} ";
            rCount = db.ExecuteCommand(sqlcom, winner, systemUpdateTime, uid);
            LogMessage(db, ref sb, nDataToolLogUID, "Security", rCount, uid, winner, percentComplete, session, MessageType.bulk);

            // SecurityGroupFieldLinks
            List<SecurityGroupFieldLink> rsSecurityGroupFieldLinks = db.SecurityGroupFieldLinks.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // SecurityGroupFieldLinks has a model class, unlike the raw Security table above, and
            // is handled row by row with an entry per key.
            foreach (SecurityGroupFieldLink tmpSecurityGroupFieldLinks in rsSecurityGroupFieldLinks)
            {
                SecurityGroupFieldLink rec = SecurityGroupFieldLink.Retrieve(tmpSecurityGroupFieldLinks.nSecurityGroupFieldLinkUID, db);
                if (tmpSecurityGroupFieldLinks.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpSecurityGroupFieldLinks.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "SecurityGroupFieldLinks", "nSecurityGroupFieldLinkUID", systemUpdateTime, Convert.ToString(tmpSecurityGroupFieldLinks.nSecurityGroupFieldLinkUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "SecurityGroupFieldLinks", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "SecurityGroupFieldLinks", rec.nSecurityGroupFieldLinkUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // SecurityGroupMembers
            List<SecurityGroupMember> rsSecurityGroupMembers = db.SecurityGroupMembers.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // SecurityGroupMembers are matched on the audit facility columns only; no column other
            // than the audit pair is read or written.
            foreach (SecurityGroupMember tmpSecurityGroupMembers in rsSecurityGroupMembers)
            {
                SecurityGroupMember rec = SecurityGroupMember.Retrieve(tmpSecurityGroupMembers.nSecurityGroupMemberUID, db);
                if (tmpSecurityGroupMembers.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpSecurityGroupMembers.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "SecurityGroupMembers", "nSecurityGroupMemberUID", systemUpdateTime, Convert.ToString(tmpSecurityGroupMembers.nSecurityGroupMemberUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "SecurityGroupMembers", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "SecurityGroupMembers", rec.nSecurityGroupMemberUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // SecurityGroups
            List<SecurityGroup> rsSecurityGroups = db.SecurityGroups.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // SecurityGroups example: 2 groups with nAddFacilityUID = uid give 2 saves and 2
            // updated entries keyed by nSecurityGroupUID.
            foreach (SecurityGroup tmpSecurityGroups in rsSecurityGroups)
            {
                SecurityGroup rec = SecurityGroup.Retrieve(tmpSecurityGroups.nSecurityGroupUID, db);
                if (tmpSecurityGroups.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpSecurityGroups.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "SecurityGroups", "nSecurityGroupUID", systemUpdateTime, Convert.ToString(tmpSecurityGroups.nSecurityGroupUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "SecurityGroups", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "SecurityGroups", rec.nSecurityGroupUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Servers
            List<Server> rsServers = db.Servers.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Servers uses the audit pair only; each matching server row is retrieved by
            // nServerUID before it is changed.
            foreach (Server tmpServers in rsServers)
            {
                Server rec = Server.Retrieve(tmpServers.nServerUID, db);
                if (tmpServers.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpServers.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Servers", "nServerUID", systemUpdateTime, Convert.ToString(tmpServers.nServerUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Servers", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Servers", rec.nServerUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ServiceTypes
            List<ServiceType> rsServiceTypes = db.ServiceTypes.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ServiceTypes example: a row whose audit columns both already hold winner is not
            // selected, since neither equals uid.
            foreach (ServiceType tmpServiceTypes in rsServiceTypes)
            {
                ServiceType rec = ServiceType.Retrieve(tmpServiceTypes.nServiceTypeUID, db);
                if (tmpServiceTypes.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpServiceTypes.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ServiceTypes", "nServiceTypeUID", systemUpdateTime, Convert.ToString(tmpServiceTypes.nServiceTypeUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ServiceTypes", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ServiceTypes", rec.nServiceTypeUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ShipmentItems
            List<ShipmentItem> rsShipmentItems = db.ShipmentItems.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ShipmentItems are compared on the audit pair only; shipment endpoints are handled on
            // the Shipments rows in the next block.
            foreach (ShipmentItem tmpShipmentItems in rsShipmentItems)
            {
                ShipmentItem rec = ShipmentItem.Retrieve(tmpShipmentItems.nShipmentItemUID, db);
                if (tmpShipmentItems.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpShipmentItems.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ShipmentItems", "nShipmentItemUID", systemUpdateTime, Convert.ToString(tmpShipmentItems.nShipmentItemUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ShipmentItems", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ShipmentItems", rec.nShipmentItemUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Shipments
            List<Shipment> rsShipments = db.Shipments.Where(rec => rec.nFromUID == uid || rec.nToUID == uid || rec.nMarkForUID == uid || rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Shipments compare nFromUID, nToUID and nMarkForUID as well as the audit pair, all
            // against the facility GUID. Example: a shipment from uid to uid, marked for M, ends
            // from winner to winner, still marked for M.
            foreach (Shipment tmpShipments in rsShipments)
            {
                Shipment rec = Shipment.Retrieve(tmpShipments.nShipmentUID, db);
                if (tmpShipments.nFromUID == uid) rec.nFromUID = winner;
                if (tmpShipments.nToUID == uid) rec.nToUID = winner;
                if (tmpShipments.nMarkForUID == uid) rec.nMarkForUID = winner;
                if (tmpShipments.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpShipments.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Shipments", "nShipmentUID", systemUpdateTime, Convert.ToString(tmpShipments.nShipmentUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Shipments", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Shipments", rec.nShipmentUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // SubCategory
            List<SubCategory> rsSubCategory = db.SubCategory.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // SubCategory uses its singular name throughout, with key nSubCategoryUID, and is
            // matched and rewritten on the audit columns only.
            foreach (SubCategory tmpSubCategory in rsSubCategory)
            {
                SubCategory rec = SubCategory.Retrieve(tmpSubCategory.nSubCategoryUID, db);
                if (tmpSubCategory.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpSubCategory.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "SubCategory", "nSubCategoryUID", systemUpdateTime, Convert.ToString(tmpSubCategory.nSubCategoryUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "SubCategory", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "SubCategory", rec.nSubCategoryUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // SystemCounters
            List<SystemCounter> rsSystemCounters = db.SystemCounters.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Each SystemCounters row whose audit facility columns hold uid is saved with winner
            // there; no other column is written.
            foreach (SystemCounter tmpSystemCounters in rsSystemCounters)
            {
                SystemCounter rec = SystemCounter.Retrieve(tmpSystemCounters.nSystemCounterUID, db);
                if (tmpSystemCounters.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpSystemCounters.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "SystemCounters", "nSystemCounterUID", systemUpdateTime, Convert.ToString(tmpSystemCounters.nSystemCounterUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "SystemCounters", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "SystemCounters", rec.nSystemCounterUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // SystemDefaults
            List<SystemDefault> rsSystemDefaults = db.SystemDefaults.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // SystemDefaults example: 1 default row matching on nAddFacilityUID gives one save and
            // one updated entry keyed by nSystemDefaultUID.
            foreach (SystemDefault tmpSystemDefaults in rsSystemDefaults)
            {
                SystemDefault rec = SystemDefault.Retrieve(tmpSystemDefaults.nSystemDefaultUID, db);
                if (tmpSystemDefaults.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpSystemDefaults.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "SystemDefaults", "nSystemDefaultUID", systemUpdateTime, Convert.ToString(tmpSystemDefaults.nSystemDefaultUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "SystemDefaults", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "SystemDefaults", rec.nSystemDefaultUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // TemplateItems
            List<TemplateItem> rsTemplateItems = db.TemplateItems.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // TemplateItems follows the two-column rule; its rows are independent of
            // ManualTemplates and ManualTemplateRows above.
            foreach (TemplateItem tmpTemplateItems in rsTemplateItems)
            {
                TemplateItem rec = TemplateItem.Retrieve(tmpTemplateItems.nTemplateItemUID, db);
                if (tmpTemplateItems.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpTemplateItems.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "TemplateItems", "nTemplateItemUID", systemUpdateTime, Convert.ToString(tmpTemplateItems.nTemplateItemUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "TemplateItems", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "TemplateItems", rec.nTemplateItemUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ToolAssignmentEx
            List<ToolAssignmentEx> rsToolAssignmentEx = db.ToolAssignmentEx.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ToolAssignmentEx uses the singular Ex name for the DbSet and the literal, with key
            // nToolAssignmentExUID for all three calls.
            foreach (ToolAssignmentEx tmpToolAssignmentEx in rsToolAssignmentEx)
            {
                ToolAssignmentEx rec = ToolAssignmentEx.Retrieve(tmpToolAssignmentEx.nToolAssignmentExUID, db);
                if (tmpToolAssignmentEx.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpToolAssignmentEx.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ToolAssignmentEx", "nToolAssignmentExUID", systemUpdateTime, Convert.ToString(tmpToolAssignmentEx.nToolAssignmentExUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ToolAssignmentEx", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ToolAssignmentEx", rec.nToolAssignmentExUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ToolAssignmentFiles
            List<ToolAssignmentFile> rsToolAssignmentFiles = db.ToolAssignmentFiles.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ToolAssignmentFiles example: 3 rows, each matching only on nUpdateFacilityUID, give
            // 3 single-column changes.
            foreach (ToolAssignmentFile tmpToolAssignmentFiles in rsToolAssignmentFiles)
            {
                ToolAssignmentFile rec = ToolAssignmentFile.Retrieve(tmpToolAssignmentFiles.nToolAssignmentFileUID, db);
                if (tmpToolAssignmentFiles.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpToolAssignmentFiles.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ToolAssignmentFiles", "nToolAssignmentFileUID", systemUpdateTime, Convert.ToString(tmpToolAssignmentFiles.nToolAssignmentFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ToolAssignmentFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ToolAssignmentFiles", rec.nToolAssignmentFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // ToolAssignments
            List<ToolAssignment> rsToolAssignments = db.ToolAssignments.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // ToolAssignments are matched on the audit pair, and each row is reported under the
            // literal ToolAssignments after its save.
            foreach (ToolAssignment tmpToolAssignments in rsToolAssignments)
            {
                ToolAssignment rec = ToolAssignment.Retrieve(tmpToolAssignments.nToolAssignmentUID, db);
                if (tmpToolAssignments.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpToolAssignments.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "ToolAssignments", "nToolAssignmentUID", systemUpdateTime, Convert.ToString(tmpToolAssignments.nToolAssignmentUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ToolAssignments", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ToolAssignments", rec.nToolAssignmentUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Translations
            List<Translation> rsTranslations = db.Translations.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Translations uses the audit pair only; with no matches, this block makes no
            // LogMessage call, so it adds nothing to sb.
            foreach (Translation tmpTranslations in rsTranslations)
            {
                Translation rec = Translation.Retrieve(tmpTranslations.nTranslationUID, db);
                if (tmpTranslations.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpTranslations.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Translations", "nTranslationUID", systemUpdateTime, Convert.ToString(tmpTranslations.nTranslationUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Translations", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Translations", rec.nTranslationUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // TypeFiles
            List<TypeFile> rsTypeFiles = db.TypeFiles.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // TypeFiles example: a file row with nAddFacilityUID = uid and nUpdateFacilityUID = Q
            // ends with winner and Q.
            foreach (TypeFile tmpTypeFiles in rsTypeFiles)
            {
                TypeFile rec = TypeFile.Retrieve(tmpTypeFiles.nTypeFileUID, db);
                if (tmpTypeFiles.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpTypeFiles.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "TypeFiles", "nTypeFileUID", systemUpdateTime, Convert.ToString(tmpTypeFiles.nTypeFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "TypeFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "TypeFiles", rec.nTypeFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // TypeProcedureDefaults
            List<TypeProcedureDefault> rsTypeProcedureDefaults = db.TypeProcedureDefaults.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // TypeProcedureDefaults follows the two-column rule, with key nTypeProcedureDefaultUID
            // for Retrieve, SystemUpdate and LogMessage.
            foreach (TypeProcedureDefault tmpTypeProcedureDefaults in rsTypeProcedureDefaults)
            {
                TypeProcedureDefault rec = TypeProcedureDefault.Retrieve(tmpTypeProcedureDefaults.nTypeProcedureDefaultUID, db);
                if (tmpTypeProcedureDefaults.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpTypeProcedureDefaults.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "TypeProcedureDefaults", "nTypeProcedureDefaultUID", systemUpdateTime, Convert.ToString(tmpTypeProcedureDefaults.nTypeProcedureDefaultUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "TypeProcedureDefaults", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "TypeProcedureDefaults", rec.nTypeProcedureDefaultUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Types
            List<Models.Type> rsTypes = db.Types.Where(rec => rec.nManufacturerUID == uid || rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Types are qualified as Models.Type because using System brings System.Type into
            // scope, and the bare name would be ambiguous. The filter also compares
            // nManufacturerUID, so a type whose manufacturer reference is uid is redirected as
            // Parts were.
            foreach (Models.Type tmpTypes in rsTypes)
            {
                // Retrieve is called on the qualified Models.Type for the same reason.
                Models.Type rec = Models.Type.Retrieve(tmpTypes.nTypeUID, db);
                if (tmpTypes.nManufacturerUID == uid) rec.nManufacturerUID = winner;
                if (tmpTypes.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpTypes.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Types", "nTypeUID", systemUpdateTime, Convert.ToString(tmpTypes.nTypeUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Types", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Types", rec.nTypeUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // TypesEx
            List<TypesEx> rsTypesEx = db.TypesEx.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // TypesEx uses the key column nTypeExUID, with singular Type, while the DbSet and
            // table literal are TypesEx.
            foreach (TypesEx tmpTypesEx in rsTypesEx)
            {
                TypesEx rec = TypesEx.Retrieve(tmpTypesEx.nTypeExUID, db);
                if (tmpTypesEx.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpTypesEx.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "TypesEx", "nTypeExUID", systemUpdateTime, Convert.ToString(tmpTypesEx.nTypeExUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "TypesEx", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "TypesEx", rec.nTypeExUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // UCIData
            List<UCIData> rsUCIData = db.UCIData.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // UCIData rows are matched on the audit pair, and each row is retrieved, saved, passed
            // to SystemUpdate and logged.
            foreach (UCIData tmpUCIData in rsUCIData)
            {
                UCIData rec = UCIData.Retrieve(tmpUCIData.nUCIDataUID, db);
                if (tmpUCIData.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpUCIData.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "UCIData", "nUCIDataUID", systemUpdateTime, Convert.ToString(tmpUCIData.nUCIDataUID));
                LogMessage(db, ref sb, nDataToolLogUID, "UCIData", rec.nUCIDataUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Units
            List<Unit> rsUnits = db.Units.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Units example: 2 units with both audit columns equal to uid give 2 saves and 4
            // column changes.
            foreach (Unit tmpUnits in rsUnits)
            {
                Unit rec = Unit.Retrieve(tmpUnits.nUnitUID, db);
                if (tmpUnits.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpUnits.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Units", "nUnitUID", systemUpdateTime, Convert.ToString(tmpUnits.nUnitUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Units", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Units", rec.nUnitUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // UserPreferences
            List<UserPreference> rsUserPreferences = db.UserPreferences.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // UserPreferences uses the audit pair only, and the key nUserPreferenceUID is used to
            // retrieve and report each row.
            foreach (UserPreference tmpUserPreferences in rsUserPreferences)
            {
                UserPreference rec = UserPreference.Retrieve(tmpUserPreferences.nUserPreferenceUID, db);
                if (tmpUserPreferences.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpUserPreferences.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "UserPreferences", "nUserPreferenceUID", systemUpdateTime, Convert.ToString(tmpUserPreferences.nUserPreferenceUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "UserPreferences", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "UserPreferences", rec.nUserPreferenceUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Users
            List<User> rsUsers = db.Users.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Users are matched only on their audit facility columns; the links between users and
            // facilities were handled through FacilityUserLink above.
            foreach (User tmpUsers in rsUsers)
            {
                User rec = User.Retrieve(tmpUsers.nUserUID, db);
                if (tmpUsers.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpUsers.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Users", "nUserUID", systemUpdateTime, Convert.ToString(tmpUsers.nUserUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Users", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Users", rec.nUserUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Validations
            List<Validation> rsValidations = db.Validations.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Validations is the last model table before the Version statements; it is matched and
            // rewritten on the two audit columns.
            foreach (Validation tmpValidation in rsValidations)
            {
                Validation rec = Validation.Retrieve(tmpValidation.nValidationUID, db);
                if (tmpValidation.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpValidation.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Validations", "nValidationUID", systemUpdateTime, Convert.ToString(tmpValidation.nValidationUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Validations", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Validations", rec.nValidationUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Version (no model)
            sqlcom = "UPDATE [dbo].[Version] SET [nAddFacilityUID] = {0}, [tSystemUpdateTime] = {1} WHERE [nAddFacilityUID] = {2} ";
            // Version has no model class and gets the same pair of parameterized statements as the
            // audit tables, each logged with its own affected count.
            rCount = db.ExecuteCommand(sqlcom, winner, systemUpdateTime, uid);
            LogMessage(db, ref sb, nDataToolLogUID, "Version", rCount, uid, winner, percentComplete, session, MessageType.bulk);
            // Example: if one Version row holds uid in both columns, the first statement reports 1
            // and this one reports 1 more for the same row.
            sqlcom = "UPDATE [dbo].[Version] SET [nUpdateFacilityUID] = {0}, [tSystemUpdateTime] = {1} WHERE [nUpdateFacilityUID] = {2} ";
            rCount = db.ExecuteCommand(sqlcom, winner, systemUpdateTime, uid);
            LogMessage(db, ref sb, nDataToolLogUID, "Version", rCount, uid, winner, percentComplete, session, MessageType.bulk);

            // Workstations
            List<Workstation> rsWorkstations = db.Workstations.Where(rec => rec.nAddFacilityUID == uid || rec.nUpdateFacilityUID == uid).ToList();
            // Workstations is the final per-row table; once it finishes, only the role merge and
            // the delete of the losing facility remain.
            foreach (Workstation tmpWorkstations in rsWorkstations)
            {
                Workstation rec = Workstation.Retrieve(tmpWorkstations.nWorkstationUID, db);
                if (tmpWorkstations.nAddFacilityUID == uid) rec.nAddFacilityUID = winner;
                if (tmpWorkstations.nUpdateFacilityUID == uid) rec.nUpdateFacilityUID = winner;
                rec.Update(db);
                SystemUpdate(db, "Workstations", "nWorkstationUID", systemUpdateTime, Convert.ToString(tmpWorkstations.nWorkstationUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Workstations", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Workstations", rec.nWorkstationUID, uid, winner, percentComplete, session, MessageType.updated);
            }


            // Both facilities are retrieved only now, after the Facilities loop above has saved
            // any changes it made to either row.
            Facility oldFac = Facility.Retrieve(uid, db);
            Facility newFac = Facility.Retrieve(winner, db);
            // The role flags are treated as zero for off and nonzero for on. The merge runs only
            // if the loser has at least one role the winner lacks. Example: loser lLab = -1 and
            // winner lLab = 0 triggers it, while a winner that already has every role the loser
            // has skips the block and nothing is saved.
            if ((newFac.lLab == 0 && oldFac.lLab != 0) || (newFac.lManufacturer == 0 && oldFac.lManufacturer != 0)
                || (newFac.lSubContractor == 0 && oldFac.lSubContractor != 0) || (newFac.lCustomer == 0 && oldFac.lCustomer != 0))
            {
                // Inside the block, every role that is on for the loser is set to -1 on the
                // winner, whether or not the winner had it. Example: loser lLab = -1, lCustomer =
                // 1 and winner lLab = 0, lCustomer = 1 give the winner lLab = -1 and lCustomer =
                // -1. Roles that are off for the loser keep the winner's value.
                if (oldFac.lLab != 0) newFac.lLab = -1;
                if (oldFac.lManufacturer != 0) newFac.lManufacturer = -1;
                if (oldFac.lSubContractor != 0) newFac.lSubContractor = -1;
                if (oldFac.lCustomer != 0) newFac.lCustomer = -1;
                // The winner's row is saved and reported as an updated Facilities entry with the
                // winner's key, before the loser is deleted.
                newFac.Update(db);
                SystemUpdate(db, "Facilities", "nFacilityUID", systemUpdateTime, Convert.ToString(newFac.nFacilityUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Facilities", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Facilities", newFac.nFacilityUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // The losing facility is deleted last, after all the rewrites above and the role merge
            // have been saved, so nothing above still reads it.
            oldFac.Delete(db);
            // The delete is reported to SystemUpdate with the loser's key, uid, converted to text
            // like every other key.
            SystemUpdate(db, "Facilities", "nFacilityUID", systemUpdateTime, Convert.ToString(uid));
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Facilities", "MET/TEAM");
            // The last log entry of the merge records the loser under Facilities with the deletion
            // message type.
            LogMessage(db, ref sb, nDataToolLogUID, "Facilities", oldFac.nFacilityUID, KnownGuids.GuidNewRecord, KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);

            // True is the only value returned, so callers cannot tell from it how many rows
            // changed; that is recorded only through the log entries.
            return true;
        }
    }
}
