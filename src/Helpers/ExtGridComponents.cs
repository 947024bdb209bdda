using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using bravator.Json;

namespace bravator.Helpers
{
    /// <summary>
    /// Json.NET writes this type as a bare JSON array of its items because of JsonArray. Members
    /// inherited from ExtComponent are therefore not written alongside the items. The "items" Id is
    /// metadata on the contract and is not an output key.
    /// </summary>
    [JsonArray(AllowNullItems = false, Id = "items")]
    public class ExtComponentCollection : ExtComponent, IList<ExtComponent>
    {
        /// <summary>
        /// Starts empty, so a default-constructed collection serializes as [] rather than being
        /// left out.
        /// </summary>
        private List<ExtComponent> items = new List<ExtComponent>();

        public ExtComponentCollection() { }
        public ExtComponentCollection(IEnumerable<ExtComponent> items)
        {
            // Copies the sequence, so later changes to the caller's sequence do not reach this
            // collection. A null argument throws ArgumentNullException from the List constructor.
            this.items = new List<ExtComponent>(items);
        }

        #region IList<ExtComponent> Members

        public int IndexOf(ExtComponent item)
        {
            return items.IndexOf(item);
        }

        public void Insert(int index, ExtComponent item)
        {
            items.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public ExtComponent this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        #endregion

        #region ICollection<ExtComponent> Members

        public void Add(ExtComponent item)
        {
            items.Add(item);
        }

        public void Clear()
        {
            items.Clear();
        }

        public bool Contains(ExtComponent item)
        {
            return items.Contains(item);
        }

        public void CopyTo(ExtComponent[] array, int arrayIndex)
        {
            items.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return items.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(ExtComponent item)
        {
            return items.Remove(item);
        }

        #endregion

        #region IEnumerable<ExtComponent> Members

        public IEnumerator<ExtComponent> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }

        #endregion
    }

