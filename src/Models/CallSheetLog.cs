using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json;
using bravator.Helpers;
using System.Web.Script.Serialization;

namespace bravator.Models
{
    /// <summary>
    /// Class that represents a single CallSheetLog.
    /// CallSheetLog is a 1:m table relationship with CallSheet
    /// </summary>
    [MetadataType(typeof(CallSheetLogMetadata))]
    [DataServiceKey("nCallSheetLogUID")]
    [Table(Name = "dbo.CallSheetLog")]
    public class CallSheetLog : MetTrackModel
    {
        /// <summary>
        /// Instance variable for the <see cref="nCallSheetLogUID" /> property.
        /// </summary>
        private Guid _nCallSheetLogUID;

        /// <summary>
        /// Instance variable for the <see cref="nCallSheetUID" /> property.
        /// </summary>
        private Guid _nCallSheetUID;

        /// <summary>
        /// Instance variable for the <see cref="nUserUID" /> property.
        /// </summary>
        private Guid _nUserUID;

        /// <summary>
        /// Instance variable for the <see cref="tDate" /> property.
        /// </summary>
        private DateTime _tDate;

        /// <summary>
        /// Instance variable for the <see cref="cStatus" /> property.
        /// </summary>
        private string _cStatus;

        /// <summary>
        /// Instance variable for the <see cref="cType" /> property.
        /// </summary>
        private string _cType;

        /// <summary>
        /// Instance variable for the <see cref="cLocation" /> property.
        /// </summary>
        private string _cLocation;

        /// <summary>
        /// Instance variable for the <see cref="mLogNote" /> property.
        /// </summary>
        private string _mLogNote;

        /// <summary>
        /// Instance variable for the <see cref="tStatusEndDate" /> property.
        /// </summary>
        private DateTime? _tStatusEndDate;

        /// <summary>
        /// Instance variable for <see cref="lActive" /> property.
        /// </summary>
        private int _lActive;

        /// <summary>
        /// Instance variable for <see cref="lDeleted" /> property.
        /// </summary>
        private int _lDeleted;

        /// <summary>
        /// Instance variable for <see cref="lApproved" /> property.
        /// </summary>
        private int _lApproved;

        /// <summary>
        /// Instance variable for <see cref="lAdded" /> property.
        /// </summary>
        private int _lAdded;

        /// <summary>
        /// Instance variable for <see cref="nAddFacilityUID" /> property.
        /// </summary>
        private Guid _nAddFacilityUID;

        /// <summary>
        /// Instance variable for <see cref="nAddUserUID" /> property.
        /// </summary>
        private Guid _nAddUserUID;

        /// <summary>
        /// Instance variable for <see cref="tAddTime" /> property.
        /// </summary>
        private DateTime _tAddTime;

        /// <summary>
        /// Instance variable for <see cref="nUpdateFacilityUID" /> property.
        /// </summary>
        private Guid _nUpdateFacilityUID;

        /// <summary>
        /// Instance variable for <see cref="nUpdateUserUID" /> property.
        /// </summary>
        private Guid _nUpdateUserUID;

        /// <summary>
        /// Instance variable for <see cref="tUpdateTime" /> property.
        /// </summary>
        private DateTime _tUpdateTime;

        /// <summary>
        /// Instance variable for <see cref="tMobileTime"/> property.
        /// </summary>
        private DateTime _tMobileTime;

        /// <summary>
        /// Instance variable for <see cref="tSystemUpdateTime"/> property.
        /// </summary>
        private DateTime? _tSystemUpdateTime;

        /// <summary>
        /// Instance variable for <see cref="nImportUID"/> property.
        /// </summary>
        private Guid? _nImportUID;

        /// <summary>
        /// Instance variable for <see cref="User" /> property.
        /// </summary>
        private User _User;

        /// <summary>
        /// Instance variable for <see cref="CallSheet" /> property.
        /// </summary>
        private CallSheet _CallSheet;
        #region Non-Table Helper functions
        public bool IsWorkOrderClosed()
        {
            // This loads the work order with a separate lookup, not through the CallSheet
            // association property, which this class never fills. Each call is one database round
            // trip.
            var callsheet = CallSheet.Retrieve(nCallSheetUID);
            if (callsheet == null)
                return false;


            // The compare ignores case and uses the current culture, so "Closed" and "CLOSED" both
            // match. A null status compares as unequal and yields false.
            return string.Compare(callsheet.cCallSheetStatus, "closed", true) == 0;
        }

