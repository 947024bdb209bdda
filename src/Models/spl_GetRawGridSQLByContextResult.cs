/*
 * Holds one LINQ to SQL result row with a single unbounded text column, SQL, stored through its
 * private field.
 */
namespace bravator.Models {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    
    public class spl_GetRawGridSQLByContextResult
    {
        
        private string _SQL;

        /// <summary>
        /// NVarChar(MAX) without NOT NULL, so a database NULL arrives as a null string.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SQL", DbType="NVarChar(MAX)")]
        public string SQL {
            get {
                return this._SQL;
            }
            set {
                if ((this._SQL != value)) {
                    this._SQL = value;
                }
            }
        }
    }
}
