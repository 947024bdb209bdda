/*
 * Clones, runs and supports stored data checks: a Validation record holds JavaScript code, and
 * DataCheckSQL rows hold named SQL statements that the script can invoke by function name.
 * GetCloneInfo serializes a check and its SQL rows, and AddDataCheckSQLs inserts those rows again
 * under a new check id. ExecuteRunnable loads a shared script file into a Jurassic engine, binds
 * host functions, runs the check code and reads the outcome from pass or fail calls. Script calls
 * to ExecuteSQL go through the private ExecuteSQL, which fills placeholder tokens before running
 * the statement. GetModelSchema keeps a lock-guarded static cache of model instances used for the
 * script's Model global.
 */
using System;
using Type = System.Type;
using System.Collections.Generic;
using System.Data;
using System.IO;
using File = System.IO.File;
using System.Linq;
using Jurassic;
using Jurassic.Library;
using Newtonsoft.Json;
using bravator.Json;
using bravator.Models;
using GuidHelper;
using Fluke.Calibration.Logger;
using System.Web;
using System.Text;
using System.Web.Hosting;

namespace bravator.Helpers {
	public class DataCheckHelper {

		/// <summary>
		/// Always returns true. When no active, undeleted check matches id, dataCheck is the JSON
		/// of an empty Validation; with no SQL rows, dataCheckSQL is an empty string.
		/// </summary>
		public static bool GetCloneInfo (Guid id, double utcOffset, out string dataCheck, out string dataCheckSQL) {
			Validation dataCheckObj = new Validation();
			List<DataCheckSQL> dataCheckSQLObjects = new List<DataCheckSQL>();

			using (CymeToDataContext ctx = new CymeToDataContext()) {
				IQueryable<Validation> dataChecks = ctx.Validations.Where(d1 => d1.nValidationUID == id && d1.lDeleted == 0 && d1.lActive != 0);
				if (dataChecks.Any()) dataCheckObj = dataChecks.First();

				// A null parent id is compared as GuidNewRecord, so rows without a parent only
				// match when id is GuidNewRecord itself.
				IQueryable<DataCheckSQL> dataCheckSQLs = ctx.DataCheckSQL.Where(d2 => (d2.nDataCheckUID ?? GuidHelper.KnownGuids.GuidNewRecord) == id && d2.lDeleted == 0 && d2.lActive != 0);
				if (dataCheckSQLs.Any()) dataCheckSQLObjects = dataCheckSQLs.ToList();
			} // using emxwebdatacontext ctx

			// Both ids are reset to the new-record marker so the serialized rows describe copies
			// rather than the originals; AddDataCheckSQLs later assigns the real parent.
			foreach (DataCheckSQL item in dataCheckSQLObjects) {
				item.nDataCheckSQLUID = GuidHelper.KnownGuids.GuidNewRecord;
				item.nDataCheckUID = GuidHelper.KnownGuids.GuidNewRecord;
			}

			dataCheck = dataCheckObj.ToFullJSON();

			// append dataCheckSQL into string builder seperated by |
			StringBuilder sbDataCheckSQL = new StringBuilder();
			// A separator goes only between items: three rows give "j0|j1|j2", and one row gives
			// "j0" with no trailing bar.
			for (int i=0; i<dataCheckSQLObjects.Count-1; i++) {
				sbDataCheckSQL.Append(dataCheckSQLObjects[i].ToFullJSON());
				sbDataCheckSQL.Append("|");
			}
			if (dataCheckSQLObjects.Count > 0) sbDataCheckSQL.Append(dataCheckSQLObjects[dataCheckSQLObjects.Count - 1].ToFullJSON());
			dataCheckSQL = sbDataCheckSQL.ToString();

			bool hasChildren = true;
			return hasChildren;
		}

		/// <summary>
		/// Consumes the dataCheckSQL string from GetCloneInfo. Each piece is inserted as a new row
		/// owned by newID, with one audit reason recorded per row; an empty input inserts nothing
		/// and still returns true.
		/// </summary>
		public static bool AddDataCheckSQLs(Guid newID, string dataCheckSQLToClone) {
			// split by |, remove emtpry entries
			string[] splitDataCheckSQLs = dataCheckSQLToClone.Split(new []{'|'}, StringSplitOptions.RemoveEmptyEntries);
			JsonSerializer serializer = new JsonSerializer();
			// The date converter and ignored nulls let dates and omitted fields written by
			// ToFullJSON read back into DataCheckSQL.
			serializer.Converters.Add(new ExtJsonDateConverter());
			serializer.NullValueHandling = NullValueHandling.Ignore;
			foreach (string dc in splitDataCheckSQLs) {
				using (StringReader sReader = new StringReader(dc)) {
					JsonTextReader jsonReader = new JsonTextReader(sReader);
					DataCheckSQL dcSQLJS = new DataCheckSQL();
					dcSQLJS = serializer.Deserialize<DataCheckSQL>(jsonReader);
					dcSQLJS.nDataCheckUID = newID;
					dcSQLJS.nDataCheckSQLUID = GuidHelper.KnownGuids.GuidNewRecord;
					dcSQLJS.Insert();
					AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "DataCheckSQL", "MET/TEAM");
				}
			}
			return true;
		}

