/*
 * Maps the dbo.Calendar table to a LINQ to SQL entity. It holds a task subject, notes, a due date,
 * completion and non-workday values, and the audit fields declared on MetTrackModel. Reads use
 * either the spl_Calendar_RETRIEVE and spl_Calendar_LIST stored procedures or a LINQ predicate on
 * db.Calendar. Writes use the spl_Calendar INSERT, UPDATE and DELETE procedures. Each public
 * static reader opens and disposes its own CymeToDataContext and forwards to an internal overload
 * that takes a caller's context. Insert and Update stamp the control fields before calling their
 * procedure, and every property setter raises change notifications only when the value actually
 * differs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Data.SqlClient;
using GuidHelper;
using System.Web;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// Links Calendar_Metadata for data annotation lookup, names nCalendarUID as the data service
    /// key and maps the class to dbo.Calendar.
    /// </summary>
    [MetadataType(typeof(Calendar_Metadata))]
    [DataServiceKey("nCalendarUID")]
    [Table(Name = "dbo.Calendar")]
    public class Calendar : MetTrackModel
    {
        /// <summary>
        /// Backing fields for the mapped columns. Each Column attribute below names its field by
        /// Storage string, so renaming a field means changing that string as well.
        /// </summary>
        private Guid _nCalendarUID;
        private Nullable<int> _lTaskComplete;
        private Nullable<int> _lNonWorkday;
        private Nullable<DateTime> _tTaskDueDate;
        private string _cTaskSubject;
        private string _mNotes;
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        private Guid _nAddFacilityUID;
        private Guid _nAddUserUID;
        private DateTime _tAddTime;
        private Guid _nUpdateFacilityUID;
        private Guid _nUpdateUserUID;
        private DateTime _tUpdateTime;
        private DateTime _tMobileTime;
        private Nullable<DateTime> _tSystemUpdateTime;
        private Nullable<Guid> _nImportUID;

        #region validation logic
        /// <summary>
        /// perform validation checks against records; realize errors
        /// </summary>
        public override void Validate(CymeToDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            // A subject that is null, empty or only whitespace adds a required-field error keyed
            // to cTaskSubject, with its text taken from L.__.
            if (string.IsNullOrWhiteSpace(cTaskSubject)) state.AddModelError("cTaskSubject", L.__("VALIDATION_FIELD_REQUIRED"));
            // Base checks add to the same ModelState. The db and formData arguments are not
            // forwarded; the second argument is passed as null.
            base.Validate(state, null);
        }
        #endregion

        #region Calendar Constructor
        /// <summary>
        /// required constructor for all tables for metadata to work correctly
        /// </summary>
        static Calendar()
        {
            // Registers a provider that lets TypeDescriptor-based readers see the attributes on
            // Calendar_Metadata as if they were declared on Calendar. Placing this in the static
            // constructor makes it run once, before the type is first used.
            TypeDescriptor.AddProvider(
                new AssociatedMetadataTypeTypeDescriptionProvider(
                    typeof(Calendar)), typeof(Calendar));
        }

        public Calendar()
        {
            // New instances start with the KnownGuids.GuidNewRecord key. Insert replaces it with
            // the Guid the procedure returns.
            nCalendarUID = KnownGuids.GuidNewRecord;
        }
        #endregion

        /// <summary>
        /// Both serializer attributes keep these table-description members out of JSON output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
         public override string TableName
        {
            // Gives the table name without its dbo schema prefix.
            get { return "Calendar"; }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nCalendarUID"; }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override Guid PrimaryKey
        {
            // Returns nCalendarUID, so PrimaryKey and PrimaryKeyName refer to the same column.
            get { return nCalendarUID; }
        }

        /// <summary>
        /// Retrieves a single Calendar
        /// </summary>
        /// <param name="id">Calendar uid</param>
        /// <returns></returns>
        public static Calendar Retrieve(Guid id)
        {
            // The context is disposed when this returns. The result is already materialized by
            // FirstOrDefault, so it stays readable afterwards.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Internal overloads use the caller's context and leave its disposal to the caller.
        /// </summary>
        internal static Calendar Retrieve(Guid id, CymeToDataContext db)
        {
            // Returns null when the procedure yields no row for the id, so callers must check for
            // null.
            return db.spl_Calendar_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Retrieves a list of Calendars
        /// </summary>
        /// <returns>IQueryable<Calendar></returns>
        public static IQueryable<Calendar> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<Calendar> GetList(bool includeInactive, CymeToDataContext db)
        {
            // includeInactive is passed as 1 or 0. ToList runs the procedure and buffers the rows
            // before AsQueryable, so the result outlives the context the public overload disposes.
            // Any further LINQ operators on it run in memory, not in SQL.
            return db.spl_Calendar_LIST((includeInactive ? 1 : 0)).ToList().AsQueryable();
        }

        /// <summary>
        /// Retrieves a list of Calendars, based on a predicate
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public static IEnumerable<Calendar> GetList(Expression<Func<Calendar, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The predicate is an expression tree translated to SQL. Members or methods LINQ to SQL
        /// cannot translate fail when ToList executes the query.
        /// </summary>
        internal static IEnumerable<Calendar> GetList(Expression<Func<Calendar, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                var lq = db.Calendar.Where(predicate).Select(ob => ob);
                // ToList executes the query while the context is still open.
                return lq.ToList();
            }
            else
            {
                // Keeps only rows with lDeleted equal to 0 and a nonzero lActive. For example,
                // lActive 1 with lDeleted 0 passes, while lActive 1 with lDeleted 1, or lActive 0
                // with lDeleted 0, is dropped.
                var lq = db.Calendar.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
            return lq.ToList();
            }
        }

        internal override Guid Insert(CymeToDataContext db)
        {
            // Must run first, because the add facility and add user values passed below are read
            // from this object after the stamping.
            UpdateControlFields(db, StampType.AddStamp);
            // The key goes in as GuidNewRecord and comes back through the ref parameter. tAddTime,
            // the update fields, tMobileTime and tSystemUpdateTime are not among the arguments.
            Guid? nCalendarUIDout = KnownGuids.GuidNewRecord; db.spl_Calendar_INSERT((Int32?)lTaskComplete, (Int32?)lNonWorkday, (DateTime?)tTaskDueDate, (String)cTaskSubject, (String)mNotes, (Int32?)lActive, (Int32?)lDeleted, (Int32?)lApproved, (Int32?)lAdded, (Guid?)nAddFacilityUID, (Guid?)nAddUserUID, nImportUID, ref nCalendarUIDout);

            // .Value throws InvalidOperationException if the procedure leaves the output null.
            // Otherwise the new key is stored on the entity and returned.
            nCalendarUID = nCalendarUIDout.Value;
            return (nCalendarUIDout.Value);
        }

        internal override bool Update(CymeToDataContext db)
        {
            // Stamps first, since nUpdateFacilityUID and nUpdateUserUID are read in the call
            // below.
            UpdateControlFields(db, StampType.UpdateStamp);
            // The row is addressed by nCalendarUID. The add fields and the timestamps are not
            // passed.
            db.spl_Calendar_UPDATE((Guid?)nCalendarUID, (Int32?)lTaskComplete, (Int32?)lNonWorkday, (DateTime?)tTaskDueDate, (String)cTaskSubject, (String)mNotes, (Int32?)lActive, (Int32?)lDeleted, (Int32?)lApproved, (Int32?)lAdded, (Guid?)nUpdateFacilityUID, (Guid?)nUpdateUserUID, nImportUID);

            // The result does not reflect how many rows changed. An error from the procedure call
            // propagates rather than producing false.
            return true;
        }

        internal override byte Delete(CymeToDataContext db)
        {
            // Sends the key plus the update user and facility. The affected-row count comes back
            // through the ref byte, which starts at 0.
            byte? intRowsAffected = (byte?)0; db.spl_Calendar_DELETE((Guid?)nCalendarUID, (Guid?)nUpdateUserUID, (Guid?)nUpdateFacilityUID, ref intRowsAffected);
            // Returns the byte the procedure wrote back. .Value throws if that value is null.
            return (intRowsAffected.Value);
        }

        /// <summary>
        /// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency comparison
        /// when changes are submitted.
        /// </summary>
        [Required]
        [Column(Storage = "_nCalendarUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nCalendarUID
        {
            get { return this._nCalendarUID; }
            set
            {
                // Assigning an equal value raises nothing. Otherwise SendPropertyChanging runs
                // before the assignment and SendPropertyChanged after it, and every setter below
                // repeats this guard and order.
                if ((this._nCalendarUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCalendarUID = value;
                    this.SendPropertyChanged("nCalendarUID");
                }
            }
        }

        [Column(Storage = "_lTaskComplete", DbType = "Int", CanBeNull = true)]
        public Nullable<int> lTaskComplete
        {
            get { return this._lTaskComplete; }
            set
            {
                // Nullable comparison treats null as equal to null, so assigning null over null
                // raises no notification, while null to 1 does.
                if ((this._lTaskComplete != value))
                {
                    this.SendPropertyChanging();
                    this._lTaskComplete = value;
                    this.SendPropertyChanged("lTaskComplete");
                }
            }
        }

        [Column(Storage = "_lNonWorkday", DbType = "Int", CanBeNull = true)]
        public Nullable<int> lNonWorkday
        {
            get { return this._lNonWorkday; }
            set
            {
                if ((this._lNonWorkday != value))
                {
                    this.SendPropertyChanging();
                    this._lNonWorkday = value;
                    this.SendPropertyChanged("lNonWorkday");
                }
            }
        }

        [Column(Storage = "_tTaskDueDate", DbType = "DateTime", CanBeNull = true)]
        public Nullable<System.DateTime> tTaskDueDate
        {
            get { return this._tTaskDueDate; }
            set
            {
                if ((this._tTaskDueDate != value))
                {
                    this.SendPropertyChanging();
                    this._tTaskDueDate = value;
                    this.SendPropertyChanged("tTaskDueDate");
                }
            }
        }

        /// <summary>
        /// StringLength(1000) matches the NVarChar(1000) column, so longer subjects can be rejected
        /// by data annotation validation before reaching the database.
        /// </summary>
        [StringLength(1000)]
        [Column(Storage = "_cTaskSubject", DbType = "NVarChar(1000)", CanBeNull = true)]
        public string cTaskSubject
        {
            get { return this._cTaskSubject; }
            set
            {
                // String inequality compares contents, so assigning an equal string from a
                // different instance raises no events.
                if ((this._cTaskSubject != value))
                {
                    this.SendPropertyChanging();
                    this._cTaskSubject = value;
                    this.SendPropertyChanged("cTaskSubject");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) with no StringLength attribute, so notes carry no length check here,
        /// unlike cTaskSubject.
        /// </summary>
        [Column(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mNotes
        {
            get { return this._mNotes; }
            set
            {
                if ((this._mNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mNotes = value;
                    this.SendPropertyChanged("mNotes");
                }
            }
        }

        /// <summary>
        /// GetList's default filter keeps only rows where this value is nonzero.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get { return this._lActive; }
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
        /// GetList's default filter keeps only rows where this value is 0.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get { return this._lDeleted; }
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

        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get { return this._lApproved; }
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

        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get { return this._lAdded; }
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
        /// nAddFacilityUID and nAddUserUID are the audit values Insert sends.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nAddFacilityUID
        {
            get { return this._nAddFacilityUID; }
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

        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nAddUserUID
        {
            get { return this._nAddUserUID; }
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
        /// Mapped NOT NULL but not passed by Insert, so the stored value is set by the procedure or
        /// the column default, not taken from this property.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tAddTime
        {
            get { return this._tAddTime; }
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
        /// Sent by both Update and Delete, together with nUpdateUserUID.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nUpdateFacilityUID
        {
            get { return this._nUpdateFacilityUID; }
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

        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nUpdateUserUID
        {
            get { return this._nUpdateUserUID; }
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

        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tUpdateTime
        {
            get { return this._tUpdateTime; }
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
        /// Mapped, but none of the three write procedures here receives it.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tMobileTime
        {
            get { return this._tMobileTime; }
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
        /// The only nullable audit timestamp; none of the write procedures here receives it either.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override Nullable<DateTime> tSystemUpdateTime
        {
            get { return this._tSystemUpdateTime;}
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
        /// Passed to both Insert and Update. A null value is sent to the procedure as a database
        /// null.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<Guid> nImportUID 
        {
            get { return this._nImportUID; }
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
    }


    /// <summary>
    /// Metadata for validation, etc. 
    /// </summary>
    public class Calendar_Metadata
    {
        /// <summary>
        /// Marks cTaskSubject as required through the provider registered in Calendar's static
        /// constructor. The message is the resource key that Validate passes to L.__.
        /// </summary>
        [Required(ErrorMessage = "VALIDATION_FIELD_REQUIRED")]
        public string cTaskSubject { get; set; }
    }

}
