/*
 * Serves audit-history endpoints for a web client: it turns stored old and new values into display
 * text, exports a record's change history as a tab-separated download, opens the history view for
 * a table and record, and reports audit settings. ResolveUIDS and DoPrint both read audit rows
 * with parameterized SQL. Both rewrite values in columns whose names start with "n" through
 * db.udf_GET_AuditDisplay and values in "t" columns as dates. Both pass column IDs to
 * UpdateDeletedInfo, which for listed IDs swaps a value for the base record's display text.
 * ViewLog builds the "Name=GUID" row key string that AuditModel carries, and AddInParameters
 * supplies the placeholders for DoPrint's SQL IN lists.
 */
using System;
using Type = System.Type;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;

namespace bravator.Controllers
{
    [Table(Name = "Auditings")]
    public class AuditingController : ControllerBase
    {
        /// <summary>
        /// JSON shape returned by ResolveUIDS, with one entry per AuditHistory row after display
        /// conversion; the column name is read from the database but is not carried here.
        /// </summary>
        private class AuditRowItem
        {
            public int ColumnID { get; set; }
            public string OldValue { get; set; }
            public string NewValue { get; set; }
        }

        /// <summary>
        /// Invalid input, meaning a log ID that is not a GUID, or a row key whose value is not a
        /// GUID or whose name does not end in "UID", returns an empty JSON array. An exception
        /// outside the per-row handler makes the method return null instead of JSON.
        /// </summary>
        public JsonResult ResolveUIDS(List<string> AuditLogIDs, List<string> RowKeys, string BaseTable, Guid BaseUID)
        {
            using (var db = new CymeToDataContext())
            {
                var result = new List<AuditRowItem>();

                try
                {
                    // Duplicates are removed so each value gets exactly one SQL parameter; these
                    // are deferred sequences, which are materialized once at the ToList calls
                    // below.
                    var logIds = AuditLogIDs.Distinct();
                    var keyUids = RowKeys.Distinct();

                    // Ensure we are receiving proper GUIDs and proper structure
                    if (logIds.Any(x => { Guid t; return !Guid.TryParse(x, out t); }))
                        return Json(result);

                    // Each row key is split on '=', e.g. "nOrderUID=<guid>" gives ["nOrderUID",
                    // "<guid>"]; a key without '=' gives one element, so indexing [1] below throws
                    // and the outer catch returns null.
                    var keys = keyUids.Select(x => x.Split('='));

                    if (keys.Any(x => { Guid t; return !Guid.TryParse(x[1], out t); }))
                        return Json(result);

                    // Only names ending in "UID" (any case) pass, so every accepted key names a
                    // GUID key column.
                    if (keys.Any(x => !x[0].EndsWith("UID", StringComparison.InvariantCultureIgnoreCase)))
                        return Json(result);

                    var logIdList = logIds.ToList();
                    var keyUidList = keyUids.ToList();

                    // Numbered placeholders keep all values out of the SQL text; for two log IDs
                    // and one key the filter reads "IN (@logId0,@logId1) AND RowKey IN
                    // (@rowKey0)". The whole "Name=GUID" string, not just the GUID, is compared
                    // with RowKey.
                    var query = "SELECT ColumnName, OldValue, NewValue, ColumnID FROM AuditHistory WHERE AuditLogID IN (" + String.Join(",", logIdList.Select((x, index) => "@logId" + index)) + ") AND RowKey IN (" + String.Join(",", keyUidList.Select((x, index) => "@rowKey" + index)) + ")";
                    using (var connection = new Microsoft.Data.SqlClient.SqlConnection(SqlHelper.ConnectionString))
                    {
                        connection.Open();
                        using (var command = new Microsoft.Data.SqlClient.SqlCommand(query, connection))
                        {
                            // Parameter names must line up with the placeholders built above, so
                            // both loops walk the same materialized lists by index.
                            for (var i = 0; i < logIdList.Count; i++)
                                command.Parameters.AddWithValue("@logId" + i, logIdList[i]);
                            for (var i = 0; i < keyUidList.Count; i++)
                                command.Parameters.AddWithValue("@rowKey" + i, keyUidList[i]);

                            using (var dr = command.ExecuteReader())
                                while (dr.Read())
                                {
                                    try
                                    {
                                        // Using "as string" turns DBNull or any non-string value
                                        // into null, which the branches below treat as blank or
                                        // unparseable.
                                        var columnName = dr.GetValue(0) as string;
                                        string valOld = dr.GetValue(1) as string;
                                        string valNew = dr.GetValue(2) as string;
                                        var columnID = dr.GetInt32(3);

                                        // Columns whose name starts with "n" hold GUIDs: a blank
                                        // value becomes empty, a parseable GUID becomes its
                                        // display text from udf_GET_AuditDisplay, and anything
                                        // else is kept as stored.
                                        if ((columnName ?? String.Empty).StartsWith("n")) // UID Column
                                        {
                                            Guid parsedUid;
                                            valOld = String.IsNullOrWhiteSpace(valOld) ? String.Empty : Guid.TryParse(valOld, out parsedUid) ? db.udf_GET_AuditDisplay(parsedUid) : valOld;
                                            valNew = String.IsNullOrWhiteSpace(valNew) ? String.Empty : Guid.TryParse(valNew, out parsedUid) ? db.udf_GET_AuditDisplay(parsedUid) : valNew;
                                        }
                                        else if ((columnName ?? String.Empty).StartsWith("t") || columnID == 295)
                                        {
                                            // Reached for columns starting with "t" or with column
                                            // ID 295. A value that parses as a date becomes
                                            // "date/" followed by the truncated result of
                                            // Helper.GetJavaScriptTicks, left-padded with zeros to
                                            // 14 characters, so a 13-digit number gains one
                                            // leading zero. Values that do not parse stay as they
                                            // were.
                                            try
                                            {
                                                DateTime dt;
                                                if (DateTime.TryParse(valOld, out dt))
                                                {
                                                    valOld = Math.Truncate(Helper.GetJavaScriptTicks(dt)).ToString();
                                                    valOld = "date/" + valOld.ToString().PadLeft(14, '0');
                                                }
                                                if (DateTime.TryParse(valNew, out dt))
                                                {
                                                    valNew = Math.Truncate(Helper.GetJavaScriptTicks(dt)).ToString();
                                                    valNew = "date/" + valNew.ToString().PadLeft(14, '0');
                                                }
                                            }
                                            catch (Exception e)
                                            { }
                                        }

                                        // Rows are added in reader order, and any exception while
                                        // reading a row drops only that row.
                                        result.Add(new AuditRowItem
                                        {
                                            NewValue = valNew,
                                            OldValue = valOld,
                                            ColumnID = columnID
                                        });
                                    }
                                    catch (Exception e)
                                    { }
                                }
                        }
                    }

                        // Append deleted item if we are expanding a single item
                        if (result.Count == 1)
                    {
                        var deletedInfo = string.Empty;
                        // With exactly one row, its NewValue becomes BaseUID's display text only
                        // when UpdateDeletedInfo recognizes the column ID; otherwise the value is
                        // left unchanged.
                        if (UpdateDeletedInfo(db, BaseUID, result[0].ColumnID, ref deletedInfo))
                            result[0].NewValue = deletedInfo;
                    }
                    return Json(result);
                }
                catch
				{
                return null;
				}
            }
        }

