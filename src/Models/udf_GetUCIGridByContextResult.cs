/*
 * Holds one LINQ to SQL result row of twenty-one columns, each written into its private field
 * through the Storage name. Unlike the other result rows in this document, no column is declared
 * NOT NULL: every Guid and int is nullable and every string may be null, so any field can be
 * absent in a loaded row. Each setter writes only when the value differs, and since no Name is
 * set, each property name must match a result column.
 */
namespace bravator.Models {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System;
    
    /// <summary>
    /// A new instance holds null in all twenty-one fields, because every field type here can hold
    /// null.
    /// </summary>
    public class udf_GetUCIGridByContextResult
    {
        
        /// <summary>
        /// Nullable&lt;Guid&gt; here, where the other results with this column use a plain Guid;
        /// check HasValue before reading .Value.
        /// </summary>
        private System.Nullable<System.Guid> _nContextElementUID;
        
        private string _cProperty;
        
        private string _cValue;
        
        private string _cDefaultLabel;
        
        /// <summary>
        /// A second label column beside cDefaultLabel; both are NVarChar(50) and are set
        /// independently.
        /// </summary>
        private string _cCeDefaultLabel;
        
        /// <summary>
        /// Nullable width: null stays distinct from 0, and nWidth.GetValueOrDefault() returns 0 for
        /// null.
        /// </summary>
        private System.Nullable<int> _nWidth;
        
        private string _cForm;
        
        private string _cControl;
        
        private string _cFormat;
        
        private System.Nullable<int> _nStyle;
        
        private System.Nullable<int> _nTextAlign;
        
        private System.Nullable<System.Guid> _nUCIDataUID;
        
        private System.Nullable<System.Guid> _nContextUID;
        
        private string _cContext;
        
        private string _cMode;
        
        private System.Nullable<System.Guid> _nContextElementLinkUID;
        
        private string _cOperator;
        
        private System.Nullable<int> _nOrder;
        
        private System.Nullable<int> _lHidden;
        
        private System.Nullable<int> _nActivation;
        
        private System.Nullable<int> _lDefault;

        /// <summary>
        /// No CanBeNull=false here, matching the nullable type, so a NULL column loads as null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nContextElementUID", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> nContextElementUID {
            get {
                return this._nContextElementUID;
            }
            set {
                // Nullable<Guid> != treats null and null as equal, so only a real change, such as
                // null to a Guid, is written.
                if ((this._nContextElementUID != value)) {
                    this._nContextElementUID = value;
                }
            }
        }
        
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
        /// NVarChar(MAX) has no length limit, and the setter keeps whatever text it is given.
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
        
        /// <summary>
        /// NVarChar(50) describes the column only; a 60-character string assigned in code stays 60
        /// characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cDefaultLabel", DbType="NVarChar(50)")]
        public string cDefaultLabel {
            get {
                return this._cDefaultLabel;
            }
            set {
                if ((this._cDefaultLabel != value)) {
                    this._cDefaultLabel = value;
                }
            }
        }
        
        /// <summary>
        /// Storage _cCeDefaultLabel must match the field name exactly; renaming either side alone
        /// breaks the load.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cCeDefaultLabel", DbType="NVarChar(50)")]
        public string cCeDefaultLabel {
            get {
                return this._cCeDefaultLabel;
            }
            set {
                if ((this._cCeDefaultLabel != value)) {
                    this._cCeDefaultLabel = value;
                }
            }
        }
        
        /// <summary>
        /// The Int column allows NULL, so the type is Nullable&lt;int&gt; and no CanBeNull is
        /// given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nWidth", DbType="Int")]
        public System.Nullable<int> nWidth {
            get {
                return this._nWidth;
            }
            set {
                if ((this._nWidth != value)) {
                    this._nWidth = value;
                }
            }
        }
        
        /// <summary>
        /// cForm and cControl share NVarChar(50); each is compared by string contents before
        /// writing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cForm", DbType="NVarChar(50)")]
        public string cForm {
            get {
                return this._cForm;
            }
            set {
                if ((this._cForm != value)) {
                    this._cForm = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cControl", DbType="NVarChar(50)")]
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
        /// cFormat is plain text with no parsing here; null means the column was NULL.
        /// </summary>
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
        /// nStyle and nTextAlign are nullable ints with no range set here; 0 is a real value,
        /// distinct from null.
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
        /// Nullable like every identifier in this class; comparing it to a Guid with == yields
        /// false when it is null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUCIDataUID", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> nUCIDataUID {
            get {
                return this._nUCIDataUID;
            }
            set {
                if ((this._nUCIDataUID != value)) {
                    this._nUCIDataUID = value;
                }
            }
        }
        
        /// <summary>
        /// A null nContextUID compared with any Guid gives false for == and true for !=.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nContextUID", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> nContextUID {
            get {
                return this._nContextUID;
            }
            set {
                if ((this._nContextUID != value)) {
                    this._nContextUID = value;
                }
            }
        }
        
        /// <summary>
        /// Text column alongside nContextUID; the two are set independently.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cContext", DbType="NVarChar(50)")]
        public string cContext {
            get {
                return this._cContext;
            }
            set {
                if ((this._cContext != value)) {
                    this._cContext = value;
                }
            }
        }
        
        /// <summary>
        /// cMode is plain nullable text; the class places no rule on which strings it holds.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cMode", DbType="NVarChar(50)")]
        public string cMode {
            get {
                return this._cMode;
            }
            set {
                if ((this._cMode != value)) {
                    this._cMode = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable here, while spl_GetActiveContextElementsForContextResult declares this column
        /// NOT NULL with a plain Guid.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nContextElementLinkUID", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> nContextElementLinkUID {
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
        /// cOperator is stored as given; the setter applies no check to its content.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cOperator", DbType="NVarChar(50)")]
        public string cOperator {
            get {
                return this._cOperator;
            }
            set {
                if ((this._cOperator != value)) {
                    this._cOperator = value;
                }
            }
        }
        
        /// <summary>
        /// Ordering by nOrder with the default comparer puts null rows first, so 3, null, 1 sorts
        /// to null, 1, 3.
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
        
        /// <summary>
        /// Int rather than Bit, so any number or null is possible; lHidden == 1 is false for null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lHidden", DbType="Int")]
        public System.Nullable<int> lHidden {
            get {
                return this._lHidden;
            }
            set {
                if ((this._lHidden != value)) {
                    this._lHidden = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable int with no range applied by the setter; null and 0 are distinct values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nActivation", DbType="Int")]
        public System.Nullable<int> nActivation {
            get {
                return this._nActivation;
            }
            set {
                // Nullable != on int?: 2 over 2 is skipped, and 2 over null is written.
                if ((this._nActivation != value)) {
                    this._nActivation = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable here, whereas the active context elements result declares lDefault Int NOT
        /// NULL; null over null is skipped by the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDefault", DbType="Int")]
        public System.Nullable<int> lDefault {
            get {
                return this._lDefault;
            }
            set {
                if ((this._lDefault != value)) {
                    this._lDefault = value;
                }
            }
        }
    }
}
