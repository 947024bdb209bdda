/*
 * Maps one row of dbo.PointStatistics to a LINQ to SQL entity and holds its database operations as
 * static readers and overridden write methods. Reads come in two kinds: Retrieve and the plain
 * GetList call stored procedures, while the predicate GetList queries the mapped table and, unless
 * told otherwise, drops rows that are deleted or inactive. Insert, Update and Delete each take a
 * caller-supplied CymeToDataContext and call one stored procedure with the entity's current
 * property values. Each scalar setter raises change notifications only when the value really
 * changes, and the twenty-three navigation properties only read and write their backing fields.
 */
namespace bravator.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Linq.Mapping;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.ComponentModel;
    using bravator.Helpers;
    using System.Web.Script.Serialization;
    using Newtonsoft.Json;
    using AssociationAttribute = System.Data.Linq.Mapping.AssociationAttribute;

    /// <summary>
    /// The Table name is what LINQ to SQL uses for db.PointStatistics and for the predicate query,
    /// and DataServiceKey names nPointStatisticUID as the entity key for WCF Data Services. The
    /// class derives from MetTrackModel and overrides its table, key, flag and audit members, so
    /// code typed as the base reaches the fields declared here.
    /// </summary>
    [Table( Name = "dbo.PointStatistics" ), System.Data.Services.Common.DataServiceKey("nPointStatisticUID")]
    public class PointStatistic : MetTrackModel
    {
        /// <summary>
        /// Primary key storage. The constructor sets it to GuidNewRecord, Insert replaces it with
        /// the identity the procedure returns, and Update and Delete use it to pick the row.
        /// </summary>
        private Guid _nPointStatisticUID;
        private Guid _nPointUID;
        /// <summary>
        /// Every measurement below has a pair of optional keys, one into Units and one into
        /// Formats. The matching navigation property further down joins on exactly this field, so a
        /// rename has to change the Column Storage string, the Association ThisKey and the Insert
        /// and Update argument lists together.
        /// </summary>
        private Guid? _nMinimumUUTUnitUID;
        private Guid? _nMinimumUUTFormatUID;
        private Guid? _nMaximumUUTUnitUID;
        private Guid? _nMaximumUUTFormatUID;
        private Guid? _nMinimumReferenceUnitUID;
        private Guid? _nMinimumReferenceFormatUID;
        private Guid? _nMaximumReferenceUnitUID;
        private Guid? _nMaximumReferenceFormatUID;
        private Guid? _nUUTStandardDeviationUnitUID;
        private Guid? _nUUTStandardDeviationFormatUID;
        private Guid? _nUUTRawStandardDeviationUnitUID;
        private Guid? _nUUTRawStandardDeviationFormatUID;
        private Guid? _nReferenceStandardDeviationUnitUID;
        private Guid? _nReferenceStandardDeviationFormatUID;
        private Guid? _nReference2StandardDeviationUnitUID;
        private Guid? _nReference2StandardDeviationFormatUID;
        private Guid? _nReferenceRawStandardDeviationUnitUID;
        private Guid? _nReferenceRawStandardDeviationFormatUID;
        private Guid? _nReferenceRaw2StandardDeviationUnitUID;
        private Guid? _nReferenceRaw2StandardDeviationFormatUID;
        private Guid? _nSampleRateUnitUID;
        private Guid? _nSampleRateFormatUID;
        /// <summary>
        /// Measured values. All are nullable, so a row may hold any subset of them, and a null is
        /// sent to Insert and Update as null.
        /// </summary>
        private double? _nMinimumUUT;
        private double? _nMaximumUUT;
        private double? _nMinimumReference;
        private double? _nMaximumReference;
        private double? _nUUTStandardDeviation;
        private double? _nUUTRawStandardDeviation;
        private double? _nReferenceStandardDeviation;
        private double? _nReference2StandardDeviation;
        private double? _nReferenceRawStandardDeviation;
        private double? _nReferenceRaw2StandardDeviation;
        /// <summary>
        /// The reference sample count may be null, while the UUT and discarded counts below are
        /// plain ints that are 0 on a new instance.
        /// </summary>
        private int? _nNumberOfSamplesReference;
        private int _nNumberOfSamplesUUT;
        private int _nNumberOfSamplesDiscarded;
        private double? _nSampleRate;
        private double? _nChiSquared;
        /// <summary>
        /// Integer flag columns. The predicate GetList treats lActive as on when nonzero and keeps
        /// a row only when lDeleted is exactly 0; the other flags are only stored and sent.
        /// </summary>
        private int _lNoisy;
        private int _lReliable;
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        /// <summary>
        /// Audit fields, which override base members. Insert sends the Add pair and Update the
        /// Update pair, and none of the four DateTime fields is passed to either procedure.
        /// </summary>
        private Guid _nAddFacilityUID;
        private Guid _nAddUserUID;
        private DateTime _tAddTime;
        private Guid _nUpdateFacilityUID;
        private Guid _nUpdateUserUID;
        private DateTime _tUpdateTime;
        private DateTime _tMobileTime;
        private DateTime? _tSystemUpdateTime;
        private Guid? _nImportUID;
        /// <summary>
        /// Backing fields for the navigation properties. No code in this class assigns them except
        /// the property setters, so on a new instance they are null.
        /// </summary>
        private Format _MaximumReferenceFormat;
        private Format _MaximumUUTFormat;
        private Format _MinimumReferenceFormat;
        private Format _MinimumUUTFormat;
        private Format _Reference2StandardDeviationFormat;
        private Format _ReferenceRaw2StandardDeviationFormat;
        private Format _ReferenceRawStandardDeviationFormat;
        private Format _ReferenceStandardDeviationFormat;
        private Format _SampleRateFormat;
        private Format _UUTRawStandardDeviationFormat;
        private Format _UUTStandardDeviationFormat;
        /// <summary>
        /// Related Point row, joined on nPointUID.
        /// </summary>
        private Point _Point;
        /// <summary>
        /// Related Unit rows, one per unit key above, each joined through its own key field to
        /// nUnitUID.
        /// </summary>
        private Unit _MaximumReferenceUnit;
        private Unit _MaximumUUTUnit;
        private Unit _MinimumReferenceUnit;
        private Unit _MinimumUUTUnit;
        private Unit _Reference2StandardDeviationUnit;
        private Unit _ReferenceRaw2StandardDeviationUnit;
        private Unit _ReferenceRawStandardDeviationUnit;
        private Unit _ReferenceStandardDeviationUnit;
        private Unit _SampleRateUnit;
        private Unit _UUTRawStandardDeviationUnit;
        private Unit _UUTStandardDeviationUnit;

        /// <summary>
        /// Registers a type description provider for this type, so TypeDescriptor-based readers
        /// such as data annotation validation can take attributes from a metadata class linked
        /// through MetadataTypeAttribute as well as from the attributes declared here.
        /// </summary>
        static PointStatistic()
        {
            // Runs once per AppDomain, before the first instance is built or any static member is
            // used, so the provider is in place before any validation of a PointStatistic.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(PointStatistic)), typeof(PointStatistic));
        }

        /// <summary>
        /// New instances carry the GuidNewRecord marker as their key instead of Guid.Empty, the
        /// same marker Insert seeds into the identity parameter before the procedure replaces it.
        /// </summary>
        public PointStatistic()
        {
            // Goes through the setter rather than the field, so the change notifications fire here
            // whenever the marker differs from the field's default.
            nPointStatisticUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Excluded from Json.NET and JavaScriptSerializer output. Returns the table name without
        /// the dbo schema prefix that the Table attribute carries.
        /// </summary>
        [JsonIgnore, ScriptIgnore()]
        public override string TableName
        {
            get
            {
                return "PointStatistics";
            }
        }
        /// <summary>
        /// Key column name as a string, equal to the property name nPointStatisticUID and to the
        /// DataServiceKey argument.
        /// </summary>
        [JsonIgnore, ScriptIgnore()]
        public override string PrimaryKeyName
        {
            get
            {
                return "nPointStatisticUID";
            }
        }
        /// <summary>
        /// Exposes the key through the base type, so code holding a MetTrackModel reads the current
        /// nPointStatisticUID, which is still the GuidNewRecord marker until Insert has run.
        /// </summary>
        [JsonIgnore, ScriptIgnore()]
        public override Guid PrimaryKey
        {
            get
            {
                return nPointStatisticUID;
            }
        }

        /// <summary>
        /// Opens a context just for this lookup and disposes it on return, so the context is gone
        /// by the time the caller holds the entity. Returns null when the procedure yields no row.
        /// </summary>
        public static PointStatistic Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                // Forwards the same id, so both overloads behave alike apart from who owns the
                // context's lifetime.
                return PointStatistic.Retrieve(id, db);
            }
        }
        /// <summary>
        /// Lets a caller reuse one context across several reads and writes; the caller creates and
        /// disposes it.
        /// </summary>
        internal static PointStatistic Retrieve(Guid id, CymeToDataContext db)
        {
            // FirstOrDefault takes the first row the procedure returns and yields null when there
            // is none, so callers need a null check; further rows for the same id are ignored.
            return db.spl_PointStatistics_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Lists through the stored procedure with no filter of its own; the includeInactive flag
        /// is handed to the procedure, which decides which rows count as inactive.
        /// </summary>
        public static IQueryable<PointStatistic> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                // The internal overload materialises the rows before returning, so the queryable
                // still works after the using block disposes the context.
                return PointStatistic.GetList(includeInactive, db);
            }
        }
        /// <summary>
        /// Caller-owned context version of the procedure-backed list.
        /// </summary>
        internal static IQueryable<PointStatistic> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The bool becomes 1 or 0 for the procedure parameter. ToList runs the procedure now
            // and AsQueryable only wraps the in-memory list, so any Where or OrderBy a caller adds
            // runs as LINQ to Objects over the loaded rows and never goes back to SQL.
            return db.spl_PointStatistics_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }
        /// <summary>
        /// Returns records based on the supplied predicate
        /// </summary>
        /// <param name="predicate">This is the predicate to supply when retrieving the record</param>
        public static IEnumerable<PointStatistic> GetList(System.Linq.Expressions.Expression<Func<PointStatistic, bool>> predicate, bool includeInactive = false)
        {
            // Same context lifetime as the other public readers; the list is complete before the
            // context is disposed.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return PointStatistic.GetList(predicate, includeInactive, db);
            }
        }
        /// <summary>
        /// Unlike the procedure-backed overload, this one queries db.PointStatistics directly, so
        /// the predicate is an expression tree that LINQ to SQL turns into SQL. A predicate that
        /// calls a method with no SQL translation fails when ToList runs, not when the query is
        /// built.
        /// </summary>
        internal static IEnumerable<PointStatistic> GetList(System.Linq.Expressions.Expression<Func<PointStatistic, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive true, every row matching the predicate comes back, deleted and
            // inactive ones included.
            if (includeInactive)
            {
                IQueryable<PointStatistic> query = db.PointStatistics.Where(predicate).Select<PointStatistic, PointStatistic>(ob => ob);
                return query.ToList();
            }
            else
            {
                // The default path adds lDeleted == 0 and lActive != 0 to the same SQL. Example: a
                // row with lActive 2 and lDeleted 0 is kept, one with lActive 1 and lDeleted 1 is
                // dropped, and one with lActive 0 is dropped whatever lDeleted holds.
                IQueryable<PointStatistic> query = db.PointStatistics.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select<PointStatistic, PointStatistic>(ob => ob);
                // ToList runs the query while db is still open and returns a concrete list typed
                // as IEnumerable.
                return query.ToList();
            }
        }

        /// <summary>
        /// Writes this entity as a new row through the insert procedure, using the caller's
        /// context, then stores the key the procedure assigns in nPointStatisticUID and returns it.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Has to run before the call below builds its arguments: the call reads
            // nAddFacilityUID, nAddUserUID and every other property afterwards, so any control
            // field this base method sets is the value that gets sent.
            UpdateControlFields(db, StampType.AddStamp);
            // The identity starts as the new-record marker and is passed by ref, so the procedure
            // can overwrite it with the key it assigns.
            var nIdentity =  new Guid?(GuidHelper.KnownGuids.GuidNewRecord);
            // Arguments are positional and must line up with the generated procedure method's
            // parameters; nPointStatisticUID is not among them. Adding a column means changing
            // this call, the Update call and the mapped property together. The Add audit UIDs go
            // in here, and the Update pair only through Update.
            db.spl_PointStatistics_INSERT(nPointUID, nMinimumUUTUnitUID, nMinimumUUTFormatUID, nMaximumUUTUnitUID, nMaximumUUTFormatUID, nMinimumReferenceUnitUID, nMinimumReferenceFormatUID, nMaximumReferenceUnitUID, nMaximumReferenceFormatUID, nUUTStandardDeviationUnitUID, nUUTStandardDeviationFormatUID, nUUTRawStandardDeviationUnitUID, nUUTRawStandardDeviationFormatUID, nReferenceStandardDeviationUnitUID, nReferenceStandardDeviationFormatUID, nReference2StandardDeviationUnitUID, nReference2StandardDeviationFormatUID, nReferenceRawStandardDeviationUnitUID, nReferenceRawStandardDeviationFormatUID, nReferenceRaw2StandardDeviationUnitUID, nReferenceRaw2StandardDeviationFormatUID, nSampleRateUnitUID, nSampleRateFormatUID, nMinimumUUT, nMaximumUUT, nMinimumReference, nMaximumReference, nUUTStandardDeviation, nUUTRawStandardDeviation, nReferenceStandardDeviation, nReference2StandardDeviation, nReferenceRawStandardDeviation, nReferenceRaw2StandardDeviation, nNumberOfSamplesReference, nNumberOfSamplesUUT, nNumberOfSamplesDiscarded, nSampleRate, nChiSquared, lNoisy, lReliable, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref nIdentity);
            // Reading .Value requires the procedure to leave a non-null identity. Taking the new
            // key here makes later Update or Delete calls on the same instance target the inserted
            // row.
            nPointStatisticUID = nIdentity.Value;
            // Returns the same value that was just stored in the key property.
            return nIdentity.Value;
        }
        /// <summary>
        /// Sends the key and every column value except the Add audit pair and the four DateTime
        /// fields to the update procedure, using the caller's context.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            // Runs first for the same reason as in Insert: the call below reads nUpdateFacilityUID
            // and nUpdateUserUID, so the values it stamps are the ones sent.
            UpdateControlFields(db, StampType.UpdateStamp);
            // The key comes first, then the same column sequence as Insert, ending with the Update
            // audit pair instead of the Add pair; nAddFacilityUID and nAddUserUID are not sent.
            db.spl_PointStatistics_UPDATE(nPointStatisticUID, nPointUID, nMinimumUUTUnitUID, nMinimumUUTFormatUID, nMaximumUUTUnitUID, nMaximumUUTFormatUID, nMinimumReferenceUnitUID, nMinimumReferenceFormatUID, nMaximumReferenceUnitUID, nMaximumReferenceFormatUID, nUUTStandardDeviationUnitUID, nUUTStandardDeviationFormatUID, nUUTRawStandardDeviationUnitUID, nUUTRawStandardDeviationFormatUID, nReferenceStandardDeviationUnitUID, nReferenceStandardDeviationFormatUID, nReference2StandardDeviationUnitUID, nReference2StandardDeviationFormatUID, nReferenceRawStandardDeviationUnitUID, nReferenceRawStandardDeviationFormatUID, nReferenceRaw2StandardDeviationUnitUID, nReferenceRaw2StandardDeviationFormatUID, nSampleRateUnitUID, nSampleRateFormatUID, nMinimumUUT, nMaximumUUT, nMinimumReference, nMaximumReference, nUUTStandardDeviation, nUUTRawStandardDeviation, nReferenceStandardDeviation, nReference2StandardDeviation, nReferenceRawStandardDeviation, nReferenceRaw2StandardDeviation, nNumberOfSamplesReference, nNumberOfSamplesUUT, nNumberOfSamplesDiscarded, nSampleRate, nChiSquared, lNoisy, lReliable, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // The return value is the constant true; nothing from the procedure is inspected.
            return true;
        }
        /// <summary>
        /// Calls the delete procedure for the row keyed by nPointStatisticUID and returns the byte
        /// it reports. Unlike Insert and Update, it does not call UpdateControlFields first, so the
        /// update user and facility sent are whatever the instance already holds.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Output parameter seeded with 0 and passed by ref so the procedure can replace it.
            byte? Result = 0;
            db.spl_PointStatistics_DELETE(nPointStatisticUID, nUpdateUserUID, nUpdateFacilityUID, ref Result);
            // Reading .Value requires the procedure to leave a non-null byte; if it leaves the
            // seed untouched, 0 comes back. What each code means is set by the procedure.
            return Result.Value;
        }

        /// <summary>
        /// IsPrimaryKey tells LINQ to SQL this column identifies the row, and UpdateCheck.Never
        /// keeps it out of optimistic concurrency comparisons. Storage points LINQ to SQL at the
        /// field, so rows loaded from the database fill _nPointStatisticUID directly, without
        /// running the setter or its notifications.
        /// </summary>
        [Required]
        [Column(Storage = "_nPointStatisticUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nPointStatisticUID
        {
            get { return _nPointStatisticUID; }
            set
            {
                // The setter pattern used by every mapped scalar below: an equal value changes
                // nothing; otherwise SendPropertyChanging runs while the old value is still in the
                // field, and SendPropertyChanged runs with the property name after the write.
                if (_nPointStatisticUID != value)
                {
                    SendPropertyChanging();
                    _nPointStatisticUID = value;
                    // The name is passed as a literal string, so renaming the property means
                    // changing this string by hand too.
                    SendPropertyChanged("nPointStatisticUID");
                }
            }
        }

        /// <summary>
        /// Required reference to the owning Point, used by the Point association near the end of
        /// the class. [Required] on a Guid never fails, because a Guid is never null; Guid.Empty
        /// passes.
        /// </summary>
        [ForeignKey("Point", "Points", "nPointUID")]
        [Required]
        [Column(Storage = "_nPointUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nPointUID
        {
            get { return _nPointUID; }
            set
            {
                // Guid equality compares the full value, so assigning the same key again raises no
                // notifications.
                if (_nPointUID != value)
                {
                    SendPropertyChanging();
                    _nPointUID = value;
                    SendPropertyChanged("nPointUID");
                }
            }
        }

        /// <summary>
        /// First of the eleven unit and format key pairs, joined by the MinimumUUTUnit association.
        /// A nullable Guid compares with lifted !=, so null to null is no change, while null to a
        /// Guid, or a Guid back to null, is a change.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nMinimumUUTUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nMinimumUUTUnitUID
        {
            get { return _nMinimumUUTUnitUID; }
            set
            {
                if (_nMinimumUUTUnitUID != value)
                {
                    SendPropertyChanging();
                    _nMinimumUUTUnitUID = value;
                    SendPropertyChanged("nMinimumUUTUnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for the same minimum UUT value. The ForeignKey attribute names Format,
        /// Formats and nFormatUID, which agrees with the OtherKey of the MinimumUUTFormat
        /// association.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nMinimumUUTFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nMinimumUUTFormatUID
        {
            get { return _nMinimumUUTFormatUID; }
            set
            {
                if (_nMinimumUUTFormatUID != value)
                {
                    SendPropertyChanging();
                    _nMinimumUUTFormatUID = value;
                    SendPropertyChanged("nMinimumUUTFormatUID");
                }
            }
        }

        /// <summary>
        /// Unit key for the maximum UUT value, joined by the MaximumUUTUnit association.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nMaximumUUTUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nMaximumUUTUnitUID
        {
            get { return _nMaximumUUTUnitUID; }
            set
            {
                if (_nMaximumUUTUnitUID != value)
                {
                    SendPropertyChanging();
                    _nMaximumUUTUnitUID = value;
                    SendPropertyChanged("nMaximumUUTUnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for the maximum UUT value, joined by the MaximumUUTFormat association.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nMaximumUUTFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nMaximumUUTFormatUID
        {
            get { return _nMaximumUUTFormatUID; }
            set
            {
                if (_nMaximumUUTFormatUID != value)
                {
                    SendPropertyChanging();
                    _nMaximumUUTFormatUID = value;
                    SendPropertyChanged("nMaximumUUTFormatUID");
                }
            }
        }

        /// <summary>
        /// Unit key for the minimum reference value, joined by MinimumReferenceUnit.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nMinimumReferenceUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nMinimumReferenceUnitUID
        {
            get { return _nMinimumReferenceUnitUID; }
            set
            {
                if (_nMinimumReferenceUnitUID != value)
                {
                    SendPropertyChanging();
                    _nMinimumReferenceUnitUID = value;
                    SendPropertyChanged("nMinimumReferenceUnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for the minimum reference value, joined by MinimumReferenceFormat.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nMinimumReferenceFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nMinimumReferenceFormatUID
        {
            get { return _nMinimumReferenceFormatUID; }
            set
            {
                if (_nMinimumReferenceFormatUID != value)
                {
                    SendPropertyChanging();
                    _nMinimumReferenceFormatUID = value;
                    SendPropertyChanged("nMinimumReferenceFormatUID");
                }
            }
        }

        /// <summary>
        /// Unit key for the maximum reference value, joined by MaximumReferenceUnit, whose
        /// association name has no numeric suffix.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nMaximumReferenceUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nMaximumReferenceUnitUID
        {
            get { return _nMaximumReferenceUnitUID; }
            set
            {
                if (_nMaximumReferenceUnitUID != value)
                {
                    SendPropertyChanging();
                    _nMaximumReferenceUnitUID = value;
                    SendPropertyChanged("nMaximumReferenceUnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for the maximum reference value, joined by MaximumReferenceFormat, also
        /// unsuffixed.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nMaximumReferenceFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nMaximumReferenceFormatUID
        {
            get { return _nMaximumReferenceFormatUID; }
            set
            {
                if (_nMaximumReferenceFormatUID != value)
                {
                    SendPropertyChanging();
                    _nMaximumReferenceFormatUID = value;
                    SendPropertyChanged("nMaximumReferenceFormatUID");
                }
            }
        }

        /// <summary>
        /// Unit key for the UUT standard deviation, joined by UUTStandardDeviationUnit.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nUUTStandardDeviationUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nUUTStandardDeviationUnitUID
        {
            get { return _nUUTStandardDeviationUnitUID; }
            set
            {
                if (_nUUTStandardDeviationUnitUID != value)
                {
                    SendPropertyChanging();
                    _nUUTStandardDeviationUnitUID = value;
                    SendPropertyChanged("nUUTStandardDeviationUnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for the UUT standard deviation, joined by UUTStandardDeviationFormat.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nUUTStandardDeviationFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nUUTStandardDeviationFormatUID
        {
            get { return _nUUTStandardDeviationFormatUID; }
            set
            {
                if (_nUUTStandardDeviationFormatUID != value)
                {
                    SendPropertyChanging();
                    _nUUTStandardDeviationFormatUID = value;
                    SendPropertyChanged("nUUTStandardDeviationFormatUID");
                }
            }
        }

        /// <summary>
        /// Unit key for the raw UUT standard deviation, joined by UUTRawStandardDeviationUnit.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nUUTRawStandardDeviationUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nUUTRawStandardDeviationUnitUID
        {
            get { return _nUUTRawStandardDeviationUnitUID; }
            set
            {
                if (_nUUTRawStandardDeviationUnitUID != value)
                {
                    SendPropertyChanging();
                    _nUUTRawStandardDeviationUnitUID = value;
                    SendPropertyChanged("nUUTRawStandardDeviationUnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for the raw UUT standard deviation, joined by UUTRawStandardDeviationFormat.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nUUTRawStandardDeviationFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nUUTRawStandardDeviationFormatUID
        {
            get { return _nUUTRawStandardDeviationFormatUID; }
            set
            {
                if (_nUUTRawStandardDeviationFormatUID != value)
                {
                    SendPropertyChanging();
                    _nUUTRawStandardDeviationFormatUID = value;
                    SendPropertyChanged("nUUTRawStandardDeviationFormatUID");
                }
            }
        }

        /// <summary>
        /// Unit key for the reference standard deviation, joined by ReferenceStandardDeviationUnit.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nReferenceStandardDeviationUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nReferenceStandardDeviationUnitUID
        {
            get { return _nReferenceStandardDeviationUnitUID; }
            set
            {
                if (_nReferenceStandardDeviationUnitUID != value)
                {
                    SendPropertyChanging();
                    _nReferenceStandardDeviationUnitUID = value;
                    SendPropertyChanged("nReferenceStandardDeviationUnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for the reference standard deviation, joined by
        /// ReferenceStandardDeviationFormat.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nReferenceStandardDeviationFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nReferenceStandardDeviationFormatUID
        {
            get { return _nReferenceStandardDeviationFormatUID; }
            set
            {
                if (_nReferenceStandardDeviationFormatUID != value)
                {
                    SendPropertyChanging();
                    _nReferenceStandardDeviationFormatUID = value;
                    SendPropertyChanged("nReferenceStandardDeviationFormatUID");
                }
            }
        }

        /// <summary>
        /// Unit key for the second reference standard deviation, joined by
        /// Reference2StandardDeviationUnit.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nReference2StandardDeviationUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nReference2StandardDeviationUnitUID
        {
            get { return _nReference2StandardDeviationUnitUID; }
            set
            {
                if (_nReference2StandardDeviationUnitUID != value)
                {
                    SendPropertyChanging();
                    _nReference2StandardDeviationUnitUID = value;
                    SendPropertyChanged("nReference2StandardDeviationUnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for the second reference standard deviation, joined by
        /// Reference2StandardDeviationFormat.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nReference2StandardDeviationFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nReference2StandardDeviationFormatUID
        {
            get { return _nReference2StandardDeviationFormatUID; }
            set
            {
                if (_nReference2StandardDeviationFormatUID != value)
                {
                    SendPropertyChanging();
                    _nReference2StandardDeviationFormatUID = value;
                    SendPropertyChanged("nReference2StandardDeviationFormatUID");
                }
            }
        }

        /// <summary>
        /// Unit key for the raw reference standard deviation, joined by
        /// ReferenceRawStandardDeviationUnit.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nReferenceRawStandardDeviationUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nReferenceRawStandardDeviationUnitUID
        {
            get { return _nReferenceRawStandardDeviationUnitUID; }
            set
            {
                if (_nReferenceRawStandardDeviationUnitUID != value)
                {
                    SendPropertyChanging();
                    _nReferenceRawStandardDeviationUnitUID = value;
                    SendPropertyChanged("nReferenceRawStandardDeviationUnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for the raw reference standard deviation, joined by
        /// ReferenceRawStandardDeviationFormat.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nReferenceRawStandardDeviationFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nReferenceRawStandardDeviationFormatUID
        {
            get { return _nReferenceRawStandardDeviationFormatUID; }
            set
            {
                if (_nReferenceRawStandardDeviationFormatUID != value)
                {
                    SendPropertyChanging();
                    _nReferenceRawStandardDeviationFormatUID = value;
                    SendPropertyChanged("nReferenceRawStandardDeviationFormatUID");
                }
            }
        }

        /// <summary>
        /// Unit key for the second raw reference standard deviation, joined by
        /// ReferenceRaw2StandardDeviationUnit.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nReferenceRaw2StandardDeviationUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nReferenceRaw2StandardDeviationUnitUID
        {
            get { return _nReferenceRaw2StandardDeviationUnitUID; }
            set
            {
                if (_nReferenceRaw2StandardDeviationUnitUID != value)
                {
                    SendPropertyChanging();
                    _nReferenceRaw2StandardDeviationUnitUID = value;
                    SendPropertyChanged("nReferenceRaw2StandardDeviationUnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for the second raw reference standard deviation, joined by
        /// ReferenceRaw2StandardDeviationFormat.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nReferenceRaw2StandardDeviationFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nReferenceRaw2StandardDeviationFormatUID
        {
            get { return _nReferenceRaw2StandardDeviationFormatUID; }
            set
            {
                if (_nReferenceRaw2StandardDeviationFormatUID != value)
                {
                    SendPropertyChanging();
                    _nReferenceRaw2StandardDeviationFormatUID = value;
                    SendPropertyChanged("nReferenceRaw2StandardDeviationFormatUID");
                }
            }
        }

        /// <summary>
        /// Unit key for the sample rate, joined by SampleRateUnit.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nSampleRateUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nSampleRateUnitUID
        {
            get { return _nSampleRateUnitUID; }
            set
            {
                if (_nSampleRateUnitUID != value)
                {
                    SendPropertyChanging();
                    _nSampleRateUnitUID = value;
                    SendPropertyChanged("nSampleRateUnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for the sample rate, the last key pair and the last Guid passed before the
        /// measured values in Insert and Update.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nSampleRateFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nSampleRateFormatUID
        {
            get { return _nSampleRateFormatUID; }
            set
            {
                if (_nSampleRateFormatUID != value)
                {
                    SendPropertyChanging();
                    _nSampleRateFormatUID = value;
                    SendPropertyChanged("nSampleRateFormatUID");
                }
            }
        }

        /// <summary>
        /// SQL float maps to double. The lifted != treats NaN as unequal to itself, so assigning
        /// NaN to a property that already holds NaN raises the notifications again each time, while
        /// null to null raises none.
        /// </summary>
        [Column(Storage = "_nMinimumUUT", DbType = "Float", CanBeNull = true)]
        public double? nMinimumUUT
        {
            get { return _nMinimumUUT; }
            set
            {
                if (_nMinimumUUT != value)
                {
                    SendPropertyChanging();
                    _nMinimumUUT = value;
                    SendPropertyChanged("nMinimumUUT");
                }
            }
        }

        /// <summary>
        /// No check ties this to nMinimumUUT, so a maximum below the minimum is stored and sent as
        /// given.
        /// </summary>
        [Column(Storage = "_nMaximumUUT", DbType = "Float", CanBeNull = true)]
        public double? nMaximumUUT
        {
            get { return _nMaximumUUT; }
            set
            {
                if (_nMaximumUUT != value)
                {
                    SendPropertyChanging();
                    _nMaximumUUT = value;
                    SendPropertyChanged("nMaximumUUT");
                }
            }
        }

        /// <summary>
        /// Reference minimum; nullable like the UUT values, with the same lifted comparison in the
        /// setter.
        /// </summary>
        [Column(Storage = "_nMinimumReference", DbType = "Float", CanBeNull = true)]
        public double? nMinimumReference
        {
            get { return _nMinimumReference; }
            set
            {
                if (_nMinimumReference != value)
                {
                    SendPropertyChanging();
                    _nMinimumReference = value;
                    SendPropertyChanged("nMinimumReference");
                }
            }
        }

        /// <summary>
        /// Reference maximum; as with the UUT pair, no ordering against the minimum is enforced
        /// here.
        /// </summary>
        [Column(Storage = "_nMaximumReference", DbType = "Float", CanBeNull = true)]
        public double? nMaximumReference
        {
            get { return _nMaximumReference; }
            set
            {
                if (_nMaximumReference != value)
                {
                    SendPropertyChanging();
                    _nMaximumReference = value;
                    SendPropertyChanged("nMaximumReference");
                }
            }
        }

        /// <summary>
        /// No sign or range check, so a negative standard deviation is stored and sent as given.
        /// </summary>
        [Column(Storage = "_nUUTStandardDeviation", DbType = "Float", CanBeNull = true)]
        public double? nUUTStandardDeviation
        {
            get { return _nUUTStandardDeviation; }
            set
            {
                if (_nUUTStandardDeviation != value)
                {
                    SendPropertyChanging();
                    _nUUTStandardDeviation = value;
                    SendPropertyChanged("nUUTStandardDeviation");
                }
            }
        }

        /// <summary>
        /// Raw UUT standard deviation, kept apart from nUUTStandardDeviation and sent as its own
        /// procedure argument.
        /// </summary>
        [Column(Storage = "_nUUTRawStandardDeviation", DbType = "Float", CanBeNull = true)]
        public double? nUUTRawStandardDeviation
        {
            get { return _nUUTRawStandardDeviation; }
            set
            {
                if (_nUUTRawStandardDeviation != value)
                {
                    SendPropertyChanging();
                    _nUUTRawStandardDeviation = value;
                    SendPropertyChanged("nUUTRawStandardDeviation");
                }
            }
        }

        /// <summary>
        /// Reference standard deviation; same nullable pattern as the UUT ones.
        /// </summary>
        [Column(Storage = "_nReferenceStandardDeviation", DbType = "Float", CanBeNull = true)]
        public double? nReferenceStandardDeviation
        {
            get { return _nReferenceStandardDeviation; }
            set
            {
                if (_nReferenceStandardDeviation != value)
                {
                    SendPropertyChanging();
                    _nReferenceStandardDeviation = value;
                    SendPropertyChanged("nReferenceStandardDeviation");
                }
            }
        }

        /// <summary>
        /// Second reference standard deviation, with its own unit and format keys above.
        /// </summary>
        [Column(Storage = "_nReference2StandardDeviation", DbType = "Float", CanBeNull = true)]
        public double? nReference2StandardDeviation
        {
            get { return _nReference2StandardDeviation; }
            set
            {
                if (_nReference2StandardDeviation != value)
                {
                    SendPropertyChanging();
                    _nReference2StandardDeviation = value;
                    SendPropertyChanged("nReference2StandardDeviation");
                }
            }
        }

        /// <summary>
        /// Raw reference standard deviation.
        /// </summary>
        [Column(Storage = "_nReferenceRawStandardDeviation", DbType = "Float", CanBeNull = true)]
        public double? nReferenceRawStandardDeviation
        {
            get { return _nReferenceRawStandardDeviation; }
            set
            {
                if (_nReferenceRawStandardDeviation != value)
                {
                    SendPropertyChanging();
                    _nReferenceRawStandardDeviation = value;
                    SendPropertyChanged("nReferenceRawStandardDeviation");
                }
            }
        }

        /// <summary>
        /// Second raw reference standard deviation, the last measured value sent before the sample
        /// counts.
        /// </summary>
        [Column(Storage = "_nReferenceRaw2StandardDeviation", DbType = "Float", CanBeNull = true)]
        public double? nReferenceRaw2StandardDeviation
        {
            get { return _nReferenceRaw2StandardDeviation; }
            set
            {
                if (_nReferenceRaw2StandardDeviation != value)
                {
                    SendPropertyChanging();
                    _nReferenceRaw2StandardDeviation = value;
                    SendPropertyChanged("nReferenceRaw2StandardDeviation");
                }
            }
        }

        /// <summary>
        /// Nullable Int column; null means no count is stored, and Insert and Update pass null
        /// through.
        /// </summary>
        [Column(Storage = "_nNumberOfSamplesReference", DbType = "Int", CanBeNull = true)]
        public int? nNumberOfSamplesReference
        {
            get { return _nNumberOfSamplesReference; }
            set
            {
                if (_nNumberOfSamplesReference != value)
                {
                    SendPropertyChanging();
                    _nNumberOfSamplesReference = value;
                    SendPropertyChanged("nNumberOfSamplesReference");
                }
            }
        }

        /// <summary>
        /// Non-nullable and 0 on a new instance until set. [Required] can't fail on an int, so
        /// validation doesn't catch an unset count.
        /// </summary>
        [Required]
        [Column(Storage = "_nNumberOfSamplesUUT", DbType = "Int NOT NULL", CanBeNull = false)]
        public int nNumberOfSamplesUUT
        {
            get { return _nNumberOfSamplesUUT; }
            set
            {
                if (_nNumberOfSamplesUUT != value)
                {
                    SendPropertyChanging();
                    _nNumberOfSamplesUUT = value;
                    SendPropertyChanged("nNumberOfSamplesUUT");
                }
            }
        }

        /// <summary>
        /// No check relates this to nNumberOfSamplesUUT, so any int is stored, negative or larger
        /// than the UUT count.
        /// </summary>
        [Required]
        [Column(Storage = "_nNumberOfSamplesDiscarded", DbType = "Int NOT NULL", CanBeNull = false)]
        public int nNumberOfSamplesDiscarded
        {
            get { return _nNumberOfSamplesDiscarded; }
            set
            {
                if (_nNumberOfSamplesDiscarded != value)
                {
                    SendPropertyChanging();
                    _nNumberOfSamplesDiscarded = value;
                    SendPropertyChanged("nNumberOfSamplesDiscarded");
                }
            }
        }

        /// <summary>
        /// Sample rate value; its unit and format are the SampleRate key pair above.
        /// </summary>
        [Column(Storage = "_nSampleRate", DbType = "Float", CanBeNull = true)]
        public double? nSampleRate
        {
            get { return _nSampleRate; }
            set
            {
                if (_nSampleRate != value)
                {
                    SendPropertyChanging();
                    _nSampleRate = value;
                    SendPropertyChanged("nSampleRate");
                }
            }
        }

        /// <summary>
        /// Nullable SQL float; no range is enforced here.
        /// </summary>
        [Column(Storage = "_nChiSquared", DbType = "Float", CanBeNull = true)]
        public double? nChiSquared
        {
            get { return _nChiSquared; }
            set
            {
                if (_nChiSquared != value)
                {
                    SendPropertyChanging();
                    _nChiSquared = value;
                    SendPropertyChanged("nChiSquared");
                }
            }
        }

        /// <summary>
        /// NOT NULL int flag with 0 as the default on a new instance; this class only stores and
        /// sends it.
        /// </summary>
        [Required]
        [Column(Storage = "_lNoisy", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lNoisy
        {
            get { return _lNoisy; }
            set
            {
                if (_lNoisy != value)
                {
                    SendPropertyChanging();
                    _lNoisy = value;
                    SendPropertyChanged("lNoisy");
                }
            }
        }

        /// <summary>
        /// Same kind of int flag as lNoisy; nothing in this class tests its value.
        /// </summary>
        [Required]
        [Column(Storage = "_lReliable", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lReliable
        {
            get { return _lReliable; }
            set
            {
                if (_lReliable != value)
                {
                    SendPropertyChanging();
                    _lReliable = value;
                    SendPropertyChanged("lReliable");
                }
            }
        }

        /// <summary>
        /// Overrides the base member. The predicate GetList keeps a row only when this is nonzero,
        /// so any nonzero value, not just 1, counts as active.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get { return _lActive; }
            set
            {
                if (_lActive != value)
                {
                    SendPropertyChanging();
                    _lActive = value;
                    SendPropertyChanged("lActive");
                }
            }
        }

        /// <summary>
        /// Overrides the base member. The predicate GetList keeps a row only when this is exactly
        /// 0, so any nonzero value counts as deleted.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get { return _lDeleted; }
            set
            {
                if (_lDeleted != value)
                {
                    SendPropertyChanging();
                    _lDeleted = value;
                    SendPropertyChanged("lDeleted");
                }
            }
        }

        /// <summary>
        /// Overridden int flag, sent by both Insert and Update.
        /// </summary>
        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get { return _lApproved; }
            set
            {
                if (_lApproved != value)
                {
                    SendPropertyChanging();
                    _lApproved = value;
                    SendPropertyChanged("lApproved");
                }
            }
        }

        /// <summary>
        /// Overridden int flag, sent by both Insert and Update.
        /// </summary>
        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get { return _lAdded; }
            set
            {
                if (_lAdded != value)
                {
                    SendPropertyChanging();
                    _lAdded = value;
                    SendPropertyChanged("lAdded");
                }
            }
        }

        /// <summary>
        /// Sent only by Insert; Update does not pass it, so a changed value here never reaches the
        /// update procedure.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nAddFacilityUID
        {
            get { return _nAddFacilityUID; }
            set
            {
                if (_nAddFacilityUID != value)
                {
                    SendPropertyChanging();
                    _nAddFacilityUID = value;
                    SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        /// <summary>
        /// Sent only by Insert, in the same way as nAddFacilityUID.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nAddUserUID
        {
            get { return _nAddUserUID; }
            set
            {
                if (_nAddUserUID != value)
                {
                    SendPropertyChanging();
                    _nAddUserUID = value;
                    SendPropertyChanged("nAddUserUID");
                }
            }
        }

        /// <summary>
        /// Neither Insert nor Update passes this value, so setting it here only changes the
        /// instance.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tAddTime
        {
            get { return _tAddTime; }
            set
            {
                if (_tAddTime != value)
                {
                    SendPropertyChanging();
                    _tAddTime = value;
                    SendPropertyChanged("tAddTime");
                }
            }
        }

        /// <summary>
        /// Sent by Update and by Delete. Update stamps it through UpdateControlFields first; Delete
        /// sends whatever it already holds.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nUpdateFacilityUID
        {
            get { return _nUpdateFacilityUID; }
            set
            {
                if (_nUpdateFacilityUID != value)
                {
                    SendPropertyChanging();
                    _nUpdateFacilityUID = value;
                    SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        /// <summary>
        /// Sent by Update and by Delete, stamped only in Update.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nUpdateUserUID
        {
            get { return _nUpdateUserUID; }
            set
            {
                if (_nUpdateUserUID != value)
                {
                    SendPropertyChanging();
                    _nUpdateUserUID = value;
                    SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        /// <summary>
        /// Not passed by Insert or Update; on a loaded row it holds what the database returned.
        /// </summary>
        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tUpdateTime
        {
            get { return _tUpdateTime; }
            set
            {
                if (_tUpdateTime != value)
                {
                    SendPropertyChanging();
                    _tUpdateTime = value;
                    SendPropertyChanged("tUpdateTime");
                }
            }
        }

        /// <summary>
        /// Not passed by Insert or Update, like the other DateTime audit fields.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tMobileTime
        {
            get { return _tMobileTime; }
            set
            {
                if (_tMobileTime != value)
                {
                    SendPropertyChanging();
                    _tMobileTime = value;
                    SendPropertyChanged("tMobileTime");
                }
            }
        }

        /// <summary>
        /// The only nullable DateTime audit field; null to null is no change in the setter.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
        {
            get { return _tSystemUpdateTime; }
            set
            {
                if (_tSystemUpdateTime != value)
                {
                    SendPropertyChanging();
                    _tSystemUpdateTime = value;
                    SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Optional key sent by both Insert and Update, so clearing it to null is written as null.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nImportUID
        {
            get { return _nImportUID; }
            set
            {
                if (_nImportUID != value)
                {
                    SendPropertyChanging();
                    _nImportUID = value;
                    SendPropertyChanged("nImportUID");
                }
            }
        }

        /// <summary>
        /// Hidden from both serializers and from IntelliSense, so related Format and Unit objects
        /// never appear in JSON output. ThisKey names the key property on this class and OtherKey
        /// the column on the related one. The numeric suffixes in the association names follow the
        /// alphabetical order of the navigation property names, not the order of the key
        /// properties.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Format_PointStatistic", Storage = "_MaximumReferenceFormat", ThisKey = "nMaximumReferenceFormatUID", OtherKey = "nFormatUID", IsForeignKey = true)]
        public Format MaximumReferenceFormat
        {
            get { return _MaximumReferenceFormat; }
            set { _MaximumReferenceFormat = value; }
        }

        /// <summary>
        /// Joins nMaximumUUTFormatUID to nFormatUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Format_PointStatistic1", Storage = "_MaximumUUTFormat", ThisKey = "nMaximumUUTFormatUID", OtherKey = "nFormatUID", IsForeignKey = true)]
        public Format MaximumUUTFormat
        {
            get { return _MaximumUUTFormat; }
            set { _MaximumUUTFormat = value; }
        }

        /// <summary>
        /// Joins nMinimumReferenceFormatUID to nFormatUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Format_PointStatistic2", Storage = "_MinimumReferenceFormat", ThisKey = "nMinimumReferenceFormatUID", OtherKey = "nFormatUID", IsForeignKey = true)]
        public Format MinimumReferenceFormat
        {
            get { return _MinimumReferenceFormat; }
            set { _MinimumReferenceFormat = value; }
        }

        /// <summary>
        /// Joins nMinimumUUTFormatUID to nFormatUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Format_PointStatistic3", Storage = "_MinimumUUTFormat", ThisKey = "nMinimumUUTFormatUID", OtherKey = "nFormatUID", IsForeignKey = true)]
        public Format MinimumUUTFormat
        {
            get { return _MinimumUUTFormat; }
            set { _MinimumUUTFormat = value; }
        }

        /// <summary>
        /// Joins nReference2StandardDeviationFormatUID to nFormatUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Format_PointStatistic4", Storage = "_Reference2StandardDeviationFormat", ThisKey = "nReference2StandardDeviationFormatUID", OtherKey = "nFormatUID", IsForeignKey = true)]
        public Format Reference2StandardDeviationFormat
        {
            get { return _Reference2StandardDeviationFormat; }
            set { _Reference2StandardDeviationFormat = value; }
        }

        /// <summary>
        /// Joins nReferenceRaw2StandardDeviationFormatUID to nFormatUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Format_PointStatistic5", Storage = "_ReferenceRaw2StandardDeviationFormat", ThisKey = "nReferenceRaw2StandardDeviationFormatUID", OtherKey = "nFormatUID", IsForeignKey = true)]
        public Format ReferenceRaw2StandardDeviationFormat
        {
            get { return _ReferenceRaw2StandardDeviationFormat; }
            set { _ReferenceRaw2StandardDeviationFormat = value; }
        }

        /// <summary>
        /// Joins nReferenceRawStandardDeviationFormatUID to nFormatUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Format_PointStatistic6", Storage = "_ReferenceRawStandardDeviationFormat", ThisKey = "nReferenceRawStandardDeviationFormatUID", OtherKey = "nFormatUID", IsForeignKey = true)]
        public Format ReferenceRawStandardDeviationFormat
        {
            get { return _ReferenceRawStandardDeviationFormat; }
            set { _ReferenceRawStandardDeviationFormat = value; }
        }

        /// <summary>
        /// Joins nReferenceStandardDeviationFormatUID to nFormatUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Format_PointStatistic7", Storage = "_ReferenceStandardDeviationFormat", ThisKey = "nReferenceStandardDeviationFormatUID", OtherKey = "nFormatUID", IsForeignKey = true)]
        public Format ReferenceStandardDeviationFormat
        {
            get { return _ReferenceStandardDeviationFormat; }
            set { _ReferenceStandardDeviationFormat = value; }
        }

        /// <summary>
        /// Joins nSampleRateFormatUID to nFormatUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Format_PointStatistic8", Storage = "_SampleRateFormat", ThisKey = "nSampleRateFormatUID", OtherKey = "nFormatUID", IsForeignKey = true)]
        public Format SampleRateFormat
        {
            get { return _SampleRateFormat; }
            set { _SampleRateFormat = value; }
        }

        /// <summary>
        /// Joins nUUTRawStandardDeviationFormatUID to nFormatUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Format_PointStatistic9", Storage = "_UUTRawStandardDeviationFormat", ThisKey = "nUUTRawStandardDeviationFormatUID", OtherKey = "nFormatUID", IsForeignKey = true)]
        public Format UUTRawStandardDeviationFormat
        {
            get { return _UUTRawStandardDeviationFormat; }
            set { _UUTRawStandardDeviationFormat = value; }
        }

        /// <summary>
        /// Joins nUUTStandardDeviationFormatUID to nFormatUID, the last of the eleven Format links.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Format_PointStatistic10", Storage = "_UUTStandardDeviationFormat", ThisKey = "nUUTStandardDeviationFormatUID", OtherKey = "nFormatUID", IsForeignKey = true)]
        public Format UUTStandardDeviationFormat
        {
            get { return _UUTStandardDeviationFormat; }
            set { _UUTStandardDeviationFormat = value; }
        }

        /// <summary>
        /// ThisKey and OtherKey are both nPointUID, the required key, so every row has a Point to
        /// join to. Unlike the scalar properties, the setter only writes the field and raises no
        /// notifications.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Point_PointStatistic", Storage = "_Point", ThisKey = "nPointUID", OtherKey = "nPointUID", IsForeignKey = true)]
        public Point Point
        {
            get { return _Point; }
            set { _Point = value; }
        }

        /// <summary>
        /// Unit associations mirror the Format ones, with OtherKey nUnitUID. Their setters also
        /// only write the field, so changing the navigation object does not change the key property
        /// it joins on.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Unit_PointStatistic", Storage = "_MaximumReferenceUnit", ThisKey = "nMaximumReferenceUnitUID", OtherKey = "nUnitUID", IsForeignKey = true)]
        public Unit MaximumReferenceUnit
        {
            get { return _MaximumReferenceUnit; }
            set { _MaximumReferenceUnit = value; }
        }

        /// <summary>
        /// Joins nMaximumUUTUnitUID to nUnitUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Unit_PointStatistic1", Storage = "_MaximumUUTUnit", ThisKey = "nMaximumUUTUnitUID", OtherKey = "nUnitUID", IsForeignKey = true)]
        public Unit MaximumUUTUnit
        {
            get { return _MaximumUUTUnit; }
            set { _MaximumUUTUnit = value; }
        }

        /// <summary>
        /// Joins nMinimumReferenceUnitUID to nUnitUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Unit_PointStatistic2", Storage = "_MinimumReferenceUnit", ThisKey = "nMinimumReferenceUnitUID", OtherKey = "nUnitUID", IsForeignKey = true)]
        public Unit MinimumReferenceUnit
        {
            get { return _MinimumReferenceUnit; }
            set { _MinimumReferenceUnit = value; }
        }

        /// <summary>
        /// Joins nMinimumUUTUnitUID to nUnitUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Unit_PointStatistic3", Storage = "_MinimumUUTUnit", ThisKey = "nMinimumUUTUnitUID", OtherKey = "nUnitUID", IsForeignKey = true)]
        public Unit MinimumUUTUnit
        {
            get { return _MinimumUUTUnit; }
            set { _MinimumUUTUnit = value; }
        }

        /// <summary>
        /// Joins nReference2StandardDeviationUnitUID to nUnitUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Unit_PointStatistic4", Storage = "_Reference2StandardDeviationUnit", ThisKey = "nReference2StandardDeviationUnitUID", OtherKey = "nUnitUID", IsForeignKey = true)]
        public Unit Reference2StandardDeviationUnit
        {
            get { return _Reference2StandardDeviationUnit; }
            set { _Reference2StandardDeviationUnit = value; }
        }

        /// <summary>
        /// Joins nReferenceRaw2StandardDeviationUnitUID to nUnitUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Unit_PointStatistic5", Storage = "_ReferenceRaw2StandardDeviationUnit", ThisKey = "nReferenceRaw2StandardDeviationUnitUID", OtherKey = "nUnitUID", IsForeignKey = true)]
        public Unit ReferenceRaw2StandardDeviationUnit
        {
            get { return _ReferenceRaw2StandardDeviationUnit; }
            set { _ReferenceRaw2StandardDeviationUnit = value; }
        }

        /// <summary>
        /// Joins nReferenceRawStandardDeviationUnitUID to nUnitUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Unit_PointStatistic6", Storage = "_ReferenceRawStandardDeviationUnit", ThisKey = "nReferenceRawStandardDeviationUnitUID", OtherKey = "nUnitUID", IsForeignKey = true)]
        public Unit ReferenceRawStandardDeviationUnit
        {
            get { return _ReferenceRawStandardDeviationUnit; }
            set { _ReferenceRawStandardDeviationUnit = value; }
        }

        /// <summary>
        /// Joins nReferenceStandardDeviationUnitUID to nUnitUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Unit_PointStatistic7", Storage = "_ReferenceStandardDeviationUnit", ThisKey = "nReferenceStandardDeviationUnitUID", OtherKey = "nUnitUID", IsForeignKey = true)]
        public Unit ReferenceStandardDeviationUnit
        {
            get { return _ReferenceStandardDeviationUnit; }
            set { _ReferenceStandardDeviationUnit = value; }
        }

        /// <summary>
        /// Joins nSampleRateUnitUID to nUnitUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Unit_PointStatistic8", Storage = "_SampleRateUnit", ThisKey = "nSampleRateUnitUID", OtherKey = "nUnitUID", IsForeignKey = true)]
        public Unit SampleRateUnit
        {
            get { return _SampleRateUnit; }
            set { _SampleRateUnit = value; }
        }

        /// <summary>
        /// Joins nUUTRawStandardDeviationUnitUID to nUnitUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Unit_PointStatistic9", Storage = "_UUTRawStandardDeviationUnit", ThisKey = "nUUTRawStandardDeviationUnitUID", OtherKey = "nUnitUID", IsForeignKey = true)]
        public Unit UUTRawStandardDeviationUnit
        {
            get { return _UUTRawStandardDeviationUnit; }
            set { _UUTRawStandardDeviationUnit = value; }
        }

        /// <summary>
        /// Joins nUUTStandardDeviationUnitUID to nUnitUID, the last of the eleven Unit links.
        /// </summary>
        [JsonIgnore, ScriptIgnore(), EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Unit_PointStatistic10", Storage = "_UUTStandardDeviationUnit", ThisKey = "nUUTStandardDeviationUnitUID", OtherKey = "nUnitUID", IsForeignKey = true)]
        public Unit UUTStandardDeviationUnit
        {
            get { return _UUTStandardDeviationUnit; }
            set { _UUTStandardDeviationUnit = value; }
        }
    }
}
