/*
 * Holds one LINQ to SQL result row of seven columns, filled through the private fields named by
 * each Storage value. Only rowIndex and fieldName are declared NOT NULL; the label, tooltip and
 * render type may be null, and the two flags are three-state Nullable<bool>. Every setter writes
 * only when the value differs, and property names must match the result columns since no Name is
 * set.
 */
namespace bravator.Models {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System;
    
    public class spl_GetScreenConfigResult
    {
        
        /// <summary>
        /// Plain int from an Int NOT NULL column; it starts at 0 on a new instance.
        /// </summary>
        private int _rowIndex;
        
        private string _fieldName;
        
        private string _fieldLabel;
        
        private string _fieldTooltip;
        
        private System.Nullable<bool> _isVisible;
        
        private System.Nullable<bool> _isEnabled;
        
        private string _renderType;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowIndex", DbType="Int NOT NULL", CanBeNull=false)]
        public int rowIndex {
            get {
                return this._rowIndex;
            }
            set {
                if ((this._rowIndex != value)) {
                    this._rowIndex = value;
                }
            }
        }
        
        /// <summary>
        /// CanBeNull=false matches the NOT NULL column, though the setter itself still accepts
        /// null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fieldName", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
        public string fieldName {
            get {
                return this._fieldName;
            }
            set {
                if ((this._fieldName != value)) {
                    this._fieldName = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fieldLabel", DbType="NVarChar(128)")]
        public string fieldLabel {
            get {
                return this._fieldLabel;
            }
            set {
                if ((this._fieldLabel != value)) {
                    this._fieldLabel = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar(255) is the widest text column here; the setter does not enforce the length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fieldTooltip", DbType="NVarChar(255)")]
        public string fieldTooltip {
            get {
                return this._fieldTooltip;
            }
            set {
                if ((this._fieldTooltip != value)) {
                    this._fieldTooltip = value;
                }
            }
        }
        
        /// <summary>
        /// Three-state flag: null differs from false, so isVisible != false is true for null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isVisible", DbType="Bit")]
        public System.Nullable<bool> isVisible {
            get {
                return this._isVisible;
            }
            set {
                if ((this._isVisible != value)) {
                    this._isVisible = value;
                }
            }
        }
        
        /// <summary>
        /// Same three-state rule; isEnabled.GetValueOrDefault() reads null as false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isEnabled", DbType="Bit")]
        public System.Nullable<bool> isEnabled {
            get {
                return this._isEnabled;
            }
            set {
                if ((this._isEnabled != value)) {
                    this._isEnabled = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable text; callers comparing it should expect null as well as empty.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_renderType", DbType="NVarChar(50)")]
        public string renderType {
            get {
                return this._renderType;
            }
            set {
                if ((this._renderType != value)) {
                    this._renderType = value;
                }
            }
        }
    }
}
