/*
 * Reads LINQ to SQL mapping attributes by reflection to answer validation questions about model
 * properties: the maximum length and nullability of a column, the table name of a model, and
 * whether submitted form values fit their char columns. ParseLength and ValidateStringLengths read
 * lengths from a ColumnAttribute's DbType with the same pattern. FixTableName maps a table name
 * onto the spelling used in a fixed set of names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using bravator.Json;
using System.Reflection;
using System.Data.Linq.Mapping;

namespace bravator.Helpers
{
	public static class ValidationHelper
	{
		public static int MaxLength(object obj, string property)
		{
			var attribute = (ColumnAttribute)obj.GetType().GetProperty(property)
				.GetCustomAttributes(typeof(ColumnAttribute), false)
				.FirstOrDefault();

			// A property with no ColumnAttribute is given a limit of 1024.
			if (attribute == null) return 1024;

			return ParseLength(attribute);
		}

		public static int ParseLength(ColumnAttribute attr)
		{
			string db_type = attr.DbType;
			// Any DbType without "char" in it, such as "Int NOT NULL", is given a length of 10;
			// "NVarChar(50) NOT NULL" yields 50.
			if (db_type.IndexOf("char", StringComparison.InvariantCultureIgnoreCase) == -1) return 10;

			var rx = new Regex(
				@"^\s*(?<datatype>\w+)(?:\((?<length>\d+)\))?(?<nullable> (?:NOT )?NULL)?",
				RegexOptions.IgnoreCase | RegexOptions.ECMAScript);

			if (!rx.IsMatch(db_type))
				return 10;

			var m = rx.Match(db_type);
			// A char type without a length in brackets, such as "varchar(max)", has no upper
			// limit.
			int length = m.Groups["length"].Success ? int.Parse(m.Groups["length"].Value) : int.MaxValue;

			return length;
		}

		/// <summary>
		/// Without a ColumnAttribute the property is treated as nullable.
		/// </summary>
		public static bool CanBeNull(object obj, string property)
		{
			var attribute = (ColumnAttribute)obj.GetType().GetProperty(property).GetCustomAttributes(typeof(ColumnAttribute), false).FirstOrDefault();

			if (attribute != null)
				return attribute.CanBeNull;

			return true;
		}

		internal static string GetTableName(object model)
		{
			var attr = (TableAttribute)model.GetType().
				GetCustomAttributes(typeof(TableAttribute), false).
				FirstOrDefault();

			// For example a table mapped as "dbo.Assets" gives "Assets"; a model without
			// TableAttribute gives null.
			return attr?.Name.Replace("dbo.", "");
		}

		public static List<ExtValidationFieldError> ValidateStringLengths(object obj, FormCollection submitted)
		{
			var errs = new List<ExtValidationFieldError>();

			Type objectType = obj.GetType();
			var rx = new Regex(
				@"^\s*(?<datatype>\w+)(?:\((?<length>\d+)\))?(?<nullable> (?:NOT )?NULL)?",
				RegexOptions.ECMAScript);

			// Keys without a matching property, without a ColumnAttribute, or whose DbType data
			// type lacks "char" are skipped; if the pattern fails to match, the data type is empty
			// and the key is skipped too.
			foreach (string name in submitted.AllKeys)
			{
				PropertyInfo info = objectType.GetProperty(name);
				if (info == null)
				{
					continue;
				}

				ColumnAttribute attribute = (ColumnAttribute)info.GetCustomAttributes(typeof(ColumnAttribute), false).FirstOrDefault();
				if (attribute == null)
				{
					continue;
				}

				Match m = rx.Match(attribute.DbType);

				if (!m.Groups["datatype"].Value.ToLower().Contains("char"))
				{
					continue;
				}

				string value = submitted[name];

				if ((value == null) && (!attribute.CanBeNull))
				{
					errs.Add(new ExtValidationFieldError
					{
						id = name,
						msg = L.__("CANNOT_BE_EMPTY_MSG")
					});
				}
				else
				{
					// For example an NVarChar(20) column and a 25-character value add one error
					// that names the limit 20.
					int length = m.Groups["length"].Success ? int.Parse(m.Groups["length"].Value) : int.MaxValue;
					if (value.Length > length)
						errs.Add(new ExtValidationFieldError
						{
							id = name,
							msg = string.Format(L.__("TOO_LONG_MAXIMUM_LENGTH_IS_MSG"), length)
						});
				}
			}

			return errs;
		}

		static readonly System.Collections.Generic.HashSet<string> _supportedTables = new System.Collections.Generic.HashSet<string>
{
	"Accreditations"
			, "Addresses"
			, "Alerts"
			, "Assets"
			, "AssetServices"
			, "BatchChange"
			, "BatchProcess"
			, "CallSheetLog"
			, "CallSheets"
			, "Contacts"
			, "EstimateItems"
			, "Estimates"
			, "ExDef"
			, "Facilities"
			, "Files"
			, "Invoices"
			, "JobNumbers"
			, "Labor"
			, "ManualTemplates"
			, "Parts"
			, "Pricing"
			, "ProblemReports"
			, "Procedures"
			, "QuickNotes"
			, "Receiving"
			, "Returning"
			, "Runnable"
			, "SecurityGroups"
			, "ServiceTypes"
			, "ShipmentItems"
			, "Shipments"
			, "SystemDefaults"
			, "ToolAssignments"
			, "TypeProcedureDefaults"
			, "Types"
			, "Users"
};
		/// <summary>
		/// An exact match returns at once; otherwise a case-insensitive scan returns the set's
		/// spelling, so "assets" gives "Assets".
		/// </summary>
		public static string FixTableName(string table)
		{
			if (_supportedTables.Contains(table)) return table;
			foreach (string supported in _supportedTables)
			{
				if (supported.ToLower() == table.ToLower()) return supported;
			}
			// Fallback: Return table; Caller MUST ensure result is valid!
			return table;
		}
	}
}
