/*
 * Models client UI components as C# objects that serialize to JSON through Newtonsoft attributes,
 * with layout, state and event settings per component. ExtComponent holds the shared properties,
 * and its ToString runs onBeforeRender and then ToJSON. Components bound to a table and field read
 * that field's screen configuration from ViewCache to set Disabled, Hidden and the "meta" block
 * (ClientConfig), and register a render listener that calls initField. ExtMenu and ExtLabel also
 * check UCIData field security against the current user's groups. Menus and labels apply the
 * caller's config object after these steps, so caller values win.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.ComponentModel;
using bravator.Json;
using bravator.Models;
using System.Linq;

namespace bravator.Helpers
{
	/// <summary>
	/// Used when we need to insert a JavaScript literal including quotes in the JSON output.
	/// </summary>
	[JsonConverter(typeof(JsonUnquotedStringConverter))]
	public class JsonLiteral
	{
		public string Value { get; set; }

		public JsonLiteral(string Value)
		{
			this.Value = Value;
		}

		public override string ToString()
		{
			return Value;
		}
	}

	/// <summary>
	/// Base for all serializable components; nullable properties marked NullValueHandling.Ignore
	/// are left out of the JSON while unset.
	/// </summary>
	public abstract class ExtComponent
	{
		[JsonProperty("systemRequired", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public bool? SystemRequired { get; set; }


		/// <summary>
		/// Layout columns to span
		/// </summary>
		[JsonProperty("colspan", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public virtual int? Colspan { get; set; }

		[JsonProperty("hideCustomizations", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public bool? HideCustomizations { get; set; }

		/// <summary>
		/// Layout rows to span
		/// </summary>
		[JsonProperty("rowspan", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public virtual int? Rowspan { get; set; }

		[JsonIgnore]
		public virtual string Table { get; set; }

		[JsonIgnore]
		public virtual string ID { get; set; }

		private string clientID = null;
		/// <summary>
		/// Serialized as "id"; until a value is assigned it returns ID, so components built with a
		/// field name get that name as their client id.
		/// </summary>
		[JsonProperty("id")]
		public virtual string ClientID { get { return clientID ?? ID; } set { clientID = value; } }

		[JsonProperty("tag", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public object Tag { get; set; }


		/// <summary>
		/// Stores all metadata about this control from the database
		/// </summary>
		[JsonProperty("meta", Required = Required.Always)]
		[DefaultValue(null)]
		internal object ClientConfig { get; set; }


		[JsonConverter(typeof(JsonConfigConverter))]
		[JsonProperty("listeners", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public virtual object Listeners { get; set; }


		[JsonConverter(typeof(JsonConfigConverter))]
		[JsonProperty("plugins", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public virtual object Plugins { get; set; }


		[JsonProperty("style")]
		[DefaultValue(null)]
		public object Style { get; set; }


		[JsonProperty("padding")]
		[DefaultValue(null)]
		public object Padding { get; set; }


		[JsonProperty("margins")]
		[DefaultValue(null)]
		public object Margins { get; set; }


		[JsonProperty("cls", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue("")]
		public string CSSClass { get; set; }


		[JsonProperty("disabled")]
		public virtual bool Disabled { get; set; }


		[JsonProperty("disabledClass", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public virtual string DisabledClass { get; set; }


		[JsonProperty("hidden")]
		public virtual bool Hidden { get; set; }


		[JsonProperty("autoscroll", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public bool? AutoScroll { get; set; }


		[JsonProperty("width", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public int? Width { get; set; }


		[JsonProperty("x", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public int? X { get; set; }


		[JsonProperty("y", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public int? Y { get; set; }


		[JsonProperty("height", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public int? Height { get; set; }


		[JsonProperty("readOnly", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public bool? ReadOnly { get; set; }


		[JsonProperty("tabIndex", NullValueHandling = NullValueHandling.Include)]
		[DefaultValue(999)]
		public int TabIndex { get; set; }


		[JsonProperty("tooltip", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public string Tooltip { get; set; }


		[JsonProperty("xtype", Required = Required.Always)]
		public virtual string XType { get; set; }


		/// <summary>
		/// Placeholder table and id values remain visible until a derived constructor or the
		/// (Table, Field) constructor replaces them.
		/// </summary>
		protected ExtComponent()
		{
			Table = ID = "[Not Set]";
			Hidden = Disabled = false;
			TabIndex = 999999;
		}


		/// <summary>
		/// The virtual ApplyCustomizationsAndSecurity call below runs the most-derived override,
		/// and it runs before the derived constructor's body.
		/// </summary>
		public ExtComponent(string Table, string Field) : this()
		{
			this.Table = Table;
			this.ID = Field;

			ApplyCustomizationsAndSecurity();
		}


		/// <summary>
		/// Reads the field's screen config, derives Disabled and Hidden from it, records the state
		/// in the "meta" block and adds a render listener for the field.
		/// </summary>
		public virtual void ApplyCustomizationsAndSecurity()
		{
			var Config = ViewCache.GetFieldConfig(Table, ID);

			// The casts do not throw for configs from GetFieldConfig, which replaces a null
			// isEnabled or isVisible with true.
			Disabled = !(bool)Config.isEnabled;
			Hidden = !(bool)Config.isVisible;

			ClientConfig = new { isDisabled = Disabled, isHidden = Hidden, isReadOnly = ReadOnly, renderType = Config.renderType, table = Table, name = ID };
			// Doubled braces produce literal braces; with Table "Orders" and ID "nQty" the result
			// is function(e) { initField( e, 'Orders', 'nQty' ); }.
			Listeners = ConfigHelper.ApplyConfig(Listeners, new { render = $"function(e) {{ initField( e, '{Table}', '{ID}' ); }}" });
		}


		protected virtual void onBeforeRender()
		{

		}


		/// <summary>
		/// Calls onBeforeRender first so a subclass can adjust its properties right before
		/// serialization.
		/// </summary>
		public override string ToString()
		{
			onBeforeRender();
			return this.ToJSON();
		}
	}

	/// <summary>
	/// Menu entry whose visibility and enabled state also depend on group-based field security.
	/// </summary>
	public class ExtMenu : ExtComponent
	{
		[JsonProperty("text", Required = Required.Always)]
		public string Text { get; set; }

		[JsonProperty("handler", Required = Required.Always)]
		[JsonConverter(typeof(JsonUnquotedStringConverter))]
		public string Handler { get; set; }


		[JsonProperty("menu", Required = Required.AllowNull, NullValueHandling = NullValueHandling.Ignore)]
		public List<object> Menu { get; set; }

		[JsonProperty("items", Required = Required.AllowNull, NullValueHandling = NullValueHandling.Ignore)]
		public IEnumerable<object> Items { get; set; }


		/// <summary>
		/// Extra items become the submenu; with no items the params array is empty, Menu stays null
		/// and the "menu" key is omitted.
		/// </summary>
		public ExtMenu(string Table, string ID, object config = null, params object[] items) : base(Table, ID)
		{
			// Runs after the base constructor has applied customizations, so config values
			// override the label, tooltip and states set there.
			ConfigHelper.ApplyConfig(this, config);

			if (items.Length > 0)
			{
				Menu = new List<object>(items);
			}
		}


		/// <summary>
		/// Overrides the base version: it combines screen config with security rules, fills Text
		/// and Tooltip from the config, and adds no render listener.
		/// </summary>
		public override void ApplyCustomizationsAndSecurity()
		{
			var Config = ViewCache.GetFieldConfig(Table, ID);
			var SecurityConfig = UCIData.GetFieldSecurity(Table, ID);

			// A field ends up disabled if the screen config disables it or if the user fails the
			// "lEnabled" group check.
			Disabled = !(bool)Config.isEnabled || this.failsGroupMembershipCheck(SecurityConfig, "lEnabled");
			Hidden = !(bool)Config.isVisible || this.failsGroupMembershipCheck(SecurityConfig, "lVisible");
			Text = Config.fieldLabel;
			Tooltip = Config.fieldTooltip;

			ClientConfig = new { isDisabled = Disabled, isHidden = Hidden, isReadOnly = ReadOnly, renderType = "Menu", table = Table, name = ID };
		}


		/// <summary>
		/// Returns true only if at least one security row sets the flag and the user belongs to
		/// none of the groups on those rows. Example: row A (flag true, group X) and row B (flag
		/// false, group Y) with a user in Y only: A is counted, the user is not in X, B is skipped,
		/// so the result is true.
		/// </summary>
		private bool failsGroupMembershipCheck(List<spl_GetFieldSecurityConfigResult> securityConfig, string propertyName)
		{
			NorbetraUser User = NorbetraUser.CurrentUser;
			bool GroupsExistForThisProperty = false;

			foreach (var Configuration in securityConfig)
			{
				if (!Configuration.GetPropertyValueByName<bool>(propertyName, false))
					continue;

				GroupsExistForThisProperty = true;

				if (User.IsMemberOfGroup(Configuration.GetPropertyValueByName<String>("cGroupName", "")))
					return false;
			}

			// With no rows or no flagged rows this is false, so a field with no security rules
			// passes.
			return GroupsExistForThisProperty;
		}
	}

	/// <summary>
	/// Caption for a form field; its id is the field name prefixed with "lbl_", and ForID holds the
	/// field name itself.
	/// </summary>
	public class ExtLabel : ExtComponent
	{
		[JsonProperty("text", Required = Required.Always)]
		public string Text { get; set; }

		[JsonProperty("forID", Required = Required.Always)]
		public string ForID { get; set; }
		
		[JsonProperty("html")]
		public string HTML { get; set; }


		/// <summary>
		/// Calls the parameterless base constructor, so the base customization step does not run
		/// here.
		/// </summary>
		protected ExtLabel() : base()
		{
			XType = "label";
			ID = Text = Table = string.Empty;

			CSSClass = "emxlabel x-form-item-label";
		}


		/// <summary>
		/// Fills the caption from the field's screen config, then applies security, then the
		/// caller's config last so it overrides everything else.
		/// </summary>
		public ExtLabel(string Table, string Column, object config) : this()
		{
			this.Table = Table;
			this.ID = "lbl_" + Column;
			this.ForID = Column;

			Listeners = ConfigHelper.ApplyConfig(Listeners, new { render = $"function(e) {{ initField( e, '{Table}', '{Column}' ); }}" });

			spl_GetScreenConfigResult screenConfig = ViewCache.GetFieldConfig(Table, Column);

			// A null label becomes a single space, which the whitespace check below then turns
			// into three non-breaking spaces of HTML so the label keeps its room.
			Text = screenConfig.fieldLabel ?? " ";

			if (string.IsNullOrWhiteSpace(Text))
			{
				Text = null;
				HTML = "&nbsp;&nbsp;&nbsp;";
			}
			
			// Must follow the assignments to Table and ForID because both lookups below are keyed
			// on the field name, not on the "lbl_" id.
			ApplyCustomizationsAndSecurity();
			ConfigHelper.ApplyConfig(this, config);
		}


		/// <summary>
		/// Same rule as the menu version: true only when flagged rows exist and the user is in none
		/// of their groups.
		/// </summary>
		private bool failsGroupMembershipCheck(List<spl_GetFieldSecurityConfigResult> securityConfig, string propertyName)
		{
			NorbetraUser User = NorbetraUser.CurrentUser;
			bool GroupsExistForThisProperty = false;

			foreach (var Configuration in securityConfig)
			{
				if (!Configuration.GetPropertyValueByName<bool>(propertyName, false))
					continue;

				GroupsExistForThisProperty = true;

				if (User.IsMemberOfGroup(Configuration.GetPropertyValueByName<String>("cGroupName", "")))
					return false;
			}

			return GroupsExistForThisProperty;
		}


		/// <summary>
		/// Declared virtual rather than override, so it hides the base method; the label
		/// constructor calls this version directly.
		/// </summary>
		public virtual void ApplyCustomizationsAndSecurity()
		{
			var screenConfig = ViewCache.GetFieldConfig(Table, ForID);
			var securityConfig = UCIData.GetFieldSecurity(Table, ForID);

			// Checks the "lDisabled" flag for the disabled state, together with the screen
			// config's isEnabled.
			Disabled = this.failsGroupMembershipCheck(securityConfig, "lDisabled") || !(bool)screenConfig.isEnabled;
			Hidden = this.failsGroupMembershipCheck(securityConfig, "lVisible") || !(bool)screenConfig.isVisible;
			Tooltip = screenConfig.fieldTooltip;

			ClientConfig = new { isDisabled = Disabled, isHidden = Hidden, isReadOnly = ReadOnly, renderType = screenConfig.renderType, table = Table, name = ID };
			Listeners = ConfigHelper.ApplyConfig(Listeners, new { render = $"function(e) {{ initField( e, '{Table}', '{ForID}' ); }}" });
		}
	}

	/// <summary>
	/// Button whose text, tooltip and state come from the screen config of its table and id.
	/// </summary>
	public class ExtButton : ExtComponent
	{
		/// <summary>
		/// False to not allow a button to lose focus when tapped
		/// </summary>
		[JsonProperty("allowDepress", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public bool? AllowDepress { get; set; }


		/// <summary>
		/// 'right', 'bottom' or 'left'
		/// </summary>
		[JsonProperty("arrowAlign", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public string ArrowAlign { get; set; }


		/// <summary>
		/// True to enable pressed/not pressed toggling
		/// </summary>
		[JsonProperty("enableToggle", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public bool? EnableToggle { get; set; }


		/// <summary>
		/// A function called when the button is clicked 
		/// </summary>
		[JsonProperty("handler", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(JsonUnquotedStringConverter))]
		[DefaultValue(null)]
		public string Handler { get; set; }


		/// <summary>
		/// Sets up a rendered <img> tag as the button image 
		/// </summary>
		[JsonProperty("iconCls", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue("btn-default")]
		public string IconClass { get; set; }


		/// <summary>
		/// Standard menu attribute consisting of a reference to a bravator.menu.Menu object, a menu id, or a menu config blob 
		/// </summary>
		[JsonProperty("menu", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public ExtMenu Menu { get; set; }


		/// <summary>
		/// Minimum button width, overrides autoWidth: true
		/// </summary>
		[JsonProperty("minWidth", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public int? MinWidth { get; set; }


		/// <summary>
		/// True to render the toggled state
		/// </summary>
		[JsonProperty("pressed", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public bool? Pressed { get; set; }


		/// <summary>
		/// 'small', 'medium' or 'large' 
		/// </summary>
		[JsonProperty("scale", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue("small")]
		public string Scale { get; set; }


		/// <summary>
		/// Button text. Automatically localized.
		/// </summary>
		[JsonProperty("text", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public string Text { get { return _text; } set { _text = L.__(value); } }
		/// <summary>
		/// Backing field for Text; the setter passes every assigned value through L.__ before
		/// storing it.
		/// </summary>
		private string _text = string.Empty;


		/// <summary>
		/// Group of buttons which selected state is mutually exclusive.
		/// </summary>
		[JsonProperty("toggleGroup", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public string ToggleGroup { get; set; }


		/// <summary>
		/// A function called when the button has been toggled
		/// </summary>
		[JsonProperty("toggleHandler", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public string ToggleHandler { get; set; }


		/// <summary>
		/// The "-text" in the default CSS class is what lets the customization step below copy the
		/// configured label into Text.
		/// </summary>
		public ExtButton() : base()
		{
			XType = "button";

			CSSClass = "x-btn-icon-text";
			Table = ID = string.Empty;
			Hidden = Disabled = false;
		}


		/// <summary>
		/// Chains to this() rather than base(Table, ID), so the customization step is called at the
		/// end of this constructor, after Table, ID and the CSS class are set.
		/// </summary>
		public ExtButton(string Table, string ID) : this()
		{
			this.Table = Table;
			this.ID = ID;
			XType = "button";
			this.CSSClass = "x-btn-icon";

			// The class is now "x-btn-icon", which has no "-text", so buttons built this way get a
			// tooltip but no Text from the config.
			ApplyCustomizationsAndSecurity();
		}


		public override void ApplyCustomizationsAndSecurity()
		{
			/*** Some buttons are prepended with "edit_" to simplify their use in the UpdatePanel ***/
			var ButtonID = ID.StartsWith("edit_", StringComparison.CurrentCultureIgnoreCase) ? ID.Replace("edit_", string.Empty) : ID;

			// An "edit_" prefix is removed before the lookup, so "edit_Save" reads the config of
			// "Save". When no row exists, the defaults use the full id as label and name and make
			// the button visible and enabled.
			var Config = ViewCache.GetFieldConfig(Table, ButtonID, new spl_GetScreenConfigResult
			{
				fieldLabel = ID,
				fieldName = ID,
				isVisible = true,
				isEnabled = true,
				renderType = "Button"
			});

			// Only buttons whose CSS class contains "-text" take the configured label as their
			// caption.
			if (CSSClass.Contains("-text")) Text = Config.fieldLabel;

			Tooltip = Config.fieldTooltip;
			Disabled = !(bool)Config.isEnabled;
			Hidden = !(bool)Config.isVisible;
			ClientConfig = new { isDisabled = Disabled, isHidden = Hidden, isReadOnly = ReadOnly, renderType = "Button", table = Table, name = ID };
		}
	}
}