		/// <summary>
		/// A default nAlertUID is treated as no alert and becomes the new-record marker. Throws
		/// before running anything when the check is missing or its cFormName is not "runnable" in
		/// any letter case; otherwise runs the stored cCode and returns whether the script ended on
		/// pass.
		/// </summary>
		public static bool ExecuteRunnable(Guid nValidationUID, string modelName = null, Guid nAlertUID = new Guid()) {
			if (nAlertUID == new Guid()) nAlertUID = GuidHelper.KnownGuids.GuidNewRecord;

			string model = "{}";
			MetTrackModel m = (MetTrackModel)DataCheckHelper.GetModelSchema(modelName);
			if (m != null) model = m.ToFullJSON();
			bool validDataCheck = true;
			string errMessage = String.Empty;
			Validation dc = Validation.Retrieve(nValidationUID);
			if (dc == null) { throw MTLogger.LogAndThrow("Invalid data check uid specified. Cannot execute data check.", null); }
			if (dc.cFormName.ToLower() != "runnable") {throw MTLogger.LogAndThrow(L.__("THIS_DATA_CHECK_CANNOT_BE_RUN_FROM_CODE_IT_IS_NOT_SET_AS"), null); }
			return ExecuteRunnable(nValidationUID, dc.cCode, ref errMessage, ref validDataCheck, model, nAlertUID);
		}

		// Used for validation of client side check
		public static string IsValid(Guid nValidationUID, string code, string modelName = null) {
			string model = "{}";
			MetTrackModel m = (MetTrackModel)DataCheckHelper.GetModelSchema(modelName);
			if (m != null) model = m.ToFullJSON();
			bool validDataCheck = false;
			string errMessage = String.Empty;
			var response = ExecuteRunnable(nValidationUID, code, ref errMessage, ref validDataCheck, model, GuidHelper.KnownGuids.GuidNewRecord, true);
			return (validDataCheck ? "-1" : "0") + "|" + errMessage;
		}