        public bool IsWorkOrderComplete()
        {
            var callsheet = CallSheet.Retrieve(nCallSheetUID);
            // A missing work order is treated as not complete rather than raising an error.
            if (callsheet == null)
                return false;

            // This uses the same case-insensitive rule as IsWorkOrderClosed. Only the exact word
            // matches, so a status with surrounding spaces returns false.
            return string.Compare(callsheet.cCallSheetStatus, "complete", true) == 0;
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Initializes the <see cref="CallSheetLog" /> class.
        /// </summary>
        static CallSheetLog()
        {
            // This registers the metadata-type provider once per type, so TypeDescriptor-based
            // validation sees attributes declared on CallSheetLogMetadata as if they were on this
            // class.
            TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheetLog)), typeof(CallSheetLog));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CallSheetLog" /> class.
        /// </summary>
        /// <remarks>
        /// This object is for inserting new records that don't already exist.
        /// For updating or deleting, first call the static Retrieve,
        /// then manipulate the returned object.
        /// </remarks>
        public CallSheetLog()
        {
            // New instances carry the sentinel key, marking them as not yet stored. Insert
            // replaces it with the key the database returns.
            nCallSheetLogUID = GuidHelper.KnownGuids.GuidNewRecord;
        }
        #endregion
        #region Abstract DB Operation Overrides

        #pragma warning disable 1591
        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName
        {
            // The base class uses this name for its table-level operations, so it must match the
            // mapped table without the schema prefix.
            get { return "CallSheetLog"; }
        }

        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName
        {
            // This must match the primary key column name exactly, because it is returned as a
            // plain string.
            get { return "nCallSheetLogUID"; }
        }

        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override Guid PrimaryKey
        {
            // This is the same value as nCallSheetLogUID, so on unsaved instances it is the
            // sentinel key.
            get { return nCallSheetLogUID; }
        }


        #pragma warning restore 1591

