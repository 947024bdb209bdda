/*
 * Maps one row of dbo.Points to a LINQ to SQL entity and wraps the stored procedures that read and
 * write that row. Reads use either the spl_Points_RETRIEVE and spl_Points_LIST procedures or a
 * LINQ query on db.Points. Each public read opens its own CymeToDataContext, calls its internal
 * overload, and has the results materialized before the context is disposed. Writes go through
 * Insert, Update and Delete, which take a context from the caller, pass the column properties to
 * the matching procedure by position, and read a generated id or a status byte back through ref
 * parameters. Each column property raises SendPropertyChanging before a real change and
 * SendPropertyChanged after it, while the association properties only hold references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.Data.Services.Common;
using bravator.Helpers;
using GuidHelper;
using System.Web.Script.Serialization;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using bravator.Models;
/***************************************************************
 * Description: Programitically override fields to workaround LINQ to SQL limitations caused by legacy nullable Foreign Key relations.
 */
namespace bravator.Models
{
    #region Points
    /// <summary>
    /// DataServiceKey tells WCF Data Services that nPointUID identifies an entity, and the Table
    /// mapping binds the class to dbo.Points for LINQ to SQL. Both name the same key column that
    /// PrimaryKeyName returns, so a rename has to touch all three.
    /// </summary>
    [DataServiceKey("nPointUID")]
    [System.Data.Linq.Mapping.Table(Name = "dbo.Points")]
    public class Point : MetTrackModel
    {
        /// <summary>
        /// Backing store for the row key. It holds the value set by the constructor until Insert
        /// writes in the id returned by the insert procedure.
        /// </summary>
        private System.Guid _nPointUID;
        /// <summary>
        /// Backing store for the one non-nullable foreign key. Because it is a plain Guid, an unset
        /// value is Guid.Empty rather than null, and Insert and Update pass it as it stands.
        /// </summary>
        private System.Guid _nCallSheetResultUID;
        /// <summary>
        /// Nullable foreign-key ids for the manual template row and for the unit and format of each
        /// measured quantity. Each is paired with one of the reference fields further down, and a
        /// null here means the point has no such link.
        /// </summary>
        private System.Nullable<System.Guid> _nManualTemplateRowUID;
        private System.Nullable<System.Guid> _nUUTUnitUID;
        private System.Nullable<System.Guid> _nUUTFormatUID;
        private System.Nullable<System.Guid> _nReferenceUnitUID;
        private System.Nullable<System.Guid> _nReferenceFormatUID;
        private System.Nullable<System.Guid> _nCardinalPointUnitUID;
        private System.Nullable<System.Guid> _nCardinalPointFormatUID;
        private System.Nullable<System.Guid> _nCorrectionUnitUID;
        private System.Nullable<System.Guid> _nCorrectionFormatUID;
        private System.Nullable<System.Guid> _nUUTRangeUnitUID;
        private System.Nullable<System.Guid> _nUUTRangeFormatUID;
        private System.Nullable<System.Guid> _nSystemAccuracyUnitUID;
        private System.Nullable<System.Guid> _nSystemAccuracyFormatUID;
        private System.Nullable<System.Guid> _nTemplateItemUID;
        /// <summary>
        /// Backing stores for plain column values. The nullable wrappers mirror columns declared
        /// without NOT NULL, so a null in these fields reaches the procedures as a database null.
        /// </summary>
        private System.Nullable<int> _nPointOrdinal;
        private System.Nullable<System.DateTime> _tPointDateTime;
        private string _cPointLabel;
        private string _cPointStatusFlags;
        private string _cPointPassFailStatus;
        private string _cFunctionSelectCode;
        private System.Nullable<double> _nUUT;
        private System.Nullable<double> _nReference;
        private System.Nullable<double> _nCardinalPoint;
        private System.Nullable<double> _nCorrection;
        private string _cPointDescription;
        private string _cRemarks;
        private string _cOverrideRemarks;
        private string _cDesignation;
        private string _cTagId;
        private System.Nullable<double> _nUUTRange;
        private System.Nullable<double> _nSetTime;
        private string _cCondition;
        private System.Nullable<double> _nSystemAccuracy;
        private System.Nullable<decimal> _nClaim;
        /// <summary>
        /// Integer flag columns declared NOT NULL. A freshly constructed Point holds 0 in each
        /// until a caller sets it.
        /// </summary>
        private int _lAccredited;
        private int _lPrinted;
        private int _lUUTIsFixed;
        private int _lOverride;
        private int _lHeader;
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        /// <summary>
        /// Audit columns. The add pair is sent to the insert procedure and the update pair to the
        /// update and delete procedures. The four time fields appear in no procedure argument list
        /// in this class.
        /// </summary>
        private System.Guid _nAddFacilityUID;
        private System.Guid _nAddUserUID;
        private System.DateTime _tAddTime;
        private System.Guid _nUpdateFacilityUID;
        private System.Guid _nUpdateUserUID;
        private System.DateTime _tUpdateTime;
        private System.DateTime _tMobileTime;
        private System.Nullable<System.DateTime> _tSystemUpdateTime;
        private System.Nullable<System.Guid> _nImportUID;
        /// <summary>
        /// Related objects for the associations. Nothing in this class fills or clears them, and
        /// writing one does not change the matching id field above.
        /// </summary>
        private CallSheetResult _CallSheetResult;
        private Format _CardinalPointFormat;
        private Format _CorrectionFormat;
        private Format _ReferenceFormat;
        private Format _SystemAccuracyFormat;
        private Format _UUTFormat;
        private Format _UUTRangeFormat;
        private Unit _CardinalPointUnit;
        private Unit _CorrectionUnit;
        private Unit _ReferenceUnit;
        private Unit _SystemAccuracyUnit;
        private Unit _UUTRangeUnit;
        private Unit _UUTUnit;
        private ManualTemplateRow _ManualTemplateRow;

