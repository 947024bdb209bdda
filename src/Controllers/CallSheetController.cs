/*
 * Serves the web endpoints for work order records. It builds and saves dynamic prompt forms,
 * creates and edits records, copies a master work order onto other work orders in batch, and
 * manages attached and certificate files, standards and accreditation links, and ambient readings
 * taken from an INI file. Most actions open a CymeToDataContext, load models through static
 * Retrieve methods, change them, validate, then call Insert or Update and record an audit reason.
 * Prompts take two requests: the GET DynamicForm turns a serialized prompt into form fields, and
 * the POST DynamicForm writes user values keyed "Table.Column" back to the same records. Session
 * keys "isUnlocked", "BatchWorkOrders" and "CombineWorkOrders" carry state from one action to the
 * next.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using System.Reflection;
using bravator.Models;
using bravator.Helpers;
using bravator.Json;
using Newtonsoft.Json;
using System.IO;
using GuidHelper;
using static GuidHelper.KnownGuids;
using Fluke.Calibration.Logger;
using Fluke.Calibration.DataTransfer;

namespace bravator.Controllers
{
    /// <summary>
    /// Controller for work order records. The two readonly lists at the end of the class control
    /// currency formatting and the negative-value listener for prompt fields. Several actions share
    /// the session keys isUnlocked, BatchWorkOrders and CombineWorkOrders, so clearing or setting
    /// them in one action changes how the others behave.
    /// </summary>
    [Table(Name = "CallSheets")]
    public class CallSheetController : ControllerBase
    {
        #region DynamicForm Actions

        /// <summary>
        /// Builds one DynamicField per prompt field for the view. The query string must carry
        /// prompt, nCallSheetUID and nAssetUID, and Guid.Parse throws when an id is missing or
        /// malformed. Related records are loaded only for tables the prompt names, so a prompt with
        /// only CallSheets fields needs one lookup. Each field's value comes from a fixed date
        /// rule, from the prompt's variable value, or from the loaded record, in that order.
        /// </summary>
        [HttpGet]
        public ActionResult DynamicForm()
        {
            MTLogger.Log("DynamicForm() (CallSheetController - Build Prompt)", LogMessageVerbosity.Normal);

            var fields = new List<DynamicField>();

            // The comparison with "True" is case-sensitive, so "true", any other text or a missing
            // parameter all give false.
            var isPrePrompt = Request.QueryString["pre_prompt"]?.Equals("True") ?? false;
            var prompt = Request.QueryString["prompt"];
            var promptDto = PromptDto.Deserialize(prompt);

            MTLogger.Log($" isPrePrompt: {isPrePrompt}");
            MTLogger.Log(" prompt - " + prompt);
            MTLogger.Log(" promptDto - PromptName: " + promptDto.Name + " PromptType: " + promptDto.PromptType);

            // Both ids must parse even when the prompt uses only one of the tables.
            var nCallSheetUID = Guid.Parse(Request.QueryString["nCallSheetUID"]);
            var nAssetUID = Guid.Parse(Request.QueryString["nAssetUID"]);

            MTLogger.Log($" nCallSheetUID: {nCallSheetUID}");
            MTLogger.Log($" nAssetUID: {nAssetUID}");

            MTLogger.Log("Getting records...");

            var callsheet = CallSheet.Retrieve(nCallSheetUID);

            MetTrackModel model6 = null;
            MetTrackModel model7 = null;
            MetTrackModel model8 = null;
            var extendedDefs = new List<ExDef>();
            // The distinct table names decide which extra records and definitions are loaded
            // below. The POST handler rebuilds the same list from the same prompt.
            var tableNames = promptDto.Fields.Select(x => x.TableName).Distinct().ToList();

            if (tableNames.Contains("CallSheetEx"))
            {
                // Extended data and its column definitions are loaded together. The definitions
                // later supply the labels for CallSheetEx fields.
                model6 = ExtendedData.GetExtendedData("CallSheet", nCallSheetUID);
                extendedDefs.AddRange(ExtendedData.GetDefinitionsForType("CallSheetEx", false));
            }

            if (tableNames.Contains("Assets"))
                model7 = Asset.Retrieve(nAssetUID);

            // AssetEx definitions are added to the same list as the CallSheetEx ones. The label
            // lookup tells them apart by cExType.
            if (tableNames.Contains("AssetEx"))
            {
                model8 = ExtendedData.GetExtendedData("Asset", nAssetUID);
                extendedDefs.AddRange(ExtendedData.GetDefinitionsForType("AssetEx", false));
            }

            foreach (var pf in promptDto.Fields)
            {
                MTLogger.Log(
                    $"Processing field: {pf.TableName}.{pf.ColumnName} (Required: {pf.Required} ReadOnly: {pf.ReadOnly} MakeBlank: {pf.MakeBlank} Variable: {pf.Variable} VariableValue: {pf.VariableValue})");

                // Prompt flags arrive as integers, and any non-zero value counts as set. Every
                // field starts with the EmptyListener, which is replaced below for fields in the
                // prevent-negative list.
                var df = new DynamicField
                {
                    DisplayOrder = pf.Ordinal,
                    IsRequired = pf.Required != 0,
                    Key = pf.ColumnName,
                    MakeBlank = pf.MakeBlank != 0,
                    Model = pf.TableName,
                    ReadOnly = pf.ReadOnly != 0,
                    Listeners = "EmptyListener"
                };

                #region The label

                // For extended tables the label comes from the first active, non-deleted
                // definition whose type and name match. If none matches, Label stays unset. Other
                // tables get their label from ExtLabel with a zero-size anchor object.
                if (pf.TableName == "CallSheetEx" || pf.TableName == "AssetEx")
                {
                    var def = extendedDefs.FirstOrDefault(x =>
                        x.cExType == pf.TableName && x.cExName == pf.ColumnName && x.lActive != 0 && x.lDeleted == 0);
                    if (def != null) df.Label = def.cDisplayName;
                }
                else
                {
                    var label = new ExtLabel(pf.TableName, pf.ColumnName, new {Width = 0, Height = 0});
                    df.Label = label.Text;
                }

                MTLogger.Log("Field label: " + df.Label);

                #endregion

                // value stays empty when MakeBlank is set and the field is not one of the two
                // maintenance dates, so the form shows a blank field.
                var value = string.Empty;

                // The maintenance date is always read from the work order, even when MakeBlank is
                // set or a variable value exists. It is sent as JavaScript ticks, and a null date
                // becomes an empty string.
                if (pf.TableName.Equals("CallSheets", StringComparison.CurrentCultureIgnoreCase) &&
                    pf.ColumnName.Equals("tMaintDate", StringComparison.CurrentCultureIgnoreCase))
                {
                    value = callsheet.tMaintDate.HasValue
                        ? Helper.GetJavaScriptTicks(callsheet.tMaintDate.Value).ToString()
                        : string.Empty;
                    // In a pre-prompt the date is shown but cannot be edited.
                    if (isPrePrompt) df.ReadOnly = true;
                    // If this value will be overridden when setting up the Work Order, we still want it read from the database to be used upon cancelation of the prompt...
                }
                else if (pf.TableName.Equals("CallSheets", StringComparison.CurrentCultureIgnoreCase) &&
                         pf.ColumnName.Equals("tMaintNextDate", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Same handling as tMaintDate: always read from the record and locked in a
                    // pre-prompt.
                    value = callsheet.tMaintNextDate.HasValue
                        ? Helper.GetJavaScriptTicks(callsheet.tMaintNextDate.Value).ToString()
                        : string.Empty;
                    if (isPrePrompt) df.ReadOnly = true;
                    // If this value will be overridden when setting up the Work Order, we still want it read from the database to be used upon cancelation of the prompt...
                }
                else if (!df.MakeBlank)
                {
                    // A variable value from the prompt wins, except in a pre-prompt where the
                    // field is read-only; such fields fall through to the stored value. Columns
                    // starting with "l" are logical flags and go through AdaptLogicalValue, so "5"
                    // becomes "1", "True" becomes "-1" and "no" becomes "0".
                    if (!string.IsNullOrWhiteSpace(pf.Variable) &&
                        (!isPrePrompt || (isPrePrompt && !df.ReadOnly)))
                    {
                        // Value has been set in SD file, use it...
                        if (pf.ColumnName.StartsWith("l")) value = AdaptLogicalValue(pf.VariableValue);
                        else value = pf.VariableValue;
                        MTLogger.Log("Using VariableValue: " + value);
                    }
                    else
                    {
                        // Reached when there is no variable value, or when a pre-prompt field is
                        // read-only.
                        MTLogger.Log("Getting value from database...");

                        // Value has not been set, get the value from the database...

                        #region Getting existing values from the database

                        // Get the value from the specified table...
                        var mtmodel = (MetTrackModel) null;
                        // Maps the table name to the record loaded above. An unknown table, or a
                        // table whose record was not loaded, leaves mtmodel null and the value
                        // empty.
                        switch (pf.TableName)
                        {
                            case "CallSheets":
                                mtmodel = callsheet;
                                break;
                            case "CallSheetEx":
                                mtmodel = model6;
                                break;
                            case "Assets":
                                mtmodel = model7;
                                break;
                            case "AssetEx":
                                mtmodel = model8;
                                break;
                        }

                        if (mtmodel != null)
                        {
                            // Reflection reads the property named by the column. DateTime values
                            // are turned into JavaScript ticks so the client gets dates in the
                            // same form as the maintenance dates above. A null value becomes an
                            // empty string.
                            var fieldValue = ConfigHelper.GetPropertyValueByName(mtmodel, df.Key);
                            MTLogger.Log($" Field value: {fieldValue}");
                            if (fieldValue is DateTime dt)
                                fieldValue = Helper.GetJavaScriptTicks(dt);

                            value = (fieldValue ?? string.Empty).ToString();

                            MTLogger.Log(" Value from field: " + value);
                        }

                        #endregion
                    }
                }

                // Values are URL-encoded before reaching the view. For example, "a b&c" becomes
                // "a+b%26c".
                df.Value = HttpUtility.UrlEncode(value);
                MTLogger.Log(" Encoded value: " + df.Value);

                // Both list lookups use the "Table.Column" key and are case-sensitive, so
                // "callsheets.nSubContCost" would match neither list.
                df.IsCurrency = _dynamicCurrencyFields.Contains(pf.TableName + "." + pf.ColumnName);
                MTLogger.Log($"IsCurrency: {df.IsCurrency}");

                if (_dynamicPreventNegativeFields.Contains(pf.TableName + "." + pf.ColumnName))
                    df.Listeners = "PreventNegativeListener";
                MTLogger.Log("Listeners: " + df.Listeners);

                fields.Add(df);
            }

            var result = View(fields);

            return result;
        }

        /// <summary>
        /// Returns one property of one record as JSON. A model name that contains "JobNumber",
        /// ignoring case, is looked up as JobNumber. A null uid returns null instead of a JSON
        /// object. A null property value is sent as an empty string.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult DynamicFormLookup(string model, string field, Guid? uid)
        {
            if (uid == null) return null;
            var lookupModel = model.IndexOf("JobNumber", 0, StringComparison.CurrentCultureIgnoreCase) >= 0
                ? "JobNumber"
                : model;
            var lookupData = CymeToDataContext.Retrieve(lookupModel, uid.GetValueOrDefault());
            var value = ConfigHelper.GetPropertyValueByName(lookupData, field);
            return Json(new {value = value == null ? string.Empty : value.ToString()});
        }

        /// <summary>
        /// Saves a submitted prompt. The prompt, the vals JSON and both ids are read from the query
        /// string, not from the posted form. The steps are: load or create the needed records, copy
        /// the adapted user values onto them, validate the four models, then update them. A failed
        /// property write or a failed validation returns before any Update runs, but extension rows
        /// created in the first step have already been inserted.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult DynamicForm(FormCollection collection)
        {
            MTLogger.Log("DynamicForm() (CallSheetController - Gather Prompt)", LogMessageVerbosity.Normal);
            using (var db = new CymeToDataContext())
            {
                #region Processing the prompt record

                var prompt = Request.QueryString["prompt"];
                var promptDto = PromptDto.Deserialize(prompt);
                var vals = Request.QueryString["vals"];

                MTLogger.Log(" prompt - " + prompt);
                MTLogger.Log(" promptDto - PromptName: " + promptDto.Name + " PromptType: " + promptDto.PromptType +
                             " ");
                MTLogger.Log(" vals: " + vals);

                // vals must be a JSON object of strings, keyed "Table.Column" in the same way as
                // the lookups below.
                var valueDictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(vals);

                var nCallSheetUID = Guid.Parse(Request.QueryString["nCallSheetUID"]);
                var nAssetUID = Guid.Parse(Request.QueryString["nAssetUID"]);

                MTLogger.Log($"nCallSheetUID: {nCallSheetUID}");
                MTLogger.Log($"nAssetUID: {nAssetUID}");

                var callsheet = CallSheet.Retrieve(nCallSheetUID, db);

                CallSheetEx extended = null;
                Asset asset = null;
                AssetEx assetx = null;

                var tableNames = promptDto.Fields.Select(x => x.TableName).Distinct().ToList();

                if (tableNames.Contains("CallSheetEx"))
                {
                    MTLogger.Log("Getting CallSheetEx record...");
                    // Only the first active, non-deleted extension row is used. If none exists, a
                    // new row keyed GuidNewRecord is inserted at once, so the property writes
                    // below always have a target.
                    extended = db.CallSheetEx.Where(csx =>
                            csx.nCallSheetUID == nCallSheetUID && csx.lActive != 0 && csx.lDeleted == 0)
                        .FirstOrDefault();
                    if (extended == null)
                    {
                        extended = new CallSheetEx
                        {
                            nCallSheetExUID = GuidNewRecord,
                            nCallSheetUID = nCallSheetUID
                        };
                        extended.Insert(db);
                        // The audit reason for the inserted row is recorded right after the
                        // Insert.
                        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetEx", "MET/TEAM");
                    }
                }

                if (tableNames.Contains("Assets"))
                {
                    MTLogger.Log("Getting Asset record...");
                    asset = Asset.Retrieve(nAssetUID);
                }

                if (tableNames.Contains("AssetEx"))
                {
                    MTLogger.Log("Getting AssetEx record...");
                    // Same load-or-insert rule as CallSheetEx, applied to the asset's extension
                    // row.
                    assetx = db.AssetEx.Where(ax => ax.nAssetUID == nAssetUID && ax.lActive != 0 && ax.lDeleted == 0)
                        .FirstOrDefault();
                    if (assetx == null)
                    {
                        assetx = new AssetEx {nAssetExUID = GuidNewRecord, nAssetUID = nAssetUID};
                        assetx.Insert(db);
                        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AssetEx", "MET/TEAM");
                    }
                }

                // CallSheetResults fields are accepted but only logged. Nothing is written for
                // them below.
                if (tableNames.Contains("CallSheetResults"))
                    MTLogger.Log("CallSheetResults records selected...");

                #endregion

                #region Update the data records

                MTLogger.Log("Processing non-ReadOnly fields...");

                // Read-only prompt fields are never written back, whatever the client sends.
                foreach (var pf in promptDto.Fields.Where(x => x.ReadOnly == 0))
                {
                    var key = pf.TableName + "." + pf.ColumnName;
                    MTLogger.Log("key: " + key);

                    #region Adapting user values

                    // If the client sent no value for this key, pf.FieldValue keeps the value the
                    // prompt carried, and that value is still written below.
                    if (valueDictionary.ContainsKey(key))
                    {
                        MTLogger.Log("Replacing FieldValue (" + pf.FieldValue + ") with user value (" +
                                     valueDictionary[key] + ") and adapting value for writing to database...");

                        // An empty input for a column starting with "n" or "t" becomes null
                        // instead of an empty string, so numeric and date properties are cleared.
                        // All other input goes through AdaptToDbValues.
                        if ((pf.ColumnName.Trim().StartsWith("n") || pf.ColumnName.Trim().StartsWith("t")) &&
                            string.IsNullOrWhiteSpace(valueDictionary[key]))
                        {
                            MTLogger.Log(" ColumnName: " + pf.ColumnName + ": " + valueDictionary[key] +
                                         " is set to null");
                            pf.FieldValue = null;
                        }
                        else
                        {
                            pf.FieldValue = AdaptToDbValues(pf, valueDictionary[key].Trim());
                            MTLogger.Log(" Adapted value: " + pf.FieldValue);
                        }
                    }

                    #endregion

                    MTLogger.Log("Writing value to database...");

                    #region Writing update to model

                    // Each table branch sets one property by reflection. On failure it returns the
                    // exception message followed by the column and value, and no record is
                    // updated.
                    switch (pf.TableName)
                    {
                        case "CallSheets":
                            // A blank maintenance date is skipped, so the stored date stays as it
                            // is.
                            if ((pf.ColumnName.Equals("tMaintDate", StringComparison.CurrentCultureIgnoreCase) ||
                                 pf.ColumnName.Equals("tMaintNextDate", StringComparison.CurrentCultureIgnoreCase)) &&
                                string.IsNullOrWhiteSpace(pf.FieldValue))
                                continue;

                            try
                            {
                                // cInitialCondition is stored as a locale key, so the displayed
                                // text is converted back to its key before it is set.
                                if (pf.ColumnName.Equals("cInitialCondition", StringComparison.CurrentCultureIgnoreCase))
                                    ConfigHelper.SetPropertyByName(
                                        callsheet,
                                        pf.ColumnName,
                                        LocaleHelper.GetLocaleKey(pf.FieldValue));
                                else
                                    ConfigHelper.SetPropertyByName(
                                        callsheet,
                                        pf.ColumnName,
                                        pf.FieldValue);
                            }
                            catch (Exception ex)
                            {
                                return Json(new SimpleAjaxResult(
                                    false,
                                    ex.Message +
                                    "  (" + pf.ColumnName + ": " +
                                    pf.FieldValue + ")"));
                            }

                            break;
                        case "CallSheetEx":
                            try
                            {
                                ConfigHelper.SetPropertyByName(
                                    extended,
                                    pf.ColumnName,
                                    pf.FieldValue);
                            }
                            catch (Exception ex)
                            {
                                return Json(new SimpleAjaxResult(
                                    false,
                                    ex.Message +
                                    "  (" + pf.ColumnName + ": " +
                                    pf.FieldValue + ")"));
                            }

                            break;
                        case "Assets":
                            try
                            {
                                ConfigHelper.SetPropertyByName(
                                    asset,
                                    pf.ColumnName,
                                    pf.FieldValue);
                            }
                            catch (Exception ex)
                            {
                                return Json(new SimpleAjaxResult(
                                    false,
                                    ex.Message +
                                    "  (" + pf.ColumnName + ": " +
                                    pf.FieldValue + ")"));
                            }

                            break;
                        case "AssetEx":
                            try
                            {
                                ConfigHelper.SetPropertyByName(
                                    assetx,
                                    pf.ColumnName,
                                    pf.FieldValue);
                            }
                            catch (Exception ex)
                            {
                                return Json(new SimpleAjaxResult(
                                    false,
                                    ex.Message +
                                    "  (" + pf.ColumnName + ": " +
                                    pf.FieldValue + ")"));
                            }

                            break;
                        case "CallSheetResults":
                            // No record is written for this table; only the column and value are
                            // logged.
                            MTLogger.Log("CallSheetResult prompt info - Column: " + pf.ColumnName + " Value " +
                                         pf.FieldValue);
                            break;
                    }

                    #endregion
                }

                #endregion

                #region Validate models

                // Validation runs in this order: asset, asset extension, work order, work order
                // extension. The first model that fails returns its first error message.
                // ValidateModel accepts null models, so tables the prompt did not name always
                // pass.
                string validationMessage;
                if (!ValidateModel(db, asset, out validationMessage))
                    return Json(new SimpleAjaxResult(false, validationMessage));
                if (!ValidateModel(db, assetx, out validationMessage))
                    return Json(new SimpleAjaxResult(false, validationMessage));
                if (!ValidateModel(db, callsheet, out validationMessage))
                    return Json(new SimpleAjaxResult(false, validationMessage));
                if (!ValidateModel(db, extended, out validationMessage))
                    return Json(new SimpleAjaxResult(false, validationMessage));

                #endregion

                #region Update the models...

                // Updates run only after all four models have validated. Each Update is followed
                // by an audit reason for its table.
                if (asset != null)
                {
                    asset.Update(db);
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Assets", "MET/TEAM");
                }

                // Update item extra data...
                if (assetx != null)
                {
                    assetx.Update(db);
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AssetEx", "MET/TEAM");
                }

                // Update Work Order...
                if (callsheet != null)
                {
                    // The work order is updated whenever it was retrieved, even when the prompt
                    // had no CallSheets fields.
                    callsheet.Update(db);
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");
                }

                // Update Work Order Extra Data...
                if (extended != null)
                {
                    extended.Update(db);
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetEx", "MET/TEAM");
                }

                #endregion

                return Json(new SimpleAjaxResult(true, string.Empty));
            }
        }

        /// <summary>
        /// Runs the model's own validation into a new dictionary. The result is false as soon as
        /// any entry was added. The message is the first error of the first entry, and a null model
        /// leaves the message empty and returns true.
        /// </summary>
        private bool ValidateModel(CymeToDataContext db, MetTrackModel model, out string message)
        {
            message = string.Empty;

            var errors = new ModelStateDictionary();
            if (model != null)
            {
                model.Validate(db, errors, null);
                // Both null-conditional steps give null when the first entry holds no errors, so
                // message can be null on a false result.
                if (errors.Any()) message = errors.Values.FirstOrDefault()?.Errors.FirstOrDefault()?.ErrorMessage;
            }

            return !errors.Any();
        }

        /// <summary>
        /// Converts a trimmed user string by its column prefix: "l" becomes a logical flag string,
        /// "t" becomes a date string, and anything else is returned unchanged. A "t" value is
        /// parsed in the current culture, converted to UTC, then formatted in the current culture
        /// again. On a UTC+2 server, for example, 10:00 becomes 08:00 on the same day. A blank or
        /// unparsable date becomes an empty string.
        /// </summary>
        private string AdaptToDbValues(PromptFieldDto pf, string value)
        {
            MTLogger.Log("AdaptToDbValues", LogMessageVerbosity.Normal);
            MTLogger.Log("  ColumnName: " + pf.ColumnName);
            MTLogger.Log("  value: " + value);

            // The "l" check runs first, so a column name starting with "l" never reaches the date
            // branch.
            if (pf.ColumnName.StartsWith("l"))
            {
                MTLogger.Log("Handle Boolean column...");
                return AdaptLogicalValue(value);
            }
            if (pf.ColumnName.StartsWith("t"))
            {
                MTLogger.Log("Handle DateTime column...");
                DateTime dt;
                return string.IsNullOrWhiteSpace(value) || !DateTime.TryParse(value, out dt)
                    ? string.Empty
                    : dt.ToUniversalTime().ToString(CultureInfo.CurrentCulture);
            }

            return value;
        }

        /// <summary>
        /// Maps input to a flag string. A blank value gives "0". Any integer gives "0" for zero and
        /// "1" otherwise. "true" in any case gives "-1", and everything else gives "0". So "0"
        /// gives "0", "7" gives "1", "TRUE" gives "-1" and "yes" gives "0".
        /// </summary>
        private string AdaptLogicalValue(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return "0";

            int val;
            // Numbers are tested before the text "true", so "-1" parses as an integer and comes
            // back as "1".
            if (int.TryParse(value, out val)) return val == 0 ? "0" : "1";

            return value.Equals("true", StringComparison.CurrentCultureIgnoreCase) ? "-1" : "0";
        }

        #endregion

        /// <summary>
        /// Shows the sticker note editor for the work order loaded by id.
        /// </summary>
        [AllowedModes(ModuleType.ALL)]
        public ActionResult ViewStickerNote(Guid id)
        {
            var model = CallSheet.Retrieve(id);
            return View(model);
        }

        /// <summary>
        /// Binds the posted form onto the stored work order and saves it. A missing record, or
        /// model state that fails validation after binding, returns failure with an empty message.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult ViewStickerNote(Guid id, FormCollection submitted)
        {
            var model = CallSheet.Retrieve(id);
            if (model == null) return Json(new SimpleAjaxResult(false, string.Empty));

            UpdateModel(model, submitted);

            if (ModelState.IsValid)
            {
                model.Update();
                return Json(new SimpleAjaxResult(true, string.Empty));
            }

            return Json(new SimpleAjaxResult(false, string.Empty));
        }

        /// <summary>
        /// Returns true as soon as any listed work order other than the master has a technician
        /// approval. Ids with no record are skipped. Without a match, or with an empty list, the
        /// result is false.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public bool HaveSignatures(List<Guid> callSheetUIDs, Guid? nMasterCallSheetUID = null)
        {
            using (new CymeToDataContext())
            {
                foreach (var uid in callSheetUIDs)
                {
                    // Do not include the master sheet in the check, since we will use them
                    // (override)...
                    if (uid == nMasterCallSheetUID) continue;

                    var model = CallSheet.Retrieve(uid);
                    if (model == null) continue;

                    if (model.nTechnicianApprovedByUID != null) return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Classifies the data sheet template for a type and procedure as a small number. The
        /// template id comes from the active type/procedure default, then from the procedure, and
        /// otherwise is GuidNewRecord. A missing type or procedure returns -1, and a missing
        /// template file returns 4.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public short GetDataSheetType(Guid nTypeUID, Guid nProcedureUID)
        {
            using (var db = new CymeToDataContext())
            {
                var type = Models.Type.Retrieve(nTypeUID, db);
                if (type == null) return -1;

                var procedure = Procedure.Retrieve(nProcedureUID, db);
                if (procedure == null) return -1;

                var typeProcDefault = db.TypeProcedureDefaults.Where(t =>
                        t.nTypeUID == nTypeUID &&
                        t.nProcedureUID == nProcedureUID &&
                        t.lDeleted == 0 &&
                        t.lActive != 0)
                    .FirstOrDefault();

                Guid? nAttTemplateUID;

                // The default's own template wins. Without one, the procedure's template is used,
                // and without that, GuidNewRecord is used, which then fails the File lookup below
                // and returns 4.
                if (typeProcDefault != null)
                    nAttTemplateUID = typeProcDefault.nAttTemplateUID ?? procedure.nAttTemplateUID ?? GuidNewRecord;
                else
                    nAttTemplateUID = procedure.nAttTemplateUID ?? GuidNewRecord;

                var file = Models.File.Retrieve(nAttTemplateUID.Value, db);
                if (file == null) return 4;

                var nCategoryUID = procedure.nCategoryUID;
                var category = Category.Retrieve(nCategoryUID ?? GuidNewRecord, db);
                // For the first category literal, the result is 5 with a manual template and 0
                // without. For the second literal, it is 1 with a manual template and 5 without.
                // For any other category found, a manual template gives 5, and the checks below
                // run only when there is none.
                if (category != null)
                {
                    if (category.cDescription.Equals("MET/CAL", StringComparison.CurrentCulture))
                        return (short) (file.nManualTemplateUID != null ? 5 : 0);

                    if (category.cDescription.Equals("MET/TEAM Template", StringComparison.CurrentCulture))
                        return (short) (file.nManualTemplateUID != null ? 1 : 5);

                    if (file.nManualTemplateUID != null) return 5;
                }

                // Reached when no category matched. A manual template gives 1, a file path exactly
                // equal to "templates" (ignoring case) gives 2, and anything else gives 3.
                if (file.nManualTemplateUID != null) return 1;

                if (!string.IsNullOrWhiteSpace(file.cFilePath) &&
                    file.cFilePath.Equals("templates", StringComparison.CurrentCultureIgnoreCase))
                    return 2;

                return 3;
            }
        }

        /// <summary>
        /// Returns JSON for the active, non-deleted view rows of the given ids, skipping ids that
        /// have no row. All requested ids, found or not, are stored in the session as a comma list
        /// under CombineWorkOrders. A null array stores null and returns an empty list.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string RetrieveRange(Guid[] uid)
        {
            var models = new List<vw_CallSheet>();
            string combineList = null;

            using (var db = new CymeToDataContext())
            {
                if (uid != null)
                {
                    foreach (var id in uid)
                    {
                        var model = db.vw_CallSheets.Where(c => c.lActive != 0 && c.lDeleted == 0 && c.nCallSheetUID == id)
                            .FirstOrDefault();
                        if (model != null)
                        {
                            models.Add(model);
                        }
                    }

                    // The ids are joined in input order, so two ids give "id1,id2".
                    combineList = string.Join(",", Array.ConvertAll(uid, x => x.ToString()));
                }

                Session["CombineWorkOrders"] = combineList;

                return models.ToJSON();
            }
        }

        /// <summary>
        /// Clears the combine list that RetrieveRange stored.
        /// </summary>
        public void ResetCombineWorkOrderStore()
        {
            Session["CombineWorkOrders"] = null;
        }

        /// <summary>
        /// The pass/fail text from the helper is sent in the message field of a success result.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetWorkOrderResults(Guid nCallSheetUID)
        {
            using (var db = new CymeToDataContext())
            {
                return Json(new SimpleAjaxResult(true, CallSheetHelper.DeterminePassFail(nCallSheetUID, db)));
            }
        }

        /// <summary>
        /// Computes the next maintenance date from a start time given in JavaScript ticks. A blank
        /// interval, a blank unit or a null start fails. A non-numeric interval parses to 0 and is
        /// still used. The CallSheet built here is never saved; it only carries the facility id, or
        /// GuidNewRecord when none is given, into CalculateNextMaintenance.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult CalculateNextMaintDate(string interval, string uom, double utcOffset, double? start,
            Guid? nFacilityUID = null)
        {
            MTLogger.Log("CallSheet/CalculateNextMaintDate()", LogMessageVerbosity.Normal);
            MTLogger.Log("  Interval: " + interval);
            MTLogger.Log("  UOM: " + uom);
            MTLogger.Log($"  UtcOffset: {utcOffset}");
            MTLogger.Log($"  Start: {start}");
            MTLogger.Log($"  Facility: {nFacilityUID}");            
                        
            float searchInterval;
            float.TryParse(interval, out searchInterval);

            if (string.IsNullOrEmpty(interval) || string.IsNullOrEmpty(uom) || !start.HasValue)
                return Json(new SimpleAjaxResult(false, string.Empty));

            var cs = new CallSheet
            {
                nFacilityUID = nFacilityUID ?? GuidNewRecord
            };

            MTLogger.Log($"Calculating current date from 'start' ticks - {start}");
            // The start ticks are read as UTC, and utcOffset is passed on separately to the
            // calculation.
            var currentDate = Helper.ParseTicksUTC(start);
            MTLogger.Log($"Calculating next maint date - Interval: {interval} UOM: {uom} Date: {currentDate}");
            var result = cs.CalculateNextMaintenance(utcOffset, searchInterval, uom, currentDate);

            // The next date is sent back as JavaScript ticks in the message field. A null result
            // gives failure.
            if (result != null)
                return Json(new SimpleAjaxResult(true, $"{Helper.GetJavaScriptTicks((DateTime) result)}"));

            return Json(new SimpleAjaxResult(false, string.Empty));
        }

        /// <summary>
        /// Returns true with a localised message when the standard cannot be used on serviceDate.
        /// The checks run in this order: no next service, no due date, due before the service time
        /// (or before the service day when time is ignored), and finally a use count above the
        /// interval for use-based intervals. serviceDate is parsed in the current culture and
        /// converted to UTC before any comparison. message is written only when the result is true.
        /// </summary>
        private bool IsAssetOverdue(Guid id, string serviceDate, CymeToDataContext db,
            ref string message)
        {
            // When this default is on, only calendar dates are compared. A standard due at 10:00
            // and used at 15:00 on the same day is then not overdue; with the default off, it is.
            var ignoreTimeOnDue =
                SystemDefault.IsActive("Ignore time on In Calibration check");

            var asset = Asset.Retrieve(id, db);
            var compareDate = Convert.ToDateTime(serviceDate);
            var utcDate = compareDate.ToUniversalTime();
            var nextService = asset.GetNextService();

            if (nextService == null)
            {
                message = string.Format(L.__("STANDARD_NO_SCHEDULED_CALIBRATION_SERVICES_TEXT"), asset.cBarcode);
                return true;
            }

            if (nextService.tNextMaintDate == null)
            {
                message = string.Format(L.__("STANDARD_HAS_NO_DUE_DATE_TEXT"), asset.cBarcode);
                return true;
            }

            if (nextService.tNextMaintDate != null && !ignoreTimeOnDue && nextService.tNextMaintDate < utcDate)
            {
                message = string.Format(L.__("STANDARD_OVERDUE_ON_THE_SERVICE_DATE_TEXT"), asset.cBarcode);
                return true;
            }

            if (ignoreTimeOnDue && nextService.tNextMaintDate.Value.Date < utcDate.Date)
            {
                message = string.Format(L.__("STANDARD_OVERDUE_ON_THE_SERVICE_DATE_TEXT"), asset.cBarcode);
                return true;
            }


            // For use-based intervals, the stored procedure counts uses between the last and the
            // next maintenance date. A missing last date starts the window at the literal
            // 1/1/1950. A non-numeric interval parses to 0, so any use counts as too many. With
            // interval "10", 11 uses are overdue and 10 are not.
            if ((nextService.cIntervalUOM ?? string.Empty).ToLower() == "uses")
            {
                int? usage = null;
                db.spl_GetStandardUseCount(id, nextService.tMaintDate ?? DateTime.Parse("1/1/1950"),
                    nextService.tNextMaintDate, ref usage);
                int.TryParse(nextService.cInterval, out var intervalValue);
                if ((usage ?? 0) > intervalValue)
                {
                    message = string.Format(L.__("STANDARD_HAS_EXCEEDED_THE_USE_COUNT_TEXT"), asset.cBarcode);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Splits a comma list of ids, drops entries that are not GUIDs, and returns one entry per
        /// remaining id with its overdue flag and message. Duplicate ids are kept and checked
        /// again. A blank list returns an empty array.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult CheckForOverdueAssets(string uids, string serviceDate)
        {
            var result = new List<AssetOverdueMessage>();

            using (var db = new CymeToDataContext())
            {
                var message = string.Empty;

                if (!string.IsNullOrWhiteSpace(uids))
                {
                    var assetUIDs =
                        uids.Split(',')
                            .Select(uid => uid.Trim())
                            .Where(uid => { return Guid.TryParse(uid, out var test); })
                            .Select(Guid.Parse)
                            .ToArray();
                    // message is shared between iterations, but it is read only right after a true
                    // result, which always rewrites it.
                    foreach (var uid in assetUIDs)
                        if (IsAssetOverdue(uid, serviceDate, db, ref message))
                            result.Add(new AssetOverdueMessage {uid = uid, overdue = true, message = message});
                        else result.Add(new AssetOverdueMessage {uid = uid, overdue = false, message = string.Empty});
                }

                return Json(result);
            }
        }

        /// <summary>
        /// Clears the technician and QC approvals and their dates, then saves. A missing work order
        /// returns a localised failure.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult RemoveSignatures(Guid nCallSheetUID)
        {
            var callsheet = CallSheet.Retrieve(nCallSheetUID);

            if (callsheet != null)
            {
                callsheet.nTechnicianApprovedByUID = null;
                callsheet.tTechnicianApprovedDate = null;
                callsheet.nQCApprovedByUID = null;
                callsheet.tQCApprovedDate = null;
                callsheet.Update();
                return Json(new SimpleAjaxResult(true, string.Empty));
            }

            return Json(new SimpleAjaxResult(false, L.__("WORK_ORDER_DOES_NOT_EXIST")));
        }

        #region Standards

        /// <summary>
        /// A blank list fails at once. Entries that are not GUIDs are dropped before the ids are
        /// handed to the work order. A missing work order adds nothing and still returns success.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult AddStandards(Guid nCallSheetUID, string nAssetUIDS)
        {
            if (string.IsNullOrWhiteSpace(nAssetUIDS))
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            var callsheet = CallSheet.Retrieve(nCallSheetUID);
            var nAssetUIDDs =
                nAssetUIDS.Split(',')
                    .Select(uid => uid.Trim())
                    .Where(uid => { return Guid.TryParse(uid, out var test); })
                    .Select(Guid.Parse)
                    .ToArray();

            callsheet?.AddStandards(nAssetUIDDs, null);

            return Json(new SimpleAjaxResult(true, string.Empty));
        }

        /// <summary>
        /// A missing link is treated as already removed and returns success. A Delete result of 1
        /// maps to the "used by other records" message. Every other result goes through
        /// Helper.ProcessDeleteResult.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult RemoveStandard(Guid id)
        {
            var model = CallSheetStandardLink.Retrieve(id);
            if (model == null) return Json(new SimpleAjaxResult(true, string.Empty));

            var result = model.Delete();
            if (result == 1)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG")));

            return Json(Helper.ProcessDeleteResult(result, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG"));
        }

        #endregion Standards

        #region Accreditations

        /// <summary>
        /// Inserts one link per accreditation id with no duplicate check, each through its own
        /// Insert call. A null array throws when the loop starts.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult AddAccreditations(Guid nCallSheetUID, Guid[] nAccreditationUIDS)
        {
            foreach (var uid in nAccreditationUIDS)
            {
                var model = new CallSheetAccreditationLink
                {
                    nCallSheetUID = nCallSheetUID,
                    nAccreditationUID = uid
                };

                model.Insert();
            }

            return Json(new SimpleAjaxResult(true, string.Empty));
        }

        /// <summary>
        /// A missing link counts as removed and returns success. Otherwise the delete result is
        /// mapped by Helper.ProcessDeleteResult.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult RemoveAccreditation(Guid id)
        {
            var model = CallSheetAccreditationLink.Retrieve(id);
            if (model == null) return Json(new SimpleAjaxResult(true, string.Empty));

            var result = model.Delete();

            return Json(Helper.ProcessDeleteResult(result, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG"));
        }

        #endregion Accreditations

        #region Instrument Attributes

        /// <summary>
        /// Uploads the file posted as iAttributeFile and stores its bytes twice: once as a
        /// CallSheetAttribute of type "Windows", and once as a File of type "Work Order" that
        /// points back to that attribute. A CallSheetFile row links the File to the work order, and
        /// the work order is then pointed at the new attribute. Any exception, including a missing
        /// upload, becomes success false with its message, still sent as text/html.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateInput(false)]
        public ActionResult AttachAttributeFile(Guid nCallSheetUID)
        {
            try
            {
                using (var db = new CymeToDataContext())
                {
                    Response.ContentType = "text/html"; //set the response content type to text/html for jquery iframe to return a valid response
                    var file =
                        Request.Files[
                            "iAttributeFile"]; //Load the file from the request stream ( this is the actual file object )

                    if (file == null)
                    {
                        throw new Exception(L.__("NO_FILE_ATTACHED_MSG"));
                    }

                    var attributeFile = new CallSheetAttribute();

                    // Both ids start as GuidNewRecord and are replaced by the values returned from
                    // the Insert calls.
                    var attributeUid = GuidNewRecord;

                    var model = new Models.File();

                    var nFileUID = GuidNewRecord;

                    // Get the input stream
                    using (var br = new BinaryReader(file.InputStream))
                    {
                        // Convert the file to the Linq Binary type
                        var b = br.ReadBytes((int) file.InputStream.Length);
                        // The stream length is cast to int, and the whole upload is read in one
                        // call.
                        attributeFile.iFile = b;

                        // Get the file's name
                        attributeFile.cFileName = Path.GetFileName(file.FileName);

                        attributeFile.cFileType = "Windows";


                        // Only Insert; we don't want multiple records; record should be able to be deleted.
                        attributeUid = attributeFile.Insert(db);

                        model.iFile = b;
                        model.cFileName = Path.GetFileName(file.FileName);
                        model.cFileType = "Work Order";
                        model.nCallSheetAttributeUID = attributeUid;

                        // Only Insert; we don't want multiple records; record should be able to be deleted.
                        nFileUID = model.Insert(db);
                    }

                    // The link uses the File id returned above, not the attribute id.
                    var callSheetFileLink = new CallSheetFile {nCallSheetUID = nCallSheetUID, nFileUID = nFileUID};
                    callSheetFileLink.Insert(db);

                    var callsheet = CallSheet.Retrieve(nCallSheetUID);
                    callsheet.nCallSheetAttributeUID = attributeUid;
                    callsheet.Update(db);

                    // The success message carries the new attribute id as text.
                    return Json(new {success = true, msg = attributeUid.ToString()}, "text/html");
                }
            }
            catch (Exception ex)
            {
                return Json(new {success = false, msg = ex.Message}, "text/html");
            }
        }

        /// <summary>
        /// Removes the work order's attribute file chain, then every reading with its point data,
        /// then one result row. For the attribute, the work order's pointer is cleared and saved
        /// first, then the File and its link are deleted, then the attribute. Everything uses the
        /// one context, and the JSON always reports success when nothing throws.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteAttributes(Guid nCallSheetUID)
        {
            using (var db = new CymeToDataContext())
            {
                #region Remove instrument attributes file and link information.

                // First delete callsheet attribute file (in it's own tab)...
                var callsheet = CallSheet.Retrieve(nCallSheetUID, db);
                // Without an attribute pointer, the file chain is skipped and only the readings
                // are removed.
                if (callsheet.nCallSheetAttributeUID != null)
                {
                    var nCallSheetAttributeUID = callsheet.nCallSheetAttributeUID.Value;

                    // Update the CallSheet with no Attribute File...
                    callsheet.nCallSheetAttributeUID = null;
                    callsheet.Update(db);

                    // ...then the file object.
                    var file =
                        db.Files.Where(f => f.nCallSheetAttributeUID == nCallSheetAttributeUID)
                            .FirstOrDefault();

                    if (file != null)
                    {
                        // Only the first link to the file is deleted.
                        var link = db.CallSheetFiles.Where(cf => cf.nFileUID == file.nFileUID).FirstOrDefault();

                        link?.Delete(db);

                        file.Delete(db);
                    }

                    // ...then the attribute object
                    var attribute = CallSheetAttribute.Retrieve(nCallSheetAttributeUID, db);
                    attribute.Delete(db);
                }

                #endregion

                #region Delete CallSheetResults and CallSheetReadings

                // Readings come from the view. For each one, the reading itself, its tolerance and
                // statistic, and, when a point is set, every tolerance of that point and the point
                // itself are deleted.
                var callsheetreadings = db.vw_CallSheetReadings.Where(csr => csr.nCallSheetUID == nCallSheetUID)
                    .ToList();
                Guid? nCallSheetResultUID = null;
                foreach (var reading in callsheetreadings)
                {
                    var callsheetreading = CallSheetReading.Retrieve(reading.nCallSheetReadingUID);
                    callsheetreading?.Delete(db);

                    if (reading.nPointToleranceUID != null)
                    {
                        var pointtolerance = PointTolerance.Retrieve(reading.nPointToleranceUID.Value);
                        pointtolerance.Delete(db);
                    }

                    if (reading.nPointStatisticUID != null)
                    {
                        var pointstatistic = PointStatistic.Retrieve(reading.nPointStatisticUID.Value);
                        pointstatistic.Delete(db);
                    }

                    if (reading.nPointUID != null)
                    {
                        var pointtolerances = db.PointTolerances.Where(pt => pt.nPointUID == reading.nPointUID.Value)
                            .ToList();
                        foreach (var tolerance in pointtolerances) tolerance.Delete(db);

                        // The point statistics are queried here but not deleted in this loop.
                        var pointstatistics = db.PointStatistics.Where(ps => ps.nPointUID == reading.nPointUID.Value)
                            .ToList();

                        var point = Models.Point.Retrieve(reading.nPointUID.Value);
                        point.Delete(db);
                    }

                    // Only the last reading's result id survives the loop, so at most one
                    // CallSheetResult is deleted.
                    nCallSheetResultUID = reading.nCallSheetResultUID;
                }

                if (nCallSheetResultUID != null)
                {
                    var callsheetresult = CallSheetResult.Retrieve(nCallSheetResultUID.Value);
                    callsheetresult.Delete(db);
                }

                #endregion

                return Json(new {success = true});
            }
        }

        #endregion Instrument Attributes

        #region Packing Slip

        /// <summary>
        /// Only a closed work order with a non-blank cLocation returns that value as pdf. A closed
        /// one without it reports that no reprint exists, and an open one asks the user to close it
        /// first.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult RetrievePackingSlipInfo(Guid id)
        {
            var callsheet = CallSheet.Retrieve(id);

            if (callsheet.IsClosed)
            {
                if ((callsheet.cLocation ?? string.Empty).Trim() != string.Empty)
                {
                    return Json(new {success = true, pdf = callsheet.cLocation});
                }

                return Json(new {success = false, msg = L.__("REPRINT_THE_REPORT_IS_NOT_AVAILABLE_MSG")});
            }

            return Json(new {success = false, msg = L.__("CLOSE_THE_CALLSHEET_AND_TRY_AGAIN_MSG")});
        }

        #endregion Packing Slip

        /// <summary>
        /// Returns the active, non-deleted view row for the id, or JSON null when there is none.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult RetrieveView(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                var model = db.vw_CallSheets
                    .Where(vw => vw.lDeleted == 0 && vw.nCallSheetUID == id && vw.lActive != 0)
                    .FirstOrDefault();

                return Json(model);
            }
        }

        /// <summary>
        /// Sends the attribute bytes as a forced download named after the trimmed stored file name.
        /// A missing record returns a JSON failure that is allowed over GET.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult OpenAttributeFile(Guid id)
        {
            var model = CallSheetAttribute.Retrieve(id);
            if (model == null)
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")), JsonRequestBehavior.AllowGet);

            // getFileData prefers the stored bytes and falls back to reading the file at
            // cFilePath.
            var data = getFileData(model);
            var contentType = "application/force-download";

            var result = new FileContentResult(data.ToArray(), contentType)
            {
                FileDownloadName = Path.GetFileName(model.cFileName.Trim())
            };

            return result;
        }

        /// <summary>
        /// Resolves the link to its file id and returns the result of Open on a new FileController.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult OpenFile(Guid FileID)
        {
            var model = CallSheetFile.Retrieve(FileID);
            if (model == null)
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")), JsonRequestBehavior.AllowGet);

            return new FileController().Open(model.nFileUID);
        }

        /// <summary>
        /// Stores -1 for private and 0 for public, following the logical flag rule used elsewhere
        /// in this controller.
        /// </summary>
        public ActionResult MarkFilePrivate(Guid FileID, bool Private = true)
        {
            var model = CallSheetFile.Retrieve(FileID);
            if (model == null) return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

            model.lPrivate = Private ? -1 : 0;
            model.Update();

            return Json(new {success = true});
        }

        /// <summary>
        /// Sets or clears the current flag on one link, then clears it on every other active cert
        /// link of the given work order that has the same export flag. With Current true, the
        /// chosen link is the only current one of its kind on that work order. The other links are
        /// cleared even when Current is false.
        /// </summary>
        [AllowedModes(ModuleType.METCal, ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METTeamMobile)]
        public ActionResult MarkFileCurrentCert(Guid FileID, Guid CallsheetUID, bool Current = true)
        {
            var link = CallSheetFile.Retrieve(FileID);
            if (link == null) return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

            link.lCertCurrent = Current ? -1 : 0;
            link.Update();

            using (var db = new CymeToDataContext())
            {
                var workOrders =
                    db.CallSheetFiles.Where(f =>
                            f.nCallSheetUID == CallsheetUID &&
                            f.lCert != 0 &&
                            f.lCertExport == link.lCertExport &&
                            f.lCertCurrent != 0 &&
                            f.nFileUID != link.nFileUID &&
                            f.lActive != 0 &&
                            f.lDeleted == 0)
                        .ToList();
                foreach (var wo in workOrders)
                {
                    wo.lCertCurrent = 0;
                    wo.Update(db);
                }

                return Json(new {success = true});
            }
        }

        [AllowedModes(ModuleType.METCal, ModuleType.METTeam, ModuleType.METTeamCustomerPortal, ModuleType.METTeamExpress,
            ModuleType.METTeamMobile)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult ReadCurrentCertFile(Guid CallsheetUID, string reportType, bool portal = false)
        {
            // Finds the current print or export certificate of a work order. In portal mode,
            // private links are excluded. With no current link, the result is success with
            // nFileUID null. A current link whose file is inactive returns a failure that names
            // print or export.
            using (var db = new CymeToDataContext())
            {
                var wo = CallSheet.Retrieve(CallsheetUID, db);
                if (wo == null) return Json(new SimpleAjaxResult(false, L.__("WORK_ORDER_DOES_NOT_EXIST_MSG")));

                // Only "export" (ignoring case and surrounding spaces) selects -1. Any other
                // reportType selects 0, which means print.
                var export = reportType.Trim().Equals("export", StringComparison.CurrentCultureIgnoreCase) ? -1 : 0;

                Guid? nFileUID = null;
                var link =
                    db.CallSheetFiles.Where(f =>
                            f.nCallSheetUID == CallsheetUID &&
                            f.lCert != 0 &&
                            f.lCertExport == export &&
                            f.lCertCurrent != 0 &&
                            f.lActive != 0 &&
                            f.lDeleted == 0 &&
                            (portal && f.lPrivate == 0 || !portal))
                        .FirstOrDefault();
                if (link != null)
                {
                    var file = Models.File.Retrieve(link.nFileUID, db);
                    if (file.lActive == 0)
                    {
                        if (link.lCertExport != 0)
                            return Json(new SimpleAjaxResult(false, L.__("CURRENT_EXPORT_CERT_NOT_ACTIVE")));

                        return Json(new SimpleAjaxResult(false, L.__("CURRENT_PRINT_CERT_NOT_ACTIVE")));
                    }

                    nFileUID = link.nFileUID;
                }

                return Json(new {success = true, nFileUID});
            }
        }

        /// <summary>
        /// Returns the raw lActive value of the file instead of a boolean. A missing file returns a
        /// failure.
        /// </summary>
        [AllowedModes(ModuleType.METCal, ModuleType.METTeam, ModuleType.METTeamCustomerPortal, ModuleType.METTeamExpress,
            ModuleType.METTeamMobile)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult IsFileActive(Guid FileID)
        {
            var file = Models.File.Retrieve(FileID);
            if (file == null) return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

            return Json(new {success = true, fileActive = file.lActive});
        }

        /// <summary>
        /// Reports whether any current cert link exists for export and for print. Portal mode
        /// ignores private links. Both flags are false when no link matches.
        /// </summary>
        [AllowedModes(ModuleType.METCal, ModuleType.METTeam, ModuleType.METTeamCustomerPortal, ModuleType.METTeamExpress,
            ModuleType.METTeamMobile)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult ReadCurrentCertStatus(Guid CallsheetUID, bool portal = false)
        {
            var wo = CallSheet.Retrieve(CallsheetUID);
            if (wo == null) return Json(new SimpleAjaxResult(false, L.__("WORK_ORDER_DOES_NOT_EXIST_MSG")));

            var exportCurrent = false;
            var printCurrent = false;

            using (var db = new CymeToDataContext())
            {
                var links =
                    db.CallSheetFiles.Where(f =>
                            f.nCallSheetUID == CallsheetUID &&
                            f.lCert != 0 &&
                            f.lCertCurrent != 0 &&
                            f.lActive != 0 &&
                            f.lDeleted == 0 &&
                            (portal && f.lPrivate == 0 || !portal))
                        .ToList();
                // A link with any non-zero lCertExport counts as export; all others count as
                // print.
                foreach (var link in links)
                    if (link.lCertExport != 0) exportCurrent = true;
                    else printCurrent = true;

                return Json(new {success = true, exportCurrent, printCurrent});
            }
        }

        /// <summary>
        /// Puts the current user and active facility on the link before DeleteModel removes it. The
        /// CallSheetID argument is not used in the lookup.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult RemoveFile(Guid CallSheetID, Guid CallSheetFileID)
        {
            var link = CallSheetFile.Retrieve(CallSheetFileID);
            if (link == null) return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));
            link.nUpdateUserUID = NorbetraUser.CurrentUser.nUserUID;
            link.nUpdateFacilityUID = NorbetraUser.CurrentUser.ActiveFacility;
            return Json(DeleteModel(link, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG"));
        }

        /// <summary>
        /// Links an existing file to an existing work order. A missing work order or file returns a
        /// failure before anything is inserted.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult AttachFile(Guid CallSheetID, Guid FileID, bool? Private = false)
        {
            var callsheet = CallSheet.Retrieve(CallSheetID);
            if (callsheet == null) return Json(new SimpleAjaxResult(false, L.__("WORK_ORDER_DOES_NOT_EXIST_MSG")));

            var file = Models.File.Retrieve(FileID);
            if (file == null) return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

            var link = new CallSheetFile
            {
                nCallSheetUID = CallSheetID,
                nFileUID = FileID,
                lPrivate = Private.GetValueOrDefault() ? 1 : 0
            };

            var newUid =link.Insert();
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetFiles", "MET/TEAM");

            return Json(new {success = true, id = newUid});
        }

        /// <summary>
        /// Sends the old index address on to List with a permanent redirect.
        /// </summary>
        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }

        /// <summary>
        /// Reuses the Edit view with an empty view row, no readings and an empty attributes name.
        /// </summary>
        public ActionResult Create()
        {
            var callsheet = new vw_CallSheet();
            ViewData["HasReadings"] = false;
            ViewData["AttributesName"] = string.Empty;

            return View("Edit", callsheet);
        }

        /// <summary>
        /// Binds the posted form onto a new work order and converts each dropdown field from its
        /// displayed text back to its stored key, keeping the submitted text when no key matches.
        /// It then validates, inserts, and saves extended data from the ExtendedData form value.
        /// Any exception returns the default view instead of JSON.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(FormCollection submitted)
        {
            try
            {
                var model = new CallSheet();
                UpdateModel(model, submitted);

                using (var db = new CymeToDataContext())
                {
                    // The same nine dropdown conversions run in Edit. A field added to one list
                    // must also be added to the other.
                    model.cCallSheetStatus = LocaleHelper.GetDropdownKey(db, "CallSheets", "cCallSheetStatus",
                                                 model.cCallSheetStatus) ??
                                             model.cCallSheetStatus;
                    model.cCallSheetType = LocaleHelper.GetDropdownKey(db, "CallSheets", "cCallSheetType",
                                               model.cCallSheetType) ??
                                           model.cCallSheetType;
                    model.cArea = LocaleHelper.GetDropdownKey(db, "CallSheets", "cArea", model.cArea) ?? model.cArea;
                    model.cCertFormat = LocaleHelper.GetDropdownKey(db, "CallSheets", "cCertFormat", model.cCertFormat)
                                        ?? model.cCertFormat;
                    model.cInitialCondition = LocaleHelper.GetDropdownKey(db, "CallSheets", "cInitialCondition",
                                                  model.cInitialCondition) ??
                                              model.cInitialCondition;
                    model.cIntervalUOM = LocaleHelper.GetDropdownKey(db, "CallSheets", "cIntervalUOM",
                                             model.cIntervalUOM) ??
                                         model.cIntervalUOM;
                    model.cServiceReason = LocaleHelper.GetDropdownKey(db, "CallSheets", "cServiceReason",
                                               model.cServiceReason) ??
                                           model.cServiceReason;
                    model.cStickerType = LocaleHelper.GetDropdownKey(db, "CallSheets", "cStickerType",
                                             model.cStickerType) ??
                                         model.cStickerType;
                    model.cWorkOrderResults = LocaleHelper.GetDropdownKey(db, "CallSheets", "cWorkOrderResults",
                                                  model.cWorkOrderResults) ??
                                              model.cWorkOrderResults;

                    model.Validate(ModelState);
                    if (!ModelState.IsValid) return Json(new ExtValidationError(ModelState));

                    var newID = model.Insert(db);
                    // The id returned by Insert is checked with IsExistingRecord before extended
                    // data is saved against it. Otherwise a generic failure is returned.
                    if (newID.IsExistingRecord())
                    {
                        var ext = submitted["ExtendedData"];
                        ExtendedData.SaveExtendedData("CallSheet", newID, ext);
                        return Json(new {success = true, id = newID});
                    }

                    return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
                }
            }
            catch
            {
                return View();
            }
        }

        /// <summary>
        /// Customer portal view. First throws when the id has no row, and LockScreen is always
        /// called.
        /// </summary>
        [AllowedModes(ModuleType.METTeamCustomerPortal)]
        public ActionResult CustomerCallSheetView(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                var model = db.vw_CallSheets
                    .Where(cs => cs.nCallSheetUID == id)
                    .First();

                LockScreen();

                return View("CustomerCallSheetView", model);
            }
        }

        /// <summary>
        /// Loads the view row for editing. A closed work order is locked unless the session holds
        /// isUnlocked, which Unlock sets. The readings flag and name come from the attribute file
        /// when there is one, otherwise from the first result by ordinal, and stay false and empty
        /// when neither exists.
        /// </summary>
        [AlternateView(Mode = ModuleType.METTeamCustomerPortal, AlternateView = "CustomerCallSheetView")]
        public ActionResult Edit(Guid id)
        {
            vw_CallSheet model;
            using (var db = new CymeToDataContext())
            {
                var sessionData = HttpContext?.Session["isUnlocked"];
                model = db.vw_CallSheets
                    .Where(cs => cs.nCallSheetUID == id)
                    .First();

                if (model.IsClosed && sessionData == null)
                    LockScreen();

                #region Initialize instrument attributes

                ViewData["HasReadings"] = false;
                ViewData["AttributesName"] = string.Empty;

                // First load work order attribute file (it's own tab)...
                var attr = db.CallSheetAttributes.Where(csa =>
                        csa.nCallSheetAttributeUID == (model.nCallSheetAttributeUID ?? GuidNewRecord) &&
                        csa.lDeleted == 0 &&
                        csa.lActive != 0)
                    .FirstOrDefault();
                if (attr != null)
                {
                    ViewData["HasReadings"] = true;
                    ViewData["AttributesName"] = attr.cFileName;
                }
                else
                {
                    var result = db.CallSheetResults
                        .Where(csr => csr.nCallSheetUID == id && csr.lDeleted == 0 && csr.lActive != 0)
                        .OrderBy(o => o.nCallSheetResultOrdinal)
                        .FirstOrDefault();
                    if (result != null)
                    {
                        ViewData["HasReadings"] = true;
                        ViewData["AttributesName"] = result.cDescription;
                    }
                }

                #endregion
            }

            return View(model);
        }

        /// <summary>
        /// Saves an edit, with optional revision tracking. isUnlockedFlag in the form marks an
        /// unlocked edit of a closed record; without it, a closed record gets a model error and
        /// fails validation. The revision values "0", "1" and "2" raise the revision on every
        /// unlocked save, while "0a", "1a" and "2a" raise it only when revisionAnswer is "yes".
        /// </summary>
        [HttpPost]
        [ValidateInput(false)]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            var model = CallSheet.Retrieve(id);
            if (model == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            var isUnlockedFlag = submitted["isUnlockedFlag"];
            var isUnlocked = isUnlockedFlag?.Equals("true", StringComparison.CurrentCultureIgnoreCase) ?? false;

            // revisionAnswer must be present in the form, because ToString is called on the raw
            // value.
            var revisionAnswer = submitted["revisionAnswer"].ToString().Equals("yes", StringComparison.CurrentCultureIgnoreCase);
            var revisionOption = SystemDefault.IsActive("Work Order - Revision Tracking");
            var revisionValue = SystemDefault.GetValue("Work Order - Revision Tracking", string.Empty);

            var isLocked = model.IsClosed && !isUnlocked;

            // Create a new Revision of the callsheet...
            bool revisionLock = false;

            if (isUnlocked && revisionOption)
            {
                // With "1a" and the answer "no", revisionLock stays false. The revision is then
                // not raised and no certificate files are created after saving.
                if (revisionValue == "0" || revisionValue == "1" || revisionValue == "2") revisionLock = true;
                else if ((revisionValue == "0a" || revisionValue == "1a" || revisionValue == "2a") && revisionAnswer)
                    revisionLock = true;

                // A null revision starts at 0, so the first raise gives 1.
                model.nRevision = model.nRevision ?? 0;

                // The certificate number defaults to the work order number both before and after
                // binding, so a blank submission still gets one.
                if (string.IsNullOrEmpty(model.cCertificationNumber))
                    model.cCertificationNumber = model.cCallSheetNumber;

                if (revisionLock) model.nRevision = model.nRevision + 1;
            }

            UpdateModel(model, submitted);
            // The error is added after binding, so Validate below keeps the model state invalid
            // and the save is refused.
            if (isLocked)
                ModelState.AddModelError("cCallSheetStatus", L.__("THIS_WORK_ORDER_IS_LOCKED_MSG"));

            if (string.IsNullOrEmpty(model.cCertificationNumber))
                model.cCertificationNumber = model.cCallSheetNumber;

            using (var db = new CymeToDataContext())
            {
                model.cCallSheetStatus = LocaleHelper.GetDropdownKey(db, "CallSheets", "cCallSheetStatus",
                                             model.cCallSheetStatus) ??
                                         model.cCallSheetStatus;
                model.cCallSheetType = LocaleHelper.GetDropdownKey(db, "CallSheets", "cCallSheetType",
                                           model.cCallSheetType) ??
                                       model.cCallSheetType;
                model.cArea = LocaleHelper.GetDropdownKey(db, "CallSheets", "cArea", model.cArea) ?? model.cArea;
                model.cCertFormat = LocaleHelper.GetDropdownKey(db, "CallSheets", "cCertFormat", model.cCertFormat) ??
                                    model.cCertFormat;
                model.cInitialCondition = LocaleHelper.GetDropdownKey(db, "CallSheets", "cInitialCondition",
                                              model.cInitialCondition) ??
                                          model.cInitialCondition;
                model.cIntervalUOM = LocaleHelper.GetDropdownKey(db, "CallSheets", "cIntervalUOM", model.cIntervalUOM) ??
                                     model.cIntervalUOM;
                model.cServiceReason = LocaleHelper.GetDropdownKey(db, "CallSheets", "cServiceReason",
                                           model.cServiceReason) ??
                                       model.cServiceReason;
                model.cStickerType = LocaleHelper.GetDropdownKey(db, "CallSheets", "cStickerType", model.cStickerType) ??
                                     model.cStickerType;
                model.cWorkOrderResults = LocaleHelper.GetDropdownKey(db, "CallSheets", "cWorkOrderResults",
                                              model.cWorkOrderResults) ??
                                          model.cWorkOrderResults;

                // A quantity of zero is saved as 1.
                if (model.nQuantity == 0) model.nQuantity = 1;

                model.Validate(ModelState, submitted);
                if (!ModelState.IsValid) return Json(new ExtValidationError(ModelState));

                try
                {
                    // The work order and its extended data are saved together. An exception from
                    // either is logged and returns the generic save error.
                    model.Update(db);

                    var ext = submitted["ExtendedData"];
                    ExtendedData.SaveExtendedData("CallSheet", id, ext);
                }
                catch (Exception exception)
                {
                    LogError(exception);
                    return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
                }

                // The else below belongs to the inner if. It runs for unlocked, revision-tracked
                // saves where the value is "0" or "0a" or where revisionLock is false. It then
                // acts only when revisionLock is true, which means the value was "0" or "0a".
                if (isUnlocked && revisionOption)
                    if ((revisionValue != "0" && revisionValue != "0a") && revisionLock)
                    {
                        // "1" and "1a" create the customer certificate as private. "2" and "2a"
                        // create it as not private.
                        var customerCert = (revisionValue == "1" || revisionValue == "1a");

                        try
                        {
                            // Create FIRST Customer, THEN Internal...
                            model.CreateCertFiles(lockedState: true, makePrivate: customerCert);
                        }
                        catch
                        {
                            var message = L.__("VALIDATION_CERT_ERROR");
                            return Json(new ExtValidationError {success = false, msg = message});
                        }
                    }
                    else if (revisionLock)
                    {
                        // For "0" and "0a", no new files are created. Instead, every active link
                        // of this work order flagged as the current certificate loses that flag.
                        var links = db.CallSheetFiles
                            .Where(w =>
                                w.lActive != 0 &&
                                w.lDeleted == 0 &&
                                w.nCallSheetUID == id &&
                                w.lCertCurrent != 0
                            ).ToList();

                        foreach (var link in links)
                        {
                            link.lCertCurrent = 0;
                            link.Update();
                        }
                    }

                return Json(new SimpleAjaxResult(true, L.__("CALLSHEET_SAVED_MSG")));
            }
        }

        /// <summary>
        /// Maps the helper's result codes: 0 is success, 1 is blocked by problem reports, 2 is not
        /// found, and any other code is a generic error.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            var result = CallSheetHelper.DeleteWorkOrder(id);

            switch (result)
            {
                case 0:
                    return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                case 1:
                    return Json(new SimpleAjaxResult(false,
                        L.__("RECORD_CANNOT_BE_DELETED_CHECK_FOR_PROBLEM_REPORTS_MSG")));
                case 2:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                default:
                    return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
            }
        }

        /// <summary>
        /// Sets the session flag that Edit reads, then creates certificate files when the work
        /// order has none yet.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult Unlock(Guid id)
        {
            MTLogger.Log($"CallSheetController: Unlock ID={id}");

            HttpContext.Session["isUnlocked"] = true;
            SaveCertFilesOnUnlock(id);

            return Json(new SimpleAjaxResult(true, L.__("UNABLE_TO_UNLOCK")));
        }

        /// <summary>
        /// Removes the unlock flag, so Edit locks closed work orders again.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult DestroyUnlockSession()
        {
            HttpContext.Session.Remove("isUnlocked");
            return Json(new SimpleAjaxResult(true, L.__("Session object destroyed")));
        }

        // Returns the data to be used to refresh the Batch Processing Grid...
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult RefreshBatchGrid(List<Guid> ids, Guid nMasterUID)
        {
            // The master is moved to the front by removing it wherever it is and inserting it at
            // index 0, so [a, m, b] becomes [m, a, b]. The joined ids are passed to the grid as
            // its replacement string, and only the grid's store rows are returned.
            ids.Remove(nMasterUID);
            ids.Insert(0, nMasterUID);
            var idlist = string.Join(",", ids);

            var grid = HtmlGridHelper.RenderGrid("FillgrdCallSheetBatch",
                config: new {AjaxPaging = 150000, IncludeInactive = false}, strReplace: new[] {idlist});

            return Json(grid.Store.Data);
        }

        /// <summary>
        /// Copies selected fields and related rows from the master work order to every other listed
        /// work order, all in one context. Blank entries in toCopy are dropped, and an empty id
        /// list or field list fails at once. For each child, the steps are: clear signatures if
        /// asked, copy fixed and selected properties, save child and master, then copy a reading,
        /// logs, labor, standards, accreditations and extension fields, and add a line to the
        /// master note.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Batch(Guid? id, FormCollection submitted, List<string> toCopy, List<Guid> cids,
            Guid nMasterCallSheetUID, bool processAttributes = false, bool clearSignatures = true)
        {
            toCopy = toCopy?.Where(c => !c.Trim().Equals(string.Empty)).ToList();

            if (cids == null || cids.Count == 0)
                return Json(new SimpleAjaxResult(false, L.__("NO_CALLSHEETS_WERE_SPECIFIED_MSG")));

            if (toCopy == null || toCopy.Count == 0)
                return Json(new SimpleAjaxResult(false, L.__("NO_CALLSHEETS_FIELDS_SELECTED_MSG")));

            // Each flag is parsed as an integer and then as a boolean. A missing field counts as
            // 0, any non-zero number counts as true, and non-numeric text throws.
            var copyLog =
                Convert.ToBoolean(Convert.ToInt32(submitted["lCopyLogNotes"] ?? "0"));
            var copyLabor =
                Convert.ToBoolean(Convert.ToInt32(submitted["lCopyLabor"] ?? "0"));
            var copyStandards =
                Convert.ToBoolean(Convert.ToInt32(submitted["lCopyStandards"] ?? "0"));
            var copyAccreditations =
                Convert.ToBoolean(Convert.ToInt32(submitted["lCopyAccreditations"] ?? "0"));
            var addMasterNote =
                Convert.ToBoolean(Convert.ToInt32(submitted["lAddMasterLogNotes"] ?? "0"));
            var addChildNote =
                Convert.ToBoolean(Convert.ToInt32(submitted["lAddChildLogNotes"] ?? "0"));

            // Localised labels for the barcode and the work order number, used in the child and
            // master log notes.
            var item = new ExtLabel("Asset", "cBarcode", null).Text;
            var workOrder = new ExtLabel("CallSheet", "cCallSheetNumber", null).Text;

            using (var db = new CymeToDataContext())
            {
                var master = CallSheet.Retrieve(nMasterCallSheetUID, db);
                if (master == null)
                    return Json(new SimpleAjaxResult(false,
                        L.__("PLEASE_ENSURE_MASTER_RECORD_IS_SELECTED_MSG")));

                // The master asset's barcode is written into each child's log note.
                var masterItemBarcode = Asset.Retrieve(master.nAssetUID, db).cBarcode;

                var batchNote = new StringBuilder();
                // generate masterLogNote
                batchNote.Append(L.__("WORK_ORDER_WAS_USED_AS_MASTER_MSG") + Environment.NewLine);
                //for null cCertificationNumber for legacy data.
                if (string.IsNullOrEmpty(master.cCertificationNumber))
                    master.cCertificationNumber = master.cCallSheetNumber;
                // Each child is saved before the next one starts. A failure halfway leaves the
                // earlier children already changed.
                foreach (var nCallSheetUID in cids)
                {
                    // The master may be in cids and is skipped. Ids with no record are skipped as
                    // well.
                    if (nCallSheetUID == nMasterCallSheetUID) continue;

                    var child = CallSheet.Retrieve(nCallSheetUID, db);
                    if (child == null) continue;
                    var childItemBarcode = Asset.Retrieve(child.nAssetUID, db).cBarcode ?? string.Empty;
                    var childCallSheetStatus = child.cCallSheetStatus;

                    // clearSignatures is true by default, so children lose their approvals unless
                    // the caller turns this off.
                    if (clearSignatures)
                    {
                        if (child.nTechnicianApprovedByUID != null) child.nTechnicianApprovedByUID = null;
                        if (child.tTechnicianApprovedDate != null) child.tTechnicianApprovedDate = null;
                        if (child.nQCApprovedByUID != null) child.nQCApprovedByUID = null;
                        if (child.tQCApprovedDate != null) child.tQCApprovedDate = null;
                    }

                    // Every public property of the child is visited. The certificate number,
                    // results, working facility, owning lab and attribute id follow fixed rules.
                    // Any other property is copied from the master only when toCopy names it
                    // exactly. So a toCopy entry for cCertificationNumber or cWorkOrderResults
                    // never copies the master's value.
                    foreach (var property in child.GetType().GetProperties())
                    {
                        var field = property.Name;

                        if (field == "cCertificationNumber")
                        {
                            // For calibration types, the child's certificate number is reset to
                            // its own work order number.
                            if (ServiceType.IsCalibration(child.cCallSheetType, false))
                            {
                                child.cCertificationNumber = child.cCallSheetNumber;
                                //in case of legacy callsheets retrieved as nulls.
                                if (string.IsNullOrEmpty(master.cCertificationNumber))
                                    master.cCertificationNumber = master.cCallSheetNumber;
                                if (string.IsNullOrEmpty(child.cCertificationNumber))
                                    child.cCertificationNumber = child.cCallSheetNumber;
                            }
                        }
                        else if (field == "cWorkOrderResults")
                        {
                            // Results, working facility and owning lab are copied whenever the
                            // master has a value, whatever toCopy says.
                            if (!string.IsNullOrEmpty(master.cWorkOrderResults))
                                child.cWorkOrderResults = master.cWorkOrderResults;
                        }
                        else if (field == "nWorkingFacilityUID")
                        {
                            if (master.nWorkingFacilityUID != null) child.nWorkingFacilityUID = master.nWorkingFacilityUID;
                        }
                        else if (field == "nOwningLabUID")
                        {
                            if (master.nOwningLabUID != null) child.nOwningLabUID = master.nOwningLabUID;
                        }
                        else if (field == "nCallSheetAttributeUID" && processAttributes)
                        {
                            // A master with no attribute file, or one whose attribute row is
                            // missing, turns processAttributes off for this child and every later
                            // one. That also skips the reading copy below.
                            if (master.nCallSheetAttributeUID == null)
                            {
                                processAttributes = false;
                                continue;
                            }

                            var masterAttribute =
                                CallSheetAttribute.Retrieve(master.nCallSheetAttributeUID.Value, db);
                            if (masterAttribute == null)
                            {
                                processAttributes = false;
                                continue;
                            }

                            // First, make sure the CallSheet has an Instrument Attribute Stub.
                            //
                            // Since the prior process retains some referential integrity,
                            // the only time this should not be the stub is for batch processing,
                            // where we do not want to capture the attributes of the parent for the children...
                            if (child.nCallSheetAttributeUID == null)
                            {
                                // A child with no attribute row gets an empty one first, so there
                                // is a row to point at the master's file.
                                var attribute = new CallSheetAttribute();
                                child.nCallSheetAttributeUID = attribute.Insert(db);
                            }

                            var childAttribute = CallSheetAttribute.Retrieve(child.nCallSheetAttributeUID.Value, db);
                            if (childAttribute == null) continue;

                            // The child's attribute shares the master's file id and is renamed
                            // after the child's work order number, with a fixed extension.
                            childAttribute.nFileUID = masterAttribute.nFileUID;
                            childAttribute.cFileType = "NORBETRA";
                            childAttribute.cFileName = (child.cCallSheetNumber ?? string.Empty) + ".NORBETRA";
                            childAttribute.Update(db);
                        }
                        else if (toCopy.Any(c => c.Equals(field)))
                            ConfigHelper.SetPropertyByName(
                                child,
                                field,
                                ConfigHelper.GetPropertyValueByName(master, field));
                    }

                    // The child is saved after its properties change. master.Update runs once for
                    // each child.
                    child.Update(db);

                    master.Update(db);

                    #region Copy Readings

                    // Only the first active reading of the master is copied. Its work order id is
                    // changed to the child, and its dropdown fields are converted to keys through
                    // a second context before it is inserted.
                    if (processAttributes)
                    {
                        // Copy Reading...
                        var reading = db.CallSheetReadings
                            .Where(r => r.lActive != 0
                                        && r.lDeleted == 0
                                        && r.nCallSheetUID == nMasterCallSheetUID)
                            .FirstOrDefault();
                        if (reading != null)
                        {
                            reading.nCallSheetUID = child.nCallSheetUID;

                            using (var db5 = new CymeToDataContext())
                            {
                                reading.cFoundInTolerance =
                                    LocaleHelper.GetDropdownKey(db5, "CallSheetReadings", "cFoundInTolerance",
                                        reading.cFoundInTolerance) ?? reading.cFoundInTolerance;
                                reading.cMeasurementType =
                                    LocaleHelper.GetDropdownKey(db5, "CallSheetReadings", "cMeasurementType",
                                        reading.cMeasurementType) ?? reading.cMeasurementType;
                                reading.cLeftInTolerance =
                                    LocaleHelper.GetDropdownKey(db5, "CallSheetReadings", "cLeftInTolerance",
                                        reading.cLeftInTolerance) ?? reading.cLeftInTolerance;
                            }

                            reading.Insert(db);
                        }
                    }

                    #endregion

                    #region Copy Logs

                    if (copyLog)
                    {
                        // Master logs are copied in date order, except those with status
                        // "Received" or "Batch Master" and those whose status equals the child's
                        // status as it was before this pass. Each copy keeps the log's date and
                        // user.
                        var oldLogs = db.CallSheetLog
                            .Where(log => log.nCallSheetUID == nMasterCallSheetUID
                                          && log.cStatus != "Received"
                                          && log.cStatus != childCallSheetStatus
                                          && log.lDeleted == 0
                                          && log.lActive != 0
                                          && log.cStatus != "Batch Master")
                            .OrderBy(log => log.tDate)
                            .ToList();

                        foreach (var oldlog in oldLogs)
                        {
                            var newLog = new CallSheetLog
                            {
                                cLocation = oldlog.cLocation,
                                cStatus = oldlog.cStatus,
                                cType = oldlog.cType,
                                mLogNote = oldlog.mLogNote,
                                nCallSheetUID = child.nCallSheetUID,
                                tDate = oldlog.tDate,
                                nUserUID = oldlog.nUserUID
                            };

                            newLog.Insert(db);
                        }
                    }

                    if (addChildNote)
                    {
                        // The child's note names the master's barcode and work order number, using
                        // the localised labels.
                        var childLog = new CallSheetLog
                        {
                            nCallSheetUID = child.nCallSheetUID,
                            cStatus = "Batch Processed",
                            cType = "Batch",
                            tDate = DateTime.UtcNow,
                            nUserUID = NorbetraUser.CurrentUser.nUserUID,
                            mLogNote = string.Format(L.__("MASTER_WORK_ORDER_WAS_MSG"), item, masterItemBarcode,
                                workOrder,
                                master.cCallSheetNumber)
                        };
                        childLog.Insert(db);
                    }

                    // Adds a line such as "Item: B-17    Work Order: 1042", using the label texts.
                    // The master note built from these lines is written after the loop.
                    batchNote.AppendLine(item + ": " + childItemBarcode + "    " + workOrder + ": " +
                                         child.cCallSheetNumber);

                    #endregion

                    #region Copy Labor Records

                    if (copyLabor)
                    {
                        // Labor rows are copied in creation order. Each copy gets the child's id,
                        // and every other listed field is taken from the master's row unchanged.
                        var oldLabors = db.Labor
                            .Where(labor => labor.nCallSheetUID == nMasterCallSheetUID
                                            && labor.lDeleted == 0
                                            && labor.lActive != 0)
                            .OrderBy(labor => labor.tAddTime)
                            .ToList();
                        foreach (var oldLabor in oldLabors)
                        {
                            var newLabor = new Labor
                            {
                                cLaborAccount = oldLabor.cLaborAccount,
                                nCost = oldLabor.nCost,
                                nDuration = oldLabor.nDuration,
                                nJobNumberUID = oldLabor.nJobNumberUID,
                                nRate = oldLabor.nRate,
                                nSubCategoryUID = oldLabor.nSubCategoryUID,
                                nUserUID = oldLabor.nUserUID,
                                tEndTime = oldLabor.tEndTime,
                                tStartTime = oldLabor.tStartTime,
                                nCallSheetUID = child.nCallSheetUID,
                                nCategoryUID = oldLabor.nCategoryUID
                            };

                            newLabor.Insert(db);
                        }
                    }

                    #endregion

                    #region Copy Standards Used

                    if (copyStandards)
                    {
                        // Null work order and asset ids are compared through GuidNewRecord, so two
                        // nulls count as equal in the duplicate check. A child already linked to
                        // the same asset is skipped.
                        var standards = db.CallSheetStandardLink
                            .Where(standard => (standard.nCallSheetUID ?? GuidNewRecord) == nMasterCallSheetUID &&
                                               standard.lDeleted == 0 && standard.lActive != 0).ToList();
                        foreach (var standard in standards)
                        {
                            if (standard == null) continue;

                            var duplicate = db.CallSheetStandardLink.Any(w =>
                                (w.nCallSheetUID ?? GuidNewRecord) == child.nCallSheetUID &&
                                (w.nAssetUID ?? GuidNewRecord) == (standard.nAssetUID ?? GuidNewRecord) &&
                                w.lActive != 0 && w.lDeleted == 0);
                            if (duplicate) continue;

                            var model = new CallSheetStandardLink
                            {
                                nCallSheetUID = child.nCallSheetUID,
                                nAssetUID = standard.nAssetUID,
                                tMaintDate = standard.tMaintDate,
                                tMaintNextDate = standard.tMaintNextDate,
                                nLastStandardCallSheetUID = standard.nLastStandardCallSheetUID
                            };
                            model.Insert(db);
                        }
                    }

                    #endregion

                    #region Copy Accreditations

                    if (copyAccreditations)
                    {
                        // Accreditations the child already has as active links are skipped. The
                        // others are inserted as new links.
                        var accreditations = db.CallSheetAccreditationLink
                            .Where(accreditation => accreditation.nCallSheetUID == nMasterCallSheetUID &&
                                                    accreditation.lDeleted == 0 && accreditation.lActive != 0)
                            .ToList();
                        foreach (var accreditation in accreditations)
                        {
                            var duplicate = db.CallSheetAccreditationLink.Any(w =>
                                w.nCallSheetUID == child.nCallSheetUID &&
                                w.nAccreditationUID == accreditation.nAccreditationUID &&
                                w.lDeleted == 0 &&
                                w.lActive != 0);

                            if (duplicate) continue;

                            var model = new CallSheetAccreditationLink
                            {
                                nCallSheetUID = child.nCallSheetUID,
                                nAccreditationUID = accreditation.nAccreditationUID
                            };
                            model.Insert(db);
                        }
                    }

                    #endregion

                    #region Handle extended data

                    // Extension fields come from the "CallSheet" definitions. Only those listed in
                    // toCopy as "CallSheetEx.name" are copied from the master's active extension
                    // row.
                    var cseMaster = db.CallSheetEx.Where(data =>
                            data.nCallSheetUID == nMasterCallSheetUID && data.lDeleted == 0 && data.lActive != 0)
                        .FirstOrDefault();
                    var wocefields = ExtendedData.GetDefinitionsForType("CallSheet");
                    // A child with no extension row gets a new one in memory, keyed to the child.
                    var cseChild = db.CallSheetEx.Where(data =>
                                       data.nCallSheetUID == child.nCallSheetUID && data.lDeleted == 0 &&
                                       data.lActive != 0)
                                   .FirstOrDefault() ?? new CallSheetEx {nCallSheetUID = child.nCallSheetUID};

                    foreach (var ef in wocefields)
                    {
                        var key = ef.cExName;
                        var val = ConfigHelper.GetPropertyValueByName(cseMaster, key);

                        if (toCopy.FirstOrDefault(c => c.Equals("CallSheetEx." + key)) != null)
                            ConfigHelper.SetPropertyByName(cseChild, key, val);
                    }

                    // A row whose id is an existing record is updated; a new one is inserted.
                    if (cseChild.nCallSheetExUID.IsExistingRecord()) cseChild.Update(db);
                    else cseChild.Insert(db);

                    #endregion
                }

                // The master note holds the "used as master" line followed by one line per
                // processed child.
                if (addMasterNote)
                {
                    var logNotes = new CallSheetLog
                    {
                        cStatus = "Batch Master",
                        cType = "Batch",
                        nCallSheetUID = nMasterCallSheetUID,
                        tDate = DateTime.UtcNow,
                        nUserUID = NorbetraUser.CurrentUser.nUserUID,
                        mLogNote = batchNote.ToString()
                    };
                    logNotes.Insert(db);
                }

                // One audit reason covers the whole batch.
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");

                return Json(new SimpleAjaxResult(true, string.Empty));
            }
        }

        /// <summary>
        /// Starts a new batch selection by clearing the session list that AddBatchWorkOrder fills.
        /// </summary>
        public void CreateBatchWorkOrders()
        {
            Session["BatchWorkOrders"] = null;
        }

        /// <summary>
        /// Adds a work order id to the session list. An id already in the list is ignored.
        /// </summary>
        public void AddBatchWorkOrder(Guid nCallSheetUID)
        {
            var workOrders = (List<Guid>) Session["BatchWorkOrders"];

            if (workOrders == null) workOrders = new List<Guid>();

            if (!workOrders.Contains(nCallSheetUID)) workOrders.Add(nCallSheetUID);

            Session["BatchWorkOrders"] = workOrders;
        }

        /// <summary>
        /// Builds the batch model from the session list, with the master inserted at the front. A
        /// new-record id or an unknown master returns null instead of a view.
        /// </summary>
        public ActionResult Batch(Guid masterUID)
        {
            var workOrders = (List<Guid>) Session["BatchWorkOrders"] ?? new List<Guid>();

            // The session list is read before this check, but it is used only once the master is
            // found.
            if (GuidHandler.IsNewRecord(masterUID)) return null;

            var model = new BatchCallSheetModel();

            using (var db = new CymeToDataContext())
            {
                var callSheet = CallSheet.Retrieve(masterUID, db);
                if (callSheet == null) return null;

                model.nProcedureUID = callSheet.nProcedureUID ?? GuidNewRecord;
                foreach (var callsheet in workOrders) model.nCallSheetUIDS.Add(callsheet);

                model.nMasterCallSheetUID = masterUID;
                model.nCallSheetUIDS.Insert(0, masterUID);
            }

            return View(model);
        }

        /// <summary>
        /// TempData tells the shared Find page which controller and context to use, and to hide its
        /// add button.
        /// </summary>
        public ActionResult Find()
        {
            TempData["Controller"] = "CallSheet";
            TempData["Context"] = "FindCallsheet";
            TempData["DisableAddButton"] = "true";

            return RedirectToAction("Find", "Shared");
        }

        /// <summary>
        /// Prepares trace data and then previews the report through a ReportController that uses
        /// this controller's context. With start, end and depth all given, a reverse trace runs
        /// over whole days. Otherwise a forward trace runs to the maximum depth from the
        /// maintenance date, or from now when there is none.
        /// </summary>
        public ActionResult DoPrint(string id, Dictionary<string, string> parameters, Guid nCallSheetUID,
            bool? checkDupes, long? start, long? end, int? depth)
        {
            var callSheet = CallSheet.Retrieve(nCallSheetUID);
            var item = Asset.Retrieve(callSheet.nAssetUID);

            var unixstart = new DateTime(1970, 1, 1, 0, 0, 0);

            var connStr = WebConfigurationManager.ConnectionStrings["MetTrack_Dev"].ConnectionString;

            var parms = new Dictionary<string, string>();

            if (start != null && end != null && depth != null)
            {
                // start and end are milliseconds since 1970. Hours and minutes are removed from
                // both, then end moves to the last millisecond of its day. A start at 14:30:00.000
                // becomes 00:00:00.000, and an end at 14:30:00.000 becomes 23:59:59.999.
                var realstart = unixstart.AddMilliseconds((double) start);
                var realend = unixstart.AddMilliseconds((double) end);

                var offsetsHours = realstart.Hour;
                var offsetsMinutes = realstart.Minute;

                realstart = realstart.AddHours(-1 * offsetsHours).AddMinutes(-1 * offsetsMinutes);

                var offsetehHours = realend.Hour;
                var offsetemMinutes = realend.Minute;

                realend = realend.AddHours(-1 * offsetehHours).AddMinutes(-1 * offsetemMinutes)
                    .AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(999);

                // The trace table for the current user must exist before either trace runs, so
                // both branches call this first.
                Trace.SqlDb.EnsureTraceTable(NorbetraUser.CurrentUser.nUserUID, connStr);

                var reverseTrack = new Trace.TraceReverse();
                // The reverse trace receives the end of the range before its start.
                reverseTrack.StartReverse((int) depth, item.cBarcode, realend, realstart, NorbetraUser.CurrentUser.nUserUID,
                    connStr);

                parms.Add("@cTraceDirection", "Reverse");
            }
            else
            {
                var date = callSheet.tMaintDate ?? DateTime.UtcNow;

                Trace.SqlDb.EnsureTraceTable(NorbetraUser.CurrentUser.nUserUID, connStr);

                var forwardTrack = new Trace.TraceForward();
                forwardTrack.StartForward(forwardTrack.MaxTraceDepth, item.cBarcode, date,
                    NorbetraUser.CurrentUser.nUserUID,
                    checkDupes.GetValueOrDefault(), connStr);

                parms.Add("@cTraceDirection", "Forward");
            }

            var rc = new ReportController();

            // The report is filtered by the current user, matching the user whose trace table was
            // filled above.
            parms.Add("@nUserUID", NorbetraUser.CurrentUser.nUserUID.ToString());

            rc.ControllerContext = ControllerContext;
            return rc.PreviewReport(id, parms);
        }

        /// <summary>
        /// Returns every view reading of the work order, ordered by nOrder, together with the
        /// count.
        /// </summary>
        public ActionResult ListReadings(Guid nCallSheetUID, int recordStart = 0, int recordCount = 25,
            string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "",
            bool includeInactive = false)
        {
            {
                using (var db = new CymeToDataContext())
                {
                    var callSheetReadings = db.vw_CallSheetReadings
                        .Where(r => r.nCallSheetUID == nCallSheetUID)
                        .OrderBy(r => r.nOrder).ToList();

                    var result = new
                    {
                        totalCount = callSheetReadings.Count(),
                        records = callSheetReadings
                    };

                    return Json(result);
                }
            }
        }

        #region Get Ambient Conditions

        /// <summary>
        /// Builds the grid markup listing the fields that batch processing can copy. It combines
        /// the labelled work order fields from UCIData that are in the allowed list with every
        /// active extension definition, written as "CallSheetEx.name". The list is sorted by
        /// displayed text, and every row starts with copy ticked.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string LoadCallSheetBulkFields(object config = null)
        {
            // The allowed list is matched ignoring case. Extension fields bypass it through the
            // "CallSheetEx" prefix test below.
            var allowed = new List<string>
            {
                "nCategoryUID",
                "nSubCategoryUID",
                "nAssignedTechUID",
                "nTechnicianUID",
                "nSubContractorUID",
                "nSubContHours",
                "nSubContCost",
                "nSubContLabCost",
                "tDelayDate",
                "cInitialCondition",
                "cServiceReason",
                "cCallSheetType",
                "cStickerType",
                "cCallSheetStatus",
                "cInterval",
                "cIntervalUOM",
                "cTemperature",
                "cHumidity",
                "cPressure",
                "cArea",
                "cCertFormat",
                "tMaintDate",
                "tMaintNextDate",
                "nQuantity",
                "nPriority",
                "lISOCert",
                "lOnSite",
                "lReturnNoMaint",
                "lSubContracted",
                "lOOT",
                "lDelayed",
                "lCancelled",
                "lOptional1",
                "lOptional2",
                "mCallSheetNotes",
                "mAccuracyNotes",
                "mUncertaintyNotes",
                "mSubContractorNotes",
                "mOOTNotes",
                "mStickerNotes"
            };

            var data = new List<Dictionary<string, object>>();

            using (var db = new CymeToDataContext())
            {
                var uiDatas = db.UCIData
                    .Where(u => u.cModel == "CallSheets" &&
                                u.cProperty == "Label" &&
                                u.lDeleted == 0 &&
                                u.lActive != 0)
                    .OrderBy(u => u.cValue)
                    .Select(u => new {cValue = u.cValue, cField = u.cField})
                    .ToList();

                var exDefs = db.ExDef
                    .Where(ex => ex.cExType == "CallSheetEx" &&
                                 ex.lDeleted == 0 &&
                                 ex.lActive != 0)
                    .OrderBy(ex => ex.cDisplayName)
                    .Select(ex => new {cDisplayName = ex.cDisplayName, cExName = ex.cExName})
                    .ToList();

                // UCIData labels are localised before the two lists are merged, so sorting follows
                // the text the user sees.
                var list = uiDatas
                    .Select(u => (cValue: L.__(u.cValue), cField: u.cField))
                    .ToList();
                list.AddRange(exDefs
                    .Select(ex => (cValue: ex.cDisplayName, cField: "CallSheetEx." + ex.cExName))
                    .ToList());

                var extension = list.OrderBy(x => x.cValue).ToList();

                foreach (var item in extension)
                    if (allowed.Any(x => x.Equals(item.cField, StringComparison.CurrentCultureIgnoreCase)) ||
                        item.cField.StartsWith("CallSheetEx", StringComparison.CurrentCultureIgnoreCase))
                    {
                        Dictionary<string, object> dict;
                        dict = new Dictionary<string, object>
                            {{"cField", item.cField}, {"cValue", item.cValue}, {"lCopy", 1}};
                        data.Add(dict);
                    }
            }

            // The grid id comes from the ID entry in config, or from a fixed default built from
            // Guid.Empty. The store id appends "_store".
            var ID = ConfigHelper.GetPropertyValueByName<string>(config, "ID",
                "grid_" + Guid.Empty.ToString().Replace("-", string.Empty));
            var store = $"{ID}_store";
            //Define store...


            var pageData = new GridPageData
            {
                totalCount = data.Count,
                records = data
            };

            //Define columns...
            var styles = string.Empty;
            var handlers = string.Empty;
            // ParseStyle fills in the renderer string that the lCopy checkbox column uses.
            GridMethods.ParseStyle(ExtGridColumn.ColumnType.CheckBox, ref styles, ref handlers);

            var moduleGrid = new ExtGridPanel
            {
                ID = ID,
                Store = new ExtJsonStore
                {
                    ID = store,
                    IdProperty = "id",
                    TotalProperty = "totalRecords",
                    RootProperty = "records",
                    Fields = new[] {"cValue", "lCopy", "cField"},
                    Data = pageData
                },
                ColumnModel = new ExtColumnModel
                {
                    Columns = new[]
                    {
                        new ExtGridColumn
                        {
                            ID = "cValue",
                            DataIndex = "cValue",
                            Width = 250,
                            Hidden = false,
                            Header = L.__("Field"),
                            Tooltip = L.__("Field"),
                            RenderStyle = ExtGridColumn.ColumnType.DefaultString,
                            Sortable = true
                        },
                        new ExtGridColumn
                        {
                            ID = "lCopy",
                            DataIndex = "lCopy",
                            Width = 40,
                            Hidden = false,
                            Header = L.__("COPY"),
                            Tooltip = L.__("COPY"),
                            RenderStyle = ExtGridColumn.ColumnType.CheckBox,
                            Sortable = true,
                            Renderer = styles
                        },
                        new ExtGridColumn
                        {
                            ID = "cField",
                            DataIndex = "cField",
                            Width = 0,
                            Hidden = true,
                            Header = "cField",
                            RenderStyle = ExtGridColumn.ColumnType.DefaultString
                        }
                    }
                },
                SelectionModel = new ExtRowSelectionModel()
            };

            // The config is applied last, so its values override the defaults set above.
            if (config != null) ConfigHelper.ApplyConfig(moduleGrid, config);
            return moduleGrid.ToString();
        }

        /// <summary>
        /// Needs an active type/procedure default. Its template wins; otherwise the procedure's
        /// template is used. The id is returned as text only when that file exists, and every other
        /// case returns failure with an empty message.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetDataSheetFileUID(Guid nTypeUID, Guid nProcedureUID)
        {
            using (var db = new CymeToDataContext())
            {
                var typeProcDefault = db.TypeProcedureDefaults.FirstOrDefault(t =>
                    t.nTypeUID == nTypeUID &&
                    t.nProcedureUID == nProcedureUID &&
                    t.lActive != 0 &&
                    t.lDeleted == 0
                );

                Guid? attachementUID = GuidNewRecord;
                if (typeProcDefault == null) return Json(new SimpleAjaxResult(false, string.Empty));

                if (typeProcDefault.nAttTemplateUID.HasValue)
                {
                    attachementUID = typeProcDefault.nAttTemplateUID.Value;
                }
                else
                {
                    var model = Procedure.Retrieve(nProcedureUID, db);
                    if (model == null) return Json(new SimpleAjaxResult(false, string.Empty));

                    if (model.nAttTemplateUID.HasValue) attachementUID = model.nAttTemplateUID.Value;
                }

                var file = Models.File.Retrieve(attachementUID.Value, db);
                if (file != null) return Json(new SimpleAjaxResult(true, attachementUID.ToEnString()));

                return Json(new SimpleAjaxResult(false, string.Empty));
            }
        }


        /// <summary>
        /// Returns "id;procedure name". When neither the default nor an active procedure has a
        /// template, the id part is empty, as in ";Proc A". A missing procedure leaves the name
        /// part empty.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string GetDataSheetForTpd(Guid nTypeProcedureDefaultUID)
        {
            using (var db = new CymeToDataContext())
            {
                var tpd = TypeProcedureDefault.Retrieve(nTypeProcedureDefaultUID, db);
                if (tpd == null) return string.Empty;

                var procedure = db.Procedures
                    .Where(p => p.nProcedureUID == tpd.nProcedureUID && p.lActive != 0 && p.lDeleted == 0)
                    .FirstOrDefault();
                if (procedure != null && !tpd.nAttTemplateUID.HasValue && !procedure.nAttTemplateUID.HasValue)
                    return $"{string.Empty};{procedure.cProcedureName}";

                return $"{tpd.nTypeProcedureDefaultUID};{procedure?.cProcedureName}";
            }
        }

        /// <summary>
        /// One sensor reading: the section name, the raw temperature and humidity text, and the UTC
        /// time.
        /// </summary>
        public class AmbientConditionsData
        {
            public string Sensor { get; set; }
            public string Temperature { get; set; }
            public string Humidity { get; set; }
            public DateTime? AmbientTime { get; set; }
        }

        public ActionResult AmbientConditions()
        {
            return View();
        }

        /// <summary>
        /// Reads the INI file path from a system default. It first opens and closes the file so
        /// that a missing file, denied access or other IO errors each return their own message. It
        /// then builds one reading for each non-empty section that has a timestamp. Timestamps are
        /// Unix seconds, so 60 means one minute after the epoch, in UTC.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public JsonResult getAmbConditionsGridData()
        {
            var pathToINIFile = SystemDefault.GetValue(
                "Work Order – Temperature and Humidity Data",
                string.Empty);

            try
            {
                // The stream is opened and closed at once; only the exceptions matter here.
                using (var stream = System.IO.File.OpenRead(pathToINIFile)) { };
            }
            catch (System.IO.FileNotFoundException)
            {
                return Json(new { success = false, msg = L.__("RHT_INI_FILE_NOT_FOUND_MSG") }, JsonRequestBehavior.AllowGet);
            }
            catch (UnauthorizedAccessException)
            {
                return Json(new { success = false, msg = L.__("RHT_INI_FILE_ACCESS_DENIED_MSG") }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ioError)
            {
                return Json(new { success = false, msg = L.__("RHT_INI_FILE_ERROR") + " " + ioError.Message }, JsonRequestBehavior.AllowGet);
            }

            IniFileName _iniFile = new IniFileName(pathToINIFile);

            var readings = new List<AmbientConditionsData>();

            try
            {
                string[] sections = _iniFile.GetSectionNames();

                if (sections != null)
                {
                    // A single empty section name is treated as an invalid or empty file.
                    if (sections.Length <= 1 && string.IsNullOrEmpty(sections[0]))
                    {
                        return Json(new { success = false, msg = L.__("RHT_INI_FILE_INVALID_FORMAT_OR_NO_DATA") }, JsonRequestBehavior.AllowGet);
                    }

                    foreach (var sec in sections)
                    {
                        if (!string.IsNullOrEmpty(sec))
                        {
                            string timestamp = _iniFile.GetEntryValue(sec, "timestamp");

                            // A section without a timestamp is skipped. A non-numeric timestamp
                            // throws and is reported through the catch below.
                            if (!string.IsNullOrEmpty(timestamp))
                            {
                                DateTime timestampUTC = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(Convert.ToDouble(timestamp));

                                var t = _iniFile.GetEntryValue(sec, "temperature");
                                var h = _iniFile.GetEntryValue(sec, "humidity");

                                readings.Add(new AmbientConditionsData() { Sensor = sec, Temperature = t, Humidity = h, AmbientTime = timestampUTC });
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                this.LogError(e);

                return Json(new { success = false, msg = L.__("RHT_INI_FILE_EXCEPTION") + " " + e.Message }, JsonRequestBehavior.AllowGet);
            }

            // A file whose sections all lack timestamps ends here with the no-data message.
            if (readings.Count == 0)
            {
                return Json(new { success = false, msg = L.__("RHT_INI_FILE_NO DATA") }, JsonRequestBehavior.AllowGet);
            }

            return Json(new { success = true, records = readings }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Uses the same file checks as getAmbConditionsGridData, but succeeds only when the file
        /// has exactly one non-empty section. Timestamps are not read, so AmbientTime stays null.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public JsonResult checkForSingleSection()
        {
            var pathToINIFile = SystemDefault.GetValue(
            "Work Order – Temperature and Humidity Data",
            string.Empty);

            try
            {
                using (var stream = System.IO.File.OpenRead(pathToINIFile)) { };
            }
            catch (System.IO.FileNotFoundException)
            {
                return Json(new { success = false, msg = L.__("RHT_INI_FILE_NOT_FOUND_MSG") }, JsonRequestBehavior.AllowGet);
            }
            catch (UnauthorizedAccessException)
            {
                return Json(new { success = false, msg = L.__("RHT_INI_FILE_ACCESS_DENIED_MSG") }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ioError)
            {
                return Json(new { success = false, msg = L.__("RHT_INI_FILE_ERROR") + " " + ioError.Message }, JsonRequestBehavior.AllowGet);
            }

            IniFileName _iniFile = new IniFileName(pathToINIFile);

            var readings = new List<AmbientConditionsData>();

            try
            {
                string[] sections = _iniFile.GetSectionNames();

                if (sections != null)
                {
                    if (sections.Length <= 1 && string.IsNullOrEmpty(sections[0]))
                    {
                        return Json(new { success = false, msg = L.__("RHT_INI_FILE_INVALID_FORMAT_OR_NO_DATA") }, JsonRequestBehavior.AllowGet);
                    }
                    // More than one section is rejected before any values are read.
                    if (sections.Length > 1)
                    {
                        return Json(new { success = false, msg = L.__("RHT_INI_FILE_INVALID_FORMAT_OR_NO_DATA") }, JsonRequestBehavior.AllowGet);
                    }

                    foreach (var sec in sections)
                    {
                        if (!string.IsNullOrEmpty(sec))
                        {
                            var t = _iniFile.GetEntryValue(sec, "temperature");
                            var h = _iniFile.GetEntryValue(sec, "humidity");

                            readings.Add(new AmbientConditionsData() { Sensor = sec, Temperature = t, Humidity = h});
                        }
                    }
                }
            }
            catch (Exception e)
            {
                this.LogError(e);

                return Json(new { success = false, msg = L.__("RHT_INI_FILE_EXCEPTION") + " " + e.Message }, JsonRequestBehavior.AllowGet);
            }

            if (readings.Count == 0 || readings.Count > 1)
            {
                return Json(new { success = false, msg = L.__("RHT_INI_FILE_NO DATA") }, JsonRequestBehavior.AllowGet);
            }

            return Json(new { success = true, records = readings }, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region Utility

        /// <summary>
        /// Returns the stored bytes when present. Otherwise it reads the file at cFilePath
        /// completely, and throws when that path does not exist.
        /// </summary>
        private byte[] getFileData(CallSheetAttribute model)
        {
            if (model.iFile != null) return model.iFile.ToArray();

            if (!System.IO.File.Exists(model.cFilePath)) throw new Exception("The indicated file does not exist");

            var stream = System.IO.File.OpenRead(model.cFilePath);
            using (var reader = new BinaryReader(stream))
            {
                return reader.ReadBytes((int) reader.BaseStream.Length);
            }
        }

        /// <summary>
        /// Creates certificate files only when the work order has no active cert link yet and
        /// revision tracking is on with a value other than "0" or "0a". The values "1" and "1a"
        /// make the customer certificate private. Exceptions from CreateCertFiles are logged and
        /// not passed on.
        /// </summary>
        public void SaveCertFilesOnUnlock(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                var fileCount = db.CallSheetFiles.Where(f =>
                        f.nCallSheetUID == id &&
                        f.lCert != 0 &&
                        f.lActive != 0 &&
                        f.lDeleted == 0)
                    .Count();
                if (fileCount > 0)
                {
                    MTLogger.Log("SaveCertFilesOnUnlock: fileCount > 0 , returning...");
                    return;
                }

                var revisionOption = SystemDefault.IsActive("Work Order - Revision Tracking");
                if (!revisionOption)
                {
                    MTLogger.Log(
                        $"SaveCertFilesOnUnlock: SystemDefault: (WORK_ORDER_REVISION_TRACKING) is ${!revisionOption} , returning...");
                    return;
                }

                var revisionValue = SystemDefault.GetValue("Work Order - Revision Tracking", string.Empty);

                MTLogger.Log($"SaveCertFilesOnUnlock: retrieve Callsheet id={id}");
                var callsheet = CallSheet.Retrieve(id, db);
                // Values are trimmed here, unlike the exact comparisons in Edit, so " 1 " counts
                // as "1".
                if (revisionValue.Trim() != "0" && revisionValue.Trim() != "0a")
                {
                    var customerCert = (revisionValue.Trim() == "1" || revisionValue.Trim() == "1a");

                    try
                    {
                        MTLogger.Log("SaveCertFilesOnUnlock: calling CreateCertFiles ");
                        // Create FIRST Customer, THEN Internal...
                        callsheet.CreateCertFiles(lockedState: true, makePrivate: customerCert);
                    }
                    catch (Exception ex)
                    {
                        MTLogger.Log("SaveCertFilesOnUnlock: exception creating cert files: Message:" + ex.Message);
                        return;
                    }
                }
                else
                {
                    MTLogger.Log("SaveCertFilesOnUnlock: revisionValue = '0' OR revisionValue = '0a' ");
                }
            }
        }

        /// <summary>
        /// Takes a byte array that AddFile stored out of the application-wide dictionary while
        /// holding the application lock, so each id can be downloaded once. It then writes the
        /// bytes as a UTF-16 CSV attachment that starts with the byte-order mark. An unknown id
        /// returns null without writing a response.
        /// </summary>
        public string RetrieveFile(int fileId)
        {
            byte[] file;
            HttpContext.Application.Lock();
            try
            {
                if (HttpContext.Application["files"] == null)
                    HttpContext.Application["files"] = new Dictionary<int, byte[]>();

                var files = HttpContext.Application["files"] as Dictionary<int, byte[]>;

                if (files.ContainsKey(fileId))
                    file = files[fileId];
                else
                    return null;

                files.Remove(fileId);
            }
            finally
            {
                HttpContext.Application.UnLock();
            }

            Response.ContentType = "text/csv";
            Response.AddHeader("Content-Disposition", "attachment; filename=\"PrintReport.csv\"");
            Response.ContentEncoding = Encoding.Unicode;
            // Content-Length counts the byte-order mark plus the data, so a 100-byte file is sent
            // as 102 bytes.
            Response.AddHeader("Content-Length", (file.Length + Encoding.Unicode.GetPreamble().Length).ToString());
            Response.BinaryWrite(Encoding.Unicode.GetPreamble());
            Response.BinaryWrite(file);
            Response.End();

            return null;
        }

        /// <summary>
        /// Stores bytes for a later RetrieveFile. The id is the current UTC tick count divided by
        /// 10^7, cast to int, and then increased until it is not in the dictionary.
        /// </summary>
        private int AddFile(byte[] file)
        {
            var fileId = (int) (DateTime.UtcNow.Ticks / 1e7);

            if (HttpContext.Application["files"] == null)
                HttpContext.Application["files"] = new Dictionary<int, byte[]>();

            var files = HttpContext.Application["files"] as Dictionary<int, byte[]>;

            while (files.ContainsKey(fileId)) fileId++;

            files.Add(fileId, file);

            return fileId;
        }

        /// <summary>
        /// Prompt fields in this list get PreventNegativeListener instead of EmptyListener in
        /// DynamicForm.
        /// </summary>
        private readonly List<string> _dynamicPreventNegativeFields = new List<string>
        {
            "CallSheets.nSubContCost",
            "CallSheets.nSubContHours",
            "CallSheets.nSubContLabCost"
        };

        /// <summary>
        /// Prompt fields in this list are marked IsCurrency in DynamicForm. Keys are "Table.Column"
        /// and are matched case-sensitively.
        /// </summary>
        private readonly List<string> _dynamicCurrencyFields = new List<string>
        {
            "Assets.nItemCost",
            "Assets.nReplacementCost",
            "AssetEx.nField4",
            "AssetEx.nField5",
            "AssetEx.nField6",
            "CallSheets.nSubContCost",
            "CallSheets.nSubContLabCost",
            "CallSheetEx.nField1",
            "CallSheetEx.nField2",
            "CallSheetEx.nField3",
            "CallSheetEx.nField4",
            "CallSheetEx.nField5",
            "CallSheetEx.nField6",
            "CallSheetEx.nField7",
            "CallSheetEx.nField8",
            "CallSheetEx.nField9",
            "CallSheetEx.nField10",
            "CallSheetEx.nField11",
            "CallSheetEx.nField12",
            "CallSheetEx.nField13",
            "CallSheetEx.nField14",
            "CallSheetEx.nField15",
            "CallSheetEx.nField16",
            "CallSheetEx.nField17",
            "CallSheetEx.nField18",
            "CallSheetEx.nField19",
            "CallSheetEx.nField20",
            "CallSheetEx.nField21",
            "CallSheetEx.nField22",
            "CallSheetEx.nField23",
            "CallSheetEx.nField24",
            "CallSheetEx.nField25",
            "CallSheetEx.nField26",
            "CallSheetEx.nField27",
            "CallSheetEx.nField28",
            "CallSheetEx.nField29",
            "CallSheetEx.nField30",
            "CallSheetEx.nField31",
            "CallSheetEx.nField32",
            "CallSheetEx.nField33",
            "CallSheetEx.nField34",
            "CallSheetEx.nField35"
        };

        #endregion
    }
}