        [HttpPost, AllowedModes(ModuleType.ALL), ValidateAntiForgeryToken()]
        public  JsonResult ValidatePassword(string password, Guid? nUserUID = null)
        {
            // The password is only checked when it is non-blank and the target is the current user
            // (no UID given, or the current user's UID) or the caller is an administrator; every
            // other case returns the localized failure message.
            if (!String.IsNullOrWhiteSpace(password) && (nUserUID == null || nUserUID == NorbetraUser.CurrentUser.nUserUID || NorbetraUser.CurrentUser.IsAdministrator))
            {
                var authController = new AuthenticationController();
                var user = bravator.Models.User.Retrieve(nUserUID ?? NorbetraUser.CurrentUser.nUserUID);
                // The submitted value is decrypted, hashed together with the target user's UID and
                // compared to the stored cPassword; a user that cannot be retrieved also fails.
                if (user != null && bravator.Models.User.HashPassword(authController.DecryptPassword(password), user.nUserUID) == user.cPassword)
                    return Json(new SimpleAjaxResult(true, String.Empty));
            }
				return Json(new SimpleAjaxResult(false, L.__("NOT_VALIDATE_PASSWORD_MSG")));
		  }

        [HttpPost, AllowedModes(ModuleType.METTeam), ValidateAntiForgeryToken()]
        public JsonResult RebuildAuditCache()
        {
            try
            {
                // Limited to METTeam mode; a failure is reported with the exception's message
                // instead of being thrown.
                AuditHelper.UpdateAuditDisplayCache();
                return Json(new SimpleAjaxResult(true, String.Empty));
            }
            catch (Exception e)
            {
                return Json(new SimpleAjaxResult(false, e.Message));
            }
        }

