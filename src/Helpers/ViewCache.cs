/*
 * Caches screen configuration per HTTP request in HttpContext.Current.Items and resolves one
 * field's settings from it. GetScreenConfig queries the database once per model name per request.
 * GetFieldConfig picks the row by field name or falls back to defaults, fills missing flags,
 * render type and label, and localizes the label. These changes are written onto the cached row
 * itself, so later lookups in the same request see them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using bravator.Models;

namespace bravator.Helpers
{
	public class ViewCache
	{
		/// <summary>
		/// Gives null if nothing was stored under "ViewData" for the current request.
		/// </summary>
		public static ViewDataDictionary ViewData { get { return (ViewDataDictionary)HttpContext.Current.Items["ViewData"]; } }
		public static Object Model { get { return HttpContext.Current.Items["Model"]; } }


		/**
		 * Retrieves and caches screen configuration
		 */
		public static List<spl_GetScreenConfigResult> GetScreenConfig(string Model)
		{
			// Items lives only for the current request, so each new request loads the config from
			// the database again.
			IDictionary Cache = HttpContext.Current.Items;
			string Key = Model + "_Config";
			
			if (!Cache.Contains(Key))
				using (CymeToDataContext dc = new CymeToDataContext())
					Cache[Key] = dc.spl_GetScreenConfig(Model, null, null, "", ApplicationMode.Current.ToString()).ToList();
			
			return (List<spl_GetScreenConfigResult>)Cache[Key];
		}


		/// <summary>
		/// Falls back to the caller's defaults, or to defaults built from the field name, when no
		/// row matches.
		/// </summary>
		public static spl_GetScreenConfigResult GetFieldConfig(string Model, string Field, spl_GetScreenConfigResult defaults = null)
		{
			spl_GetScreenConfigResult Config = GetScreenConfig(Model).Where(record => record.fieldName == Field).FirstOrDefault();

			if (Config == null)
			{
				Config = defaults ?? new spl_GetScreenConfigResult
				{
					fieldLabel = Field.ToDefaultLabel(),
					fieldName = Field,
					isVisible = true,
					isEnabled = true,
					renderType = getDefaultRenderType(Field),
				};
			}

			Config.isVisible = Config.isVisible ?? true;
			Config.isEnabled = Config.isEnabled ?? true;

			if (string.IsNullOrEmpty(Config.renderType)) Config.renderType = getDefaultRenderType(Field);
			if (string.IsNullOrEmpty(Config.fieldLabel)) Config.fieldLabel = Config.fieldName.ToDefaultLabel();

			Config.fieldLabel = L.__(Config.fieldLabel);

			return Config;
		}


		/// <summary>
		/// Guesses what kind of Ext component should be used to display a given DB field
		/// </summary>
		private static string getDefaultRenderType(string fieldName)
		{
			// Picks the type from the first character, case-sensitive: "mnuFile" gives Menu,
			// "mNotes" gives Memo, "tStart" gives DatePicker, and "Lx" gives Textbox. An empty
			// name throws.
			switch (fieldName.ElementAt(0))
			{
				case 'l': return "Checkbox";
				case 'm': return fieldName.StartsWith("mnu") ? "Menu" : "Memo";
				case 'n': return "Number";
				case 't': return "DatePicker";
				default: return "Textbox";
			}
		}
	}
}
