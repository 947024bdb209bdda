using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;


namespace bravator.Models
{
	/// <summary>
	/// Class vw_ConfigTableColumn.
	/// Implements the <see cref="MetTrackDatabaseView" />
	/// </summary>
	/// <seealso cref="MetTrackDatabaseView" />
	[Table(Name = "dbo.vw_ConfigTableColumns")]
	public class vw_ConfigTableColumn : MetTrackDatabaseView
	{

		/// <summary>
		/// Initializes static members of the <see cref="vw_ConfigTableColumn" /> class.
		/// </summary>
		static vw_ConfigTableColumn()
		{

			System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(bravator.Models.vw_ConfigTableColumn)), typeof(bravator.Models.vw_ConfigTableColumn));

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="vw_ConfigTableColumn" /> class.
		/// </summary>
		public vw_ConfigTableColumn()
		{
		}
		/// <summary>
		/// Gets or sets the configuration table column uid.
		/// </summary>
		/// <value>The configuration table column uid.</value>
		[Required]
		[Column(IsPrimaryKey = false, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never)]
		public global::System.Guid nConfigTableColumnUID { get; set; }


		/// <summary>
		/// Gets or sets the available configuration table column uid.
		/// </summary>
		/// <value>The available configuration table column uid.</value>
		[Required]
		[Column(IsPrimaryKey = false, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never)]
		public global::System.Guid nAvailableConfigTableColumnUID { get; set; }


		/// <summary>
		/// Gets or sets the order.
		/// </summary>
		/// <value>The order.</value>
		[Required]
		[Column(IsPrimaryKey = false, DbType = "Int NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never)]
		public int nOrder { get; set; }

		/// <summary>
		/// Gets or sets the l active.
		/// </summary>
		/// <value>The l active.</value>
		[Required]
		[Column(IsPrimaryKey = false, DbType = "Int NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never)]
		public int lActive { get; set; }

		/// <summary>
		/// Gets or sets the l deleted.
		/// </summary>
		/// <value>The l deleted.</value>
		[Required]
		[Column(IsPrimaryKey = false, DbType = "Int NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never)]
		public int lDeleted { get; set; }

		/// <summary>
		/// Gets or sets the l approved.
		/// </summary>
		/// <value>The l approved.</value>
		[Required]
		[Column(IsPrimaryKey = false, DbType = "Int NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never)]
		public int lApproved { get; set; }

		/// <summary>
		/// Gets or sets the l added.
		/// </summary>
		/// <value>The l added.</value>
		[Required]
		[Column(IsPrimaryKey = false, DbType = "Int NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never)]
		public int lAdded { get; set; }


		/// <summary>
		/// Gets or sets the add facility uid.
		/// </summary>
		/// <value>The add facility uid.</value>
		[Required]
		[Column(IsPrimaryKey = false, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never)]
		public global::System.Guid nAddFacilityUID { get; set; }


		/// <summary>
		/// Gets or sets the add user uid.
		/// </summary>
		/// <value>The add user uid.</value>
		[Required]
		[Column(IsPrimaryKey = false, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never)]
		public global::System.Guid nAddUserUID { get; set; }


		/// <summary>
		/// Gets or sets the t add time.
		/// </summary>
		/// <value>The t add time.</value>
		[Required]
		[Column(IsPrimaryKey = false, DbType = "DateTime NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never)]
		public global::System.DateTime tAddTime { get; set; }


		/// <summary>
		/// Gets or sets the update facility uid.
		/// </summary>
		/// <value>The update facility uid.</value>
		[Required]
		[Column(IsPrimaryKey = false, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never)]
		public global::System.Guid nUpdateFacilityUID { get; set; }


		/// <summary>
		/// Gets or sets the update user uid.
		/// </summary>
		/// <value>The update user uid.</value>
		[Required]
		[Column(IsPrimaryKey = false, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never)]
		public global::System.Guid nUpdateUserUID { get; set; }


		/// <summary>
		/// Gets or sets the t update time.
		/// </summary>
		/// <value>The t update time.</value>
		[Required]
		[Column(IsPrimaryKey = false, DbType = "DateTime NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never)]
		public global::System.DateTime tUpdateTime { get; set; }


		/// <summary>
		/// Gets or sets the t mobile time.
		/// </summary>
		/// <value>The t mobile time.</value>
		[Required]
		[Column(IsPrimaryKey = false, DbType = "DateTime NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never)]
		public global::System.DateTime tMobileTime { get; set; }


		/// <summary>
		/// Gets or sets the t system update time.
		/// </summary>
		/// <value>The t system update time.</value>
		[Column(IsPrimaryKey = false, DbType = "DateTime", CanBeNull = true, AutoSync = AutoSync.Never)]
		public global::System.DateTime? tSystemUpdateTime { get; set; }


		/// <summary>
		/// Gets or sets the n import uid.
		/// </summary>
		/// <value>The n import uid.</value>
		[Column(IsPrimaryKey = false, DbType = "UniqueIdentifier", CanBeNull = true, AutoSync = AutoSync.Never)]
		public global::System.Guid? nImportUID { get; set; }


		/// <summary>
		/// Gets or sets the configuration table uid.
		/// </summary>
		/// <value>The configuration table uid.</value>
		[Required]
		[Column(IsPrimaryKey = false, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never)]
		public global::System.Guid nConfigTableUID { get; set; }


		/// <summary>
		/// Gets or sets the n UCI data uid.
		/// </summary>
		/// <value>The n UCI data uid.</value>
		[Column(IsPrimaryKey = false, DbType = "UniqueIdentifier", CanBeNull = true, AutoSync = AutoSync.Never)]
		public global::System.Guid? nUCIDataUID { get; set; }


		/// <summary>
		/// Gets or sets the name of the c table column.
		/// </summary>
		/// <value>The name of the c table column.</value>
		[Required(AllowEmptyStrings = true)]
		[StringLength(128)]
		[Column(IsPrimaryKey = false, DbType = "NVarChar(128) NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never)]
		public string cTableColumnName { get; set; }


		/// <summary>
		/// Gets or sets the c model.
		/// </summary>
		/// <value>The c model.</value>
		[StringLength(150)]
		[Column(IsPrimaryKey = false, DbType = "NVarChar(150)", CanBeNull = true, AutoSync = AutoSync.Never)]
		public string cModel { get; set; }


		/// <summary>
		/// Gets or sets the c field.
		/// </summary>
		/// <value>The c field.</value>
		[StringLength(50)]
		[Column(IsPrimaryKey = false, DbType = "NVarChar(50)", CanBeNull = true, AutoSync = AutoSync.Never)]
		public string cField { get; set; }


		/// <summary>
		/// Gets or sets the c property.
		/// </summary>
		/// <value>The c property.</value>
		[StringLength(50)]
		[Column(IsPrimaryKey = false, DbType = "NVarChar(50)", CanBeNull = true, AutoSync = AutoSync.Never)]
		public string cProperty { get; set; }


		/// <summary>
		/// Gets or sets the c value.
		/// </summary>
		/// <value>The c value.</value>
		[StringLength(150)]
		[Column(IsPrimaryKey = false, DbType = "NVarChar(150)", CanBeNull = true, AutoSync = AutoSync.Never)]
		public string cValue { get; set; }
	}
}
