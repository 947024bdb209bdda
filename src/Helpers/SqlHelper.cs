/*
 * Runs SQL Server commands and rewrites SELECT text for counting and paging. Every Execute
 * overload opens a new connection through OpenConnection, builds a command through SetupCommand
 * (null parameter values become DBNull), runs it, and disposes both command and connection before
 * returning. The only shared state is the lazily cached connection string, which GetPrimaryKey and
 * GetMaxRows read through ConnectionString. The query rewriters find keywords by plain text
 * search. GetMaxRows wraps a query in COUNT(*), SQLSubselect emits a cursor batch that collects
 * one page of UIDs, BetweenifyFaster numbers rows in a temp table, and Betweenify adds a
 * ROW_NUMBER column inside a CTE. GenerateTableQuery builds a SELECT from configuration rows read
 * through a LINQ data context, and the type helpers map DbType, SqlDbType or SQL type names to CLR
 * types.
 */
using System;
using Type = System.Type;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Microsoft.Data.SqlClient;
using GuidHelper;
using Fluke.Calibration.Logger;
using System.Data.Linq;
using bravator.Models;

namespace bravator.Helpers {
    /// <summary>
    /// Sealed with a private constructor, so it is used only through its static members.
    /// </summary>
    sealed class SqlHelper {

        /// <summary>
        /// Process-wide cache for ConnectionString; it stays null or empty until that getter first
        /// reads the configuration.
        /// </summary>
        static string _connectionString;
        /// <summary>
        /// Private so no instance can be created.
        /// </summary>
        SqlHelper() { }

        /// <summary>
        /// Gets the ConnectionString attribute from the web.config>connectionStrings.
        /// </summary>
        public static string ConnectionString {
            get {
                // The configuration is read again on every call while the cached value is null or
                // empty, so an empty configured value is never cached.
                if (string.IsNullOrEmpty(_connectionString)) {
                    // If the named entry is missing, the ConfigurationManager indexer returns null
                    // and reading its ConnectionString throws NullReferenceException.
                    _connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["MetTrack_Dev"].ConnectionString;
                }
                return _connectionString;
            }
        }
        /// <summary>
        /// Adds an array of SqlParameters to a SqlCommand.
        /// </summary>
        public static void AttachCommandParameters(SqlCommand command, params SqlParameter[] parameters) {
            // A null or empty array leaves the command with no parameters, which is how the
            // overloads that pass null reach this point.
            if ((parameters != null) && (parameters.Length > 0)) {
                foreach (SqlParameter parameter in parameters) {
                    // ADO.NET treats a parameter whose Value is null as not supplied, so it is
                    // replaced with DBNull to send SQL NULL; this changes the caller's parameter
                    // object.
                    if (parameter.Value == null) {
                        parameter.Value = DBNull.Value;
                    }
                    command.Parameters.Add(parameter);
                }
            }
        }
        // Executes and returns a dataset
        static DataSet ExecuteDataSet(SqlCommand command) {
            // 300 seconds replaces SqlCommand's 30-second default, and only on this DataSet path;
            // ExecuteNonQuery and ExecuteScalar keep the default.
            command.CommandTimeout = 300; // 5 minutes
            using (SqlDataAdapter adapter = new SqlDataAdapter(command)) {
                DataSet dataSet = new DataSet();
                // Fill adds one DataTable for each result set that returns rows, so Tables[0] is
                // the first such set and statements that return no rows add no table.
                adapter.Fill(dataSet);
                return dataSet;
            }
        }

        /// <summary>
        /// Executes and returns a DataSet.
        /// </summary>
        public static DataSet ExecuteDataSet(string connectionString, string commandText) {
            // The null literal binds to the params array itself, so parameters arrives as null
            // rather than as an array holding one null.
            return ExecuteDataSet(connectionString, commandText, null);
        }

