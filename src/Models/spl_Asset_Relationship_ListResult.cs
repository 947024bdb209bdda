/*
 * Holds one result row of the asset relationship list, an asset key and a barcode, and lets rows
 * be arranged into a tree through a Children list. That list is not mapped to any column and is
 * built in code through AddChild.
 */
namespace bravator.Models {
    using System.Data.Linq.Mapping;
    using System;
    
    public class spl_Asset_Relationship_ListResult
    {
        
        private System.Guid _nAssetUID;
        
        private string _cBarcode;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAssetUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public System.Guid nAssetUID {
            get {
                return this._nAssetUID;
            }
            set {
                // The setters only compare and store; unlike the entity classes, they raise no
                // change notifications.
                if ((this._nAssetUID != value)) {
                    this._nAssetUID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cBarcode", DbType="NVarChar(100)")]
        public string cBarcode {
            get {
                return this._cBarcode;
            }
            set {
                if ((this._cBarcode != value)) {
                    this._cBarcode = value;
                }
            }
        }

        /// <summary>
        /// Stays null until the first AddChild call, so a leaf row reports Children as null rather
        /// than as an empty list.
        /// </summary>
        private System.Collections.Generic.List<spl_Asset_Relationship_ListResult> _Children;

        public System.Collections.Generic.List<spl_Asset_Relationship_ListResult> Children {
            get {
                return this._Children;
            }
            private set {
                this._Children = value;
            }
        }

        /// <summary>
        /// Creates the list lazily and appends with no check, so a duplicate or null child is
        /// stored as given.
        /// </summary>
        public void AddChild(spl_Asset_Relationship_ListResult child) {
            if ((this._Children == null)) {
                this._Children = new System.Collections.Generic.List<spl_Asset_Relationship_ListResult>();
            }
            this._Children.Add(child);
        }
    }
}
