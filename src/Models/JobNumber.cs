/*
 * Maps one row of the dbo.JobNumbers table through LINQ to SQL attributes and gives it the load,
 * list, insert, update and delete operations of a MetTrackModel. Each public static read opens its
 * own CymeToDataContext and hands it to an internal overload, so callers that already hold a
 * context can reuse it. Reads go through the retrieve and list stored procedures, or through a
 * LINQ query on the JobNumbers table when a predicate is given. Writes first stamp the control
 * fields and then call a stored procedure that receives the column values as arguments. Every
 * column setter raises the same sequence of hooks and change notifications, and does so only when
 * the value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using Newtonsoft.Json;
using bravator.Helpers;
using System.Web.Script.Serialization;

namespace bravator.Models
{
    [Table(Name = "dbo.JobNumbers")]
    [MetadataType(typeof(JobNumber_MetaData))]
    [System.Data.Services.Common.DataServiceKey(new string[] { "nJobNumberUID" })]
    public partial class JobNumber : MetTrackModel
    {
        // Backing fields for the mapped columns. Each Column attribute below names one of them as
        // its Storage, so LINQ to SQL writes loaded values straight into the field instead of
        // going through the setter.
        private Guid _nJobNumberUID;
        private Guid? _nFundingAuthorityUID;
        private Guid? _nProjectUID;
        private decimal? _nAmount;
        private decimal? _nMinAmount;
        private decimal? _nAllocateAmount;
        private decimal? _nUsedAmount;
        private string _cJobOrderNumber;
        private string _cClientAuthCode;
        private DateTime? _tStartDate;
        private DateTime? _tEndDate;
        private string _mNotes;
        private int? _lLevelOfEffort;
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
        // Holds a plain Facility rather than a deferred reference. Only the FundingAuthority
        // setter assigns it, so nothing in this class loads it or keeps it in step with
        // nFundingAuthorityUID.
        private Facility _FundingAuthority;

        // Registers a description provider for the type, so code that reads attributes through
        // TypeDescriptor also sees those declared on JobNumber_MetaData, the class named in
        // MetadataType. The registration runs once, before the type is first used.
        static JobNumber()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(JobNumber)), typeof(JobNumber));
        }

        // Starts every new instance with the GuidNewRecord key. Insert later replaces it with the
        // key that the insert procedure returns.
        public JobNumber()
        {
            nJobNumberUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        // Table and key names consumed by the MetTrackModel base. JsonIgnore and ScriptIgnore keep
        // these three members out of serialized output.
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "JobNumbers"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nJobNumberUID"; } }
        // Reads nJobNumberUID, so before Insert runs it returns the GuidNewRecord marker.
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nJobNumberUID; } }

        // The context is disposed before the caller receives the entity, so the caller must not
        // count on that context to load anything further.
        public static JobNumber Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static JobNumber Retrieve(Guid id, CymeToDataContext db)
        {
            // FirstOrDefault returns null when the procedure yields no row. If it yields several,
            // only the first is used.
            return db.spl_JobNumbers_RETRIEVE(id).FirstOrDefault();
        }

        // The result is safe to use after the context below is disposed, because the internal
        // overload builds the list in memory first. Any further LINQ operators on it run in
        // memory, not as SQL.
        public static IQueryable<JobNumber> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<JobNumber> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The procedure takes an integer flag, so true becomes 1 and false becomes 0. ToList
            // runs the procedure immediately. AsQueryable then wraps that in-memory list so the
            // return type matches.
            return db.spl_JobNumbers_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        // Unlike the overload above, the predicate here is applied to the mapped table and
        // translated to SQL. It may therefore use only members and operations that LINQ to SQL can
        // translate.
        public static IEnumerable<JobNumber> GetList(System.Linq.Expressions.Expression<Func<JobNumber, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<JobNumber> GetList(System.Linq.Expressions.Expression<Func<JobNumber, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive set, rows flagged as deleted or inactive are returned as well,
            // provided they match the predicate.
            if (includeInactive)
            {
                var query = db.JobNumbers.Where(predicate).Select(ob => ob);
                // ToList runs the query while the context is still open. Returning the bare query
                // would fail once the public overload disposes its context.
                return query.ToList();
            }
            else
            {
                // The default filter keeps rows with lDeleted equal to 0 and lActive different
                // from 0. Any nonzero lActive counts as active, so a row with lActive 2 and
                // lDeleted 0 is returned, while one with lDeleted 1 is dropped.
                var query = db.JobNumbers.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return query.ToList();
            }
        }

        // UpdateControlFields runs first, so any control fields it stamps are set before their
        // values are read into the procedure call below.
        internal override Guid Insert(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);
            // The procedure takes the new key by reference. The variable is seeded with the
            // GuidNewRecord marker and is overwritten by whatever the procedure writes back.
            var id = (Guid?)GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_JobNumbers_INSERT(nFundingAuthorityUID, nProjectUID, nAmount, nMinAmount, nAllocateAmount, nUsedAmount, cJobOrderNumber, cClientAuthCode, tStartDate, tEndDate, mNotes,
                lLevelOfEffort, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref id);
            // Copies the returned key into the entity, so PrimaryKey and later Update or Delete
            // calls target the inserted row. If the procedure leaves id null, id.Value throws
            // InvalidOperationException and the entity keeps its old key.
            nJobNumberUID = id.Value;
            return id.Value;
        }
        // Stamps the update fields before the call, because nUpdateFacilityUID and nUpdateUserUID
        // are passed to the procedure. The return value is true whenever the call completes, and a
        // failure surfaces only as an exception from the call.
        internal override bool Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_JobNumbers_UPDATE(nJobNumberUID, nFundingAuthorityUID, nProjectUID, nAmount, nMinAmount, nAllocateAmount, nUsedAmount, cJobOrderNumber, cClientAuthCode, tStartDate, tEndDate, mNotes,
                lLevelOfEffort, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }

        // The procedure reports its result through rtn, which starts at 0. Delete does not call
        // UpdateControlFields, so the update user and facility passed are whatever the entity
        // currently holds. If rtn comes back null, rtn.Value throws.
        internal override byte Delete(CymeToDataContext db)
        {
            byte? rtn = 0;
            db.spl_JobNumbers_DELETE(nJobNumberUID, nUpdateUserUID, nUpdateFacilityUID, ref rtn);
            return rtn.Value;
        }

        #region Extensibility Method Definitions
        // Partial method hooks with no body in this part. The C# compiler drops calls to any of
        // them that no other part of the class implements, so the setter calls below cost nothing
        // unless one is written.
        partial void OnLoaded();
        partial void OnValidate(ChangeAction action);
        partial void OnCreated();
        partial void OnnJobNumberUIDChanging(Guid value);
        partial void OnnJobNumberUIDChanged();
        partial void OnnFundingAuthorityUIDChanging(Guid? value);
        partial void OnnFundingAuthorityUIDChanged();
        partial void OnnProjectUIDChanging(Guid? value);
        partial void OnnProjectUIDChanged();
        partial void OnnAmountChanging(decimal? value);
        partial void OnnAmountChanged();
        partial void OnnMinAmountChanging(decimal? value);
        partial void OnnMinAmountChanged();
        partial void OnnAllocateAmountChanging(decimal? value);
        partial void OnnAllocateAmountChanged();
        partial void OnnUsedAmountChanging(decimal? value);
        partial void OnnUsedAmountChanged();
        partial void OncJobOrderNumberChanging(string value);
        partial void OncJobOrderNumberChanged();
        partial void OncClientAuthCodeChanging(string value);
        partial void OncClientAuthCodeChanged();
        partial void OntStartDateChanging(DateTime? value);
        partial void OntStartDateChanged();
        partial void OntEndDateChanging(DateTime? value);
        partial void OntEndDateChanged();
        partial void OnmNotesChanging(string value);
        partial void OnmNotesChanged();
        partial void OnlLevelOfEffortChanging(int? value);
        partial void OnlLevelOfEffortChanged();
        partial void OnlActiveChanging(int value);
        partial void OnlActiveChanged();
        partial void OnlDeletedChanging(int value);
        partial void OnlDeletedChanged();
        partial void OnlApprovedChanging(int value);
        partial void OnlApprovedChanged();
        partial void OnlAddedChanging(int value);
        partial void OnlAddedChanged();
        partial void OnnAddFacilityUIDChanging(Guid value);
        partial void OnnAddFacilityUIDChanged();
        partial void OnnAddUserUIDChanging(Guid value);
        partial void OnnAddUserUIDChanged();
        partial void OntAddTimeChanging(DateTime value);
        partial void OntAddTimeChanged();
        partial void OnnUpdateFacilityUIDChanging(Guid value);
        partial void OnnUpdateFacilityUIDChanged();
        partial void OnnUpdateUserUIDChanging(Guid value);
        partial void OnnUpdateUserUIDChanged();
        partial void OntUpdateTimeChanging(DateTime value);
        partial void OntUpdateTimeChanged();
        partial void OntMobileTimeChanging(DateTime value);
        partial void OntMobileTimeChanged();
        partial void OntSystemUpdateTimeChanging(DateTime? value);
        partial void OntSystemUpdateTimeChanged();
        partial void OnnImportUIDChanging(Guid? value);
        partial void OnnImportUIDChanged();
        #endregion

        // UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency comparison.
        // Required marks it for validation through the metadata attributes.
        [Column(Storage = "_nJobNumberUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public Guid nJobNumberUID
        {
            get
            {
                return this._nJobNumberUID;
            }
            set
            {
                // Assigning the value the property already holds fires no hooks and no
                // notifications. The Changing notification is sent before the field is assigned so
                // that listeners can still read the old value, and the Changed notification
                // follows with the property name.
                if ((this._nJobNumberUID != value))
                {
                    this.OnnJobNumberUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nJobNumberUID = value;
                    this.SendPropertyChanged("nJobNumberUID");
                    this.OnnJobNumberUIDChanged();
                }
            }
        }

        // This is the ThisKey of the FundingAuthority association. Setting it does not change the
        // FundingAuthority field, and setting that field does not change this key.
        [Column(Storage = "_nFundingAuthorityUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public Guid? nFundingAuthorityUID
        {
            get
            {
                return this._nFundingAuthorityUID;
            }
            set
            {
                // Lifted != on Guid? treats two nulls as equal, so assigning null over null is a
                // no-op. Null against any value counts as a change.
                if ((this._nFundingAuthorityUID != value))
                {
                    this.OnnFundingAuthorityUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nFundingAuthorityUID = value;
                    this.SendPropertyChanged("nFundingAuthorityUID");
                    this.OnnFundingAuthorityUIDChanged();
                }
            }
        }

        [Column(Storage = "_nProjectUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nProjectUID
        {
            get
            {
                return this._nProjectUID;
            }
            set
            {
                if ((this._nProjectUID != value))
                {
                    this.OnnProjectUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nProjectUID = value;
                    this.SendPropertyChanged("nProjectUID");
                    this.OnnProjectUIDChanged();
                }
            }
        }

        // Like the other three amount columns, this maps to Decimal(18,2) and may be null. The
        // class itself places no rule on how the four amounts relate to one another.
        [Column(Storage = "_nAmount", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nAmount
        {
            get
            {
                return this._nAmount;
            }
            set
            {
                if ((this._nAmount != value))
                {
                    this.OnnAmountChanging(value);
                    this.SendPropertyChanging();
                    this._nAmount = value;
                    this.SendPropertyChanged("nAmount");
                    this.OnnAmountChanged();
                }
            }
        }

        [Column(Storage = "_nMinAmount", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nMinAmount
        {
            get
            {
                return this._nMinAmount;
            }
            set
            {
                if ((this._nMinAmount != value))
                {
                    this.OnnMinAmountChanging(value);
                    this.SendPropertyChanging();
                    this._nMinAmount = value;
                    this.SendPropertyChanged("nMinAmount");
                    this.OnnMinAmountChanged();
                }
            }
        }

        [Column(Storage = "_nAllocateAmount", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nAllocateAmount
        {
            get
            {
                return this._nAllocateAmount;
            }
            set
            {
                if ((this._nAllocateAmount != value))
                {
                    this.OnnAllocateAmountChanging(value);
                    this.SendPropertyChanging();
                    this._nAllocateAmount = value;
                    this.SendPropertyChanged("nAllocateAmount");
                    this.OnnAllocateAmountChanged();
                }
            }
        }

        [Column(Storage = "_nUsedAmount", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nUsedAmount
        {
            get
            {
                return this._nUsedAmount;
            }
            set
            {
                if ((this._nUsedAmount != value))
                {
                    this.OnnUsedAmountChanging(value);
                    this.SendPropertyChanging();
                    this._nUsedAmount = value;
                    this.SendPropertyChanged("nUsedAmount");
                    this.OnnUsedAmountChanged();
                }
            }
        }

        // StringLength(50) matches the NVarChar(50) column for validators that read the
        // attributes. The setter itself accepts any length.
        [Column(Storage = "_cJobOrderNumber", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cJobOrderNumber
        {
            get
            {
                return this._cJobOrderNumber;
            }
            set
            {
                // String != compares text, not references, so assigning an equal string held in a
                // different instance raises nothing.
                if ((this._cJobOrderNumber != value))
                {
                    this.OncJobOrderNumberChanging(value);
                    this.SendPropertyChanging();
                    this._cJobOrderNumber = value;
                    this.SendPropertyChanged("cJobOrderNumber");
                    this.OncJobOrderNumberChanged();
                }
            }
        }

        // Has the same 50-character limit as cJobOrderNumber, and the setter likewise accepts any
        // length.
        [Column(Storage = "_cClientAuthCode", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cClientAuthCode
        {
            get
            {
                return this._cClientAuthCode;
            }
            set
            {
                if ((this._cClientAuthCode != value))
                {
                    this.OncClientAuthCodeChanging(value);
                    this.SendPropertyChanging();
                    this._cClientAuthCode = value;
                    this.SendPropertyChanged("cClientAuthCode");
                    this.OncClientAuthCodeChanged();
                }
            }
        }

        [Column(Storage = "_tStartDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tStartDate
        {
            get
            {
                return this._tStartDate;
            }
            set
            {
                if ((this._tStartDate != value))
                {
                    this.OntStartDateChanging(value);
                    this.SendPropertyChanging();
                    this._tStartDate = value;
                    this.SendPropertyChanged("tStartDate");
                    this.OntStartDateChanged();
                }
            }
        }

        [Column(Storage = "_tEndDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tEndDate
        {
            get
            {
                return this._tEndDate;
            }
            set
            {
                if ((this._tEndDate != value))
                {
                    this.OntEndDateChanging(value);
                    this.SendPropertyChanging();
                    this._tEndDate = value;
                    this.SendPropertyChanged("tEndDate");
                    this.OntEndDateChanged();
                }
            }
        }

        // Maps to NVarChar(MAX) and has no StringLength attribute, so no length limit is declared
        // for validation.
        [Column(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mNotes
        {
            get
            {
                return this._mNotes;
            }
            set
            {
                if ((this._mNotes != value))
                {
                    this.OnmNotesChanging(value);
                    this.SendPropertyChanging();
                    this._mNotes = value;
                    this.SendPropertyChanged("mNotes");
                    this.OnmNotesChanged();
                }
            }
        }

        // Nullable int, unlike the four NOT NULL integer flags that follow.
        [Column(Storage = "_lLevelOfEffort", DbType = "Int", CanBeNull = true)]
        public int? lLevelOfEffort
        {
            get
            {
                return this._lLevelOfEffort;
            }
            set
            {
                if ((this._lLevelOfEffort != value))
                {
                    this.OnlLevelOfEffortChanging(value);
                    this.SendPropertyChanging();
                    this._lLevelOfEffort = value;
                    this.SendPropertyChanged("lLevelOfEffort");
                    this.OnlLevelOfEffortChanged();
                }
            }
        }

        // This override supplies the base class's flag. The predicate form of GetList treats any
        // nonzero value as active.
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
                    this.OnlActiveChanging(value);
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                    this.OnlActiveChanged();
                }
            }
        }

        // The predicate form of GetList treats 0 as not deleted. Any other value hides the row
        // unless includeInactive is set.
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
                    this.OnlDeletedChanging(value);
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                    this.OnlDeletedChanged();
                }
            }
        }

        // A NOT NULL flag that both Insert and Update pass unchanged to their procedures.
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
                    this.OnlApprovedChanging(value);
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                    this.OnlApprovedChanged();
                }
            }
        }

        // Passed to both the insert and the update procedures, like the other flags.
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
                    this.OnlAddedChanging(value);
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                    this.OnlAddedChanged();
                }
            }
        }

        // One of the add-stamp fields that Insert passes to its procedure after
        // UpdateControlFields has run with AddStamp.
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
                    this.OnnAddFacilityUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                    this.OnnAddFacilityUIDChanged();
                }
            }
        }

        // Passed to the insert procedure next to nAddFacilityUID.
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
                    this.OnnAddUserUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                    this.OnnAddUserUIDChanged();
                }
            }
        }

        // Overrides the base add time. Insert does not pass it to the insert procedure.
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
                    this.OntAddTimeChanging(value);
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                    this.OntAddTimeChanged();
                }
            }
        }

        // Passed by both Update and Delete. Update stamps it first, while Delete sends the value
        // the entity already holds.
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
                    this.OnnUpdateFacilityUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                    this.OnnUpdateFacilityUIDChanged();
                }
            }
        }

        // Same as nUpdateFacilityUID: Update stamps it before use and Delete does not.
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
                    this.OnnUpdateUserUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                    this.OnnUpdateUserUIDChanged();
                }
            }
        }

        // Overrides the base update time. The update procedure is not given it.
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
                    this.OntUpdateTimeChanging(value);
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                    this.OntUpdateTimeChanged();
                }
            }
        }

        // A NOT NULL time column. None of the three procedure calls in this class passes it.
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
                    this.OntMobileTimeChanging(value);
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                    this.OntMobileTimeChanged();
                }
            }
        }

        // Declared as Nullable<DateTime>, which is the same type as DateTime?. It is the only
        // nullable control time column.
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override Nullable<DateTime> tSystemUpdateTime
        {
            get
            {
                return this._tSystemUpdateTime;
            }
            set
            {
                if ((this._tSystemUpdateTime != value))
                {
                    this.OntSystemUpdateTimeChanging(value);
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                    this.OntSystemUpdateTimeChanged();
                }
            }
        }

        // Both Insert and Update pass this nullable key to their procedures.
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
                    this.OnnImportUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                    this.OnnImportUIDChanged();
                }
            }
        }

        // Kept out of JSON output and hidden from editor member lists. The Association attribute
        // ties nFundingAuthorityUID to Facility.nFacilityUID.
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Facility_JobNumber", Storage = "_FundingAuthority", ThisKey = "nFundingAuthorityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        public Facility FundingAuthority
        {
            get
            {
                return this._FundingAuthority;
            }
            // Assigns the field directly, with no change notification and no update of
            // nFundingAuthorityUID.
            set
            {
                this._FundingAuthority = value;
            }
        }
    }
}