        /// <summary>
        /// Registers a type description provider once, before Point is first used.
        /// TypeDescriptor-based consumers, such as data annotation validation, then see attributes
        /// from any metadata type associated with Point along with the attributes declared on it.
        /// </summary>
        static Point()
        {
            System.ComponentModel.TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Point)), typeof(Point));
        }

        /// <summary>
        /// Starts every new instance with the KnownGuids.GuidNewRecord marker as its key. The
        /// assignment goes through the property setter, which raises change notifications when the
        /// marker differs from the field's default. Insert later replaces the marker with the id
        /// the database generates.
        /// </summary>
        public Point()
        {
            this.nPointUID = KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Table name reported to the base class. The JSON and script serializer ignore attributes
        /// on this and the other two key overrides keep them out of serialized output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        public override string TableName
        {
            get
            {
                return "Points";
            }
        }

        /// <summary>
        /// Name of the key column as a string. It must stay spelled the same as the nPointUID
        /// property and the DataServiceKey argument so that all three describe one column.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        public override string PrimaryKeyName
        {
            get
            {
                return "nPointUID";
            }
        }

        /// <summary>
        /// Exposes the key through the base type so shared code can read it without knowing Point.
        /// Before Insert runs, it returns the constructor's marker value.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        public override System.Guid PrimaryKey
        {
            get
            {
                return this.nPointUID;
            }
        }

        /// <summary>
        /// Opens a context just for this call and disposes it on return. FirstOrDefault makes the
        /// result null when the procedure yields no row, so callers must check for null. The
        /// returned object outlives the context that produced it.
        /// </summary>
        public static Point Retrieve(System.Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Overload for callers that already hold a context, so several reads and writes can share
        /// one connection and change tracker. It does not dispose db.
        /// </summary>
        internal static Point Retrieve(System.Guid id, CymeToDataContext db)
        {
            return db.spl_Points_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Public list entry point. The internal overload finishes the query with ToList while the
        /// context is still open, so the IQueryable handed back wraps an in-memory list. Any
        /// further Where or OrderBy a caller adds runs in memory, not in SQL.
        /// </summary>
        public static IQueryable<Point> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// The list procedure takes an integer switch, so the flag becomes 1 to include inactive
        /// rows and 0 to leave them out. The procedure decides which rows count as inactive, not
        /// the lActive and lDeleted filter used by the predicate overload.
        /// </summary>
        internal static IQueryable<Point> GetList(bool includeInactive, CymeToDataContext db)
        {
            return db.spl_Points_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Query-based variant. LINQ to SQL translates the expression tree, so the predicate may
        /// only use members and methods that translate to SQL. A lambda that calls arbitrary C#
        /// methods fails when the query runs.
        /// </summary>
        public static IEnumerable<Point> GetList(Expression<Func<Point, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Same filtering as the public overload but with a context owned by the caller. The result
        /// is a materialized list, so when nothing matches the caller gets an empty list, not null.
        /// </summary>
        internal static IEnumerable<Point> GetList(Expression<Func<Point, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // Starts from the mapped Points table so the caller's predicate becomes part of the
            // generated SQL WHERE clause.
            IQueryable<Point> query = db.Points.Where(predicate);
            if (!includeInactive)
            {
                // Adds a second condition, combined with the caller's by AND. A row with lActive 1
                // and lDeleted 0 is kept, and a row with lActive 0 or lDeleted 1 is dropped. Any
                // nonzero lActive, such as 2, counts as active.
                query = query.Where(w => w.lDeleted == 0 && w.lActive != 0);
            }
            // The identity Select leaves the rows as they are. ToList is what executes the query,
            // and it has to happen here because the public overload disposes the context right
            // after this returns.
            return query.Select(ob => ob).ToList();
        }

        /// <summary>
        /// Writes this point as a new row through the insert procedure, using the caller's context,
        /// and returns the generated key.
        /// </summary>
        internal override System.Guid Insert(CymeToDataContext db)
        {
            // Runs first so that any add-stamp values it sets on this object are already in place
            // when the argument list below reads nAddFacilityUID and nAddUserUID.
            this.UpdateControlFields(db, StampType.AddStamp);
            // Seeded with the marker and passed by ref so the procedure can overwrite it with the
            // new row's key.
            System.Nullable<System.Guid> newId = KnownGuids.GuidNewRecord;
            // Arguments are positional and must stay in the order of the generated procedure
            // method's parameters. The key, the update stamp pair and every time column are left
            // out. Adding a table column means adding it here, in Update, and in the procedure
            // signature.
            db.spl_Points_INSERT(this.nCallSheetResultUID, this.nManualTemplateRowUID, this.nUUTUnitUID, this.nUUTFormatUID, this.nReferenceUnitUID, this.nReferenceFormatUID,
                this.nCardinalPointUnitUID, this.nCardinalPointFormatUID, this.nCorrectionUnitUID, this.nCorrectionFormatUID, this.nUUTRangeUnitUID, this.nUUTRangeFormatUID,
                this.nSystemAccuracyUnitUID, this.nSystemAccuracyFormatUID, this.nTemplateItemUID, this.nPointOrdinal, this.tPointDateTime, this.cPointLabel, this.cPointStatusFlags,
                this.cPointPassFailStatus, this.cFunctionSelectCode, this.nUUT, this.nReference, this.nCardinalPoint, this.nCorrection, this.cPointDescription, this.cRemarks,
                this.cOverrideRemarks, this.cDesignation, this.cTagId, this.nUUTRange, this.nSetTime, this.cCondition, this.nSystemAccuracy, this.nClaim, this.lAccredited,
                this.lPrinted, this.lUUTIsFixed, this.lOverride, this.lHeader, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID,
                this.nImportUID, ref newId);
            // Copies the new key back onto the object so that a following Update or Delete targets
            // the inserted row and PrimaryKey no longer returns the marker. Value throws
            // InvalidOperationException if the procedure leaves the id null.
            this.nPointUID = newId.Value;
            return newId.Value;
        }

        /// <summary>
        /// Rewrites the existing row identified by nPointUID. Calling it on an object that still
        /// holds the constructor marker sends that marker as the key.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            // Stamps the object before the call so the nUpdateFacilityUID and nUpdateUserUID
            // passed below carry whatever the stamp sets.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            // Uses the same column list in the same order as Insert, except that the key comes
            // first and the update stamp pair replaces the add pair at the end. Nothing comes back
            // through a ref parameter.
            db.spl_Points_UPDATE(this.nPointUID, this.nCallSheetResultUID, this.nManualTemplateRowUID, this.nUUTUnitUID, this.nUUTFormatUID, this.nReferenceUnitUID, this.nReferenceFormatUID,
                this.nCardinalPointUnitUID, this.nCardinalPointFormatUID, this.nCorrectionUnitUID, this.nCorrectionFormatUID, this.nUUTRangeUnitUID, this.nUUTRangeFormatUID,
                this.nSystemAccuracyUnitUID, this.nSystemAccuracyFormatUID, this.nTemplateItemUID, this.nPointOrdinal, this.tPointDateTime, this.cPointLabel, this.cPointStatusFlags,
                this.cPointPassFailStatus, this.cFunctionSelectCode, this.nUUT, this.nReference, this.nCardinalPoint, this.nCorrection, this.cPointDescription, this.cRemarks,
                this.cOverrideRemarks, this.cDesignation, this.cTagId, this.nUUTRange, this.nSetTime, this.cCondition, this.nSystemAccuracy, this.nClaim, this.lAccredited,
                this.lPrinted, this.lUUTIsFixed, this.lOverride, this.lHeader, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID,
                this.nImportUID);
            // Returns true whenever the procedure call completes. A database error surfaces as an
            // exception from the call above, not as a false result.
            return true;
        }

        /// <summary>
        /// Removes the row through the delete procedure, which receives the key plus the update
        /// user and facility. Unlike Insert and Update, it does not call UpdateControlFields, so
        /// those two ids are whatever the object holds at the time of the call.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Status slot passed by ref. It starts at 0 so Value has a byte to return, and the
            // procedure may overwrite it with its own result code.
            System.Nullable<byte> result = (byte)0;
            db.spl_Points_DELETE(this.nPointUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref result);
            // Returns the procedure's byte unchanged, so its meaning comes from the delete
            // procedure rather than from this class.
            return result.Value;
        }

        /// <summary>
        /// Key column. UpdateCheck.Never keeps it out of LINQ to SQL optimistic concurrency
        /// comparisons. Every column property setter follows the pattern shown here: it compares
        /// the old and new values and, only on a difference, raises SendPropertyChanging, stores
        /// the value and raises SendPropertyChanged with the property name. That string literal
        /// must match the property name exactly.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_nPointUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = System.Data.Linq.Mapping.UpdateCheck.Never)]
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
                    this.SendPropertyChanging();
                    this._nPointUID = value;
                    this.SendPropertyChanged("nPointUID");
                }
            }
        }

        /// <summary>
        /// The helper ForeignKey attribute names the related class, its table and its key column.
        /// Unlike the nullable links below, this key is Required and a non-nullable Guid, so every
        /// point carries exactly one call sheet result id.
        /// </summary>
        [bravator.Helpers.ForeignKey("CallSheetResult", "CallSheetResults", "nCallSheetResultUID")]
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_nCallSheetResultUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanging();
                    this._nCallSheetResultUID = value;
                    this.SendPropertyChanged("nCallSheetResultUID");
                }
            }
        }

        #region Code Overrides for Nullable FK Columns

        /// <summary>
        /// Nullable link to a manual template row. The lifted != on Guid? treats two nulls as
        /// equal, so assigning null to a key that is already null raises no notifications, while
        /// null against any Guid counts as a change.
        /// </summary>
        [bravator.Helpers.ForeignKey("ManualTemplateRow", "ManualTemplateRows", "nManualTemplateRowUID")]
        [System.Data.Linq.Mapping.Column(Storage = "_nManualTemplateRowUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nManualTemplateRowUID
        {
            get
            {
                return this._nManualTemplateRowUID;
            }
            set
            {
                if ((this._nManualTemplateRowUID != value))
                {
                    this.SendPropertyChanging();
                    this._nManualTemplateRowUID = value;
                    this.SendPropertyChanged("nManualTemplateRowUID");
                }
            }
        }

        /// <summary>
        /// Reference side of the template row link. ThisKey and OtherKey tell LINQ to SQL to join
        /// nManualTemplateRowUID here to the column of the same name there. The setter only stores
        /// the object and raises no notification. Insert and Update send the id, not this
        /// reference, so changing the stored link means setting nManualTemplateRowUID.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "ManualTemplateRow_Point", Storage = "_ManualTemplateRow", ThisKey = "nManualTemplateRowUID", OtherKey = "nManualTemplateRowUID", IsForeignKey = true)]
        public ManualTemplateRow ManualTemplateRow
        {
            get
            {
                return this._ManualTemplateRow;
            }
            set
            {
                this._ManualTemplateRow = value;
            }
        }

        /// <summary>
        /// UUT unit key. The ForeignKey attribute points at the Units table's nUnitUID even though
        /// this column has a different name, and the five other unit links below use the same
        /// attribute arguments.
        /// </summary>
        [bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
        [System.Data.Linq.Mapping.Column(Storage = "_nUUTUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nUUTUnitUID
        {
            get
            {
                return this._nUUTUnitUID;
            }
            set
            {
                if ((this._nUUTUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUUTUnitUID = value;
                    this.SendPropertyChanged("nUUTUnitUID");
                }
            }
        }

        /// <summary>
        /// Each link to Units has its own association name, Unit_Point through Unit_Point5, so that
        /// the relations between the same two tables stay distinct. The suffixes do not follow the
        /// order of the properties, so look them up rather than infer them. On every reference
        /// property here, JsonIgnore and ScriptIgnore keep the related object out of serialized
        /// output, and EditorBrowsable hides it from IntelliSense.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Unit_Point5", Storage = "_UUTUnit", ThisKey = "nUUTUnitUID", OtherKey = "nUnitUID", IsForeignKey = true)]
        public Unit UUTUnit
        {
            get
            {
                return this._UUTUnit;
            }
            set
            {
                this._UUTUnit = value;
            }
        }

        /// <summary>
        /// UUT format key, paired with UUTFormat below. Like the other format links, it targets
        /// nFormatUID in Formats and can be null independently of the unit key beside it.
        /// </summary>
        [bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
        [System.Data.Linq.Mapping.Column(Storage = "_nUUTFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nUUTFormatUID
        {
            get
            {
                return this._nUUTFormatUID;
            }
            set
            {
                if ((this._nUUTFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUUTFormatUID = value;
                    this.SendPropertyChanged("nUUTFormatUID");
                }
            }
        }

        /// <summary>
        /// The format links are named Format_Point through Format_Point5. The UUT format uses
        /// suffix 4 while the UUT unit uses 5, so a suffix does not identify the same quantity
        /// across the two families.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Format_Point4", Storage = "_UUTFormat", ThisKey = "nUUTFormatUID", OtherKey = "nFormatUID", IsForeignKey = true)]
        public Format UUTFormat
        {
            get
            {
                return this._UUTFormat;
            }
            set
            {
                this._UUTFormat = value;
            }
        }

        /// <summary>
        /// Reference unit key, matched to ReferenceUnit through ThisKey nReferenceUnitUID and
        /// OtherKey nUnitUID.
        /// </summary>
        [bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
        [System.Data.Linq.Mapping.Column(Storage = "_nReferenceUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nReferenceUnitUID
        {
            get
            {
                return this._nReferenceUnitUID;
            }
            set
            {
                if ((this._nReferenceUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nReferenceUnitUID = value;
                    this.SendPropertyChanged("nReferenceUnitUID");
                }
            }
        }

        /// <summary>
        /// Named Unit_Point2. Assigning a Unit here leaves nReferenceUnitUID untouched, so what the
        /// procedures save is decided by the id property alone.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Unit_Point2", Storage = "_ReferenceUnit", ThisKey = "nReferenceUnitUID", OtherKey = "nUnitUID", IsForeignKey = true)]
        public Unit ReferenceUnit
        {
            get
            {
                return this._ReferenceUnit;
            }
            set
            {
                this._ReferenceUnit = value;
            }
        }

        /// <summary>
        /// Reference format key. Because of the compare-then-notify setter, assigning the same Guid
        /// again raises no notifications.
        /// </summary>
        [bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
        [System.Data.Linq.Mapping.Column(Storage = "_nReferenceFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nReferenceFormatUID
        {
            get
            {
                return this._nReferenceFormatUID;
            }
            set
            {
                if ((this._nReferenceFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nReferenceFormatUID = value;
                    this.SendPropertyChanged("nReferenceFormatUID");
                }
            }
        }

        /// <summary>
        /// Format_Point2 pairs the reference format key with Formats.nFormatUID. Its setter stores
        /// the object without touching the key or raising notifications.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Format_Point2", Storage = "_ReferenceFormat", ThisKey = "nReferenceFormatUID", OtherKey = "nFormatUID", IsForeignKey = true)]
        public Format ReferenceFormat
        {
            get
            {
                return this._ReferenceFormat;
            }
            set
            {
                this._ReferenceFormat = value;
            }
        }

        /// <summary>
        /// Cardinal point unit key, sent to both write procedures in the position right after
        /// nReferenceFormatUID.
        /// </summary>
        [bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
        [System.Data.Linq.Mapping.Column(Storage = "_nCardinalPointUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nCardinalPointUnitUID
        {
            get
            {
                return this._nCardinalPointUnitUID;
            }
            set
            {
                if ((this._nCardinalPointUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCardinalPointUnitUID = value;
                    this.SendPropertyChanged("nCardinalPointUnitUID");
                }
            }
        }

        /// <summary>
        /// The unsuffixed name Unit_Point belongs to the cardinal point unit link.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Unit_Point", Storage = "_CardinalPointUnit", ThisKey = "nCardinalPointUnitUID", OtherKey = "nUnitUID", IsForeignKey = true)]
        public Unit CardinalPointUnit
        {
            get
            {
                return this._CardinalPointUnit;
            }
            set
            {
                this._CardinalPointUnit = value;
            }
        }

        /// <summary>
        /// Cardinal point format key. A null leaves the point without a format link for this
        /// quantity, while its unit link stays independent.
        /// </summary>
        [bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
        [System.Data.Linq.Mapping.Column(Storage = "_nCardinalPointFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nCardinalPointFormatUID
        {
            get
            {
                return this._nCardinalPointFormatUID;
            }
            set
            {
                if ((this._nCardinalPointFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCardinalPointFormatUID = value;
                    this.SendPropertyChanged("nCardinalPointFormatUID");
                }
            }
        }

        /// <summary>
        /// The unsuffixed name Format_Point belongs to the cardinal point format, matching the
        /// unsuffixed unit name above.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Format_Point", Storage = "_CardinalPointFormat", ThisKey = "nCardinalPointFormatUID", OtherKey = "nFormatUID", IsForeignKey = true)]
        public Format CardinalPointFormat
        {
            get
            {
                return this._CardinalPointFormat;
            }
            set
            {
                this._CardinalPointFormat = value;
            }
        }

        /// <summary>
        /// Correction unit key, joined to Units.nUnitUID.
        /// </summary>
        [bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
        [System.Data.Linq.Mapping.Column(Storage = "_nCorrectionUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nCorrectionUnitUID
        {
            get
            {
                return this._nCorrectionUnitUID;
            }
            set
            {
                if ((this._nCorrectionUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCorrectionUnitUID = value;
                    this.SendPropertyChanged("nCorrectionUnitUID");
                }
            }
        }

        /// <summary>
        /// Named Unit_Point1. As with the other references, setting it does not move
        /// nCorrectionUnitUID.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Unit_Point1", Storage = "_CorrectionUnit", ThisKey = "nCorrectionUnitUID", OtherKey = "nUnitUID", IsForeignKey = true)]
        public Unit CorrectionUnit
        {
            get
            {
                return this._CorrectionUnit;
            }
            set
            {
                this._CorrectionUnit = value;
            }
        }

        /// <summary>
        /// Correction format key. Null and a Guid compare as different in the setter, so clearing a
        /// set key raises both notifications.
        /// </summary>
        [bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
        [System.Data.Linq.Mapping.Column(Storage = "_nCorrectionFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nCorrectionFormatUID
        {
            get
            {
                return this._nCorrectionFormatUID;
            }
            set
            {
                if ((this._nCorrectionFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCorrectionFormatUID = value;
                    this.SendPropertyChanged("nCorrectionFormatUID");
                }
            }
        }

        /// <summary>
        /// Named Format_Point1, linking the correction format key to Formats.nFormatUID.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Format_Point1", Storage = "_CorrectionFormat", ThisKey = "nCorrectionFormatUID", OtherKey = "nFormatUID", IsForeignKey = true)]
        public Format CorrectionFormat
        {
            get
            {
                return this._CorrectionFormat;
            }
            set
            {
                this._CorrectionFormat = value;
            }
        }

        /// <summary>
        /// UUT range unit key, sent to the procedures after the correction pair.
        /// </summary>
        [bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
        [System.Data.Linq.Mapping.Column(Storage = "_nUUTRangeUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nUUTRangeUnitUID
        {
            get
            {
                return this._nUUTRangeUnitUID;
            }
            set
            {
                if ((this._nUUTRangeUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUUTRangeUnitUID = value;
                    this.SendPropertyChanged("nUUTRangeUnitUID");
                }
            }
        }

        /// <summary>
        /// Named Unit_Point4, while the UUT range format below uses Format_Point5.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Unit_Point4", Storage = "_UUTRangeUnit", ThisKey = "nUUTRangeUnitUID", OtherKey = "nUnitUID", IsForeignKey = true)]
        public Unit UUTRangeUnit
        {
            get
            {
                return this._UUTRangeUnit;
            }
            set
            {
                this._UUTRangeUnit = value;
            }
        }

        /// <summary>
        /// UUT range format key, joined to Formats.nFormatUID.
        /// </summary>
        [bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
        [System.Data.Linq.Mapping.Column(Storage = "_nUUTRangeFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nUUTRangeFormatUID
        {
            get
            {
                return this._nUUTRangeFormatUID;
            }
            set
            {
                if ((this._nUUTRangeFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUUTRangeFormatUID = value;
                    this.SendPropertyChanged("nUUTRangeFormatUID");
                }
            }
        }

        /// <summary>
        /// Named Format_Point5. Its setter stores the object only.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Format_Point5", Storage = "_UUTRangeFormat", ThisKey = "nUUTRangeFormatUID", OtherKey = "nFormatUID", IsForeignKey = true)]
        public Format UUTRangeFormat
        {
            get
            {
                return this._UUTRangeFormat;
            }
            set
            {
                this._UUTRangeFormat = value;
            }
        }

        /// <summary>
        /// System accuracy unit key, the last unit id in the procedure argument lists.
        /// </summary>
        [bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
        [System.Data.Linq.Mapping.Column(Storage = "_nSystemAccuracyUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nSystemAccuracyUnitUID
        {
            get
            {
                return this._nSystemAccuracyUnitUID;
            }
            set
            {
                if ((this._nSystemAccuracyUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nSystemAccuracyUnitUID = value;
                    this.SendPropertyChanged("nSystemAccuracyUnitUID");
                }
            }
        }

        /// <summary>
        /// Named Unit_Point3, matching the Format_Point3 suffix of the system accuracy format
        /// below.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Unit_Point3", Storage = "_SystemAccuracyUnit", ThisKey = "nSystemAccuracyUnitUID", OtherKey = "nUnitUID", IsForeignKey = true)]
        public Unit SystemAccuracyUnit
        {
            get
            {
                return this._SystemAccuracyUnit;
            }
            set
            {
                this._SystemAccuracyUnit = value;
            }
        }

        /// <summary>
        /// System accuracy format key, the last format id in the procedure argument lists.
        /// </summary>
        [bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
        [System.Data.Linq.Mapping.Column(Storage = "_nSystemAccuracyFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nSystemAccuracyFormatUID
        {
            get
            {
                return this._nSystemAccuracyFormatUID;
            }
            set
            {
                if ((this._nSystemAccuracyFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nSystemAccuracyFormatUID = value;
                    this.SendPropertyChanged("nSystemAccuracyFormatUID");
                }
            }
        }

        /// <summary>
        /// Named Format_Point3. Setting it leaves nSystemAccuracyFormatUID as it was.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Format_Point3", Storage = "_SystemAccuracyFormat", ThisKey = "nSystemAccuracyFormatUID", OtherKey = "nFormatUID", IsForeignKey = true)]
        public Format SystemAccuracyFormat
        {
            get
            {
                return this._SystemAccuracyFormat;
            }
            set
            {
                this._SystemAccuracyFormat = value;
            }
        }
        #endregion

        /// <summary>
        /// Template item id is a nullable Guid with no ForeignKey attribute and no association in
        /// this class, so no related object is exposed for it. It is still sent to both write
        /// procedures.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_nTemplateItemUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nTemplateItemUID
        {
            get
            {
                return this._nTemplateItemUID;
            }
            set
            {
                if ((this._nTemplateItemUID != value))
                {
                    this.SendPropertyChanging();
                    this._nTemplateItemUID = value;
                    this.SendPropertyChanged("nTemplateItemUID");
                }
            }
        }

        /// <summary>
        /// Nullable ordinal, sent to both write procedures. Nothing in this class assigns or checks
        /// it, so ordering or uniqueness among points is not enforced here.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_nPointOrdinal", DbType = "Int", CanBeNull = true)]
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
                    this.SendPropertyChanging();
                    this._nPointOrdinal = value;
                    this.SendPropertyChanged("nPointOrdinal");
                }
            }
        }

        /// <summary>
        /// Nullable point timestamp. The Nullable&lt;DateTime&gt; comparison checks both presence
        /// and the full tick value, so two times that differ only by a fraction of a second still
        /// count as a change.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_tPointDateTime", DbType = "DateTime", CanBeNull = true)]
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
                    this.SendPropertyChanging();
                    this._tPointDateTime = value;
                    this.SendPropertyChanged("tPointDateTime");
                }
            }
        }

        /// <summary>
        /// StringLength(150) matches NVarChar(150), so data annotation validation rejects text the
        /// column could not hold, and the two numbers must change together. String != compares
        /// ordinal values, so assigning equal text raises no notifications, while a change of
        /// letter case does.
        /// </summary>
        [StringLength(150)]
        [System.Data.Linq.Mapping.Column(Storage = "_cPointLabel", DbType = "NVarChar(150)", CanBeNull = true)]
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
                    this.SendPropertyChanging();
                    this._cPointLabel = value;
                    this.SendPropertyChanged("cPointLabel");
                }
            }
        }

        /// <summary>
        /// The 50-character limit appears on both the annotation and the column type, and the two
        /// must be kept equal.
        /// </summary>
        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(Storage = "_cPointStatusFlags", DbType = "NVarChar(50)", CanBeNull = true)]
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
                    this.SendPropertyChanging();
                    this._cPointStatusFlags = value;
                    this.SendPropertyChanged("cPointStatusFlags");
                }
            }
        }

        /// <summary>
        /// Pass or fail status text, held to 50 characters by both the annotation and the column.
        /// This class does not interpret the value.
        /// </summary>
        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(Storage = "_cPointPassFailStatus", DbType = "NVarChar(50)", CanBeNull = true)]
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
                    this.SendPropertyChanging();
                    this._cPointPassFailStatus = value;
                    this.SendPropertyChanged("cPointPassFailStatus");
                }
            }
        }

        /// <summary>
        /// Function select code, capped at 50 characters in the annotation and the column alike.
        /// </summary>
        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(Storage = "_cFunctionSelectCode", DbType = "NVarChar(50)", CanBeNull = true)]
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
                    this.SendPropertyChanging();
                    this._cFunctionSelectCode = value;
                    this.SendPropertyChanged("cFunctionSelectCode");
                }
            }
        }

        /// <summary>
        /// Float columns map to double. The lifted != makes NaN differ from itself, so assigning
        /// NaN raises notifications every time, even when the field already holds NaN.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_nUUT", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nUUT
        {
            get
            {
                return this._nUUT;
            }
            set
            {
                if ((this._nUUT != value))
                {
                    this.SendPropertyChanging();
                    this._nUUT = value;
                    this.SendPropertyChanged("nUUT");
                }
            }
        }

        /// <summary>
        /// Reference reading as a nullable double, following the same NaN and null comparison rules
        /// as nUUT.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_nReference", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nReference
        {
            get
            {
                return this._nReference;
            }
            set
            {
                if ((this._nReference != value))
                {
                    this.SendPropertyChanging();
                    this._nReference = value;
                    this.SendPropertyChanged("nReference");
                }
            }
        }

        /// <summary>
        /// Cardinal point value as a nullable double, sent to the procedures after nReference.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_nCardinalPoint", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nCardinalPoint
        {
            get
            {
                return this._nCardinalPoint;
            }
            set
            {
                if ((this._nCardinalPoint != value))
                {
                    this.SendPropertyChanging();
                    this._nCardinalPoint = value;
                    this.SendPropertyChanged("nCardinalPoint");
                }
            }
        }

        /// <summary>
        /// Correction value as a nullable double. A null here reaches the procedures as a database
        /// null.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_nCorrection", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nCorrection
        {
            get
            {
                return this._nCorrection;
            }
            set
            {
                if ((this._nCorrection != value))
                {
                    this.SendPropertyChanging();
                    this._nCorrection = value;
                    this.SendPropertyChanged("nCorrection");
                }
            }
        }

        /// <summary>
        /// The 300-character description limit appears on both the annotation and NVarChar(300),
        /// and the two must match.
        /// </summary>
        [StringLength(300)]
        [System.Data.Linq.Mapping.Column(Storage = "_cPointDescription", DbType = "NVarChar(300)", CanBeNull = true)]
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
                    this.SendPropertyChanging();
                    this._cPointDescription = value;
                    this.SendPropertyChanged("cPointDescription");
                }
            }
        }

        /// <summary>
        /// Remarks, held to 300 characters in the annotation and the column type alike.
        /// </summary>
        [StringLength(300)]
        [System.Data.Linq.Mapping.Column(Storage = "_cRemarks", DbType = "NVarChar(300)", CanBeNull = true)]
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
                    this.SendPropertyChanging();
                    this._cRemarks = value;
                    this.SendPropertyChanged("cRemarks");
                }
            }
        }

        /// <summary>
        /// Override remarks share the 300-character limit. This class does not link them to
        /// lOverride.
        /// </summary>
        [StringLength(300)]
        [System.Data.Linq.Mapping.Column(Storage = "_cOverrideRemarks", DbType = "NVarChar(300)", CanBeNull = true)]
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
                    this.SendPropertyChanging();
                    this._cOverrideRemarks = value;
                    this.SendPropertyChanged("cOverrideRemarks");
                }
            }
        }

        /// <summary>
        /// Designation is the shortest text column here at 10 characters, so a value such as a
        /// 12-character code fails StringLength validation before it reaches the database.
        /// </summary>
        [StringLength(10)]
        [System.Data.Linq.Mapping.Column(Storage = "_cDesignation", DbType = "NVarChar(10)", CanBeNull = true)]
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
                    this.SendPropertyChanging();
                    this._cDesignation = value;
                    this.SendPropertyChanged("cDesignation");
                }
            }
        }

        /// <summary>
        /// Tag id, capped at 50 characters in the annotation and the column.
        /// </summary>
        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(Storage = "_cTagId", DbType = "NVarChar(50)", CanBeNull = true)]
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
                    this.SendPropertyChanging();
                    this._cTagId = value;
                    this.SendPropertyChanged("cTagId");
                }
            }
        }

        /// <summary>
        /// UUT range as a nullable double, with UUTRangeUnit and UUTRangeFormat supplying its unit
        /// and format links.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_nUUTRange", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nUUTRange
        {
            get
            {
                return this._nUUTRange;
            }
            set
            {
                if ((this._nUUTRange != value))
                {
                    this.SendPropertyChanging();
                    this._nUUTRange = value;
                    this.SendPropertyChanged("nUUTRange");
                }
            }
        }

        /// <summary>
        /// Set time as a nullable double, sent to the procedures between nUUTRange and cCondition.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_nSetTime", DbType = "Float", CanBeNull = true)]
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
                    this.SendPropertyChanging();
                    this._nSetTime = value;
                    this.SendPropertyChanged("nSetTime");
                }
            }
        }

        /// <summary>
        /// Condition text, held to 50 characters in both places.
        /// </summary>
        [StringLength(50)]
        [System.Data.Linq.Mapping.Column(Storage = "_cCondition", DbType = "NVarChar(50)", CanBeNull = true)]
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
                    this.SendPropertyChanging();
                    this._cCondition = value;
                    this.SendPropertyChanged("cCondition");
                }
            }
        }

        /// <summary>
        /// System accuracy as a nullable double, paired with the system accuracy unit and format
        /// keys.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_nSystemAccuracy", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nSystemAccuracy
        {
            get
            {
                return this._nSystemAccuracy;
            }
            set
            {
                if ((this._nSystemAccuracy != value))
                {
                    this.SendPropertyChanging();
                    this._nSystemAccuracy = value;
                    this.SendPropertyChanged("nSystemAccuracy");
                }
            }
        }

        /// <summary>
        /// Decimal(18,0) has a scale of zero, so the column holds whole numbers only and any
        /// fraction in nClaim does not survive being stored.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_nClaim", DbType = "Decimal(18,0)", CanBeNull = true)]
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
                    this.SendPropertyChanging();
                    this._nClaim = value;
                    this.SendPropertyChanged("nClaim");
                }
            }
        }

        /// <summary>
        /// NOT NULL integer flag. An int is never null, so Required always passes and an unset flag
        /// simply stays 0.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_lAccredited", DbType = "Int NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanging();
                    this._lAccredited = value;
                    this.SendPropertyChanged("lAccredited");
                }
            }
        }

        /// <summary>
        /// Printed flag, stored as an int, that the write procedures receive in the position after
        /// lAccredited.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_lPrinted", DbType = "Int NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanging();
                    this._lPrinted = value;
                    this.SendPropertyChanged("lPrinted");
                }
            }
        }

        /// <summary>
        /// UUT-is-fixed flag. Like the other flags, it is a plain int, so values other than 0 and 1
        /// are accepted here.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_lUUTIsFixed", DbType = "Int NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanging();
                    this._lUUTIsFixed = value;
                    this.SendPropertyChanged("lUUTIsFixed");
                }
            }
        }

        /// <summary>
        /// Override flag, sent after lUUTIsFixed in both write procedures.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_lOverride", DbType = "Int NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanging();
                    this._lOverride = value;
                    this.SendPropertyChanged("lOverride");
                }
            }
        }

        /// <summary>
        /// Header flag, the last flag before the overridden base flags.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_lHeader", DbType = "Int NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanging();
                    this._lHeader = value;
                    this.SendPropertyChanged("lHeader");
                }
            }
        }

        /// <summary>
        /// Overrides a base member, so code written against the base type reads this column. The
        /// list filter treats any nonzero value as active.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get
            {
                return this._lActive;
            }
            set
            {
                if ((this._lActive != value))
                {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                }
            }
        }

        /// <summary>
        /// Only 0 passes the list filter, so a row with 1 or any other nonzero value is dropped
        /// unless includeInactive is true.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get
            {
                return this._lDeleted;
            }
            set
            {
                if ((this._lDeleted != value))
                {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }

        /// <summary>
        /// Approved flag overriding a base member. The list filter does not use it.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get
            {
                return this._lApproved;
            }
            set
            {
                if ((this._lApproved != value))
                {
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                }
            }
        }

        /// <summary>
        /// Added flag overriding a base member. It is the last flag sent to both write procedures.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get
            {
                return this._lAdded;
            }
            set
            {
                if ((this._lAdded != value))
                {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }

        /// <summary>
        /// Facility of the add stamp, overriding a base member. Only the insert procedure receives
        /// it.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nAddFacilityUID
        {
            get
            {
                return this._nAddFacilityUID;
            }
            set
            {
                if ((this._nAddFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        /// <summary>
        /// User of the add stamp. Insert reads it right after UpdateControlFields runs, so the
        /// stamp has to be set by then.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nAddUserUID
        {
            get
            {
                return this._nAddUserUID;
            }
            set
            {
                if ((this._nAddUserUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                }
            }
        }

        /// <summary>
        /// Add time is stored on the object but is not among the insert procedure's arguments.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tAddTime
        {
            get
            {
                return this._tAddTime;
            }
            set
            {
                if ((this._tAddTime != value))
                {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

        /// <summary>
        /// Facility of the update stamp, sent to both the update and delete procedures.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nUpdateFacilityUID
        {
            get
            {
                return this._nUpdateFacilityUID;
            }
            set
            {
                if ((this._nUpdateFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        /// <summary>
        /// User of the update stamp. Delete sends it without refreshing the stamp first.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nUpdateUserUID
        {
            get
            {
                return this._nUpdateUserUID;
            }
            set
            {
                if ((this._nUpdateUserUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        /// <summary>
        /// Update time is held on the object only. Neither Update nor Delete passes it to a
        /// procedure.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tUpdateTime
        {
            get
            {
                return this._tUpdateTime;
            }
            set
            {
                if ((this._tUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                }
            }
        }

        /// <summary>
        /// Mobile time is declared NOT NULL. A new Point holds DateTime.MinValue here until set,
        /// which lies below the range of the SQL datetime type.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tMobileTime
        {
            get
            {
                return this._tMobileTime;
            }
            set
            {
                if ((this._tMobileTime != value))
                {
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                }
            }
        }

        /// <summary>
        /// Nullable system update time overriding a base member. No procedure call in this class
        /// passes it.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.Nullable<System.DateTime> tSystemUpdateTime
        {
            get
            {
                return this._tSystemUpdateTime;
            }
            set
            {
                if ((this._tSystemUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Import id is nullable and sent to both the insert and update procedures as their last
        /// column value.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nImportUID
        {
            get
            {
                return this._nImportUID;
            }
            set
            {
                if ((this._nImportUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }

        /// <summary>
        /// Reference side of the required call sheet result link, joining nCallSheetResultUID to
        /// the column of the same name. Setting it only stores the object, so the saved link still
        /// comes from nCallSheetResultUID.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "CallSheetResult_Point", Storage = "_CallSheetResult", ThisKey = "nCallSheetResultUID", OtherKey = "nCallSheetResultUID", IsForeignKey = true)]
        public CallSheetResult CallSheetResult
        {
            get
            {
                return this._CallSheetResult;
            }
            set
            {
                this._CallSheetResult = value;
            }
        }
    }
    #endregion
}
