namespace bravator.Helpers
{
    using global::Microsoft.Data.SqlClient;
    using bravator.Models;
    using Fluke.Calibration.Logger;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Resources;
    using ManualTemplateClass;
    using System.Data.Linq;
    using GuidHelper;

    public class GridHelper
    {
        /// <summary>
        /// Get the grid elements defined for a context
        /// </summary>
        /// <param name="context">Name of context key for columns</param>
        /// <param name="nCustomerUID">UID of customer context is assigned to</param>
        /// <returns>list of context elements ordered by their display order</returns>
        public static List<udf_GetUCIGridByContextResult> GetUCIGridByContext(string context, Guid? nCustomerUID = null)
        {
            MTLogger.Log("GetUCIGridByContext");
            MTLogger.Log("  context: " + context);
            MTLogger.Log($"  nCustomerUID: {nCustomerUID}");
            // A user without an active facility passes a null facility type to the grid function.
            Facility activeFacility = NorbetraUser.CurrentUser.GetActiveFacility();
            string activeFacilityType = activeFacility?.cFacilityType;
            MTLogger.Log($"  activeFacility: {activeFacility}");
            MTLogger.Log("  activeFacilityType: " + activeFacilityType);
            using (var dc = new CymeToDataContext())
            {
                // Rows with no nOrder sort first as -1. OrderBy is stable, so ties keep the
                // function's row order.
                return dc.udf_GetUCIGridByContext(context, nCustomerUID, NorbetraUser.CurrentUser.ActiveFacility, activeFacilityType, ApplicationMode.Current.ToString(), NorbetraUser.CurrentUser.nUserUID, -1).OrderBy(x => x.nOrder ?? -1).ToList();
            }
        }

        public static string GetRawGridSQLByContext(string context)
        {
            using (CymeToDataContext dc = new CymeToDataContext())
            {
                // This expects at least one row. With none, reading .SQL on the default raises
                // NullReferenceException. Only the first row is used.
                return dc.spl_GetRawGridSQLByContext(context).FirstOrDefault().SQL;
            }
        }

        /// <summary>
        /// Get the query statement specified by context
        /// </summary>
        /// <param name="Context">Context of UI grid</param>
        /// <param name="Filter">Data filter</param>
        /// <param name="CustomerUID">Customer UID context is assigned to</param>
        /// <param name="Tokens">Values to replace context values</param>
        public static string GetContextQuery(string Context, string Filter = "", Guid? CustomerUID = null, params string[] Tokens)
        {
            MTLogger.Log("GetContextQuery", LogMessageVerbosity.Debug);
            MTLogger.Log("  Context: " + Context);
            MTLogger.Log("  Filter: " + Filter);
            MTLogger.Log($"  CustomerUID: {CustomerUID}");
            if (Tokens != null) MTLogger.Log("  Tokens[]: " + string.Join(",", Tokens));
            using (CymeToDataContext dc = new CymeToDataContext())
            {
                Facility activeFacility = NorbetraUser.CurrentUser.GetActiveFacility();
                string activeFacilityType = activeFacility?.cFacilityType;
                MTLogger.Log($"  activeFacility: {activeFacility}");
                MTLogger.Log("  activeFacilityType: " + activeFacilityType);

                // lQueryResults is an IQueryable, so FirstOrDefault and the fallback foreach each
                // run the function again. This call passes 0 as the last argument, where
                // GetUCIGridByContext passes -1.
                IQueryable<udf_GetUCIGridByContextResult> lQueryResults = dc.udf_GetUCIGridByContext(Context, CustomerUID, NorbetraUser.CurrentUser.ActiveFacility, activeFacilityType, ApplicationMode.Current.ToString(), NorbetraUser.CurrentUser.nUserUID, 0);
                // it appears that for unknown reasons, sometimes the select and from statements are scrambled and do not come out in order!
                // so, we should be checking for the 'SELECT' statement, since it must be first.
                udf_GetUCIGridByContextResult qRawQuery = lQueryResults.FirstOrDefault();

                 // if the first result does not contain the select statement, then try another result
                if (qRawQuery != null && !qRawQuery.cValue.StartsWith("SELECT"))
                {
                    qRawQuery = null;

                    MTLogger.Log("WARNING: udf_GetUCIGridByContext did not return the expected result (record containing 'SELECT' should be first. Attempting to locate 'SELECT' record...");
                    // try each result until we find one that includes "SELECT". If we don't find one, the query fails
                    foreach (udf_GetUCIGridByContextResult qResult in lQueryResults)
                    {
                        MTLogger.Log("udf_GetUCIGridByContext result: " + qResult.cValue);

                        // create a regex
                        string regString = @"^\s*SELECT";
                        Regex regex = new Regex(regString, RegexOptions.IgnoreCase);

                        // evaluate match
                        if (regex.IsMatch(qResult.cValue))
                        {
                            MTLogger.Log("Found 'SELECT' record!");
                            qRawQuery = qResult;
                            break;
                        }
                    }
                }

                // This is reached both for an empty result set and when no record matches the
                // regex.
                if (qRawQuery == null) throw new ApplicationException("SELECT statement for context '" + Context + "' was not found");
              
                string strRawQuery = qRawQuery.cValue;
                MTLogger.Log("udf_GetUCIGridByContext returned: " + strRawQuery);
                MTLogger.Log("udf_GetUCIGridByContext returned: " + strRawQuery);
                if (string.IsNullOrWhiteSpace(strRawQuery)) throw new FileNotFoundException("Context does not exist: " + Context);

                // Business Filter
                if (!string.IsNullOrWhiteSpace(Filter))
                    Filter = Filter.Replace("&#39;", "'");

                // Prepare query for {strBusinessFilter} replacement
                if (!string.IsNullOrWhiteSpace(Filter))
                {
                    // If the template has a strBusinessFilter placeholder, the deserialized filter
                    // replaces it verbatim. Otherwise FilterSQL merges the filter into the query.
                    if (strRawQuery.Contains("strBusinessFilter"))
                        strRawQuery = strRawQuery.Replace("strBusinessFilter", DataFilter.DeserializeList(Filter).ToString());
                    else
                    {
                        strRawQuery = DataFilter.FilterSQL(strRawQuery, Filter);
                        // This applies to the whole query text after FilterSQL, so a template
                        // literal written with doubled quotes is collapsed too.
                        strRawQuery = strRawQuery.Replace("''", "'");
                    }
                }

                // 203 Add support for unicode characters by adding N prefix in
                // front of any character case where we replace ' (e.g., ' IN ',
                // ' = ', etc.)
                strRawQuery = strRawQuery.Replace(" LIKE '", " LIKE N'");
                strRawQuery = strRawQuery.Replace(" = '", " = N'");
                strRawQuery = strRawQuery.Replace(" <> '", " <> N'");
                strRawQuery = strRawQuery.Replace(" < '", " < N'");
                strRawQuery = strRawQuery.Replace(" > '", " > N'");
                // 203 Do not replace any single ' characters (these may have
                // been added in using the DataFilter function) with N' because
                // this will cause more errors (e.g., entering a page and crash
                // when it queries the database)

                // Add custom parameters
                if (strRawQuery.Contains("'glngFacilityUID'"))
                {
                    if (strRawQuery.Contains(" glngFacilityUID"))
                        strRawQuery = strRawQuery.Replace(" glngFacilityUID", QuoteSql(NorbetraUser.CurrentUser.ActiveFacility.ToString()));

                    strRawQuery = strRawQuery.Replace("glngFacilityUID", NorbetraUser.CurrentUser.ActiveFacility.ToString());
                }
                else
                    strRawQuery = strRawQuery.Replace("glngFacilityUID", QuoteSql(NorbetraUser.CurrentUser.ActiveFacility.ToString()));

                // This follows the same two-pass rule as the facility token, using the current
                // user's UID.
                if (strRawQuery.Contains("'glngUserUID'"))
                {
                    if (strRawQuery.Contains(" glngUserUID"))
                        strRawQuery = strRawQuery.Replace(" glngUserUID", QuoteSql(NorbetraUser.CurrentUser.nUserUID.ToString()));

                    strRawQuery = strRawQuery.Replace("glngUserUID", NorbetraUser.CurrentUser.nUserUID.ToString());
                }
                else
                    strRawQuery = strRawQuery.Replace("glngUserUID", QuoteSql(NorbetraUser.CurrentUser.nUserUID.ToString()));

                // This is used for Manual Data Entry to get points assigned to one or more facilities.
                if (strRawQuery.IndexOf("strFacilityList") >= 0)
                {
                    var facilities = NorbetraUser.CurrentUser.GetAssignedFacilities().Select(f => f.nFacilityUID.ToString()).Distinct();
                    strRawQuery = strRawQuery.Replace("strFacilityList", "'" + string.Join("','", facilities) + "'");
                }

                if (Tokens != null)
                {
                    // Token i fills placeholder strReplace{i+1}, so Tokens[0] goes to strReplace1.
                    for (int i = 0; i < Tokens.Length; i++)
                    {
                        string value = DataFilter.FormatValue(Tokens[i], false, false);
                        strRawQuery = strRawQuery.Replace(string.Format("strReplace{0}", (i + 1)), value);
                    }

                    // The first loop never touches strReplaceIn placeholders, because after
                    // "strReplace" they continue with "I" rather than a digit. They survive for
                    // this second pass over the same Tokens, which formats each token with
                    // FormatValueIn instead of FormatValue.
                    if (strRawQuery.Contains("strReplaceIn"))
                    {
                        // Look for the strReplaceIn, must strReplaceIn1, strReplaceIn2, etc for SQL to work correct.
                        // i.e. strReplaceIn (82efa925-9560-4dcd-9e68-964a74df72fc, 5eec9490-5890-4e84-859b-677922bffbb0, 6a518e01-ecad-4ef5-aa9c-bc22a19801ae)
                        //      must be sent like => 'strReplaceIn1', 'strReplaceIn2', 'strReplaceIn3'   THIS IS NOT A TYPO, the Datafilter class handles the logic that allows strReplaceIn to be handled like an array/list
                        for (int i = 0; i < Tokens.Length; i++)
                        {
                            string value = DataFilter.FormatValueIn(Tokens[i]);
                            strRawQuery = strRawQuery.Replace(string.Format("strReplaceIn{0}", (i + 1)), value);
                        }
                    }
                }

                MTLogger.Log("Final result: " + strRawQuery);
                return strRawQuery;
            }
        }

