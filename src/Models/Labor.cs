/*
 * Maps rows of dbo.Labor for LINQ to SQL and adds static read helpers, persistence through stored
 * procedures, validation and cost calculation. Reads either call a RETRIEVE or LIST procedure or
 * query the mapped Labor table with a caller's predicate, and every overload materializes results
 * before its data context is disposed. Insert and Update first call UpdateControlFields with an
 * add or update stamp, then send the column values to the matching procedure. Insert writes the
 * key the procedure returns back into nLaborUID. CalculateLaborRate fills nRate and then nCost
 * through GetCost, so lNoCharge and nDuration must already be set when it runs.
 */
using System;
using System.ComponentModel;
using bravator.Helpers;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Data.Services.Common;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;
using System.Web.Mvc;
using System.Web.Script.Serialization;

namespace bravator.Models
{
	[DataServiceKey("nLaborUID")]
	[Table(Name = "dbo.Labor")]
	[MetadataType(typeof(Labor_Metadata))]
	public class Labor : MetTrackModel
	{
		#region Metadata
		/// <summary>
		/// Holds only attributes; the static constructor registers a type descriptor provider so
		/// that TypeDescriptor-based validation also sees these [Required] rules for nUserUID,
		/// nDuration and tStartTime.
		/// </summary>
		public class Labor_Metadata
		{
			[Required]
			public Guid? nUserUID { get; set; }
			[Required]
			public int nDuration { get; set; }
			[Required]
			public DateTime tStartTime { get; set; }

		}
		#endregion

		#region Private Fields
		/// <summary>
		/// Backing fields named in each Column attribute's Storage; LINQ to SQL writes them
		/// directly when materializing rows, so no change notifications fire on load.
		/// </summary>
		private Guid _nLaborUID;
		private Guid? _nCallSheetUID;
		private Guid _nUserUID;
		private Guid? _nJobNumberUID;
		private decimal? _nCost;
		private decimal? _nRate;
		private Guid? _nCategoryUID;
		private Guid? _nSubCategoryUID;
		private string _cLaborAccount;
		private decimal? _nDuration;
		private DateTime? _tStartTime;
		private DateTime? _tEndTime;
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
		/// Association backing fields; they are only read and written through the Children
		/// properties below.
		/// </summary>
		private Category _Category;
		private JobNumber _JobNumber;
		private SubCategory _SubCategory;
		private User _User;
		private CallSheet _CallSheet;
		#endregion

