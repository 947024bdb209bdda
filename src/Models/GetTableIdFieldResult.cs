/*
 * Holds a single name column, up to NVarChar(128), from a result set, mapped through field storage
 * and sending no change notifications.
 */
namespace bravator.Models {
    using System.Data.Linq.Mapping;
    using System;
    
    public class GetTableIdFieldResult
    {
        
        private string _name;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="NVarChar(128)")]
        public string name {
            get {
                return this._name;
            }
            set {
                if ((this._name != value)) {
                    this._name = value;
                }
            }
        }
    }
}
