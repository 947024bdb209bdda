/*
 * Maps one row of dbo.ManualTemplateRows for LINQ to SQL and writes it through stored procedures
 * called on a CymeToDataContext. The base Insert(), Update() and Delete() each open a context and
 * call the internal overrides here. Insert and update first have the base stamp the audit fields
 * from the current user and then pass the properties as procedure arguments. Retrieve reads one
 * row by key, through a context it opens or one the caller supplies. Every mapped setter raises
 * PropertyChanging before and PropertyChanged after a real change, and base code that writes the
 * audit fields, such as UpdateControlFields, goes through these overriding setters.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names the key property for WCF Data Services, and Table ties the class to
    /// dbo.ManualTemplateRows. ObjectHelperMethods.GetTableName strips the "dbo." prefix and so
    /// yields ManualTemplateRows, the same string that TableName returns.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nManualTemplateRowUID")]
    [Table(Name = "dbo.ManualTemplateRows")]
    public class ManualTemplateRow : MetTrackModel
    {
        /// <summary>
        /// These are the Storage targets named in each Column attribute, so LINQ to SQL writes them
        /// directly when it loads a row, without going through the setters or their events.
        /// </summary>
        private Guid _nManualTemplateRowUID;
        private Guid _nManualTemplateUID;
        private Guid _nNominalUnitUID;
        private Guid _nRefUnitUID;
        private string _cDescription;
        private string _cLabel;
        private string _cNominal;
        private string _cRefNominal;
        private string _cStep;
        private string _cUncertaintyNotes;
        private double? _nLowerLimit;
        private int? _nOrdinal;
        private int? _nResolution;
        private int _nRowType;
        private double? _nTur;
        private double? _nUncertainty;
        private double? _nUpperLimit;
        private int _lUUTIsSource;
        /// <summary>
        /// This field gets -1 through the override setter when the base constructor runs, because
        /// the base sets lActive before this class's constructor body executes.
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
        /// <summary>
        /// The two nullable fields match their nullable columns, and a new object leaves both null.
        /// </summary>
        private DateTime? _tSystemUpdateTime;
        private Guid? _nImportUID;

        /// <summary>
        /// A new, unsaved object carries the GuidNewRecord key until Insert replaces it with the
        /// key the procedure hands back. By the time this body runs, the base constructor has
        /// already set lActive to -1.
        /// </summary>
        public ManualTemplateRow()
        {
            this.nManualTemplateRowUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// JsonIgnore and ScriptIgnore keep these three overrides out of Newtonsoft and
        /// JavaScriptSerializer output, for example the output of ToFullJSON. TableName and
        /// PrimaryKeyName are fixed strings.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "ManualTemplateRows"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nManualTemplateRowUID"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nManualTemplateRowUID; } }

        /// <summary>
        /// Opens a context only for this read and disposes it on return. The result is null when
        /// the procedure yields no row, because FirstOrDefault supplies the default.
        /// </summary>
        public static ManualTemplateRow Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Lets a caller reuse a context it already holds. Only the first row of the procedure's
        /// result is kept.
        /// </summary>
        internal static ManualTemplateRow Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_ManualTemplateRows_RETRIEVE(id).FirstOrDefault();
        }

        internal override Guid Insert(CymeToDataContext db)
        {
            // This stamp must run before the procedure call, because the add user and add facility
            // it sets are among the arguments. It also fills the update user, facility and time on
            // the object.
            UpdateControlFields(db, StampType.AddStamp);
            // The ref argument starts at GuidNewRecord and carries the new key back out of the
            // procedure.
            Guid? pkey = GuidHelper.KnownGuids.GuidNewRecord;
            // The row's own key is not among these arguments. Of the audit fields, only the add
            // facility and add user go in, so the stamped times, the update pair, tMobileTime and
            // tSystemUpdateTime stay on the object.
            db.spl_ManualTemplateRows_INSERT(this.nManualTemplateUID, this.nNominalUnitUID, this.nRefUnitUID, this.cDescription, this.cLabel, this.cNominal, this.cRefNominal, this.cStep, this.cUncertaintyNotes, this.nLowerLimit, this.nOrdinal, this.nResolution, this.nRowType, this.nTur, this.nUncertainty, this.nUpperLimit, this.lUUTIsSource, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref pkey);
            // Copying the returned key onto the object means a later Update or Delete addresses
            // the new row. If the procedure leaves pkey null, Value throws
            // InvalidOperationException.
            this.nManualTemplateRowUID = pkey.Value;
            return pkey.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // Refreshes only the update user, facility and time, and leaves the add stamp as it
            // was loaded.
            UpdateControlFields(db, StampType.UpdateStamp);
            // The key goes first to select the row. The update facility and update user take the
            // place of the add pair that the insert procedure receives.
            db.spl_ManualTemplateRows_UPDATE(this.nManualTemplateRowUID, this.nManualTemplateUID, this.nNominalUnitUID, this.nRefUnitUID, this.cDescription, this.cLabel, this.cNominal, this.cRefNominal, this.cStep, this.cUncertaintyNotes, this.nLowerLimit, this.nOrdinal, this.nResolution, this.nRowType, this.nTur, this.nUncertainty, this.nUpperLimit, this.lUUTIsSource, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // Returns true whenever the call completes, without reading how many rows the
            // procedure changed.
            return true;
        }

        /// <summary>
        /// The base Delete() stamps the update user and facility just before calling this method.
        /// Calling this overload directly sends whatever update pair the object already holds.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // The value starts at 0, which the base treats as success. The procedure may overwrite
            // it through the ref argument, and a null written back would make Value throw.
            byte? pRetVal = 0;
            db.spl_ManualTemplateRows_DELETE(this.nManualTemplateRowUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref pRetVal);
            return pRetVal.Value;
        }

        /// <summary>
        /// This is the only property marked IsPrimaryKey. UpdateCheck.Never keeps it out of LINQ to
        /// SQL's optimistic concurrency comparison.
        /// </summary>
        [Required]
        [Column(Storage = "_nManualTemplateRowUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nManualTemplateRowUID
        {
            get { return this._nManualTemplateRowUID; }
            // When the value is unchanged, both events are skipped. Otherwise PropertyChanging
            // fires before the write, so a tracking context can record the old value, and
            // PropertyChanged fires after it with the property name.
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

        /// <summary>
        /// Required only rejects null, and a Guid is never null, so ValidateFields never reports
        /// this field and an unset value passes validation.
        /// </summary>
        [Required]
        [Column(Storage = "_nManualTemplateUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nManualTemplateUID
        {
            get { return this._nManualTemplateUID; }
            set
            {
                if ((this._nManualTemplateUID != value))
                {
                    this.SendPropertyChanging();
                    this._nManualTemplateUID = value;
                    this.SendPropertyChanged("nManualTemplateUID");
                }
            }
        }

        [Required]
        [Column(Storage = "_nNominalUnitUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nNominalUnitUID
        {
            get { return this._nNominalUnitUID; }
            set
            {
                if ((this._nNominalUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nNominalUnitUID = value;
                    this.SendPropertyChanged("nNominalUnitUID");
                }
            }
        }

        /// <summary>
        /// Both unit keys are NOT NULL in the mapping and are passed by value to the insert and
        /// update procedures.
        /// </summary>
        [Required]
        [Column(Storage = "_nRefUnitUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nRefUnitUID
        {
            get { return this._nRefUnitUID; }
            set
            {
                if ((this._nRefUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nRefUnitUID = value;
                    this.SendPropertyChanged("nRefUnitUID");
                }
            }
        }

        /// <summary>
        /// StringLength(100) mirrors NVarChar(100). ValidateFields adds a cDescription error for a
        /// 101-character value, while null passes because StringLength treats null as valid.
        /// </summary>
        [StringLength(100)]
        [Column(Storage = "_cDescription", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cDescription
        {
            get { return this._cDescription; }
            set
            {
                // String inequality compares contents, so assigning an equal string held in
                // another instance raises no events. Null and an empty string count as different.
                if ((this._cDescription != value))
                {
                    this.SendPropertyChanging();
                    this._cDescription = value;
                    this.SendPropertyChanged("cDescription");
                }
            }
        }

        /// <summary>
        /// The 50-character limit matches the column. A 60-character label therefore fails
        /// validation when Validate is called before saving.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cLabel", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cLabel
        {
            get { return this._cLabel; }
            set
            {
                if ((this._cLabel != value))
                {
                    this.SendPropertyChanging();
                    this._cLabel = value;
                    this.SendPropertyChanged("cLabel");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cNominal", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cNominal
        {
            get { return this._cNominal; }
            set
            {
                if ((this._cNominal != value))
                {
                    this.SendPropertyChanging();
                    this._cNominal = value;
                    this.SendPropertyChanged("cNominal");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cRefNominal", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cRefNominal
        {
            get { return this._cRefNominal; }
            set
            {
                if ((this._cRefNominal != value))
                {
                    this.SendPropertyChanging();
                    this._cRefNominal = value;
                    this.SendPropertyChanged("cRefNominal");
                }
            }
        }

        /// <summary>
        /// cStep allows 20 characters and cUncertaintyNotes allows 500. Each StringLength equals
        /// its column's NVarChar size.
        /// </summary>
        [StringLength(20)]
        [Column(Storage = "_cStep", DbType = "NVarChar(20)", CanBeNull = true)]
        public string cStep
        {
            get { return this._cStep; }
            set
            {
                if ((this._cStep != value))
                {
                    this.SendPropertyChanging();
                    this._cStep = value;
                    this.SendPropertyChanged("cStep");
                }
            }
        }

        [StringLength(500)]
        [Column(Storage = "_cUncertaintyNotes", DbType = "NVarChar(500)", CanBeNull = true)]
        public string cUncertaintyNotes
        {
            get { return this._cUncertaintyNotes; }
            set
            {
                if ((this._cUncertaintyNotes != value))
                {
                    this.SendPropertyChanging();
                    this._cUncertaintyNotes = value;
                    this.SendPropertyChanged("cUncertaintyNotes");
                }
            }
        }

        /// <summary>
        /// Float columns map to double. The lifted comparison treats null and 0 as different, so
        /// clearing a set limit to null raises both events.
        /// </summary>
        [Column(Storage = "_nLowerLimit", DbType = "Float", CanBeNull = true)]
        public double? nLowerLimit
        {
            get { return this._nLowerLimit; }
            set
            {
                // The lifted != operator on double? is true for NaN compared with NaN, so
                // assigning NaN again raises both events every time.
                if ((this._nLowerLimit != value))
                {
                    this.SendPropertyChanging();
                    this._nLowerLimit = value;
                    this.SendPropertyChanged("nLowerLimit");
                }
            }
        }

        /// <summary>
        /// For both the change check and the procedure arguments, null is a distinct value from 0.
        /// </summary>
        [Column(Storage = "_nOrdinal", DbType = "Int", CanBeNull = true)]
        public int? nOrdinal
        {
            get { return this._nOrdinal; }
            set
            {
                if ((this._nOrdinal != value))
                {
                    this.SendPropertyChanging();
                    this._nOrdinal = value;
                    this.SendPropertyChanged("nOrdinal");
                }
            }
        }

        [Column(Storage = "_nResolution", DbType = "Int", CanBeNull = true)]
        public int? nResolution
        {
            get { return this._nResolution; }
            set
            {
                if ((this._nResolution != value))
                {
                    this.SendPropertyChanging();
                    this._nResolution = value;
                    this.SendPropertyChanged("nResolution");
                }
            }
        }

        /// <summary>
        /// Required always passes for an int, and nothing in this class limits the range of
        /// nRowType. A new object holds 0 until it is assigned.
        /// </summary>
        [Required]
        [Column(Storage = "_nRowType", DbType = "Int NOT NULL", CanBeNull = false)]
        public int nRowType
        {
            get { return this._nRowType; }
            set
            {
                if ((this._nRowType != value))
                {
                    this.SendPropertyChanging();
                    this._nRowType = value;
                    this.SendPropertyChanged("nRowType");
                }
            }
        }

        [Column(Storage = "_nTur", DbType = "Float", CanBeNull = true)]
        public double? nTur
        {
            get { return this._nTur; }
            set
            {
                if ((this._nTur != value))
                {
                    this.SendPropertyChanging();
                    this._nTur = value;
                    this.SendPropertyChanged("nTur");
                }
            }
        }

        [Column(Storage = "_nUncertainty", DbType = "Float", CanBeNull = true)]
        public double? nUncertainty
        {
            get { return this._nUncertainty; }
            set
            {
                if ((this._nUncertainty != value))
                {
                    this.SendPropertyChanging();
                    this._nUncertainty = value;
                    this.SendPropertyChanged("nUncertainty");
                }
            }
        }

        [Column(Storage = "_nUpperLimit", DbType = "Float", CanBeNull = true)]
        public double? nUpperLimit
        {
            get { return this._nUpperLimit; }
            set
            {
                if ((this._nUpperLimit != value))
                {
                    this.SendPropertyChanging();
                    this._nUpperLimit = value;
                    this.SendPropertyChanged("nUpperLimit");
                }
            }
        }

        /// <summary>
        /// lUUTIsSource is NOT NULL and has no default set here, so a new row sends 0 unless a
        /// caller assigns it.
        /// </summary>
        [Required]
        [Column(Storage = "_lUUTIsSource", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lUUTIsSource
        {
            get { return this._lUUTIsSource; }
            set
            {
                if ((this._lUUTIsSource != value))
                {
                    this.SendPropertyChanging();
                    this._lUUTIsSource = value;
                    this.SendPropertyChanged("lUUTIsSource");
                }
            }
        }

        /// <summary>
        /// This overrides the base's virtual lActive, so the base constructor's -1 and any base
        /// writes land in _lActive and raise notifications. The storage of the base auto-property
        /// stays unused.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get { return this._lActive; }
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
        /// Every audit property from here through tSystemUpdateTime overrides a base member.
        /// UpdateControlFields writes the add user, facility and time, and the update trio, through
        /// these setters.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get { return this._lDeleted; }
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
            get { return this._lApproved; }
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
            get { return this._lAdded; }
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
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nAddFacilityUID
        {
            get { return this._nAddFacilityUID; }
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
        public override Guid nAddUserUID
        {
            get { return this._nAddUserUID; }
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
        /// DateTime inequality compares ticks and ignores Kind. A UTC value and a local value with
        /// equal ticks therefore count as unchanged and raise nothing.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tAddTime
        {
            get { return this._tAddTime; }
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
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nUpdateFacilityUID
        {
            get { return this._nUpdateFacilityUID; }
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
        public override Guid nUpdateUserUID
        {
            get { return this._nUpdateUserUID; }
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
        /// Each stamp sets this to DateTime.UtcNow, but the value is kept on the object and is not
        /// sent to the insert or update procedure.
        /// </summary>
        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tUpdateTime
        {
            get { return this._tUpdateTime; }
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
        /// This column is NOT NULL in the mapping, but this class neither stamps nor sends it. A
        /// new object holds DateTime.MinValue until the value is set.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tMobileTime
        {
            get { return this._tMobileTime; }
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
        /// Not passed to any procedure here. It changes on the object only when a row is loaded or
        /// the property is assigned.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
        {
            get { return this._tSystemUpdateTime; }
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
        /// The only nullable key passed to both insert and update. A null value is handed to the
        /// procedure as it is.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nImportUID
        {
            get { return this._nImportUID; }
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
    }
}
