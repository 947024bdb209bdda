/*
 * Keeps an in-memory copy of system default settings keyed by property name and answers lookups
 * from it. It also builds ID lists of system defaults whose translated notes match a search.
 * RefreshValues must run before GetValue or GetActive see anything; until then the dictionary is
 * empty and every lookup falls back to its default. The two search methods turn a filter operation
 * into a SQL comparison and run the query for the user's two-letter locale. They return the
 * matching nSystemDefaultUID values as one comma-separated string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Linq;
using System.Web.Configuration;
using bravator.Models;
using System.Data;
using bravator.Controllers;

namespace bravator.Helpers
{
    public static class SystemDefaultHelper
    {
        /// <summary>
        /// Cached value and active flag for one property; the value is stored trimmed.
        /// </summary>
        private class defaultRecord
        {
            public string value { get; set; }
            public bool active { get; set; }
        };
        /// <summary>
        /// Shared by every caller; keys compare case-sensitively, since the dictionary is created
        /// without a comparer.
        /// </summary>
        private static Dictionary<string, defaultRecord> values = new Dictionary<string, defaultRecord>();

        /// <summary>
        /// Comparison operators the search methods will put into the SQL text; anything else is
        /// replaced by "=". Matching ignores case, so "like" is accepted.
        /// </summary>
        private static readonly HashSet<string> allowedOperations = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE"
        };

        public static void RefreshValues()
        {
            if (values == null) values = new Dictionary<string, defaultRecord>();
            values.Clear();
            foreach (SystemDefault sd in SystemDefault.GetList(true))
            {
                // If the list holds the same cProperty twice, the first one read is kept and later
                // ones are dropped.
                if (!values.ContainsKey(sd.cProperty))
                    values.Add(sd.cProperty,
                        new defaultRecord { value = sd.cValue.Trim(), active = sd.lActive != 0 }
                    );
            }
        }

        public static string GetValue(string property, string defaultValue = null)
        {
            if (values.ContainsKey(property))
            {
                // An inactive property is treated like a missing one and yields defaultValue.
                if (values[property].active) return values[property].value;
            }
            return defaultValue;
        }

        public static bool GetActive(string property)
        {
            return (values.ContainsKey(property)) ? values[property].active : false;
        }

        public static string GetUidsFromNotes(string operation, string value)
        {

            // Filter words become LIKE patterns: "contains" with "abc" gives LIKE '%abc%', and
            // "startswith" gives LIKE 'abc%'. The word check ignores case.
            if (operation.ToLower() == "contains")
            {
                operation = "LIKE";
                value = "%" + value + "%";
            }
            else if (operation.ToLower() == "startswith")
            {
                operation = "LIKE";
                value = value + "%";
            }

            if (!allowedOperations.Contains(operation.Trim()))
                operation = "=";
            // Apostrophes are doubled so the value stays inside the N'...' literal it is formatted
            // into; a null value becomes an empty string.
            value = (value ?? string.Empty).Replace("'", "''");

            string cLocale = "EN";

            // A user culture named "de-DE" gives "DE"; with no user locale the starting value "EN"
            // is used.
            if (LocaleHelper.GetUserLocale() != null)
                cLocale = LocaleHelper.GetUserLocale().Name;

            // substring to left 2.
            cLocale = cLocale.Substring(0, 2).ToUpper();

            // Finds system defaults whose note key (SYSDEF_NOTE_ plus cProperty) has a translation
            // in this locale matching the comparison, limited to keys of non-deleted defaults.
            // Only the first 4000 characters of the note text are compared.
            string sqlPattern = "SELECT nSystemDefaultUID FROM [dbo].[SystemDefaults] WHERE N'SYSDEF_NOTE_' + cProperty IN (SELECT cKey FROM [dbo].[Translations] WHERE cLocale = N'{0}' AND SUBSTRING(mValue, 1, 4000) {1} N'{2}' AND cKey IN (SELECT N'SYSDEF_NOTE_' + cProperty FROM [dbo].[SystemDefaults] WHERE lDeleted = 0))";
            string sql = string.Format(sqlPattern, cLocale, operation, value);

            StringBuilder ids = new StringBuilder();

            using (DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, sql))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ids.Append(dr[0]);
                    ids.Append(", ");
                }
            }

            // Each ID is followed by ", ": for IDs 5 and 7 the builder holds "5, 7, ". Trim gives
            // "5, 7," and the last comma is cut to leave "5, 7". No rows gives an empty string.
            string returnValue = ids.ToString().Trim();
            if (returnValue.EndsWith(","))
                returnValue = returnValue.Substring(0, returnValue.Length - 1);

            return returnValue;
        }

        public static string GetUidsFromProperty(string operation, string value)
        {
            if (operation.ToLower() == "contains")
            {
                operation = "LIKE";
                value = "%" + value + "%";
            }
            else if (operation.ToLower() == "startswith")
            {
                operation = "LIKE";
                value = value + "%";
            }

            if (!allowedOperations.Contains(operation.Trim()))
                operation = "=";
            value = (value ?? string.Empty).Replace("'", "''");

            string cLocale = "EN";

            if (LocaleHelper.GetUserLocale() != null)
                cLocale = LocaleHelper.GetUserLocale().Name;

            // substring to left 2.
            cLocale = cLocale.Substring(0, 2).ToUpper();

            // Works like the note search, but the comparison is also applied to cProperty, and the
            // non-deleted check is made on the outer SystemDefaults row.
            string sqlPattern = "SELECT nSystemDefaultUID FROM [dbo].[SystemDefaults] WHERE N'SYSDEF_NOTE_' + cProperty IN (SELECT cKey FROM [dbo].[Translations] WHERE cLocale = N'{0}' AND (cProperty {1} N'{2}' OR SUBSTRING(mValue, 1, 4000) {1} N'{2}') ) AND lDeleted = 0 ";
            string sql = string.Format(sqlPattern, cLocale, operation, value);

            StringBuilder ids = new StringBuilder();

            using (DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, sql))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ids.Append(dr[0]);
                    ids.Append(", ");
                }
            }

            string returnValue = ids.ToString().Trim();
            if (returnValue.EndsWith(","))
                returnValue = returnValue.Substring(0, returnValue.Length - 1);

            return returnValue;
        }
           
        public static bool IsAuditingModeLegacy()
        {
            // Legacy auditing needs the Auditing default to be active with value "0". Value "1"
            // means the new mode, and any other value matches neither mode.
            return (SystemDefaultHelper.GetActive("Auditing") && SystemDefaultHelper.GetValue("Auditing","0") == "0");
        }

        public static bool IsAuditingModeNew()
        {
            return (SystemDefaultHelper.GetActive("Auditing") && SystemDefaultHelper.GetValue("Auditing", "0") == "1");
        }
    }
}
