/*
 * Maps each row of the SQL view dbo.vw_AssetsWithServices onto one object for LINQ to SQL. Every
 * property is an auto-property. Its Column attribute supplies the SQL type, nullability and
 * refresh behaviour, and data-annotation attributes repeat the NOT NULL and width limits for
 * validation. Nothing in the class computes a value: every rule lives in attributes that LINQ to
 * SQL and data-annotation validation read. A static constructor registers a metadata type
 * description provider once for the type. The columns fall into asset columns, name and number
 * text columns, Ty-prefixed columns and service columns, and the data service key names a string
 * property with no column mapping.
 */
namespace bravator.Models
{
  /// <summary>
  /// Type that maps to the view: vw_AssetsWithServices
  /// This entity serves as a class that maps to the View vw_AssetsWithServices for the MetTrackDatabase.
  /// </summary>
  [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.vw_AssetsWithServices")]
  [System.Data.Services.Common.DataServiceKey("nAssetWithServiceUID")]
  public class vw_AssetsWithService : MetTrackDatabaseView
  {

    /// <summary>
    /// Class constructor
    /// </summary>
    public vw_AssetsWithService()
    {
    }

    /// <summary>
    /// Static constructor: runs once per application domain, before the first instance is created
    /// or any static member is touched, so the registration below happens a single time however
    /// many rows are materialized.
    /// </summary>
    static vw_AssetsWithService()
    {
      // Registers an AssociatedMetadataTypeTypeDescriptionProvider for this type, so code that
      // reads properties through TypeDescriptor also picks up attributes from a class named by a
      // MetadataType attribute, when one applies to this type. Without the call, such code sees
      // only the attributes written directly on the properties below. The provider is attached to
      // the type, so it covers every instance.
      System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_AssetsWithService)), typeof(vw_AssetsWithService));
    }
    /// <summary>
    /// The Column attribute gives no Name, so LINQ to SQL binds this property to the view column
    /// with the same name, nAssetUID, and renaming the property changes which column it reads.
    /// AutoSync.Never appears on every Column attribute in this class and means LINQ to SQL never
    /// reloads the member from the database after a submit. CanBeNull = false matches the
    /// non-nullable Guid, so a NULL in this column cannot be materialized into the property.
    /// </summary>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
    public global::System.Guid nAssetUID
    {
      get;
      set;
    }

    /// <summary>
    /// Required on a Guid adds no check of its own. The attribute only rejects null, and a
    /// non-nullable Guid always holds some value, so the NOT NULL mapping is what keeps this
    /// property filled when rows are read.
    /// </summary>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
    public global::System.Guid nFacilityUID
    {
      get;
      set;
    }

    /// <summary>
    /// Nullable&lt;Guid&gt; paired with CanBeNull = true: a NULL in the view arrives as null, so
    /// callers must test HasValue before reading Value, which throws InvalidOperationException when
    /// empty. No Required attribute appears, so validation accepts null here.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nDepartmentUID
    {
      get;
      set;
    }

    /// <summary>
    /// One of the seven Required, NOT NULL Guid columns in this class; the others are nAssetUID,
    /// nFacilityUID and the four add and update Guids further down. Every other UniqueIdentifier
    /// column here is nullable.
    /// </summary>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
    public global::System.Guid nTypeUID
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nManufacturerUID
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nCategoryUID
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nSubCategoryUID
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nInventoryByUID
    {
      get;
      set;
    }

    /// <summary>
    /// Nullable, so a row can carry no parent Guid. cParentBarcode and ParentID below are separate
    /// nullable text columns, and nothing in this class keeps the three consistent with each other.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nParentUID
    {
      get;
      set;
    }

    /// <summary>
    /// The maintenance, assigned and authorized facility Guids are each nullable and independent of
    /// nFacilityUID, which is required. Each has its own name and number text pair further down.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nMaintenanceFacUID
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nAssignedFacUID
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nAuthorizedFacUID
    {
      get;
      set;
    }

    /// <summary>
    /// StringLength(100) mirrors the NVarChar(100) width, so data-annotation validation rejects a
    /// 101-character value before any write is attempted. StringLength treats null as valid and no
    /// Required is present, so a missing barcode passes validation.
    /// </summary>
    [System.ComponentModel.DataAnnotations.StringLength(100)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
    public string cBarcode
    {
      get;
      set;
    }

    /// <summary>
    /// Same 100-character limit as cBarcode. Both are nullable, and this class does not check
    /// either for uniqueness.
    /// </summary>
    [System.ComponentModel.DataAnnotations.StringLength(100)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
    public string cID
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cSerialNumber
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cModelNumber
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cPartNumber
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cStockNumber
    {
      get;
      set;
    }

    /// <summary>
    /// Plain text limited to 50 characters. Neither the type nor its attributes restrict it to a
    /// fixed set of values, so any string up to that length, including empty or null, passes
    /// validation.
    /// </summary>
    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cStatus
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cDisposition
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cAssignedGroup
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cClass
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cGroup
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cFamily
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cStandardType
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(100)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
    public string cDescription
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cPhysicalLocation
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cWeightUOM
    {
      get;
      set;
    }

    /// <summary>
    /// Stored as NVarChar(50) text, not a number, so ordering or summing weights needs parsing
    /// first; as text, "12.5" sorts after "100". cWeightUOM above is a separate text column that
    /// the class never combines with this one.
    /// </summary>
    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cWeight
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cDimension
    {
      get;
      set;
    }

    /// <summary>
    /// Decimal(18,2) allows 16 digits before the point and 2 after, so the largest value is
    /// 9999999999999999.99. SQL Server rounds extra places on the way in, so 10.005 becomes 10.01.
    /// The property is nullable, so an unset cost reads as null rather than 0.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Decimal(18,2)", CanBeNull = true)]
    public global::System.Nullable<decimal> nReplacementCost
    {
      get;
      set;
    }

    /// <summary>
    /// Separate from nReplacementCost, with the same scale. Neither is derived from the other, and
    /// either can be null on its own.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Decimal(18,2)", CanBeNull = true)]
    public global::System.Nullable<decimal> nItemCost
    {
      get;
      set;
    }

    /// <summary>
    /// SQL Server DateTime cannot hold DateTime.MinValue, and it stores time in steps of about 3.33
    /// ms (.000, .003 and .007 seconds), so 10:15:30.001 comes back as 10:15:30.000. The property
    /// is nullable, so a missing date reads as null rather than a default value.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
    public global::System.Nullable<global::System.DateTime> tInventoryDate
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
    public global::System.Nullable<global::System.DateTime> tInServiceDate
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
    public global::System.Nullable<global::System.DateTime> tStatusDate
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
    public global::System.Nullable<global::System.DateTime> tPurchaseDate
    {
      get;
      set;
    }

    /// <summary>
    /// Nullable DateTime that nothing here keeps in step with cAssignedGroup; either can change or
    /// be null without the other.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
    public global::System.Nullable<global::System.DateTime> tAssignedGroupDate
    {
      get;
      set;
    }

    /// <summary>
    /// Same range and rounding limits as tInventoryDate. mWarrantyInfo below is free text that the
    /// class never relates to this date.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
    public global::System.Nullable<global::System.DateTime> tWarrantyDate
    {
      get;
      set;
    }

    /// <summary>
    /// NVarChar(MAX) carries no StringLength attribute, so validation places no length limit on
    /// this text, and null is also accepted.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(MAX)", CanBeNull = true)]
    public string mWarrantyInfo
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(MAX)", CanBeNull = true)]
    public string mAccuracy
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(MAX)", CanBeNull = true)]
    public string mUncertaintyNotes
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(MAX)", CanBeNull = true)]
    public string mNotes
    {
      get;
      set;
    }

    /// <summary>
    /// Nullable Int column; the class gives it no range or allowed values, so null and any int
    /// pass.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Int", CanBeNull = true)]
    public global::System.Nullable<int> lStandard
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Int", CanBeNull = true)]
    public global::System.Nullable<int> lRecallMaintenanceType
    {
      get;
      set;
    }

    /// <summary>
    /// lInAbeyance and nAbeyanceInterval below are both nullable ints, and nothing here ties one to
    /// the other; each can be null or set independently.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Int", CanBeNull = true)]
    public global::System.Nullable<int> lInAbeyance
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Int", CanBeNull = true)]
    public global::System.Nullable<int> nAbeyanceInterval
    {
      get;
      set;
    }

    /// <summary>
    /// Nullable Int with no range check, so a negative count passes validation; null means the view
    /// returned no value.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Int", CanBeNull = true)]
    public global::System.Nullable<int> nUseCount
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Int", CanBeNull = true)]
    public global::System.Nullable<int> nQuantity
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Int", CanBeNull = true)]
    public global::System.Nullable<int> lOnSite
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Int", CanBeNull = true)]
    public global::System.Nullable<int> lNonTracked
    {
      get;
      set;
    }

    /// <summary>
    /// Non-nullable int with Required, which cannot fail for a value type; a freshly constructed
    /// instance holds 0 here until it is assigned. Unlike lTyActive and ASV_lActive, which are
    /// nullable, this property cannot hold a NULL from the view.
    /// </summary>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
    public int lActive
    {
      get;
      set;
    }

    /// <summary>
    /// Same NOT NULL int pattern as lActive; lApproved and lAdded follow it too.
    /// </summary>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
    public int lDeleted
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
    public int lApproved
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
    public int lAdded
    {
      get;
      set;
    }

    /// <summary>
    /// The add and update Guids starting here are all Required and NOT NULL, like nAssetUID, while
    /// their Ty-prefixed counterparts later in the class are nullable.
    /// </summary>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
    public global::System.Guid nAddFacilityUID
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
    public global::System.Guid nAddUserUID
    {
      get;
      set;
    }

    /// <summary>
    /// Non-nullable DateTime: a new instance starts at DateTime.MinValue, which lies outside the
    /// SQL Server DateTime range, so it must be assigned before any write that sends it. Required
    /// does not catch this, since a DateTime is never null.
    /// </summary>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
    public global::System.DateTime tAddTime
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
    public global::System.Guid nUpdateFacilityUID
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
    public global::System.Guid nUpdateUserUID
    {
      get;
      set;
    }

    /// <summary>
    /// Same non-null DateTime rules as tAddTime; a new instance holds DateTime.MinValue here too.
    /// </summary>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
    public global::System.DateTime tUpdateTime
    {
      get;
      set;
    }

    /// <summary>
    /// Follows the same NOT NULL DateTime rules as tAddTime and tUpdateTime. The next column,
    /// tSystemUpdateTime, is the nullable one among these add and update times.
    /// </summary>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
    public global::System.DateTime tMobileTime
    {
      get;
      set;
    }

    /// <summary>
    /// Nullable, so a row may carry no value here while tUpdateTime always holds one; compare using
    /// HasValue rather than against a default date.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
    public global::System.Nullable<global::System.DateTime> tSystemUpdateTime
    {
      get;
      set;
    }

    /// <summary>
    /// The only Required string in the class. AllowEmptyStrings = true lets "" pass while null
    /// fails, matching the NOT NULL column. StringLength(4) matches VarChar(4), so "ABCD" passes
    /// and "ABCDE" fails. VarChar is non-Unicode, unlike every other text column here.
    /// </summary>
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
    [System.ComponentModel.DataAnnotations.StringLength(4)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "VarChar(4) NOT NULL", CanBeNull = false)]
    public string cShipmentStatus
    {
      get;
      set;
    }

    /// <summary>
    /// Text that sits alongside nFacilityUID. Although nFacilityUID is required, this name is
    /// nullable and unchecked, so code must not assume the name is present just because the Guid
    /// is.
    /// </summary>
    [System.ComponentModel.DataAnnotations.StringLength(100)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
    public string cFacilityName
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cFacilityNumber
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(100)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
    public string cDepartment
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cDepartmentNumber
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(100)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
    public string cManufacturer
    {
      get;
      set;
    }

    /// <summary>
    /// Width 80 in both StringLength and NVarChar, unlike the 100 of cManufacturer above;
    /// cTyCategory later also uses 80.
    /// </summary>
    [System.ComponentModel.DataAnnotations.StringLength(80)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(80)", CanBeNull = true)]
    public string cCategory
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cSubCategory
    {
      get;
      set;
    }

    /// <summary>
    /// Width is 101 in both StringLength(101) and NVarChar(101), so a 101-character value passes
    /// and a 102-character one fails validation. Keep both numbers equal if either changes.
    /// </summary>
    [System.ComponentModel.DataAnnotations.StringLength(101)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(101)", CanBeNull = true)]
    public string cInventoryBy
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(100)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
    public string cParentBarcode
    {
      get;
      set;
    }

    /// <summary>
    /// Unlike its neighbours, this property name has no prefix letter. Since the Column attribute
    /// gives no Name, the view must expose a column spelled exactly ParentID for LINQ to SQL to
    /// fill it.
    /// </summary>
    [System.ComponentModel.DataAnnotations.StringLength(100)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
    public string ParentID
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(100)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
    public string cMaintenanceFacName
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cMaintenanceFacNumber
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(100)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
    public string cAssignedFacName
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cAssignedFacNumber
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(100)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
    public string cAuthorizedFacName
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cAuthorizedFacNumber
    {
      get;
      set;
    }

    /// <summary>
    /// Starts the Ty-prefixed columns. Every one of them is nullable in this class, including the
    /// flag, Guid and time columns whose unprefixed counterparts above are NOT NULL, so each read
    /// needs a null check.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nTyTypeUID
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nTyCategoryUID
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nTySubCategoryUID
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nTyImageUID
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nTyManufacturerUID
    {
      get;
      set;
    }

    /// <summary>
    /// Same Decimal(18,2) scale as nItemCost. The class holds both values side by side and never
    /// chooses or copies one into the other.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Decimal(18,2)", CanBeNull = true)]
    public global::System.Nullable<decimal> nTyItemCost
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Decimal(18,2)", CanBeNull = true)]
    public global::System.Nullable<decimal> nTyReplacementCost
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cTyModelNumber
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(100)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
    public string cTyDescription
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cTyPartNumber
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cTyStockNumber
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cTyAuthority
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cTyClass
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cTyFamily
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cTyWeight
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cTyWeightUOM
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cTyDimension
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cTyArea
    {
      get;
      set;
    }

    /// <summary>
    /// NVarChar(MAX) text with no length check. The view also exposes mTyAccuracyText as NText
    /// further down; the two are mapped independently, and the class does not keep them equal.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(MAX)", CanBeNull = true)]
    public string mTyAccuracy
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(MAX)", CanBeNull = true)]
    public string mTyUncertaintyNotes
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(MAX)", CanBeNull = true)]
    public string mTyReceivingNotes
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(MAX)", CanBeNull = true)]
    public string mTyNotes
    {
      get;
      set;
    }

    /// <summary>
    /// Nullable counterpart of lActive. The class keeps both and never derives one from the other,
    /// and a null here reads as null, not 0.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Int", CanBeNull = true)]
    public global::System.Nullable<int> lTyActive
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Int", CanBeNull = true)]
    public global::System.Nullable<int> lTyDeleted
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Int", CanBeNull = true)]
    public global::System.Nullable<int> lTyApproved
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Int", CanBeNull = true)]
    public global::System.Nullable<int> lTyAdded
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nTyAddFacilityUID
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nTyAddUserUID
    {
      get;
      set;
    }

    /// <summary>
    /// Nullable, unlike tAddTime, so a new instance holds null here rather than DateTime.MinValue,
    /// and reads need a HasValue check.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
    public global::System.Nullable<global::System.DateTime> tTyAddTime
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nTyUpdateFacilityUID
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nTyUpdateUserUID
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
    public global::System.Nullable<global::System.DateTime> tTyUpdateTime
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(80)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(80)", CanBeNull = true)]
    public string cTyCategory
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cTySubCategory
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(100)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
    public string cTyManufacturer
    {
      get;
      set;
    }

    /// <summary>
    /// NText column with UpdateCheck.Never. SQL Server cannot compare ntext values with =, so LINQ
    /// to SQL must leave this member out of the optimistic-concurrency WHERE clause it builds for
    /// updates, or such an update would fail. The same setting appears on the three NText columns
    /// that follow.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NText", CanBeNull = true, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
    public string mTyAccuracyText
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NText", CanBeNull = true, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
    public string mTyUncertaintyNotesText
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NText", CanBeNull = true, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
    public string mTyReceivingNotesText
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NText", CanBeNull = true, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
    public string mTyNotesText
    {
      get;
      set;
    }

    /// <summary>
    /// Starts the service columns, each of which can hold null independently of the asset columns,
    /// so every service field must be null-checked before use.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nAssetServiceUID
    {
      get;
      set;
    }

    /// <summary>
    /// tMaintDate and tNextMaintDate are stored as given; nothing here computes the next date from
    /// this one or from cInterval and cIntervalUOM.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
    public global::System.Nullable<global::System.DateTime> tMaintDate
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
    public global::System.Nullable<global::System.DateTime> tNextMaintDate
    {
      get;
      set;
    }

    /// <summary>
    /// Text, not a number, so a value must be parsed before any date arithmetic. cIntervalUOM is a
    /// separate text column with its own 50-character limit.
    /// </summary>
    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cInterval
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cIntervalUOM
    {
      get;
      set;
    }

    /// <summary>
    /// The prefixed name maps to a view column spelled exactly ASV_lActive. It is distinct from
    /// lActive and can be null where lActive cannot.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Int", CanBeNull = true)]
    public global::System.Nullable<int> ASV_lActive
    {
      get;
      set;
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
    public global::System.Nullable<global::System.Guid> nServiceTypeUID
    {
      get;
      set;
    }

    /// <summary>
    /// 50-character text. Like cServiceType, it is nullable and is not checked against
    /// nServiceTypeUID.
    /// </summary>
    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cServiceName
    {
      get;
      set;
    }

    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
    public string cServiceType
    {
      get;
      set;
    }

    /// <summary>
    /// Nullable int like the other service flags; the class does not restrict its values.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Int", CanBeNull = true)]
    public global::System.Nullable<int> lRecalled
    {
      get;
      set;
    }

    /// <summary>
    /// Maps to the view column ST_lActive, separate from both lActive and ASV_lActive. The three
    /// are independent, and only lActive is non-nullable.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, DbType = "Int", CanBeNull = true)]
    public global::System.Nullable<int> ST_lActive
    {
      get;
      set;
    }

    /// <summary>
    /// The property that the DataServiceKey attribute names as the entity key. It carries no Column
    /// attribute, so LINQ to SQL's attribute mapping does not bind it to a view column, and it is a
    /// string rather than a Guid. It holds only what is assigned to it, which is null on a new
    /// instance.
    /// </summary>
    public string nAssetWithServiceUID
    {
      get;
      set;
    }
  }
}
