/*
 * Holds one LINQ to SQL result row with a single nullable Int column, Count.
 */
namespace bravator.Models {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System;
    
    public class spl_Types_GetAssetCountResult
    {
        
        /// <summary>
        /// Nullable, so an absent count is null rather than 0; Count ?? 0 reads it as zero.
        /// </summary>
        private System.Nullable<int> _Count;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count", DbType="Int")]
        public System.Nullable<int> Count {
            get {
                return this._Count;
            }
            set {
                if ((this._Count != value)) {
                    this._Count = value;
                }
            }
        }
    }
}
