/*
 * Holds one result row that LINQ to SQL maps, column by column, into fourteen private fields. Each
 * ColumnAttribute names its backing field through Storage, so LINQ to SQL writes those fields
 * directly while building a row, and the public properties serve the rest of the code. Every
 * setter assigns only when the new value differs and raises no change notification, so the check
 * just skips identical writes. No ColumnAttribute sets Name, so each property name must match a
 * column name in the result set.
 */
namespace bravator.Models {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System;
    
    /// <summary>
    /// Has no TableAttribute and no constructor, so an instance created in code starts with every
    /// field at its type default: null strings, null ints and Guid.Empty.
    /// </summary>
    public class spl_FindScreens_GetSearchCriteriaResult
    {
        
        /// <summary>
        /// The only field here whose column is declared NOT NULL, which is why it is a plain Guid
        /// rather than Nullable&lt;Guid&gt;.
        /// </summary>
        private System.Guid _nContextElementUID;
        
        private string _cValue;
        
        private string _cDefaultLabel;
        
        private string _cForm_ContextElement;
        
        private string _cControl_ContextElement;
        
        private string _cFormat;
        
        private System.Nullable<int> _nStyle;
        
        private System.Nullable<int> _nTextAlign;
        
        private string _cForm_UserPreference;
        
        private string _cControl_UserPreference;
        
        private string _SearchValue;
        
        private System.Nullable<int> _StartsWith;
        
        private System.Nullable<int> _Exact;
        
        private System.Nullable<int> _nOrder;

        /// <summary>
        /// CanBeNull=false pairs with the plain Guid: the type has no null state, so a NULL in this
        /// column cannot be stored in the row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nContextElementUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public System.Guid nContextElementUID {
            get {
                return this._nContextElementUID;
            }
            set {
                // Guid != compares by value, so assigning an equal Guid, such as Guid.Empty over
                // Guid.Empty, leaves the field as it is.
                if ((this._nContextElementUID != value)) {
                    this._nContextElementUID = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar(MAX) sets no length limit, and the setter never trims, so text of any size is
        /// kept whole.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cValue", DbType="NVarChar(MAX)")]
        public string cValue {
            get {
                return this._cValue;
            }
            set {
                // String != compares contents, so a different string instance holding the same
                // characters is not written.
                if ((this._cValue != value)) {
                    this._cValue = value;
                }
            }
        }
        
        /// <summary>
        /// The 50 in NVarChar(50) only describes the column; the setter accepts longer text, so a
        /// 60-character label stays 60 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cDefaultLabel", DbType="NVarChar(50)")]
        public string cDefaultLabel {
            get {
                return this._cDefaultLabel;
            }
            set {
                if ((this._cDefaultLabel != value)) {
                    this._cDefaultLabel = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cForm_ContextElement", DbType="NVarChar(50)")]
        public string cForm_ContextElement {
            get {
                return this._cForm_ContextElement;
            }
            set {
                if ((this._cForm_ContextElement != value)) {
                    this._cForm_ContextElement = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cControl_ContextElement", DbType="NVarChar(50)")]
        public string cControl_ContextElement {
            get {
                return this._cControl_ContextElement;
            }
            set {
                if ((this._cControl_ContextElement != value)) {
                    this._cControl_ContextElement = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cFormat", DbType="NVarChar(50)")]
        public string cFormat {
            get {
                return this._cFormat;
            }
            set {
                if ((this._cFormat != value)) {
                    this._cFormat = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nStyle", DbType="Int")]
        public System.Nullable<int> nStyle {
            get {
                return this._nStyle;
            }
            set {
                // Nullable != treats two nulls as equal: null over null is skipped, while 3 over
                // null, or null over 3, is written.
                if ((this._nStyle != value)) {
                    this._nStyle = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTextAlign", DbType="Int")]
        public System.Nullable<int> nTextAlign {
            get {
                return this._nTextAlign;
            }
            set {
                if ((this._nTextAlign != value)) {
                    this._nTextAlign = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cForm_UserPreference", DbType="NVarChar(50)")]
        public string cForm_UserPreference {
            get {
                return this._cForm_UserPreference;
            }
            set {
                if ((this._cForm_UserPreference != value)) {
                    this._cForm_UserPreference = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cControl_UserPreference", DbType="NVarChar(50)")]
        public string cControl_UserPreference {
            get {
                return this._cControl_UserPreference;
            }
            set {
                if ((this._cControl_UserPreference != value)) {
                    this._cControl_UserPreference = value;
                }
            }
        }
        
        /// <summary>
        /// Storage must equal the field name exactly, here _SearchValue; renaming the field without
        /// updating this string breaks the mapping.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SearchValue", DbType="NVarChar(50)")]
        public string SearchValue {
            get {
                return this._SearchValue;
            }
            set {
                if ((this._SearchValue != value)) {
                    this._SearchValue = value;
                }
            }
        }
        
        /// <summary>
        /// StartsWith and Exact are nullable ints, so readers must handle null; GetValueOrDefault()
        /// turns a null into 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartsWith", DbType="Int")]
        public System.Nullable<int> StartsWith {
            get {
                return this._StartsWith;
            }
            set {
                if ((this._StartsWith != value)) {
                    this._StartsWith = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exact", DbType="Int")]
        public System.Nullable<int> Exact {
            get {
                return this._Exact;
            }
            set {
                if ((this._Exact != value)) {
                    this._Exact = value;
                }
            }
        }
        
        /// <summary>
        /// Because it is nullable, nOrder sorts null ahead of any number under the default
        /// comparer, so the values null, 2, 1 order as null, 1, 2.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nOrder", DbType="Int")]
        public System.Nullable<int> nOrder {
            get {
                return this._nOrder;
            }
            set {
                if ((this._nOrder != value)) {
                    this._nOrder = value;
                }
            }
        }
    }
}