		/// <summary>
		/// Returns true only when the last outcome call was pass; validDataCheck reports whether
		/// any pass or fail call happened. An exception anywhere in the script clears both, so a
		/// check that threw after calling pass still returns false.
		/// </summary>
		public static bool ExecuteRunnable(Guid nValidationUID, string code, ref string errMessage, ref bool validDataCheck, string model = "{}", Guid nAlertUID = new Guid(), bool isValidationOnly = false) {
			using (CymeToDataContext ctx = new CymeToDataContext()) {
				if (nAlertUID == new Guid()) nAlertUID = GuidHelper.KnownGuids.GuidNewRecord;

				bool success = false;
				bool isValid = false;

				ScriptEngine engine = new ScriptEngine() { CompatibilityMode = CompatibilityMode.Latest };
				engine.ExecuteFile(HttpContext.Current.Request.MapPath("~/Scripts/CymeTo.DataCheck.js"));
				// The model JSON is passed as a string wrapped in brackets, not as a parsed
				// object.
				engine.Global["Model"] = "[" + model + "]";
				engine.Global["DataCheck"] = engine.Global;
				engine.Global["recordID"] = GuidHelper.KnownGuids.GuidNewRecord;
				engine.Global["appVersion"] = Helper.AppVersion.Replace(".", ",") ?? ""; // e.g. 2.0.0042 to 2,0,0042

				// These client-side functions have no server meaning, so they are bound to
				// do-nothing stubs and check code that calls them runs unchanged.
				var noAction1 = new HashSet<string>(new[] { "updateModel", "executeDataCheck", "alert", "Alert", "Confirm", "AddValidation", "SetValue", "Prompt", "Execute", "SetExValue",
					"IsExEnabled", "RemoveUTCOffset", "GetValue", "IsCustomerPortal", "IsMetteam", "IsMetteamMobile", "ToolAssignmentMode" });
				foreach (var s in noAction1) engine.SetGlobalFunction(s, (Action<string>)(x => { }));

				// pass and fail both mark the run as decided and differ only in success; a later
				// call overwrites an earlier one.
				engine.SetGlobalFunction("pass", (Action<string>)(x => {
					success = true;
					isValid = true;
				}));
				engine.SetGlobalFunction("fail", (Action<string>)(x => {
					success = false;
					isValid = true;
				}));
				// The callback arrives as JavaScript source text. It is evaluated into fnCallback
				// and called with the result as a JSON literal, so it runs synchronously inside
				// the ExecuteSQL call.
				engine.SetGlobalFunction("ExecuteSQL", (Action<string, string>)((cFunctionName, callback) => {
					var result = ExecuteSQL(nValidationUID, cFunctionName, GuidHelper.KnownGuids.GuidNewRecord, nAlertUID).ToJSON();
					engine.Execute("var fnCallback = " + callback + ";");
					engine.Execute("fnCallback(" + (result ?? "{}") + ")");
				}));
				// parameters is one bar-separated string that ExecuteSQL splits into strParam01
				// onward.
				engine.SetGlobalFunction("ExecuteSQLParams", (Action<string, string, string>)((cFunctionName, parameters, callback) => {
					var result = ExecuteSQLParams(nValidationUID, cFunctionName, GuidHelper.KnownGuids.GuidNewRecord, parameters, nAlertUID).ToJSON();
					engine.Execute("var fnCallback = " + callback + ";");
					engine.Execute("fnCallback(" + (result ?? "{}") + ")");
				}));
				engine.SetGlobalFunction("Debug", (Action<string, object>)((message, obj) => {
					DataCheckHelper.Debug(message, obj);
				}));

				// Uses the first result column as contact ids and rewrites the alert's active
				// recipients to match. Nothing changes for a new alert or when no table comes
				// back, but the callback is still called, with no arguments.
				engine.SetGlobalFunction("UpdateRecipients", (Action<string, string>)((cFunctionName, callback) => {

					var table = ExecuteSQL(nValidationUID, cFunctionName, GuidHelper.KnownGuids.GuidNewRecord, nAlertUID) as DataTable;
					if (table != null) {
						List<Guid> cIds = new List<Guid>();
						if (table.Rows != null) {
							for (int i = 0; i < table.Rows.Count; i++) {
								DataRow row = table.Rows[i];
								if (row != null && row.ItemArray[0] != null) {
									// Rows whose first column is not a Guid are skipped.
									Guid? guid = row.ItemArray[0] as Guid?;
									if (guid.HasValue) cIds.Add(guid.Value);
								}
							}
						}

						if (GuidHandler.IsExistingRecord(nAlertUID)) {
							// replace all existing recipients with the new ones
							int iNewMailto = 0;
							// update old first
							var mailTo = ctx.AlertRecipients.Where(ar => ar.nAlertUID == nAlertUID && ar.lActive != 0 && ar.lDeleted == 0).ToList();
							for (int i = 0; i < mailTo.Count; i++) {
								if (iNewMailto++ < cIds.Count) {
									mailTo[i].nContactUID = cIds[i];
									mailTo[i].Update(ctx);
								} else mailTo[i].Delete(ctx);
							}
							// then add new if there are more now
							if (iNewMailto < cIds.Count) {
								// Starts at mailTo.Count because each existing row already took
								// one id.
								for (int i = mailTo.Count; i < cIds.Count; i++) {
									var ar = new AlertRecipient() { nAlertUID = nAlertUID, nContactUID = cIds[i], cEmailType = "TO" };
									ar.Insert(ctx);
								}
							}
						}
					}
					engine.Execute("var fnCallback = " + callback + ";");
					engine.Execute("fnCallback()");
				}));

				// These are bound after noAction1, so GetValue, which is in both sets, ends up
				// echoing its input as a string rather than doing nothing. Null becomes an empty
				// string, and the second argument is ignored.
				var noAction2 = new List<string>(new[] { "SafeNull", "GetName", "GetExName", "GetValue", "GetExValue" });
				foreach (var s in noAction2) engine.SetGlobalFunction(s, (BasicAction)((input, foolish) => (input ?? string.Empty).ToString()));

				try {
					// Stubs a jQuery-style $ with no-op trim and ajax so check code written for
					// the browser does not fail on them.
					engine.Execute("var $ = { trim: function() { }, ajax: function() { } };");
					engine.Execute(code);
				} catch (Exception ex) {
					errMessage = ex.Message;
					DataCheckHelper.Debug("Data Check Validation Exception: " + errMessage, null);
					// Every failure goes to the debug file; only validation runs also write the
					// exception to the main log.
					if (isValidationOnly) MTLogger.Log(ex);
					success = false;
					isValid = false;
				}

				validDataCheck = isValid;
				return success;
			} // using emxwebdatacontext ctx
		}

