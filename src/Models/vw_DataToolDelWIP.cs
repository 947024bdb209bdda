using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;


namespace bravator.Models
{
	/// <summary>
	/// Class vw_DataToolDelWIP.
	/// Implements the <see cref="MetTrackDatabaseView" />
	/// </summary>
	/// <seealso cref="MetTrackDatabaseView" />
	[Table(Name = "dbo.vw_DataToolDelWIP")]
	public class vw_DataToolDelWIP : MetTrackDatabaseView
	{

		/// <summary>
		/// Initializes static members of the <see cref="vw_DataToolDelWIP" /> class.
		/// </summary>
		static vw_DataToolDelWIP()
		{

			// This registers the metadata-aware description provider once per type, before the
			// first vw_DataToolDelWIP is created. TypeDescriptor-based consumers then see the
			// validation attributes on these properties. Only nOrder is Required, and as a
			// non-nullable int it can never fail that check. The NVarChar(MAX) properties UIDs and
			// TableNameDisplay have no StringLength, so they have no length limit. TableName and
			// UIDColumn are limited to 128 characters.
			System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(bravator.Models.vw_DataToolDelWIP)), typeof(bravator.Models.vw_DataToolDelWIP));

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="vw_DataToolDelWIP" /> class.
		/// </summary>
		public vw_DataToolDelWIP()
		{
		}
		/// <summary>
		/// Gets or sets the name of the table.
		/// </summary>
		/// <value>The name of the table.</value>
		[StringLength(128)]
		[Column(IsPrimaryKey = false, DbType = "NVarChar(128)", CanBeNull = true, AutoSync = AutoSync.Never)]
		public string TableName { get; set; }


		/// <summary>
		/// Gets or sets the uid column.
		/// </summary>
		/// <value>The uid column.</value>
		[StringLength(128)]
		[Column(IsPrimaryKey = false, DbType = "NVarChar(128)", CanBeNull = true, AutoSync = AutoSync.Never)]
		public string UIDColumn { get; set; }

		/// <summary>
		/// Gets or sets the n count.
		/// </summary>
		/// <value>The n count.</value>
		[Column(IsPrimaryKey = false, DbType = "Int", CanBeNull = true, AutoSync = AutoSync.Never)]
		public int? nCount { get; set; }


		/// <summary>
		/// Gets or sets the u ids.
		/// </summary>
		/// <value>The u ids.</value>
		[Column(IsPrimaryKey = false, DbType = "NVarChar(MAX)", CanBeNull = true, AutoSync = AutoSync.Never)]
		public string UIDs { get; set; }

		/// <summary>
		/// Gets or sets the n order.
		/// </summary>
		/// <value>The n order.</value>
		[Required]
		[Column(IsPrimaryKey = false, DbType = "Int NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never)]
		public int nOrder { get; set; }


		/// <summary>
		/// Gets or sets the name of the table name display.
		/// </summary>
		/// <value>The name of the table name display.</value>
		[Column(IsPrimaryKey = false, DbType = "NVarChar(MAX)", CanBeNull = true, AutoSync = AutoSync.Never)]
		public string TableNameDisplay { get; set; }
	}
}