        /// <summary>
        /// Executes and returns a DataSet.
        /// </summary>
        public static DataSet ExecuteDataSet(string connectionString, string commandText, params SqlParameter[] parameters) {
            // Plain overloads always run the text as CommandType.Text.
            return ExecuteDataSet(connectionString, CommandType.Text, commandText, parameters);
        }
        /// <summary>
        /// Executes and returns a DataSet.
        /// </summary>
        public static DataSet ExecuteDataSet(
            string connectionString, 
            CommandType commandType, 
            string commandText, 
            params SqlParameter[] parameters) {
            // Only the command text is logged; parameter values are not.
            MTLogger.Log("ExecuteDataSet");
            MTLogger.Log("  commandText: " + commandText);
            // Create & open a SqlConnection, and dispose of it after we are done.
            using (SqlConnection connection = OpenConnection(connectionString)) {
                // Create a command and prepare it for execution
                using (SqlCommand command = SetupCommand(connection, commandType, commandText, parameters)) {
                    // Execute the command & return the results
                    return ExecuteDataSet(command);
                }
            }
        }
        /// <summary>
        /// Returns the affected-row count from the chain below; ADO.NET reports -1 for statements
        /// that affect no rows, such as DDL.
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, string commandText) {
            return ExecuteNonQuery(connectionString, commandText, null);
        }
        public static int ExecuteNonQuery(string connectionString, string commandText, params SqlParameter[] parameters) {
            return ExecuteNonQuery(connectionString, CommandType.Text, commandText, parameters);
        }
        /// <summary>
        /// Same connection and command lifetime as the DataSet overload, but without the 300-second
        /// timeout.
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] parameters) {
            // Create & open a SqlConnection, and dispose of it after we are done.
            using (SqlConnection connection = OpenConnection(connectionString)) {
                // Create a command and prepare it for execution
                using (SqlCommand command = SetupCommand(connection, commandType, commandText, parameters)) {
                    // Execute the command & return the results
                    return command.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Returns the first column of the first row, or null; the overloads funnel into the
        /// CommandType version below.
        /// </summary>
        public static object ExecuteScalar(string connectionString, string commandText) {
            return ExecuteScalar(connectionString, commandText, null);
        }
        public static object ExecuteScalar(string connectionString, string commandText, params SqlParameter[] parameters) {
            return ExecuteScalar(connectionString, CommandType.Text, commandText, parameters);
        }
        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] parameters) {
            // Create & open a SqlConnection, and dispose of it after we are done.
            using (SqlConnection connection = OpenConnection(connectionString)) {
                // Create a command and prepare it for execution
                using (SqlCommand command = SetupCommand(connection, commandType, commandText, parameters)) {
                    // Execute the command & return the results
                    object retval = command.ExecuteScalar();
                    // ExecuteScalar gives null when there are no rows and DBNull when the value is
                    // SQL NULL, and both become null here so callers check only for null.
                    if (retval == DBNull.Value) { retval = null; }
                    return retval;
                }
            }
        }
        /// <summary>
        /// Opens a SqlConnection.
        /// </summary>
        private static SqlConnection OpenConnection(string connectionString) {
            // The builder parses the string and throws ArgumentException when it is malformed.
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(connectionString);
            // Any connect timeout of 60 seconds or less, including the 15-second default, becomes
            // 99999 seconds; for example, Connect Timeout=30 becomes 99999 and Connect Timeout=120
            // stays 120.
            if (csb.ConnectTimeout <= 60) { csb.ConnectTimeout = 99999; }
            SqlConnection retVal = new SqlConnection(csb.ToString());
            // The connection is returned already open, and each caller disposes it through its
            // using block.
            retVal.Open();
            return retVal;
        }
        /// <summary>
        /// Prepares a command for execution.
        /// </summary>
        private static SqlCommand SetupCommand(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] parameters) {
            // The command is bound to the caller's open connection and has no transaction; the
            // caller disposes it.
            SqlCommand retVal = new SqlCommand(commandText, connection);
            retVal.CommandType = commandType;
            // Attach the command parameters
            AttachCommandParameters(retVal, parameters);
            return retVal;
        }
        /// <summary>
        /// Converts a DbType into its .Net equivalent.
        /// </summary>
        public static Type ToCLRType(DbType Type) {
            // Unsigned types map to the signed CLR type of the same width (UInt32 gives int), and
            // Date, DateTime and Time all give DateTime; any DbType not listed, such as DateTime2,
            // reaches the default branch.
            switch (Type) {
                case DbType.AnsiString:
                case DbType.String:
                case DbType.AnsiStringFixedLength:
                case DbType.StringFixedLength:
                    return typeof(string);

                case DbType.Binary:
                    return typeof(byte[]);

                case DbType.Byte:
                    return typeof(byte);

                case DbType.Boolean:
                    return typeof(bool);

                case DbType.Currency:
                case DbType.Decimal:
                case DbType.VarNumeric:
                    return typeof(decimal);

                case DbType.Date:
                case DbType.DateTime:
                case DbType.Time:
                    return typeof(DateTime);

                case DbType.Double:
                    return typeof(double);

                case DbType.Guid:
                    return typeof(Guid);

                case DbType.Int16:
                case DbType.UInt16:
                    return typeof(short);

                case DbType.UInt32:
                case DbType.Int32:
                    return typeof(int);

                case DbType.UInt64:
                case DbType.Int64:
                    return typeof(long);

                case DbType.Object:
                    return typeof(object);

                case DbType.SByte:
                    return typeof(byte);

                case DbType.Single:
                    return typeof(float);

                default:
                    // Unmapped types throw a plain Exception whose message is formatted with the
                    // enum name.
                    throw new Exception(string.Format(L.__("UNKNOWN_TYPE_MSG"), Type.ToString()));
            }
        }
        /// <summary>
        /// Maps SqlDbType to a CLR type; types not listed here, such as Date, Time, DateTime2 or
        /// Xml, throw in the default branch.
        /// </summary>
        public static Type ToCLRType(SqlDbType Type) {
            switch (Type) {
                case SqlDbType.BigInt:
                    return typeof(long);

                case SqlDbType.Binary:
                case SqlDbType.Image:
                case SqlDbType.Timestamp:
                case SqlDbType.VarBinary:
                    return typeof(byte[]);

                case SqlDbType.Bit:
                    return typeof(bool);

                case SqlDbType.Char:
                case SqlDbType.NChar:
                case SqlDbType.NText:
                case SqlDbType.NVarChar:
                case SqlDbType.Text:
                case SqlDbType.VarChar:
                    return typeof(string);

                case SqlDbType.DateTime:
                    return typeof(DateTime);

                case SqlDbType.Decimal:
                    return typeof(decimal);

                case SqlDbType.Float:
                    return typeof(double);

                case SqlDbType.Int:
                    return typeof(int);

                case SqlDbType.Money:
                    return typeof(decimal);

                case SqlDbType.Real:
                    return typeof(decimal);

                case SqlDbType.UniqueIdentifier:
                    return typeof(Guid);

                case SqlDbType.SmallDateTime:
                    return typeof(DateTime);

                case SqlDbType.SmallInt:
                    return typeof(short);

                case SqlDbType.SmallMoney:
                    return typeof(decimal);

                case SqlDbType.TinyInt:
                    return typeof(byte);

                default:
                    throw new Exception(string.Format(L.__("UNKNOWN_TYPE_MSG"), Type.ToString()));
            }
        }
        /// <summary>
        /// Matching is case-insensitive because the name is lowercased first, and the result is a
        /// type name string rather than a Type; a name with a size such as varchar(50) matches no
        /// case and throws, and a null name throws NullReferenceException at ToLower.
        /// </summary>
        public static string ToCLRType(string Type) {
            switch (Type.ToLower()) {
                case "uniqueidentifier":
                    return "System.Guid";

                case "char":
                case "nchar":
                case "varchar":
                case "nvarchar":
                case "text":
                case "ntext":
                    return "System.String";

                case "tinyint":
                    return "System.Byte";

                case "smallint":
                    return "System.Int16";

                case "int":
                    return "System.Int32";

                case "bigint":
                    return "System.Int64";

                case "bit":
                    return "System.Boolean";

                case "float":
                    return "System.Double";

                case "real":
                    return "System.Single";

                case "numeric":
                case "decimal":
                case "money":
                case "smallmoney":
                    return "System.Decimal";

                case "datetime":
                case "smalldatetime":
                    return "System.DateTime";

                case "binary":
                case "varbinary":
                case "image":
                case "timestamp":
                    return "byte[]";

                default:
                    throw new Exception(string.Format(L.__("UNHANDLED_DATA_TYPE_DISCOVERED_MSG"), Type));
            }
        }
        // Utility methods
        public static DataRow ToDataRow(DataSet ds) {
            // Returns the first row of the first table; an empty DataSet or an empty table throws
            // IndexOutOfRangeException.
            return ToDataTable(ds).Rows[0];
        }
        public static DataRow ToDataRow(DataTable table) {
            return table.Rows[0];
        }
        public static DataTable ToDataTable(DataSet ds) {
            return ds.Tables[0];
        }
        /// <summary>
        /// The foreach casts each element to SqlParameter, so any other element type throws
        /// InvalidCastException and a null enumerable throws NullReferenceException.
        /// </summary>
        public static SqlParameter[] ToParameterArray(IEnumerable Parameters) {
            ArrayList list = new ArrayList();
            foreach (SqlParameter parameter in Parameters) {
                list.Add(parameter);
            }
            return (SqlParameter[])list.ToArray(typeof(SqlParameter));
        }
        /// <summary>
        /// Parses out table aliases from the FROM and JOIN clauses of a TSQL query statement.
        /// </summary>
        /// <example>
        /// foreach(KeyValuePair&lt;string, string&gt; oPair in SqlHelper.GetAliases(__SelectSQL)) {
        ///    __SelectSQL = __SelectSQL.Replace(oPair.Key + ".", oPair.Value + ".");
        /// }
        /// </example>
        /// <param name="sql">TSQL statement to parse</param>
        /// <returns>Dictionary&lt;string, string&gt;</returns>
        public static Dictionary<string, string> GetAliases(string sql) {
            // Maps each alias to the table name that follows FROM or JOIN; for SELECT o.Id FROM
            // Orders o JOIN Items AS i ON ... the result is {"o":"Orders","i":"Items"}.
            Dictionary<string, string> oReturn = new Dictionary<string, string>();
            List<string> oWords = new List<string>();
            string[] oDelimiters = { "from", "join" };
            string cLastWord = string.Empty;
            // Get a list of words
            for (int i = 0; i < sql.Length; i++) {
                if (sql[i] == ' ') {
                    oWords.Add(cLastWord);
                    cLastWord = string.Empty;
                } else {
                    cLastWord += sql[i];
                }
            }
            // Adds the last word, which has no space after it.
            if (cLastWord.Length > 0) { oWords.Add(cLastWord); }
            string cTableName = string.Empty;
            string cAliasName = string.Empty;
            // The loop stops one short of the end, so a keyword always has a following word to
            // read as the table name.
            for (int i = 0; i < oWords.Count - 1; i++) {
                for (int j = 0; j < oDelimiters.Length; j++) {
                    // The delimiters are lowercase and each word is lowercased, so FROM and From
                    // both match, but a word carrying punctuation, such as "(from", does not.
                    if (string.Compare(oWords[i].ToLower(), oDelimiters[j]) == 0) {
                        cTableName = oWords[i + 1];
                        // In the "table AS alias" form, the word after AS is the alias, or the
                        // empty string when AS is the last word.
                        if (((i + 2) < oWords.Count) && (oWords[i + 2].ToLower() == "as")) {
                            cAliasName = (i + 3 < oWords.Count) ? oWords[i + 3] : string.Empty;
                        } else if ((i + 2) < oWords.Count) {
                            cAliasName = oWords[i + 2];
                        }
                        // The first table recorded for an alias is kept, and later matches with
                        // the same alias are ignored.
                        if (!oReturn.ContainsKey(cAliasName)) { oReturn.Add(cAliasName, cTableName); }
                    }
                }
            }
            return oReturn;
        }
        /// <summary>
        /// Returns the name of the column whose column_id is 1, meaning the table's first defined
        /// column, not a column read from any key metadata.
        /// </summary>
        internal static string GetPrimaryKey(string table) {
            DataSet ds = null;
            // An unknown table makes OBJECT_ID return NULL, so no rows come back; an exception
            // from the query itself is thrown here, outside the try block.
            ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, "SELECT name FROM sys.columns WHERE sys.columns.object_id=OBJECT_ID(@table) AND column_id=1", new SqlParameter("@table", table));
            try {
                // With no row, Rows[0] throws and the catch below returns the empty string.
                return ds.Tables[0].Rows[0][0].ToString();
            } catch {
                return string.Empty;
            }
        }

        /// <summary>
        /// Performs a series of steps to return the number of rows a SELECT could return.  If the first 
        /// method (a COUNT aggregate) fails, it tries to SELECT the entire query and counts all the rows.
        /// </summary>
        /// <param name="oSQL">SQL to be tested.</param>
        /// <returns>number of rows</returns>
        public static int GetMaxRows(string oSQL) {
            // The whole text is uppercased, including any string literals, and the fallback query
            // at the end also runs this uppercased text.
            StringBuilder oWrapper = new StringBuilder();
            oSQL = oSQL.ToUpper();
            int nSelect = oSQL.IndexOf("SELECT");
            int nFrom = oSQL.IndexOf("FROM");
            // The cut is made at the first FROM anywhere in the text; if either keyword is
            // missing, oWrapper stays empty and executing it throws, which sends control to the
            // catch and the full-query fallback.
            if ((nSelect >= 0) && (nFrom > 0)) {
                string tmpSql = oSQL;
                int nOrder = tmpSql.IndexOf("ORDER BY");
                // Any trailing ORDER BY is cut off before wrapping; for example, "SELECT A, B FROM
                // T WHERE C=1 ORDER BY A" becomes "SELECT COUNT(*) FROM  T WHERE C=1 ".
                if (nOrder > 0) { tmpSql = tmpSql.Substring(0, nOrder); }
                oWrapper.Append("SELECT COUNT(*) FROM " + tmpSql.Substring(nFrom + 4));
            }
            DataSet oReturn = null;
            try {
                oReturn = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, oWrapper.ToString());
                int nTest = 0;
                // When the first cell is not an integer, neither branch returns and the method
                // falls through to return 0 without trying the fallback.
                if (int.TryParse(oReturn.Tables[0].Rows[0][0].ToString(), out nTest)) {
                    // With GROUP BY, COUNT(*) returns one row per group, so the number of rows is
                    // used instead; three groups give 3, not the first group's count.
                    if (oReturn.Tables[0].Rows.Count > 1) { return oReturn.Tables[0].Rows.Count; } else { return nTest; }
                }
            } catch {
                try {
                    // Fallback: runs the full uppercased query and counts the rows it returns.
                    oReturn = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, oSQL);
                    return oReturn.Tables[0].Rows.Count;
                } catch { }
            }
            // Reached when the count is not an integer or when both attempts throw.
            return 0;
        }
        /// <summary>
        /// Returns one T-SQL batch: a cursor walks the query's UID expression in sort order, copies
        /// the UIDs of the requested page into #DataPagination, and then the original query runs
        /// restricted to those UIDs.
        /// </summary>
        public static string SQLSubselect(string oSql, List<ExtGridColumn> columns, int start = 0, int count = 25, string sortField = null, string sortDir = "ASC") {
            MTLogger.Log("SQLSubselect");
            MTLogger.Log("  oSql: " + oSql);
            if (columns != null) { MTLogger.Log(string.Format("  columns: {0}", columns.Count)); }
            MTLogger.Log(string.Format("  start: {0}", start));
            MTLogger.Log(string.Format("  count: {0}", count));
            MTLogger.Log("  sortField: " + sortField);
            MTLogger.Log("  sortDir: " + sortDir);

            // Tabs and line breaks become spaces. Each Replace makes a single pass, so long runs
            // of spaces can remain; five spaces end up as two.
            oSql = oSql.Replace("\t", " ");
            oSql = oSql.Replace("\n", " ");
            oSql = oSql.Replace("\r", " ");
            oSql = oSql.Replace("   ", " ");
            oSql = oSql.Replace("  ", " ");
            // If there are no columns, we need to abort
            if (columns == null || columns.Count == 0) {
                MTLogger.Log("SQLSubselect - No columns defined - returning initial query: " + oSql);
                return oSql;
            }

            /* SELECT */
            // Pull out the SELECT statement as easier manipulation
            if (oSql.IndexOf("SELECT", StringComparison.InvariantCultureIgnoreCase) < 0) {
                MTLogger.Log("SQLSubselect - Missing SELECT - returning initial query: " + oSql);
                return oSql;
            }
            int nPos = oSql.IndexOf("SELECT", StringComparison.InvariantCultureIgnoreCase);
            // Moves nPos just past the six letters of SELECT.
            nPos = nPos < 0 ? 0 : nPos + 6;
            // Takes the column list between SELECT and the first FROM; with no FROM, IndexOf gives
            // -1, the length turns negative and Substring throws ArgumentOutOfRangeException.
            string cSelect = oSql.Substring(nPos, oSql.IndexOf("FROM", StringComparison.InvariantCultureIgnoreCase) - nPos);
            string cUIDColumn = string.Empty;
            // The list is split on every comma, including commas inside function calls.
            string[] oSelectColumns = cSelect.Split(',');
            for (int j = 0; j < oSelectColumns.Length; j++) {
                // The column whose text mentions [UID] or 'UID' provides its expression up to the
                // first space, so " t.RowGuid AS [UID]" gives "t.RowGuid". When several columns
                // match, the last one wins, and an entry with no space, such as a bare [UID],
                // makes Substring throw.
                if (oSelectColumns[j].IndexOf("[UID]", StringComparison.OrdinalIgnoreCase) >= 0 || oSelectColumns[j].IndexOf("'UID'", StringComparison.OrdinalIgnoreCase) >= 0) {
                    cUIDColumn = oSelectColumns[j].Trim().Substring(0, oSelectColumns[j].Trim().IndexOf(' '));
                }
            }
            // The batch first drops any #DataPagination left on this session, then creates it with
            // a single uniqueidentifier column.
            StringBuilder sbFrontPagination = new StringBuilder();
            sbFrontPagination.Append("IF ( OBJECT_ID('tempdb..#DataPagination') IS NOT NULL )");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("BEGIN");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("DROP TABLE #DataPagination");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("END");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("Create Table #DataPagination ([UID] [uniqueidentifier])");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("DECLARE @terminate BIT = 0");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("DECLARE @nSkip INT = ");
            // start and count are written into the SQL as integer literals.
            sbFrontPagination.Append(start);
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("DECLARE @nTake INT = ");
            sbFrontPagination.Append(count);
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("DECLARE @nRow INT = 0");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("DECLARE @nUID [uniqueidentifier]");
            sbFrontPagination.Append(Environment.NewLine);
            // FAST_FORWARD makes the cursor read-only and forward-only; rows before the page are
            // still fetched one by one and skipped.
            sbFrontPagination.Append("DECLARE funkyskip CURSOR");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("FAST_FORWARD");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("FOR");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("\t");
            sbFrontPagination.Append("SELECT ");
            sbFrontPagination.Append(cUIDColumn);
            sbFrontPagination.Append(" FROM ");
            // The cursor query keeps everything after the first FROM, including WHERE and any
            // ORDER BY, and selects only the UID expression.
            sbFrontPagination.Append(oSql.Substring(oSql.IndexOf("FROM", StringComparison.InvariantCultureIgnoreCase) + 4));
            // A sort is added only when the query has no ORDER BY. Only the exact string "ASC"
            // leaves the direction blank, which SQL Server treats as ascending; any other value,
            // including "asc", gives DESC.
            if (!oSql.ToLower().Contains("order by")) {
                if (sortField != null) {
                    sbFrontPagination.Append(" ORDER BY ");
                    sbFrontPagination.Append(sortField);
                    sbFrontPagination.Append(" ");
                    sbFrontPagination.Append(sortDir == "ASC" ? "" : "DESC");
                }
            }
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("OPEN funkyskip");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("FETCH NEXT FROM funkyskip INTO @nUID");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("WHILE (@@FETCH_STATUS = 0 AND @terminate = 0)");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("BEGIN");
            sbFrontPagination.Append(Environment.NewLine);
            // For start 0 and count 25, rows 0 through 24 are inserted. After row 24, @nRow
            // becomes 25, the check below sets @terminate, and the loop ends, so the inclusive
            // upper bound is never reached and the page holds 25 UIDs.
            sbFrontPagination.Append("IF ( @nRow >= @nSkip AND @nRow <= (@nSkip + @nTake) )");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("BEGIN");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("INSERT INTO #DataPagination VALUES(@nUID)");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("END");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("SET @nRow = @nRow + 1");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("IF (@nRow >= (@nSkip + @nTake)) ");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("BEGIN");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("SET @terminate = 1");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("END");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("FETCH NEXT FROM funkyskip INTO @nUID");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("END");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("CLOSE funkyskip");
            sbFrontPagination.Append(Environment.NewLine);
            sbFrontPagination.Append("DEALLOCATE funkyskip");
            sbFrontPagination.Append(Environment.NewLine);
            // The query must contain WHERE; the UID filter is spliced in right after its first
            // occurrence, so "... FROM T t WHERE x=1" becomes "... WHERE t.Id IN ( SELECT [UID]
            // FROM #DataPagination ) AND  x=1".
            StringBuilder sbKeepSqlTail = new StringBuilder(oSql.Substring(0, oSql.IndexOf("WHERE", StringComparison.InvariantCultureIgnoreCase) + 5));
            sbKeepSqlTail.Append(" ");
            sbKeepSqlTail.Append(cUIDColumn);
            sbKeepSqlTail.Append(" IN ( SELECT [UID] FROM #DataPagination ) AND ");
            sbKeepSqlTail.Append(oSql.Substring(oSql.IndexOf("WHERE", StringComparison.InvariantCultureIgnoreCase) + 5));
            // IN does not preserve the cursor's order, so the same sort is applied again to return
            // the page rows in order.
            if (!oSql.ToLower().Contains("order by")) {
                if (sortField != null) {
                    sbKeepSqlTail.Append(" ORDER BY ");
                    sbKeepSqlTail.Append(sortField);
                    sbKeepSqlTail.Append(" ");
                    if (sortDir != "ASC") sbKeepSqlTail.Append("DESC");
                }
            }
            sbFrontPagination.Append(sbKeepSqlTail.ToString());
            sbFrontPagination.Append(Environment.NewLine);
            // The temp table is dropped at the end of the batch; run through ExecuteDataSet, only
            // the final SELECT returns rows, so it becomes Tables[0].
            sbFrontPagination.Append("DROP TABLE #DataPagination");
            MTLogger.Log("SQLSubselect result: " + sbFrontPagination.ToString());
            return sbFrontPagination.ToString();
        }
        /// <summary>
        /// Creates #Data with an identity row_index and one typed column for each grid column,
        /// fills it from the query, and returns the rows whose row_index lies between start and
        /// end.
        /// </summary>
        public static string BetweenifyFaster(string oSql, List<ExtGridColumn> columns, int start = 0, int end = 25, int? sortIndex = null, string sortDir = "ASC") {
            oSql = oSql.Replace("\t", " ");
            oSql = oSql.Replace("\n", " ");
            oSql = oSql.Replace("\r", " ");
            oSql = oSql.Replace("   ", " ");
            oSql = oSql.Replace("  ", " ");
            // lets create our DB table
            StringBuilder sb = new StringBuilder();
            // The INSERT below has no column list, so SQL Server skips the identity column and
            // fills the grid columns in order; the query must return exactly these columns in this
            // order.
            sb.Append("Create Table #Data ( ");
            sb.Append("row_index INT identity(1,1), ");
            foreach (ExtGridColumn col in columns) {
                sb.Append("[");
                sb.Append(col.DataIndex);
                sb.Append("] ");
                // VisualStatus and SoftDueDate are stored as DATETIME, and any style not listed
                // falls back to NVARCHAR(MAX).
                switch (col.RenderStyle) {
                    case (ExtGridColumn.ColumnType.DefaultString): sb.Append(" NVARCHAR(MAX) "); break;
                    case (ExtGridColumn.ColumnType.FloatNumber): sb.Append(" FLOAT "); break;
                    case (ExtGridColumn.ColumnType.IntegerNumber): sb.Append(" INTEGER "); break;
                    case (ExtGridColumn.ColumnType.DateTime): sb.Append(" DATETIME "); break;
                    case (ExtGridColumn.ColumnType.VisualStatus): sb.Append(" DATETIME "); break;
                    case (ExtGridColumn.ColumnType.AccountBalance): sb.Append(" DECIMAL(18,2) "); break;
                    case (ExtGridColumn.ColumnType.SoftDueDate): sb.Append(" DATETIME "); break;
                    default: sb.Append(" NVARCHAR(MAX) "); break;
                }
                sb.Append(",");
            }
            // Removes the trailing comma after the last column definition.
            sb = sb.Remove(sb.Length - 1, 1);
            sb.Append(" ) ");
            sb.Append(" INSERT INTO #Data ");
            sb.Append(oSql);
            // rows are numbered in the sort order, so that each page holds the sorted rows
            if (sortIndex != null && !oSql.ToLower().Contains("order by")) { sb.Append(" ORDER BY "); sb.Append(sortIndex.Value); sb.Append(sortDir == "ASC" ? "" : " DESC"); }
            sb.Append(Environment.NewLine);
            sb.Append("SELECT ");

            // pull from our temp table the columns from the original view
            foreach (ExtGridColumn col in columns) {
                sb.Append("[");
                sb.Append(col.DataIndex);
                sb.Append("], ");
            }
            // Removes the trailing ", " after the last column name.
            sb.Remove(sb.Length - 2, 2);
            // BETWEEN includes both ends and row_index starts at 1, so the defaults 0 and 25
            // return rows 1 to 25, and start 26 with end 50 returns 25 rows.
            sb.Append(" FROM #Data WHERE row_index BETWEEN ");
            sb.Append(start);
            sb.Append(" AND ");
            sb.Append(end);

            // sortIndex is a column ordinal; ORDER BY 2 sorts by the second column of this outer
            // SELECT, which is the same grid column as in the INSERT.
            if (!oSql.ToLower().Contains("order by")) {
                if (sortIndex != null) {
                    sb.Append(" ORDER BY ");
                    sb.Append(sortIndex.Value);
                    sb.Append(" ");
                    sb.Append(sortDir == "ASC" ? "" : "DESC");
                }
            }
            sb.Append(Environment.NewLine);
            // Drops #Data so the session does not keep it after the batch.
            sb.Append("DROP TABLE #Data");
            return sb.ToString();
        }
        /// <summary>
        /// Wraps the query in a CTE that adds a ROW_NUMBER column, then returns the rows whose
        /// row_index lies between start and end.
        /// </summary>
        public static string Betweenify(string oSQL, int start = 0, int end = 25, string sortField = null, string sortDir = "ASC") {
            oSQL = oSQL.Replace("\t", " ");
            oSQL = oSQL.Replace("\n", " ");
            oSQL = oSQL.Replace("\r", " ");
            oSQL = oSQL.Replace("   ", " ");
            oSQL = oSQL.Replace("  ", " ");
            // build query
            StringBuilder sb = new StringBuilder();
            sb.Append("WITH TableInfo AS (");
            // These offsets point just past "FROM " and "SELECT ", trailing space included.
            int nfrom = oSQL.IndexOf("FROM", StringComparison.InvariantCultureIgnoreCase) + 5;
            int nSelect = oSQL.IndexOf("SELECT", StringComparison.InvariantCultureIgnoreCase) + 7;
            int nOrderBy = oSQL.IndexOf("ORDER BY", StringComparison.InvariantCultureIgnoreCase);
            string cSortString = string.Empty;
            // An existing ORDER BY is moved into the OVER clause and removed from the inner query,
            // because SQL Server rejects ORDER BY in a CTE without TOP.
            if (nOrderBy >= 0) {
                cSortString = oSQL.Substring(nOrderBy);
                oSQL = oSQL.Substring(0, nOrderBy);
            }
            string cTablestring = oSQL;
            # region table names
            // A null result means a keyword offset falls past the end of the text once the ORDER
            // BY has been cut off.
            if (nfrom > cTablestring.Length) { return null; }
            string table;
            if (nSelect > cTablestring.Length) { return null; }
            cTablestring = cTablestring.Substring(nfrom);
            // The table name is the first word after FROM, which GetPrimaryKey uses when no sort
            // field is given.
            table = parseWord(cTablestring);
            # endregion
            // We Want the primary key of the grid and it is usually the first column
            string primaryKey = sortField;
            // With no sortField, the first defined column of the table is looked up and its first
            // occurrence in the query found; walking back to the preceding space picks up any
            // qualifier, so "SELECT t.Id FROM Orders t" gives "t.Id".
            if (string.IsNullOrEmpty(primaryKey)) { // just use first column
                primaryKey = GetPrimaryKey(table);
                int nIndex = 0;
                // The walk stops at i > 0, so index 0 is never checked, and when the name is not
                // found (IndexOf gives -1) the loop does not run at all.
                for (int i = oSQL.IndexOf(primaryKey); i > 0; i--) {
                    if (oSQL[i] == ' ') { break; }
                    nIndex = i;
                }
                primaryKey = oSQL.Substring(nIndex);
                primaryKey = parseWord(primaryKey);
            }
            // Without an ORDER BY in the query, rows are numbered by the chosen key column.
            if (string.IsNullOrEmpty(cSortString)) {
                cSortString = "ORDER BY " + primaryKey;
            }
            // Inserted right after "SELECT "; for "SELECT a, b FROM T ORDER BY a" the CTE body
            // becomes "SELECT  ROW_NUMBER() OVER ( ORDER BY a  ) as row_index, a, b FROM T ".
            string output = oSQL.Insert(nSelect, " ROW_NUMBER() OVER ( " + cSortString + " " + (sortDir == "ASC" ? string.Empty : "DESC") + " ) as row_index, ");
            sb.Append(output);
            // SELECT * also returns row_index as an extra column; ROW_NUMBER starts at 1, so
            // BETWEEN 1 AND 25 returns the first 25 rows.
            sb.Append(") SELECT * FROM TableInfo WHERE row_index BETWEEN ");
            sb.Append(start);
            sb.Append(" AND ");
            sb.Append(end);

            return sb.ToString();
        }
        /// <summary>
        /// Builds a SELECT for a configured table: one aliased column for each active column row,
        /// then the UID column, the stored FROM text, and either the stored WHERE text or a filter
        /// on a single UID.
        /// </summary>
        public static string GenerateTableQuery(CymeToDataContext ctx, string tableName, bool useUci = false, Guid singleUID = new Guid()) {
            // The default all-zero Guid is replaced by the GuidNewRecord constant before the
            // existing-record test at the end.
            if (singleUID == new Guid()) { singleUID = GuidHelper.KnownGuids.GuidNewRecord; }
            StringBuilder sb = new StringBuilder();
            List<string> whereclause = new List<string>();
            string fromclause = string.Empty;
            string whereString = string.Empty;
            string uidString = string.Empty;

            // The result is null when no active, undeleted configuration row has this name; the
            // value found then goes to IsNewRecord, and the method returns null when that check
            // holds.
            Guid? nConfigTableUID = ctx.ConfigTables.Where(ct => ct.cTableName == tableName && ct.lDeleted == 0 && ct.lActive == 1).Select(ct => ct.nConfigTableUID).FirstOrDefault();
            if (GuidHelper.GuidHandler.IsNewRecord(nConfigTableUID)) { return null; }

            // Joins the column view to its table so each row carries the table-level FROM, WHERE
            // and UID text, and keeps only rows where both sides are active and not deleted.
            var results = ctx.vw_ConfigTableColumns.Join(
                    ctx.ConfigTables,
                    ctc => ctc.nConfigTableUID,
                    ct => ct.nConfigTableUID,
                    (ctc, ct) => new { ctc, ct }
                )
                .Where(x => x.ctc.nConfigTableUID == nConfigTableUID.Value && x.ctc.lActive == 1 && x.ctc.lDeleted == 0 && x.ct.lActive == 1 && x.ct.lDeleted == 0)
                .Select(x => new { column = x.ctc.cTableColumnName, field = x.ctc.cField, cFromClause = x.ct.cFromClause, cWhereClause = x.ct.cWhereClause, cUIDColumn = x.ct.cUIDColumn, uci = x.ctc.cValue })
            .ToList();
            sb.Append("SELECT ");
            for (int i = 0; i < results.Count; i++) {
                // Each table-level value is taken from the first row where it is non-empty.
                if (string.IsNullOrEmpty(fromclause)) { fromclause = results[i].cFromClause; }
                if (string.IsNullOrEmpty(whereString)) { whereString = results[i].cWhereClause; }
                if (string.IsNullOrEmpty(uidString)) { uidString = results[i].cUIDColumn; }
                sb.Append(results[i].column);
                sb.Append(" AS [");
                // The column alias comes from cValue when useUci is set, and from cField
                // otherwise.
                if (useUci) {
                    sb.Append(results[i].uci);
                } else {
                    sb.Append(results[i].field);
                }
                // Each column ends with ", ", which the UID column appended next absorbs, so the
                // select list always ends with the UID expression.
                sb.Append("], ");
            }
            sb.Append(uidString);
            sb.Append(" AS [UID] ");
            // The FROM text is appended directly after the select list, so the stored value must
            // begin with the FROM keyword.
            sb.Append(fromclause);
            sb.Append(" ");
            // A single-record request replaces the stored WHERE text with an equality test on the
            // UID column, using the Guid's default hyphenated format in quotes; otherwise the
            // stored WHERE text is appended as is and must carry its own WHERE keyword.
            if (GuidHelper.GuidHandler.IsExistingRecord(singleUID)) { sb.Append(string.Format(" WHERE {0} = '{1}' ", uidString, singleUID)); } else { sb.Append(whereString); }
            return sb.ToString();
        }

        /// <summary>
        /// parseWord returns the first 'word' in the string. Leading blanks are skipped; the word ends at a blank, tab or line break.
        /// </summary>
        private static string parseWord(string input) {
            string output = string.Empty;
            bool started = false;
            for (int i = 0; i < input.Length; i++) {
                // Only spaces count as leading blanks; a leading tab marks the word as started and
                // ends it at once, so "\tOrders" returns the empty string.
                if (!started && (input[i] == ' ')) { continue; }
                started = true;
                // Any later space, tab, CR or LF ends the word; punctuation does not, so "t.Id,"
                // is returned with its comma.
                if ((input[i] == '\n') || (input[i] == '\t') || (input[i] == '\r') || (input[i] == ' ')) { return output; }
                output += input[i].ToString();
            }
            // Returns the whole remaining text when no separator follows, and the empty string
            // when the input is empty or only spaces.
            return output;
        }
    }
}
