/*
 * Maps one row of dbo.PointReadings for LINQ to SQL and reads and writes it mostly through stored
 * procedures on a CymeToDataContext. Each public static Retrieve or GetList opens its own context,
 * delegates to an internal overload that takes the caller's context, and materializes results
 * before that context is disposed. Insert and Update first stamp control fields through the base
 * class's UpdateControlFields, then pass the column values to the matching procedure; Insert
 * copies the procedure's output key back into nPointReadingUID. Scalar setters raise change events
 * only when a value actually differs, while the four association properties simply hold related
 * entities and are kept out of JSON.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using Newtonsoft.Json;
using System.Web.Script.Serialization;

namespace bravator.Models
{
    [DataServiceKey("nPointReadingUID")]
    [Table(Name = "dbo.PointReadings")]
    public class PointReading : MetTrackModel
    {
        private Guid _nPointReadingUID;
        private Guid _nPointUID;
        private Guid _nAssetUID;
        private Guid? _nReadingUnitUID;
        private Guid? _nReadingFormatUID;
        private DateTime? _tReadingDateTime;
        private int? _nReadingOrdinal;
        private double? _nReading;
        private string _cReadingUnit;
        private string _cReadingLabel;
        private string _cReadingType;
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
        private Format _ReadingFormat;
        private Point _Point;
        private Unit _ReadingUnit;
        private Asset _Asset;

        /// <summary>
        /// Registers a metadata-aware type descriptor so that TypeDescriptor-based consumers, such
        /// as DataAnnotations validation, also see attributes declared on an associated metadata
        /// class, if one is attached. Running it in the static constructor means it happens once,
        /// before first use of the type.
        /// </summary>
        static PointReading()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(PointReading)), typeof(PointReading));
        }

        /// <summary>
        /// Marks a fresh instance with the shared new-record key. Going through the property rather
        /// than the field raises the change events when that key differs from the default field
        /// value.
        /// </summary>
        public PointReading()
        {
            nPointReadingUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// These overrides give the base class the table name, key column name and key value. The
        /// ignore attributes keep them out of both JSON and JavaScriptSerializer output, and the
        /// key name string must match the property name exactly.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get { return "PointReadings"; }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nPointReadingUID"; }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey
        {
            get { return nPointReadingUID; }
        }

        /// <summary>
        /// Returns null when the procedure yields no rows, because FirstOrDefault is used; the
        /// context is disposed as soon as that single row is read.
        /// </summary>
        public static PointReading Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static PointReading Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_PointReadings_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<PointReading> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// ToList runs the procedure immediately, so the public overload can dispose its context
        /// safely. The returned IQueryable wraps an in-memory list, which means any further Where
        /// or OrderBy runs in memory rather than in SQL. The flag goes to the procedure as 1 or 0.
        /// </summary>
        internal static IQueryable<PointReading> GetList(bool includeInactive, CymeToDataContext db)
        {
            return db.spl_PointReadings_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<PointReading> GetList(Expression<Func<PointReading, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The predicate is applied to the mapped table, not to a procedure, so it must be
        /// translatable to SQL; a method LINQ to SQL cannot translate fails when ToList executes.
        /// </summary>
        internal static IEnumerable<PointReading> GetList(Expression<Func<PointReading,bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                var query = from ob in db.PointReadings.Where(predicate)
                    select ob;
                return query.ToList();
            }

            // Without includeInactive, only rows with lDeleted exactly 0 and any nonzero lActive
            // pass. For example, lActive 2 with lDeleted 0 is kept, while lActive 1 with lDeleted
            // 1 is dropped.
            var query01 = from w in (from ob in db.PointReadings.Where(predicate)
                select ob)
                where w.lDeleted == 0 && w.lActive != 0
                select w;
            return query01.ToList();
        }

        internal override Guid Insert(CymeToDataContext db)
        {
            // The add stamp has to be set before the call, because nAddFacilityUID and nAddUserUID
            // are read from this object as procedure arguments.
            UpdateControlFields(db, StampType.AddStamp);
            // The procedure receives this by reference and writes the stored key back into it;
            // uid.Value throws InvalidOperationException if the procedure leaves it null.
            Guid? uid = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_PointReadings_INSERT(nPointUID, nAssetUID, nReadingUnitUID, nReadingFormatUID, tReadingDateTime, nReadingOrdinal, nReading, cReadingUnit, cReadingLabel, cReadingType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref uid);
            // Writing the key back lets later calls to Update and Delete, which pass
            // nPointReadingUID, address the inserted row.
            nPointReadingUID = uid.Value;
            return uid.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // The update stamp supplies nUpdateFacilityUID and nUpdateUserUID to the procedure.
            // The method returns true whenever the call completes, whatever the number of affected
            // rows; a failure reaches the caller only as an exception.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_PointReadings_UPDATE(nPointReadingUID, nPointUID, nAssetUID, nReadingUnitUID, nReadingFormatUID, tReadingDateTime, nReadingOrdinal, nReading, cReadingUnit, cReadingLabel, cReadingType, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }

        /// <summary>
        /// No stamp is applied here, so the update user and facility passed are whatever the object
        /// currently holds. The procedure's output byte is returned unchanged, and it starts at 0
        /// in case the procedure does not set it.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            byte? result = 0;
            db.spl_PointReadings_DELETE(nPointReadingUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
            return result.Value;
        }

        /// <summary>
        /// Storage points LINQ to SQL at the backing field, so materialization bypasses this setter
        /// and raises no change events. UpdateCheck.Never leaves the key out of concurrency
        /// comparisons.
        /// </summary>
        [Required]
        [Column(Storage = "_nPointReadingUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nPointReadingUID
        {
            get => this._nPointReadingUID;

            // This setter shows the pattern every scalar property below follows: compare, raise
            // Changing, assign, then raise Changed. Assigning an equal value raises neither event,
            // so the object is not reported as modified.
            set
            {
                if (this._nPointReadingUID != value)
                {
                    this.SendPropertyChanging();
                    this._nPointReadingUID = value;
                    this.SendPropertyChanged("nPointReadingUID");
                }
            }
        }

        [bravator.Helpers.ForeignKey("Point", "Points", "nPointUID")]
        [Required]
        [Column(Storage = "_nPointUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nPointUID
        {
            get => this._nPointUID;

            set
            {
                if (this._nPointUID != value)
                {
                    this.SendPropertyChanging();
                    this._nPointUID = value;
                    this.SendPropertyChanged("nPointUID");
                }
            }
        }

        [bravator.Helpers.ForeignKey("Asset", "Assets", "nAssetUID")]
        [Required]
        [Column(Storage = "_nAssetUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nAssetUID
        {
            get => this._nAssetUID;

            set
            {
                if (this._nAssetUID != value)
                {
                    this.SendPropertyChanging();
                    this._nAssetUID = value;
                    this.SendPropertyChanged("nAssetUID");
                }
            }
        }

        /// <summary>
        /// The column name differs from the target key: nReadingUnitUID refers to nUnitUID in
        /// Units, matching the OtherKey of the ReadingUnit association below. The lifted != treats
        /// two nulls as equal, and null against a Guid as different.
        /// </summary>
        [bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nReadingUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nReadingUnitUID
        {
            get => this._nReadingUnitUID;

            set
            {
                if (this._nReadingUnitUID != value)
                {
                    this.SendPropertyChanging();
                    this._nReadingUnitUID = value;
                    this.SendPropertyChanged("nReadingUnitUID");
                }
            }
        }

        /// <summary>
        /// Likewise, nReadingFormatUID pairs with nFormatUID in Formats, which is the same key the
        /// ReadingFormat association uses.
        /// </summary>
        [bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nReadingFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nReadingFormatUID
        {
            get => this._nReadingFormatUID;

            set
            {
                if (this._nReadingFormatUID != value)
                {
                    this.SendPropertyChanging();
                    this._nReadingFormatUID = value;
                    this.SendPropertyChanged("nReadingFormatUID");
                }
            }
        }

        [Column(Storage = "_tReadingDateTime", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tReadingDateTime
        {
            get => this._tReadingDateTime;

            set
            {
                if (this._tReadingDateTime != value)
                {
                    this.SendPropertyChanging();
                    this._tReadingDateTime = value;
                    this.SendPropertyChanged("tReadingDateTime");
                }
            }
        }

        [Column(Storage = "_nReadingOrdinal", DbType = "Int", CanBeNull = true)]
        public int? nReadingOrdinal
        {
            get => this._nReadingOrdinal;

            set
            {
                if (this._nReadingOrdinal != value)
                {
                    this.SendPropertyChanging();
                    this._nReadingOrdinal = value;
                    this.SendPropertyChanged("nReadingOrdinal");
                }
            }
        }

        [Column(Storage = "_nReading", DbType = "Float", CanBeNull = true)]
        public double? nReading
        {
            get => this._nReading;

            set
            {
                if (this._nReading != value)
                {
                    this.SendPropertyChanging();
                    this._nReading = value;
                    this.SendPropertyChanged("nReading");
                }
            }
        }

        /// <summary>
        /// StringLength(50) mirrors NVarChar(50), so validation can reject longer text before it
        /// reaches the database. String != compares values ordinally, not references.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cReadingUnit", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cReadingUnit
        {
            get => this._cReadingUnit;

            set
            {
                if (this._cReadingUnit != value)
                {
                    this.SendPropertyChanging();
                    this._cReadingUnit = value;
                    this.SendPropertyChanged("cReadingUnit");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cReadingLabel", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cReadingLabel
        {
            get => this._cReadingLabel;

            set
            {
                if (this._cReadingLabel != value)
                {
                    this.SendPropertyChanging();
                    this._cReadingLabel = value;
                    this.SendPropertyChanged("cReadingLabel");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cReadingType", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cReadingType
        {
            get => this._cReadingType;

            set
            {
                if (this._cReadingType != value)
                {
                    this.SendPropertyChanging();
                    this._cReadingType = value;
                    this.SendPropertyChanged("cReadingType");
                }
            }
        }

        /// <summary>
        /// These flags are Int columns rather than bit. The filtered GetList treats any nonzero
        /// lActive as active, but counts a row as not deleted only when lDeleted is 0.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get => this._lActive;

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

        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get => this._lDeleted;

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
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get => this._lApproved;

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
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get => this._lAdded;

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
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nAddFacilityUID
        {
            get => this._nAddFacilityUID;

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
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nAddUserUID
        {
            get => this._nAddUserUID;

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
        /// tAddTime is not among the arguments Insert passes, so a value set on the object is not
        /// sent by that method.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tAddTime
        {
            get => this._tAddTime;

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
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nUpdateFacilityUID
        {
            get => this._nUpdateFacilityUID;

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
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nUpdateUserUID
        {
            get => this._nUpdateUserUID;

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

        /// <summary>
        /// tUpdateTime and tMobileTime are likewise absent from the Update and Insert procedure
        /// arguments.
        /// </summary>
        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tUpdateTime
        {
            get => this._tUpdateTime;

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
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tMobileTime
        {
            get => this._tMobileTime;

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

        /// <summary>
        /// Nullable and left out of both procedure calls, so this value comes only from reads.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
        {
            get => this._tSystemUpdateTime;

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
        /// Passed on both insert and update, so whatever this holds, including null, is written
        /// each time.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nImportUID
        {
            get => this._nImportUID;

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
        /// Each association is backed by a plain field, so the getter returns only what was
        /// assigned or materialized, with no deferred load. Setting it neither changes the
        /// foreign-key property nor raises change events, and JsonIgnore/ScriptIgnore prevent
        /// serializers from walking into related objects.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Format_PointReading", Storage = "_ReadingFormat", ThisKey = "nReadingFormatUID", OtherKey = "nFormatUID", IsForeignKey = true)]
        public Format ReadingFormat
        {
            get { return this._ReadingFormat; }
            set { this._ReadingFormat = value; }
        }

        /// <summary>
        /// Joins on nPointUID on both sides; the value must be kept in step with the nPointUID
        /// property by hand.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Point_PointReading", Storage = "_Point", ThisKey = "nPointUID", OtherKey = "nPointUID", IsForeignKey = true)]
        public Point Point
        {
            get { return this._Point; }
            set { this._Point = value; }
        }

        /// <summary>
        /// ThisKey and OtherKey differ here: nReadingUnitUID on this side, nUnitUID on Unit.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Unit_PointReading", Storage = "_ReadingUnit", ThisKey = "nReadingUnitUID", OtherKey = "nUnitUID", IsForeignKey = true)]
        public Unit ReadingUnit
        {
            get { return this._ReadingUnit; }
            set { this._ReadingUnit = value; }
        }

        /// <summary>
        /// Joins on nAssetUID on both sides; a null entity here says nothing about whether
        /// nAssetUID is set.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Asset_PointReading", Storage = "_Asset", ThisKey = "nAssetUID", OtherKey = "nAssetUID", IsForeignKey = true)]
        public Asset Asset
        {
            get { return this._Asset; }
            set { this._Asset = value; }
        }
    }
}
