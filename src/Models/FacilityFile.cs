/*
 * A LINQ to SQL entity for dbo.FacilityFiles that links a facility row to a file row through two
 * GUID foreign keys, and carries integer flag columns and add/update audit columns. Static
 * Retrieve and GetList read rows; each has a public form that opens and disposes its own
 * CymeToDataContext and an internal form that reuses the caller's context. Insert, Update and
 * Delete each call the base UpdateControlFields first and then pass the fields to a matching
 * stored procedure. Each column setter raises change notifications only when the new value differs
 * from the stored one.
 */
#pragma warning disable 1591

namespace bravator.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using bravator.Helpers;

	/// <summary>
	/// DataServiceKey names the key for data services, and TableAttribute binds the class to
	/// dbo.FacilityFiles for LINQ to SQL.
	/// </summary>
	[global::System.Data.Services.Common.DataServiceKey("nFacilityFileUID")]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FacilityFiles")]
	public class FacilityFile : MetTrackModel
	{
		
		/// <summary>
		/// Primary key backing field; the constructor sets it to
		/// GuidHelper.KnownGuids.GuidNewRecord, and Insert overwrites it with the key the insert
		/// procedure returns.
		/// </summary>
		private System.Guid _nFacilityFileUID;
		
		private System.Guid _nFacilityUID;
		
		private System.Guid _nFileUID;
		
		/// <summary>
		/// Integer flag fields; the predicate GetList treats a row as live when lDeleted is 0 and
		/// lActive is nonzero.
		/// </summary>
		private int _lPrivate;
		
		private int _lActive;
		
		private int _lDeleted;
		
		private int _lApproved;
		
		private int _lAdded;
		
		private System.Guid _nAddFacilityUID;
		
		private System.Guid _nAddUserUID;
		
		/// <summary>
		/// The time fields are mapped columns but are never passed to the insert or update
		/// procedures; only the add and update facility and user GUIDs are.
		/// </summary>
		private System.DateTime _tAddTime;
		
		private System.Guid _nUpdateFacilityUID;
		
		private System.Guid _nUpdateUserUID;
		
		private System.DateTime _tUpdateTime;
		
		private System.DateTime _tMobileTime;
		
		private System.Nullable<System.DateTime> _tSystemUpdateTime;
		
		/// <summary>
		/// Optional import key, passed unchanged to both the insert and update procedures.
		/// </summary>
		private System.Nullable<System.Guid> _nImportUID;
		
		/// <summary>
		/// Association backing fields, set directly with no change notification and no link to the
		/// foreign key GUIDs.
		/// </summary>
		private File _File;
		
		private Facility _Facility;

		    /// <summary>
		    /// Registers a description provider so that TypeDescriptor-based consumers, such as
		    /// data annotation validation, see attributes declared on an associated metadata class,
		    /// if one is declared.
		    /// </summary>
		    static FacilityFile() {
        TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(FacilityFile)), typeof(FacilityFile));
    }

        /// <summary>
        /// Default constructor.
        /// </summary>
		public FacilityFile()
		{
			// Marks the instance as not yet saved; Insert replaces this value with the stored key.
			nFacilityFileUID = GuidHelper.KnownGuids.GuidNewRecord;
		}





		/// <summary>
		/// These base-class overrides are hidden from both JSON serializers so they never appear as
		/// data fields.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		[global::System.Web.Script.Serialization.ScriptIgnore]
		public override string TableName { get { return "FacilityFiles"; } }

		[global::Newtonsoft.Json.JsonIgnore]
		[global::System.Web.Script.Serialization.ScriptIgnore]
		public override string PrimaryKeyName { get { return "nFacilityFileUID"; } }

		[global::Newtonsoft.Json.JsonIgnore]
		[global::System.Web.Script.Serialization.ScriptIgnore]
		public override Guid PrimaryKey { get { return nFacilityFileUID; } }
		/// <summary>
		/// Opens a context, runs the lookup and disposes the context; the row is materialized
		/// before disposal, so the returned object stays usable.
		/// </summary>
		public static FacilityFile Retrieve(Guid id)
		{
			using(var db = new CymeToDataContext())
			{
				return Retrieve(id, db);
			}
		}

		internal static FacilityFile Retrieve(Guid id, CymeToDataContext db)
		{
			// FirstOrDefault gives null when the procedure returns no row and ignores any rows
			// after the first.
			return db.spl_FacilityFiles_RETRIEVE(id).FirstOrDefault();
		}

		/// <summary>
		/// The inner call uses ToList before this context is disposed, so the returned IQueryable
		/// wraps an in-memory list, and further Where or OrderBy calls run in LINQ to Objects
		/// rather than SQL.
		/// </summary>
		public static IQueryable<FacilityFile> GetList(bool includeInactive = false)
		{
			using(var db = new CymeToDataContext())
			{
				return GetList(includeInactive, db);
			}
		}

		internal static IQueryable<FacilityFile> GetList(bool includeInactive, CymeToDataContext db)
		{
			// The procedure takes the flag as an int, so true is passed as 1 and false as 0.
			return db.spl_FacilityFiles_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

		public static IEnumerable<FacilityFile> GetList(Expression<Func<FacilityFile,bool>> predicate, bool includeInactive = false)
		{
			using(var db = new CymeToDataContext())
			{
				return GetList(predicate, includeInactive, db);
			}
		}

		/// <summary>
		/// Both branches call ToList so the SQL runs while the context is alive; the public
		/// overload disposes it right after.
		/// </summary>
		internal static IEnumerable<FacilityFile> GetList(Expression<Func<FacilityFile,bool>> predicate, bool includeInactive, CymeToDataContext db)
		{
			// With includeInactive the caller's predicate is the only filter, so deleted and
			// inactive rows are returned too.
			if(includeInactive)
				return (from o in db.FacilityFiles.Where(predicate) select o).ToList();
			
			// Keeps rows with lDeleted equal to 0 and any nonzero lActive; for example, lActive 2
			// with lDeleted 0 is kept, while lActive 0 or lDeleted 1 is dropped.
			return (from o in db.FacilityFiles.Where(predicate).Where(w => (w.lDeleted == 0 && w.lActive != 0)) select o).ToList();
		}
		
		internal override Guid Insert(CymeToDataContext db)
		{
      		// Stamping comes first so the add facility and user values it sets are the ones passed
      		// to the procedure.
      		UpdateControlFields(db, StampType.AddStamp);
			// The procedure writes the new key back through the ref argument; if it leaves null,
			// newId.Value throws InvalidOperationException.
			Nullable<Guid> newId = GuidHelper.KnownGuids.GuidNewRecord;
			db.spl_FacilityFiles_INSERT(nFacilityUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newId);
			// Copies the new key onto the entity so PrimaryKey matches the stored row.
			nFacilityFileUID = newId.Value;
			return newId.Value;
		}
		
		internal override bool Update(CymeToDataContext db)
		{
      		// The update stamp is applied before the call so its facility and user values reach
      		// the procedure; the method returns true whenever the call does not throw.
      		UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_FacilityFiles_UPDATE(nFacilityFileUID, nFacilityUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);			
			return true;
		}
		
		internal override byte Delete(CymeToDataContext db)
		{
			// Seeded with 0 and overwritten by the procedure through ref; the caller receives
			// whatever byte the procedure sets.
			Nullable<byte> result = 0;
			UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_FacilityFiles_DELETE(nFacilityFileUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
			return result.Value;
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps the key out of LINQ to SQL optimistic concurrency checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nFacilityFileUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [global::System.ComponentModel.DataAnnotations.Required]
		public System.Guid nFacilityFileUID
		{
			get
			{
				return this._nFacilityFileUID;
			}
			set
			{
				// Each setter compares first and brackets the write with SendPropertyChanging and
				// SendPropertyChanged, so assigning an equal value raises neither.
				if ((this._nFacilityFileUID != value))
				{
					this.SendPropertyChanging();
					this._nFacilityFileUID = value;
					this.SendPropertyChanged("nFacilityFileUID");
				}
			}
		}
		
		/// <summary>
		/// The ForeignKey helper attribute records the Facility association, the Facilities table
		/// and the key column nFacilityUID alongside the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
        [bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
		public System.Guid nFacilityUID
		{
			get
			{
				return this._nFacilityUID;
			}
			set
			{
				if ((this._nFacilityUID != value))
				{
					this.SendPropertyChanging();
					this._nFacilityUID = value;
					this.SendPropertyChanged("nFacilityUID");
				}
			}
		}
		
		/// <summary>
		/// The ForeignKey helper attribute ties this column to the Files table on nFileUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nFileUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
        [bravator.Helpers.ForeignKey("File", "Files", "nFileUID")]
		public System.Guid nFileUID
		{
			get
			{
				return this._nFileUID;
			}
			set
			{
				if ((this._nFileUID != value))
				{
					this.SendPropertyChanging();
					this._nFileUID = value;
					this.SendPropertyChanged("nFileUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lPrivate", DbType="Int NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
		public int lPrivate
		{
			get
			{
				return this._lPrivate;
			}
			set
			{
				if ((this._lPrivate != value))
				{
					this.SendPropertyChanging();
					this._lPrivate = value;
					this.SendPropertyChanged("lPrivate");
				}
			}
		}
		
		/// <summary>
		/// lActive and the audit columns below override base-class members, letting shared base
		/// code such as UpdateControlFields and the active filter work on them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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
				// Nullable comparison treats two nulls as equal, so assigning null when the value
				// is already null raises no notification.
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
		/// Hidden from serializers and editors; the setter only stores the reference and neither
		/// changes nFileUID nor raises change notifications.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		[global::System.Web.Script.Serialization.ScriptIgnore]
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="File_FacilityFile", Storage="_File", ThisKey="nFileUID", OtherKey="nFileUID", IsForeignKey=true)]
		public File File
		{
			get
			{
				return this._File;
			}
			set
			{
				this._File = value;
			}
		}
		
		/// <summary>
		/// Same as File: assigning a Facility does not update nFacilityUID, so the GUID must be set
		/// separately for Insert and Update to store the link.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		[global::System.Web.Script.Serialization.ScriptIgnore]
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Facility_FacilityFile", Storage="_Facility", ThisKey="nFacilityUID", OtherKey="nFacilityUID", IsForeignKey=true)]
		public Facility Facility
		{
			get
			{
				return this._Facility;
			}
			set
			{
				this._Facility = value;
			}
		}
	}
}
#pragma warning restore 1591
