/*
 * Holds one LINQ to SQL result row with three columns: a group name, a NOT NULL group identifier
 * and a NOT NULL int named checked.
 */
namespace bravator.Models {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System;
    
    public class spl_GetSecurityGroupsForUserResult
    {
        
        private string _cGroupName;
        
        private System.Guid _nSecurityGroupUID;
        
        /// <summary>
        /// Plain int from an Int NOT NULL column, so 0 on a new instance; any integer is accepted,
        /// not only 0 and 1.
        /// </summary>
        private int _checked;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cGroupName", DbType="NVarChar(50)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nSecurityGroupUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public System.Guid nSecurityGroupUID {
            get {
                return this._nSecurityGroupUID;
            }
            set {
                if ((this._nSecurityGroupUID != value)) {
                    this._nSecurityGroupUID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_checked", DbType="Int NOT NULL", CanBeNull=false)]
        public int @checked {
            get {
                return this._checked;
            }
            set {
                if ((this._checked != value)) {
                    this._checked = value;
                }
            }
        }
    }
}
