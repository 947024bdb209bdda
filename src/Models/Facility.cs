/*
 * Maps one row of dbo.Facilities onto a change-notifying entity and moves it to and from the
 * database through CymeToDataContext. The public Retrieve and GetList methods each open and
 * dispose their own context and materialize results before it closes; the internal overloads take
 * a context the caller already holds. Insert and Update call UpdateControlFields first and then
 * hand column values to the matching spl_Facilities_ call, while Delete sends only the key and the
 * current update stamps. Every column setter runs the same sequence of partial hook, change events
 * and field store. A nullable parent key links facilities into a hierarchy, and Parent,
 * GetCyclicalChildren and several computed properties walk it or query the database again on every
 * read.
 */
using bravator.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;

namespace bravator.Models
{
    [Table(Name = "dbo.Facilities")]
    [DataServiceKey("nFacilityUID")]
    [MetadataType(typeof(Facility_MetaData))]
    public partial class Facility : MetTrackModel
    {
        #region Private Columns
        /// <summary>
        /// Backing fields named in each Column attribute's Storage. When LINQ to SQL materializes a
        /// row it writes these fields directly, so loading a facility fires none of the change
        /// hooks or notifications in the setters.
        /// </summary>
        private System.Guid _nFacilityUID;
        private System.Nullable<System.Guid> _nCategoryUID;
        private System.Nullable<System.Guid> _nSubCategoryUID;
        private System.Nullable<System.Guid> _nParentFacilityUID;
        private System.Nullable<decimal> _nRate1;
        private System.Nullable<decimal> _nRate2;
        private System.Nullable<decimal> _nRate3;
        private System.Nullable<decimal> _nTaxRate;
        private string _cFacilityName;
        private string _cFacilityType;
        private string _cFacilityNumber;
        private string _cFacilityWebSite;
        private string _cTaxNumber;
        private string _cIndustryCode;
        private string _cCompanyCode;
        private string _cDivision;
        private string _cDistrict;
        private string _cAccountNumber;
        private string _cFedNumber;
        private System.Nullable<int> _lManufacturer;
        private System.Nullable<int> _lCustomer;
        private System.Nullable<int> _lSubContractor;
        private System.Nullable<int> _lLab;
        private System.Nullable<int> _lHandHeldUse;
        private System.Nullable<int> _lNoRecall;
        private System.Nullable<int> _lNoTax;
        private System.Nullable<int> _lInspectionRate;
        private string _mNotes;
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        /// <summary>
        /// Add and update stamp columns. Insert sends only the add pair of keys and Update only the
        /// update pair, and neither call passes tAddTime, tUpdateTime, tMobileTime or
        /// tSystemUpdateTime.
        /// </summary>
        private System.Guid _nAddFacilityUID;
        private System.Guid _nAddUserUID;
        private DateTime _tAddTime;
        private System.Guid _nUpdateFacilityUID;
        private System.Guid _nUpdateUserUID;
        private DateTime _tUpdateTime;
        private DateTime _tMobileTime;
        private System.Nullable<DateTime> _tSystemUpdateTime;
        private System.Nullable<System.Guid> _nImportUID;
        /// <summary>
        /// Association targets for the key fields above. They are plain references rather than
        /// EntityRef wrappers, so nothing in this class loads them when they are read.
        /// </summary>
        private Category _Category;
        private Facility _ParentFacility;
        private SubCategory _SubCategory;
        #endregion

