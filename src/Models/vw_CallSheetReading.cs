/*
 * Maps each row of the database view dbo.vw_CallSheetReadings onto a plain object that LINQ to SQL
 * fills by column name, and exposes the same columns to DataAnnotations validation. The Column
 * attributes give the LINQ to SQL mapping, and the Required and StringLength attributes give the
 * validation rules. The static constructor hooks the type into TypeDescriptor before any instance
 * is used, so metadata-driven consumers see those validation attributes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data;
using System.Data.Linq;

namespace bravator.Models {
    [Table(Name="dbo.vw_CallSheetReadings")]
    public class vw_CallSheetReading : MetTrackDatabaseView
    {
        /// <summary>
        /// Runs once per AppDomain, before the first instance or static access. It registers a
        /// metadata-type description provider so that TypeDescriptor-based consumers, such as
        /// DataAnnotations validation and data binding, also pick up attributes declared on an
        /// associated metadata class. Without it, those consumers see only the attributes written
        /// directly on this class.
        /// </summary>
        static vw_CallSheetReading()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_CallSheetReading)), typeof(vw_CallSheetReading));
        }

        /// <summary>
        /// LINQ to SQL materializes each view row by calling this parameterless constructor and
        /// then assigning the mapped properties one by one.
        /// </summary>
        public vw_CallSheetReading()
        {
        }
        
        /// <summary>
        /// Every column in this class uses AutoSync.Never, so LINQ to SQL never re-reads a member
        /// from the database after an insert or update. Here CanBeNull=false matches the NOT NULL
        /// type, so the value is a plain Guid rather than a nullable one.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public System.Guid nCallSheetReadingUID {get; set;}

        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public System.Guid nCallSheetUID {get; set;}

        /// <summary>
        /// A nullable column maps to Nullable&lt;Guid&gt;, so a row without a template item yields
        /// null here instead of Guid.Empty.
        /// </summary>
        [Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier", CanBeNull=true)]
        public System.Nullable<System.Guid> nTemplateItemUID {get; set;}

        /// <summary>
        /// Each StringLength value mirrors its NVarChar size, so a 151-character reading name fails
        /// validation instead of being sent to a 150-character column.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(150)]
        [Column(AutoSync=AutoSync.Never, DbType="NVarChar(150)", CanBeNull=true)]
        public string cReadingName {get; set;}

        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(300)]
        [Column(AutoSync=AutoSync.Never, DbType="NVarChar(300)", CanBeNull=true)]
        public string cStepNumber {get; set;}

        /// <summary>
        /// Limits and readings are carried as text rather than numbers, so nothing in this class
        /// parses or compares them.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(1051)]
        [Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        public string cMinimum {get; set;}

        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(1051)]
        [Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        public string cMaximum {get; set;}

        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(1051)]
        [Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        public string cNominal {get; set;}

        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(1051)]
        [Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        public string cAsFound {get; set;}

        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(1051)]
        [Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        public string cAsLeft {get; set;}

        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(300)]
        [Column(AutoSync=AutoSync.Never, DbType="NVarChar(300)", CanBeNull=true)]
        public string cItemNote {get; set;}

        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [Column(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        public string cMeasurementType {get; set;}

        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(1051)]
        [Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        public string cMinimumAdj {get; set;}

        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(1051)]
        [Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        public string cMaximumAdj {get; set;}

        /// <summary>
        /// Nullable because the view column allows NULL, so code that sorts by this value must
        /// decide where rows with no order go.
        /// </summary>
        [Column(AutoSync=AutoSync.Never, DbType="Int", CanBeNull=true)]
        public System.Nullable<int> nOrder {get; set;}

        /// <summary>
        /// Tolerance outcomes are stored as short strings of at most 50 characters, not booleans.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [Column(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        public string cFoundInTolerance {get; set;}

        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [Column(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        public string cLeftInTolerance {get; set;}

        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
        public int lHeader {get; set;}

        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [Column(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
        public System.DateTime tAddTime {get; set;}

        /// <summary>
        /// Each of these four optional Guid links is null when the view row carries no matching
        /// record.
        /// </summary>
        [Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier", CanBeNull=true)]
        public System.Nullable<System.Guid> nCallSheetResultUID {get; set;}

        [Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier", CanBeNull=true)]
        public System.Nullable<System.Guid> nPointUID {get; set;}

        [Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier", CanBeNull=true)]
        public System.Nullable<System.Guid> nPointStatisticUID {get; set;}

        [Column(AutoSync=AutoSync.Never, DbType="UniqueIdentifier", CanBeNull=true)]
        public System.Nullable<System.Guid> nPointToleranceUID {get; set;}
	}
}
