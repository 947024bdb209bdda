/*
 * Maintenance routines for a data tool that work from work-in-progress views and tables:
 * configuring grid column labels, copying conflict counts, deleting records and merging duplicates
 * onto a chosen winner. Refresh calls the spl_Find_* procedures and then rewrites
 * TableNameDisplay. ProcessDeleted, ProcessReduce and ProcessDuplicates then act on that data.
 * Each of these three inserts a DataToolLog row, appends timestamped lines to a StringBuilder, and
 * writes the text into that row's cLog near the end. Progress goes through LogMessage and SetState
 * into one "DataToolProcessState" Application entry, but only when the session argument is
 * non-null. Each public method opens and disposes its own CymeToDataContext.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using bravator.Models;
using GuidHelper;
using Microsoft.Data.SqlClient;
using System.Web;

namespace bravator.Helpers
{
    public partial class DataToolHelper
    {
        #region DataTool Non-Config Specific Methods

        /// <summary>
        /// Set on the context by Refresh, ProcessReduce, ProcessDeleted and ProcessDuplicates,
        /// whose procedures and batch statements may run long.
        /// </summary>
        private const int COMMAND_TIMEOUT = 28800;  // 8 Hours in seconds.

        public DataToolHelper()
        {
        }

        /// <summary>
        /// Reads the pipe-separated "code=label" list stored for tableName and applies it to the
        /// DataTool Field ContextElements. A code with a label is activated, renamed and given an
        /// equal share of 680 pixels. A code with an empty label, or one of Col1..Col9 absent from
        /// the list, is deactivated and its label reset to cValue. For example,
        /// "Col1=Name|Col2=|Col3=City" gives 2 sections of 340. Col1 and Col3 become active, and
        /// Col2 and Col4..Col9 become inactive.
        /// </summary>
        public static bool UpdateContext(string tableName)
        {
            // Stays empty when the view has no row for the table. The Trim check below then skips
            // all updates, and the method still returns true.
            string tLabels = string.Empty;

            // Get config data from WIP...
            using (CymeToDataContext db = new CymeToDataContext())
            {

                vw_DataToolDupsWIPLabel q = db.vw_DataToolDupsWIPLabels.Where(x => x.TableName == tableName).FirstOrDefault();

                if (q != null)
                {
                    tLabels = q.Labels;
                }

                if (tLabels.Trim().Length > 0)
                {
                    // RemoveEmptyEntries drops the empty pieces produced by "||" or by a leading
                    // or trailing pipe.
                    string[] labels = tLabels.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] temp;

                    // Need to get the number of labels and split the width accross the max width...
                    int nLabelSections = 0;
                    foreach (string label in labels)
                    {
                        if (label.Contains("="))
                        {
                            // Contains("=") guarantees at least two parts, so temp[1] exists. Any
                            // text after a second '=' is ignored.
                            temp = label.Split(new char[] { '=' });
                            // A whitespace-only label is not counted here. The loop below still
                            // treats it as a label, because IsNullOrEmpty does not trim.
                            if (temp[1].Trim().Length > 0) nLabelSections += 1;
                        }
                    }

                    // Prevents division by zero when every entry has a blank label. compWidth is
                    // then 680, but no element is activated with it.
                    if (nLabelSections == 0) nLabelSections = 1;

                    int maxWidth = 680; // Max Width for matching column (a little less than width of table).
                    // Floor keeps the total at or below maxWidth. For example, 3 sections give 226
                    // each (678 in all).
                    int compWidth = (int)Math.Floor((double)maxWidth / nLabelSections);


                    foreach (string label in labels)
                    {

                        // Ensure we have the tab codes...
                        if (!label.Contains("="))
                        {
                            // Entries without '=' are not column codes and are left untouched.
                            // They are also not counted in nLabelSections.
                            continue;
                        }

                        temp = label.Split(new char[] { '=' });

                        string code = temp[0];
                        string value = temp[1];

                        // Only non-deleted elements of form DataTool, property Field, whose cValue
                        // equals the code are changed. A code with no such element is skipped
                        // silently.
                        ContextElement ce = db.ContextElements.Where(c => c.cForm == "DataTool" && c.cProperty == "Field" && c.cValue == code && c.lDeleted == 0).FirstOrDefault();

                        if (ce != null)
                        {
                            // Reloads the element through ContextElement.Retrieve on the same
                            // context, and Update is called on that instance.
                            ContextElement retval = ContextElement.Retrieve(ce.nContextElementUID, db);

                            if (!String.IsNullOrEmpty(value))
                            {
                                retval.cDefaultLabel = value;
                                retval.nWidth = compWidth;
                                retval.lActive = -1;
                            }
                            else
                            {
                                // A deactivated column keeps its previous nWidth; only the label
                                // and active flag change.
                                retval.cDefaultLabel = retval.cValue;
                                retval.lActive = 0;
                            }

                            retval.Update(db);
                        }

                    }

                    // Update (turn off) any we are missing...
                    HashSet<string> hLabels = new HashSet<string>() { { "Col1" }, { "Col2" }, { "Col3" }, { "Col4" }, { "Col5" }, { "Col6" }, { "Col7" }, { "Col8" }, { "Col9" } };

                    foreach (string label in hLabels)
                    {
                        // Plain substring test against the raw list, so "Col2=" counts as present
                        // even when its label is blank. Such columns were already deactivated in
                        // the loop above.
                        if (!tLabels.Contains(label + "="))
                        {
                            ContextElement ce = db.ContextElements.Where(c => c.cForm == "DataTool" && c.cProperty == "Field" && c.cValue == label && c.lDeleted == 0).FirstOrDefault();

                            if (ce != null)
                            {
                                ContextElement retval = ContextElement.Retrieve(ce.nContextElementUID, db);
                                retval.cDefaultLabel = retval.cValue;
                                retval.lActive = 0;
                                retval.Update(db);
                            }
                        }
                    }
                }
            }       // End Using...

            return true;
        }

        /// <summary>
        /// Writes the nCount of the conflict row matching tableName and md5 into the cValue of the
        /// element KnownGuids.GuidContextElementsFieldList. The value is "0" when there is no such
        /// row or nCount is null. Returns false only when that element cannot be retrieved.
        /// </summary>
        public static bool UpdateSelectContext(string tableName, string md5)
        {
            int nCount = 0;
            using (CymeToDataContext db = new CymeToDataContext())
            {
                vw_DataToolConflictWIP q = db.vw_DataToolConflictWIP.Where(x => x.TableName == tableName && x.MD5 == md5).FirstOrDefault();

                if (q != null) nCount = q.nCount.GetValueOrDefault();

                ContextElement ce = ContextElement.Retrieve(KnownGuids.GuidContextElementsFieldList, db);

                if (ce != null)
                {
                    ce.cValue = Convert.ToString(nCount);
                    ce.Update(db);
                    return true;
                }
            }
            return false;

        }

        public static void Refresh(string tab, DateTime tDelEndDate, DateTime tLogStartDate)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                // Applies to all three branches, since the same context runs whichever procedure
                // is chosen.
                db.CommandTimeout = COMMAND_TIMEOUT;

                // The tab comparison ignores case. Any value other than deletedtab or
                // duplicatestab falls through to the log query.
                if (tab.Equals("deletedtab", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Only the deleted branch converts to UTC. A Local or Unspecified value is
                    // shifted by the machine's offset, while a Utc value passes through unchanged.
                    // tLogStartDate is passed as given.
                    tDelEndDate = tDelEndDate.ToUniversalTime();

                    db.spl_Find_Deleted(tDelEndDate);

                    // Runs after the procedure, so it labels the TableName values now present in
                    // the deleted work view.
                    UpdateTableDisplayNames(db, true);

                }
                else if (tab.Equals("duplicatestab", StringComparison.CurrentCultureIgnoreCase))
                {
                    db.spl_Find_Duplicates();

                    UpdateTableDisplayNames(db, false);
                }
                else
                {
                    db.spl_Find_DataToolLogs(tLogStartDate);
                }
            }
        }

        /// <summary>
        /// Calls spl_DataToolDeleteTempData on a fresh context with the default command timeout.
        /// </summary>
        public static void DeleteTempData()
        {

            using (CymeToDataContext db = new CymeToDataContext())
            {
                db.spl_DataToolDeleteTempData();
            }

            return;
        }

        /// <summary>
        /// Deletes rows of the named table whose tUpdateTime lies between the two dates, in batches
        /// of 100. Progress and messages are logged as it goes, and the method always returns true.
        /// msgRet holds the user-facing result: the no-records text or the removed count.
        /// </summary>
        public static bool ProcessReduce(out string msgRet, object session, string table, double? endDate, double? startDate)
        {
            msgRet = null;

            // Both dates are embedded as "yyyy/MM/dd HH:mm:ss" text literals in the SQL built
            // below. The same SD and ED are used for both the count and the deletes.
            string SD = Helper.ParseTicksUTC(startDate).ToString("yyyy/MM/dd HH:mm:ss");
            string ED = Helper.ParseTicksUTC(endDate).ToString("yyyy/MM/dd HH:mm:ss");

            StringBuilder sbLog = new StringBuilder(5000);
            short percent = 0;


            using (CymeToDataContext db = new CymeToDataContext())
            {
                db.CommandTimeout = COMMAND_TIMEOUT;

                // Start the log
                DataToolLog log = new DataToolLog() { cType = "Deleted" };
                log.Insert(db);

                Guid DataToolLogsUIDg = log.nDataToolLogUID;

                // A null table becomes empty. Each "]" is doubled so the name stays inside the [ ]
                // delimiters; for example, "a]b" becomes "a]]b".
                string safeTable = (table ?? string.Empty).Replace("]", "]]");

                // BETWEEN includes both end points. The count fixes how many batches run later.
                string query = "SELECT COUNT(*) FROM [dbo].[" + safeTable + "] WHERE tUpdateTime BETWEEN '" + SD + "' AND '" + ED + "'";

                int totalRecords = db.ExecuteQuery<int>(query, string.Empty).FirstOrDefault();

                string msg = string.Format(L.__("STARTING_REDUCE_CLEANUP"), table) + "...";
                string msg_E = string.Format(L.GetEN("STARTING_REDUCE_CLEANUP"), table) + "...";

                LogMessage(ref sbLog, msg, msg_E, DataToolLogsUIDg, 0, session, MessageType.info);

                // Take care of nothing to process case.
                if (totalRecords == 0)
                {
                    // With nothing to delete, no batch runs. The cLog still holds the starting
                    // line and the no-records line.
                    UpdateProgress(totalRecords, totalRecords, ref percent);
                    msgRet = L.__("NO_RECORDS_SELECTED");
                    msg_E = L.GetEN("NO_RECORDS_SELECTED") + "...";
                    LogMessage(ref sbLog, msg, msg_E, DataToolLogsUIDg, percent, session, MessageType.info);
                }
                else
                {
                    // Start the deletes
                    query = "DELETE TOP(100) FROM [dbo].[" + safeTable + "] WHERE tUpdateTime BETWEEN '" + SD + "' AND '" + ED + "'";

                    int deleted = 0;
                    int rows = 0;
                    // Ceiling of totalRecords / 100. For example, 250 rows give 2 + 1 = 3 batches
                    // (100, 100, 50). The count is not refreshed, so rows entering the range after
                    // the count may remain.
                    int numDeletes = (totalRecords / 100) + (totalRecords % 100 == 0 ? 0 : 1);

                    for (int d = 0; d < numDeletes; d++)
                    {
                        try
                        {
                            // Progress is measured by rows deleted before this batch, so it lags
                            // one batch behind the work.
                            UpdateProgress(deleted, totalRecords, ref percent);

                            // Bulk overload: GetMsgBulk returns false for a count of 0, so the
                            // first batch logs nothing. Later batches log the running total
                            // deleted so far.
                            LogMessage(db, ref sbLog, DataToolLogsUIDg, table, deleted, KnownGuids.GuidNewRecord, KnownGuids.GuidNewRecord, percent, session, MessageType.deleted);
                            // ExecuteCommand's return is added as the rows affected. A batch past
                            // the end deletes 0 rows and does not stop the loop.
                            rows = db.ExecuteCommand(query, string.Empty);

                            deleted += rows;

                        }
                        catch (Exception e)
                        {
                            // The failing SQL text and the exception message are logged, and the
                            // loop moves on to the next batch. LogMessage cuts everything from
                            // "Data:" out of the state message, so only the text log keeps
                            // e.Message.
                            msg = L.__("ERROR_TITLE") + ": " + query + "; Data: " + e.Message;
                            msg_E = L.GetEN("ERROR_TITLE") + ": " + query + "; Data: " + e.Message;

                            LogMessage(ref sbLog, msg, msg_E, DataToolLogsUIDg, percent, session, MessageType.error);
                        }

                    }

                    msgRet = string.Format(L.__("SUCCESSFULLY_REMOVED_N_RECORDS"), deleted);
                    msg_E = string.Format(L.GetEN("SUCCESSFULLY_REMOVED_N_RECORDS"), deleted);

                    // Sent with MessageType.error, so the DataToolState built for this success
                    // summary carries true for its error argument.
                    LogMessage(ref sbLog, msgRet, msg_E, DataToolLogsUIDg, percent, session, MessageType.error);

                    UpdateProgress(totalRecords, totalRecords, ref percent);
                    msg = L.__("Task Complete");
                    msg_E = L.GetEN("Task Complete");
                    LogMessage(ref sbLog, msg, msg_E, DataToolLogsUIDg, percent, session, MessageType.info);
                }

                // cLog is written once, after all messages including "Task Complete" have been
                // appended.
                log.cLog = sbLog.ToString();
                log.Update(db);

                return true;
            }

        }

        /// <summary>
        /// Deletes every UID listed in the deleted work view, one DELETE per UID, in nOrder of the
        /// view rows. Per-UID failures are counted and reported instead of stopping the run.
        /// Returns false only when the view is empty, in which case no DataToolLog row is created.
        /// </summary>
        public static bool ProcessDeleted(out string msgRet, object session)
        {
            msgRet = null;
            int totalDeleted = 0;
            int totalErrors = 0;

            StringBuilder sbLog = new StringBuilder(100000);
            short percent = 0;
            int runningPercent = 0;

            using (CymeToDataContext db = new CymeToDataContext())
            {
                db.CommandTimeout = COMMAND_TIMEOUT;

                List<vw_DataToolDelWIP> Vals = db.vw_DataToolDelWIP.OrderBy(x => x.nOrder).ToList();

                if (Vals.Count == 0)
                {
                    msgRet = L.__("NO_RECORDS_SELECTED");
                    // Reports completion at 100 directly, because no log row or LogMessage call
                    // exists yet on this path.
                    if (session != null) SetState(KnownGuids.GuidNewRecord, new DataToolState(msgRet, 100, false), session);
                    return false;
                }

                // Get a total so can determine percent complete...
                int? runningTotal = Vals.Sum(x => x.nCount);
                int totalRecords = runningTotal.GetValueOrDefault();

                // Start the log
                DataToolLog log = new DataToolLog() { cType = "Deleted" };
                log.Insert(db);

                Guid DataToolLogsUIDg = log.nDataToolLogUID;

                string msg = L.__("STARTING_DELETED_CLEANUP") + "...";
                string msg_E = L.GetEN("STARTING_DELETED_CLEANUP") + "...";

                LogMessage(ref sbLog, msg, msg_E, DataToolLogsUIDg, 0, session, MessageType.info);


                foreach (vw_DataToolDelWIP Val in Vals)
                {
                    // Splits on commas and spaces in any mix, dropping empty pieces. For example,
                    // "a, b ,c" gives a, b, c.
                    string[] uids = Val.UIDs.Split(new string[] { "," , " ", ", ", " ,"}, StringSplitOptions.RemoveEmptyEntries );

                    foreach (string uid in uids)
                    {
                        runningPercent++;

                        // Update the Application variable...
                        UpdateProgress(runningPercent, totalRecords, ref percent);

                        // One statement per UID, using the table and key column names exactly as
                        // the view supplies them.
                        string update = string.Format("DELETE FROM [dbo].[{0}] WHERE {1} = '{2}' ", Val.TableName, Val.UIDColumn, uid);

                        try
                        {
                            // The row is described before the DELETE runs, while it still exists.
                            // Guid.Parse is inside the try, so a UID that is not a GUID is logged
                            // as an error and counted, and its DELETE never runs.
                            LogMessage(db, ref sbLog, DataToolLogsUIDg, Val.TableName, Guid.Parse(uid), KnownGuids.GuidNewRecord, KnownGuids.GuidNewRecord, percent, session, MessageType.deleted);

                            db.ExecuteCommand(update, string.Empty);
                            totalDeleted++;
                        }
                        catch (Exception e)
                        {
                            msg = L.__("ERROR_TITLE") + ": " + update + "; Data: " + e.Message;
                            msg_E = L.GetEN("ERROR_TITLE") + ": " + update + "; Data: " + e.Message;

                            LogMessage(ref sbLog, msg, msg_E, DataToolLogsUIDg, percent, session, MessageType.error);
                            totalErrors++;
                        }

                    }
                }

                // The summary wording depends on whether any UID failed. Both counts are formatted
                // into the message.
                if (totalErrors > 0)
                {
                    msgRet = string.Format(L.__("SUCCESSFULLY_REMOVED_N_RECORDS_HOWEVER"), totalDeleted, totalErrors);
                    msg_E = string.Format(L.GetEN("SUCCESSFULLY_REMOVED_N_RECORDS_HOWEVER"), totalDeleted, totalErrors);
                }
                else
                {
                    msgRet = string.Format(L.__("SUCCESSFULLY_REMOVED_N_RECORDS"), totalDeleted);
                    msg_E = string.Format(L.GetEN("SUCCESSFULLY_REMOVED_N_RECORDS"), totalDeleted);
                }

                LogMessage(ref sbLog, msgRet, msg_E, DataToolLogsUIDg, percent, session, MessageType.error);

                string tLog = sbLog.ToString();

                log.cLog = tLog;
                // Saved before "Task Complete" is appended, so that final line reaches only the
                // application state, not cLog.
                log.Update(db);

                UpdateProgress(totalRecords, totalRecords, ref percent);
                msg = L.__("Task Complete");
                msg_E = L.GetEN("Task Complete");
                LogMessage(ref sbLog, msg, msg_E, DataToolLogsUIDg, percent, session, MessageType.info);
            }       // End Using...

            return true;
        }

        /// <summary>
        /// Passes the chosen winner to spl_DataTool_SetSelected. Any exception from the call yields
        /// false; an exception while creating the context is not caught here.
        /// </summary>
        public static bool SelectWinner(string tableName, string md5, Guid uid)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                try
                {
                    db.spl_DataTool_SetSelected(tableName, md5, uid);
                }
                catch
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Merges duplicates: for every work-view row with a Winner, each other UID in its list
        /// goes to the handler selected by table name. Then tSystemUpdateTime is stamped on all
        /// UIDs of that row. msgRet stays the SUCCESS text unless the view is empty, in which case
        /// the method returns false without creating a log row.
        /// </summary>
        public static bool ProcessDuplicates(out string msgRet, object session)
        {
            msgRet = L.__("SUCCESS");
            StringBuilder sbLog = new StringBuilder(100000);
            short percent = 0;

            using (CymeToDataContext db = new CymeToDataContext())
            {
                db.CommandTimeout = COMMAND_TIMEOUT;

                // Rows without a chosen Winner are left out, so groups still undecided are not
                // touched.
                var Vals = db.vw_DataToolDupsWIP.Where(x => x.Winner != null)
                .ToList<vw_DataToolDupsWIP>();

                if (Vals.Count == 0)
                {
                    msgRet = L.__("NO_RECORDS_SELECTED");
                    if (session != null) SetState(KnownGuids.GuidNewRecord, new DataToolState(msgRet, 100, false), session);
                    return false;
                }


                // Start the log
                DataToolLog log = new DataToolLog() { cType = "Duplicates" };
                log.Insert(db);

                Guid DataToolLogsUIDg = log.nDataToolLogUID;

                string msg = L.__("STARTING_DUPLICATE_CLEANUP") + "...";
                string msg_E = L.GetEN("STARTING_DUPLICATE_CLEANUP") + " ...";

                LogMessage(ref sbLog, msg, msg_E, DataToolLogsUIDg, 0, session, MessageType.info);

                // Get a total so can determine percent complete...
                int? runningTotal = Vals.Sum(x => x.nCount);
                int totalRecords = runningTotal.GetValueOrDefault();
                int runningPercent = 0;

                // One UTC timestamp for the whole run. It is passed to every handler and written
                // as tSystemUpdateTime at the end of each table.
                string tDateTime = DateTime.UtcNow.ToString("yyyyMMdd HH:mm:ss.fff");                

                foreach (vw_DataToolDupsWIP Val in Vals)
                {
                    string table = Val.TableName;

                    string[] winnerUIDs = Val.UIDs.Split(new string[] { ",", " ", ", ", " ," }, StringSplitOptions.RemoveEmptyEntries);

                    // Need a blank line...
                    LogMessage(ref sbLog, null, "----------------------------------------", DataToolLogsUIDg, 0, session, MessageType.info);

                    msg   = string.Format(L.__("PROCESSING_TABLE"), table, winnerUIDs.Length);
                    msg_E = string.Format(L.GetEN("PROCESSING_TABLE"), table, winnerUIDs.Length);

                    LogMessage(ref sbLog, msg, msg_E, DataToolLogsUIDg, 0, session, MessageType.info);

                    // MessageType.table produces the RECORD_TO_KEEP message describing the winner
                    // row before any loser is handled.
                    LogMessage(db, ref sbLog, DataToolLogsUIDg, table, Val.Winner.Value, KnownGuids.GuidNewRecord, Val.Winner.Value, percent, session, MessageType.table);

                    foreach (string UID in winnerUIDs)
                    {
                        // Incremented before the winner check, so the winner's own entry still
                        // counts toward progress.
                        runningPercent++;

                        // Update the Application variable...
                        UpdateProgress(runningPercent, totalRecords, ref percent);

                        // new Guid throws for text that is not a GUID, and nothing in this method
                        // catches it.
                        Guid thisUID = new Guid(UID);
                        Guid winner = Val.Winner.Value;

                        // Skip the records which are winners...
                        if (thisUID == winner) continue;


                        // The table name picks the handler that merges the loser into the winner.
                        // A table not listed falls to default and its losers are skipped without a
                        // message.
                        switch (table)
                        {
                            case "Category":
                                ProcessCategory(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "SubCategory":
                                ProcessSubCategory(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "Files":
                                ProcessFiles(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "Accreditations":
                                ProcessAccreditations(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "Addresses":
                                ProcessAddresses(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "Facilities":
                                ProcessFacilities(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "Types":
                                ProcessTypes(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "Users":
                                ProcessUsers(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "Assets":
                                ProcessAssets(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "ServiceTypes":
                                ProcessServiceTypes(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "AssetServices":
                                ProcessAssetServices(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "AvailableComboData":
                                ProcessAvailableComboData(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "Calendar":
                                ProcessCalendar(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "JobNumbers":
                                ProcessJobNumbers(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "Shipments":
                                ProcessShipments(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "Invoices":
                                ProcessInvoices(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "Procedures":
                                ProcessProcedures(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "TypeProcedureDefaults":
                                ProcessTypeProcedureDefaults(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "CallSheets":
                                ProcessCallSheets(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "ComboData":
                                ProcessComboData(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "Contacts":
                                ProcessContacts(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "DataCheckSQL":
                                ProcessDataCheckSQL(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "Estimates":
                                ProcessEstimates(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "FacilityJobLink":
                                ProcessFacilityJobLink(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "Parts":
                                ProcessParts(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "ProcedurePartDefaults":
                                ProcessProcedurePartDefaults(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "Units":
                                ProcessUnits(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            case "Validations":
                                ProcessValidations(db, thisUID, winner, ref sbLog, DataToolLogsUIDg, tDateTime, percent, session);
                                break;

                            default:
                                break;
                        }

                    }

                    // Finish by setting the SystemUpdated Time on all modified records...
                    string pkColumn = db.ConfigTables.Where(c => c.cTableName == table).Select(c => c.cUIDColumn).FirstOrDefault();

                    if (pkColumn != null)
                    {
                        // Keeps the segment after the first dot. For example, "Users.nUserUID"
                        // becomes "nUserUID".
                        if (pkColumn.Contains(".")) pkColumn = pkColumn.Split('.')[1];

                        // The IN list quotes every UID of the row, winner included. For example,
                        // ["a","b"] becomes 'a','b'.
                        string update = string.Format("UPDATE [dbo].[{0}] SET [tSystemUpdateTime] = '{1}' WHERE {2} IN ({3})", table, tDateTime, pkColumn, "'" + string.Join("','", winnerUIDs) + "'");

                        db.ExecuteCommand(update, string.Empty);
                    }
                }


                string tLog = sbLog.ToString();

                log.cLog = tLog;
                log.Update(db);

                UpdateProgress(totalRecords, totalRecords, ref percent);
                msg = L.__("Task Complete");
                msg_E = L.GetEN("Task Complete");
                LogMessage(ref sbLog, msg, msg_E, DataToolLogsUIDg, percent, session, MessageType.info);
            }       // End Using...

            return true;
        }

        /// <summary>
        /// Sets TableNameDisplay for every table listed in the deleted or duplicates work view to
        /// L.__ of its name. The values go in as ExecuteCommand arguments rather than being
        /// concatenated into the SQL.
        /// </summary>
        private static void UpdateTableDisplayNames(CymeToDataContext db, bool deleted)
        {
            string sql = string.Empty;

            if (deleted)
            {
                sql = "UPDATE [dbo].[DataToolDelWIP] SET [TableNameDisplay] = {0} WHERE [TableName] = {1} ";

                List<string> list = db.vw_DataToolDelWIP.Select(d => d.TableName).ToList();

                // A table appearing on several rows of the view is updated once per row, each time
                // with the same value.
                foreach (string p in list) db.ExecuteCommand(sql, L.__(p), p);
            }
            else
            {
                List<string> list = db.vw_DataToolDupsWIP.Select(d => d.TableName).ToList();

                sql = "UPDATE [dbo].[DataToolDupsWIP] SET [TableNameDisplay] = {0} WHERE [TableName] = {1} ";
                foreach (string r in list) db.ExecuteCommand(sql, L.__(r), r);
            }
        }

        #endregion

        #region Logging/State Processing methods

        /// <summary>
        /// Casts the object to HttpContext and stores the state under one fixed Application key, so
        /// the most recent call overwrites all earlier ones. A non-HttpContext argument throws
        /// InvalidCastException. nDataToolLogUID is not used.
        /// </summary>
        private static void SetState(Guid nDataToolLogUID, DataToolState state, object application)
        {

            // Update the Application variable...
            if (((HttpContext)application).Application["DataToolProcessState"] != null) ((HttpContext)application).Application["DataToolProcessState"] = state;
            else ((HttpContext)application).Application.Add("DataToolProcessState", state);
        }


        /// <summary>
        /// Generic Logging Message to string builder (StringBuilder is passed by reference).
        /// </summary>
        private static void LogMessage(ref StringBuilder sbLog, string msg, string msg_E, Guid nDataToolLogUID, short percentComplete, object session, MessageType messageType)
        {

            // Because sbLog is passed by ref, a replacement builder created here is seen by the
            // caller.
            if (sbLog == null) sbLog = new StringBuilder(100000);

            sbLog.Append(DateTime.UtcNow.ToString("yyyyMMdd HH:mm:ss.fff"));
            sbLog.Append("  ");
            // The text log always receives msg_E, even when msg is null.
            sbLog.AppendLine(msg_E);

            // A null msg marks a text-log-only line; the application state is not touched.
            if (msg == null) return;

            // Keeps only the text before the first "Data:". For example, "Error: DELETE ...; Data:
            // timeout" becomes "Error: DELETE ...; ", keeping exception details out of the state.
            if (msg.Contains("Data:")) msg = msg.Split(new string[] { "Data:" }, StringSplitOptions.None)[0];

            // The error flag is true only for MessageType.error. Percent is whatever the caller
            // last computed.
            if (session != null) SetState(nDataToolLogUID, new DataToolState(msg, percentComplete, messageType == DataToolHelper.MessageType.error), session);

        }

        /// <summary>
        /// Generic Logging Message to string builder (StringBuilder is passed by reference).
        /// </summary>
        private static void LogMessage(CymeToDataContext db, ref StringBuilder sbLog, Guid nDataToolLogUID, string tableName, Guid recordUID, Guid loser, Guid winner, short percentComplete, object session, MessageType messageType)
        {
            // Describes one record by its UID. The loser and winner arguments are not used by this
            // overload.
            string msg = string.Empty;
            string msg_E = string.Empty;

            bool success = GetMsg(db, ref msg, ref msg_E, tableName, recordUID, messageType);

            // GetMsg as written always returns true, so this always logs.
            if (success) LogMessage(ref sbLog, msg, msg_E, nDataToolLogUID, percentComplete, session, messageType);
        }

        /// <summary>
        /// Bulk overload used by ProcessReduce. It describes a count instead of a record, and loser
        /// and winner are unused.
        /// </summary>
        private static void LogMessage(CymeToDataContext db, ref StringBuilder sbLog, Guid nDataToolLogUID, string tableName, long count, Guid loser, Guid winner, short percentComplete, object session, MessageType messageType)
        {
            string msg = string.Empty;
            string msg_E = string.Empty;

            bool success = GetMsgBulk(db, ref msg, ref msg_E, tableName, count);

            if (success) LogMessage(ref sbLog, msg, msg_E, nDataToolLogUID, percentComplete, session, messageType);
        }

        private static bool GetMsgBulk(CymeToDataContext db, ref string msg, ref string msg_E, string tableName, long count)
        {
            // A zero or negative count produces no message, and the caller then logs nothing.
            if (count > 0)
            {
                msg = string.Format(L.__("UPDATED_RECORDS_IN_BULK"), count, tableName);
                msg_E = string.Format(L.GetEN("UPDATED_RECORDS_IN_BULK"), count, tableName);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds msg and msg_E for one record. It queries the record's columns and formats them as
        /// "Table - Col: value    Col: value". That text is inserted into the {0} of the template
        /// chosen by messageType. For example, Users with nUserUID x and cName Bob gives "Users -
        /// nUserUID: x    cName: Bob".
        /// </summary>
        private static bool GetMsg(CymeToDataContext db, ref string msg, ref string msg_E, string tableName, Guid recordUID, MessageType messageType)
        {
            StringBuilder sbD = new StringBuilder();

            string sqlData = SqlHelper.GenerateTableQuery(db, tableName, false, recordUID);

            // Falls back to GetDataNoConfig when GenerateTableQuery returns null for the table.
            if (sqlData == null) sqlData = GetDataNoConfig(db, tableName, recordUID);

            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, sqlData, new SqlParameter[0]);

            // Only the first row of the first result table is used. When no row comes back, the
            // description is empty but the message is still built.
            if (ds.Tables[0].Rows.Count > 0)
            {
                sbD.Append(tableName);
                sbD.Append(" - ");

                int j = 0;
                foreach (DataColumn col in ds.Tables[0].Columns.Cast<DataColumn>().ToList<DataColumn>())
                {
                    sbD.Append(col.ColumnName);
                    sbD.Append(": ");
                    // The values come from row 0, taken in the same column order by index j.
                    sbD.Append(ds.Tables[0].Rows.Cast<DataRow>().ToList<DataRow>()[0].ItemArray[j]);
                    sbD.Append("    ");
                    j++;
                }
            }

            if (messageType == MessageType.updated)
            {
                msg = L.__("RECORD_UPDATED");
                msg_E = L.GetEN("RECORD_UPDATED");
            }
            else if (messageType == MessageType.ldeleted)
            {
                msg = L.__("RECORD_MARKED_LDELETED");
                msg_E = L.GetEN("RECORD_MARKED_LDELETED");
            }
            else if (messageType == MessageType.deleted)
            {
                msg = L.__("RECORD_DELETED");
                msg_E = L.GetEN("RECORD_DELETED");
            }
            else if (messageType == MessageType.table)
            {
                msg = L.__("RECORD_TO_KEEP");
                msg_E = L.GetEN("RECORD_TO_KEEP");
            }

            // For message types without a branch above, such as info or error, msg is still empty,
            // so Format returns an empty string.
            msg = string.Format(msg, sbD.ToString().Trim());
            msg_E = string.Format(msg_E, sbD.ToString().Trim());

            return true;
        }

        #endregion
    }
}