        /// <summary>
        /// Writes a tab-separated history file straight to the response: a header of localized
        /// labels, then one line per changed column, ordered by table name and newest log entry
        /// first. It returns null because the response body has already been written and ended.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult DoPrint(string table, string rowkey, string timeZoneId)
        {
            using (var db = new CymeToDataContext())
            {
                var a = new AuditModel
                {
                    Table = table,
                    RowKey = rowkey
                };

                // Maps each table name to its row key string and is used below to load the current
                // record for each log entry's table.
                var tablesAndRowKeys = a.TablesAndRowKeys();

                var sb = new StringBuilder();

                string[] lblVariables = { "Date", "User", "TableName", "Column", "OldValue", "NewValue", "Reason" };

                foreach (var lbl in lblVariables)
                    sb.Append(L.__(lbl) + "\t");
                sb.Append(Environment.NewLine);

                //convert time to local time
                
                var timeZone = TimeZoneInfo.Utc; 
                // A null or unknown timeZoneId makes FindSystemTimeZoneById throw; the error is
                // logged and UTC stays in use.
                try
                {
                    timeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
                }
                catch (Exception e)
                {
                    LogError(e);
                }


                // Both IN lists share one parameter list; AddInParameters numbers names by the
                // list's current count, so table and rowKey placeholders never collide.
                var sqlParameters = new List<Microsoft.Data.SqlClient.SqlParameter>();
                var tableParams = AddInParameters(sqlParameters, "table", a.Tables);
                var rowKeyParams = AddInParameters(sqlParameters, "rowKey", a.RowKeys);
                // DISTINCT collapses the duplicates produced when the AuditHistory2 join matches
                // several rows for the same log entry.
                var sql = "SELECT DISTINCT al.PostedDateTime AS [Date], u.cFirstName + ' ' + u.cLastName AS [ChangeUser], at.TableName AS [TableName], al.Reason AS [Reason], al.AuditLogID AS [AuditLogID] FROM AuditLog al INNER JOIN AuditTables at ON al.TableID = at.TableID INNER JOIN Users u ON u.nUserUID = al.nUpdateUserUID INNER JOIN AuditHistory2 h2 ON h2.AuditLogID = al.AuditLogID  WHERE at.TableName IN (" + tableParams + ") AND h2.RowKey IN (" + rowKeyParams + ") ORDER BY at.TableName, al.PostedDateTime DESC";
                var ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, sql, sqlParameters.ToArray());
                foreach (DataRow row in ds.Tables[0].Rows)
                {

                    //logDate
                    var logDate = row["Date"].ToString();
                    DateTime dt;
                    // A parsed date is shifted by the negated base offset from Licensing, chosen
                    // by whether the date falls in daylight saving time in the selected zone; an
                    // offset of 300 moves it 300 minutes earlier. Unparseable dates are printed as
                    // stored.
                    if (DateTime.TryParse(logDate.ToString(), out dt))
                    {
                        var offsetMins = Licensing.GetCurrentUserBaseOffsetMins(timeZone.IsDaylightSavingTime(dt)) * (-1);
                        dt = dt.AddMinutes(offsetMins);
                        logDate = dt.ToString(LocaleHelper.GetUserLocale());
                    }

                    var logUser = row["ChangeUser"].ToString();
                    var tableName = row["TableName"].ToString();
                    var reason = row["Reason"].ToString();
                    var auditLogId = row["AuditLogID"].ToString();

                    // Runs one detail query per log entry returned by the outer query.
                    var sql1 = "SELECT ac.ColumnName AS [Column], al.ColumnID AS [ColumnID], al.OldValue AS [OldValue], al.NewValue AS [NewValue] FROM AuditLogDetail al INNER JOIN AuditColumns ac ON al.ColumnID = ac.ColumnID  WHERE ( AuditLogID=@cAuditLogUID )";
                    var ds1 = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, sql1, new Microsoft.Data.SqlClient.SqlParameter("@cAuditLogUID", auditLogId));

                    //fill from the TableName
                    var model = Helper.GetModel(tableName);
                    object obj = null;
                    Type modelType = null;

                    Guid uid = new Guid();
                    // The current record is loaded only when this table's row key contains '=' and
                    // its second part is a GUID. Otherwise uid stays Guid.Empty and modelType
                    // stays null, which disables the lDeleted branch and the UID branch below.
                    if (tablesAndRowKeys.ContainsKey(tableName))
                    {
                        if (tablesAndRowKeys[tableName].Contains('='))
                        {
                            if (Guid.TryParse(tablesAndRowKeys[tableName].Split('=')[1], out uid))
                            {
                                obj = CymeToDataContext.Retrieve(model, uid);
                                if (obj != null) modelType = obj.GetType();
                            }
                        }
                    }

                    foreach (DataRow innerRow in ds1.Tables[0].Rows)
                    {
                        var column = innerRow["Column"].ToString();
                        var oldVal = innerRow["OldValue"].ToString();
                        var newVal = innerRow["NewValue"].ToString();
                        var columnId = int.Parse(innerRow["ColumnID"].ToString());

                        // GUIDs are resolved only for n...UID columns and only when the record was
                        // retrieved; Guid.Parse throws on a non-blank value that is not a GUID.
                        if (column.StartsWith("n") && column.EndsWith("UID") && modelType != null)
                        {
                            oldVal = String.IsNullOrWhiteSpace(oldVal) ? String.Empty : db.udf_GET_AuditDisplay(Guid.Parse(oldVal));
                            newVal = String.IsNullOrWhiteSpace(newVal) ? String.Empty : db.udf_GET_AuditDisplay(Guid.Parse(newVal));

                        }
                        else if (column.StartsWith("t"))
                        {
                            // Same offset shift and locale formatting as the log date above,
                            // applied separately to the old and new values.
                            if (DateTime.TryParse(oldVal.ToString(), out dt))
                            {
                                var offsetMins = Licensing.GetCurrentUserBaseOffsetMins(timeZone.IsDaylightSavingTime(dt)) * (-1);
                                dt = dt.AddMinutes(offsetMins);
                                oldVal = dt.ToString(LocaleHelper.GetUserLocale());
                            }
                            if (DateTime.TryParse(newVal.ToString(), out dt))
                            {
                                var offsetMins = Licensing.GetCurrentUserBaseOffsetMins(timeZone.IsDaylightSavingTime(dt)) * (-1);
                                dt = dt.AddMinutes(offsetMins);
                                newVal = dt.ToString(LocaleHelper.GetUserLocale());
                            }
                        }
                        else if (column == "lDeleted" && uid != default(Guid) && oldVal == "0" && newVal != "0")
                        {
                            // When lDeleted changes from "0" to any other value and the record UID
                            // is known, the new value becomes the record's display text if
                            // UpdateDeletedInfo lists this column ID.
                            var deletedInfo = String.Empty;
                            if (UpdateDeletedInfo(db, uid, columnId, ref deletedInfo))
                                newVal = deletedInfo;
                        }
                        // Every field, including the last, is followed by a tab, matching the
                        // header row, which also ends each label with a tab.
                        sb.Append(logDate);
                        sb.Append("\t");
                        sb.Append(logUser);
                        sb.Append("\t");
                        sb.Append(tableName);
                        sb.Append("\t");
                        sb.Append(column);
                        sb.Append("\t");
                        sb.Append(oldVal);
                        sb.Append("\t");
                        sb.Append(newVal);
                        sb.Append("\t");
                        sb.Append(reason);
                        sb.AppendLine("\t");
                    }
                }

