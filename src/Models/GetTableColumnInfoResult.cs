/*
 * Holds one row of a column-information result set, mapping key, label, type, length and prec by
 * name through Column attributes that use field storage. Unlike the entity classes, it has no
 * table binding, no key and no change notifications; each setter just assigns when the value
 * differs.
 */
namespace bravator.Models {
    using System.Data.Linq.Mapping;
    using System;
    
    public class GetTableColumnInfoResult
    {
        
        private string _key;
        
        private string _label;
        
        private string _type;
        
        /// <summary>
        /// Nullable because the result columns allow NULL; the lifted != treats two nulls as equal,
        /// so no assignment happens.
        /// </summary>
        private System.Nullable<int> _length;
        
        private System.Nullable<int> _prec;

        /// <summary>
        /// NVarChar(128) only describes the result column; nothing here trims or checks the length
        /// of the string.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_key", DbType="NVarChar(128)")]
        public string key {
            get {
                return this._key;
            }
            set {
                if ((this._key != value)) {
                    this._key = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_label", DbType="NVarChar(128)")]
        public string label {
            get {
                return this._label;
            }
            set {
                if ((this._label != value)) {
                    this._label = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type", DbType="NVarChar(128)")]
        public string type {
            get {
                return this._type;
            }
            set {
                if ((this._type != value)) {
                    this._type = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_length", DbType="Int")]
        public System.Nullable<int> length {
            get {
                return this._length;
            }
            set {
                if ((this._length != value)) {
                    this._length = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prec", DbType="Int")]
        public System.Nullable<int> prec {
            get {
                return this._prec;
            }
            set {
                if ((this._prec != value)) {
                    this._prec = value;
                }
            }
        }
    }
}
