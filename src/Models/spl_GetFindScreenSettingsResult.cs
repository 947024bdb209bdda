/*
 * Holds one LINQ to SQL result row with two NOT NULL text columns, cControl and cValue, each
 * filled through its private field.
 */
namespace bravator.Models {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    
    public class spl_GetFindScreenSettingsResult
    {
        
        private string _cControl;
        
        private string _cValue;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cControl", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string cControl {
            get {
                return this._cControl;
            }
            set {
                if ((this._cControl != value)) {
                    this._cControl = value;
                }
            }
        }
        
        /// <summary>
        /// At 150 characters, wider than cControl; CanBeNull=false describes the column, while the
        /// setter still stores null or longer text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cValue", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
        public string cValue {
            get {
                return this._cValue;
            }
            set {
                if ((this._cValue != value)) {
                    this._cValue = value;
                }
            }
        }
    }
}