    /// <summary>
    /// Base client store. The JsonObject Id doubles as the Ext class name that ToString writes
    /// after "new". Subclasses declare their own Id, so the same ToString emits their class name.
    /// </summary>
    [JsonObject("Ext.data.Store")]
    public class ExtDataStore
    {
        [JsonProperty("xtype", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public virtual string XType
        {
            get;
            set;
        }

        [JsonProperty("listeners", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        [JsonConverter(typeof(JsonConfigConverter))]
        public virtual object Listeners
        {
            get;
            set;
        }

        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public virtual string Url
        {
            get;
            set;
        }

        /// <summary>
        /// An object containing properties which specify HttpRequest parameters to be used on each HTTP request made by this Store. 
        /// </summary>
        [JsonProperty("baseParams", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public object BaseParameters
        {
            get;
            set;
        }

        /// <summary>
        /// An inline set of data to load into this Store.
        /// </summary>
        [JsonProperty("data", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public object Data
        {
            get;
            set;
        }

        [JsonProperty("autoDestroy", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? AutoDestroy
        {
            get;
            set;
        }

        [JsonProperty("autoLoad", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public object AutoLoad
        {
            get;
            set;
        }

        [JsonProperty("remoteSort", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? RemoteSort
        {
            get;
            set;
        }

        [JsonProperty("storeId", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public virtual string ID
        {
            get;
            set;
        }
        [JsonProperty("sortInfo", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public virtual object SortInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the fields.
        /// </summary>
        /// <value>
        /// The fields.
        /// </value>
        [JsonProperty("fields", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public virtual IEnumerable<object> Fields
        {
            get;
            set;
        }
        /// <summary>
        /// Fields starts as an empty list instead of null. With NullValueHandling.Ignore a null
        /// list would drop the "fields" key altogether, whereas this writes "fields": [].
        /// </summary>
        public ExtDataStore()
        {
            Fields = new List<object>();
        }

        /// <summary>
        /// Returns a JavaScript instance declaration for this object. When overriding (if ever) ensure it 
        /// return such an object, as ExtComponent is intentionally generic. 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Reads the attribute from the runtime type, so a subclass instance reports the
            // subclass Id and not "Ext.data.Store". The type must carry a JsonObjectAttribute,
            // otherwise the cast yields null and reading Id throws.
            System.Attribute atr = (System.Attribute)GetType().GetCustomAttributes(typeof(JsonObjectAttribute), true).FirstOrDefault();
            var id = ((JsonObjectAttribute)atr).Id;
            StringBuilder sb = new StringBuilder();

            // Produces a constructor call, for example new Ext.data.ArrayStore( {...} ) for an
            // ExtArrayStore. The serialized object is the single config argument.
            sb.Append("new ");
            sb.Append(id);
            sb.Append("( ");
            sb.Append(this.ToJSON());
            sb.Append(" )");
            return sb.ToString();
        }
    }

    /// <summary>
    /// Store fed with rows that are arrays rather than objects. It is written as "new
    /// Ext.data.ArrayStore( ... )" by the inherited ToString.
    /// </summary>
    [JsonObject("Ext.data.ArrayStore")]
    public class ExtArrayStore : ExtDataStore
    {
        [JsonProperty("idIndex", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public virtual int? IdIndex
        {
            get;
            set;
        }

        /// <summary>
        /// These defaults make the store load as soon as it is created and treat each row array as
        /// one record.
        /// </summary>
        public ExtArrayStore()
        {
            XType = "arraystore";
            AutoLoad = true;
            // Position 0 is the id column: in a row such as [17, "Gauge", "OK"], 17 becomes the
            // record id.
            IdIndex = 0;
        }
    }
    /// <summary>
    /// Store fed by a JSON response object. The constructor defaults describe the response shape
    /// the client expects from the Url.
    /// </summary>
    [JsonObject("Ext.data.JsonStore")]
    public class ExtJsonStore : ExtDataStore
    {
        [JsonProperty("idProperty", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public virtual string IdProperty
        {
            get;
            set;
        }

        [JsonProperty("totalProperty", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public virtual string TotalProperty
        {
            get;
            set;
        }

        /// <summary>
        /// Required.Always makes Json.NET throw when "root" is null at serialization. The
        /// constructor sets "rows" so a fresh store always passes, and setting it to null breaks
        /// serialization.
        /// </summary>
        [JsonProperty("root", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public virtual string RootProperty
        {
            get;
            set;
        }


        /// <summary>
        /// This is an added property that does not exist in the configuration options of the Ext.data.Store Control.
        /// TagProperty is a json object that contains the info to repopulate the filter box and/or left tree.
        /// </summary>
        [JsonProperty("tag", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public virtual string TagProperty
        {
            get;
            set;
        }
        /// <summary>
        /// This is an added property that does not exist in the configuration options of the Ext.data.Store Control.
        /// DetailsProperty is a json object that contains the info to repopulate the Top section of 'Generic' tabular display.
        /// </summary>
        [JsonProperty("details", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public virtual string DetailsProperty
        {
            get;
            set;
        }

        
        /// <summary>
        /// The defaults describe a response such as { "rows": [ { "id": 5, ... } ], "totalRecords":
        /// 120 }. Each row's "id" is the record key, and totalRecords is the total count, which can
        /// exceed the rows sent.
        /// </summary>
        public ExtJsonStore()
        {
            XType = "jsonstore";
            AutoLoad = true;
            IdProperty = "id";
            RootProperty = "rows";
            TotalProperty = "totalRecords";
            // Empty strings are not null, so NullValueHandling.Ignore still writes "tag": "" and
            // "details": "". The client always sees both keys unless they are set to null.
            TagProperty = string.Empty;
            DetailsProperty = string.Empty;
        }

    }

    /// <summary>
    /// Class RowSelectionModel
    /// </summary>
    [JsonObject("Ext.grid.RowSelectionModel")]
    public class ExtRowSelectionModel
    {
        [JsonProperty("singleSelect", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? SingleSelect { get; set; }

        /// <summary>
        /// JavaScript Code
        /// </summary>
        [JsonProperty("listeners", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        [JsonConverter(typeof(JsonConfigConverter))]
        public virtual object Listeners { get; set; }


        /// <summary>
        /// One row at a time unless a caller turns it off. Setting SingleSelect to null drops the
        /// key and leaves the choice to the client default.
        /// </summary>
        public ExtRowSelectionModel()
        {
            SingleSelect = true;
        }



        /// <summary>
        /// Returns a JavaScript instance declaration for this object. When overriding (if ever) ensure it 
        /// return such an object, as ExtComponent is intentionally generic. 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Same attribute lookup as the store: emits new Ext.grid.RowSelectionModel( {...} ).
            // It throws if the runtime type has no JsonObjectAttribute.
            System.Attribute atr = (System.Attribute)GetType().GetCustomAttributes(typeof(JsonObjectAttribute), true).FirstOrDefault();
            var id = ((JsonObjectAttribute)atr).Id;
            StringBuilder sb = new StringBuilder();

            sb.Append("new ");
            sb.Append(id);
            sb.Append("( ");
            sb.Append(this.ToJSON());
            sb.Append(" )");
            return sb.ToString();
        }


    }

    /// <summary>
    /// Object for ExtGridColumn json object
    /// </summary>
    [JsonObject("Ext.grid.Column")]
    public class ExtGridColumn
    {
        /// <summary>
        /// Neither this nor RenderStyle has a JsonProperty, yet JsonObject defaults to opt-out
        /// serialization. Both are therefore still written, under the keys "Unaliased" and
        /// "RenderStyle". RenderStyle is a non-nullable int, so it is always present, as 0 when
        /// unset.
        /// </summary>
        public string Unaliased { get; set; }

        /// <summary>
        /// Alignment of the cells in this column.
        /// </summary>
        [JsonProperty("align", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public string Align { get; set; }

        /// <summary>
        /// Added For MetTeam use only.  Renderer Style.  Affects DefaultRenderer a single column render only -- ignored by(OverridesColumnRenderer)  (0.off a sge column render 1. here 2. filterbox
        /// </summary>
        public int RenderStyle { get; set; }

        /// <summary>
        /// RenderStyle values (the nStyle numbers GridMethods.ParseStyle renders).
        /// </summary>
        public static class ColumnType
        {
            public const int DefaultString = 1, IntegerNumber = 2, CheckBox = 3, VisualStatus = 4, AccountBalance = 5, SoftDueDate = 6, DateTime = 8, Time = 10, FloatNumber = 11;
        }


        /// <summary>
        /// Gets or sets the CSS class that is added to each cell in this column.
        /// </summary>
        /// <value>The CSS.</value>
        [JsonProperty("css", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public string CSS
        {
            get;
            set;
        }

        /// <summary>
        /// A name used to select the data for this column from the set provided by some 
        /// source of data. This is required if the column is displaying data. If the column is a GroupingColumn, you can set this to null, and the code will assume that you are setting   Columns[x].Viewable to a ViewableTypes enum.  
        /// 
        /// OverridesColumnRenderer assumes this value represents a cell value for this column
        /// </summary>
        /// <value>The name of the data index.</value>
        [JsonProperty("dataIndex", Required = Required.Always)]
        [DefaultValue(null)]
        public string DataIndex
        {
            get;
            set;
        }
                
        /// <summary>
        /// True to prevent the column from being resizable by dragging.
        /// </summary>
        /// <value><c>true</c> if [fixed width]; otherwise, <c>false</c>.</value>
        [JsonProperty("fixed", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? FixedWidth
        {
            get;
            set;
        }

        /// <summary>
        /// The text for the header for this column.
        /// </summary>
        /// <value>The text.</value>
        [JsonProperty("header", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public string Header
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ExtGridColumn"/> is hidden.
        /// </summary>
        /// <value><c>true</c> if hidden; otherwise, <c>false</c>.</value>
        [JsonProperty("hidden", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? Hidden
        {
            get;
            set;
        }

        /// <summary>
        /// Holds only an explicitly assigned id. A null here means the id follows DataIndex.
        /// </summary>
        string explicitID = null;
        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public string ID
        {
            // With DataIndex "serial" and no explicit ID, "id" is written as "serial". Assigning
            // null restores that fallback. When both are null the key is omitted.
            get { return explicitID ?? DataIndex; }
            set { explicitID = value; }
        }

        /// <summary>
        /// JavaScript Code
        /// </summary>        
        [JsonProperty("renderer", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        [JsonConverter(typeof(JsonUnquotedStringConverter))]
        public object Renderer { get; set; }


        /// <summary>
        /// True if this column should be sortable. Defaults to the grid's defaultCustomSortable. 
        /// </summary>
        /// <value><c>true</c> if sortable; otherwise, <c>false</c>.</value>
        [JsonProperty("sortable", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? Sortable
        {
            get;
            set;
        }

        /// <summary>
        /// True if this column should be editable. Defaults to true. 
        /// </summary>
        /// <value><c>true</c> if editable; otherwise, <c>false</c>.</value>
        [JsonProperty("editable", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? Editable
        {
            get;
            set;
        }

        /// <summary>
        /// The editor for this column. Defaults to null. 
        /// </summary>
        /// <value>true or false</value>
        [JsonProperty("editor", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public object Editor
        {
            get;
            set;
        }

        /// <summary>
        /// A mouse-over tooltip for this column. Defaults to null. 
        /// </summary>
        /// <value>The tooltip.</value>
        [JsonProperty("tooltip", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public string Tooltip
        {
            get;
            set;
        }

        /// <summary>
        /// The width in pixels of this column. Defaults to 100 
        /// </summary>
        /// <value>The width.</value>
        [JsonProperty("width", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public int? Width
        {
            get;
            set;
        }

        [JsonProperty("xtype", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public string XType
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the JSON serialization of this object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Unlike the other models, this returns a plain object literal with no "new" prefix.
            // Json.NET's defaults apply here, so a null DataIndex throws because of
            // Required.Always.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>
    /// This is an object for  the ext Column Model: Ext.grid.ColumnModel
    /// </summary>
    [JsonObject("Ext.grid.ColumnModel")]
    public class ExtColumnModel
    {
        /// <summary>
        /// An Array of object literals. The config options for each column are:
        /// </summary>
        /// <value>The columns.</value>
        [JsonProperty("columns", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue( null )]
        public IEnumerable<object> Columns
        {
            get;
            set;
        }

        /// <summary>
        /// you can set this value to true if you would like for all column sorting to default to sortable
        /// </summary>
        [JsonProperty("defaultSortable", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? DefaultSortable
        {
            get;
            set;
        }

 
        /// <summary>
        /// you can set this value to true if you would like for columns to always default width
        /// </summary>
        [JsonProperty("defaultWidth", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? DefaultWidth
        {
            get;
            set;
        }

        /// <summary>
        /// An object literal of default configuration options for all columns.
        /// Column Defaults. These defaults are only used Columns is an Array of config object for each column.
        /// </summary>
        [JsonProperty("defaults", NullValueHandling = NullValueHandling.Ignore)]
        public object Defaults
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the listeners.
        /// </summary>
        /// <value>JavaScript Code</value>
        [JsonProperty("listeners", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        [JsonConverter(typeof(JsonConfigConverter))]
        public virtual object Listeners
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the renderer.
        /// </summary>
        /// <value>JavaScript Code</value>
        [JsonProperty("renderer", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        [JsonConverter(typeof(JsonUnquotedStringConverter))]
        public object Renderer
        {
            get;
            set;
        }

        /// <summary>
        /// Columns starts as an empty List&lt;ExtGridColumn&gt;, exposed through
        /// IEnumerable&lt;object&gt; by covariance, and columns are sortable unless a caller resets
        /// DefaultSortable.
        /// </summary>
        public ExtColumnModel()
        {
            Columns = new List<ExtGridColumn>();
            DefaultSortable = true;
        }

        /// <summary>
        /// Chains to the default constructor first so DefaultSortable is still true, then replaces
        /// Columns. A null argument leaves Columns null, the "columns" key is omitted, and
        /// AddColumn then throws.
        /// </summary>
        public ExtColumnModel(IEnumerable<object> columns)
            : this()
        {
            Columns = columns;
        }

        /// <summary>
        /// An atIndex of -1 appends. Any other value inserts before that position: with 3 columns,
        /// 0 puts the new one first and 3 is the same as appending. Values below -1 or above the
        /// count throw ArgumentOutOfRangeException.
        /// </summary>
        public void AddColumn(object column, int atIndex = -1)
        {
            // Copies into a new List<object> because Columns may be a List<ExtGridColumn>, which
            // cannot take an arbitrary object, or a sequence owned by the caller. The caller's
            // sequence is never modified.
            var newCols = new List<object>(Columns);
            if (atIndex == -1)
            {
                //Append
                newCols.Add(column);
            }
            else
            {
                //Insert
                newCols.Insert(atIndex, column); 
            }

            // Replaces the reference, so anyone holding the previous Columns sequence does not see
            // the added column.
            Columns = newCols;
        }

        /// <summary>
        /// Returns a JavaScript instance declaration for this object. When overriding (if ever) ensure it 
        /// return such an object, as ExtComponent is intentionally generic. 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Emits new Ext.grid.ColumnModel( {...} ) from the runtime type's JsonObject Id, with
            // the same requirement that the attribute be present.
            System.Attribute atr = (System.Attribute)GetType().GetCustomAttributes(typeof(JsonObjectAttribute), true).FirstOrDefault();
            var id = ((JsonObjectAttribute)atr).Id;
            StringBuilder sb = new StringBuilder();

            sb.Append("new ");
            sb.Append(id);
            sb.Append("( ");
            sb.Append(this.ToJSON());
            sb.Append(" )");
            return sb.ToString();
        }
    }

    /// <summary>
    /// This is a class that represents an ExtGrid Object "Ext.grid.EditorGridPanel"
    /// </summary>
    [JsonObject("Ext.grid.EditorGridPanel")]
    public class ExtGridPanel
    {
        /// <summary>The Ext.data.Store the grid should use as its data source (required).</summary>
        /// <value>The store.</value>
        /// <remarks>You  must  supply url for the Proxy.  Usually we do this by inheriting from SgeJsonStore, which has Url set to {action=store} (see that class for reasons why).</remarks>
        [JsonProperty("store", Required = Required.Always)]
        [DefaultValue(null)]
        [JsonConverter(typeof(JsonUnquotedStringConverter))]
        public ExtDataStore Store
        {
            get;
            set;
        }

        [JsonProperty("isShaped", Required = Required.Default)]
        [DefaultValue(false)]
        //a.k.a "Shapeable".  This, if true, tells metteam to open all needed json stores and shape them accordingly with this data.   The configured json will travel to
        //browser where the fun begins -- all shaped within one render controller call.
        public bool? IsShaped
        {
            get;
            set;
        }


        /// <summary>
        /// The ColumnModel to use when rendering the grid (required).
        /// </summary>
        /// <value>The column model.</value>
        [JsonProperty("colModel", Required = Required.Always)]
        [DefaultValue(null)]
        [JsonConverter(typeof(JsonUnquotedStringConverter))]
        public ExtColumnModel ColumnModel
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the selection model. The selection model to use when rendering the grid. (Required)
        /// </summary>
        /// <value>The selection model.</value>
        [JsonProperty("selModel", Required = Required.Always)]
        [DefaultValue(null)]
        [JsonConverter(typeof(JsonUnquotedStringConverter))]
        public ExtRowSelectionModel SelectionModel
        {
            get;
            set;
        }

        /// <summary>
        /// JavaScript Code
        /// </summary>
        [JsonProperty("listeners", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        [JsonConverter(typeof(JsonConfigConverter))]
        public virtual object Listeners { get; set; }

        /// <summary>
        /// JavaScript Code
        /// </summary>
        [JsonProperty("plugins", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        [JsonConverter(typeof(JsonConfigConverter))]
        public virtual object Plugins { get; set; }

        /// <summary>
        /// If the sort info is remote [true], then the sort is not executed.  This must be set to true if the data used by the grid is only delivered by SQL
        /// </summary>
        /// <value><c>true</c> if [remote sort]; otherwise, <c>false</c>.</value>
        [JsonProperty("RemoteSort", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(true)]
        public bool RemoteSort { get; set; }


        /// <summary>
        /// Gets or sets [translate data].  This has no effect.  It was originally used to 'pre-sort' data we got from sql, as 
        /// client-side sorting is more rational than sql.  
        /// </summary>
        /// <value>Always blank</value>
        [JsonProperty("TranslateData", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue( null )]
        public bool? TranslateData { get; set; }


        /// <summary>
        /// Initial Value is True
        ///  True to select the first row initially. Defaults to true.
        /// </summary>
        /// <value>Always blank</value>
        [JsonProperty("autoSelectFirstRow", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? AutoSelectFirstRow { get; set; }

        /// <summary>
        /// Gets or sets auto expand column.
        /// </summary>
        /// <value>Always blank</value>
        [JsonProperty("autoExpandColumn", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public string AutoExpandColumn { get; set; }

        /// <summary>
        /// True to add a column border (defaults to false)
        /// </summary>
        [JsonProperty("columnLines", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? ColumnLines
        {
            get;
            set;
        }

        /// <summary>
        /// A named drag drop group to which this object belongs. If a group is specified, then both the DragZones and DropZone used by this grid will share the same group. If this property  is not specified, the ddGroup will be set to "GridDD" value.
        /// </summary>
        [JsonProperty("ddGroup", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public string DragDropGroup
        {
            get;
            set;
        }
        /// <summary>
        /// Text displayed during drag and drop operations.
        /// </summary>
        [JsonProperty("ddText", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public string DragDropText
        {
            get;
            set;
        }
        /// <summary>
        /// True to enable drag and drop of rows. Defaults to false.
        /// </summary>
        [JsonProperty("enableDragDrop", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? EnableDragDrop
        {
            get;
            set;
        }

        /// <summary>
        /// True to enable the drop down button for menu in the headers. Defaults to true.
        /// Note: the GroupingGrid class overrides this parameter to FALSE
        /// </summary>
        [JsonProperty("enableHdMenu", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? EnableHeaderMenus
        {
            get;
            set;
        }

        /// <summary>
        /// True to hide the all the headers Defaults to false.
        /// </summary>
        [JsonProperty("hideHeaders", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? HideHeaders
        {
            get;
            set;
        }

        /// <summary>
        /// Either true to show a default mask or an Ext.LoadMask config object
        /// </summary>
        [JsonProperty("loadMask", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public object LoadMask
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to 25. Minimum value for hsize.
        /// </summary>
        /// <value>The min col width.</value>
        [JsonProperty("minColumnWidth", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public int? MinimumColumnWidth
        {
            get;
            set;
        }
        /// <summary>
        /// True to stripe the rows. Default is false.
        /// </summary>
        [JsonProperty("stripeRows", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? StripeRows
        {
            get;
            set;
        }
        /// <summary>
        /// True to track and highlight rows when the mouse is over. Default is true.
        /// </summary>
        [JsonProperty("trackMouseOver", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? TrackMouseOver
        {
            get;
            set;
        }
        /// <summary>
        /// See BufferView/Autoheight above
        /// </summary>
        [JsonProperty("autoHeight", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? AutoHeight
        {
            get;
            set;
        }
        /// <summary>
        /// Should be object accepted by the ext grid component's "bbar" property
        /// </summary>
        [JsonProperty("bbar", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        [JsonConverter(typeof(JsonUnquotedStringConverter))]
        public object BottomToolbar { get; set; }
        /// <summary>
        /// True to display a border the give object(s). Defaults to true.
        /// </summary>
        [JsonProperty("border", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? Border
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the buttons.
        /// </summary>
        /// <value>The buttons.</value>
        [JsonProperty("buttons", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public List<object> Buttons { get; set; }
        /// <summary>
        /// Render this component disabled (default is false).
        /// </summary>
        [JsonProperty("disabled", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)] 
        public bool? Disabled
        {
            get;
            set;
        }
        
        /// <summary>
        /// True to render the tab with extra decorative styling (requires theme parameter)(Defaults to false).
        /// </summary>
        [JsonProperty("frame", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? Frame
        {
            get;
            set;
        }
        /// <summary>
        /// Initial hidden state of the panel when uses as a detailsPanel, True if the panel should created initially hidden (defaults to false)
        /// </summary>
        [JsonProperty("hidden", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? Hidden
        {
            get;
            set;
        }
        /// <summary>
        /// The unique id for this object (defaults to an auto-assigned id).
        /// </summary>
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public string ID
        {
            get;
            set;
        }


        /// <summary>
        /// The element to render this component into. When using an existing DOM element, provide a String ID (required)
        /// </summary>
        [JsonProperty("renderTo", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public String RenderTo
        {
            get;
            set;
        }

        /// <summary>
        /// Should be object accepted by the ext grid component's "tbar" property
        /// </summary>
        [JsonProperty("tbar", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        [JsonConverter(typeof(JsonUnquotedStringConverter))]
        public object TopToolbar { get; set; }

        /// <summary>
        /// The text to display in the panel header (defaults to '').  Contrast also with the 'BasicTitle' property
        /// </summary>
        [JsonProperty("title", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public string Title { get; set; }

        [JsonProperty("tools", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public object[] Tools { get; set; }



        /// <summary>
        /// The xtype of the Component. Defaults To: Ext.Component
        /// </summary>
        /// <value>The X type.</value>
        [JsonProperty("xtype", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public string XType
        {
            get;
            set;
        }
        /// <summary>
        /// The local x (left) coordinate for this component if contained within a positioning container.
        /// </summary>
        /// <value>The X.</value>
        [JsonProperty("x", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public int? X
        {
            get;
            set;
        }
        /// <summary>
        /// The local y (top) coordinate for this component if contained within a positioning container.
        /// </summary>
        /// <value>The Y.</value>
        [JsonProperty("y", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public int? Y
        {
            get;
            set;
        }

        /// <summary>
        /// The width of this component in pixels.
        /// </summary>
        /// <value>The width.</value>
        [JsonProperty("width", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public int? Width
        {
            get;
            set;
        }

        /// <summary>
        /// The height of this component in pixels.
        /// </summary>
        /// <value>The height.</value>
        [JsonProperty("height", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public int? Height
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtGridPanel"/> class.
        /// </summary>
        public ExtGridPanel()
        {
            // Store, ColumnModel and SelectionModel are Required.Always, so they are filled here.
            // A panel serializes without setup, and assigning null to any of them makes Json.NET
            // throw.
            Store = new ExtDataStore();
            SelectionModel = new ExtRowSelectionModel();
            ColumnModel = new ExtColumnModel();
            // Header menus start off here. Setting EnableHeaderMenus to null drops the key and
            // leaves the client's own default.
            EnableHeaderMenus = false;
            // RemoteSort is a plain bool, so NullValueHandling has no effect and it is always
            // written, under the key "RemoteSort". This is separate from the store's own
            // "remoteSort" setting.
            RemoteSort = true;
        }

        /// <summary>
        /// Returns a JavaScript instance declaration for this object. When overriding (if ever) ensure it 
        /// return such an object, as ExtComponent is intentionally generic. 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Emits new Ext.grid.EditorGridPanel( {...} ). A subclass without its own JsonObject
            // attribute still needs one reachable through the inherited lookup, otherwise reading
            // Id throws.
            System.Attribute atr = (System.Attribute)GetType().GetCustomAttributes(typeof(JsonObjectAttribute), true).FirstOrDefault();
            var id = ((JsonObjectAttribute)atr).Id;
            StringBuilder sb = new StringBuilder();

            sb.Append("new ");
            sb.Append(id);
            sb.Append("( ");
            sb.Append(this.ToJSON());
            sb.Append(" )");
            return sb.ToString();
        }
    }
}
