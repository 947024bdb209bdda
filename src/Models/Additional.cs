/*
 * Maps two SQL Server views, dbo.vw_PointTolerances and dbo.vw_Points, to classes that LINQ to SQL
 * fills with one object per row. DataAnnotations attributes repeat each column's nullability and
 * width, so validation code can check the same objects. Each class registers a metadata type
 * description provider once, in its static constructor, before any instance or static member is
 * used. No Column attribute sets Storage or Name, so LINQ to SQL writes each column through the
 * public property whose name matches the column. No column is marked IsPrimaryKey, so LINQ to SQL
 * reads these rows but refuses to insert, update or delete them through SubmitChanges.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;

namespace bravator.Models
{
    #region Point Tolerances

    /// <summary>
    /// The Table name, not the class name, decides which view the DataContext queries for this
    /// type.
    /// </summary>
    [Table(Name = "dbo.vw_PointTolerances")]
    public class vw_PointTolerance : MetTrackDatabaseView
    {
        /// <summary>
        /// The runtime runs this once, before the first instance is created or a static member is
        /// touched. It registers AssociatedMetadataTypeTypeDescriptionProvider, so TypeDescriptor
        /// lookups on this type also see attributes from a class named by a MetadataTypeAttribute,
        /// if one is present. Without such an attribute, the provider reports only the attributes
        /// declared here. Each further AddProvider call would add another provider, so keeping it
        /// in the static constructor limits it to one call per type.
        /// </summary>
        static vw_PointTolerance() {
            System.ComponentModel.TypeDescriptor.AddProvider(
                new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_PointTolerance)), typeof(vw_PointTolerance));
        }

        /// <summary>
        /// LINQ to SQL needs this public parameterless constructor to create the object before it
        /// sets each column. Until then, fields hold their defaults: Guid.Empty, 0 or null.
        /// </summary>
        public vw_PointTolerance() { }
        private System.Guid _nPointToleranceUID;

        /// <summary>
        /// AutoSync.Never tells LINQ to SQL not to re-read this column after an insert or update.
        /// [Required] cannot fail on a Guid, because a value type is never null, so an unset
        /// Guid.Empty still passes validation.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required()]
        public System.Guid nPointToleranceUID
        {
            get
            {
                return this._nPointToleranceUID;
            }
            set
            {
                // The inequality test only skips assigning a value that is already stored. No
                // change notification or tracking hook is raised, so the outcome equals a plain
                // assignment.
                if ((this._nPointToleranceUID != value))
                    this._nPointToleranceUID = value;
            }
        }

        private System.Guid _nPointUID;

        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required()]
        public System.Guid nPointUID
        {
            get
            {
                return this._nPointUID;
            }
            set
            {
                if ((this._nPointUID != value))
                    this._nPointUID = value;
            }
        }

        /// <summary>
        /// nError and the other n-prefixed NVarChar columns in this class hold text. Arithmetic or
        /// numeric comparison on them needs a parse first.
        /// </summary>
        private string _nError;

        /// <summary>
        /// CanBeNull = true matches the nullable view column, and StringLength(1051) repeats the
        /// NVarChar width. A 1051-character value validates, a 1052-character value fails, and null
        /// passes because StringLength ignores null.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
        [StringLength(1051)]
        public string nError
        {
            get
            {
                return this._nError;
            }
            set
            {
                if ((this._nError != value))
                    this._nError = value;
            }
        }

        /// <summary>
        /// For strings, != compares contents ordinally. Setting an equal string held in a different
        /// instance therefore leaves the field on the old instance.
        /// </summary>
        private string _nReferenceTolerance;

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
        [StringLength(1051)]
        public string nReferenceTolerance
        {
            get
            {
                return this._nReferenceTolerance;
            }
            set
            {
                if ((this._nReferenceTolerance != value))
                    this._nReferenceTolerance = value;
            }
        }

        private string _nTolerance;

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
        [StringLength(1051)]
        public string nTolerance
        {
            get
            {
                return this._nTolerance;
            }
            set
            {
                if ((this._nTolerance != value))
                    this._nTolerance = value;
            }
        }

        private string _nToleranceError;
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
        [StringLength(1051)]
        public string nToleranceError
        {
            get
            {
                return this._nToleranceError;
            }
            set
            {
                if ((this._nToleranceError != value))
                    this._nToleranceError = value;
            }
        }

        /// <summary>
        /// nToleranceNegative and nTolerancePositive are separate nullable columns, so a row can
        /// carry one side while the other is null.
        /// </summary>
        private string _nToleranceNegative;

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
        [StringLength(1051)]
        public string nToleranceNegative
        {
            get
            {
                return this._nToleranceNegative;
            }
            set
            {
                if ((this._nToleranceNegative != value))
                    this._nToleranceNegative = value;
            }
        }

        private string _nTolerancePositive;

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
        [StringLength(1051)]
        public string nTolerancePositive
        {
            get
            {
                return this._nTolerancePositive;
            }
            set
            {
                if ((this._nTolerancePositive != value))
                    this._nTolerancePositive = value;
            }
        }

        /// <summary>
        /// This column is narrower than the 1051-wide n-prefixed text columns: a 51-character value
        /// fails StringLength(50) validation.
        /// </summary>
        private string _cToleranceReference;

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cToleranceReference
        {
            get
            {
                return this._cToleranceReference;
            }
            set
            {
                if ((this._cToleranceReference != value))
                    this._cToleranceReference = value;
            }
        }

        /// <summary>
        /// Float maps to double. Nullable&lt;double&gt; with CanBeNull lets a SQL NULL arrive as
        /// null instead of 0, so null and 0.0 stay distinct.
        /// </summary>
        private System.Nullable<double> _nReadingErrorPercent;

        [Column(AutoSync = AutoSync.Never, DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nReadingErrorPercent
        {
            get
            {
                return this._nReadingErrorPercent;
            }
            set
            {
                // The lifted != on Nullable<double> treats null against null as equal, so nothing
                // is written. Null against 2.5 differs, so 2.5 is written. NaN never equals
                // itself, so a NaN is always reassigned, with the same end value.
                if ((this._nReadingErrorPercent != value))
                    this._nReadingErrorPercent = value;
            }
        }

        private System.Nullable<double> _nReadingErrorReferencePercent;

        [Column(AutoSync = AutoSync.Never, DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nReadingErrorReferencePercent
        {
            get
            {
                return this._nReadingErrorReferencePercent;
            }
            set
            {
                if ((this._nReadingErrorReferencePercent != value))
                    this._nReadingErrorReferencePercent = value;
            }
        }

        /// <summary>
        /// None of the percent columns has a Range attribute, so validation puts no bound on them;
        /// both -5 and 250 pass.
        /// </summary>
        private System.Nullable<double> _nFullScaleErrorPercent;

        [Column(AutoSync = AutoSync.Never, DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nFullScaleErrorPercent
        {
            get
            {
                return this._nFullScaleErrorPercent;
            }
            set
            {
                if ((this._nFullScaleErrorPercent != value))
                    this._nFullScaleErrorPercent = value;
            }
        }

        private System.Nullable<double> _nFullScaleErrorReferencePercent;

        [Column(AutoSync = AutoSync.Never, DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nFullScaleErrorReferencePercent
        {
            get
            {
                return this._nFullScaleErrorReferencePercent;
            }
            set
            {
                if ((this._nFullScaleErrorReferencePercent != value))
                    this._nFullScaleErrorReferencePercent = value;
            }
        }

        private System.Nullable<double> _nSetErrorPercent;

        [Column(AutoSync = AutoSync.Never, DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nSetErrorPercent
        {
            get
            {
                return this._nSetErrorPercent;
            }
            set
            {
                if ((this._nSetErrorPercent != value))
                    this._nSetErrorPercent = value;
            }
        }

        private System.Nullable<double> _nSetFullScaleErrorPercent;

        [Column(AutoSync = AutoSync.Never, DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nSetFullScaleErrorPercent
        {
            get
            {
                return this._nSetFullScaleErrorPercent;
            }
            set
            {
                if ((this._nSetFullScaleErrorPercent != value))
                    this._nSetFullScaleErrorPercent = value;
            }
        }

        private System.Nullable<double> _nToleranceErrorPercent;

        [Column(AutoSync = AutoSync.Never, DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nToleranceErrorPercent
        {
            get
            {
                return this._nToleranceErrorPercent;
            }
            set
            {
                if ((this._nToleranceErrorPercent != value))
                    this._nToleranceErrorPercent = value;
            }
        }

        /// <summary>
        /// An Int NOT NULL column read as a plain int. A fresh instance holds 0 until LINQ to SQL
        /// sets it from the row.
        /// </summary>
        private int _lActive;
        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
        public int lActive
        {
            get
            {
                return this._lActive;
            }
            set
            {
                if ((this._lActive != value))
                    this._lActive = value;
            }
        }

        /// <summary>
        /// The class does not limit this to 0 or 1; it holds whatever integer the view returns.
        /// </summary>
        private int _lDeleted;
        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
        public int lDeleted
        {
            get
            {
                return this._lDeleted;
            }
            set
            {
                if ((this._lDeleted != value))
                    this._lDeleted = value;
            }
        }

        /// <summary>
        /// From here on the columns are auto-properties. LINQ to SQL still writes them through the
        /// setter, and they behave like the hand-written setters above, since those raise nothing
        /// on change either.
        /// </summary>
        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        public int lApproved { get; set; }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        public int lAdded { get; set; }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nAddFacilityUID { get; set; }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nAddUserUID { get; set; }

        /// <summary>
        /// An instance built in code, not read from the view, leaves this at DateTime.MinValue,
        /// which is below the range SQL Server's DateTime type accepts. [Required] cannot reject
        /// MinValue, because DateTime is never null.
        /// </summary>
        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
        public System.DateTime tAddTime { get; set; }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nUpdateFacilityUID { get; set; }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nUpdateUserUID { get; set; }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
        public System.DateTime tUpdateTime { get; set; }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
        public System.DateTime tMobileTime { get; set; }

        /// <summary>
        /// This is the only nullable time column in the class, so readers must handle null, for
        /// example through HasValue, unlike tUpdateTime.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tSystemUpdateTime { get; set; }
    }

    #endregion

    #region vw_Point

    /// <summary>
    /// Maps to dbo.vw_Points. The audit and status columns are declared again here because neither
    /// view class derives from the other.
    /// </summary>
    [Table(Name = "dbo.vw_Points")]
    public class vw_Point : MetTrackDatabaseView
    {
        /// <summary>
        /// This is the same provider registration as in vw_PointTolerance, but for this type.
        /// TypeDescriptor providers attach per type, so one class's registration does not cover the
        /// other.
        /// </summary>
        static vw_Point()
        {
            System.ComponentModel.TypeDescriptor.AddProvider(
                new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_Point)), typeof(vw_Point));
        }

        /// <summary>
        /// LINQ to SQL calls this constructor for each row before it assigns the column values.
        /// </summary>
        public vw_Point() { }

        /// <summary>
        /// Matching this against vw_PointTolerance.nPointUID is plain Guid equality. Two unset
        /// instances, both Guid.Empty, therefore also compare equal.
        /// </summary>
        private System.Guid _nPointUID;
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required()]
        public System.Guid nPointUID
        {
            get
            {
                return this._nPointUID;
            }
            set
            {
                if ((this._nPointUID != value))
                {
                    this._nPointUID = value;
                }
            }
        }

        private System.Guid _nCallSheetResultUID;

        /// <summary>
        /// NOT NULL means every row from the view carries this id. As with the other Guid columns,
        /// [Required] still passes for Guid.Empty.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required()]
        public System.Guid nCallSheetResultUID
        {
            get
            {
                return this._nCallSheetResultUID;
            }
            set
            {
                if ((this._nCallSheetResultUID != value))
                {
                    this._nCallSheetResultUID = value;
                }
            }
        }

        /// <summary>
        /// nUUT, nReference, nCorrection and the neighbouring columns are strings of up to 1051
        /// characters. Comparing them as text puts "10" before "9", so numeric ordering needs a
        /// parse first.
        /// </summary>
        private string _nUUT;
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
        [StringLength(1051)]
        public string nUUT
        {
            get
            {
                return this._nUUT;
            }
            set
            {
                if ((this._nUUT != value))
                {
                    this._nUUT = value;
                }
            }
        }

        private string _nReference;
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
        [StringLength(1051)]
        public string nReference
        {
            get
            {
                return this._nReference;
            }
            set
            {
                if ((this._nReference != value))
                {
                    this._nReference = value;
                }
            }
        }

        private string _nCardinalPoint;

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
        [StringLength(1051)]
        public string nCardinalPoint
        {
            get
            {
                return this._nCardinalPoint;
            }
            set
            {
                if ((this._nCardinalPoint != value))
                {
                    this._nCardinalPoint = value;
                }
            }
        }

        private string _nCorrection;

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
        [StringLength(1051)]
        public string nCorrection
        {
            get
            {
                return this._nCorrection;
            }
            set
            {
                if ((this._nCorrection != value))
                {
                    this._nCorrection = value;
                }
            }
        }

        private string _nUUTRange;

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
        [StringLength(1051)]
        public string nUUTRange
        {
            get
            {
                return this._nUUTRange;
            }
            set
            {
                if ((this._nUUTRange != value))
                {
                    this._nUUTRange = value;
                }
            }
        }

        private string _nSystemAccuracy;

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(1051)", CanBeNull = true)]
        [StringLength(1051)]
        public string nSystemAccuracy
        {
            get
            {
                return this._nSystemAccuracy;
            }
            set
            {
                if ((this._nSystemAccuracy != value))
                {
                    this._nSystemAccuracy = value;
                }
            }
        }

        /// <summary>
        /// This is the one nullable Guid in the class. A NULL in the view arrives as null, not
        /// Guid.Empty, so tests use HasValue.
        /// </summary>
        private System.Nullable<System.Guid> _nTemplateItemUID;

        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nTemplateItemUID
        {
            get
            {
                return this._nTemplateItemUID;
            }
            set
            {
                // For Nullable<Guid>, != compares HasValue and then the Guid. Going from null to a
                // value, or from a value to null, both count as changes and are written.
                if ((this._nTemplateItemUID != value))
                {
                    this._nTemplateItemUID = value;
                }
            }
        }

        /// <summary>
        /// This column is nullable. Sorting by it with LINQ to Objects puts null first, as in null,
        /// 1, 2, and SQL Server's ascending ORDER BY also places NULL lowest.
        /// </summary>
        private System.Nullable<int> _nPointOrdinal;

        [Column(AutoSync = AutoSync.Never, DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> nPointOrdinal
        {
            get
            {
                return this._nPointOrdinal;
            }
            set
            {
                if ((this._nPointOrdinal != value))
                {
                    this._nPointOrdinal = value;
                }
            }
        }

        /// <summary>
        /// Unlike the audit times at the end of the class, this time may be null for a point row.
        /// </summary>
        private System.Nullable<System.DateTime> _tPointDateTime;

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tPointDateTime
        {
            get
            {
                return this._tPointDateTime;
            }
            set
            {
                if ((this._tPointDateTime != value))
                {
                    this._tPointDateTime = value;
                }
            }
        }

        /// <summary>
        /// The width is 150 characters: a 151-character label fails StringLength validation.
        /// </summary>
        private string _cPointLabel;
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(150)", CanBeNull = true)]
        [StringLength(150)]
        public string cPointLabel
        {
            get
            {
                return this._cPointLabel;
            }
            set
            {
                if ((this._cPointLabel != value))
                {
                    this._cPointLabel = value;
                }
            }
        }

        /// <summary>
        /// This is a string of up to 50 characters, not a numeric bit field, and this class does no
        /// parsing of it.
        /// </summary>
        private string _cPointStatusFlags;
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cPointStatusFlags
        {
            get
            {
                return this._cPointStatusFlags;
            }
            set
            {
                if ((this._cPointStatusFlags != value))
                {
                    this._cPointStatusFlags = value;
                }
            }
        }

        private string _cPointPassFailStatus;
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cPointPassFailStatus
        {
            get
            {
                return this._cPointPassFailStatus;
            }
            set
            {
                if ((this._cPointPassFailStatus != value))
                {
                    this._cPointPassFailStatus = value;
                }
            }
        }

        private string _cFunctionSelectCode;
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cFunctionSelectCode
        {
            get
            {
                return this._cFunctionSelectCode;
            }
            set
            {
                if ((this._cFunctionSelectCode != value))
                {
                    this._cFunctionSelectCode = value;
                }
            }
        }

        /// <summary>
        /// cPointDescription, cRemarks and cOverrideRemarks share the same 300-character limit in
        /// both the column and the validation attribute.
        /// </summary>
        private string _cPointDescription;
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(300)", CanBeNull = true)]
        [StringLength(300)]
        public string cPointDescription
        {
            get
            {
                return this._cPointDescription;
            }
            set
            {
                if ((this._cPointDescription != value))
                {
                    this._cPointDescription = value;
                }
            }
        }

        private string _cRemarks;
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(300)", CanBeNull = true)]
        [StringLength(300)]
        public string cRemarks
        {
            get
            {
                return this._cRemarks;
            }
            set
            {
                if ((this._cRemarks != value))
                {
                    this._cRemarks = value;
                }
            }
        }

        private string _cOverrideRemarks;
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(300)", CanBeNull = true)]
        [StringLength(300)]
        public string cOverrideRemarks
        {
            get
            {
                return this._cOverrideRemarks;
            }
            set
            {
                if ((this._cOverrideRemarks != value))
                {
                    this._cOverrideRemarks = value;
                }
            }
        }

        /// <summary>
        /// This is the tightest limit in the class: an 11-character designation fails
        /// StringLength(10).
        /// </summary>
        private string _cDesignation;
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(10)", CanBeNull = true)]
        [StringLength(10)]
        public string cDesignation
        {
            get
            {
                return this._cDesignation;
            }
            set
            {
                if ((this._cDesignation != value))
                {
                    this._cDesignation = value;
                }
            }
        }

        private string _cTagId;
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cTagId
        {
            get
            {
                return this._cTagId;
            }
            set
            {
                if ((this._cTagId != value))
                {
                    this._cTagId = value;
                }
            }
        }

        /// <summary>
        /// The Float column is read as a double, and != compares exactly. Setting 0.1 + 0.2 over a
        /// stored 0.3 counts as a change and is written.
        /// </summary>
        private System.Nullable<double> _nSetTime;

        [Column(AutoSync = AutoSync.Never, DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nSetTime
        {
            get
            {
                return this._nSetTime;
            }
            set
            {
                if ((this._nSetTime != value))
                {
                    this._nSetTime = value;
                }
            }
        }

        private string _cCondition;

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cCondition
        {
            get
            {
                return this._cCondition;
            }
            set
            {
                if ((this._cCondition != value))
                {
                    this._cCondition = value;
                }
            }
        }

        private System.Nullable<decimal> _nClaim;

        /// <summary>
        /// Decimal(18,0) has scale 0, so values from this column are whole numbers of up to 18
        /// digits. The C# decimal could hold 12.5, but the view returns only values like 12.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0)", CanBeNull = true)]
        public System.Nullable<decimal> nClaim
        {
            get
            {
                return this._nClaim;
            }
            set
            {
                if ((this._nClaim != value))
                {
                    this._nClaim = value;
                }
            }
        }

        /// <summary>
        /// lAccredited and the other l-prefixed Int NOT NULL columns are ints, not bools. Tests
        /// against them compare with a number, such as != 0.
        /// </summary>
        private int _lAccredited;

        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
        public int lAccredited
        {
            get
            {
                return this._lAccredited;
            }
            set
            {
                if ((this._lAccredited != value))
                {
                    this._lAccredited = value;
                }
            }
        }

        private int _lPrinted;
        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
        public int lPrinted
        {
            get
            {
                return this._lPrinted;
            }
            set
            {
                if ((this._lPrinted != value))
                {
                    this._lPrinted = value;
                }
            }
        }

        private int _lUUTIsFixed;
        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
        public int lUUTIsFixed
        {
            get
            {
                return this._lUUTIsFixed;
            }
            set
            {
                if ((this._lUUTIsFixed != value))
                {
                    this._lUUTIsFixed = value;
                }
            }
        }

        private int _lOverride;
        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
        public int lOverride
        {
            get
            {
                return this._lOverride;
            }
            set
            {
                if ((this._lOverride != value))
                {
                    this._lOverride = value;
                }
            }
        }

        private int _lHeader;
        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
        public int lHeader
        {
            get
            {
                return this._lHeader;
            }
            set
            {
                if ((this._lHeader != value))
                {
                    this._lHeader = value;
                }
            }
        }

        /// <summary>
        /// These repeat the lActive and lDeleted columns of vw_PointTolerance with the same mapping
        /// and the same unrestricted int range.
        /// </summary>
        private int _lActive;
        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
        public int lActive
        {
            get
            {
                return this._lActive;
            }
            set
            {
                if ((this._lActive != value))
                {
                    this._lActive = value;
                }
            }
        }

        private int _lDeleted;

        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
        public int lDeleted
        {
            get
            {
                return this._lDeleted;
            }
            set
            {
                if ((this._lDeleted != value))
                {
                    this._lDeleted = value;
                }
            }
        }

        /// <summary>
        /// This uses the same auto-property pattern as vw_PointTolerance. LINQ to SQL sets these
        /// through their setters, and no equality test is needed, since nothing reacts to a change.
        /// </summary>
        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        public int lApproved { get; set; }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        public int lAdded { get; set; }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nAddFacilityUID { get; set; }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nAddUserUID { get; set; }

        /// <summary>
        /// tAddTime, tUpdateTime and tMobileTime cannot be null in the view. An instance made in
        /// code holds DateTime.MinValue in each until it is set.
        /// </summary>
        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
        public System.DateTime tAddTime { get; set; }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nUpdateFacilityUID { get; set; }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nUpdateUserUID { get; set; }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
        public System.DateTime tUpdateTime { get; set; }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
        public System.DateTime tMobileTime { get; set; }

        /// <summary>
        /// This is the only nullable time among the closing audit columns of dbo.vw_Points, so a
        /// NULL there arrives as null, not a default date.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tSystemUpdateTime { get; set; }
    }

    #endregion

}
