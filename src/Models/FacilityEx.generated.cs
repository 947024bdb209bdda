/*
 * Maps one row of dbo.FacilityEX for LINQ to SQL. The row is tied by nFacilityUID to a facility
 * and carries numbered string, date, decimal, integer and long-text slots, plus the active,
 * deleted, approved, added and audit columns that the base model declares as overridable. Reads
 * take two paths: Retrieve and the flag-only GetList call stored procedures, while the predicate
 * GetList queries the mapped table directly. Insert, Update and Delete take the caller's data
 * context; Insert and Update first stamp control fields through UpdateControlFields and then pass
 * the columns to a stored procedure. Every column setter raises changing and changed notifications
 * only when the value actually differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Data.Services;
using System.Data.Services.Common;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
	/// <summary>
	/// DataServiceKey names the key property for WCF Data Services, and Table binds the class to
	/// dbo.FacilityEX for LINQ to SQL; both use the same key column name as PrimaryKeyName below.
	/// </summary>
	[DataServiceKey("nFacilityEXUID")]
	[Table(Name = "dbo.FacilityEX")]
	public class FacilityEx : MetTrackModel
	{
		/// <summary>
		/// Backing store for the primary key. LINQ to SQL writes it directly through the Column
		/// Storage setting when it loads a row, so loading raises no notifications.
		/// </summary>
		private System.Guid _nFacilityEXUID;

		/// <summary>
		/// Backing store for the link to the owning facility row; the Facility association joins on
		/// this value.
		/// </summary>
		private System.Guid _nFacilityUID;

		/// <summary>
		/// Backing stores for the twenty-five text slots; each is written directly on load and
		/// through its property otherwise.
		/// </summary>
		private string _cField1;

		private string _cField2;

		private string _cField3;

		private string _cField4;

		private string _cField5;

		private string _cField6;

		private string _cField7;

		private string _cField8;

		private string _cField9;

		private string _cField10;

		private string _cField11;

		private string _cField12;

		private string _cField13;

		private string _cField14;

		private string _cField15;

		private string _cField16;

		private string _cField17;

		private string _cField18;

		private string _cField19;

		private string _cField20;

		private string _cField21;

		private string _cField22;

		private string _cField23;

		private string _cField24;

		private string _cField25;

		/// <summary>
		/// Backing stores for the ten optional date slots; null means the column holds no value.
		/// </summary>
		private Nullable<System.DateTime> _tField1;

		private Nullable<System.DateTime> _tField2;

		private Nullable<System.DateTime> _tField3;

		private Nullable<System.DateTime> _tField4;

		private Nullable<System.DateTime> _tField5;

		private Nullable<System.DateTime> _tField6;

		private Nullable<System.DateTime> _tField7;

		private Nullable<System.DateTime> _tField8;

		private Nullable<System.DateTime> _tField9;

		private Nullable<System.DateTime> _tField10;

		/// <summary>
		/// Backing stores for the ten optional decimal slots, whose scale differs per column (see
		/// the Column attributes).
		/// </summary>
		private Nullable<decimal> _nField1;

		private Nullable<decimal> _nField2;

		private Nullable<decimal> _nField3;

		private Nullable<decimal> _nField4;

		private Nullable<decimal> _nField5;

		private Nullable<decimal> _nField6;

		private Nullable<decimal> _nField7;

		private Nullable<decimal> _nField8;

		private Nullable<decimal> _nField9;

		private Nullable<decimal> _nField10;

		/// <summary>
		/// Backing stores for the ten optional integer slots.
		/// </summary>
		private Nullable<int> _lField1;

		private Nullable<int> _lField2;

		private Nullable<int> _lField3;

		private Nullable<int> _lField4;

		private Nullable<int> _lField5;

		private Nullable<int> _lField6;

		private Nullable<int> _lField7;

		private Nullable<int> _lField8;

		private Nullable<int> _lField9;

		private Nullable<int> _lField10;

		/// <summary>
		/// Backing stores for the two unbounded text slots mapped to NVarChar(MAX).
		/// </summary>
		private string _mField1;

		private string _mField2;

		/// <summary>
		/// Status flags overridden from the base model; GetList with a predicate compares lDeleted
		/// and lActive against MetTrackEnums values.
		/// </summary>
		private int _lActive;

		private int _lDeleted;

		private int _lApproved;

		private int _lAdded;

		/// <summary>
		/// Audit identities: the add pair goes to the insert procedure and the update pair to the
		/// update and delete procedures.
		/// </summary>
		private System.Guid _nAddFacilityUID;

		private System.Guid _nAddUserUID;

		/// <summary>
		/// Add and update times are mapped for reading only as far as shown: neither time is passed
		/// to the insert or update procedure.
		/// </summary>
		private System.DateTime _tAddTime;

		private System.Guid _nUpdateFacilityUID;

		private System.Guid _nUpdateUserUID;

		private System.DateTime _tUpdateTime;

		/// <summary>
		/// Non-nullable like the other control times, so an unset object holds DateTime.MinValue
		/// here.
		/// </summary>
		private System.DateTime _tMobileTime;

		/// <summary>
		/// Unlike the other control times this one is nullable, so a row without a value loads as
		/// null rather than failing.
		/// </summary>
		private Nullable<System.DateTime> _tSystemUpdateTime;

		/// <summary>
		/// Optional import identifier; it is passed to both the insert and the update procedure, so
		/// clearing it on the object clears it on Update.
		/// </summary>
		private System.Nullable<System.Guid> _nImportUID;

		/// <summary>
		/// Plain reference rather than an EntityRef, so nothing is loaded lazily; it holds only
		/// what was assigned or loaded with the row.
		/// </summary>
		private Facility _Facility;

		/// <summary>
		/// Runs once before the type is first used and registers a description provider, so
		/// TypeDescriptor lookups for this type also see attributes from any associated metadata
		/// class.
		/// </summary>
		static FacilityEx()
		{
			TypeDescriptor.AddProvider(
					new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(FacilityEx)),
					typeof(FacilityEx));
		}

		/// <summary>
		/// A new object starts with the known new-record marker as its key rather than a real key;
		/// Insert replaces it with the key the procedure returns.
		/// </summary>
		public FacilityEx()
		{
			this.nFacilityEXUID = GuidHelper.KnownGuids.GuidNewRecord;
		}
		/// <summary>
		/// These three overrides report the table and key names as written in the Table and Column
		/// mappings, so they must change together with those mappings; JsonIgnore and ScriptIgnore
		/// keep them out of Json.NET and JavaScriptSerializer output.
		/// </summary>
		[JsonIgnore, ScriptIgnore]
		public override string TableName { get { return "FacilityEX"; } }
		[JsonIgnore, ScriptIgnore]
		public override string PrimaryKeyName { get { return "nFacilityEXUID"; } }
		/// <summary>
		/// Reads the current key, so before Insert it returns the new-record marker set by the
		/// constructor.
		/// </summary>
		[JsonIgnore, ScriptIgnore]
		public override Guid PrimaryKey { get { return this.nFacilityEXUID; } }
		/// <summary>
		/// Opens and disposes its own context per call; FirstOrDefault in the overload runs the
		/// procedure before disposal, so the returned object needs no living context.
		/// </summary>
		public static FacilityEx Retrieve(System.Guid id)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				return FacilityEx.Retrieve(id, db);
			}
		}

		/// <summary>
		/// Lets callers reuse one context across several calls. Returns null when the procedure
		/// yields no row, and only the first row if it yields several.
		/// </summary>
		internal static FacilityEx Retrieve(System.Guid id, CymeToDataContext db)
		{
			return (from o in db.spl_FacilityEX_RETRIEVE(id) select o).FirstOrDefault();
		}
		/// <summary>
		/// Default call returns only rows the procedure treats as active, since includeInactive
		/// defaults to false.
		/// </summary>
		public static IQueryable<FacilityEx> GetList(bool includeInactive = false)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				 return FacilityEx.GetList(includeInactive, db);
			}
		}
		/// <summary>
		/// The flag reaches the procedure as 1 or 0. Filtering is left entirely to the procedure
		/// here, unlike the predicate overload, which filters in LINQ.
		/// </summary>
		internal static IQueryable<FacilityEx> GetList(bool includeInactive, CymeToDataContext db)
		{
			// ToList runs the procedure while the context is open; AsQueryable then wraps the
			// list, so later operators such as GetList().Where(...) filter the loaded rows in
			// memory and send no further SQL.
			return ((from o in db.spl_FacilityEX_LIST(includeInactive ? (int?)1 : (int?)0) select o).ToList()).AsQueryable();
		}
		/// <summary>
		/// Materializes the result before its context is disposed, so the returned sequence can be
		/// enumerated freely afterwards.
		/// </summary>
		public static IEnumerable<FacilityEx> GetList(Expression<Func<FacilityEx, bool>> predicate, bool includeInactive = false)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				 return FacilityEx.GetList(predicate, includeInactive, db);
			}
		}
		/// <summary>
		/// The predicate is translated to SQL by LINQ to SQL, so it may only use members and
		/// methods that provider can translate; otherwise the query throws when ToList runs.
		/// </summary>
		internal static IEnumerable<FacilityEx> GetList(Expression<Func<FacilityEx, bool>> predicate, bool includeInactive, CymeToDataContext db)
		{
			// With includeInactive true no status filter is applied at all, so deleted rows come
			// back as well as inactive ones.
			if (includeInactive)
			{
				// Rows come from the mapped table, not a procedure, and LINQ to SQL's identity
				// cache for this context applies to them.
				var query = (from ob in db.FacilityEX.Where(predicate) select ob);
				return query.ToList();
			}
			else
			{
				// Both Where calls are combined into one SQL WHERE. A row is kept only if lDeleted
				// equals OnTrackDeleted.Active and lActive is anything other than
				// OnTrackActive.Inactive; e.g. lActive holding some third status still passes.
				var query = (from ob in db.FacilityEX.Where(predicate).Where(w => w.lDeleted == (int)MetTrackEnums.OnTrackDeleted.Active && w.lActive != (int)MetTrackEnums.OnTrackActive.Inactive) select ob);
				return query.ToList();
			}
		}
		/// <summary>
		/// Writes this object as a new row and returns the key the database assigned, also storing
		/// it on the object.
		/// </summary>
		internal override Guid Insert(CymeToDataContext db)
		{
			// Stamping must come first: the argument list below is read after it, so whatever it
			// sets on this object is what reaches the procedure.
			this.UpdateControlFields(db, StampType.AddStamp);
			// The key travels as an in-out parameter seeded with the new-record marker; the
			// procedure writes the real key back through the ref argument.
			Guid? __nFacilityEXUID = GuidHelper.KnownGuids.GuidNewRecord;
			// Arguments are positional and must follow the procedure's order: facility link,
			// cField1 to 25, tField1 to 10, nField1 to 10, lField1 to 10, mField1 and 2, the four
			// flags, the add pair, import id, then the key. A new column means changing this call,
			// the Update call, a field and a property.
			db.spl_FacilityEX_INSERT(this.nFacilityUID, this.cField1, this.cField2, this.cField3, this.cField4, this.cField5, this.cField6, this.cField7, this.cField8, this.cField9, this.cField10, this.cField11, this.cField12, this.cField13, this.cField14, this.cField15, this.cField16, this.cField17, this.cField18, this.cField19, this.cField20, this.cField21, this.cField22, this.cField23, this.cField24, this.cField25, this.tField1, this.tField2, this.tField3, this.tField4, this.tField5, this.tField6, this.tField7, this.tField8, this.tField9, this.tField10, this.nField1, this.nField2, this.nField3, this.nField4, this.nField5, this.nField6, this.nField7, this.nField8, this.nField9, this.nField10, this.lField1, this.lField2, this.lField3, this.lField4, this.lField5, this.lField6, this.lField7, this.lField8, this.lField9, this.lField10, this.mField1, this.mField2, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref __nFacilityEXUID);
			// Storing the returned key lets a later Update or Delete on this object address the
			// new row; Value throws InvalidOperationException if the procedure leaves the key
			// null.
			this.nFacilityEXUID = __nFacilityEXUID.Value;
			return __nFacilityEXUID.Value;
		}
		/// <summary>
		/// Writes every slot of this object over the row identified by nFacilityEXUID.
		/// </summary>
		internal override bool Update(CymeToDataContext db)
		{
			// Stamps before the arguments are read, for the same reason as in Insert, but with the
			// update stamp.
			this.UpdateControlFields(db, StampType.UpdateStamp);
			// Same positional order as Insert, but led by the key and using the update facility
			// and user pair in place of the add pair; times are not passed.
			db.spl_FacilityEX_UPDATE(this.nFacilityEXUID, this.nFacilityUID, this.cField1, this.cField2, this.cField3, this.cField4, this.cField5, this.cField6, this.cField7, this.cField8, this.cField9, this.cField10, this.cField11, this.cField12, this.cField13, this.cField14, this.cField15, this.cField16, this.cField17, this.cField18, this.cField19, this.cField20, this.cField21, this.cField22, this.cField23, this.cField24, this.cField25, this.tField1, this.tField2, this.tField3, this.tField4, this.tField5, this.tField6, this.tField7, this.tField8, this.tField9, this.tField10, this.nField1, this.nField2, this.nField3, this.nField4, this.nField5, this.nField6, this.nField7, this.nField8, this.nField9, this.nField10, this.lField1, this.lField2, this.lField3, this.lField4, this.lField5, this.lField6, this.lField7, this.lField8, this.lField9, this.lField10, this.mField1, this.mField2, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
			// Returns true whenever the call does not throw; the procedure's outcome is not
			// inspected here.
			return true;
		}
		/// <summary>
		/// Deletes the row through a procedure and returns the status byte it reports. No stamping
		/// runs first, so the update user and facility sent are whatever the object holds at the
		/// time.
		/// </summary>
		internal override byte Delete(CymeToDataContext db)
		{
			// Seeded to 0 so the in-out parameter has a value; Value below throws
			// InvalidOperationException if the procedure sets it to null.
			byte? __ret_status = (byte)0;
			// Argument order here is user then facility, the reverse of the update pair's order in
			// the Update call.
			db.spl_FacilityEX_DELETE(this.nFacilityEXUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref __ret_status);
			return __ret_status.Value;
		}


		/// <summary>
		/// IsPrimaryKey lets LINQ to SQL identify rows by this column, and UpdateCheck.Never keeps
		/// it out of optimistic concurrency comparisons.
		/// </summary>
		[Required]
		[Column(Storage = "_nFacilityEXUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		public System.Guid nFacilityEXUID
		{
			get
			{
				return this._nFacilityEXUID;
			}
			set
			{
				// Guid comparison is by value, so assigning the same key raises nothing;
				// SendPropertyChanging runs before the field is written, so a listener still sees
				// the old value.
				if ((this._nFacilityEXUID != value))
				{
					this.SendPropertyChanging();
					this._nFacilityEXUID = value;
					this.SendPropertyChanged("nFacilityEXUID");
				}
			}
		}

		/// <summary>
		/// Required is always met for a non-nullable Guid, so an unset link holds Guid.Empty rather
		/// than failing validation.
		/// </summary>
		[Required]
		[Column(Storage = "_nFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		[ForeignKey("Facility", "Facilities", "nFacilityUID")]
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
		/// StringLength matches the NVarChar(50) column, but the setter does not enforce it; only
		/// DataAnnotations validation reports an over-long value.
		/// </summary>
		[Column(Storage = "_cField1", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField1
		{
			get
			{
				return this._cField1;
			}
			set
			{
				// String inequality compares text ordinally, so an equal string raises nothing,
				// while null and the empty string count as different and raise both notifications.
				if ((this._cField1 != value))
				{
					this.SendPropertyChanging();
					this._cField1 = value;
					this.SendPropertyChanged("cField1");
				}
			}
		}

		[Column(Storage = "_cField2", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField2
		{
			get
			{
				return this._cField2;
			}
			set
			{
				if ((this._cField2 != value))
				{
					this.SendPropertyChanging();
					this._cField2 = value;
					this.SendPropertyChanged("cField2");
				}
			}
		}

		/// <summary>
		/// This slot allows 100 characters rather than 50; DbType and StringLength must stay equal
		/// if either changes.
		/// </summary>
		[Column(Storage = "_cField3", DbType = "NVarChar(100)", CanBeNull = true)]
		[StringLength(100)]
		public string cField3
		{
			get
			{
				return this._cField3;
			}
			set
			{
				if ((this._cField3 != value))
				{
					this.SendPropertyChanging();
					this._cField3 = value;
					this.SendPropertyChanged("cField3");
				}
			}
		}

		[Column(Storage = "_cField4", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField4
		{
			get
			{
				return this._cField4;
			}
			set
			{
				if ((this._cField4 != value))
				{
					this.SendPropertyChanging();
					this._cField4 = value;
					this.SendPropertyChanged("cField4");
				}
			}
		}

		[Column(Storage = "_cField5", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField5
		{
			get
			{
				return this._cField5;
			}
			set
			{
				if ((this._cField5 != value))
				{
					this.SendPropertyChanging();
					this._cField5 = value;
					this.SendPropertyChanged("cField5");
				}
			}
		}

		[Column(Storage = "_cField6", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField6
		{
			get
			{
				return this._cField6;
			}
			set
			{
				if ((this._cField6 != value))
				{
					this.SendPropertyChanging();
					this._cField6 = value;
					this.SendPropertyChanged("cField6");
				}
			}
		}

		[Column(Storage = "_cField7", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField7
		{
			get
			{
				return this._cField7;
			}
			set
			{
				if ((this._cField7 != value))
				{
					this.SendPropertyChanging();
					this._cField7 = value;
					this.SendPropertyChanged("cField7");
				}
			}
		}

		[Column(Storage = "_cField8", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField8
		{
			get
			{
				return this._cField8;
			}
			set
			{
				if ((this._cField8 != value))
				{
					this.SendPropertyChanging();
					this._cField8 = value;
					this.SendPropertyChanged("cField8");
				}
			}
		}

		[Column(Storage = "_cField9", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField9
		{
			get
			{
				return this._cField9;
			}
			set
			{
				if ((this._cField9 != value))
				{
					this.SendPropertyChanging();
					this._cField9 = value;
					this.SendPropertyChanged("cField9");
				}
			}
		}

		[Column(Storage = "_cField10", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField10
		{
			get
			{
				return this._cField10;
			}
			set
			{
				if ((this._cField10 != value))
				{
					this.SendPropertyChanging();
					this._cField10 = value;
					this.SendPropertyChanged("cField10");
				}
			}
		}

		[Column(Storage = "_cField11", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField11
		{
			get
			{
				return this._cField11;
			}
			set
			{
				if ((this._cField11 != value))
				{
					this.SendPropertyChanging();
					this._cField11 = value;
					this.SendPropertyChanged("cField11");
				}
			}
		}

		[Column(Storage = "_cField12", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField12
		{
			get
			{
				return this._cField12;
			}
			set
			{
				if ((this._cField12 != value))
				{
					this.SendPropertyChanging();
					this._cField12 = value;
					this.SendPropertyChanged("cField12");
				}
			}
		}

		[Column(Storage = "_cField13", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField13
		{
			get
			{
				return this._cField13;
			}
			set
			{
				if ((this._cField13 != value))
				{
					this.SendPropertyChanging();
					this._cField13 = value;
					this.SendPropertyChanged("cField13");
				}
			}
		}

		[Column(Storage = "_cField14", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField14
		{
			get
			{
				return this._cField14;
			}
			set
			{
				if ((this._cField14 != value))
				{
					this.SendPropertyChanging();
					this._cField14 = value;
					this.SendPropertyChanged("cField14");
				}
			}
		}

		[Column(Storage = "_cField15", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField15
		{
			get
			{
				return this._cField15;
			}
			set
			{
				if ((this._cField15 != value))
				{
					this.SendPropertyChanging();
					this._cField15 = value;
					this.SendPropertyChanged("cField15");
				}
			}
		}

		[Column(Storage = "_cField16", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField16
		{
			get
			{
				return this._cField16;
			}
			set
			{
				if ((this._cField16 != value))
				{
					this.SendPropertyChanging();
					this._cField16 = value;
					this.SendPropertyChanged("cField16");
				}
			}
		}

		[Column(Storage = "_cField17", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField17
		{
			get
			{
				return this._cField17;
			}
			set
			{
				if ((this._cField17 != value))
				{
					this.SendPropertyChanging();
					this._cField17 = value;
					this.SendPropertyChanged("cField17");
				}
			}
		}

		[Column(Storage = "_cField18", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField18
		{
			get
			{
				return this._cField18;
			}
			set
			{
				if ((this._cField18 != value))
				{
					this.SendPropertyChanging();
					this._cField18 = value;
					this.SendPropertyChanged("cField18");
				}
			}
		}

		[Column(Storage = "_cField19", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField19
		{
			get
			{
				return this._cField19;
			}
			set
			{
				if ((this._cField19 != value))
				{
					this.SendPropertyChanging();
					this._cField19 = value;
					this.SendPropertyChanged("cField19");
				}
			}
		}

		[Column(Storage = "_cField20", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField20
		{
			get
			{
				return this._cField20;
			}
			set
			{
				if ((this._cField20 != value))
				{
					this.SendPropertyChanging();
					this._cField20 = value;
					this.SendPropertyChanged("cField20");
				}
			}
		}

		[Column(Storage = "_cField21", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField21
		{
			get
			{
				return this._cField21;
			}
			set
			{
				if ((this._cField21 != value))
				{
					this.SendPropertyChanging();
					this._cField21 = value;
					this.SendPropertyChanged("cField21");
				}
			}
		}

		[Column(Storage = "_cField22", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField22
		{
			get
			{
				return this._cField22;
			}
			set
			{
				if ((this._cField22 != value))
				{
					this.SendPropertyChanging();
					this._cField22 = value;
					this.SendPropertyChanged("cField22");
				}
			}
		}

		[Column(Storage = "_cField23", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField23
		{
			get
			{
				return this._cField23;
			}
			set
			{
				if ((this._cField23 != value))
				{
					this.SendPropertyChanging();
					this._cField23 = value;
					this.SendPropertyChanged("cField23");
				}
			}
		}

		[Column(Storage = "_cField24", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cField24
		{
			get
			{
				return this._cField24;
			}
			set
			{
				if ((this._cField24 != value))
				{
					this.SendPropertyChanging();
					this._cField24 = value;
					this.SendPropertyChanged("cField24");
				}
			}
		}

		/// <summary>
		/// Like cField3, this slot allows 100 characters instead of 50.
		/// </summary>
		[Column(Storage = "_cField25", DbType = "NVarChar(100)", CanBeNull = true)]
		[StringLength(100)]
		public string cField25
		{
			get
			{
				return this._cField25;
			}
			set
			{
				if ((this._cField25 != value))
				{
					this.SendPropertyChanging();
					this._cField25 = value;
					this.SendPropertyChanged("cField25");
				}
			}
		}

		/// <summary>
		/// Maps to a plain DateTime column, so values must fall within the SQL Server datetime
		/// range to be stored.
		/// </summary>
		[Column(Storage = "_tField1", DbType = "DateTime", CanBeNull = true)]
		public Nullable<System.DateTime> tField1
		{
			get
			{
				return this._tField1;
			}
			set
			{
				// Nullable comparison is lifted: null against null counts as equal and raises
				// nothing, while null against a date counts as a change; e.g. setting tField1 from
				// null to a date raises one changing and one changed notification.
				if ((this._tField1 != value))
				{
					this.SendPropertyChanging();
					this._tField1 = value;
					this.SendPropertyChanged("tField1");
				}
			}
		}

		[Column(Storage = "_tField2", DbType = "DateTime", CanBeNull = true)]
		public Nullable<System.DateTime> tField2
		{
			get
			{
				return this._tField2;
			}
			set
			{
				if ((this._tField2 != value))
				{
					this.SendPropertyChanging();
					this._tField2 = value;
					this.SendPropertyChanged("tField2");
				}
			}
		}

		[Column(Storage = "_tField3", DbType = "DateTime", CanBeNull = true)]
		public Nullable<System.DateTime> tField3
		{
			get
			{
				return this._tField3;
			}
			set
			{
				if ((this._tField3 != value))
				{
					this.SendPropertyChanging();
					this._tField3 = value;
					this.SendPropertyChanged("tField3");
				}
			}
		}

		[Column(Storage = "_tField4", DbType = "DateTime", CanBeNull = true)]
		public Nullable<System.DateTime> tField4
		{
			get
			{
				return this._tField4;
			}
			set
			{
				if ((this._tField4 != value))
				{
					this.SendPropertyChanging();
					this._tField4 = value;
					this.SendPropertyChanged("tField4");
				}
			}
		}

		[Column(Storage = "_tField5", DbType = "DateTime", CanBeNull = true)]
		public Nullable<System.DateTime> tField5
		{
			get
			{
				return this._tField5;
			}
			set
			{
				if ((this._tField5 != value))
				{
					this.SendPropertyChanging();
					this._tField5 = value;
					this.SendPropertyChanged("tField5");
				}
			}
		}

		[Column(Storage = "_tField6", DbType = "DateTime", CanBeNull = true)]
		public Nullable<System.DateTime> tField6
		{
			get
			{
				return this._tField6;
			}
			set
			{
				if ((this._tField6 != value))
				{
					this.SendPropertyChanging();
					this._tField6 = value;
					this.SendPropertyChanged("tField6");
				}
			}
		}

		[Column(Storage = "_tField7", DbType = "DateTime", CanBeNull = true)]
		public Nullable<System.DateTime> tField7
		{
			get
			{
				return this._tField7;
			}
			set
			{
				if ((this._tField7 != value))
				{
					this.SendPropertyChanging();
					this._tField7 = value;
					this.SendPropertyChanged("tField7");
				}
			}
		}

		[Column(Storage = "_tField8", DbType = "DateTime", CanBeNull = true)]
		public Nullable<System.DateTime> tField8
		{
			get
			{
				return this._tField8;
			}
			set
			{
				if ((this._tField8 != value))
				{
					this.SendPropertyChanging();
					this._tField8 = value;
					this.SendPropertyChanged("tField8");
				}
			}
		}

		[Column(Storage = "_tField9", DbType = "DateTime", CanBeNull = true)]
		public Nullable<System.DateTime> tField9
		{
			get
			{
				return this._tField9;
			}
			set
			{
				if ((this._tField9 != value))
				{
					this.SendPropertyChanging();
					this._tField9 = value;
					this.SendPropertyChanged("tField9");
				}
			}
		}

		[Column(Storage = "_tField10", DbType = "DateTime", CanBeNull = true)]
		public Nullable<System.DateTime> tField10
		{
			get
			{
				return this._tField10;
			}
			set
			{
				if ((this._tField10 != value))
				{
					this.SendPropertyChanging();
					this._tField10 = value;
					this.SendPropertyChanged("tField10");
				}
			}
		}

		/// <summary>
		/// Decimal(18,0) holds whole numbers only, so nField1 to 3 and nField10 keep no fractional
		/// digits in the column.
		/// </summary>
		[Column(Storage = "_nField1", DbType = "Decimal(18,0)", CanBeNull = true)]
		public Nullable<decimal> nField1
		{
			get
			{
				return this._nField1;
			}
			set
			{
				if ((this._nField1 != value))
				{
					this.SendPropertyChanging();
					this._nField1 = value;
					this.SendPropertyChanged("nField1");
				}
			}
		}

		[Column(Storage = "_nField2", DbType = "Decimal(18,0)", CanBeNull = true)]
		public Nullable<decimal> nField2
		{
			get
			{
				return this._nField2;
			}
			set
			{
				if ((this._nField2 != value))
				{
					this.SendPropertyChanging();
					this._nField2 = value;
					this.SendPropertyChanged("nField2");
				}
			}
		}

		[Column(Storage = "_nField3", DbType = "Decimal(18,0)", CanBeNull = true)]
		public Nullable<decimal> nField3
		{
			get
			{
				return this._nField3;
			}
			set
			{
				if ((this._nField3 != value))
				{
					this.SendPropertyChanging();
					this._nField3 = value;
					this.SendPropertyChanged("nField3");
				}
			}
		}

		/// <summary>
		/// Decimal(18,2) keeps two fractional digits for nField4 to 6, so 12.5 is held as 12.50.
		/// </summary>
		[Column(Storage = "_nField4", DbType = "Decimal(18,2)", CanBeNull = true)]
		public Nullable<decimal> nField4
		{
			get
			{
				return this._nField4;
			}
			set
			{
				if ((this._nField4 != value))
				{
					this.SendPropertyChanging();
					this._nField4 = value;
					this.SendPropertyChanged("nField4");
				}
			}
		}

		[Column(Storage = "_nField5", DbType = "Decimal(18,2)", CanBeNull = true)]
		public Nullable<decimal> nField5
		{
			get
			{
				return this._nField5;
			}
			set
			{
				if ((this._nField5 != value))
				{
					this.SendPropertyChanging();
					this._nField5 = value;
					this.SendPropertyChanged("nField5");
				}
			}
		}

		[Column(Storage = "_nField6", DbType = "Decimal(18,2)", CanBeNull = true)]
		public Nullable<decimal> nField6
		{
			get
			{
				return this._nField6;
			}
			set
			{
				if ((this._nField6 != value))
				{
					this.SendPropertyChanging();
					this._nField6 = value;
					this.SendPropertyChanged("nField6");
				}
			}
		}

		/// <summary>
		/// Decimal(18,6) keeps six fractional digits for nField7 to 9, leaving twelve digits before
		/// the point.
		/// </summary>
		[Column(Storage = "_nField7", DbType = "Decimal(18,6)", CanBeNull = true)]
		public Nullable<decimal> nField7
		{
			get
			{
				return this._nField7;
			}
			set
			{
				if ((this._nField7 != value))
				{
					this.SendPropertyChanging();
					this._nField7 = value;
					this.SendPropertyChanged("nField7");
				}
			}
		}

		[Column(Storage = "_nField8", DbType = "Decimal(18,6)", CanBeNull = true)]
		public Nullable<decimal> nField8
		{
			get
			{
				return this._nField8;
			}
			set
			{
				if ((this._nField8 != value))
				{
					this.SendPropertyChanging();
					this._nField8 = value;
					this.SendPropertyChanged("nField8");
				}
			}
		}

		[Column(Storage = "_nField9", DbType = "Decimal(18,6)", CanBeNull = true)]
		public Nullable<decimal> nField9
		{
			get
			{
				return this._nField9;
			}
			set
			{
				if ((this._nField9 != value))
				{
					this.SendPropertyChanging();
					this._nField9 = value;
					this.SendPropertyChanged("nField9");
				}
			}
		}

		[Column(Storage = "_nField10", DbType = "Decimal(18,0)", CanBeNull = true)]
		public Nullable<decimal> nField10
		{
			get
			{
				return this._nField10;
			}
			set
			{
				if ((this._nField10 != value))
				{
					this.SendPropertyChanging();
					this._nField10 = value;
					this.SendPropertyChanged("nField10");
				}
			}
		}

		/// <summary>
		/// Maps to a nullable Int column; the same lifted comparison as the date slots applies, so
		/// null to 0 is a change.
		/// </summary>
		[Column(Storage = "_lField1", DbType = "Int", CanBeNull = true)]
		public Nullable<int> lField1
		{
			get
			{
				return this._lField1;
			}
			set
			{
				if ((this._lField1 != value))
				{
					this.SendPropertyChanging();
					this._lField1 = value;
					this.SendPropertyChanged("lField1");
				}
			}
		}

		[Column(Storage = "_lField2", DbType = "Int", CanBeNull = true)]
		public Nullable<int> lField2
		{
			get
			{
				return this._lField2;
			}
			set
			{
				if ((this._lField2 != value))
				{
					this.SendPropertyChanging();
					this._lField2 = value;
					this.SendPropertyChanged("lField2");
				}
			}
		}

		[Column(Storage = "_lField3", DbType = "Int", CanBeNull = true)]
		public Nullable<int> lField3
		{
			get
			{
				return this._lField3;
			}
			set
			{
				if ((this._lField3 != value))
				{
					this.SendPropertyChanging();
					this._lField3 = value;
					this.SendPropertyChanged("lField3");
				}
			}
		}

		[Column(Storage = "_lField4", DbType = "Int", CanBeNull = true)]
		public Nullable<int> lField4
		{
			get
			{
				return this._lField4;
			}
			set
			{
				if ((this._lField4 != value))
				{
					this.SendPropertyChanging();
					this._lField4 = value;
					this.SendPropertyChanged("lField4");
				}
			}
		}

		[Column(Storage = "_lField5", DbType = "Int", CanBeNull = true)]
		public Nullable<int> lField5
		{
			get
			{
				return this._lField5;
			}
			set
			{
				if ((this._lField5 != value))
				{
					this.SendPropertyChanging();
					this._lField5 = value;
					this.SendPropertyChanged("lField5");
				}
			}
		}

		[Column(Storage = "_lField6", DbType = "Int", CanBeNull = true)]
		public Nullable<int> lField6
		{
			get
			{
				return this._lField6;
			}
			set
			{
				if ((this._lField6 != value))
				{
					this.SendPropertyChanging();
					this._lField6 = value;
					this.SendPropertyChanged("lField6");
				}
			}
		}

		[Column(Storage = "_lField7", DbType = "Int", CanBeNull = true)]
		public Nullable<int> lField7
		{
			get
			{
				return this._lField7;
			}
			set
			{
				if ((this._lField7 != value))
				{
					this.SendPropertyChanging();
					this._lField7 = value;
					this.SendPropertyChanged("lField7");
				}
			}
		}

		[Column(Storage = "_lField8", DbType = "Int", CanBeNull = true)]
		public Nullable<int> lField8
		{
			get
			{
				return this._lField8;
			}
			set
			{
				if ((this._lField8 != value))
				{
					this.SendPropertyChanging();
					this._lField8 = value;
					this.SendPropertyChanged("lField8");
				}
			}
		}

		[Column(Storage = "_lField9", DbType = "Int", CanBeNull = true)]
		public Nullable<int> lField9
		{
			get
			{
				return this._lField9;
			}
			set
			{
				if ((this._lField9 != value))
				{
					this.SendPropertyChanging();
					this._lField9 = value;
					this.SendPropertyChanged("lField9");
				}
			}
		}

		[Column(Storage = "_lField10", DbType = "Int", CanBeNull = true)]
		public Nullable<int> lField10
		{
			get
			{
				return this._lField10;
			}
			set
			{
				if ((this._lField10 != value))
				{
					this.SendPropertyChanging();
					this._lField10 = value;
					this.SendPropertyChanged("lField10");
				}
			}
		}

		/// <summary>
		/// NVarChar(MAX) has no StringLength attribute, so neither validation nor the setter limits
		/// the length here.
		/// </summary>
		[Column(Storage = "_mField1", DbType = "NVarChar(MAX)", CanBeNull = true)]
		public string mField1
		{
			get
			{
				return this._mField1;
			}
			set
			{
				if ((this._mField1 != value))
				{
					this.SendPropertyChanging();
					this._mField1 = value;
					this.SendPropertyChanged("mField1");
				}
			}
		}

		[Column(Storage = "_mField2", DbType = "NVarChar(MAX)", CanBeNull = true)]
		public string mField2
		{
			get
			{
				return this._mField2;
			}
			set
			{
				if ((this._mField2 != value))
				{
					this.SendPropertyChanging();
					this._mField2 = value;
					this.SendPropertyChanged("mField2");
				}
			}
		}

		/// <summary>
		/// Required is always met for an int, so an unset flag holds 0; GetList tests this value
		/// against OnTrackActive.Inactive.
		/// </summary>
		[Required]
		[Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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
		/// GetList with a predicate keeps only rows whose value here equals OnTrackDeleted.Active.
		/// </summary>
		[Required]
		[Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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
		/// The add pair is sent only by Insert; Update and Delete send the update pair instead.
		/// </summary>
		[Required]
		[Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
		[Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

		/// <summary>
		/// Not passed to any procedure call in this class, so changing it alters only the in-memory
		/// object.
		/// </summary>
		[Required]
		[Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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

		/// <summary>
		/// Sent by both Update and Delete; Delete sends whatever value is held, since it does not
		/// stamp first.
		/// </summary>
		[Required]
		[Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
		[Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
		[Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
		/// Not passed to the insert or update procedure, like the other control times.
		/// </summary>
		[Required]
		[Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
		/// Nullable override, so rows loaded without a value report null here rather than
		/// DateTime.MinValue.
		/// </summary>
		[Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
		public override Nullable<System.DateTime> tSystemUpdateTime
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
		/// Not an override, unlike the control columns above; it is a column of this table only and
		/// goes to both Insert and Update.
		/// </summary>
		[Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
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
		/// Association joins this row's nFacilityUID to the facility's nFacilityUID, with
		/// IsForeignKey marking this side as holding the key; JsonIgnore and ScriptIgnore keep the
		/// related facility out of serialized output, and EditorBrowsable hides it from
		/// IntelliSense.
		/// </summary>
		[JsonIgnore, ScriptIgnore]
		[System.Data.Linq.Mapping.Association(Name = "Facility_FacilityEx", Storage = "_Facility", ThisKey = "nFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Facility Facility
		{
			// Getter and setter touch only the field: assigning a facility raises no notifications
			// and does not change nFacilityUID, so the two must be kept in step by the caller.
			get => _Facility;
			set => _Facility = value;
		}
	}
}