		/// <summary>
		/// Keyed by normalized table name and shared by all callers for the life of the process;
		/// GetModelSchema reads and writes it under SchemaLock.
		/// </summary>
		public static Dictionary<string, object> CachedSchema = new Dictionary<string, object>();
		private static readonly object SchemaLock = new object();

		/// <summary>
		/// Passes no parameters, so any strParam tokens stay in the statement as written.
		/// </summary>
		public static object ExecuteSQL(Guid nValidationUID, string functionName, Guid nRecordUID, Guid nAlertUID = new Guid()) {
			return ExecuteSQL(nValidationUID, functionName, nRecordUID, null, nAlertUID);
		}

		public static object ExecuteSQLParams(Guid nValidationUID, string functionName, Guid nRecordUID, string parameters = null, Guid nAlertUID = new Guid()) {
			return ExecuteSQL(nValidationUID, functionName, nRecordUID, parameters, nAlertUID);
		}

		/// <summary>
		/// Appends one line to a per-day file under ~/Logs named with the date as yyyyMMdd. The
		/// line holds a millisecond timestamp, two tabs, the message, then a tab and the JSON of
		/// obj; values that print as "undefined" or "null", as script values may, are left out.
		/// </summary>
		public static void Debug(string message, object obj) {
			string cLogFile = String.Format("DataCheckDebug_{0:yyyyMMdd}.log", DateTime.Now);
			string logFilePath = Path.Combine(HostingEnvironment.MapPath(@"~/Logs/"), cLogFile);
			String timePoint = String.Format("{0:yyyy-MM-dd HH:mm:ss fff}\t\t{1}", DateTime.Now, message);
			if (obj != null && obj.ToString() != "undefined" && obj.ToString() != "null")
				timePoint = timePoint + "\t" + JsonConvert.SerializeObject(obj);
			timePoint = timePoint + Environment.NewLine;
			File.AppendAllText(logFilePath, timePoint, Encoding.UTF8);
		}

		/// <summary>
		/// Returns the first result table, or null when no statement matches, no table comes back,
		/// or execution fails.
		/// </summary>
		static object ExecuteSQL(Guid nValidationUID, string functionName, Guid nRecordUID, string parameters = null, Guid nAlertUID = new Guid()) {
			using (CymeToDataContext ctx = new CymeToDataContext()) {
				if (nAlertUID == new Guid()) nAlertUID = GuidHelper.KnownGuids.GuidNewRecord;

				if (functionName == null) return null;
				// Takes the first active, undeleted statement with this function name under this
				// check; a null parent id is compared as GuidNewRecord.
				DataCheckSQL updateSQL = ctx.DataCheckSQL.Where(w => (w.cFunctionName ?? string.Empty) == (functionName ?? string.Empty) && (w.nDataCheckUID ?? GuidHelper.KnownGuids.GuidNewRecord) == nValidationUID && w.lActive != 0 && w.lDeleted == 0).FirstOrDefault();

				if (updateSQL == null) { return null; }

				// Each token becomes its value in single quotes. strAuditLogInfo expands to an
				// assignment list setting update time, user and facility.
				updateSQL.mSQL = updateSQL.mSQL.Replace("strUID", String.Format("'{0}'", nRecordUID));
				updateSQL.mSQL = updateSQL.mSQL.Replace("strAlertUID", String.Format("'{0}'", nAlertUID));
				updateSQL.mSQL = updateSQL.mSQL.Replace("strUserUID", String.Format("'{0}'", NorbetraUser.CurrentUser.nUserUID));
				updateSQL.mSQL = updateSQL.mSQL.Replace("strActiveFacilityUID", String.Format("'{0}'", NorbetraUser.CurrentUser.ActiveFacility));
				updateSQL.mSQL = updateSQL.mSQL.Replace("strAuditLogInfo", String.Format("tUpdateTime = GETUTCDATE(), nUpdateUserUID = '{0}', nUpdateFacilityUID = '{1}'", NorbetraUser.CurrentUser.nUserUID, NorbetraUser.CurrentUser.ActiveFacility));

				// Replace each of the parameters supplied in the call to a data check script (if any were supplied)
				if (parameters != null) {
					var parameterList = parameters.Split('|');
					// Only the first ten values are used, mapped to two-digit tokens: "a|'x|" sets
					// strParam01 to a, strParam02 to ''x and strParam03 to the literal NULL.
					// Values are not wrapped in quotes here, so the stored statement supplies any
					// quotes.
					for (int i = 0; i < Math.Min(10, parameterList.Length); i++) // EXTREME PRECAUTION
					{
						var paramNum = (i + 1).ToString("D2");
						updateSQL.mSQL = updateSQL.mSQL.Replace("strParam" + paramNum, String.IsNullOrEmpty(parameterList[i]) ? "NULL" : FormatParam(parameterList[i]));
					}
				}
				try {
					DataSet dataSet = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, updateSQL.mSQL);

					// For UPDATE statements the table name is the second word with any schema
					// prefix cut after the last dot, e.g. "UPDATE dbo.Alert SET ..." records an
					// audit reason for "Alert".
					if (updateSQL.mSQL.Trim().StartsWith("UPDATE", StringComparison.CurrentCultureIgnoreCase)) {
						var parts = updateSQL.mSQL.Replace("\r", " ").Replace("\n", " ").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
						if (parts.Length > 1) {
							var table = parts[1].LastIndexOf(".");
							string updatedTableName = table > -1 ? parts[1].Substring(table + 1).Trim() : parts[1].Trim();
							bravator.Models.AuditModel.UpdateReason("null", bravator.Models.NorbetraUser.CurrentUser.nUserUID, updatedTableName, "MET/TEAM");
						}
					}

					if (dataSet.Tables.Count == 0) {
						return null;
					} else {
						return dataSet.Tables[0];
					}
				} catch {
					// If the dataset call throws, the statement is run again as a non-query and
					// null is returned; a second failure is only logged.
					try {
						SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, updateSQL.mSQL);
						return null;
					} catch (Exception ex) {
						MTLogger.Log(ex);
					}
				}