        public static List<string> GetFields(string Context, Guid? CustomerUID = null)
        {
            // GetColumns returns null when the current user's UID counts as a new record, and
            // Select then throws. Callers need an established user.
            List<ExtGridColumn> Columns = GetColumns(Context, CustomerUID);
            return Columns.Select(c => c.DataIndex).ToList();
        }

        public static List<ExtGridColumn> GetColumns(string Context, Guid? CustomerUID = null)
        {
            // The sort field is not needed here; a throwaway local satisfies the ref parameter.
            string _ignore = string.Empty;
            return GetColumns(Context, ref _ignore, CustomerUID);
        }

        public static int GetFieldListCount(string Context)
        {
            using (var dc = new CymeToDataContext())
            {
                // Null and empty context names compare equal here. With no active, undeleted
                // context, contextGuid is Guid.Empty.
                var contextGuid = dc.Context.Where(ctx => (ctx.cContext ?? string.Empty) == (Context ?? string.Empty) && ctx.lDeleted == 0 && ctx.lActive != 0).Select(ctx => ctx.nContextUID).FirstOrDefault();
                var contextElements = dc.ContextElementLink.Where(ctx => ctx.nContextUID == contextGuid && ctx.lActive != 0 && ctx.lDeleted == 0).Select(ctx => ctx.nContextElementUID).ToList();
                // Contains on the local list becomes an IN list in the generated SQL.
                var elements = dc.ContextElements.Where(ce => contextElements.Contains(ce.nContextElementUID)).ToList();
                // The first FieldList element whose value parses as an int wins. Non-numeric
                // values are skipped, and if none parse the result is 0.
                foreach (var elem in elements)
                    if (elem.cProperty.Equals("FieldList"))
                        if (int.TryParse(elem.cValue, out var count))
                            return count;
                return 0;
            }
        }

        /// <summary>
        /// Get a list of grid columns for a context
        /// </summary>
        /// <param name="Context">Name of context key for columns</param>
        /// <param name="sortField">Field table is sorted on</param>
        /// <param name="CustomerUID">UID of customer context is assigned to</param>
        /// <returns>build list of columns based on context UID provided</returns>
        public static List<ExtGridColumn> GetColumns(string Context, ref string sortField, Guid? CustomerUID = null)
        {
            MTLogger.Log("GetColumns");
            MTLogger.Log("  context: " + Context);
            MTLogger.Log("  sortField: " + sortField);
            MTLogger.Log($"  CustomerUID: {CustomerUID}");
            // This returns null, not an empty list, when the current user's UID counts as a new
            // record.
            if (!GuidHandler.IsNewRecord(NorbetraUser.CurrentUser.nUserUID))
            {
                using (var dc = new CymeToDataContext())
                {
                    var columns = new List<ExtGridColumn>();
                    Facility activeFacility = NorbetraUser.CurrentUser.GetActiveFacility();
                    string activeFacilityType = activeFacility?.cFacilityType;
                    MTLogger.Log($"  activeFacility: {activeFacility}");
                    MTLogger.Log("  activeFacilityType: " + activeFacilityType);

                    // debug
                    if (string.Equals(Context, "AuditHistory-Band0"))
                        MTLogger.Log($"GetColumns - AuditHistory-Band0, active facitility / type / mode:\r\n{activeFacility?.cFacilityName ?? string.Empty} / {activeFacilityType ?? string.Empty} / {ApplicationMode.Current}");

                    var tmp = dc.udf_GetUCIGridByContext(Context, CustomerUID, NorbetraUser.CurrentUser.ActiveFacility, activeFacilityType, ApplicationMode.Current.ToString(), NorbetraUser.CurrentUser.nUserUID, 0).ToList();
                    // Rows without nOrder sort first as -1. The placeholder rows added below also
                    // have no nOrder, but they are appended after sorting, so they stay last.
                    var hdr = tmp.OrderBy(x => x.nOrder.GetValueOrDefault(-1)).ToList();
                    if (string.Equals(Context, "AuditHistory-Band0"))
                    {
                        // debug
                        MTLogger.Log("RenderGrid - AuditHistory-Band0, headers (cValue):\r\n" + string.Join("|", hdr.Select(x => x.cValue)));
                        MTLogger.Log("RenderGrid - AuditHistory-Band0, headers (nOrder):\r\n" + string.Join("|", hdr.Select(x => x.nOrder)));
                    }
                    var fieldListCount = GetFieldListCount(Context);

                    // debug
                    if (string.Equals(Context, "AuditHistory-Band0"))
                        MTLogger.Log($"RenderGrid - AuditHistory-Band0, field list count:\r\n{fieldListCount}");

                    // FieldList N appends N placeholder columns named cValue1..cValueN, labelled
                    // "Record 1".."Record N", each 100 wide. These names match the simple-name
                    // pattern in GetColumnAlias, so each alias equals cValue{i}.
                    for (int i = 1; i <= fieldListCount; i++)
                    {
                        var result = new udf_GetUCIGridByContextResult
                        {
                            cProperty = "Field",
                            cValue = $"cValue{i}",
                            nWidth = 100,
                            nStyle = 0,
                            nContextElementUID = null,
                            cDefaultLabel = $"Record {i}",
                            cContext = Context

                        };
                        hdr.Add(result);

                        // debug
                        if (string.Equals(Context, "AuditHistory-Band0"))
                            MTLogger.Log($"RenderGrid - AuditHistory-Band0, row added:\r\n" + result.cValue);
                    }
                    foreach (var item in hdr)
                    {
                        // debug
                        if (string.Equals(Context, "AuditHistory-Band0"))
                            MTLogger.Log($"RenderGrid - AuditHistory-Band0, header list label - property - order:\r\n{item.cDefaultLabel ?? string.Empty} - {item.cProperty ?? string.Empty} - {item.nOrder}");

                        // Only rows whose cProperty is "Field", in any case, become columns.
                        if (item.cProperty == null || string.Compare("Field", item.cProperty, true) != 0) continue;

                        // sortField arrives as a display label and leaves as the matching row's
                        // cValue. The comparison is case-sensitive.
                        if (string.Compare(item.cDefaultLabel, sortField) == 0)
                            sortField = item.cValue;

                        string alias = GetColumnAlias(item);

                        var tmpCol = new ExtGridColumn
                        {
                            Header = item.cDefaultLabel,
                            DataIndex = alias,
                            Sortable = true,
                            RenderStyle = item.nStyle ?? 0,
                            Width = item.nWidth,
                            Hidden = (item.nWidth <= 0 || item.lHidden.GetValueOrDefault() != 0),
                            Unaliased = item.cValue
                        };

                        // nStyle starts at 0, so the style passed to ParseStyle is always derived
                        // from the alias. item.nStyle only feeds RenderStyle.
                        int nStyle = 0;
                        string renderer = string.Empty, xType = string.Empty;

                        if (nStyle == 0)
                        {
                            // The checks run in order and later ones override earlier ones.
                            // "nPointUID" ends as 2, "cSerialUID" and "UID" as 1, "tCreated" as 8,
                            // "tOffset_unit" stays 0, and "NewValue1" becomes 12. The capital N of
                            // NewValue/OldValue keeps them out of the "n" branch.
                            if (alias.EndsWith("UID"))
                                nStyle = 1;
                            if (alias.StartsWith("n"))
                                nStyle = 2;
                            else if (alias.StartsWith("t") &&   // Timestamp
                                !alias.EndsWith("_unit") &&     // t-Values using Unit and Scale, not Time Format
                                !alias.EndsWith("_value") &&    // t-Values using Unit and Scale, not Time Format
                                !alias.EndsWith("_scale"))      // t-Values using Unit and Scale, not Time Format
                                nStyle = 8;
                            else if (alias.StartsWith("NewValue") || alias.StartsWith("OldValue"))
                                nStyle = 12;
                        }

                        // debug
                        if (string.Equals(Context, "AuditHistory-Band0"))
                            MTLogger.Log($"RenderGrid - AuditHistory-Band0, header list alias / style:\r\n{alias ?? string.Empty} - {nStyle}");

                        GridMethods.ParseStyle(nStyle, ref renderer, ref xType);
                        if (!string.IsNullOrEmpty(renderer)) tmpCol.Renderer = renderer;
                        if (!string.IsNullOrEmpty(xType)) tmpCol.XType = xType;

                        columns.Add(tmpCol);
                    }

                    // Add in UID column if not already included (default hidden)
                    if (columns.FirstOrDefault(w => w.DataIndex == "UID") == null)
                    {
                        columns.Add(new ExtGridColumn
                        {
                            DataIndex = "UID",
                            Hidden = true,
                            Header = "UID"
                        });
                    }
                    return columns;
                }
            }
            else
                return null;
        }

