/*
 * Maps one row of dbo.SystemCounters: a decimal nSystemCounter column marked as identity, plus
 * location, table-name and current-count text, all stored as NVarChar(50). It serves LINQ to SQL
 * and the MetTrackModel base class. Static Retrieve and GetList overloads read rows, either in a
 * context they open and dispose or in one the caller passes in. The Insert, Update and Delete
 * overrides take the caller's context and write through stored procedures; Insert and Update call
 * UpdateControlFields first. Setters raise change notifications only on a real change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using bravator.Helpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web;
using System.Web.Script.Serialization;


namespace bravator.Models
{
        /// <summary>
        /// Three places give the key as text: the DataServiceKey argument, PrimaryKeyName and the
        /// IsPrimaryKey column. They must all stay equal to nSystemCounterUID.
        /// </summary>
        [DataServiceKey("nSystemCounterUID")]
        [Table(Name = "dbo.SystemCounters")]
	public class SystemCounter : MetTrackModel
	{
		/// <summary>
		/// A static constructor runs once, before the type is first used, so the provider is
		/// registered before any TypeDescriptor lookup on this class.
		/// </summary>
		static SystemCounter()
		{
			// Apply metadata type to provide properties to this class (such as data annotations)
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(SystemCounter)), typeof(SystemCounter));
		}

		public SystemCounter()
		{
			// When creating a new record, always initialize the PK to a known value that designates a new record
			// so that the framework can assign the correct value after record inserts
			nSystemCounterUID = GuidHelper.KnownGuids.GuidNewRecord;
		}

		#region Properties
		/// <summary>
		/// Each field is the Storage target of a Column attribute. Rows loaded by LINQ to SQL are
		/// written here directly, without running the setters.
		/// </summary>
		private System.Guid _nSystemCounterUID;
		/// <summary>
		/// Decimal matches the Decimal(18,0) column, which holds whole numbers of up to 18 digits.
		/// </summary>
		private decimal _nSystemCounter;
		private string _cLocationID;
		private string _cTableName;
		/// <summary>
		/// The count is kept as text, up to 50 characters, and not as a number.
		/// </summary>
		private string _cCurrentCount;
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
		/// Both serializers skip these mapping values, so they never appear in JSON sent to
		/// clients.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		public override string TableName => "SystemCounters";

		[JsonIgnore]
		[ScriptIgnore]
		public override string PrimaryKeyName => "nSystemCounterUID";

		[JsonIgnore]
		[ScriptIgnore]
		public override Guid PrimaryKey => nSystemCounterUID;

		/// <summary>
		/// The key is left out of update concurrency checks because of UpdateCheck.Never.
		/// </summary>
		[Required]
		[Column(Storage="_nSystemCounterUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck  = UpdateCheck.Never)]
		public System.Guid nSystemCounterUID
		{
			get => _nSystemCounterUID;
			set
			{
				// No notification is raised when the same value is assigned again. For a new
				// value, SendPropertyChanging comes before the store and SendPropertyChanged after
				// it, using a property-name string that has to match. The setters below all work
				// the same way.
				if (_nSystemCounterUID != value)
				{
					this.SendPropertyChanging();
					_nSystemCounterUID = value;
					this.SendPropertyChanged("nSystemCounterUID");
				}
			}
		}
		/// <summary>
		/// IsDbGenerated marks this identity column as filled by the database. Insert still passes
		/// the current in-memory value to the insert procedure.
		/// </summary>
		[Required]
		[Column(Storage="_nSystemCounter", DbType="Decimal(18,0) NOT NULL IDENTITY", IsDbGenerated = true, CanBeNull = false)]
		public decimal nSystemCounter
		{
			get => _nSystemCounter;
			set
			{
				if (_nSystemCounter != value)
				{
					this.SendPropertyChanging();
					_nSystemCounter = value;
					this.SendPropertyChanged("nSystemCounter");
				}
			}
		}
		/// <summary>
		/// StringLength(50) on these text properties matches their NVarChar(50) columns, so an
		/// overlong value fails validation before reaching SQL.
		/// </summary>
		[StringLength(50)]
		[Column(Storage="_cLocationID", DbType="NVarChar(50)", CanBeNull = true)]
		public string cLocationID
		{
			get => _cLocationID;
			set
			{
				if (_cLocationID != value)
				{
					this.SendPropertyChanging();
					_cLocationID = value;
					this.SendPropertyChanged("cLocationID");
				}
			}
		}
		[StringLength(50)]
		[Column(Storage="_cTableName", DbType="NVarChar(50)", CanBeNull = true)]
		public string cTableName
		{
			get => _cTableName;
			set
			{
				if (_cTableName != value)
				{
					this.SendPropertyChanging();
					_cTableName = value;
					this.SendPropertyChanged("cTableName");
				}
			}
		}
		[StringLength(50)]
		[Column(Storage="_cCurrentCount", DbType="NVarChar(50)", CanBeNull = true)]
		public string cCurrentCount
		{
			get => _cCurrentCount;
			set
			{
				if (_cCurrentCount != value)
				{
					this.SendPropertyChanging();
					_cCurrentCount = value;
					this.SendPropertyChanged("cCurrentCount");
				}
			}
		}
		/// <summary>
		/// The flags are ints, not bools. The filtered GetList counts any nonzero lActive as active
		/// and only lDeleted 0 as not deleted.
		/// </summary>
		[Required]
		[Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull = false)]
		public override int lActive
		{
			get => _lActive;
			set
			{
				if (_lActive != value)
				{
					this.SendPropertyChanging();
					_lActive = value;
					this.SendPropertyChanged("lActive");
				}
			}
		}
		[Required]
		[Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull = false)]
		public override int lDeleted
		{
			get => _lDeleted;
			set
			{
				if (_lDeleted != value)
				{
					this.SendPropertyChanging();
					_lDeleted = value;
					this.SendPropertyChanged("lDeleted");
				}
			}
		}
		[Required]
		[Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull = false)]
		public override int lApproved
		{
			get => _lApproved;
			set
			{
				if (_lApproved != value)
				{
					this.SendPropertyChanging();
					_lApproved = value;
					this.SendPropertyChanged("lApproved");
				}
			}
		}
		[Required]
		[Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull = false)]
		public override int lAdded
		{
			get => _lAdded;
			set
			{
				if (_lAdded != value)
				{
					this.SendPropertyChanging();
					_lAdded = value;
					this.SendPropertyChanged("lAdded");
				}
			}
		}
		/// <summary>
		/// A Guid can never be null, so Required cannot reject these key fields, not even when one
		/// holds Guid.Empty.
		/// </summary>
		[Required]
		[Column(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull = false)]
		public override System.Guid nAddFacilityUID
		{
			get => _nAddFacilityUID;
			set
			{
				if (_nAddFacilityUID != value)
				{
					this.SendPropertyChanging();
					_nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
				}
			}
		}
		[Required]
		[Column(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull = false)]
		public override System.Guid nAddUserUID
		{
			get => _nAddUserUID;
			set
			{
				if (_nAddUserUID != value)
				{
					this.SendPropertyChanging();
					_nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
				}
			}
		}
		[Required]
		[Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull = false)]
		public override System.DateTime tAddTime
		{
			get => _tAddTime;
			set
			{
				if (_tAddTime != value)
				{
					this.SendPropertyChanging();
					_tAddTime = value;
					this.SendPropertyChanged("tAddTime");
				}
			}
		}
		[Required]
		[Column(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull = false)]
		public override System.Guid nUpdateFacilityUID
		{
			get => _nUpdateFacilityUID;
			set
			{
				if (_nUpdateFacilityUID != value)
				{
					this.SendPropertyChanging();
					_nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}
		[Required]
		[Column(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull = false)]
		public override System.Guid nUpdateUserUID
		{
			get => _nUpdateUserUID;
			set
			{
				if (_nUpdateUserUID != value)
				{
					this.SendPropertyChanging();
					_nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
				}
			}
		}
		[Required]
		[Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull = false)]
		public override System.DateTime tUpdateTime
		{
			get => _tUpdateTime;
			set
			{
				if (_tUpdateTime != value)
				{
					this.SendPropertyChanging();
					_tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
				}
			}
		}
		[Required]
		[Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull = false)]
		public override System.DateTime tMobileTime
		{
			get => _tMobileTime;
			set
			{
				if (_tMobileTime != value)
				{
					this.SendPropertyChanging();
					_tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
				}
			}
		}
		[Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull = true)]
		public override System.Nullable<System.DateTime> tSystemUpdateTime
		{
			get => _tSystemUpdateTime;
			set
			{
				// For nullable values, null against null compares equal and raises nothing. Null
				// against a date, or the reverse, is a change.
				if ((_tSystemUpdateTime != value))
				{
					this.SendPropertyChanging();
					_tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}
		[Column(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull = true)]
		public System.Nullable<System.Guid> nImportUID
		{
			get => _nImportUID;
			set
			{
				if ((_nImportUID != value))
				{
					this.SendPropertyChanging();
					_nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}
		}
		#endregion

		/// <summary>
		/// The context opened here is disposed on return, so the entity handed back is no longer
		/// attached to it.
		/// </summary>
		public static SystemCounter Retrieve(System.Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
                return Retrieve(id, db);
        }
		internal static SystemCounter Retrieve(System.Guid id, CymeToDataContext db)
		{
			// When the procedure finds no row, FirstOrDefault returns null. When it returns more
			// than one, the rest are ignored.
			return db.spl_SystemCounters_RETRIEVE(id).FirstOrDefault();
		}
	
		public static IQueryable<SystemCounter> GetList(bool includeInactive = false)
        {
			using (CymeToDataContext db = new CymeToDataContext())
                return GetList(includeInactive, db);
        }
		/// <summary>
		/// The call becomes 1 or 0 for the procedure. ToList loads the rows before the context can
		/// close, and AsQueryable only wraps that list, so later LINQ operators run in memory.
		/// </summary>
		internal static IQueryable<SystemCounter> GetList(bool includeInactive, CymeToDataContext db)
        {
			return db.spl_SystemCounters_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }
		/// <summary>
		/// The query is run into a list while the context is open, so the caller never holds a
		/// deferred query against a disposed context.
		/// </summary>
		public static IEnumerable<SystemCounter> GetList(System.Linq.Expressions.Expression<Func<SystemCounter, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
                return GetList(predicate, includeInactive, db);
        }
		/// <summary>
		/// LINQ to SQL translates the predicate into SQL, so it may only use members and calls that
		/// LINQ to SQL can translate. Otherwise the error appears when ToList runs.
		/// </summary>
		internal static IEnumerable<SystemCounter> GetList(System.Linq.Expressions.Expression<Func<SystemCounter, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                var result = db.SystemCounters.Where(predicate).Select(ob => ob);
                return result.ToList<SystemCounter>();
            }
            else
            {
                // Example: a row with lActive 1 and lDeleted 0 is returned. One with lActive 0, or
                // with lDeleted 1, is dropped, on top of whatever the predicate removes.
                var result = db.SystemCounters.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return result.ToList<SystemCounter>();
            }
        }

		internal override System.Guid Insert(CymeToDataContext db)
		{
			// The add stamp is applied before the arguments are read, so the procedure sees
			// whatever UpdateControlFields set.
			UpdateControlFields(db, StampType.AddStamp);
			// The new-record marker, also set by the constructor, is what the output parameter
			// starts from. The key written back by the procedure replaces it.
			System.Guid? result = GuidHelper.KnownGuids.GuidNewRecord;
			db.spl_SystemCounters_INSERT(nSystemCounter, cLocationID, cTableName, cCurrentCount, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref result);
			// Storing the new key goes through the setter, which raises change notifications
			// because the value differs from the marker.
			this.nSystemCounterUID = result.Value;
			return result.Value;
		}

		internal override bool Update(CymeToDataContext db)
		{
			// Update passes the update-stamp fields, not the add-stamp ones. It returns true
			// whenever the procedure call does not throw.
			UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_SystemCounters_UPDATE(nSystemCounterUID, nSystemCounter, cLocationID, cTableName, cCurrentCount, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return true;
		}

		internal override byte Delete(CymeToDataContext db)
        {
			// The output parameter begins at 0, and the procedure's value for it becomes the
			// returned byte.
			byte? result = 0;
			db.spl_SystemCounters_DELETE(nSystemCounterUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
			return result.Value;
		}
		
	}
}
