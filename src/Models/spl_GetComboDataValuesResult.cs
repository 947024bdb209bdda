/*
 * Holds one LINQ to SQL result row with a single text column, cText, written through its private
 * field.
 */
namespace bravator.Models {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    
    public class spl_GetComboDataValuesResult
    {
        
        private string _cText;

        /// <summary>
        /// CanBeNull=false describes the column only; the setter still accepts null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cText", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string cText {
            get {
                return this._cText;
            }
            set {
                if ((this._cText != value)) {
                    this._cText = value;
                }
            }
        }
    }
}
