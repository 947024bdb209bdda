/*
 * Maps a dbo.Shipments row to an object through LINQ to SQL attributes and moves it to and from
 * the database through a CymeToDataContext. Reads go through a retrieve procedure, a list
 * procedure, or a LINQ query with an optional active-and-not-deleted filter; public overloads open
 * and dispose their own context, internal ones use the caller's. Insert and Update call
 * UpdateControlFields first, then pass the columns positionally to a procedure, with Insert taking
 * the new key back by reference. Column setters notify only on real changes, and Validate ties the
 * shipped flag to a ship date and to at least one active item.
 */
using System;
using bravator.Helpers;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;

namespace bravator.Models
{
    /// <summary />
    [global::System.Data.Services.Common.DataServiceKeyAttribute("nShipmentUID")]
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Shipments")]
    [global::System.ComponentModel.DataAnnotations.MetadataTypeAttribute(typeof(Shipment_MetaData))]
    public class Shipment : MetTrackModel
    {
        #region Fields

        /// <summary>
        /// Backing store for the primary key. It is read by PrimaryKey and passed to the UPDATE and
        /// DELETE procedures but never to INSERT, which hands the key back through its ref
        /// parameter instead.
        /// </summary>
        private global::System.Guid _nShipmentUID;
        /// <summary>
        /// _nFromUID and _nToUID are non-nullable keys into Facilities, while _nMarkForUID below is
        /// nullable, so only the mark-for facility may be absent; the Association attributes
        /// further down join each of the three to a facility's nFacilityUID.
        /// </summary>
        private global::System.Guid _nFromUID;
        private global::System.Guid _nToUID;
        private global::System.Nullable<System.Guid> _nMarkForUID;
        /// <summary>
        /// Value-type columns that the table allows to be NULL are held as Nullable here, so a
        /// missing database value stays distinct from zero or from a default date.
        /// </summary>
        private global::System.Nullable<int> _nSheets;
        /// <summary>
        /// The m-prefixed strings map to wider columns than the c-prefixed ones: the three address
        /// fields are NVarChar(700) and the notes field is NVarChar(MAX), which has no StringLength
        /// limit on its property.
        /// </summary>
        private string _mFromAddress;
        private string _mToAddress;
        private string _mMarkFor;
        private string _mNotes;
        /// <summary>
        /// All four dates are nullable; Validate checks _tShippedDate through HasValue, so a
        /// shipped record with no date here fails validation.
        /// </summary>
        private global::System.Nullable<System.DateTime> _tReceivedDate;
        private global::System.Nullable<System.DateTime> _tRequisitionDate;
        private global::System.Nullable<System.DateTime> _tRequiredDate;
        private global::System.Nullable<System.DateTime> _tShippedDate;
        /// <summary>
        /// Each c-prefixed string maps to an NVarChar(50) column and carries a matching
        /// StringLength(50) on its property, so model validation and the column width agree.
        /// </summary>
        private string _cLocation;
        private string _cShipFromLocation;
        private string _cShipToLocation;
        private string _cShipmentName;
        private string _cShipmentType;
        private string _cAppropriationData;
        private string _cRequisitionNumber;
        private string _cPriority;
        private string _cAuthority;
        private string _cShipMode;
        private string _cDesignator;
        private string _cIssuedBy;
        private string _cReceivedBy;
        /// <summary>
        /// The container fields come in five numbered sets, 1 to 5, and every one is text of up to
        /// 50 characters, so counts, weights and cubes are neither parsed nor checked as numbers by
        /// this class.
        /// </summary>
        private string _cTotalContainers1;
        private string _cTotalContainers2;
        private string _cTotalContainers3;
        private string _cTotalContainers4;
        private string _cTotalContainers5;
        private string _cTypeContainers1;
        private string _cTypeContainers2;
        private string _cTypeContainers3;
        private string _cTypeContainers4;
        private string _cTypeContainers5;
        private string _cContainerDesc1;
        private string _cContainerDesc2;
        private string _cContainerDesc3;
        private string _cContainerDesc4;
        private string _cContainerDesc5;
        private string _cTotalWeight1;
        private string _cTotalWeight2;
        private string _cTotalWeight3;
        private string _cTotalWeight4;
        private string _cTotalWeight5;
        private string _cTotalCube1;
        private string _cTotalCube2;
        private string _cTotalCube3;
        private string _cTotalCube4;
        private string _cTotalCube5;
        /// <summary>
        /// The l-prefixed ints act as flags: the code here only compares them with zero, for
        /// example lShipped != 0 locks the record and GetList keeps rows with lDeleted == 0 and
        /// lActive != 0, so any non-zero value counts as set.
        /// </summary>
        private int _lShipped;
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        /// <summary>
        /// Audit fields whose properties override base-class members. Insert sends the add facility
        /// and user, Update sends the update facility and user, and neither procedure receives the
        /// three times below from this object.
        /// </summary>
        private global::System.Guid _nAddFacilityUID;
        private global::System.Guid _nAddUserUID;
        private global::System.DateTime _tAddTime;
        private global::System.Guid _nUpdateFacilityUID;
        private global::System.Guid _nUpdateUserUID;
        private global::System.DateTime _tUpdateTime;
        private global::System.DateTime _tMobileTime;
        private global::System.Nullable<System.DateTime> _tSystemUpdateTime;
        /// <summary>
        /// Nullable import key, passed to both INSERT and UPDATE, so a null here is sent as NULL on
        /// every save.
        /// </summary>
        private global::System.Nullable<System.Guid> _nImportUID;
        /// <summary>
        /// Backing fields for the navigation properties. They are plain references with no change
        /// notification, and writing them does not alter the key Guids above.
        /// </summary>
        private Facility _From;
        private Facility _MarkFor;
        private Facility _To;

