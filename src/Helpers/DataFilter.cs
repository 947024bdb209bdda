/*
 * Turns a JSON grid filter into SQL and splices it into an existing query. DeserializeList reads
 * either one clause object or an array into a root Group. ToString renders each clause and joins
 * the groups. FilterSQL finds the outer query's WHERE, or the spot where one belongs, and inserts
 * the rendered text there. FormatValue and FormatValueIn serve a separate path: they fill
 * placeholder tokens that the SQL already holds in quotes, and the last two static checks only
 * test or strip text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace bravator.Helpers
{
    /// <summary>
    /// One clause of a grid filter, or a bracketed Group of clauses, rendered as SQL by ToString.
    /// Values are quoted here; a single quote inside a value becomes CHAR(39), so the text
    /// survives GetContextQuery's later "''" to "'" replacement.
    /// </summary>
    public class DataFilter
    {
        /// <summary>
        /// Plain decimal numbers such as 42, -7 or 3.25 stay unquoted in ToString; anything else,
        /// including 1e5 or .5, is quoted.
        /// </summary>
        private static readonly Regex number = new Regex(@"^-?\d+(\.\d+)?$");
        /// <summary>
        /// Accepts a bare or bracketed name, optionally dotted, such as t.[Due Date]; any other
        /// column turns the clause into 1 = 0, which matches no row.
        /// </summary>
        private static readonly Regex column = new Regex(@"^(\[[^\]]+\]|\w+)(\.(\[[^\]]+\]|\w+))*$");
        /// <summary>
        /// For ISRELATED the value must be a quoted 36-character run of hex digits and dashes, a
        /// word and a whole number, separated by commas; only then is it placed unquoted as an
        /// argument list.
        /// </summary>
        private static readonly Regex related = new Regex(@"^'[0-9a-fA-F-]{36}',\s*\w+,\s*\d+$");
        /// <summary>
        /// Matches tag-like text, numeric character references, script: and attribute-style
        /// handlers such as onclick=.
        /// </summary>
        private static readonly Regex suspicious = new Regex(@"<[a-z/!?]|&#|script:|\bon[a-z]+\s*=", RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches SQL comment markers, semicolons and control characters, which
        /// ReplacePotentialInjectionCharacters deletes.
        /// </summary>
        private static readonly Regex injection = new Regex(@"--|/\*|\*/|;|[\x00-\x1f]");
        /// <summary>
        /// The first match marks where the filter goes; a strReplace token counts only at the very
        /// end of the query.
        /// </summary>
        private static readonly Regex clauseEnd = new Regex(@"\b(GROUP\s+BY|ORDER\s+BY|HAVING)\b|\bstrReplace\d+\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex where = new Regex(@"\bWHERE\b", RegexOptions.IgnoreCase);

        public string Conjunction { get; set; }
        public string Column { get; set; }
        public string Operation { get; set; }
        public string Value { get; set; }
        public bool Quoted { get; set; }
        public List<DataFilter> Group { get; set; }

        public override string ToString()
        {
            if (Group != null)
            {
                // Members that render empty are dropped first so they leave no stray conjunction;
                // the first survivor's Conjunction is ignored and anything but OR means AND, so a
                // = 1 followed by an or-member b contains x gives (a = 1 OR b LIKE '%x%').
                var members = Group.Select(f => new { f.Conjunction, Sql = f.ToString() }).Where(f => f.Sql.Length > 0).ToList();
                if (members.Count == 0)
                    return string.Empty;
                return "(" + string.Join(" ", members.Select((f, i) =>
                    (i == 0 ? string.Empty : (string.Equals((f.Conjunction ?? string.Empty).Trim(), "OR", StringComparison.OrdinalIgnoreCase) ? "OR " : "AND ")) + f.Sql)) + ")";
            }

            // A leaf without a column adds nothing, so the enclosing group or FilterSQL skips it.
            if (string.IsNullOrWhiteSpace(Column))
                return string.Empty;
            var col = Column.Trim();
            if (!column.IsMatch(col))
                return "1 = 0";

            // A missing operation means equality; unrecognised ones fall back to = in the switch
            // below.
            var op = (Operation ?? "=").Trim().ToUpperInvariant();
            switch (op)
            {
                case "CONTAINS":
                    return col + " LIKE " + Quote("%" + Value + "%");
                case "STARTSWITH":
                    return col + " LIKE " + Quote(Value + "%");
                case "IN":
                case "NOT IN":
                    // Items trims spaces and surrounding quotes and drops blanks, so " 'a', ,b"
                    // gives 'a','b'; an empty list renders as (NULL) so the SQL still parses.
                    var items = Items(Value).Select(v => Quote(v)).ToList();
                    return col + " " + op + " (" + (items.Count == 0 ? "NULL" : string.Join(",", items)) + ")";
                case "ISRELATED":
                    return Value != null && related.IsMatch(Value) ? col + "(" + Value + ") = 1" : "1 = 0";
                case "=":
                case "<>":
                case "!=":
                case "<":
                case ">":
                case "<=":
                case ">=":
                case "LIKE":
                case "NOT LIKE":
                    break;
                default:
                    op = "=";
                    break;
            }
            // A null value with =, <> or != becomes IS NULL or IS NOT NULL, because a comparison
            // with NULL is never true under standard null rules.
            if (Value == null && (op == "=" || op == "<>" || op == "!="))
                return col + (op == "=" ? " IS NULL" : " IS NOT NULL");
            // Numbers stay bare unless Quoted is set; a null value with any other operator
            // compares against SPACE(0), the empty literal from Quote.
            return col + " " + op + " " + (Quoted || !number.IsMatch(Value ?? string.Empty) ? Quote(Value ?? string.Empty) : Value);
        }

        /// <summary>
        /// A value for a token the SQL already holds inside quotes ('strReplace1'); quoted set, a
        /// whole literal.
        /// </summary>
        public static string FormatValue(string value, bool quoted, bool unicode)
        {
            // For a whole literal, null becomes SQL NULL; for a token already inside quotes, it
            // becomes an empty string.
            if (value == null)
                return quoted ? "NULL" : string.Empty;
            // Inside existing quotes an apostrophe is doubled instead of being split out into
            // CHAR(39).
            return quoted ? Quote(value, unicode) : value.Replace("'", "''");
        }

        /// <summary>
        /// A comma-separated list for a token the SQL holds as IN ('strReplaceIn1'): a','b.
        /// </summary>
        public static string FormatValueIn(string value)
        {
            // Example: "a, b'c" gives a','b''c, so IN ('strReplaceIn1') becomes IN ('a','b''c').
            return string.Join("','", Items(value).Select(v => v.Replace("'", "''")));
        }

        private static IEnumerable<string> Items(string value)
        {
            return (value ?? string.Empty).Split(',').Select(v => v.Trim().Trim('\'')).Where(v => v.Length > 0);
        }

        private static string Quote(string value, bool unicode = false)
        {
            // Splitting on a captured apostrophe keeps each ' as its own part, so O'Brien gives
            // CONCAT('O', CHAR(39), 'Brien'); with unicode set, each literal gets the N prefix.
            var parts = Regex.Split(value, "(')").Where(p => p.Length > 0).Select(p => p == "'" ? "CHAR(39)" : (unicode ? "N'" : "'") + p + "'").ToList();
            // An empty value leaves no parts, and SPACE(0) stands for the empty string.
            if (parts.Count == 0)
                return "SPACE(0)";
            return parts.Count == 1 ? parts[0] : "CONCAT(" + string.Join(", ", parts) + ")";
        }

        public static DataFilter DeserializeList(string filter)
        {
            filter = (filter ?? string.Empty).Trim();
            // A single clause object is wrapped in a one-member group so that ToString treats both
            // shapes alike; a null array result becomes an empty group, which renders nothing.
            if (filter.StartsWith("{"))
                return new DataFilter { Group = new List<DataFilter> { JsonConvert.DeserializeObject<DataFilter>(filter) } };
            return new DataFilter { Group = JsonConvert.DeserializeObject<List<DataFilter>>(filter) ?? new List<DataFilter>() };
        }

        public static string FilterSQL(string sql, string filter)
        {
            return FilterSQL(sql, DeserializeList(filter));
        }

        /// <summary>
        /// Adds the filter to the outermost WHERE of sql (or adds a WHERE), ahead of GROUP BY,
        /// HAVING, ORDER BY and a trailing strReplaceN token (a sort clause the caller substitutes).
        /// </summary>
        public static string FilterSQL(string sql, DataFilter filter)
        {
            // An empty rendering leaves the query untouched.
            var clause = filter.ToString();
            if (clause.Length == 0)
                return sql;

            // Blank out string literals and bracketed parts so only the outer query's keywords match.
            var outer = new StringBuilder(sql);
            int depth = 0;
            bool inString = false;
            // Quotes, brackets and everything inside them become spaces, and the copy keeps the
            // original length so match positions index straight into sql; a doubled '' toggles
            // twice and so stays inside the string.
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                    inString = !inString;
                else if (!inString && c == '(')
                    depth++;
                else if (!inString && c == ')')
                    depth--;
                else if (!inString && depth == 0)
                    continue;
                outer[i] = ' ';
            }

            var text = outer.ToString();
            var end = clauseEnd.Match(text);
            // With no GROUP BY, HAVING, ORDER BY or trailing token, the filter goes at the end.
            int at = end.Success ? end.Index : sql.Length;
            // Example: SELECT a FROM t WHERE x = 1 ORDER BY a with clause b = 2 becomes SELECT a
            // FROM t WHERE x = 1 AND (b = 2) ORDER BY a; a WHERE inside a subquery was blanked out
            // and does not count.
            bool hasWhere = where.Matches(text.Substring(0, at)).Count > 0;
            return sql.Substring(0, at).TrimEnd() + (hasWhere ? " AND (" : " WHERE (") + clause + ") " + sql.Substring(at);
        }

        public static bool EntryLooksSuspicious(string entry)
        {
            // Null counts as not suspicious.
            return entry != null && suspicious.IsMatch(entry);
        }

        public static string ReplacePotentialInjectionCharacters(string entry)
        {
            // Null passes through; other text loses every match of the injection pattern, so a;--b
            // becomes ab.
            return entry == null ? null : injection.Replace(entry, string.Empty);
        }
    }
}