        /// <summary>
        /// Gets the column alias for the specified result
        /// </summary>
        /// <param name="item">The result of  udf_GetUCIGridByContext</param>
        /// <returns>Logical alias for the field</returns>
        private static string GetColumnAlias(udf_GetUCIGridByContextResult item)
        {
            // Examples: "nPointUID" stays as is, and "Points.nPointUID" gives "nPointUID".
            // "COALESCE(p.nReading, 0) AS nValue" gives "nValue", and label "Point Name" gives
            // "PointName". Otherwise the result is "Column" plus the element UID, or just "Column"
            // when the UID is null. The qualified form needs identifiers of at least two
            // characters, so "p.x" falls through.
            string colValue = item.cValue;

            // Simple name
            if (Regex.IsMatch(colValue, "^[a-z0-9_]+$", RegexOptions.IgnoreCase))
                return colValue;
            // Table Qualified Name
            if (Regex.IsMatch(colValue, @"^[a-z_]+[a-z0-9_]+\.[a-z_]+[a-z0-9_]+$", RegexOptions.IgnoreCase))
                return colValue.Substring(colValue.LastIndexOf('.') + 1);
            // SQL statement alias defined
            if (Regex.IsMatch(colValue, @".* AS [a-z_]+[a-z0-9_]+$", RegexOptions.IgnoreCase))
                return colValue.Substring(colValue.LastIndexOf(" AS ", StringComparison.InvariantCultureIgnoreCase) + 4);
            // Using the DefaultLabel value as an alias
            if (!string.IsNullOrEmpty(item.cDefaultLabel) && Regex.IsMatch(item.cDefaultLabel, "^[a-z0-9_ ]+$", RegexOptions.IgnoreCase))
                return item.cDefaultLabel.Replace(" ", string.Empty);
            // Unable to determine a valid alias
            return $"Column{item.nContextElementUID}";
        }

        /// <summary>Gets paged JSON rows</summary>
        /// <param name="Context">context's view name</param>
        /// <param name="Filter">the filter string to use</param>
        /// <param name="StartRecord">the paged start record</param>
        /// <param name="PageSize">the paged end record</param>
        /// <param name="CustomerUID">the Customer UID of the current page</param>
        /// <param name="Tokens">a collection of strings to replace in the context select statement</param>
        /// <returns>a GridPageData object used for deriving JSON for a grid</returns>
        public static GridPageData GetJSONResults(string Context, string Filter = "", int? StartRecord = 0, int? PageSize = Int32.MaxValue, Guid? CustomerUID = null, params string[] Tokens)
        {
            // Filter and tokens are already expanded into SQL here, so the inner call gets no
            // replacements.
            string SQL = GetContextQuery(Context, Filter, CustomerUID, Tokens);

            // sortField is null since this is handled outside of this method.
            GridPageData output = GetJSONResults(SQL, StartRecord, PageSize, null, Context, null, null);
            return output;
        }

        public static GridPageData GetJSONResults(string SQL, int? start, int? limit)
        {
            return GetJSONResults(SQL, start, limit, new string[] { }, null, null, null);
        }

        /// <summary>Gets paged rows from the provided SQL in JSON format</summary>
        /// <param name="SQL">the SQL statement to execute</param>
        /// <param name="start">the starting index to return</param>
        /// <param name="limit">the last index to return</param>
        /// <param name="context">the context of the SQL statement (name of view)</param>
        /// <returns>a GridPageData object used for deriving JSON for a grid</returns>
        public static GridPageData GetJSONResults(string SQL, int? start, int? limit, string context)
        {
            return GetJSONResults(SQL, start, limit, new string[] { }, context, null, null);
        }

        /// <summary>Gets paged rows from the provided SQL in JSON format</summary>
        /// <param name="SQL">the SQL statement to execute</param>
        /// <param name="start">the starting index to return</param>
        /// <param name="limit">the last index to return</param>
        /// <param name="strReplace">a series of string to replace in the SQL statement when executing</param>
        /// <param name="context">the context of the SQL statement (name of view)</param>
        /// <param name="sortField">the field to sort on</param>
        /// <param name="sortDir">the direction of the sort</param>
        /// <returns>a GridPageData object used for deriving JSON for a grid</returns>
        public static GridPageData GetJSONResults(string SQL, int? start, int? limit, string[] strReplace, string context = null, Guid? nCustomerUID = null, string sortField = null, bool translateData = false, string sortDir = "ASC")
        {
            MTLogger.Log("GetJSONResults", LogMessageVerbosity.Debug);
            MTLogger.Log("  SQL: " + SQL);
            MTLogger.Log($"  start: {start}");
            MTLogger.Log($"  limit: {limit}");
            if (strReplace != null) MTLogger.Log("  strReplace[]: " + string.Join(",", strReplace));
            MTLogger.Log("  context: " + context);
            MTLogger.Log($"  nCustomerUID: {nCustomerUID}");
            MTLogger.Log("  sortField: " + sortField);
            MTLogger.Log($"  translateData: {translateData}");
            MTLogger.Log("  sortDir: " + sortDir);

            // Index offset for row-value columns
            int iOrdinal = 2;
            string sortKey = sortField;
            List<ExtGridColumn> ColumnList = GetColumns(context, nCustomerUID) ?? new List<ExtGridColumn>();
            ExtGridColumn sortColumn = null;
            if (!string.IsNullOrEmpty(sortKey))
            {
                // "p.nPointUID" is compared as "nPointUID". A dot at index 0 is not stripped.
                if (sortKey.IndexOf('.') > 0)
                    sortKey = sortKey.Substring(sortKey.IndexOf('.') + 1);
                foreach (ExtGridColumn col in ColumnList)
                {
                    if (col.DataIndex == sortKey)
                    {
                        sortColumn = col;
                        break;
                    }
                    iOrdinal = iOrdinal + 1;
                }
            }
            if (iOrdinal > ColumnList.Count) iOrdinal = 2;

            List<string> columnHeaders = null;
            if (context != null)
            {
                // With a context, row keys are the DataIndex aliases in ColumnList order. Without
                // one, they are the raw result column names.
                columnHeaders = ColumnList.Where(c => c.Header != null).Select(c => c.DataIndex).ToList();
            }

            if (string.IsNullOrWhiteSpace(SQL))
                throw MTLogger.LogAndThrow("Cannot generate JSON because no SQL was passed in.");

            if (strReplace != null)
            {
                for (int i = 0; i < strReplace.Length; i++)
                {
                    string match = string.Format("strReplace{0}", (i + 1));
                    SQL = SQL.Replace(match, strReplace[i]);
                }

                MTLogger.Log("SQL (replace): " + SQL);
            }

            DataSet data = null;
            int countColumns = 0;
            string pageSQL = string.Empty;

            try
            {
                // A caller-supplied sort replaces the query's own ORDER BY; everything from "
                // order by " onward is cut.
                if (!string.IsNullOrWhiteSpace(sortField) && SQL.ToLower().IndexOf("order by") > 0)
                    SQL = SQL.Substring(0, SQL.ToLower().IndexOf(" order by "));

                // Paging is skipped when start or limit is null, or when "distinct" appears
                // anywhere in the lowered SQL, including inside identifiers.
                if (start != null && limit != null && !SQL.ToLower().Contains("distinct"))
                {
                    if (sortColumn != null)
                        sortField = sortColumn.Unaliased.IndexOf(' ') > 0 ? "[" + sortColumn.Unaliased + "]" : sortColumn.Unaliased;

                    pageSQL = SqlHelper.SQLSubselect(SQL, ColumnList, start.GetValueOrDefault(), limit.GetValueOrDefault(25), sortField, sortDir);
                    if (pageSQL.Contains("strReplace1"))
                        pageSQL = pageSQL.Replace("strReplace1", string.Empty);
                    if (pageSQL.Contains("strReplace2"))
                        pageSQL = pageSQL.Replace("strReplace2", string.Empty);
                    MTLogger.Log("pageSQL: " + pageSQL);

                    data = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, pageSQL);
                    // countColumns carries the total row count of the unpaged query and becomes
                    // totalCount. The page itself is in data.
                    countColumns = SqlHelper.GetMaxRows(SQL);

                    // The paged query returns only the page, so reading restarts at row 0.
                    start = 0;
                }
            }
            catch
            {
            }
            finally
            {
                // Any failure in the paged attempt is swallowed and leaves data null, so this
                // block runs the full query instead. An exception raised in this block does
                // propagate.
                if (data == null)
                {
                    // Without an ORDER BY, the fallback orders by ordinal iOrdinal - 1. Any
                    // sortDir other than ASC, in any case, appends DESC.
                    if (!SQL.ToLower().Contains("order by"))
                    {
                        var tmp = new StringBuilder(SQL);
                        tmp.Append(" ORDER BY ");
                        tmp.Append(iOrdinal - 1);
                        tmp.Append(" ");
                        if (!sortDir.Equals("ASC", StringComparison.CurrentCultureIgnoreCase)) tmp.Append("DESC");
                        SQL = tmp.ToString();
                    }

                    if(SQL.Contains("strReplace1"))
                        SQL = SQL.Replace("strReplace1", string.Empty);
                    MTLogger.Log("Real SQL: " + SQL);

                    // The whole result set is loaded here, and countColumns becomes its row count.
                    data = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, SQL);
                    countColumns = data.Tables[0].Rows.Count;
                    // limit becomes the end index of the in-memory slice: start 50 and limit 25
                    // give rows 50 to 74. A null start makes the sum null, and the slice falls
                    // back to rows 0 to 24.
                    limit = start + limit;
                }
            }

