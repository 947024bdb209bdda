/*
 * Maps one row of the dbo.PointUncertainties table to an object for LINQ to SQL, and reads and
 * writes that row through the context's spl_PointUncertainties stored procedures. Reads go through
 * static Retrieve and GetList pairs: each public overload opens and disposes its own
 * CymeToDataContext and delegates to an internal overload that takes a caller's context. Each
 * internal overload pulls all rows into memory before returning. Writes go through the internal
 * Insert, Update and Delete overrides, which take a caller-supplied context; Insert and Update
 * stamp control fields first and then pass every column positionally to a procedure. Column
 * properties raise change events only when a value really changes, and the Format, Unit and Point
 * association properties are plain holders that are never synchronised with the Guid keys they
 * name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using AssociationAttribute = System.Data.Linq.Mapping.AssociationAttribute;
using System.Data.Services.Common;
using System.Linq;
using System.Web.Script.Serialization;
using GuidHelper;
using Newtonsoft.Json;
using bravator.Helpers;


namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names the key property for WCF Data Services, and Table binds the class to
    /// dbo.PointUncertainties so the Column and Association attributes below resolve against that
    /// table; the key name here has to stay in step with PrimaryKeyName and the property itself.
    /// </summary>
    [DataServiceKey( "nPointUncertaintyUID" )]
    [Table( Name = "dbo.PointUncertainties" )]
    public class PointUncertainty : MetTrackModel
    {
        /// <summary>
        /// A static constructor runs once, before the first instance is created or any static
        /// member is used, so the registration below is already in place before any validation or
        /// designer code inspects the type.
        /// </summary>
        static PointUncertainty()
        {
            // The provider makes attributes declared on any MetadataTypeAttribute companion class
            // visible through TypeDescriptor. Data-annotation validation reads properties through
            // TypeDescriptor, so those extra attributes take part in validation alongside the ones
            // written directly on this class. Registration applies only to the PointUncertainty
            // type passed as the second argument.
            TypeDescriptor.AddProvider(
                new AssociatedMetadataTypeTypeDescriptionProvider( typeof( PointUncertainty ) ), typeof( PointUncertainty ) );
        }

        /// <summary>
        /// New instances start with KnownGuids.GuidNewRecord as their key rather than the default
        /// Guid. Insert later sends that same value to the insert procedure as the starting value
        /// of its output parameter and replaces the key with whatever comes back.
        /// </summary>
        public PointUncertainty()
        {
            // Assigning through the property rather than the backing field runs the setter's
            // comparison, so change events fire here only if GuidNewRecord differs from the
            // field's default value.
            this.nPointUncertaintyUID = KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// JsonIgnore and ScriptIgnore keep this property out of both Newtonsoft.Json and
        /// JavaScriptSerializer output, so serialized rows carry column data but not the table
        /// metadata; PrimaryKeyName and PrimaryKey below are excluded the same way.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get
            {
                // The name has no schema prefix, unlike "dbo.PointUncertainties" in the Table
                // attribute, so any code that compares or concatenates the two has to allow for
                // the missing "dbo." part.
                return "PointUncertainties";
            }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                // This string must match the key property's name, nPointUncertaintyUID, character
                // for character, as the DataServiceKey attribute also does; renaming the property
                // means changing all three places together.
                return "nPointUncertaintyUID";
            }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey
        {
            get
            {
                // Before Insert has run, this returns the GuidNewRecord value set by the
                // constructor; after a successful Insert it returns the key assigned by the
                // procedure.
                return this.nPointUncertaintyUID;
            }
        }

        /// <summary>
        /// The using block disposes the context as soon as the internal overload returns. The
        /// entity stays usable afterwards because none of its properties read from the context: the
        /// association properties only hold whatever was assigned to them. When no row matches id,
        /// the result is null.
        /// </summary>
        public static PointUncertainty Retrieve( Guid id )
        {
            using( CymeToDataContext db = new CymeToDataContext() )
            {
                return PointUncertainty.Retrieve( id, db );
            }
        }

        /// <summary>
        /// Taking the context as a parameter lets callers run the lookup on a context they already
        /// hold, next to other work on that same context. FirstOrDefault returns the first row the
        /// procedure yields, or null when it yields none. Any further rows are ignored.
        /// </summary>
        internal static PointUncertainty Retrieve( Guid id, CymeToDataContext db )
        {
            return db.spl_PointUncertainties_RETRIEVE( id )
               .FirstOrDefault();
        }

        /// <summary>
        /// includeInactive defaults to false. The returned IQueryable wraps an in-memory list, so
        /// any Where, OrderBy or Select a caller adds runs as LINQ to Objects over the rows already
        /// fetched, not as SQL.
        /// </summary>
        public static IQueryable<PointUncertainty> GetList( bool includeInactive = false )
        {
            using( CymeToDataContext db = new CymeToDataContext() )
            {
                return PointUncertainty.GetList( includeInactive, db );
            }
        }

        /// <summary>
        /// Unlike the predicate overloads, this path leaves the choice of rows to the list
        /// procedure and only hands it the flag.
        /// </summary>
        internal static IQueryable<PointUncertainty> GetList( bool includeInactive, CymeToDataContext db )
        {
            // The bool is sent as an int: true becomes 1 and false becomes 0. ToList reads every
            // row while the context is still open. A stored-procedure result can be enumerated
            // only once, and the public overload disposes the context right after this returns.
            // The list therefore both outlives the context and can be enumerated repeatedly
            // through AsQueryable.
            return db.spl_PointUncertainties_LIST( ( includeInactive ? 1 : 0 ) )
               .ToList()
               .AsQueryable();
        }

        /// <summary>
        /// Taking an Expression rather than a Func lets LINQ to SQL translate the predicate into
        /// the SQL WHERE clause. A predicate that calls methods with no SQL translation fails when
        /// the query runs, not when it is passed in. The result is a materialized list typed as
        /// IEnumerable.
        /// </summary>
        public static IEnumerable<PointUncertainty> GetList( System.Linq.Expressions.Expression<Func<PointUncertainty, bool>> predicate, bool includeInactive = false )
        {
            using( CymeToDataContext db = new CymeToDataContext() )
            {
                return PointUncertainty.GetList( predicate, includeInactive, db );
            }
        }

        /// <summary>
        /// This overload queries the mapped table directly instead of calling a stored procedure,
        /// so the active and deleted filtering is done here in the query rather than left to the
        /// database procedure.
        /// </summary>
        internal static IEnumerable<PointUncertainty> GetList( System.Linq.Expressions.Expression<Func<PointUncertainty, bool>> predicate, bool includeInactive, CymeToDataContext db )
        {
            // The two branches differ only in whether the flag filter is added; both apply the
            // caller's predicate first.
            if( includeInactive )
            {
                // With includeInactive set, only the caller's predicate limits the rows, so
                // soft-deleted and inactive rows come back too.
                var y = db.PointUncertainties
                   .Where( predicate )
                   .Select( ob => ob );

                // ToList runs the SQL at this point, inside the caller's context lifetime; this is
                // required because the public overload disposes its context as soon as this method
                // returns.
                return y.ToList();
            }
            else
            {
                // The second Where is joined to the predicate with AND in a single SQL statement.
                // For example, a row with lActive 2 and lDeleted 0 is kept because the test is
                // "not zero" rather than "equals one". A row with lActive 1 and lDeleted 1 is
                // dropped, and so is one with lActive 0 and lDeleted 0.
                var y = db.PointUncertainties
                   .Where( predicate )
                   .Where( w =>
                      w.lDeleted == 0
                      && w.lActive != 0 )
                   .Select( ob => ob );

                // As in the other branch, materializing here keeps the result independent of the
                // context that the public overload is about to dispose.
                return y.ToList();
            }
        }

        /// <summary>
        /// Inserts the row through the insert procedure on the given context, writes the key the
        /// procedure produces back onto this object, and returns that key. The caller owns the
        /// context and decides when it is disposed.
        /// </summary>
        internal override Guid Insert( CymeToDataContext db )
        {
            // Stamping comes before the procedure call so that any control fields it changes, such
            // as the add user and facility, are already set when the argument list below is read;
            // stamping afterwards would leave those changes out of the stored row.
            UpdateControlFields( db, StampType.AddStamp );

            // The nullable local is required because the procedure's output parameter is declared
            // as Guid? and passed by ref. Its starting value, GuidNewRecord, is what the procedure
            // receives as input for that in/out parameter.
            Guid? id = KnownGuids.GuidNewRecord;

            // The arguments are positional and must follow the parameter order of the generated
            // spl_PointUncertainties_INSERT method exactly; a new column has to be added here and
            // in Update at the matching position. The add facility and add user ids are sent, but
            // the update ids, the key and every DateTime column are not.
            db.spl_PointUncertainties_INSERT( this.nPointUID, this.nGuardBandLowerUnitUID, this.nGuardBandLowerFormatUID, this.nGuardBandUpperUnitUID, this.nGuardBandUpperFormatUID, this.nUncertaintyUnitUID, this.nUncertaintyFormatUID, this.nUncertaintyExpandedUnitUID, this.nUncertaintyExpandedFormatUID, this.nUncertaintyDominantUnitUID, this.nUncertaintyDominantFormatUID, this.nUncertaintyStandardUnitUID, this.nUncertaintyStandardFormatUID, this.nLowerLimitUnitUID, this.nLowerLimitFormatUID, this.nUpperLimitUnitUID, this.nUpperLimitFormatUID, this.nUncertaintyParameter1UnitUID, this.nUncertaintyParameter1FormatUID, this.nUncertaintyParameter2UnitUID, this.nUncertaintyParameter2FormatUID, this.nUncertaintyParameter3UnitUID, this.nUncertaintyParameter3FormatUID, this.nUncertaintyParameter4UnitUID, this.nUncertaintyParameter4FormatUID, this.nUncertaintyParameter5UnitUID, this.nUncertaintyParameter5FormatUID, this.nUncertaintyParameter6UnitUID, this.nUncertaintyParameter6FormatUID, this.nUncertaintyParameter7UnitUID, this.nUncertaintyParameter7FormatUID, this.nUncertaintyParameter8UnitUID, this.nUncertaintyParameter8FormatUID, this.nUncertaintyParameter9UnitUID, this.nUncertaintyParameter9FormatUID, this.nUncertaintyParameter10UnitUID, this.nUncertaintyParameter10FormatUID, this.nModifier1UnitUID, this.nModifier1FormatUID, this.nModifier2UnitUID, this.nModifier2FormatUID, this.nS1UnitUID, this.nS1FormatUID, this.nS2UnitUID, this.nS2FormatUID, this.cGuardBandMethod, this.nGuardBandLower, this.nGuardBandUpper, this.cUncertaintyMethod, this.nUncertainty, this.nUncertaintyExpanded, this.nUncertaintyDominant, this.nUncertaintyStandard, this.nLowerLimit, this.nUpperLimit, this.nCoverageFactor, this.nSystemCoverageFactor, this.nConfidenceLevel, this.cStudentsT, this.nUncertaintyParameter1, this.nUncertaintyParameter2, this.nUncertaintyParameter3, this.nUncertaintyParameter4, this.nUncertaintyParameter5, this.nUncertaintyParameter6, this.nUncertaintyParameter7, this.nUncertaintyParameter8, this.nUncertaintyParameter9, this.nUncertaintyParameter10, this.cSensitivity1, this.cSensitivity2, this.cSensitivity3, this.cSensitivity4, this.cSensitivity5, this.cSensitivity6, this.cSensitivity7, this.cSensitivity8, this.cSensitivity9, this.cSensitivity10, this.cDegreesOfFreedom1, this.cDegreesOfFreedom2, this.cDegreesOfFreedom3, this.cDegreesOfFreedom4, this.cDegreesOfFreedom5, this.cDegreesOfFreedom6, this.cDegreesOfFreedom7, this.cDegreesOfFreedom8, this.cDegreesOfFreedom9, this.cDegreesOfFreedom10, this.nModifier1, this.nModifier2, this.nS1, this.nS2, this.cEquilibrationParameters, this.lStudentsT, this.lDominant, this.lWelchSatterthwaite, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref id );

            // id.Value throws InvalidOperationException if the procedure left the output parameter
            // null. Storing the key on the object means a later Update or Delete on this instance
            // addresses the row just created.
            this.nPointUncertaintyUID = id.Value;

            // The returned value is the same Guid now held in nPointUncertaintyUID.
            return id.Value;
        }

        /// <summary>
        /// Writes every column of this object back to its row through the update procedure, after
        /// stamping update control fields, on the caller's context.
        /// </summary>
        internal override bool Update( CymeToDataContext db )
        {
            // As in Insert, stamping has to come first so that any update user, facility or other
            // control values it sets are read into the arguments below.
            UpdateControlFields( db, StampType.UpdateStamp );

            // The key is the first argument and selects the row to change. The update facility and
            // user ids are passed instead of the add ones, and lAdded is still sent as a column
            // value. Argument order must match the generated spl_PointUncertainties_UPDATE
            // signature exactly.
            db.spl_PointUncertainties_UPDATE( this.nPointUncertaintyUID, this.nPointUID, this.nGuardBandLowerUnitUID, this.nGuardBandLowerFormatUID, this.nGuardBandUpperUnitUID, this.nGuardBandUpperFormatUID, this.nUncertaintyUnitUID, this.nUncertaintyFormatUID, this.nUncertaintyExpandedUnitUID, this.nUncertaintyExpandedFormatUID, this.nUncertaintyDominantUnitUID, this.nUncertaintyDominantFormatUID, this.nUncertaintyStandardUnitUID, this.nUncertaintyStandardFormatUID, this.nLowerLimitUnitUID, this.nLowerLimitFormatUID, this.nUpperLimitUnitUID, this.nUpperLimitFormatUID, this.nUncertaintyParameter1UnitUID, this.nUncertaintyParameter1FormatUID, this.nUncertaintyParameter2UnitUID, this.nUncertaintyParameter2FormatUID, this.nUncertaintyParameter3UnitUID, this.nUncertaintyParameter3FormatUID, this.nUncertaintyParameter4UnitUID, this.nUncertaintyParameter4FormatUID, this.nUncertaintyParameter5UnitUID, this.nUncertaintyParameter5FormatUID, this.nUncertaintyParameter6UnitUID, this.nUncertaintyParameter6FormatUID, this.nUncertaintyParameter7UnitUID, this.nUncertaintyParameter7FormatUID, this.nUncertaintyParameter8UnitUID, this.nUncertaintyParameter8FormatUID, this.nUncertaintyParameter9UnitUID, this.nUncertaintyParameter9FormatUID, this.nUncertaintyParameter10UnitUID, this.nUncertaintyParameter10FormatUID, this.nModifier1UnitUID, this.nModifier1FormatUID, this.nModifier2UnitUID, this.nModifier2FormatUID, this.nS1UnitUID, this.nS1FormatUID, this.nS2UnitUID, this.nS2FormatUID, this.cGuardBandMethod, this.nGuardBandLower, this.nGuardBandUpper, this.cUncertaintyMethod, this.nUncertainty, this.nUncertaintyExpanded, this.nUncertaintyDominant, this.nUncertaintyStandard, this.nLowerLimit, this.nUpperLimit, this.nCoverageFactor, this.nSystemCoverageFactor, this.nConfidenceLevel, this.cStudentsT, this.nUncertaintyParameter1, this.nUncertaintyParameter2, this.nUncertaintyParameter3, this.nUncertaintyParameter4, this.nUncertaintyParameter5, this.nUncertaintyParameter6, this.nUncertaintyParameter7, this.nUncertaintyParameter8, this.nUncertaintyParameter9, this.nUncertaintyParameter10, this.cSensitivity1, this.cSensitivity2, this.cSensitivity3, this.cSensitivity4, this.cSensitivity5, this.cSensitivity6, this.cSensitivity7, this.cSensitivity8, this.cSensitivity9, this.cSensitivity10, this.cDegreesOfFreedom1, this.cDegreesOfFreedom2, this.cDegreesOfFreedom3, this.cDegreesOfFreedom4, this.cDegreesOfFreedom5, this.cDegreesOfFreedom6, this.cDegreesOfFreedom7, this.cDegreesOfFreedom8, this.cDegreesOfFreedom9, this.cDegreesOfFreedom10, this.nModifier1, this.nModifier2, this.nS1, this.nS2, this.cEquilibrationParameters, this.lStudentsT, this.lDominant, this.lWelchSatterthwaite, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID );

            // The result is true whenever the procedure call returns without throwing. Nothing
            // from the procedure is read, so the value does not show whether a row with this key
            // existed; failures surface only as exceptions from the call.
            return true;
        }

        /// <summary>
        /// Deletes the row with this object's key and returns the status byte the delete procedure
        /// reports. No control fields are stamped here, so nUpdateUserUID and nUpdateFacilityUID
        /// are sent exactly as they stand and must already hold the intended values.
        /// </summary>
        internal override byte Delete( CymeToDataContext db )
        {
            // The starting 0 is the value sent in for the procedure's in/out parameter; after the
            // call the variable holds whatever the procedure wrote back.
            byte? returnValue = (byte)0;

            db.spl_PointUncertainties_DELETE( this.nPointUncertaintyUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref returnValue );

            // If the procedure returns null for the output parameter, .Value throws
            // InvalidOperationException instead of returning a status.
            return returnValue.Value;
        }

        /// <summary>
        /// The row key: IsPrimaryKey identifies the row to LINQ to SQL, and UpdateCheck.Never
        /// leaves it out of optimistic concurrency comparisons. Required never fails for a
        /// non-nullable Guid, because RequiredAttribute rejects only null and empty strings;
        /// Guid.Empty passes validation.
        /// </summary>
        [Required]
        [Column( Storage = "_nPointUncertaintyUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never )]
        public Guid nPointUncertaintyUID
        {
            get
            {
                return this._nPointUncertaintyUID;
            }
            set
            {
                // Every column setter follows this pattern: compare, raise the changing event,
                // assign, then raise the changed event. An assignment of an equal value does
                // nothing. Guid compares by value, so two separately created Guid instances with
                // the same bits count as equal.
                if( this._nPointUncertaintyUID != value )
                {
                    // The changing event is raised before the field is written, so anything
                    // listening can still read the old value at that moment.
                    this.SendPropertyChanging();
                    this._nPointUncertaintyUID = value;
                    // The name string must match the property name exactly; renaming the property
                    // without updating the string makes listeners see a change to a property that
                    // does not exist.
                    this.SendPropertyChanged( "nPointUncertaintyUID" );
                }
            }
        }

        /// <summary>
        /// The owning point's key, non-nullable and NOT NULL in the database, and the ThisKey of
        /// the Point association further down. As with the primary key, Required accepts
        /// Guid.Empty. The custom ForeignKey attribute records the Point type, the Points table and
        /// the nPointUID column.
        /// </summary>
        [Required]
        [ForeignKey( "Point", "Points", "nPointUID" )]
        [Column( Storage = "_nPointUID", DbType = "UniqueIdentifier NOT NULL" )]
        public Guid nPointUID
        {
            get
            {
                return this._nPointUID;
            }
            set
            {
                // Changing this key does not touch the Point association property, which keeps
                // whatever object was assigned to it until it is set separately.
                if( this._nPointUID != value )
                {
                    this.SendPropertyChanging();
                    this._nPointUID = value;
                    this.SendPropertyChanged( "nPointUID" );
                }
            }
        }

        /// <summary>
        /// Nullable reference to a Unit row, for the lower guard band value; null leaves that value
        /// without a unit. It is the ThisKey of the GuardBandLowerUnit association, and the custom
        /// ForeignKey attribute points it at nUnitUID in Units.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nGuardBandLowerUnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nGuardBandLowerUnitUID
        {
            get
            {
                return this._nGuardBandLowerUnitUID;
            }
            set
            {
                // The comparison here is the lifted nullable operator: null against null counts as
                // equal, so nothing fires, while null against any Guid counts as different and
                // raises both events.
                if( this._nGuardBandLowerUnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nGuardBandLowerUnitUID = value;
                    this.SendPropertyChanged( "nGuardBandLowerUnitUID" );
                }
            }
        }

        /// <summary>
        /// Nullable reference to a Format row for the lower guard band value, and the ThisKey of
        /// GuardBandLowerFormat through the association named Format_PointUncertainty.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nGuardBandLowerFormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nGuardBandLowerFormatUID
        {
            get
            {
                return this._nGuardBandLowerFormatUID;
            }
            set
            {
                // Setting this key leaves GuardBandLowerFormat as it was; the key and the
                // association object are updated independently.
                if( this._nGuardBandLowerFormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nGuardBandLowerFormatUID = value;
                    this.SendPropertyChanged( "nGuardBandLowerFormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for the upper guard band value, paired with GuardBandUpperUnit through
        /// Unit_PointUncertainty1; null means no unit is referenced.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nGuardBandUpperUnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nGuardBandUpperUnitUID
        {
            get
            {
                return this._nGuardBandUpperUnitUID;
            }
            set
            {
                if( this._nGuardBandUpperUnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nGuardBandUpperUnitUID = value;
                    this.SendPropertyChanged( "nGuardBandUpperUnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for the upper guard band value, paired with GuardBandUpperFormat through
        /// Format_PointUncertainty1.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nGuardBandUpperFormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nGuardBandUpperFormatUID
        {
            get
            {
                return this._nGuardBandUpperFormatUID;
            }
            set
            {
                if( this._nGuardBandUpperFormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nGuardBandUpperFormatUID = value;
                    this.SendPropertyChanged( "nGuardBandUpperFormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nUncertainty, paired with UncertaintyUnit through Unit_PointUncertainty18;
        /// the association numbers follow no single order, so a pairing has to be traced through
        /// ThisKey rather than by number.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nUncertaintyUnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyUnitUID
        {
            get
            {
                return this._nUncertaintyUnitUID;
            }
            set
            {
                if( this._nUncertaintyUnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyUnitUID = value;
                    this.SendPropertyChanged( "nUncertaintyUnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nUncertainty, paired with UncertaintyFormat through
        /// Format_PointUncertainty7.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nUncertaintyFormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyFormatUID
        {
            get
            {
                return this._nUncertaintyFormatUID;
            }
            set
            {
                if( this._nUncertaintyFormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyFormatUID = value;
                    this.SendPropertyChanged( "nUncertaintyFormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nUncertaintyExpanded, paired with UncertaintyExpandedUnit through
        /// Unit_PointUncertainty6.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nUncertaintyExpandedUnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyExpandedUnitUID
        {
            get
            {
                return this._nUncertaintyExpandedUnitUID;
            }
            set
            {
                if( this._nUncertaintyExpandedUnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyExpandedUnitUID = value;
                    this.SendPropertyChanged( "nUncertaintyExpandedUnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nUncertaintyExpanded, paired with UncertaintyExpandedFormat through
        /// Format_PointUncertainty6.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nUncertaintyExpandedFormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyExpandedFormatUID
        {
            get
            {
                return this._nUncertaintyExpandedFormatUID;
            }
            set
            {
                if( this._nUncertaintyExpandedFormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyExpandedFormatUID = value;
                    this.SendPropertyChanged( "nUncertaintyExpandedFormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nUncertaintyDominant, paired with UncertaintyDominantUnit through
        /// Unit_PointUncertainty5.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nUncertaintyDominantUnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyDominantUnitUID
        {
            get
            {
                return this._nUncertaintyDominantUnitUID;
            }
            set
            {
                if( this._nUncertaintyDominantUnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyDominantUnitUID = value;
                    this.SendPropertyChanged( "nUncertaintyDominantUnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nUncertaintyDominant, paired with UncertaintyDominantFormat through
        /// Format_PointUncertainty5.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nUncertaintyDominantFormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyDominantFormatUID
        {
            get
            {
                return this._nUncertaintyDominantFormatUID;
            }
            set
            {
                if( this._nUncertaintyDominantFormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyDominantFormatUID = value;
                    this.SendPropertyChanged( "nUncertaintyDominantFormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nUncertaintyStandard, paired with UncertaintyStandardUnit through
        /// Unit_PointUncertainty17.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nUncertaintyStandardUnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyStandardUnitUID
        {
            get
            {
                return this._nUncertaintyStandardUnitUID;
            }
            set
            {
                if( this._nUncertaintyStandardUnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyStandardUnitUID = value;
                    this.SendPropertyChanged( "nUncertaintyStandardUnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nUncertaintyStandard, paired with UncertaintyStandardFormat through
        /// Format_PointUncertainty18.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nUncertaintyStandardFormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyStandardFormatUID
        {
            get
            {
                return this._nUncertaintyStandardFormatUID;
            }
            set
            {
                if( this._nUncertaintyStandardFormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyStandardFormatUID = value;
                    this.SendPropertyChanged( "nUncertaintyStandardFormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nLowerLimit, paired with LowerLimitUnit through Unit_PointUncertainty2.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nLowerLimitUnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nLowerLimitUnitUID
        {
            get
            {
                return this._nLowerLimitUnitUID;
            }
            set
            {
                if( this._nLowerLimitUnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nLowerLimitUnitUID = value;
                    this.SendPropertyChanged( "nLowerLimitUnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nLowerLimit, paired with LowerLimitFormat through
        /// Format_PointUncertainty2.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nLowerLimitFormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nLowerLimitFormatUID
        {
            get
            {
                return this._nLowerLimitFormatUID;
            }
            set
            {
                if( this._nLowerLimitFormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nLowerLimitFormatUID = value;
                    this.SendPropertyChanged( "nLowerLimitFormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nUpperLimit, paired with UpperLimitUnit through Unit_PointUncertainty19.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nUpperLimitUnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nUpperLimitUnitUID
        {
            get
            {
                return this._nUpperLimitUnitUID;
            }
            set
            {
                if( this._nUpperLimitUnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUpperLimitUnitUID = value;
                    this.SendPropertyChanged( "nUpperLimitUnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nUpperLimit, paired with UpperLimitFormat through
        /// Format_PointUncertainty19.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nUpperLimitFormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nUpperLimitFormatUID
        {
            get
            {
                return this._nUpperLimitFormatUID;
            }
            set
            {
                if( this._nUpperLimitFormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUpperLimitFormatUID = value;
                    this.SendPropertyChanged( "nUpperLimitFormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nUncertaintyParameter1. The ten numbered parameters each carry a value, a
        /// unit key and a format key, and the three are passed to the procedures as separate
        /// arguments. This one pairs with UncertaintyParameter1Unit through Unit_PointUncertainty8.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nUncertaintyParameter1UnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter1UnitUID
        {
            get
            {
                return this._nUncertaintyParameter1UnitUID;
            }
            set
            {
                if( this._nUncertaintyParameter1UnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter1UnitUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter1UnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nUncertaintyParameter1, paired with UncertaintyParameter1Format through
        /// Format_PointUncertainty9.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nUncertaintyParameter1FormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter1FormatUID
        {
            get
            {
                return this._nUncertaintyParameter1FormatUID;
            }
            set
            {
                if( this._nUncertaintyParameter1FormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter1FormatUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter1FormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nUncertaintyParameter2, paired with UncertaintyParameter2Unit through
        /// Unit_PointUncertainty9.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nUncertaintyParameter2UnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter2UnitUID
        {
            get
            {
                return this._nUncertaintyParameter2UnitUID;
            }
            set
            {
                if( this._nUncertaintyParameter2UnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter2UnitUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter2UnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nUncertaintyParameter2, paired with UncertaintyParameter2Format through
        /// Format_PointUncertainty10.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nUncertaintyParameter2FormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter2FormatUID
        {
            get
            {
                return this._nUncertaintyParameter2FormatUID;
            }
            set
            {
                if( this._nUncertaintyParameter2FormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter2FormatUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter2FormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nUncertaintyParameter3, paired with UncertaintyParameter3Unit through
        /// Unit_PointUncertainty10.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nUncertaintyParameter3UnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter3UnitUID
        {
            get
            {
                return this._nUncertaintyParameter3UnitUID;
            }
            set
            {
                if( this._nUncertaintyParameter3UnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter3UnitUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter3UnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nUncertaintyParameter3, paired with UncertaintyParameter3Format through
        /// Format_PointUncertainty11.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nUncertaintyParameter3FormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter3FormatUID
        {
            get
            {
                return this._nUncertaintyParameter3FormatUID;
            }
            set
            {
                if( this._nUncertaintyParameter3FormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter3FormatUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter3FormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nUncertaintyParameter4, paired with UncertaintyParameter4Unit through
        /// Unit_PointUncertainty11.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nUncertaintyParameter4UnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter4UnitUID
        {
            get
            {
                return this._nUncertaintyParameter4UnitUID;
            }
            set
            {
                if( this._nUncertaintyParameter4UnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter4UnitUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter4UnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nUncertaintyParameter4, paired with UncertaintyParameter4Format through
        /// Format_PointUncertainty12.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nUncertaintyParameter4FormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter4FormatUID
        {
            get
            {
                return this._nUncertaintyParameter4FormatUID;
            }
            set
            {
                if( this._nUncertaintyParameter4FormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter4FormatUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter4FormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nUncertaintyParameter5, paired with UncertaintyParameter5Unit through
        /// Unit_PointUncertainty12.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nUncertaintyParameter5UnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter5UnitUID
        {
            get
            {
                return this._nUncertaintyParameter5UnitUID;
            }
            set
            {
                if( this._nUncertaintyParameter5UnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter5UnitUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter5UnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nUncertaintyParameter5, paired with UncertaintyParameter5Format through
        /// Format_PointUncertainty13.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nUncertaintyParameter5FormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter5FormatUID
        {
            get
            {
                return this._nUncertaintyParameter5FormatUID;
            }
            set
            {
                if( this._nUncertaintyParameter5FormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter5FormatUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter5FormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nUncertaintyParameter6, paired with UncertaintyParameter6Unit through
        /// Unit_PointUncertainty13.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nUncertaintyParameter6UnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter6UnitUID
        {
            get
            {
                return this._nUncertaintyParameter6UnitUID;
            }
            set
            {
                if( this._nUncertaintyParameter6UnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter6UnitUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter6UnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nUncertaintyParameter6, paired with UncertaintyParameter6Format through
        /// Format_PointUncertainty14.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nUncertaintyParameter6FormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter6FormatUID
        {
            get
            {
                return this._nUncertaintyParameter6FormatUID;
            }
            set
            {
                if( this._nUncertaintyParameter6FormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter6FormatUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter6FormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nUncertaintyParameter7, paired with UncertaintyParameter7Unit through
        /// Unit_PointUncertainty14.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nUncertaintyParameter7UnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter7UnitUID
        {
            get
            {
                return this._nUncertaintyParameter7UnitUID;
            }
            set
            {
                if( this._nUncertaintyParameter7UnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter7UnitUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter7UnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nUncertaintyParameter7, paired with UncertaintyParameter7Format through
        /// Format_PointUncertainty15.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nUncertaintyParameter7FormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter7FormatUID
        {
            get
            {
                return this._nUncertaintyParameter7FormatUID;
            }
            set
            {
                if( this._nUncertaintyParameter7FormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter7FormatUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter7FormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nUncertaintyParameter8, paired with UncertaintyParameter8Unit through
        /// Unit_PointUncertainty15.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nUncertaintyParameter8UnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter8UnitUID
        {
            get
            {
                return this._nUncertaintyParameter8UnitUID;
            }
            set
            {
                if( this._nUncertaintyParameter8UnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter8UnitUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter8UnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nUncertaintyParameter8, paired with UncertaintyParameter8Format through
        /// Format_PointUncertainty16.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nUncertaintyParameter8FormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter8FormatUID
        {
            get
            {
                return this._nUncertaintyParameter8FormatUID;
            }
            set
            {
                if( this._nUncertaintyParameter8FormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter8FormatUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter8FormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nUncertaintyParameter9, paired with UncertaintyParameter9Unit through
        /// Unit_PointUncertainty16.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nUncertaintyParameter9UnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter9UnitUID
        {
            get
            {
                return this._nUncertaintyParameter9UnitUID;
            }
            set
            {
                if( this._nUncertaintyParameter9UnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter9UnitUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter9UnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nUncertaintyParameter9, paired with UncertaintyParameter9Format through
        /// Format_PointUncertainty17.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nUncertaintyParameter9FormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter9FormatUID
        {
            get
            {
                return this._nUncertaintyParameter9FormatUID;
            }
            set
            {
                if( this._nUncertaintyParameter9FormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter9FormatUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter9FormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nUncertaintyParameter10, paired with UncertaintyParameter10Unit through
        /// Unit_PointUncertainty7, which sits out of sequence with the other parameter
        /// associations.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nUncertaintyParameter10UnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter10UnitUID
        {
            get
            {
                return this._nUncertaintyParameter10UnitUID;
            }
            set
            {
                if( this._nUncertaintyParameter10UnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter10UnitUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter10UnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nUncertaintyParameter10, paired with UncertaintyParameter10Format through
        /// Format_PointUncertainty8.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nUncertaintyParameter10FormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nUncertaintyParameter10FormatUID
        {
            get
            {
                return this._nUncertaintyParameter10FormatUID;
            }
            set
            {
                if( this._nUncertaintyParameter10FormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter10FormatUID = value;
                    this.SendPropertyChanged( "nUncertaintyParameter10FormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nModifier1, paired with Modifier1Unit through Unit_PointUncertainty3.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nModifier1UnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nModifier1UnitUID
        {
            get
            {
                return this._nModifier1UnitUID;
            }
            set
            {
                if( this._nModifier1UnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nModifier1UnitUID = value;
                    this.SendPropertyChanged( "nModifier1UnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nModifier1, paired with Modifier1Format through Format_PointUncertainty3.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nModifier1FormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nModifier1FormatUID
        {
            get
            {
                return this._nModifier1FormatUID;
            }
            set
            {
                if( this._nModifier1FormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nModifier1FormatUID = value;
                    this.SendPropertyChanged( "nModifier1FormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nModifier2, paired with Modifier2Unit through Unit_PointUncertainty4.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nModifier2UnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nModifier2UnitUID
        {
            get
            {
                return this._nModifier2UnitUID;
            }
            set
            {
                if( this._nModifier2UnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nModifier2UnitUID = value;
                    this.SendPropertyChanged( "nModifier2UnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nModifier2, paired with Modifier2Format through Format_PointUncertainty4.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nModifier2FormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nModifier2FormatUID
        {
            get
            {
                return this._nModifier2FormatUID;
            }
            set
            {
                if( this._nModifier2FormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nModifier2FormatUID = value;
                    this.SendPropertyChanged( "nModifier2FormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nS1, paired with S1Unit through Unit_PointUncertainty20.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nS1UnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nS1UnitUID
        {
            get
            {
                return this._nS1UnitUID;
            }
            set
            {
                if( this._nS1UnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nS1UnitUID = value;
                    this.SendPropertyChanged( "nS1UnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nS1, paired with S1Format through Format_PointUncertainty20.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nS1FormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nS1FormatUID
        {
            get
            {
                return this._nS1FormatUID;
            }
            set
            {
                if( this._nS1FormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nS1FormatUID = value;
                    this.SendPropertyChanged( "nS1FormatUID" );
                }
            }
        }

        /// <summary>
        /// Unit key for nS2, paired with S2Unit through Unit_PointUncertainty21.
        /// </summary>
        [ForeignKey( "Unit", "Units", "nUnitUID" )]
        [Column( Storage = "_nS2UnitUID", DbType = "UniqueIdentifier" )]
        public Guid? nS2UnitUID
        {
            get
            {
                return this._nS2UnitUID;
            }
            set
            {
                if( this._nS2UnitUID != value )
                {
                    this.SendPropertyChanging();
                    this._nS2UnitUID = value;
                    this.SendPropertyChanged( "nS2UnitUID" );
                }
            }
        }

        /// <summary>
        /// Format key for nS2, paired with S2Format through Format_PointUncertainty21; this is the
        /// last of the Guid keys sent to the procedures ahead of the value columns.
        /// </summary>
        [ForeignKey( "Format", "Formats", "nFormatUID" )]
        [Column( Storage = "_nS2FormatUID", DbType = "UniqueIdentifier" )]
        public Guid? nS2FormatUID
        {
            get
            {
                return this._nS2FormatUID;
            }
            set
            {
                if( this._nS2FormatUID != value )
                {
                    this.SendPropertyChanging();
                    this._nS2FormatUID = value;
                    this.SendPropertyChanged( "nS2FormatUID" );
                }
            }
        }

        /// <summary>
        /// StringLength(32) matches the NVarChar(32) column, so validation rejects a 33-character
        /// value before it reaches the database. A null value passes StringLength, and the column
        /// allows null.
        /// </summary>
        [StringLength( 32 )]
        [Column( Storage = "_cGuardBandMethod", DbType = "NVarChar(32)" )]
        public string cGuardBandMethod
        {
            get
            {
                return this._cGuardBandMethod;
            }
            set
            {
                // string != compares contents, so assigning a different string instance with the
                // same text raises no events; a change only in letter case does count as a change.
                if( this._cGuardBandMethod != value )
                {
                    this.SendPropertyChanging();
                    this._cGuardBandMethod = value;
                    this.SendPropertyChanged( "cGuardBandMethod" );
                }
            }
        }

        /// <summary>
        /// A nullable double stored in a SQL float column; null means no value. This is the first
        /// of the value columns, which Insert and Update send after all the Guid keys.
        /// </summary>
        [Column( Storage = "_nGuardBandLower", DbType = "Float" )]
        public double? nGuardBandLower
        {
            get
            {
                return this._nGuardBandLower;
            }
            set
            {
                // With the lifted comparison, NaN never equals NaN, so assigning NaN over an
                // existing NaN raises the changing and changed events again each time.
                if( this._nGuardBandLower != value )
                {
                    this.SendPropertyChanging();
                    this._nGuardBandLower = value;
                    this.SendPropertyChanged( "nGuardBandLower" );
                }
            }
        }

        /// <summary>
        /// Upper counterpart of nGuardBandLower, with its unit and format given by
        /// nGuardBandUpperUnitUID and nGuardBandUpperFormatUID.
        /// </summary>
        [Column( Storage = "_nGuardBandUpper", DbType = "Float" )]
        public double? nGuardBandUpper
        {
            get
            {
                return this._nGuardBandUpper;
            }
            set
            {
                if( this._nGuardBandUpper != value )
                {
                    this.SendPropertyChanging();
                    this._nGuardBandUpper = value;
                    this.SendPropertyChanged( "nGuardBandUpper" );
                }
            }
        }

        /// <summary>
        /// StringLength(50) matches NVarChar(50); this string column allows 50 characters, where
        /// cGuardBandMethod allows 32.
        /// </summary>
        [StringLength( 50 )]
        [Column( Storage = "_cUncertaintyMethod", DbType = "NVarChar(50)" )]
        public string cUncertaintyMethod
        {
            get
            {
                return this._cUncertaintyMethod;
            }
            set
            {
                if( this._cUncertaintyMethod != value )
                {
                    this.SendPropertyChanging();
                    this._cUncertaintyMethod = value;
                    this.SendPropertyChanged( "cUncertaintyMethod" );
                }
            }
        }

        /// <summary>
        /// Nullable float value whose unit and format come from nUncertaintyUnitUID and
        /// nUncertaintyFormatUID.
        /// </summary>
        [Column( Storage = "_nUncertainty", DbType = "Float" )]
        public double? nUncertainty
        {
            get
            {
                return this._nUncertainty;
            }
            set
            {
                if( this._nUncertainty != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertainty = value;
                    this.SendPropertyChanged( "nUncertainty" );
                }
            }
        }

        /// <summary>
        /// Nullable float value whose unit and format come from nUncertaintyExpandedUnitUID and
        /// nUncertaintyExpandedFormatUID.
        /// </summary>
        [Column( Storage = "_nUncertaintyExpanded", DbType = "Float" )]
        public double? nUncertaintyExpanded
        {
            get
            {
                return this._nUncertaintyExpanded;
            }
            set
            {
                if( this._nUncertaintyExpanded != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyExpanded = value;
                    this.SendPropertyChanged( "nUncertaintyExpanded" );
                }
            }
        }

        /// <summary>
        /// Nullable float value whose unit and format come from nUncertaintyDominantUnitUID and
        /// nUncertaintyDominantFormatUID; it is distinct from the int lDominant column further
        /// down.
        /// </summary>
        [Column( Storage = "_nUncertaintyDominant", DbType = "Float" )]
        public double? nUncertaintyDominant
        {
            get
            {
                return this._nUncertaintyDominant;
            }
            set
            {
                if( this._nUncertaintyDominant != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyDominant = value;
                    this.SendPropertyChanged( "nUncertaintyDominant" );
                }
            }
        }

        /// <summary>
        /// Nullable float value whose unit and format come from nUncertaintyStandardUnitUID and
        /// nUncertaintyStandardFormatUID.
        /// </summary>
        [Column( Storage = "_nUncertaintyStandard", DbType = "Float" )]
        public double? nUncertaintyStandard
        {
            get
            {
                return this._nUncertaintyStandard;
            }
            set
            {
                if( this._nUncertaintyStandard != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyStandard = value;
                    this.SendPropertyChanged( "nUncertaintyStandard" );
                }
            }
        }

        /// <summary>
        /// Nullable float value with unit and format keys nLowerLimitUnitUID and
        /// nLowerLimitFormatUID. Nothing in this class checks it against nUpperLimit.
        /// </summary>
        [Column( Storage = "_nLowerLimit", DbType = "Float" )]
        public double? nLowerLimit
        {
            get
            {
                return this._nLowerLimit;
            }
            set
            {
                if( this._nLowerLimit != value )
                {
                    this.SendPropertyChanging();
                    this._nLowerLimit = value;
                    this.SendPropertyChanged( "nLowerLimit" );
                }
            }
        }

        /// <summary>
        /// Nullable float value with unit and format keys nUpperLimitUnitUID and
        /// nUpperLimitFormatUID.
        /// </summary>
        [Column( Storage = "_nUpperLimit", DbType = "Float" )]
        public double? nUpperLimit
        {
            get
            {
                return this._nUpperLimit;
            }
            set
            {
                if( this._nUpperLimit != value )
                {
                    this.SendPropertyChanging();
                    this._nUpperLimit = value;
                    this.SendPropertyChanged( "nUpperLimit" );
                }
            }
        }

        /// <summary>
        /// Nullable float with no unit or format key of its own, unlike the values above it.
        /// </summary>
        [Column( Storage = "_nCoverageFactor", DbType = "Float" )]
        public double? nCoverageFactor
        {
            get
            {
                return this._nCoverageFactor;
            }
            set
            {
                if( this._nCoverageFactor != value )
                {
                    this.SendPropertyChanging();
                    this._nCoverageFactor = value;
                    this.SendPropertyChanged( "nCoverageFactor" );
                }
            }
        }

        /// <summary>
        /// Nullable float, separate from nCoverageFactor, and sent to the procedures right after
        /// it; it also has no unit or format key.
        /// </summary>
        [Column( Storage = "_nSystemCoverageFactor", DbType = "Float" )]
        public double? nSystemCoverageFactor
        {
            get
            {
                return this._nSystemCoverageFactor;
            }
            set
            {
                if( this._nSystemCoverageFactor != value )
                {
                    this.SendPropertyChanging();
                    this._nSystemCoverageFactor = value;
                    this.SendPropertyChanged( "nSystemCoverageFactor" );
                }
            }
        }

        /// <summary>
        /// Nullable float with no unit or format key. The class places no range on it, so any
        /// double, including NaN, is stored as given.
        /// </summary>
        [Column( Storage = "_nConfidenceLevel", DbType = "Float" )]
        public double? nConfidenceLevel
        {
            get
            {
                return this._nConfidenceLevel;
            }
            set
            {
                if( this._nConfidenceLevel != value )
                {
                    this.SendPropertyChanging();
                    this._nConfidenceLevel = value;
                    this.SendPropertyChanged( "nConfidenceLevel" );
                }
            }
        }

        /// <summary>
        /// A string column of up to 32 characters; it is separate from the int lStudentsT flag, and
        /// both are sent to the procedures.
        /// </summary>
        [StringLength( 32 )]
        [Column( Storage = "_cStudentsT", DbType = "NVarChar(32)" )]
        public string cStudentsT
        {
            get
            {
                return this._cStudentsT;
            }
            set
            {
                if( this._cStudentsT != value )
                {
                    this.SendPropertyChanging();
                    this._cStudentsT = value;
                    this.SendPropertyChanged( "cStudentsT" );
                }
            }
        }

        /// <summary>
        /// First of ten nullable float parameter values; each nUncertaintyParameterN has its own
        /// unit and format key pair declared earlier with the same number.
        /// </summary>
        [Column( Storage = "_nUncertaintyParameter1", DbType = "Float" )]
        public double? nUncertaintyParameter1
        {
            get
            {
                return this._nUncertaintyParameter1;
            }
            set
            {
                if( this._nUncertaintyParameter1 != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter1 = value;
                    this.SendPropertyChanged( "nUncertaintyParameter1" );
                }
            }
        }

        /// <summary>
        /// Second parameter value, keyed to unit and format by nUncertaintyParameter2UnitUID and
        /// nUncertaintyParameter2FormatUID.
        /// </summary>
        [Column( Storage = "_nUncertaintyParameter2", DbType = "Float" )]
        public double? nUncertaintyParameter2
        {
            get
            {
                return this._nUncertaintyParameter2;
            }
            set
            {
                if( this._nUncertaintyParameter2 != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter2 = value;
                    this.SendPropertyChanged( "nUncertaintyParameter2" );
                }
            }
        }

        /// <summary>
        /// Third parameter value, keyed by nUncertaintyParameter3UnitUID and
        /// nUncertaintyParameter3FormatUID.
        /// </summary>
        [Column( Storage = "_nUncertaintyParameter3", DbType = "Float" )]
        public double? nUncertaintyParameter3
        {
            get
            {
                return this._nUncertaintyParameter3;
            }
            set
            {
                if( this._nUncertaintyParameter3 != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter3 = value;
                    this.SendPropertyChanged( "nUncertaintyParameter3" );
                }
            }
        }

        /// <summary>
        /// Fourth parameter value, keyed by nUncertaintyParameter4UnitUID and
        /// nUncertaintyParameter4FormatUID.
        /// </summary>
        [Column( Storage = "_nUncertaintyParameter4", DbType = "Float" )]
        public double? nUncertaintyParameter4
        {
            get
            {
                return this._nUncertaintyParameter4;
            }
            set
            {
                if( this._nUncertaintyParameter4 != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter4 = value;
                    this.SendPropertyChanged( "nUncertaintyParameter4" );
                }
            }
        }

        /// <summary>
        /// Fifth parameter value, keyed by nUncertaintyParameter5UnitUID and
        /// nUncertaintyParameter5FormatUID.
        /// </summary>
        [Column( Storage = "_nUncertaintyParameter5", DbType = "Float" )]
        public double? nUncertaintyParameter5
        {
            get
            {
                return this._nUncertaintyParameter5;
            }
            set
            {
                if( this._nUncertaintyParameter5 != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter5 = value;
                    this.SendPropertyChanged( "nUncertaintyParameter5" );
                }
            }
        }

        /// <summary>
        /// Sixth parameter value, keyed by nUncertaintyParameter6UnitUID and
        /// nUncertaintyParameter6FormatUID.
        /// </summary>
        [Column( Storage = "_nUncertaintyParameter6", DbType = "Float" )]
        public double? nUncertaintyParameter6
        {
            get
            {
                return this._nUncertaintyParameter6;
            }
            set
            {
                if( this._nUncertaintyParameter6 != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter6 = value;
                    this.SendPropertyChanged( "nUncertaintyParameter6" );
                }
            }
        }

        /// <summary>
        /// Seventh parameter value, keyed by nUncertaintyParameter7UnitUID and
        /// nUncertaintyParameter7FormatUID.
        /// </summary>
        [Column( Storage = "_nUncertaintyParameter7", DbType = "Float" )]
        public double? nUncertaintyParameter7
        {
            get
            {
                return this._nUncertaintyParameter7;
            }
            set
            {
                if( this._nUncertaintyParameter7 != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter7 = value;
                    this.SendPropertyChanged( "nUncertaintyParameter7" );
                }
            }
        }

        /// <summary>
        /// Eighth parameter value, keyed by nUncertaintyParameter8UnitUID and
        /// nUncertaintyParameter8FormatUID.
        /// </summary>
        [Column( Storage = "_nUncertaintyParameter8", DbType = "Float" )]
        public double? nUncertaintyParameter8
        {
            get
            {
                return this._nUncertaintyParameter8;
            }
            set
            {
                if( this._nUncertaintyParameter8 != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter8 = value;
                    this.SendPropertyChanged( "nUncertaintyParameter8" );
                }
            }
        }

        /// <summary>
        /// Ninth parameter value, keyed by nUncertaintyParameter9UnitUID and
        /// nUncertaintyParameter9FormatUID.
        /// </summary>
        [Column( Storage = "_nUncertaintyParameter9", DbType = "Float" )]
        public double? nUncertaintyParameter9
        {
            get
            {
                return this._nUncertaintyParameter9;
            }
            set
            {
                if( this._nUncertaintyParameter9 != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter9 = value;
                    this.SendPropertyChanged( "nUncertaintyParameter9" );
                }
            }
        }

        /// <summary>
        /// Tenth parameter value, keyed by nUncertaintyParameter10UnitUID and
        /// nUncertaintyParameter10FormatUID; the procedures receive the ten values in order 1
        /// through 10.
        /// </summary>
        [Column( Storage = "_nUncertaintyParameter10", DbType = "Float" )]
        public double? nUncertaintyParameter10
        {
            get
            {
                return this._nUncertaintyParameter10;
            }
            set
            {
                if( this._nUncertaintyParameter10 != value )
                {
                    this.SendPropertyChanging();
                    this._nUncertaintyParameter10 = value;
                    this.SendPropertyChanged( "nUncertaintyParameter10" );
                }
            }
        }

        /// <summary>
        /// First of ten sensitivity columns. They are kept as text of up to 32 characters, not as
        /// doubles, so the class does no numeric parsing or range check on them.
        /// </summary>
        [StringLength( 32 )]
        [Column( Storage = "_cSensitivity1", DbType = "NVarChar(32)" )]
        public string cSensitivity1
        {
            get
            {
                return this._cSensitivity1;
            }
            set
            {
                if( this._cSensitivity1 != value )
                {
                    this.SendPropertyChanging();
                    this._cSensitivity1 = value;
                    this.SendPropertyChanged( "cSensitivity1" );
                }
            }
        }

        /// <summary>
        /// Second sensitivity text, limited to 32 characters by both StringLength and the column
        /// type.
        /// </summary>
        [StringLength( 32 )]
        [Column( Storage = "_cSensitivity2", DbType = "NVarChar(32)" )]
        public string cSensitivity2
        {
            get
            {
                return this._cSensitivity2;
            }
            set
            {
                if( this._cSensitivity2 != value )
                {
                    this.SendPropertyChanging();
                    this._cSensitivity2 = value;
                    this.SendPropertyChanged( "cSensitivity2" );
                }
            }
        }

        /// <summary>
        /// Third sensitivity text, with the same 32-character limit.
        /// </summary>
        [StringLength( 32 )]
        [Column( Storage = "_cSensitivity3", DbType = "NVarChar(32)" )]
        public string cSensitivity3
        {
            get
            {
                return this._cSensitivity3;
            }
            set
            {
                if( this._cSensitivity3 != value )
                {
                    this.SendPropertyChanging();
                    this._cSensitivity3 = value;
                    this.SendPropertyChanged( "cSensitivity3" );
                }
            }
        }

        /// <summary>
        /// Fourth sensitivity text, with the same 32-character limit.
        /// </summary>
        [StringLength( 32 )]
        [Column( Storage = "_cSensitivity4", DbType = "NVarChar(32)" )]
        public string cSensitivity4
        {
            get
            {
                return this._cSensitivity4;
            }
            set
            {
                if( this._cSensitivity4 != value )
                {
                    this.SendPropertyChanging();
                    this._cSensitivity4 = value;
                    this.SendPropertyChanged( "cSensitivity4" );
                }
            }
        }

        /// <summary>
        /// Fifth sensitivity text, with the same 32-character limit.
        /// </summary>
        [StringLength( 32 )]
        [Column( Storage = "_cSensitivity5", DbType = "NVarChar(32)" )]
        public string cSensitivity5
        {
            get
            {
                return this._cSensitivity5;
            }
            set
            {
                if( this._cSensitivity5 != value )
                {
                    this.SendPropertyChanging();
                    this._cSensitivity5 = value;
                    this.SendPropertyChanged( "cSensitivity5" );
                }
            }
        }

        /// <summary>
        /// Sixth sensitivity text, with the same 32-character limit.
        /// </summary>
        [StringLength( 32 )]
        [Column( Storage = "_cSensitivity6", DbType = "NVarChar(32)" )]
        public string cSensitivity6
        {
            get
            {
                return this._cSensitivity6;
            }
            set
            {
                if( this._cSensitivity6 != value )
                {
                    this.SendPropertyChanging();
                    this._cSensitivity6 = value;
                    this.SendPropertyChanged( "cSensitivity6" );
                }
            }
        }

        /// <summary>
        /// Seventh sensitivity text, with the same 32-character limit.
        /// </summary>
        [StringLength( 32 )]
        [Column( Storage = "_cSensitivity7", DbType = "NVarChar(32)" )]
        public string cSensitivity7
        {
            get
            {
                return this._cSensitivity7;
            }
            set
            {
                if( this._cSensitivity7 != value )
                {
                    this.SendPropertyChanging();
                    this._cSensitivity7 = value;
                    this.SendPropertyChanged( "cSensitivity7" );
                }
            }
        }

        /// <summary>
        /// Eighth sensitivity text, with the same 32-character limit.
        /// </summary>
        [StringLength( 32 )]
        [Column( Storage = "_cSensitivity8", DbType = "NVarChar(32)" )]
        public string cSensitivity8
        {
            get
            {
                return this._cSensitivity8;
            }
            set
            {
                if( this._cSensitivity8 != value )
                {
                    this.SendPropertyChanging();
                    this._cSensitivity8 = value;
                    this.SendPropertyChanged( "cSensitivity8" );
                }
            }
        }

        /// <summary>
        /// Ninth sensitivity text, with the same 32-character limit.
        /// </summary>
        [StringLength( 32 )]
        [Column( Storage = "_cSensitivity9", DbType = "NVarChar(32)" )]
        public string cSensitivity9
        {
            get
            {
                return this._cSensitivity9;
            }
            set
            {
                if( this._cSensitivity9 != value )
                {
                    this.SendPropertyChanging();
                    this._cSensitivity9 = value;
                    this.SendPropertyChanged( "cSensitivity9" );
                }
            }
        }

        /// <summary>
        /// Tenth sensitivity text; the procedures receive the ten sensitivity columns in order 1
        /// through 10, right after the ten parameter values.
        /// </summary>
        [StringLength( 32 )]
        [Column( Storage = "_cSensitivity10", DbType = "NVarChar(32)" )]
        public string cSensitivity10
        {
            get
            {
                return this._cSensitivity10;
            }
            set
            {
                if( this._cSensitivity10 != value )
                {
                    this.SendPropertyChanging();
                    this._cSensitivity10 = value;
                    this.SendPropertyChanged( "cSensitivity10" );
                }
            }
        }

        /// <summary>
        /// First of ten degrees-of-freedom columns, stored as text of up to 16 characters, half the
        /// limit of the sensitivity columns. A 17-character value fails StringLength validation.
        /// </summary>
        [StringLength( 16 )]
        [Column( Storage = "_cDegreesOfFreedom1", DbType = "NVarChar(16)" )]
        public string cDegreesOfFreedom1
        {
            get
            {
                return this._cDegreesOfFreedom1;
            }
            set
            {
                if( this._cDegreesOfFreedom1 != value )
                {
                    this.SendPropertyChanging();
                    this._cDegreesOfFreedom1 = value;
                    this.SendPropertyChanged( "cDegreesOfFreedom1" );
                }
            }
        }

        /// <summary>
        /// Second degrees-of-freedom text, limited to 16 characters.
        /// </summary>
        [StringLength( 16 )]
        [Column( Storage = "_cDegreesOfFreedom2", DbType = "NVarChar(16)" )]
        public string cDegreesOfFreedom2
        {
            get
            {
                return this._cDegreesOfFreedom2;
            }
            set
            {
                if( this._cDegreesOfFreedom2 != value )
                {
                    this.SendPropertyChanging();
                    this._cDegreesOfFreedom2 = value;
                    this.SendPropertyChanged( "cDegreesOfFreedom2" );
                }
            }
        }

        /// <summary>
        /// Third degrees-of-freedom text, limited to 16 characters.
        /// </summary>
        [StringLength( 16 )]
        [Column( Storage = "_cDegreesOfFreedom3", DbType = "NVarChar(16)" )]
        public string cDegreesOfFreedom3
        {
            get
            {
                return this._cDegreesOfFreedom3;
            }
            set
            {
                if( this._cDegreesOfFreedom3 != value )
                {
                    this.SendPropertyChanging();
                    this._cDegreesOfFreedom3 = value;
                    this.SendPropertyChanged( "cDegreesOfFreedom3" );
                }
            }
        }

        /// <summary>
        /// Fourth degrees-of-freedom text, limited to 16 characters.
        /// </summary>
        [StringLength( 16 )]
        [Column( Storage = "_cDegreesOfFreedom4", DbType = "NVarChar(16)" )]
        public string cDegreesOfFreedom4
        {
            get
            {
                return this._cDegreesOfFreedom4;
            }
            set
            {
                if( this._cDegreesOfFreedom4 != value )
                {
                    this.SendPropertyChanging();
                    this._cDegreesOfFreedom4 = value;
                    this.SendPropertyChanged( "cDegreesOfFreedom4" );
                }
            }
        }

        /// <summary>
        /// Fifth degrees-of-freedom text, limited to 16 characters.
        /// </summary>
        [StringLength( 16 )]
        [Column( Storage = "_cDegreesOfFreedom5", DbType = "NVarChar(16)" )]
        public string cDegreesOfFreedom5
        {
            get
            {
                return this._cDegreesOfFreedom5;
            }
            set
            {
                if( this._cDegreesOfFreedom5 != value )
                {
                    this.SendPropertyChanging();
                    this._cDegreesOfFreedom5 = value;
                    this.SendPropertyChanged( "cDegreesOfFreedom5" );
                }
            }
        }

        /// <summary>
        /// Sixth degrees-of-freedom text, limited to 16 characters.
        /// </summary>
        [StringLength( 16 )]
        [Column( Storage = "_cDegreesOfFreedom6", DbType = "NVarChar(16)" )]
        public string cDegreesOfFreedom6
        {
            get
            {
                return this._cDegreesOfFreedom6;
            }
            set
            {
                if( this._cDegreesOfFreedom6 != value )
                {
                    this.SendPropertyChanging();
                    this._cDegreesOfFreedom6 = value;
                    this.SendPropertyChanged( "cDegreesOfFreedom6" );
                }
            }
        }

        /// <summary>
        /// Seventh degrees-of-freedom text, limited to 16 characters.
        /// </summary>
        [StringLength( 16 )]
        [Column( Storage = "_cDegreesOfFreedom7", DbType = "NVarChar(16)" )]
        public string cDegreesOfFreedom7
        {
            get
            {
                return this._cDegreesOfFreedom7;
            }
            set
            {
                if( this._cDegreesOfFreedom7 != value )
                {
                    this.SendPropertyChanging();
                    this._cDegreesOfFreedom7 = value;
                    this.SendPropertyChanged( "cDegreesOfFreedom7" );
                }
            }
        }

        /// <summary>
        /// Eighth degrees-of-freedom text, limited to 16 characters.
        /// </summary>
        [StringLength( 16 )]
        [Column( Storage = "_cDegreesOfFreedom8", DbType = "NVarChar(16)" )]
        public string cDegreesOfFreedom8
        {
            get
            {
                return this._cDegreesOfFreedom8;
            }
            set
            {
                if( this._cDegreesOfFreedom8 != value )
                {
                    this.SendPropertyChanging();
                    this._cDegreesOfFreedom8 = value;
                    this.SendPropertyChanged( "cDegreesOfFreedom8" );
                }
            }
        }

        /// <summary>
        /// Ninth degrees-of-freedom text, limited to 16 characters.
        /// </summary>
        [StringLength( 16 )]
        [Column( Storage = "_cDegreesOfFreedom9", DbType = "NVarChar(16)" )]
        public string cDegreesOfFreedom9
        {
            get
            {
                return this._cDegreesOfFreedom9;
            }
            set
            {
                if( this._cDegreesOfFreedom9 != value )
                {
                    this.SendPropertyChanging();
                    this._cDegreesOfFreedom9 = value;
                    this.SendPropertyChanged( "cDegreesOfFreedom9" );
                }
            }
        }

        /// <summary>
        /// Tenth degrees-of-freedom text; the procedures receive these ten right after the
        /// sensitivity columns and before the modifier values.
        /// </summary>
        [StringLength( 16 )]
        [Column( Storage = "_cDegreesOfFreedom10", DbType = "NVarChar(16)" )]
        public string cDegreesOfFreedom10
        {
            get
            {
                return this._cDegreesOfFreedom10;
            }
            set
            {
                if( this._cDegreesOfFreedom10 != value )
                {
                    this.SendPropertyChanging();
                    this._cDegreesOfFreedom10 = value;
                    this.SendPropertyChanged( "cDegreesOfFreedom10" );
                }
            }
        }

        /// <summary>
        /// Nullable float whose unit and format come from nModifier1UnitUID and
        /// nModifier1FormatUID.
        /// </summary>
        [Column( Storage = "_nModifier1", DbType = "Float" )]
        public double? nModifier1
        {
            get
            {
                return this._nModifier1;
            }
            set
            {
                if( this._nModifier1 != value )
                {
                    this.SendPropertyChanging();
                    this._nModifier1 = value;
                    this.SendPropertyChanged( "nModifier1" );
                }
            }
        }

        /// <summary>
        /// Nullable float whose unit and format come from nModifier2UnitUID and
        /// nModifier2FormatUID.
        /// </summary>
        [Column( Storage = "_nModifier2", DbType = "Float" )]
        public double? nModifier2
        {
            get
            {
                return this._nModifier2;
            }
            set
            {
                if( this._nModifier2 != value )
                {
                    this.SendPropertyChanging();
                    this._nModifier2 = value;
                    this.SendPropertyChanged( "nModifier2" );
                }
            }
        }

        /// <summary>
        /// Nullable float whose unit and format come from nS1UnitUID and nS1FormatUID.
        /// </summary>
        [Column( Storage = "_nS1", DbType = "Float" )]
        public double? nS1
        {
            get
            {
                return this._nS1;
            }
            set
            {
                if( this._nS1 != value )
                {
                    this.SendPropertyChanging();
                    this._nS1 = value;
                    this.SendPropertyChanged( "nS1" );
                }
            }
        }

        /// <summary>
        /// Nullable float whose unit and format come from nS2UnitUID and nS2FormatUID.
        /// </summary>
        [Column( Storage = "_nS2", DbType = "Float" )]
        public double? nS2
        {
            get
            {
                return this._nS2;
            }
            set
            {
                if( this._nS2 != value )
                {
                    this.SendPropertyChanging();
                    this._nS2 = value;
                    this.SendPropertyChanged( "nS2" );
                }
            }
        }

        /// <summary>
        /// Text of up to 50 characters, and the last string column passed to the procedures before
        /// the int flag columns.
        /// </summary>
        [StringLength( 50 )]
        [Column( Storage = "_cEquilibrationParameters", DbType = "NVarChar(50)" )]
        public string cEquilibrationParameters
        {
            get
            {
                return this._cEquilibrationParameters;
            }
            set
            {
                if( this._cEquilibrationParameters != value )
                {
                    this.SendPropertyChanging();
                    this._cEquilibrationParameters = value;
                    this.SendPropertyChanged( "cEquilibrationParameters" );
                }
            }
        }

        /// <summary>
        /// First of the int flag columns, all NOT NULL. A plain int can never be null, so Required
        /// never rejects it; an unset flag is simply 0.
        /// </summary>
        [Required]
        [Column( Storage = "_lStudentsT", DbType = "Int NOT NULL" )]
        public int lStudentsT
        {
            get
            {
                return this._lStudentsT;
            }
            set
            {
                if( this._lStudentsT != value )
                {
                    this.SendPropertyChanging();
                    this._lStudentsT = value;
                    this.SendPropertyChanged( "lStudentsT" );
                }
            }
        }

        /// <summary>
        /// Int NOT NULL column, separate from the nUncertaintyDominant value; like the other flags,
        /// an unset value is 0.
        /// </summary>
        [Required]
        [Column( Storage = "_lDominant", DbType = "Int NOT NULL" )]
        public int lDominant
        {
            get
            {
                return this._lDominant;
            }
            set
            {
                if( this._lDominant != value )
                {
                    this.SendPropertyChanging();
                    this._lDominant = value;
                    this.SendPropertyChanged( "lDominant" );
                }
            }
        }

        /// <summary>
        /// Int NOT NULL column, sent to the procedures immediately before the lActive, lDeleted,
        /// lApproved and lAdded flags.
        /// </summary>
        [Required]
        [Column( Storage = "_lWelchSatterthwaite", DbType = "Int NOT NULL" )]
        public int lWelchSatterthwaite
        {
            get
            {
                return this._lWelchSatterthwaite;
            }
            set
            {
                if( this._lWelchSatterthwaite != value )
                {
                    this.SendPropertyChanging();
                    this._lWelchSatterthwaite = value;
                    this.SendPropertyChanged( "lWelchSatterthwaite" );
                }
            }
        }

        /// <summary>
        /// Overrides a MetTrackModel member. The predicate GetList treats any non-zero value as
        /// active, so 1, 2 or -1 all pass its filter and only 0 is left out.
        /// </summary>
        [Required]
        [Column( Storage = "_lActive", DbType = "Int NOT NULL" )]
        public override int lActive
        {
            get
            {
                return this._lActive;
            }
            set
            {
                if( this._lActive != value )
                {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged( "lActive" );
                }
            }
        }

        /// <summary>
        /// Overrides a MetTrackModel member. The predicate GetList keeps only rows where this is
        /// exactly 0, so any other value hides the row unless includeInactive is set. Delete does
        /// not set this field itself; it only calls the delete procedure.
        /// </summary>
        [Required]
        [Column( Storage = "_lDeleted", DbType = "Int NOT NULL" )]
        public override int lDeleted
        {
            get
            {
                return this._lDeleted;
            }
            set
            {
                if( this._lDeleted != value )
                {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged( "lDeleted" );
                }
            }
        }

        /// <summary>
        /// Overrides a MetTrackModel member; sent to both Insert and Update, and not used by any
        /// filter in this class.
        /// </summary>
        [Required]
        [Column( Storage = "_lApproved", DbType = "Int NOT NULL" )]
        public override int lApproved
        {
            get
            {
                return this._lApproved;
            }
            set
            {
                if( this._lApproved != value )
                {
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged( "lApproved" );
                }
            }
        }

        /// <summary>
        /// Overrides a MetTrackModel member; sent to both the insert and the update procedure,
        /// unlike the add facility and add user ids, which only Insert sends.
        /// </summary>
        [Required]
        [Column( Storage = "_lAdded", DbType = "Int NOT NULL" )]
        public override int lAdded
        {
            get
            {
                return this._lAdded;
            }
            set
            {
                if( this._lAdded != value )
                {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged( "lAdded" );
                }
            }
        }

        /// <summary>
        /// Audit key sent only by Insert; Update leaves it out of its argument list, so later
        /// updates cannot change it through this class.
        /// </summary>
        [Required]
        [Column( Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL" )]
        public override Guid nAddFacilityUID
        {
            get
            {
                return this._nAddFacilityUID;
            }
            set
            {
                if( this._nAddFacilityUID != value )
                {
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged( "nAddFacilityUID" );
                }
            }
        }

        /// <summary>
        /// Audit key sent only by Insert, next to nAddFacilityUID; Update and Delete use the update
        /// user id instead.
        /// </summary>
        [Required]
        [Column( Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL" )]
        public override Guid nAddUserUID
        {
            get
            {
                return this._nAddUserUID;
            }
            set
            {
                if( this._nAddUserUID != value )
                {
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged( "nAddUserUID" );
                }
            }
        }

        /// <summary>
        /// A NOT NULL DateTime that is mapped but passed to none of the three procedures, so its
        /// stored value is whatever the database sets.
        /// </summary>
        [Required]
        [Column( Storage = "_tAddTime", DbType = "DateTime NOT NULL" )]
        public override DateTime tAddTime
        {
            get
            {
                return this._tAddTime;
            }
            set
            {
                if( this._tAddTime != value )
                {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged( "tAddTime" );
                }
            }
        }

        /// <summary>
        /// Sent by Update and by Delete. Delete does no stamping, so whatever value is here at that
        /// moment goes to the delete procedure.
        /// </summary>
        [Required]
        [Column( Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL" )]
        public override Guid nUpdateFacilityUID
        {
            get
            {
                return this._nUpdateFacilityUID;
            }
            set
            {
                if( this._nUpdateFacilityUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged( "nUpdateFacilityUID" );
                }
            }
        }

        /// <summary>
        /// Sent by Update and by Delete, next to nUpdateFacilityUID; in the Delete call the user id
        /// comes first and the facility id second, the reverse of Update's order.
        /// </summary>
        [Required]
        [Column( Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL" )]
        public override Guid nUpdateUserUID
        {
            get
            {
                return this._nUpdateUserUID;
            }
            set
            {
                if( this._nUpdateUserUID != value )
                {
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged( "nUpdateUserUID" );
                }
            }
        }

        /// <summary>
        /// A NOT NULL DateTime that none of the procedures in this class receive as an argument.
        /// </summary>
        [Required]
        [Column( Storage = "_tUpdateTime", DbType = "DateTime NOT NULL" )]
        public override DateTime tUpdateTime
        {
            get
            {
                return this._tUpdateTime;
            }
            set
            {
                if( this._tUpdateTime != value )
                {
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged( "tUpdateTime" );
                }
            }
        }

        /// <summary>
        /// Another NOT NULL DateTime that none of the procedures here receive.
        /// </summary>
        [Required]
        [Column( Storage = "_tMobileTime", DbType = "DateTime NOT NULL" )]
        public override DateTime tMobileTime
        {
            get
            {
                return this._tMobileTime;
            }
            set
            {
                if( this._tMobileTime != value )
                {
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged( "tMobileTime" );
                }
            }
        }

        /// <summary>
        /// The only nullable DateTime among the control columns; it is also not passed to any
        /// procedure here. The lifted comparison treats null against null as equal.
        /// </summary>
        [Column( Storage = "_tSystemUpdateTime", DbType = "DateTime" )]
        public override DateTime? tSystemUpdateTime
        {
            get
            {
                return this._tSystemUpdateTime;
            }
            set
            {
                if( this._tSystemUpdateTime != value )
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged( "tSystemUpdateTime" );
                }
            }
        }

        /// <summary>
        /// Declared here rather than overridden, and sent as the last column argument to both
        /// Insert and Update; null is passed through as is.
        /// </summary>
        [Column( Storage = "_nImportUID", DbType = "UniqueIdentifier" )]
        public Guid? nImportUID
        {
            get
            {
                return this._nImportUID;
            }
            set
            {
                if( this._nImportUID != value )
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged( "nImportUID" );
                }
            }
        }

        /// <summary>
        /// Holder for the Format row named by nGuardBandLowerFormatUID. Because it is a plain field
        /// and not an EntityRef, nothing is loaded on first access: it stays null until some code
        /// assigns it. It is hidden from serializers and from IntelliSense.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty", Storage = "_GuardBandLowerFormat", ThisKey = "nGuardBandLowerFormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format GuardBandLowerFormat
        {
            get
            {
                return this._GuardBandLowerFormat;
            }
            set
            {
                // The setter only stores the object. It raises no change events and does not copy
                // the Format's key into nGuardBandLowerFormatUID, so the key and the object can
                // disagree until both are set.
                this._GuardBandLowerFormat = value;
            }
        }

        /// <summary>
        /// Holds the Format for nGuardBandUpperFormatUID; like every association here it is filled
        /// only by explicit assignment.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty1", Storage = "_GuardBandUpperFormat", ThisKey = "nGuardBandUpperFormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format GuardBandUpperFormat
        {
            get
            {

                return this._GuardBandUpperFormat;
            }
            set
            {
                this._GuardBandUpperFormat = value;
            }
        }

        /// <summary>
        /// Holds the Format for nLowerLimitFormatUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty2", Storage = "_LowerLimitFormat", ThisKey = "nLowerLimitFormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format LowerLimitFormat
        {
            get
            {
                return this._LowerLimitFormat;
            }
            set
            {
                this._LowerLimitFormat = value;
            }
        }

        /// <summary>
        /// Holds the Format for nModifier1FormatUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty3", Storage = "_Modifier1Format", ThisKey = "nModifier1FormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format Modifier1Format
        {
            get
            {

                return this._Modifier1Format;
            }
            set
            {
                this._Modifier1Format = value;
            }
        }

        /// <summary>
        /// Holds the Format for nModifier2FormatUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty4", Storage = "_Modifier2Format", ThisKey = "nModifier2FormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format Modifier2Format
        {
            get
            {
                return this._Modifier2Format;
            }
            set
            {
                this._Modifier2Format = value;
            }
        }

        /// <summary>
        /// Holds the Format for nUncertaintyDominantFormatUID; assigning it does not change that
        /// key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty5", Storage = "_UncertaintyDominantFormat", ThisKey = "nUncertaintyDominantFormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format UncertaintyDominantFormat
        {
            get
            {

                return this._UncertaintyDominantFormat;
            }
            set
            {
                this._UncertaintyDominantFormat = value;
            }
        }

        /// <summary>
        /// Holds the Format for nUncertaintyExpandedFormatUID; assigning it does not change that
        /// key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty6", Storage = "_UncertaintyExpandedFormat", ThisKey = "nUncertaintyExpandedFormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format UncertaintyExpandedFormat
        {
            get
            {
                return this._UncertaintyExpandedFormat;
            }
            set
            {
                this._UncertaintyExpandedFormat = value;
            }
        }

        /// <summary>
        /// Holds the Format for nUncertaintyFormatUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty7", Storage = "_UncertaintyFormat", ThisKey = "nUncertaintyFormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format UncertaintyFormat
        {
            get
            {

                return this._UncertaintyFormat;
            }
            set
            {
                this._UncertaintyFormat = value;
            }
        }

        /// <summary>
        /// Holds the Format for nUncertaintyParameter10FormatUID, listed ahead of parameters 1 to 9
        /// here.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty8", Storage = "_UncertaintyParameter10Format", ThisKey = "nUncertaintyParameter10FormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format UncertaintyParameter10Format
        {
            get
            {

                return this._UncertaintyParameter10Format;
            }
            set
            {
                this._UncertaintyParameter10Format = value;
            }
        }

        /// <summary>
        /// Holds the Format for nUncertaintyParameter1FormatUID; assigning it does not change that
        /// key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty9", Storage = "_UncertaintyParameter1Format", ThisKey = "nUncertaintyParameter1FormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format UncertaintyParameter1Format
        {
            get
            {

                return this._UncertaintyParameter1Format;
            }
            set
            {
                this._UncertaintyParameter1Format = value;
            }
        }

        /// <summary>
        /// Holds the Format for nUncertaintyParameter2FormatUID; assigning it does not change that
        /// key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty10", Storage = "_UncertaintyParameter2Format", ThisKey = "nUncertaintyParameter2FormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format UncertaintyParameter2Format
        {
            get
            {

                return this._UncertaintyParameter2Format;
            }
            set
            {
                this._UncertaintyParameter2Format = value;
            }
        }

        /// <summary>
        /// Holds the Format for nUncertaintyParameter3FormatUID; assigning it does not change that
        /// key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty11", Storage = "_UncertaintyParameter3Format", ThisKey = "nUncertaintyParameter3FormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format UncertaintyParameter3Format
        {
            get
            {

                return this._UncertaintyParameter3Format;
            }
            set
            {
                this._UncertaintyParameter3Format = value;
            }
        }

        /// <summary>
        /// Holds the Format for nUncertaintyParameter4FormatUID; assigning it does not change that
        /// key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty12", Storage = "_UncertaintyParameter4Format", ThisKey = "nUncertaintyParameter4FormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format UncertaintyParameter4Format
        {
            get
            {
                return this._UncertaintyParameter4Format;
            }
            set
            {
                this._UncertaintyParameter4Format = value;
            }
        }

        /// <summary>
        /// Holds the Format for nUncertaintyParameter5FormatUID; assigning it does not change that
        /// key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty13", Storage = "_UncertaintyParameter5Format", ThisKey = "nUncertaintyParameter5FormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format UncertaintyParameter5Format
        {
            get
            {
                return this._UncertaintyParameter5Format;
            }
            set
            {
                this._UncertaintyParameter5Format = value;
            }
        }

        /// <summary>
        /// Holds the Format for nUncertaintyParameter6FormatUID; assigning it does not change that
        /// key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty14", Storage = "_UncertaintyParameter6Format", ThisKey = "nUncertaintyParameter6FormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format UncertaintyParameter6Format
        {
            get
            {

                return this._UncertaintyParameter6Format;
            }
            set
            {
                this._UncertaintyParameter6Format = value;
            }
        }

        /// <summary>
        /// Holds the Format for nUncertaintyParameter7FormatUID; assigning it does not change that
        /// key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty15", Storage = "_UncertaintyParameter7Format", ThisKey = "nUncertaintyParameter7FormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format UncertaintyParameter7Format
        {
            get
            {

                return this._UncertaintyParameter7Format;
            }
            set
            {
                this._UncertaintyParameter7Format = value;
            }
        }

        /// <summary>
        /// Holds the Format for nUncertaintyParameter8FormatUID; assigning it does not change that
        /// key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty16", Storage = "_UncertaintyParameter8Format", ThisKey = "nUncertaintyParameter8FormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format UncertaintyParameter8Format
        {
            get
            {

                return this._UncertaintyParameter8Format;
            }
            set
            {
                this._UncertaintyParameter8Format = value;
            }
        }

        /// <summary>
        /// Holds the Format for nUncertaintyParameter9FormatUID; assigning it does not change that
        /// key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty17", Storage = "_UncertaintyParameter9Format", ThisKey = "nUncertaintyParameter9FormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format UncertaintyParameter9Format
        {
            get
            {

                return this._UncertaintyParameter9Format;
            }
            set
            {
                this._UncertaintyParameter9Format = value;
            }
        }

        /// <summary>
        /// Holds the Format for nUncertaintyStandardFormatUID; assigning it does not change that
        /// key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty18", Storage = "_UncertaintyStandardFormat", ThisKey = "nUncertaintyStandardFormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format UncertaintyStandardFormat
        {
            get
            {

                return this._UncertaintyStandardFormat;
            }
            set
            {
                this._UncertaintyStandardFormat = value;
            }
        }

        /// <summary>
        /// Holds the Format for nUpperLimitFormatUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty19", Storage = "_UpperLimitFormat", ThisKey = "nUpperLimitFormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format UpperLimitFormat
        {
            get
            {

                return this._UpperLimitFormat;
            }
            set
            {
                this._UpperLimitFormat = value;
            }
        }

        /// <summary>
        /// Holds the owning Point, joined on nPointUID at both ends. It is the only association
        /// here whose key is non-nullable, but the object itself can still be null when nothing has
        /// been assigned.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Point_PointUncertainty", Storage = "_Point", ThisKey = "nPointUID", OtherKey = "nPointUID", IsForeignKey = true )]
        public Point Point
        {
            get
            {
                return this._Point;
            }
            set
            {
                // As with the other associations, assigning a Point leaves nPointUID unchanged,
                // and Insert and Update send only nPointUID; the object assigned here plays no
                // part in the stored row.
                this._Point = value;
            }
        }

        /// <summary>
        /// Holds the Format for nS1FormatUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty20", Storage = "_S1Format", ThisKey = "nS1FormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format S1Format
        {
            get
            {

                return this._S1Format;
            }
            set
            {
                this._S1Format = value;
            }
        }

        /// <summary>
        /// Holds the Format for nS2FormatUID, the last of the Format associations.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Format_PointUncertainty21", Storage = "_S2Format", ThisKey = "nS2FormatUID", OtherKey = "nFormatUID", IsForeignKey = true )]
        public Format S2Format
        {
            get
            {

                return this._S2Format;
            }
            set
            {
                this._S2Format = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nGuardBandLowerUnitUID. Unit associations work like the Format ones:
        /// plain storage, no lazy loading, no key synchronization.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty", Storage = "_GuardBandLowerUnit", ThisKey = "nGuardBandLowerUnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit GuardBandLowerUnit
        {
            get
            {
                return this._GuardBandLowerUnit;
            }
            set
            {
                this._GuardBandLowerUnit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nGuardBandUpperUnitUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty1", Storage = "_GuardBandUpperUnit", ThisKey = "nGuardBandUpperUnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit GuardBandUpperUnit
        {
            get
            {
                return this._GuardBandUpperUnit;
            }
            set
            {
                this._GuardBandUpperUnit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nLowerLimitUnitUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty2", Storage = "_LowerLimitUnit", ThisKey = "nLowerLimitUnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit LowerLimitUnit
        {
            get
            {
                return this._LowerLimitUnit;
            }
            set
            {
                this._LowerLimitUnit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nModifier1UnitUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty3", Storage = "_Modifier1Unit", ThisKey = "nModifier1UnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit Modifier1Unit
        {
            get
            {
                return this._Modifier1Unit;
            }
            set
            {
                this._Modifier1Unit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nModifier2UnitUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty4", Storage = "_Modifier2Unit", ThisKey = "nModifier2UnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit Modifier2Unit
        {
            get
            {
                return this._Modifier2Unit;
            }
            set
            {
                this._Modifier2Unit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nUncertaintyDominantUnitUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty5", Storage = "_UncertaintyDominantUnit", ThisKey = "nUncertaintyDominantUnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit UncertaintyDominantUnit
        {
            get
            {
                return this._UncertaintyDominantUnit;
            }
            set
            {
                this._UncertaintyDominantUnit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nUncertaintyExpandedUnitUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty6", Storage = "_UncertaintyExpandedUnit", ThisKey = "nUncertaintyExpandedUnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit UncertaintyExpandedUnit
        {
            get
            {
                return this._UncertaintyExpandedUnit;
            }
            set
            {
                this._UncertaintyExpandedUnit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nUncertaintyParameter10UnitUID, again listed ahead of parameters 1 to
        /// 9.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty7", Storage = "_UncertaintyParameter10Unit", ThisKey = "nUncertaintyParameter10UnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit UncertaintyParameter10Unit
        {
            get
            {
                return this._UncertaintyParameter10Unit;
            }
            set
            {
                this._UncertaintyParameter10Unit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nUncertaintyParameter1UnitUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty8", Storage = "_UncertaintyParameter1Unit", ThisKey = "nUncertaintyParameter1UnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit UncertaintyParameter1Unit
        {
            get
            {
                return this._UncertaintyParameter1Unit;
            }
            set
            {
                this._UncertaintyParameter1Unit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nUncertaintyParameter2UnitUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty9", Storage = "_UncertaintyParameter2Unit", ThisKey = "nUncertaintyParameter2UnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit UncertaintyParameter2Unit
        {
            get
            {
                return this._UncertaintyParameter2Unit;
            }
            set
            {
                this._UncertaintyParameter2Unit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nUncertaintyParameter3UnitUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty10", Storage = "_UncertaintyParameter3Unit", ThisKey = "nUncertaintyParameter3UnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit UncertaintyParameter3Unit
        {
            get
            {
                return this._UncertaintyParameter3Unit;
            }
            set
            {
                this._UncertaintyParameter3Unit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nUncertaintyParameter4UnitUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty11", Storage = "_UncertaintyParameter4Unit", ThisKey = "nUncertaintyParameter4UnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit UncertaintyParameter4Unit
        {
            get
            {
                return this._UncertaintyParameter4Unit;
            }
            set
            {
                this._UncertaintyParameter4Unit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nUncertaintyParameter5UnitUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty12", Storage = "_UncertaintyParameter5Unit", ThisKey = "nUncertaintyParameter5UnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit UncertaintyParameter5Unit
        {
            get
            {
                return this._UncertaintyParameter5Unit;
            }
            set
            {
                this._UncertaintyParameter5Unit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nUncertaintyParameter6UnitUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty13", Storage = "_UncertaintyParameter6Unit", ThisKey = "nUncertaintyParameter6UnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit UncertaintyParameter6Unit
        {
            get
            {
                return this._UncertaintyParameter6Unit;
            }
            set
            {
                this._UncertaintyParameter6Unit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nUncertaintyParameter7UnitUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty14", Storage = "_UncertaintyParameter7Unit", ThisKey = "nUncertaintyParameter7UnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit UncertaintyParameter7Unit
        {
            get
            {
                return this._UncertaintyParameter7Unit;
            }
            set
            {
                this._UncertaintyParameter7Unit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nUncertaintyParameter8UnitUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty15", Storage = "_UncertaintyParameter8Unit", ThisKey = "nUncertaintyParameter8UnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit UncertaintyParameter8Unit
        {
            get
            {
                return this._UncertaintyParameter8Unit;
            }
            set
            {
                this._UncertaintyParameter8Unit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nUncertaintyParameter9UnitUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty16", Storage = "_UncertaintyParameter9Unit", ThisKey = "nUncertaintyParameter9UnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit UncertaintyParameter9Unit
        {
            get
            {
                return this._UncertaintyParameter9Unit;
            }
            set
            {
                this._UncertaintyParameter9Unit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nUncertaintyStandardUnitUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty17", Storage = "_UncertaintyStandardUnit", ThisKey = "nUncertaintyStandardUnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit UncertaintyStandardUnit
        {
            get
            {
                return this._UncertaintyStandardUnit;
            }
            set
            {
                this._UncertaintyStandardUnit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nUncertaintyUnitUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty18", Storage = "_UncertaintyUnit", ThisKey = "nUncertaintyUnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit UncertaintyUnit
        {
            get
            {
                return this._UncertaintyUnit;
            }
            set
            {
                this._UncertaintyUnit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nUpperLimitUnitUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty19", Storage = "_UpperLimitUnit", ThisKey = "nUpperLimitUnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit UpperLimitUnit
        {
            get
            {

                return this._UpperLimitUnit;
            }
            set
            {
                this._UpperLimitUnit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nS1UnitUID; assigning it does not change that key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty20", Storage = "_S1Unit", ThisKey = "nS1UnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit S1Unit
        {
            get
            {
                return this._S1Unit;
            }
            set
            {
                this._S1Unit = value;
            }
        }

        /// <summary>
        /// Holds the Unit for nS2UnitUID, the last association property in the class.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Association( Name = "Unit_PointUncertainty21", Storage = "_S2Unit", ThisKey = "nS2UnitUID", OtherKey = "nUnitUID", IsForeignKey = true )]
        public Unit S2Unit
        {
            get
            {
                return this._S2Unit;
            }
            set
            {
                this._S2Unit = value;
            }
        }

        /// <summary>
        /// Backing fields named by the Storage values in the Column attributes. When LINQ to SQL
        /// builds an object from a query, it writes these fields directly and skips the setters, so
        /// loading raises no change events. Renaming a field means updating its Storage string too.
        /// </summary>
        private Guid _nPointUncertaintyUID;

        /// <summary>
        /// Holds the owning point's key; a new instance starts with the default Guid here, because
        /// the constructor sets only the primary key.
        /// </summary>
        private Guid _nPointUID;

        /// <summary>
        /// The nullable Unit and Format key fields start as null on a new instance, meaning no unit
        /// or format is referenced until one is assigned.
        /// </summary>
        private Guid? _nGuardBandLowerUnitUID;

        private Guid? _nGuardBandLowerFormatUID;

        private Guid? _nGuardBandUpperUnitUID;

        private Guid? _nGuardBandUpperFormatUID;

        private Guid? _nUncertaintyUnitUID;

        private Guid? _nUncertaintyFormatUID;

        private Guid? _nUncertaintyExpandedUnitUID;

        private Guid? _nUncertaintyExpandedFormatUID;
        private Guid? _nUncertaintyDominantUnitUID;

        private Guid? _nUncertaintyDominantFormatUID;

        private Guid? _nUncertaintyStandardUnitUID;

        private Guid? _nUncertaintyStandardFormatUID;

        private Guid? _nLowerLimitUnitUID;

        private Guid? _nLowerLimitFormatUID;

        private Guid? _nUpperLimitUnitUID;

        private Guid? _nUpperLimitFormatUID;

        private Guid? _nUncertaintyParameter1UnitUID;

        private Guid? _nUncertaintyParameter1FormatUID;

        private Guid? _nUncertaintyParameter2UnitUID;

        private Guid? _nUncertaintyParameter2FormatUID;

        private Guid? _nUncertaintyParameter3UnitUID;

        private Guid? _nUncertaintyParameter3FormatUID;

        private Guid? _nUncertaintyParameter4UnitUID;

        private Guid? _nUncertaintyParameter4FormatUID;

        private Guid? _nUncertaintyParameter5UnitUID;

        private Guid? _nUncertaintyParameter5FormatUID;

        private Guid? _nUncertaintyParameter6UnitUID;

        private Guid? _nUncertaintyParameter6FormatUID;

        private Guid? _nUncertaintyParameter7UnitUID;

        private Guid? _nUncertaintyParameter7FormatUID;

        private Guid? _nUncertaintyParameter8UnitUID;

        private Guid? _nUncertaintyParameter8FormatUID;

        private Guid? _nUncertaintyParameter9UnitUID;

        private Guid? _nUncertaintyParameter9FormatUID;

        private Guid? _nUncertaintyParameter10UnitUID;

        private Guid? _nUncertaintyParameter10FormatUID;

        private Guid? _nModifier1UnitUID;

        private Guid? _nModifier1FormatUID;

        private Guid? _nModifier2UnitUID;

        private Guid? _nModifier2FormatUID;

        private Guid? _nS1UnitUID;

        private Guid? _nS1FormatUID;

        private Guid? _nS2UnitUID;

        private Guid? _nS2FormatUID;

        /// <summary>
        /// String fields start as null, which both StringLength and the nullable NVarChar columns
        /// accept.
        /// </summary>
        private string _cGuardBandMethod;

        /// <summary>
        /// Nullable double fields start as null, so an unset value is sent to the procedures as
        /// null, not as 0.
        /// </summary>
        private double? _nGuardBandLower;

        private double? _nGuardBandUpper;

        private string _cUncertaintyMethod;

        private double? _nUncertainty;

        private double? _nUncertaintyExpanded;

        private double? _nUncertaintyDominant;

        private double? _nUncertaintyStandard;

        private double? _nLowerLimit;

        private double? _nUpperLimit;

        private double? _nCoverageFactor;

        private double? _nSystemCoverageFactor;

        private double? _nConfidenceLevel;

        private string _cStudentsT;

        private double? _nUncertaintyParameter1;

        private double? _nUncertaintyParameter2;

        private double? _nUncertaintyParameter3;

        private double? _nUncertaintyParameter4;

        private double? _nUncertaintyParameter5;

        private double? _nUncertaintyParameter6;

        private double? _nUncertaintyParameter7;

        private double? _nUncertaintyParameter8;

        private double? _nUncertaintyParameter9;

        private double? _nUncertaintyParameter10;

        private string _cSensitivity1;

        private string _cSensitivity2;

        private string _cSensitivity3;

        private string _cSensitivity4;

        private string _cSensitivity5;

        private string _cSensitivity6;

        private string _cSensitivity7;

        private string _cSensitivity8;

        private string _cSensitivity9;

        private string _cSensitivity10;

        private string _cDegreesOfFreedom1;

        private string _cDegreesOfFreedom2;

        private string _cDegreesOfFreedom3;

        private string _cDegreesOfFreedom4;

        private string _cDegreesOfFreedom5;

        private string _cDegreesOfFreedom6;

        private string _cDegreesOfFreedom7;

        private string _cDegreesOfFreedom8;

        private string _cDegreesOfFreedom9;

        private string _cDegreesOfFreedom10;

        private double? _nModifier1;

        private double? _nModifier2;

        private double? _nS1;

        private double? _nS2;

        private string _cEquilibrationParameters;

        /// <summary>
        /// The int flag fields start at 0; with the filter in GetList, a new object's lActive of 0
        /// and lDeleted of 0 would leave it out of the active-only list until lActive is set
        /// non-zero.
        /// </summary>
        private int _lStudentsT;

        private int _lDominant;

        private int _lWelchSatterthwaite;

        private int _lActive;

        private int _lDeleted;

        private int _lApproved;

        private int _lAdded;

        /// <summary>
        /// The audit key fields start as the default Guid; Insert and Update read them only after
        /// UpdateControlFields has run.
        /// </summary>
        private Guid _nAddFacilityUID;

        private Guid _nAddUserUID;

        /// <summary>
        /// The non-nullable DateTime fields start at DateTime.MinValue, and this class never
        /// assigns them; none of the procedures here receive them.
        /// </summary>
        private DateTime _tAddTime;
        private Guid _nUpdateFacilityUID;
        private Guid _nUpdateUserUID;
        private DateTime _tUpdateTime;
        private DateTime _tMobileTime;
        /// <summary>
        /// The only nullable DateTime field; null until assigned.
        /// </summary>
        private DateTime? _tSystemUpdateTime;

        /// <summary>
        /// Null until assigned, and sent as is to both the insert and the update procedure.
        /// </summary>
        private Guid? _nImportUID;

        /// <summary>
        /// Association fields for the Format objects start as null and are set only through their
        /// property setters; nothing in this class fills them from the keys.
        /// </summary>
        private Format _GuardBandLowerFormat;

        private Format _GuardBandUpperFormat;

        private Format _LowerLimitFormat;

        private Format _Modifier1Format;

        private Format _Modifier2Format;

        private Format _UncertaintyDominantFormat;

        private Format _UncertaintyExpandedFormat;

        private Format _UncertaintyFormat;

        private Format _UncertaintyParameter10Format;

        private Format _UncertaintyParameter1Format;

        private Format _UncertaintyParameter2Format;

        private Format _UncertaintyParameter3Format;

        private Format _UncertaintyParameter4Format;

        private Format _UncertaintyParameter5Format;

        private Format _UncertaintyParameter6Format;

        private Format _UncertaintyParameter7Format;

        private Format _UncertaintyParameter8Format;

        private Format _UncertaintyParameter9Format;

        private Format _UncertaintyStandardFormat;

        private Format _UpperLimitFormat;

        /// <summary>
        /// Starts as null even though nPointUID is required; the two are not linked by any code
        /// here.
        /// </summary>
        private Point _Point;

        private Format _S1Format;

        private Format _S2Format;

        /// <summary>
        /// Association fields for the Unit objects, also null until assigned through their setters.
        /// </summary>
        private Unit _GuardBandLowerUnit;

        private Unit _GuardBandUpperUnit;

        private Unit _LowerLimitUnit;

        private Unit _Modifier1Unit;

        private Unit _Modifier2Unit;

        private Unit _UncertaintyDominantUnit;

        private Unit _UncertaintyExpandedUnit;

        private Unit _UncertaintyParameter10Unit;

        private Unit _UncertaintyParameter1Unit;

        private Unit _UncertaintyParameter2Unit;

        private Unit _UncertaintyParameter3Unit;

        private Unit _UncertaintyParameter4Unit;

        private Unit _UncertaintyParameter5Unit;

        private Unit _UncertaintyParameter6Unit;

        private Unit _UncertaintyParameter7Unit;

        private Unit _UncertaintyParameter8Unit;

        private Unit _UncertaintyParameter9Unit;

        private Unit _UncertaintyStandardUnit;

        private Unit _UncertaintyUnit;

        private Unit _UpperLimitUnit;

        private Unit _S1Unit;

        /// <summary>
        /// Last of the Unit association fields, paired with the S2Unit property.
        /// </summary>
        private Unit _S2Unit;
    }
}
