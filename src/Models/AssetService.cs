/*
 * Maps a row of the dbo.AssetServices table, which ties an asset to a service type with
 * maintenance dates and an interval, and carries the reads, writes and checks for that row. Reads
 * go either through stored procedures on a CymeToDataContext or through LINQ queries on its
 * AssetServices table. Writes go through Insert, Update and Delete, which pass the control fields
 * and column values to stored procedures. Each column setter raises change notifications only when
 * the value really changes. Validate runs the inherited checks first, then the interval, asset,
 * service type and duplicate checks, in that order.
 */
using System;
using Newtonsoft.Json;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Web.Mvc;
using System.ComponentModel;

// Need these explicitly, as to have all namespaces loaded
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using bravator.Helpers;
using System.Web.Script.Serialization;

namespace bravator.Models
{
    /// <summary>
    /// The key name given here must match PrimaryKeyName and the column marked IsPrimaryKey below.
    /// </summary>
    [DataServiceKey("nAssetServiceUID")]
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AssetServices")]
    public class AssetService : MetTrackModel
    {
    /// <summary>
    /// The Storage values in the Column attributes name these fields as strings, so renaming a
    /// field also means changing its Storage value.
    /// </summary>
    private System.Guid _nAssetServiceUID;
    
		private System.Guid _nAssetUID;
		
		private System.Guid _nServiceTypeUID;
		
		private System.Nullable<System.DateTime> _tMaintDate;
		
		private System.Nullable<System.DateTime> _tNextMaintDate;
		
		private string _cInterval;
		
		private string _cIntervalUOM;
		
		/// <summary>
		/// These flags are ints, not bools: GetList treats a row as current when lDeleted is 0 and
		/// lActive is any non-zero value.
		/// </summary>
		private int _lActive;
		
		private int _lDeleted;
		
		private int _lApproved;
		
		private int _lAdded;
		
		private System.Guid _nAddFacilityUID;
		
		private System.Guid _nAddUserUID;
		
		private System.DateTime _tAddTime;
		
		private System.Guid _nUpdateFacilityUID;
		
		private System.Guid _nUpdateUserUID;
		
		private System.DateTime _tUpdateTime;
		
		private System.DateTime _tMobileTime;
		
		private System.Nullable<System.DateTime> _tSystemUpdateTime;
		
		private System.Nullable<System.Guid> _nImportUID;
		
		/// <summary>
		/// These hold the associated Asset and ServiceType objects; their setters only assign and
		/// neither raises notifications nor changes the foreign key fields.
		/// </summary>
		private Asset _Asset;
		