            // At least one result table is required.
            DataColumnCollection dataColumns = data.Tables[0].Columns;

            if (columnHeaders == null)
                columnHeaders = dataColumns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();

            // Add in columns missing from the grid layout definition
            var missingCols = (from DataColumn c in dataColumns where !ColumnList.Any(sql => sql.Header == c.ColumnName) select c.ColumnName).ToList();

            foreach (var s in missingCols)
            {
                columnHeaders.Add(s);
                ColumnList.Add(new ExtGridColumn
                {
                    DataIndex = s,
                    Hidden = true,
                    Header = s
                });
            }

            DataRowCollection rows = data.Tables[0].Rows;
            List<object> JsonRows = new List<object>();
            // On the paged path this is the page size from row 0. On the unpaged path limit is now
            // start + limit, so this is the end index.
            int rowTo = Math.Min(rows.Count, limit.GetValueOrDefault(25));
            int iColumns = Math.Min((rows.Count > 0 ? rows[0].ItemArray.Length : dataColumns.Count), dataColumns.Count);
            string locale = LocaleHelper.GetUserLocale().Name;
            Dictionary<string, object> translatedTerms = new Dictionary<string, object>();

            // translateData requires a non-null context, because the context is lowered below.
            if (translateData)
            {
                for (int r = start.GetValueOrDefault(); r < rowTo; r++)
                {
                    DataRow dataRow = rows[r];
                    object[] fieldList = dataRow.ItemArray;
                    for (int c = 0; c < iColumns; c++)
                    {
                        // Get column name
                        string colName = columnHeaders[c];

                        // Exclude Name and Form Name (search criteria) columns
                        if (colName.ToLower().Contains("name") && colName.ToLower() != "cservicename" && colName.ToLower() != "cformname") continue;
                        if (context.ToLower().Equals("findsystemdefaults") && (colName.ToLower().Equals("cproperty") || colName.ToLower().Equals("cvalue")))
                            continue; // We cannot translate these columns because it will always be "SYSDEF_..." - Very long to translate.

                        // Retrieve the grid column by name
                        ExtGridColumn extGridColumn = null;
                        foreach (ExtGridColumn cols in ColumnList)
                        {
                            if (String.Equals(cols.DataIndex, colName, StringComparison.OrdinalIgnoreCase))
                            {
                                extGridColumn = cols;
                                break;
                            }
                        }

                        // srcIndex: 
                        // Retrieve the column from DataSet
                        // If retrieved grid column, use header name to find column in DataSet, if no match, use current location
                        // otherwise select current cell
                        int srcIndex = (extGridColumn != null) ? dataColumns.IndexOf(extGridColumn.Header) : c;
                        if (srcIndex == -1) srcIndex = c;

                        // Retrieve string value of selected cell
                        string strVal = fieldList[srcIndex].ToString();

                        if (string.IsNullOrEmpty(strVal)) continue;

                        // Only Adds if the value does not exists
                        if (!translatedTerms.ContainsKey(strVal))
                            translatedTerms.Add(strVal, strVal);
                    }
                }

                /*
                 * Job status (on view results Active / On Hold / etc) did not translate
                 *              "Get As Values" was messing with the Keys, so the translation wasn't connecting
                 *              Using "GetAll" we don't need to worry about the formatting, which fixed the issue.
                 * 
                 * */
                var keys = translatedTerms.Keys.ToArray();
                // GetAll is read by position: trans[i] is taken as the translation of keys[i], so
                // it must return one entry per key in the same order.
                var trans = L.GetAll(keys);
                for (var i = 0; i < keys.Length; i++)
                {
                    if (translatedTerms.ContainsKey(keys[i])) translatedTerms[keys[i]] = trans[i];
                }

                #region "Specialized code: System Defaults resmanager search"
                //
                // Moved system defaults search here so it only executes once rather than for everytime a row is found
                //
                if (SQL.Contains("FROM SystemDefaults"))
                {
                    using (CymeToDataContext dc = new CymeToDataContext())
                    {
                        // We need the Note Column Translated since we are not displaying the actual key in the UI, but a translated Note
                        // We also need to do this, because the foreach below, will translate the ones that the key matches, but the Note
                        // would take it's place, so the numbers won't make any sense, so we are just setting the values after the Note
                        // has been translated in the above code.
                        var translations = dc.Translations.Where(val => val.cKey.StartsWith("SYSDEF_NOTE") && val.cLocale.Equals("EN")).ToList();

                        for (int i = 0; i < keys.Length; i++)
                        {
                            // Only translate rows we need to translate
                            if (!keys[i].Contains("AFFECTS") && !keys[i].Contains("MET/BASE Conversion") &&
                                !keys[i].Contains("MET/CAL Shared Files")) continue;

                            // Using the LINQ Query in the translate object, we locate the correct key to display the UI
                            string ukey = translations.Where(val => val.mValue.Trim() == keys[i]).Select(val => val.cKey).FirstOrDefault();

                            // If the Note Search does not return a key, that means there is no note and these values aren't shown, if it does give us the key, let's set it.
                            if (ukey != null)
                                translatedTerms[keys[i]] = L.__(ukey);
                        }
                    }
                }
                #endregion
            }

