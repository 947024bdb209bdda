/*
 * Import maps one row of dbo.Imports through LINQ to SQL attributes, but its reads and writes
 * mostly go through stored procedures on CymeToDataContext. Each public Retrieve or GetList
 * overload opens its own context and passes it to an internal overload that takes a context.
 * Results are materialized before that context is disposed. Insert, Update and Delete take the
 * caller's context, and Insert and Update first stamp control fields through UpdateControlFields.
 * Every property setter raises change notifications only when the new value differs from the
 * stored one.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Services.Common;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.Linq;
using bravator.Helpers;
using GuidHelper;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names the key for data services, Table binds the class to dbo.Imports, and
    /// MetadataType points validation attributes at Import_MetaData.
    /// </summary>
    [DataServiceKey("nImportUID")]
    [Table(Name = "dbo.Imports")]
    [MetadataType(typeof(Import_MetaData))]
	public class Import : MetTrackModel
	{		
		private System.Guid _nImportUID;
		private System.Guid _nImportSetupUID;
		private string _cFileName;
		private System.Nullable<System.DateTime> _tRunDateTime;
		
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
		
		private ImportSetup _ImportSetup;

        static Import()
        {
            // TypeDescriptor does not read MetadataType by itself, so this provider makes
            // attributes declared on Import_MetaData visible to TypeDescriptor-based consumers.
            // The static constructor runs once, before the type is first used.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Import)), typeof(Import));
        }

        public Import()
		{
			// A new instance carries KnownGuids.GuidNewRecord as its key until Insert replaces it
			// with the key returned by the procedure.
			this.nImportUID = GuidHelper.KnownGuids.GuidNewRecord;
		}


        /// <summary>
        /// TableName, PrimaryKeyName and PrimaryKey supply this table's names and key to the
        /// MetTrackModel base class, and they are hidden from JSON and script serialization.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get { return "Imports"; }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nImportUID"; }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override System.Guid PrimaryKey
        {
            get { return this.nImportUID; }
        }

        /// <summary>
        /// Gets the record that matches the specified id.
        /// </summary>
        /// <param name="id">The Import UId.</param>
        /// <returns></returns>
        public static Import Retrieve(System.Guid id)
        {
			// The context is disposed when this block exits, so the returned object is detached
			// and its data is already loaded.
			using (CymeToDataContext db = new CymeToDataContext())
			{
				return Retrieve(id, db);
			}
		}

		internal static Import Retrieve(System.Guid id, CymeToDataContext db)
        {
            
            // FirstOrDefault yields null when the procedure returns no row, so callers must handle
            // a null result for an unknown id.
            Import item = db.spl_Imports_RETRIEVE(id).FirstOrDefault();
            return item;
        }

		/// <summary>
		/// Returns a list of Import records.
		/// </summary>
        /// <param name="includeInactive">Include Inactive and Deleted records?</param> 
		/// <returns></returns>
        public static IQueryable<Import> GetList(bool includeInactive = false)
        {
			using (CymeToDataContext db = new CymeToDataContext())
			{
				return GetList(includeInactive, db);
			}
		}

		internal static IQueryable<Import> GetList(bool includeInactive, CymeToDataContext db)
        {
			// The procedure takes an int flag, so true becomes 1 and false becomes 0. ToList runs
			// the call while the context is still alive. AsQueryable only wraps the in-memory
			// list, so any further LINQ operators run in memory and not in SQL.
			return db.spl_Imports_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Returns a list of Imports that meets the criteria defined by the predicate.
        /// </summary>
        /// <param name="predicate"></param>
        /// <param name="includeInactive">Include Inactive and Deleted records?</param>
        /// <returns></returns>
        public static IEnumerable<Import> GetList(Expression<Func<Import, bool>> predicate, bool includeInactive = false)
        {
			using (CymeToDataContext db = new CymeToDataContext())
			{
				return GetList(predicate, includeInactive, db);
			}
		}

		internal static IEnumerable<Import> GetList(Expression<Func<Import, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // Unlike the parameterless GetList, this overload queries the Imports table directly,
            // and LINQ to SQL translates the predicate into SQL, so the predicate must use only
            // translatable members. For example, a row with lActive=1 and lDeleted=0 passes the
            // default filter, while a row with lActive=0 or lDeleted=1 is dropped.
            if (includeInactive)
            {
                var list = db.Imports.Where(predicate).Select(ob => ob);
                return list.ToList();
            }
            else
            {
                //Don't include deleted and inactive records
                var list = db.Imports.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                // ToList materializes the rows before the caller's using block disposes the
                // context.
                return list.ToList();
            }
        }


	    /// <summary>
	    /// Inserts this instance.
	    /// </summary>
	    /// <returns></returns>
		internal override System.Guid Insert(CymeToDataContext db)
		{
             // Stamping comes before the procedure call so the add facility and user fields passed
             // below hold current values. tAddTime, tMobileTime and tSystemUpdateTime are not sent
             // to the procedure.
             UpdateControlFields(db, StampType.AddStamp);
             // The ref parameter is seeded with the new-record marker, and the procedure writes
             // the generated key back through it.
             System.Guid? nImportUID = GuidHelper.KnownGuids.GuidNewRecord;
             db.spl_Imports_INSERT(this.nImportSetupUID, this.cFileName, this.tRunDateTime, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, ref nImportUID); 
             // Keeping the generated key on the instance lets a later Update or Delete call
             // address the same row.
             this.nImportUID = nImportUID.Value;
             return  nImportUID.Value;
        }
	    /// <summary>
	    /// Updates this instance.
	    /// </summary>
	    /// <returns></returns>
		internal override bool Update(CymeToDataContext db)
		{
             // Update-stamping refreshes nUpdateFacilityUID and nUpdateUserUID before they are
             // passed to the procedure.
             UpdateControlFields(db, StampType.UpdateStamp);
             db.spl_Imports_UPDATE(this.nImportUID, this.nImportSetupUID, this.cFileName, this.tRunDateTime, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID); 
             // The result is true whenever the procedure call returns without throwing.
             return  true;
        }
	    /// <summary>
	    /// Deletes this instance.
	    /// </summary>
	    /// <returns></returns>
		internal override byte Delete(CymeToDataContext db)
		{
             // Delete does not call UpdateControlFields, so the update user and facility go to the
             // procedure exactly as they stand on the instance. result starts at 0 and holds
             // whatever the procedure writes to its output parameter.
             byte? result = 0;
			 db.spl_Imports_DELETE(this.nImportUID, this.nUpdateUserUID, this.nUpdateFacilityUID , ref result); 
             return  result.Value;
        }
			

		/// <summary>
		/// UpdateCheck.Never keeps the key out of LINQ to SQL optimistic-concurrency comparisons.
		/// </summary>
		[Required] 
        [Column(Storage="_nImportUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
		public System.Guid nImportUID
		{
			get
			{
				return this._nImportUID;
			}
			set
			{
				// SendPropertyChanging fires before the field changes and SendPropertyChanged
				// after it, and neither fires when the value is unchanged. The properties below
				// follow the same pattern.
				if ((this._nImportUID != value))
				{
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}
		}
		
		/// <summary>
		/// The ForeignKey attribute and the ImportSetup association below both join on
		/// nImportSetupUID.
		/// </summary>
		[ForeignKey("ImportSetup", "ImportSetups", "nImportSetupUID")]
		[Required] 
        [Column(Storage="_nImportSetupUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nImportSetupUID
		{
			get
			{
				return this._nImportSetupUID;
			}
			set
			{
				if ((this._nImportSetupUID != value))
				{
					this.SendPropertyChanging();
					this._nImportSetupUID = value;
					this.SendPropertyChanged("nImportSetupUID");
				}
			}
		}
		
		/// <summary>
		/// The StringLength limit of 248 matches the NVarChar(248) column, so validation rejects a
		/// value before the database would.
		/// </summary>
		[StringLength(248)] 
        [Column(Storage="_cFileName", DbType="NVarChar(248)", CanBeNull=true)]
		public string cFileName
		{
			get
			{
				return this._cFileName;
			}
			set
			{
				if ((this._cFileName != value))
				{
					this.SendPropertyChanging();
					this._cFileName = value;
					this.SendPropertyChanged("cFileName");
				}
			}
		}

		/// <summary>
		/// tRunDateTime is nullable, and Insert and Update pass it to the procedures unchanged.
		/// </summary>
		[Column(Storage="_tRunDateTime", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tRunDateTime
		{
			get
			{
				return this._tRunDateTime;
			}
			set
			{
				if ((this._tRunDateTime != value))
				{
					this.SendPropertyChanging();
					this._tRunDateTime = value;
					this.SendPropertyChanged("tRunDateTime");
				}
			}
		}
		
		/// <summary>
		/// GetList treats 0 as inactive and any nonzero value as active.
		/// </summary>
		[Required] 
        [Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Only a value of 0 counts as not deleted in the GetList filter and in HasLog's filter for
		/// log rows.
		/// </summary>
		[Required] 
        [Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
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
        [Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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
        [Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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
        [Column(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
        [Column(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
        [Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
        [Column(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
        [Column(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
        [Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// tMobileTime and tSystemUpdateTime are mapped for table queries, but neither Insert nor
		/// Update passes them to its procedure.
		/// </summary>
		[Required] 
        [Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		
		[Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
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
		
		/// <summary>
		/// The association is hidden from serializers and IntelliSense. Its setter only assigns the
		/// field, so it raises no change notification and does not update nImportSetupUID.
		/// </summary>
		[JsonIgnore]
        [ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "ImportSetup_Import", Storage = "_ImportSetup", ThisKey = "nImportSetupUID", OtherKey = "nImportSetupUID", IsForeignKey = true)]
		public ImportSetup ImportSetup
		{
			get
			{
				return this._ImportSetup;
			}
			set
			{
				this._ImportSetup = value;
			}
		}


        /// <summary>
        /// Each read opens a new context and runs a query, so repeated reads cost one round trip
        /// each. HasLog carries no JsonIgnore, so serializing an Import also triggers the query.
        /// </summary>
        public bool HasLog
        {
            get
            {
                using (CymeToDataContext db = new CymeToDataContext())
                {
                    // An import counts as having a log only if at least one matching ImportLogs
                    // row is active and not deleted, and Any stops at the first match.
                    bool exists = db.ImportLogs.Where(log => log.lActive != 0 && log.lDeleted == 0 && log.nImportUID == this.nImportUID).Any();
                    return exists;
                }
            }
        }

	}
}
