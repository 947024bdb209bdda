/*
 * Maps each row of the database view dbo.vw_PointStatistics onto an object that LINQ to SQL can
 * materialize and DataAnnotations can validate. Each property is an auto-property whose Column
 * attribute ties it to a view column of the same name. The static constructor registers a
 * type-description provider once, before first use, so consumers that go through TypeDescriptor
 * see the type's metadata.
 */
namespace bravator.Models 
{ 
using System; 
using System.Data.Linq; 
using System.Data.Linq.Mapping; 
using System.Data; 
using System.ComponentModel; 
using System.ComponentModel.DataAnnotations; 

    /// <summary>
    /// LINQ to SQL reads from the object named here, so the string must match the view exactly. No
    /// column is marked IsPrimaryKey, so the data context neither tracks nor updates these
    /// instances and they serve for reading only.
    /// </summary>
    [Table(Name = "dbo.vw_PointStatistics")] 
	public class vw_PointStatistic : MetTrackDatabaseView 	
    { 
        /// <summary>
        /// A static constructor runs once per application domain, before the type is first used, so
        /// the provider is added a single time.
        /// </summary>
        static vw_PointStatistic()
        {
            // AssociatedMetadataTypeTypeDescriptionProvider makes TypeDescriptor report attributes
            // from any class named by a MetadataType attribute on this type, alongside the type's
            // own attributes; validators and binders that query TypeDescriptor depend on this.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_PointStatistic)), typeof(vw_PointStatistic));
        }

		/// <summary>
		/// Column sets no Name, so each mapping uses the member name as the column name, and
		/// renaming a property breaks its mapping. AutoSync.Never means LINQ to SQL never re-reads
		/// the value after an insert or update.
		/// </summary>
		[Required]
		[Column(AutoSync=AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false )] 
		public System.Guid nPointStatisticUID 
		{ 
			get;
			set;
		} 

		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false )] 
		public System.Guid nPointUID 
		{ 
			get;
			set;
		} 

		/// <summary>
		/// The measurement values from here through nUUTStandardDeviation are text, not numbers,
		/// and callers must parse them before any arithmetic. StringLength(1051) mirrors the
		/// NVarChar(1051) column, so validation rejects longer text before it reaches the database.
		/// </summary>
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nMaximumReference 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nMaximumUUT 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nMinimumReference 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nMinimumUUT 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nReference2StandardDeviation 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nReferenceRaw2StandardDeviation 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nReferenceRawStandardDeviation 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nReferenceStandardDeviation 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nSampleRate 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nUUTRawStandardDeviation 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nUUTStandardDeviation 
		{ 
			get;
			set;
		} 

		/// <summary>
		/// This count is nullable, unlike the UUT and discarded counts below, so check HasValue
		/// before using it.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType = "Int", CanBeNull = true )] 
		public System.Nullable<int> nNumberOfSamplesReference 
		{ 
			get;
			set;
		} 

		[Required]
		[Column(AutoSync=AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false )] 
		public int nNumberOfSamplesUUT 
		{ 
			get;
			set;
		} 

		[Required]
		[Column(AutoSync=AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false )] 
		public int nNumberOfSamplesDiscarded 
		{ 
			get;
			set;
		} 

		/// <summary>
		/// The Float column maps to double and is null when the view holds no value.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType = "Float", CanBeNull = true )] 
		public System.Nullable<double> nChiSquared 
		{ 
			get;
			set;
		} 

		/// <summary>
		/// The l-prefixed columns from here to lAdded are Int NOT NULL, so they arrive as int and
		/// nothing here limits them to 0 or 1. Required only rejects null, so on a value type it
		/// adds no check.
		/// </summary>
		[Required]
		[Column(AutoSync=AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false )] 
		public int lNoisy 
		{ 
			get;
			set;
		} 

		[Required]
		[Column(AutoSync=AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false )] 
		public int lReliable 
		{ 
			get;
			set;
		} 

		[Required]
		[Column(AutoSync=AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false )] 
		public int lActive 
		{ 
			get;
			set;
		} 

		[Required]
		[Column(AutoSync=AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false )] 
		public int lDeleted 
		{ 
			get;
			set;
		} 

		[Required]
		[Column(AutoSync=AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false )] 
		public int lApproved 
		{ 
			get;
			set;
		} 

		[Required]
		[Column(AutoSync=AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false )] 
		public int lAdded 
		{ 
			get;
			set;
		} 

		/// <summary>
		/// The add and update audit columns are all NOT NULL, so every row carries both sets.
		/// </summary>
		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false )] 
		public System.Guid nAddFacilityUID 
		{ 
			get;
			set;
		} 

		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false )] 
		public System.Guid nAddUserUID 
		{ 
			get;
			set;
		} 

		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false )] 
		public System.DateTime tAddTime 
		{ 
			get;
			set;
		} 

		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false )] 
		public System.Guid nUpdateFacilityUID 
		{ 
			get;
			set;
		} 

		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false )] 
		public System.Guid nUpdateUserUID 
		{ 
			get;
			set;
		} 

		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false )] 
		public System.DateTime tUpdateTime 
		{ 
			get;
			set;
		} 

		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false )] 
		public System.DateTime tMobileTime 
		{ 
			get;
			set;
		} 

		/// <summary>
		/// This is the only nullable timestamp, so check HasValue before comparing it with
		/// tUpdateTime.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType = "DateTime", CanBeNull = true )] 
		public System.Nullable<System.DateTime> tSystemUpdateTime 
		{ 
			get;
			set;
		} 

    } 
} 