            int rowOffset = start.GetValueOrDefault();
            for (int r = rowOffset; r < rowTo; r++)
            {
                DataRow dataRow = rows[r];
                object[] fieldList = dataRow.ItemArray;
                Dictionary<string, object> row = new Dictionary<string, object>();
                for (int c = 0; c < iColumns; c++)
                {
                    // Get column name
                    string colName = columnHeaders[c];

                    // Retrieve the grid column by name
                    ExtGridColumn extGridColumn = null;
                    foreach (ExtGridColumn cols in ColumnList)
                    {
                        if (String.Equals(cols.DataIndex, colName, StringComparison.OrdinalIgnoreCase))
                        {
                            extGridColumn = cols;
                            break;
                        }
                    }

                    // srcIndex: 
                    // Retrieve the column from DataSet
                    // If retrieved grid column, use header name to find column in DataSet, if no match, use current 
                    // otherwise select current cell
                    int srcIndex = (extGridColumn != null) ? dataColumns.IndexOf(extGridColumn.Header) : c;
                    if (srcIndex == -1) srcIndex = c;

                    // Retrieve selected cell
                    object colValue = fieldList[srcIndex];

                    // Convert to javascript time ticks for time stamps 
                    var javaTimeStamp = false;
                    string newVal = colValue.ToString();
                    // ColumnList is indexed here with a result-set index, which assumes both lists
                    // share the same order. A parseable date is not enough on its own; the column
                    // ID must also start with "t".
                    if (DateTime.TryParse(newVal, out var t) && ColumnList[srcIndex].ID.StartsWith("t"))
                    {
                        javaTimeStamp = true;
                        colValue = t;
                    }
                    // A colName starting with "t" is checked first, so extGridColumn is only
                    // dereferenced for other names.
                    if ((colName.StartsWith("t") || extGridColumn.RenderStyle == ExtGridColumn.ColumnType.DateTime || javaTimeStamp) &&
                        !string.IsNullOrEmpty(colValue.ToString()))
                    {
                        try
                        {
                            // NewValue/OldValue use the parsed date. Every other column casts the
                            // raw cell; a cell that is not a DateTime throws, the exception is
                            // caught, and the value is left unchanged.
                            if (javaTimeStamp && (colName.Equals("NewValue") || colName.Equals("OldValue")))
                                colValue = Math.Truncate(Helper.GetJavaScriptTicks((DateTime)colValue)).ToString();
                            else
                                colValue = Math.Truncate(
                                    Helper.GetJavaScriptTicks((DateTime)dataRow.ItemArray[srcIndex])).ToString();
                            // Ticks are padded to 14 digits, so a 13-digit count gains one leading
                            // zero. Values of equal width then order the same as strings and as
                            // numbers.
                            colValue = colValue.ToString().PadLeft(14, '0');
                        }
                        catch
                        {
                        }
                    }

                    // Translate
                    else
                    {
                        // Translate string values
                        string val = colValue.ToString();
                        // ContainsKey is exact, so only cells collected above are looked up. An
                        // empty or null translation keeps the raw cell.
                        if (translateData && translatedTerms.ContainsKey(val))
                        {
                            // Was having issues retrieving the value with the only case-insensitive matching from above,
                            // In favor of not modifying the ENTIRE code behind, I am just searching for the exact known key,
                            // We have already located before, to use that to search, and we are guaranteed to find a match
                            // UNLESS there is no translation, then we return the default.

                            var translatedKV = translatedTerms.Where(w => string.Equals(w.Key, val, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

                            if (translatedKV.Value != null && !string.IsNullOrWhiteSpace(translatedKV.Value.ToString()))
                                colValue = translatedKV.Value;
                            else
                                colValue = colValue = fieldList[srcIndex];
                        }
                        else
                            colValue = fieldList[srcIndex];
                    }

                    // Rows are keyed by column name, so a repeated name keeps the last value.
                    row[colName] = colValue;
                }
                JsonRows.Add(row);
            }
            // totalCount is the whole query's row count, not the size of records.
            GridPageData toReturn = new GridPageData { totalCount = countColumns, records = JsonRows };
            return toReturn;
        }
        /// <summary>
        /// http://www.sencha.com/forum/showthread.php?136784-Ext.grid.RowNumberer-and-Ext.ux.grid.PivotGrid-plugin-combination-issue&p=614548#post614548
        /// Converts DataSet to rotated rows & columns while preserving column name and order
        /// </summary>
        public static GridPageData GetRotatedJSON(string SQL, int? start, int? limit, string[] strReplace, string context = null, Guid? nCustomerUID = null, bool translateData = false)
        {
            MTLogger.Log("GetRotatedJSON");
            MTLogger.Log("  SQL: " + SQL);
            if (context == null)
                throw MTLogger.LogAndThrow("Cannot generate JSON because no context was passed in.");


            List<ExtGridColumn> ColumnList = GetColumns(context, nCustomerUID);

            if (strReplace != null)
            {
                for (int i = 0; i < strReplace.Length; i++)
                {
                    string match = string.Format("strReplace{0}", (i + 1));
                    SQL = SQL.Replace(match, strReplace[i]);
                }

                MTLogger.Log("SQL (replace): " + SQL);
            }

            var data = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, SQL);
            var dataColumns = data.Tables[0].Columns;
            // This is a list of all of the sql columns
            var columnHeaders = dataColumns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
            // Paging happens in memory after the full query runs. A null limit takes 25 rows.
            var selected = data.Tables[0].Rows.Cast<DataRow>().Skip(start.GetValueOrDefault()).Take(limit.GetValueOrDefault(25)).ToList();
            var culture = Thread.CurrentThread.CurrentCulture;
            var uiCulture = Thread.CurrentThread.CurrentUICulture;
            // The user's locale governs how cell values become strings below. The thread's
            // previous cultures are put back afterwards.
            Thread.CurrentThread.CurrentCulture = LocaleHelper.GetUserLocale();
            Thread.CurrentThread.CurrentUICulture = LocaleHelper.GetUserLocale();
            List<DictionaryResult> JsonRows = new List<DictionaryResult>();
            foreach (var dataRow in selected)
            {
                for (int i = 0; i < columnHeaders.Count; i++)
                {
                    // This uses the same name rule as the flat grid: columns containing "name"
                    // stay untranslated, except cServiceName and cFormName.
                    var useTranslation = translateData && ((!columnHeaders[i].ToLower().Contains("name") || columnHeaders[i].ToLower() == "cservicename")
                        || columnHeaders[i].ToLower() == "cformname");
                    // Each cell becomes one pair keyed by the translated column name. Two rows of
                    // three columns give 6 pairs, and totalCount counts pairs, not rows.
                    JsonRows.Add(new DictionaryResult { key = L.__(columnHeaders[i]), value = (useTranslation) ? L.__(dataRow.ItemArray[i].ToString()) : dataRow.ItemArray[i].ToString() });
                }
            }

            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = uiCulture;

            GridPageData output = new GridPageData { totalCount = JsonRows.Count, records = JsonRows };

            return output;
        }

        /// <summary>
        /// Set the current user's preferences for display decimal separator
        /// </summary>
        /// <param name="separator">string indicating the symbol to use for decimals.</param>
        public static void SetCurrentSeparator(string separator)
        {
            // This does nothing when the preference record does not exist; it never creates one.
            var userPref = UserPreference.Retrieve(KnownGuids.GuidUserPreferencesDecimalSeparator);
            if (userPref == null) return;
            userPref.cValue = separator;
            userPref.Update();
        }

        /// <summary>
        ///  Get the current decimal separator value
        /// </summary>
        /// <returns>
        ///  Current separator or default if cannot find
        /// </returns>
        public static string GetCurrentDecimalSeparator()
        {
            var userPref = UserPreference.Retrieve(KnownGuids.GuidUserPreferencesDecimalSeparator);
            // "." is returned only when no preference record exists. A stored value is returned as
            // is.
            if (userPref == null) return ".";
            return userPref.cValue;
        }

        public static string ValidateGridData(string columnInfo, string newVal, Guid nPointUID = new Guid())
        {
            string errorMessage = string.Empty;
            // An empty string means the value passed.
            var fine = ValidateNewEntry(newVal, columnInfo, out errorMessage, nPointUID);
            if (!fine) return errorMessage;
            return string.Empty;
        }

