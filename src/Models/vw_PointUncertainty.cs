/*
 * Maps each row of the database view dbo.vw_PointUncertainties onto an object that LINQ to SQL can
 * materialize and DataAnnotations can validate. Each row carries one point's uncertainty figures,
 * limits and guard bands, plus ten numbered slots each for parameters, sensitivities and degrees
 * of freedom. Every property is an auto-property mapped by member name to a view column, and most
 * values are held as text whose maximum length matches the column size. The static constructor
 * registers a type-description provider once, before first use, so consumers that go through
 * TypeDescriptor see the type's metadata.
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
    /// The name must match the view exactly. No column is marked IsPrimaryKey, so LINQ to SQL
    /// neither tracks nor updates these instances and they are read-only.
    /// </summary>
    [Table(Name = "dbo.vw_PointUncertainties")] 
	public class vw_PointUncertainty : MetTrackDatabaseView 	
    { 
        /// <summary>
        /// The static constructor runs once per application domain, before first use, so the
        /// provider is registered a single time for this type.
        /// </summary>
        static vw_PointUncertainty()
        {
            // The provider makes TypeDescriptor report attributes from any class named by a
            // MetadataType attribute on this type, alongside the type's own attributes; validation
            // and binding that query TypeDescriptor rely on this.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_PointUncertainty)), typeof(vw_PointUncertainty));
        }

		/// <summary>
		/// Column sets no Name, so the member name is the column name, and renaming a property
		/// breaks its mapping. AutoSync.Never stops LINQ to SQL from re-reading values after an
		/// insert or update.
		/// </summary>
		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false )] 
		public System.Guid nPointUncertaintyUID 
		{ 
			get;
			set;
		} 

		/// <summary>
		/// No Association attribute links this Guid to vw_PointStatistic.nPointUID or to any other
		/// type, so a query that combines rows for the same point must join on it explicitly.
		/// </summary>
		[Required]
		[Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false )] 
		public System.Guid nPointUID 
		{ 
			get;
			set;
		} 

		/// <summary>
		/// Limits, guard bands, modifiers and uncertainty values are stored as text of up to 1051
		/// characters, matching StringLength. A caller must parse them before comparing or
		/// computing, and must expect null, because every one of these columns allows it.
		/// </summary>
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nGuardBandLower 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nGuardBandUpper 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nLowerLimit 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nModifier1 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nModifier2 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nS1 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nS2 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nUncertainty 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nUncertaintyDominant 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nUncertaintyExpanded 
		{ 
			get;
			set;
		} 

		/// <summary>
		/// Parameters 1 to 10 are ten fixed properties rather than a collection, so code that walks
		/// them has to name each one, and there is no column for an eleventh.
		/// </summary>
		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nUncertaintyParameter1 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nUncertaintyParameter2 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nUncertaintyParameter3 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nUncertaintyParameter4 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nUncertaintyParameter5 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nUncertaintyParameter6 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nUncertaintyParameter7 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nUncertaintyParameter8 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nUncertaintyParameter9 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nUncertaintyParameter10 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nUncertaintyStandard 
		{ 
			get;
			set;
		} 

		[StringLength(1051)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true )] 
		public string nUpperLimit 
		{ 
			get;
			set;
		} 

		/// <summary>
		/// The method columns are short text: StringLength enforces the 32- and 50-character limits
		/// of their NVarChar columns, so a longer value fails validation instead of reaching the
		/// database.
		/// </summary>
		[StringLength(32)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(32)", CanBeNull = true )] 
		public string cGuardBandMethod 
		{ 
			get;
			set;
		} 

		[StringLength(50)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true )] 
		public string cUncertaintyMethod 
		{ 
			get;
			set;
		} 

		/// <summary>
		/// The Float columns map to double? and are null when the view has no value for the point.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType = "Float", CanBeNull = true )] 
		public System.Nullable<double> nCoverageFactor 
		{ 
			get;
			set;
		} 

		[Column(AutoSync=AutoSync.Never, DbType = "Float", CanBeNull = true )] 
		public System.Nullable<double> nSystemCoverageFactor 
		{ 
			get;
			set;
		} 

		[Column(AutoSync=AutoSync.Never, DbType = "Float", CanBeNull = true )] 
		public System.Nullable<double> nConfidenceLevel 
		{ 
			get;
			set;
		} 

		/// <summary>
		/// cStudentsT is text of up to 32 characters and is a separate column from the lStudentsT
		/// integer further down; nothing in this class keeps the two consistent.
		/// </summary>
		[StringLength(32)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(32)", CanBeNull = true )] 
		public string cStudentsT 
		{ 
			get;
			set;
		} 

		/// <summary>
		/// There are ten sensitivity slots, each text of at most 32 characters and numbered like
		/// the parameter slots; no code here ties a sensitivity to a parameter.
		/// </summary>
		[StringLength(32)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(32)", CanBeNull = true )] 
		public string cSensitivity1 
		{ 
			get;
			set;
		} 

		[StringLength(32)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(32)", CanBeNull = true )] 
		public string cSensitivity2 
		{ 
			get;
			set;
		} 

		[StringLength(32)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(32)", CanBeNull = true )] 
		public string cSensitivity3 
		{ 
			get;
			set;
		} 

		[StringLength(32)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(32)", CanBeNull = true )] 
		public string cSensitivity4 
		{ 
			get;
			set;
		} 

		[StringLength(32)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(32)", CanBeNull = true )] 
		public string cSensitivity5 
		{ 
			get;
			set;
		} 

		[StringLength(32)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(32)", CanBeNull = true )] 
		public string cSensitivity6 
		{ 
			get;
			set;
		} 

		[StringLength(32)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(32)", CanBeNull = true )] 
		public string cSensitivity7 
		{ 
			get;
			set;
		} 

		[StringLength(32)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(32)", CanBeNull = true )] 
		public string cSensitivity8 
		{ 
			get;
			set;
		} 

		[StringLength(32)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(32)", CanBeNull = true )] 
		public string cSensitivity9 
		{ 
			get;
			set;
		} 

		[StringLength(32)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(32)", CanBeNull = true )] 
		public string cSensitivity10 
		{ 
			get;
			set;
		} 

		/// <summary>
		/// Degrees of freedom are held as text of at most 16 characters, not as numbers, so any
		/// calculation needs parsing and must handle null or non-numeric content.
		/// </summary>
		[StringLength(16)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(16)", CanBeNull = true )] 
		public string cDegreesOfFreedom1 
		{ 
			get;
			set;
		} 

		[StringLength(16)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(16)", CanBeNull = true )] 
		public string cDegreesOfFreedom2 
		{ 
			get;
			set;
		} 

		[StringLength(16)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(16)", CanBeNull = true )] 
		public string cDegreesOfFreedom3 
		{ 
			get;
			set;
		} 

		[StringLength(16)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(16)", CanBeNull = true )] 
		public string cDegreesOfFreedom4 
		{ 
			get;
			set;
		} 

		[StringLength(16)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(16)", CanBeNull = true )] 
		public string cDegreesOfFreedom5 
		{ 
			get;
			set;
		} 

		[StringLength(16)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(16)", CanBeNull = true )] 
		public string cDegreesOfFreedom6 
		{ 
			get;
			set;
		} 

		[StringLength(16)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(16)", CanBeNull = true )] 
		public string cDegreesOfFreedom7 
		{ 
			get;
			set;
		} 

		[StringLength(16)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(16)", CanBeNull = true )] 
		public string cDegreesOfFreedom8 
		{ 
			get;
			set;
		} 

		[StringLength(16)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(16)", CanBeNull = true )] 
		public string cDegreesOfFreedom9 
		{ 
			get;
			set;
		} 

		[StringLength(16)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(16)", CanBeNull = true )] 
		public string cDegreesOfFreedom10 
		{ 
			get;
			set;
		} 

		/// <summary>
		/// This column is limited to 50 characters both by StringLength and by the column type.
		/// </summary>
		[StringLength(50)]
		[Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true )] 
		public string cEquilibrationParameters 
		{ 
			get;
			set;
		} 

		/// <summary>
		/// The l-prefixed flags from here to lAdded are Int NOT NULL, so they arrive as int and
		/// nothing here limits them to 0 or 1. Required only rejects null, so on these value types
		/// it adds no check.
		/// </summary>
		[Required]
		[Column(AutoSync=AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false )] 
		public int lStudentsT 
		{ 
			get;
			set;
		} 

		[Required]
		[Column(AutoSync=AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false )] 
		public int lDominant 
		{ 
			get;
			set;
		} 

		[Required]
		[Column(AutoSync=AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false )] 
		public int lWelchSatterthwaite 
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
		/// The add and update facility, user and time columns are all NOT NULL, so every row
		/// carries both audit sets.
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
		/// tUpdateTime or tMobileTime.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType = "DateTime", CanBeNull = true )] 
		public System.Nullable<System.DateTime> tSystemUpdateTime 
		{ 
			get;
			set;
		} 

    } 
} 
