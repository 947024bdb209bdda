/*
 * Serves the data cleanup tool's pages and AJAX calls: choosing which table columns the tool
 * shows, rendering the nested duplicate and record-selection grids, and starting reduce, delete
 * and duplicate jobs on background tasks. Each job gets the user, culture and application state
 * captured on the request thread. Progress comes back through a shared application entry that
 * GetCurrentState reads. An export is built in memory, stored in an application-wide dictionary
 * under a random key by AddFile, and served once by RetrieveFile, which removes the entry as it
 * serves it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Threading;
using System.Data;
using System.Data.Linq.Mapping;
using System.IO.Compression;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Web.Mvc;
using Ionic.Zip;
using Jurassic;
using Jurassic.Compiler;
using Jurassic.Library;
using Microsoft.Data.SqlClient;
using Fluke.Calibration.Encryption;

using Newtonsoft.Json;
using bravator.Helpers;
using bravator.Json;
using bravator.Localization;
using Trace;
using GuidHelper;
using bravator.Models;
using bravator;

namespace bravator.Controllers {
#region DataTool
	[Table(Name = "DataTools")]
	[AllowedModes(ModuleType.METTeam, ModuleType.METTeamExpress)]
	public class DataToolController : ControllerBase {

		public ActionResult Edit() {

			// Clears the helper's temporary data before the editor view is rendered.
			Helpers.DataToolHelper.DeleteTempData();

			return View();
		}

		public ActionResult RecordSelection() {

			return View();
		}

		public ActionResult Config() {

			return View();
		}

		[AcceptVerbs(HttpVerbs.Get)]
		public JsonResult GetConfigData() {

			var configModel = new ConfigModel();
			configModel.init();

			return Json(configModel.nodes, JsonRequestBehavior.AllowGet);
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public JsonResult GetTableFields(string tableName) {

			using (var db = new CymeToDataContext()) {
				// Both sides fall back to an empty string, so a null tableName matches a table
				// whose name is null or empty. With no active table, the column query below runs
				// against GuidNewRecord instead.
				var table = db.ConfigTables.Where(ct => (ct.cTableName ?? string.Empty) == (tableName ?? string.Empty) && ct.lActive != 0 && ct.lDeleted == 0).FirstOrDefault();
				var tableUId = (table == null) ? GuidHelper.KnownGuids.GuidNewRecord : table.nConfigTableUID;

				var availableFields = db.AvailableConfigTableColumns.Where(w => w.nConfigTableUID == tableUId && w.lActive != 0 && w.lDeleted == 0).ToList();
				// Columns already configured are skipped in the loop, so only fields not yet added
				// are offered.
				var existing = ConfigTableColumn.GetList(false, db);
				// Keyed by display name, so the fields come out alphabetically. Add throws on a
				// repeated name, for example two columns whose UCI text is the same.
				var fields = new SortedList<string, object>();
				foreach(var field in availableFields) {

					if (existing.Any(w => w.nAvailableConfigTableColumnUID == field.nAvailableConfigTableColumnUID)) continue;				

					if (field.nUCIDataUID.HasValue) {

						// A column linked to UCI data is shown under that record's cValue instead
						// of its raw column name.
						var uciDataLink = UCIData.Retrieve(field.nUCIDataUID.Value);
						fields.Add(uciDataLink.cValue, new { name = uciDataLink.cValue, uid = field.nAvailableConfigTableColumnUID });
						continue;
					}

					fields.Add(field.cTableColumnName, new { name = field.cTableColumnName, uid = field.nAvailableConfigTableColumnUID });
				}

				return Json(new { fields = fields.Values });
			}
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public JsonResult GetCurrentState() {

			// Any missing or wrongly typed entry yields a zeroed, unfinished state rather than an
			// error.
			var state = System.Web.HttpContext.Current.Application["DataToolProcessState"];
			var unknown = new Models.DataToolState { failed = false, finished = false, percentage = 0 };

			if (state == null) return Json(unknown);
			
			var completed = state as Models.DataToolState;
			if (completed == null) return Json(unknown);

			// At 100 percent the entry is removed after this read, so only one poll sees
			// completion. Later polls get the zeroed state.
			if (completed.percentage == 100) System.Web.HttpContext.Current.Application.Remove("DataToolProcessState");

			return Json(completed);
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public JsonResult AddConfigurationField(Guid nAvailableTableColumnUID) {

			using (var db = new CymeToDataContext()) {

				// A column that is already active counts as success, so repeated adds change
				// nothing.
				var exists = db.ConfigTableColumns.Where(config => config.nAvailableConfigTableColumnUID == nAvailableTableColumnUID && config.lActive != 0 && config.lDeleted == 0).Any();
				if (exists) return Json(new SimpleAjaxResult(true, string.Empty));

				var tableUid = GuidHelper.KnownGuids.GuidNewRecord;
				var available = db.AvailableConfigTableColumns.Where(available => available.nAvailableConfigTableColumnUID == nAvailableTableColumnUID).FirstOrDefault();
				// An unknown available-column uid fails without inserting anything.
				if (available == null) return Json(new SimpleAjaxResult(false, string.Empty));
				tableUid = available.nConfigTableUID;

				var sortOrder = 0;
				var existingColumns = db.vw_ConfigTableColumns.Where(existing => existing.nConfigTableUID == tableUid && existing.lDeleted == 0 && existing.lActive != 0).ToList();
				// The new column goes after the highest order among the table's active columns.
				// For example, orders 1, 2 and 5 give 6, and no columns give 1.
				if (existingColumns.Count > 0) sortOrder = existingColumns.Select(c => c.nOrder).Max();

				var rec = new ConfigTableColumn { nAvailableConfigTableColumnUID = nAvailableTableColumnUID, nOrder = (sortOrder + 1) };
				rec.Insert(db);

				return Json(new SimpleAjaxResult(true, string.Empty));
			}
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public JsonResult RemoveConfigurationField(Guid nConfigTableColumnUID) {

			var rec = ConfigTableColumn.Retrieve(nConfigTableColumnUID);
			rec.Delete();

			return Json(new SimpleAjaxResult(true, string.Empty));
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public PartialViewResult RenderGridPlugin() {
			
			// These keys tell the shared nested grid view which grid configuration to load, which
			// client listener to use, and which column links parent rows to child rows.
			ViewData["NestedGridContext"] = "DupsWIP-Band1";
			ViewData["PluginName"] = "nestedDupsWip";
			ViewData["NestedGridListener"] = "dupesListener";
			ViewData["ParentLinkID"] = "TableName";
			ViewData["ChildLinkID"] = "TableName";
			return PartialView("~/Views/Grid/NestedGridPlugin.ascx");
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public PartialViewResult RenderRecordSelectionGridPlugin(string tableName = "", string md5 = "" ) {

			ViewData["NestedGridContext"] = "DupsSelection-Band1";
			ViewData["PluginName"] = "nestedDupsWip";
			ViewData["NestedGridListener"] = "dupesListener";
			ViewData["ParentLinkID"] = "TableName";
			ViewData["ChildLinkID"] = "TableName";
			// Passed to the grid as "tableName,md5", so the selection grid is limited to one table
			// and hash.
			ViewData["strReplace"] = string.Format("{0},{1}", tableName, md5);
			return PartialView("~/Views/Grid/NestedGridPlugin.ascx");
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public void Refresh(string tab, DateTime tDelEndDate, DateTime tLogStartDate) => Helpers.DataToolHelper.Refresh(tab, tDelEndDate, tLogStartDate);

		[HttpPost]
		[ValidateAntiForgeryToken]
		public string ReduceGridFilter(string tEndDate, string tStartDate) {
			
			// Two quoted filters on tUpdateTime give an inclusive range, with the date strings
			// used as sent.
			var filters = new List<DataFilter> {
				new DataFilter { Conjunction = "AND", Column = "tUpdateTime", Operation = ">=", Quoted = true, Value = tStartDate },
				new DataFilter { Conjunction = "AND", Column = "tUpdateTime", Operation = "<=", Quoted = true, Value = tEndDate },
			};

			var json = JsonConvert.SerializeObject(
				filters,
				Formatting.Indented,
				new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }
			);

			// The indented filter JSON is wrapped as the string property filter of another JSON
			// object.
			return new { filter = json }.ToJSON();
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public JsonResult ProcessReduce(string table, double? endDate, double? startDate) {

			// Captured here because the background task cannot rely on the request context. The
			// task reaches them through the closure, and reaches the user through the state
			// object.
			var httpsession = System.Web.HttpContext.Current;
			var user = Models.NorbetraUser.CurrentUser;
			var application = System.Web.HttpContext.Current.Application;
			var cultureInfo = LocalizationService.GetUserCulture();

			Task.Factory.StartNew(obj => {
				var threadParams = obj as ImportThreadObject;

				// Gives the pool thread a principal built from the requesting user, culture and
				// application, so the helper runs as that user.
				Thread.CurrentPrincipal = new PrincipalWrapper(threadParams.user, cultureInfo, application);
				var output = string.Empty;
				Helpers.DataToolHelper.ProcessReduce(out output, httpsession, table, endDate, startDate);
			}, new ImportThreadObject { user = user });

			// Returns at once without waiting for the task, so the response carries no result of
			// the job.
			return null;
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public JsonResult UpdateContext(string tableName) {

			var success = Helpers.DataToolHelper.UpdateContext(tableName);
			return Json(new { success, message = string.Empty });
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public JsonResult UpdateSelectContext(string tableName, string md5) {

			var success = Helpers.DataToolHelper.UpdateSelectContext(tableName, md5);
			return Json(new { success, message = string.Empty });
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public JsonResult ProcessDeleted() {

			var httpsession = System.Web.HttpContext.Current;
			var user = Models.NorbetraUser.CurrentUser;
			var application = System.Web.HttpContext.Current.Application;
			var cultureInfo = LocalizationService.GetUserCulture();

			// Same background pattern as ProcessReduce, but runs the deleted-records job.
			Task.Factory.StartNew(obj => {
				var threadParams = obj as ImportThreadObject;

				Thread.CurrentPrincipal = new PrincipalWrapper(threadParams.user, cultureInfo, application);
				var output = string.Empty;
				Helpers.DataToolHelper.ProcessDeleted(out output, httpsession);
			}, new ImportThreadObject { user = user });
		
			return null;
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public JsonResult SelectWinner(string tableName, string md5, Guid uid) {

			var success = Helpers.DataToolHelper.SelectWinner(tableName, md5, uid);
			return Json(new { success, message = string.Empty });
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public JsonResult ProcessDuplicates() {

			var httpsession = System.Web.HttpContext.Current;
			var user = Models.NorbetraUser.CurrentUser;
			var application = System.Web.HttpContext.Current.Application;
			var cultureInfo = LocalizationService.GetUserCulture();

			// Same background pattern as ProcessReduce, but runs the duplicates job.
			Task.Factory.StartNew(obj => {
				var threadParams = obj as ImportThreadObject;

				Thread.CurrentPrincipal = new PrincipalWrapper(threadParams.user, cultureInfo, application);
				var output = string.Empty;
				Helpers.DataToolHelper.ProcessDuplicates(out output, httpsession);
			}, new ImportThreadObject { user = user });

			return null;
		}
		
		[HttpGet]
		public FileResult ViewLogFile(Guid id) {

			using (var db = new CymeToDataContext()) {
				var log = db.DataToolLogs.Where(logs => logs.nDataToolLogUID == id && logs.lActive != 0 && logs.lDeleted == 0).FirstOrDefault();

				// Writes the log as UTF-8 text in a download. Response.End ends the request, so
				// the null return counts only when there is no log text.
				if ((log != null) && (log.cLog != null)) {

					var text = Encoding.UTF8.GetBytes(log.cLog);
					Response.AddHeader("Content-Disposition", "attachment; filename=\"Cleanup-Log.txt\"");
					Response.AddHeader("Content-Length", text.Length.ToString());
					Response.BinaryWrite(text);
					Response.End();
				}

				return null;
			}
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public JsonResult ExportRecordSelectionData() {

			// Writes one section per table in the duplicates view, ordered by display name. Each
			// section holds a banner with the localized name and count, then a tab-separated
			// header line, then the rows of that table's stored grid query.
			var filters = new List<Helpers.DataFilter>();
			var gridColumn = "DupsSelection-Band1";
			var user = Models.NorbetraUser.CurrentUser;
			Guid? treeUID = null;

			var facility = user.GetActiveFacility();
			var facilityType = facility != null ? facility.cFacilityType : null;
			var csv = new StringBuilder(0x2800);

			using (var db = new CymeToDataContext()) {
				var tables = db.vw_DataToolDupsWIP.OrderBy(t => t.TableNameDisplay).ToList();

				foreach (var table in tables) {
					csv.Append("============================================================");
					csv.Append(Environment.NewLine);
					csv.Append(L.__(table.TableName));
					csv.Append(" (");
					csv.Append(table.nCount);
					csv.Append(")");
					csv.Append(Environment.NewLine);
					csv.Append("============================================================");
					csv.Append(Environment.NewLine);

					// Switches the selection context to this table and hash before its columns and
					// grid configuration are read.
					Helpers.DataToolHelper.UpdateSelectContext(table.TableName, table.MD5);
					var columns = Helpers.GridHelper.GetColumns(gridColumn);
					var cfg = db.udf_GetUCIGridByContext(gridColumn, treeUID, user.ActiveFacility, facilityType, Helpers.ApplicationMode.Current.ToString(), user.nUserUID, 0);
					var columnConfig = cfg.OrderBy(x => x.nOrder ?? -1);

					// A table with no grid configuration aborts the whole export with an error,
					// and no file is stored.
					if (!columnConfig.Any()) return Json(new SimpleAjaxResult(false, L.__("ERROR")));

					// The query text comes from the first configuration row by nOrder, with a null
					// nOrder sorted as -1, that is, first.
					var sql = columnConfig.ToList()[0].cValue;
					// The stored grid query carries placeholder tokens; the table name is pasted
					// in, while the hash is passed as a parameter (in place of its quoted token).
					sql = sql.Replace("strReplace2", table.TableName);
					sql = sql.Replace("'strReplace3'", "@md5");

					var ds = Helpers.SqlHelper.ExecuteDataSet(Helpers.SqlHelper.ConnectionString, CommandType.Text, sql, new SqlParameter("@md5", table.MD5 ?? string.Empty));

					foreach(var column in columns) {
						if(column.Hidden.GetValueOrDefault(false)) continue;

						csv.Append(column.Header);
						csv.Append("\t");
					}

					// Drops the tab after the last header.
					if (csv.Length > 1) csv = csv.Remove(csv.Length - 1, 1);
					csv.Append(Environment.NewLine);

					foreach (DataRow row in ds.Tables[0].Rows) {

						// Every value but the last is written with a tab after it. A value is
						// skipped when the grid column at the same index is hidden, and values
						// past the column count are always written. For example, values A, B, C, D
						// with columns [x, y hidden, z] give "A\tC\tD".
						for (var i = 0; i < (row.ItemArray.Length - 1); ++i) {

							if ((columns.Count() > i) && (columns[i].Hidden.GetValueOrDefault(false))) continue;

							csv.Append(row[i]);
							csv.Append("\t");
						}

						// The last value is written without a tab. If its column is hidden, the
						// dangling tab is removed instead.
						var last = row.ItemArray.Length - 1;
						if ((columns.Count() > last) && (columns[last].Hidden.GetValueOrDefault(false))) {
							if ((csv.Length > 0) && (csv[csv.Length - 1] == '\t')) csv.Remove(csv.Length - 1, 1);
						}
						else csv.Append(row[last]);
						csv.Append(Environment.NewLine);
					}
				}

				// Encoded as UTF-16, which matches the content encoding and byte-order mark that
				// RetrieveFile sends.
				var fileId = AddFile(System.Text.Encoding.Unicode.GetBytes(csv.ToString()));
				return Json(new SimpleAjaxResult(true, string.Format("/DataTool/RetrieveFile?fileId={0}", fileId)));
			}
		}

		private int AddFile(byte[] file) {

			// Key is a random positive int, so no other user can guess it; on a clash it is bumped
			// until free.
			var key = Helpers.Encryption.RandomNumber(1, int.MaxValue);

			// The lock covers creating the shared dictionary as well as adding to it, so
			// concurrent exports cannot race on either step.
			HttpContext.Application.Lock();
			try {
				if(HttpContext.Application["files"] == null) HttpContext.Application["files"] = new Dictionary<int, byte[]>();
				var files = HttpContext.Application["files"] as Dictionary<int, byte[]>;

				while (files.ContainsKey(key)) ++key;
				files.Add(key, file);
			}
			finally {
				HttpContext.Application.UnLock();
			}

			return key;
		}

		/// <summary>
		/// Serves a stored export only once: the entry is removed under the lock before sending. An
		/// unknown or already used key returns null and writes nothing.
		/// </summary>
		public string RetrieveFile(int fileId) {

			byte[] file = null;
			HttpContext.Application.Lock();
			try {
				if (HttpContext.Application["files"] == null) HttpContext.Application["files"] = new Dictionary<int, byte[]>();
				var files = HttpContext.Application["files"] as Dictionary<int, byte[]>;
				if (files.ContainsKey(fileId)) file = files[fileId];
				else return null;
				files.Remove(fileId);
			}
			finally {
				HttpContext.Application.UnLock();
			}

			Response.ContentType = "text/csv";
			Response.AddHeader("Content-Disposition", string.Format("attachment; filename=\"{0}\"", "PrintReport.csv"));
			Response.ContentEncoding = Encoding.Unicode;
			// The length counts the byte-order mark, which is written ahead of the data.
			Response.AddHeader("Content-Length", (file.Length + Encoding.Unicode.GetPreamble().Length).ToString());
			Response.BinaryWrite(Encoding.Unicode.GetPreamble());
			if (file.Length > 0) Response.BinaryWrite(file); // Mono's BinaryWrite refuses an empty array
			Response.End();

			return null;
		}
	}
#endregion
}
