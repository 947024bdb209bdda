/*
 * Maps one row of the dbo.vw_Assets view onto a flat object for LINQ to SQL, holding every column
 * in a private field behind a plain get/set property. The Column attributes give the SQL type and
 * nullability LINQ to SQL uses when it materializes rows. Required and StringLength repeat those
 * limits for DataAnnotations validation. The static constructor registers a type description
 * provider so that code reading attributes through TypeDescriptor also sees any associated
 * metadata class. No property holds logic: values pass through unchanged both ways, and nothing
 * keeps related members, such as a key and its name, in step.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;


namespace bravator.Models
{
    /// <summary>
    /// The Name includes the dbo schema. No Column attribute below sets Name, so each property maps
    /// to the view column whose name matches it exactly; renaming a property without adding a Name
    /// breaks that column's mapping.
    /// </summary>
    [Table(Name = @"dbo.vw_Assets")]
    public class vw_Asset : MetTrackDatabaseView
    {
        #region Class Definition

        /// <summary>
        /// Runs once per application domain, before the first instance is built or any static
        /// member is touched. The provider below is therefore registered once, not stacked again
        /// for every row LINQ to SQL materializes.
        /// </summary>
        static vw_Asset()
        {
            // AssociatedMetadataTypeTypeDescriptionProvider lets TypeDescriptor merge in
            // attributes from a class named by a MetadataType attribute. Only callers that read
            // attributes through TypeDescriptor see the merged set. Code that uses plain
            // reflection on the properties still sees only the attributes written in this file.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_Asset)), typeof(vw_Asset));
        }

        /// <summary>
        /// LINQ to SQL creates each row with this parameterless constructor and then assigns every
        /// mapped property, so it must stay public and take no arguments. Nothing is initialized
        /// here: until assigned, strings and nullable members are null and value-type members hold
        /// their defaults.
        /// </summary>
        public vw_Asset() { }

        /// <summary>
        /// Every column repeats one shape: a private field, validation attributes, a Column
        /// attribute, and a property whose accessors only read and write the field. No Column sets
        /// Storage, so LINQ to SQL loads rows through these setters; any logic added to a setter
        /// runs once per column for every materialized row.
        /// </summary>
        private Guid _nAssetUID;
        /// <summary>
        /// Required rejects only null. A Guid, int or DateTime member can never be null, so on
        /// those members this attribute is always met. Only CanBeNull = false, together with the
        /// NOT NULL in DbType, states the column's rule.
        /// </summary>
        [Required]
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nAssetUID
        {
            get { return this._nAssetUID; }
            // The setter stores the value exactly as given and raises no event. A value assigned
            // in code is held as-is until read, and the setter itself never checks it against the
            // attributes above.
            set { this._nAssetUID = value; }
        }

        /// <summary>
        /// Holds the facility key only. cFacilityName and cFacilityNumber further down are separate
        /// columns that the class never keeps in step, so setting a new key leaves the loaded name
        /// and number untouched.
        /// </summary>
        private Guid _nFacilityUID;
        /// <summary>
        /// AutoSync.Never tells LINQ to SQL not to re-read this column after an insert or update.
        /// After SubmitChanges the property keeps the value the object held, not anything the
        /// database computed.
        /// </summary>
        [Required]
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nFacilityUID
        {
            get { return this._nFacilityUID; }
            set { this._nFacilityUID = value; }
        }

        /// <summary>
        /// A nullable Guid with CanBeNull = true lets a NULL in the view load as null. Read
        /// nDepartmentUID.Value only after HasValue is true, since otherwise it throws
        /// InvalidOperationException. cDepartment and cDepartmentNumber hold the matching text as
        /// separate columns.
        /// </summary>
        private System.Nullable<Guid> _nDepartmentUID;
        /// <summary>
        /// If this property were a plain Guid, LINQ to SQL would throw during materialization on
        /// the first row whose column is NULL. The CLR type and CanBeNull must therefore change
        /// together.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nDepartmentUID
        {
            get { return this._nDepartmentUID; }
            set { this._nDepartmentUID = value; }
        }

        /// <summary>
        /// nTypeUID is required here, while nTyTypeUID near the end of the class is a different,
        /// nullable column. The class never checks that the two agree.
        /// </summary>
        private Guid _nTypeUID;
        [Required]
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nTypeUID
        {
            get { return this._nTypeUID; }
            set { this._nTypeUID = value; }
        }

        /// <summary>
        /// Nullable manufacturer key whose text is cManufacturer. The Ty group has its own
        /// nTyManufacturerUID and cTyManufacturer, and all four are loaded independently.
        /// </summary>
        private System.Nullable<Guid> _nManufacturerUID;
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nManufacturerUID
        {
            get { return this._nManufacturerUID; }
            set { this._nManufacturerUID = value; }
        }

        /// <summary>
        /// nCategoryUID and nSubCategoryUID are separate nullable keys. Nothing here requires the
        /// sub-category key to be null when the category key is, so check each one on its own.
        /// </summary>
        private System.Nullable<Guid> _nCategoryUID;
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nCategoryUID
        {
            get { return this._nCategoryUID; }
            set { this._nCategoryUID = value; }
        }

        private System.Nullable<Guid> _nSubCategoryUID;
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nSubCategoryUID
        {
            get { return this._nSubCategoryUID; }
            set { this._nSubCategoryUID = value; }
        }

        /// <summary>
        /// Nullable key whose text column is cInventoryBy. That column allows 101 characters rather
        /// than the 100 or 50 used by most other text columns.
        /// </summary>
        private System.Nullable<Guid> _nInventoryByUID;
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nInventoryByUID
        {
            get { return this._nInventoryByUID; }
            set { this._nInventoryByUID = value; }
        }

        /// <summary>
        /// nParentUID, cParentBarcode and cParentID are three independent columns, so code must not
        /// infer one from another. For example, this object can hold a null parent key together
        /// with a non-null parent barcode.
        /// </summary>
        private System.Nullable<Guid> _nParentUID;
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nParentUID
        {
            get { return this._nParentUID; }
            set { this._nParentUID = value; }
        }

        /// <summary>
        /// The maintenance, assigned and authorized facility keys each have a name column of 100
        /// characters and a number column of 50 further down. They follow the same layout as
        /// nFacilityUID with cFacilityName and cFacilityNumber.
        /// </summary>
        private System.Nullable<Guid> _nMaintenanceFacUID;
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nMaintenanceFacUID
        {
            get { return this._nMaintenanceFacUID; }
            set { this._nMaintenanceFacUID = value; }
        }

        private System.Nullable<Guid> _nAssignedFacUID;
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nAssignedFacUID
        {
            get { return this._nAssignedFacUID; }
            set { this._nAssignedFacUID = value; }
        }

        private System.Nullable<Guid> _nAuthorizedFacUID;
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nAuthorizedFacUID
        {
            get { return this._nAuthorizedFacUID; }
            set { this._nAuthorizedFacUID = value; }
        }

        /// <summary>
        /// StringLength(100) equals the NVarChar(100) size, so validation rejects a 101-character
        /// value the column could not hold. Both count UTF-16 code units, so a character outside
        /// the Basic Multilingual Plane uses two of the hundred. Keep the two numbers equal if the
        /// column changes.
        /// </summary>
        private string _cBarcode;
        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(100)", CanBeNull = true)]
        public string cBarcode
        {
            get { return this._cBarcode; }
            set { this._cBarcode = value; }
        }

        /// <summary>
        /// cID shares cBarcode's 100-character limit, and cParentBarcode and cParentID further down
        /// use the same size.
        /// </summary>
        private string _cID;
        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(100)", CanBeNull = true)]
        public string cID
        {
            get { return this._cID; }
            set { this._cID = value; }
        }

        /// <summary>
        /// The text columns from here through cStandardType are each capped at 50 characters, in
        /// both the attribute and the DbType.
        /// </summary>
        private string _cSerialNumber;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cSerialNumber
        {
            get { return this._cSerialNumber; }
            set { this._cSerialNumber = value; }
        }

        private string _cModelNumber;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cModelNumber
        {
            get { return this._cModelNumber; }
            set { this._cModelNumber = value; }
        }

        private string _cPartNumber;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cPartNumber
        {
            get { return this._cPartNumber; }
            set { this._cPartNumber = value; }
        }

        private string _cStockNumber;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cStockNumber
        {
            get { return this._cStockNumber; }
            set { this._cStockNumber = value; }
        }

        /// <summary>
        /// cStatus is free text of up to 50 characters, and tStatusDate is a separate nullable
        /// column. Setting one does not touch the other.
        /// </summary>
        private string _cStatus;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cStatus
        {
            get { return this._cStatus; }
            set { this._cStatus = value; }
        }

        private string _cDisposition;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cDisposition
        {
            get { return this._cDisposition; }
            set { this._cDisposition = value; }
        }

        /// <summary>
        /// cAssignedGroup pairs with tAssignedGroupDate in the same way; the class keeps no link
        /// between them.
        /// </summary>
        private string _cAssignedGroup;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cAssignedGroup
        {
            get { return this._cAssignedGroup; }
            set { this._cAssignedGroup = value; }
        }

        private string _cClass;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cClass
        {
            get { return this._cClass; }
            set { this._cClass = value; }
        }

        private string _cGroup;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cGroup
        {
            get { return this._cGroup; }
            set { this._cGroup = value; }
        }

        private string _cFamily;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cFamily
        {
            get { return this._cFamily; }
            set { this._cFamily = value; }
        }

        private string _cStandardType;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cStandardType
        {
            get { return this._cStandardType; }
            set { this._cStandardType = value; }
        }

        /// <summary>
        /// cDescription allows 100 characters, double its neighbouring text columns, and its
        /// validation and DbType limits match.
        /// </summary>
        private string _cDescription;
        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(100)", CanBeNull = true)]
        public string cDescription
        {
            get { return this._cDescription; }
            set { this._cDescription = value; }
        }

        private string _cPhysicalLocation;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cPhysicalLocation
        {
            get { return this._cPhysicalLocation; }
            set { this._cPhysicalLocation = value; }
        }

        /// <summary>
        /// Weight, its unit, dimension and the maintenance interval are all stored as text.
        /// Arithmetic needs parsing first, and a value such as "12.5" and its unit in cWeightUOM
        /// travel as two unrelated strings.
        /// </summary>
        private string _cWeightUOM;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cWeightUOM
        {
            get { return this._cWeightUOM; }
            set { this._cWeightUOM = value; }
        }

        private string _cWeight;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cWeight
        {
            get { return this._cWeight; }
            set { this._cWeight = value; }
        }

        private string _cDimension;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cDimension
        {
            get { return this._cDimension; }
            set { this._cDimension = value; }
        }

        private string _cNextMaintType;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cNextMaintType
        {
            get { return this._cNextMaintType; }
            set { this._cNextMaintType = value; }
        }

        /// <summary>
        /// cInterval is text while nAbeyanceInterval below is an int. They are separate columns of
        /// different types, and neither is derived from the other.
        /// </summary>
        private string _cInterval;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cInterval
        {
            get { return this._cInterval; }
            set { this._cInterval = value; }
        }

        private string _cIntervalUOM;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cIntervalUOM
        {
            get { return this._cIntervalUOM; }
            set { this._cIntervalUOM = value; }
        }

        /// <summary>
        /// Decimal(18,2) keeps 18 digits with 2 after the point, so the largest value is
        /// 9999999999999999.99. Values read from the view carry at most two decimal places. A value
        /// such as 10.125 assigned in code has more decimal places than the column holds.
        /// </summary>
        private System.Nullable<decimal> _nReplacementCost;
        [Column(AutoSync = AutoSync.Never, DbType = @"Decimal(18,2)", CanBeNull = true)]
        public System.Nullable<decimal> nReplacementCost
        {
            get { return this._nReplacementCost; }
            set { this._nReplacementCost = value; }
        }

        /// <summary>
        /// Same precision as nReplacementCost. nTyItemCost and nTyReplacementCost further down are
        /// separate columns with the same type.
        /// </summary>
        private System.Nullable<decimal> _nItemCost;
        [Column(AutoSync = AutoSync.Never, DbType = @"Decimal(18,2)", CanBeNull = true)]
        public System.Nullable<decimal> nItemCost
        {
            get { return this._nItemCost; }
            set { this._nItemCost = value; }
        }

        /// <summary>
        /// SQL Server datetime stores time in steps of about 3 milliseconds, so a value read back
        /// can differ from one built in .NET: .001 seconds becomes .000 and .998 becomes .997.
        /// Compare these members with a tolerance, or at coarser precision, when matching them
        /// against DateTime values created in code.
        /// </summary>
        private System.Nullable<System.DateTime> _tInventoryDate;
        [Column(AutoSync = AutoSync.Never, DbType = @"DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tInventoryDate
        {
            get { return this._tInventoryDate; }
            set { this._tInventoryDate = value; }
        }

        private System.Nullable<System.DateTime> _tInServiceDate;
        [Column(AutoSync = AutoSync.Never, DbType = @"DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tInServiceDate
        {
            get { return this._tInServiceDate; }
            set { this._tInServiceDate = value; }
        }

        private System.Nullable<System.DateTime> _tStatusDate;
        [Column(AutoSync = AutoSync.Never, DbType = @"DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tStatusDate
        {
            get { return this._tStatusDate; }
            set { this._tStatusDate = value; }
        }

        private System.Nullable<System.DateTime> _tPurchaseDate;
        [Column(AutoSync = AutoSync.Never, DbType = @"DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tPurchaseDate
        {
            get { return this._tPurchaseDate; }
            set { this._tPurchaseDate = value; }
        }

        /// <summary>
        /// tNextMaintDate, cNextMaintType and the interval columns are stored separately. Nothing
        /// in this class derives the next date from the interval.
        /// </summary>
        private System.Nullable<System.DateTime> _tNextMaintDate;
        [Column(AutoSync = AutoSync.Never, DbType = @"DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tNextMaintDate
        {
            get { return this._tNextMaintDate; }
            set { this._tNextMaintDate = value; }
        }

        private System.Nullable<System.DateTime> _tAssignedGroupDate;
        [Column(AutoSync = AutoSync.Never, DbType = @"DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tAssignedGroupDate
        {
            get { return this._tAssignedGroupDate; }
            set { this._tAssignedGroupDate = value; }
        }

        private System.Nullable<System.DateTime> _tWarrantyDate;
        [Column(AutoSync = AutoSync.Never, DbType = @"DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tWarrantyDate
        {
            get { return this._tWarrantyDate; }
            set { this._tWarrantyDate = value; }
        }

        /// <summary>
        /// NVarChar(MAX) has no small fixed size, so the m-prefixed members carry no StringLength
        /// and validation puts no cap on their length.
        /// </summary>
        private string _mWarrantyInfo;
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(MAX)", CanBeNull = true)]
        public string mWarrantyInfo
        {
            get { return this._mWarrantyInfo; }
            set { this._mWarrantyInfo = value; }
        }

        private string _mAccuracy;
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(MAX)", CanBeNull = true)]
        public string mAccuracy
        {
            get { return this._mAccuracy; }
            set { this._mAccuracy = value; }
        }

        private string _mUncertaintyNotes;
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(MAX)", CanBeNull = true)]
        public string mUncertaintyNotes
        {
            get { return this._mUncertaintyNotes; }
            set { this._mUncertaintyNotes = value; }
        }

        private string _mNotes;
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(MAX)", CanBeNull = true)]
        public string mNotes
        {
            get { return this._mNotes; }
            set { this._mNotes = value; }
        }

        /// <summary>
        /// The l-prefixed members are typed int, not bool, and nothing here limits them to
        /// particular values, so test them with numeric comparisons. From lStandard through
        /// lNonTracked they are nullable, so null must be handled as a case apart from every int
        /// value.
        /// </summary>
        private System.Nullable<int> _lStandard;
        [Column(AutoSync = AutoSync.Never, DbType = @"Int", CanBeNull = true)]
        public System.Nullable<int> lStandard
        {
            get { return this._lStandard; }
            set { this._lStandard = value; }
        }

        private System.Nullable<int> _lRecallMaintenanceType;
        [Column(AutoSync = AutoSync.Never, DbType = @"Int", CanBeNull = true)]
        public System.Nullable<int> lRecallMaintenanceType
        {
            get { return this._lRecallMaintenanceType; }
            set { this._lRecallMaintenanceType = value; }
        }

        /// <summary>
        /// lInAbeyance and nAbeyanceInterval are two separate nullable ints, and this class does
        /// not relate one to the other.
        /// </summary>
        private System.Nullable<int> _lInAbeyance;
        [Column(AutoSync = AutoSync.Never, DbType = @"Int", CanBeNull = true)]
        public System.Nullable<int> lInAbeyance
        {
            get { return this._lInAbeyance; }
            set { this._lInAbeyance = value; }
        }

        private System.Nullable<int> _nAbeyanceInterval;
        [Column(AutoSync = AutoSync.Never, DbType = @"Int", CanBeNull = true)]
        public System.Nullable<int> nAbeyanceInterval
        {
            get { return this._nAbeyanceInterval; }
            set { this._nAbeyanceInterval = value; }
        }

        /// <summary>
        /// nUseCount and nQuantity are nullable ints, so a NULL in the view loads as null, not 0.
        /// Sums over them need an explicit default such as GetValueOrDefault().
        /// </summary>
        private System.Nullable<int> _nUseCount;
        [Column(AutoSync = AutoSync.Never, DbType = @"Int", CanBeNull = true)]
        public System.Nullable<int> nUseCount
        {
            get { return this._nUseCount; }
            set { this._nUseCount = value; }
        }

        private System.Nullable<int> _nQuantity;
        [Column(AutoSync = AutoSync.Never, DbType = @"Int", CanBeNull = true)]
        public System.Nullable<int> nQuantity
        {
            get { return this._nQuantity; }
            set { this._nQuantity = value; }
        }

        private System.Nullable<int> _lOnSite;
        [Column(AutoSync = AutoSync.Never, DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lOnSite
        {
            get { return this._lOnSite; }
            set { this._lOnSite = value; }
        }

        private System.Nullable<int> _lNonTracked;
        [Column(AutoSync = AutoSync.Never, DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lNonTracked
        {
            get { return this._lNonTracked; }
            set { this._lNonTracked = value; }
        }

        /// <summary>
        /// From lActive on, the flags and audit members are non-nullable, with CanBeNull = false on
        /// an int, Guid or DateTime type. A NULL arriving for any of them makes materialization
        /// throw.
        /// </summary>
        private int _lActive;
        [Required]
        [Column(AutoSync = AutoSync.Never, DbType = @"Int NOT NULL", CanBeNull = false)]
        public int lActive
        {
            get { return this._lActive; }
            set { this._lActive = value; }
        }

        /// <summary>
        /// The mapping applies no filter on this flag. A query against this type returns every row
        /// the view yields, whatever lDeleted holds, so a query that must skip rows has to test it
        /// itself.
        /// </summary>
        private int _lDeleted;
        [Required]
        [Column(AutoSync = AutoSync.Never, DbType = @"Int NOT NULL", CanBeNull = false)]
        public int lDeleted
        {
            get { return this._lDeleted; }
            set { this._lDeleted = value; }
        }

        private int _lApproved;
        [Required]
        [Column(AutoSync = AutoSync.Never, DbType = @"Int NOT NULL", CanBeNull = false)]
        public int lApproved
        {
            get { return this._lApproved; }
            set { this._lApproved = value; }
        }

        private int _lAdded;
        [Required]
        [Column(AutoSync = AutoSync.Never, DbType = @"Int NOT NULL", CanBeNull = false)]
        public int lAdded
        {
            get { return this._lAdded; }
            set { this._lAdded = value; }
        }

        /// <summary>
        /// The three Add members here and the three Update members below share one layout: facility
        /// key, user key, time. All six are non-nullable.
        /// </summary>
        private Guid _nAddFacilityUID;
        [Required]
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nAddFacilityUID
        {
            get { return this._nAddFacilityUID; }
            set { this._nAddFacilityUID = value; }
        }

        private Guid _nAddUserUID;
        [Required]
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nAddUserUID
        {
            get { return this._nAddUserUID; }
            set { this._nAddUserUID = value; }
        }

        /// <summary>
        /// A DateTime left at its default is below the smallest value SQL Server datetime accepts,
        /// so an object built in code must set this before the value is sent as a parameter. Values
        /// read from the view are always inside that range.
        /// </summary>
        private DateTime _tAddTime;
        [Required]
        [Column(AutoSync = AutoSync.Never, DbType = @"DateTime NOT NULL", CanBeNull = false)]
        public DateTime tAddTime
        {
            get { return this._tAddTime; }
            set { this._tAddTime = value; }
        }

        private Guid _nUpdateFacilityUID;
        [Required]
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nUpdateFacilityUID
        {
            get { return this._nUpdateFacilityUID; }
            set { this._nUpdateFacilityUID = value; }
        }

        private Guid _nUpdateUserUID;
        [Required]
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nUpdateUserUID
        {
            get { return this._nUpdateUserUID; }
            set { this._nUpdateUserUID = value; }
        }

        private DateTime _tUpdateTime;
        [Required]
        [Column(AutoSync = AutoSync.Never, DbType = @"DateTime NOT NULL", CanBeNull = false)]
        public DateTime tUpdateTime
        {
            get { return this._tUpdateTime; }
            set { this._tUpdateTime = value; }
        }

        /// <summary>
        /// tMobileTime is non-nullable, whereas tSystemUpdateTime below is nullable, so code
        /// reading the latter must allow for null.
        /// </summary>
        private DateTime _tMobileTime;
        [Required]
        [Column(AutoSync = AutoSync.Never, DbType = @"DateTime NOT NULL", CanBeNull = false)]
        public DateTime tMobileTime
        {
            get { return this._tMobileTime; }
            set { this._tMobileTime = value; }
        }

        private System.Nullable<DateTime> _tSystemUpdateTime;
        [Column(AutoSync = AutoSync.Never, DbType = @"DateTime", CanBeNull = true)]
        public System.Nullable<DateTime> tSystemUpdateTime
        {
            get { return this._tSystemUpdateTime; }
            set { this._tSystemUpdateTime = value; }
        }

        /// <summary>
        /// VarChar, unlike the NVarChar columns, is non-Unicode, so characters outside the column's
        /// code page are not preserved. Required with AllowEmptyStrings = true rejects null but
        /// accepts a zero-length string. StringLength(4) caps the value at four characters, so
        /// "ABCDE" fails while "AB" passes.
        /// </summary>
        private string _cShipmentStatus;
        [Required(AllowEmptyStrings = true)]
        [StringLength(4)]
        [Column(AutoSync = AutoSync.Never, DbType = @"VarChar(4) NOT NULL", CanBeNull = false)]
        public string cShipmentStatus
        {
            get { return this._cShipmentStatus; }
            set { this._cShipmentStatus = value; }
        }

        /// <summary>
        /// cFacilityName through cAuthorizedFacNumber are text columns that accompany the keys
        /// above. Their limits vary between 50, 80, 100 and 101 characters, and each attribute
        /// matches its DbType.
        /// </summary>
        private string _cFacilityName;
        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(100)", CanBeNull = true)]
        public string cFacilityName
        {
            get { return this._cFacilityName; }
            set { this._cFacilityName = value; }
        }

        private string _cFacilityNumber;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cFacilityNumber
        {
            get { return this._cFacilityNumber; }
            set { this._cFacilityNumber = value; }
        }

        private string _cDepartment;
        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(100)", CanBeNull = true)]
        public string cDepartment
        {
            get { return this._cDepartment; }
            set { this._cDepartment = value; }
        }

        private string _cDepartmentNumber;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cDepartmentNumber
        {
            get { return this._cDepartmentNumber; }
            set { this._cDepartmentNumber = value; }
        }

        private string _cManufacturer;
        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(100)", CanBeNull = true)]
        public string cManufacturer
        {
            get { return this._cManufacturer; }
            set { this._cManufacturer = value; }
        }

        /// <summary>
        /// cCategory and cTyCategory are the only 80-character columns; keep the attribute and
        /// DbType equal if either changes.
        /// </summary>
        private string _cCategory;
        [StringLength(80)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(80)", CanBeNull = true)]
        public string cCategory
        {
            get { return this._cCategory; }
            set { this._cCategory = value; }
        }

        private string _cSubCategory;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cSubCategory
        {
            get { return this._cSubCategory; }
            set { this._cSubCategory = value; }
        }

        /// <summary>
        /// The only column sized at 101 characters, in both StringLength and DbType.
        /// </summary>
        private string _cInventoryBy;
        [StringLength(101)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(101)", CanBeNull = true)]
        public string cInventoryBy
        {
            get { return this._cInventoryBy; }
            set { this._cInventoryBy = value; }
        }

        private string _cParentBarcode;
        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(100)", CanBeNull = true)]
        public string cParentBarcode
        {
            get { return this._cParentBarcode; }
            set { this._cParentBarcode = value; }
        }

        private string _cParentID;
        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(100)", CanBeNull = true)]
        public string cParentID
        {
            get { return this._cParentID; }
            set { this._cParentID = value; }
        }

        private string _cMaintenanceFacName;
        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(100)", CanBeNull = true)]
        public string cMaintenanceFacName
        {
            get { return this._cMaintenanceFacName; }
            set { this._cMaintenanceFacName = value; }
        }

        private string _cMaintenanceFacNumber;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cMaintenanceFacNumber
        {
            get { return this._cMaintenanceFacNumber; }
            set { this._cMaintenanceFacNumber = value; }
        }

        private string _cAssignedFacName;
        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(100)", CanBeNull = true)]
        public string cAssignedFacName
        {
            get { return this._cAssignedFacName; }
            set { this._cAssignedFacName = value; }
        }

        private string _cAssignedFacNumber;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cAssignedFacNumber
        {
            get { return this._cAssignedFacNumber; }
            set { this._cAssignedFacNumber = value; }
        }

        private string _cAuthorizedFacName;
        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(100)", CanBeNull = true)]
        public string cAuthorizedFacName
        {
            get { return this._cAuthorizedFacName; }
            set { this._cAuthorizedFacName = value; }
        }

        private string _cAuthorizedFacNumber;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cAuthorizedFacNumber
        {
            get { return this._cAuthorizedFacNumber; }
            set { this._cAuthorizedFacNumber = value; }
        }

        /// <summary>
        /// Every Ty-prefixed member from here on is nullable. That includes lTyActive, lTyDeleted
        /// and the Ty audit fields, whose asset counterparts above are NOT NULL, so each read must
        /// allow for null even where the asset's own member cannot be null.
        /// </summary>
        private System.Nullable<Guid> _nTyTypeUID;
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nTyTypeUID
        {
            get { return this._nTyTypeUID; }
            set { this._nTyTypeUID = value; }
        }

        private System.Nullable<Guid> _nTyCategoryUID;
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nTyCategoryUID
        {
            get { return this._nTyCategoryUID; }
            set { this._nTyCategoryUID = value; }
        }

        private System.Nullable<Guid> _nTySubCategoryUID;
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nTySubCategoryUID
        {
            get { return this._nTySubCategoryUID; }
            set { this._nTySubCategoryUID = value; }
        }

        private System.Nullable<Guid> _nTyImageUID;
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nTyImageUID
        {
            get { return this._nTyImageUID; }
            set { this._nTyImageUID = value; }
        }

        private System.Nullable<Guid> _nTyManufacturerUID;
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nTyManufacturerUID
        {
            get { return this._nTyManufacturerUID; }
            set { this._nTyManufacturerUID = value; }
        }

        /// <summary>
        /// The backing fields for nTyItemCost and nTyReplacementCost end in an extra underscore. No
        /// Column sets Storage, so LINQ to SQL binds through the property names and these field
        /// names have no effect on mapping. Precision matches nItemCost: 18 digits, 2 after the
        /// point.
        /// </summary>
        private System.Nullable<decimal> _nTyItemCost_;
        [Column(AutoSync = AutoSync.Never, DbType = @"Decimal(18,2)", CanBeNull = true)]
        public System.Nullable<decimal> nTyItemCost
        {
            get { return this._nTyItemCost_; }
            set { this._nTyItemCost_ = value; }
        }

        private System.Nullable<decimal> _nTyReplacementCost_;
        [Column(AutoSync = AutoSync.Never, DbType = @"Decimal(18,2)", CanBeNull = true)]
        public System.Nullable<decimal> nTyReplacementCost
        {
            get { return this._nTyReplacementCost_; }
            set { this._nTyReplacementCost_ = value; }
        }

        /// <summary>
        /// The Ty text columns use the same sizes as their asset counterparts: 50 for model, part
        /// and stock numbers and 100 for the description.
        /// </summary>
        private string _cTyModelNumber;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cTyModelNumber
        {
            get { return this._cTyModelNumber; }
            set { this._cTyModelNumber = value; }
        }

        private string _cTyDescription;
        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(100)", CanBeNull = true)]
        public string cTyDescription
        {
            get { return this._cTyDescription; }
            set { this._cTyDescription = value; }
        }

        private string _cTyPartNumber;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cTyPartNumber
        {
            get { return this._cTyPartNumber; }
            set { this._cTyPartNumber = value; }
        }

        private string _cTyStockNumber;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cTyStockNumber
        {
            get { return this._cTyStockNumber; }
            set { this._cTyStockNumber = value; }
        }

        /// <summary>
        /// cTyAuthority, cTyArea and nTyImageUID have no matching asset column in this class.
        /// </summary>
        private string _cTyAuthority;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cTyAuthority
        {
            get { return this._cTyAuthority; }
            set { this._cTyAuthority = value; }
        }

        private string _cTyClass;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cTyClass
        {
            get { return this._cTyClass; }
            set { this._cTyClass = value; }
        }

        private string _cTyFamily;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cTyFamily
        {
            get { return this._cTyFamily; }
            set { this._cTyFamily = value; }
        }

        private string _cTyWeight;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cTyWeight
        {
            get { return this._cTyWeight; }
            set { this._cTyWeight = value; }
        }

        private string _cTyWeightUOM;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cTyWeightUOM
        {
            get { return this._cTyWeightUOM; }
            set { this._cTyWeightUOM = value; }
        }

        private string _cTyDimension;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cTyDimension
        {
            get { return this._cTyDimension; }
            set { this._cTyDimension = value; }
        }

        private string _cTyArea;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cTyArea
        {
            get { return this._cTyArea; }
            set { this._cTyArea = value; }
        }

        /// <summary>
        /// mTyAccuracy through mTyNotes are NVarChar(MAX) with no length check, like the asset's
        /// own m members. Their NText twins appear at the end of the class.
        /// </summary>
        private string _mTyAccuracy;
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(MAX)", CanBeNull = true)]
        public string mTyAccuracy
        {
            get { return this._mTyAccuracy; }
            set { this._mTyAccuracy = value; }
        }

        private string _mTyUncertaintyNotes;
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(MAX)", CanBeNull = true)]
        public string mTyUncertaintyNotes
        {
            get { return this._mTyUncertaintyNotes; }
            set { this._mTyUncertaintyNotes = value; }
        }

        private string _mTyReceivingNotes;
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(MAX)", CanBeNull = true)]
        public string mTyReceivingNotes
        {
            get { return this._mTyReceivingNotes; }
            set { this._mTyReceivingNotes = value; }
        }

        private string _mTyNotes;
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(MAX)", CanBeNull = true)]
        public string mTyNotes
        {
            get { return this._mTyNotes; }
            set { this._mTyNotes = value; }
        }

        /// <summary>
        /// Unlike lActive, lDeleted, lApproved and lAdded, the four Ty flags are nullable ints, so
        /// null is possible besides any number.
        /// </summary>
        private System.Nullable<int> _lTyActive;
        [Column(AutoSync = AutoSync.Never, DbType = @"Int", CanBeNull = true)]
        public System.Nullable<int> lTyActive
        {
            get { return this._lTyActive; }
            set { this._lTyActive = value; }
        }

        private System.Nullable<int> _lTyDeleted;
        [Column(AutoSync = AutoSync.Never, DbType = @"Int", CanBeNull = true)]
        public System.Nullable<int> lTyDeleted
        {
            get { return this._lTyDeleted; }
            set { this._lTyDeleted = value; }
        }

        private System.Nullable<int> _lTyApproved;
        [Column(AutoSync = AutoSync.Never, DbType = @"Int", CanBeNull = true)]
        public System.Nullable<int> lTyApproved
        {
            get { return this._lTyApproved; }
            set { this._lTyApproved = value; }
        }

        private System.Nullable<int> _lTyAdded;
        [Column(AutoSync = AutoSync.Never, DbType = @"Int", CanBeNull = true)]
        public System.Nullable<int> lTyAdded
        {
            get { return this._lTyAdded; }
            set { this._lTyAdded = value; }
        }

        /// <summary>
        /// The Ty audit group repeats the asset layout of facility key, user key and time for both
        /// add and update, but every member in it is nullable.
        /// </summary>
        private System.Nullable<Guid> _nTyAddFacilityUID;
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nTyAddFacilityUID
        {
            get { return this._nTyAddFacilityUID; }
            set { this._nTyAddFacilityUID = value; }
        }

        private System.Nullable<Guid> _nTyAddUserUID;
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nTyAddUserUID
        {
            get { return this._nTyAddUserUID; }
            set { this._nTyAddUserUID = value; }
        }

        /// <summary>
        /// Nullable DateTime, with the same roughly 3-millisecond rounding as the other t members.
        /// </summary>
        private System.Nullable<System.DateTime> _tTyAddTime;
        [Column(AutoSync = AutoSync.Never, DbType = @"DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tTyAddTime
        {
            get { return this._tTyAddTime; }
            set { this._tTyAddTime = value; }
        }

        private System.Nullable<Guid> _nTyUpdateFacilityUID;
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nTyUpdateFacilityUID
        {
            get { return this._nTyUpdateFacilityUID; }
            set { this._nTyUpdateFacilityUID = value; }
        }

        private System.Nullable<Guid> _nTyUpdateUserUID;
        [Column(AutoSync = AutoSync.Never, DbType = @"UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nTyUpdateUserUID
        {
            get { return this._nTyUpdateUserUID; }
            set { this._nTyUpdateUserUID = value; }
        }

        private System.Nullable<System.DateTime> _tTyUpdateTime;
        [Column(AutoSync = AutoSync.Never, DbType = @"DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tTyUpdateTime
        {
            get { return this._tTyUpdateTime; }
            set { this._tTyUpdateTime = value; }
        }

        /// <summary>
        /// cTyCategory, cTySubCategory and cTyManufacturer match the sizes of cCategory,
        /// cSubCategory and cManufacturer: 80, 50 and 100.
        /// </summary>
        private string _cTyCategory;
        [StringLength(80)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(80)", CanBeNull = true)]
        public string cTyCategory
        {
            get { return this._cTyCategory; }
            set { this._cTyCategory = value; }
        }

        private string _cTySubCategory;
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(50)", CanBeNull = true)]
        public string cTySubCategory
        {
            get { return this._cTySubCategory; }
            set { this._cTySubCategory = value; }
        }

        private string _cTyManufacturer;
        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = @"NVarChar(100)", CanBeNull = true)]
        public string cTyManufacturer
        {
            get { return this._cTyManufacturer; }
            set { this._cTyManufacturer = value; }
        }

        /// <summary>
        /// SQL Server cannot compare NText columns with =, while LINQ to SQL by default adds each
        /// column's original value to the WHERE clause of an UPDATE to detect concurrent changes.
        /// UpdateCheck.Never keeps these eight members out of that check, so a concurrent change to
        /// one of them is not detected.
        /// </summary>
        private string _mTyAccuracyText;
        [Column(AutoSync = AutoSync.Never, DbType = "NText", CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public string mTyAccuracyText
        {
            get { return this._mTyAccuracyText; }
            set { this._mTyAccuracyText = value; }
        }

        /// <summary>
        /// Each Text member shares its stem with an NVarChar(MAX) member above, such as
        /// mTyUncertaintyNotes. The two are distinct columns, and assigning one leaves the other as
        /// loaded.
        /// </summary>
        private string _mTyUncertaintyNotesText;
        [Column(AutoSync = AutoSync.Never, DbType = "NText", CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public string mTyUncertaintyNotesText
        {
            get { return this._mTyUncertaintyNotesText; }
            set { this._mTyUncertaintyNotesText = value; }
        }

        private string _mTyReceivingNotesText;
        [Column(AutoSync = AutoSync.Never, DbType = "NText", CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public string mTyReceivingNotesText
        {
            get { return this._mTyReceivingNotesText; }
            set { this._mTyReceivingNotesText = value; }
        }

        private string _mTyNotesText;
        [Column(AutoSync = AutoSync.Never, DbType = "NText", CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public string mTyNotesText
        {
            get { return this._mTyNotesText; }
            set { this._mTyNotesText = value; }
        }

        /// <summary>
        /// mWarrantyInfoText, mAccuracyText, mUncertaintyNotesText and mNotesText pair with
        /// mWarrantyInfo, mAccuracy, mUncertaintyNotes and mNotes in the same way.
        /// </summary>
        private string _mWarrantyInfoText;
        [Column(AutoSync = AutoSync.Never, DbType = "NText", CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public string mWarrantyInfoText
        {
            get { return this._mWarrantyInfoText; }
            set { this._mWarrantyInfoText = value; }
        }

        private string _mAccuracyText;
        [Column(AutoSync = AutoSync.Never, DbType = "NText", CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public string mAccuracyText
        {
            get { return this._mAccuracyText; }
            set { this._mAccuracyText = value; }
        }

        private string _mUncertaintyNotesText;
        [Column(AutoSync = AutoSync.Never, DbType = "NText", CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public string mUncertaintyNotesText
        {
            get { return this._mUncertaintyNotesText; }
            set { this._mUncertaintyNotesText = value; }
        }

        /// <summary>
        /// Last mapped column. A column added to the view is not loaded until a matching property
        /// with a Column attribute is added here. A property whose name matches no view column
        /// makes queries against this type fail with an invalid column error.
        /// </summary>
        private string _mNotesText;
        [Column(AutoSync = AutoSync.Never, DbType = "NText", CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public string mNotesText
        {
            get { return this._mNotesText; }
            set { this._mNotesText = value; }
        }
        #endregion Class Definition
    }
}
