using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using bravator.Controllers;

namespace bravator.Models
{
	/// <summary>
	/// The data service key and the table mapping must both name the nDataCheckSQLUID column, which
	/// is also returned by PrimaryKeyName.
	/// </summary>
	[global::System.Data.Services.Common.DataServiceKey("nDataCheckSQLUID")]
	[Table(Name="dbo.DataCheckSQL")]
	public class DataCheckSQL : MetTrackModel
	{
		
		private System.Guid _nDataCheckSQLUID;
		
		private System.Nullable<System.Guid> _nDataCheckUID;
		
		private string _cFunctionName;
		
		private string _mSQL;
		
		private string _mNotes;
		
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

        public DataCheckSQL()
        {
			// New instances start with the new-record key until Insert replaces it with the key
			// the database generates.
			nDataCheckSQLUID = GuidHelper.KnownGuids.GuidNewRecord;
		}

		/// <summary>
		/// Table and key metadata are hidden from JSON and script serialization so they are not
		/// sent to clients along with the record data.
		/// </summary>
		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override string TableName { get { return "DataCheckSQL"; } }
		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override string PrimaryKeyName { get { return "nDataCheckSQLUID"; } }
		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override System.Guid PrimaryKey { get { return nDataCheckSQLUID; } }

		#region Sproc functions
        /// <summary>
        /// Retrieve DataCheckSQL record for a given ID. Single record lookup.
        /// </summary>
        /// <param name="id">nDataCheckSQLUID to lookup.</param>
        /// <returns>DataCheckSQL object read in from database with values.</returns>
		public static DataCheckSQL Retrieve(System.Guid id)
		{
            // Each call opens and disposes its own context; use the internal overload to share one
            // context across several reads and writes.
            using (CymeToDataContext db = new CymeToDataContext())
                return Retrieve(id, db);
		}

        /// <summary>
        /// Retrieve DataCheckSQL record for a given ID. Single record lookup using supplied open DB context object.
        /// </summary>
        /// <param name="id">nDataCheckSQLUID to lookup.</param>
        /// <param name="db">Open data context to read/write data.</param>
        /// <returns>DataCheckSQL object read in from database with values.</returns>
		internal static DataCheckSQL Retrieve(System.Guid id, CymeToDataContext db)
		{
            // FirstOrDefault returns null when no row matches the key, so callers must check for
            // null before using the result.
            return db.spl_DataCheckSQL_RETRIEVE(id).FirstOrDefault();           
		}
		
        /// <summary>
        /// Returns whole list of DataCheckSQL objects. Applies default filtering lActive=1 and lDeleted=0.
        /// </summary>
        /// <param name="includeInactive">True to include records that are listed as lActive=0 or lDeleted=1, false otherwise (default).</param>
        /// <returns>IEnumerable list of DataCheckSQL objects read from database. Default filtering applied collection.</returns>
		public static IQueryable<DataCheckSQL> GetList(bool includeInactive = false)
		{
            // The list is fully read before this context is disposed, as the internal overload
            // materializes it.
            using (CymeToDataContext db = new CymeToDataContext())
			    return GetList(includeInactive, db);
		}

        /// <summary>
        /// Returns whole list of DataCheckSQL objects. Applies default filtering lActive=1 and lDeleted=0 using supplied open DB context object.
        /// </summary>
        /// <param name="includeInactive">True to include records that are listed as lActive=0 or lDeleted=1, false otherwise (default).</param>
        /// <param name="db">Open data context to read/write data.</param>
        /// <returns>IEnumerable list of DataCheckSQL objects read from database. Default filtering applied collection.</returns>
		internal static IQueryable<DataCheckSQL> GetList(bool includeInactive, CymeToDataContext db)
		{
            // The procedure's rows are copied into a list before the context passed in is disposed
            // by the caller, so the returned IQueryable runs in memory and can still be enumerated
            // after the public overload's using block has closed.
            return db.spl_DataCheckSQL_LIST(includeInactive ? 1 : 0).ToList().AsQueryable<DataCheckSQL>();
		}

