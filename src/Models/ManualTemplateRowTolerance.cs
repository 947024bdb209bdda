/*
 * Maps one row of the ManualTemplateRowTolerances table to a change-notifying entity and exposes
 * static and instance helpers that read and write it through stored procedures on a
 * CymeToDataContext. The public Retrieve and GetList overloads each open their own context and
 * delegate to internal overloads that take a caller's context, so several calls can share one
 * connection. Insert, Update and Delete override base members and are given the context by the
 * caller; each stamps control fields or passes the acting user and facility before calling its
 * procedure. A new instance carries GuidHelper.KnownGuids.GuidNewRecord as its key until Insert
 * replaces it with the id the insert procedure returns.
 */
namespace bravator.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq;
    using System.Linq.Expressions;
    using Helpers;
    using Newtonsoft.Json;

    using System.Data.Services.Common;
    using System.Web.Script.Serialization;


	/// <summary>
	/// DataServiceKey names the key property for WCF Data Services, while Table binds the class to
	/// dbo.ManualTemplateRowTolerances for LINQ to SQL; both must name the same key as the Column
	/// attribute marked IsPrimaryKey.
	/// </summary>
	[DataServiceKey("nManualTemplateRowToleranceUID")]
	[Table(Name="dbo.ManualTemplateRowTolerances")]

	public class ManualTemplateRowTolerance : MetTrackModel
	{

		// Supports OData
		static ManualTemplateRowTolerance() {
			// Registers a metadata-aware description provider for this type, so
			// TypeDescriptor-based readers also see data-annotation attributes declared on an
			// associated metadata class; a static constructor runs this once, before the type is
			// first used.
			TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(ManualTemplateRowTolerance)), typeof(ManualTemplateRowTolerance));
		}


		// Extended partial class constructors
		public ManualTemplateRowTolerance() { nManualTemplateRowToleranceUID = GuidHelper.KnownGuids.GuidNewRecord; }


		// Extended partial class method support for "TableName"
		[JsonIgnore]
		[ScriptIgnore]
		public override string TableName	{

			// Must match the table in the Table attribute; JsonIgnore and ScriptIgnore keep this
			// and the other key helpers out of serialized payloads.
			get { return "ManualTemplateRowTolerances"; }
		}


		// Extended partial class method support for "PrimaryKeyName"
		[JsonIgnore]
		[ScriptIgnore]
		public override string PrimaryKeyName	{

			// Returns the property name, not a value; it has to stay in step with the
			// DataServiceKey attribute and the primary-key column.
			get {
				return "nManualTemplateRowToleranceUID";
			}
		}


		// Extended partial class method support for "PrimaryKey"
		[JsonIgnore]
		[ScriptIgnore]
		public override Guid PrimaryKey	{

			// Exposes the key as the base type's Guid, so before Insert it returns the new-record
			// value set in the constructor.
			get { return nManualTemplateRowToleranceUID; }
		}



        // Extended partial class method support for static "Retrieve"
        public static ManualTemplateRowTolerance Retrieve(Guid id)
        {
            // The context is disposed when the using block ends, which works here because the
            // internal overload finishes reading before returning.
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

		/// <summary>
		/// FirstOrDefault gives null when the procedure returns no row for the id, so callers must
		/// check for null.
		/// </summary>
		internal static ManualTemplateRowTolerance Retrieve(Guid id, CymeToDataContext db)
		{

			return db.spl_ManualTemplateRowTolerances_RETRIEVE(id).FirstOrDefault();
		}
       
        
        // Extended partial class method support for static "GetList"
        public static IQueryable<ManualTemplateRowTolerance> GetList(bool includeInactive = false)
        {
            // Safe to dispose the context on return only because the internal overload has already
            // buffered the rows into memory.
            using (var db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }
        internal static IQueryable<ManualTemplateRowTolerance> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The flag is sent as 1 or 0 rather than a bool, and ToList runs the procedure at
            // once; AsQueryable then wraps the in-memory list, so later query operators run in
            // memory, not in the database.
            return db.spl_ManualTemplateRowTolerances_LIST(includeInactive ? (int?)1 : (int?)0).ToList().AsQueryable();
        }
 

         // Extended partial class method support for "GetList" with an expression paramter
        public static IEnumerable<ManualTemplateRowTolerance> GetList(Expression<Func<ManualTemplateRowTolerance, bool>> predicate, bool includeInactive = false)
        {
            // Each call opens and disposes its own context; use the internal overload to run
            // several reads on one context.
            using (var db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
        /// <summary>
        /// The predicate is composed into the query on the context's table, so it must be
        /// translatable by the LINQ provider; calling an arbitrary method inside it can fail at run
        /// time.
        /// </summary>
        internal static IEnumerable<ManualTemplateRowTolerance> GetList(Expression<Func<ManualTemplateRowTolerance, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // Including inactive rows returns every row that matches the predicate, even those
            // flagged as deleted.
            if (includeInactive)
            {
                var result = from ob in db.ManualTemplateRowTolerances.Where(predicate)
                             select ob;
                return result.ToList();
            }
            else
            {
                // Otherwise only rows with lDeleted equal to 0 and lActive not 0 are kept; a row
                // with lActive 2 and lDeleted 0 passes, while lActive 1 with lDeleted 1 is
                // dropped.
                var result = from ob in db.ManualTemplateRowTolerances.Where(predicate).Where(w => (w.lDeleted == 0 && w.lActive != 0))
                             select ob;
                return result.ToList();
            }
        }



        // Extended partial class method support for "Insert"
        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamping comes first so the add user, add facility and control flags passed to the
            // procedure below are already filled in.
            UpdateControlFields(db, StampType.AddStamp);
            // Seeded with the new-record value; the procedure's ref output overwrites it with the
            // stored row's key.
            Guid? nManualTemplateRowToleranceUID2 = GuidHelper.KnownGuids.GuidNewRecord;

            // The argument order must match the procedure's parameters exactly; the timestamp
            // properties are not among the arguments.
            db.spl_ManualTemplateRowTolerances_INSERT(nManualTemplateRowUID, nReadingErrorPercent, nFullScaleErrorPercent, nFloor, nInputMin, nInputMax, nOutputMin, nOutputMax, lIsTransducer, lReadingErrorIsPpm, lFullScaleErrorIsPpm, lUseGreaterOfReadingFullScale, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref nManualTemplateRowToleranceUID2);

             // Copies the returned key back into the entity, so later Update or Delete calls on
             // this instance address the inserted row; if the procedure left the output null,
             // Value throws InvalidOperationException.
             this.nManualTemplateRowToleranceUID = nManualTemplateRowToleranceUID2.Value;

            return nManualTemplateRowToleranceUID2.Value;
		}


		// Extended partial class method support for "Update"
        internal override bool Update(CymeToDataContext db)
        {
            // Stamps update fields before the call so nUpdateUserUID and nUpdateFacilityUID below
            // reflect the current change.
            UpdateControlFields(db, StampType.UpdateStamp);

			// Unlike Insert, this passes the row key first and sends the update user and facility
			// in place of the add ones.
			db.spl_ManualTemplateRowTolerances_UPDATE(nManualTemplateRowToleranceUID, nManualTemplateRowUID, nReadingErrorPercent, nFullScaleErrorPercent, nFloor, nInputMin, nInputMax, nOutputMin, nOutputMax, lIsTransducer, lReadingErrorIsPpm, lFullScaleErrorIsPpm, lUseGreaterOfReadingFullScale, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);

            // Returns true whenever the procedure call completes without throwing; the result
            // carries no row count.
            return true;
		}


		// Extended partial class method support for "Delete"
		internal override byte Delete(CymeToDataContext db)
		{
			// Starts at 0 and is handed by ref so the procedure can write its status back; Value
			// throws if the procedure sets it to null.
			byte? intReturn = 0;
			// Passes only the key plus the acting user and facility; no other property of this
			// instance reaches the procedure.
			db.spl_ManualTemplateRowTolerances_DELETE(nManualTemplateRowToleranceUID, nUpdateUserUID, nUpdateFacilityUID, ref intReturn);

            return intReturn.Value;
        }

 
		/// <summary>
		/// Backing fields named in each Column Storage setting; LINQ to SQL writes these directly
		/// when loading rows, so setter logic and change notifications do not run during
		/// materialization.
		/// </summary>
		private Guid _nManualTemplateRowToleranceUID;
		
		private Guid _nManualTemplateRowUID;
		
		private System.Nullable<double> _nReadingErrorPercent;
		
		private System.Nullable<double> _nFullScaleErrorPercent;
		
		private System.Nullable<double> _nFloor;
		
		private double _nInputMin;
		
		private double _nInputMax;
		
		private System.Nullable<double> _nOutputMin;
		
		private System.Nullable<double> _nOutputMax;
		
		private int _lIsTransducer;
		
		private int _lReadingErrorIsPpm;
		
		private int _lFullScaleErrorIsPpm;
		
		private int _lUseGreaterOfReadingFullScale;
		
		private int _lActive;
		
		private int _lDeleted;
		
		private int _lApproved;
		
		private int _lAdded;
		
		private Guid _nAddFacilityUID;
		
		private Guid _nAddUserUID;
		
		private System.DateTime _tAddTime;
		
		private Guid _nUpdateFacilityUID;
		
		private Guid _nUpdateUserUID;
		
		private System.DateTime _tUpdateTime;
		
		private System.DateTime _tMobileTime;
		
		private System.Nullable<System.DateTime> _tSystemUpdateTime;
		
		private System.Nullable<Guid> _nImportUID;

        /// <summary>
        /// Holds the parent row for the association below and is filled only through that
        /// property's setter or by the data context.
        /// </summary>
        private ManualTemplateRow _ManualTemplateRow;


		/// <summary>
		/// UpdateCheck.Never leaves the key out of optimistic-concurrency comparisons when the
		/// context submits changes.
		/// </summary>
		[Required]
		[Column(Storage="_nManualTemplateRowToleranceUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public Guid nManualTemplateRowToleranceUID
		{
			get
			{
				return this._nManualTemplateRowToleranceUID;
			}
			// The equality check keeps notifications from firing when the same value is assigned;
			// SendPropertyChanging must come before the field changes so change tracking can
			// record the old state.
			set
			{
				if ((this._nManualTemplateRowToleranceUID != value))
				{
					this.SendPropertyChanging();
					this._nManualTemplateRowToleranceUID = value;
					this.SendPropertyChanged("nManualTemplateRowToleranceUID");
				}
			}
		}
		
		/// <summary>
		/// The ForeignKey attribute ties this column to nManualTemplateRowUID in
		/// ManualTemplateRows; it is also the ThisKey of the ManualTemplateRow association.
		/// </summary>
		[ForeignKey("ManualTemplateRow", "ManualTemplateRows", "nManualTemplateRowUID")]
		[Required]
		[Column(Storage="_nManualTemplateRowUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public Guid nManualTemplateRowUID
		{
			get
			{
				return this._nManualTemplateRowUID;
			}
			set
			{
				if ((this._nManualTemplateRowUID != value))
				{
					this.SendPropertyChanging();
					this._nManualTemplateRowUID = value;
					this.SendPropertyChanged("nManualTemplateRowUID");
				}
			}
		}
		
		[Column(Storage="_nReadingErrorPercent", DbType="Float", CanBeNull=true)]
		public System.Nullable<double> nReadingErrorPercent
		{
			get
			{
				return this._nReadingErrorPercent;
			}
			set
			{
				// With lifted nullable comparison, assigning null over null counts as equal and
				// raises nothing, while null to 0.0 counts as a change.
				if ((this._nReadingErrorPercent != value))
				{
					this.SendPropertyChanging();
					this._nReadingErrorPercent = value;
					this.SendPropertyChanged("nReadingErrorPercent");
				}
			}
		}
		
		[Column(Storage="_nFullScaleErrorPercent", DbType="Float", CanBeNull=true)]
		public System.Nullable<double> nFullScaleErrorPercent
		{
			get
			{
				return this._nFullScaleErrorPercent;
			}
			set
			{
				if ((this._nFullScaleErrorPercent != value))
				{
					this.SendPropertyChanging();
					this._nFullScaleErrorPercent = value;
					this.SendPropertyChanged("nFullScaleErrorPercent");
				}
			}
		}
		
		[Column(Storage="_nFloor", DbType="Float", CanBeNull=true)]
		public System.Nullable<double> nFloor
		{
			get
			{
				return this._nFloor;
			}
			set
			{
				if ((this._nFloor != value))
				{
					this.SendPropertyChanging();
					this._nFloor = value;
					this.SendPropertyChanged("nFloor");
				}
			}
		}
		
		/// <summary>
		/// nInputMin and nInputMax are plain doubles mapped NOT NULL, whereas the output bounds
		/// below are nullable, so only the input range is always present.
		/// </summary>
		[Required]
		[Column(Storage="_nInputMin", DbType="Float NOT NULL", CanBeNull=false)]
		public double nInputMin
		{
			get
			{
				return this._nInputMin;
			}
			set
			{
				if ((this._nInputMin != value))
				{
					this.SendPropertyChanging();
					this._nInputMin = value;
					this.SendPropertyChanged("nInputMin");
				}
			}
		}
		
		[Required]
		[Column(Storage="_nInputMax", DbType="Float NOT NULL", CanBeNull=false)]
		public double nInputMax
		{
			get
			{
				return this._nInputMax;
			}
			set
			{
				if ((this._nInputMax != value))
				{
					this.SendPropertyChanging();
					this._nInputMax = value;
					this.SendPropertyChanged("nInputMax");
				}
			}
		}
		
		[Column(Storage="_nOutputMin", DbType="Float", CanBeNull=true)]
		public System.Nullable<double> nOutputMin
		{
			get
			{
				return this._nOutputMin;
			}
			set
			{
				if ((this._nOutputMin != value))
				{
					this.SendPropertyChanging();
					this._nOutputMin = value;
					this.SendPropertyChanged("nOutputMin");
				}
			}
		}
		
		[Column(Storage="_nOutputMax", DbType="Float", CanBeNull=true)]
		public System.Nullable<double> nOutputMax
		{
			get
			{
				return this._nOutputMax;
			}
			set
			{
				if ((this._nOutputMax != value))
				{
					this.SendPropertyChanging();
					this._nOutputMax = value;
					this.SendPropertyChanged("nOutputMax");
				}
			}
		}
		
		/// <summary>
		/// The l-prefixed flags are stored as Int rather than bit, and the list filter above tests
		/// lActive against nonzero, not against 1.
		/// </summary>
		[Required]
		[Column(Storage="_lIsTransducer", DbType="Int NOT NULL", CanBeNull=false)]
		public int lIsTransducer
		{
			get
			{
				return this._lIsTransducer;
			}
			set
			{
				if ((this._lIsTransducer != value))
				{
					this.SendPropertyChanging();
					this._lIsTransducer = value;
					this.SendPropertyChanged("lIsTransducer");
				}
			}
		}
		
		[Required]
		[Column(Storage="_lReadingErrorIsPpm", DbType="Int NOT NULL", CanBeNull=false)]
		public int lReadingErrorIsPpm
		{
			get
			{
				return this._lReadingErrorIsPpm;
			}
			set
			{
				if ((this._lReadingErrorIsPpm != value))
				{
					this.SendPropertyChanging();
					this._lReadingErrorIsPpm = value;
					this.SendPropertyChanged("lReadingErrorIsPpm");
				}
			}
		}
		
		[Required]
		[Column(Storage="_lFullScaleErrorIsPpm", DbType="Int NOT NULL", CanBeNull=false)]
		public int lFullScaleErrorIsPpm
		{
			get
			{
				return this._lFullScaleErrorIsPpm;
			}
			set
			{
				if ((this._lFullScaleErrorIsPpm != value))
				{
					this.SendPropertyChanging();
					this._lFullScaleErrorIsPpm = value;
					this.SendPropertyChanged("lFullScaleErrorIsPpm");
				}
			}
		}
		
		[Required]
		[Column(Storage="_lUseGreaterOfReadingFullScale", DbType="Int NOT NULL", CanBeNull=false)]
		public int lUseGreaterOfReadingFullScale
		{
			get
			{
				return this._lUseGreaterOfReadingFullScale;
			}
			set
			{
				if ((this._lUseGreaterOfReadingFullScale != value))
				{
					this.SendPropertyChanging();
					this._lUseGreaterOfReadingFullScale = value;
					this.SendPropertyChanged("lUseGreaterOfReadingFullScale");
				}
			}
		}
		
		/// <summary>
		/// Overrides the base member so shared code such as the active and deleted filters can read
		/// these flags without knowing the concrete type.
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
					this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
				}
			}
		}
		
		[Required]
		[Column(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}
		
		[Required]
		[Column(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// The only nullable timestamp here; the add, update and mobile times are mapped NOT NULL.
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
		
		/// <summary>
		/// Optional; it is passed unchanged to both the insert and the update procedures.
		/// </summary>
		[Column(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull=true)]
		public System.Nullable<Guid> nImportUID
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
        /// JsonIgnore and ScriptIgnore stop serializers from following this link into the parent
        /// row, and EditorBrowsable hides it from IntelliSense.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "ManualTemplateRow_ManualTemplateRowTolerance", Storage = "_ManualTemplateRow", ThisKey = "nManualTemplateRowUID", OtherKey = "nManualTemplateRowUID", IsForeignKey = true)]
		public ManualTemplateRow ManualTemplateRow
		{
			get
			{
				return this._ManualTemplateRow;
			}
			set
			{
                // Assigns the field directly without raising change events or copying the parent's
                // key, so setting it does not change nManualTemplateRowUID.
                _ManualTemplateRow = value;
            }
		}

        /// <summary>
        /// Returns true without inspecting any property, so callers relying on it get no checks of
        /// ranges or required values.
        /// </summary>
        public bool Validate()
        {
            return true;
        }

	}
}
