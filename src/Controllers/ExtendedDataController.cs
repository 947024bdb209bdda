/*
 * Serves the configuration screens and data requests for extended fields, the extra named values
 * attached to a fixed set of record types. Most actions map a type index to a type name through
 * getTypeNameFromIndex and add the "Ex" suffix before asking ExtendedData for that type's
 * definitions. Definitions are saved, reordered and deleted as ExDef records, and saving one also
 * points matching context elements at its ID.
 */
#region Using Directives

using L = bravator.Helpers.L;
using System.Web.Mvc;
using bravator.Models;
using System.Reflection;
using bravator.Helpers;
using bravator.Json;
using System;
using Type = System.Type;
using System.Data.Linq.Mapping;
using Newtonsoft.Json;
using GuidHelper;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;

#endregion

namespace bravator.Controllers
{
    [Table(Name = "ExDef")]
    public class ExtendedDataController : Controller
    {
        [ConfigurationPermissionRequired]
        public ActionResult Edit()
        {
            return View();
        }

        /// <summary>
        /// Pairs each visible definition of the type with the value the record with ID holds for
        /// it, reading the property named after the definition through ConfigHelper. A missing
        /// record or a null value gives an empty string, and Boolean fields (data type 8, the
        /// "Boolean" slot in UpdateFieldDefinition's name list) are shown as Yes or No.
        /// </summary>
        public string GetExtendedData(string Type, Guid ID)
        {
            var fields = bravator.Models.ExtendedData.GetDefinitionsForType(Type, false);
            var stuff = bravator.Models.ExtendedData.GetExtendedData(Type, ID);
            var lst = new List<object>();

           
            foreach (var field in fields)
            {
                var val = stuff != null ? ConfigHelper.GetPropertyValueByName(stuff, field.cExName) : null;
               
                    var itm = new
                    {
                        ExDefUID = field.nExDefUID,
                        Name = field.cExName,
                        Display = field.cDisplayName,
                        Value = val != null ? (field.nDataType == 8 ? ToYesOrNo(val) : val) : string.Empty,
                        field.nDataType
                    };
                    lst.Add(itm);
            }

            // The JSON is serialized here rather than through Json() so the custom date converter
            // applies and null members are dropped; because a plain string is returned, the
            // content type is set by hand when a response exists.
            var settings = new JsonSerializerSettings();
            settings.Converters.Add(new ExtJsonDateConverter());
            settings.NullValueHandling = NullValueHandling.Ignore;

            if (Response != null)
                Response.ContentType = "application/json";

            return JsonConvert.SerializeObject(new { count = lst.Count, ExtendedFields = lst }, Formatting.Indented, settings);
        }

        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult GetExtendedDataDetails(string table)
        {
            var details = bravator.Models.ExtendedDataDetails.Instance.GetDetails(bravator.Models.ExtendedData.GetExtendedDataTableName(table));
            var results = details.ToJSON();
            return Json(new SimpleAjaxResult(true, results));
        }

        /// <summary>
        /// Only a boxed int is turned into a word: zero gives No and any other int gives Yes, while
        /// a value of any other type, including bool, gives No.
        /// </summary>
        static string ToYesOrNo(object value)
        {
            if (value is int)
                return (int)value == 0 ? "No" : "Yes";
            else
                return "No";
        }

        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult GetTypeNameFromIndex(int typeIndex)
        {
            var dataTypeNames = getTypeNameFromIndex(typeIndex);
            return Json(new SimpleAjaxResult(true, dataTypeNames));
        }

