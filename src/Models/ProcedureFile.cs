/*
 * Maps one row of dbo.ProcedureFiles for LINQ to SQL, linking a procedure to a file through two
 * foreign keys. Single rows and full lists are read through stored procedures, while predicate
 * lists query the ProcedureFiles table directly. Inserts, updates and deletes also go through
 * stored procedures, and insert and update first let the base class stamp its control fields. Each
 * public query opens and disposes its own data context and hands off to an internal overload that
 * takes a caller's context, so several calls can share one context. Property setters raise change
 * notifications only when the value actually differs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;

namespace bravator.Models
{

	[Table(Name = "dbo.ProcedureFiles")]
	[DataServiceKey("nProcedureFileUID")]
	public class ProcedureFile : MetTrackModel
	{
		static ProcedureFile()
		{
			// Lets TypeDescriptor-based validation and binding see attributes from any metadata
			// class named by a MetadataType attribute on ProcedureFile. A static constructor runs
			// once per type, before the first instance is built or a static member is used.
			TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(ProcedureFile)), typeof(ProcedureFile));
		}

		public ProcedureFile()
		{
			// Until Insert runs, new instances carry the known new-record GUID as their key;
			// Insert then replaces it with the key the insert procedure returns.
			nProcedureFileUID = GuidHelper.KnownGuids.GuidNewRecord;
		}


		/// <summary>
		/// These overrides give MetTrackModel the table name, key name and key value. Both
		/// serializer attributes keep them out of JSON output.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		public override string TableName
		{
			get { return "ProcedureFiles"; }
		}
		[JsonIgnore]
		[ScriptIgnore]
		public override string PrimaryKeyName
		{
			get { return "nProcedureFileUID"; }
		}

		[JsonIgnore]
		[ScriptIgnore]
		public override Guid PrimaryKey
		{
			get { return nProcedureFileUID; }
		}


		#region DB Query methods
		/// <summary>
		/// Retrieves a ProcedureFile by nProcedureFileUID.
		/// </summary>
		public static ProcedureFile Retrieve(Guid id)
		{
			// The context is disposed on return. That is fine here because FirstOrDefault has
			// already materialized the row.
			using (var db = new CymeToDataContext())
			{
				return Retrieve(id, db);
			}
		}
		/// <summary>
		/// Retrieves a ProcedureFile by nProcedureFileUID.
		/// </summary>
		internal static ProcedureFile Retrieve(Guid id, CymeToDataContext db)
		{
			// FirstOrDefault gives null when the procedure returns no row for the id.
			return db.spl_ProcedureFiles_RETRIEVE(id).FirstOrDefault();
		}



		/// <summary>
		/// Returns IQueryable&lt;ProcedureFile&gt; in an IQueryable wrapper.
		/// Query is peformed in database.  Use of this method allows chaining of Where, order by, etc.
		/// </summary>
		public static IQueryable<ProcedureFile> GetList(bool includeInactive = false)
		{
			// Returning after disposal works because the internal overload has already copied all
			// rows into memory with ToList.
			using (var db = new CymeToDataContext())
			{
				return GetList(includeInactive, db);
			}
		}
		/// <summary>
		/// Returns IQueryable&lt;ProcedureFile&gt; in an IQueryable wrapper.
		/// Query is peformed in database.  Use of this method allows chaining of Where, order by, etc.
		/// </summary>
		internal static IQueryable<ProcedureFile> GetList(bool includeInactive, CymeToDataContext db)
		{
			// The flag reaches the procedure as 1 or 0. ToList runs the procedure at once, and
			// AsQueryable wraps the in-memory list, so any Where or OrderBy a caller chains on
			// later runs over the loaded rows.
			return db.spl_ProcedureFiles_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

		/// <summary>
		/// Return list of ProcedureFiles using LINQ expression
		/// </summary>
		public static IEnumerable<ProcedureFile> GetList(Expression<Func<ProcedureFile, bool>> predicate, bool includeInactive = false)
		{
			// The internal overload calls ToList, so results are fully loaded before the using
			// block disposes the context.
			using (var db = new CymeToDataContext())
			{
				return GetList(predicate, includeInactive, db);
			}
		}
		/// <summary>
		/// Return list of ProcedureFiles using LINQ expression
		/// </summary>
		internal static IEnumerable<ProcedureFile> GetList(Expression<Func<ProcedureFile, bool>> predicate, bool includeInactive, CymeToDataContext db)
		{
			// With includeInactive, only the caller's predicate filters. Otherwise a row must also
			// have lDeleted 0 and a nonzero lActive: lActive 2 with lDeleted 0 is kept, while
			// lActive 1 with lDeleted 1 is dropped. The predicate is translated to SQL, so it must
			// use only members LINQ to SQL can translate.
			if (includeInactive)
				return db.ProcedureFiles.Where(predicate).Select(ob => ob).ToList();
			return db.ProcedureFiles.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
		}
		#endregion DB Query methods

		#region DB Update methods

		/// <summary>
		/// Inserts ProcedureFile record with property values.  Requires complete record without any skipped columns.
		/// </summary>
		internal override Guid Insert(CymeToDataContext db)
		{
			// Stamping runs before the procedure call so the add-side control fields passed below
			// hold the stamped values.
			UpdateControlFields(db, StampType.AddStamp);
			// The ref argument starts as the new-record marker, and the procedure writes the
			// generated key back into it.
			Guid? _nNewUID = GuidHelper.KnownGuids.GuidNewRecord;
			db.spl_ProcedureFiles_INSERT(nProcedureUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref _nNewUID);
			// Storing the returned key lets later Update or Delete calls on this instance target
			// the new row. Value throws if the procedure left the argument null.
			nProcedureFileUID = _nNewUID.Value;
      return _nNewUID.Value;
		}

		/// <summary>
		/// Updates ProcedureFile record with new values.  Requires complete record without any skipped columns.
		/// </summary>
		internal override Boolean Update(CymeToDataContext db)
		{
      // Only the update-side facility and user are passed on. The add-side fields and the time
      // columns are not sent to this procedure.
      UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_ProcedureFiles_UPDATE(nProcedureFileUID, nProcedureUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// The method returns true whenever the procedure call completes without throwing.
			return true;
		}

		internal override byte Delete(CymeToDataContext db)
		{
			// The result starts at 0 and is overwritten by the procedure's output. Value throws if
			// the procedure sets it to null.
			byte? _nResult = 0;
			db.spl_ProcedureFiles_DELETE(nProcedureFileUID, nUpdateUserUID, nUpdateFacilityUID, ref _nResult);
			return _nResult.Value;
		}

		#endregion DB Update methods


		/// <summary>
		/// SendPropertyChanging fires before the assignment so change tracking can capture the old
		/// state. UpdateCheck.Never keeps the key out of optimistic-concurrency checks, which other
		/// columns use by default.
		/// </summary>
		[Column(Storage = "_nProcedureFileUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never), Required]
		public Guid nProcedureFileUID
		{
			get		{ return this._nProcedureFileUID; }
			set		{
				if ((this._nProcedureFileUID != value))
				{
					SendPropertyChanging();
					this._nProcedureFileUID = value;
					SendPropertyChanged("nProcedureFileUID");
				}
			}
		}
		
		/// <summary>
		/// This is the key of the linked procedure, and it is the same value the Procedure
		/// association joins on.
		/// </summary>
		[Column(Storage = "_nProcedureUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false), ForeignKey("Procedure", "Procedures", "nProcedureUID"), Required]
		public Guid nProcedureUID
		{
			get		{ return this._nProcedureUID; }
			set		{
				if ((this._nProcedureUID != value))
				{
					SendPropertyChanging();
					this._nProcedureUID = value;
					SendPropertyChanged("nProcedureUID");
				}
			}
		}
		
		/// <summary>
		/// This is the key of the linked file, and the File association joins on it.
		/// </summary>
		[Column(Storage = "_nFileUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false), ForeignKey("File", "Files", "nFileUID"), Required]
		public Guid nFileUID
		{
			get		{ return this._nFileUID; }
			set		{
				if ((this._nFileUID != value))
				{
					SendPropertyChanging();
					this._nFileUID = value;
					SendPropertyChanged("nFileUID");
				}
			}
		}
		
		[Column(Storage = "_lPrivate", DbType = "Int NOT NULL", CanBeNull = false), Required]
		public int lPrivate
		{
			get		{ return this._lPrivate; }
			set		{
				if ((this._lPrivate != value))
				{
					SendPropertyChanging();
					this._lPrivate = value;
					SendPropertyChanged("lPrivate");
				}
			}
		}
		
		/// <summary>
		/// This is an integer flag. The filtered GetList treats any nonzero value as active.
		/// </summary>
		[Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false), Required]
		public override int lActive
		{
			get		{ return this._lActive; }
			set		{
				if ((this._lActive != value))
				{
					SendPropertyChanging();
					this._lActive = value;
					SendPropertyChanged("lActive");
				}
			}
		}
		
		/// <summary>
		/// The filtered GetList keeps a row only when this is exactly 0.
		/// </summary>
		[Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false), Required]
		public override int lDeleted
		{
			get		{ return this._lDeleted; }
			set		{
				if ((this._lDeleted != value))
				{
					SendPropertyChanging();
					this._lDeleted = value;
					SendPropertyChanged("lDeleted");
				}
			}
		}
		
		[Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false), Required]
		public override int lApproved
		{
			get		{ return this._lApproved; }
			set		{
				if ((this._lApproved != value))
				{
					SendPropertyChanging();
					this._lApproved = value;
					SendPropertyChanged("lApproved");
				}
			}
		}
		
		[Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false), Required]
		public override int lAdded
		{
			get		{ return this._lAdded; }
			set		{
				if ((this._lAdded != value))
				{
					SendPropertyChanging();
					this._lAdded = value;
					SendPropertyChanged("lAdded");
				}
			}
		}
		
		[Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false), Required]
		public override Guid nAddFacilityUID
		{
			get		{ return this._nAddFacilityUID; }
			set		{
				if ((this._nAddFacilityUID != value))
				{
					SendPropertyChanging();
					this._nAddFacilityUID = value;
					SendPropertyChanged("nAddFacilityUID");
				}
			}
		}
		
		[Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false), Required]
		public override Guid nAddUserUID
		{
			get		{ return this._nAddUserUID; }
			set		{
				if ((this._nAddUserUID != value))
				{
					SendPropertyChanging();
					this._nAddUserUID = value;
					SendPropertyChanged("nAddUserUID");
				}
			}
		}
		
		/// <summary>
		/// Insert and Update do not pass this to their procedures, so any database value for it
		/// comes from the procedures themselves.
		/// </summary>
		[Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false), Required]
		public override DateTime tAddTime
		{
			get		{ return this._tAddTime; }
			set		{
				if ((this._tAddTime != value))
				{
					SendPropertyChanging();
					this._tAddTime = value;
					SendPropertyChanged("tAddTime");
				}
			}
		}
		
		[Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false), Required]
		public override Guid nUpdateFacilityUID
		{
			get		{ return this._nUpdateFacilityUID; }
			set		{
				if ((this._nUpdateFacilityUID != value))
				{
					SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}
		
		[Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false), Required]
		public override Guid nUpdateUserUID
		{
			get		{ return this._nUpdateUserUID; }
			set		{
				if ((this._nUpdateUserUID != value))
				{
					SendPropertyChanging();
					this._nUpdateUserUID = value;
					SendPropertyChanged("nUpdateUserUID");
				}
			}
		}
		
		[Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false), Required]
		public override DateTime tUpdateTime
		{
			get		{ return this._tUpdateTime; }
			set		{
				if ((this._tUpdateTime != value))
				{
					SendPropertyChanging();
					this._tUpdateTime = value;
					SendPropertyChanged("tUpdateTime");
				}
			}
		}
		
		[Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false), Required]
		public override DateTime tMobileTime
		{
			get		{ return this._tMobileTime; }
			set		{
				if ((this._tMobileTime != value))
				{
					SendPropertyChanging();
					this._tMobileTime = value;
					SendPropertyChanged("tMobileTime");
				}
			}
		}
		
		/// <summary>
		/// The != comparison on nullables treats null against a value as different and null against
		/// null as equal, so clearing an already-null value raises no event.
		/// </summary>
		[Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
		public override DateTime? tSystemUpdateTime
		{
			get		{ return this._tSystemUpdateTime; }
			set		{
				if ((this._tSystemUpdateTime != value))
				{
					SendPropertyChanging();
					this._tSystemUpdateTime = value;
					SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}
		
		/// <summary>
		/// This optional value is passed unchanged to both the insert and the update procedure.
		/// </summary>
		[Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
		public Guid? nImportUID
		{
			get		{ return this._nImportUID; }
			set		{
				if ((this._nImportUID != value))
				{
					SendPropertyChanging();
					this._nImportUID = value;
					SendPropertyChanged("nImportUID");
				}
			}
		}

		/// <summary>
		/// A plain field backs this property rather than an EntityRef, so nothing loads it lazily:
		/// it holds only what is assigned. Setting it does not change nFileUID.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name = "File_ProcedureFile", Storage = "_File", ThisKey = "nFileUID", OtherKey = "nFileUID", IsForeignKey = true)]
		public File File
		{
			get		{ return this._File; }
			set		{ this._File = value; }
		}

		/// <summary>
		/// Like File, this holds only an assigned object, and assigning it leaves nProcedureUID
		/// unchanged.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name = "Procedure_ProcedureFile", Storage = "_Procedure", ThisKey = "nProcedureUID", OtherKey = "nProcedureUID", IsForeignKey = true)]
		public Procedure Procedure
		{
			get		{ return this._Procedure; }
			set		{ this._Procedure = value; }
		}

		#region Private backing variables

		/// <summary>
		/// The Storage settings name these fields, so LINQ to SQL writes them directly when
		/// materializing rows, bypassing the setters and their notifications.
		/// </summary>
		private Guid _nProcedureFileUID;
		private Guid _nProcedureUID;
		private Guid _nFileUID;
		private int _lPrivate;
		private int _lActive;
		private int _lDeleted;
		private int _lApproved;
		private int _lAdded;
		private Guid _nAddFacilityUID;
		private Guid _nAddUserUID;
		private DateTime _tAddTime;
		private Guid _nUpdateFacilityUID;
		private Guid _nUpdateUserUID;
		private DateTime _tUpdateTime;
		private DateTime _tMobileTime;
		private DateTime? _tSystemUpdateTime;
		private Guid? _nImportUID;
    /// <summary>
    /// These hold the associated objects for the File and Procedure properties and are not mapped
    /// columns.
    /// </summary>
    private File _File;
    private Procedure _Procedure;
		#endregion

	}
}
