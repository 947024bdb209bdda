/*
 * Maps one row of the ImportSetups table for LINQ to SQL and carries the reading, saving and
 * checking of that row. Static Retrieve and GetList either open their own data context or reuse
 * one passed in by a caller, while Insert, Update and Delete send the row's fields to stored
 * procedures after stamping the control fields. Each mapped property raises change notifications
 * only when its value actually changes. Three extra default keys are not columns: they live as
 * rows in ImportDefaults, keyed by this setup's UID, and are read and written through their own
 * short-lived contexts. Validate checks the date formats, the automated-import settings and the
 * separator before handing off to the general validation.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.IO;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;
using GuidHelper;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names the key for data services, Table binds the class to the SQL table, and
    /// MetadataType points validation attributes at ImportSetup_MetaData, which the static
    /// constructor makes visible to TypeDescriptor.
    /// </summary>
    [DataServiceKey("nImportSetupUID")]
    [Table(Name = "dbo.ImportSetups")]
    [MetadataType(typeof(ImportSetup_MetaData))]
    public class ImportSetup : MetTrackModel
    {
        /// <summary>
        /// Backing fields for the mapped columns; each ColumnAttribute names one of them as
        /// Storage, so LINQ to SQL fills these fields directly when it materializes rows and skips
        /// the property setters and their change events.
        /// </summary>
        private Guid _nImportSetupUID;
        private Guid _nImportDefinitionUID;
        private string _cSeparator;
        private string _cDateFormat1;
        private string _cDateFormat2;
        private string _cDateFormat3;
        private string _cDateFormat4;
        private string _cDescription;
        private string _cFileExtension;
        private string _cTimezone;
        private int _nAutomatedOrder;
        private int _nSkipHeaderRows;
        /// <summary>
        /// The l-prefixed ints act as flags: the code only ever tests them against zero (lActive !=
        /// 0, lDeleted == 0, lAutomated != 0, lUseTab == 0), so any nonzero value counts as set.
        /// </summary>
        private int _lAutomated;
        private int _lConvertToCaps;
        private int _lUpdateExistingData;
        private int _lUseTab;
        private int _lUseInCalStandardsOnly;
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
        /// Storage for the ImportDefinition association; the property setter writes it directly
        /// with no change notification.
        /// </summary>
        private ImportDefinition _ImportDefinition;

        /////////////////////////////////////////////
        /// Data Model Helper functions
        /////////////////////////////////////////////

        // default constructor
        public ImportSetup()
        {
            // initialize to the default Guid - 00000000-0000-0000-0000-000000000000 - tells us this is a new record
            nImportSetupUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Runs once, before the type is first used; registering the associated-metadata provider
        /// lets TypeDescriptor-based consumers see the attributes declared on ImportSetup_MetaData
        /// as if they sat on this class.
        /// </summary>
        static ImportSetup()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ImportSetup)), typeof(ImportSetup));
        }

        /// <summary>
        /// These three overrides are hidden from both JavaScriptSerializer and Json.NET, so
        /// serialized setups carry only their data columns.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName { get { return "ImportSetups"; } }
        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName { get { return "nImportSetupUID"; } }
        /// <summary>
        /// Holds the new-record value until Insert copies the generated key into nImportSetupUID.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override Guid PrimaryKey { get { return nImportSetupUID; } }

        // Retrieve the specified record from the database by Primary Key - we assume a proper checked guid is coming in
        // Note:  Don't use this to support references, it'll create separate data contexts for each and all sorts of craziness!
        public static ImportSetup Retrieve(Guid id)
        {
            // The context is disposed on return, but FirstOrDefault has already run the procedure
            // and built the object by then.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        // This is what we call internally to allow us to pass the context in as an argument
        // that way we can build references with the same shared context as the parent objects
        internal static ImportSetup Retrieve(Guid id, CymeToDataContext db)
        {
            // FirstOrDefault yields null when the procedure returns no row for the id, so callers
            // must check for null.
            return db.spl_ImportSetups_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<ImportSetup> GetList(bool includeInactive = false)
        {
            // The inner overload lists the rows before this using block disposes the context.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<ImportSetup> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The bool is passed to the procedure as 1 or 0. ToList runs the procedure while the
            // context is still open, so the IQueryable returned wraps an in-memory list and any
            // further operators run in memory rather than in SQL.
            return db.spl_ImportSetups_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Opens its own context for one filtered query; the list is built inside, so the result
        /// remains usable after disposal.
        /// </summary>
        public static IEnumerable<ImportSetup> GetList(System.Linq.Expressions.Expression<Func<ImportSetup, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
        
        /// <summary>
        /// With includeInactive the predicate alone decides, so deleted and inactive rows come back
        /// too; otherwise the same query also keeps only rows with lDeleted == 0 and lActive != 0.
        /// Example: a row with lActive = 1 and lDeleted = 1 is returned only when includeInactive
        /// is true.
        /// </summary>
        internal static IEnumerable<ImportSetup> GetList(System.Linq.Expressions.Expression<Func<ImportSetup, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                var res = db.ImportSetups.Where(predicate).Select(ob => ob);
                return res.ToList();
            }
            else
            {
                // Because db.ImportSetups is a table query, the caller's predicate and the
                // active/not-deleted filter are composed into one SQL statement; ToList runs it
                // before the context can be disposed.
                var res = db.ImportSetups.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return res.ToList();
            }
        }

        // saves this particular copy as a NEW record in the database
        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamping comes first so that any control fields it sets, such as the add user and
            // facility passed below, are read after they are filled in.
            this.UpdateControlFields(db, StampType.AddStamp);

            // Starts as the new-record value and goes to the procedure by ref; the procedure
            // writes the generated key back into it.
            Guid? nNewId = GuidHelper.KnownGuids.GuidNewRecord;

            // Arguments are positional and must follow the procedure's parameter order; the key
            // itself is not sent, since the procedure creates it, and only the add stamps are
            // passed, not the update stamps or the times.
            db.spl_ImportSetups_INSERT(
                this.nImportDefinitionUID,
                this.cSeparator,
                this.cDateFormat1,
                this.cDateFormat2,
                this.cDateFormat3,
                this.cDateFormat4,
                this.cDescription,
                this.cFileExtension,
                this.cTimezone,
                this.nAutomatedOrder,
                this.nSkipHeaderRows,
                this.lAutomated,
                this.lConvertToCaps,
                this.lUpdateExistingData,
                this.lUseTab,
                this.lUseInCalStandardsOnly,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nAddFacilityUID,
                this.nAddUserUID,
                this.nImportUID,
                ref nNewId);

            // Copying the key back turns this object into a saved record, so later Update, Delete
            // and the nDefault setters address the new row. .Value throws
            // InvalidOperationException if the procedure left the output null.
            nImportSetupUID = nNewId.Value;
            return nNewId.Value;
        }

        // saves this particular copy to an existing record in the database
        internal override bool Update(CymeToDataContext db)
        {
            // Stamps first so that the update user and facility read below carry the values
            // UpdateControlFields sets.
            this.UpdateControlFields(db, StampType.UpdateStamp);

            // The key goes first to pick the row; unlike Insert, the update stamps are passed here
            // instead of the add stamps.
            db.spl_ImportSetups_UPDATE(
                this.nImportSetupUID,
                this.nImportDefinitionUID,
                this.cSeparator,
                this.cDateFormat1,
                this.cDateFormat2,
                this.cDateFormat3,
                this.cDateFormat4,
                this.cDescription,
                this.cFileExtension,
                this.cTimezone,
                this.nAutomatedOrder,
                this.nSkipHeaderRows,
                this.lAutomated,
                this.lConvertToCaps,
                this.lUpdateExistingData,
                this.lUseTab,
                this.lUseInCalStandardsOnly,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nUpdateFacilityUID,
                this.nUpdateUserUID,
                this.nImportUID);

            // Reports true whenever the procedure call returns without throwing; a failure
            // surfaces as an exception instead.
            return true;
        }

        // Marks this particular copy as Deleted in the database
        internal override Byte Delete(CymeToDataContext db)
        {
            // Starts at 0 and is passed by ref so the procedure can report its outcome; .Value
            // throws if the procedure sets it to null.
            Byte? bResult = 0;

            // No UpdateControlFields call here, so the update user and facility passed are
            // whatever this object already holds.
            db.spl_ImportSetups_DELETE(this.nImportSetupUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref bResult);

            return bResult.Value;
        }

        /////////////////////////////////////////////
        /// Data Model
        /////////////////////////////////////////////

        [ColumnAttribute(Storage = "_nImportSetupUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public Guid nImportSetupUID
        {
            get { return this._nImportSetupUID; }
            // Each setter follows the same pattern: when the new value equals the old one nothing
            // happens; otherwise SendPropertyChanging fires before the field changes and
            // SendPropertyChanged with the property name fires after it.
            set { if (this._nImportSetupUID != value) { this.SendPropertyChanging(); this._nImportSetupUID = value; this.SendPropertyChanged("nImportSetupUID"); } }
        }
        
        [ColumnAttribute(Storage = "_nImportDefinitionUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required]
        [ForeignKey("ImportDefinition", "ImportDefinitions", "nImportDefinitionUID")]
        public Guid nImportDefinitionUID
        {
            get { return this._nImportDefinitionUID; }
            set { if (this._nImportDefinitionUID != value) { this.SendPropertyChanging(); this._nImportDefinitionUID = value; this.SendPropertyChanged("nImportDefinitionUID"); } }
        }

        /// <summary>
        /// NChar columns are fixed length, so SQL Server pads shorter values with spaces;
        /// AllowEmptyStrings lets "" pass the Required check while null still fails it.
        /// </summary>
        [ColumnAttribute(Storage = "_cSeparator", DbType = "NChar(5) NOT NULL", CanBeNull = false)]
        [Required(AllowEmptyStrings = true)]
        [StringLength(5)]
        public string cSeparator
        {
            get { return this._cSeparator; }
            set { if (this._cSeparator != value) { this.SendPropertyChanging(); this._cSeparator = value; this.SendPropertyChanged("cSeparator"); } }
        }

        [ColumnAttribute(Storage = "_cDateFormat1", DbType = "NChar(10) NOT NULL", CanBeNull = false)]
        [Required(AllowEmptyStrings = true)]
        [StringLength(10)]
        public string cDateFormat1
        {
            get { return this._cDateFormat1; }
            set { if (this._cDateFormat1 != value) { this.SendPropertyChanging(); this._cDateFormat1 = value; this.SendPropertyChanged("cDateFormat1"); } }
        }

        /// <summary>
        /// Formats 2 to 4 may be null; Validate turns null into "" before checking each format.
        /// </summary>
        [ColumnAttribute(Storage = "_cDateFormat2", DbType = "NChar(10)", CanBeNull = true)]
        [StringLength(10)]
        public string cDateFormat2
        {
            get { return this._cDateFormat2; }
            set { if (this._cDateFormat2 != value) { this.SendPropertyChanging(); this._cDateFormat2 = value; this.SendPropertyChanged("cDateFormat2"); } }
        }

        [ColumnAttribute(Storage = "_cDateFormat3", DbType = "NChar(10)", CanBeNull = true)]
        [StringLength(10)]
        public string cDateFormat3
        {
            get { return this._cDateFormat3; }
            set { if (this._cDateFormat3 != value) { this.SendPropertyChanging(); this._cDateFormat3 = value; this.SendPropertyChanged("cDateFormat3"); } }
        }

        [ColumnAttribute(Storage = "_cDateFormat4", DbType = "NChar(10)", CanBeNull = true)]
        [StringLength(10)]
        public string cDateFormat4
        {
            get { return this._cDateFormat4; }
            set { if (this._cDateFormat4 != value) { this.SendPropertyChanging(); this._cDateFormat4 = value; this.SendPropertyChanged("cDateFormat4"); } }
        }

        [ColumnAttribute(Storage = "_cDescription", DbType = "NVarChar(200)", CanBeNull = true)]
        [StringLength(200)]
        public string cDescription
        {
            get { return this._cDescription; }
            set { if (this._cDescription != value) { this.SendPropertyChanging(); this._cDescription = value; this.SendPropertyChanged("cDescription"); } }
        }

        /// <summary>
        /// NChar(3) pads shorter extensions with spaces when stored, and StringLength rejects
        /// anything over three characters.
        /// </summary>
        [ColumnAttribute(Storage = "_cFileExtension", DbType = "NChar(3)", CanBeNull = true)]
        [StringLength(3)]
        public string cFileExtension
        {
            get { return this._cFileExtension; }
            set { if (this._cFileExtension != value) { this.SendPropertyChanging(); this._cFileExtension = value; this.SendPropertyChanged("cFileExtension"); } }
        }

        [ColumnAttribute(Storage = "_cTimezone", DbType = "NVarChar(32) NOT NULL", CanBeNull = false)]
        [Required(AllowEmptyStrings = true)]
        [StringLength(32)]
        public string cTimezone
        {
            get { return this._cTimezone; }
            set { if (this._cTimezone != value) { this.SendPropertyChanging(); this._cTimezone = value; this.SendPropertyChanged("cTimezone"); } }
        }

        /// <summary>
        /// When lAutomated is set, Validate demands a value above zero that no other active
        /// automated setup uses.
        /// </summary>
        [ColumnAttribute(Storage = "_nAutomatedOrder", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int nAutomatedOrder
        {
            get { return this._nAutomatedOrder; }
            set { if (this._nAutomatedOrder != value) { this.SendPropertyChanging(); this._nAutomatedOrder = value; this.SendPropertyChanged("nAutomatedOrder"); } }
        }

        [ColumnAttribute(Storage = "_nSkipHeaderRows", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int nSkipHeaderRows
        {
            get { return this._nSkipHeaderRows; }
            set { if (this._nSkipHeaderRows != value) { this.SendPropertyChanging(); this._nSkipHeaderRows = value; this.SendPropertyChanged("nSkipHeaderRows"); } }
        }

        [ColumnAttribute(Storage = "_lAutomated", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int lAutomated
        {
            get { return this._lAutomated; }
            set { if (this._lAutomated != value) { this.SendPropertyChanging(); this._lAutomated = value; this.SendPropertyChanged("lAutomated"); } }
        }

        [ColumnAttribute(Storage = "_lConvertToCaps", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int lConvertToCaps
        {
            get { return this._lConvertToCaps; }
            set { if (this._lConvertToCaps != value) { this.SendPropertyChanging(); this._lConvertToCaps = value; this.SendPropertyChanged("lConvertToCaps"); } }
        }

        [ColumnAttribute(Storage = "_lUpdateExistingData", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int lUpdateExistingData
        {
            get { return this._lUpdateExistingData; }
            set { if (this._lUpdateExistingData != value) { this.SendPropertyChanging(); this._lUpdateExistingData = value; this.SendPropertyChanged("lUpdateExistingData"); } }
        }

        /// <summary>
        /// When this flag is zero, Validate requires a non-blank cSeparator.
        /// </summary>
        [ColumnAttribute(Storage = "_lUseTab", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int lUseTab
        {
            get { return this._lUseTab; }
            set { if (this._lUseTab != value) { this.SendPropertyChanging(); this._lUseTab = value; this.SendPropertyChanged("lUseTab"); } }
        }

        [ColumnAttribute(Storage = "_lUseInCalStandardsOnly", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int lUseInCalStandardsOnly
        {
            get { return this._lUseInCalStandardsOnly; }
            set { if (this._lUseInCalStandardsOnly != value) { this.SendPropertyChanging(); this._lUseInCalStandardsOnly = value; this.SendPropertyChanged("lUseInCalStandardsOnly"); } }
        }

        [ColumnAttribute(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lActive
        {
            get { return this._lActive; }
            set { if (this._lActive != value) { this.SendPropertyChanging(); this._lActive = value; this.SendPropertyChanged("lActive"); } }
        }

        [ColumnAttribute(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lDeleted
        {
            get { return this._lDeleted; }
            set { if (this._lDeleted != value) { this.SendPropertyChanging(); this._lDeleted = value; this.SendPropertyChanged("lDeleted"); } }
        }

        [ColumnAttribute(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lApproved
        {
            get { return this._lApproved; }
            set { if (this._lApproved != value) { this.SendPropertyChanging(); this._lApproved = value; this.SendPropertyChanged("lApproved"); } }
        }

        [ColumnAttribute(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lAdded
        {
            get { return this._lAdded; }
            set { if (this._lAdded != value) { this.SendPropertyChanging(); this._lAdded = value; this.SendPropertyChanged("lAdded"); } }
        }

        [ColumnAttribute(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required]
        public override Guid nAddFacilityUID
        {
            get { return this._nAddFacilityUID; }
            set { if (this._nAddFacilityUID != value) { this.SendPropertyChanging(); this._nAddFacilityUID = value; this.SendPropertyChanged("nAddFacilityUID"); } }
        }

        [ColumnAttribute(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required]
        public override Guid nAddUserUID
        {
            get { return this._nAddUserUID; }
            set { if (this._nAddUserUID != value) { this.SendPropertyChanging(); this._nAddUserUID = value; this.SendPropertyChanged("nAddUserUID"); } }
        }

        [ColumnAttribute(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override DateTime tAddTime
        {
            get { return this._tAddTime; }
            set { if (this._tAddTime != value) { this.SendPropertyChanging(); this._tAddTime = value; this.SendPropertyChanged("tAddTime"); } }
        }

        [ColumnAttribute(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required]
        public override Guid nUpdateFacilityUID
        {
            get { return this._nUpdateFacilityUID; }
            set { if (this._nUpdateFacilityUID != value) { this.SendPropertyChanging(); this._nUpdateFacilityUID = value; this.SendPropertyChanged("nUpdateFacilityUID"); } }
        }

        [ColumnAttribute(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required]
        public override Guid nUpdateUserUID
        {
            get { return this._nUpdateUserUID; }
            set { if (this._nUpdateUserUID != value) { this.SendPropertyChanging(); this._nUpdateUserUID = value; this.SendPropertyChanged("nUpdateUserUID"); } }
        }

        [ColumnAttribute(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override DateTime tUpdateTime
        {
            get { return this._tUpdateTime; }
            set { if (this._tUpdateTime != value) { this.SendPropertyChanging(); this._tUpdateTime = value; this.SendPropertyChanged("tUpdateTime"); } }
        }

        [ColumnAttribute(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override DateTime tMobileTime
        {
            get { return this._tMobileTime; }
            set { if (this._tMobileTime != value) { this.SendPropertyChanging(); this._tMobileTime = value; this.SendPropertyChanged("tMobileTime"); } }
        }

        /// <summary>
        /// Neither Insert nor Update passes this value to its procedure.
        /// </summary>
        [ColumnAttribute(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
        {
            get { return this._tSystemUpdateTime; }
            set { if (this._tSystemUpdateTime != value) { this.SendPropertyChanging(); this._tSystemUpdateTime = value; this.SendPropertyChanged("tSystemUpdateTime"); } }
        }

        /// <summary>
        /// Nullable, and passed to both the insert and the update procedures.
        /// </summary>
        [ColumnAttribute(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nImportUID
        {
            get { return this._nImportUID; }
            set { if (this._nImportUID != value) { this.SendPropertyChanging(); this._nImportUID = value; this.SendPropertyChanged("nImportUID"); } }
        }

        /// <summary>
        /// Joins this row's nImportDefinitionUID to the key of the same name on ImportDefinition;
        /// it is hidden from both serializers and from editor member lists.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "ImportDefinition_ImportSetup", Storage = "_ImportDefinition", ThisKey = "nImportDefinitionUID", OtherKey = "nImportDefinitionUID", IsForeignKey = true)]
        [ScriptIgnore(), JsonIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        public ImportDefinition ImportDefinition
        {
            get { return this._ImportDefinition; }
            set { this._ImportDefinition = value; }
        }

        /////////////////////////////////////////////////////////////////////
        // Import Default Foreign Keys

        private Guid LookupImportDefault(string table, string field)
        {
            // Opens a fresh context on every call, so each read of an nDefault property runs its
            // own query. Only active, non-deleted defaults for this setup's UID with the given
            // table and column are considered, and when none match, FirstOrDefault on the Guid
            // projection yields Guid.Empty.
            using (CymeToDataContext Db = new CymeToDataContext())
            {
                Guid Res = Db.ImportDefaults.Where(
                    def => def.cTableName == table && def.cColumnName == field 
                    && def.lActive != 0 && def.lDeleted == 0 
                    && def.nImportSetupUID == this.nImportSetupUID)
                    .Select(def => def.nDefaultRecordUID)
                    .FirstOrDefault();
                return Res;
            }
        }


        private void UpdateImportDefaults(string table, string field, Guid value)
        {
            // While this setup is unsaved the value is dropped and stored nowhere, so the nDefault
            // properties must be set after Insert has assigned the key.
            if (GuidHandler.IsNewRecord(this.nImportSetupUID)) return;

            using (CymeToDataContext Db = new CymeToDataContext())
            {
                // Unlike the lookup, this search ignores lDeleted, so a row marked deleted but
                // still active can be found and revived below rather than duplicated. Db serves
                // only this search; the writes go through ImportDefault's own Delete, Update and
                // Insert.
                var existing = Db.ImportDefaults.Where(
                    def => def.cTableName == table && def.cColumnName == field
                    && def.lActive != 0
                    && def.nImportSetupUID == this.nImportSetupUID)
                    .FirstOrDefault();

                // Three cases follow: an existing row with a new-record value is deleted, which
                // clears the default; an existing row otherwise gets lDeleted reset and the new
                // key written; with no row, a new ImportDefault is created for this setup.
                if (existing != null && GuidHandler.IsNewRecord(value))
                {
                    existing.Delete();
                }
                else if (existing != null)
                {
                    existing.lDeleted = 0;
                    existing.nDefaultRecordUID = value;
                    existing.Update();
                }
                else
                {
                    ImportDefault def = new ImportDefault()
                    {
                        cTableName         = table,
                        cColumnName        = field,
                        nDefaultRecordUID  = value,
                        nImportSetupUID    = this.nImportSetupUID
                    };
                    def.Insert();
                }
            }
        }


        /// <summary>
        /// Foreign key reference to the Users Table. We hide the boiler plate code in these custom FK functions
        /// They dig up the defualts store in ImportDefaults associated with a particular import setting. They allow
        /// the record designer to add arbitrary defaults to the import that will be applied even on fields not baked 
        /// into the import spec sheet.
        /// </summary>
        [ForeignKey("User", "Users", "nUserUID")]
        public Guid nDefaultUserUID
        {
            // Not a mapped column, so Insert and Update never send it. Each get queries
            // ImportDefaults for the "Users"/"nUserUID" pair and each set writes that row, with
            // the facility and type defaults below following the same scheme under their own table
            // and column names.
            get { return LookupImportDefault("Users", "nUserUID"); }
            set { UpdateImportDefaults("Users", "nUserUID", value); }
        }

        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public Guid nDefaultFacilityUID
        {
            // Stored in ImportDefaults under table "Facilities" and column "nFacilityUID".
            get { return LookupImportDefault("Facilities", "nFacilityUID"); }
            set { UpdateImportDefaults("Facilities", "nFacilityUID", value); }
        }

        [ForeignKey("Type", "Types", "nTypeUID")]
        public Guid nDefaultTypeUID
        {
            // Stored in ImportDefaults under table "Types" and column "nTypeUID".
            get { return LookupImportDefault("Types", "nTypeUID"); }
            set { UpdateImportDefaults("Types", "nTypeUID", value); }
        }


        /////////////////////////////////////////////
        /// Validation
        /////////////////////////////////////////////

        public override void Validate(CymeToDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            //validate whether it is a date format or not
            string[] dateformatty = new string[] { (this.cDateFormat1 ?? "").Trim(), (this.cDateFormat2 ?? "").Trim(), (this.cDateFormat3 ?? "").Trim(), (this.cDateFormat4 ?? "").Trim() };
            // Parallel to the trimmed values above: index i pairs each format with its property
            // name, so an error for the third format is attached to cDateFormat3.
            string[] dateformattyp = new string[] { "cDateFormat1", "cDateFormat2", "cDateFormat3", "cDateFormat4" };
            // The bound of 4 matches both arrays; adding a fifth format means extending both of
            // them and this loop.
            for (int i = 0; i < 4; i++)
        	{
                if (!ImportHelper.ValidateFormat(dateformatty[i])) state.AddModelError(dateformattyp[i], L.__("INVALID_DATE_FORMAT_MSG"));
        	}
            //check if automated order input
            if (this.lAutomated != 0)
            {
                // Whitespace-only counts as missing here.
                if (string.IsNullOrWhiteSpace(cFileExtension))
                {
                    state.AddModelError("cFileExtension", string.Format(L.__("IS_REQUIRED_MSG"), L.__("FILE_EXTENSION")));
                }
                // Rejects zero and negative orders alike.
                if (!(nAutomatedOrder > 0))
                {
                    state.AddModelError("nAutomatedOrder", L.__("AUTOMATED_ORDER_GT_ZERO"));
                }

                //check for duplicates
                var Automated = db.ImportSetups.Where(s => s.lDeleted == 0 && s.lActive != 0 && s.lAutomated != 0 && s.nImportSetupUID != this.nImportSetupUID).ToList();
                // The list excludes this record by its UID, so saving an existing setup again does
                // not collide with itself. Comparisons run in memory after ToList. Example: if
                // active automated setup A has order 1, editing setup B to order 1 adds
                // AUTOMATED_ORDER_DUP.
                if (Automated.Any(x => x.nAutomatedOrder == this.nAutomatedOrder))
                {
                    state.AddModelError("nAutomatedOrder", L.__("AUTOMATED_ORDER_DUP"));
                }
                // Plain == on strings after ToList, so the match is exact and case-sensitive.
                if (Automated.Any(x => x.cFileExtension == this.cFileExtension))
                {
                    state.AddModelError("cFileExtension", L.__("FILE_EXTENSION_DUP"));
                }

                //Make sure that the file extension is valid
                var invalidChars = System.IO.Path.GetInvalidFileNameChars();
                // Null becomes an empty array, and each invalid character adds its own error, so
                // an extension with two bad characters records two errors under cFileExtension.
                foreach (var c in (this.cFileExtension ?? "").ToArray())
                    if (invalidChars.Contains(c))
                        state.AddModelError("cFileExtension", L.__("INVALID_VALUE"));
            }
            // Trim treats a whitespace-only separator as missing; for example, a tab typed as the
            // separator with lUseTab at 0 trims to length 0 and is reported as required.
            if (lUseTab==0)
                if ((this.cSeparator ?? "").Trim().Length == 0)
                    state.AddModelError("cSeparator", string.Format(L.__("IS_REQUIRED_MSG"), L.__("SEPARATOR")));
            // Runs after the checks above, so its errors are added to those already recorded in
            // state.
            Validate(state, formData);
        }

    }
}
