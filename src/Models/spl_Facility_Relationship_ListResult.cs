/*
 * Holds one facility row, a key and a name, from the facility relationship list and lets rows be
 * linked into a tree. The tree is held in an unmapped Children list that is filled only through
 * AddChild, following the same pattern as the asset relationship result.
 */
namespace bravator.Models {
    using System.Data.Linq.Mapping;
    using System;
    
    public class spl_Facility_Relationship_ListResult
    {
        
        private System.Guid _nFacilityUID;
        
        private string _cFacilityName;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public System.Guid nFacilityUID {
            get {
                return this._nFacilityUID;
            }
            set {
                if ((this._nFacilityUID != value)) {
                    this._nFacilityUID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cFacilityName", DbType="NVarChar(100)")]
        public string cFacilityName {
            get {
                return this._cFacilityName;
            }
            set {
                if ((this._cFacilityName != value)) {
                    this._cFacilityName = value;
                }
            }
        }

        /// <summary>
        /// Has no Column attribute, so materialization never sets it. The private setter keeps
        /// outside code from replacing the list, though the list returned by Children can still be
        /// changed directly.
        /// </summary>
        private System.Collections.Generic.List<spl_Facility_Relationship_ListResult> _Children;

        public System.Collections.Generic.List<spl_Facility_Relationship_ListResult> Children {
            get {
                return this._Children;
            }
            private set {
                this._Children = value;
            }
        }

        /// <summary>
        /// Creates the list lazily on first use; adding the same child twice, or a null child,
        /// stores it again with no check.
        /// </summary>
        public void AddChild(spl_Facility_Relationship_ListResult child) {
            if ((this._Children == null)) {
                this._Children = new System.Collections.Generic.List<spl_Facility_Relationship_ListResult>();
            }
            this._Children.Add(child);
        }
    }
}
