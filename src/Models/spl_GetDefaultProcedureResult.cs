/*
 * Holds one LINQ to SQL result row of nine columns: five strings, two Decimal(18,2) values and two
 * NOT NULL identifiers. Each ColumnAttribute points Storage at its private field, so loading a row
 * fills the fields without running the setters. Every setter writes only when the value changes,
 * and because no Name is set, the property names must match the result columns.
 */
namespace bravator.Models {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System;
    
    public class spl_GetDefaultProcedureResult
    {
        
        private string _cInterval;
        
        private string _cIntervalUOM;
        
        private string _cMaintenanceType;
        
        /// <summary>
        /// Nullable&lt;decimal&gt; because the Decimal column allows NULL; a missing time reads as
        /// HasValue false, not 0.
        /// </summary>
        private System.Nullable<decimal> _nStandardTime;
        
        private System.Nullable<decimal> _nStandardPrice;
        
        private string _cProcedureName;
        
        private string _cProcedureNumber;
        
        /// <summary>
        /// The two Guid fields are the only non-nullable ones here; both start as Guid.Empty until
        /// a row is loaded.
        /// </summary>
        private System.Guid _nProcedureUID;
        
        private System.Guid _nTypeProcedureDefaultUID;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cInterval", DbType="NVarChar(50)")]
        public string cInterval {
            get {
                return this._cInterval;
            }
            set {
                if ((this._cInterval != value)) {
                    this._cInterval = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cIntervalUOM", DbType="NVarChar(50)")]
        public string cIntervalUOM {
            get {
                return this._cIntervalUOM;
            }
            set {
                if ((this._cIntervalUOM != value)) {
                    this._cIntervalUOM = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cMaintenanceType", DbType="NVarChar(50)")]
        public string cMaintenanceType {
            get {
                return this._cMaintenanceType;
            }
            set {
                if ((this._cMaintenanceType != value)) {
                    this._cMaintenanceType = value;
                }
            }
        }
        
        /// <summary>
        /// Decimal(18,2) allows 18 digits with 2 after the point, so the largest value is
        /// 9999999999999999.99; the setter itself applies no limit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nStandardTime", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> nStandardTime {
            get {
                return this._nStandardTime;
            }
            set {
                // Nullable decimal != compares values, so 1.5 over 1.50 counts as equal and is
                // skipped.
                if ((this._nStandardTime != value)) {
                    this._nStandardTime = value;
                }
            }
        }
        
        /// <summary>
        /// When summed with LINQ, null prices are skipped, so 2.00, null and 3.50 give 5.50.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nStandardPrice", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> nStandardPrice {
            get {
                return this._nStandardPrice;
            }
            set {
                if ((this._nStandardPrice != value)) {
                    this._nStandardPrice = value;
                }
            }
        }
        
        /// <summary>
        /// Declared NVarChar(150), wider than the other text columns here at 50; the setter stores
        /// any length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cProcedureName", DbType="NVarChar(150)")]
        public string cProcedureName {
            get {
                return this._cProcedureName;
            }
            set {
                if ((this._cProcedureName != value)) {
                    this._cProcedureName = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cProcedureNumber", DbType="NVarChar(50)")]
        public string cProcedureNumber {
            get {
                return this._cProcedureNumber;
            }
            set {
                if ((this._cProcedureNumber != value)) {
                    this._cProcedureNumber = value;
                }
            }
        }
        
        /// <summary>
        /// CanBeNull=false pairs with the plain Guid type, which has no null state to receive a
        /// database NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nProcedureUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public System.Guid nProcedureUID {
            get {
                return this._nProcedureUID;
            }
            set {
                if ((this._nProcedureUID != value)) {
                    this._nProcedureUID = value;
                }
            }
        }
        
        /// <summary>
        /// Same NOT NULL rule as nProcedureUID; Guid != compares all 16 bytes, so only a different
        /// identifier is written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTypeProcedureDefaultUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public System.Guid nTypeProcedureDefaultUID {
            get {
                return this._nTypeProcedureDefaultUID;
            }
            set {
                if ((this._nTypeProcedureDefaultUID != value)) {
                    this._nTypeProcedureDefaultUID = value;
                }
            }
        }
    }
}
