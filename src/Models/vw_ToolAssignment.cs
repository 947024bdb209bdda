/*
 * Maps each row of the dbo.vw_ToolAssignments view to an object for LINQ to SQL, joining
 * assignment data with asset, contact, owner, department, type and maintenance columns. Each
 * property carries two kinds of attributes. The Column attribute gives the database type and
 * nullability that LINQ to SQL uses when it reads rows. The data annotations (Required,
 * StringLength) give the validation rules. The static constructor registers a description
 * provider, so attribute lookups through TypeDescriptor also see an associated metadata class.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Linq.Mapping;
using System.Web;

namespace bravator.Models
{
    #region vw_ToolAssignment
    /// <summary>
    /// LINQ to SQL reads queries against this type from the named view. No column sets
    /// IsPrimaryKey, so rows are not identity-tracked and cannot be submitted back through a
    /// DataContext.
    /// </summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.vw_ToolAssignments")]
    public class vw_ToolAssignment : MetTrackDatabaseView
    {
        /// <summary>
        /// Runs once, before the type is first used. It registers the provider that merges
        /// attributes from a class named by a MetadataType attribute on this type. Without this
        /// registration, consumers that read attributes through TypeDescriptor would see only the
        /// attributes declared directly on these properties.
        /// </summary>
        static vw_ToolAssignment()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_ToolAssignment)), typeof(vw_ToolAssignment));
        }

        /// <summary>
        /// LINQ to SQL and model binding create instances through this public parameterless
        /// constructor. It must stay if another constructor is added, because adding one would
        /// remove the implicit default constructor.
        /// </summary>
        public vw_ToolAssignment()
        { }

        /// <summary>
        /// This column and nAssetUID are non-nullable Guids. Required therefore always passes,
        /// since Guid.Empty still counts as a value.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nToolAssignmentUID { get; set; }

        [Required]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nAssetUID { get; set; }

        /// <summary>
        /// The database NULL maps to a null Nullable&lt;Guid&gt;. This is the only nullable link
        /// column besides nTypeUID.
        /// </summary>
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<Guid> nContactUID { get; set; }

        /// <summary>
        /// AllowEmptyStrings = true means null fails validation but "" passes. StringLength(50)
        /// matches NVarChar(50), so a 51-character value is rejected before it reaches the
        /// database.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string cAssignmentNumber { get; set; }

        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        public string cAssignedLocation { get; set; }

        /// <summary>
        /// CanBeNull = false with a non-nullable DateTime means a NULL from the view cannot be
        /// loaded into this property.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
        public DateTime tLoanDate { get; set; }

        /// <summary>
        /// A null here or in tReturnDate means the view returned no value. Neither date is
        /// validated against tLoanDate.
        /// </summary>
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
        public Nullable<DateTime> tExpectedReturnDate { get; set; }

        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
        public Nullable<DateTime> tReturnDate { get; set; }

        /// <summary>
        /// This is nullable, so an absent count stays null rather than becoming 0.
        /// </summary>
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "Int", CanBeNull = true)]
        public Nullable<int> nUseCount { get; set; }

        /// <summary>
        /// NVarChar(MAX) has no StringLength annotation, so note length is not validated.
        /// </summary>
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mNotes { get; set; }

        /// <summary>
        /// The flag columns are stored as Int rather than bit. Required on a non-nullable int
        /// always passes, because the default 0 is already a value. Any range of allowed values is
        /// not enforced here.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        public int lActive { get; set; }

        [Required]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        public int lDeleted { get; set; }

        [Required]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        public int lApproved { get; set; }

        [Required]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        public int lAdded { get; set; }

        /// <summary>
        /// The add and update columns each pair a facility Guid and a user Guid with a timestamp.
        /// All of them are NOT NULL.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nAddFacilityUID { get; set; }

        [Required]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nAddUserUID { get; set; }

        [Required]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
        public DateTime tAddTime { get; set; }

        [Required]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nUpdateFacilityUID { get; set; }

        [Required]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nUpdateUserUID { get; set; }

        [Required]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
        public DateTime tUpdateTime { get; set; }

        /// <summary>
        /// tMobileTime is non-nullable and required, while tSystemUpdateTime below may be null.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
        public DateTime tMobileTime { get; set; }

        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
        public Nullable<DateTime> tSystemUpdateTime { get; set; }

        /// <summary>
        /// Each StringLength limit on the following name, email, owner, manufacturer and department
        /// columns mirrors its NVarChar size. For example, cEmail2 rejects values over 100
        /// characters.
        /// </summary>
        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        public string cFirstName { get; set; }

        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        public string cLastName { get; set; }

        [StringLength(100)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
        public string cEmail2 { get; set; }

        [StringLength(100)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
        public string cOwnerName { get; set; }

        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        public string cOwnerNumber { get; set; }

        [StringLength(100)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
        public string cManufacturer { get; set; }

        [StringLength(100)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
        public string cDepartment { get; set; }

        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        public string cDepartmentNumber { get; set; }

        /// <summary>
        /// This nullable Guid sits beside the cTy* text columns further down. They are separate
        /// properties with no link enforced in this class.
        /// </summary>
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<Guid> nTypeUID { get; set; }

        /// <summary>
        /// cBarcode and cID allow 100 characters, twice the 50 allowed for the serial, model and
        /// part numbers that follow.
        /// </summary>
        [StringLength(100)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
        public string cBarcode { get; set; }

        [StringLength(100)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
        public string cID { get; set; }

        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        public string cSerialNumber { get; set; }

        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        public string cModelNumber { get; set; }

        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        public string cPartNumber { get; set; }

        [StringLength(100)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
        public string cDescription { get; set; }

        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        public string cPhysicalLocation { get; set; }

        /// <summary>
        /// cInterval is text, not a number, so any arithmetic with it and cIntervalUOM needs
        /// parsing first. tNextMaintDate below is stored independently of these two columns.
        /// </summary>
        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        public string cNextMaintType { get; set; }

        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        public string cInterval { get; set; }

        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        public string cIntervalUOM { get; set; }

        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
        public Nullable<DateTime> tNextMaintDate { get; set; }

        /// <summary>
        /// The parent barcode and ID use the same 100-character limits as cBarcode and cID on the
        /// asset itself.
        /// </summary>
        [StringLength(100)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
        public string cAssetParentBarcode { get; set; }

        [StringLength(100)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
        public string cAssetParentID { get; set; }

        /// <summary>
        /// These cTy* columns repeat the model, description, part number and manufacturer fields
        /// with the same sizes. They are distinct from cModelNumber, cDescription, cPartNumber and
        /// cManufacturer above.
        /// </summary>
        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTyModelNumber { get; set; }

        [StringLength(100)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
        public string cTyDescription { get; set; }

        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTyPartNumber { get; set; }

        [StringLength(100)]
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
        public string cTyManufacturer { get; set; }

        /// <summary>
        /// SQL Server cannot compare NText values in a WHERE clause. UpdateCheck.Never keeps this
        /// column out of LINQ to SQL's optimistic-concurrency comparisons, which would otherwise
        /// produce invalid SQL.
        /// </summary>
        [System.Data.Linq.Mapping.Column(AutoSync = AutoSync.Never, DbType = "NText", CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public string mNotesText { get; set; }
    }
    #endregion
}
