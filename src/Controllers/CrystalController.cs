/*
 * Serves Crystal Reports documents to the browser and describes their parameters. A client first
 * posts to InitialReportRender, which sets the session flag that RenderReport needs. RenderReport
 * then loads the report, fills the parameters it declares and streams the output into the HTTP
 * response. RenderShapedSQLReport and RenderSQLReport are non-routable helpers. They fill a report
 * from grid SQL through GenerateDataSet, write an XSD schema beside the report the first time, and
 * hand the document back to the caller. GetMissingParameters lists the parameters the client has
 * not yet supplied so it can build input fields for them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.IO;
using System.Data;
using bravator.Helpers;
using bravator.Models;
using System.Text.RegularExpressions;
using bravator.Json;
using Microsoft.Data.SqlClient;
using Fluke.Calibration.Logger;
using System.Web.Configuration;
using CrystalDecisions.Shared;

namespace bravator.Controllers
{
    [AllowedModes(new ModuleType[] { ModuleType.ALL })]
    public class CrystalController : ControllerBase
    {

        // Sets the session flag that RenderReport checks. Call it before each render, because
        // RenderReport removes the flag after use for most user agents.
        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult InitialReportRender() 
        {
            Session["securityCheck"] = true;
            return Json(new SimpleAjaxResult(true, string.Empty));
        }

        // Streams the report named by id into the response. Each supplied value is screened, then
        // matched by key against the report's own parameters, and keys the report does not declare
        // are skipped. outputName defaults to id without its .rpt extension, so "Invoice.rpt"
        // becomes "Invoice".
        public void RenderReport(string id, Dictionary<string, string> parameters = null, string outputName = null, bool asAttachment = false, string reportType = "Print") 
        {
            // Unauthenticated calls return with an empty response rather than an error.
            if (!SecurityHelper.IsAuthenticated) return;

            #region Script Injection and Security Check

            // Every value is screened before any other check, so a rejected value is logged and
            // thrown even when id is null or the session flag is missing.
            if (parameters != null)
            {
                foreach (var kvp in parameters)
                {
                    if (SecurityHelper.RejectParameterValue(kvp.Value))
                        throw MTLogger.LogAndThrow(string.Format("Invalid parameter value: {0}", kvp));  // Check params now
                }
            }

            if (id == null) throw MTLogger.LogAndThrow(L.__("CRYSTAL_NOT_RENDER_FILENAME_NOT_SUPPLIED_MSG"));
            // Without a true flag from InitialReportRender the method returns without writing
            // anything.
            if (Session["securityCheck"] == null || !(bool)Session["securityCheck"]) return;
            // The flag is consumed here, so each render needs a new InitialReportRender post. Only
            // user agents whose string contains "Edge" keep it for later requests.
            if (!Request.UserAgent.Contains("Edge")) HttpContext.Session.Remove("securityCheck");

            #endregion // Script Injection and Security Check

            if (outputName == null)
                outputName = Regex.Replace(id, ".rpt", string.Empty, RegexOptions.IgnoreCase);

            // Buffering is turned off and earlier content and headers are cleared, so the output
            // written by RenderToOutputStream is the only body sent.
            Response.Buffer = false;
            Response.ClearContent();
            Response.ClearHeaders();

            IReportDocument DocumentIn = CrystalHelper.GetDocument(id, true);

            if (DocumentIn != null)
            {
                // Parameter matching only runs when the report loaded and exposes a parameter
                // list.
                List<IReportParameter> paramFields = DocumentIn.GetParameters();

                if (paramFields != null)
                {
                    if (parameters != null)
                    {
                        foreach (var kvp in parameters)
                        {
                            string key = kvp.Key;
                            string value = kvp.Value;
                            if (key == null) { continue; }
                            bool keyFound = false;
                            // Linear search over the report parameters. The first parameter whose
                            // key is exactly equal (case-sensitive) wins, and the loop breaks
                            // there.
                            for (int j = 0; j < paramFields.Count; j++)
                            {
                                if (paramFields[j].GetKey() == key)
                                {
                                    keyFound = true;

                                    // Date parameters are normalised to the English short date
                                    // form. If the value cannot be converted, or conversion
                                    // throws, the original text passes through unchanged.
                                    if (value != null && paramFields[j].GetType() == (int)ParameterValueKind.DateParameter)
                                    {
                                        try
                                        {
                                            DateTime? dt = ConfigHelper.ConvertDateTime(value);
                                            if (dt.HasValue)
                                                value = Helper.ToEnShortDateString(dt.Value);
                                        }
                                        catch { }
                                    }


                                    // Check For AllowNUll Here
                                    if (keyFound && value == null)
                                    {
                                        // A null value for a parameter that does not allow null is
                                        // sent as an empty string instead.
                                        if (!paramFields[j].GetAllowNull())
                                            value = string.Empty;
                                    }

                                    break;
                                }
                            }

                            if (!keyFound)
                            {
                                continue;
                            }
                            
                            // Values are URL-decoded with UTF-7 just before being set, which is
                            // after the date conversion has already run on the still-encoded text.
                            DocumentIn.SetParameter(key, HttpUtility.UrlDecode(value, System.Text.Encoding.UTF7));
                        }
                    }
                }
            }

            // Wall-clock render time is logged in seconds, so a 2.5 second render of Invoice logs
            // "Report Invoice time: 2.5s".
            DateTime dtStart = DateTime.Now;
            CrystalHelper.RenderToOutputStream(System.Web.HttpContext.Current.Response, DocumentIn, reportType, false, outputName);
            DateTime dtEnd = DateTime.Now;
            MTLogger.Log(string.Format("Report {0} time: {1}s", outputName, (dtEnd - dtStart).TotalSeconds));
        }

        // Builds a two-band report without rendering it. Each band context produces its own
        // DataSet, and the caller streams the returned document. Returns null when the report
        // cannot be loaded. response defaults to the current one and is cleared before loading.
        [NonAction]
        public IReportDocument RenderShapedSQLReport(string reportName, string contextBand0, string contextBand1, Dictionary<string, string> parameters, string[] contextBand0Replace = null, string[] contextBand1Replace = null, DataFilter[] jsonFilter = null, string outputName = null, bool asAttachment = false, HttpResponseBase response = null)
        {
            if (response == null) response = Response;

            response.Buffer = false;
            response.ClearContent();
            response.ClearHeaders();

            IReportDocument DocumentIn = CrystalHelper.GetDocument(reportName, false);
            if (DocumentIn == null) return null;


            List<DataSet> datasets = new List<DataSet>();

            // Both bands share the same jsonFilter list, but each band has its own replacement
            // strings.
            DataSet ds1 = GenerateDataSet(contextBand0, contextBand0Replace, jsonFilter, reportName);
            DataSet ds2 = GenerateDataSet(contextBand1, contextBand1Replace, jsonFilter, reportName);

            // Schema files are named after the report plus a band suffix, so "Sales.rpt" gives
            // "Sales-band0.xsd" and "Sales-band1.xsd". They are only written when missing.
            GenerateXSDSchema(reportName, ds1, Regex.Replace(reportName, ".rpt", string.Empty, RegexOptions.IgnoreCase) + "-band0");
            GenerateXSDSchema(reportName, ds2, Regex.Replace(reportName, ".rpt", string.Empty, RegexOptions.IgnoreCase) + "-band1");

            datasets.Add(ds1);
            datasets.Add(ds2);

            // Band order is fixed: band0 is element 0 and band1 is element 1 of the array handed
            // to the report.
            DocumentIn.SetDataArray(datasets.ToArray());

            List<IReportParameter> paramFields = DocumentIn.GetParameters();
            if (parameters != null && paramFields != null)
            {
                foreach (var kvp in parameters)
                {
                    string key = kvp.Key;
                    string value = kvp.Value;
                    if (key == null) { continue; }
                    bool keyFound = false;
                    for (int j = 0; j < paramFields.Count; j++)
                    {
                        if (paramFields[j].GetKey() == key)
                        {
                            keyFound = true;

                            // Unlike RenderReport, both Date and DateTime parameters are
                            // reformatted here, conversion failures are logged, and values are set
                            // without URL decoding.
                            if (value != null && paramFields[j].GetType() == (int)ParameterValueKind.DateParameter)
                            {
                                try
                                {
                                    DateTime? dt = ConfigHelper.ConvertDateTime(value);
                                    if (dt.HasValue)
                                        value = Helper.ToEnShortDateString(dt.Value);
                                }
                                catch (Exception ex)
                                {
                                    MTLogger.Log(ex);
                                }
                            }

                            if (value != null && paramFields[j].GetType() == (int)ParameterValueKind.DateTimeParameter)
                            {
                                try
                                {
                                    DateTime? dt = ConfigHelper.ConvertDateTime(value);
                                    if (dt.HasValue)
                                        value = Helper.ToEnShortDateTimeString(dt.Value);
                                }
                                catch (Exception ex)
                                {
                                    MTLogger.Log(ex);
                                }
                            }

                            // Check For AllowNUll Here
                            if (keyFound && value == null)
                            {
                                if (!paramFields[j].GetAllowNull())
                                    value = string.Empty;
                            }

                            break;
                        }
                    }

                    if (!keyFound)
                    {
                        continue;
                    }
                    DocumentIn.SetParameter(key, value);
                }
            }

            // The caller receives the filled document and is responsible for rendering it.
            return DocumentIn;
        }

        // Single-band variant: one DataSet from context fills the report. Every supplied parameter
        // is set as given, with no check that the report declares the key and no date formatting.
        // Returns null for unauthenticated callers.
        [NonAction]
        public IReportDocument RenderSQLReport(string reportName, string context, string[] replace, Dictionary<string, string> parameters, string outputName = null, bool asAttachment = false, HttpResponseBase response = null, DataFilter[] jsonFilters = null)
        {
            if (!SecurityHelper.IsAuthenticated) return null;
            if (response == null) response = Response;

            response.Buffer = false;
            response.ClearContent();
            response.ClearHeaders();

            IReportDocument DocumentIn = CrystalHelper.GetDocument(reportName, true);

            DataSet ds = GenerateDataSet(context, replace, jsonFilters, reportName);

            // Writes "<report>.xsd" next to the report on first use; an existing file is left
            // untouched.
            GenerateXSDSchema(reportName, ds);

            DocumentIn.SetData(ds);

            List<IReportParameter> paramFields = DocumentIn.GetParameters();
            if (parameters != null && paramFields != null)
            {
                foreach (var kvp in parameters)
                    DocumentIn.SetParameter(kvp.Key, kvp.Value);
            }

            return DocumentIn;
        }


        // Lets the client check whether the report file exists at its resolved location before
        // trying to render it. The failure message includes the requested id.
        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult DoesReportExist(string id)
        {
            string path = CrystalHelper.GetReportLocation(id);

            if (System.IO.File.Exists(path))
                    return Json(new SimpleAjaxResult(true, string.Empty));
            else
                return Json(new SimpleAjaxResult(false, string.Format(L.__("CANNOT_LOCATED_REPORT_TEXT"), id)));
        }

        // Describes each report parameter the client still has to supply, as JSON rows of
        // CrystalParameter. Skipped are keys named in existingParameters, keys starting with "Pm-"
        // in any case, and repeated keys. A report declaring "nUserUID" twice therefore yields one
        // row.
        public JsonResult GetMissingParameters(string reportName, string[] existingParameters)
        {
            #region Load Parameter Values

            List<CrystalParameter> missingParamFields = new List<CrystalParameter>();

            // A null list is treated as empty, so every eligible parameter is returned.
            if (existingParameters == null) existingParameters = new string[] { };
            if (reportName == null) throw
                MTLogger.LogAndThrow(
                "A report was not supplied during the GetMissingParameters method call!");

            List<string> locallyFoundParams = new List<string>();

            // The document is disposed when the using block ends, after the JSON result has been
            // built.
            using (var doc = CrystalHelper.GetDocument(reportName, true))
            {
                List<IReportParameter> paramFields = doc.GetParameters();

                for (int i = 0; i < paramFields.Count; i++)
                {
                    if (!existingParameters.Contains(paramFields[i].GetKey()) && !paramFields[i].GetKey().StartsWith("Pm-", StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (locallyFoundParams.Any(w => w == paramFields[i].GetKey())) continue;
                        locallyFoundParams.Add(paramFields[i].GetKey());

                        List<string> dbValues = paramFields[i].getParameterDefaultValues();
                        List<Hashtable> pValues = paramFields[i].getParameterAttributes();

                        string comboType = string.Empty;
                        // Date, date-time and time parameters get a date field. Others become a
                        // combo when the report supplies default values or attribute entries, and
                        // a plain text field otherwise.
                        switch ((ParameterValueKind)paramFields[i].GetType())
                        {
                            case ParameterValueKind.DateParameter:
                            case ParameterValueKind.DateTimeParameter:
                            case ParameterValueKind.TimeParameter:
                                comboType = "datefield";
                                break;
                            default:
                                if (pValues.Count > 0 || dbValues.Count > 0)
                                {
                                    comboType = "combo";
                                }
                                else
                                {
                                    comboType = "textfield";
                                }
                                break;
                        }

                        string boxName = string.Empty;
                        // The label prefers the report's prompt text and falls back to the
                        // parameter key.
                        if (string.IsNullOrEmpty(paramFields[i].GetPromptText()))
                            boxName = paramFields[i].GetKey();
                        else
                            boxName = paramFields[i].GetPromptText();

                        if (comboType.Equals("combo", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (pValues != null && pValues.Count > 0)
                            {
                                // When the first attribute entry is flagged IsDCP, its FieldID of
                                // the form "Table.Column" names the source of extra choices.
                                // Distinct non-null, non-empty values from that column are
                                // appended after the report's default values.
                                if ((bool)pValues[0]["IsDCP"])
                                {
                                    String[] fieldIDParts = pValues[0]["FieldID"].ToString().Split('.');
                                    // Both parts are bracket-quoted before being placed into the
                                    // query text.
                                    String table = QuoteSqlIdentifier(fieldIDParts[0]);
                                    String column = QuoteSqlIdentifier(fieldIDParts[1]);
                                    using (SqlConnection conn = new SqlConnection(SqlHelper.ConnectionString))
                                    {
                                        string sql = "SELECT DISTINCT " + column + " FROM " + table + " WHERE "
                                            + column + " IS NOT NULL AND " + column + " <> ''";
                                        conn.Open();
                                        using (SqlCommand cmd = new SqlCommand(sql, conn))
                                        {
                                            using (SqlDataReader dr = cmd.ExecuteReader())
                                            {
                                                while (dr.Read())
                                                    dbValues.Add(dr[0].ToString());
                                            }
                                        }
                                    }
                                }
                            }

                            // Combo rows carry the choice list and keep the property's default
                            // empty initial value.
                            missingParamFields.Add(new CrystalParameter()
                            {
                                cDataIndex = paramFields[i].GetKey(),
                                cDisplayName = boxName,
                                cDataType = comboType,
                                comboValues = dbValues,
                                cMinimumValue = paramFields[i].GetMinimumValue(),
                                cMaximumValue = paramFields[i].GetMaximumValue()
                            }
                            );
                        }
                        else
                        {
                            #region Populate Well Known Values in Report Parameters

                            // Well-known keys are prefilled from the signed-in user, the active
                            // facility or the application version. Any other key ending in "UID"
                            // gets a single space, and the rest stay null.
                            string initialValue = null;
                            if (paramFields[i].GetKey().Equals("nUserUID", StringComparison.CurrentCultureIgnoreCase))
                                initialValue = NorbetraUser.CurrentUser.nUserUID.ToString();
                            else if (paramFields[i].GetKey().Equals("nFacilityUID", StringComparison.CurrentCultureIgnoreCase))
                                initialValue = NorbetraUser.CurrentUser.ActiveFacility.ToString();
                            else if (paramFields[i].GetKey().Equals("nVersionUID", StringComparison.CurrentCultureIgnoreCase))
                                initialValue = Helper.AppVersionUID.ToString();
                            else if (paramFields[i].GetKey().EndsWith("UID", StringComparison.CurrentCultureIgnoreCase))
                            {
                                initialValue = " ";
                            }

                            #endregion

                            missingParamFields.Add(new CrystalParameter()
                            {
                                cDataIndex = paramFields[i].GetKey(),
                                cDisplayName = boxName,
                                cDataType = comboType,
                                cInitialValue = initialValue,
                                cMinimumValue = paramFields[i].GetMinimumValue(),
                                cMaximumValue = paramFields[i].GetMaximumValue()
                            });
                        }
                    }
                }
                return Json(new
                {
                    rows = missingParamFields
                });
            }
            #endregion
        }

        #region Helper Methods

        // Wraps a name in square brackets for use as a SQL Server identifier. Surrounding
        // whitespace and outer brackets are removed and inner closing brackets are doubled, so "
        // [Part] " becomes "[Part]" and "a]b" becomes "[a]]b]". Null is returned unchanged.
        private static string QuoteSqlIdentifier(string name)
        {
            if (name == null) return name;
            return "[" + name.Trim().Trim('[', ']').Replace("]", "]]") + "]";
        }

        // Runs the grid SQL registered for context and loads the rows into a DataSet. Placeholders
        // are substituted first, then each filter is applied in order. An existing XSD beside the
        // report, if any, then shapes the table before the rows are loaded.
        private DataSet GenerateDataSet(string context, string[] strReplace, DataFilter[] jsonFilter = null, string reportName = null)
        {
            MTLogger.Log("GenerateDataSet");
            // Without a report name, the context doubles as one.
            if (reportName == null) reportName = context;
            if (strReplace == null) strReplace = new string[] { };

            string sql = GridHelper.GetRawGridSQLByContext(context);
            if (sql == null) throw MTLogger.LogAndThrow(L.__("ERROR_ATTEMPTING_GENERATE_REPORT_MSG"));

            string retVal = sql;

            // The facility placeholder is replaced with the active facility in single quotes. With
            // no current user it stays in the SQL text.
            if (NorbetraUser.CurrentUser != null)
                retVal = retVal.Replace("glngFacilityUID", string.Format("'{0}'", NorbetraUser.CurrentUser.ActiveFacility));

            // Placeholders strReplace1 through at least strReplace4 are always processed. With two
            // values, strReplace1 and strReplace2 take them, and strReplace3 and strReplace4 are
            // removed.
            for (int i = 1; i <= Math.Max(strReplace.Length, 4); i++)   // Min of strReplace4 needed
                if (strReplace.Length < i)
                    retVal = retVal.Replace(string.Format("strReplace{0}", i), string.Empty);
                else
                    retVal = retVal.Replace(string.Format("strReplace{0}", i), strReplace[i - 1]);


            if (jsonFilter != null)
            {
                foreach (var Exp in jsonFilter)
                    retVal = DataFilter.FilterSQL(retVal, Exp);
            }

            DataSet ds = new DataSet();
            string name, path;
            // Only the directory from GenerateXSDName is used; the file name is recomputed below
            // from the context.
            GenerateXSDName(reportName, out name, out path);

            // A hyphen after the first character of the context carries its last hyphenated suffix
            // into the schema name. Report "Sales.rpt" with context "Grid-band1" gives
            // "Sales-band1.xsd"; without a hyphen the name is "Sales.xsd".
            if (context.IndexOf('-') > 0)
                name = Regex.Replace(reportName, ".rpt", context.Substring(context.LastIndexOf("-")) + ".xsd", RegexOptions.IgnoreCase);
            else
                name = Regex.Replace(reportName, ".rpt", ".xsd", RegexOptions.IgnoreCase);

            string fullname = Path.Combine(path, name);

            // A schema written by GenerateXSDSchema on an earlier run predefines the table's
            // columns and types. On the first run the columns come from the reader.
            if (System.IO.File.Exists(fullname))
                ds.ReadXmlSchema(fullname);

            // Connects with the "MetTrack_Dev" connection string from the web configuration, not
            // with SqlHelper.ConnectionString as GetMissingParameters does.
            SqlConnectionStringBuilder cs = new SqlConnectionStringBuilder(WebConfigurationManager.ConnectionStrings["MetTrack_Dev"].ConnectionString);

            MTLogger.Log("GenerateDataSet sql: " + retVal);

            SqlConnection conn = new SqlConnection(cs.ToString());
            conn.Open();
            SqlCommand cmd = new SqlCommand(retVal, conn);
            SqlDataReader reader = cmd.ExecuteReader();

            // The loaded table is named after the schema file without ".xsd", for example
            // "Sales-band1". A schema later written from this DataSet records that same table
            // name.
            ds.Load(reader, LoadOption.OverwriteChanges, new string[] { Regex.Replace(name, ".xsd", string.Empty, RegexOptions.IgnoreCase) });
            conn.Close();
            conn.Dispose();

            return ds;
        }

        // Writes the DataSet's schema next to the report only if no file of that name exists yet,
        // so the first run's columns fix the schema for later runs. The DataSet is renamed after
        // the file before writing.
        private void GenerateXSDSchema(string reportName, DataSet rs, string newName = null)
        {
            string name, path;
            GenerateXSDName(reportName, out name, out path, newName);

            string fullname = Path.Combine(path, name);

            if (!System.IO.File.Exists(fullname))
            {

                StreamWriter sw = new StreamWriter(fullname, false);

                rs.DataSetName = Regex.Replace(name, ".xsd", string.Empty, RegexOptions.IgnoreCase);
                rs.WriteXmlSchema(sw);

                sw.Close();
            }
        }

        // Splits the report's resolved path into a directory and a schema file name. The directory
        // keeps its trailing separator. The name is newName or the report file name: it gets
        // ".xsd" appended when it has no dot after its first character, otherwise ".rpt" is
        // replaced. For a path ending in "Sales.rpt", newName "Sales-band0" gives
        // "Sales-band0.xsd" and no newName gives "Sales.xsd".
        private string GenerateXSDName(string reportName, out string fileName, out string directory, string newName = null)
        {
            string location = CrystalHelper.GetReportLocation(reportName);

            int fileIndex = location.LastIndexOf(Path.DirectorySeparatorChar) + 1;
            directory = location.Substring(0, fileIndex);
            fileName = newName ?? location.Substring(fileIndex);
            if (!(fileName.IndexOf('.') > 0))
                fileName = fileName + ".xsd";
            else
                fileName = Regex.Replace(fileName, ".rpt", ".xsd", RegexOptions.IgnoreCase);

            return fileName;
        }

        #endregion

        #region classes

        // JSON row shape returned for each missing parameter. cDataType holds "datefield", "combo"
        // or "textfield".
        public class CrystalParameter
        {
            public string cDisplayName { get; set; }
            public string cDataIndex { get; set; }
            public string cDataType { get; set; }
            /// <summary>
            /// Stays empty for combo rows; text rows overwrite it, possibly with null.
            /// </summary>
            public string cInitialValue { get; set; } = string.Empty;
            public string cMinimumValue { get; set; }
            public string cMaximumValue { get; set; }
            public List<string> comboValues { get; set; }
        }
        #endregion
    }
}
