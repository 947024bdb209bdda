/*
 * Builds Ext layout config objects as JavaScript literal text by replacing @-placeholders in
 * string templates. Tab, Column and ColumnLayout return strings that can be passed as items of
 * TabPanel or ColumnLayout, so layouts nest. All four helpers trim their item strings and join
 * them with commas. An empty or null list becomes a '// No ...' script comment, which leaves the
 * items array empty.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Text;

namespace bravator.Helpers
{
    public static class LayoutHelpers
    {
        // http://dev.sencha.com/deploy/ext-4.0.1/examples/layout-browser/layout-browser.js
        public static string TabPanel(this HtmlHelper helper, int? height, params string[] tabs)
        {
            string template = @"
{
	xtype: 'tabpanel',
	activeItem: 0,
	border: false,
	height: @height,
	frame: true,
 
	// this line is necessary for anchoring to work at
	// lower level containers and for full height of tabs
	anchor: '100% 100%',
 
	// only fields from an active tab are submitted
	// if the following line is not persent
	deferredRender: false,
 
	// tabs
	defaults:{
		layout: 'form',
		labelWidth: 80,
		defaultType: 'textfield',
		bodyStyle: 'padding:5px',
 
		// as we use deferredRender:false we mustn't
		// render tabs into display:none containers
		hideMode: 'offsets'
	},
	items: [
		@tabs
	]
}
";
            // A null height falls back to 300, so TabPanel(null, a, b) yields height: 300.
            template = template.Replace("@height", (height ?? 300).ToString());

            if (tabs == null || tabs.Length == 0)
                return template.Replace("@tabs", "// No tabs");

            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < tabs.Length; i++)
            {
                // The comma is written only before the second and later items, so the array never
                // ends with a trailing comma.
                if (builder.Length > 0) builder.Append(",\r\n");
                builder.Append(tabs[i].Trim());
                builder.Append(Environment.NewLine);
            }

            return template.Replace("@tabs", builder.ToString());
        }

        public static string Tab(this HtmlHelper helper, string title, params string[] controls)
        {
            // The title sits inside single quotes, and items are anchored 20 pixels in from the
            // right edge.
            string template = "{\n\ttitle: '@title',\n\tautoScroll: true,\n\tdefaults: { anchor: '-20' },\n\titems:[\n@controls\n\t]\n}";

            template = template.Replace("@title", title);

            if (controls == null || controls.Length == 0)
                return template.Replace("@controls", "// No controls");

            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < controls.Length; i++)
            {
                if (builder.Length > 0) builder.Append(",\r\n");
                builder.Append(controls[i].Trim());
                builder.Append(Environment.NewLine);
            }

            return template.Replace("@controls", builder.ToString());
        }



        public static string ColumnLayout(this HtmlHelper helper, params string[] columns)
        {
            string template = @"
{
	layout: 'column',
	defaults: {
		layout: 'form',
		columnWidth: @width,
		border: false,
		xtype: 'panel',
		bodyStyle: 'padding: 0 18px 0 0'
	},
	items: [
@columns
	]
}";
            // Each column gets an equal fraction of the width, so 4 columns give 0.25 and 3 give
            // 0.3333333. An empty list keeps the full width of 1.0.
            float width = (columns == null || columns.Length == 0) ? 1.0f : 1.0f / (float)columns.Length;

            if (columns == null || columns.Length == 0)
                return template.Replace("@columns", "// No controls").Replace("@width", "1.0");

            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < columns.Length; i++)
            {
                if (builder.Length > 0) builder.Append(",\r\n");
                builder.Append(columns[i].Trim());
                builder.Append(Environment.NewLine);
            }

            // The width is formatted with the invariant culture so the decimal separator is
            // always a point, as the config expects.
            return template.Replace("@columns", builder.ToString()).Replace("@width", width.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Anchors every control to the full column width, so the result fits as one entry passed
        /// to ColumnLayout.
        /// </summary>
        public static string Column(this HtmlHelper helper, params string[] controls)
        {
            string template = @"
{
	defaults: { anchor: '100%' },
	items: [
		@controls
	]
}";

            if (controls == null || controls.Length == 0)
                return template.Replace("@controls", "// No controls");

            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < controls.Length; i++)
            {
                if (builder.Length > 0) builder.Append(",\r\n");
                builder.Append(controls[i].Trim());
                builder.Append(Environment.NewLine);
            }

            return template.Replace("@controls", builder.ToString());
        }
    }
}
