/*
 * Maps one row of the dbo.Units table to an object that LINQ to SQL can query and change-track,
 * and wraps the stored procedures that retrieve, list, insert, update and delete units. The public
 * static Retrieve and GetList methods open their own data context and pass it to internal
 * overloads, which callers that already hold a context can use directly. Insert, Update and Delete
 * stamp the control fields through UpdateControlFields before handing the columns to the matching
 * procedure. Validate checks a posted unit against existing ones before the base class runs its
 * own validation.
 */
namespace bravator.Models
{
    using GuidHelper;
    using bravator.Helpers;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.Services.Common;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Web.Mvc;
    using System.Web.Script.Serialization;

    /// <summary>
    /// DataServiceKey marks nUnitUID as the entity key for WCF Data Services, and Table binds the
    /// class to dbo.Units for LINQ to SQL queries such as db.Units in GetList.
    /// </summary>
    [DataServiceKey("nUnitUID")]
    [Table(Name = "dbo.Units")]
    public class Unit : bravator.Models.MetTrackModel
    {
        #region Fields

        /// <summary>
        /// Backing fields for the column properties; each name is referenced as a string in the
        /// Storage setting of a Column attribute, so renaming a field means changing that attribute
        /// too.
        /// </summary>
        private Guid _nUnitUID;
        private decimal _nUnitType;
        private string _cUnitSymbol;
        private string _cBaseUnit;
        private string _cPrefix;
        private string _cAtTemperature;
        private string _cReferenceImpedence;
        private int _nCode;
        private decimal _nConversionFactor;
        private decimal? _nScale;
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
        private System.Nullable<System.Guid> _nImportUID;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Registering this provider lets TypeDescriptor, which data-annotation validation relies
        /// on, also see attributes declared on an associated metadata type for Unit; it runs once,
        /// before the first use of the class.
        /// </summary>
        static Unit()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Unit)), typeof(Unit));
        }

        public Unit() : base()
        {
            // A new instance starts with the known new-record key; Insert later replaces it with
            // the key returned by the insert procedure, and Validate starts from the same marker
            // when the form posts no key.
            this.nUnitUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        #endregion Constructors

        #region Standard methods and properties

        /// <summary>
        /// TableName, PrimaryKeyName and PrimaryKey carry both ignore attributes so neither the
        /// ASP.NET script serializer nor Json.NET writes them into JSON output.
        /// </summary>
        [ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override string TableName
        {
            get { return "Units"; }
        }

        [ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override string PrimaryKeyName
        {
            get { return "nUnitUID"; }
        }

        [ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override Guid PrimaryKey
        {
            get { return this.nUnitUID; }
        }

        /// <summary>
        /// Opens a context, delegates to the internal overload and disposes the context on return;
        /// the result is null when the procedure returns no row, because of FirstOrDefault.
        /// </summary>
        public static Unit Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return Unit.Retrieve(id, db);
            }
        }

        internal static Unit Retrieve(Guid id, CymeToDataContext db)
        {
            // Only the first row of the procedure result is used, so if the procedure ever
            // returned several rows for one key the rest would be ignored.
            return db.spl_Units_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Because the internal overload materialises the list before this using block disposes the
        /// context, the returned IQueryable runs over an in-memory list, and any further Where or
        /// OrderBy applied by the caller is done in memory rather than in SQL.
        /// </summary>
        public static IQueryable<Unit> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return Unit.GetList(includeInactive, db);
            }
        }

        internal static IQueryable<Unit> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The procedure takes the flag as an int, so true is sent as 1 and false as 0.
            return db.spl_Units_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the parameterless overload, this one queries the Units table directly through
        /// LINQ to SQL instead of a stored procedure, so the predicate must be translatable to SQL.
        /// </summary>
        public static IEnumerable<Unit> GetList(Expression<Func<Unit, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return Unit.GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<Unit> GetList(Expression<Func<Unit, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive the predicate alone filters the rows; otherwise a row must also
            // have lDeleted equal to 0 and lActive not equal to 0, so for example a row with
            // lActive 2 and lDeleted 0 is kept while one with lActive 1 and lDeleted 1 is dropped.
            if (includeInactive)
            {
                var query = from ob in (db.Units.Where(predicate)) select ob;
                // ToList runs the query while the context is still open, which the public overload
                // needs because it disposes the context right after this returns.
                return (query.ToList());
            }
            else
            {
                var query = from ob in (db.Units.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)) select ob;
                return (query.ToList());
            }
        }

        /// <summary>
        /// Add stamps are set before the call so the add user and facility passed to the procedure
        /// are current; no time columns are passed, and the procedure writes the new key into ret
        /// through the ref parameter.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.AddStamp);
            Guid? ret = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_Units_INSERT(this.nUnitType, this.cUnitSymbol, this.cBaseUnit, this.cPrefix, this.cAtTemperature, this.cReferenceImpedence, this.nCode, this.nConversionFactor, this.nScale, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref ret);
            // The key from the procedure is copied into nUnitUID so the object now refers to the
            // stored row; if the procedure left ret null, ret.Value would throw
            // InvalidOperationException.
            this.nUnitUID = ret.Value;
            return ret.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // Update stamps are set first so the update user and facility sent to the procedure
            // describe this change; the key identifies the row and the add fields are not sent.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Units_UPDATE(this.nUnitUID, this.nUnitType, this.cUnitSymbol, this.cBaseUnit, this.cPrefix, this.cAtTemperature, this.cReferenceImpedence, this.nCode, this.nConversionFactor, this.nScale, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // The result is true whenever the procedure call completes without throwing; no row
            // count is checked.
            return true;
        }

        internal override byte Delete(CymeToDataContext db)
        {
            // Deletion uses the update stamp, so the user and facility passed to the delete
            // procedure are those of the current change.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            byte? ret = 0;
            db.spl_Units_DELETE(this.nUnitUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref ret);
            // ret starts at 0 and holds whatever byte the procedure writes back; its meaning is
            // defined by the procedure and is passed to the caller unchanged.
            return ret.Value;
        }

        #endregion Standard methods and properties

        #region Table columns

        /// <summary>
        /// Every column setter follows one pattern: it does nothing when the value is unchanged,
        /// otherwise it calls SendPropertyChanging before the assignment and SendPropertyChanged
        /// after it, so change tracking can record the old value first. UpdateCheck.Never keeps the
        /// key out of optimistic concurrency checks.
        /// </summary>
        [Required]
        [Column(Storage = "_nUnitUID", CanBeNull = false, DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public Guid nUnitUID
        {
            get
            {
                return this._nUnitUID;
            }
            set
            {
                if ((this._nUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUnitUID = value;
                    this.SendPropertyChanged("nUnitUID");
                }
            }
        }

        /// <summary>
        /// Decimal(18,0) stores no fractional digits, so a fractional value set here does not
        /// survive a save intact.
        /// </summary>
        [Required]
        [Column(Storage = "_nUnitType", CanBeNull = false, DbType = "Decimal(18,0) NOT NULL")]
        public decimal nUnitType
        {
            get
            {
                return this._nUnitType;
            }
            set
            {
                if ((this._nUnitType != value))
                {
                    this.SendPropertyChanging();
                    this._nUnitType = value;
                    this.SendPropertyChanged("nUnitType");
                }
            }
        }

        /// <summary>
        /// AllowEmptyStrings lets an empty symbol pass the Required check while null still fails
        /// it, matching the NOT NULL column; the same applies to cBaseUnit.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [Column(Storage = "_cUnitSymbol", CanBeNull = false, DbType = "NVarChar(50) NOT NULL")]
        public string cUnitSymbol
        {
            get
            {
                return this._cUnitSymbol;
            }
            set
            {
                if ((this._cUnitSymbol != value))
                {
                    this.SendPropertyChanging();
                    this._cUnitSymbol = value;
                    this.SendPropertyChanged("cUnitSymbol");
                }
            }
        }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [Column(Storage = "_cBaseUnit", CanBeNull = false, DbType = "NVarChar(50) NOT NULL")]
        public string cBaseUnit
        {
            get
            {
                return this._cBaseUnit;
            }
            set
            {
                if ((this._cBaseUnit != value))
                {
                    this.SendPropertyChanging();
                    this._cBaseUnit = value;
                    this.SendPropertyChanged("cBaseUnit");
                }
            }
        }

        /// <summary>
        /// The prefix is a single character or null; Validate turns a whitespace-only prefix into
        /// null before base validation runs.
        /// </summary>
        [StringLength(1)]
        [Column(Storage = "_cPrefix", CanBeNull = true, DbType = "NChar(1)")]
        public string cPrefix
        {
            get
            {
                return this._cPrefix;
            }
            set
            {
                if ((this._cPrefix != value))
                {
                    this.SendPropertyChanging();
                    this._cPrefix = value;
                    this.SendPropertyChanged("cPrefix");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cAtTemperature", CanBeNull = true, DbType = "NVarChar(50)")]
        public string cAtTemperature
        {
            get
            {
                return this._cAtTemperature;
            }
            set
            {
                if ((this._cAtTemperature != value))
                {
                    this.SendPropertyChanging();
                    this._cAtTemperature = value;
                    this.SendPropertyChanged("cAtTemperature");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cReferenceImpedence", CanBeNull = true, DbType = "NVarChar(50)")]
        public string cReferenceImpedence
        {
            get
            {
                return this._cReferenceImpedence;
            }
            set
            {
                if ((this._cReferenceImpedence != value))
                {
                    this.SendPropertyChanging();
                    this._cReferenceImpedence = value;
                    this.SendPropertyChanged("cReferenceImpedence");
                }
            }
        }

        [Required]
        [Column(Storage = "_nCode", CanBeNull = false, DbType = "Int NOT NULL")]
        public int nCode
        {
            get
            {
                return this._nCode;
            }
            set
            {
                if ((this._nCode != value))
                {
                    this.SendPropertyChanging();
                    this._nCode = value;
                    this.SendPropertyChanged("nCode");
                }
            }
        }

        /// <summary>
        /// Decimal(25,6) keeps six decimal places; Validate parses the posted value of this field
        /// to look for a matching existing unit.
        /// </summary>
        [Required]
        [Column(Storage = "_nConversionFactor", CanBeNull = false, DbType = "Decimal(25,6) NOT NULL")]
        public decimal nConversionFactor
        {
            get
            {
                return this._nConversionFactor;
            }
            set
            {
                if ((this._nConversionFactor != value))
                {
                    this.SendPropertyChanging();
                    this._nConversionFactor = value;
                    this.SendPropertyChanged("nConversionFactor");
                }
            }
        }

        [Column(Storage = "_nScale", CanBeNull = true, DbType = "Decimal(18,6)")]
        public decimal? nScale
        {
            get
            {
                return this._nScale;
            }
            set
            {
                if ((this._nScale != value))
                {
                    this.SendPropertyChanging();
                    this._nScale = value;
                    this.SendPropertyChanged("nScale");
                }
            }
        }

        /// <summary>
        /// lActive, lDeleted, lApproved and lAdded are int flags overriding the base class; GetList
        /// treats any nonzero lActive as active and only a zero lDeleted as not deleted.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", CanBeNull = false, DbType = "Int NOT NULL")]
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
        [Column(Storage = "_lDeleted", CanBeNull = false, DbType = "Int NOT NULL")]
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
        [Column(Storage = "_lApproved", CanBeNull = false, DbType = "Int NOT NULL")]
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
        [Column(Storage = "_lAdded", CanBeNull = false, DbType = "Int NOT NULL")]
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
        [Column(Storage = "_nAddFacilityUID", CanBeNull = false, DbType = "UniqueIdentifier NOT NULL")]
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
        [Column(Storage = "_nAddUserUID", CanBeNull = false, DbType = "UniqueIdentifier NOT NULL")]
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
        /// tAddTime, tUpdateTime, tMobileTime and tSystemUpdateTime are mapped for reading but none
        /// of them is passed to the insert, update or delete procedures here.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", CanBeNull = false, DbType = "DateTime NOT NULL")]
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
        [Column(Storage = "_nUpdateFacilityUID", CanBeNull = false, DbType = "UniqueIdentifier NOT NULL")]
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
        [Column(Storage = "_nUpdateUserUID", CanBeNull = false, DbType = "UniqueIdentifier NOT NULL")]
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
        [Column(Storage = "_tUpdateTime", CanBeNull = false, DbType = "DateTime NOT NULL")]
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
        [Column(Storage = "_tMobileTime", CanBeNull = false, DbType = "DateTime NOT NULL")]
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

        [Column(Storage = "_tSystemUpdateTime", CanBeNull = true, DbType = "DateTime")]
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
        /// nImportUID is the only nullable key column sent to both the insert and the update
        /// procedure, so it can be set or cleared on either path.
        /// </summary>
        [Column(Storage = "_nImportUID", CanBeNull = true, DbType = "UniqueIdentifier")]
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

        #endregion Table columns

        #region Model validation and display

        /// <summary>
        /// Reads the key from the posted model state rather than from this object, loads the stored
        /// record when the key names an existing one, and runs the duplicate check only when it can
        /// matter; the order matters because the prefix cleanup must happen before base.Validate
        /// sees the values.
        /// </summary>
        public override void Validate(CymeToDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            Guid unitId = GuidHelper.KnownGuids.GuidNewRecord;
            // When the form posts no nUnitUID entry, unitId keeps the new-record marker.
            if (state.ContainsKey("nUnitUID")) Guid.TryParse(state["nUnitUID"].Value.AttemptedValue, out unitId);
            // Retrieve shares the caller's context, so no second connection is opened; for a new
            // record a fresh Unit stands in, whose symbol is null.
            var oldItem = GuidHandler.IsExistingRecord(unitId) ? Retrieve(unitId, db) : new Unit();
            // The check runs for a new record, or when the posted symbol differs from the stored
            // one using ordinal, case-sensitive comparison; for example stored "kV" posted as "kV"
            // skips the check, while "kv" or "MV" triggers it.
            bool checkDuplicate = GuidHandler.IsNewRecord(unitId) || (state.ContainsKey("cUnitSymbol") && state["cUnitSymbol"].Value.AttemptedValue != oldItem.cUnitSymbol);
            if (checkDuplicate)
            {
                bool duplicate = false;
                try
                {
                    // For new records or a changed symbol, make sure the unit will not conflict with an existing one (even with different guids)
                    decimal convFac = decimal.Parse(state["nConversionFactor"].Value.AttemptedValue);
                    // The conversion factor and code are parsed from the raw posted strings using
                    // the current culture, while the symbol comes from this bound object; a
                    // missing entry or bad number throws and lands in the catch below.
                    int unitCode = int.Parse(state["nCode"].Value.AttemptedValue);
                    Unit u = UnitHelper.FindUnit(this.cUnitSymbol, unitCode, convFac);
                    if (u != null)
                    {
                        // A match counts as a duplicate only if it is not deleted, so a unit with
                        // the same symbol, code and factor that was deleted earlier does not block
                        // the save.
                        duplicate = (u.lDeleted == 0);
                    }
                }
                catch
                {
                    // Something may be invalid (number or code), but that will create a validation error independent from the logic here
                    duplicate = true;
                }
                // The error is attached to the cUnitSymbol key so it shows next to the symbol
                // field, using the localised message that L.__ returns for that key.
                if (duplicate)
                {
                    state.AddModelError("cUnitSymbol", L.__("UNIT_ALREADY_EXISTS_MSG"));
                }
            }
            if (this.cPrefix != null)
            {
                // A prefix of only spaces, for example " ", becomes null, so a blank prefix is
                // stored as NULL rather than as a space in the NChar(1) column.
                if (this.cPrefix.Trim().Length == 0) this.cPrefix = null;
            }
            // Base validation runs last, after the duplicate error may have been added and the
            // prefix normalised.
            base.Validate(db, state, formData);
        }

        public override string ToString()
        {
            // The null-coalescing fallback means ToString never returns null, even for a unit
            // whose symbol was never set.
            return this.cUnitSymbol ?? "";
        }

        #endregion Model validation and display
    }
}