		private ServiceType _ServiceType;

        
        /// <summary>
        /// Runs once, before the first use of the type, and registers a metadata-aware description
        /// provider so TypeDescriptor lookups of this type's properties and attributes go through
        /// it.
        /// </summary>
        static AssetService()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(AssetService)), typeof(AssetService));
        }

        /// <summary>
        /// A new object starts with the new-record marker as its key; Insert replaces it with the
        /// id the insert procedure hands back.
        /// </summary>
        public AssetService()
        {
            this.nAssetServiceUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Kept out of both JSON.NET and JavaScriptSerializer output, as are PrimaryKeyName and
        /// PrimaryKey below.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "AssetServices"; } }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nAssetServiceUID"; } }

        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return this.nAssetServiceUID; } }

        #region Model Retrieval a.k.a. "Get-a-ones"

        /// <summary>
        /// Opens and disposes its own context; FirstOrDefault gives null when the procedure returns
        /// no row.
        /// </summary>
        public static AssetService Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext()) return Retrieve(id, db);
        }
        /// <summary>
        /// This overload lets a caller share one context across several calls, as Validate does.
        /// </summary>
        internal static AssetService Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_AssetServices_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// includeInactive is sent to the list procedure as 1 or 0.
        /// </summary>
        public static IQueryable<AssetService> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext()) return GetList(includeInactive, db);
        }
        internal static IQueryable<AssetService> GetList(bool includeInactive, CymeToDataContext db)
        {
            // ToList reads every row before the context is disposed; AsQueryable then wraps the
            // in-memory list, so further LINQ on the result runs in memory, not in SQL.
            return db.spl_AssetServices_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the other GetList, this one queries the mapped table directly, so the predicate
        /// is translated to SQL.
        /// </summary>
        public static IEnumerable<AssetService> GetList(Expression<Func<AssetService, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext()) return GetList(predicate, includeInactive, db);
        }
        internal static IEnumerable<AssetService> GetList(Expression<Func<AssetService, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                var items = from ob in db.AssetServices.Where(predicate) select ob;

                // ToList runs the query now, while the context is still open.
                return items.ToList();
            }
            else
            {
                // Example: a row with lActive 2 and lDeleted 0 is kept; a row with lDeleted 1 is
                // dropped whatever its lActive is.
                var items = from ob in db.AssetServices.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob;

                return items.ToList();
            }
        }

        #endregion            

        #region Model Persistence a.k.a. "Abstracted CRUD"

        /// <summary>
        /// Stamps the add control fields first, because nAddFacilityUID and nAddUserUID are passed
        /// to the procedure on the next lines.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);
            // Starts as the new-record marker and is passed by ref; the procedure writes the new
            // key back into it. If it comes back null, .Value throws InvalidOperationException.
            Guid? newRecordId = GuidHelper.KnownGuids.GuidNewRecord;

            db.spl_AssetServices_INSERT(this.nAssetUID, this.nServiceTypeUID, this.tMaintDate, this.tNextMaintDate, this.cInterval, this.cIntervalUOM, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref newRecordId);
            // Copying the key back makes PrimaryKey and later Update or Delete calls refer to the
            // stored row.
            this.nAssetServiceUID = newRecordId.Value;

            return newRecordId.Value;
        }

        /// <summary>
        /// Passes the update user and facility, not the add ones. It returns true whatever the
        /// procedure does.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_AssetServices_UPDATE(this.nAssetServiceUID, this.nAssetUID, this.nServiceTypeUID, this.tMaintDate, this.tNextMaintDate, this.cInterval, this.cIntervalUOM, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }

        /// <summary>
        /// Does not call UpdateControlFields, so the update user and facility sent are whatever the
        /// object already holds.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Starts at 0 and is overwritten by the procedure's output parameter; that value is
            // returned as a byte.
            byte? delStatus = 0;

            db.spl_AssetServices_DELETE(this.nAssetServiceUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref delStatus);
            return delStatus.Value;
        }
        #endregion            		
		
		
	    /// <summary>
	    /// Every column setter follows this pattern: it compares, calls SendPropertyChanging before
	    /// the assignment and SendPropertyChanged with the property name after. Assigning an equal
	    /// value raises nothing, and the name string must match the property name.
	    /// </summary>
	    [Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAssetServiceUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Guid nAssetServiceUID
		{
			get
			{
				return this._nAssetServiceUID;
			}
			set
			{
				if ((this._nAssetServiceUID != value))
				{
					this.SendPropertyChanging();
					this._nAssetServiceUID = value;
					this.SendPropertyChanged("nAssetServiceUID");
				}
			}
		}
		
		/// <summary>
		/// The key is checked only as required here; Validate later confirms that the asset exists.
		/// </summary>
		[ForeignKey("Asset", "Assets", "nAssetUID")]
        [Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAssetUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nAssetUID
		{
			get
			{
				return this._nAssetUID;
			}
			set
			{
				if ((this._nAssetUID != value))
				{
					this.SendPropertyChanging();
					this._nAssetUID = value;
					this.SendPropertyChanged("nAssetUID");
				}
			}
		}
		
		[ForeignKey("ServiceType", "ServiceTypes", "nServiceTypeUID")]
        [Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nServiceTypeUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nServiceTypeUID
		{
			get
			{
				return this._nServiceTypeUID;
			}
			set
			{
				if ((this._nServiceTypeUID != value))
				{
					this.SendPropertyChanging();
					this._nServiceTypeUID = value;
					this.SendPropertyChanged("nServiceTypeUID");
				}
			}
		}
		
		/// <summary>
		/// The lifted != treats two nulls as equal and null against a date as different, so
		/// clearing a set date raises notifications but clearing an already empty one does not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMaintDate", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tMaintDate
		{
			get
			{
				return this._tMaintDate;
			}
			set
			{
				if ((this._tMaintDate != value))
				{
					this.SendPropertyChanging();
					this._tMaintDate = value;
					this.SendPropertyChanged("tMaintDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tNextMaintDate", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tNextMaintDate
		{
			get
			{
				return this._tNextMaintDate;
			}
			set
			{
				if ((this._tNextMaintDate != value))
				{
					this.SendPropertyChanging();
					this._tNextMaintDate = value;
					this.SendPropertyChanged("tNextMaintDate");
				}
			}
		}
		
        /// <summary>
        /// The 50-character limit matches the NVarChar(50) column. String != compares by value, so
        /// assigning the same text again raises nothing.
        /// </summary>
        [StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cInterval", DbType="NVarChar(50)", CanBeNull=true)]
		public string cInterval
		{
			get
			{
				return this._cInterval;
			}
			set
			{
				if ((this._cInterval != value))
				{
					this.SendPropertyChanging();
					this._cInterval = value;
					this.SendPropertyChanged("cInterval");
				}
			}
		}
		
        [StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cIntervalUOM", DbType="NVarChar(50)", CanBeNull=true)]
		public string cIntervalUOM
		{
			get
			{
				return this._cIntervalUOM;
			}
			set
			{
				if ((this._cIntervalUOM != value))
				{
					this.SendPropertyChanging();
					this._cIntervalUOM = value;
					this.SendPropertyChanged("cIntervalUOM");
				}
			}
		}
		
        /// <summary>
        /// This and the control-field properties below override inherited members, so the base type
        /// reads and writes them through these mapped fields.
        /// </summary>
        [Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lActive
		{
			get
			{
				return this._lActive;
			}
			set
			{
				if ((this._lActive != value))
				{
					this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged("lActive");
				}
			}
		}
		
        [Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lDeleted
		{
			get
			{
				return this._lDeleted;
			}
			set
			{
				if ((this._lDeleted != value))
				{
					this.SendPropertyChanging();
					this._lDeleted = value;
					this.SendPropertyChanged("lDeleted");
				}
			}
		}
		
        [Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lApproved
		{
			get
			{
				return this._lApproved;
			}
			set
			{
				if ((this._lApproved != value))
				{
					this.SendPropertyChanging();
					this._lApproved = value;
					this.SendPropertyChanged("lApproved");
				}
			}
		}
		
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lAdded
		{
			get
			{
				return this._lAdded;
			}
			set
			{
				if ((this._lAdded != value))
				{
					this.SendPropertyChanging();
					this._lAdded = value;
					this.SendPropertyChanged("lAdded");
				}
			}
		}
		
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override System.Guid nAddFacilityUID
		{
			get
			{
				return this._nAddFacilityUID;
			}
			set
			{
				if ((this._nAddFacilityUID != value))
				{
					this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
				}
			}
		}
		
        [Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override System.Guid nAddUserUID
		{
			get
			{
				return this._nAddUserUID;
			}
			set
			{
				if ((this._nAddUserUID != value))
				{
					this.SendPropertyChanging();
					this._nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
				}
			}
		}
		
        [Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override System.DateTime tAddTime
		{
			get
			{
				return this._tAddTime;
			}
			set
			{
				if ((this._tAddTime != value))
				{
					this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged("tAddTime");
				}
			}
		}
		
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override System.Guid nUpdateFacilityUID
		{
			get
			{
				return this._nUpdateFacilityUID;
			}
			set
			{
				if ((this._nUpdateFacilityUID != value))
				{
					this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}
		
        [Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override System.Guid nUpdateUserUID
		{
			get
			{
				return this._nUpdateUserUID;
			}
			set
			{
				if ((this._nUpdateUserUID != value))
				{
					this.SendPropertyChanging();
					this._nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
				}
			}
		}
		
        [Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override System.DateTime tUpdateTime
		{
			get
			{
				return this._tUpdateTime;
			}
			set
			{
				if ((this._tUpdateTime != value))
				{
					this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
				}
			}
		}
		
        [Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override System.DateTime tMobileTime
		{
			get
			{
				return this._tMobileTime;
			}
			set
			{
				if ((this._tMobileTime != value))
				{
					this.SendPropertyChanging();
					this._tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
		public override System.Nullable<System.DateTime> tSystemUpdateTime
		{
			get
			{
				return this._tSystemUpdateTime;
			}
			set
			{
				if ((this._tSystemUpdateTime != value))
				{
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull=true)]
		public System.Nullable<System.Guid> nImportUID
		{
			get
			{
				return this._nImportUID;
			}
			set
			{
				if ((this._nImportUID != value))
				{
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}
		}
		
		/// <summary>
		/// Links nAssetUID to Asset.nAssetUID. Insert and Update send nAssetUID, not this object,
		/// so assigning Asset alone does not change the stored link.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Asset_AssetService", Storage="_Asset", ThisKey="nAssetUID", OtherKey="nAssetUID", IsForeignKey=true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public Asset Asset
		{
			get
			{
				return this._Asset;
			}
			set
			{
				this._Asset = value;
			}
		}
		
		/// <summary>
		/// Like Asset, this is hidden from serializers and editors, and assigning it leaves
		/// nServiceTypeUID unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ServiceType_AssetService", Storage="_ServiceType", ThisKey="nServiceTypeUID", OtherKey="nServiceTypeUID", IsForeignKey=true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public ServiceType ServiceType
		{
			get
			{
				return this._ServiceType;
			}
			set
			{
				this._ServiceType = value;
			}
		}

        /// <summary>
        /// Every check after the inherited one runs only if the check before it passed, so this
        /// method adds at most one error of its own.
        /// </summary>
        public override void Validate(CymeToDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            Validate(state, formData);
            if (!state.IsValid) return;

            // The unit of measure is turned into its English form before it is compared. Example:
            // "None" with interval "5" or null is an error, while "None" with "0" goes on to the
            // checks below.
            if ("None" == L.GetEN(this.cIntervalUOM) && this.cInterval != "0")
                state.AddModelError("cInterval", L.__("UOM_NONE_MUST_BE_ZERO"));
            else
            {
                // Uses the caller's context so every lookup in this method shares one connection.
                Asset asset = Asset.Retrieve(this.nAssetUID, db);
                if (asset == null)
                    state.AddModelError("nAssetUID", L.__("RECORD_DOES_NOT_EXIST_MSG"));
                else
                {
                    ServiceType svcType = ServiceType.Retrieve(this.nServiceTypeUID, db);

                    // A missing service type and a type whose lRecalled is 0 each give an error on
                    // the display field the form shows.
                    if (svcType == null) 
                        state.AddModelError("nServiceTypeUID_display", L.__("YOU_MUST_SELECT_SERVICE_TYPE_MSG"));
                    else if (svcType.lRecalled == 0)
                        state.AddModelError("nServiceTypeUID_display", L.__("NOT_RECALL_SERVICE_MSG"));
                    else
                    {

                        // Gets the name of the chosen service type, counting only types that are
                        // not deleted.
                        string myServiceType = (from svcs in db.ServiceTypes.Where(svcs => svcs.nServiceTypeUID == this.nServiceTypeUID && svcs.lDeleted == 0) select svcs.cServiceType).FirstOrDefault();

                        // Duplicates are found by service type name, not by id. Example: asset A
                        // has a row with a type named "Calibration"; a new row for A whose type
                        // has a different id but the same name gives c = 1. Editing that same row
                        // gives 0, because its own key is excluded.
                        int c = (from asvc in db.AssetServices
                                 join svc in db.ServiceTypes on asvc.nServiceTypeUID equals svc.nServiceTypeUID
                                 where svc.cServiceType == myServiceType
                                    && asvc.nAssetServiceUID != this.nAssetServiceUID
                                    && asvc.nAssetUID == this.nAssetUID
                                    && asvc.lDeleted == 0
                                 select svc.cServiceType).Count();

                        // The message gets the translated name of the service type.
                        if (c > 0) state.AddModelError("nServiceTypeUID_display", string.Format(L.__("THIS_ASSET_ALREADY_HAS_SERVICE_TYPE_OF_MSG"), L.__(myServiceType)));                       
                    }
                }
            }  
        }
    }

    /// <summary>
    /// A plain holder of three strings with no behaviour of its own.
    /// </summary>
    class AuditKeyModel
    {
        public string auditLogId { get; set; }
        public string table { get; set; }
        public string key { get; set; }
    }

}
