/*
 * Maps the dbo.Accreditations table for LINQ to SQL and wraps its stored procedures for
 * retrieving, listing, inserting, updating and deleting accreditation rows. Reads either call the
 * spl_Accreditations_RETRIEVE and spl_Accreditations_LIST procedures or query the mapped table
 * directly. Each public read opens its own CymeToDataContext and materializes its results before
 * that context is disposed. Writes go through the internal Insert, Update and Delete overrides,
 * which stamp control fields and then pass the row's values to a procedure, copying back any key
 * or status it returns. Validate adds a model error when another active, undeleted row already
 * uses the same cCode, and every column property skips no-op assignments and raises hooks and
 * notifications around each field write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.Mvc;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;
using System.Data.Services.Common;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using bravator.Helpers;

namespace bravator.Models
{
    #region Metadata Class
    [MetadataType(typeof(Accreditation_MetaData))]
    [DataServiceKey("nAccreditationUID")]
    [Table(Name = "dbo.Accreditations")]
    public partial class Accreditation
    {
        /// <summary>
        /// Runs the inherited checks first and then adds a uniqueness rule for cCode, so a caller
        /// sees both kinds of errors in the same ModelStateDictionary.
        /// </summary>
        public override void Validate(CymeToDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            // The second argument is passed as null, so formData is not forwarded to the base
            // checks.
            base.Validate(state, null);
            // Passing this record's own key excludes it from the search, so saving an unchanged
            // record does not report its own code as a duplicate.
            if (Accreditation.IsDuplicateField(db, nAccreditationUID, "cCode", cCode))
            {
                // The error is keyed to "cCode" so it attaches to that field, and the offending
                // value is inserted into the message through string.Format.
                state.AddModelError("cCode", string.Format(L.__("ALREADY_EXISTS_IN_THE_SYSTEM_MSG"), cCode));
            }

        }
        /// <summary>
        /// Returns true when some other row has the same value in the named column and is active
        /// (lActive not 0) and not deleted (lDeleted 0). For example, with cCode "A1" and this key
        /// Y, an active, undeleted row with key X and code "A1" gives true, while an inactive or
        /// deleted row with that code gives false.
        /// </summary>
        private static bool IsDuplicateField(CymeToDataContext db, Guid accreditationUID, string fieldName, string fieldValue)
        {
            // Builds a System.Linq.Dynamic.Core predicate string, such as "cCode = @0" for
            // fieldName "cCode", with the value bound as parameter @0 instead of being written
            // into the string.
            string predicate = string.Format("{0} = @0", fieldName);
            // A null value is compared as an empty string. Any() stops at the first match, and the
            // key, active and deleted tests are applied in the same database query.
            return db.Accreditations.Where(predicate, fieldValue ?? string.Empty).Any(a =>
                a.nAccreditationUID != accreditationUID && a.lActive != 0 && a.lDeleted == 0);

        }
    }
    /// <summary>
    /// Has no members, so no extra attributes are added through it; the class-level MetadataType
    /// link still needs it to exist.
    /// </summary>
    public class Accreditation_MetaData
    {
    }
    #endregion
    #region Partial Class
    public partial class Accreditation : MetTrackModel
    {
        // Static constructor to associate meta data
        static Accreditation()
        {
            // Runs once, before first use of the type, and registers a provider so
            // TypeDescriptor-based readers see attributes declared on the metadata class as if
            // they were on Accreditation.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Accreditation)), typeof(Accreditation));
        }

        /// <summary>
        /// New instances start with the marker key from GuidHelper.KnownGuids.GuidNewRecord, and
        /// Insert replaces it with the key returned by the database.
        /// </summary>
        public Accreditation()
            : base()
        {
            // Set before OnCreated so any hook implementation already sees the marker key.
            this.nAccreditationUID = GuidHelper.KnownGuids.GuidNewRecord;
            this.OnCreated();
        }
        /// <summary>
        /// JsonIgnore and ScriptIgnore keep this and the next two members out of output from both
        /// Newtonsoft.Json and JavaScriptSerializer.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "Accreditations"; } }
        /// <summary>
        /// Must match the key column name used by the Column mapping and the DataServiceKey
        /// attribute.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nAccreditationUID"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return this.nAccreditationUID; } }

        /// <summary>
        /// Opens and disposes its own context; the single row is fetched by FirstOrDefault in the
        /// overload below before disposal. Returns null when the procedure yields no row.
        /// </summary>
        public static Accreditation Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
                return Retrieve(id, db);
        }
        /// <summary>
        /// Takes the caller's context so several operations can share one connection, and returns
        /// the first row the procedure yields or null.
        /// </summary>
        internal static Accreditation Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_Accreditations_RETRIEVE(id).FirstOrDefault();
        }
        /// <summary>
        /// Safe to use after the context is disposed only because the overload below has already
        /// copied the rows into memory.
        /// </summary>
        public static IQueryable<Accreditation> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
                return GetList(includeInactive, db);
        }
        internal static IQueryable<Accreditation> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The flag is passed to the procedure as 1 or 0. ToList runs the procedure now, and
            // AsQueryable wraps the in-memory list, so later query operators run as LINQ to
            // Objects rather than SQL.
            return db.spl_Accreditations_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }
        /// <summary>
        /// Results are already loaded by the time the context is disposed, since the overload below
        /// calls ToList inside the using block.
        /// </summary>
        public static IEnumerable<Accreditation> GetList(Expression<Func<Accreditation, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
                return GetList(predicate, includeInactive, db);
        }
        /// <summary>
        /// Queries the mapped table rather than a stored procedure, so the predicate must be
        /// translatable to SQL by LINQ to SQL or the query fails when ToList runs.
        /// </summary>
        internal static IEnumerable<Accreditation> GetList(Expression<Func<Accreditation, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // When true, rows are returned whatever their active and deleted flags are.
            if (includeInactive)
            {
                IQueryable<Accreditation> items = from ob in db.Accreditations.Where(predicate) select ob;
                return items.ToList();
            }
            else
            {
                // Otherwise the same active and not-deleted test used by the duplicate check is
                // added to the SQL, so with includeInactive false a row with lActive 0 or lDeleted
                // 1 is left out.
                IQueryable<Accreditation> items = from ob in db.Accreditations.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob;
                return items.ToList();
            }
        }
        /// <summary>
        /// Returns the new key and also writes it into nAccreditationUID so the instance refers to
        /// the stored row.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Runs before the procedure call so any control fields it stamps are already set when
            // their values are read for the call.
            UpdateControlFields(db, StampType.AddStamp);
            // Seeds the ref parameter with the marker key, and the procedure is expected to
            // overwrite it with the key it generated.
            Guid? nRetUID = (Guid?)GuidHelper.KnownGuids.GuidNewRecord;
            // tAddTime, the update fields, tMobileTime and tSystemUpdateTime are not passed, so
            // their stored values come from the procedure or the database rather than from this
            // instance.
            db.spl_Accreditations_INSERT(this.nCategoryUID, this.nSubCategoryUID, this.nFileUID, this.cCode, this.cDescription, this.cType, this.tStartDate, this.tEndDate, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref nRetUID);
            // Throws InvalidOperationException if the procedure leaves the ref value null.
            this.nAccreditationUID = nRetUID.Value;
            return nRetUID.Value;
        }
        /// <summary>
        /// Always returns true once the procedure call completes; failures surface only as
        /// exceptions from the call.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            // Uses the update stamp, and the call below passes nUpdateFacilityUID and
            // nUpdateUserUID rather than the add values.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Accreditations_UPDATE(this.nAccreditationUID, this.nCategoryUID, this.nSubCategoryUID, this.nFileUID, this.cCode, this.cDescription, this.cType, this.tStartDate, this.tEndDate, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }
        /// <summary>
        /// Returns the status byte set by the delete procedure, using the update user and facility
        /// fields.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Starts at 0 so a value is present if the procedure does not assign the output; if it
            // sets null, .Value throws InvalidOperationException.
            byte? nRet = (byte)0;
            db.spl_Accreditations_DELETE(this.nAccreditationUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref nRet);
            return nRet.Value;
        }

        #region Extensibility Method Definitions
        /// <summary>
        /// Declaration-only hooks for other parts of the partial class. Any hook with no
        /// implementation is dropped together with its calls, so the setters below pay nothing for
        /// it.
        /// </summary>
        partial void OnLoaded();
        partial void OnValidate(System.Data.Linq.ChangeAction action);
        partial void OnCreated();
        partial void OnnAccreditationUIDChanging(Guid value);
        partial void OnnAccreditationUIDChanged();
        partial void OnnCategoryUIDChanging(Guid? value);
        partial void OnnCategoryUIDChanged();
        partial void OnnSubCategoryUIDChanging(Guid? value);
        partial void OnnSubCategoryUIDChanged();
        partial void OnnFileUIDChanging(Guid? value);
        partial void OnnFileUIDChanged();
        partial void OncCodeChanging(string value);
        partial void OncCodeChanged();
        partial void OncDescriptionChanging(string value);
        partial void OncDescriptionChanged();
        partial void OncTypeChanging(string value);
        partial void OncTypeChanged();
        partial void OntStartDateChanging(DateTime? value);
        partial void OntStartDateChanged();
        partial void OntEndDateChanging(DateTime? value);
        partial void OntEndDateChanged();
        partial void OnmNotesChanging(string value);
        partial void OnmNotesChanged();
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

        /// <summary>
        /// Backing fields named by each Column's Storage value. LINQ to SQL writes rows into these
        /// fields directly when loading, so the property setters and their notifications do not run
        /// during materialization.
        /// </summary>
        private System.Guid _nAccreditationUID;

        private System.Nullable<System.Guid> _nCategoryUID;

        private System.Nullable<System.Guid> _nSubCategoryUID;

        private System.Nullable<System.Guid> _nFileUID;

        private string _cCode;

        private string _cDescription;

        private string _cType;

        private System.Nullable<System.DateTime> _tStartDate;

        private System.Nullable<System.DateTime> _tEndDate;

        private string _mNotes;

        /// <summary>
        /// Flag fields stored as SQL Int; elsewhere in this class a nonzero lActive means active
        /// and a zero lDeleted means not deleted.
        /// </summary>
        private int _lActive;

        private int _lDeleted;

        private int _lApproved;

        private int _lAdded;

        private System.Guid _nAddFacilityUID;

        private System.Guid _nAddUserUID;

        private System.DateTime _tAddTime;

        private System.Guid _nUpdateFacilityUID;

        private System.Guid _nUpdateUserUID;

        private System.DateTime _tUpdateTime;

        private System.DateTime _tMobileTime;

        private System.Nullable<System.DateTime> _tSystemUpdateTime;

        private System.Nullable<System.Guid> _nImportUID;

        /// <summary>
        /// Backing fields for the association properties at the end of the class, named by their
        /// Storage settings.
        /// </summary>
        private Category _Category;

        private SubCategory _SubCategory;

        private File _File;

        #region Column Mappings

        /// <summary>
        /// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency comparison.
        /// </summary>
        [Required]
        [Column(Storage = "_nAccreditationUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public System.Guid nAccreditationUID
        {
            get
            {
                return this._nAccreditationUID;
            }
            set
            {
                // Every column setter follows this shape: an equal value returns with no hooks or
                // notifications, otherwise the changing hook and SendPropertyChanging run before
                // the field write, and SendPropertyChanged with the property name and the changed
                // hook run after it.
                if ((this._nAccreditationUID != value))
                {
                    this.OnnAccreditationUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nAccreditationUID = value;
                    this.SendPropertyChanged("nAccreditationUID");
                    this.OnnAccreditationUIDChanged();
                }
            }
        }

        [ForeignKey("Category", "Category", "nCategoryUID")]
        [Column(Storage = "_nCategoryUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nCategoryUID
        {
            get
            {
                return this._nCategoryUID;
            }
            set
            {
                // Comparing two nullable Guids treats null and null as equal, so setting null on a
                // null value raises nothing.
                if ((this._nCategoryUID != value))
                {
                    this.OnnCategoryUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nCategoryUID = value;
                    this.SendPropertyChanged("nCategoryUID");
                    this.OnnCategoryUIDChanged();
                }
            }
        }

        [ForeignKey("SubCategory", "SubCategory", "nSubCategoryUID")]
        [Column(Storage = "_nSubCategoryUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nSubCategoryUID
        {
            get
            {
                return this._nSubCategoryUID;
            }
            set
            {
                if ((this._nSubCategoryUID != value))
                {
                    this.OnnSubCategoryUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nSubCategoryUID = value;
                    this.SendPropertyChanged("nSubCategoryUID");
                    this.OnnSubCategoryUIDChanged();
                }
            }
        }

        [ForeignKey("File", "Files", "nFileUID")]
        [Column(Storage = "_nFileUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nFileUID
        {
            get
            {
                return this._nFileUID;
            }
            set
            {
                if ((this._nFileUID != value))
                {
                    this.OnnFileUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nFileUID = value;
                    this.SendPropertyChanged("nFileUID");
                    this.OnnFileUIDChanged();
                }
            }
        }

        /// <summary>
        /// AllowEmptyStrings = true lets an empty code pass the Required check while null fails it,
        /// and StringLength(50) matches the NVarChar(50) column.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [Column(Storage = "_cCode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string cCode
        {
            get
            {
                return this._cCode;
            }
            set
            {
                if ((this._cCode != value))
                {
                    this.OncCodeChanging(value);
                    this.SendPropertyChanging();
                    this._cCode = value;
                    this.SendPropertyChanged("cCode");
                    this.OncCodeChanged();
                }
            }
        }

        /// <summary>
        /// The 50-character limit mirrors the NVarChar(50) column so too-long text fails validation
        /// before reaching the database.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cDescription", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cDescription
        {
            get
            {
                return this._cDescription;
            }
            set
            {
                if ((this._cDescription != value))
                {
                    this.OncDescriptionChanging(value);
                    this.SendPropertyChanging();
                    this._cDescription = value;
                    this.SendPropertyChanged("cDescription");
                    this.OncDescriptionChanged();
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cType", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cType
        {
            get
            {
                return this._cType;
            }
            set
            {
                if ((this._cType != value))
                {
                    this.OncTypeChanging(value);
                    this.SendPropertyChanging();
                    this._cType = value;
                    this.SendPropertyChanged("cType");
                    this.OncTypeChanged();
                }
            }
        }

        /// <summary>
        /// Nullable, and nothing in this class checks that tStartDate falls before tEndDate.
        /// </summary>
        [Column(Storage = "_tStartDate", DbType = "DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tStartDate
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
        public System.Nullable<System.DateTime> tEndDate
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

        /// <summary>
        /// Mapped to NVarChar(MAX), so unlike the other text columns it has no StringLength limit.
        /// </summary>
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

        /// <summary>
        /// Overrides a base member, and this value decides whether the row counts in the duplicate
        /// check and in the predicate-based GetList.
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
                    this.OnlActiveChanging(value);
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                    this.OnlActiveChanged();
                }
            }
        }

        /// <summary>
        /// Overrides a base member; only rows with 0 here count as existing in Validate and in the
        /// filtered GetList.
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
                    this.OnlDeletedChanging(value);
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                    this.OnlDeletedChanged();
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
                    this.OnlApprovedChanging(value);
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                    this.OnlApprovedChanged();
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
                    this.OnlAddedChanging(value);
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                    this.OnlAddedChanged();
                }
            }
        }

        /// <summary>
        /// The add facility and user are passed to the insert procedure, and the update pair to the
        /// update and delete procedures.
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
                    this.OnnAddFacilityUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                    this.OnnAddFacilityUIDChanged();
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
                    this.OnnAddUserUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                    this.OnnAddUserUIDChanged();
                }
            }
        }

        /// <summary>
        /// Not passed to the insert or update procedures, so its stored value is not taken from
        /// this property.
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
                    this.OntAddTimeChanging(value);
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                    this.OntAddTimeChanged();
                }
            }
        }

        /// <summary>
        /// Passed as the facility value to both the update and delete procedures.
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
                    this.OnnUpdateFacilityUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                    this.OnnUpdateFacilityUIDChanged();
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
                    this.OnnUpdateUserUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                    this.OnnUpdateUserUIDChanged();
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
                    this.OntUpdateTimeChanging(value);
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                    this.OntUpdateTimeChanged();
                }
            }
        }

        /// <summary>
        /// Non-nullable like tAddTime and tUpdateTime, and not sent by Insert or Update.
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
                    this.OntMobileTimeChanging(value);
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                    this.OntMobileTimeChanged();
                }
            }
        }

        /// <summary>
        /// The only nullable audit timestamp here, and none of the three procedures receives it.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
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
                    this.OntSystemUpdateTimeChanging(value);
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                    this.OntSystemUpdateTimeChanged();
                }
            }
        }

        /// <summary>
        /// Passed to both the insert and update procedures, so a value set here is stored with the
        /// row.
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
                    this.OnnImportUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                    this.OnnImportUIDChanged();
                }
            }
        }
        #endregion

        #region Child Property Mappings

        /// <summary>
        /// The ignore attributes keep the related object out of JSON output. ThisKey and OtherKey
        /// join nCategoryUID to the Category row's nCategoryUID.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Category_Accreditation", Storage = "_Category", ThisKey = "nCategoryUID", OtherKey = "nCategoryUID", IsForeignKey = true)]
        public Category Category
        {
            get
            {
                return this._Category;
            }
            // Only stores the reference; nCategoryUID is not changed, so the key and the object
            // are set independently.
            set
            {
                this._Category = value;
            }
        }
        /// <summary>
        /// Joins on nSubCategoryUID; like Category, setting it does not update the key property.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "SubCategory_Accreditation", Storage = "_SubCategory", ThisKey = "nSubCategoryUID", OtherKey = "nSubCategoryUID", IsForeignKey = true)]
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
        /// Joins nFileUID to the File row's nFileUID and stores the reference without touching
        /// nFileUID.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "File_Accreditation", Storage = "_File", ThisKey = "nFileUID", OtherKey = "nFileUID", IsForeignKey = true)]
        public File File
        {
            get
            {
                return this._File;
            }
            set
            {
                this._File = value;
            }
        }
        #endregion
    }
    #endregion
}
