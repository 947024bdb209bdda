/*
 * Carries one result row of a facilities-for-user query, a facility key and its name, which LINQ
 * to SQL fills through the backing fields named in each Column Storage setting.
 */
namespace bravator.Models {
    using System.Data.Linq.Mapping;
    using System;
    
    public class spl_Facilities_GetFacilitiesForUserResult
    {
        
        private System.Guid _nFacilityUID;
        
        private string _cFacilityName;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public System.Guid nFacilityUID {
            get {
                return this._nFacilityUID;
            }
            set {
                // Setters only compare and store; no change notifications are raised.
                if ((this._nFacilityUID != value)) {
                    this._nFacilityUID = value;
                }
            }
        }

        /// <summary>
        /// cFacilityName has no NOT NULL in its DbType and leaves CanBeNull at its default, so a
        /// row may bring it back as null.
        /// </summary>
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
    }
}