                //prepare the bytes
                var toByte = Encoding.Unicode.GetBytes(sb.ToString());

                //Append a unicode standard BOM at beginning of the file
                var bom = new byte[] { 0xFF, 0xFE };

                //Construct the new byte array will all the data
                var all = new byte[toByte.Length + bom.Length];
                // The BOM is copied first and the text after it, so the Content-Length below
                // counts both.
                Buffer.BlockCopy(bom, 0, all, 0, bom.Length);
                Buffer.BlockCopy(toByte, 0, all, bom.Length, toByte.Length);


                // The file name uses the server's local date without zero padding, so single-digit
                // months and days appear as one digit.
                string fileName = String.Format("History Log [{0}] {1}-{2}-{3}.csv", table, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                Response.ContentType = "application/csv";
                Response.AddHeader("Content-Length", all.Length.ToString());
                Response.AddHeader("Content-Disposition", "attachment; filename=\"" + fileName + "\"");
                Response.BinaryWrite(all);
                Response.End();
                return null;
            }
        }
        [HttpPost, ValidateAntiForgeryToken()]
        public JsonResult DoUpdateReason(string reason, string tableName)
        {
            try
            {
                // The reason is recorded for the current user and table with the fixed source
                // "MET/TEAM"; any exception comes back as a failed result carrying its message.
                AuditModel.UpdateReason(reason, NorbetraUser.CurrentUser.nUserUID, tableName, "MET/TEAM");
                return Json(new SimpleAjaxResult(true, String.Empty));
            }
            catch (Exception ex)
            {
                return Json(new SimpleAjaxResult(false, ex.Message));
            }
        }

