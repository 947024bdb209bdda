/*
 * Moves every reference to one user key, uid, onto another, winner, across a long fixed list of
 * tables, and then deletes the uid user. Most tables go through the same cycle: a LINQ query
 * gathers the rows whose user columns equal uid, each row is loaded again by its key through the
 * model's Retrieve, the matching columns are set to winner, and Update writes the row. After each
 * row, SystemUpdate, AuditModel.UpdateReason and LogMessage record the change using the shared
 * systemUpdateTime, nDataToolLogUID and percentComplete. A few tables are changed instead by
 * parameterised UPDATE statements through ExecuteCommand, one statement per column, and only the
 * affected row count is logged. The one StringBuilder passed by ref gathers the log output of
 * every step, and the delete of the uid user comes last, after all rewrites.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Text;
using System.Data.Linq;
using bravator.Models;

namespace bravator.Helpers
{
    public partial class DataToolHelper
    {
        /// <summary>
        /// Takes the key being retired, uid, and the key that survives, winner, and rewrites
        /// references table by table in the fixed order below. The only return is the true at the
        /// end. Nothing is caught here, so an exception from any query, Update, ExecuteCommand or
        /// logging call leaves the method at that point, and the later tables and the final delete
        /// are never reached. sb is passed by ref to every LogMessage call, and nDataToolLogUID,
        /// percentComplete and session go to each of them unchanged.
        /// </summary>
        static bool ProcessUsers(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, string systemUpdateTime, short percentComplete, object session)
        {
            // [MergeUsers] Merge one user into another

            var Accounts = db.Accounts.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            // ToList runs the query once and holds the matches in memory, so the loop walks a
            // fixed set while Update rewrites those same rows. A row with uid in both nAddUserUID
            // and nUpdateUserUID comes back once, so it gets one Update, one SystemUpdate and one
            // log entry.
            foreach (var item in Accounts)
            {
                // The row is loaded again by its key through Account.Retrieve, and the new values
                // go onto that returned object. The tests below read item, the row as the query
                // returned it.
                bravator.Models.Account recRelated = bravator.Models.Account.Retrieve(item.nAccountUID, db);

                // Each column is tested on its own. A row added by uid and last changed by another
                // user gets winner in nAddUserUID and keeps its nUpdateUserUID.
                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                // Example: a row with nAddUserUID = uid and nUpdateUserUID = uid passes both
                // tests, so it ends with winner in both columns before the single Update below.
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Update comes after all the column changes and before SystemUpdate, UpdateReason
                // and LogMessage, so those three calls follow the write of the final values. The
                // log line carries the account key together with uid and winner.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Accounts", "nAccountUID", systemUpdateTime, Convert.ToString(item.nAccountUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Accounts", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Accounts", recRelated.nAccountUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Accreditations are matched on the same two columns as Accounts. Rows where neither
            // column equals uid are never loaded or written, and a null column never compares
            // equal to uid.
            var Accreditations = db.Accreditations.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            // When the query finds nothing, the body never runs, so this table adds no
            // SystemUpdate, reason or log entry at all.
            foreach (var item in Accreditations)
            {
                // Accreditation.Retrieve takes the nAccreditationUID of the queried row. That same
                // key is later turned into a string for SystemUpdate and passed to LogMessage as
                // the record id.
                bravator.Models.Accreditation recRelated = bravator.Models.Accreditation.Retrieve(item.nAccreditationUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                // The assignments only ever write winner, so a second pass over this table with
                // the same uid would match no rows.
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Update is called once per row, however many of its columns were changed.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Accreditations", "nAccreditationUID", systemUpdateTime, Convert.ToString(item.nAccreditationUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Accreditations", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Accreditations", recRelated.nAccreditationUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Addresses use the same two columns. The Where clause is translated to SQL, so the
            // filter runs in the database and only matching rows are brought back.
            var Addresses = db.Addresses.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            // Iterating the list rather than the query keeps the set of rows fixed while their
            // columns change.
            foreach (var item in Addresses)
            {
                // Address.Retrieve is keyed by nAddressUID, the same key later passed as the
                // record id to SystemUpdate and LogMessage.
                bravator.Models.Address recRelated = bravator.Models.Address.Retrieve(item.nAddressUID, db);

                // The test reads nAddUserUID from item, and the assignment on the next line
                // touches a different column, so the two tests cannot affect each other.
                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // After this Update the address no longer matches the query above, since neither
                // column holds uid any more.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Addresses", "nAddressUID", systemUpdateTime, Convert.ToString(item.nAddressUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Addresses", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Addresses", recRelated.nAddressUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // AlertEvents: rows created or last changed by uid are collected. The key
            // nAlertEventUID drives Retrieve, SystemUpdate and the log line alike.
            var AlertEvents = db.AlertEvents.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            // Each alert event is handled from start to finish, write, then stamp, then reason,
            // then log, before the next one is touched.
            foreach (var item in AlertEvents)
            {
                bravator.Models.AlertEvent recRelated = bravator.Models.AlertEvent.Retrieve(item.nAlertEventUID, db);

                // Worked case: nAddUserUID already equals winner and nUpdateUserUID equals uid.
                // Only the second test passes, so the first column is left as it was.
                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per alert event, made even when only one of the two columns changed.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "AlertEvents", "nAlertEventUID", systemUpdateTime, Convert.ToString(item.nAlertEventUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "AlertEvents", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "AlertEvents", recRelated.nAlertEventUID, uid, winner, percentComplete, session, MessageType.updated);

            }
            // AlertParameters follow the same two-column match; uid in either column is enough to
            // bring a row back.
            var AlertParameters = db.AlertParameters.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in AlertParameters)
            {
                // Retrieve is called with nAlertParameterUID, and the object it returns is the one
                // that is written; item itself is only read.
                bravator.Models.AlertParameter recRelated = bravator.Models.AlertParameter.Retrieve(item.nAlertParameterUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Update runs before the table name and key reach SystemUpdate, so the stamp comes
                // after the write.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "AlertParameters", "nAlertParameterUID", systemUpdateTime, Convert.ToString(item.nAlertParameterUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "AlertParameters", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "AlertParameters", recRelated.nAlertParameterUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // AlertParameterSheet is queried through a member of the same name. Its key column
            // name, nAlertParameterSheetUID, is the string handed to SystemUpdate alongside the
            // table name.
            var AlertParameterSheet = db.AlertParameterSheet.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in AlertParameterSheet)
            {
                // The sheet row is reloaded by key. The new user values are set only on this
                // reloaded object.
                bravator.Models.AlertParameterSheet recRelated = bravator.Models.AlertParameterSheet.Retrieve(item.nAlertParameterSheetUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // For a sheet matched only through nUpdateUserUID, this Update carries a single
                // changed column.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "AlertParameterSheet", "nAlertParameterSheetUID", systemUpdateTime, Convert.ToString(item.nAlertParameterSheetUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "AlertParameterSheet", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "AlertParameterSheet", recRelated.nAlertParameterSheetUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // AlertRecipients are merged on the audit columns only. The rows are fetched into
            // memory before any of them is written.
            var AlertRecipients = db.AlertRecipients.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in AlertRecipients)
            {
                // AlertRecipient.Retrieve uses nAlertRecipientUID; the same Guid is formatted by
                // Convert.ToString for the SystemUpdate call.
                bravator.Models.AlertRecipient recRelated = bravator.Models.AlertRecipient.Retrieve(item.nAlertRecipientUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The reason recorded after this Update is attributed to
                // NorbetraUser.CurrentUser.nUserUID, not to uid or winner.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "AlertRecipients", "nAlertRecipientUID", systemUpdateTime, Convert.ToString(item.nAlertRecipientUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "AlertRecipients", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "AlertRecipients", recRelated.nAlertRecipientUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Alerts rows holding uid in nAddUserUID or nUpdateUserUID are gathered here; rows
            // that match neither are left untouched.
            var Alerts = db.Alerts.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Alerts)
            {
                // Alert.Retrieve returns the object whose columns are changed and then written.
                bravator.Models.Alert recRelated = bravator.Models.Alert.Retrieve(item.nAlertUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Each alert is written, stamped and logged before the loop moves on, so the log
                // lines follow the order of the query results.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Alerts", "nAlertUID", systemUpdateTime, Convert.ToString(item.nAlertUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Alerts", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Alerts", recRelated.nAlertUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // AssetEx rows are matched on the two audit columns. The model type and the table
            // string passed later are both named AssetEx.
            var AssetEx = db.AssetEx.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in AssetEx)
            {
                // The key nAssetExUID identifies the row in Retrieve, in SystemUpdate as a string,
                // and in LogMessage.
                bravator.Models.AssetEx recRelated = bravator.Models.AssetEx.Retrieve(item.nAssetExUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // A row that held uid in both columns still costs just this one Update call.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "AssetEx", "nAssetExUID", systemUpdateTime, Convert.ToString(item.nAssetExUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "AssetEx", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "AssetEx", recRelated.nAssetExUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // AssetFiles follow the two-column pattern. If uid appears in neither column of any
            // row, the list is empty and the loop is skipped.
            var AssetFiles = db.AssetFiles.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in AssetFiles)
            {
                // AssetFile.Retrieve reloads the row by nAssetFileUID before any change is made to
                // it.
                bravator.Models.AssetFile recRelated = bravator.Models.AssetFile.Retrieve(item.nAssetFileUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Update is the only write for this row; the SystemUpdate, reason and log calls
                // that follow do not pass any of the row's columns.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "AssetFiles", "nAssetFileUID", systemUpdateTime, Convert.ToString(item.nAssetFileUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "AssetFiles", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "AssetFiles", recRelated.nAssetFileUID, uid, winner, percentComplete, session, MessageType.updated);

            }
            // AssetLog rows are matched by who added or last updated them, and each match is
            // rewritten so that those columns point at winner.
            var AssetLog = db.AssetLog.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in AssetLog)
            {
                // AssetLog.Retrieve is keyed by nAssetLogUID, which is also the record id in the
                // log line.
                bravator.Models.AssetLog recRelated = bravator.Models.AssetLog.Retrieve(item.nAssetLogUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // After this write, nAddUserUID and nUpdateUserUID each hold either their old
                // value or winner, never uid.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "AssetLog", "nAssetLogUID", systemUpdateTime, Convert.ToString(item.nAssetLogUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "AssetLog", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "AssetLog", recRelated.nAssetLogUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Assets carry a third user column, nInventoryByUID, so the filter tests three
            // columns. Example: an asset added by another user but inventoried by uid is matched
            // only through nInventoryByUID.
            var Assets = db.Assets.Where(rec => (rec.nAddUserUID == uid || rec.nInventoryByUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Assets)
            {
                // Asset.Retrieve takes nAssetUID from the queried row. The three tests below then
                // read the queried values.
                bravator.Models.Asset recRelated = bravator.Models.Asset.Retrieve(item.nAssetUID, db);

                // Each of the three tests is independent; any combination of columns holding uid
                // is replaced in the same pass.
                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                // nInventoryByUID is moved to winner just like the audit columns. A row where only
                // this column held uid changes only here.
                if (item.nInventoryByUID == uid) recRelated.nInventoryByUID = winner;
                // Example: nAddUserUID = uid, nInventoryByUID = other, nUpdateUserUID = uid gives
                // winner, other, winner.
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update covers all three columns; the asset is stamped and logged once even
                // when all three changed.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Assets", "nAssetUID", systemUpdateTime, Convert.ToString(item.nAssetUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Assets", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Assets", recRelated.nAssetUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // AssetServices are matched on the audit columns alone. This is the last table handled
            // by the per-row loop before the first raw SQL statements.
            var AssetServices = db.AssetServices.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in AssetServices)
            {
                // AssetService.Retrieve uses nAssetServiceUID, the key also passed to SystemUpdate
                // under that column name.
                bravator.Models.AssetService recRelated = bravator.Models.AssetService.Retrieve(item.nAssetServiceUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The change is written before the bookkeeping calls, so the log entry never
                // describes a row that has not yet been passed to Update.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "AssetServices", "nAssetServiceUID", systemUpdateTime, Convert.ToString(item.nAssetServiceUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "AssetServices", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "AssetServices", recRelated.nAssetServiceUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // AuditColumns is changed by raw SQL instead of a per-row loop. ExecuteCommand turns
            // {0} and {1} into parameters, here winner and uid in that order, so the statement
            // sets nAddUserUID to winner wherever it equals uid.
            string sql = "UPDATE [dbo].[AuditColumns] SET [nAddUserUID] = {0} WHERE [nAddUserUID] = {1} ";
            // ExecuteCommand returns the number of rows the UPDATE changed. That count, not a row
            // key, is what LogMessage receives below, tagged as a bulk message.
            int count = db.ExecuteCommand(sql, winner, uid);
            // No SystemUpdate or UpdateReason call is made for tables handled this way; only the
            // count reaches the log.
            LogMessage(db, ref sb, nDataToolLogUID, "AuditColumns", count, uid, winner, percentComplete, session, MessageType.bulk);

            // nUpdateUserUID needs its own statement because the two columns are matched
            // separately. Example: if 3 rows hold uid in nAddUserUID and 2 of those also hold it
            // in nUpdateUserUID, the two counts logged are 3 and 2.
            sql = "UPDATE [dbo].[AuditColumns] SET [nUpdateUserUID] = {0} WHERE [nUpdateUserUID] = {1} ";
            // The sql and count variables are reused for every statement. count is overwritten
            // before each log call, so each LogMessage sees only its own statement's total.
            count = db.ExecuteCommand(sql, winner, uid);
            // LogMessage is called even when count is 0, so every statement leaves a call in the
            // log sequence whether or not any row matched.
            LogMessage(db, ref sb, nDataToolLogUID, "AuditColumns", count, uid, winner, percentComplete, session, MessageType.bulk);


            // AuditConfig gets the same pair of statements. The first one only touches rows whose
            // nAddUserUID equals uid, and the value set is the winner parameter.
            sql = "UPDATE [dbo].[AuditConfig] SET [nAddUserUID] = {0} WHERE [nAddUserUID] = {1} ";
            // The winner and uid arguments are passed in the order of the placeholders; swapping
            // them would move winner's rows onto uid instead.
            count = db.ExecuteCommand(sql, winner, uid);
            // The table name "AuditConfig" and the row count are what identify this step in the
            // log.
            LogMessage(db, ref sb, nDataToolLogUID, "AuditConfig", count, uid, winner, percentComplete, session, MessageType.bulk);

            // The second AuditConfig statement is limited to nUpdateUserUID, so a row is counted
            // here only if that column held uid.
            sql = "UPDATE [dbo].[AuditConfig] SET [nUpdateUserUID] = {0} WHERE [nUpdateUserUID] = {1} ";
            // Rows already changed by the previous statement are counted again here only if their
            // nUpdateUserUID also held uid.
            count = db.ExecuteCommand(sql, winner, uid);
            // As with AuditColumns, the count from this statement alone is logged, under the bulk
            // message type.
            LogMessage(db, ref sb, nDataToolLogUID, "AuditConfig", count, uid, winner, percentComplete, session, MessageType.bulk);
            
            // AuditLink goes back to the per-row loop between two groups of bulk statements. Each
            // matched link row is reloaded, rewritten and logged on its own.
            var AuditLink = db.AuditLink.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in AuditLink)
            {
                // AuditLink.Retrieve is keyed by nAuditLinkUID, and the same key names the record
                // in SystemUpdate and LogMessage.
                bravator.Models.AuditLink recRelated = bravator.Models.AuditLink.Retrieve(item.nAuditLinkUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Unlike the bulk tables around it, each AuditLink row gets its own SystemUpdate
                // stamp and reason after this Update.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "AuditLink", "nAuditLinkUID", systemUpdateTime, Convert.ToString(item.nAuditLinkUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "AuditLink", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "AuditLink", recRelated.nAuditLinkUID, uid, winner, percentComplete, session, MessageType.updated);

            }
            // AuditLog is handled by ExecuteCommand, so matching rows are changed in the database
            // in one statement per column, without loading any of them.
            sql = "UPDATE [dbo].[AuditLog] SET [nAddUserUID] = {0} WHERE [nAddUserUID] = {1} ";
            // count holds the rows affected by this statement alone; rows where nAddUserUID was
            // not uid are neither changed nor counted.
            count = db.ExecuteCommand(sql, winner, uid);
            // The bulk log call passes the row count where the per-row loops pass a record key.
            LogMessage(db, ref sb, nDataToolLogUID, "AuditLog", count, uid, winner, percentComplete, session, MessageType.bulk);

            // The nUpdateUserUID column of AuditLog is matched independently of nAddUserUID, so
            // the same row can be changed by both statements.
            sql = "UPDATE [dbo].[AuditLog] SET [nUpdateUserUID] = {0} WHERE [nUpdateUserUID] = {1} ";
            // If no row has uid in nUpdateUserUID, count is 0 and the table is left as it was.
            count = db.ExecuteCommand(sql, winner, uid);
            // This is the second AuditLog bulk entry; the two entries together give the per-column
            // totals for the table.
            LogMessage(db, ref sb, nDataToolLogUID, "AuditLog", count, uid, winner, percentComplete, session, MessageType.bulk);

            // AuditLogDetail follows the AuditLog pair. Its nAddUserUID values equal to uid become
            // winner in a single statement.
            sql = "UPDATE [dbo].[AuditLogDetail] SET [nAddUserUID] = {0} WHERE [nAddUserUID] = {1} ";
            // ExecuteCommand sends winner and uid as parameters, so neither Guid is pasted into
            // the SQL text.
            count = db.ExecuteCommand(sql, winner, uid);
            // The table string here must match the table in the statement above for the log to
            // name the right table.
            LogMessage(db, ref sb, nDataToolLogUID, "AuditLogDetail", count, uid, winner, percentComplete, session, MessageType.bulk);

            // The update-user column of AuditLogDetail is moved in its own statement, after the
            // add-user column.
            sql = "UPDATE [dbo].[AuditLogDetail] SET [nUpdateUserUID] = {0} WHERE [nUpdateUserUID] = {1} ";
            // The returned count may differ from the previous statement's; each reflects only its
            // own WHERE clause.
            count = db.ExecuteCommand(sql, winner, uid);
            // The AuditLogDetail count goes to LogMessage with the same uid, winner and
            // percentComplete as every other step.
            LogMessage(db, ref sb, nDataToolLogUID, "AuditLogDetail", count, uid, winner, percentComplete, session, MessageType.bulk);

            // AuditLogNText is updated in bulk on nAddUserUID first. The set and filter columns
            // are the same column, so a row is touched only if it held uid there.
            sql = "UPDATE [dbo].[AuditLogNText] SET [nAddUserUID] = {0} WHERE [nAddUserUID] = {1} ";
            // A row whose nAddUserUID already equals winner is not matched, because the filter
            // tests for uid only.
            count = db.ExecuteCommand(sql, winner, uid);
            // Logged as a bulk entry with the row count for AuditLogNText.
            LogMessage(db, ref sb, nDataToolLogUID, "AuditLogNText", count, uid, winner, percentComplete, session, MessageType.bulk);

            // Second AuditLogNText statement, limited to nUpdateUserUID.
            sql = "UPDATE [dbo].[AuditLogNText] SET [nUpdateUserUID] = {0} WHERE [nUpdateUserUID] = {1} ";
            // Example: 4 rows with nUpdateUserUID = uid give count = 4 here, whatever their
            // nAddUserUID holds.
            count = db.ExecuteCommand(sql, winner, uid);
            // The bulk entry records the nUpdateUserUID count for AuditLogNText.
            LogMessage(db, ref sb, nDataToolLogUID, "AuditLogNText", count, uid, winner, percentComplete, session, MessageType.bulk);

            // AuditTables closes the group of audit tables changed by raw SQL, again one statement
            // per column.
            sql = "UPDATE [dbo].[AuditTables] SET [nAddUserUID] = {0} WHERE [nAddUserUID] = {1} ";
            // The statement runs inside whatever transaction the DataContext is using at that
            // moment, like the Update calls of the per-row loops.
            count = db.ExecuteCommand(sql, winner, uid);
            // No row key exists to log for a bulk change, so the count stands in the key's place
            // in the LogMessage arguments.
            LogMessage(db, ref sb, nDataToolLogUID, "AuditTables", count, uid, winner, percentComplete, session, MessageType.bulk);

            // AuditTables' nUpdateUserUID is rewritten separately from its nAddUserUID.
            sql = "UPDATE [dbo].[AuditTables] SET [nUpdateUserUID] = {0} WHERE [nUpdateUserUID] = {1} ";
            // count is replaced again here; the previous value has already been logged.
            count = db.ExecuteCommand(sql, winner, uid);
            // After this call every bulk-handled audit table has had both columns moved from uid
            // to winner.
            LogMessage(db, ref sb, nDataToolLogUID, "AuditTables", count, uid, winner, percentComplete, session, MessageType.bulk);

            // AvailableComboData resumes the per-row pattern. Rows holding uid in either audit
            // column are loaded once into a list.
            var AvailableComboData = db.AvailableComboData.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in AvailableComboData)
            {
                // AvailableComboData.Retrieve is keyed by nAvailableComboDataUID; the model and
                // table names are the same here.
                bravator.Models.AvailableComboData recRelated = bravator.Models.AvailableComboData.Retrieve(item.nAvailableComboDataUID, db);

                // If the row was added by uid, its nAddUserUID becomes winner; otherwise this
                // column keeps its value.
                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Both column changes reach the database through this one Update per row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "AvailableComboData", "nAvailableComboDataUID", systemUpdateTime, Convert.ToString(item.nAvailableComboDataUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "AvailableComboData", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "AvailableComboData", recRelated.nAvailableComboDataUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // AvailableConfigTableColumns rows are matched on the audit columns; the model type is
            // the singular AvailableConfigTableColumn.
            var AvailableConfigTableColumns = db.AvailableConfigTableColumns.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in AvailableConfigTableColumns)
            {
                // The key nAvailableConfigTableColumnUID is used for Retrieve and, as a string,
                // for SystemUpdate under the same column name.
                bravator.Models.AvailableConfigTableColumn recRelated = bravator.Models.AvailableConfigTableColumn.Retrieve(item.nAvailableConfigTableColumnUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // A row where only nUpdateUserUID held uid gets a single-column change in this
                // Update.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "AvailableConfigTableColumns", "nAvailableConfigTableColumnUID", systemUpdateTime, Convert.ToString(item.nAvailableConfigTableColumnUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "AvailableConfigTableColumns", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "AvailableConfigTableColumns", recRelated.nAvailableConfigTableColumnUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Calendar rows are matched on nAddUserUID and nUpdateUserUID only; no other column of
            // the calendar row is tested against uid.
            var Calendar = db.Calendar.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Calendar)
            {
                // Calendar.Retrieve uses nCalendarUID, the key logged for each changed calendar
                // row.
                bravator.Models.Calendar recRelated = bravator.Models.Calendar.Retrieve(item.nCalendarUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Each calendar row gets its own Update, SystemUpdate and log line, so the number
                // of Calendar log entries equals the number of matched rows.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Calendar", "nCalendarUID", systemUpdateTime, Convert.ToString(item.nCalendarUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Calendar", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Calendar", recRelated.nCalendarUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // CallSheetAccreditationLink is the first of the call sheet tables. Rows are selected
            // when uid sits in either audit column.
            var CallSheetAccreditationLink = db.CallSheetAccreditationLink.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in CallSheetAccreditationLink)
            {
                // The link row is reloaded by nCallSheetAccreditationLinkUID before its columns
                // are changed.
                bravator.Models.CallSheetAccreditationLink recRelated = bravator.Models.CallSheetAccreditationLink.Retrieve(item.nCallSheetAccreditationLinkUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Update precedes the SystemUpdate call that passes
                // "nCallSheetAccreditationLinkUID" as the key column name.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "CallSheetAccreditationLink", "nCallSheetAccreditationLinkUID", systemUpdateTime, Convert.ToString(item.nCallSheetAccreditationLinkUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "CallSheetAccreditationLink", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetAccreditationLink", recRelated.nCallSheetAccreditationLinkUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // CallSheetAttributes use the two-column match; an empty result skips every call in
            // the block.
            var CallSheetAttributes = db.CallSheetAttributes.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in CallSheetAttributes)
            {
                // CallSheetAttribute.Retrieve takes nCallSheetAttributeUID from the queried row.
                bravator.Models.CallSheetAttribute recRelated = bravator.Models.CallSheetAttribute.Retrieve(item.nCallSheetAttributeUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The attribute row is written once here, whether one or both columns changed.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "CallSheetAttributes", "nCallSheetAttributeUID", systemUpdateTime, Convert.ToString(item.nCallSheetAttributeUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "CallSheetAttributes", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetAttributes", recRelated.nCallSheetAttributeUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // CallSheetEx rows are gathered by the same filter and reloaded one by one below.
            var CallSheetEx = db.CallSheetEx.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in CallSheetEx)
            {
                // CallSheetEx.Retrieve is keyed by nCallSheetExUID, also the record id passed to
                // LogMessage.
                bravator.Models.CallSheetEx recRelated = bravator.Models.CallSheetEx.Retrieve(item.nCallSheetExUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // After this Update the reason call names the table "CallSheetEx" and passes the
                // current user's key.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "CallSheetEx", "nCallSheetExUID", systemUpdateTime, Convert.ToString(item.nCallSheetExUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "CallSheetEx", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetEx", recRelated.nCallSheetExUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // CallSheetFiles rows are matched on the audit columns; the whole list is read before
            // the first write.
            var CallSheetFiles = db.CallSheetFiles.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in CallSheetFiles)
            {
                // CallSheetFile.Retrieve reloads the row by nCallSheetFileUID.
                bravator.Models.CallSheetFile recRelated = bravator.Models.CallSheetFile.Retrieve(item.nCallSheetFileUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per call sheet file, followed by its stamp, reason and log entry.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "CallSheetFiles", "nCallSheetFileUID", systemUpdateTime, Convert.ToString(item.nCallSheetFileUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "CallSheetFiles", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetFiles", recRelated.nCallSheetFileUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // CallSheetLog has a third user column, nUserUID, tested alongside the audit columns,
            // so log rows that belong to uid are moved to winner as well as those uid added or
            // changed.
            var CallSheetLog = db.CallSheetLog.Where(rec => (rec.nUserUID == uid || rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in CallSheetLog)
            {
                // nUserUID should never be null
                bravator.Models.CallSheetLog recRelated = bravator.Models.CallSheetLog.Retrieve(item.nCallSheetLogUID, db);

                // Rows whose nUserUID is uid now name winner. Example: nUserUID = uid, nAddUserUID
                // = other gives winner, other.
                if (item.nUserUID == uid) recRelated.nUserUID = winner;
                // The audit columns are checked after nUserUID, and their order does not matter
                // since each test reads item.
                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                // A row holding uid in all three columns gets winner in all three from this pass.
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The single Update covers all three user columns of the call sheet log row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "CallSheetLog", "nCallSheetLogUID", systemUpdateTime, Convert.ToString(item.nCallSheetLogUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "CallSheetLog", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetLog", recRelated.nCallSheetLogUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // CallSheetPartsLink rows are matched on the audit columns. The key column is named
            // nCallSheetPartLinkUID, and that exact name is used for Retrieve, SystemUpdate and
            // the log.
            var CallSheetPartsLink = db.CallSheetPartsLink.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in CallSheetPartsLink)
            {
                // Retrieve is called with nCallSheetPartLinkUID from item.
                bravator.Models.CallSheetPartsLink recRelated = bravator.Models.CallSheetPartsLink.Retrieve(item.nCallSheetPartLinkUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Each parts link is written, then stamped under "CallSheetPartsLink".
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "CallSheetPartsLink", "nCallSheetPartLinkUID", systemUpdateTime, Convert.ToString(item.nCallSheetPartLinkUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "CallSheetPartsLink", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetPartsLink", recRelated.nCallSheetPartLinkUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // CallSheetReadings follow the same two-column match; readings whose user columns do
            // not hold uid are not loaded.
            var CallSheetReadings = db.CallSheetReadings.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in CallSheetReadings)
            {
                // CallSheetReading.Retrieve uses nCallSheetReadingUID from the queried reading.
                bravator.Models.CallSheetReading recRelated = bravator.Models.CallSheetReading.Retrieve(item.nCallSheetReadingUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Update comes first so that the bookkeeping calls always follow a write of this
                // reading.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "CallSheetReadings", "nCallSheetReadingUID", systemUpdateTime, Convert.ToString(item.nCallSheetReadingUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "CallSheetReadings", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetReadings", recRelated.nCallSheetReadingUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // CallSheetResultEx rows are selected on nAddUserUID or nUpdateUserUID equal to uid.
            var CallSheetResultEx = db.CallSheetResultEx.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in CallSheetResultEx)
            {
                // The row is reloaded by nCallSheetResultExUID, the key also logged below.
                bravator.Models.CallSheetResultEx recRelated = bravator.Models.CallSheetResultEx.Retrieve(item.nCallSheetResultExUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per row keeps the log count for CallSheetResultEx equal to the number
                // of matched rows.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "CallSheetResultEx", "nCallSheetResultExUID", systemUpdateTime, Convert.ToString(item.nCallSheetResultExUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "CallSheetResultEx", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetResultEx", recRelated.nCallSheetResultExUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // CallSheetResults also carry nTechnicianUID, which is tested with the audit columns,
            // so results recorded under uid as technician move to winner.
            var CallSheetResults = db.CallSheetResults.Where(rec => (rec.nTechnicianUID == uid || rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in CallSheetResults)
            {
                // CallSheetResult.Retrieve is keyed by nCallSheetResultUID.
                bravator.Models.CallSheetResult recRelated = bravator.Models.CallSheetResult.Retrieve(item.nCallSheetResultUID, db);

                // A result whose technician is uid gets winner as technician; the audit columns
                // are checked separately below.
                if (item.nTechnicianUID == uid) recRelated.nTechnicianUID = winner;
                // Example: nTechnicianUID = uid, nAddUserUID = uid, nUpdateUserUID = other gives
                // winner, winner, other.
                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                // All three tests run for every row, because a row can match through any one of
                // the three columns.
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update writes whichever of the three columns changed.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "CallSheetResults", "nCallSheetResultUID", systemUpdateTime, Convert.ToString(item.nCallSheetResultUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "CallSheetResults", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetResults", recRelated.nCallSheetResultUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // CallSheets have seven user columns, and the filter ORs all seven, so a call sheet
            // that mentions uid in any one of them is loaded. The if statements below test the
            // same seven columns in a different order, which does not change the result.
            var CallSheets = db.CallSheets.Where(rec => (rec.nAddUserUID == uid || rec.nAssignedTechUID == uid || rec.nQCApprovedByUID == uid || rec.nTechnicianApprovedByUID == uid || rec.nReturnedByUID == uid || rec.nTechnicianUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in CallSheets)
            {
                // CallSheet.Retrieve is keyed by nCallSheetUID; all seven changes land on this one
                // object.
                bravator.Models.CallSheet recRelated = bravator.Models.CallSheet.Retrieve(item.nCallSheetUID, db);

                // Each of the seven tests stands alone, so any subset of columns holding uid is
                // replaced in this one pass.
                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                // nAssignedTechUID moves to winner when it held uid.
                if (item.nAssignedTechUID == uid) recRelated.nAssignedTechUID = winner;
                // nTechnicianApprovedByUID is tested before nQCApprovedByUID here, the reverse of
                // the query; since each test reads item, the order has no effect.
                if (item.nTechnicianApprovedByUID == uid) recRelated.nTechnicianApprovedByUID = winner;
                // nQCApprovedByUID holding uid becomes winner.
                if (item.nQCApprovedByUID == uid) recRelated.nQCApprovedByUID = winner;
                // nReturnedByUID follows the same rule.
                if (item.nReturnedByUID == uid) recRelated.nReturnedByUID = winner;
                // Example: nAssignedTechUID = uid and nTechnicianUID = uid, with the other five
                // columns set to other users, gives winner in those two columns only.
                if (item.nTechnicianUID == uid) recRelated.nTechnicianUID = winner;
                // nUpdateUserUID is the last of the seven checks.
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The whole call sheet is written once, whatever the number of columns changed,
                // and logged once under "CallSheets".
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "CallSheets", "nCallSheetUID", systemUpdateTime, Convert.ToString(item.nCallSheetUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheets", recRelated.nCallSheetUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // CallSheetStandardLink rows are matched on the two audit columns only.
            var CallSheetStandardLink = db.CallSheetStandardLink.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in CallSheetStandardLink)
            {
                // The link row is reloaded by nCallSheetStandardLinkUID.
                bravator.Models.CallSheetStandardLink recRelated = bravator.Models.CallSheetStandardLink.Retrieve(item.nCallSheetStandardLinkUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Update is followed by SystemUpdate with the key nCallSheetStandardLinkUID as a
                // string.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "CallSheetStandardLink", "nCallSheetStandardLinkUID", systemUpdateTime, Convert.ToString(item.nCallSheetStandardLinkUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "CallSheetStandardLink", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetStandardLink", recRelated.nCallSheetStandardLinkUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Category rows added or last changed by uid are collected here.
            var Category = db.Category.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Category)
            {
                // Category.Retrieve takes nCategoryUID; the model and table names match.
                bravator.Models.Category recRelated = bravator.Models.Category.Retrieve(item.nCategoryUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per category row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Category", "nCategoryUID", systemUpdateTime, Convert.ToString(item.nCategoryUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Category", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Category", recRelated.nCategoryUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ComboData rows follow the two-column match; with no matches, nothing is logged for
            // ComboData.
            var ComboData = db.ComboData.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ComboData)
            {
                // ComboData.Retrieve uses nComboDataUID from item.
                bravator.Models.ComboData recRelated = bravator.Models.ComboData.Retrieve(item.nComboDataUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The ComboData row is written before it is stamped and logged.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ComboData", "nComboDataUID", systemUpdateTime, Convert.ToString(item.nComboDataUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ComboData", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ComboData", recRelated.nComboDataUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ComboDataLink differs in its key name: rows are identified by nLinkUID, which is
            // used for Retrieve, SystemUpdate and LogMessage.
            var ComboDataLink = db.ComboDataLink.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ComboDataLink)
            {
                // Retrieve is passed nLinkUID.
                bravator.Models.ComboDataLink recRelated = bravator.Models.ComboDataLink.Retrieve(item.nLinkUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // After this Update, SystemUpdate receives "nLinkUID" as the key column for
                // ComboDataLink.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ComboDataLink", "nLinkUID", systemUpdateTime, Convert.ToString(item.nLinkUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ComboDataLink", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ComboDataLink", recRelated.nLinkUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ConfigTableColumns are matched on the audit columns and processed one row at a time.
            var ConfigTableColumns = db.ConfigTableColumns.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ConfigTableColumns)
            {
                // ConfigTableColumn.Retrieve is keyed by nConfigTableColumnUID.
                bravator.Models.ConfigTableColumn recRelated = bravator.Models.ConfigTableColumn.Retrieve(item.nConfigTableColumnUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // A single Update carries both possible column changes.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ConfigTableColumns", "nConfigTableColumnUID", systemUpdateTime, Convert.ToString(item.nConfigTableColumnUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ConfigTableColumns", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ConfigTableColumns", recRelated.nConfigTableColumnUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ConfigTables rows holding uid in nAddUserUID or nUpdateUserUID are listed here.
            var ConfigTables = db.ConfigTables.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ConfigTables)
            {
                // ConfigTable.Retrieve uses nConfigTableUID.
                bravator.Models.ConfigTable recRelated = bravator.Models.ConfigTable.Retrieve(item.nConfigTableUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Each config table row is written, stamped and logged in turn.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ConfigTables", "nConfigTableUID", systemUpdateTime, Convert.ToString(item.nConfigTableUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ConfigTables", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ConfigTables", recRelated.nConfigTableUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Contacts carry nUserUID as well as the audit columns, and a contact matches if any
            // of the three holds uid.
            var Contacts = db.Contacts.Where(rec => (rec.nUserUID == uid || rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Contacts)
            {
                // Contact.Retrieve reloads the row by nContactUID.
                bravator.Models.Contact recRelated = bravator.Models.Contact.Retrieve(item.nContactUID, db);

                // A contact linked to uid through nUserUID is relinked to winner.
                if (item.nUserUID == uid) recRelated.nUserUID = winner;
                // The audit columns are handled the same way as in every other loop.
                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                // Example: nUserUID = other, nAddUserUID = uid, nUpdateUserUID = uid gives other,
                // winner, winner.
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per contact, whichever of the three columns changed.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Contacts", "nContactUID", systemUpdateTime, Convert.ToString(item.nContactUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Contacts", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Contacts", recRelated.nContactUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Context rows are matched on the two audit columns.
            var Context = db.Context.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Context)
            {
                // Context.Retrieve takes nContextUID.
                bravator.Models.Context recRelated = bravator.Models.Context.Retrieve(item.nContextUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The context row is written before SystemUpdate stamps it with systemUpdateTime.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Context", "nContextUID", systemUpdateTime, Convert.ToString(item.nContextUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Context", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Context", recRelated.nContextUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ContextElementLink rows added or updated by uid are collected.
            var ContextElementLink = db.ContextElementLink.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ContextElementLink)
            {
                // The row is reloaded by nContextElementLinkUID.
                bravator.Models.ContextElementLink recRelated = bravator.Models.ContextElementLink.Retrieve(item.nContextElementLinkUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per link row, logged with its own key.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ContextElementLink", "nContextElementLinkUID", systemUpdateTime, Convert.ToString(item.nContextElementLinkUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ContextElementLink", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ContextElementLink", recRelated.nContextElementLinkUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ContextElements follow the two-column rule.
            var ContextElements = db.ContextElements.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ContextElements)
            {
                // ContextElement.Retrieve uses nContextElementUID.
                bravator.Models.ContextElement recRelated = bravator.Models.ContextElement.Retrieve(item.nContextElementUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Update writes the element before it is logged.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ContextElements", "nContextElementUID", systemUpdateTime, Convert.ToString(item.nContextElementUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ContextElements", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ContextElements", recRelated.nContextElementUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // DataCheckSQL rows are matched on their audit columns only.
            var DataCheckSQL = db.DataCheckSQL.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in DataCheckSQL)
            {
                // DataCheckSQL.Retrieve is keyed by nDataCheckSQLUID.
                bravator.Models.DataCheckSQL recRelated = bravator.Models.DataCheckSQL.Retrieve(item.nDataCheckSQLUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The row is written once, even if both columns held uid.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "DataCheckSQL", "nDataCheckSQLUID", systemUpdateTime, Convert.ToString(item.nDataCheckSQLUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "DataCheckSQL", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "DataCheckSQL", recRelated.nDataCheckSQLUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // DataToolLogs rows are merged like any other table. In the LogMessage call below, the
            // nDataToolLogUID argument is this method's parameter, while
            // recRelated.nDataToolLogUID is the key of the row being changed. The two are the same
            // value only if the run's own log row is among the matches.
            var DataToolLogs = db.DataToolLogs.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in DataToolLogs)
            {
                // DataToolLog.Retrieve takes the row's own nDataToolLogUID, not the parameter of
                // the same name.
                bravator.Models.DataToolLog recRelated = bravator.Models.DataToolLog.Retrieve(item.nDataToolLogUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The Update writes a DataToolLogs row, the same table that the nDataToolLogUID
                // parameter keys into.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "DataToolLogs", "nDataToolLogUID", systemUpdateTime, Convert.ToString(item.nDataToolLogUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "DataToolLogs", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "DataToolLogs", recRelated.nDataToolLogUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // EstimateItems are matched on the audit columns and reloaded by key below.
            var EstimateItems = db.EstimateItems.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in EstimateItems)
            {
                // EstimateItem.Retrieve uses nEstimateItemUID.
                bravator.Models.EstimateItem recRelated = bravator.Models.EstimateItem.Retrieve(item.nEstimateItemUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Each estimate item gets one Update, one stamp and one log line.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "EstimateItems", "nEstimateItemUID", systemUpdateTime, Convert.ToString(item.nEstimateItemUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "EstimateItems", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "EstimateItems", recRelated.nEstimateItemUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Estimates add nEstimatorUID and nLabAcceptedByUID to the match, four columns in all;
            // an estimate drawn up or accepted by uid is loaded even if someone else added it.
            var Estimates = db.Estimates.Where(rec => (rec.nEstimatorUID == uid || rec.nLabAcceptedByUID == uid || rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Estimates)
            {
                // Estimate.Retrieve is keyed by nEstimateUID.
                bravator.Models.Estimate recRelated = bravator.Models.Estimate.Retrieve(item.nEstimateUID, db);

                // An estimate prepared by uid now names winner as estimator.
                if (item.nEstimatorUID == uid) recRelated.nEstimatorUID = winner;
                // nLabAcceptedByUID is replaced under the same rule.
                if (item.nLabAcceptedByUID == uid) recRelated.nLabAcceptedByUID = winner;
                // Example: nEstimatorUID = uid and nLabAcceptedByUID = other gives winner and
                // other for those two columns.
                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                // The last of the four independent tests.
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // All four possible changes are written by this single Update.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Estimates", "nEstimateUID", systemUpdateTime, Convert.ToString(item.nEstimateUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Estimates", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Estimates", recRelated.nEstimateUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ExDef rows are matched on the two audit columns.
            var ExDef = db.ExDef.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ExDef)
            {
                // ExDef.Retrieve uses nExDefUID.
                bravator.Models.ExDef recRelated = bravator.Models.ExDef.Retrieve(item.nExDefUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The row is written before its reason is recorded.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ExDef", "nExDefUID", systemUpdateTime, Convert.ToString(item.nExDefUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ExDef", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ExDef", recRelated.nExDefUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // The query reads db.Facilities, and the table name passed to SystemUpdate,
            // UpdateReason and LogMessage below is "Facilities", not the loop variable's name.
            var Facility = db.Facilities.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Facility)
            {
                // Facility.Retrieve reloads the row by nFacilityUID.
                bravator.Models.Facility recRelated = bravator.Models.Facility.Retrieve(item.nFacilityUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per facility row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Facilities", "nFacilityUID", systemUpdateTime, Convert.ToString(item.nFacilityUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Facilities", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Facilities", recRelated.nFacilityUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // FacilityContactLink rows are matched on their audit columns; a contact link is not
            // tested for any other user column.
            var FacilityContactLink = db.FacilityContactLink.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in FacilityContactLink)
            {
                // The link is reloaded by nFacilityContactLinkUID.
                bravator.Models.FacilityContactLink recRelated = bravator.Models.FacilityContactLink.Retrieve(item.nFacilityContactLinkUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Update precedes the stamp under "FacilityContactLink".
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "FacilityContactLink", "nFacilityContactLinkUID", systemUpdateTime, Convert.ToString(item.nFacilityContactLinkUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "FacilityContactLink", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "FacilityContactLink", recRelated.nFacilityContactLinkUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // FacilityEX is queried through db.FacilityEX, while the model type is spelled
            // FacilityEx; the key nFacilityEXUID and table string "FacilityEX" keep the capital X.
            var FacilityEX = db.FacilityEX.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in FacilityEX)
            {
                // FacilityEx.Retrieve takes nFacilityEXUID.
                bravator.Models.FacilityEx recRelated = bravator.Models.FacilityEx.Retrieve(item.nFacilityEXUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The row is written once before SystemUpdate receives "FacilityEX" and its key.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "FacilityEX", "nFacilityEXUID", systemUpdateTime, Convert.ToString(item.nFacilityEXUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "FacilityEX", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "FacilityEX", recRelated.nFacilityEXUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // FacilityFiles follow the two-column match.
            var FacilityFiles = db.FacilityFiles.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in FacilityFiles)
            {
                // FacilityFile.Retrieve uses nFacilityFileUID.
                bravator.Models.FacilityFile recRelated = bravator.Models.FacilityFile.Retrieve(item.nFacilityFileUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per file row, even if both columns changed.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "FacilityFiles", "nFacilityFileUID", systemUpdateTime, Convert.ToString(item.nFacilityFileUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "FacilityFiles", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "FacilityFiles", recRelated.nFacilityFileUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // FacilityJobLink rows are collected by the same filter.
            var FacilityJobLink = db.FacilityJobLink.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in FacilityJobLink)
            {
                // The row is reloaded by nFacilityJobLinkUID.
                bravator.Models.FacilityJobLink recRelated = bravator.Models.FacilityJobLink.Retrieve(item.nFacilityJobLinkUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Each job link is written, stamped, given a reason and logged.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "FacilityJobLink", "nFacilityJobLinkUID", systemUpdateTime, Convert.ToString(item.nFacilityJobLinkUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "FacilityJobLink", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "FacilityJobLink", recRelated.nFacilityJobLinkUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // FacilityUserLink rows are also matched on nUserUID, so facility links held by uid
            // are moved to winner along with the audit columns.
            var FacilityUserLink = db.FacilityUserLink.Where(rec => (rec.nUserUID == uid || rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in FacilityUserLink)
            {
                // nUserUID should never be null
                bravator.Models.FacilityUserLink recRelated = bravator.Models.FacilityUserLink.Retrieve(item.nFacilityUserLinkUID, db);

                // A link whose nUserUID is uid now points at winner. If winner already has a link
                // to the same facility, both links then name winner.
                if (item.nUserUID == uid) recRelated.nUserUID = winner;
                // The audit columns follow the same per-column rule.
                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                // A link holding uid in all three columns ends with winner in all three.
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per link covers all three columns.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "FacilityUserLink", "nFacilityUserLinkUID", systemUpdateTime, Convert.ToString(item.nFacilityUserLinkUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "FacilityUserLink", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "FacilityUserLink", recRelated.nFacilityUserLinkUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Files rows are matched on nAddUserUID or nUpdateUserUID.
            var Files = db.Files.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Files)
            {
                // File.Retrieve reloads the row by nFileUID.
                bravator.Models.File recRelated = bravator.Models.File.Retrieve(item.nFileUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The file row is written before its stamp and log entry.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Files", "nFileUID", systemUpdateTime, Convert.ToString(item.nFileUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Files", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Files", recRelated.nFileUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Formats follow the two-column pattern.
            var Formats = db.Formats.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Formats)
            {
                // Format.Retrieve uses nFormatUID.
                bravator.Models.Format recRelated = bravator.Models.Format.Retrieve(item.nFormatUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per format row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Formats", "nFormatUID", systemUpdateTime, Convert.ToString(item.nFormatUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Formats", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Formats", recRelated.nFormatUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Help rows added or last changed by uid are collected here.
            var Help = db.Help.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Help)
            {
                // Help.Retrieve is keyed by nHelpUID.
                bravator.Models.Help recRelated = bravator.Models.Help.Retrieve(item.nHelpUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The help row is written once and logged under "Help".
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Help", "nHelpUID", systemUpdateTime, Convert.ToString(item.nHelpUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Help", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Help", recRelated.nHelpUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // HelpNode rows follow the same rule.
            var HelpNode = db.HelpNode.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in HelpNode)
            {
                // HelpNode.Retrieve uses nHelpNodeUID.
                bravator.Models.HelpNode recRelated = bravator.Models.HelpNode.Retrieve(item.nHelpNodeUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Each help node is written before the next is read from the list.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "HelpNode", "nHelpNodeUID", systemUpdateTime, Convert.ToString(item.nHelpNodeUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "HelpNode", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "HelpNode", recRelated.nHelpNodeUID, uid, winner, percentComplete, session, MessageType.updated);

            }
            // The first ImportDefaults pass handles only the audit columns; the second pass below
            // handles the default-value column.
            var ImportDefaults = db.ImportDefaults.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ImportDefaults)
            {
                // ImportDefault.Retrieve is keyed by nImportDefaultUID.
                bravator.Models.ImportDefault recRelated = bravator.Models.ImportDefault.Retrieve(item.nImportDefaultUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // After this Update, the audit columns are settled; nDefaultRecordUID is not
                // touched in this pass.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ImportDefaults", "nImportDefaultUID", systemUpdateTime, Convert.ToString(item.nImportDefaultUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ImportDefaults", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ImportDefaults", recRelated.nImportDefaultUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // This second ImportDefaults pass looks at the default-value rows themselves, not
            // their audit columns. A row whose cTableName is "Users" and cColumnName is "nUserUID"
            // holds a user key in nDefaultRecordUID, and that key is moved from uid to winner.
            // Only the rows holding uid are fetched and changed.
            var ImportDefaults1 = db.ImportDefaults.Where(rec => (rec.cTableName == "Users" && rec.cColumnName == "nUserUID" && rec.nDefaultRecordUID == uid)).ToList();
            // A row can satisfy both ImportDefaults queries, for example with nAddUserUID = uid
            // and nDefaultRecordUID = uid. Such a row is retrieved, updated and logged once in
            // each loop.
            foreach (var item in ImportDefaults1)
            {
                // The row is reloaded after the first pass, so any audit-column change already
                // made there is part of what this Retrieve returns.
                bravator.Models.ImportDefault recRelated = bravator.Models.ImportDefault.Retrieve(item.nImportDefaultUID, db);

                // Every row in this list already matched nDefaultRecordUID == uid in the query, so
                // this test passes for each one.
                if (item.nDefaultRecordUID == uid) recRelated.nDefaultRecordUID = winner;

                // Only nDefaultRecordUID is changed by this Update.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ImportDefaults", "nImportDefaultUID", systemUpdateTime, Convert.ToString(item.nImportDefaultUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ImportDefaults", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ImportDefaults", recRelated.nImportDefaultUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ImportDefinitionFields are matched on the audit columns.
            var ImportDefinitionFields = db.ImportDefinitionFields.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ImportDefinitionFields)
            {
                // ImportDefinitionField.Retrieve uses nImportDefinitionFieldUID.
                bravator.Models.ImportDefinitionField recRelated = bravator.Models.ImportDefinitionField.Retrieve(item.nImportDefinitionFieldUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per definition field.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ImportDefinitionFields", "nImportDefinitionFieldUID", systemUpdateTime, Convert.ToString(item.nImportDefinitionFieldUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ImportDefinitionFields", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ImportDefinitionFields", recRelated.nImportDefinitionFieldUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ImportDefinitions follow the two-column rule.
            var ImportDefinitions = db.ImportDefinitions.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ImportDefinitions)
            {
                // ImportDefinition.Retrieve is keyed by nImportDefinitionUID.
                bravator.Models.ImportDefinition recRelated = bravator.Models.ImportDefinition.Retrieve(item.nImportDefinitionUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The definition is written before it is stamped.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ImportDefinitions", "nImportDefinitionUID", systemUpdateTime, Convert.ToString(item.nImportDefinitionUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ImportDefinitions", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ImportDefinitions", recRelated.nImportDefinitionUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ImportLogs rows added or updated by uid are collected.
            var ImportLogs = db.ImportLogs.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ImportLogs)
            {
                // ImportLog.Retrieve uses nImportLogUID.
                bravator.Models.ImportLog recRelated = bravator.Models.ImportLog.Retrieve(item.nImportLogUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per import log row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ImportLogs", "nImportLogUID", systemUpdateTime, Convert.ToString(item.nImportLogUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ImportLogs", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ImportLogs", recRelated.nImportLogUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Imports rows are matched on their audit columns.
            var Imports = db.Imports.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Imports)
            {
                // Import.Retrieve takes nImportUID.
                bravator.Models.Import recRelated = bravator.Models.Import.Retrieve(item.nImportUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The import row is written once and then logged.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Imports", "nImportUID", systemUpdateTime, Convert.ToString(item.nImportUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Imports", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Imports", recRelated.nImportUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ImportSetups follow the same match.
            var ImportSetups = db.ImportSetups.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ImportSetups)
            {
                // ImportSetup.Retrieve is keyed by nImportSetupUID.
                bravator.Models.ImportSetup recRelated = bravator.Models.ImportSetup.Retrieve(item.nImportSetupUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per setup row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ImportSetups", "nImportSetupUID", systemUpdateTime, Convert.ToString(item.nImportSetupUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ImportSetups", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ImportSetups", recRelated.nImportSetupUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // InvoiceItemDetails also test nAdjustedByUID, so adjustments made by uid are credited
            // to winner.
            var InvoiceItemDetails = db.InvoiceItemDetails.Where(rec => (rec.nAdjustedByUID == uid || rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in InvoiceItemDetails)
            {
                // InvoiceItemDetail.Retrieve uses nInvoiceItemDetailUID.
                bravator.Models.InvoiceItemDetail recRelated = bravator.Models.InvoiceItemDetail.Retrieve(item.nInvoiceItemDetailUID, db);

                // A detail adjusted by uid now names winner as adjuster.
                if (item.nAdjustedByUID == uid) recRelated.nAdjustedByUID = winner;
                // The audit columns follow the usual rule.
                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                // Example: nAdjustedByUID = uid, nAddUserUID = other, nUpdateUserUID = uid gives
                // winner, other, winner.
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update carries all three columns.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "InvoiceItemDetails", "nInvoiceItemDetailUID", systemUpdateTime, Convert.ToString(item.nInvoiceItemDetailUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "InvoiceItemDetails", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "InvoiceItemDetails", recRelated.nInvoiceItemDetailUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // InvoiceItems match on the same three columns as InvoiceItemDetails.
            var InvoiceItems = db.InvoiceItems.Where(rec => (rec.nAdjustedByUID == uid || rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in InvoiceItems)
            {
                // InvoiceItem.Retrieve is keyed by nInvoiceItemUID.
                bravator.Models.InvoiceItem recRelated = bravator.Models.InvoiceItem.Retrieve(item.nInvoiceItemUID, db);

                // nAdjustedByUID is replaced when it held uid.
                if (item.nAdjustedByUID == uid) recRelated.nAdjustedByUID = winner;
                // nAddUserUID is handled independently.
                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                // nUpdateUserUID is the last of the three tests.
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The invoice item is written once for all three.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "InvoiceItems", "nInvoiceItemUID", systemUpdateTime, Convert.ToString(item.nInvoiceItemUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "InvoiceItems", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "InvoiceItems", recRelated.nInvoiceItemUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Invoices are matched on the audit columns only.
            var Invoices = db.Invoices.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Invoices)
            {
                // Invoice.Retrieve uses nInvoiceUID.
                bravator.Models.Invoice recRelated = bravator.Models.Invoice.Retrieve(item.nInvoiceUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per invoice.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Invoices", "nInvoiceUID", systemUpdateTime, Convert.ToString(item.nInvoiceUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Invoices", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Invoices", recRelated.nInvoiceUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // JobNumberFiles follow the two-column match.
            var JobNumberFiles = db.JobNumberFiles.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in JobNumberFiles)
            {
                // JobNumberFile.Retrieve takes nJobNumberFileUID.
                bravator.Models.JobNumberFile recRelated = bravator.Models.JobNumberFile.Retrieve(item.nJobNumberFileUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Each file row is written, then stamped and logged.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "JobNumberFiles", "nJobNumberFileUID", systemUpdateTime, Convert.ToString(item.nJobNumberFileUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "JobNumberFiles", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "JobNumberFiles", recRelated.nJobNumberFileUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // JobNumbers rows added or updated by uid are collected.
            var JobNumbers = db.JobNumbers.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in JobNumbers)
            {
                // JobNumber.Retrieve uses nJobNumberUID.
                bravator.Models.JobNumber recRelated = bravator.Models.JobNumber.Retrieve(item.nJobNumberUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per job number.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "JobNumbers", "nJobNumberUID", systemUpdateTime, Convert.ToString(item.nJobNumberUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "JobNumbers", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "JobNumbers", recRelated.nJobNumberUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Labor rows also carry nUserUID, so time booked to uid is reassigned to winner.
            var Labor = db.Labor.Where(rec => (rec.nUserUID == uid || rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Labor)
            {
                // Labor.Retrieve is keyed by nLaborUID.
                bravator.Models.Labor recRelated = bravator.Models.Labor.Retrieve(item.nLaborUID, db);

                // Labor entries recorded for uid now belong to winner.
                if (item.nUserUID == uid) recRelated.nUserUID = winner;
                // The audit columns are tested separately.
                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                // Example: nUserUID = uid and both audit columns = other changes only nUserUID.
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per labor row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Labor", "nLaborUID", systemUpdateTime, Convert.ToString(item.nLaborUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Labor", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Labor", recRelated.nLaborUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Licenses follow the two-column rule.
            var Licenses = db.Licenses.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Licenses)
            {
                // License.Retrieve uses nLicenseUID.
                bravator.Models.License recRelated = bravator.Models.License.Retrieve(item.nLicenseUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The license row is written before its reason.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Licenses", "nLicenseUID", systemUpdateTime, Convert.ToString(item.nLicenseUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Licenses", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Licenses", recRelated.nLicenseUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ManualTemplateRows are matched on the audit columns.
            var ManualTemplateRows = db.ManualTemplateRows.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ManualTemplateRows)
            {
                // ManualTemplateRow.Retrieve takes nManualTemplateRowUID.
                bravator.Models.ManualTemplateRow recRelated = bravator.Models.ManualTemplateRow.Retrieve(item.nManualTemplateRowUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per template row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ManualTemplateRows", "nManualTemplateRowUID", systemUpdateTime, Convert.ToString(item.nManualTemplateRowUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ManualTemplateRows", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ManualTemplateRows", recRelated.nManualTemplateRowUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ManualTemplates follow the same match.
            var ManualTemplates = db.ManualTemplates.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ManualTemplates)
            {
                // ManualTemplate.Retrieve is keyed by nManualTemplateUID.
                bravator.Models.ManualTemplate recRelated = bravator.Models.ManualTemplate.Retrieve(item.nManualTemplateUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The template is written once and logged.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ManualTemplates", "nManualTemplateUID", systemUpdateTime, Convert.ToString(item.nManualTemplateUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ManualTemplates", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ManualTemplates", recRelated.nManualTemplateUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // PackageFields is changed in bulk; the statement sets nAddUserUID to the first
            // parameter, winner, wherever it equals the second, uid.
            sql = "UPDATE [dbo].[PackageFields] SET [nAddUserUID] = {0} WHERE [nAddUserUID] = {1} ";
            // count is the number of PackageFields rows whose nAddUserUID held uid.
            count = db.ExecuteCommand(sql, winner, uid);
            // Only the count is logged; no row keys are available for this table.
            LogMessage(db, ref sb, nDataToolLogUID, "PackageFields", count, uid, winner, percentComplete, session, MessageType.bulk);

            // The second PackageFields statement is limited to nUpdateUserUID.
            sql = "UPDATE [dbo].[PackageFields] SET [nUpdateUserUID] = {0} WHERE [nUpdateUserUID] = {1} ";
            // Rows counted by the previous statement are counted again here only if this column
            // also held uid.
            count = db.ExecuteCommand(sql, winner, uid);
            // PackageFields leaves two bulk entries, one per column.
            LogMessage(db, ref sb, nDataToolLogUID, "PackageFields", count, uid, winner, percentComplete, session, MessageType.bulk);

            // PackageHistory returns to the per-row loop and matches the audit columns.
            var PackageHistory = db.PackageHistory.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in PackageHistory)
            {
                // PackageHistory.Retrieve uses nPackageHistoryUID.
                bravator.Models.PackageHistory recRelated = bravator.Models.PackageHistory.Retrieve(item.nPackageHistoryUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per history row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "PackageHistory", "nPackageHistoryUID", systemUpdateTime, Convert.ToString(item.nPackageHistoryUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "PackageHistory", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "PackageHistory", recRelated.nPackageHistoryUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // PackageTables follow the two-column rule.
            var PackageTables = db.PackageTables.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in PackageTables)
            {
                // PackageTable.Retrieve is keyed by nPackageTableUID.
                bravator.Models.PackageTable recRelated = bravator.Models.PackageTable.Retrieve(item.nPackageTableUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The package table row is written before it is logged.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "PackageTables", "nPackageTableUID", systemUpdateTime, Convert.ToString(item.nPackageTableUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "PackageTables", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "PackageTables", recRelated.nPackageTableUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // PartEx rows are matched on the audit columns.
            var PartEx = db.PartEx.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in PartEx)
            {
                // PartEx.Retrieve uses nPartExUID.
                bravator.Models.PartEx recRelated = bravator.Models.PartEx.Retrieve(item.nPartExUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per PartEx row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "PartEx", "nPartExUID", systemUpdateTime, Convert.ToString(item.nPartExUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "PartEx", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "PartEx", recRelated.nPartExUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // PartFiles follow the same match.
            var PartFiles = db.PartFiles.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in PartFiles)
            {
                // PartFile.Retrieve takes nPartFileUID.
                bravator.Models.PartFile recRelated = bravator.Models.PartFile.Retrieve(item.nPartFileUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The part file is written once and stamped.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "PartFiles", "nPartFileUID", systemUpdateTime, Convert.ToString(item.nPartFileUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "PartFiles", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "PartFiles", recRelated.nPartFileUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Parts also test nInventoryByUID, like Assets, so parts inventoried by uid move to
            // winner.
            var Parts = db.Parts.Where(rec => (rec.nInventoryByUID == uid || rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Parts)
            {
                // Part.Retrieve is keyed by nPartUID.
                bravator.Models.Part recRelated = bravator.Models.Part.Retrieve(item.nPartUID, db);

                // nInventoryByUID holding uid becomes winner.
                if (item.nInventoryByUID == uid) recRelated.nInventoryByUID = winner;
                // nAddUserUID is handled on its own test.
                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                // Example: nInventoryByUID = uid, nAddUserUID = uid, nUpdateUserUID = other gives
                // winner, winner, other.
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // All three columns are written by this single Update.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Parts", "nPartUID", systemUpdateTime, Convert.ToString(item.nPartUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Parts", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Parts", recRelated.nPartUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // PointAmbients start the group of point tables, each matched on the two audit
            // columns.
            var PointAmbients = db.PointAmbients.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in PointAmbients)
            {
                // PointAmbient.Retrieve uses nPointAmbientUID.
                bravator.Models.PointAmbient recRelated = bravator.Models.PointAmbient.Retrieve(item.nPointAmbientUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per ambient row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "PointAmbients", "nPointAmbientUID", systemUpdateTime, Convert.ToString(item.nPointAmbientUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "PointAmbients", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "PointAmbients", recRelated.nPointAmbientUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // PointExLogicals follow the same rule.
            var PointExLogicals = db.PointExLogicals.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in PointExLogicals)
            {
                // PointExLogical.Retrieve takes nPointExLogicalUID.
                bravator.Models.PointExLogical recRelated = bravator.Models.PointExLogical.Retrieve(item.nPointExLogicalUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The row is written before it is stamped.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "PointExLogicals", "nPointExLogicalUID", systemUpdateTime, Convert.ToString(item.nPointExLogicalUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "PointExLogicals", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "PointExLogicals", recRelated.nPointExLogicalUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // PointExNumerics are matched on the audit columns.
            var PointExNumerics = db.PointExNumerics.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in PointExNumerics)
            {
                // PointExNumeric.Retrieve is keyed by nPointExNumericUID.
                bravator.Models.PointExNumeric recRelated = bravator.Models.PointExNumeric.Retrieve(item.nPointExNumericUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per numeric row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "PointExNumerics", "nPointExNumericUID", systemUpdateTime, Convert.ToString(item.nPointExNumericUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "PointExNumerics", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "PointExNumerics", recRelated.nPointExNumericUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // PointExStrings follow the two-column match.
            var PointExStrings = db.PointExStrings.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in PointExStrings)
            {
                // PointExString.Retrieve uses nPointExStringUID.
                bravator.Models.PointExString recRelated = bravator.Models.PointExString.Retrieve(item.nPointExStringUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The string row is written once and logged.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "PointExStrings", "nPointExStringUID", systemUpdateTime, Convert.ToString(item.nPointExStringUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "PointExStrings", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "PointExStrings", recRelated.nPointExStringUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // PointReadings rows added or updated by uid are collected.
            var PointReadings = db.PointReadings.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in PointReadings)
            {
                // PointReading.Retrieve takes nPointReadingUID.
                bravator.Models.PointReading recRelated = bravator.Models.PointReading.Retrieve(item.nPointReadingUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per reading.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "PointReadings", "nPointReadingUID", systemUpdateTime, Convert.ToString(item.nPointReadingUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "PointReadings", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "PointReadings", recRelated.nPointReadingUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Points follow the same match.
            var Points = db.Points.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Points)
            {
                // Point.Retrieve is keyed by nPointUID.
                bravator.Models.Point recRelated = bravator.Models.Point.Retrieve(item.nPointUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The point is written, then stamped and logged.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Points", "nPointUID", systemUpdateTime, Convert.ToString(item.nPointUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Points", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Points", recRelated.nPointUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // PointStandardReadings are matched on the audit columns.
            var PointStandardReadings = db.PointStandardReadings.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in PointStandardReadings)
            {
                // PointStandardReading.Retrieve uses nPointStandardReadingUID.
                bravator.Models.PointStandardReading recRelated = bravator.Models.PointStandardReading.Retrieve(item.nPointStandardReadingUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per standard reading.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "PointStandardReadings", "nPointStandardReadingUID", systemUpdateTime, Convert.ToString(item.nPointStandardReadingUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "PointStandardReadings", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "PointStandardReadings", recRelated.nPointStandardReadingUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // PointStandards follow the two-column rule.
            var PointStandards = db.PointStandards.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in PointStandards)
            {
                // PointStandard.Retrieve takes nPointStandardUID.
                bravator.Models.PointStandard recRelated = bravator.Models.PointStandard.Retrieve(item.nPointStandardUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The standard row is written once.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "PointStandards", "nPointStandardUID", systemUpdateTime, Convert.ToString(item.nPointStandardUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "PointStandards", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "PointStandards", recRelated.nPointStandardUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // PointStatistics are matched on nAddUserUID or nUpdateUserUID.
            var PointStatistics = db.PointStatistics.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in PointStatistics)
            {
                // PointStatistic.Retrieve is keyed by nPointStatisticUID.
                bravator.Models.PointStatistic recRelated = bravator.Models.PointStatistic.Retrieve(item.nPointStatisticUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per statistic row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "PointStatistics", "nPointStatisticUID", systemUpdateTime, Convert.ToString(item.nPointStatisticUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "PointStatistics", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "PointStatistics", recRelated.nPointStatisticUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // PointTolerances follow the same rule.
            var PointTolerances = db.PointTolerances.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in PointTolerances)
            {
                // PointTolerance.Retrieve uses nPointToleranceUID.
                bravator.Models.PointTolerance recRelated = bravator.Models.PointTolerance.Retrieve(item.nPointToleranceUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The tolerance row is written before its reason.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "PointTolerances", "nPointToleranceUID", systemUpdateTime, Convert.ToString(item.nPointToleranceUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "PointTolerances", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "PointTolerances", recRelated.nPointToleranceUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // PointUncertainties close the point tables with the same match.
            var PointUncertainties = db.PointUncertainties.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in PointUncertainties)
            {
                // PointUncertainty.Retrieve takes nPointUncertaintyUID.
                bravator.Models.PointUncertainty recRelated = bravator.Models.PointUncertainty.Retrieve(item.nPointUncertaintyUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per uncertainty row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "PointUncertainties", "nPointUncertaintyUID", systemUpdateTime, Convert.ToString(item.nPointUncertaintyUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "PointUncertainties", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "PointUncertainties", recRelated.nPointUncertaintyUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Pricing rows are matched on the audit columns.
            var Pricing = db.Pricing.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Pricing)
            {
                // Pricing.Retrieve is keyed by nPricingUID.
                bravator.Models.Pricing recRelated = bravator.Models.Pricing.Retrieve(item.nPricingUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The pricing row is written once and logged.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Pricing", "nPricingUID", systemUpdateTime, Convert.ToString(item.nPricingUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Pricing", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Pricing", recRelated.nPricingUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ProblemReportEx rows follow the two-column rule.
            var ProblemReportEx = db.ProblemReportEx.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ProblemReportEx)
            {
                // ProblemReportEx.Retrieve uses nProblemReportExUID.
                bravator.Models.ProblemReportEx recRelated = bravator.Models.ProblemReportEx.Retrieve(item.nProblemReportExUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ProblemReportEx", "nProblemReportExUID", systemUpdateTime, Convert.ToString(item.nProblemReportExUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ProblemReportEx", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ProblemReportEx", recRelated.nProblemReportExUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ProblemReportFiles are matched the same way.
            var ProblemReportFiles = db.ProblemReportFiles.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ProblemReportFiles)
            {
                // ProblemReportFile.Retrieve takes nProblemReportFileUID.
                bravator.Models.ProblemReportFile recRelated = bravator.Models.ProblemReportFile.Retrieve(item.nProblemReportFileUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Each file row is written before it is logged.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ProblemReportFiles", "nProblemReportFileUID", systemUpdateTime, Convert.ToString(item.nProblemReportFileUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ProblemReportFiles", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ProblemReportFiles", recRelated.nProblemReportFileUID, uid, winner, percentComplete, session, MessageType.updated);

            }
            // ProblemReports add nApprovedByUID and nSubmittedByUID to the match, four columns in
            // all. The key column here is nProblemReportsUID, with an s, used in every call below.
            var ProblemReports = db.ProblemReports.Where(rec => (rec.nApprovedByUID == uid || rec.nSubmittedByUID == uid || rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ProblemReports)
            {
                // ProblemReport.Retrieve is passed nProblemReportsUID.
                bravator.Models.ProblemReport recRelated = bravator.Models.ProblemReport.Retrieve(item.nProblemReportsUID, db);

                // A report approved by uid now names winner as approver.
                if (item.nApprovedByUID == uid) recRelated.nApprovedByUID = winner;
                // A report submitted by uid now names winner as submitter.
                if (item.nSubmittedByUID == uid) recRelated.nSubmittedByUID = winner;
                // Example: nSubmittedByUID = uid, nApprovedByUID = other, nAddUserUID = uid gives
                // winner, other, winner for those three.
                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                // The fourth independent test.
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update writes every column changed above.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ProblemReports", "nProblemReportsUID", systemUpdateTime, Convert.ToString(item.nProblemReportsUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ProblemReports", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ProblemReports", recRelated.nProblemReportsUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ProcedureEx rows are matched on the audit columns.
            var ProcedureEx = db.ProcedureEx.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ProcedureEx)
            {
                // ProcedureEx.Retrieve uses nProcedureExUID.
                bravator.Models.ProcedureEx recRelated = bravator.Models.ProcedureEx.Retrieve(item.nProcedureExUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ProcedureEx", "nProcedureExUID", systemUpdateTime, Convert.ToString(item.nProcedureExUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ProcedureEx", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ProcedureEx", recRelated.nProcedureExUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ProcedureFiles follow the same rule.
            var ProcedureFiles = db.ProcedureFiles.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ProcedureFiles)
            {
                // ProcedureFile.Retrieve takes nProcedureFileUID.
                bravator.Models.ProcedureFile recRelated = bravator.Models.ProcedureFile.Retrieve(item.nProcedureFileUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The file row is written, then stamped.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ProcedureFiles", "nProcedureFileUID", systemUpdateTime, Convert.ToString(item.nProcedureFileUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ProcedureFiles", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ProcedureFiles", recRelated.nProcedureFileUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ProcedurePartDefaults are matched on their audit columns.
            var ProcedurePartDefaults = db.ProcedurePartDefaults.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ProcedurePartDefaults)
            {
                // ProcedurePartDefault.Retrieve is keyed by nProcedurePartDefaultUID.
                bravator.Models.ProcedurePartDefault recRelated = bravator.Models.ProcedurePartDefault.Retrieve(item.nProcedurePartDefaultUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per default row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ProcedurePartDefaults", "nProcedurePartDefaultUID", systemUpdateTime, Convert.ToString(item.nProcedurePartDefaultUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ProcedurePartDefaults", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ProcedurePartDefaults", recRelated.nProcedurePartDefaultUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Procedures add nApprovedByUID to the match, so procedures approved by uid move to
            // winner.
            var Procedures = db.Procedures.Where(rec => (rec.nApprovedByUID == uid || rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Procedures)
            {
                // Procedure.Retrieve uses nProcedureUID.
                bravator.Models.Procedure recRelated = bravator.Models.Procedure.Retrieve(item.nProcedureUID, db);

                // nApprovedByUID holding uid becomes winner.
                if (item.nApprovedByUID == uid) recRelated.nApprovedByUID = winner;
                // The audit columns are tested independently.
                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                // A procedure holding uid in all three columns ends with winner in all three.
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write for the procedure.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Procedures", "nProcedureUID", systemUpdateTime, Convert.ToString(item.nProcedureUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Procedures", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Procedures", recRelated.nProcedureUID, uid, winner, percentComplete, session, MessageType.updated);

            }
            // ProcedureStandards follow the two-column match.
            var ProcedureStandards = db.ProcedureStandards.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ProcedureStandards)
            {
                // ProcedureStandard.Retrieve takes nProcedureStandardUID.
                bravator.Models.ProcedureStandard recRelated = bravator.Models.ProcedureStandard.Retrieve(item.nProcedureStandardUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ProcedureStandards", "nProcedureStandardUID", systemUpdateTime, Convert.ToString(item.nProcedureStandardUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ProcedureStandards", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ProcedureStandards", recRelated.nProcedureStandardUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // QuickNotes are matched on the audit columns.
            var QuickNotes = db.QuickNotes.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in QuickNotes)
            {
                // QuickNote.Retrieve is keyed by nQuickNoteUID.
                bravator.Models.QuickNote recRelated = bravator.Models.QuickNote.Retrieve(item.nQuickNoteUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Each note is written once and logged.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "QuickNotes", "nQuickNoteUID", systemUpdateTime, Convert.ToString(item.nQuickNoteUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "QuickNotes", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "QuickNotes", recRelated.nQuickNoteUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Security is changed in bulk; nAddUserUID equal to uid is set to winner in one
            // statement.
            sql = "UPDATE [dbo].[Security] SET [nAddUserUID] = {0} WHERE [nAddUserUID] = {1} ";
            // count is the number of Security rows this statement changed.
            count = db.ExecuteCommand(sql, winner, uid);
            // The bulk entry for Security's nAddUserUID.
            LogMessage(db, ref sb, nDataToolLogUID, "Security", count, uid, winner, percentComplete, session, MessageType.bulk);

            // The second Security statement handles nUpdateUserUID.
            sql = "UPDATE [dbo].[Security] SET [nUpdateUserUID] = {0} WHERE [nUpdateUserUID] = {1} ";
            // count now holds only this statement's total.
            count = db.ExecuteCommand(sql, winner, uid);
            // Security leaves two bulk entries, one per column.
            LogMessage(db, ref sb, nDataToolLogUID, "Security", count, uid, winner, percentComplete, session, MessageType.bulk);
            // SecurityGroupFieldLinks return to the per-row loop on the audit columns.
            var SecurityGroupFieldLinks = db.SecurityGroupFieldLinks.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in SecurityGroupFieldLinks)
            {
                // SecurityGroupFieldLink.Retrieve uses nSecurityGroupFieldLinkUID.
                bravator.Models.SecurityGroupFieldLink recRelated = bravator.Models.SecurityGroupFieldLink.Retrieve(item.nSecurityGroupFieldLinkUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per link.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "SecurityGroupFieldLinks", "nSecurityGroupFieldLinkUID", systemUpdateTime, Convert.ToString(item.nSecurityGroupFieldLinkUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "SecurityGroupFieldLinks", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "SecurityGroupFieldLinks", recRelated.nSecurityGroupFieldLinkUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // SecurityGroupMembers are matched only on nAddUserUID and nUpdateUserUID here; no
            // other column of the member row is compared with uid.
            var SecurityGroupMembers = db.SecurityGroupMembers.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in SecurityGroupMembers)
            {
                // SecurityGroupMember.Retrieve takes nSecurityGroupMemberUID.
                bravator.Models.SecurityGroupMember recRelated = bravator.Models.SecurityGroupMember.Retrieve(item.nSecurityGroupMemberUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per member row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "SecurityGroupMembers", "nSecurityGroupMemberUID", systemUpdateTime, Convert.ToString(item.nSecurityGroupMemberUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "SecurityGroupMembers", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "SecurityGroupMembers", recRelated.nSecurityGroupMemberUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // SecurityGroups follow the two-column rule.
            var SecurityGroups = db.SecurityGroups.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in SecurityGroups)
            {
                // SecurityGroup.Retrieve is keyed by nSecurityGroupUID.
                bravator.Models.SecurityGroup recRelated = bravator.Models.SecurityGroup.Retrieve(item.nSecurityGroupUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The group row is written before it is logged.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "SecurityGroups", "nSecurityGroupUID", systemUpdateTime, Convert.ToString(item.nSecurityGroupUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "SecurityGroups", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "SecurityGroups", recRelated.nSecurityGroupUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Servers rows are matched on the audit columns.
            var Servers = db.Servers.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Servers)
            {
                // Server.Retrieve uses nServerUID.
                bravator.Models.Server recRelated = bravator.Models.Server.Retrieve(item.nServerUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per server row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Servers", "nServerUID", systemUpdateTime, Convert.ToString(item.nServerUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Servers", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Servers", recRelated.nServerUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ServiceTypes follow the same match.
            var ServiceTypes = db.ServiceTypes.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ServiceTypes)
            {
                // ServiceType.Retrieve takes nServiceTypeUID.
                bravator.Models.ServiceType recRelated = bravator.Models.ServiceType.Retrieve(item.nServiceTypeUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The service type is written once.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ServiceTypes", "nServiceTypeUID", systemUpdateTime, Convert.ToString(item.nServiceTypeUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ServiceTypes", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ServiceTypes", recRelated.nServiceTypeUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ShipmentItems are matched on the audit columns.
            var ShipmentItems = db.ShipmentItems.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ShipmentItems)
            {
                // ShipmentItem.Retrieve is keyed by nShipmentItemUID.
                bravator.Models.ShipmentItem recRelated = bravator.Models.ShipmentItem.Retrieve(item.nShipmentItemUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per shipment item.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ShipmentItems", "nShipmentItemUID", systemUpdateTime, Convert.ToString(item.nShipmentItemUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ShipmentItems", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ShipmentItems", recRelated.nShipmentItemUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Shipments follow the two-column rule.
            var Shipments = db.Shipments.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Shipments)
            {
                // Shipment.Retrieve uses nShipmentUID.
                bravator.Models.Shipment recRelated = bravator.Models.Shipment.Retrieve(item.nShipmentUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The shipment is written, then stamped and logged.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Shipments", "nShipmentUID", systemUpdateTime, Convert.ToString(item.nShipmentUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Shipments", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Shipments", recRelated.nShipmentUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // SubCategory rows added or updated by uid are collected.
            var SubCategory = db.SubCategory.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in SubCategory)
            {
                // SubCategory.Retrieve takes nSubCategoryUID.
                bravator.Models.SubCategory recRelated = bravator.Models.SubCategory.Retrieve(item.nSubCategoryUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per subcategory.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "SubCategory", "nSubCategoryUID", systemUpdateTime, Convert.ToString(item.nSubCategoryUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "SubCategory", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "SubCategory", recRelated.nSubCategoryUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // SystemCounters are matched on the audit columns.
            var SystemCounters = db.SystemCounters.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in SystemCounters)
            {
                // SystemCounter.Retrieve is keyed by nSystemCounterUID.
                bravator.Models.SystemCounter recRelated = bravator.Models.SystemCounter.Retrieve(item.nSystemCounterUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Only user columns change here; the counter row's other values are written back
                // as they were retrieved.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "SystemCounters", "nSystemCounterUID", systemUpdateTime, Convert.ToString(item.nSystemCounterUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "SystemCounters", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "SystemCounters", recRelated.nSystemCounterUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // SystemDefaults follow the same match; default values are not tested here, only the
            // audit columns.
            var SystemDefaults = db.SystemDefaults.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in SystemDefaults)
            {
                // SystemDefault.Retrieve uses nSystemDefaultUID.
                bravator.Models.SystemDefault recRelated = bravator.Models.SystemDefault.Retrieve(item.nSystemDefaultUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per default row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "SystemDefaults", "nSystemDefaultUID", systemUpdateTime, Convert.ToString(item.nSystemDefaultUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "SystemDefaults", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "SystemDefaults", recRelated.nSystemDefaultUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // TemplateItems are matched on the audit columns.
            var TemplateItems = db.TemplateItems.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in TemplateItems)
            {
                // TemplateItem.Retrieve takes nTemplateItemUID.
                bravator.Models.TemplateItem recRelated = bravator.Models.TemplateItem.Retrieve(item.nTemplateItemUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Each template item is written once.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "TemplateItems", "nTemplateItemUID", systemUpdateTime, Convert.ToString(item.nTemplateItemUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "TemplateItems", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "TemplateItems", recRelated.nTemplateItemUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ToolAssignmentEx rows follow the two-column rule.
            var ToolAssignmentEx = db.ToolAssignmentEx.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ToolAssignmentEx)
            {
                // ToolAssignmentEx.Retrieve is keyed by nToolAssignmentExUID.
                bravator.Models.ToolAssignmentEx recRelated = bravator.Models.ToolAssignmentEx.Retrieve(item.nToolAssignmentExUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ToolAssignmentEx", "nToolAssignmentExUID", systemUpdateTime, Convert.ToString(item.nToolAssignmentExUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ToolAssignmentEx", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ToolAssignmentEx", recRelated.nToolAssignmentExUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // ToolAssignmentFiles are matched the same way.
            var ToolAssignmentFiles = db.ToolAssignmentFiles.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ToolAssignmentFiles)
            {
                // ToolAssignmentFile.Retrieve uses nToolAssignmentFileUID.
                bravator.Models.ToolAssignmentFile recRelated = bravator.Models.ToolAssignmentFile.Retrieve(item.nToolAssignmentFileUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The file row is written before its stamp.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ToolAssignmentFiles", "nToolAssignmentFileUID", systemUpdateTime, Convert.ToString(item.nToolAssignmentFileUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ToolAssignmentFiles", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ToolAssignmentFiles", recRelated.nToolAssignmentFileUID, uid, winner, percentComplete, session, MessageType.updated);

            }
            // ToolAssignments are matched on nAddUserUID or nUpdateUserUID only.
            var ToolAssignments = db.ToolAssignments.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in ToolAssignments)
            {
                // ToolAssignment.Retrieve takes nToolAssignmentUID.
                bravator.Models.ToolAssignment recRelated = bravator.Models.ToolAssignment.Retrieve(item.nToolAssignmentUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per assignment.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "ToolAssignments", "nToolAssignmentUID", systemUpdateTime, Convert.ToString(item.nToolAssignmentUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ToolAssignments", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "ToolAssignments", recRelated.nToolAssignmentUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Translations follow the two-column match.
            var Translations = db.Translations.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Translations)
            {
                // Translation.Retrieve is keyed by nTranslationUID.
                bravator.Models.Translation recRelated = bravator.Models.Translation.Retrieve(item.nTranslationUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // Each translation is written once and logged.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Translations", "nTranslationUID", systemUpdateTime, Convert.ToString(item.nTranslationUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Translations", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Translations", recRelated.nTranslationUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // TypeFiles are matched on the audit columns.
            var TypeFiles = db.TypeFiles.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in TypeFiles)
            {
                // TypeFile.Retrieve uses nTypeFileUID.
                bravator.Models.TypeFile recRelated = bravator.Models.TypeFile.Retrieve(item.nTypeFileUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per type file.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "TypeFiles", "nTypeFileUID", systemUpdateTime, Convert.ToString(item.nTypeFileUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "TypeFiles", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "TypeFiles", recRelated.nTypeFileUID, uid, winner, percentComplete, session, MessageType.updated);

            }
            // TypeProcedureDefaults follow the same rule.
            var TypeProcedureDefaults = db.TypeProcedureDefaults.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in TypeProcedureDefaults)
            {
                // TypeProcedureDefault.Retrieve takes nTypeProcedureDefaultUID.
                bravator.Models.TypeProcedureDefault recRelated = bravator.Models.TypeProcedureDefault.Retrieve(item.nTypeProcedureDefaultUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The row is written before it is stamped.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "TypeProcedureDefaults", "nTypeProcedureDefaultUID", systemUpdateTime, Convert.ToString(item.nTypeProcedureDefaultUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "TypeProcedureDefaults", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "TypeProcedureDefaults", recRelated.nTypeProcedureDefaultUID, uid, winner, percentComplete, session, MessageType.updated);

            }
            // Types also compare nManufacturerUID with uid, so a type whose nManufacturerUID
            // equals uid is loaded and that column is set to winner.
            var Types = db.Types.Where(rec => (rec.nManufacturerUID == uid || rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Types)
            {
                // Type.Retrieve is keyed by nTypeUID.
                bravator.Models.Type recRelated = bravator.Models.Type.Retrieve(item.nTypeUID, db);

                // nManufacturerUID equal to uid becomes winner, under the same rule as the user
                // columns.
                if (item.nManufacturerUID == uid) recRelated.nManufacturerUID = winner;
                // The audit columns are tested independently of nManufacturerUID.
                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                // Example: nManufacturerUID = other, nAddUserUID = uid, nUpdateUserUID = uid gives
                // other, winner, winner.
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write covers all three columns.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Types", "nTypeUID", systemUpdateTime, Convert.ToString(item.nTypeUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Types", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Types", recRelated.nTypeUID, uid, winner, percentComplete, session, MessageType.updated);

            }
            // TypesEx rows are matched on the audit columns; the key is nTypeExUID, without the s
            // of the table name.
            var TypesEx = db.TypesEx.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in TypesEx)
            {
                // TypesEx.Retrieve takes nTypeExUID.
                bravator.Models.TypesEx recRelated = bravator.Models.TypesEx.Retrieve(item.nTypeExUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "TypesEx", "nTypeExUID", systemUpdateTime, Convert.ToString(item.nTypeExUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "TypesEx", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "TypesEx", recRelated.nTypeExUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // UCIData rows follow the two-column match.
            var UCIData = db.UCIData.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in UCIData)
            {
                // UCIData.Retrieve is keyed by nUCIDataUID.
                bravator.Models.UCIData recRelated = bravator.Models.UCIData.Retrieve(item.nUCIDataUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // The row is written before SystemUpdate receives "UCIData" and its key.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "UCIData", "nUCIDataUID", systemUpdateTime, Convert.ToString(item.nUCIDataUID));

                // The UCIData log entry uses the same uid, winner and percentComplete as every
                // other table.
                LogMessage(db, ref sb, nDataToolLogUID, "UCIData", recRelated.nUCIDataUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Units rows are matched on the audit columns.
            var Units = db.Units.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Units)
            {
                // Unit.Retrieve uses nUnitUID.
                bravator.Models.Unit recRelated = bravator.Models.Unit.Retrieve(item.nUnitUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per unit.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Units", "nUnitUID", systemUpdateTime, Convert.ToString(item.nUnitUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Units", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Units", recRelated.nUnitUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // UserPreferences are matched on nAddUserUID or nUpdateUserUID only.
            var UserPreferences = db.UserPreferences.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in UserPreferences)
            {
                // UserPreference.Retrieve takes nUserPreferenceUID.
                bravator.Models.UserPreference recRelated = bravator.Models.UserPreference.Retrieve(item.nUserPreferenceUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per preference row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "UserPreferences", "nUserPreferenceUID", systemUpdateTime, Convert.ToString(item.nUserPreferenceUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "UserPreferences", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "UserPreferences", recRelated.nUserPreferenceUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Users rows are matched on nManagerUID as well as the audit columns, so users managed
            // by uid get winner as manager. The uid row itself can be in this list, for instance
            // if uid last updated it, and is then updated here before the delete below; the winner
            // row can be too, if its nManagerUID was uid.
            var Users = db.Users.Where(rec => (rec.nManagerUID == uid || rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Users)
            {
                // User.Retrieve is keyed by nUserUID, which is also the key column name passed to
                // SystemUpdate for this table.
                bravator.Models.User recRelated = bravator.Models.User.Retrieve(item.nUserUID, db);

                // A user whose manager was uid now reports to winner.
                if (item.nManagerUID == uid) recRelated.nManagerUID = winner;
                // The audit columns are tested as in every other loop.
                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                // Example: nManagerUID = uid, nAddUserUID = other, nUpdateUserUID = uid gives
                // winner, other, winner.
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per user row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Users", "nUserUID", systemUpdateTime, Convert.ToString(item.nUserUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Users", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Users", recRelated.nUserUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // Validations are matched on the audit columns.
            var Validations = db.Validations.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Validations)
            {
                // Validation.Retrieve uses nValidationUID.
                bravator.Models.Validation recRelated = bravator.Models.Validation.Retrieve(item.nValidationUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One Update per validation.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Validations", "nValidationUID", systemUpdateTime, Convert.ToString(item.nValidationUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Validations", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Validations", recRelated.nValidationUID, uid, winner, percentComplete, session, MessageType.updated);

            }
            // Version is changed in bulk; nAddUserUID equal to uid becomes winner in one
            // statement.
            sql = "UPDATE [dbo].[Version] SET [nAddUserUID] = {0} WHERE [nAddUserUID] = {1} ";
            // count is the number of Version rows changed by this statement.
            count = db.ExecuteCommand(sql, winner, uid);
            // The bulk entry for Version's nAddUserUID.
            LogMessage(db, ref sb, nDataToolLogUID, "Version", count, uid, winner, percentComplete, session, MessageType.bulk);

            // The second Version statement handles nUpdateUserUID.
            sql = "UPDATE [dbo].[Version] SET [nUpdateUserUID] = {0} WHERE [nUpdateUserUID] = {1} ";
            // count holds only this statement's total.
            count = db.ExecuteCommand(sql, winner, uid);
            // Version leaves two bulk entries, one per column.
            LogMessage(db, ref sb, nDataToolLogUID, "Version", count, uid, winner, percentComplete, session, MessageType.bulk);

            // Workstations are the last table merged before the uid user is removed.
            var Workstations = db.Workstations.Where(rec => (rec.nAddUserUID == uid || rec.nUpdateUserUID == uid)).ToList();
            foreach (var item in Workstations)
            {
                // Workstation.Retrieve takes nWorkstationUID.
                bravator.Models.Workstation recRelated = bravator.Models.Workstation.Retrieve(item.nWorkstationUID, db);

                if (item.nAddUserUID == uid) recRelated.nAddUserUID = winner;
                if (item.nUpdateUserUID == uid) recRelated.nUpdateUserUID = winner;

                // One write per workstation row.
                recRelated.Update(db);

                // update system
                SystemUpdate(db, "Workstations", "nWorkstationUID", systemUpdateTime, Convert.ToString(item.nWorkstationUID));

                // Update reason
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Workstations", "MET/TEAM");

                // log
                LogMessage(db, ref sb, nDataToolLogUID, "Workstations", recRelated.nWorkstationUID, uid, winner, percentComplete, session, MessageType.updated);

            }

            // The uid user row is loaded only after every table above has been processed, so each
            // column this method rewrites has already moved to winner before the delete.
            bravator.Models.User recUser = bravator.Models.User.Retrieve(uid, db);
            // Delete is the only removal in the method. No column of the uid user row is copied
            // onto winner's row before it is deleted.
            recUser.Delete(db);
            // SystemUpdate receives uid as the record id, in the same string form used for the
            // rows updated above.
            SystemUpdate(db, "Users", "nUserUID", systemUpdateTime, Convert.ToString(uid));

            // Update reason
            bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Users", "MET/TEAM");

            // log
            LogMessage(db, ref sb, nDataToolLogUID, "Users", recUser.nUserUID, GuidHelper.KnownGuids.GuidNewRecord, GuidHelper.KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);

            // true is the only value returned; a failure reaches the caller only as an exception.
            return (true);
        }
    }
}