				return null;
			} // using emxwebdatacontext ctx
		}

		/// <summary>
		/// Returns the cached instance for a normalized table name, or builds one by reflection
		/// from the bravator.Models type name that Helper.GetModel gives. A failure there yields
		/// null and nothing is cached. Two callers that both miss the cache may each build an
		/// instance, and the last write stays.
		/// </summary>
		public static object GetModelSchema(string table) {
			if (table == null) return null;
			table = ValidationHelper.FixTableName(table);

			lock (SchemaLock) {
				if (CachedSchema == null)
					CachedSchema = new Dictionary<string, object>();
				if (CachedSchema.ContainsKey(table))
					return CachedSchema[table];
			}

			MetTrackModel ret = null;
			try {
				Type type = Type.GetType("bravator.Models." + Helper.GetModel(table), false);
				ret = Activator.CreateInstance(type) as MetTrackModel;
				lock (SchemaLock) CachedSchema[table] = ret;
			} catch {
			}
			return ret;
		}

		/// <summary>
		/// Accepts only an integer in its plain form: "42" passes, while "042", "+42" or " 42"
		/// parse but do not format back to the same text, so they return null. Returns the column
		/// names of that object id, sorted by name.
		/// </summary>
		public static List<String> GetTableColumns (string tableId) {
			int iParse;
			if (int.TryParse(tableId, out iParse)) {
				if (tableId != string.Format("{0}", iParse))
					return null;
			} else {
				return null;
			} 
			DataSet datalist = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, "SELECT [name] FROM [dbo].[syscolumns] WHERE [id] = " + tableId + " ORDER BY 1");
			if (datalist.Tables.Count == 0) return null;
			else {
				List<String> lstCols = new List<String>();
				foreach (DataRow dr in datalist.Tables[0].Rows) lstCols.Add(dr.ItemArray[0].ToString());
				return lstCols;
			}
		}

		// Helper method to format SQL parameters
		private static string FormatParam(string paramValue) {
			// For example O'Brien becomes O''Brien, while O''Brien stays as it is instead of
			// becoming O''''Brien.
			string ret = paramValue.Replace("''", "‼"); // replace 2 consecutive quotes with a placeholder (assume they were already formatted for SQL)
			ret = ret.Replace("'", "''"); // replace any single quotes with 2 consecutive quotes for SQL
			ret = ret.Replace("‼", "''"); // replace the placeholder with 2 consecutive quotes
			return ret;
		}
	}
}
