/*
 * Serves the report screens: it renders the two browser views, turns a named Crystal report into
 * PDF or spreadsheet bytes, prepares a preview, and lists .rpt files as JSON for combo boxes and
 * tree controls. Actions that return byte[] become file downloads through the nested invoker.
 * PreviewReport merges request parameters with values kept in Session under "reportParameters" +
 * id. It redirects to /Crystal/RenderReport when the report still has unfilled parameters. The
 * tree builders concatenate JSON text from FileListToJson and splice extra nodes in by deleting
 * and re-adding closing brackets, so the order of Remove and Append calls is what keeps the output
 * balanced.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using System.Web.Mvc;
using CrystalDecisions.Shared;
using bravator.Helpers;
using System.Text;
using System.Linq;
using System.Data.Linq;

namespace bravator.Controllers
{
    /// <summary>
    /// Holds one combo entry; GetComboReportList first stores a full path here and later cuts it
    /// down to the bare file name.
    /// </summary>
    public class SimpleComboValue { public String value { get; set; } }

    public class ReportController : Controller
    {
        /// <summary>
        /// ReportToPdf and ReportToExportExcel answer their bytes as the file (MVC would answer a byte[] as its type's name).
        /// </summary>
        protected override IActionInvoker CreateActionInvoker() => new FileActionInvoker();

        /// <summary>
        /// Only return values are intercepted: a byte[] becomes a file response, and anything else,
        /// including an ActionResult or null, goes to the base invoker unchanged.
        /// </summary>
        class FileActionInvoker : System.Web.Mvc.Async.AsyncControllerActionInvoker
        {
            /// <summary>
            /// The content type is chosen by action name, so only ReportToPdf is sent as
            /// application/pdf; any other action returning byte[], ReportToExportExcel included, is
            /// sent as text/csv.
            /// </summary>
            protected override ActionResult CreateActionResult(ControllerContext context, ActionDescriptor action, object value) => value is byte[] bytes ?
                new FileContentResult(bytes, action.ActionName == "ReportToPdf" ? "application/pdf" : "text/csv") : base.CreateActionResult(context, action, value);
        }

        /// <summary>
        /// View Report Browser Form [in metrology reports]
        /// </summary>
        /// <returns></returns>
        public ActionResult ReportBrowser()
        {
            return View("ReportBrowser");
        }

        /// <summary>
        /// View Customer Report Browser Form [in customer reports]
        /// </summary>
        /// <returns></returns>
        public ActionResult CustomerReportBrowser()
        {
            return View("CustomerReportBrowser");
        }

        /// <summary>
        /// Return Report's pdf file as array of bytes
        /// </summary>
        /// <param name="id"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public byte[] ReportToPdf(string id, Dictionary<string, object> parameters = null)
        {
            // The document is looked up by id, also in the system folder, and the parameters are
            // passed through as bound, which is null when the request carries none.
            return CrystalHelper.ReportToBytes(CrystalHelper.GetDocument(id, checkSystemFolder: true), parameters);
        }

        /// <summary>
        /// Return Report's excel file as array of bytes
        /// </summary>
        /// <param name="id"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public byte[] ReportToExportExcel(string id, Dictionary<string, object> parameters = null)
        {
            // Same lookup as ReportToPdf, but the bytes come from the Excel export and reach the
            // client labelled text/csv by the invoker.
            return CrystalHelper.ReportToBytesForExcel(CrystalHelper.GetDocument(id, checkSystemFolder: true), parameters);
        }

        /// <summary>
        /// Preview Report
        /// </summary>
        /// <param name="id"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public ActionResult PreviewReport(String id, Dictionary<String, String> parameters = null)
        {
            // merge the given parameters with those stored in the session
            Dictionary<string, string> reportParameters = (Dictionary<string, string>)Session["reportParameters" + id] ?? new Dictionary<string, string>();
            // With a null request dictionary the stored values stay as they are; otherwise an
            // empty store just copies the request values.
            if (parameters != null)
                if (reportParameters.Count == 0)
                    foreach (KeyValuePair<String, String> param in parameters)
                        reportParameters.Add(param.Key, param.Value);
                else
                {
                    // Both dictionaries end up equal, with request values winning; e.g. stored
                    // {A:1,B:2} and request {B:3} make parameters {B:3,A:1} and the store
                    // {A:1,B:3}.
                    foreach (KeyValuePair<String, String> param in reportParameters)
                        if (!parameters.ContainsKey(param.Key))
                          parameters.Add(param.Key, param.Value);
                    foreach (KeyValuePair<String, String> param in parameters)
                        reportParameters[param.Key] = param.Value;
                }

            // Are there any report parameters which we must prompt the user for?
            ViewBag.NeedsParameters = false;
            // The document is opened before the try block, so the finally block disposes it on
            // both the redirect path and the view path.
            IReportDocument report = CrystalHelper.GetDocument(id, checkSystemFolder: true);
            try
            {
                List<IReportParameter> reportParametersToCheck = report.GetParameters();

                // A null parameter list means nothing to prompt for, so NeedsParameters stays
                // false and the preview view is shown.
                if (reportParametersToCheck != null)
                {
                    List<string> parameterList = new List<string>();
                    // A report parameter counts as missing when the merged request dictionary has
                    // no key equal to its GetKey value; when parameters is null, every report
                    // parameter is listed.
                    foreach (IReportParameter param in reportParametersToCheck)
                        if (parameters == null || !parameters.ContainsKey(param.GetKey()))
                            parameterList.Add(param.GetKey());

                    if (parameterList.Count > 0)
                    {
                        ViewBag.NeedsParameters = true;
                        ViewBag.ParameterList = parameterList;
                    }
                }
                // Storing the merged values lets a later call for the same id supply only the
                // parameters that changed.
                Session["reportParameters" + id] = reportParameters;

                ViewBag.ReportName = id;
                string reportType = string.Empty;
                // Defaults to an empty string when the query string lacks reportType, so the
                // redirect always carries a reportType key.
                if (Request.QueryString["reportType"] != null)
                    reportType = Convert.ToString(Request.QueryString["reportType"]);

                StringBuilder query=new StringBuilder();
                // The redirect goes out whenever at least one parameter is missing, sending id,
                // the stored values as indexed pairs for model binding, and reportType.
                if (ViewBag.NeedsParameters)
                {                    
                    query.Append("?id=" + id);
                    int i = 0;
                    if (parameters != null)
                    {
                        // The pairs come from the merged store, not the request, and are written
                        // only when the request had parameters. Format arguments are evaluated
                        // left to right, so {0} and {2} both get the current i before it
                        // increments; the first pair is parameters[0].Key and parameters[0].Value,
                        // the next uses 1.
                        foreach (var param in reportParameters)
                            query.Append(String.Format("&parameters[{0}].Key={1}&parameters[{2}].Value={3}",i,HttpUtility.UrlEncode(param.Key),i++,HttpUtility.UrlEncode(param.Value)));
                    }                   
                    
                    query.Append("&reportType=" + reportType);
                    // The stored values are dropped after being copied into the URL, so the next
                    // preview of this id starts from an empty store.
                    Session["reportParameters" + id] = null ;
                    return Redirect("/Crystal/RenderReport" + query.ToString());
                }
                else
                {
                    // Every parameter is filled, so the view renders with ViewBag.ReportName set
                    // and the merged values kept in Session.
                    return View("PreviewReport");
                }
            }
            finally
            {
                if (report != null)
                    report.Dispose();
            }
        }

        /// <summary>
        /// Traverse Directory and Return Files List for Treeview
        /// </summary>
        /// <param name="path"></param>
        /// <param name="isRelativePath"></param>
        /// <returns></returns>
        private String FileListToJson(String path, Boolean isRelativePath)
        {
            // Lists only the files directly inside the folder, with no recursion, as an array of
            // leaf nodes whose text is the file name with its extension.
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            // A relative path is resolved against the current request; an absolute path is used as
            // given.
            string[] files = Directory.GetFiles((isRelativePath) ? System.Web.HttpContext.Current.Request.MapPath(path) : path);

            // Collects every file whose name contains ".xsd" into a ';'-separated list, and the
            // leading ';' added next makes each entry bounded by ';' on both sides.
            StringBuilder sbXsdsToSkip = new StringBuilder();
            foreach (string file in files)
                if (file.ToLower().Contains(".xsd"))
                    sbXsdsToSkip.Append(file.Substring(file.LastIndexOf(Path.DirectorySeparatorChar) + 1) + ";");
            string xsdsToSkip = ";" + sbXsdsToSkip.ToString();

            foreach (String file in files)
            {
                string realFile = file.Substring(file.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                // Lowercases the name and removes every ".rpt" in it; names without ".rpt" pass
                // through with only the case changed.
                realFile = realFile.ToLower().Replace(".rpt", String.Empty);
                
                // Skips a file when an xsd entry equals its name, equals its name plus ".xsd", or
                // starts with its name and '-'. With a.rpt, a.xsd and b-x.xsd, "a" matches
                // ";a.xsd;", "a.xsd" matches itself, "b-x.xsd" matches itself, and a b.rpt would
                // match ";b-". Any other file type is listed.
                if (xsdsToSkip.ToLower().Contains(";" + realFile + ";") || xsdsToSkip.ToLower().Contains(";" + realFile + ".xsd;") || xsdsToSkip.ToLower().Contains(";" + realFile + "-"))
                {
                    continue;
                }
                sb.Append("{ \"leaf\": true, \"text\": \"");
                sb.Append(file.Substring(file.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                sb.Append("\"},");
            }
            // Drops the trailing comma only when at least one entry was written, so an empty
            // folder yields "[]".
            if (sb.Length > 1)
                sb = sb.Remove(sb.Length - 1, 1);
            sb.Append("]");
            return sb.ToString();
        }

        /// <summary>
        /// Used by Combo Box
        /// </summary>
        /// <param name="includeSystemReports"></param>
        /// <returns></returns>
        public static List<SimpleComboValue> GetComboReportList(Boolean includeSystemReports, string filterByName="")
        {
            //this array is the ignore list for the reports directory.  if these are in the reports folder you can not edit/preview/remove them.
            string[] specialReports = new string[] { 
            "calendar.rpt", 
            "averages.rpt",
            "turntimeswithbreakdown.rpt",
            "ytyaverages.rpt", 
            "avgsub1.rpt", "avgsub2.rpt", "avgsub3.rpt"};


            // Set up custom Report Directory Path
            String customFolder = CrystalHelper.GetCustomFolder();
            String systemFolder = CrystalHelper.GetSystemFolder();

            // A blank configured folder falls back to the application's ~/Reporting/Reports
            // folder, and likewise ~/Reporting/System for system reports.
            bool useDefaultPath = customFolder.Trim().Length == 0;
            bool useDefaultSystemPath = systemFolder.Trim().Length == 0;

            List<SimpleComboValue> combo = new List<SimpleComboValue>();
            // Only the top folder is searched. An empty filter gives "*.rpt", and a filter such as
            // "turn" gives "*turn*.rpt".
            string[] userFiles = Directory.GetFiles((useDefaultPath) ? System.Web.HttpContext.Current.Request.MapPath("~/Reporting/Reports") : customFolder, filterByName.Trim().Length==0?"*.rpt":"*"+filterByName+"*.rpt");

            for (int i=0;i< userFiles.Length;i++)
            {
                // The exclusion test is a substring match on the whole lowercased path, so
                // "myavgsub1.rpt" is dropped too because it contains "avgsub1.rpt".
                if (specialReports.Any(w => userFiles[i].ToLower().Contains(w.ToLower())))
                    continue;

                combo.Add(new SimpleComboValue() { value = userFiles[i] });
            }

            // System files are appended after the user files, with the same filter and exclusions.
            if (includeSystemReports)
            {
                string[] systemFiles = Directory.GetFiles((useDefaultSystemPath) ? System.Web.HttpContext.Current.Request.MapPath("~/Reporting/System") : systemFolder,filterByName.Trim().Length==0?"*.rpt":"*"+filterByName+"*.rpt");

                for (int i = 0; i < systemFiles.Length; i++)
                {
                    if (specialReports.Any(w => systemFiles[i].ToLower().Contains(w.ToLower())))
                        continue;

                    combo.Add(new SimpleComboValue() { value = systemFiles[i]});
                }
            }

            // Paths are cut to file names only after both folders are read, so a name present in
            // both folders appears twice in the result.
            for (int i=0;i< combo.Count;i++)
            {
                SimpleComboValue s = combo[i];
                s.value = s.value.Substring(s.value.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                combo[i] = s;
            }

            // Sorted by file name with the default string comparer, so user and system reports are
            // interleaved.
            combo = combo.OrderBy(w => w.value).ToList();

            return combo;

        }

        /// <summary>
        /// Get list of user's report subdirectories and files as JSON
        /// </summary>
        /// <param name="includeSystemReports"></param>
        /// <returns></returns>
        public JsonResult GetJsonReportList(Boolean includeSystemReports = false, string filterByName = "")
        {

            // Each item serialises as {value: name}. Json is called without AllowGet, so MVC
            // refuses this action for GET requests.
            return Json(new { data = GetComboReportList(includeSystemReports, filterByName) });
        }


        /// <summary>
        /// Get list of user's report subdirectories and files
        /// </summary>
        /// <param name="includeSystemReports"></param>
        /// <returns></returns>
        public HtmlString GetReportList(Boolean includeSystemReports = false)
        {
            // Set up custom Report Directory Path
            String customFolder = CrystalHelper.GetCustomFolder();
            String systemFolder = CrystalHelper.GetSystemFolder();

            bool useDefaultPath = customFolder.Trim().Length == 0;
            bool useDefaultSystemPath = systemFolder.Trim().Length == 0;

            StringBuilder sb = new StringBuilder();
            // The output is a root array whose first node is the custom folder; its children start
            // as the FileListToJson array for that folder.
            sb.Append("[{");
            sb.Append("\"text\": \"" + L.__("CUSTOM REPORTS") + "\", \"leaf\": false, \"expandable\": true, \"expanded\": true, \"children\": ");

            if (useDefaultPath)
                sb.Append(FileListToJson("~/Reporting/Reports", true));
            else
                sb.Append(FileListToJson(customFolder, false));
            // FileListToJson mapped the relative path on its own, but the Directory calls below
            // need the physical path.
            if (useDefaultPath)
                customFolder = Server.MapPath("~/Reporting/Reports");

            // Enumerate all sub-directories, if any
            if (Directory.GetDirectories(customFolder).Length > 0)
            {
                // Removing the ']' reopens the root node's children array, so each directory node
                // becomes a sibling of the root's file leaves.
                sb.Remove(sb.Length - 1, 1); // remove the closing ]
                DirectoryInfo dif = new DirectoryInfo(customFolder);
                DirectoryInfo[] dirs = dif.GetDirectories();
                
                 foreach (DirectoryInfo dir in dirs)
                    {
                        String dirName = dir.Name;
                        sb.Append(",{");
                        sb.Append("\"text\": \"" + dirName + "\", \"leaf\": false, \"expandable\": true, \"expanded\": true, \"children\": ");
                        // Child paths are built with a backslash separator; each directory node
                        // holds only that directory's direct files.
                        sb.Append(FileListToJson(customFolder + "\\" + dirName, false));
                        sb.Append("}");


                     DirectoryInfo[] subDirs = dir.GetDirectories();
                     int numSubDirs = subDirs.Length;
                     if (numSubDirs > 0){
                        // The last two characters are the ']' ending this directory's children
                        // array and the '}' ending its node; removing them lets second-level nodes
                        // go inside that array. Deeper levels are not listed.
                        sb.Remove(sb.Length - 2, 2); // remove the closing ]}
                        foreach (DirectoryInfo subDir in subDirs)
                        {
                            String subDirName = subDir.Name;
                            sb.Append(",{");
                            sb.Append(String.Format("\"text\": \"{0}\", \"leaf\": false, \"expandable\": true, \"expanded\": true, \"children\": ", subDirName));
                            sb.Append(FileListToJson(customFolder + "\\" + dirName + "\\" + subDirName, false));
                            sb.Append("}");
                        }
                    }
                     // Restores the ']}' removed above, and only when it was removed.
                     if (numSubDirs > 0)
                         sb.Append("]}");
                }
                
            }

            

            // With subdirectories present, "]}" closes the reopened children array and the root
            // node. For a folder holding a.rpt and directory X with b.rpt, the text reads
            // [{...children: [{a.rpt},{X ... children: [{b.rpt}]}]} before the final ']'.
            if(Directory.GetDirectories(customFolder).Any())
                sb.Append("]}");
            else
                sb.Append("}");

            // The system folder becomes a second root node listing its direct files only; no
            // subdirectories are walked.
            if (includeSystemReports)
            {
                sb.Append(",{");
                sb.Append("\"text\": \"" + L.__("SYSTEM_REPORTS") + "\", \"leaf\": false, \"expanded\": true, \"expandable\": true, \"children\": ");
                if (useDefaultSystemPath)
                    sb.Append(FileListToJson("~/Reporting/System", true));
                else
                    sb.Append(FileListToJson(systemFolder, false));
                sb.Append("}");
            }
            sb.Append("]");

            return new HtmlString(sb.ToString());
        }

        /// <summary>
        /// Get list of user's report subdirectories and files for tree control
        /// </summary>
        /// <returns></returns>
        public HtmlString GetCustomerReportList()
        {
            // Set up custom Report Directory Path
            String customFolder = CrystalHelper.GetCustomFolder();
            // Builds the same custom-folder tree as GetReportList, with the same bracket splicing,
            // but never adds a system reports node.
            bool useDefaultPath = customFolder.Trim().Length == 0;

            StringBuilder sb = new StringBuilder();
            sb.Append("[{");
            sb.Append(String.Format("\"text\": \"{0}\", \"leaf\": false, \"expandable\": true, \"expanded\": true, \"children\": ",L.__("CUSTOM REPORTS")));
            if (useDefaultPath)
                sb.Append(FileListToJson("~/Reporting/Reports", true));
            else
                sb.Append(FileListToJson(customFolder, false));
            if (useDefaultPath)
                customFolder = Server.MapPath("~/Reporting/Reports");

            // Enumerate all sub-directories, if any
            if (Directory.GetDirectories(customFolder).Length > 0)
            {
                sb.Remove(sb.Length - 1, 1); // remove the closing ]
                DirectoryInfo dif = new DirectoryInfo(customFolder);
                DirectoryInfo[] dirs = dif.GetDirectories();

                foreach (DirectoryInfo dir in dirs)
                {
                    String dirName = dir.Name;
                    sb.Append(",{");
                    sb.Append(String.Format("\"text\": \"{0}\", \"leaf\": false, \"expandable\": true, \"expanded\": true, \"children\": ", dirName));
                    sb.Append(FileListToJson(customFolder + "\\" + dirName, false));
                    sb.Append("}");


                    DirectoryInfo[] subDirs = dir.GetDirectories();
                    int numSubDirs = subDirs.Length;
                    if (numSubDirs > 0)
                    {
                        // Same "]}" removal and later restore as in GetReportList, so the
                        // subdirectory nodes land inside this directory's children array.
                        sb.Remove(sb.Length - 2, 2); // remove the closing ]}
                        foreach (DirectoryInfo subDir in subDirs)
                        {
                            String subDirName = subDir.Name;
                            sb.Append(",{");
                            sb.Append(String.Format("\"text\": \"{0}\", \"leaf\": false, \"expandable\": true, \"expanded\": true, \"children\": ", subDirName));
                            sb.Append(FileListToJson(customFolder + "\\" + dirName + "\\" + subDirName, false));
                            sb.Append("}");
                        }
                    }
                    if (numSubDirs > 0)
                        sb.Append("]}");
                }

            }
            // Closes the reopened children array and the root node only when the earlier block
            // reopened it; otherwise just the root node.
            if (Directory.GetDirectories(customFolder).Length != 0)
                sb.Append("]}");
            else
                sb.Append("}");

            sb.Append("]");

            return new HtmlString(sb.ToString());
        }

        /// <summary>
        /// Used by treeview
        /// </summary>
        /// <param name="reportName"></param>
        /// <returns></returns>
        public JsonResult GetReportParameters(string reportName)
        {
            // The using block disposes the document on every path, including the early JSON
            // return.
            using(IReportDocument rd=CrystalHelper.GetDocument(reportName, checkSystemFolder: true))
            {
                if (rd != null)
                {
                    List<ReportParameterInfo> fields = new List<ReportParameterInfo>();
                    List<IReportParameter> paramaterFieldDefinitions = rd.GetParameters();
                    if (paramaterFieldDefinitions != null)
                    {
                        foreach (IReportParameter field in paramaterFieldDefinitions)
                            fields.Add(new ReportParameterInfo(field));

                        // The response shape is {totalCount, ParamValue}, with totalCount equal to
                        // the number of parameter entries.
                        var data = new { totalCount = fields.Count, ParamValue = fields };

                        return Json(data);
                    }
                }
            }
            // Reached when the document or its parameter list is null; the null goes to the base
            // invoker, which answers with an empty result.
            return null;

        }
    }
    /// <summary>
    /// Carries one report parameter's key, prompt text, value kind and nullability for the JSON
    /// returned by GetReportParameters.
    /// </summary>
    public class ReportParameterInfo
    {
        public String Name { get; set; }
        public String Label { get; set; }
        public String Type { get; set; }
        public Boolean AllowNull { get; set; }

        public ReportParameterInfo(IReportParameter field)
        {
            Name = field.GetKey();
            Label = field.GetPromptText();
            // The value from the parameter's own GetType method is cast to Crystal's
            // ParameterValueKind, and its name is shortened, e.g. StringParameter becomes "String"
            // and NumberParameter becomes "Number".
            Type = ((ParameterValueKind)field.GetType()).ToString().Replace("Parameter", String.Empty);
            AllowNull = field.GetAllowNull();
        }
    }

}
