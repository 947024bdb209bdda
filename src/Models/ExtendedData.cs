using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using Newtonsoft.Json.Linq;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// The user-defined fields (ExDef) of a record type and their values in the type's Ex table
    /// (AssetEx, CallSheetEx ...); an instance is a { count, data } answer for a grid store.
    /// </summary>
    public class ExtendedData
    {
        public int count { get; set; }

        public object data { get; set; }

        public ExtendedData(int count, object data)
        {
            this.count = count;
            this.data = data;
        }

        static readonly Dictionary<string, string> Singular = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Assets", "Asset" }, { "CallSheets", "CallSheet" }, { "Facilities", "Facility" }, { "Parts", "Part" },
            { "ProblemReports", "ProblemReport" }, { "Procedures", "Procedure" }, { "ToolAssignments", "ToolAssignment" }, { "Type", "Types" }
        };

        /// <summary>
        /// "Asset", "Assets" and "AssetEx" all give "AssetEx"; "Type", "Types" and "TypesEx" give "TypesEx".
        /// </summary>
        public static string GetExtendedDataTableName(string table)
        {
            if (table.EndsWith("Ex", StringComparison.OrdinalIgnoreCase))
                table = table.Substring(0, table.Length - 2);
            string name;
            return (Singular.TryGetValue(table, out name) ? name : table) + "Ex";
        }

        public static List<ExDef> GetDefinitionsForType(string type, bool includeHidden = true)
        {
            type = GetExtendedDataTableName(type);
            using (var db = new CymeToDataContext())
                return db.ExDef.Where(d => d.cExType == type && d.lDeleted == 0 && d.lActive != 0 && (includeHidden || d.lVisible != 0))
                    .OrderBy(d => d.nOrder).ToList();
        }

        /// <summary>
        /// The Ex row of the record; null when it has none.
        /// </summary>
        public static MetTrackModel GetExtendedData(string type, Guid id)
        {
            using (var db = new CymeToDataContext())
                return GetExtendedData(type, id, db);
        }

        static MetTrackModel GetExtendedData(string type, Guid id, CymeToDataContext db)
        {
            var exType = System.Type.GetType("bravator.Models." + GetExtendedDataTableName(type), true, true);
            return (MetTrackModel)db.GetTable(exType).Where(ParentKey(type) + " == @0 && lDeleted == 0", id).FirstOrDefault();
        }

        static string ParentKey(string type)
        {
            var name = GetExtendedDataTableName(type);
            name = name.Substring(0, name.Length - 2);
            return name == "Types" ? "nTypeUID" : name == "ProblemReport" ? "nProblemReportsUID" : "n" + name + "UID";
        }

        /// <summary>
        /// json: { "field": value, ... } or [ { "Name": field, "Value": value }, ... ]; empty text
        /// clears a field. The Ex row is made when the record has none.
        /// </summary>
        public static void SaveExtendedData(string type, Guid id, string json)
        {
            if (string.IsNullOrEmpty(json)) return;
            var token = JToken.Parse(json);
            var values = token is JArray
                ? token.Select(t => new KeyValuePair<string, JToken>((string)t["Name"], t["Value"]))
                : ((JObject)token).Properties().Select(p => new KeyValuePair<string, JToken>(p.Name, p.Value));

            using (var db = new CymeToDataContext())
            {
                var record = GetExtendedData(type, id, db);
                var isNew = record == null;
                if (isNew)
                {
                    record = (MetTrackModel)Activator.CreateInstance(System.Type.GetType("bravator.Models." + GetExtendedDataTableName(type), true, true));
                    record.SetPropertyByName(ParentKey(type), id);
                    record.lActive = -1;
                }
                foreach (var value in values)
                {
                    var raw = (value.Value as JValue)?.Value;
                    record.SetPropertyByName(value.Key, raw as string == string.Empty ? null : raw);
                }
                if (isNew)
                    record.Insert(db);
                else
                    record.Update(db);
            }
        }

        public static bool IsComboField(string table, string column)
        {
            var type = GetExtendedDataTableName(table);
            using (var db = new CymeToDataContext())
                return db.ExDef.Any(d => d.cExType == type && d.cExName == column && d.nDataType == 3 && d.lDeleted == 0);
        }

        public static List<spl_GetComboDataValuesResult> GetComboItems(string table, string column)
        {
            using (var db = new CymeToDataContext())
                return db.spl_GetComboDataValues(table, column, null).ToList();
        }

        /// <summary>
        /// The field's prefix gives its kind: n numeric, c text, t date or time, m memo, l yes/no.
        /// Data types: 1 Numeric, 2 Text, 3 Combo, 4 Date, 5 Time, 6 Currency, 7 Memo, 8 Boolean.
        /// </summary>
        public static bool IsValidDisplayType(string fieldName, int dataType)
        {
            switch (string.IsNullOrEmpty(fieldName) ? ' ' : fieldName[0])
            {
                case 'n': return dataType == 1 || dataType == 6;
                case 'c': return dataType == 2 || dataType == 3;
                case 't': return dataType == 4 || dataType == 5;
                case 'm': return dataType == 7;
                case 'l': return dataType == 8;
                default: return false;
            }
        }
    }

    public class ExtendedDataDetails
    {
        public static readonly ExtendedDataDetails Instance = new ExtendedDataDetails();

        public List<ExDef> GetDetails(string table)
        {
            return ExtendedData.GetDefinitionsForType(table, true);
        }
    }
}
