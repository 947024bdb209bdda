/*
 * Maps rows of the dbo.LicenseUsageHistory table for LINQ to SQL. Each row holds a module name, an
 * in-use count and a total count, plus the audit and status fields inherited from MetTrackModel.
 * Reads go through static Retrieve and GetList methods. Each public overload opens its own data
 * context and delegates to an internal overload that takes a context, so callers can share one.
 * Insert, Update and Delete override base-class hooks and call stored procedures, with Insert and
 * Update first stamping control fields through UpdateControlFields. Property setters call the base
 * change hooks only when the value actually differs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;
using System.Web.Script.Serialization;

namespace bravator.Models
{
	/// <summary>
	/// Represents a row of the LicenseUsageHistory table.
	/// </summary>
	[System.Data.Services.Common.DataServiceKey("nLicenseUsageHistoryUID")]
	[Table(Name = "dbo.LicenseUsageHistory")]
	public class LicenseUsageHistory : MetTrackModel
	{
		/// <summary>
		/// Backing fields named in each Column attribute's Storage setting, so LINQ to SQL reads
		/// and writes them directly instead of going through the property setters.
		/// </summary>
		private Guid _nLicenseUsageHistoryUID;
		private string _cModule;
		private decimal _nInUseCount;
		private decimal _nTotalCount;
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
		/// ctor for LicenseUsageHistory
		/// </summary>
		public LicenseUsageHistory()
		{
			// A new object starts with the shared GuidNewRecord marker as its key, not a fresh
			// Guid; Insert later replaces it with the key returned by the insert procedure.
			this.nLicenseUsageHistoryUID = GuidHelper.KnownGuids.GuidNewRecord;
		}

		#region Methods
		/// <summary>
		/// Gets the name of the table.
		/// </summary>
		/// <value>The name of the table.</value>
		[ScriptIgnore]
		[Newtonsoft.Json.JsonIgnore]
		public override string TableName
		{
			get
			{
				// Same table as the Table attribute, but without the "dbo." schema prefix.
				return "LicenseUsageHistory";
			}
		}
		/// <summary>
		/// Gets the name of the primary key.
		/// </summary>
		/// <value>The name of the primary key.</value>
		[ScriptIgnore]
		[Newtonsoft.Json.JsonIgnore]
		public override string PrimaryKeyName
		{
			get
			{
				// Must match the name of the key property and the DataServiceKey attribute.
				return "nLicenseUsageHistoryUID";
			}
		}
		/// <summary>
		/// Gets the primary key.
		/// </summary>
		/// <value>The primary key.</value>
		[ScriptIgnore]
		[Newtonsoft.Json.JsonIgnore]
		public override Guid PrimaryKey
		{
			get
			{
				// Exposes the same value as nLicenseUsageHistoryUID to base-class code that works
				// with any model.
				return nLicenseUsageHistoryUID;
			}
		}
		#endregion
		#region static
		/// <summary>
		/// Reads a LicenseUsageHistory database row into a LicenseUsageHistory object.
		/// </summary>
		/// <param name="id">UID for the row to be read.</param>
		/// <returns>A LicenseUsageHistory object.</returns>
		public static LicenseUsageHistory Retrieve(Guid id)
		{
			// The context is disposed on return, which is fine because FirstOrDefault has already
			// materialized the row.
			using (CymeToDataContext db = new CymeToDataContext())
			{
				return Retrieve(id, db);
			}
		}
		internal static LicenseUsageHistory Retrieve(Guid id, CymeToDataContext db)
		{
			// Returns null when the procedure yields no row for the id, so callers must check the
			// result.
			var q = (from ob in db.spl_LicenseUsageHistory_RETRIEVE(id)
					 select ob).FirstOrDefault();
			return q;
		}

		/// <summary>
		/// Creates a Queryable LicenseUsageHistory collection of LicenseUsageHistory objects.
		/// </summary>
		/// <param name="includeInactive">If True, inactive data is returned.</param>
		/// <returns>A LicenseUsageHistory collection.</returns>
		public static System.Linq.IQueryable<LicenseUsageHistory> GetList(bool includeInactive = false)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				return GetList(includeInactive, db);
			}
		}
		internal static System.Linq.IQueryable<LicenseUsageHistory> GetList(bool includeInactive, CymeToDataContext db)
		{

			// The flag is sent to the procedure as 1 or 0, and any inactive filtering happens
			// there. ToList runs the query while the context is still open, so the public overload
			// can dispose it safely. AsQueryable then wraps an in-memory list, so further LINQ
			// operators run in memory, not in SQL.
			return (from ob in db.spl_LicenseUsageHistory_LIST(includeInactive ? 1 : 0)
					select ob).ToList().AsQueryable();

		}

		/// <summary>
		/// A "predicate" query method.
		/// </summary>
		/// <param name="predicate">A predicate containing a filter for the query.</param>
		/// <param name="includeInactive">If True, inactive data is returned.</param>
		/// <returns>A LicenseUsageHistory collection.</returns>
		public static IEnumerable<LicenseUsageHistory> GetList(System.Linq.Expressions.Expression<Func<LicenseUsageHistory, bool>> predicate, bool includeInactive = false)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				// Safe to dispose the context afterwards because both branches below call ToList
				// before returning.
				return GetList(predicate, includeInactive, db);
			}
		}
		internal static IEnumerable<LicenseUsageHistory> GetList(System.Linq.Expressions.Expression<Func<LicenseUsageHistory, bool>> predicate, bool includeInactive, CymeToDataContext db)
		{
			// With includeInactive set, only the caller's predicate filters the rows, so deleted
			// and inactive rows come back too.
			if (includeInactive)
			{
				var q = from ob in db.LicenseUsageHistory.Where(predicate)
						select ob;
				return q.ToList();
			}
			else
			{
				// Otherwise a row must also have lDeleted equal to 0 and any nonzero lActive. For
				// example, lActive 1 with lDeleted 0 is kept, while lActive 1 with lDeleted 1 is
				// dropped.
				var q = from ob in db.LicenseUsageHistory.Where(predicate).
								 Where((w) => w.lDeleted == 0 &&
										w.lActive != 0)
						select ob;
				return q.ToList();
			}
		}

		#endregion
		#region LINQ

		internal override Guid Insert(CymeToDataContext db)
		{
			// Stamping has to come first, because the add user and facility values passed below
			// are the ones it sets.
			UpdateControlFields(db, StampType.AddStamp);
			// Passed by ref, so the procedure can write the new row's key back into it.
			Guid? tmpUID = GuidHelper.KnownGuids.GuidNewRecord;
			db.spl_LicenseUsageHistory_INSERT(this.cModule, this.nInUseCount, this.nTotalCount, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID,
				ref tmpUID);
			// Writing the key back makes PrimaryKey identify the stored row. If the procedure
			// leaves the value null, .Value throws InvalidOperationException.
			this.nLicenseUsageHistoryUID = tmpUID.Value;

			return tmpUID.Value;
		}

		internal override bool Update(CymeToDataContext db)
		{
			// Sets the update audit values before they are read into the procedure call below.
			UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_LicenseUsageHistory_UPDATE(this.nLicenseUsageHistoryUID, this.cModule, this.nInUseCount, this.nTotalCount, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
			// Always returns true; a failed update shows up only as an exception thrown by the
			// procedure call.
			return true;
		}

		internal override byte Delete(CymeToDataContext db)
		{
			// Starts at 0 and is overwritten by the procedure's output parameter. Delete does not
			// call UpdateControlFields, so the update user and facility passed are whatever the
			// object already holds.
			byte? rtn = 0;
			db.spl_LicenseUsageHistory_DELETE(this.nLicenseUsageHistoryUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref rtn);
			return rtn.Value;
		}

		#endregion
		#region PublicProperties
		/// <summary>
		/// GUID
		/// </summary>
		[Required]
		[Column(Storage = "_nLicenseUsageHistoryUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, IsDbGenerated = false, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		public Guid nLicenseUsageHistoryUID
		{
			get
			{
				return this._nLicenseUsageHistoryUID;
			}
			set
			{
				// Same pattern in every setter: skip when the value is unchanged, call
				// SendPropertyChanging before the assignment and SendPropertyChanged after it,
				// with a name string that must match the property name.
				if ((this._nLicenseUsageHistoryUID != value))
				{
					this.SendPropertyChanging();
					this._nLicenseUsageHistoryUID = value;
					this.SendPropertyChanged("nLicenseUsageHistoryUID");
				}
			}
		}

		/// <summary>
		/// AllowEmptyStrings lets an empty string pass validation while null still fails; the
		/// 50-character limit matches the NVarChar(50) column.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		[Column(Storage = "_cModule", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string cModule
		{
			get
			{
				return this._cModule;
			}
			set
			{
				if ((this._cModule != value))
				{
					this.SendPropertyChanging();
					this._cModule = value;
					this.SendPropertyChanged("cModule");
				}
			}
		}

		/// <summary>
		/// Decimal(18,0) has scale 0, so the column holds whole numbers even though the property
		/// type is decimal.
		/// </summary>
		[Required]
		[Column(Storage = "_nInUseCount", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public decimal nInUseCount
		{
			get
			{
				return this._nInUseCount;
			}
			set
			{
				if ((this._nInUseCount != value))
				{
					this.SendPropertyChanging();
					this._nInUseCount = value;
					this.SendPropertyChanged("nInUseCount");
				}
			}
		}

		/// <summary>
		/// Stored alongside nInUseCount and sent with it in both the insert and update procedure
		/// calls.
		/// </summary>
		[Required]
		[Column(Storage = "_nTotalCount", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public decimal nTotalCount
		{
			get
			{
				return this._nTotalCount;
			}
			set
			{
				if ((this._nTotalCount != value))
				{
					this.SendPropertyChanging();
					this._nTotalCount = value;
					this.SendPropertyChanged("nTotalCount");
				}
			}
		}

		/// <summary>
		/// Activity status
		/// </summary>
		[Required]
		[Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
		public override int lActive
		{
			get
			{
				return this._lActive;
			}
			// The non-inactive GetList filter treats any nonzero value as active, not just 1.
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
		/// Flag indicating whether this record is deleted
		/// </summary>
		[Required]
		[Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
		public override int lDeleted
		{
			get
			{
				return this._lDeleted;
			}
			// The non-inactive GetList filter keeps only rows where this is exactly 0.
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

		/// <summary>
		/// Passed through unchanged to the insert and update procedures.
		/// </summary>
		[Required]
		[Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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
		[Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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

		/// <summary>
		/// The Facility From which this record was entered.
		/// </summary>
		[Required]
		[Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		public override Guid nAddFacilityUID
		{
			get
			{
				return this._nAddFacilityUID;
			}
			// Passed to the insert procedure but not to the update procedure, so changing it after
			// insert does not reach the database through Update.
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

		/// <summary>
		/// The user linked to the creation of this record
		/// </summary>
		[Required]
		[Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		public override Guid nAddUserUID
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

		/// <summary>
		/// The time the given record was created.
		/// </summary>
		[Required]
		[Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override DateTime tAddTime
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

		/// <summary>
		/// UID of the facility from which a the user updated the given record
		/// </summary>
		[Required]
		[Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		public override Guid nUpdateFacilityUID
		{
			get
			{
				return this._nUpdateFacilityUID;
			}
			// Passed to both the update and delete procedures.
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

		/// <summary>
		/// The user linked to the most recent update of this record
		/// </summary>
		[Required]
		[Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		public override Guid nUpdateUserUID
		{
			get
			{
				return this._nUpdateUserUID;
			}
			// Passed to both the update and delete procedures.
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

		/// <summary>
		/// DateTime when the given record was updated most recently
		/// </summary>
		[Required]
		[Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override DateTime tUpdateTime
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
		/// End user local time this record was updated
		/// </summary>
		[Required]
		[Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override DateTime tMobileTime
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
		/// System update time
		/// </summary>
		[Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
		public override System.Nullable<DateTime> tSystemUpdateTime
		{
			get
			{
				return this._tSystemUpdateTime;
			}
			set
			{
				// The nullable comparison is lifted, so null to null raises no notifications,
				// while null to a value, or a value to null, does.
				if ((this._tSystemUpdateTime != value))
				{
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}

		/// <summary>
		/// GUID for import tracking.
		/// </summary>
		[Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
		public System.Nullable<Guid> nImportUID
		{
			get
			{
				return this._nImportUID;
			}
			set
			{
				// Passed to both the insert and update procedures, and null is allowed.
				if ((this._nImportUID != value))
				{
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}
		}

		#endregion

		static LicenseUsageHistory()
		{
			// Runs once before the type is first used. It registers a provider so
			// TypeDescriptor-based consumers, such as validation, also see attributes from any
			// MetadataType class associated with this type.
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(LicenseUsageHistory)), typeof(LicenseUsageHistory));
		}


	}
}
