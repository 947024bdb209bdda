using System;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using bravator.Models;

namespace bravator.Helpers
{
	public static class CymeToHtmlExtensions
	{
		static string[] system_columns = {
			"lActive",
			"lDeleted",
			"lApproved",
			"lAdded",
			"nAddFacilityUID",
			"nAddUserUID",
			"tAddTime",
			"nUpdateFacilityUID",
			"nUpdateUserUID",
			"tUpdateTime",
			"tMobileTime",
			"tSystemUpdateTime"
		};

		/// <summary>
		/// Builds an Ext grid column array as script text; ID GUIDs, long memo varchars, system
		/// audit columns and int flag columns are left out.
		/// </summary>
		public static string GetGridColumns(this HtmlHelper htmlHelper, string tableName)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				StringBuilder json = new StringBuilder();

				var rows = db.GetTableColumnInfo(tableName).ToList();

				int column = 0;

				foreach (var r in rows)
				{
					if (r.type == "uniqueidentifier" && r.key.EndsWith("UID")) continue;
					if (r.key.StartsWith("m") && r.type == "varchar" && r.length > 255) continue;
					if (system_columns.Contains(r.key)) continue;
					if (r.type == "int" && r.key.StartsWith("l")) continue;

					if (json.Length > 0) json.Append(",\r\n");

					json.Append("{ ");
					// Key and label go inside single quotes unescaped, so a quote in a label
					// breaks the script.
					json.Append(string.Format("dataIndex: '{0}', header: '{1}', width: 100", r.key, r.label));
					// Columns after the tenth shown one start hidden.
					if (++column > 10)
					{
						json.Append(", hidden: true");
					}
					if (r.type.StartsWith("date")) // datetime
					{
						json.Append(", renderer: Ext.util.Format.date");
					}
					json.Append(" }");
				}


				return string.Format("[{0}]", json);
			}
		}

		public static string GetTableIdField(this HtmlHelper htmlHelper, string table)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				var rows = db.GetTableIdField(table);
				// Throws when the table has no ID field row.
				return "'" + rows.First().name + "'";
			}
		}

		public static string GetTableColumnList(this HtmlHelper htmlHelper, string tableName)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				var headers = db.GetGridHeaders(tableName).ToList();

				return string.Join(",", headers.Select(x => string.Format("'{0}'", x)));
			}
		}
	}
}