        #region Partial Methods
        /// <summary>
        /// Extension hooks for each column setter. The Changing hook sees the incoming value before
        /// the field changes, and the Changed hook runs after the notifications. A hook with no
        /// implementing declaration in another part of the partial class is removed together with
        /// its call, so these cost nothing unless implemented.
        /// </summary>
        partial void OnnFacilityUIDChanging(Guid value);
        partial void OnnFacilityUIDChanged();
        partial void OnnCategoryUIDChanging(Guid? value);
        partial void OnnCategoryUIDChanged();
        partial void OnnSubCategoryUIDChanging(Guid? value);
        partial void OnnSubCategoryUIDChanged();
        partial void OnnParentFacilityUIDChanging(Guid? value);
        partial void OnnParentFacilityUIDChanged();
        partial void OnnRate1Changing(decimal? value);
        partial void OnnRate1Changed();
        partial void OnnRate2Changing(decimal? value);
        partial void OnnRate2Changed();
        partial void OnnRate3Changing(decimal? value);
        partial void OnnRate3Changed();
        partial void OnnTaxRateChanging(decimal? value);
        partial void OnnTaxRateChanged();
        partial void OncFacilityNameChanging(string value);
        partial void OncFacilityNameChanged();
        partial void OncFacilityTypeChanging(string value);
        partial void OncFacilityTypeChanged();
        partial void OncFacilityNumberChanging(string value);
        partial void OncFacilityNumberChanged();
        partial void OncFacilityWebSiteChanging(string value);
        partial void OncFacilityWebSiteChanged();
        partial void OncTaxNumberChanging(string value);
        partial void OncTaxNumberChanged();
        partial void OncIndustryCodeChanging(string value);
        partial void OncIndustryCodeChanged();
        partial void OncCompanyCodeChanging(string value);
        partial void OncCompanyCodeChanged();
        partial void OncDivisionChanging(string value);
        partial void OncDivisionChanged();
        partial void OncDistrictChanging(string value);
        partial void OncDistrictChanged();
        partial void OncAccountNumberChanging(string value);
        partial void OncAccountNumberChanged();
        partial void OncFedNumberChanging(string value);
        partial void OncFedNumberChanged();
        partial void OnlManufacturerChanging(int? value);
        partial void OnlManufacturerChanged();
        partial void OnlCustomerChanging(int? value);
        partial void OnlCustomerChanged();
        partial void OnlSubContractorChanging(int? value);
        partial void OnlSubContractorChanged();
        partial void OnlLabChanging(int? value);
        partial void OnlLabChanged();
        partial void OnlHandHeldUseChanging(int? value);
        partial void OnlHandHeldUseChanged();
        partial void OnlNoRecallChanging(int? value);
        partial void OnlNoRecallChanged();
        partial void OnlNoTaxChanging(int? value);
        partial void OnlNoTaxChanged();
        partial void OnlInspectionRateChanging(int? value);
        partial void OnlInspectionRateChanged();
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
        /// Table and key names that MetTrackModel code reads through these overrides. Both ignore
        /// attributes keep them out of output from JavaScriptSerializer and from Json.NET alike.
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override string TableName
        {
            get { return "Facilities"; }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nFacilityUID";
            }
        }

        /// <summary>
        /// Exposes nFacilityUID through the base type. It reads the GuidNewRecord value set by the
        /// constructor until Insert copies the generated key back.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override Guid PrimaryKey
        {
            get
            {
                return nFacilityUID;
            }
        }

