using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;


namespace bravator.Models
{
	/// <summary>
	/// Class vw_DataToolDupsWIPLabel.
	/// Implements the <see cref="MetTrackDatabaseView" />
	/// </summary>
	/// <seealso cref="MetTrackDatabaseView" />
	[Table(Name = "dbo.vw_DataToolDupsWIPLabels")]
	public class vw_DataToolDupsWIPLabel : MetTrackDatabaseView
	{

		/// <summary>
		/// Initializes static members of the <see cref="vw_DataToolDupsWIPLabel" /> class.
		/// </summary>
		static vw_DataToolDupsWIPLabel()
		{

			// This is the same one-time registration, done before the first instance of this type
			// exists. Both properties may be null. TableName is limited to 128 characters to match
			// its NVarChar(128) column. Labels is NVarChar(MAX) and has no StringLength, so any
			// length passes validation.
			System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(bravator.Models.vw_DataToolDupsWIPLabel)), typeof(bravator.Models.vw_DataToolDupsWIPLabel));

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="vw_DataToolDupsWIPLabel" /> class.
		/// </summary>
		public vw_DataToolDupsWIPLabel()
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
		/// Gets or sets the labels.
		/// </summary>
		/// <value>The labels.</value>
		[Column(IsPrimaryKey = false, DbType = "NVarChar(MAX)", CanBeNull = true, AutoSync = AutoSync.Never)]
		public string Labels { get; set; }
	}
}
