/*
 * Locates report files under configured folders, with app-relative fallbacks, and opens them as
 * lightweight documents that collect parameter values and data sets. Callers get a document from
 * GetDocument, set parameters and data, then render it through ReportToBytes,
 * ReportToBytesForExcel or RenderToOutputStream, which all pass through Render. Render turns the
 * document into CSV text, or into lines that Pdf lays out as a minimal multi-page PDF assembled by
 * hand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Hosting;
using bravator.Models;
using CrystalDecisions.Shared;

namespace bravator.Helpers
{
    /// <summary>
    /// A report parameter; GetType gives its ParameterValueKind as an int.
    /// </summary>
    public interface IReportParameter
    {
        string GetKey();
        new int GetType();
        bool GetAllowNull();
        string GetPromptText();
        string GetMinimumValue();
        string GetMaximumValue();
        List<string> getParameterDefaultValues();
        List<Hashtable> getParameterAttributes();
    }

    /// <summary>
    /// A report file with the parameter values and data sets given to it.
    /// </summary>
    public interface IReportDocument : IDisposable
    {
        List<IReportParameter> GetParameters();
        void SetParameter(string name, string value);
        void SetData(DataSet data);
        void SetDataArray(DataSet[] data);
    }

    /// <summary>
    /// Finds report files in the custom and system report folders and renders a report as a
    /// plain document of its parameters and data: a text PDF, or CSV for a spreadsheet export.
    /// The report file's own layout and queries are not read.
    /// </summary>
    public static class CrystalHelper
    {
        public static string GetCustomFolder()
        {
            return SystemDefault.GetValue("Reports - Default Reports directory", string.Empty);
        }

        public static string GetSystemFolder()
        {
            return SystemDefault.GetValue("Reports - Default System directory", string.Empty);
        }

        /// <summary>
        /// The report's path in the custom folder, else in the system folder when it is there.
        /// </summary>
        public static string GetReportLocation(string reportName)
        {
            string custom = Locate(reportName, GetCustomFolder(), "~/Reporting/Reports");
            string system = Locate(reportName, GetSystemFolder(), "~/Reporting/System");
            // The custom path wins when it exists or when neither exists, so with no file anywhere
            // the caller gets the custom path and a later existence check fails.
            return System.IO.File.Exists(custom) || !System.IO.File.Exists(system) ? custom : system;
        }

        /// <summary>
        /// Opens the report, looking in the system folder too when asked; null when not found.
        /// </summary>
        public static IReportDocument GetDocument(string reportName, bool checkSystemFolder = false)
        {
            string path = checkSystemFolder ? GetReportLocation(reportName) : Locate(reportName, GetCustomFolder(), "~/Reporting/Reports");
            return System.IO.File.Exists(path) ? new ReportDocument(path) : null;
        }

        public static byte[] ReportToBytes(IReportDocument document, Dictionary<string, object> parameters)
        {
            return Render(document, parameters, false);
        }

        public static byte[] ReportToBytesForExcel(IReportDocument document, Dictionary<string, object> parameters)
        {
            return Render(document, parameters, true);
        }

        /// <summary>
        /// Writes the report to the response: CSV for an "Export" or Excel report type, else PDF.
        /// separatePages is not needed by the plain document.
        /// </summary>
        public static void RenderToOutputStream(HttpResponse response, IReportDocument document, string reportType, bool separatePages = false, string fileName = null)
        {
            if (document == null)
            {
                response.StatusCode = 404;
                return;
            }
            // Export must match the whole type ignoring case, while excel may appear anywhere in
            // it: "ExcelData" gives CSV, "Exporter" gives PDF.
            bool excel = reportType != null && (reportType.Equals("Export", StringComparison.OrdinalIgnoreCase) || reportType.IndexOf("excel", StringComparison.OrdinalIgnoreCase) >= 0);
            byte[] bytes = Render(document, null, excel);
            response.Clear();
            response.ContentType = excel ? "text/csv" : "application/pdf";
            // The cast means the document must be one made by GetDocument; the extension is
            // appended even to a given fileName, so "Q1" becomes "Q1.pdf".
            response.AddHeader("Content-Disposition", string.Format("inline; filename=\"{0}{1}\"", fileName ?? ((ReportDocument)document).Name, excel ? ".csv" : ".pdf"));
            response.BinaryWrite(bytes);
            response.Flush();
        }

        private static string Locate(string reportName, string folder, string defaultFolder)
        {
            // A rooted name bypasses the folders; a blank folder setting falls back to the mapped
            // default, or to the virtual path itself when MapPath gives null.
            if (Path.IsPathRooted(reportName)) return reportName;
            return Path.Combine(folder.Trim().Length == 0 ? HostingEnvironment.MapPath(defaultFolder) ?? defaultFolder : folder, reportName);
        }

        private static byte[] Render(IReportDocument document, Dictionary<string, object> parameters, bool excel)
        {
            if (document == null) return null;
            if (parameters != null)
                foreach (var p in parameters) document.SetParameter(p.Key, p.Value == null ? null : p.Value is string[] values ? string.Join(",", values) : Convert.ToString(p.Value, System.Globalization.CultureInfo.InvariantCulture));
            var doc = (ReportDocument)document;
            return excel ? Encoding.UTF8.GetBytes(doc.ToCsv()) : Pdf(doc.ToLines());
        }

        /// <summary>
        /// A PDF of the lines in a fixed-width font, 64 lines to a page.
        /// </summary>
        private static byte[] Pdf(List<string> lines)
        {
            var pages = new List<string>();
            // Builds one content stream per 64 lines: BT/ET wrap the text, Tf selects font F1 at 9
            // points, Td starts at 36,770, TL sets 11-point leading, and each ' operator moves
            // down a line and shows one string. i == 0 forces one page when there are no lines;
            // 130 lines give pages starting at 0, 64 and 128. Characters outside 32-255 become
            // '?', and backslashes and parentheses are escaped for PDF string syntax.
            for (int i = 0; i == 0 || i < lines.Count; i += 64)
                pages.Add("BT /F1 9 Tf 36 770 Td 11 TL " + string.Concat(lines.Skip(i).Take(64).Select(l => "(" + new string(l.Select(c => c < 32 || c > 255 ? '?' : c).ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") ' ")) + "ET");
            // Objects 1-3 are the catalog, the page tree and the Courier font; page n is object 4
            // + 2n and its content stream is 5 + 2n, which the Kids list and each page's Contents
            // refer to.
            var objects = new List<string>
            {
                "<</Type/Catalog/Pages 2 0 R>>",
                "<</Type/Pages/Count " + pages.Count + "/Kids[" + string.Join(" ", pages.Select((p, n) => (4 + 2 * n) + " 0 R")) + "]>>",
                "<</Type/Font/Subtype/Type1/BaseFont/Courier/Encoding/WinAnsiEncoding>>"
            };
            for (int n = 0; n < pages.Count; n++)
            {
                objects.Add("<</Type/Page/Parent 2 0 R/MediaBox[0 0 612 792]/Resources<</Font<</F1 3 0 R>>>>/Contents " + (5 + 2 * n) + " 0 R>>");
                // Length counts chars, which equals bytes because every char in the stream is one
                // byte in this encoding.
                objects.Add("<</Length " + pages[n].Length + ">>\nstream\n" + pages[n] + "\nendstream");
            }
            // Code page 28591 maps each char 0-255 to exactly one byte, so byte counts measured on
            // the builder match the bytes finally written.
            var latin1 = Encoding.GetEncoding(28591);
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int n = 0; n < objects.Count; n++)
            {
                // Each offset is the byte position where the object starts, taken before it is
                // appended, as the cross-reference table needs.
                offsets.Add(latin1.GetByteCount(pdf.ToString()));
                pdf.Append(n + 1).Append(" 0 obj\n").Append(objects[n]).Append("\nendobj\n");
            }
            int xref = latin1.GetByteCount(pdf.ToString());
            // Entry 0 is the required free entry, so Size is the object count plus one; with its
            // trailing space and newline every entry is exactly 20 bytes.
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int o in offsets) pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<</Size ").Append(objects.Count + 1).Append("/Root 1 0 R>>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return latin1.GetBytes(pdf.ToString());
        }

        private class ReportParameter : IReportParameter
        {
            private readonly string key;
            public ReportParameter(string key) { this.key = key; }
            public string GetKey() { return key; }
            /// <summary>
            /// Every parameter reports itself as a string kind that allows null, prompts with its
            /// own key and has no range or defaults.
            /// </summary>
            public new int GetType() { return (int)ParameterValueKind.StringParameter; }
            public bool GetAllowNull() { return true; }
            public string GetPromptText() { return key; }
            public string GetMinimumValue() { return string.Empty; }
            public string GetMaximumValue() { return string.Empty; }
            public List<string> getParameterDefaultValues() { return new List<string>(); }
            public List<Hashtable> getParameterAttributes() { return new List<Hashtable>(); }
        }

        private class ReportDocument : IReportDocument
        {
            private readonly Dictionary<string, string> values = new Dictionary<string, string>();
            private readonly List<DataSet> data = new List<DataSet>();
            public readonly string Name;

            /// <summary>
            /// Parameter names read from the file, in file order.
            /// </summary>
            private readonly List<string> declared;

            /// <summary>
            /// A report file here is a placeholder: its lines, if any, name the parameters the report declares.
            /// </summary>
            public ReportDocument(string path)
            {
                Name = Path.GetFileNameWithoutExtension(path);
                declared = System.IO.File.ReadAllLines(path).Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
            }

            /// <summary>
            /// The parameters the report file declares and those given so far.
            /// </summary>
            public List<IReportParameter> GetParameters() { return declared.Union(values.Keys).Select(k => (IReportParameter)new ReportParameter(k)).ToList(); }
            /// <summary>
            /// Setting a name again overwrites it; names not declared in the file are accepted and
            /// then appear in GetParameters after the declared ones.
            /// </summary>
            public void SetParameter(string name, string value) { values[name] = value; }
            public void SetData(DataSet data) { this.data.Add(data); }
            public void SetDataArray(DataSet[] data) { this.data.AddRange(data); }
            /// <summary>
            /// Disposing the document disposes every data set given to it, so callers must not use
            /// those sets afterwards.
            /// </summary>
            public void Dispose() { foreach (var ds in data) ds?.Dispose(); }

            /// <summary>
            /// Null data sets are skipped; tables come in the order their sets were added.
            /// </summary>
            private IEnumerable<DataTable> Tables { get { return data.Where(d => d != null).SelectMany(d => d.Tables.Cast<DataTable>()); } }

            public List<string> ToLines()
            {
                // Layout: the report name, a blank line, one "key: value" line per parameter, then
                // for each table a blank line, a " | " joined header and one line per row.
                var lines = new List<string> { Name, string.Empty };
                lines.AddRange(values.Select(v => v.Key + ": " + v.Value));
                foreach (DataTable t in Tables)
                {
                    lines.Add(string.Empty);
                    lines.Add(string.Join(" | ", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                    lines.AddRange(t.Rows.Cast<DataRow>().Select(r => string.Join(" | ", r.ItemArray.Select(Convert.ToString))));
                }
                return lines;
            }

            public string ToCsv()
            {
                // Every cell is quoted and inner quotes are doubled, so He said "hi" becomes "He
                // said ""hi""", and each row ends in CRLF.
                Func<IEnumerable<object>, string> row = cells => string.Join(",", cells.Select(c => "\"" + Convert.ToString(c).Replace("\"", "\"\"") + "\"")) + "\r\n";
                var sb = new StringBuilder();
                // Parameters are written as name,value rows only when there are no tables.
                if (!Tables.Any()) foreach (var v in values) sb.Append(row(new object[] { v.Key, v.Value }));
                foreach (DataTable t in Tables)
                {
                    sb.Append(row(t.Columns.Cast<DataColumn>().Select(c => (object)c.ColumnName)));
                    foreach (DataRow r in t.Rows) sb.Append(row(r.ItemArray));
                }
                return sb.ToString();
            }
        }
    }
}