        /// <summary>
        /// Retrieve collection of DataCheckSQL based on a given LINQ expression. 
        /// </summary>
        /// <param name="predicate">LINQ Expression to filter the collection.</param>
        /// <param name="includeInactive">False (default) to apply default filtering lActive=1 and lDeleted=0.</param>
		public static IEnumerable<DataCheckSQL> GetList(Expression<Func<DataCheckSQL, bool>> predicate, bool includeInactive = false)
		{
            // Results are materialized inside the internal overload, so nothing returned here
            // depends on this context staying open.
            using (CymeToDataContext db = new CymeToDataContext())
                return GetList(predicate, includeInactive, db);
		}

        /// <summary>
        /// Retrieve collection of DataCheckSQL based on a given LINQ expression using supplied open DB context object.
        /// </summary>
        /// <param name="predicate">LINQ Expression to filter the collection.</param>
        /// <param name="includeInactive">False (default) to apply default filtering lActive=1 and lDeleted=0.</param>
        /// <param name="db">Open data context to read/write data.</param>
		internal static IEnumerable<DataCheckSQL> GetList(Expression<Func<DataCheckSQL, bool>> predicate, bool includeInactive, CymeToDataContext db)
		{
			// The predicate is translated to SQL by LINQ to SQL, so it may only use members and
			// calls that the provider can translate; anything else fails when ToList runs.
			if (includeInactive)
			{
				// With includeInactive set, only the caller's predicate applies, so deleted and
				// inactive rows come back too.
				var results = (from ob in db.DataCheckSQL.Where(predicate) select ob);
				// ToList runs the query while the context is still open; returning the deferred
				// query instead would fail once the public overload disposes its context.
				return results.ToList();
			}
			else
            {
				// The inactive filter is added to the same query as the predicate, so both become
				// one SQL WHERE clause. A row is kept only when lDeleted is 0 and lActive is any
				// non-zero value, so an lActive of 2 counts as active here.
				var results = (from ob in db.DataCheckSQL.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob);
				return results.ToList();
			}
		}
		
        /// <summary>
        /// Internal insert function to add current object to the database, generating the primary key in the process. CreateDate, etc are auotmatically applied by this method if they are defined in the data model. This method uses an open DB context object.
        /// </summary>
        /// <param name="db">Open data context to read/write data.</param>
        /// <returns>Primary key ID for the newly inserted record.</returns>
		internal override System.Guid Insert(CymeToDataContext db)
		{
			// Stamping runs before the procedure call so that the add facility and user values it
			// sets are the ones passed to the insert.
			UpdateControlFields(db, StampType.AddStamp);
			// The output key starts as the new-record marker and is overwritten by the procedure
			// with the generated primary key.
			System.Nullable<System.Guid> poKey = GuidHelper.KnownGuids.GuidNewRecord;
			// Only the add facility and user are passed; the add and update times are not sent by
			// this call.
			db.spl_DataCheckSQL_INSERT(this.nDataCheckUID, this.cFunctionName, this.mSQL, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref poKey);
			// The generated key is copied back onto this object so later Update or Delete calls on
			// the same instance address the new row.
			this.nDataCheckSQLUID = (System.Guid)poKey;
			return (System.Guid)poKey;
			
		}

