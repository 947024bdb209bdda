/*
 * Maps one row of the dbo.Types table to an object and moves it to and from the database through
 * the spl_Types_* methods of CymeToDataContext. Retrieve reads a row by key. Insert and Update
 * call UpdateControlFields with an add or update stamp before sending the fields. Delete sends the
 * key with the update user and facility as they already stand. A new object holds
 * GuidHelper.KnownGuids.GuidNewRecord as its key until Insert copies in the key returned through a
 * ref parameter. A static constructor registers a type descriptor provider so the attributes
 * declared on Type_MetaData count as attributes of this class.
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
    /// Within this namespace the name Type resolves to this class rather than System.Type, because
    /// members of the enclosing namespace are found before names imported by the using directives.
    /// MetadataType names Type_MetaData as the class whose attributes describe these properties,
    /// Table and Column map the class to dbo.Types, and DataServiceKey names nTypeUID as the entity
    /// key.
    /// </summary>
    [MetadataType(typeof(Type_MetaData))]
    [System.Data.Services.Common.DataServiceKey("nTypeUID")]
    [Table(Name = "dbo.Types")]
    public class Type : MetTrackModel
    {
        /// <summary>
        /// Backing fields named by each Column's Storage; LINQ to SQL writes these directly when it
        /// reads a row, bypassing the setters and their notification calls.
        /// </summary>
        private Guid _nTypeUID;
        private Guid? _nCategoryUID;
        private Guid? _nSubCategoryUID;
        private Guid? _nImageUID;
        private Guid? _nManufacturerUID;
        /// <summary>
        /// Nullable decimals for Decimal(18,2) columns that allow NULL: up to 16 digits before the
        /// point and 2 after.
        /// </summary>
        private decimal? _nItemCost;
        private decimal? _nReplacementCost;
        /// <summary>
        /// The c strings map NVarChar(50) columns, except cDescription at 100, each with a matching
        /// StringLength; the m strings map NVarChar(MAX) and carry no length check.
        /// </summary>
        private string _cModelNumber;
        private string _cDescription;
        private string _cPartNumber;
        private string _cStockNumber;
        private string _cAuthority;
        private string _cClass;
        private string _cFamily;
        private string _cWeight;
        private string _cWeightUOM;
        private string _cDimension;
        private string _cArea;
        private string _mAccuracy;
        private string _mUncertaintyNotes;
        private string _mReceivingNotes;
        private string _mNotes;
        /// <summary>
        /// Status and stamp fields backing overrides of base members, plus nImportUID, which is not
        /// an override.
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
        /// Runs once, before the first instance is created or any static member is used. It
        /// registers an AssociatedMetadataTypeTypeDescriptionProvider so TypeDescriptor returns the
        /// attributes declared on Type_MetaData for these properties; code that reads attributes
        /// through TypeDescriptor would otherwise see only the attributes written in this file.
        /// </summary>
        static Type()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Type)), typeof(Type));
        }

        /// <summary>
        /// Seeds the key through its setter with GuidHelper.KnownGuids.GuidNewRecord, which
        /// PrimaryKey returns until Insert replaces it.
        /// </summary>
        public Type()
        {
            this.nTypeUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// These three overrides report the table name, key column name and current key, and they
        /// are kept out of JSON from both Newtonsoft and JavaScriptSerializer.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "Types"; } }
        /// <summary>
        /// The returned name is a literal equal to the key property's name, so a rename of nTypeUID
        /// does not change it.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nTypeUID"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nTypeUID; } }

        /// <summary>
        /// Opens a context of its own around the shared-context overload and disposes it on return;
        /// yields null when no row matches the id.
        /// </summary>
        public static Type Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// FirstOrDefault takes the first row the retrieve call yields and null when it yields
        /// none; any further rows are ignored.
        /// </summary>
        internal static Type Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_Types_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Returns the key the insert call leaves in pkey, which starts as GuidNewRecord and is
        /// passed by ref, after also storing it in nTypeUID.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Runs first so anything UpdateControlFields sets is already on the object when the
            // add fields are read for the call.
            UpdateControlFields(db, StampType.AddStamp);
            Guid? pkey = GuidHelper.KnownGuids.GuidNewRecord;
            // Passes every data column in declaration order, then the status flags, the add
            // facility and user, and nImportUID, but no times or update fields. The argument order
            // must match the method's parameters; many neighbours share a type, so swapping two
            // strings or two Guids would still compile.
            db.spl_Types_INSERT(this.nCategoryUID, this.nSubCategoryUID, this.nImageUID, this.nManufacturerUID, this.nItemCost, this.nReplacementCost, this.cModelNumber, this.cDescription, this.cPartNumber, this.cStockNumber, this.cAuthority, this.cClass, this.cFamily, this.cWeight, this.cWeightUOM, this.cDimension, this.cArea, this.mAccuracy, this.mUncertaintyNotes, this.mReceivingNotes, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref pkey);
            // Copies the returned key in through the setter; pkey.Value throws
            // InvalidOperationException if the call left pkey null, and nTypeUID then keeps the
            // seed.
            this.nTypeUID = pkey.Value;
            return pkey.Value;
        }

        /// <summary>
        /// Returns true once the call returns, so the Boolean carries no outcome; a failed call
        /// reaches the caller only as an exception.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            // Same column order as the insert, led by the key, with the update facility and user
            // in place of the add ones; no add field or time is sent, so the row's add stamp
            // cannot change through these arguments.
            db.spl_Types_UPDATE(this.nTypeUID, this.nCategoryUID, this.nSubCategoryUID, this.nImageUID, this.nManufacturerUID, this.nItemCost, this.nReplacementCost, this.cModelNumber, this.cDescription, this.cPartNumber, this.cStockNumber, this.cAuthority, this.cClass, this.cFamily, this.cWeight, this.cWeightUOM, this.cDimension, this.cArea, this.mAccuracy, this.mUncertaintyNotes, this.mReceivingNotes, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }

        /// <summary>
        /// No stamp runs here, so the update user and facility sent are the values already on the
        /// object, such as those from the last Update or from Retrieve. The result is the byte the
        /// call writes into pRetVal, or 0 if it leaves the seed in place; a null written back makes
        /// .Value throw.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            byte? pRetVal = 0;
            db.spl_Types_DELETE(this.nTypeUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref pRetVal);
            return pRetVal.Value;
        }

        /// <summary>
        /// Key column with UpdateCheck.Never, so LINQ to SQL leaves it out of concurrency
        /// comparisons; Required cannot fail on a Guid, so Guid.Empty passes validation.
        /// </summary>
        [Required]
        [Column(Storage = "_nTypeUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nTypeUID
        {
            get { return this._nTypeUID; }
            // Every setter below follows this order: compare, call SendPropertyChanging, write the
            // field, then call SendPropertyChanged with the property name as a literal. An equal
            // value skips both calls, and so does a write made by LINQ to SQL through Storage.
            set
            {
                if ((this._nTypeUID != value))
                {
                    this.SendPropertyChanging();
                    this._nTypeUID = value;
                    this.SendPropertyChanged("nTypeUID");
                }
            }
        }

        /// <summary>
        /// Lifted != on Guid? treats null and null as equal and null against any Guid as different,
        /// so clearing a set category sends notifications while clearing an empty one does not.
        /// </summary>
        [Column(Storage = "_nCategoryUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nCategoryUID
        {
            get { return this._nCategoryUID; }
            set
            {
                if ((this._nCategoryUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCategoryUID = value;
                    this.SendPropertyChanged("nCategoryUID");
                }
            }
        }

        /// <summary>
        /// Stored and sent apart from nCategoryUID; nothing in this class compares the two.
        /// </summary>
        [Column(Storage = "_nSubCategoryUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nSubCategoryUID
        {
            get { return this._nSubCategoryUID; }
            set
            {
                if ((this._nSubCategoryUID != value))
                {
                    this.SendPropertyChanging();
                    this._nSubCategoryUID = value;
                    this.SendPropertyChanged("nSubCategoryUID");
                }
            }
        }

        [Column(Storage = "_nImageUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nImageUID
        {
            get { return this._nImageUID; }
            set
            {
                if ((this._nImageUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImageUID = value;
                    this.SendPropertyChanged("nImageUID");
                }
            }
        }

        /// <summary>
        /// Like the other Guid? links, passed to Insert and Update as it stands, null included.
        /// </summary>
        [Column(Storage = "_nManufacturerUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nManufacturerUID
        {
            get { return this._nManufacturerUID; }
            set
            {
                if ((this._nManufacturerUID != value))
                {
                    this.SendPropertyChanging();
                    this._nManufacturerUID = value;
                    this.SendPropertyChanged("nManufacturerUID");
                }
            }
        }

        /// <summary>
        /// Decimal != compares numeric value, not scale, so 5.0m and 5.00m count as equal and
        /// setting one over the other sends nothing.
        /// </summary>
        [Column(Storage = "_nItemCost", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nItemCost
        {
            get { return this._nItemCost; }
            set
            {
                if ((this._nItemCost != value))
                {
                    this.SendPropertyChanging();
                    this._nItemCost = value;
                    this.SendPropertyChanged("nItemCost");
                }
            }
        }

        /// <summary>
        /// Held apart from nItemCost and sent right after it in both calls; this class derives
        /// neither from the other.
        /// </summary>
        [Column(Storage = "_nReplacementCost", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nReplacementCost
        {
            get { return this._nReplacementCost; }
            set
            {
                if ((this._nReplacementCost != value))
                {
                    this.SendPropertyChanging();
                    this._nReplacementCost = value;
                    this.SendPropertyChanged("nReplacementCost");
                }
            }
        }

        /// <summary>
        /// StringLength(50) mirrors NVarChar(50): a 51-character value fails DataAnnotations
        /// validation, while null and empty pass.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cModelNumber", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cModelNumber
        {
            get { return this._cModelNumber; }
            set
            {
                if ((this._cModelNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cModelNumber = value;
                    this.SendPropertyChanged("cModelNumber");
                }
            }
        }

        /// <summary>
        /// The only c field limited to 100, matching NVarChar(100); if the attribute and the column
        /// type drift apart, validation and the column will disagree on the limit.
        /// </summary>
        [StringLength(100)]
        [Column(Storage = "_cDescription", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cDescription
        {
            get { return this._cDescription; }
            set
            {
                if ((this._cDescription != value))
                {
                    this.SendPropertyChanging();
                    this._cDescription = value;
                    this.SendPropertyChanged("cDescription");
                }
            }
        }

        /// <summary>
        /// cPartNumber and cStockNumber share the 50-character limit and are sent next to each
        /// other, part number first.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cPartNumber", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cPartNumber
        {
            get { return this._cPartNumber; }
            set
            {
                if ((this._cPartNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cPartNumber = value;
                    this.SendPropertyChanged("cPartNumber");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cStockNumber", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cStockNumber
        {
            get { return this._cStockNumber; }
            set
            {
                if ((this._cStockNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cStockNumber = value;
                    this.SendPropertyChanged("cStockNumber");
                }
            }
        }

        /// <summary>
        /// cAuthority, cClass and cFamily are free text up to 50 characters, with no format check
        /// in this class.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cAuthority", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cAuthority
        {
            get { return this._cAuthority; }
            set
            {
                if ((this._cAuthority != value))
                {
                    this.SendPropertyChanging();
                    this._cAuthority = value;
                    this.SendPropertyChanged("cAuthority");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cClass", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cClass
        {
            get { return this._cClass; }
            set
            {
                if ((this._cClass != value))
                {
                    this.SendPropertyChanging();
                    this._cClass = value;
                    this.SendPropertyChanged("cClass");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cFamily", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cFamily
        {
            get { return this._cFamily; }
            set
            {
                if ((this._cFamily != value))
                {
                    this.SendPropertyChanging();
                    this._cFamily = value;
                    this.SendPropertyChanged("cFamily");
                }
            }
        }

        /// <summary>
        /// The weight is stored as NVarChar(50) text; nothing here parses it or ties it to
        /// cWeightUOM.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cWeight", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cWeight
        {
            get { return this._cWeight; }
            set
            {
                if ((this._cWeight != value))
                {
                    this.SendPropertyChanging();
                    this._cWeight = value;
                    this.SendPropertyChanged("cWeight");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cWeightUOM", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cWeightUOM
        {
            get { return this._cWeightUOM; }
            set
            {
                if ((this._cWeightUOM != value))
                {
                    this.SendPropertyChanging();
                    this._cWeightUOM = value;
                    this.SendPropertyChanged("cWeightUOM");
                }
            }
        }

        /// <summary>
        /// cDimension and cArea are also text up to 50 characters, sent just before the m fields.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cDimension", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cDimension
        {
            get { return this._cDimension; }
            set
            {
                if ((this._cDimension != value))
                {
                    this.SendPropertyChanging();
                    this._cDimension = value;
                    this.SendPropertyChanged("cDimension");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cArea", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cArea
        {
            get { return this._cArea; }
            set
            {
                if ((this._cArea != value))
                {
                    this.SendPropertyChanging();
                    this._cArea = value;
                    this.SendPropertyChanged("cArea");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) with no StringLength, so no length check runs before the insert or update
        /// call.
        /// </summary>
        [Column(Storage = "_mAccuracy", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mAccuracy
        {
            get { return this._mAccuracy; }
            set
            {
                if ((this._mAccuracy != value))
                {
                    this.SendPropertyChanging();
                    this._mAccuracy = value;
                    this.SendPropertyChanged("mAccuracy");
                }
            }
        }

        [Column(Storage = "_mUncertaintyNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mUncertaintyNotes
        {
            get { return this._mUncertaintyNotes; }
            set
            {
                if ((this._mUncertaintyNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mUncertaintyNotes = value;
                    this.SendPropertyChanged("mUncertaintyNotes");
                }
            }
        }

        [Column(Storage = "_mReceivingNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mReceivingNotes
        {
            get { return this._mReceivingNotes; }
            set
            {
                if ((this._mReceivingNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mReceivingNotes = value;
                    this.SendPropertyChanged("mReceivingNotes");
                }
            }
        }

        /// <summary>
        /// The last of the four NVarChar(MAX) fields; all four follow cArea in both calls.
        /// </summary>
        [Column(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mNotes
        {
            get { return this._mNotes; }
            set
            {
                if ((this._mNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mNotes = value;
                    this.SendPropertyChanged("mNotes");
                }
            }
        }

        /// <summary>
        /// Overrides a base member, so code typed as MetTrackModel reads and writes this column;
        /// Required never fails on an int.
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
        /// Sent by Insert and Update as a plain int; Delete sends only the key and the update user
        /// and facility, not this flag.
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

        /// <summary>
        /// nAddFacilityUID and nAddUserUID are sent only by Insert.
        /// </summary>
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
        /// No time field is sent by Insert, Update or Delete here, and none is copied back by them.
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

        /// <summary>
        /// Sent by Update after stamping and by Delete without it.
        /// </summary>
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
        /// The only nullable time, so a NULL in the row reads back as null instead of a default
        /// date.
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
        /// Not an override; it is the last value argument of both Insert, before the ref key, and
        /// Update.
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
