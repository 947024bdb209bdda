/*
 * Maps two SQL Server views onto classes for LINQ to SQL. Each class has a Table attribute naming
 * its view, and each public property has a Column attribute; because no Name override is given,
 * the property name is the view column it reads. A DataContext builds each row by calling the
 * parameterless constructor and then setting the mapped properties. The DataAnnotations attributes
 * next to each Column let validation check the same limits that the column types declare. Both
 * classes derive from MetTrackDatabaseView, and each registers a metadata type description
 * provider in a static constructor, which runs once per type before first use.
 */
namespace bravator.Models
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

    /// <summary>
    /// No property sets IsPrimaryKey, so LINQ to SQL can query this view but refuses insert, update
    /// and delete through this mapping. Rows therefore come back for reading only.
    /// </summary>
    [Table(Name="dbo.vw_PointExNumerics")]
	public class vw_PointExNumeric : MetTrackDatabaseView
	{
		
		/// <summary>
		/// Registers an AssociatedMetadataTypeTypeDescriptionProvider for this type with
		/// TypeDescriptor. Code that reads attributes through TypeDescriptor then goes through the
		/// provider, which adds attributes from a type named by MetadataTypeAttribute. Because this
		/// is a static constructor, it runs once, before any instance or static member is used.
		/// </summary>
		static vw_PointExNumeric()
		{
			// The same type is both the provider's target and the registration key.
			// TypeDescriptor.AddProvider pushes a new provider on each call, so running this only
			// once, as a static constructor does, keeps a single provider for the type.
			TypeDescriptor.AddProvider((new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_PointExNumeric))), typeof(vw_PointExNumeric));
		}
		
		/// <summary>
		/// LINQ to SQL needs a public parameterless constructor to create one instance per row
		/// before it assigns the mapped properties.
		/// </summary>
		public vw_PointExNumeric()
		{
		}
		
		/// <summary>
		/// AutoSync.Never means LINQ to SQL never reads this value back after a submit. Required
		/// rejects only null, and a Guid is a value type, so here the non-null guarantee comes from
		/// the NOT NULL column.
		/// </summary>
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nPointExNumericUID { get; set; }
		
		/// <summary>
		/// vw_PointReading has a column with the same name, so a LINQ join can pair rows of the two
		/// views on it.
		/// </summary>
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nPointUID { get; set; }
		
		/// <summary>
		/// First of sixty string columns, nField001 to nField060, all mapped the same way as
		/// nullable NVarChar(1051). StringLength(1051) mirrors the column width, so validation
		/// passes a value of 1051 characters and rejects one of 1052. StringLength ignores null, so
		/// a NULL column passes too.
		/// </summary>
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField001 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField002 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField003 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField004 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField005 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField006 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField007 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField008 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField009 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField010 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField011 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField012 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField013 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField014 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField015 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField016 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField017 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField018 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField019 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField020 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField021 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField022 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField023 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField024 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField025 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField026 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField027 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField028 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField029 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField030 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField031 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField032 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField033 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField034 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField035 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField036 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField037 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField038 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField039 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField040 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField041 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField042 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField043 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField044 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField045 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField046 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField047 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField048 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField049 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField050 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField051 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField052 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField053 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField054 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField055 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField056 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField057 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField058 { get; set; }
		
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField059 { get; set; }
		
		/// <summary>
		/// Last of the sixty. No Column Name is given, so renaming any of these properties changes
		/// which view column the query selects.
		/// </summary>
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nField060 { get; set; }
		
		/// <summary>
		/// The l-prefixed members are mapped as Int, not Bit, so they hold whatever integer the
		/// view returns rather than a bool. Comparisons on them must use integers.
		/// </summary>
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		public int lActive { get; set; }
		
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		public int lDeleted { get; set; }
		
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		public int lApproved { get; set; }
		
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		public int lAdded { get; set; }
		
		/// <summary>
		/// Add and update stamps are a facility identifier, a user identifier and a time for each.
		/// All six are NOT NULL, so every row read has them set.
		/// </summary>
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nAddFacilityUID { get; set; }
		
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nAddUserUID { get; set; }
		
		/// <summary>
		/// SQL DateTime stores time to about 1/300 of a second, so values read here are already
		/// rounded to that step. They can differ by a few milliseconds from an in-memory DateTime
		/// taken at the same moment.
		/// </summary>
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
		public System.DateTime tAddTime { get; set; }
		
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nUpdateFacilityUID { get; set; }
		
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nUpdateUserUID { get; set; }
		
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
		public System.DateTime tUpdateTime { get; set; }
		
		/// <summary>
		/// NOT NULL like the stamps above and unlike tSystemUpdateTime below, so reading it needs
		/// no null check.
		/// </summary>
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
		public System.DateTime tMobileTime { get; set; }
		
		/// <summary>
		/// The only nullable time in this class: it is null when the view returns NULL. Callers
		/// should check HasValue before Value, because reading Value on null throws
		/// InvalidOperationException.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tSystemUpdateTime { get; set; }
	}

    /// <summary>
    /// Follows the same mapping pattern as vw_PointExNumeric, again with no primary key member, so
    /// this view is also read-only through LINQ to SQL.
    /// </summary>
    [Table(Name="dbo.vw_PointReadings")]
	public class vw_PointReading : MetTrackDatabaseView
	{
		
		/// <summary>
		/// Registers the metadata provider for this type, once, just as the other class does for
		/// itself. Each type needs its own registration because TypeDescriptor keys the provider by
		/// type.
		/// </summary>
		static vw_PointReading()
		{
			TypeDescriptor.AddProvider((new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_PointReading))), typeof(vw_PointReading));
		}
		
		/// <summary>
		/// Required so LINQ to SQL can create an instance for each row it reads.
		/// </summary>
		public vw_PointReading()
		{
		}
		
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nPointReadingUID { get; set; }
		
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nPointUID { get; set; }
		
		/// <summary>
		/// Each reading carries both the point and the asset identifier, so readings can be
		/// filtered by either one without a join.
		/// </summary>
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nAssetUID { get; set; }
		
		/// <summary>
		/// The reading value is text of up to 1051 characters, not a number, so callers that need a
		/// numeric value must parse it. A null value passes both the column and StringLength.
		/// </summary>
		[StringLength(1051)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		public string nReading { get; set; }
		
		/// <summary>
		/// The reading time and the ordinal below are both nullable. When a LINQ to SQL query
		/// orders by either, the ORDER BY runs on SQL Server, which puts NULLs first in ascending
		/// order.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tReadingDateTime { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="Int", CanBeNull=true)]
		public System.Nullable<int> nReadingOrdinal { get; set; }
		
		/// <summary>
		/// Unit, label and type are capped at 50 characters by both the column and StringLength,
		/// far shorter than nReading. A 51-character value fails validation.
		/// </summary>
		[StringLength(50)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
		public string cReadingUnit { get; set; }
		
		[StringLength(50)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
		public string cReadingLabel { get; set; }
		
		[StringLength(50)]
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
		public string cReadingType { get; set; }
		
		/// <summary>
		/// These flags and stamps repeat the vw_PointExNumeric set with the same names and types,
		/// so code reading the shared columns can use identical property names on both views.
		/// </summary>
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		public int lActive { get; set; }
		
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		public int lDeleted { get; set; }
		
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		public int lApproved { get; set; }
		
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		public int lAdded { get; set; }
		
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nAddFacilityUID { get; set; }
		
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nAddUserUID { get; set; }
		
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
		public System.DateTime tAddTime { get; set; }
		
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nUpdateFacilityUID { get; set; }
		
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nUpdateUserUID { get; set; }
		
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
		public System.DateTime tUpdateTime { get; set; }
		
		[Required()]
		[Column(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
		public System.DateTime tMobileTime { get; set; }
		
		/// <summary>
		/// Nullable as in vw_PointExNumeric, so check HasValue before reading Value.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tSystemUpdateTime { get; set; }
	}
}
#pragma warning restore 1591
