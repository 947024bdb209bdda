/*
 * Maps one row of the dbo.PointStandardReadings table to an object for LINQ to SQL and keeps its
 * persistence logic beside it. The static Retrieve and GetList overloads come in pairs. The public
 * one opens a CymeToDataContext, calls the internal one that takes a context, and disposes the
 * context, so each result is fully loaded before the context closes. Insert, Update and Delete
 * override base members and run stored procedures. Insert and Update stamp control fields first.
 * Each column setter raises changing and changed notifications only when the value differs. Four
 * navigation properties hold related rows joined through the foreign key columns.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using bravator.Helpers;

namespace bravator.Models {

    /// <summary>
    /// DataServiceKey names the key property for WCF Data Services, and Table binds the class to
    /// dbo.PointStandardReadings for LINQ to SQL. The key string must stay equal to PrimaryKeyName
    /// below and to the property name nPointStandardReadingUID, or lookups by name break after a
    /// rename.
    /// </summary>
    [DataServiceKey("nPointStandardReadingUID")]
    [Table(Name="dbo.PointStandardReadings")]
    public class PointStandardReading : MetTrackModel
    {
        /// <summary>
        /// Backing fields named in each Column attribute's Storage. LINQ to SQL writes them
        /// directly when materializing rows, so loading from the database bypasses the setters and
        /// their notifications.
        /// </summary>
        private Guid _nPointStandardReadingUID;
        private Guid _nPointStandardUID;
        /// <summary>
        /// Nullable fields match columns declared CanBeNull=true. The non-nullable Guid, int and
        /// DateTime fields match NOT NULL columns and hold their type's default value on a new
        /// object until something assigns them.
        /// </summary>
        private Guid? _nReadingUnitUID;
        private Guid? _nReadingFormatUID;
        private Guid _nAssetUID;
        private int? _nReadingOrdinal;
        private double? _nReading;
        private DateTime? _tReadingDateTime;
        private string _cReadingUnit;
        private string _cReadingLabel;
        private string _cReadingType;
        /// <summary>
        /// Integer flags. The predicate overload of GetList treats a row as current only when
        /// lDeleted is 0 and lActive is nonzero, so any nonzero lActive counts, not just 1.
        /// </summary>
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
        /// Related entities are plain references, separate from the key fields above. Assigning one
        /// never changes the matching UID field, and changing a UID field never clears or reloads
        /// the reference.
        /// </summary>
        private Format _ReadingFormat;
        private PointStandard _PointStandard;
        private Unit _ReadingUnit;
        private Asset _Asset;

        /// <summary>
        /// Runs once, before the first instance is created or a static member is used. The
        /// registration below is therefore in place before any TypeDescriptor lookup or
        /// data-annotation validation on this type.
        /// </summary>
        static PointStandardReading()
        {
            // Registers a description provider so that TypeDescriptor, and validators built on it,
            // also pick up attributes from a metadata class named by a MetadataType attribute on
            // this type.
            TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(PointStandardReading)),typeof(PointStandardReading));
        }

        public PointStandardReading() 
        {
            // Seeds the key with a known marker value through the setter, so change notifications
            // fire. Insert later replaces it with the value the insert procedure hands back.
            this.nPointStandardReadingUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// The ignore attributes on these metadata members keep them out of Json.NET and
        /// JavaScriptSerializer output. TableName omits the dbo schema prefix that the Table
        /// attribute carries.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName { get { return "PointStandardReadings"; } }

        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName { get { return "nPointStandardReadingUID"; } }

        /// <summary>
        /// Returns the live key. Before Insert this is the constructor's marker; afterwards it is
        /// the procedure-assigned value.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override Guid PrimaryKey { get { return this.nPointStandardReadingUID; } }

        #region Retrieves and Data Functions

        /// <summary>
        /// Opens a context only for this lookup and disposes it on return, so the returned entity
        /// is no longer tied to a live context.
        /// </summary>
        public static PointStandardReading Retrieve(Guid id)
        {
            using(var db = new CymeToDataContext())
            {
                return PointStandardReading.Retrieve(id, db);
            }
        }

        /// <summary>
        /// Overload for callers that already hold a context, so several operations can share one
        /// connection. It does not dispose db.
        /// </summary>
        internal static PointStandardReading Retrieve(Guid id, CymeToDataContext db)
        {
            // FirstOrDefault yields null when the procedure returns no row and keeps only the
            // first row when it returns several.
            return db.spl_PointStandardReadings_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The returned IQueryable wraps an in-memory list. Further Where or OrderBy calls
        /// therefore run as LINQ to Objects, not SQL, and still work after the context is disposed.
        /// </summary>
        public static IQueryable<PointStandardReading> GetList(bool includeInactive = false)
        {
            // The using block disposes the context only after the internal overload has already
            // buffered the rows.
            using(var db = new CymeToDataContext())
            {
                return PointStandardReading.GetList(includeInactive, db);
            }
        }

        internal static IQueryable<PointStandardReading> GetList(bool includeInactive, CymeToDataContext db)
        {
            // includeInactive becomes 1 or 0 for the procedure's integer parameter. ToList runs
            // the procedure and buffers every row now, because a procedure result can be
            // enumerated only once and the context may close right after.
            return db.spl_PointStandardReadings_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the overload above, this one filters in SQL. The predicate is an expression tree,
        /// so it may use only members and operations that LINQ to SQL can translate; anything else
        /// throws when the query executes.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<PointStandardReading> GetList(Expression<Func<PointStandardReading, bool>> predicate, bool includeInactive = false)
        {
            using(var db = new CymeToDataContext())
            {
                return PointStandardReading.GetList(predicate, includeInactive, db);
            }
        }

        internal static System.Collections.Generic.IEnumerable<PointStandardReading> GetList(Expression<Func<PointStandardReading, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {   
            // With includeInactive true, no state filter is added, so deleted and inactive rows
            // that match the predicate are returned too.
            if(includeInactive == true)
            {
                // Select(ob => ob) is an identity projection. ToList below executes the query
                // while db is still open.
                var data = db
                    .PointStandardReadings
                    .Where(predicate)
                    .Select(ob => ob);
                // Materializes before returning. A deferred query would fail to run once the
                // public overload has disposed db.
                return data.ToList();
            }
            else
            {
                // Adds the current-row filter after the caller's predicate, and both Where clauses
                // compose into one SQL WHERE. Example: rows with (lActive, lDeleted) of (1,0),
                // (2,0), (0,0) and (1,1) pass the filter only for the first two.
                var data = db
                    .PointStandardReadings
                    .Where(predicate) 
                    .Where(w => w.lDeleted == 0 && w.lActive != 0)
                    .Select(ob => ob);
                return data.ToList();
            }
        }

        /// <summary>
        /// Stamps add fields, runs the insert procedure, then copies the key the procedure hands
        /// back into this object and returns it. Of the audit columns, only the add facility and
        /// add user are passed; no time column is sent.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Must come before the procedure call, because the argument list reads the stamped
            // fields. Moving it after the call would send the values held before stamping.
            this.UpdateControlFields(db, StampType.AddStamp);

            // In/out parameter seeded with the marker value. The object's current
            // nPointStandardReadingUID is not among the arguments, so whatever key it holds plays
            // no part in the insert.
            Guid? uid = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_PointStandardReadings_INSERT(this.nPointStandardUID, this.nReadingUnitUID, this.nReadingFormatUID, this.nAssetUID, this.nReadingOrdinal, this.nReading, this.tReadingDateTime, this.cReadingUnit, this.cReadingLabel, this.cReadingType, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref uid);
		    // The cast throws InvalidOperationException if the procedure leaves the output null.
		    // On success, the setter raises change notifications for the new key.
		    this.nPointStandardReadingUID = (Guid)uid;
            return (Guid)uid;
        }

        /// <summary>
        /// Stamps update fields, then sends the row's data columns keyed by
        /// nPointStandardReadingUID. Of the audit columns, only the update facility and update user
        /// are passed; the add stamps and the time columns are not.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_PointStandardReadings_UPDATE(this.nPointStandardReadingUID, this.nPointStandardUID, this.nReadingUnitUID, this.nReadingFormatUID, this.nAssetUID, this.nReadingOrdinal, this.nReading, this.tReadingDateTime, this.cReadingUnit, this.cReadingLabel, this.cReadingType, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // true comes back whenever the procedure call does not throw; no row count is read
            // from it.
            return true;
        }

        /// <summary>
        /// Unlike Insert and Update, no stamping happens here. The update user and facility sent
        /// are whatever the object already holds.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Seeded to 0 and filled by the procedure. The byte cast throws if the output comes
            // back null; otherwise the method returns the count the procedure wrote.
            byte? rows = 0;
            db.spl_PointStandardReadings_DELETE(this.nPointStandardReadingUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref rows);
            return (byte)rows;
        }

        #endregion Retrieves and Data Functions

        #region Columns

        /// <summary>
        /// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic-concurrency comparison.
        /// Required marks it mandatory for data-annotation validation.
        /// </summary>
        [Required]
        [Column(Storage="_nPointStandardReadingUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public Guid nPointStandardReadingUID
        {
            get
            {
                return this._nPointStandardReadingUID;
            }
            set
            {
                // Every column setter follows this pattern. It compares first, so assigning an
                // equal value raises nothing. It calls SendPropertyChanging before the field
                // changes and SendPropertyChanged after, passing the property's name as a literal
                // that must be updated on rename.
                if ((this._nPointStandardReadingUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPointStandardReadingUID = value;
                    this.SendPropertyChanged("nPointStandardReadingUID");
                }
            }
        }

        /// <summary>
        /// NOT NULL link to the owning PointStandard row. The PointStandard navigation property
        /// below uses this column as its ThisKey.
        /// </summary>
        [ForeignKey("PointStandard", "PointStandards", "nPointStandardUID")]
        [Required]
        [Column(Storage="_nPointStandardUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public Guid nPointStandardUID
        {
            get
            {
                return this._nPointStandardUID;
            }
            set
            {
                if ((this._nPointStandardUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPointStandardUID = value;
                    this.SendPropertyChanged("nPointStandardUID");
                }
            }
        }

        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage="_nReadingUnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
        public Guid? nReadingUnitUID
        {
            get
            {
                return this._nReadingUnitUID;
            }
            set
            {
                // The nullable comparison is lifted. Null to null is equal and raises nothing,
                // while null to a value, or a value to null, counts as a change.
                if ((this._nReadingUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nReadingUnitUID = value;
                    this.SendPropertyChanged("nReadingUnitUID");
                }
            }
        }

        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage="_nReadingFormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
        public Guid? nReadingFormatUID
        {
            get
            {
                return this._nReadingFormatUID;
            }
            set
            {
                if ((this._nReadingFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nReadingFormatUID = value;
                    this.SendPropertyChanged("nReadingFormatUID");
                }
            }
        }

        /// <summary>
        /// Required key for the Asset association below, matched against nAssetUID on the Asset
        /// side.
        /// </summary>
        [ForeignKey("Asset", "Assets", "nAssetUID")]
        [Required]
        [Column(Storage="_nAssetUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public Guid nAssetUID
        {
            get
            {
                return this._nAssetUID;
            }
            set
            {
                if ((this._nAssetUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAssetUID = value;
                    this.SendPropertyChanged("nAssetUID");
                }
            }
        }

        /// <summary>
        /// Nullable ordinal; nothing in this class assigns it or checks its range.
        /// </summary>
        [Column(Storage="_nReadingOrdinal", DbType="Int", CanBeNull=true)]
        public int? nReadingOrdinal
        {
            get
            {
                return this._nReadingOrdinal;
            }
            set
            {
                if ((this._nReadingOrdinal != value))
                {
                    this.SendPropertyChanging();
                    this._nReadingOrdinal = value;
                    this.SendPropertyChanged("nReadingOrdinal");
                }
            }
        }

        /// <summary>
        /// SQL Float maps to double. NaN compares unequal to itself, so assigning NaN over NaN
        /// raises the notifications every time.
        /// </summary>
        [Column(Storage="_nReading", DbType="Float", CanBeNull=true)]
        public double? nReading
        {
            get
            {
                return this._nReading;
            }
            set
            {
                if ((this._nReading != value))
                {
                    this.SendPropertyChanging();
                    this._nReading = value;
                    this.SendPropertyChanged("nReading");
                }
            }
        }

        [Column(Storage="_tReadingDateTime", DbType="DateTime", CanBeNull=true)]
        public DateTime? tReadingDateTime
        {
            get
            {
                return this._tReadingDateTime;
            }
            set
            {
                if ((this._tReadingDateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tReadingDateTime = value;
                    this.SendPropertyChanged("tReadingDateTime");
                }
            }
        }

        /// <summary>
        /// StringLength(50) mirrors NVarChar(50), so data-annotation validation can reject longer
        /// text before the database does. String != compares by value, so assigning an equal new
        /// string raises nothing.
        /// </summary>
        [Column(Storage="_cReadingUnit", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
        public string cReadingUnit
        {
            get
            {
                return this._cReadingUnit;
            }
            set
            {
                if ((this._cReadingUnit != value))
                {
                    this.SendPropertyChanging();
                    this._cReadingUnit = value;
                    this.SendPropertyChanged("cReadingUnit");
                }
            }
        }

        [Column(Storage="_cReadingLabel", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
        public string cReadingLabel
        {
            get
            {
                return this._cReadingLabel;
            }
            set
            {
                if ((this._cReadingLabel != value))
                {
                    this.SendPropertyChanging();
                    this._cReadingLabel = value;
                    this.SendPropertyChanged("cReadingLabel");
                }
            }
        }

        [Column(Storage="_cReadingType", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
        public string cReadingType
        {
            get
            {
                return this._cReadingType;
            }
            set
            {
                if ((this._cReadingType != value))
                {
                    this.SendPropertyChanging();
                    this._cReadingType = value;
                    this.SendPropertyChanged("cReadingType");
                }
            }
        }

        /// <summary>
        /// These override base members for the shared flag and audit columns. Their setters follow
        /// the same notify-on-change pattern as the columns above.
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

        /// <summary>
        /// tAddTime is not passed to the insert or update procedure here, so assigning it changes
        /// only this object.
        /// </summary>
        [Required]
        [Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
        /// tMobileTime, like tUpdateTime and tSystemUpdateTime, is not among the arguments of any
        /// procedure call in this class.
        /// </summary>
        [Required]
        [Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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

        [Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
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
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Passed to both the insert and the update procedure, so a value set here is sent by
        /// either path.
        /// </summary>
        [Column(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull=true)]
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
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }

        #endregion Columns

        #region Children
        
        /// <summary>
        /// The ignore attributes keep navigation properties out of JSON output, and EditorBrowsable
        /// hides them from IntelliSense. Their setters store the reference only, with no change
        /// notification and no update of the key column.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="Format_PointStandardReading", Storage="_ReadingFormat", ThisKey="nReadingFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        public Format ReadingFormat
        {
            get
            {
                return this._ReadingFormat;
            }
            set
            {
                this._ReadingFormat = value;
            }
        }

        /// <summary>
        /// Joins nPointStandardUID here to nPointStandardUID on PointStandard. ThisKey and OtherKey
        /// must name real properties on both types.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="PointStandard_PointStandardReading", Storage="_PointStandard", ThisKey="nPointStandardUID", OtherKey="nPointStandardUID", IsForeignKey=true)]
        public PointStandard PointStandard
        {
            get
            {
                return this._PointStandard;
            }
            set
            {
                this._PointStandard = value;
            }
        }

        /// <summary>
        /// ThisKey is the nullable nReadingUnitUID, so a reading with no unit key has no related
        /// Unit.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="Unit_PointStandardReading", Storage="_ReadingUnit", ThisKey="nReadingUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
        public Unit ReadingUnit
        {
            get
            {
                return this._ReadingUnit;
            }
            set
            {
                this._ReadingUnit = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="Asset_PointStandardReading", Storage="_Asset", ThisKey="nAssetUID", OtherKey="nAssetUID", IsForeignKey=true)]
        public Asset Asset
        {
            get
            {
                return this._Asset;
            }
            set
            {
                // Reassigning Asset leaves nAssetUID untouched. Because Insert and Update send
                // only nAssetUID, the key must be set as well for a changed link to reach the
                // database.
                this._Asset = value;
            }
        }
    
	    #endregion Children        
    }
}
