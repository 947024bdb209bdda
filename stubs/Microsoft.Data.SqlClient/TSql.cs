// Part of the stand-in for SQL Server (Microsoft.Data.SqlClient): rewrites the T-SQL the program sends (LINQ to SQL's
// and the helpers' text) into MariaDB's dialect.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Data.SqlClient
{
    /// <summary>Turns the T-SQL that LINQ to SQL and the helpers write into MariaDB's dialect.</summary>
    internal static class TSql
    {
        const char Open = '\u0001', Close = '\u0002';
        const RegexOptions I = RegexOptions.IgnoreCase;
        static readonly Regex literalRe = new Regex(@"(?:(?<!\w)N)?'((?:[^']|'')*)'", I);

        static readonly string[] usDates = { "M/d/yyyy h:mm:ss tt", "M/d/yyyy" };

        /// <summary>Hides the string literals (N dropped) so that rewriting cannot touch them. A date the program wrote
        /// in SQL Server's default (US) form, which SQL Server converts where it compares it with a date, goes in ISO form.</summary>
        internal static string Protect(string sql, out List<string> literals)
        {
            var list = new List<string>();
            string s = literalRe.Replace(sql ?? "", m =>
            {
                string v = m.Groups[1].Value;
                if (DateTime.TryParseExact(v, usDates, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
                    v = date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                list.Add("'" + v + "'");
                // Each literal is replaced by its index between the Open and Close marks. For
                // example, a = N'x''y' becomes a = Open 0 Close, with literals[0] holding 'x''y'
                // and the N dropped.
                return Open + (list.Count - 1).ToString() + Close;
            });
            literals = list;
            return s;
        }

        static string Restore(string s, List<string> literals) =>
            Regex.Replace(s, Open + @"(\d+)" + Close, m => literals[int.Parse(m.Groups[1].Value)]);

        internal static object Literal(string v, List<string> literals)
        {
            var m = Regex.Match(v, "^" + Open + @"(\d+)" + Close + "$");
            // A marked literal gives its text with the outer quotes removed and each '' turned
            // back into '. NULL gives null, a number gives a decimal, and anything else gives its
            // own text.
            if (m.Success) { string l = literals[int.Parse(m.Groups[1].Value)]; return l.Substring(1, l.Length - 2).Replace("''", "'"); }
            if (v.Equals("NULL", StringComparison.OrdinalIgnoreCase)) return null;
            if (decimal.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal d)) return d;
            return v;
        }

        /// <summary>Splits at the commas outside parentheses.</summary>
        internal static List<string> SplitTop(string s)
        {
            var parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')') depth--;
                else if (s[i] == ',' && depth == 0) { parts.Add(s.Substring(start, i - start)); start = i + 1; }
            }
            if (s.Length > start) parts.Add(s.Substring(start));
            return parts;
        }

        static int Matching(string s, int open)
        {
            int depth = 0;
            for (int i = open; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')' && --depth == 0) return i;
            }
            return s.Length - 1;
        }

        /// <summary>Rewrites each call name(args), innermost first.</summary>
        static string Calls(string s, string name, Func<List<string>, string> rewrite)
        {
            var re = new Regex(@"\b" + name + @"\s*\(", I);
            var ms = re.Matches(s).Cast<Match>().ToList();
            // Going from the last match to the first keeps the earlier indices valid after a
            // replacement, and rewrites an inner call before the call that encloses it.
            for (int k = ms.Count - 1; k >= 0; k--)
            {
                var m = ms[k];
                int open = m.Index + m.Length - 1, close = Matching(s, open);
                var args = SplitTop(s.Substring(open + 1, close - open - 1)).Select(a => a.Trim()).ToList();
                string r = rewrite(args);
                if (r != null) s = s.Substring(0, m.Index) + r + s.Substring(close + 1);
            }
            return s;
        }

        static string Type(string t)
        {
            string b = Regex.Match(t, @"^\w+").Value.ToLowerInvariant();
            switch (b)
            {
                case "int": case "integer": case "smallint": case "tinyint": case "bigint": case "bit": return "SIGNED";
                // For example, nvarchar(50) becomes CHAR(50), a bare decimal becomes
                // DECIMAL(18,0), and a type that is not listed stays as written.
                case "nvarchar": case "varchar": case "nchar": case "char": return Regex.IsMatch(t, @"\(\s*\d") ? "CHAR" + t.Substring(t.IndexOf('(')) : "CHAR";
                case "ntext": case "text": case "sysname": return "CHAR";
                case "uniqueidentifier": return "CHAR(36)";
                case "decimal": case "numeric": return Regex.IsMatch(t, @"\(") ? "DECIMAL" + t.Substring(t.IndexOf('(')) : "DECIMAL(18,0)";
                case "money": case "smallmoney": return "DECIMAL(19,4)";
                case "float": case "real": return "DOUBLE";
                case "datetime": case "datetime2": case "smalldatetime": case "datetimeoffset": return "DATETIME(3)";
                case "date": return "DATE";
                case "time": return "TIME";
                case "varbinary": case "binary": case "image": return "BINARY";
                default: return t;
            }
        }

        static string Part(string p)
        {
            switch (p.Trim().ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "YEAR";
                case "quarter": case "qq": case "q": return "QUARTER";
                case "month": case "mm": case "m": return "MONTH";
                case "week": case "wk": case "ww": return "WEEK";
                case "hour": case "hh": return "HOUR";
                case "minute": case "mi": case "n": return "MINUTE";
                case "second": case "ss": case "s": return "SECOND";
                // Milliseconds map to MICROSECOND, and the callers scale the value: DATEADD(ms, 5,
                // d) becomes TIMESTAMPADD(MICROSECOND, (5) * 1000, d). Any part that is not listed
                // falls back to DAY.
                case "millisecond": case "ms": return "MICROSECOND";
                default: return "DAY";
            }
        }

        internal static string Rewrite(string sql, SqlParameterCollection parameters)
        {
            string s = Protect(sql, out var literals);
            s = Regex.Replace(s, @"\[([^\]]*)\]", "`$1`");
            s = Regex.Replace(s, @"\bSET\s+NOCOUNT\s+(ON|OFF)\s*;?", "", I);
            s = Regex.Replace(s, @"\bWITH\s*\(\s*NOLOCK\s*\)", "", I);
            s = Regex.Replace(s, @"\bGETDATE\s*\(\s*\)", "NOW(3)", I);
            s = Regex.Replace(s, @"\bGETUTCDATE\s*\(\s*\)", "UTC_TIMESTAMP(3)", I);
            s = Regex.Replace(s, @"\bNEWID\s*\(\s*\)", "UUID()", I);
            s = Regex.Replace(s, @"\bSCOPE_IDENTITY\s*\(\s*\)|@@IDENTITY\b", "LAST_INSERT_ID()", I);
            s = Regex.Replace(s, @"@@ROWCOUNT\b", "ROW_COUNT()", I);
            s = Regex.Replace(s, @"\bISNULL\s*\(", "IFNULL(", I);
            s = Regex.Replace(s, @"\bLEN\s*\(", "CHAR_LENGTH(", I);
            s = Regex.Replace(s, @"\bDATALENGTH\s*\(", "LENGTH(", I);
            s = Regex.Replace(s, @"\bCHARINDEX\s*\(", "LOCATE(", I);
            s = Regex.Replace(s, @"\bCOUNT_BIG\s*\(", "COUNT(", I);
            s = Regex.Replace(s, @"\bREPLICATE\s*\(", "REPEAT(", I);
            s = Regex.Replace(s, @"\bCOLLATE\s+(\w+)", m => "COLLATE " + (Regex.IsMatch(m.Groups[1].Value, "_CS_|_BIN", I) ? "utf8mb4_bin" : "utf8mb4_unicode_ci"), I);
            s = Regex.Replace(s, @"\bAS\s+(\w+)(\s*\([^)]*\))?(?=\s*\))", m => Type(m.Groups[1].Value + m.Groups[2].Value) == m.Groups[1].Value + m.Groups[2].Value ? m.Value : "AS " + Type(m.Groups[1].Value + m.Groups[2].Value), I);
            s = Calls(s, "CONVERT", a => a.Count >= 2 ? "CAST(" + a[1] + " AS " + Type(a[0]) + ")" : null);
            s = Calls(s, "DATEADD", a => a.Count == 3 ? "TIMESTAMPADD(" + Part(a[0]) + ", " + (Part(a[0]) == "MICROSECOND" ? "(" + a[1] + ") * 1000" : a[1]) + ", " + a[2] + ")" : null);
            s = Calls(s, "DATEDIFF", a => a.Count == 3 ? (Part(a[0]) == "MICROSECOND" ? "(TIMESTAMPDIFF(MICROSECOND, " + a[1] + ", " + a[2] + ") DIV 1000)" : "TIMESTAMPDIFF(" + Part(a[0]) + ", " + a[1] + ", " + a[2] + ")") : null);
            s = Calls(s, "DATEPART", a =>
            {
                if (a.Count != 2) return null;
                switch (a[0].ToLowerInvariant())
                {
                    case "dayofyear": case "dy": case "y": return "DAYOFYEAR(" + a[1] + ")";
                    case "weekday": case "dw": return "DAYOFWEEK(" + a[1] + ")";
                    case "day": case "dd": case "d": return "DAYOFMONTH(" + a[1] + ")";
                    case "millisecond": case "ms": return "(MICROSECOND(" + a[1] + ") DIV 1000)";
                    default: return Part(a[0]) + "(" + a[1] + ")";
                }
            });
            // the table-valued function: a procedure fills a temporary table of its name
            var tvf = Regex.Match(s, @"\bFROM\s+(?:`?dbo`?\.)?`?(udf_\w+)`?\s*\(", I);
            if (tvf.Success)
            {
                int open = tvf.Index + tvf.Length - 1, close = Matching(s, open);
                string name = tvf.Groups[1].Value;
                // Only the first such call is handled: SELECT * FROM dbo.udf_x(1) t becomes CALL
                // dbo.udf_x(1); followed by a new line and SELECT * FROM `udf_x` t.
                s = "CALL dbo." + name + s.Substring(open, close - open + 1) + ";\n" + s.Substring(0, tvf.Index) + "FROM `" + name + "`" + s.Substring(close + 1);
            }
            s = Concat(s, parameters);
            s = Tops(s);
            return Restore(s, literals);
        }

        // + joins strings when an operand is text: a literal, a string parameter, a c/m-named column, a CAST to CHAR or a group that joins strings
        static string Concat(string s, SqlParameterCollection parameters)
        {
            var text = new HashSet<string>(parameters == null ? new string[0] : parameters.All.Where(p => p.Value is string).Select(p => "@" + p.Key.ToLowerInvariant()));
            for (int pass = 0; pass < 4; pass++)
            {
                var sb = new StringBuilder(s);
                bool changed = false;
                for (int i = 0; i < s.Length; i++)
                {
                    if (s[i] != '+' || !(IsText(s, Left(s, i), i, text) || IsText(s, i + 1, Right(s, i), text))) continue;
                    sb[i] = '|';
                    sb.Insert(i, '|');
                    s = sb.ToString();
                    changed = true;
                    break;
                }
                if (!changed) break;
                // Each round turns the first qualifying + into || and then scans again from the
                // start. Setting pass to -1 restarts the count, so the loop ends only when a whole
                // scan changes nothing.
                pass = -1;
            }
            return s;
        }

        static int Left(string s, int i)
        {
            int j = i - 1;
            while (j >= 0 && char.IsWhiteSpace(s[j])) j--;
            if (j < 0) return 0;
            if (s[j] == ')')
            {
                int d = 0;
                for (; j >= 0; j--) { if (s[j] == ')') d++; else if (s[j] == '(' && --d == 0) break; }
                while (j > 0 && (char.IsLetterOrDigit(s[j - 1]) || s[j - 1] == '_')) j--;
                return Math.Max(j, 0);
            }
            while (j > 0 && !char.IsWhiteSpace(s[j - 1]) && "(,=+-*/<>|".IndexOf(s[j - 1]) < 0) j--;
            return j;
        }

        static int Right(string s, int i)
        {
            int j = i + 1;
            while (j < s.Length && char.IsWhiteSpace(s[j])) j++;
            int k = j;
            while (k < s.Length && (char.IsLetterOrDigit(s[k]) || "_@`.".IndexOf(s[k]) >= 0 || s[k] == Open || s[k] == Close)) k++;
            if (k < s.Length && s[k] == '(') k = Matching(s, k) + 1;
            return k;
        }

        static bool IsText(string s, int from, int to, HashSet<string> text)
        {
            string o = s.Substring(from, Math.Max(0, to - from)).Trim();
            if (o.Length == 0) return false;
            if (o[0] == Open || text.Contains(o.ToLowerInvariant())) return true;
            if (Regex.IsMatch(o, @"^(?:`?\w+`?\.)?`?[cm][A-Z]\w*`?$")) return true;
            if (Regex.IsMatch(o, @"^CAST\(.*\bAS CHAR(\(\d+\))?\)$", RegexOptions.Singleline)) return true;
            if (o[0] == '(' && o[o.Length - 1] == ')')
            {
                int d = 0;
                for (int i = 0; i < o.Length - 1; i++)
                {
                    if (o[i] == '(') d++;
                    else if (o[i] == ')') d--;
                    else if (d == 1 && o[i] == '|' && o[i + 1] == '|') return true;
                    else if (d == 1 && o[i] == '+' && IsText(o, Left(o, i), i, text)) return true;
                }
            }
            return false;
        }

        static readonly Regex topRe = new Regex(@"\b(SELECT(?:\s+DISTINCT)?|DELETE)\s+TOP\s*(?:\(\s*([^)]+?)\s*\)|(\d+))", I);

        // TOP (n) becomes LIMIT n at the end of its own SELECT (or DELETE).
        static string Tops(string s)
        {
            var ms = topRe.Matches(s).Cast<Match>().ToList();
            for (int k = ms.Count - 1; k >= 0; k--)
            {
                var m = ms[k];
                string n = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
                string head = m.Groups[1].Value;
                int depth = 0, end = s.Length;
                for (int i = m.Index + m.Length; i < s.Length; i++)
                {
                    if (s[i] == '(') depth++;
                    else if (s[i] == ')' && depth-- == 0) { end = i; break; }
                    else if (s[i] == ';' && depth == 0) { end = i; break; }
                }
                // SELECT TOP (5) a FROM t becomes SELECT a FROM t LIMIT 5. Inside (SELECT TOP 1 x
                // FROM t), the LIMIT goes just before the closing parenthesis that ends the
                // subquery.
                s = s.Substring(0, m.Index) + head + s.Substring(m.Index + m.Length, end - m.Index - m.Length) + " LIMIT " + n + s.Substring(end);
            }
            return s;
        }
    }
}
