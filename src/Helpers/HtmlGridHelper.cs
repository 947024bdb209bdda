/*
 * Builds ExtJS grid panels for MVC views from named grid contexts. The RenderGridPlugin overloads
 * put link and context values into ViewData and then render the shared nested-grid partial, which
 * reads those keys. The extension RenderGrid overloads turn view arguments into string tokens and
 * defer to the static RenderGrid. That method loads the context's column definitions and query,
 * embeds the first page of JSON results in a store that later pages through Grid/LoadData, applies
 * caller config, and assigns a renderer to each column. RenderGridEd wraps it and makes every
 * column editable with one shared editor.
 */
using GuidHelper;
using bravator.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.Mvc.Html;
namespace bravator.Helpers
{
    public static class HtmlGridHelper {
        /// <summary>
        /// Writes single-key link settings into ViewData before the partial renders, because the
        /// partial reads these keys rather than taking a model.
        /// </summary>
        public static void RenderGridPlugin(this HtmlHelper helper, string Context, string PluginID, string Listener, string ParentLinkID, string ChildLinkID, string DataFilter = "")
        {
            helper.ViewData["NestedGridContext"] = Context;
            helper.ViewData["PluginName"] = PluginID;
            helper.ViewData["NestedGridListener"] = Listener;
            helper.ViewData["ParentLinkID"] = ParentLinkID;
            helper.ViewData["ChildLinkID"] = ChildLinkID;
            helper.ViewData["DataFilter"] = DataFilter;
            helper.RenderPartial("~/Views/Grid/NestedGridPlugin.ascx");
        }

        /// <summary>
        /// Two-key variant of the overload above; it also sets ParentLinkID2 and ChildLinkID2 for
        /// the partial.
        /// </summary>
        public static void RenderGridPlugin(this HtmlHelper helper, string Context, string PluginID, string Listener, string ParentLinkID, string ParentLinkID2, string ChildLinkID, string ChildLinkID2, string DataFilter = "")
        {
            helper.ViewData["NestedGridContext"] = Context;
            helper.ViewData["PluginName"] = PluginID;
            helper.ViewData["NestedGridListener"] = Listener;
            helper.ViewData["ParentLinkID"] = ParentLinkID;
            helper.ViewData["ParentLinkID2"] = ParentLinkID2;
            helper.ViewData["ChildLinkID"] = ChildLinkID;
            helper.ViewData["ChildLinkID2"] = ChildLinkID2;
            helper.ViewData["DataFilter"] = DataFilter;
            helper.RenderPartial("~/Views/Grid/NestedGridPlugin.ascx");
        }

