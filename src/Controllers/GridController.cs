/*
 * Serves grid data to the web client: paged JSON for a context query, grid partial views, lists of
 * system time zones as XML, and tab-separated exports. Exports take two requests. A POST action
 * (GenerateCSVFile or ExportResults) builds the text, encodes it as UTF-16 LE, stores the bytes
 * through AddFile and returns a RetrieveFile URL. The later GET to RetrieveFile takes the bytes
 * out of the store and streams them with a byte-order mark. The store is one dictionary in
 * application state, shared by every session and guarded by Application.Lock in both methods.
 * GenerateCSVFile and GenerateGrid pick columns through getColumns and apply the same rule for
 * hiding inactive rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Text;
using System.Linq;
using System.Web.Mvc;
using System.Xml;
using bravator.Helpers;
using bravator.Models;

using bravator.Json;
using Newtonsoft.Json;

using System.Configuration;
using System.IO;

using GuidHelper;
using Fluke.Calibration.Logger;
using System.Web;

namespace bravator.Controllers
{
	public class Criteria
	{
		public string aliased { get; set; }
		public string field { get; set; }
		public bool starts { get; set; }
		public bool exact { get; set; }
		public bool between { get; set; }
		public bool isCombo { get; set; }
		public string value { get; set; }
		public string displayValue { get; set; }
		public string table { get; set; }
		public Guid contextElementUID { get; set; }
		public bool isBoolean { get; set; }
		public bool isDateTime { get; set; }
        public bool isExCombo { get; set; }
	}
    public class lookUpValues
	{
        public string displayNames { get; set; }
        public string UIDs { get; set; }
    }

    public class FileFindModel
    {
        public string FileType { get; set; }
    }

   

    /// <summary>
    /// The AllowedModes attribute with ModuleType.ALL sits on the class, so it covers every action
    /// here; the two time zone actions also repeat it on the method.
    /// </summary>
    [AllowedModes(ModuleType.ALL)]
    public class GridController : ControllerBase
    {
        //
        // AJAX
        //

        // Used for data
        public ActionResult LoadData(string Context, string Filter = null, string Tokens = null, int start = 0, int limit = 25, string sort = "", string dir = "ASC", Guid? nCustomerUID = null)
        {

            // The audit history band separates its tokens with '|', and every other context uses
            // ','. A null Tokens becomes an empty array, so the query helper never receives null.
            string[] tokens;
            if (Context != "AuditHistory-Band0")
            {
                tokens = (Tokens == null) ? new string[] { } : Tokens.Split(',');
            }
            else
            {
                tokens = (Tokens == null) ? new string[] { } : Tokens.Split('|');
            }
            string strSQL = GridHelper.GetContextQuery(Context, Filter, nCustomerUID, tokens);
            // The query is paged by start and limit and ordered by sort and dir; with the defaults
            // the first 25 rows come back in ascending order.
            GridPageData results = GridHelper.GetJSONResults(strSQL, start, limit, null, Context, null, sort, true, dir);
            string json = JsonConvert.SerializeObject(results, new ExtJsonDateConverter());
            return Content(results.ToString(), "application/json");
        }

        // Not clear where this is used
        public HtmlString GetGridData(string GridContext, int? start, int? limit)
        {
            return null;

        }

        // Legacy method, not used by Web UI, but may be used by PDA (?)
        public JsonResult GetResultSet(string context, string where = null, string[] strReplace = null, bool rotateGrid = false,
            Guid? nCustomerUID = null)
        {
            // RenderGrid builds a whole grid panel from the context and the optional where and
            // replace values, but only its store data is returned as JSON.
            ExtGridPanel myOutput = HtmlGridHelper.RenderGrid(context, where, null, strReplace, rotateGrid, nCustomerUID);

            var o = myOutput.Store.Data;

            return (Json(o));
        }

        // Print Report failed when results exceeded 65,535
        private int AddFile(byte[] file)
        {
            // Keeps a finished export for a later request, under a random key that is returned to
            // the caller. The full content is logged as hex at low verbosity.
            MTLogger.Log("AddFile");
            MTLogger.Log(string.Format("  File: {0}", new System.Runtime.Remoting.Metadata.W3cXsd2001.SoapHexBinary(file)), LogMessageVerbosity.Low);

            int fileTime;
            // The lock is shared with RetrieveFile, so creating the dictionary, checking a key and
            // inserting it happen as one step; the finally releases the lock even if Add throws.
            HttpContext.Application.Lock();
            try
            {
                // Whichever of AddFile or RetrieveFile runs first creates the dictionary.
                if (HttpContext.Application["files"] == null)
                    HttpContext.Application["files"] = new Dictionary<int, byte[]>();

                Dictionary<int, byte[]> files = HttpContext.Application["files"] as Dictionary<int, byte[]>;

                // Four random bytes become an int, and masking with int.MaxValue clears the sign
                // bit, so ids lie in 0 to 2147483647. For example, bytes reading as -5
                // (0xFFFFFFFB) give 0x7FFFFFFB, which is 2147483643. The loop draws again while
                // the id is taken, so Add never meets a duplicate key.
                byte[] idBytes = new byte[4];
                using (var rng = System.Security.Cryptography.RandomNumberGenerator.Create())
                {
                    do
                    {
                        rng.GetBytes(idBytes);
                        fileTime = BitConverter.ToInt32(idBytes, 0) & int.MaxValue;
                    } while (files.ContainsKey(fileTime));
                }

                MTLogger.Log(string.Format("Adding file to store: {0}", fileTime), LogMessageVerbosity.Low);
                files.Add(fileTime, file);
            }
            finally
            {
                HttpContext.Application.UnLock();
            }

            return fileTime;
        }

        /// <summary>
        /// Second half of the export handoff. It looks up an id made by AddFile and removes it, so
        /// each file can be fetched only once, then writes the bytes as a CSV attachment. An
        /// unknown id returns null and writes nothing.
        /// </summary>
        public string RetrieveFile(int fileId)
        {
            MTLogger.Log("RetrieveFile");
            MTLogger.Log(string.Format("  File: {0}", fileId), LogMessageVerbosity.Low);

            byte[] file;
            HttpContext.Application.Lock();
            try
            {
                if (HttpContext.Application["files"] == null)
                    HttpContext.Application["files"] = new Dictionary<int, byte[]>();

                Dictionary<int, byte[]> files = HttpContext.Application["files"] as Dictionary<int, byte[]>;

                // Returning from inside the try still runs the finally, so the lock is released on
                // this path too.
                if (files.ContainsKey(fileId))
                {
                    MTLogger.Log("File found in store...");
                    file = files[fileId];
                }
                else
                {
                    MTLogger.Log("File not found in store");
                    return null;
                }

                // The entry is removed while the lock is held, so if two requests ask for the same
                // id, only the first one gets the bytes.
                files.Remove(fileId);
            }
            finally
            {
                HttpContext.Application.UnLock();
            }

            MTLogger.Log(string.Format("File: {0}", new System.Runtime.Remoting.Metadata.W3cXsd2001.SoapHexBinary(file)), LogMessageVerbosity.Low);
            // Return the generated CSV file.

            MTLogger.Log("Setting up response...", LogMessageVerbosity.Low);
            // The attachment name is always PrintReport.csv, whichever action produced the file.
            Response.ContentType = "text/csv";
			Response.AddHeader("Content-Disposition", "attachment; filename=\"PrintReport.csv\"");

            // Translated CSV uploads / PrintReport - START
            Response.ContentEncoding = System.Text.Encoding.Unicode;
            MTLogger.Log(string.Format("File length: {0}", file.Length), LogMessageVerbosity.Low);

            // The stored bytes come from Encoding.Unicode.GetBytes, which adds no preamble, so the
            // length must also count the two-byte UTF-16 LE mark. A 100-byte file is declared as
            // 102.
            Response.AddHeader("Content-Length", (file.Length + System.Text.Encoding.Unicode.GetPreamble().Length).ToString());

            // Write byte-order mark prior to content
            MTLogger.Log(string.Format("Writing preamble: {0}", new System.Runtime.Remoting.Metadata.W3cXsd2001.SoapHexBinary(System.Text.Encoding.Unicode.GetPreamble())), LogMessageVerbosity.Low);
            // The mark goes out before the content so readers can tell the tab-separated text is
            // UTF-16 LE.
            Response.BinaryWrite(System.Text.Encoding.Unicode.GetPreamble());
            MTLogger.Log("Writing file...");
            Response.BinaryWrite(file);
            // Translated CSV uploads / PrintReport - END

            Response.End();

            return null;
        }

        //
        // AJAX POST -> return a file that will be posted to browser in a subsequent download request
        //

        [System.Web.Mvc.HttpPost, ValidateAntiForgeryToken]
        public JsonResult GenerateCSVFile(string context, string filtersJson, string fieldListJson, string timeZoneId,
            bool showInactive = false, Guid? nCustomerUID = null)
        {
            // Builds a tab-separated export of one context's rows and stores it with AddFile. The
            // JSON reply carries the RetrieveFile URL the client downloads next.
            MTLogger.Log("GenerateCSVFile");
            MTLogger.Log("  Context: " + context, LogMessageVerbosity.Low);

            // Blank or missing JSON becomes an empty list, so the joins, counts and added filters
            // below always work on a list.
            List<DataFilter> filters;
            if (string.IsNullOrWhiteSpace(filtersJson))
                filters = new List<DataFilter>();
            else
                filters = JsonConvert.DeserializeObject<List<DataFilter>>(filtersJson);
            MTLogger.Log("  Filters: " + string.Join(",", filters), LogMessageVerbosity.Low);

            List<string> fieldList;
            if (string.IsNullOrWhiteSpace(fieldListJson))
                fieldList = new List<string>();
            else
                fieldList = JsonConvert.DeserializeObject<List<string>>(fieldListJson);
            MTLogger.Log("  Fields: " + string.Join(",", fieldList), LogMessageVerbosity.Low);

            MTLogger.Log("  Time Zone: " + timeZoneId, LogMessageVerbosity.Low);
            MTLogger.Log(string.Format("  Inactive: {0}", showInactive), LogMessageVerbosity.Low);
            MTLogger.Log(string.Format("  Customer: {0}", nCustomerUID), LogMessageVerbosity.Low);

            using (var db = new CymeToDataContext())
            {
                try
                {
                    // The context's element rows are read only in the inactive-row branch, to find
                    // which column marks a row as active.
                    ISingleResult<spl_GetActiveContextElementsForContextResult> splRawElements = db.spl_GetActiveContextElementsForContext(context);

                    // getColumns returns the requested fields in request order. It also deletes
                    // blank-valued filters from this same list, so later steps see the trimmed
                    // list. When no requested field matches, every column of the context is
                    // exported.
                    List<ExtGridColumn> Columns = getColumns(context, filters, fieldList, nCustomerUID);
                    MTLogger.Log(string.Format("Columns: {0}", Columns.Count()), LogMessageVerbosity.Low);
                    if (Columns.Count() == 0)
                    {
                        Columns = GridHelper.GetColumns(context, nCustomerUID);
                        MTLogger.Log(string.Format("Columns from grid: {0}", Columns.Count()), LogMessageVerbosity.Low);
                    }

                    // Filter out inactive rows, if unchecked
                    if (!showInactive)
                    {
                        MTLogger.Log("Filtering inactive data...", LogMessageVerbosity.Low);
                        // The property name is matched ignoring case. Without such a row,
                        // 'lActive' is assumed.
                        var activeValueRow = splRawElements.Where(w => w.cProperty.ToLower() == "active").FirstOrDefault();

                        string activeValueString = "lActive";

                        if (activeValueRow != null)
                        {
                            activeValueString = activeValueRow.cValue;
                        }

                        MTLogger.Log(string.Format("Active property: {0} - {1}", activeValueRow, activeValueString), LogMessageVerbosity.Low);
                        MTLogger.Log("Adding new filter for: " + activeValueString, LogMessageVerbosity.Low);

                        // A flag column whose name ends in 'uid' holds a GUID, so rows equal to
                        // the known new-record GUID are dropped. Any other flag is compared with
                        // zero; for example, lActive gives the filter lActive <> 0.
                        if (activeValueString.ToLower().EndsWith("uid"))
                            filters.Add(new DataFilter() { Column = activeValueString, Value = GuidHelper.KnownGuids.GuidNewRecord.ToString(), Operation = "<>" });
                        else
                            filters.Add(new DataFilter() { Column = activeValueString, Value = "0", Operation = "<>" });
                    }

                    // filterJson stays null when no filters remain, and null properties are left
                    // out of the serialized filters.
                    string filterJson = null;
                    if (filters.Count > 0)
                    {
                        filterJson = JsonConvert.SerializeObject(filters, Newtonsoft.Json.Formatting.None,
                            new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                        MTLogger.Log("Serialized filters: " + filterJson, LogMessageVerbosity.Low);
                    }

                    var strSQL = GridHelper.GetContextQuery(context, filterJson, nCustomerUID);

                    // This export has no value for the 'strReplace1' placeholder, so it is removed
                    // from the query text; AppendResultData fills the same placeholder instead.
                    if (strSQL.Contains("strReplace1"))
                        strSQL = strSQL.Replace("strReplace1", "");

                    MTLogger.Log("Executing SQL: " + strSQL, LogMessageVerbosity.Low);

                    // Only the first table of the data set is read below, and its cells are looked
                    // up by each column's Header.
                    var results = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, strSQL);

                    // Create CSV output
                    StringBuilder csvData = new StringBuilder(1024);

                    // Add column header row
                    foreach (var col in Columns)
                    {
                        MTLogger.Log("CSV output - Appending column header: " + L.__(col.Header), LogMessageVerbosity.Low);
                        csvData.Append(L.__(col.Header));
                        csvData.Append("\t");
                    }
                    // Drops the trailing tab, so the headers 'Name' and 'Date' give 'Name\tDate'.
                    if (csvData.Length > 1)
                        csvData = csvData.Remove(csvData.Length - 1, 1);
                    csvData.AppendLine();

                    // Update Date/Time CSV values to accommodate DST
                    // Optionally adjust the displayed DateTime based on the Time Zone for the current user
                    TimeZoneInfo displayTimeZone = TimeZoneInfo.Utc;
                    // A null or unknown zone id makes FindSystemTimeZoneById throw. The error is
                    // logged and UTC stays the display zone.
                    try
                    {
                        displayTimeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
                    }
                    catch (Exception ex)
                    {
                        LogError(ex, "");
                    }

                    MTLogger.Log(string.Format("Time Zone: {0}", displayTimeZone), LogMessageVerbosity.Low);

                    // Add data rows
                    foreach (DataRow row in results.Tables[0].Rows)
                    {
                        MTLogger.Log("CSV output - Appending row...", LogMessageVerbosity.Low);
                        foreach (var col in Columns)
                        {
                            // Date and time cells that parse are shifted by the current user's
                            // base offset. Whether the display zone is in daylight saving time on
                            // that date picks which offset is used. If the helper returns 300, the
                            // shift is -300 minutes, so 14:00 becomes 09:00.
                            if (col.RenderStyle == ExtGridColumn.ColumnType.DateTime || col.RenderStyle == ExtGridColumn.ColumnType.Time)
                            {
                                MTLogger.Log(string.Format("Adjusting date/time value (original): {0}", row[col.Header]), LogMessageVerbosity.Low);
                                
                                DateTime myDate;
                                // Formatting the cell with {0} turns a database null into an empty
                                // string, which fails to parse and is appended unchanged.
                                if (DateTime.TryParse(string.Format("{0}", row[col.Header]), out myDate))
                                {
                                    // Adjust for the Time Zone offset
                                    int multMins = Licensing.GetCurrentUserBaseOffsetMins(displayTimeZone.IsDaylightSavingTime(myDate)) * -1;
                                    myDate = myDate.AddMinutes(multMins);

                                    MTLogger.Log("CSV output (adjusted) - " + myDate.ToString(LocaleHelper.GetUserLocale()), LogMessageVerbosity.Low);

                                    csvData.Append(myDate.ToString(LocaleHelper.GetUserLocale()));
                                }
                                else
                                {
                                    MTLogger.Log(string.Format("CSV output - {0}", row[col.Header]), LogMessageVerbosity.Low);

                                    csvData.Append(row[col.Header]);
                                }
                               
                            }
                            else
                            {
                                // Line breaks inside a value become spaces, so one database row
                                // stays on one output line.
                                MTLogger.Log("CSV output - " + row[col.Header].ToString().Replace(Environment.NewLine, " "), LogMessageVerbosity.Low);
                                
                                csvData.Append(row[col.Header].ToString().Replace(Environment.NewLine, " "));
                            }
                            csvData.Append("\t");
                        }
                        // Removes the tab after the last cell before the line ends.
                        csvData = csvData.Remove(csvData.Length - 1, 1);
                        MTLogger.Log("Next Row", LogMessageVerbosity.Low);
                        csvData.AppendLine();
                    }

                    MTLogger.Log(string.Format("Complete CSV file {0}{1}", Environment.NewLine, csvData), LogMessageVerbosity.Low);

                    MTLogger.Log("Encoding CSV file bytes...", LogMessageVerbosity.Low);

                    // The text is encoded as UTF-16 LE without a byte-order mark; RetrieveFile
                    // writes the mark when it serves the file.
                    int fileId = AddFile(System.Text.Encoding.Unicode.GetBytes(csvData.ToString()));

                    MTLogger.Log(string.Format("File ID: {0}", fileId), LogMessageVerbosity.Low);

                    // Return the URL for fetching the file
                    return Json(new SimpleAjaxResult(true, string.Format("/Grid/RetrieveFile?fileId={0}", fileId)));
                }
                catch (Exception ex)
                {
                    // Any failure is logged and swallowed, and the method then returns null
                    // instead of a URL.
                    MTLogger.Log(ex);
                }
            }

            return null;
        }



        // GridRenderer - START
        [bravator.Helpers.AllowedModes(bravator.Helpers.ModuleType.ALL)]
        public string GetSystemTimeZoneIds()
        {
            // Builds an XML list of system time zones. Only zones whose base UTC offset equals the
            // negated non-DST offset of the current user are kept; a value of -60 keeps the zones
            // at UTC+01:00. The list is sorted by display name.
            StringBuilder timeZones = new StringBuilder();

            // Open the overall XML
            timeZones.Append("<TimeZones>");

            List<TimeZoneInfo> tzInfos = TimeZoneInfo
                                            .GetSystemTimeZones()
                                            .Where(x => x.BaseUtcOffset.TotalMinutes == (Licensing.GetCurrentUserBaseOffsetMins(false) * -1))
                                            .OrderBy(x => x.DisplayName)
                                            .ToList();

            // Print the information into an XML format
            foreach (TimeZoneInfo tz in tzInfos)
            {
                timeZones.Append("<TimeZone>");

                timeZones.Append("<DisplayName>");
                // HtmlEncode escapes characters such as '&' and '<' in names and ids, so the
                // element text stays well-formed XML.
                timeZones.Append(HttpUtility.HtmlEncode(tz.DisplayName));
                timeZones.Append("</DisplayName>");

                timeZones.Append("<Id>");
                timeZones.Append(HttpUtility.HtmlEncode(tz.Id));
                timeZones.Append("</Id>");

                timeZones.Append("</TimeZone>");
            }

            // Close the over all XML
            timeZones.Append("</TimeZones>");

            string result = timeZones.ToString();

            /*
             * Will Create the XML:
             * 
             * <TimeZones>
             *  <TimeZone>
             *      <DisplayName></DisplayName>
             *      <Id></Id>
             *  </TimeZone>
             * </TimeZones>
             * 
             */

            return result;
        }

        /// <summary>
        /// Same XML shape as GetSystemTimeZoneIds, but it lists every system zone with no offset
        /// filter.
        /// </summary>
        [bravator.Helpers.AllowedModes(bravator.Helpers.ModuleType.ALL)]
        public string GetSystemTimeZoneIdsAll()
        {
            StringBuilder timeZones = new StringBuilder();

            // Open the overall XML
            timeZones.Append("<TimeZones>");

            List<TimeZoneInfo> tzInfos = TimeZoneInfo
                                            .GetSystemTimeZones()
                                            .OrderBy(x => x.DisplayName)
                                            .ToList();

            // Print the information into an XML format
            foreach (TimeZoneInfo tz in tzInfos)
            {
                timeZones.Append("<TimeZone>");

                timeZones.Append("<DisplayName>");
                timeZones.Append(HttpUtility.HtmlEncode(tz.DisplayName));
                timeZones.Append("</DisplayName>");

                timeZones.Append("<Id>");
                timeZones.Append(HttpUtility.HtmlEncode(tz.Id));
                timeZones.Append("</Id>");

                timeZones.Append("</TimeZone>");
            }

            // Close the over all XML
            timeZones.Append("</TimeZones>");

            string result = timeZones.ToString();

            /*
             * Will Create the XML:
             * 
             * <TimeZones>
             *  <TimeZone>
             *      <DisplayName></DisplayName>
             *      <Id></Id>
             *  </TimeZone>
             * </TimeZones>
             * 
             */

            return result;
        }
        // GridRenderer - END

        public PartialViewResult AjaxContextGrid(string context, List<DataFilter> filters, List<string> fieldList,
            bool showInactive = false, Guid? nCustomerUID = null)
        {
            if (filters == null)
                filters = new List<DataFilter>();

            // Only filters with a value are cleaned, and they are changed in place before
            // GenerateGrid uses them. Columns ending in 'uid' or starting with 't' skip the
            // character replacement. Any value that the suspicion check flags is HTML-encoded.
            foreach (var f in filters.Where(x => { return (x.Value != null); }))
            {
                if (!f.Column.ToLower().EndsWith("uid") && !f.Column.ToLower().StartsWith("t"))
                    f.Value = DataFilter.ReplacePotentialInjectionCharacters(f.Value);
                if (DataFilter.EntryLooksSuspicious(f.Value))
                    f.Value = Server.HtmlEncode(f.Value);
            }

            // GenerateGrid changes this list further: it removes blank-valued filters and may add
            // the inactive-row filter.
            var theGrid = GenerateGrid(context, filters, fieldList, showInactive, nCustomerUID);

            // The partial view gets the grid panel's string form as its model.
            var m = PartialView("~/views/Grid/AjaxContextGrid.ascx", theGrid.ToString());

            return m;
        }


		/// <summary>
		/// Passes every argument to the nested grid plugin view through ViewData and loads no data.
		/// Inside this method the name DataFilter means the string parameter, not the DataFilter
		/// type.
		/// </summary>
		public PartialViewResult RenderGridPlugin(string Context, string PluginID, string Listener, string ParentLinkID, string ChildLinkID, string DataFilter = "")
        {
            ViewData["NestedGridContext"] = Context;

            ViewData["PluginName"] = PluginID;
            ViewData["NestedGridListener"] = Listener;
            ViewData["ParentLinkID"] = ParentLinkID;
            ViewData["ChildLinkID"] = ChildLinkID;

            ViewData["DataFilter"] = DataFilter;

            return PartialView("~/Views/Grid/NestedGridPlugin.ascx");
        }


		//***************************//results export //***************************//
		// AJAX POST -> return a file that will be posted to browser in a subsequent download request
		[System.Web.Mvc.HttpPost, ValidateAntiForgeryToken]
		public JsonResult ExportResults(Guid nCallSheetUID, string timeZoneId, bool includeReadings, Guid? nCallSheetResultUID)
		{
			using (var db = new CymeToDataContext())
			{

				// The builder starts with room for 102400 characters, since a call sheet export
				// can nest three levels of rows.
				StringBuilder ResultsData = new StringBuilder(102400);
				// Starts the nested export. Each call sheet result row is followed by its full
				// data rows, and, when includeReadings is set, each of those rows is followed by
				// its point readings. nCallSheetResultUID limits only the top level.
				AppendResultData(db, "FillgrdCallSheetResults", Convert.ToString(nCallSheetUID), timeZoneId, includeReadings, ref ResultsData, nCallSheetResultUID);

				// When the top level has no rows or columns, an empty file is still stored and its
				// URL returned.
				int fileId = AddFile(System.Text.Encoding.Unicode.GetBytes(ResultsData.ToString()));

				// Return the URL for fetching the file
				return Json(new SimpleAjaxResult(true, string.Format("/Grid/RetrieveFile?fileId={0}", fileId)));
			}
		}

		/// <summary>
		/// Appends one level of rows, header first, to csvFile, and calls itself for the level
		/// below each row. The recursion ends at GetPointReadings, which has no branch below it.
		/// </summary>
		private void AppendResultData(CymeToDataContext db, string context, string strReplace1, string timeZoneId, bool includeReadings, ref StringBuilder csvFile, Guid? nCallSheetResultUID)
		{
			// A context with no column set adds nothing.
			var Columns = GridHelper.GetColumns(context, null);
			if (Columns == null)
				return;

			var theSQL = GridHelper.GetContextQuery(context);
			// The key is put straight into the query text with single quotes doubled, so O'Brien
			// becomes O''Brien; null becomes an empty string.
			theSQL = theSQL.Replace("strReplace1", (strReplace1 ?? string.Empty).Replace("'", "''"));

			var rs = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, theSQL);
			// A level with no rows adds no header either.
			if (rs.Tables[0].Rows.Count == 0)
				return;

			// The header leaves out the column named 'UID' and any hidden column.
			foreach (var col in Columns)
			{
				if (col.Header == "UID")
					continue;
				if (col.Hidden == true)
					continue;
                csvFile.Append(L.__(col.Header));
				csvFile.Append("\t");
			}
			// Drops the trailing tab after the last header.
			if (csvFile.Length > 1)
				csvFile = csvFile.Remove(csvFile.Length - 1, 1);
			csvFile.AppendLine();

			// Optionally adjust the displayed DateTime based on the Requestor's Time Zone
			TimeZoneInfo displayTimeZone = TimeZoneInfo.Utc;
			// A null or unknown zone id is logged and the cells are shown in UTC, as in
			// GenerateCSVFile.
			try
			{
				displayTimeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
			}
			catch (Exception ex)
			{
				LogError(ex, "");
			}

			// Each row is built in its own builder, so the rows of its child level can be added
			// right after it before the whole block joins csvFile.
			foreach (System.Data.DataRow row in rs.Tables[0].Rows)
			{
				string resultUID = string.Empty;
				StringBuilder csvData = new StringBuilder();
				foreach (var col in Columns)
				{
					// The UID is read before the hidden check, so a hidden UID column still
					// supplies the key for the child level and for the single-result test.
					if (col.Header == "UID")
						resultUID = Convert.ToString(row[col.Header]);

					if (col.Hidden == true)
						continue;

					// Date and time cells are shifted by the negated user offset, as in
					// GenerateCSVFile; cells that do not parse are written unchanged.
					if (col.RenderStyle == ExtGridColumn.ColumnType.DateTime || col.RenderStyle == ExtGridColumn.ColumnType.Time)
					{
						DateTime myDate;
						if (DateTime.TryParse(string.Format("{0}", row[col.Header]), out myDate))
						{
							// Adjust for the Time Zone offset
							int multMins = Licensing.GetCurrentUserBaseOffsetMins(displayTimeZone.IsDaylightSavingTime(myDate)) * -1;
							myDate = myDate.AddMinutes(multMins);
							csvData.Append(myDate.ToString(LocaleHelper.GetUserLocale()));
						}
						else
							csvData.Append(row[col.Header]);
					}
					else
						csvData.Append(row[col.Header]);
					csvData.Append("\t");
				}
				// When one result is wanted, each row whose UID text differs, ignoring case, is
				// dropped along with its child levels. Nested calls pass null, so this test only
				// applies to the top level.
				if (nCallSheetResultUID != null &&
					resultUID.ToLower() != string.Format("{0}", nCallSheetResultUID.Value).ToLower())
					continue;   // want only one result, and this one is not it
				// Removes the trailing tab before the line ends.
				csvData = csvData.Remove(csvData.Length - 1, 1);
				csvData.AppendLine();

				// append the header of the next-level grid
				if (context == "FillgrdCallSheetResults")
					AppendResultData(db, "GetMETCAL_Results_FullData", resultUID, timeZoneId, includeReadings, ref csvData, null);
				else if (context == "GetMETCAL_Results_FullData" & includeReadings)
					AppendResultData(db, "GetPointReadings", resultUID, timeZoneId, false, ref csvData, null);

				// append the data of the next-level grid
				csvFile.Append(csvData.ToString());
			}

		}



		//**************************************************** Privates *****************************************************/
		private static List<ExtGridColumn> getColumns(string context, List<DataFilter> filters, List<string> fieldList = null,
            Guid? nCustomerUID = null)
        {
            // Chooses export columns from the context's full column set in the order of fieldList.
            List<ExtGridColumn> allColumns = GridHelper.GetColumns(context, nCustomerUID);

            if (filters == null)
                filters = new List<DataFilter>();

            // The loop below also deletes blank-valued filters from the caller's own list. The i--
            // checks the same index again after each removal, so ['a','',' ','b'] becomes
            // ['a','b'].
            List<ExtGridColumn> Columns = new List<ExtGridColumn>();

            //for presentational reasons, we won't include a column in our output
            //if there is no value in the filtering criteria for that column
            //which, in our json client-serialization, is null (?)
            for(int i = 0; i < filters.Count(); i++)
                if (string.IsNullOrWhiteSpace(filters[i].Value))
                    filters.RemoveAt(i--);

            if (fieldList != null)
            {
                //Output the list of columns in the same order as specified in the request
                for (int i = 0; i < fieldList.Count; i++)
                {
                    // Ignore the table prefix, so that source and output column names match
                    var field = fieldList[i];
                    // The text before the first dot is cut only when the dot is not the first
                    // character: 'T.cName' gives 'cName', 'a.b.c' gives 'b.c', and '.x' stays as
                    // it is.
                    if (field.IndexOf('.') > 0)
                        field = field.Substring(field.IndexOf('.') + 1);

                    // Fields are matched to DataIndex exactly, including case. Unknown fields are
                    // skipped, and a repeated field adds the column twice.
                    var column = allColumns.FirstOrDefault(w => w.DataIndex == field);
                    if (column != null)
                        Columns.Add(column);
                }
            }

            // The result is empty when fieldList is null or nothing matched; GenerateCSVFile then
            // uses every column, but GenerateGrid keeps the empty list.
            return Columns;
        }

        /// <summary>
        /// Renders the grid panel for a context, showing the requested columns with the same
        /// blank-filter and inactive-row rules as the CSV export.
        /// </summary>
        public static ExtGridPanel GenerateGrid(string context, List<DataFilter> filters, List<string> fieldList,
            bool showInactive = false, Guid? nCustomerUID = null)
        {
            if (filters == null)
                filters = new List<DataFilter>();


            using (var db = new CymeToDataContext())
            {
                ISingleResult<spl_GetActiveContextElementsForContextResult> splRawElements = db.spl_GetActiveContextElementsForContext(context);

                List<ExtGridColumn> allColumns = GridHelper.GetColumns(context, nCustomerUID);
                List<ExtGridColumn> Columns = getColumns(context, filters, fieldList, nCustomerUID);

                // Filter out inactive rows, if unchecked
                if (!showInactive)
                {
                    // The same active-column rule as GenerateCSVFile: 'lActive' by default, with a
                    // GUID comparison when the name ends in 'uid' and a zero comparison otherwise.
                    var activeValueRow = splRawElements.Where(w => w.cProperty.ToLower() == "active").FirstOrDefault();

                    string activeValueString = "lActive";

                    if (activeValueRow != null)
                    {
                        activeValueString = activeValueRow.cValue;
                    }

                    if (activeValueString.ToLower().EndsWith("uid"))
                        filters.Add(new DataFilter() { Column = activeValueString, Value = GuidHelper.KnownGuids.GuidNewRecord.ToString(), Operation = "<>" });
                    else
                        filters.Add(new DataFilter() { Column = activeValueString, Value = "0", Operation = "<>" });
                }
                // Unlike the CSV export, no filters gives an empty string here rather than null.
                string filterJson = string.Empty;
                if (filters.Count > 0)
                    filterJson = JsonConvert.SerializeObject(filters, Newtonsoft.Json.Formatting.None,
                        new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });

                // The grid is sorted by the first selected column's header; with no matching
                // fields, no sort column is passed.
                string sortColumn = null;
                if (Columns.Count > 0)
                    sortColumn = Columns[0].Header;

                // The grid uses a page size of 200, the listener 'jsListener' and the id
                // 'contextGrid', and its column model is built only from the selected columns.
                var theReturnValue = HtmlGridHelper.RenderGrid(context, filterJson, new
                {
                    limit = 200,
                    listener = "jsListener",
                    columnModel = new ExtColumnModel(Columns),
                    id = "contextGrid"
                }, null, false, null, sortColumn);

                return theReturnValue;
            }
        }
	}
}