        /// <summary>
        /// Validate the value against sql column type
        /// </summary>
        /// <param name="newVal"> DataValue to validate </param>
        /// <param name="tableColumnValue"> Parsed column information (table and column) </param>
        /// <param name="currentDecimalSeparator"> Decimal separator symbol </param>
        /// <param name="nPointUID"> The nPointUID of the <paramref name="tableColumnValue"/> being validated. May be an empty <code>Guid</code>. </param>
        /// <param name="errorMessage"> Error message is validation fails </param>
        /// <param name="fieldType"> [Optional] MSSQL database field name (type) </param>
        /// <returns> true if validation passes, false otherwise </returns>
        private static bool ValidateTableColumnValue(string newVal, TableColumn tableColumnValue, string currentDecimalSeparator, Guid nPointUID, out string errorMessage, string fieldType = "")
        {
            errorMessage = string.Empty;
            //Let the stored procedures handle empty value
            if (string.IsNullOrWhiteSpace(newVal))
                return true;

            // Callers may pass the type to skip this lookup. ValidateNewEntry passes "float" for
            // value/format/unit triples.
            if (string.IsNullOrWhiteSpace(fieldType))
            {
                using (SqlConnection con = new SqlConnection(SqlHelper.ConnectionString))
                {
                    con.Open();
                    fieldType = GetDatabaseFieldType(con, tableColumnValue.Table, tableColumnValue.Column);
                }
            }

            // Only the exact type name "int" gets integer checking; bigint, smallint and tinyint
            // get neither this nor the floating-point check. int.TryParse uses the current
            // culture.
            if (fieldType.Equals("int", StringComparison.InvariantCultureIgnoreCase))
            {
                if (!int.TryParse(newVal, out int val))
                {
                    /**
                     * Putting the error message in the locale files.
                     */
                    errorMessage = L.__("INVALID_VALUE");
                    return false;
                }
            }
            if (IsFloatingPointNumberDataType(fieldType))
            {
                // Input may only use the user's separator. With "," set, "1.5" is rejected, while
                // "1,5" becomes "1.5" below. More than one of either symbol is also rejected.
                if ((newVal.Contains(".") && currentDecimalSeparator != ".") ||
                    (newVal.Contains(",") && currentDecimalSeparator != ","))
                {
                    errorMessage = L.__("NOT_VALID_NUMBER_MSG");
                    return false;
                }
                if (newVal.Count(x => x == ',') > 1 || newVal.Count(x => x == '.') > 1)
                {
                    errorMessage = L.__("NOT_VALID_NUMBER_MSG");
                    return false;
                }
                // Only allow for some numerical values to use percentage signs
                if (AllowsPercentageSign(tableColumnValue.Column))
                    newVal = newVal.Replace("%", string.Empty).Trim();
                if (newVal.Contains(currentDecimalSeparator))
                    newVal = newVal.Replace(currentDecimalSeparator, ".");
                // The value is parsed in invariant culture once the user's separator has become
                // ".".
                if (!double.TryParse(newVal, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out double val))
                {
                    errorMessage = L.__("INVALID_VALUE");
                    return false;
                }
            }
            if ((tableColumnValue.Table.ToLower() == "points" && tableColumnValue.Column.ToLower() == "cpointpassfailstatus")
                || (tableColumnValue.Table.ToLower() == "callsheetresults" && tableColumnValue.Column.ToLower() == "cstatus"))
            {
                //Translate newVal before validation of passfail status. After validation
                //the Pass/Fail status is translated to the locale language.
                newVal = LocaleHelper.GetLocaleKey(newVal);

                // It's OK to submit null or empty string for pass fail status for:
                //text, file and image point template row type
                if (tableColumnValue.Column.ToLower() == "cpointpassfailstatus")
                {
                    Guid? nManualTemplateRowUID = null;
                    int nRowType = -1;

                    using (CymeToDataContext dc = new CymeToDataContext())
                    {
                        // The default empty nPointUID finds no point, so the general pass/fail
                        // rule below applies.
                        nManualTemplateRowUID = dc.Points.Where(x => x.nPointUID == nPointUID).Select(p => p.nManualTemplateRowUID).FirstOrDefault();

                        if (nManualTemplateRowUID.HasValue)
                        {
                            nRowType = dc.ManualTemplateRows.Where(x => x.nManualTemplateRowUID == nManualTemplateRowUID).Select(mtr => mtr.nRowType).FirstOrDefault();

                            if (nRowType > -1) //ManualTemplateRow found
                            {
                                switch (nRowType)
                                {
                                    case (int)ManualRowType.Text:
                                    case (int)ManualRowType.File:
                                    case (int)ManualRowType.Image:
                                        // Blank input already returned true above, so for these
                                        // row types any remaining value is rejected.
                                        if (newVal.Trim().Length > 0)
                                        {
                                            errorMessage = L.__("INVALID_VALUE");
                                            return false;
                                        }
                                        return true;
                                    case (int)ManualRowType.Checkbox:
                                        // This is an exact, case-sensitive match after mapping to
                                        // the locale key.
                                        if (newVal == "Checked" || newVal == "Unchecked")
                                        {
                                            return true;
                                        }
                                        errorMessage = L.__("INVALID_VALUE");
                                        return false;
                                    // Dropdown rows accept any value. Row types not listed fall
                                    // through to the general pass/fail check.
                                    case (int)ManualRowType.Dropdown:
                                        return true;
                                }
                            }

                        }
                    }
                }

                // Any casing of "FAILED" is normalized to "Fail" before the status check.
                if (newVal.ToUpper() == "FAILED")
                    newVal = "Fail";

                if (!IsValidPassFailStatus(newVal))
                {
                    errorMessage = L.__("INVALID_VALUE");
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// This function validates a data value to be saved for a given context column.
        /// This function looks at the context column associated with the data value and checks if 
        /// the assocaited column has a type that should be validated and calls the validation functions
        /// to handle validation how it needs to based on the data type.
        /// </summary>
        /// <param name="newVal">The data value to be validated</param>
        /// <param name="columnInfo">
        ///     ColumnInfo is the result of the udf for the context query that is passed to this function
        ///     from the UCIGridValidator() function in critical-controls.js which is called during a
        ///     datachanged event happening for a datastore (cnavigationbar, the refresh grid button, etc)
        /// </param>
        /// <param name="errorMessage">In the case that the data fails validation, the message will be displayed in a popup window by the javascript code</param>
        /// <param name="nPointUID">The unique ID of the point for which you are updating a reference point</param>
        private static bool ValidateNewEntry(string newVal, string columnInfo, out string errorMessage, Guid nPointUID = new Guid())
        {
            errorMessage = String.Empty;

            if (string.IsNullOrWhiteSpace(columnInfo))
            {
                errorMessage = L.__("UNSUPPORTED_COLUMN_TYPE");
                return false;
            }

            var unaliasedFields = GetUnaliasedFields(columnInfo);
            // On a null result, ParseFields has already set the message.
            var parsedFields = ParseFields(unaliasedFields, out errorMessage);
            if (parsedFields == null)
                return false;

            string currentDecimalSeparator = GetCurrentDecimalSeparator();

            if (parsedFields.Count == 1)
            {
                var tableColumnValue = parsedFields[0];

                return ValidateTableColumnValue(newVal, tableColumnValue, currentDecimalSeparator, nPointUID, out errorMessage);
            }

            // Three fields are read as a number plus its format UID and unit UID. Only the number
            // is validated, as a float, without a type lookup.
            if (parsedFields.Count == 3)
            {
                var numberType = parsedFields.SingleOrDefault(x => !x.Column.ToLower().Contains("unituid") && !x.Column.ToLower().Contains("formatuid"));


                // This must come before the split: blank input splits into an empty array, and
                // valueUnit[0] would throw.
                if (string.IsNullOrWhiteSpace(newVal))
                {
                    return ValidateTableColumnValue(newVal, numberType, currentDecimalSeparator, nPointUID, out errorMessage, "float");
                }

                // "12.5 mV" splits into "12.5" and "mV", and words after the second are ignored.
                // The unit must be an undeleted unit symbol whose lActive is -1.
                string[] valueUnit = newVal.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                if (valueUnit.Length > 1)
                {
                    using (CymeToDataContext ex = new CymeToDataContext())
                    {
                        if (!ex.Units.Any(u => u.lDeleted == 0 && u.lActive == -1 && u.cUnitSymbol == valueUnit[1]))
                        {
                            errorMessage = L.__("ENTER_VALID_UNIT");
                            return false;
                        }
                    }
                }

                return ValidateTableColumnValue(valueUnit[0], numberType, currentDecimalSeparator, nPointUID, out errorMessage, "float");
            }
            else
            {
                // A single field without a table prefix comes back from ParseFields as an empty
                // list and ends here.
                errorMessage = L.__("UNSUPPORTED_COLUMN_TYPE");
                return false;
            }
        }


        /// <summary>
        /// The function accepts the provided parsedFields (table name and column name) and a missing string error message reference 
        /// and determines the total number of table case names and column names. It then determines if the parsed columns are in a format
        /// that can be handled by the cell editor newEntryValidator. If not, then an errorMessage is returned to be displayed in the UI.
        /// </summary>
        public static List<TableColumn> ParseFields(List<string> unaliasedFields, out string errorMessage)
        {
            errorMessage = string.Empty;

            var parsedFieldsList = new List<TableColumn>();
            // The caller's list is modified in place: schema prefixes are stripped from its
            // entries.
            if (unaliasedFields.ToList().Count == 1)
            {
                // A single field without a dot yields an empty list, not null.
                if (unaliasedFields[0].Contains("."))
                {
                    // "dbo.Points.nReading" and "[dbo].Points.nReading" both become table
                    // "Points", column "nReading". Only the first two dot-separated parts are
                    // used.
                    unaliasedFields[0] = unaliasedFields[0].Replace("dbo.", string.Empty).Replace("[dbo].", string.Empty);
                    string[] splits = unaliasedFields[0].Split('.');
                    string table = splits[0];
                    string column = splits[1];
                    parsedFieldsList.Add(new TableColumn(table, column));
                }

            }
            else if (unaliasedFields.ToList().Count == 3)
            {
                unaliasedFields[0] = unaliasedFields[0].Replace("dbo.", string.Empty).Replace("[dbo].", string.Empty);
                unaliasedFields[1] = unaliasedFields[1].Replace("dbo.", string.Empty).Replace("[dbo].", string.Empty);
                unaliasedFields[2] = unaliasedFields[2].Replace("dbo.", string.Empty).Replace("[dbo].", string.Empty);

                // In the three-field form every entry must contain a dot; otherwise splits[1]
                // throws.
                string[] splits1 = unaliasedFields[0].Split('.');
                string table1 = splits1[0];
                string column1 = splits1[1];
                parsedFieldsList.Add(new TableColumn(table1, column1));

                string[] splits2 = unaliasedFields[1].Split('.');
                string table2 = splits2[0];
                string column2 = splits2[1];
                parsedFieldsList.Add(new TableColumn(table2, column2));

                string[] splits3 = unaliasedFields[2].Split('.');
                string table3 = splits3[0];
                string column3 = splits3[1];
                parsedFieldsList.Add(new TableColumn(table3, column3));
            }

            else
            {
                errorMessage = L.__("UNSUPPORTED_COLUMN_TYPE");
                return null;
            }

            return parsedFieldsList;
        }
        /// <summary>
        /// The function accepts the column information from a provided context
        /// This information is usually returned from GetColumns() (internal to GridHelper.cs)
        /// or from GetUCIGridByContext() which is called from the UI through a PageController
        /// In the case that columns are aliased in the select statement in SQL (i.e. "Point.nPointUID AS nPointUID")
        /// the alias will be removed and the columns separated by a comma form a list. The list is returned.
        /// </summary>
        /// <param name="columnInfo">
        /// Column Information is a string passed in by the newEntryValidator() js function, which is set in a list in the mtGridDropDowns() js function.  
        /// newEntryValidator() is used to validate values as they are entered into an editable mt grid cell.  MtGridDropDowns() calls critical_controls_js function list:ajax
        /// to build dropdowns.  That list:ajax function calls the GetUCIGridByContext function which reads the column string from the database by context like "Points.DeviceUnderTest.PointsEdit" and returns a string of the columns.
        /// </param>
        /// <returns>Returns a list of the unaliased columns in the columnInfo query string that was passed in.</returns>
        public static List<string> GetUnaliasedFields(string columnInfo)
        {
            // Splitting happens on every comma, including those inside function calls, so
            // "COALESCE(p.nReading, 0) AS n" becomes "COALESCE(p.nReading" and "0)".
            // "Points.nPointUID AS nPointUID, Points.cName" gives "Points.nPointUID" and
            // "Points.cName".
            string[] fields = columnInfo.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var unaliasedFields = new List<string>();
            foreach (var field in fields)
            {
                if (field.ToLower().Contains(" as "))
                    unaliasedFields.Add(field.Split(new[] { " as ", " AS " }, StringSplitOptions.None)[0].Trim());
                else
                    unaliasedFields.Add(field.Trim());
            }

            return unaliasedFields;
        }

        /// <summary>
        /// This builds, but does not run, the statements that clear a cell; each also sets
        /// tUpdateTime and nUpdateUserUID. Table and column names are inserted as parsed.
        /// </summary>
        public static string SetNull(List<TableColumn> parsedFields, Guid nPointReadingUID, Guid nPointUID, Guid nCallSheetResultUID)
        {
            StringBuilder str = new StringBuilder();

            Guid nUpdatedUserUID = NorbetraUser.CurrentUser.nUserUID;

            if (parsedFields.Count == 1)
            {
                var tableColumnInfo = parsedFields[0];
                // The key column follows the table: PointReadings uses nPointReadingUID,
                // CallSheetResults uses nCallSheetResultUID, and anything else uses nPointUID.
                string column = "nPointUID";
                Guid nUID = nPointUID;

                if (tableColumnInfo.Table.ToLower() == "pointreadings")
                {
                    column = "nPointReadingUID";
                    nUID = nPointReadingUID;
                }
                else if (tableColumnInfo.Table.ToLower() == "callsheetresults")
                {
                    column = "nCallSheetResultUID";
                    nUID = nCallSheetResultUID;
                }

                str.AppendLine(string.Format("UPDATE dbo.{0} SET {1} = NULL WHERE {2} = '{3}'; ", tableColumnInfo.Table, tableColumnInfo.Column, column, nUID));
                str.AppendLine(string.Format("UPDATE dbo.{0} SET tUpdateTime = GETUTCDATE() WHERE {1} = '{2}'; ", tableColumnInfo.Table, column, nUID));
                str.AppendLine(string.Format("UPDATE dbo.{0} SET nUpdateUserUID = '{1}' WHERE {2} = '{3}'; ", tableColumnInfo.Table, nUpdatedUserUID, column, nUID));

                return str.ToString();
            }
            else
            {
                // For PointReadings the three reading columns are fixed names rather than the
                // parsed ones. A reading UID that counts as a new record throws.
                if (parsedFields[0].Table.ToLower() == "pointreadings")
                {
                    if (GuidHandler.IsNewRecord(nPointReadingUID))
                        throw new ApplicationException(L.__("UNEXPECTED_ERROR"));

                    str.AppendLine(string.Format("UPDATE dbo.PointReadings SET nReading = NULL WHERE nPointReadingUID = '{0}'; ", nPointReadingUID));
                    str.AppendLine(string.Format("UPDATE dbo.PointReadings SET nReadingFormatUID = NULL WHERE nPointReadingUID = '{0}'; ", nPointReadingUID));
                    str.AppendLine(string.Format("UPDATE dbo.PointReadings SET nReadingUnitUID = NULL WHERE nPointReadingUID = '{0}'; ", nPointReadingUID));
                    str.AppendLine(string.Format("UPDATE dbo.PointReadings SET tUpdateTime = GETUTCDATE() WHERE nPointReadingUID = '{0}'; ", nPointReadingUID));
                    str.AppendLine(string.Format("UPDATE dbo.PointReadings SET nUpdateUserUID = '{0}' WHERE nPointReadingUID = '{1}'; ", nUpdatedUserUID, nPointReadingUID));
                }
                else
                {
                    if (GuidHandler.IsNewRecord(nPointUID))
                        throw new ApplicationException(L.__("UNEXPECTED_ERROR"));

                    // Number, format and unit are told apart by "unituid"/"formatuid" in the
                    // column name. Timestamp and user are set only on the number column's table.
                    var tableColumnNumVal = parsedFields.SingleOrDefault(x => !x.Column.ToLower().Contains("unituid") && !x.Column.ToLower().Contains("formatuid"));
                    var tableColumnFormatVal = parsedFields.SingleOrDefault(x => x.Column.ToLower().Contains("formatuid"));
                    var tableColumnFormatUnit = parsedFields.SingleOrDefault(x => x.Column.ToLower().Contains("unituid"));

                    str.AppendLine(string.Format("UPDATE dbo.{0} SET {1} = NULL WHERE nPointUID = '{2}'; ", tableColumnNumVal.Table, tableColumnNumVal.Column, nPointUID));
                    str.AppendLine(string.Format("UPDATE dbo.{0} SET {1} = NULL WHERE nPointUID = '{2}'; ", tableColumnFormatVal.Table, tableColumnFormatVal.Column, nPointUID));
                    str.AppendLine(string.Format("UPDATE dbo.{0} SET {1} = NULL WHERE nPointUID = '{2}'; ", tableColumnFormatUnit.Table, tableColumnFormatUnit.Column, nPointUID));
                    str.AppendLine(string.Format("UPDATE dbo.{0} SET tUpdateTime = GETUTCDATE() WHERE nPointUID = '{1}'; ", tableColumnNumVal.Table, nPointUID));
                    str.AppendLine(string.Format("UPDATE dbo.{0} SET nUpdateUserUID = '{1}' WHERE nPointUID = '{2}'; ", tableColumnNumVal.Table, nUpdatedUserUID, nPointUID));
                }

                return str.ToString();
            }
        }

        public static bool AllowsPercentageSign(string columnName)
        {
            // Column names are all lowercase
            var values = new string[] {
                "nfullscaleerrorpercent",
                "nfullscaleerrorreferencepercent",
                "nreadingerrorpercent",
                "nreadingerrorreferencepercent",
                "nseterrorpercent",
                "nsetfullscaleerrorpercent",
                "ntoleranceerrorpercent"
            };
            // The name is lowered before comparison, so any casing matches.
            return values.Contains(columnName.ToLower());
        }

        public static string GetDatabaseFieldType(SqlConnection con, string table, string column)
        {
            // Remove any formatting for the SQL statement
            if (table.Contains("["))
                table = table.Replace("[", string.Empty).Replace("]", string.Empty);

            // The type name is looked up by xtype in the legacy catalog views. When several names
            // share one xtype (nvarchar and sysname do), ExecuteScalar returns whichever row comes
            // first, and NeedsQuotes lists sysname as well. No match gives DBNull, which
            // Convert.ToString turns into "".
            string strSQL = "SELECT name FROM systypes WHERE xtype = " +
                "(SELECT xtype FROM syscolumns WHERE name = @column AND id = " +
                "(SELECT id FROM sysobjects WHERE name = @table))";

            using (SqlCommand cmd = new SqlCommand(strSQL, con))
            {
                cmd.Parameters.AddWithValue("@column", column ?? string.Empty);
                cmd.Parameters.AddWithValue("@table", table ?? string.Empty);
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        public static bool IsFloatingPointNumberDataType(string databaseFieldType)
        {

            var types = new string[] { "decimal", "float", "money", "numeric", "real" };
            // An empty type name matches nothing here.
            return types.Contains(databaseFieldType.ToLower());
        }

        /// <summary>
        /// This maps each column of the raw grid SQL to the source table.column names found in the
        /// context's UDF text and returns the list as JSON. Every select position gets an entry,
        /// with an empty value when nothing matched. A select matching several UDF lines gets one
        /// entry per match.
        /// </summary>
        public static string GetUDFTableColumnsByContext(string context)
        {
            var sql = GetRawGridSQLByContext(context);
            var selects = sql != null ? ParseSelect(sql) : new List<string>();
            var mapping = new List<TableColumnMapEntry>();
            var aliases = new List<TableColumnMapEntry>();
            var udf = GetUDFByContext(context);

            // Split based on new lines
            var split = udf.Contains("\r") ?
                udf.Split(new[] { "select\r\n", "from\r\n", "where\r\n" }, StringSplitOptions.None) :
                udf.Split(new[] { "select\n", "from\n", "where\n" }, StringSplitOptions.None);

            // Without a select section, the result is an empty JSON list.
            if (split.Length < 2) return mapping.ToJSON();
            if (split.Length > 2)
            {
                var tableAliases = split[2].Trim().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();
                aliases = ParseTableAliases(tableAliases);
            }

            var columns = split[1].Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();
            for (int i = 0; i < selects.Count; i++)
            {
                bool bFoundMatch = false;
                foreach (var column in columns)
                {
                    var lowerCol = column.Trim().ToLower();

                    //GridContexts may contain string of alias without brackets.  (e.g. " as  strCalSheetNumber" instead of "as [strCalSheetNumber]")
                    if (lowerCol.Contains(" as [" + selects[i] + "]")
                        || ((lowerCol.Contains(" as " + selects[i])) && selects[i].Contains("["))
                        || lowerCol.EndsWith("." + selects[i] + ",")
                        || lowerCol.EndsWith("." + selects[i]))
                    {
                        mapping.Add(new TableColumnMapEntry(i, selects[i], GetColumnsFromSql(ReplaceTableAliases(column.Trim(), aliases))));
                        bFoundMatch = true;
                    }
                }

                if (!bFoundMatch)
                    mapping.Add(new TableColumnMapEntry(i, selects[i], string.Empty));
            }

            return mapping.ToJSON();
        }

        public static bool NeedsQuotes(string databaseFieldType)
        {
            var types = new string[] { "binary", "char", "date", "datetime", "datetime2", "datetimeoffset", "image", "nchar", "ntext", "nvarchar", "smalldatetime", "sql_variant", "sysname", "text", "time", "timestamp", "uniqueidentifier", "varbinary", "varchar", "xml" };
            return types.Contains(databaseFieldType.ToLower());
        }

        public static Guid GetFormatUID(SqlConnection con, int scale)
        {
            string strSQL = string.Format("SELECT nFormatUID FROM dbo.Formats WHERE nScale = {0} ", scale);

            using (SqlCommand cmd = new SqlCommand(strSQL, con))
            {
                // A scale with no Formats row makes ExecuteScalar return null, and the cast then
                // throws. With several rows, the first is used.
                return (Guid)cmd.ExecuteScalar();
            }
        }

        public static Guid GetUnitUID(SqlConnection con, string unit)
        {
            string odbcCollation = GetCollation(con); //e.g Latin1_General_CI_AS
            // "Latin1_General_CI_AS" becomes "Latin1_General_CS_AS", so "mV" and "MV" count as
            // different symbols here. A collation name without "CI" is used unchanged.
            string caseSensitiveCollation = odbcCollation.Replace("CI", "CS"); //e.g Latin1_General_CS_AS
            string strSQL = "SELECT nUnitUID FROM dbo.Units WHERE cUnitSymbol = @unit COLLATE " + caseSensitiveCollation + " ";

            using (SqlCommand cmd = new SqlCommand(strSQL, con))
            {
                cmd.Parameters.AddWithValue("@unit", unit ?? string.Empty);
                // As in GetFormatUID, a symbol that matches no unit makes this cast throw.
                return (Guid)cmd.ExecuteScalar();
            }
        }

        private static string GetCollation(SqlConnection con)
        {
            // This reads the current database's default collation, not the column's.
            string strSQL = "SELECT collation_name FROM sys.databases WHERE name = (SELECT DB_NAME()); ";
            using (SqlCommand cmd = new SqlCommand(strSQL, con))
            {
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        private static bool IsValidPassFailStatus(string newVal)
        {
            return CallSheetHelper.IsValidPassFailStatus(newVal);
        }

        private static List<string> ParseSelect(string select)
        {
            // "SELECT p.nPointUID AS [UID], p.cName FROM Points p" gives "p.npointuid" and
            // "p.cname". The text is cut at the first " from ", and commas inside function calls
            // split a column.
            select = select.ToLower().Trim();
            if (select.StartsWith("select "))
                select = select.Substring(7);
            string[] split = select.Split(new[] { " from " }, StringSplitOptions.None);
            var columns = split[0].ToLower().Split(new[] { ',' });
            var parsed = new List<string>();
            foreach (var column in columns)
            {
                // SELECT NONAME AS NONAME (column.Trim())
                // SELECT NONAME[WHITESPACE]AS[WHITESPACE]NONAME (AS.Trim())
                // ALIAS (bracketed) - SELECT NONAME AS [NONAME]
                // ALIAS (not bracketed) - SELECT NONAME AS NONAME
                if (column.Contains(" as "))
                    parsed.Add(column.Split(new[] { " as " }, StringSplitOptions.None)[0].Trim());
                else parsed.Add(column.Trim());
            }

            return parsed;
        }

        private static string GetUDFByContext(string context)
        {
            // syscomments stores a definition in chunks, and ordering by colid puts them back in
            // sequence.
            string strUDF = "SELECT text FROM syscomments WHERE id IN (SELECT id FROM syscomments WHERE text LIKE '%udf_' + @context + '%') ORDER BY colid";
            var sb = new StringBuilder(8000);
            using (SqlConnection con = new SqlConnection(SqlHelper.ConnectionString))
            {
                con.Open();

                using (SqlCommand cmd = new SqlCommand(strUDF, con))
                {
                    cmd.Parameters.AddWithValue("@context", context ?? string.Empty);
                    using (SqlDataReader reader = cmd.ExecuteReader())
                        while (reader.Read())
                            try
                            {
                                // A chunk that fails to read is skipped.
                                sb.Append(Convert.ToString(reader.GetValue(0)));
                            }
                            catch { }
                }

                // The text is lowercased. When "returns table" is present, only the text after its
                // first occurrence, up to any second one, is kept.
                var val = sb.ToString().ToLower();
                if (val.ToLower().Contains("returns table"))
                    return val.Split(new string[] { "returns table" }, StringSplitOptions.None)[1];
                return val;
            }
        }

        private static List<TableColumnMapEntry> ParseTableAliases(string[] tables)
        {
            // From-clause lines become alias-to-table entries (key = alias, value = table),
            // numbered from 1. "points p" gives p to points, and "inner join units u on u.nunituid
            // = p.nunituid" gives u to units. A line ending in "join" is skipped, and the next
            // line, "units u on ...", is read by the " on " branch. A single-word line such as
            // "points" throws on TableDeclaration[1] and is skipped without using a number.
            int iTableIndex = 1;
            var mapping = new List<TableColumnMapEntry>();
            foreach (string table in tables)
                try
                {
                    if (table.EndsWith("join")) continue;
                    if (table.Contains("join ") && table.Contains(" on "))
                    {
                        string[] split = table.Split(new[] { "join ", " on " }, StringSplitOptions.None);
                        string[] TableDeclaration = split[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        mapping.Add(new TableColumnMapEntry(iTableIndex++, TableDeclaration[1].Trim(), TableDeclaration[0].Trim()));
                    }
                    // I don't think this is right. There seems to be an assumption that declarations in the form of 
                    // "[Table] ON [Alias]" is always an alias definition, which it is not.
                    else
                    if (table.Contains(" on "))
                    {
                        string[] split = table.Split(new[] { " on " }, StringSplitOptions.None);
                        string[] TableDeclaration = split[0].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        mapping.Add(new TableColumnMapEntry(iTableIndex++, TableDeclaration[1].Trim(), TableDeclaration[0].Trim()));
                    }
                    else if (!table.Contains("join ") || !table.Contains(" on "))
                    {
                        // Add table and alias together without the ON -- 
                        string[] TableDeclaration = table.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        mapping.Add(new TableColumnMapEntry(iTableIndex++, TableDeclaration[1].Trim(), TableDeclaration[0].Trim()));
                    }
                }
                catch { }

            return mapping;
        }


        private static string ReplaceTableAliases(string line, List<TableColumnMapEntry> tableMap)
        {
            // With p mapped to points, "p.nreading" becomes "points.nreading". The match is a
            // plain substring, applied in map order.
            foreach (TableColumnMapEntry mapping in tableMap)
                line = line.Replace(mapping.key + ".", mapping.value + ".");

            return line;
        }

        /// <summary>
        /// Remove any UDF arguments, null, or empty line handling
        /// </summary>
        /// <param name="line">the SQL column line</param>
        /// <returns>A comma delimited line with the SQL columns up to the alias</returns>
        private static string GetColumnsFromSql(string line)
        {
            // "coalesce(p.nreading,0) as [nreading]" splits on parentheses into "coalesce",
            // "p.nreading,0" and " as [nreading]". Only the dotted piece is kept, its ",0" default
            // is removed, and the result is "p.nreading". Several kept pieces are joined with
            // commas.
            if (line.Contains("+ case when"))
                line = line.Substring(0, line.IndexOf("+ case when"));

            // Removing udf_get_nFormatUIDFromScale calls
            string subStr = "{0}[dbo].[udf_get_nformatuidfromscale]({1}))";
            var hide = new HashSet<string> {
                string.Format(subStr, ",", "0"),
                string.Format(subStr, ", ", "0"),
                string.Format(subStr, ",", "2"),
                string.Format(subStr, ", ", "2")
            };
            foreach (string s in hide)
                if (line.Contains(s))
                    line = line.Replace(s, string.Empty);

            var sb = new StringBuilder();
            var columns = line.Split(new[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string col in columns)
            {
                var v = col.Trim();
                // Fully qualified (table.column) and not a UDF
                if (col.Contains(".") && !col.Contains("udf_"))
                {
                    // Remove any unneeded arguments for UDFs
                    if (line.Contains("coalesce") && col.Contains(",''")) v = col.Replace(",''", string.Empty);
                    if (line.Contains("coalesce") && col.Contains(",0")) v = v.Replace(",0", string.Empty);
                    if (line.Contains("coalesce") && col.Contains(",-1")) v = v.Replace(",-1", string.Empty);
                    // Unwanted columns
                    if (!v.Contains("case when"))
                        sb.AppendLine(v);
                }
            }

            return string.Join(",", sb.ToString().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>Makes the sql safe for string concat by ensuring any single quotes (') are duplicated</summary>
        /// <param name="sql">the string to check and format</param>
        /// <returns>formatted SQL suitable for concat operation</returns>
        private static string QuoteSql(string sql)
        {
            // "O'Brien" becomes "'O''Brien'". Blank input returns null, and string.Replace with a
            // null replacement removes the placeholder.
            if (string.IsNullOrWhiteSpace(sql)) return null;
            var builder = new StringBuilder(sql);
            builder.Replace("'", "''");
            builder.Insert(0, "'");
            builder.Append("'");
            return builder.ToString();
        }
        /// <summary>
        /// This type is used two ways: alias to table in ParseTableAliases, and select position to
        /// source columns in GetUDFTableColumnsByContext.
        /// </summary>
        public class TableColumnMapEntry
        {
            internal TableColumnMapEntry()
            {
            }
            internal TableColumnMapEntry(int ordinal, string key, string value)
                : this()
            {
                this.ordinal = ordinal;
                this.key = key;
                this.value = value;
            }

            public int ordinal { get; set; }
            public string key { get; set; }
            public string value { get; set; }
        }

        public class TableColumn
        {
            internal TableColumn()
            {
            }

            internal TableColumn(string table, string column)
                : this()
            {
                Table = table;
                Column = column;
            }

            public string Table { get; set; }
            public string Column { get; set; }
        }
        /// <summary>
        /// Each instance holds one cell of the rotated output.
        /// </summary>
        private class DictionaryResult
        {
            public string key { get; set; }
            public string value { get; set; }
        }
    }
}