        public static string RenderGrid(this HtmlHelper helper, string context, object config = null, params object[] parameters)
        {
            // A null params array becomes empty, so no tokens are passed on.
            if (parameters == null)
            {
                var no_params = new String[0];
                parameters = no_params;
            }
            var strParameters = new String[parameters.Length];
            // Each argument is turned into its string form to serve as a replacement token, in the
            // same order as given.
            for (int i = 0; i < strParameters.Length; i++) strParameters[i] = parameters[i].ToString();

            if (context.Equals("AuditHistory-Band0")) MTLogger.Log("RenderGrid - AuditHistory-Band0, parameters:\r\n" + String.Join("|", strParameters));

            // Passes a null filter and the token array; the string[] argument makes this bind to
            // the string-based overload below in its normal form.
            return helper.RenderGrid(context, null, config, strParameters);
        }

        
        public static string RenderGrid(this HtmlHelper helper, string context, string filter = "", object config = null, string[] strReplace = null, bool rotateResults = false)
        {
            // Returns an empty string when GuidHandler.IsNewRecord is true for the current user's
            // UID, and also when the core method returns null.
            if (GuidHandler.IsNewRecord(NorbetraUser.CurrentUser.nUserUID)) return string.Empty;
            else return RenderGrid(context, filter, config, strReplace, rotateResults)?.ToString() ?? string.Empty;
        }
        public static ExtGridPanel RenderGrid(string context, string filter = "", object config = null, string[] strReplace = null, bool rotateResults = false, Guid? nCustomerUID = null, string sortField = null) {
            MTLogger.Log("RenderGrid");
            MTLogger.Log("  context: " + context);
            MTLogger.Log("  filter: " + filter);

            // Same user check as the extension overload, so direct callers get null before any
            // query runs.
            if (GuidHandler.IsNewRecord(NorbetraUser.CurrentUser.nUserUID)) return null;

            string commandText = string.Empty;

            try {
                // Defaults to three empty tokens so the query builder always gets an array.
                if (strReplace == null) strReplace = new string[] { string.Empty, string.Empty, string.Empty };
                using (CymeToDataContext db = new CymeToDataContext())
                {

                    // Config properties are read by name; sorting stays on and data translation
                    // stays on unless config says otherwise.
                    bool disableSorting = ConfigHelper.GetPropertyValueByName<bool>(config, "DisableSorting", false);
                    bool translateData = ConfigHelper.GetPropertyValueByName<bool>(config, "TranslateData", true);

                    //load from context
                    var columns = GridHelper.GetColumns(context, ref sortField, nCustomerUID).Where(w => w.Header != null).ToList();
                    if (context.Equals("AuditHistory-Band0")) MTLogger.Log("RenderGrid - AuditHistory-Band0, columns:\r\n" + String.Join("|", columns));
                    foreach (var col in columns)
                    {
                        if (disableSorting) col.Sortable = false;
                        // Keeps the text from the first dot onward, so "t.sName" becomes ".sName".
                        if (col.DataIndex.Contains(".")) col.DataIndex = col.DataIndex.Substring(col.DataIndex.IndexOf('.'));
                    }

                    commandText = GridHelper.GetContextQuery(context, filter, nCustomerUID, strReplace);
                    if (context.Equals("AuditHistory-Band0")) MTLogger.Log("RenderGrid - AuditHistory-Band0, context query:\r\n" + commandText);

                    var columnList = new List<string>();
                    foreach (var col in columns) columnList.Add(col.DataIndex);

                    // Hyphens are stripped from a new GUID to form a unique element ID; the store
                    // ID adds "_store", and the paging toolbar looks the store up by that ID.
                    String gridGuid = "grid_" + Guid.NewGuid().ToString().Replace("-", String.Empty);
                    String gridData = gridGuid + "_store";
                    int pageSize = ConfigHelper.GetPropertyValueByName<int>(config, "PageSize", 25);
                    // Only the first page (offset 0, pageSize rows) is embedded in the store;
                    // rotated grids use a separate result shape that is read through the "key" and
                    // "value" fields.
                    var gridResults = !rotateResults ? GridHelper.GetJSONResults(commandText, 0, pageSize, null, context, nCustomerUID, sortField, translateData) : GridHelper.GetRotatedJSON(commandText, 0, pageSize, null, context, nCustomerUID, translateData);

                    // The store sends these values back to LoadData on later page or sort
                    // requests. Tokens are joined with "," except for AuditHistory-Band0, which
                    // uses "|". Rotated grids send no base parameters.
                    Dictionary<string, object> gridBaseParams = !rotateResults ? new Dictionary<string, object>
                        {
                            { "Context", context }, 
                            { "Filter", filter },
                            { "sort", sortField },
                            { "Tokens", strReplace == null? String.Empty: context!="AuditHistory-Band0"? String.Join(",", strReplace) : String.Join("|", strReplace) } 
                        } : null;


                    var httpContext = new HttpContextWrapper(HttpContext.Current);
                    String loadDataUrl = System.Web.Mvc.UrlHelper.GenerateContentUrl("~/Grid/LoadData", httpContext);

                    List<Object> gridColumns = new List<Object>();
                    foreach (var col in columns) {
                        var dataIndex = col.DataIndex;
                        // A field is typed float when its style is IntegerNumber or FloatNumber,
                        // or when its name starts with "n" and ends with neither "_unit" nor
                        // "UID". With a default style, "nAmount" is float and "nCustomerUID" is
                        // string. "TUR" is always string.
                        if (dataIndex.Equals("TUR")) gridColumns.Add(new { name = dataIndex, type = "string" });
                        else gridColumns.Add(new { name = dataIndex, type = !(col.RenderStyle != ExtGridColumn.ColumnType.IntegerNumber && col.RenderStyle != ExtGridColumn.ColumnType.FloatNumber && (!dataIndex.StartsWith("n") || dataIndex.EndsWith("_unit") || dataIndex.EndsWith("UID"))) ? "float" : "string" });
                    }

                    ExtGridPanel gridPanel = new ExtGridPanel
                    {
                        ID = gridGuid,
                        Store = new ExtJsonStore
                        {
                            ID = gridData,
                            Fields = !rotateResults ? gridColumns : new List<Object> { "key", "value" },
                            Data = gridResults,
                            RootProperty = "records",
                            TotalProperty = "totalCount",
                            Url = loadDataUrl,
                            BaseParameters = gridBaseParams
                        }
                    };
                    // Above 25 rows per page the toolbar is created disabled. Doubled braces keep
                    // the literal JSON braces out of String.Format's placeholders.
                    if (pageSize > 25) gridPanel.BottomToolbar = String.Format("{{ xtype: 'paging', disabled: true, store: Ext.StoreMgr.lookup('{0}'), pageSize: {1},displayInfo: true, displayMsg: '{2}', emptyMsg: '{3}' }}", gridData, pageSize, L.__("SHOWING_OF"), L.__("NO_RECORDS_TO_DISPLAY"));
                    else gridPanel.BottomToolbar = String.Format("{{ xtype: 'paging', store: Ext.StoreMgr.lookup('{0}'), pageSize: {1},displayInfo: true, displayMsg: '{2}', emptyMsg: '{3}' }}", gridData, pageSize, L.__("SHOWING_OF"), L.__("NO_RECORDS_TO_DISPLAY"));

                    //apply user settings
                    ConfigHelper.ApplyConfig(gridPanel, config);

                    // Runs after ApplyConfig so that Plugins, RemoteSort and any columns supplied
                    // by config are already set on the panel.
                    if (gridPanel.Plugins != null) gridPanel.IsShaped = true;
                    gridPanel.Store.RemoteSort = gridPanel.RemoteSort;
                    // Column definitions are used only if config supplied no columns.
                    if (!gridPanel.ColumnModel.Columns.Any()) gridPanel.ColumnModel = new ExtColumnModel(columns);
                    var plugins = ConfigHelper.GetPropertyValueByName(config, "Plugins");
                    if (plugins != null) {
                        // The raw Plugins value is inserted as a JSON literal at column position
                        // 0, ahead of the data columns.
                        JsonLiteral pluginsJson = new JsonLiteral(plugins.ToString());
                        gridPanel.ColumnModel.AddColumn(pluginsJson, 0);
                    }

                    // Rotated grids replace the whole column model, including any inserted plugin
                    // column, with a key/value pair. AutoExpandColumn must match the "grdValue"
                    // ID.
                    if (rotateResults) {
                        var rotatedColumns = new List<ExtGridColumn> { 
                            new ExtGridColumn { DataIndex = "key", Header = L.__("KEY") },
                            new ExtGridColumn { ID = "grdValue", DataIndex = "value", Header = L.__("VALUE") }
                        };

                        gridPanel.AutoExpandColumn = "grdValue";
                        gridPanel.ColumnModel = new ExtColumnModel(rotatedColumns);
                    }

                    //apply column renderers
                    var extColumns = gridPanel.ColumnModel.Columns.Where(c => c is ExtGridColumn).Cast<ExtGridColumn>().ToList();
                    if (context.Equals("AuditHistory-Band0")) MTLogger.Log("RenderGrid - AuditHistory-Band0, column list:\r\n" + String.Join("|", extColumns));
                    foreach (var col in extColumns) {
                        var defCol = columns.FirstOrDefault(w => w.DataIndex == col.DataIndex);
                        // The style comes from the matching definition. If there is none, or it is
                        // 0, it is inferred from the name: "UID" suffix gives 1, "n" prefix gives
                        // 2, a "t" prefix without "_unit", "_value" or "_scale" gives 8, and a
                        // NewValue or OldValue prefix gives 12. For example, "tName" gives 8 and
                        // "tWeight_unit" stays 0.
                        int renderStyle = defCol?.RenderStyle ?? 0;

                        if (renderStyle == 0) {
                            if (col.DataIndex.EndsWith("UID")) renderStyle = 1;
                            else if (col.DataIndex.StartsWith("n")) renderStyle = 2;
                            else if (col.DataIndex.StartsWith("t") && !col.DataIndex.EndsWith("_unit") && !col.DataIndex.EndsWith("_value") && !col.DataIndex.EndsWith("_scale")) renderStyle = 8;
                            else if (col.DataIndex.StartsWith("NewValue") || col.DataIndex.StartsWith("OldValue")) renderStyle = 12;
                        }

                        string renderer = String.Empty;
                        string xType = String.Empty;
                        // ParseStyle fills renderer and xtype for the style. Blank results leave
                        // the column's existing values in place.
                        GridMethods.ParseStyle(renderStyle, ref renderer, ref xType);

                        if (!String.IsNullOrWhiteSpace(renderer)) col.Renderer = renderer;
                        if (!String.IsNullOrWhiteSpace(xType)) col.XType = xType;
                        col.Header = L.__(col.Header);
                    }

                    if (context.Equals("AuditHistory-Band0")) MTLogger.Log(string.Format("RenderGrid - AuditHistory-Band0:\r\n{0}", gridPanel));
                    return gridPanel;
                }
            }
            catch (Exception ex) {
                // Adds the context and query text to the log only when they are set; commandText
                // is still empty if the failure happened before the query was built.
                Dictionary<string, string> logContents = new Dictionary<string, string>();
                if (!String.IsNullOrWhiteSpace(context)) logContents.Add("Context", context);
                if (!String.IsNullOrWhiteSpace(commandText)) logContents.Add("CommandText", commandText);
                
                MTLogger.ParseException(logContents, ex);
                MTLogger.Log(logContents, HttpContext.Current);
            }
            // Reached only after an exception, so callers must handle a null panel.
            return null;
        }

        /// <summary>
        /// Runs the normal grid build and then, when an editor is given, marks every column
        /// editable with that same editor object.
        /// </summary>
        public static ExtGridPanel RenderGridEd(string context, string filter = "", object config = null, string[] strReplace = null, bool rotateResults = false, Guid? nCustomerUID = null, string sortField = null, object editor = null) {
            var grid = RenderGrid(context, filter, config, strReplace, rotateResults, nCustomerUID, sortField);
            if (editor != null) {
                if (grid != null) {
                    var columns = grid.ColumnModel.Columns as List<ExtGridColumn>;
                    foreach (var col in columns) {
                        col.Editable = true;
                        col.Editor = editor;
                    }
                    // Rebuilds the column model from the edited column list so the panel uses a
                    // fresh model.
                    grid.ColumnModel = new ExtColumnModel(columns);
                }
                return grid;
            }
            else return grid;
        }
    }
}
