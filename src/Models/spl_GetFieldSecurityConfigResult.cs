/*
 * Holds one LINQ to SQL result row with six columns, filled through the private fields named by
 * each Storage value. rowIndex and cGroupName are declared NOT NULL, and the other four use
 * nullable types, including two three-state Bit flags. Every setter writes only when the value
 * changes.
 */
namespace bravator.Models {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System;
    
    public class spl_GetFieldSecurityConfigResult
    {
        
        /// <summary>
        /// Plain int because the column is Int NOT NULL; a new instance starts at 0.
        /// </summary>
        private int _rowIndex;
        
        /// <summary>
        /// Nullable here, unlike spl_GetSecurityGroupsForUserResult, which declares
        /// nSecurityGroupUID NOT NULL, so a row may carry no group id.
        /// </summary>
        private System.Nullable<System.Guid> _nSecurityGroupUID;
        
        private string _cGroupName;
        
        private System.Nullable<int> _lSystemGroup;
        
        private System.Nullable<bool> _lVisible;
        
        private System.Nullable<bool> _lEnabled;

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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nSecurityGroupUID", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> nSecurityGroupUID {
            get {
                return this._nSecurityGroupUID;
            }
            set {
                if ((this._nSecurityGroupUID != value)) {
                    this._nSecurityGroupUID = value;
                }
            }
        }
        
        /// <summary>
        /// CanBeNull=false describes the column; the string setter still accepts null if code
        /// assigns it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cGroupName", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
        public string cGroupName {
            get {
                return this._cGroupName;
            }
            set {
                if ((this._cGroupName != value)) {
                    this._cGroupName = value;
                }
            }
        }
        
        /// <summary>
        /// Int, not Bit, so it holds any number or null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lSystemGroup", DbType="Int")]
        public System.Nullable<int> lSystemGroup {
            get {
                return this._lSystemGroup;
            }
            set {
                if ((this._lSystemGroup != value)) {
                    this._lSystemGroup = value;
                }
            }
        }
        
        /// <summary>
        /// Bit maps to Nullable&lt;bool&gt; with three states: true, false or null. lVisible ==
        /// true is false for null, while lVisible.Value would throw.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lVisible", DbType="Bit")]
        public System.Nullable<bool> lVisible {
            get {
                return this._lVisible;
            }
            set {
                if ((this._lVisible != value)) {
                    this._lVisible = value;
                }
            }
        }
        
        /// <summary>
        /// Same three-state rule as lVisible; GetValueOrDefault() reads null as false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lEnabled", DbType="Bit")]
        public System.Nullable<bool> lEnabled {
            get {
                return this._lEnabled;
            }
            set {
                if ((this._lEnabled != value)) {
                    this._lEnabled = value;
                }
            }
        }
    }
}