        /// <summary>
        /// Gets a CallSheetLog given a specific ID.
        /// </summary>
        /// <param name="id">The ID of the CallSheetLog to get.</param>
        /// <returns>A new instance of CallSheetLog that represents the record in the database, or null if it does not exist.</returns>
        public static CallSheetLog Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                // The context is disposed when this returns, so the returned object is used
                // without an open context.
                return Retrieve(id, db);
            }
        }

        internal static CallSheetLog Retrieve(Guid id, CymeToDataContext db)
        {
            // FirstOrDefault returns null when the procedure yields no row, which callers rely on
            // as the not-found result.
            return db.spl_CallSheetLog_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Gets a list of all undeleted CallSheetLogs.
        /// </summary>
        /// <param name="includeInactive">Whether to include inactive items or not.</param>
        /// <returns>An IQueryable list of CallSheetLog objects.</returns>
        public static IQueryable<CallSheetLog> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                // The inner overload materializes the rows before this using block disposes the
                // context.
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<CallSheetLog> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The rows are copied into a list while the context is still open. The caller's using
            // block disposes it right after this returns. The result is an in-memory IQueryable,
            // so any further Where or OrderBy runs in memory, not as SQL. The flag reaches the
            // procedure as 1 or 0, never null.
            return db.spl_CallSheetLog_LIST(includeInactive ? (int?)1 : (int?)0).ToList().AsQueryable();
        }

        /// <summary>
        /// Gets a list of all undeleted CallSheetLogs that match the supplied predicate.
        /// </summary>
        /// <param name="predicate">The predicate to specify specific matching results.</param>
        /// <param name="includeInactive">Whether to include inactive items or not.</param>
        /// <returns>An IEnumberable list of CallSheetLog objects.</returns>
        public static IEnumerable<CallSheetLog> GetList(Expression<Func<CallSheetLog, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                // The returned list is already materialized, so enumerating it after this context
                // is disposed is valid.
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// LINQ to SQL translates the predicate to SQL, so it may use only mapped columns and
        /// translatable calls. A method defined only in C# throws when the query runs.
        /// </summary>
        internal static IEnumerable<CallSheetLog> GetList(Expression<Func<CallSheetLog, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive set, no status filter is applied at all, so rows with lDeleted
            // nonzero are returned as well as inactive ones.
            if (includeInactive)
            {
                var query = db.CallSheetLog
                    .Where(predicate)
                    .Select(ob => ob);
                // ToList has to run here. The context is disposed by the caller's using block, and
                // a deferred query would fail when enumerated after that.
                return query.ToList();
            }
            else
            {
                var query = db.CallSheetLog
                    .Where(predicate)
                    .Where(w => w.lDeleted == 0 && w.lActive != 0)
                    .Select(ob => ob);
                // The list is materialized for the same reason as above, before the caller's
                // context is disposed.
                return query.ToList();
            }
        }

        /// <summary>
        /// Inserts a new record into the database, and sets the new <see cref="nCallSheetLogUID" /> identifier.
        /// This code is generally only for classes that set the <see cref="PrimaryKey" /> property explicitly.
        /// Be sure your database store procedure returns the new pk.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamping comes before the procedure call so that the add user and add facility
            // values passed below are the current ones.
            UpdateControlFields(db, StampType.AddStamp);

            // This seeds the ref output parameter with the sentinel key. The procedure is expected
            // to overwrite it with the key of the new row. If it comes back null, .Value throws
            // InvalidOperationException.
            Guid? newPK = GuidHelper.KnownGuids.GuidNewRecord;
            // Only the add stamps go in here. tAddTime, tMobileTime and tSystemUpdateTime are not
            // passed, so any values they get come from the procedure or the table.
            db.spl_CallSheetLog_INSERT(nCallSheetUID, nUserUID, tDate, cStatus, cType, cLocation, mLogNote, tStatusEndDate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newPK);
            // The object takes the new key so that a later Update or Delete on this same instance
            // targets the row just inserted rather than the sentinel.
            nCallSheetLogUID = newPK.Value;

            return newPK.Value;
        }

        /// <summary>
        /// Updates an existing database record to match the values of the current object.
        /// </summary>
        /// <returns>True if the update succeeds; false otherwise.</returns>
        internal override bool Update(CymeToDataContext db)
        {
            // Stamping must precede the call so that the update user and update facility passed
            // below reflect this save.
            UpdateControlFields(db, StampType.UpdateStamp);

            // The add stamps, tAddTime, tUpdateTime, tMobileTime and tSystemUpdateTime are not
            // sent. Changing them on the object has no effect through this path.
            db.spl_CallSheetLog_UPDATE(nCallSheetLogUID, nCallSheetUID, nUserUID, tDate, cStatus, cType, cLocation, mLogNote, tStatusEndDate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);

            // This always returns true. A failing update shows up only as an exception thrown by
            // the procedure call, never as false.
            return true;
        }

        /// <summary>
        /// Marks an object as deleted, but does not remove it from the database.
        /// </summary>
        /// <returns>1 on success, anything else failure.</returns>
        internal override byte Delete(CymeToDataContext db)
        {
            // This starts at 0 so that a procedure which does not set the output leaves a
            // non-success value. If the procedure sets it to null, .Value throws.
            byte? return_value = 0;

            // This is a soft delete by key, stamped with the update user and facility already on
            // the object. The in-memory lDeleted is not changed by this call.
            db.spl_CallSheetLog_DELETE(nCallSheetLogUID, nUpdateUserUID, nUpdateFacilityUID, ref return_value);
            return return_value.Value;
        }


        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the gets or sets the value of _nCallSheetLogUID.
        /// </summary>
        [Required]
        [Column(Storage = "_nCallSheetLogUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nCallSheetLogUID
        {
            get { return _nCallSheetLogUID; }
            set
            {
                // Notifications fire only on an actual change. Assigning the same value leaves
                // change tracking untouched.
                if (_nCallSheetLogUID != value)
                {
                    // SendPropertyChanging is called before the field is assigned, so listeners
                    // can record the old value. Swapping the order would hand them the new one.
                    SendPropertyChanging();
                    _nCallSheetLogUID = value;
                    SendPropertyChanged("nCallSheetLogUID");
                }
            }
        }

        /// <summary>
        /// Gets or sets the gets or sets the value of _nCallSheetUID.
        /// </summary>
        [Required]
        [ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
        [Column(Storage = "_nCallSheetUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nCallSheetUID
        {
            get { return _nCallSheetUID; }
            set
            {
                if (_nCallSheetUID != value)
                {
                    SendPropertyChanging();
                    _nCallSheetUID = value;
                    SendPropertyChanged("nCallSheetUID");
                }
            }
        }

        /// <summary>
        /// Gets or sets the gets or sets the value of _nUserUID.
        /// </summary>
        [Required]
        [ForeignKey("User", "Users", "nUserUID")]
        [Column(Storage = "_nUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nUserUID
        {
            get { return _nUserUID; }
            set
            {
                if (_nUserUID != value)
                {
                    SendPropertyChanging();
                    _nUserUID = value;
                    SendPropertyChanged("nUserUID");
                }
            }
        }

        /// <summary>
        /// Gets or sets the gets or sets the value of _tDate.
        /// </summary>
        [Required]
        [Column(Storage = "_tDate", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public DateTime tDate
        {
            get { return _tDate; }
            set
            {
                if (_tDate != value)
                {
                    SendPropertyChanging();
                    _tDate = value;
                    SendPropertyChanged("tDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the gets or sets the value of _cStatus.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [Column(Storage = "_cStatus", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string cStatus
        {
            get { return _cStatus; }
            set
            {
                if (_cStatus != value)
                {
                    SendPropertyChanging();
                    _cStatus = value;
                    SendPropertyChanged("cStatus");
                }
            }
        }

        /// <summary>
        /// Gets or sets the gets or sets the value of _cType.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [Column(Storage = "_cType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string cType
        {
            get { return _cType; }
            set
            {
                if (_cType != value)
                {
                    SendPropertyChanging();
                    _cType = value;
                    SendPropertyChanged("cType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the gets or sets the value of _cLocation.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cLocation", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cLocation
        {
            get { return _cLocation; }
            set
            {
                if (_cLocation != value)
                {
                    SendPropertyChanging();
                    _cLocation = value;
                    SendPropertyChanged("cLocation");
                }
            }
        }

        /// <summary>
        /// Gets or sets the gets or sets the value of _mLogNote.
        /// </summary>
        [Column(Storage = "_mLogNote", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mLogNote
        {
            get { return _mLogNote; }
            set
            {
                if (_mLogNote != value)
                {
                    SendPropertyChanging();
                    _mLogNote = value;
                    SendPropertyChanged("mLogNote");
                }
            }
        }

        /// <summary>
        /// Gets or sets the gets or sets the value of _tStatusEndDate.
        /// </summary>
        [Column(Storage = "_tStatusEndDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tStatusEndDate
        {
            get { return _tStatusEndDate; }
            set
            {
                if (_tStatusEndDate != value)
                {
                    SendPropertyChanging();
                    _tStatusEndDate = value;
                    SendPropertyChanged("tStatusEndDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the gets or sets the value of _lActive.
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
        /// Gets or sets the gets or sets the value of _lDeleted.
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
        /// Gets or sets the gets or sets the value of _lApproved.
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
        /// Gets or sets the gets or sets the value of _lAdded.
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
        /// Gets or sets the gets or sets the value of _nAddFacilityUID.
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
        /// Gets or sets the gets or sets the value of _nAddUserUID.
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
        /// Gets or sets the gets or sets the value of _tAddTime.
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
        /// Gets or sets the gets or sets the value of _nUpdateFacilityUID.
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
        /// Gets or sets the gets or sets the value of _nUpdateUserUID.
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
        /// Gets or sets the gets or sets the value of _tUpdateTime.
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
        /// Gets or sets the gets or sets the value of _tMobileTime.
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
        /// Gets or sets the gets or sets the value of _tSystemUpdateTime.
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
        /// Gets or sets the gets or sets the value of _nImportUID.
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
        #endregion


        #region Association Definitions
        //--------------------------------------------------------------------------------
        // Foreign Key Associations
        //--------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the value of _User.
        /// </summary>
        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "User_CallSheetLog", Storage = "_User", ThisKey = "nUserUID", OtherKey = "nUserUID", IsForeignKey = true)]
        public User User
        {
            // This is a plain field with no change notification and no lazy loading. It stays null
            // unless some caller assigns it.
            get { return _User; }
            set { _User = value; }
        }

        /// <summary>
        /// Gets or sets the value of _CallSheet.
        /// </summary>
        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "CallSheet_CallSheetLog", Storage = "_CallSheet", ThisKey = "nCallSheetUID", OtherKey = "nCallSheetUID", IsForeignKey = true)]
        public CallSheet CallSheet
        {
            // This is not filled by Retrieve or GetList here. IsWorkOrderClosed and
            // IsWorkOrderComplete load the work order themselves instead.
            get { return _CallSheet; }
            set { _CallSheet = value; }
        }
        #endregion

        /// <summary>
        /// Metadata class for <see cref="CallSheetLog" />.
        /// </summary>
        public class CallSheetLogMetadata
        {
        }
    }
}