        /// <summary>
        /// The assignment goes through the property setter, so its hooks and notifications can fire
        /// during construction. Insert does not send this value; it seeds its own output parameter
        /// with the same GuidNewRecord.
        /// </summary>
        public Facility()
        {
            nFacilityUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Registers a type description provider so that TypeDescriptor-based readers, such as the
        /// DataAnnotations Validator, see the attributes declared on the Facility_MetaData class
        /// named by MetadataType. Without it, those attributes reach only code that reads
        /// MetadataType itself. Running in the static constructor means this happens once, before
        /// any instance or static member is used.
        /// </summary>
        static Facility()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Facility)), typeof(Facility));
        }

        #region static Retrieval Methods
        /// <summary>
        /// Opens and disposes a context for a single lookup. The result is null when
        /// spl_Facilities_RETRIEVE yields no row, because FirstOrDefault then returns the default.
        /// </summary>
        public static Facility Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
                return Retrieve(id, db);
        }

        /// <summary>
        /// Overload for callers that already hold a context, so several reads share one context and
        /// the caller controls its lifetime.
        /// </summary>
        internal static Facility Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_Facilities_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Returns results that are already in memory. The internal overload lists them before this
        /// using block disposes the context, so further LINQ on the returned IQueryable runs
        /// against that list, not the database.
        /// </summary>
        public static IQueryable<Facility> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
                return GetList(includeInactive, db);
        }

        /// <summary>
        /// Maps the flag to the int the procedure takes; for example, includeInactive false passes
        /// 0, and which rows that excludes is decided inside spl_Facilities_LIST. ToList forces the
        /// call to run now while db is still alive, and AsQueryable only wraps the list.
        /// </summary>
        internal static IQueryable<Facility> GetList(bool includeInactive, CymeToDataContext db)
        {
            return db.spl_Facilities_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// The predicate is an expression tree, so it is composed into the query against
        /// db.Facilities instead of being run over loaded rows. A predicate that the provider
        /// cannot translate fails only when the list is materialized inside the internal overload.
        /// </summary>
        public static IEnumerable<Facility> GetList(Expression<Func<Facility, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
                return GetList(predicate, includeInactive, db);
        }

        internal static IEnumerable<Facility> GetList(Expression<Func<Facility, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive true only the caller's predicate applies, so rows with lDeleted
            // set come back too, not just inactive ones.
            if (includeInactive)
            {
                var s = db.Facilities.Where(predicate).Select(ob => ob);
                return s.ToList();
            }
            else
            {
                // The default filter keeps rows with lDeleted exactly 0 and any non-zero lActive.
                // For example, lActive 2 passes, while lDeleted 1 or lActive 0 drops the row.
                // ToList runs the query before the public overload disposes the context, and
                // Select(ob => ob) leaves the rows unchanged.
                var s = db.Facilities.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return s.ToList();

            }
        }

        #endregion

        #region data transaction methods

        /// <summary>
        /// Creates the row through spl_Facilities_INSERT and adopts the key it hands back.
        /// nFacilityUID itself is not sent, so whatever key the instance held before is replaced by
        /// the returned one.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamping comes first because nAddFacilityUID and nAddUserUID are read into the call
            // below. If it ran after the call, the row would carry the previous stamp values.
            UpdateControlFields(db, StampType.AddStamp);
            // Seed for the procedure's output parameter, which the procedure overwrites through
            // ref. If it came back null, .Value below would throw InvalidOperationException, and
            // nFacilityUID would keep its old value even though the procedure had already run.
            Guid? newKeyValue = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_Facilities_INSERT(nCategoryUID, nSubCategoryUID, nParentFacilityUID, nRate1, nRate2, nRate3, nTaxRate, cFacilityName, cFacilityType, cFacilityNumber, cFacilityWebSite, cTaxNumber, cIndustryCode, cCompanyCode, cDivision, cDistrict, cAccountNumber, cFedNumber, lManufacturer, lCustomer, lSubContractor, lLab, lHandHeldUse, lNoRecall, lNoTax, lInspectionRate, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newKeyValue);
            // Writing the key through the setter raises change notifications, so listeners see the
            // new record's key before Insert returns.
            nFacilityUID = newKeyValue.Value;
            return newKeyValue.Value;
        }

        /// <summary>
        /// Stamps nUpdateFacilityUID and nUpdateUserUID before they are read into
        /// spl_Facilities_UPDATE, then sends nFacilityUID with the editable columns and the add
        /// flags.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Facilities_UPDATE(nFacilityUID, nCategoryUID, nSubCategoryUID, nParentFacilityUID, nRate1, nRate2, nRate3, nTaxRate, cFacilityName, cFacilityType, cFacilityNumber, cFacilityWebSite, cTaxNumber, cIndustryCode, cCompanyCode, cDivision, cDistrict, cAccountNumber, cFedNumber, lManufacturer, lCustomer, lSubContractor, lLab, lHandHeldUse, lNoRecall, lNoTax, lInspectionRate, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // The result does not reflect how many rows the procedure changed. A failure surfaces
            // only as an exception from the call above.
            return true;
        }

        /// <summary>
        /// Sends the key with the current update stamps, which are not restamped here, and returns
        /// the byte the procedure writes into its output parameter. Its meaning is set by
        /// spl_Facilities_DELETE, and 0 is only the seed.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            byte? newKeyValue = 0;
            db.spl_Facilities_DELETE(nFacilityUID, nUpdateUserUID, nUpdateFacilityUID, ref newKeyValue);
            return newKeyValue.Value;
        }

        #endregion

        #region Columns

        /// <summary>
        /// Primary key. UpdateCheck.Never leaves it out of optimistic-concurrency comparisons, and
        /// Required makes validation demand a value.
        /// </summary>
        [Required]
        [Column(Storage = "_nFacilityUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public System.Guid nFacilityUID
        {
            get
            {
                return this._nFacilityUID;
            }
            set
            {
                // Setting an equal value returns without hooks or events. For a real change the
                // order is Changing hook, SendPropertyChanging, store, SendPropertyChanged with
                // the column name, then Changed hook, so PropertyChanging listeners can still read
                // the old value. Every column setter below follows this sequence.
                if ((this._nFacilityUID != value))
                {
                    this.OnnFacilityUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nFacilityUID = value;
                    this.SendPropertyChanged("nFacilityUID");
                    this.OnnFacilityUIDChanged();
                }
            }
        }

        /// <summary>
        /// Nullable key to Category, backing the Category association and CategoryDescription. Null
        /// means no category, and CategoryDescription then returns an empty string.
        /// </summary>
        [Column(Storage = "_nCategoryUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("Category", "Category", "nCategoryUID")]
        public System.Nullable<Guid> nCategoryUID
        {
            get
            {
                return this._nCategoryUID;
            }
            set
            {
                // This is the lifted != on Guid?. Null against null counts as equal and skips the
                // update, while null against any Guid, such as clearing a set category, counts as
                // a change and notifies.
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

        [Column(Storage = "_nSubCategoryUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("SubCategory", "SubCategory", "nSubCategoryUID")]
        public System.Nullable<Guid> nSubCategoryUID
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

        /// <summary>
        /// Self-reference into Facilities that links a facility to its parent; the ParentFacility
        /// association, Parent and GetCyclicalChildren all follow it. The setter accepts any key,
        /// including the facility's own, and GetCyclicalChildren is what detects a loop in this
        /// chain.
        /// </summary>
        [Column(Storage = "_nParentFacilityUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public System.Nullable<Guid> nParentFacilityUID
        {
            get
            {
                return this._nParentFacilityUID;
            }
            set
            {
                if ((this._nParentFacilityUID != value))
                {
                    this.OnnParentFacilityUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nParentFacilityUID = value;
                    this.SendPropertyChanged("nParentFacilityUID");
                    this.OnnParentFacilityUIDChanged();
                }
            }
        }

        /// <summary>
        /// Decimal(18,4) holds at most four places after the point, so a value such as 12.34567 is
        /// not stored exactly. nRate2 and nRate3 share this type.
        /// </summary>
        [Column(Storage = "_nRate1", DbType = "Decimal(18,4)", CanBeNull = true)]
        public System.Nullable<decimal> nRate1
        {
            get
            {
                return this._nRate1;
            }
            set
            {
                if ((this._nRate1 != value))
                {
                    this.OnnRate1Changing(value);
                    this.SendPropertyChanging();
                    this._nRate1 = value;
                    this.SendPropertyChanged("nRate1");
                    this.OnnRate1Changed();
                }
            }
        }

        [Column(Storage = "_nRate2", DbType = "Decimal(18,4)", CanBeNull = true)]
        public System.Nullable<decimal> nRate2
        {
            get
            {
                return this._nRate2;
            }
            set
            {
                if ((this._nRate2 != value))
                {
                    this.OnnRate2Changing(value);
                    this.SendPropertyChanging();
                    this._nRate2 = value;
                    this.SendPropertyChanged("nRate2");
                    this.OnnRate2Changed();
                }
            }
        }

        [Column(Storage = "_nRate3", DbType = "Decimal(18,4)", CanBeNull = true)]
        public System.Nullable<decimal> nRate3
        {
            get
            {
                return this._nRate3;
            }
            set
            {
                if ((this._nRate3 != value))
                {
                    this.OnnRate3Changing(value);
                    this.SendPropertyChanging();
                    this._nRate3 = value;
                    this.SendPropertyChanged("nRate3");
                    this.OnnRate3Changed();
                }
            }
        }

        /// <summary>
        /// Decimal(12,3) keeps three decimal places and at most nine digits before the point, a
        /// narrower range than the rate columns.
        /// </summary>
        [Column(Storage = "_nTaxRate", DbType = "Decimal(12,3)", CanBeNull = true)]
        public System.Nullable<decimal> nTaxRate
        {
            get
            {
                return this._nTaxRate;
            }
            set
            {
                if ((this._nTaxRate != value))
                {
                    this.OnnTaxRateChanging(value);
                    this.SendPropertyChanging();
                    this._nTaxRate = value;
                    this.SendPropertyChanged("nTaxRate");
                    this.OnnTaxRateChanged();
                }
            }
        }

        /// <summary>
        /// StringLength mirrors the NVarChar size, so a validation pass flags a 101-character name
        /// before it reaches the database. The setter itself accepts any length.
        /// </summary>
        [Column(Storage = "_cFacilityName", DbType = "NVarChar(100)", CanBeNull = true)]
        [StringLength(100)]
        public string cFacilityName
        {
            get
            {
                return this._cFacilityName;
            }
            set
            {
                // String != compares values ordinally. Null and the empty string count as
                // different, so switching between them notifies, while reassigning an equal string
                // does not.
                if ((this._cFacilityName != value))
                {
                    this.OncFacilityNameChanging(value);
                    this.SendPropertyChanging();
                    this._cFacilityName = value;
                    this.SendPropertyChanged("cFacilityName");
                    this.OncFacilityNameChanged();
                }
            }
        }

        [Column(Storage = "_cFacilityType", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cFacilityType
        {
            get
            {
                return this._cFacilityType;
            }
            set
            {
                if ((this._cFacilityType != value))
                {
                    this.OncFacilityTypeChanging(value);
                    this.SendPropertyChanging();
                    this._cFacilityType = value;
                    this.SendPropertyChanged("cFacilityType");
                    this.OncFacilityTypeChanged();
                }
            }
        }

        [Column(Storage = "_cFacilityNumber", DbType = "NVarChar(100)", CanBeNull = true)]
        [StringLength(100)]
        public string cFacilityNumber
        {
            get
            {
                return this._cFacilityNumber;
            }
            set
            {
                if ((this._cFacilityNumber != value))
                {
                    this.OncFacilityNumberChanging(value);
                    this.SendPropertyChanging();
                    this._cFacilityNumber = value;
                    this.SendPropertyChanged("cFacilityNumber");
                    this.OncFacilityNumberChanged();
                }
            }
        }

        [Column(Storage = "_cFacilityWebSite", DbType = "NVarChar(255)", CanBeNull = true)]
        [StringLength(255)]
        public string cFacilityWebSite
        {
            get
            {
                return this._cFacilityWebSite;
            }
            set
            {
                if ((this._cFacilityWebSite != value))
                {
                    this.OncFacilityWebSiteChanging(value);
                    this.SendPropertyChanging();
                    this._cFacilityWebSite = value;
                    this.SendPropertyChanged("cFacilityWebSite");
                    this.OncFacilityWebSiteChanged();
                }
            }
        }

        [Column(Storage = "_cTaxNumber", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cTaxNumber
        {
            get
            {
                return this._cTaxNumber;
            }
            set
            {
                if ((this._cTaxNumber != value))
                {
                    this.OncTaxNumberChanging(value);
                    this.SendPropertyChanging();
                    this._cTaxNumber = value;
                    this.SendPropertyChanged("cTaxNumber");
                    this.OncTaxNumberChanged();
                }
            }
        }

        [Column(Storage = "_cIndustryCode", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cIndustryCode
        {
            get
            {
                return this._cIndustryCode;
            }
            set
            {
                if ((this._cIndustryCode != value))
                {
                    this.OncIndustryCodeChanging(value);
                    this.SendPropertyChanging();
                    this._cIndustryCode = value;
                    this.SendPropertyChanged("cIndustryCode");
                    this.OncIndustryCodeChanged();
                }
            }
        }

        [Column(Storage = "_cCompanyCode", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cCompanyCode
        {
            get
            {
                return this._cCompanyCode;
            }
            set
            {
                if ((this._cCompanyCode != value))
                {
                    this.OncCompanyCodeChanging(value);
                    this.SendPropertyChanging();
                    this._cCompanyCode = value;
                    this.SendPropertyChanged("cCompanyCode");
                    this.OncCompanyCodeChanged();
                }
            }
        }

        [Column(Storage = "_cDivision", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cDivision
        {
            get
            {
                return this._cDivision;
            }
            set
            {
                if ((this._cDivision != value))
                {
                    this.OncDivisionChanging(value);
                    this.SendPropertyChanging();
                    this._cDivision = value;
                    this.SendPropertyChanged("cDivision");
                    this.OncDivisionChanged();
                }
            }
        }

        [Column(Storage = "_cDistrict", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cDistrict
        {
            get
            {
                return this._cDistrict;
            }
            set
            {
                if ((this._cDistrict != value))
                {
                    this.OncDistrictChanging(value);
                    this.SendPropertyChanging();
                    this._cDistrict = value;
                    this.SendPropertyChanged("cDistrict");
                    this.OncDistrictChanged();
                }
            }
        }

        [Column(Storage = "_cAccountNumber", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cAccountNumber
        {
            get
            {
                return this._cAccountNumber;
            }
            set
            {
                if ((this._cAccountNumber != value))
                {
                    this.OncAccountNumberChanging(value);
                    this.SendPropertyChanging();
                    this._cAccountNumber = value;
                    this.SendPropertyChanged("cAccountNumber");
                    this.OncAccountNumberChanged();
                }
            }
        }

        [Column(Storage = "_cFedNumber", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cFedNumber
        {
            get
            {
                return this._cFedNumber;
            }
            set
            {
                if ((this._cFedNumber != value))
                {
                    this.OncFedNumberChanging(value);
                    this.SendPropertyChanging();
                    this._cFedNumber = value;
                    this.SendPropertyChanged("cFedNumber");
                    this.OncFedNumberChanged();
                }
            }
        }

        /// <summary>
        /// These Int flag columns are nullable, so null stays distinct from 0, both in the setters'
        /// comparison and in what the procedures receive.
        /// </summary>
        [Column(Storage = "_lManufacturer", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lManufacturer
        {
            get
            {
                return this._lManufacturer;
            }
            set
            {
                if ((this._lManufacturer != value))
                {
                    this.OnlManufacturerChanging(value);
                    this.SendPropertyChanging();
                    this._lManufacturer = value;
                    this.SendPropertyChanged("lManufacturer");
                    this.OnlManufacturerChanged();
                }
            }
        }

        [Column(Storage = "_lCustomer", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lCustomer
        {
            get
            {
                return this._lCustomer;
            }
            set
            {
                if ((this._lCustomer != value))
                {
                    this.OnlCustomerChanging(value);
                    this.SendPropertyChanging();
                    this._lCustomer = value;
                    this.SendPropertyChanged("lCustomer");
                    this.OnlCustomerChanged();
                }
            }
        }

        [Column(Storage = "_lSubContractor", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lSubContractor
        {
            get
            {
                return this._lSubContractor;
            }
            set
            {
                if ((this._lSubContractor != value))
                {
                    this.OnlSubContractorChanging(value);
                    this.SendPropertyChanging();
                    this._lSubContractor = value;
                    this.SendPropertyChanged("lSubContractor");
                    this.OnlSubContractorChanged();
                }
            }
        }

        [Column(Storage = "_lLab", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lLab
        {
            get
            {
                return this._lLab;
            }
            set
            {
                if ((this._lLab != value))
                {
                    this.OnlLabChanging(value);
                    this.SendPropertyChanging();
                    this._lLab = value;
                    this.SendPropertyChanged("lLab");
                    this.OnlLabChanged();
                }
            }
        }

        [Column(Storage = "_lHandHeldUse", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lHandHeldUse
        {
            get
            {
                return this._lHandHeldUse;
            }
            set
            {
                if ((this._lHandHeldUse != value))
                {
                    this.OnlHandHeldUseChanging(value);
                    this.SendPropertyChanging();
                    this._lHandHeldUse = value;
                    this.SendPropertyChanged("lHandHeldUse");
                    this.OnlHandHeldUseChanged();
                }
            }
        }

        [Column(Storage = "_lNoRecall", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lNoRecall
        {
            get
            {
                return this._lNoRecall;
            }
            set
            {
                if ((this._lNoRecall != value))
                {
                    this.OnlNoRecallChanging(value);
                    this.SendPropertyChanging();
                    this._lNoRecall = value;
                    this.SendPropertyChanged("lNoRecall");
                    this.OnlNoRecallChanged();
                }
            }
        }

        [Column(Storage = "_lNoTax", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lNoTax
        {
            get
            {
                return this._lNoTax;
            }
            set
            {
                if ((this._lNoTax != value))
                {
                    this.OnlNoTaxChanging(value);
                    this.SendPropertyChanging();
                    this._lNoTax = value;
                    this.SendPropertyChanged("lNoTax");
                    this.OnlNoTaxChanged();
                }
            }
        }

        [Column(Storage = "_lInspectionRate", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lInspectionRate
        {
            get
            {
                return this._lInspectionRate;
            }
            set
            {
                if ((this._lInspectionRate != value))
                {
                    this.OnlInspectionRateChanging(value);
                    this.SendPropertyChanging();
                    this._lInspectionRate = value;
                    this.SendPropertyChanged("lInspectionRate");
                    this.OnlInspectionRateChanged();
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) with no StringLength, so mNotes has no length check on the model side.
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
        /// The override columns below implement members declared on MetTrackModel, so code written
        /// against the base type can read and set them without knowing Facility. GetList's default
        /// filter treats any non-zero lActive as active.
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
        /// lDeleted must be exactly 0 for GetList's default filter to include a facility; any other
        /// value hides it.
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

        [Required]        
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        [Required]        
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        [Required]        
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        [Required]        
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
        /// The only nullable stamp column. Neither Insert nor Update sends it, so it changes only
        /// through this setter or when a loaded row supplies it.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.Nullable<DateTime> tSystemUpdateTime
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
        /// Nullable import key. Both Insert and Update send it, so whatever it holds is written
        /// back on every save.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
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
                    this.OnnImportUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                    this.OnnImportUIDChanged();
                }
            }
        }
        #endregion

        #region Associations
        /// <summary>
        /// The association setters store the reference without notifications and without touching
        /// the key column. Assigning Category leaves nCategoryUID unchanged, so the two are kept in
        /// step only by setting both. The ignore attributes keep these objects out of serialized
        /// output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Category_Facility", Storage = "_Category", ThisKey = "nCategoryUID", OtherKey = "nCategoryUID", IsForeignKey = true)]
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

        /// <summary>
        /// Follows the same nParentFacilityUID link as Parent but returns only what was assigned,
        /// whereas Parent runs a retrieval on every read.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Facility_Facility", Storage = "_ParentFacility", ThisKey = "nParentFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        public Facility ParentFacility
        {
            get
            {
                return this._ParentFacility;
            }
            set
            {
                this._ParentFacility = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "SubCategory_Facility", Storage = "_SubCategory", ThisKey = "nSubCategoryUID", OtherKey = "nSubCategoryUID", IsForeignKey = true)]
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
        #endregion

        #region Supporting Properties

        /// <summary>
        /// Each read calls Category.Retrieve for the current key, so showing this for a list costs
        /// one lookup per facility. A null key gives an empty string, and a key whose lookup yields
        /// null would throw NullReferenceException at .cDescription.
        /// </summary>
        public string CategoryDescription
        {
            get
            {
                return nCategoryUID.HasValue ? Category.Retrieve(nCategoryUID.Value).cDescription : "";
            }
        }

        /// <summary>
        /// Same lookup pattern as CategoryDescription, applied to SubCategory with nSubCategoryUID.
        /// </summary>
        public string SubCategoryDescription
        {
            get
            {
                return nSubCategoryUID.HasValue ? SubCategory.Retrieve(nSubCategoryUID.Value).cDescription : "";
            }
        }

        /// <summary>
        /// Adds one rule on top of the base checks, then defers to base.Validate(state). db and
        /// formData are accepted to match the override signature but are not used here.
        /// </summary>
        public override void Validate(CymeToDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            // The check runs only when the submitted form produced a cFacilityName entry, so a
            // model validated without that key skips it entirely.
            if (state.ContainsKey("cFacilityName"))
            {
                // AttemptedValue is the raw posted text. Null or empty fails, but a name made only
                // of spaces passes, because IsNullOrEmpty does not trim.
                if (string.IsNullOrEmpty(state["cFacilityName"].Value.AttemptedValue))
                    state.AddModelError("cFacilityName", L.__("YOU_CANNOT_SUPPLY_BLANK_FACILITY_NAME_MSG"));
            }
            // Runs after the name rule, so both sets of errors collect in the same
            // ModelStateDictionary. Only state is passed, so the base check sees neither db nor
            // formData.
            base.Validate(state);
        }

        /// <summary>
        /// Not cached: each read opens a new context and counts again. It carries no ignore
        /// attribute, so serializing a facility to JSON or showing it in a view also triggers one
        /// count query per facility.
        /// </summary>
        public int TotalAssets
        {
            get
            {
                return GetAssetCount();
            }
        }
        #endregion

        #region Helper functions
        /// <summary>
        /// Ignored by both serializers, because reading it runs a retrieval.
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public Facility Parent
        {
            get
            {
                    // Without a parent key this returns a fresh Facility, not null, and that
                    // instance's key is GuidNewRecord from the constructor. With a key it returns
                    // Facility.Retrieve's result, which is null when the row is missing, so
                    // callers see null only for a dangling parent key.
                    return nParentFacilityUID.HasValue ? Facility.Retrieve(nParentFacilityUID.Value) : new Facility();
            }
        }

        /// <summary>
        /// Counts assets of this facility that are not deleted (lDeleted 0) and active (lActive
        /// non-zero), using its own short-lived context.
        /// </summary>
        private int GetAssetCount()
        {
            using (var db = new CymeToDataContext())
            {
                // The lambda is an expression over db.Assets, and it captures this instance's
                // nFacilityUID at the moment of the call.
                int rtn = db.Assets.Count(assets => assets.lDeleted == 0 && assets.lActive != 0 && assets.nFacilityUID == nFacilityUID);
                return rtn;
            }
        }
        #endregion

        #region Statics
        /// <summary>
        /// Walks up the parent chain from current and returns the first facility whose key was
        /// already visited, that is, where the chain loops back. It returns null when the walk ends
        /// without a repeat. current must not be null, because its key is read before any check.
        /// For example, if A's parent is B and B's parent is A, and the loop test holds for both,
        /// then pass one records A and moves to B, pass two records B and moves to A, and pass
        /// three finds A and returns it.
        /// </summary>
        public static Facility GetCyclicalChildren(Facility current)
        {
            int count = 100; // allow for some really large facility hierarchies then bail when we think there is an infinite loop 
            // Visited keys in walk order. Contains does a linear scan, which stays small because
            // the counter bounds the walk.
            List<System.Guid> facIDs = new List<System.Guid>();
            Facility rtn = null;
            do
            {
                // A repeated key means the chain loops. The facility reached the second time is
                // returned, not the one whose parent closed the loop.
                if (facIDs.Contains(current.nFacilityUID))
                {
                    rtn = current;
                    break;
                }
                else
                    facIDs.Add(current.nFacilityUID);

                // Each step costs a retrieval here and another for current.Parent in the loop
                // test, so a walk of n levels makes about 2n lookups. The test stops on a null
                // facility or parent, on a key IsExistingRecord rejects, or when count runs out.
                // count-- > 0 compares before decrementing, so it passes for 100 down to 1, and
                // the body runs at most 101 times.
                current = current.Parent;
            }
            while (current != null && current.Parent != null && GuidHelper.GuidHandler.IsExistingRecord(current.nFacilityUID) && count-- > 0);

            // Null when no repeat was found, including when the walk stopped on the counter, so a
            // chain longer than the limit returns the same result as a chain with no loop.
            return rtn;
        }
        #endregion
    }
}
