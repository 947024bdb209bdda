// Stand-in for the Crystal Reports engine (CrystalDecisions.*): it cannot read report layouts, so a report
// renders as a plain document of its name, parameter values and data tables (PDF or HTML).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
  public enum ParameterValueKind
  {
    NumberParameter, CurrencyParameter, BooleanParameter, DateParameter, StringParameter, DateTimeParameter, TimeParameter
  }

  public enum ExportFormatType
  {
    WordForWindows = 3, Excel = 4, PortableDocFormat = 5, HTML40 = 7
  }

  public class ParameterField
  {
    public string Name { get; set; }
    public string PromptText { get; set; }
    public ParameterValueKind ParameterValueType { get; set; } = ParameterValueKind.StringParameter;
    public bool EnableNullValue { get; set; } = true;
    public List<object> DefaultValues { get; } = new List<object>();
    public object MinimumValue { get; set; }
    public object MaximumValue { get; set; }
    public object CurrentValue { get; set; }
  }
}

namespace CrystalDecisions.CrystalReports.Engine
{
  public class ReportDocument : IDisposable
  {
    private readonly List<DataTable> _tables = new List<DataTable>();

    public string FileName { get; private set; }
    public List<ParameterField> ParameterFields { get; } = new List<ParameterField>();

    public void Load(string fileName)
    {
      if (!File.Exists(fileName)) throw new FileNotFoundException("Report not found", fileName);
      FileName = fileName;
    }

    public void SetParameterValue(string name, object value)
    {
      var field = ParameterFields.FirstOrDefault(f => f.Name == name);
      if (field == null) ParameterFields.Add(field = new ParameterField { Name = name });
      field.CurrentValue = value;
    }

    public void SetDataSource(DataSet dataSet) => _tables.AddRange(dataSet.Tables.Cast<DataTable>());

    public Stream ExportToStream(ExportFormatType format)
      => new MemoryStream(format == ExportFormatType.PortableDocFormat ? ToPdf() : Encoding.UTF8.GetBytes(ToHtml()));

    public void Close() => _tables.Clear();

    public void Dispose() => Close();

    private string Title => Path.GetFileNameWithoutExtension(FileName ?? "Report");

    private static IEnumerable<string> Cells(DataRow row) => row.ItemArray.Select(v => Convert.ToString(v));

    private string ToHtml()
    {
      var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(Title) + "</title></head><body>");
      sb.Append("<h1>" + WebUtility.HtmlEncode(Title) + "</h1><table>");
      foreach (var p in ParameterFields)
        sb.Append("<tr><th>" + WebUtility.HtmlEncode(p.Name) + "</th><td>" + WebUtility.HtmlEncode(Convert.ToString(p.CurrentValue)) + "</td></tr>");
      sb.Append("</table>");
      foreach (var table in _tables)
      {
        sb.Append("<h2>" + WebUtility.HtmlEncode(table.TableName) + "</h2><table border=\"1\"><tr>");
        foreach (DataColumn c in table.Columns) sb.Append("<th>" + WebUtility.HtmlEncode(c.ColumnName) + "</th>");
        sb.Append("</tr>");
        foreach (DataRow row in table.Rows)
          sb.Append("<tr>" + string.Concat(Cells(row).Select(v => "<td>" + WebUtility.HtmlEncode(v) + "</td>")) + "</tr>");
        sb.Append("</table>");
      }
      return sb.Append("</body></html>").ToString();
    }

    private List<string> Lines()
    {
      var lines = new List<string> { Title, "" };
      lines.AddRange(ParameterFields.Select(p => p.Name + ": " + Convert.ToString(p.CurrentValue)));
      foreach (var table in _tables)
      {
        lines.Add("");
        lines.Add(table.TableName);
        lines.Add(string.Join(" | ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
        lines.AddRange(table.Rows.Cast<DataRow>().Select(r => string.Join(" | ", Cells(r))));
      }
      return lines.SelectMany(l => Enumerable.Range(0, Math.Max(1, (l.Length + 119) / 120)).Select(i => l.Substring(i * 120, Math.Min(120, l.Length - i * 120)))).ToList();
    }

    // A Letter-size PDF of the lines in 9 pt Helvetica, 64 lines a page.
    private byte[] ToPdf()
    {
      var lines = Lines();
      int pages = (lines.Count + 63) / 64;
      var objects = new List<string>
      {
        "<< /Type /Catalog /Pages 2 0 R >>",
        "<< /Type /Pages /Count " + pages + " /Kids [" + string.Join(" ", Enumerable.Range(0, pages).Select(i => (4 + 2 * i) + " 0 R")) + "] >>",
        "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
      };
      for (int i = 0; i < pages; i++)
      {
        var text = new StringBuilder("BT /F1 9 Tf 11 TL 36 756 Td\n");
        foreach (var line in lines.Skip(i * 64).Take(64))
          text.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
        text.Append("ET");
        objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
        objects.Add("<< /Length " + Latin1.GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream");
      }
      var pdf = new StringBuilder("%PDF-1.4\n");
      var offsets = new List<int>();
      for (int i = 0; i < objects.Count; i++)
      {
        offsets.Add(Latin1.GetByteCount(pdf.ToString()));
        pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
      }
      int xref = Latin1.GetByteCount(pdf.ToString());
      pdf.Append("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
      foreach (int offset in offsets) pdf.Append(offset.ToString("D10") + " 00000 n \n");
      pdf.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
      return Latin1.GetBytes(pdf.ToString());
    }

    private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
  }
}