        /// <summary>
        /// Internal update function to save any changes made in the given object that match the primary key. Update date/times, etc. are automatically applied by this method when defined in the data model. THis version of the method uses an open DB context object.
        /// </summary>
        /// <param name="db">Open data context to read/write data.</param>
        /// <returns>True (1) is data is successfully written to the database.</returns>
		internal override bool Update(CymeToDataContext db)
		{
			// Stamping runs first so that the update facility and user passed below reflect this
			// save.
			UpdateControlFields(db, StampType.UpdateStamp);
			// The record is matched by nDataCheckSQLUID, so that key must already hold the value
			// read from the database.
			db.spl_DataCheckSQL_UPDATE(this.nDataCheckSQLUID, this.nDataCheckUID, this.cFunctionName, this.mSQL, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
			return true;
		}

        /// <summary>
        /// Internal delete function to remove the record with a primary key that matches the current object from the database. This method uses an open DB context object.
        /// </summary>
        /// <param name="db">Open data context to read/write data.</param>
        /// <returns>-1 indicates the record is actually still in use by other objects, 0 indicates to the record was successfully deleted, 1 indicates the record will no longer show up in the list but is not actually removed.</returns>
        internal override byte Delete(CymeToDataContext db)
		{
            // The procedure overwrites this output value; Value is read without a null check, so
            // the procedure must always set it.
            System.Nullable<byte> returnCode = 0;
            // The update user and facility are passed so the procedure can record who deleted the
            // row when it only marks it as deleted.
            db.spl_DataCheckSQL_DELETE(this.nDataCheckSQLUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref returnCode);
            return returnCode.Value;
		}
		#endregion

		#region Column Models
		/// <summary>
		/// UpdateCheck is set to Never, so this key column is not used in optimistic concurrency
		/// checks.
		/// </summary>
		[Column(Storage="_nDataCheckSQLUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false, IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        [Required]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "guid", Justification = "Explicit GUID declaration is needed for clarity.")]
		public System.Guid nDataCheckSQLUID
		{
			get
			{
				return this._nDataCheckSQLUID;
			}
			set
			{
				// The setter raises change events only when the value differs, so assigning the
				// same value does not mark the object as changed.
				if ((this._nDataCheckSQLUID != value))
				{
					this.SendPropertyChanging();
					this._nDataCheckSQLUID = value;
					this.SendPropertyChanged("nDataCheckSQLUID");
				}
			}
		}
		
		[Column(Storage="_nDataCheckUID", DbType="UniqueIdentifier", CanBeNull=true)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "guid", Justification = "Explicit GUID declaration is needed for clarity.")]
		public System.Nullable<System.Guid> nDataCheckUID
		{
			get
			{
				return this._nDataCheckUID;
			}
			set
			{
				if ((this._nDataCheckUID != value))
				{
					this.SendPropertyChanging();
					this._nDataCheckUID = value;
					this.SendPropertyChanged("nDataCheckUID");
				}
			}
		}
		
		/// <summary>
		/// AllowEmptyStrings lets an empty name pass validation while null is still rejected, which
		/// matches the NOT NULL column. The length limit of 100 mirrors NVarChar(100).
		/// </summary>
		[Column(Storage="_cFunctionName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
		public string cFunctionName
		{
			get
			{
				return this._cFunctionName;
			}
			set
			{
				if ((this._cFunctionName != value))
				{
					this.SendPropertyChanging();
					this._cFunctionName = value;
					this.SendPropertyChanged("cFunctionName");
				}
			}
		}
		
		/// <summary>
		/// Empty SQL text passes validation, but null does not, because the column is NOT NULL.
		/// </summary>
		[Column(Storage="_mSQL", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        [Required(AllowEmptyStrings = true)]
		public string mSQL
		{
			get
			{
				return this._mSQL;
			}
			set
			{
				if ((this._mSQL != value))
				{
					this.SendPropertyChanging();
					this._mSQL = value;
					this.SendPropertyChanged("mSQL");
				}
			}
		}
		
		[Column(Storage="_mNotes", DbType="NVarChar(MAX)", CanBeNull=true)]
		public string mNotes
		{
			get
			{
				return this._mNotes;
			}
			set
			{
				if ((this._mNotes != value))
				{
					this.SendPropertyChanging();
					this._mNotes = value;
					this.SendPropertyChanged("mNotes");
				}
			}
		}
		
		/// <summary>
		/// lActive is stored as an int rather than a bit; the list filtering treats any non-zero
		/// value as active.
		/// </summary>
		[Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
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
		/// Filtering keeps a row only when lDeleted is exactly 0.
		/// </summary>
		[Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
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
		
		[Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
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
		
		[Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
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
		
		[Column(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        [Required]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "guid", Justification = "Explicit GUID declaration is needed for clarity.")]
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
		
		[Column(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        [Required]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "guid", Justification = "Explicit GUID declaration is needed for clarity.")]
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

		[Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [Required]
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
		
		[Column(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        [Required]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "guid", Justification = "Explicit GUID declaration is needed for clarity.")]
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
		
		[Column(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        [Required]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "guid", Justification = "Explicit GUID declaration is needed for clarity.")]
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
		
		[Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [Required]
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
		
		[Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [Required]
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
		
		/// <summary>
		/// This is the only nullable time column; the others are NOT NULL and must hold a value
		/// before saving.
		/// </summary>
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
		
		[Column(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull=true)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "guid", Justification = "Explicit GUID declaration is needed for clarity.")]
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
		#endregion
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        static DataCheckSQL() 
		{
			// Registering this provider makes TypeDescriptor, and so Data Annotations validation,
			// read the attributes declared through MetadataType for this class. It runs once,
			// before the type is first used.
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(DataCheckSQL)), typeof(DataCheckSQL));
		}
	}
}