		static Labor()
		{
			// Runs once, before the first use of Labor, so the Labor_Metadata attributes named in
			// [MetadataType] are visible to any TypeDescriptor consumer from the start.
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Labor)), typeof(Labor));
		}

		public Labor()
		{
			// New instances carry GuidHelper.KnownGuids.GuidNewRecord as their key until Insert
			// overwrites it with the key the procedure returns.
			nLaborUID = GuidHelper.KnownGuids.GuidNewRecord;
		}

        #region Extend Model Rules
        /// <summary>
        /// These overrides give the base model the table and key names; they are hidden from both
        /// JSON serializers.
        /// </summary>
        [ScriptIgnore][JsonIgnore] public override string TableName { get { return "Labor"; } }
		[ScriptIgnore][JsonIgnore] public override string PrimaryKeyName { get { return "nLaborUID"; } }
		[ScriptIgnore][JsonIgnore] public override Guid PrimaryKey { get { return nLaborUID; } }

        #endregion

        #region Select Commands
        /// <summary>
        /// Opens and disposes its own context; yields null when the procedure returns no row,
        /// because of FirstOrDefault.
        /// </summary>
        public static Labor Retrieve(Guid id) { using (CymeToDataContext db = new CymeToDataContext()) { return Retrieve(id, db); } }
		internal static Labor Retrieve(Guid id, CymeToDataContext db) {
			// The internal overload lets a caller reuse one context across several operations.
			return db.spl_Labor_RETRIEVE(id).FirstOrDefault();
		}
		/// <summary>
		/// The procedure receives 1 or 0 for includeInactive. ToList runs it before the context is
		/// disposed, so the returned IQueryable wraps an in-memory list and later operators run as
		/// LINQ to Objects.
		/// </summary>
		public static IQueryable<Labor> GetList(bool includeInactive = false) { using (CymeToDataContext db = new CymeToDataContext()) { return GetList(includeInactive, db); } }
        internal static IQueryable<Labor> GetList(bool includeInactive, CymeToDataContext db) {
			return db.spl_Labor_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }
		public static IEnumerable<Labor> GetList(Expression<Func<Labor, bool>> predicate, bool includeInactive = false) { using (CymeToDataContext db = new CymeToDataContext()) { return GetList(predicate, includeInactive, db); } }
		/// <summary>
		/// Queries the mapped Labor table directly rather than a procedure, so the predicate is
		/// translated to SQL. It must use only members LINQ to SQL can translate; unmapped ones
		/// such as lNoCharge or lShowNoCharge cannot be translated.
		/// </summary>
		internal static IEnumerable<Labor> GetList(Expression<Func<Labor, bool>> predicate, bool includeInactive, CymeToDataContext db) {
			if (includeInactive) {
				var results = db.Labor
					.Where(predicate)
					.Select(ob => ob);
				return results.ToList();
			} else {
				// Without includeInactive, a row is kept only when lDeleted is 0 and lActive is
				// nonzero. For example, lActive 2 with lDeleted 0 is kept, while lActive 0 or
				// lDeleted 1 is dropped.
				var results = db.Labor
					.Where(predicate)
					.Where(w => w.lDeleted == 0 && w.lActive != 0)
					.Select(ob => ob);
				// ToList materializes the rows while the context is still open; deferred execution
				// would otherwise fail after the public overload disposes it.
				return results.ToList();
			}
		}
        #endregion

        #region Insert Commands
        internal override Guid Insert(CymeToDataContext db) {
			// Stamping must come first, because nAddFacilityUID and nAddUserUID are read from this
			// object in the procedure call that follows.
			UpdateControlFields(db, StampType.AddStamp);
			var newKey = (Guid?)GuidHelper.KnownGuids.GuidNewRecord;
			// nLaborUID itself is not sent. newKey goes in as GuidNewRecord and comes back by ref
			// as whatever the procedure assigns. Reading .Value throws InvalidOperationException
			// if the procedure leaves it null.
			db.spl_Labor_INSERT(nCallSheetUID, nUserUID, nJobNumberUID, nCost, nRate, nCategoryUID, nSubCategoryUID, cLaborAccount, nDuration, tStartTime, tEndTime, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newKey);
			nLaborUID = newKey.Value;
			return newKey.Value;
		}
        #endregion

        #region Update Commands
        internal override bool Update(CymeToDataContext db) {
			// Must run before the procedure call, which reads nUpdateFacilityUID and
			// nUpdateUserUID from this object.
			UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_Labor_UPDATE(nLaborUID, nCallSheetUID, nUserUID, nJobNumberUID, nCost, nRate, nCategoryUID, nSubCategoryUID, cLaborAccount, nDuration, tStartTime, tEndTime, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// The result is true whenever the procedure call returns without throwing.
			return true;
		}
        #endregion

        #region Delete Commands
        internal override byte Delete(CymeToDataContext db) {
			// Starts at 0 and is overwritten through the ref parameter with the procedure's result
			// byte, which is then returned as-is.
			byte? returns = 0;
			// No UpdateControlFields call is made here, so the update user and facility are
			// whatever values this object already holds.
			db.spl_Labor_DELETE(nLaborUID, nUpdateUserUID, nUpdateFacilityUID, ref returns);
			return returns.Value;
		}
        #endregion

        #region Database Columns (Public Properties)
        /// <summary>
        /// UpdateCheck.Never keeps the key out of optimistic concurrency checks.
        /// </summary>
        [Column(Storage = "_nLaborUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		[Required]
		public Guid nLaborUID
		{
			get
			{
				return this._nLaborUID;
			}
			// Every column setter follows this pattern. It does nothing when the value is
			// unchanged, calls SendPropertyChanging before assigning and SendPropertyChanged
			// after, and passes a name string that must match the property name.
			set
			{
				if ((this._nLaborUID != value))
				{
					SendPropertyChanging();
					this._nLaborUID = value;
					SendPropertyChanged("nLaborUID");
				}
			}
		}
		[Column(Storage = "_nCallSheetUID", DbType = "UniqueIdentifier", CanBeNull = true)]
		[bravator.Helpers.ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
		public Guid? nCallSheetUID
		{
			get
			{
				return this._nCallSheetUID;
			}
			set
			{
				if ((this._nCallSheetUID != value))
				{
					SendPropertyChanging();
					this._nCallSheetUID = value;
					SendPropertyChanged("nCallSheetUID");
				}
			}
		}
		[Column(Storage = "_nUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		[Required]
		[bravator.Helpers.ForeignKey("User", "Users", "nUserUID")]
		public Guid nUserUID
		{
			get
			{
				return this._nUserUID;
			}
			set
			{
				if ((this._nUserUID != value))
				{
					SendPropertyChanging();
					this._nUserUID = value;
					SendPropertyChanged("nUserUID");
				}
			}
		}
		[Column(Storage = "_nJobNumberUID", DbType = "UniqueIdentifier", CanBeNull = true)]
		[bravator.Helpers.ForeignKey("JobNumber", "JobNumbers", "nJobNumberUID")]
		public Guid? nJobNumberUID
		{
			get
			{
				return this._nJobNumberUID;
			}
			set
			{
				if ((this._nJobNumberUID != value))
				{
					SendPropertyChanging();
					this._nJobNumberUID = value;
					SendPropertyChanged("nJobNumberUID");
				}
			}
		}
		/// <summary>
		/// Scale 2 matches the rounding in GetCost, so computed costs fit the column without
		/// further loss.
		/// </summary>
		[Column(Storage = "_nCost", DbType = "Decimal(18,2)", CanBeNull = true)]
		public decimal? nCost
		{
			get
			{
				return this._nCost;
			}
			set
			{
				if ((this._nCost != value))
				{
					SendPropertyChanging();
					this._nCost = value;
					SendPropertyChanged("nCost");
				}
			}
		}
		[Column(Storage = "_nRate", DbType = "Decimal(18,2)", CanBeNull = true)]
		public decimal? nRate
		{
			get
			{
				return this._nRate;
			}
			set
			{
				if ((this._nRate != value))
				{
					SendPropertyChanging();
					this._nRate = value;
					SendPropertyChanged("nRate");
				}
			}
		}
		[Column(Storage = "_nCategoryUID", DbType = "UniqueIdentifier", CanBeNull = true)]
		[bravator.Helpers.ForeignKey("Category", "Category", "nCategoryUID")]
		public Guid? nCategoryUID
		{
			get
			{
				return this._nCategoryUID;
			}
			set
			{
				if ((this._nCategoryUID != value))
				{
					SendPropertyChanging();
					this._nCategoryUID = value;
					SendPropertyChanged("nCategoryUID");
				}
			}
		}
		[Column(Storage = "_nSubCategoryUID", DbType = "UniqueIdentifier", CanBeNull = true)]
		[bravator.Helpers.ForeignKey("SubCategory", "SubCategory", "nSubCategoryUID")]
		public Guid? nSubCategoryUID
		{
			get
			{
				return this._nSubCategoryUID;
			}
			set
			{
				if ((this._nSubCategoryUID != value))
				{
					SendPropertyChanging();
					this._nSubCategoryUID = value;
					SendPropertyChanged("nSubCategoryUID");
				}
			}
		}
		[Column(Storage = "_cLaborAccount", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cLaborAccount
		{
			get
			{
				return this._cLaborAccount;
			}
			set
			{
				if ((this._cLaborAccount != value))
				{
					SendPropertyChanging();
					this._cLaborAccount = value;
					SendPropertyChanged("cLaborAccount");
				}
			}
		}
		/// <summary>
		/// Validate accepts only values greater than 0 and at most 24; CalculateLaborRate
		/// multiplies this by nRate.
		/// </summary>
		[Column(Storage = "_nDuration", DbType = "Decimal(18,2)", CanBeNull = true)]
		public decimal? nDuration
		{
			get
			{
				return this._nDuration;
			}
			set
			{
				if ((this._nDuration != value))
				{
					SendPropertyChanging();
					this._nDuration = value;
					SendPropertyChanged("nDuration");
				}
			}
		}
		[Column(Storage = "_tStartTime", DbType = "DateTime", CanBeNull = true)]
		public DateTime? tStartTime
		{
			get
			{
				return this._tStartTime;
			}
			set
			{
				if ((this._tStartTime != value))
				{
					SendPropertyChanging();
					this._tStartTime = value;
					SendPropertyChanged("tStartTime");
				}
			}
		}
		[Column(Storage = "_tEndTime", DbType = "DateTime", CanBeNull = true)]
		public DateTime? tEndTime
		{
			get
			{
				return this._tEndTime;
			}
			set
			{
				if ((this._tEndTime != value))
				{
					SendPropertyChanging();
					this._tEndTime = value;
					SendPropertyChanged("tEndTime");
				}
			}
		}
		/// <summary>
		/// GetList treats any nonzero value as active.
		/// </summary>
		[Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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
					SendPropertyChanging();
					this._lActive = value;
					SendPropertyChanged("lActive");
				}
			}
		}
		/// <summary>
		/// GetList treats only 0 as not deleted.
		/// </summary>
		[Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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
					SendPropertyChanging();
					this._lDeleted = value;
					SendPropertyChanged("lDeleted");
				}
			}
		}
		[Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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
					SendPropertyChanging();
					this._lApproved = value;
					SendPropertyChanged("lApproved");
				}
			}
		}
		[Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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
					SendPropertyChanging();
					this._lAdded = value;
					SendPropertyChanged("lAdded");
				}
			}
		}
		[Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		[Required]
		public override Guid nAddFacilityUID
		{
			get
			{
				return this._nAddFacilityUID;
			}
			set
			{
				if ((this._nAddFacilityUID != value))
				{
					SendPropertyChanging();
					this._nAddFacilityUID = value;
					SendPropertyChanged("nAddFacilityUID");
				}
			}
		}
		[Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		[Required]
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
					SendPropertyChanging();
					this._nAddUserUID = value;
					SendPropertyChanged("nAddUserUID");
				}
			}
		}
		[Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		[Required]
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
					SendPropertyChanging();
					this._tAddTime = value;
					SendPropertyChanged("tAddTime");
				}
			}
		}
		[Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		[Required]
		public override Guid nUpdateFacilityUID
		{
			get
			{
				return this._nUpdateFacilityUID;
			}
			set
			{
				if ((this._nUpdateFacilityUID != value))
				{
					SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}
		[Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		[Required]
		public override Guid nUpdateUserUID
		{
			get
			{
				return this._nUpdateUserUID;
			}
			set
			{
				if ((this._nUpdateUserUID != value))
				{
					SendPropertyChanging();
					this._nUpdateUserUID = value;
					SendPropertyChanged("nUpdateUserUID");
				}
			}
		}
		[Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		[Required]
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
					SendPropertyChanging();
					this._tUpdateTime = value;
					SendPropertyChanged("tUpdateTime");
				}
			}
		}
		[Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		[Required]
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
					SendPropertyChanging();
					this._tMobileTime = value;
					SendPropertyChanged("tMobileTime");
				}
			}
		}
		[Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
		public override DateTime? tSystemUpdateTime
		{
			get
			{
				return this._tSystemUpdateTime;
			}
			set
			{
				if ((this._tSystemUpdateTime != value))
				{
					SendPropertyChanging();
					this._tSystemUpdateTime = value;
					SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}
		[Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
		public Guid? nImportUID
		{
			get
			{
				return this._nImportUID;
			}
			set
			{
				if ((this._nImportUID != value))
				{
					SendPropertyChanging();
					this._nImportUID = value;
					SendPropertyChanged("nImportUID");
				}
			}
		}
		#endregion

		#region Children
		/// <summary>
		/// Association properties have plain setters without notifications. Assigning an object
		/// here does not change nCategoryUID in this class, and both serializers skip these
		/// properties.
		/// </summary>
		[ScriptIgnore][JsonIgnore] 
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)][System.Data.Linq.Mapping.Association(Name = "Category_Labor", Storage = "_Category", ThisKey = "nCategoryUID", OtherKey = "nCategoryUID", IsForeignKey = true)]
		public Category Category
		{
			get
			{
				return this._Category;
			}
			set
			{
				this._Category = value;
			}
		}
		[ScriptIgnore][JsonIgnore] 
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)][System.Data.Linq.Mapping.Association(Name = "JobNumber_Labor", Storage = "_JobNumber", ThisKey = "nJobNumberUID", OtherKey = "nJobNumberUID", IsForeignKey = true)]
		public JobNumber JobNumber
		{
			get
			{
				return this._JobNumber;
			}
			set
			{
				this._JobNumber = value;
			}
		}
		[ScriptIgnore][JsonIgnore] 
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)][System.Data.Linq.Mapping.Association(Name = "SubCategory_Labor", Storage = "_SubCategory", ThisKey = "nSubCategoryUID", OtherKey = "nSubCategoryUID", IsForeignKey = true)]
		public SubCategory SubCategory
		{
			get
			{
				return this._SubCategory;
			}
			set
			{
				this._SubCategory = value;
			}
		}
		/// <summary>
		/// Keyed on the required nUserUID, unlike the other associations, which hang off nullable
		/// keys.
		/// </summary>
		[ScriptIgnore][JsonIgnore] 
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)][System.Data.Linq.Mapping.Association(Name = "User_Labor", Storage = "_User", ThisKey = "nUserUID", OtherKey = "nUserUID", IsForeignKey = true)]
		public User User
		{
			get
			{
				return this._User;
			}
			set
			{
				this._User = value;
			}
		}
		[ScriptIgnore][JsonIgnore]
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)][System.Data.Linq.Mapping.Association(Name = "CallSheet_Labor", Storage = "_CallSheet", ThisKey = "nCallSheetUID", OtherKey = "nCallSheetUID", IsForeignKey = true)]
		public CallSheet CallSheet
		{
			get
			{
				return this._CallSheet;
			}
			set
			{
				this._CallSheet = value;
			}
		}
        #endregion 

        /// <summary>
        /// Computed from nCost and not mapped. nCost 0 or -5 gives 1, 12.50 gives 0, and a null
        /// nCost gives 0 because a lifted comparison with null is false.
        /// </summary>
        public int lShowNoCharge { get { return (nCost <= 0) ? 1 : 0; } }
        /// <summary>
        /// Not a mapped column, so it is not persisted or returned by reads. Any nonzero value
        /// makes GetCost return 0.
        /// </summary>
        public int lNoCharge { get; set; }
       


        /// <summary>
        /// Errors accumulate in state rather than stopping at the first one. The base
        /// Validate(state, formData) runs last, after the Labor-specific checks.
        /// </summary>
        public override void Validate(CymeToDataContext db, System.Web.Mvc.ModelStateDictionary state, IValueProvider formData = null)
        {
            var max_hours = 24;
            // A job number is required only while Funding.IsActive() returns true.
            if (Funding.IsActive())
                if (nJobNumberUID == null) state.AddModelError("nJobNumberUID", L.__("THIS_VALUE_IS_REQUIRED_MSG"));
            // Start times up to 360 seconds past DateTime.UtcNow are allowed, so tStartTime is
            // compared as UTC. A null tStartTime makes the comparison false and adds no error.
            if (tStartTime > DateTime.UtcNow.AddSeconds(360)) state.AddModelError("tStartTime", L.__("CANNOT_BE_IN_THE_FUTURE_MSG"));
            // Allowed range is (0, 24]: 24 passes, 24.25 fails as too long and 0 fails as
            // non-positive. A null nDuration fails both lifted comparisons and adds no error here.
            if (nDuration > max_hours) state.AddModelError("nDuration", L.__("CANNOT_BE_MORE_THAN_24_HOURS_MSG"));
            else if (nDuration <= 0) state.AddModelError("nDuration", L.__("MUST_BE_GREATER_THAN_0_MSG"));
            Validate(state, formData);
        }

        /// <summary>
        /// Picks the rate source by whether a call sheet is linked: the current user's active
        /// facility rate (nRate1) when none is set, otherwise the call sheet's rate.
        /// </summary>
        public void CalculateLaborRate()
        {
            var fRate = 0d;
            if (!nCallSheetUID.HasValue)
                fRate = Funding.GetFacilityRate(NorbetraUser.CurrentUser.ActiveFacility, Funding.FacilityRate.nRate1);
            else
                fRate = Funding.GetCallSheetRate(nCallSheetUID.Value);
            // The double rate is converted to decimal; this explicit conversion throws
            // OverflowException for NaN, infinity or values outside decimal range.
            nRate = (decimal)fRate;
            // Must follow the nRate assignment, because GetCost reads nRate.
            nCost = GetCost();
        }
        /// <summary>
        /// Returns 0 when lNoCharge is nonzero. Otherwise it multiplies nRate by nDuration,
        /// treating either null as 0.
        /// </summary>
        public decimal GetCost()
        {
            if (lNoCharge != 0)
                return 0;

            var rCost = (nRate ?? 0) * (nDuration ?? 0);
            // Math.Round on decimal defaults to banker's rounding. For example, a rate of 10.25
            // times 0.5 hours gives 5.125, which rounds to 5.12, and 37.50 times 1.25 gives
            // 46.875, which rounds to 46.88.
            return Math.Round(rCost, 2);
        }
    }
}