        public ActionResult ViewLog(string table, Guid uid, string screen = null, string control = null)
        {
            var rowKey = String.Empty;
            // For SecurityGroupFieldLinks the uid argument is not used. The row key lists every
            // field link tied to UCIData entries matching screen and control, e.g.
            // "nSecurityGroupFieldLinkUID=AB…,nSecurityGroupFieldLinkUID=CD…", and any exception
            // leaves it empty.
            if (table == "SecurityGroupFieldLinks")
            {
                using (var db = new CymeToDataContext())
                {
                    try
                    {
                        var ucis = db.UCIData.Where(d => d.cModel == screen && d.cField == control).ToList();
                        var keys = new List<string>();
                        for (var i = 0; i < ucis.Count; i++)
                        {
                            // Issues one query per matching UCIData entry; each link's GUID is
                            // uppercased before being added.
                            var sfls = db.SecurityGroupFieldLinks.Where(f => f.nUCIDataUID == ucis[i].nUCIDataUID)
                                .ToList();
                            foreach (var sfl in sfls)
                                keys.Add("nSecurityGroupFieldLinkUID=" + String.Format("{0}", sfl.nSecurityGroupFieldLinkUID).ToUpper());
                        }
                        rowKey = string.Join(",", keys);
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                try
                {
                    // For other tables the key pairs the record's PrimaryKeyName with the uid. If
                    // the record is missing or is not a MetTrackModel, the resulting exception is
                    // caught and rowKey stays empty.
                    var model = Helper.GetModel(table);
                    var metTrackModel = CymeToDataContext.Retrieve(model, uid) as MetTrackModel;
                    rowKey = metTrackModel.PrimaryKeyName + "=" + Helper.ToEnString(uid); // X = Y
                }
                catch
                {
                    
                }
            }
            // The view always receives a model, even when rowKey is empty.
            var vm = new AuditModel
            {
                Table = table,
                RowKey = rowKey
            };
            return View(vm);
        }
        [HttpPost, ValidateAntiForgeryToken()]
        public JsonResult AuditingEnabled()
        {
            using (var db = new CymeToDataContext())
            {
                // The setting is returned in the success flag of SimpleAjaxResult, with an empty
                // message.
                var enabled = AuditHelper.AuditingEnabled(db);
                return Json(new SimpleAjaxResult(enabled, string.Empty));
            }
        }

        [HttpPost, ValidateAntiForgeryToken()]
        public JsonResult ChangeTrackingEnabled()
        {
            using (var db = new CymeToDataContext())
            {
                // Same reply shape as AuditingEnabled, reporting whether change tracking is on.
                var enabled = AuditHelper.ChangeTrackingEnabled(db);
                return Json(new SimpleAjaxResult(enabled, string.Empty));
            }
        }

        private static string AddInParameters(List<Microsoft.Data.SqlClient.SqlParameter> parameters, string prefix, IEnumerable<string> values)
        {
            var names = new List<string>();
            foreach (var value in values ?? Enumerable.Empty<string>())
            {
                var name = "@" + prefix + parameters.Count;
                parameters.Add(new Microsoft.Data.SqlClient.SqlParameter(name, (object)value ?? String.Empty));
                names.Add(name);
            }
            // A null or empty input still adds one empty-string parameter, so the IN list is never
            // empty and matches only empty values.
            if (names.Count == 0)
            {
                var name = "@" + prefix + parameters.Count;
                parameters.Add(new Microsoft.Data.SqlClient.SqlParameter(name, String.Empty));
                names.Add(name);
            }
            return String.Join(",", names);
        }

        private bool UpdateDeletedInfo(bravator.Models.CymeToDataContext db, Guid recordId, int columnID, ref string newValue)
        {
            var found = false;

            // For the listed column IDs, newValue becomes recordId's display text and the method
            // returns true; for any other ID, newValue is left untouched and the method returns
            // false.
            switch (columnID)
            {
                case 300:
                case 330:
                case 505:
                case 885:
                case 2139:
                case 2996:
                case 3015:
                case 3041:
                case 3084:
                case 3122:
                case 3162:
                    newValue = db.udf_GET_AuditDisplay(recordId);
                    found = true;
                    break;
            }
            return found;
        }
    }
}