        /// <summary>
        /// Maps the client's index to a type name without the Ex suffix; the catch turns an
        /// out-of-range index, for example 8 or -1, into an empty string, which the callers then
        /// extend to just "Ex".
        /// </summary>
        string getTypeNameFromIndex(int typeIndex)
        {
            string[] dataTypes = new string[] {
                "Asset",
                "CallSheet",
                "Facility",
                "Part",
                "Types",
                "ProblemReport",
                "Procedure",
                "ToolAssignment"
            };

            try
            {
                return dataTypes[typeIndex];
            }
            catch
            {
                return string.Empty;
            }
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult GetDefinedFields(string Type, bool IncludeHidden = false)
        {
            // A null type gives a null result instead of JSON; otherwise "Asset" and "AssetEx"
            // both resolve to "AssetEx" because the suffix check ignores case.
            if (Type == null)
                return null;

            if (!Type.EndsWith("Ex", StringComparison.OrdinalIgnoreCase))
                Type += "Ex";

            var data = bravator.Models.ExtendedData.GetDefinitionsForType(Type, IncludeHidden);
            var wrapper = new { count = data.Count(), data = data };
            return Json(wrapper, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lists the public properties declared directly on the model class
        /// bravator.Models.{TypeName}Ex that could still become extended fields; if that class
        /// cannot be found or declares no such properties, an InvalidOperationException is thrown.
        /// </summary>
        public ActionResult GetAvailableFields(int typeIndex)
        {
            var TypeName = getTypeNameFromIndex(typeIndex);

            if (!TypeName.EndsWith("Ex", StringComparison.OrdinalIgnoreCase))
                TypeName = TypeName + "Ex";

            Type type = Type.GetType("bravator.Models." + TypeName);
            if (type == null)
                throw new InvalidOperationException(String.Format(L.__("COULD_NOT_FIND_DATA_DEFINITION_FOR_MSG"), TypeName));

            var properties = type.GetProperties(BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.Instance);

            if (properties == null || properties.Length == 0)
                throw new InvalidOperationException(String.Format(L.__("COULD_NOT_RETRIEVE_METADATA_FOR_MSG"), TypeName));

            var definitions = bravator.Models.ExtendedData.GetDefinitionsForType(TypeName, true);
            var list = new List<string>();

            foreach (var property in properties)
            {
                // Properties whose name starts with n and ends with ID and whose type is Guid or
                // Guid? are never offered.
                if (property.Name.StartsWith("n") && property.Name.EndsWith("ID")
                    && (property.PropertyType == typeof(System.Guid) || property.PropertyType == typeof(Guid?)))
                    continue;

                // do we already have a definition with the property name that indicates
                // this is an extended data field
                if (definitions.Find(f => f.cExName == property.Name) != null)
                    continue;

                // Keeps primitives, string, decimal and DateTime; any other type survives only if
                // its type name contains Nullable, which lets Nullable<T> types such as int?
                // through.
                if (!property.PropertyType.IsPrimitive && property.PropertyType != typeof(string) && property.PropertyType != typeof(decimal) && property.PropertyType != typeof(DateTime))
                {
                    if (!property.PropertyType.Name.Contains("Nullable"))
                        continue;
                }

                // is the property overridden?
                var visitor = property.GetGetMethod();
                // GetBaseDefinition returns a different method when the getter overrides a base
                // one, so overridden properties are left out.
                if (visitor != visitor.GetBaseDefinition())
                    continue;

                list.Add(property.Name);
            }

            return Json(list);
        }

        /// <summary>
        /// An ID that GuidHandler treats as new creates an ExDef, otherwise the stored one is
        /// loaded and overwritten; Insert returns the new key, which replaces ID for the steps
        /// below and the reply. DataType indexes the local name list, so 8 stores "Boolean", and
        /// Visible is stored as -1 or 0.
        /// </summary>
        [HttpPost, ConfigurationPermissionRequired, ValidateAntiForgeryToken]
        public ActionResult UpdateFieldDefinition(Guid ID, int typeIndex, string FieldName, string DisplayName, Boolean Visible, int DataType, string Mode)
        {
            var TypeName = getTypeNameFromIndex(typeIndex);
            string[] dataTypes = new string[] {"NONE", "Numeric", "Text", "Combo", "Date", "Time", "Currency", "Memo", "Boolean"};

            if (!TypeName.EndsWith("Ex", StringComparison.OrdinalIgnoreCase))
                TypeName = TypeName + "Ex";

            if (!bravator.Models.ExtendedData.IsValidDisplayType(FieldName, DataType))
                return Json(new SimpleAjaxResult(false, L.__("EX_DEF_INVALID_DATA_TYPE")));

            var def = GuidHandler.IsNewRecord(ID) ? new ExDef() : ExDef.Retrieve(ID);
            def.cExType = TypeName;
            def.cExName = FieldName;
            def.cDisplayName = DisplayName;
            def.nDataType = DataType;
            def.cDataType = dataTypes[DataType];
            def.cMode =Mode;
            def.lVisible = Visible == true ? -1 : 0;
            def.Validate(ModelState, null);

            if (!ModelState.IsValid)
                return Json(new ExtValidationError(ModelState));

            if (GuidHandler.IsNewRecord(ID))
                ID = def.Insert();
            else
                def.Update();

            var Context = new CymeToDataContext();
            try
            {

                // Active, non-deleted context elements whose default label is the qualified field
                // name, for example "PartEx.Weight", get their control set to the definition's ID.
                var tableField = TypeName + "." + FieldName;
                var cfgCtrls = (from ce in Context.ContextElements
                                where ce.cDefaultLabel == tableField
                                        && ce.lActive != 0
                                        && ce.lDeleted == 0
                                select ce).ToList();

                foreach (var ce in cfgCtrls)
                {
                    ce.cControl = ID.ToString();
                    ce.Update(Context);
                }

                return Json(new { success = true, ID = ID });
            }
            finally
            {
                if (Context != null)
                    Context.Dispose();
            }
        }
        
        /// <summary>
        /// Delete returns a code: 0 means success, 1 means other data still references the
        /// definition, 2 means it was not found, and any other value is reported as a general
        /// error.
        /// </summary>
        [HttpPost, ConfigurationPermissionRequired, ValidateAntiForgeryToken]
        public ActionResult DeleteConfiguredField(Guid ID)
        {
            var def = ExDef.Retrieve(ID);
            var result = def.Delete();

            switch (result)
            {
                case 0:
                    return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                case 1:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG")));
                case 2:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                default:
                    return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
            }
        }

        /// <summary>
        /// Moves one definition to position Order in the full list, hidden ones included, then
        /// renumbers from zero. For A, B, C at 0, 1, 2, moving A to 2 removes it to leave B, C,
        /// appends it because 2 is not less than the new count, and writes B=0, C=1, A=2. Only rows
        /// whose number changed are updated, and an ID not in the list makes First throw.
        /// </summary>
        [HttpPost, ConfigurationPermissionRequired, ValidateAntiForgeryToken]
        public ActionResult ChangeFieldOrder(int typeIndex,Guid ID, int Order)
        {
            var TypeName = getTypeNameFromIndex(typeIndex);

            if (!TypeName.EndsWith("Ex", StringComparison.OrdinalIgnoreCase))
                TypeName = TypeName + "Ex";

            var definitions = bravator.Models.ExtendedData.GetDefinitionsForType(TypeName, true).ToList();

            if (Order < 0 || Order >= definitions.Count)
                throw new ArgumentException(L.__("INVALID_ORDER_VALUE_MSG"), "Order");

            var def = definitions.First(r => r.nExDefUID == ID);

            definitions.Remove(def);

            if (Order < definitions.Count)
                definitions.Insert(Order, def);
            else
                definitions.Add(def);

            for (var idx = 0; idx < definitions.Count; idx++)
            {
                if (definitions[idx].nOrder != idx)
                {
                    definitions[idx].nOrder = idx;
                    definitions[idx].Update();
                }
            }

            return Json(new { success = true });
        }

        /// <summary>
        /// returns the combo item values for the specified table name and column name
        /// </summary>
        /// <param name="table"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        [AllowedModes(ModuleType.ALL)]
        public JsonResult GetComboData(string table, string column)
        {
            return Json(new { comboItems = bravator.Models.ExtendedData.GetComboItems(table, column) });
        }
    }
}
