/*
 * Builds server-side configuration objects for Ext JS form widgets, which Newtonsoft attributes
 * serialize to JSON by mapping each property to a client config key. ExtField reads per-table,
 * per-column UI settings and group-based field security, then picks a widget type from the
 * configured render type. In onBeforeRender it adds read-only styling, builds a combo data store
 * and sets checkbox state. LookupField builds a composite from a hidden foreign-key field, a
 * display trigger field and an optional edit button, and takes the display text from the
 * referenced record. ExtContainer wraps child components in a form layout. Table and ID must be
 * set before customizations are applied, because every config and security lookup is keyed on
 * them.
 */
using GuidHelper;
using bravator.Json;
using bravator.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Dynamic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace bravator.Helpers
{
    /// <summary>
    /// Base field description. Construction sets identity and defaults.
    /// ApplyCustomizationsAndSecurity overlays stored UI and security settings. onBeforeRender
    /// completes whatever depends on the final XType, Mode, Value and ReadOnly.
    /// </summary>
    public class ExtField : ExtComponent
    {
        /// <summary>
        /// Counter shared by every ExtField built through the parameterless constructor, which
        /// numbers each instance in sequence: the first gets ID "1", the next "2", and so on.
        /// </summary>
        static int controlID;

        [Newtonsoft.Json.JsonProperty("disableCustomizations", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public bool? DisableCustomizations { get; set; }

        [Newtonsoft.Json.JsonProperty("fieldLabel")]
        public virtual string Label { get; set; }
        /// <summary>
        /// DefaultValueHandling.Include makes allowBlank appear in the JSON even when it equals its
        /// declared default of true.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("allowBlank", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), DefaultValue(true)]
        public virtual bool AllowBlank { get; set; }
        [Newtonsoft.Json.JsonProperty("blankText", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore), DefaultValue(null)]
        public virtual string BlankText { get; set; }
        [Newtonsoft.Json.JsonProperty("anchor", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public string Anchor { get; set; }
        [Newtonsoft.Json.JsonProperty("boxLabel", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public string CheckboxLabel { get; set; }
        [Newtonsoft.Json.JsonProperty("checked", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public bool? Checked { get; set; }
        [Newtonsoft.Json.JsonProperty("enableKeyEvents", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public bool? EnableKeyEvents { get; set; }
        [Newtonsoft.Json.JsonProperty("isCurrency", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(false)]
        public bool? IsCurrency { get; set; }
        [Newtonsoft.Json.JsonProperty("flex", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public int? Flex { get; set; }
        [Newtonsoft.Json.JsonProperty("hideLabel", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public bool? HideLabel { get; set; }
        [Newtonsoft.Json.JsonProperty("fieldClass", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public string FieldClass { get; set; }
        [Newtonsoft.Json.JsonProperty("focusClass", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public string FocusClass { get; set; }
        [Newtonsoft.Json.JsonProperty("inputType", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public string InputType { get; set; }
        [Newtonsoft.Json.JsonProperty("invalidText", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public string InvalidText { get; set; }
        [Newtonsoft.Json.JsonProperty("invalidClass", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public string InvalidClass { get; set; }
        [Newtonsoft.Json.JsonProperty("preventMark", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public bool? PreventMark { get; set; }
        [Newtonsoft.Json.JsonProperty("minChars", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public virtual int? Minchars { get; set; }
        [Newtonsoft.Json.JsonProperty("maxLength", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public virtual int? MaxLength { get; set; }
        /// <summary>
        /// NullValueHandling.Include writes an explicit null value rather than omitting the key,
        /// unlike most properties here.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("value", NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public virtual object Value { get; set; }
        [Newtonsoft.Json.JsonProperty("autoSelect", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public virtual bool? AutoSelect { get; set; }

        [Newtonsoft.Json.JsonProperty("displayField", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public virtual string DisplayField { get; set; }

        [Newtonsoft.Json.JsonProperty("editable", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public virtual bool? Editable { get; set; }

        [Newtonsoft.Json.JsonProperty("forceSelection", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public virtual bool? ForceSelection { get; set; }

        [Newtonsoft.Json.JsonProperty("itemSelector", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public virtual string ItemSelector { get; set; }

        [Newtonsoft.Json.JsonProperty("mode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public virtual string Mode { get; set; }

        /// <summary>
        /// The combo store is built lazily in onBeforeRender only when this is still null, so a
        /// store assigned by a caller is kept as is.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(JsonUnquotedStringConverter))]
        [Newtonsoft.Json.JsonProperty("store", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public virtual ExtDataStore Store { get; set; }

        [Newtonsoft.Json.JsonProperty("submitValue", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public virtual bool? SubmitValue { get; set; }

        /// <summary>
        /// Holds JavaScript expression text rather than data; initCombo sets it to an Ext.XTemplate
        /// constructor call that renders cTextLocalized.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(JsonUnquotedStringConverter))]
        [Newtonsoft.Json.JsonProperty("tpl", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public virtual string TPL { get; set; }

        [Newtonsoft.Json.JsonProperty("triggerClass", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public virtual string TriggerClass { get; set; }
        [Newtonsoft.Json.JsonProperty("triggerAction", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public virtual string TriggerAction { get; set; }
        /// <summary>
        /// Holds the source of a JavaScript function; LookupField fills it with a handler that
        /// calls app.doLookup.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(JsonUnquotedStringConverter))]
        [Newtonsoft.Json.JsonProperty("onTriggerClick", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public virtual string TriggerHandler { get; set; }
        [Newtonsoft.Json.JsonProperty("autocompleteHandler", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public string AutocompleteHandler { get; set; }
        [Newtonsoft.Json.JsonProperty("valueField", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public virtual string ValueField { get; set; }

        [Newtonsoft.Json.JsonConverter(typeof(JsonUnquotedStringConverter))]
        [Newtonsoft.Json.JsonProperty("maxValue", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public virtual object MaxValue { get; set; }

        [Newtonsoft.Json.JsonConverter(typeof(JsonUnquotedStringConverter))]
        [Newtonsoft.Json.JsonProperty("minValue", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public virtual object MinValue { get; set; }

        /// <summary>
        /// Serialized through JsonConfigConverter instead of the unquoted-string converter used by
        /// MaxValue and MinValue.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(JsonConfigConverter))]
        [Newtonsoft.Json.JsonProperty("validator", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public virtual object Validator { get; set; }

        [DefaultValue(false)]
        public bool LocalizeValue { get; set; }

        /// <summary>
        /// Used by subclasses that set Table and ID themselves, such as LookupField. Each call
        /// consumes the next controlID number, so the ID is a placeholder until the subclass
        /// overwrites it.
        /// </summary>
        protected ExtField()
            : base()
        {
            XType = "textfield";
            ID = (++controlID).ToString();
            Disabled = false;
            Hidden = false;
            AllowBlank = true;
        }

        /// <summary>
        /// Delegates with an empty string, so Value starts as "" rather than null.
        /// </summary>
        public ExtField(string Table, string ID) : this(Table, ID, "") { }
        public ExtField(string Table, string ID, object Value)
            : base(Table, ID)
        {
            AllowBlank = true;
            // Any value is stored as its ToString text. For example, the int 5 becomes "5" and a
            // Guid becomes its hyphenated form, while null stays null (ExtCompositeField turns
            // null into "" instead).
            this.Value = (Value == null ? null : Value.ToString());
        }

        /// <summary>
        /// Calls the base customizations first, then overwrites label, tooltip, Disabled and Hidden
        /// from the stored UI config for Table and ID. A missing isEnabled or isVisible counts as
        /// true, so the field is shown and enabled unless the config or a group-security rule says
        /// otherwise.
        /// </summary>
        public override void ApplyCustomizationsAndSecurity()
        {
            base.ApplyCustomizationsAndSecurity();

            var uiConfig = ViewCache.GetFieldConfig(Table, ID);
            var securityConfig = UCIData.GetFieldSecurity(Table, ID);

            this.Label = uiConfig.fieldLabel;
            this.Tooltip = uiConfig.fieldTooltip;
            // Either source can disable the field. For example, isEnabled null with a failing
            // lEnabled security check still gives Disabled = true.
            this.Disabled = !(uiConfig.isEnabled ?? true) || failsGroupMembershipCheck(securityConfig, "lEnabled");
            this.Hidden = !(uiConfig.isVisible ?? true) || failsGroupMembershipCheck(securityConfig, "lVisible");

            // renderType must be non-null, since ToLower on null throws. An unrecognised render
            // type leaves XType as it was.
            switch (uiConfig.renderType.ToLower())
            {
                case "textbox": this.XType = "textfield"; break;
                case "datepicker": this.XType = "datefield"; break;
                case "number": this.XType = "numericfield"; break;
                case "lookup": this.XType = "compositefield"; break;
                case "combo": initCombo(); break;
                // The label moves to the box label so it prints beside the box, and the normal
                // field label is blanked to avoid showing it twice.
                case "checkbox":
                    this.XType = "xcheckbox";
                    this.CheckboxLabel = this.Label;
                    this.Label = string.Empty;
                    // Any text other than "" or "0" counts as checked. For example, "1" or "True"
                    // gives true, and "0", "" or null gives false.
                    this.Checked = this.Value != null && this.Value.ToString() != string.Empty && this.Value.ToString() != "0";
                    break;
                case "memo":
                    this.XType = "textarea";
                    this.EnableKeyEvents = true;
                    break;
            }

            // Snapshot taken after the switch, so RenderType carries the raw configured value
            // while Disabled and Hidden already include the security results.
            this.ClientConfig = new
            {
                Disabled = this.Disabled,
                Hidden = this.Hidden,
                ReadOnly = this.ReadOnly,
                RenderType = uiConfig.renderType,
                Table = this.Table,
                ID = this.ID
            };
        }

        /// <summary>
        /// Configures a non-editable, forced-selection combo whose list shows cTextLocalized and
        /// submits cText. These are the two field names produced by both combo store builders, so
        /// renaming one side breaks the binding. The store itself is left for onBeforeRender.
        /// </summary>
        private void initCombo()
        {
            this.XType = "combo";
            this.Mode = "local";
            this.TPL = "new Ext.XTemplate('<tpl for=\".\"><div class=\"combo-result-item\">','<div>{cTextLocalized}</div>','</div></tpl>')";
            this.ItemSelector = "div.combo-result-item";
            this.DisplayField = "cTextLocalized";
            this.ValueField = "cText";
            this.Editable = false;
            this.ForceSelection = true;
            this.AutoSelect = false;
            this.Minchars = 0;
            this.AllowBlank = true;
            this.TriggerAction = "all";
        }

        /// <summary>
        /// Remote variant: the store loads itself from /UCI/GetComboData, passing this field's
        /// Table and ID as Table and Column, and reads rows from the cValues property of the
        /// response.
        /// </summary>
        private ExtDataStore GenerateRemoteComboStore()
        {
            return new ExtJsonStore()
            {
                AutoLoad = true,
                Url = "/UCI/GetComboData",
                RootProperty = "cValues",
                Fields = new object[] { new { Name = "cText", Mapping = "cText" }, new { Name = "cTextLocalized", Mapping = "cTextLocalized" } },
                BaseParameters = new { Table = Table, Column = ID }
            };
        }

        /// <summary>
        /// Builds an in-memory array store of [cText, localized text] pairs. The table and column
        /// are first passed by ref through Customization.ResolveComboBoxRoute, so the lookup may
        /// target a different model or field than the one rendered.
        /// </summary>
        private ExtDataStore GenerateLocalComboStore()
        {
            var table = Table;
            var id = ID;

            Customization.ResolveComboBoxRoute(ref table, ref id);

            using (var context = new CymeToDataContext())
            {
                // Tables whose name ends in "ex", compared case-insensitively (for example
                // "OrdersEx"), take their items from ExtendedData instead of the ComboData table.
                // The data context is still created and disposed on this path.
                if (table.ToLower().EndsWith("ex"))
                {
                    var comboDataListEx = ExtendedData.GetComboItems(table, id).Select(record => new List<object> { record.cText, L.__(record.cText) }).ToList();
                    return new ExtArrayStore() { AutoLoad = true, Fields = new[] { "cText", "cTextLocalized" }, Data = comboDataListEx };
                }

                // Facility-specific values are used only when the user has an active facility that
                // is an existing record and at least one matching row exists for it. Otherwise the
                // code falls through to the stored procedure called with a null facility.
                var facilityUid = NorbetraUser.CurrentUser.ActiveFacility;
                if (GuidHandler.IsExistingRecord(facilityUid))
                {
                    var activeFacilityUid = NorbetraUser.CurrentUser.GetActiveFacility().nFacilityUID;
                    // A null nFacilityUID is replaced with KnownGuids.GuidNewRecord before
                    // comparison, so rows without a facility match only if that GUID is the active
                    // facility. Only active rows that are not deleted count.
                    var comboDataFacilityFound = context.ComboData
                        .Where(cmbData => cmbData.cModel == table && cmbData.cField == id &&
                                        (cmbData.nFacilityUID ?? KnownGuids.GuidNewRecord) == activeFacilityUid &&
                                        cmbData.lActive != 0 && cmbData.lDeleted == 0)
                        .Select(cmbData => cmbData.nFacilityUID)
                        .ToList();

                    if (comboDataFacilityFound.Count() > 0)
                    {
                        var comboDataListFacility = context.spl_GetComboDataValues(table, id, activeFacilityUid)
                                                            .Select(record => new List<object> { record.cText, L.__(record.cText) }).ToList();

                        return new ExtArrayStore() { AutoLoad = true, Fields = new[] { "cText", "cTextLocalized" }, Data = comboDataListFacility };
                    }
                }

                var comboDataList = context.spl_GetComboDataValues(table, id, null)
                                           .Select(record => new List<object> { record.cText, L.__(record.cText) }).ToList();
                return new ExtArrayStore() { AutoLoad = true, Fields = new[] { "cText", "cTextLocalized" }, Data = comboDataList };
            }
        }

        /// <summary>
        /// Returns true when at least one security row has the named flag set and the user belongs
        /// to none of those rows' groups. For example, with lEnabled rows for groups A and B, a
        /// user in B passes (false) and a user in neither fails (true). If no row has the flag set,
        /// or the list is empty, the check passes.
        /// </summary>
        protected bool failsGroupMembershipCheck(List<spl_GetFieldSecurityConfigResult> securityConfig, string propertyName)
        {
            var user = NorbetraUser.CurrentUser;
            bool securityExists = false;

            foreach (var security in securityConfig)
            {
                // does this config record have a true value in the property we're checking?
                if (!security.GetPropertyValueByName<bool>(propertyName, false))
                    continue;

                securityExists = true;

                // check on group membership - if the user is a member of the specified group then this
                // security specification passes membership check (returning false means it passes)
                if (user.IsMemberOfGroup(security.GetPropertyValueByName("cGroupName", "")))
                    return false;
            }

            // if the user is not a member of any of the specified groups that have True in the specified property,
            // _and_ there is at least one of those specifications, return True (fails group membership check)
            return securityExists;
        }

        /// <summary>
        /// Runs after customizations, so it works on the final XType, Mode, Value and ReadOnly.
        /// </summary>
        protected override void onBeforeRender()
        {
            base.onBeforeRender();

            var readOnly = ReadOnly.GetValueOrDefault();
            if (readOnly)
            {
                var cssClasses = this.CSSClass ?? string.Empty;
                // The Contains check keeps repeated renders from appending "readonly" more than
                // once. Trim removes the leading space when there was no prior class.
                if (!cssClasses.Contains("readonly"))
                    this.CSSClass = (cssClasses + " readonly").Trim();
                this.Editable = false;
            }

            // Mode "remote" gets a server-loaded store. Any other mode, including null, is
            // normalised to "local" and filled immediately from the database.
            if (this.XType == "combo" && this.Store == null)
            {
                if (this.Mode == "remote")
                    this.Store = GenerateRemoteComboStore();
                else
                {
                    this.Mode = "local";
                    this.Store = GenerateLocalComboStore();
                }
            }

            // The case-insensitive suffix match covers both "xcheckbox" from
            // ApplyCustomizationsAndSecurity and a plain "checkbox".
            if (this.XType.EndsWith("checkbox", StringComparison.InvariantCultureIgnoreCase))
            {
                if (this.ReadOnly.HasValue && this.ReadOnly.Value)
                    this.Disabled = true;

                // Recomputed here because Value may have changed since
                // ApplyCustomizationsAndSecurity, and it uses the same rule: anything other than
                // null, "" or "0" is checked.
                this.Checked = this.Value != null && this.Value.ToString() != string.Empty && this.Value.ToString() != "0";
            }
        }
    }

    /// <summary>
    /// Text field with a trigger button. It always starts with an empty-string value.
    /// </summary>
    public class ExtTriggerField : ExtField
    {
        [Newtonsoft.Json.JsonProperty("hideTrigger", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(false)]
        public bool HideTrigger { get; set; }

        public ExtTriggerField(string Table, string ID) : base(Table, ID, string.Empty) { }
    }

    /// <summary>
    /// Field that groups child field configs in Items, serialized under "items".
    /// </summary>
    public class ExtCompositeField : ExtField
    {
        [Newtonsoft.Json.JsonProperty("items", NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public List<object> Items { get; set; }

        [Newtonsoft.Json.JsonProperty("defaults", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object Defaults { get; set; }

        [Newtonsoft.Json.JsonProperty("skipLastItemMargin", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public bool? SkipLastItemMargin { get; set; }

        protected ExtCompositeField()
            : base()
        {
            Items = new List<object>();
        }

        public ExtCompositeField(string Table, string ID) : this(Table, ID, "") { }
        public ExtCompositeField(string Table, string ID, object Value)
            : base(Table, ID)
        {
            Items = new List<object>();
            // Unlike ExtField, a null value becomes "" rather than null.
            this.Value = (Value == null ? string.Empty : Value.ToString());
        }
    }

    /// <summary>
    /// Composite foreign-key picker. A hidden item carries the key GUID under this field's
    /// ClientID, a display field shows text from the referenced record, and an optional edit button
    /// opens that record.
    /// </summary>
    public class LookupField : ExtCompositeField
    {
        protected ExtTriggerField displayField;
        protected ExtButton editButton;

        [Newtonsoft.Json.JsonIgnore, DefaultValue(true)]
        public bool ShowSearchButton { get; set; }

        [Newtonsoft.Json.JsonIgnore, DefaultValue(true)]
        public bool ShowEditButton { get; set; }

        [Newtonsoft.Json.JsonProperty("disableEditButton", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(false)]
        public bool DisableEditButton { get; set; }

        [Newtonsoft.Json.JsonProperty("disableAutocomplete", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(false)]
        public bool DisableAutocomplete { get; set; }

        [Newtonsoft.Json.JsonProperty("onRecordSelected", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        [Newtonsoft.Json.JsonConverter(typeof(JsonUnquotedStringConverter))]
        public string RecordSelectedCallback { get; set; }

        [Newtonsoft.Json.JsonProperty("isRequired", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(false)]
        public bool IsRequired { get; set; }

        public LookupField(string table, string column, string display, object config = null)
        {
        }

        /// <summary>
        /// Builds the whole composite. It calls the protected base constructors, so ExtField's
        /// defaults and a numbered placeholder ID apply until Table and ID are overwritten below.
        /// Metadata must supply TableName and ColumnName, and the model must be a Guid? or null.
        /// </summary>
        public LookupField(ModelMetadata metadata, string DisplayField, object config = null)
        {
            string Table = (string)metadata.AdditionalValues["TableName"];
            string ColumnName = (string)metadata.AdditionalValues["ColumnName"];
            // This local shadows the Value property, so later uses of Value in this constructor
            // mean the Guid?, not the field value. Likewise DisplayField refers to the constructor
            // argument.
            var Value = (Guid?)metadata.Model;
            this.CSSClass = "lookup-field-container";

            this.ShowSearchButton = !Disabled;
            this.ShowEditButton = false;
            this.Editable = true;
            this.AllowBlank = !metadata.IsRequired;
            this.SystemRequired = metadata.IsRequired;
            if (ReadOnly.GetValueOrDefault())
                this.ShowSearchButton = false;
            if (!Editable.GetValueOrDefault(true))
                this.ShowSearchButton = false;

            this.Table = Table;
            this.ID = ColumnName;

            // Must follow the Table and ID assignments, because the UI config and security lookups
            // are keyed on them.
            this.ApplyCustomizationsAndSecurity();

            if (this.Hidden)
            {
                this.XType = "hidden";
                this.Value = Value.HasValue ? Value.Value.ToString() : "";
            }

            // Metadata without a ForeignKey entry cannot be resolved to a controller. The
            // exception message is built from the localised format with "Table.Column", for
            // example "Orders.nCustomerUID".
            if (!metadata.AdditionalValues.ContainsKey("ForeignKey"))
                throw new InvalidExpressionException(string.Format(L.__("FOREIGN_KEY_INFORMATION_IS_NOT_AVAILABLE_FOR_MSG"), Table + "." + ColumnName));

            var foreignKeyAttribute = (ForeignKeyAttribute)metadata.AdditionalValues["ForeignKey"];
            var foreignController = foreignKeyAttribute.Controller;

            var controlValue = string.Empty;

            //apply configuration here first because editability of this field can affect this overall implementation also the displayField config can change the controlvalue
            ConfigHelper.ApplyConfig(this, config);

            // Both branches add the hidden key item with the same ID and name, so the key submits
            // under ClientID; only the branch with a value includes it.
            if (Value.HasValue)
            {
                // foreign key value (hidden field)
                Items.Add(new
                {
                    XType = "hidden",
                    Hidden = true,
                    ID = this.ClientID,
                    Name = this.ClientID,
                    Value = Value.Value,
                    Required = metadata.IsRequired
                });

                // foreign key display
                var displayRow = CymeToDataContext.Retrieve(foreignController, Value.Value);
                // The referenced row is fetched by controller and key, and its property named by
                // the DisplayField argument becomes the display text. A missing property gives "".
                controlValue = displayRow.GetPropertyValueByName<string>(DisplayField, "");
            }
            else
            {
                Items.Add(new
                {
                    XType = "hidden",
                    Hidden = true,
                    ID = this.ClientID,
                    Name = this.ClientID,
                    Required = metadata.IsRequired
                });
            }

            // For example, ClientID "nCustomerUID" gives the display field and its config key
            // "nCustomerUID_display".
            string displayId = this.ClientID + "_display";
            displayField = new ExtTriggerField(this.Table, displayId)
            {
                Flex = 1,
                Width = null,
                Editable = this.Editable,
                SubmitValue = false,
                AllowBlank = true,
            };
            // Copies only enabled and visible state from the lookup's own Table and ID config,
            // with no group-security check.
            applyCustomizationsAndSecurity(displayField);
            displayField.Value = this.ClientID == "nServiceTypeUID" ? L.__(controlValue) : controlValue;
            ConfigHelper.ApplyConfig(displayField, config);
            // These assignments come after the second ApplyConfig call, so a caller's config
            // cannot override the required flag, the IDs, the width or the base text-field type.
            displayField.SystemRequired = metadata.IsRequired;
            displayField.ClientID = displayId;
            displayField.ID = displayId;
            displayField.Width = null;
            displayField.XType = "textfield";
            this.Items.Add(displayField);

            if (ShowSearchButton)
            {
                // A disabled lookup keeps the search control but shows it read-only with no
                // trigger button.
                if (this.Disabled)
                {
                    // render a read-only field
                    displayField.HideTrigger = true;
                    displayField.ReadOnly = true;
                }
                else
                {
                    displayField.XType = "trigger";
                    displayField.HideTrigger = false;
                    displayField.Disabled = false;
                    displayField.AutocompleteHandler = this.AutocompleteHandler;
                    displayField.TriggerClass = (string.IsNullOrEmpty(TriggerClass)) ? "btn-trigger-search" : this.TriggerClass;
                    // A caller-supplied handler wins. Otherwise the default calls app.doLookup
                    // with the owning container, the foreign controller and the display field
                    // name; for controller "Customers" and display "cName" that gives
                    // app.doLookup( this.ownerCt, 'Customers', 'cName' ).
                    displayField.TriggerHandler = (!string.IsNullOrEmpty(this.TriggerHandler)) ? TriggerHandler :
                        "function() { if( this.disabled ) return; app.doLookup( this.ownerCt, '" + foreignController +
                            "', '" + DisplayField + "' ); }";
                }
            }

            // ShowEditButton is set false earlier in this constructor, so this branch runs only
            // when the config passed to ApplyConfig turns it on.
            if (ShowEditButton)
            {
                var editButtonID = this.ClientID + "_edit";
                var editButtonHandler = "function() { if( this.disabled ) return; app.doLookupEdit( this.ownerCt, '" + foreignController +
                    "' ); }";
                // The edit button has its own UI config and security rows, keyed on its "_edit"
                // ID, and uses the same rules as a field.
                var config2 = ViewCache.GetFieldConfig(this.Table, editButtonID);
                var securityConfig = UCIData.GetFieldSecurity(this.Table, editButtonID);

                var editorButtonDisabled = (!(config2.isEnabled ?? true) || failsGroupMembershipCheck(securityConfig, "lEnabled"));
                var editorButtonHidden = !(config2.isVisible ?? true) || failsGroupMembershipCheck(securityConfig, "lVisible");

                // EditIconClass, EditCSSClass and EditHandler in config override the defaults
                // shown.
                editButton = new ExtButton(this.Table, editButtonID)
                {
                    ID = editButtonID,
                    IconClass = ConfigHelper.GetPropertyValueByName<string>(config, "EditIconClass", "btn-modify-sm"),
                    CSSClass = ConfigHelper.GetPropertyValueByName<string>(config, "EditCSSClass", "lookup-edit-button"),
                    Handler = ConfigHelper.GetPropertyValueByName<string>(config, "EditHandler", editButtonHandler),
                    Disabled = editorButtonDisabled || !Value.HasValue || string.IsNullOrEmpty(displayField.Value.ToString()),
                    Hidden = editorButtonHidden,
                    Tooltip = (L.__(@"EDIT") + " " + (Table == "CallSheets" && ClientID== "nAssignedTechUID"? string.Empty : 
                              string.IsNullOrEmpty(displayField?.Value?.ToString())? string.Empty : displayField?.Value?.ToString())).Trim()
                };

                this.Items.Add(editButton);
            }

            // Set last, so the composite always renders as compositefield whatever customizations
            // or config set earlier.
            this.XType = "compositefield";
            // The listeners are JavaScript object-literal text: render calls initField with table
            // and ClientID, and afterrender calls app.doLookupInit with the controller and column
            // name.
            Listeners = @"{ render: function(e) { initField( e, '" + this.Table + "', '" + ClientID + "' ); }"
                            + ", afterrender: function() { app.doLookupInit( this, '" + foreignController + "', '" + ColumnName + "'); } }";
            this.Disabled = false; // we need to make sure this isn't getting disabled..read-only fields are still rendered disabled in the browser so that the value is shown
        }
        /// <summary>
        /// Reads the config of this lookup's Table and ID, not the passed field's, so the field
        /// mirrors the lookup's enabled and visible settings.
        /// </summary>
        private void applyCustomizationsAndSecurity(ExtField field)
        {
            var uiConfig = ViewCache.GetFieldConfig(Table, ID);

            field.Disabled = !(uiConfig.isEnabled ?? true);
            field.Hidden = !(uiConfig.isVisible ?? true);
        }

        /// <summary>
        /// Does not call the base method, so ExtField's combo-store, checkbox and readonly-class
        /// handling do not run for the composite. Instead it styles or disables its child controls.
        /// </summary>
        protected override void onBeforeRender()
        {
            var readOnly = ReadOnly.GetValueOrDefault();
            // ReadOnly takes precedence over Disabled: a read-only lookup only gets the readonly
            // class and keeps its controls enabled. Unlike ExtField, this adds the class without
            // checking whether it is already present.
            if (readOnly)
            {
                if (this.displayField != null)
                {
                    this.displayField.CSSClass = ((this.displayField.CSSClass ?? string.Empty) + " readonly").Trim();
                }
            }
            else if (this.Disabled)
            {
                if (this.displayField != null)
                {
                    this.displayField.Disabled = true;
                }
                if (this.editButton != null)
                {
                    this.editButton.Disabled = true;
                }
            }
            // The marker class is added to the display field whether or not it is read-only or
            // disabled.
            if (this.DisableAutocomplete)
            {
                if (this.displayField != null)
                {
                    this.displayField.CSSClass = ((this.displayField.CSSClass ?? string.Empty) + " autoLookUpDisable").Trim();               
                }
            }
        }

        public override string ToString()
        {
            return base.ToString();
        }
    }

    /// <summary>
    /// Layout container serialized with its child components under "items".
    /// </summary>
    public class ExtContainer : ExtComponent
    {
        /// <summary>
        /// Replaced in the constructor by a copy of the params array. Items has no setter, so
        /// callers can change the list's contents but not replace it.
        /// </summary>
        private List<ExtComponent> items = new List<ExtComponent>();

        [Newtonsoft.Json.JsonProperty("fieldLabel")]
        public virtual string Label { get; set; }

        [Newtonsoft.Json.JsonProperty("layout"), DefaultValue("auto")]
        public string Layout { get; set; }

        [Newtonsoft.Json.JsonProperty("items")]
        public List<ExtComponent> Items { get { return items; } }

        [Newtonsoft.Json.JsonProperty("activeItem", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue("")]
        public string ActiveItem { get; set; }

        [Newtonsoft.Json.JsonProperty("autoDestroy"), DefaultValue(true)]
        public bool AutoDestroy { get; set; }

        [Newtonsoft.Json.JsonProperty("defaultType"), DefaultValue("panel")]
        public string DefaultType { get; set; }

        [Newtonsoft.Json.JsonProperty("defaults", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object Defaults { get; set; }

        [Newtonsoft.Json.JsonProperty("forceLayout"), DefaultValue(false)]
        public bool ForceLayout { get; set; }

        [Newtonsoft.Json.JsonProperty("hideBorders"), DefaultValue(false)]
        public bool HideBorders { get; set; }

        [Newtonsoft.Json.JsonProperty("layoutConfig", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), DefaultValue(null)]
        public object LayoutConfig { get; set; }

        public ExtContainer(string Table, string Field, params ExtComponent[] items)
            : base(Table, Field)
        {
            XType = "container";
            // The form layout set here overrides the "auto" named in the DefaultValue attribute.
            Layout = "form";
            // The params array is copied into a new list. Passing an explicit null array makes the
            // List constructor throw ArgumentNullException.
            this.items = new List<ExtComponent>(items);
        }
    }
}
