/*
 * Holds one LINQ to SQL result row of nine columns, each written straight into its private field
 * through the Storage name. Three columns are declared NOT NULL and map to plain Guid and int
 * types, and the rest use string or Nullable<int>. As in every property here, the setter writes
 * only when the value changes, and the property name itself must match the result column because
 * no Name is given.
 */
namespace bravator.Models {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System;
    
    public class spl_GetActiveContextElementsForContextResult
    {
        
        private System.Guid _nContextElementUID;
        
        private string _cProperty;
        
        private string _cValue;
        
        private string _cFormat;
        
        private System.Nullable<int> _nStyle;
        
        private System.Nullable<int> _nTextAlign;
        
        /// <summary>
        /// Second NOT NULL identifier; like nContextElementUID, it holds Guid.Empty until a row
        /// fills it.
        /// </summary>
        private System.Guid _nContextElementLinkUID;
        
        /// <summary>
        /// Plain int rather than Nullable&lt;int&gt; because its column is declared Int NOT NULL; a
        /// new instance holds 0.
        /// </summary>
        private int _lDefault;
        
        private System.Nullable<int> _nOrder;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nContextElementUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public System.Guid nContextElementUID {
            get {
                return this._nContextElementUID;
            }
            set {
                if ((this._nContextElementUID != value)) {
                    this._nContextElementUID = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar(50) is descriptive only; the setter stores longer strings unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cProperty", DbType="NVarChar(50)")]
        public string cProperty {
            get {
                return this._cProperty;
            }
            set {
                if ((this._cProperty != value)) {
                    this._cProperty = value;
                }
            }
        }
        
        /// <summary>
        /// Unbounded text; a database NULL arrives as a null string, so callers must check for null
        /// before calling string methods on it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cValue", DbType="NVarChar(MAX)")]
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
        
        /// <summary>
        /// nStyle and nTextAlign accept any int or null, and the class sets no range for them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nStyle", DbType="Int")]
        public System.Nullable<int> nStyle {
            get {
                return this._nStyle;
            }
            set {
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
        
        /// <summary>
        /// CanBeNull=false mirrors the non-nullable Guid; a NULL in this column has no Guid value
        /// to land in.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nContextElementLinkUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public System.Guid nContextElementLinkUID {
            get {
                return this._nContextElementLinkUID;
            }
            set {
                if ((this._nContextElementLinkUID != value)) {
                    this._nContextElementLinkUID = value;
                }
            }
        }
        
        /// <summary>
        /// Int != compares numbers, so setting 1 over 1 is skipped and 0 over 1 is written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDefault", DbType="Int NOT NULL", CanBeNull=false)]
        public int lDefault {
            get {
                return this._lDefault;
            }
            set {
                if ((this._lDefault != value)) {
                    this._lDefault = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable ordering key: Comparer&lt;int?&gt;.Default puts null before 2.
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
