/*
 * Maps each row of the database view dbo.vw_CallSheetResultEx to a plain object that LINQ to SQL
 * can read, and exposes the same column rules to DataAnnotations validation. The Column attributes
 * tell the LINQ to SQL mapper each property's SQL type and nullability. Required and StringLength
 * are read only by validators, so when the view changes, both sets must be updated by hand to
 * match. The static constructor runs once, before the type is first used, and registers a
 * type-description provider. The properties hold no logic and share no state; the mapper fills
 * each instance through the empty constructor and the property setters.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
	/// <summary>
	/// The Table attribute binds the class to the view by name, so a renamed view breaks every
	/// query on this type. No property is marked IsPrimaryKey, so LINQ to SQL keeps no identity for
	/// these rows. It also refuses create, update and delete operations on them: SubmitChanges
	/// throws InvalidOperationException instead of writing, which limits the type to reads.
	/// </summary>
	[Table(Name = "dbo.vw_CallSheetResultEx")]
	public class vw_CallSheetResultEx : MetTrackDatabaseView
	{
		/// <summary>
		/// The static constructor runs once per application domain, before the first instance is
		/// created or a static member is touched. It registers
		/// AssociatedMetadataTypeTypeDescriptionProvider for this type, so any code that asks
		/// TypeDescriptor for this type's properties or attributes sees them through that provider.
		/// Code that reads attributes directly through reflection bypasses the provider.
		/// </summary>
		static vw_CallSheetResultEx()
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_CallSheetResultEx)), typeof(vw_CallSheetResultEx));
		}
		/// <summary>
		/// LINQ to SQL needs a public parameterless constructor to build each row before setting
		/// its columns. Nothing is initialised here, so Guid properties start as Guid.Empty,
		/// DateTime properties start as DateTime.MinValue, and strings and nullable values start as
		/// null until the mapper sets them.
		/// </summary>
		public vw_CallSheetResultEx()
		{
		}

		/// <summary>
		/// Required never fails on a non-nullable Guid, because RequiredAttribute rejects only null
		/// (and empty strings), and Guid.Empty is not null. The NOT NULL in DbType and CanBeNull =
		/// false are what actually stop a database NULL: materializing such a row throws rather
		/// than yielding an empty id.
		/// </summary>
		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		public System.Guid nCallSheetResultExUID { get; set; }
		/// <summary>
		/// This Guid follows the same rules as the one above: it is NOT NULL in the view, and
		/// Required cannot reject Guid.Empty. AutoSync.Never here and on every other column means
		/// LINQ to SQL never re-reads the value from the database after an insert or update.
		/// </summary>
		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		public System.Guid nCallSheetResultUID { get; set; }
		/// <summary>
		/// Each of the thirty nField properties is declared with the same width in both places:
		/// NVarChar(1051) in the column and StringLength(1051) in the validator. A 1051-character
		/// string validates and a 1052-character one fails. A null value passes, because
		/// StringLength ignores null and CanBeNull = true allows it in SQL. Change both numbers
		/// together if the view's width changes.
		/// </summary>
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField001 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField002 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField003 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField004 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField005 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField006 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField007 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField008 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField009 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField010 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField011 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField012 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField013 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField014 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField015 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField016 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField017 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField018 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField019 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField020 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField021 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField022 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField023 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField024 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField025 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField026 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField027 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField028 { get; set; }
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField029 { get; set; }
		/// <summary>
		/// nField030 is the last of the 1051-width group. The cField group that follows drops to a
		/// width of 255.
		/// </summary>
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
		public string nField030 { get; set; }
		/// <summary>
		/// Each of the fifty cField properties pairs NVarChar(255) with StringLength(255). A
		/// 255-character value validates and a 256-character one fails, while null passes both the
		/// mapping and the validator. These limits only bind when DataAnnotations validation is
		/// run, because LINQ to SQL does not check string lengths when it reads rows.
		/// </summary>
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField001 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField002 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField003 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField004 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField005 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField006 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField007 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField008 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField009 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField010 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField011 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField012 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField013 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField014 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField015 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField016 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField017 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField018 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField019 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField020 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField021 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField022 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField023 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField024 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField025 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField026 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField027 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField028 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField029 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField030 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField031 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField032 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField033 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField034 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField035 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField036 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField037 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField038 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField039 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField040 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField041 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField042 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField043 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField044 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField045 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField046 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField047 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField048 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField049 { get; set; }
		[StringLength(255)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(255)", CanBeNull = true)]
		public string cField050 { get; set; }
		/// <summary>
		/// The five lField properties are nullable int, matching the nullable Int column, so a
		/// database NULL arrives as null rather than 0. They carry no Required, so null validates.
		/// Callers must test HasValue or use a default before doing arithmetic.
		/// </summary>
		[Column(AutoSync = AutoSync.Never, DbType = "Int", CanBeNull = true)]
		public System.Nullable<int> lField001 { get; set; }
		[Column(AutoSync = AutoSync.Never, DbType = "Int", CanBeNull = true)]
		public System.Nullable<int> lField002 { get; set; }
		[Column(AutoSync = AutoSync.Never, DbType = "Int", CanBeNull = true)]
		public System.Nullable<int> lField003 { get; set; }
		[Column(AutoSync = AutoSync.Never, DbType = "Int", CanBeNull = true)]
		public System.Nullable<int> lField004 { get; set; }
		[Column(AutoSync = AutoSync.Never, DbType = "Int", CanBeNull = true)]
		public System.Nullable<int> lField005 { get; set; }
		/// <summary>
		/// The five tField properties are nullable DateTime. A database NULL maps to null rather
		/// than DateTime.MinValue. SQL DateTime covers a narrower range than System.DateTime, so
		/// values outside that range cannot come from this column.
		/// </summary>
		[Column(AutoSync = AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
		public System.Nullable<System.DateTime> tField001 { get; set; }
		[Column(AutoSync = AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
		public System.Nullable<System.DateTime> tField002 { get; set; }
		[Column(AutoSync = AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
		public System.Nullable<System.DateTime> tField003 { get; set; }
		[Column(AutoSync = AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
		public System.Nullable<System.DateTime> tField004 { get; set; }
		[Column(AutoSync = AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
		public System.Nullable<System.DateTime> tField005 { get; set; }
		/// <summary>
		/// The three mField properties map to NVarChar(MAX) and have no StringLength attribute, so
		/// validation places no length limit on them. A null value is allowed both in the column
		/// and by validation.
		/// </summary>
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(MAX)", CanBeNull = true)]
		public string mField001 { get; set; }
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(MAX)", CanBeNull = true)]
		public string mField002 { get; set; }
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(MAX)", CanBeNull = true)]
		public string mField003 { get; set; }
		/// <summary>
		/// This is an int column, not a bool. Required always passes because an int can never be
		/// null, so validation cannot detect a missing value here. A database NULL instead fails
		/// during materialization, since CanBeNull is false.
		/// </summary>
		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
		public int lActive { get; set; }
		/// <summary>
		/// Like lActive, this is a NOT NULL int whose Required attribute cannot fail. No rule in
		/// this class limits its range, so any int read from the view is accepted.
		/// </summary>
		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
		public int lDeleted { get; set; }
		/// <summary>
		/// The same pattern applies here: NOT NULL in SQL, and a Required check that any int
		/// satisfies, including 0.
		/// </summary>
		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
		public int lApproved { get; set; }
		/// <summary>
		/// This is another NOT NULL int with a Required check that always passes. Its allowed
		/// values are set by the view, not by this class.
		/// </summary>
		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
		public int lAdded { get; set; }
		/// <summary>
		/// The trailing audit columns that are NOT NULL all map to non-nullable types. If any of
		/// them comes back NULL from the view, LINQ to SQL throws while building the row, instead
		/// of returning Guid.Empty or DateTime.MinValue.
		/// </summary>
		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		public System.Guid nAddFacilityUID { get; set; }
		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		public System.Guid nAddUserUID { get; set; }
		/// <summary>
		/// Required on a non-nullable DateTime cannot fail, so an unset DateTime.MinValue
		/// validates. The NOT NULL mapping only protects reads from the view.
		/// </summary>
		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
		public System.DateTime tAddTime { get; set; }
		/// <summary>
		/// This Guid follows the same pattern as nAddFacilityUID: non-nullable, NOT NULL in the
		/// view, and a Required check that accepts Guid.Empty.
		/// </summary>
		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		public System.Guid nUpdateFacilityUID { get; set; }
		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		public System.Guid nUpdateUserUID { get; set; }
		/// <summary>
		/// This is NOT NULL and non-nullable like tAddTime. Nothing in this class orders it against
		/// tAddTime, so no check ensures that an update time is not earlier than the add time.
		/// </summary>
		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
		public System.DateTime tUpdateTime { get; set; }
		/// <summary>
		/// This is a non-nullable DateTime like the other times. A NULL from the view throws during
		/// materialization, and Required accepts DateTime.MinValue.
		/// </summary>
		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
		public System.DateTime tMobileTime { get; set; }
		/// <summary>
		/// This is the only trailing time column that allows NULL. It maps to a nullable DateTime,
		/// so a row with no value here arrives as null, and callers must handle that before
		/// comparing it with tUpdateTime.
		/// </summary>
		[Column(AutoSync = AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
		public System.Nullable<System.DateTime> tSystemUpdateTime { get; set; }
	}
}