        #endregion Fields

        #region Metadata

        /// <summary />
        static Shipment()
        {
            // Registers a description provider so that TypeDescriptor-based readers, such as
            // data-annotation validation, see the attributes declared on Shipment_MetaData as if
            // they were on Shipment. A static constructor runs once, before the type is first
            // used, so the registration is in place for every instance.
            System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(Shipment)), typeof(Shipment));
        }

        #endregion Metadata

        /// <summary />
        public Shipment()
        {
            // A new object starts with the GuidNewRecord marker as its key. The same marker seeds
            // Insert's ref parameter and replaces a null item key in Validate's count, so an
            // unsaved shipment and items without a shipment key compare equal there.
            this.nShipmentUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        #region Primitive Properties

        /// <summary />
        [global::Newtonsoft.Json.JsonIgnoreAttribute()]
        [global::System.Web.Script.Serialization.ScriptIgnoreAttribute()]
        public override string TableName
        {
            // Bare table name without the dbo schema that the TableAttribute uses. JsonIgnore and
            // ScriptIgnore keep this and the other metadata properties out of serialised output.
            get { return "Shipments"; }
        }

        /// <summary />
        [global::Newtonsoft.Json.JsonIgnoreAttribute()]
        [global::System.Web.Script.Serialization.ScriptIgnoreAttribute()]
        public override string PrimaryKeyName
        {
            // Matches the name of the property marked IsPrimaryKey and the name given to
            // DataServiceKey; renaming the key property means changing this string and the
            // attribute as well.
            get { return "nShipmentUID"; }
        }

        /// <summary />
        [global::Newtonsoft.Json.JsonIgnoreAttribute()]
        [global::System.Web.Script.Serialization.ScriptIgnoreAttribute()]
        public override System.Guid PrimaryKey
        {
            // Returns the current key, which is the GuidNewRecord marker from the constructor
            // until Insert assigns the key the procedure produced.
            get { return this.nShipmentUID; }
        }

        /// <summary />
        public static Shipment Retrieve(
            System.Guid id
        )
        {
            // Opens a context for this one call and disposes it when the call returns;
            // FirstOrDefault in the internal overload reads the procedure result before the using
            // block ends. Use the internal overload to work inside a caller's context.
            using (var db = new CymeToDataContext())
                return Retrieve(id, db);
        }

        /// <summary />
        internal static Shipment Retrieve(
            System.Guid id,
            CymeToDataContext db
        )
        {
            // FirstOrDefault takes the first row the procedure yields and returns null when it
            // yields none, so callers must check for null; any further rows are ignored.
            return db.spl_Shipments_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary />
        public static IQueryable<Shipment> GetList(
            System.Boolean includeInactive = false)
        {
            // The context is disposed on return, but the internal overload has already
            // materialised the rows, so the returned IQueryable runs over an in-memory list rather
            // than the database.
            using (var db = new CymeToDataContext())
                return GetList(includeInactive, db);
        }

        /// <summary />
        internal static IQueryable<Shipment> GetList(
            System.Boolean includeInactive,
            CymeToDataContext db
        )
        {
            // The bool becomes the procedure's int argument, true giving 1 and false giving 0.
            // ToList runs the procedure at once, and AsQueryable wraps that list so any further
            // LINQ operators run in memory through LINQ to Objects instead of being sent to SQL.
            return
                db.spl_Shipments_LIST(includeInactive ? 1 : 0)
                .ToList().AsQueryable();
        }

        /// <summary />
        public static IEnumerable<Shipment> GetList(
            Expression<Func<Shipment, bool>> predicate,
            System.Boolean includeInactive = false)
        {
            // Same lifetime pattern as the other public overloads: a fresh context for this call
            // only, with the predicate and flag handed through unchanged.
            using (var db = new CymeToDataContext())
                return GetList(predicate, includeInactive, db);
        }

        /// <summary />
        internal static IEnumerable<Shipment> GetList(
            Expression<Func<Shipment, bool>> predicate,
            System.Boolean includeInactive,
            CymeToDataContext db
        )
        {
            // Unlike the procedure-based overload, this path builds a LINQ to SQL query on the
            // Shipments table, so the predicate must be translatable to SQL; a call that LINQ to
            // SQL cannot translate raises an exception when ToList runs.
            if (includeInactive)
            {
                // With includeInactive set, every row matching the predicate comes back, including
                // rows flagged deleted or inactive; Select(ob => ob) leaves each entity as it is.
                var dbList = db.Shipments.Where(predicate).Select(ob => ob);
                // ToList runs the query while the context is still open, so the list returned is
                // already filled when a public overload disposes the context.
                return dbList.ToList();
            }
            else
            {
                // Otherwise the two flag tests are added as a second Where, which LINQ to SQL
                // combines with the predicate into one WHERE clause. For example, a row with
                // lDeleted = 0 and lActive = 1 is kept, while one with lActive = 0 or lDeleted = 1
                // is dropped.
                var dbList = db.Shipments.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                // Materialised for the same reason as the branch above, before the caller can
                // dispose the context.
                return dbList.ToList();
            }

        }

        /// <summary />
        internal override Guid Insert(
            CymeToDataContext db
        )
        {
            // Stamping comes first so that any control fields UpdateControlFields writes on this
            // object are the values read into the argument list below; moving it after the call
            // would send the values held before stamping.
            UpdateControlFields(db, StampType.AddStamp);
            // The key is not sent as an input column. newKey goes in by ref, seeded with the
            // new-record marker, and whatever the procedure writes back becomes this object's key.
            Guid? newKey = GuidHelper.KnownGuids.GuidNewRecord;

            // Arguments are positional and must keep spl_Shipments_INSERT's parameter order: the
            // columns from nFromUID through lAdded, then the add facility and user, nImportUID and
            // the ref key. Adding a column means changing this list, the UPDATE list and both
            // procedure signatures together.
            db.spl_Shipments_INSERT(
                this.nFromUID,
                this.nToUID,
                this.nMarkForUID,
                this.nSheets,
                this.mFromAddress,
                this.mToAddress,
                this.mMarkFor,
                this.mNotes,
                this.tReceivedDate,
                this.tRequisitionDate,
                this.tRequiredDate,
                this.tShippedDate,
                this.cLocation,
                this.cShipFromLocation,
                this.cShipToLocation,
                this.cShipmentName,
                this.cShipmentType,
                this.cAppropriationData,
                this.cRequisitionNumber,
                this.cPriority,
                this.cAuthority,
                this.cShipMode,
                this.cDesignator,
                this.cIssuedBy,
                this.cReceivedBy,
                this.cTotalContainers1,
                this.cTotalContainers2,
                this.cTotalContainers3,
                this.cTotalContainers4,
                this.cTotalContainers5,
                this.cTypeContainers1,
                this.cTypeContainers2,
                this.cTypeContainers3,
                this.cTypeContainers4,
                this.cTypeContainers5,
                this.cContainerDesc1,
                this.cContainerDesc2,
                this.cContainerDesc3,
                this.cContainerDesc4,
                this.cContainerDesc5,
                this.cTotalWeight1,
                this.cTotalWeight2,
                this.cTotalWeight3,
                this.cTotalWeight4,
                this.cTotalWeight5,
                this.cTotalCube1,
                this.cTotalCube2,
                this.cTotalCube3,
                this.cTotalCube4,
                this.cTotalCube5,
                this.lShipped,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nAddFacilityUID,
                this.nAddUserUID,
                this.nImportUID,
                ref newKey);

            // newKey.Value throws InvalidOperationException if the procedure leaves the key null.
            // Otherwise the new key replaces the marker through the setter, which raises the key's
            // change notifications, and the same value is returned to the caller.
            this.nShipmentUID = newKey.Value;
            return newKey.Value;
        }

        /// <summary />
        internal override System.Boolean Update(
            CymeToDataContext db
        )
        {
            // Same ordering reason as in Insert: the update stamp is applied before any property
            // is read into the procedure arguments.
            UpdateControlFields(db, StampType.UpdateStamp);

            // The key comes first to identify the row, followed by the same column list as Insert,
            // but with the update facility and user in place of the add pair and no ref output.
            db.spl_Shipments_UPDATE(
                this.nShipmentUID,
                this.nFromUID,
                this.nToUID,
                this.nMarkForUID,
                this.nSheets,
                this.mFromAddress,
                this.mToAddress,
                this.mMarkFor,
                this.mNotes,
                this.tReceivedDate,
                this.tRequisitionDate,
                this.tRequiredDate,
                this.tShippedDate,
                this.cLocation,
                this.cShipFromLocation,
                this.cShipToLocation,
                this.cShipmentName,
                this.cShipmentType,
                this.cAppropriationData,
                this.cRequisitionNumber,
                this.cPriority,
                this.cAuthority,
                this.cShipMode,
                this.cDesignator,
                this.cIssuedBy,
                this.cReceivedBy,
                this.cTotalContainers1,
                this.cTotalContainers2,
                this.cTotalContainers3,
                this.cTotalContainers4,
                this.cTotalContainers5,
                this.cTypeContainers1,
                this.cTypeContainers2,
                this.cTypeContainers3,
                this.cTypeContainers4,
                this.cTypeContainers5,
                this.cContainerDesc1,
                this.cContainerDesc2,
                this.cContainerDesc3,
                this.cContainerDesc4,
                this.cContainerDesc5,
                this.cTotalWeight1,
                this.cTotalWeight2,
                this.cTotalWeight3,
                this.cTotalWeight4,
                this.cTotalWeight5,
                this.cTotalCube1,
                this.cTotalCube2,
                this.cTotalCube3,
                this.cTotalCube4,
                this.cTotalCube5,
                this.lShipped,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nUpdateFacilityUID,
                this.nUpdateUserUID,
                this.nImportUID
                );

            // The result does not depend on the procedure call; this method has no path that
            // returns false.
            return true;
        }

        /// <summary />
        internal override System.Byte Delete(
            CymeToDataContext db
        )
        {
            // returnValue starts at 0 and is replaced by whatever the procedure writes through its
            // ref parameter; what the byte means is set by the procedure, not by this class.
            System.Byte? returnValue = 0;
            // Sends the key together with the current update user and facility. Unlike Insert and
            // Update, UpdateControlFields is not called first, so these are whatever values the
            // object already holds.
            db.spl_Shipments_DELETE(this.nShipmentUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref returnValue);
            // .Value throws InvalidOperationException if the procedure sets the output to null.
            return returnValue.Value;
        }

        #endregion Primitive Properties

        #region Complex Properties

        /// <summary />
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nShipmentUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false,
            UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public global::System.Guid nShipmentUID
        {
            get
            {
                return this._nShipmentUID;
            }
            set
            {
                // Mapped as the primary key with UpdateCheck.Never, so LINQ to SQL leaves this
                // column out of its optimistic concurrency checks. The setter notifies only on a
                // real change: SendPropertyChanging runs before the field is written,
                // SendPropertyChanged after, and the name string must match the property for
                // listeners to react.
                if ((this._nShipmentUID != value))
                {
                    this.SendPropertyChanging();
                    this._nShipmentUID = value;
                    this.SendPropertyChanged("nShipmentUID");
                }
            }
        }

        /// <summary />
        [global::bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nFromUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public global::System.Guid nFromUID
        {
            get
            {
                return this._nFromUID;
            }
            set
            {
                // Being a non-nullable Guid, the property always holds a value, so Required is
                // satisfied even before a facility is chosen. The ForeignKey attribute names the
                // Facility type, the Facilities table and its nFacilityUID key.
                if ((this._nFromUID != value))
                {
                    this.SendPropertyChanging();
                    this._nFromUID = value;
                    this.SendPropertyChanged("nFromUID");
                }
            }
        }

        /// <summary />
        [global::bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nToUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public global::System.Guid nToUID
        {
            get
            {
                return this._nToUID;
            }
            set
            {
                // Changing this key does not touch the To navigation property, which keeps
                // whatever Facility object was assigned or loaded before.
                if ((this._nToUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToUID = value;
                    this.SendPropertyChanged("nToUID");
                }
            }
        }

        /// <summary />
        [global::bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nMarkForUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public global::System.Nullable<System.Guid> nMarkForUID
        {
            get
            {
                return this._nMarkForUID;
            }
            set
            {
                // A nullable Guid compared with the lifted != operator: null to null counts as
                // unchanged and raises nothing, while null to any Guid, or a Guid to null, raises
                // both notifications.
                if ((this._nMarkForUID != value))
                {
                    this.SendPropertyChanging();
                    this._nMarkForUID = value;
                    this.SendPropertyChanged("nMarkForUID");
                }
            }
        }

        /// <summary />
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nSheets", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> nSheets
        {
            get
            {
                return this._nSheets;
            }
            set
            {
                // Same lifted comparison for the nullable int; for example, setting 0 over null
                // notifies, because null and 0 are different values.
                if ((this._nSheets != value))
                {
                    this.SendPropertyChanging();
                    this._nSheets = value;
                    this.SendPropertyChanged("nSheets");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(700)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_mFromAddress", DbType = "NVarChar(700)", CanBeNull = true)]
        public string mFromAddress
        {
            get
            {
                return this._mFromAddress;
            }
            set
            {
                // StringLength(700) matches the NVarChar(700) column, so model validation rejects
                // text the column could not hold. String != compares contents, so assigning an
                // equal string from another source raises nothing.
                if ((this._mFromAddress != value))
                {
                    this.SendPropertyChanging();
                    this._mFromAddress = value;
                    this.SendPropertyChanged("mFromAddress");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(700)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_mToAddress", DbType = "NVarChar(700)", CanBeNull = true)]
        public string mToAddress
        {
            get
            {
                return this._mToAddress;
            }
            set
            {
                // Same width and comparison rules as mFromAddress; the two address fields are
                // independent text and are not derived from the To or From facility.
                if ((this._mToAddress != value))
                {
                    this.SendPropertyChanging();
                    this._mToAddress = value;
                    this.SendPropertyChanged("mToAddress");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(700)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_mMarkFor", DbType = "NVarChar(700)", CanBeNull = true)]
        public string mMarkFor
        {
            get
            {
                return this._mMarkFor;
            }
            set
            {
                // Free text up to 700 characters, kept separate from nMarkForUID; setting one does
                // not change the other.
                if ((this._mMarkFor != value))
                {
                    this.SendPropertyChanging();
                    this._mMarkFor = value;
                    this.SendPropertyChanged("mMarkFor");
                }
            }
        }

        /// <summary />
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mNotes
        {
            get
            {
                return this._mNotes;
            }
            set
            {
                // NVarChar(MAX) carries no StringLength attribute, so this property has no length
                // check at model level. Replacing null with an empty string counts as a change and
                // notifies.
                if ((this._mNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mNotes = value;
                    this.SendPropertyChanged("mNotes");
                }
            }
        }

        /// <summary />
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tReceivedDate", DbType = "DateTime", CanBeNull = true)]
        public global::System.Nullable<System.DateTime> tReceivedDate
        {
            get
            {
                return this._tReceivedDate;
            }
            set
            {
                // DateTime equality compares ticks, so setting the same calendar date with a
                // different time of day counts as a change and notifies.
                if ((this._tReceivedDate != value))
                {
                    this.SendPropertyChanging();
                    this._tReceivedDate = value;
                    this.SendPropertyChanged("tReceivedDate");
                }
            }
        }

        /// <summary />
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tRequisitionDate", DbType = "DateTime", CanBeNull = true)]
        public global::System.Nullable<System.DateTime> tRequisitionDate
        {
            get
            {
                return this._tRequisitionDate;
            }
            set
            {
                // Nullable like the other dates; nothing in this class relates it to the received,
                // required or shipped dates.
                if ((this._tRequisitionDate != value))
                {
                    this.SendPropertyChanging();
                    this._tRequisitionDate = value;
                    this.SendPropertyChanged("tRequisitionDate");
                }
            }
        }

        /// <summary />
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tRequiredDate", DbType = "DateTime", CanBeNull = true)]
        public global::System.Nullable<System.DateTime> tRequiredDate
        {
            get
            {
                return this._tRequiredDate;
            }
            set
            {
                if ((this._tRequiredDate != value))
                {
                    this.SendPropertyChanging();
                    this._tRequiredDate = value;
                    this.SendPropertyChanged("tRequiredDate");
                }
            }
        }

        /// <summary />
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tShippedDate", DbType = "DateTime", CanBeNull = true)]
        public global::System.Nullable<System.DateTime> tShippedDate
        {
            get
            {
                return this._tShippedDate;
            }
            set
            {
                // Validate requires this to have a value whenever lShipped is non-zero, so
                // clearing it on a shipped record produces a model error at the next validation.
                if ((this._tShippedDate != value))
                {
                    this.SendPropertyChanging();
                    this._tShippedDate = value;
                    this.SendPropertyChanged("tShippedDate");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cLocation", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cLocation
        {
            get
            {
                return this._cLocation;
            }
            set
            {
                // StringLength(50) and NVarChar(50) agree; a 51-character value fails model
                // validation before it reaches the column.
                if ((this._cLocation != value))
                {
                    this.SendPropertyChanging();
                    this._cLocation = value;
                    this.SendPropertyChanged("cLocation");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cShipFromLocation", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cShipFromLocation
        {
            get
            {
                return this._cShipFromLocation;
            }
            set
            {
                if ((this._cShipFromLocation != value))
                {
                    this.SendPropertyChanging();
                    this._cShipFromLocation = value;
                    this.SendPropertyChanged("cShipFromLocation");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cShipToLocation", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cShipToLocation
        {
            get
            {
                return this._cShipToLocation;
            }
            set
            {
                if ((this._cShipToLocation != value))
                {
                    this.SendPropertyChanging();
                    this._cShipToLocation = value;
                    this.SendPropertyChanged("cShipToLocation");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cShipmentName", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cShipmentName
        {
            get
            {
                return this._cShipmentName;
            }
            set
            {
                // Nothing here derives the name from GenerateShipmentNumber; the caller decides
                // what is stored.
                if ((this._cShipmentName != value))
                {
                    this.SendPropertyChanging();
                    this._cShipmentName = value;
                    this.SendPropertyChanged("cShipmentName");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cShipmentType", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cShipmentType
        {
            get
            {
                return this._cShipmentType;
            }
            set
            {
                if ((this._cShipmentType != value))
                {
                    this.SendPropertyChanging();
                    this._cShipmentType = value;
                    this.SendPropertyChanged("cShipmentType");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cAppropriationData", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cAppropriationData
        {
            get
            {
                return this._cAppropriationData;
            }
            set
            {
                if ((this._cAppropriationData != value))
                {
                    this.SendPropertyChanging();
                    this._cAppropriationData = value;
                    this.SendPropertyChanged("cAppropriationData");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cRequisitionNumber", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cRequisitionNumber
        {
            get
            {
                return this._cRequisitionNumber;
            }
            set
            {
                if ((this._cRequisitionNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cRequisitionNumber = value;
                    this.SendPropertyChanged("cRequisitionNumber");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cPriority", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cPriority
        {
            get
            {
                return this._cPriority;
            }
            set
            {
                // Stored as text up to 50 characters; no ordering or set of allowed values is
                // enforced by this class.
                if ((this._cPriority != value))
                {
                    this.SendPropertyChanging();
                    this._cPriority = value;
                    this.SendPropertyChanged("cPriority");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cAuthority", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cAuthority
        {
            get
            {
                return this._cAuthority;
            }
            set
            {
                if ((this._cAuthority != value))
                {
                    this.SendPropertyChanging();
                    this._cAuthority = value;
                    this.SendPropertyChanged("cAuthority");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cShipMode", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cShipMode
        {
            get
            {
                return this._cShipMode;
            }
            set
            {
                if ((this._cShipMode != value))
                {
                    this.SendPropertyChanging();
                    this._cShipMode = value;
                    this.SendPropertyChanged("cShipMode");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cDesignator", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cDesignator
        {
            get
            {
                return this._cDesignator;
            }
            set
            {
                if ((this._cDesignator != value))
                {
                    this.SendPropertyChanging();
                    this._cDesignator = value;
                    this.SendPropertyChanged("cDesignator");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cIssuedBy", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cIssuedBy
        {
            get
            {
                return this._cIssuedBy;
            }
            set
            {
                // Plain text rather than a user key, unlike the audit Guids below, so it is not
                // tied to a user record.
                if ((this._cIssuedBy != value))
                {
                    this.SendPropertyChanging();
                    this._cIssuedBy = value;
                    this.SendPropertyChanged("cIssuedBy");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cReceivedBy", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cReceivedBy
        {
            get
            {
                return this._cReceivedBy;
            }
            set
            {
                if ((this._cReceivedBy != value))
                {
                    this.SendPropertyChanging();
                    this._cReceivedBy = value;
                    this.SendPropertyChanged("cReceivedBy");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTotalContainers1", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTotalContainers1
        {
            get
            {
                return this._cTotalContainers1;
            }
            set
            {
                // First of the five container sets; each numbered field is an independent nullable
                // string, so a set may be partly filled and nothing checks that sets are used in
                // order.
                if ((this._cTotalContainers1 != value))
                {
                    this.SendPropertyChanging();
                    this._cTotalContainers1 = value;
                    this.SendPropertyChanged("cTotalContainers1");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTotalContainers2", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTotalContainers2
        {
            get
            {
                return this._cTotalContainers2;
            }
            set
            {
                if ((this._cTotalContainers2 != value))
                {
                    this.SendPropertyChanging();
                    this._cTotalContainers2 = value;
                    this.SendPropertyChanged("cTotalContainers2");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTotalContainers3", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTotalContainers3
        {
            get
            {
                return this._cTotalContainers3;
            }
            set
            {
                if ((this._cTotalContainers3 != value))
                {
                    this.SendPropertyChanging();
                    this._cTotalContainers3 = value;
                    this.SendPropertyChanged("cTotalContainers3");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTotalContainers4", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTotalContainers4
        {
            get
            {
                return this._cTotalContainers4;
            }
            set
            {
                if ((this._cTotalContainers4 != value))
                {
                    this.SendPropertyChanging();
                    this._cTotalContainers4 = value;
                    this.SendPropertyChanged("cTotalContainers4");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTotalContainers5", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTotalContainers5
        {
            get
            {
                return this._cTotalContainers5;
            }
            set
            {
                if ((this._cTotalContainers5 != value))
                {
                    this.SendPropertyChanging();
                    this._cTotalContainers5 = value;
                    this.SendPropertyChanged("cTotalContainers5");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTypeContainers1", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTypeContainers1
        {
            get
            {
                return this._cTypeContainers1;
            }
            set
            {
                // Container type for set 1; shares the 50-character limit and plain-text storage
                // of the count field in the same set.
                if ((this._cTypeContainers1 != value))
                {
                    this.SendPropertyChanging();
                    this._cTypeContainers1 = value;
                    this.SendPropertyChanged("cTypeContainers1");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTypeContainers2", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTypeContainers2
        {
            get
            {
                return this._cTypeContainers2;
            }
            set
            {
                if ((this._cTypeContainers2 != value))
                {
                    this.SendPropertyChanging();
                    this._cTypeContainers2 = value;
                    this.SendPropertyChanged("cTypeContainers2");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTypeContainers3", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTypeContainers3
        {
            get
            {
                return this._cTypeContainers3;
            }
            set
            {
                if ((this._cTypeContainers3 != value))
                {
                    this.SendPropertyChanging();
                    this._cTypeContainers3 = value;
                    this.SendPropertyChanged("cTypeContainers3");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTypeContainers4", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTypeContainers4
        {
            get
            {
                return this._cTypeContainers4;
            }
            set
            {
                if ((this._cTypeContainers4 != value))
                {
                    this.SendPropertyChanging();
                    this._cTypeContainers4 = value;
                    this.SendPropertyChanged("cTypeContainers4");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTypeContainers5", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTypeContainers5
        {
            get
            {
                return this._cTypeContainers5;
            }
            set
            {
                if ((this._cTypeContainers5 != value))
                {
                    this.SendPropertyChanging();
                    this._cTypeContainers5 = value;
                    this.SendPropertyChanged("cTypeContainers5");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cContainerDesc1", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cContainerDesc1
        {
            get
            {
                return this._cContainerDesc1;
            }
            set
            {
                // Description for set 1; filling it does not require the other fields of the set.
                if ((this._cContainerDesc1 != value))
                {
                    this.SendPropertyChanging();
                    this._cContainerDesc1 = value;
                    this.SendPropertyChanged("cContainerDesc1");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cContainerDesc2", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cContainerDesc2
        {
            get
            {
                return this._cContainerDesc2;
            }
            set
            {
                if ((this._cContainerDesc2 != value))
                {
                    this.SendPropertyChanging();
                    this._cContainerDesc2 = value;
                    this.SendPropertyChanged("cContainerDesc2");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cContainerDesc3", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cContainerDesc3
        {
            get
            {
                return this._cContainerDesc3;
            }
            set
            {
                if ((this._cContainerDesc3 != value))
                {
                    this.SendPropertyChanging();
                    this._cContainerDesc3 = value;
                    this.SendPropertyChanged("cContainerDesc3");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cContainerDesc4", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cContainerDesc4
        {
            get
            {
                return this._cContainerDesc4;
            }
            set
            {
                if ((this._cContainerDesc4 != value))
                {
                    this.SendPropertyChanging();
                    this._cContainerDesc4 = value;
                    this.SendPropertyChanged("cContainerDesc4");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cContainerDesc5", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cContainerDesc5
        {
            get
            {
                return this._cContainerDesc5;
            }
            set
            {
                if ((this._cContainerDesc5 != value))
                {
                    this.SendPropertyChanging();
                    this._cContainerDesc5 = value;
                    this.SendPropertyChanged("cContainerDesc5");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTotalWeight1", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTotalWeight1
        {
            get
            {
                return this._cTotalWeight1;
            }
            set
            {
                // Weight is free text up to 50 characters; nothing in this class parses it, so
                // units and number format are whatever the caller writes.
                if ((this._cTotalWeight1 != value))
                {
                    this.SendPropertyChanging();
                    this._cTotalWeight1 = value;
                    this.SendPropertyChanged("cTotalWeight1");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTotalWeight2", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTotalWeight2
        {
            get
            {
                return this._cTotalWeight2;
            }
            set
            {
                if ((this._cTotalWeight2 != value))
                {
                    this.SendPropertyChanging();
                    this._cTotalWeight2 = value;
                    this.SendPropertyChanged("cTotalWeight2");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTotalWeight3", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTotalWeight3
        {
            get
            {
                return this._cTotalWeight3;
            }
            set
            {
                if ((this._cTotalWeight3 != value))
                {
                    this.SendPropertyChanging();
                    this._cTotalWeight3 = value;
                    this.SendPropertyChanged("cTotalWeight3");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTotalWeight4", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTotalWeight4
        {
            get
            {
                return this._cTotalWeight4;
            }
            set
            {
                if ((this._cTotalWeight4 != value))
                {
                    this.SendPropertyChanging();
                    this._cTotalWeight4 = value;
                    this.SendPropertyChanged("cTotalWeight4");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTotalWeight5", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTotalWeight5
        {
            get
            {
                return this._cTotalWeight5;
            }
            set
            {
                if ((this._cTotalWeight5 != value))
                {
                    this.SendPropertyChanging();
                    this._cTotalWeight5 = value;
                    this.SendPropertyChanged("cTotalWeight5");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTotalCube1", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTotalCube1
        {
            get
            {
                return this._cTotalCube1;
            }
            set
            {
                // Cube is stored as text in the same way as weight, so sums across the five sets
                // would need parsing elsewhere.
                if ((this._cTotalCube1 != value))
                {
                    this.SendPropertyChanging();
                    this._cTotalCube1 = value;
                    this.SendPropertyChanged("cTotalCube1");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTotalCube2", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTotalCube2
        {
            get
            {
                return this._cTotalCube2;
            }
            set
            {
                if ((this._cTotalCube2 != value))
                {
                    this.SendPropertyChanging();
                    this._cTotalCube2 = value;
                    this.SendPropertyChanged("cTotalCube2");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTotalCube3", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTotalCube3
        {
            get
            {
                return this._cTotalCube3;
            }
            set
            {
                if ((this._cTotalCube3 != value))
                {
                    this.SendPropertyChanging();
                    this._cTotalCube3 = value;
                    this.SendPropertyChanged("cTotalCube3");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTotalCube4", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTotalCube4
        {
            get
            {
                return this._cTotalCube4;
            }
            set
            {
                if ((this._cTotalCube4 != value))
                {
                    this.SendPropertyChanging();
                    this._cTotalCube4 = value;
                    this.SendPropertyChanged("cTotalCube4");
                }
            }
        }

        /// <summary />
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTotalCube5", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTotalCube5
        {
            get
            {
                return this._cTotalCube5;
            }
            set
            {
                if ((this._cTotalCube5 != value))
                {
                    this.SendPropertyChanging();
                    this._cTotalCube5 = value;
                    this.SendPropertyChanged("cTotalCube5");
                }
            }
        }

        /// <summary />
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lShipped", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lShipped
        {
            get
            {
                return this._lShipped;
            }
            set
            {
                // Any non-zero value makes IsLocked return true and triggers both shipped checks
                // in Validate; the setter itself accepts any int.
                if ((this._lShipped != value))
                {
                    this.SendPropertyChanging();
                    this._lShipped = value;
                    this.SendPropertyChanged("lShipped");
                }
            }
        }

        /// <summary />
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get
            {
                return this._lActive;
            }
            set
            {
                // Overrides a base-class member so shared code can read and set the flag; GetList
                // without includeInactive drops rows where it is 0.
                if ((this._lActive != value))
                {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                }
            }
        }

        /// <summary />
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get
            {
                return this._lDeleted;
            }
            set
            {
                // GetList without includeInactive keeps only rows where this is exactly 0, so 1,
                // -1 or any other non-zero value hides the row.
                if ((this._lDeleted != value))
                {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }

        /// <summary />
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get
            {
                return this._lApproved;
            }
            set
            {
                // Sent to both INSERT and UPDATE like the other flags; this class attaches no rule
                // to its value.
                if ((this._lApproved != value))
                {
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                }
            }
        }

        /// <summary />
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get
            {
                return this._lAdded;
            }
            set
            {
                // Sent as a plain column to INSERT and UPDATE; this class does not set it itself.
                if ((this._lAdded != value))
                {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }

        /// <summary />
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override global::System.Guid nAddFacilityUID
        {
            get
            {
                return this._nAddFacilityUID;
            }
            set
            {
                // Sent only by Insert; Update sends the update pair instead, so after the first
                // save this class never re-sends it.
                if ((this._nAddFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        /// <summary />
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override global::System.Guid nAddUserUID
        {
            get
            {
                return this._nAddUserUID;
            }
            set
            {
                // Paired with nAddFacilityUID as the last two stamp values in the INSERT argument
                // list.
                if ((this._nAddUserUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                }
            }
        }

        /// <summary />
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override global::System.DateTime tAddTime
        {
            get
            {
                return this._tAddTime;
            }
            set
            {
                // Neither INSERT nor UPDATE receives this time from this object, so a value set
                // here is not written through those procedures.
                if ((this._tAddTime != value))
                {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

        /// <summary />
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override global::System.Guid nUpdateFacilityUID
        {
            get
            {
                return this._nUpdateFacilityUID;
            }
            set
            {
                // Sent by Update and Delete. Delete reads it without calling UpdateControlFields
                // first, so it carries whatever the last stamp or assignment left.
                if ((this._nUpdateFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        /// <summary />
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override global::System.Guid nUpdateUserUID
        {
            get
            {
                return this._nUpdateUserUID;
            }
            set
            {
                // Like nUpdateFacilityUID, passed to both UPDATE and DELETE, in a different
                // position in each call.
                if ((this._nUpdateUserUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        /// <summary />
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override global::System.DateTime tUpdateTime
        {
            get
            {
                return this._tUpdateTime;
            }
            set
            {
                // Not among the procedure arguments, so a value set here is not written through
                // UPDATE.
                if ((this._tUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                }
            }
        }

        /// <summary />
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override global::System.DateTime tMobileTime
        {
            get
            {
                return this._tMobileTime;
            }
            set
            {
                // Non-nullable, so an object that never had it set holds DateTime.MinValue; it is
                // also not among the procedure arguments.
                if ((this._tMobileTime != value))
                {
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                }
            }
        }

        /// <summary />
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override global::System.Nullable<System.DateTime> tSystemUpdateTime
        {
            get
            {
                return this._tSystemUpdateTime;
            }
            set
            {
                // The only nullable audit time; the lifted comparison treats null to null as
                // unchanged.
                if ((this._tSystemUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary />
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public global::System.Nullable<System.Guid> nImportUID
        {
            get
            {
                return this._nImportUID;
            }
            set
            {
                // Nullable and sent on every INSERT and UPDATE, so clearing it here writes NULL at
                // the next save.
                if ((this._nImportUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }

        #endregion Complex Properties

        #region Navigation Properties

        /// <summary />
        [global::Newtonsoft.Json.JsonIgnoreAttribute()]
        [global::System.Web.Script.Serialization.ScriptIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Facility_Shipment", Storage = "_From", ThisKey = "nFromUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        public Facility From
        {
            // Plain get and set with no change notification, and assigning a Facility does not
            // update nFromUID. The Association joins nFromUID to the facility's nFacilityUID;
            // JsonIgnore and ScriptIgnore keep it out of serialised output, and
            // EditorBrowsable(Never) hides it from IntelliSense.
            get { return this._From; }
            set { this._From = value; }
        }

        /// <summary />
        [global::Newtonsoft.Json.JsonIgnoreAttribute()]
        [global::System.Web.Script.Serialization.ScriptIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Facility_Shipment1", Storage = "_MarkFor", ThisKey = "nMarkForUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        public Facility MarkFor
        {
            // Joins through the nullable nMarkForUID, so when that key is null no Facility matches
            // the join.
            get { return this._MarkFor; }
            set { this._MarkFor = value; }
        }

        /// <summary />
        [global::Newtonsoft.Json.JsonIgnoreAttribute()]
        [global::System.Web.Script.Serialization.ScriptIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Facility_Shipment2", Storage = "_To", ThisKey = "nToUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        public Facility To
        {
            // Joins nToUID to nFacilityUID; as with From, setting this reference leaves nToUID
            // unchanged.
            get { return this._To; }
            set { this._To = value; }
        }

        #endregion Navigation Properties

        #region Methods

        /// <summary />
        public bool IsLocked()
        {
            // Any non-zero lShipped locks the record, for example 1 or -1; this reads only the
            // flag, so the date and item checks in Validate play no part.
            return lShipped != 0;
        }

        /// <summary />
        public override void Validate(CymeToDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            // Checks add errors to state rather than throwing, so every check runs and the caller
            // reads the model state. For example, lShipped = 1 with tShippedDate null adds an
            // error keyed to tShippedDate, so it shows beside that field.
            if ((lShipped != 0) && !tShippedDate.HasValue)
            {
                state.AddModelError("tShippedDate", L.__("SPECIFY_SHIP_DATE_IF_YOU_WANT_TO_MARK_RECORD_SHIPPED_MSG"));
            }

            // confirm at least one shipment item
            int shipmentItemCount = db.ShipmentItems.Where(si => (si.nShipmentUID ?? GuidHelper.KnownGuids.GuidNewRecord) == this.nShipmentUID && si.lActive != 0 && si.lDeleted == 0).Count();
            // The count query above runs whatever lShipped is, but only matters when shipped. The
            // ?? maps an item with no shipment key to the new-record marker, so for a shipment not
            // yet inserted, whose key is still the marker, unattached active items count as its
            // own.
            if (lShipped != 0 && shipmentItemCount == 0)
            {
                // Keyed to GENERAL_VALIDATION_ERROR rather than a property name, because the
                // missing data is the item list and not a field of this record. With lShipped = 1,
                // no date and no items, both errors are added.
                state.AddModelError("GENERAL_VALIDATION_ERROR", L.__("ADD_ONE_SHIPMENT_ITEM_BEFORE_MARKING_THIS_RECORD_AS_SHIPPED_MSG"));
            }
            // Base validation runs last, after both shipment checks, so its errors follow theirs,
            // and it receives the same db, state and formData.
            base.Validate(db, state, formData);
        }

        /// <summary />
        public string GenerateShipmentNumber()
        {
            // Prefix and suffix are read from system defaults with "" passed as the default
            // argument. The three settings are read on every call, so a changed setting takes
            // effect for the next number.
            string sPrefix = SystemDefault.GetValue("Shipping - Prefix", "");
            string sSuffix = SystemDefault.GetValue("Shipping - Suffix", "");
            // Starting value before TryParse; TryParse writes its out argument on every call, so
            // this 10 does not survive it.
            int iLength = 10;
            // If the returned text does not parse, TryParse sets iLength to 0 rather than keeping
            // 10; for example "12" gives 12 and "abc" gives 0. The "10" passed as the default
            // argument is the only other source of 10.
            int.TryParse(SystemDefault.GetValue("Shipping - Length", "10"), out iLength);
            // SHIPMENTCOUNTER names the counter that Helper.GenerateCountNumber works from, and
            // iLength is its length argument. The result is built only from these settings and the
            // counter name, none of this shipment's fields.
            return Helper.GenerateCountNumber(sPrefix, sSuffix, "SHIPMENTCOUNTER", iLength);
        }
        #endregion Methods
    }
}
