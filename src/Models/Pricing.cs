/*
 * Maps rows of the dbo.Pricing table to a LINQ to SQL entity and wraps the table's stored
 * procedures for retrieving, listing, inserting, updating and deleting a price. Each public static
 * Retrieve and GetList overload opens its own data context, hands it to an internal overload that
 * takes a caller's context, and disposes it once results are materialized. Insert and Update first
 * call the inherited UpdateControlFields with an add or update stamp, then pass the entity's
 * fields to the matching procedure. Each column setter raises change notifications only when the
 * value really changes. Three association properties link a price to its TypeProcedureDefault, its
 * Facility and an optional working Facility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace bravator.Models
{
    /// <summary>
    /// The entity is keyed on nPricingUID for data services and mapped to dbo.Pricing. Validation
    /// attributes come from Pricing_MetaData, which the static constructor registers with
    /// TypeDescriptor.
    /// </summary>
    [DataServiceKey("nPricingUID")]
    [Table(Name = "dbo.Pricing")]
    [MetadataType(typeof(Pricing_MetaData))]
    public class Pricing : MetTrackModel
    {
        /// <summary>
        /// Each Column attribute below names one of these fields as its Storage, so LINQ to SQL
        /// reads and writes the field directly when loading rows, bypassing the setters and their
        /// notifications.
        /// </summary>
        private Guid _nPricingUID;
        private Guid _nTypeProcedureDefaultUID;
        private Guid _nFacilityUID;
        /// <summary>
        /// Nullable because the working-facility column allows NULL; a null here means the
        /// WorkingFacility association has no row to resolve.
        /// </summary>
        private Guid? _nWorkingFacilityUID;
        private decimal _nPrice;
        private DateTime _tEffectiveDate;
        private DateTime _tExpireDate;
        private string _mNotes;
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
        /// Backing stores for the three Association properties. Their plain setters never raise
        /// change notifications.
        /// </summary>
        private TypeProcedureDefault _TypeProcedureDefault;
        private Facility _Facility;
        private Facility _WorkingFacility;

        /// <summary>
        /// Runs once, before the type is first used. Registering the provider makes
        /// TypeDescriptor-based consumers, such as MVC metadata and validation, see the attributes
        /// declared on Pricing_MetaData as if they were declared on Pricing.
        /// </summary>
        static Pricing()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Pricing)),
   typeof(Pricing));
        }

        /// <summary>
        /// A new instance starts with the known new-record marker as its key. Insert replaces it
        /// with the key the insert procedure returns.
        /// </summary>
        public Pricing() : base()
        {
            this.nPricingUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Identification members are excluded from both Json.NET and JavaScriptSerializer output.
        /// PrimaryKeyName must stay equal to the key property's name, and PrimaryKey reads that
        /// same property.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get { return "Pricing"; }
        }
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nPricingUID"; }
        }
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey
        {
            get { return this.nPricingUID; }
        }

        /// <summary>
        /// Opens and disposes a context around a single lookup. Returns null when the procedure
        /// yields no row, because of FirstOrDefault.
        /// </summary>
        public static Pricing Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Lets a caller run the lookup inside a context it already owns, for example alongside
        /// other reads or writes.
        /// </summary>
        internal static Pricing Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_Pricing_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The context is disposed when this method returns. The internal overload therefore has to
        /// materialize the rows before that happens, which it does with ToList.
        /// </summary>
        public static IQueryable<Pricing> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<Pricing> GetList(bool includeInactive, CymeToDataContext db)
        {
            // ToList executes the procedure immediately, and AsQueryable only wraps the in-memory
            // list. Any further Where or OrderBy a caller adds therefore runs in memory through
            // LINQ to Objects, not as SQL. The flag reaches the procedure as 1 or 0.
            return db.spl_Pricing_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the parameterless list, this overload filters the mapped Pricing table with the
        /// caller's expression rather than calling the list procedure.
        /// </summary>
        public static IEnumerable<Pricing> GetList(Expression<Func<Pricing, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The predicate is translated to SQL against db.Pricing. When includeInactive is true, no
        /// further filter is added, so deleted and inactive rows are returned too. Otherwise a row
        /// must also have lDeleted equal to 0 and any nonzero lActive. For example, lActive 2 with
        /// lDeleted 0 passes, while lActive 1 with lDeleted 1 is dropped.
        /// </summary>
        internal static IEnumerable<Pricing> GetList(Expression<Func<Pricing, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                var query = from ob in db.Pricing.Where(predicate) select ob;
                // ToList runs the query while the context is still open; returning the deferred
                // query itself would fail after disposal.
                return query.ToList();
            }

            else
            {
                var query = from ob in db.Pricing.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob;
                return query.ToList();
            }
        }

        /// <summary>
        /// The add stamp is applied first, so the add facility and user values sent to the
        /// procedure reflect this save.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.AddStamp);

            // Starts as the new-record marker and is passed by reference, so the procedure can
            // write back the key it generated.
            Guid? newId = (Guid?)GuidHelper.KnownGuids.GuidNewRecord;

            db.spl_Pricing_INSERT(
                this.nTypeProcedureDefaultUID,
                this.nFacilityUID,
                this.nWorkingFacilityUID,
                this.nPrice,
                this.tEffectiveDate,
                this.tExpireDate,
                this.mNotes,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nAddFacilityUID,
                this.nAddUserUID,
                this.nImportUID,
                ref newId);

            // The entity adopts the generated key, so PrimaryKey and later Update or Delete calls
            // address the stored row. If the procedure leaves newId null, .Value throws
            // InvalidOperationException.
            this.nPricingUID = newId.Value;
            return newId.Value;
        }

        /// <summary>
        /// Applies the update stamp before the call, so the update facility and user sent to the
        /// procedure are current. The row is addressed by nPricingUID.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_Pricing_UPDATE(
                this.nPricingUID,
                this.nTypeProcedureDefaultUID,
                this.nFacilityUID,
                this.nWorkingFacilityUID,
                this.nPrice,
                this.tEffectiveDate,
                this.tExpireDate,
                this.mNotes,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nUpdateFacilityUID,
                this.nUpdateUserUID,
                this.nImportUID);

            // True whenever the procedure call returns without throwing; no outcome from the
            // procedure is inspected.
            return true;
        }

        /// <summary>
        /// No stamp is applied here. The update user and facility sent are whatever values the
        /// entity already holds.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Pre-set to 0 and passed by reference; the procedure's status byte overwrites it, and
            // that byte is the method's return value.
            byte? Result = 0;

            db.spl_Pricing_DELETE(
                this.nPricingUID,
                this.nUpdateUserUID,
                this.nUpdateFacilityUID,
                ref Result);

            return Result.Value;
        }

        /// <summary>
        /// The primary key is excluded from LINQ to SQL optimistic concurrency checks by
        /// UpdateCheck.Never.
        /// </summary>
        [Required]
        [Column(Storage = "_nPricingUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public Guid nPricingUID
        {
            get { return this._nPricingUID; }
            set
            {
                // Every setter follows this pattern. Notifications fire only on a real change, so
                // assigning the current value does not mark the entity as modified.
                if (this._nPricingUID != value)
                {
                    this.SendPropertyChanging();
                    this._nPricingUID = value;
                    this.SendPropertyChanged("nPricingUID");
                }
            }
        }

        /// <summary>
        /// Required and NOT NULL: each price belongs to exactly one TypeProcedureDefault row,
        /// resolved through the TypeProcedureDefault association.
        /// </summary>
        [Required]
        [bravator.Helpers.ForeignKey("TypeProcedureDefault", "TypeProcedureDefaults", "nTypeProcedureDefaultUID")]
        [Column(Storage = "_nTypeProcedureDefaultUID", DbType = "UniqueIdentifier NOT NULL")]
        public Guid nTypeProcedureDefaultUID
        {
            get { return this._nTypeProcedureDefaultUID; }
            set
            {
                if (this._nTypeProcedureDefaultUID != value)
                {
                    this.SendPropertyChanging();
                    this._nTypeProcedureDefaultUID = value;
                    this.SendPropertyChanged("nTypeProcedureDefaultUID");
                }
            }
        }

        [Required]
        [bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Column(Storage = "_nFacilityUID", DbType = "UniqueIdentifier NOT NULL")]
        public Guid nFacilityUID
        {
            get { return this._nFacilityUID; }
            set
            {
                if (this._nFacilityUID != value)
                {
                    this.SendPropertyChanging();
                    this._nFacilityUID = value;
                    this.SendPropertyChanged("nFacilityUID");
                }
            }
        }

        /// <summary>
        /// Optional counterpart to nFacilityUID. Its ForeignKey attribute and the WorkingFacility
        /// association both point at Facility.nFacilityUID.
        /// </summary>
        [bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Column(Storage = "_nWorkingFacilityUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nWorkingFacilityUID
        {
            get { return this._nWorkingFacilityUID; }
            set
            {
                if (this._nWorkingFacilityUID != value)
                {
                    this.SendPropertyChanging();
                    this._nWorkingFacilityUID = value;
                    this.SendPropertyChanged("nWorkingFacilityUID");
                }
            }
        }

        /// <summary>
        /// The column holds up to 18 digits, two of them after the decimal point.
        /// </summary>
        [Required]
        [Column(Storage = "_nPrice", DbType = "Decimal(18,2) NOT NULL")]
        public decimal nPrice
        {
            get { return this._nPrice; }
            set
            {
                if (this._nPrice != value)
                {
                    this.SendPropertyChanging();
                    this._nPrice = value;
                    this.SendPropertyChanged("nPrice");
                }
            }
        }

        /// <summary>
        /// Both this date and tExpireDate are non-null columns; a default DateTime value is sent
        /// as-is if neither is set.
        /// </summary>
        [Required]
        [Column(Storage = "_tEffectiveDate", DbType = "DateTime NOT NULL")]
        public DateTime tEffectiveDate
        {
            get { return this._tEffectiveDate; }
            set
            {
                if (this._tEffectiveDate != value)
                {
                    this.SendPropertyChanging();
                    this._tEffectiveDate = value;
                    this.SendPropertyChanged("tEffectiveDate");
                }
            }
        }

        [Required]
        [Column(Storage = "_tExpireDate", DbType = "DateTime NOT NULL")]
        public DateTime tExpireDate
        {
            get { return this._tExpireDate; }
            set
            {
                if (this._tExpireDate != value)
                {
                    this.SendPropertyChanging();
                    this._tExpireDate = value;
                    this.SendPropertyChanged("tExpireDate");
                }
            }
        }

        /// <summary>
        /// Compared with string value equality, so null and an empty string count as different
        /// values and switching between them raises notifications.
        /// </summary>
        [Column(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mNotes
        {
            get { return this._mNotes; }
            set
            {
                if (this._mNotes != value)
                {
                    this.SendPropertyChanging();
                    this._mNotes = value;
                    this.SendPropertyChanged("mNotes");
                }
            }
        }

        /// <summary>
        /// Treated as a flag: GetList's default filter counts any nonzero value as active.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL")]
        public override int lActive
        {
            get { return this._lActive; }
            set
            {
                if (this._lActive != value)
                {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                }
            }
        }

        /// <summary>
        /// GetList's default filter keeps only rows where this is exactly 0.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL")]
        public override int lDeleted
        {
            get { return this._lDeleted; }
            set
            {
                if (this._lDeleted != value)
                {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }

        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL")]
        public override int lApproved
        {
            get { return this._lApproved; }
            set
            {
                if (this._lApproved != value)
                {
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                }
            }
        }

        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL")]
        public override int lAdded
        {
            get { return this._lAdded; }
            set
            {
                if (this._lAdded != value)
                {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }

        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL")]
        public override Guid nAddFacilityUID
        {
            get { return this._nAddFacilityUID; }
            set
            {
                if (this._nAddFacilityUID != value)
                {
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL")]
        public override Guid nAddUserUID
        {
            get { return this._nAddUserUID; }
            set
            {
                if (this._nAddUserUID != value)
                {
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                }
            }
        }

        /// <summary>
        /// Not among Insert's procedure arguments; the same holds for tUpdateTime, tMobileTime and
        /// tSystemUpdateTime on both Insert and Update.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL")]
        public override DateTime tAddTime
        {
            get { return this._tAddTime; }
            set
            {
                if (this._tAddTime != value)
                {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL")]
        public override Guid nUpdateFacilityUID
        {
            get { return this._nUpdateFacilityUID; }
            set
            {
                if (this._nUpdateFacilityUID != value)
                {
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL")]
        public override Guid nUpdateUserUID
        {
            get { return this._nUpdateUserUID; }
            set
            {
                if (this._nUpdateUserUID != value)
                {
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL")]
        public override DateTime tUpdateTime
        {
            get { return this._tUpdateTime; }
            set
            {
                if (this._tUpdateTime != value)
                {
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                }
            }
        }

        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL")]
        public override DateTime tMobileTime
        {
            get { return this._tMobileTime; }
            set
            {
                if (this._tMobileTime != value)
                {
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                }
            }
        }

        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
        {
            get { return this._tSystemUpdateTime; }
            set
            {
                if (this._tSystemUpdateTime != value)
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Nullable and passed unchanged to both the insert and update procedures.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nImportUID
        {
            get { return this._nImportUID; }
            set
            {
                if (this._nImportUID != value)
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }

        /// <summary>
        /// Joins nTypeProcedureDefaultUID to the same-named key on TypeProcedureDefault. Hidden
        /// from IntelliSense and excluded from JSON and script serialization, so related rows are
        /// never serialized with a price.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "TypeProcedureDefault_Pricing", Storage = "_TypeProcedureDefault", ThisKey = "nTypeProcedureDefaultUID", OtherKey = "nTypeProcedureDefaultUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never), JsonIgnore, ScriptIgnore]
        public TypeProcedureDefault TypeProcedureDefault
        {
            get { return this._TypeProcedureDefault; }
            set { this._TypeProcedureDefault = value; }
        }

        /// <summary>
        /// Joins nFacilityUID to Facility.nFacilityUID.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "Facility_Pricing", Storage = "_Facility", ThisKey = "nFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never), JsonIgnore, ScriptIgnore]
        public Facility Facility
        {
            get { return this._Facility; }
            set { this._Facility = value; }
        }

        /// <summary>
        /// A second link to Facility under a distinct association name. It uses nWorkingFacilityUID
        /// as this side's key and Facility.nFacilityUID as the other.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "Facility_Pricing1", Storage = "_WorkingFacility", ThisKey = "nWorkingFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never), JsonIgnore, ScriptIgnore]
        public Facility WorkingFacility
        {
            get { return this._WorkingFacility; }
            set { this._WorkingFacility = value; }
        }

        /// <summary>
        /// Delegates to the two-argument Validate overload, which records errors in the supplied
        /// ModelStateDictionary. formData is passed through, and the data context is not consulted.
        /// </summary>
        public override void Validate(CymeToDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            this.Validate(state, formData);

            return;
        }

    }
}
