/*
 * Maps one row of dbo.FacilityJobLink through LINQ to SQL attributes. Each row ties a job number
 * to a working facility and, optionally, to a second facility. Reads go either through stored
 * procedures or through a LINQ query on the data context's FacilityJobLink table. Writes go
 * through insert, update and delete stored procedures. The public static reads open and dispose
 * their own CymeToDataContext and hand off to internal overloads, which take a context the caller
 * owns so several calls can share one. Insert and Update first stamp the control fields through
 * the base class, then copy the properties into the procedure arguments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Web.Script.Serialization;
using bravator.Helpers;
using GuidHelper;
using Newtonsoft.Json;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names the key property for data-service clients, and Table binds the class to
    /// dbo.FacilityJobLink for LINQ to SQL.
    /// </summary>
    [DataServiceKey("nFacilityJobLinkUID")]
    [Table(Name = "dbo.FacilityJobLink")]
    public class FacilityJobLink : MetTrackModel
    {
        /// <summary>
        /// Runs once, before the type is first used. It registers a description provider so that
        /// TypeDescriptor lookups on this type also see attributes declared on an associated
        /// metadata class.
        /// </summary>
        static FacilityJobLink()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(FacilityJobLink)), typeof(FacilityJobLink));
        }

        public FacilityJobLink()
        {
            // A new object carries the new-record marker GUID as its key until Insert overwrites
            // it with the key the insert procedure returns.
            nFacilityJobLinkUID = KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// TableName, PrimaryKeyName and PrimaryKey tell the base class which table, key column and
        /// key value to work with. The ignore attributes keep all three out of JSON and script
        /// serialization.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string TableName
        {
            get { return "FacilityJobLink"; }
        }

        [JsonIgnore, ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nFacilityJobLinkUID"; }
        }

        [JsonIgnore, ScriptIgnore]
        public override System.Guid PrimaryKey
        {
            get { return nFacilityJobLinkUID; }
        }

        /// <summary>
        /// Convenience overload that owns a short-lived context. FirstOrDefault runs the procedure
        /// before the context is disposed, so the returned object is already loaded.
        /// </summary>
        public static bravator.Models.FacilityJobLink Retrieve(Guid id)
        {
            using(CymeToDataContext db = new CymeToDataContext())
            {
                return bravator.Models.FacilityJobLink.Retrieve(id, db);
            }
        }

        internal static bravator.Models.FacilityJobLink Retrieve(Guid id, CymeToDataContext db)
        {
            // Takes the first row the retrieve procedure yields, or null when it yields none;
            // callers must check for null.
            return db.spl_FacilityJobLink_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The context is disposed on return, which only works because the internal overload has
        /// already materialized the rows.
        /// </summary>
        public static IQueryable<bravator.Models.FacilityJobLink> GetList(Boolean includeInactive = false)
        {
            using(CymeToDataContext db = new CymeToDataContext())
            {
                return bravator.Models.FacilityJobLink.GetList(includeInactive, db);
            }
        }

        internal static IQueryable<bravator.Models.FacilityJobLink> GetList(Boolean includeInactive, CymeToDataContext db)
        {
            // The boolean becomes 1 or 0 for the procedure's integer parameter. ToList reads every
            // row while the context is alive. AsQueryable then wraps that in-memory list, so any
            // further LINQ the caller adds runs in memory rather than in SQL.
            return db.spl_FacilityJobLink_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }


        /// <summary>
        /// Filters with a caller-supplied expression instead of the list procedure. The result is a
        /// fully loaded list, so it stays usable after this overload disposes its context.
        /// </summary>
        public static IEnumerable<bravator.Models.FacilityJobLink> GetList(System.Linq.Expressions.Expression<Func<FacilityJobLink, Boolean>> predicate, Boolean includeInactive = false)
        {
            using(CymeToDataContext db = new CymeToDataContext())
            {
                return bravator.Models.FacilityJobLink.GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<bravator.Models.FacilityJobLink> GetList(System.Linq.Expressions.Expression<Func<FacilityJobLink, Boolean>> predicate, Boolean includeInactive, CymeToDataContext db)
        {
            // With includeInactive set, every row matching the predicate is returned, deleted and
            // inactive ones included.
            if(includeInactive)
            {
                // Select(ob => ob) is an identity projection and leaves the rows unchanged.
                var query = db.FacilityJobLink.Where(predicate).Select(ob => ob);
                return query.ToList();
            }
            else
            {
                // The predicate and the flag tests are combined into one SQL query, so the
                // predicate must use only expressions LINQ to SQL can translate. For example, a
                // row with lActive 1 and lDeleted 0 is kept. A row with lActive 0, or with
                // lDeleted 1, is dropped, since any nonzero lActive counts as active but only a
                // zero lDeleted counts as not deleted.
                var query = db.FacilityJobLink.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return query.ToList();
            }
        }

        /// <summary>
        /// Stamps the add control fields first, because the procedure call below reads
        /// nAddFacilityUID and nAddUserUID from this object.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);

            // The key goes in as the new-record marker and comes back through the ref argument
            // holding the key the procedure generated. If it came back null, .Value would throw
            // InvalidOperationException.
            Guid? nNewFacilityJobLinkUID = KnownGuids.GuidNewRecord;
            // Only the add facility and add user are passed; tAddTime, tMobileTime and
            // tSystemUpdateTime are not arguments to this procedure.
            var vx = db.spl_FacilityJobLink_INSERT(nFacilityUID, nJobNumberUID, nWorkingFacilityUID, lDefault, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref nNewFacilityJobLinkUID);
            // Writing the new key back means PrimaryKey, Update and Delete on this same object
            // address the inserted row afterwards.
            nFacilityJobLinkUID = nNewFacilityJobLinkUID.Value;
            return nNewFacilityJobLinkUID.Value;
        }

        internal override Boolean Update(CymeToDataContext db)
        {
            // Stamps the update control fields before the call, because nUpdateFacilityUID and
            // nUpdateUserUID are read from this object as procedure arguments.
            UpdateControlFields(db, StampType.UpdateStamp);

            var vx = db.spl_FacilityJobLink_UPDATE(nFacilityJobLinkUID, nFacilityUID, nJobNumberUID, nWorkingFacilityUID, lDefault, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // Returns true whenever the procedure call does not throw; the procedure's own return
            // value is not inspected.
            return true;
        }

        internal override byte Delete(CymeToDataContext db)
        {
            // The byte starts at 0 and is passed by ref, so the caller gets 0 unless the procedure
            // writes another value. What each value means is decided by the procedure.
            byte? returnValue = (byte)0;
            // Unlike Insert and Update, no stamping happens here, so the update user and facility
            // passed are whatever the object already holds.
            db.spl_FacilityJobLink_DELETE(nFacilityJobLinkUID, nUpdateUserUID, nUpdateFacilityUID, ref returnValue);
            return returnValue.Value;
        }


        /// <summary>
        /// The primary key column. UpdateCheck.Never leaves it out of LINQ to SQL's optimistic
        /// concurrency comparison.
        /// </summary>
        [Required]
        [Column(Storage = "_nFacilityJobLinkUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public System.Guid nFacilityJobLinkUID
        {
            get
            {
                return this._nFacilityJobLinkUID;
            }
            set
            {
                // Notifications fire only on a real change: the changing call comes before the
                // field is written, and the changed call comes after, with the property name. Each
                // column property below uses the same pattern.
                if ((this._nFacilityJobLinkUID != value))
                {
                    this.SendPropertyChanging();
                    this._nFacilityJobLinkUID = value;
                    this.SendPropertyChanged("nFacilityJobLinkUID");
                }
            }
        }

        /// <summary>
        /// The only foreign-key GUID that may be null, so a link can exist without this facility;
        /// nWorkingFacilityUID and nJobNumberUID are required.
        /// </summary>
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Column(Storage = "_nFacilityUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nFacilityUID
        {
            get
            {
                return _nFacilityUID;
            }
            set
            {
                // Nullable comparison is lifted, so going from null to a value, or back to null,
                // counts as a change and raises notifications.
                if ((_nFacilityUID != value))
                {
                    SendPropertyChanging();
                    _nFacilityUID = value;
                    SendPropertyChanged("nFacilityUID");
                }
            }
        }

        [ForeignKey("JobNumber", "JobNumbers", "nJobNumberUID")]
        [Required]
        [Column(Storage = "_nJobNumberUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nJobNumberUID
        {
            get
            {
                return _nJobNumberUID;
            }
            set
            {
                if ((_nJobNumberUID != value))
                {
                    SendPropertyChanging();
                    _nJobNumberUID = value;
                    SendPropertyChanged("nJobNumberUID");
                }
            }
        }

        /// <summary>
        /// Points at the same facility table as nFacilityUID, but through its own association
        /// (WorkingFacility), so the two facility references are independent.
        /// </summary>
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Required]
        [Column(Storage = "_nWorkingFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nWorkingFacilityUID
        {
            get
            {
                return _nWorkingFacilityUID;
            }
            set
            {
                if ((_nWorkingFacilityUID != value))
                {
                    SendPropertyChanging();
                    _nWorkingFacilityUID = value;
                    SendPropertyChanged("nWorkingFacilityUID");
                }
            }
        }

        /// <summary>
        /// An integer column sent to both insert and update procedures as is; nothing in this class
        /// reads or restricts its value.
        /// </summary>
        [Required]
        [Column(Storage = "_lDefault", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lDefault
        {
            get
            {
                return _lDefault;
            }
            set
            {
                if ((_lDefault != value))
                {
                    SendPropertyChanging();
                    _lDefault = value;
                    SendPropertyChanged("lDefault");
                }
            }
        }

        /// <summary>
        /// Overrides the base property. Only GetList's predicate overload reads it here, treating
        /// any nonzero value as active.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get
            {
                return _lActive;
            }
            set
            {
                if ((_lActive != value))
                {
                    SendPropertyChanging();
                    _lActive = value;
                    SendPropertyChanged("lActive");
                }
            }
        }

        /// <summary>
        /// Overrides the base property. The predicate list without includeInactive keeps only rows
        /// where this is exactly 0.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get
            {
                return _lDeleted;
            }
            set
            {
                if ((_lDeleted != value))
                {
                    SendPropertyChanging();
                    _lDeleted = value;
                    SendPropertyChanged("lDeleted");
                }
            }
        }

        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get
            {
                return _lApproved;
            }
            set
            {
                if ((_lApproved != value))
                {
                    SendPropertyChanging();
                    _lApproved = value;
                    SendPropertyChanged("lApproved");
                }
            }
        }

        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get
            {
                return _lAdded;
            }
            set
            {
                if ((_lAdded != value))
                {
                    SendPropertyChanging();
                    _lAdded = value;
                    SendPropertyChanged("lAdded");
                }
            }
        }

        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nAddFacilityUID
        {
            get
            {
                return _nAddFacilityUID;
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

        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nAddUserUID
        {
            get
            {
                return _nAddUserUID;
            }
            set
            {
                if ((_nAddUserUID != value))
                {
                    SendPropertyChanging();
                    _nAddUserUID = value;
                    SendPropertyChanged("nAddUserUID");
                }
            }
        }

        /// <summary>
        /// Mapped and stored on the object, but neither the insert nor the update procedure
        /// receives it from here.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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

        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nUpdateFacilityUID
        {
            get
            {
                return _nUpdateFacilityUID;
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

        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nUpdateUserUID
        {
            get
            {
                return _nUpdateUserUID;
            }
            set
            {
                if ((_nUpdateUserUID != value))
                {
                    SendPropertyChanging();
                    _nUpdateUserUID = value;
                    SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// Required column that no procedure call in this class passes; it is filled only when a
        /// row is loaded or set by other code.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// Nullable and mapped for reads; the insert and update procedures here do not receive it.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override Nullable<System.DateTime> tSystemUpdateTime
        {
            get
            {
                return _tSystemUpdateTime;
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
        /// Optional column, passed to both the insert and update procedures, including when it is
        /// null.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nImportUID
        {
            get
            {
                return _nImportUID;
            }
            set
            {
                if ((_nImportUID != value))
                {
                    SendPropertyChanging();
                    _nImportUID = value;
                    SendPropertyChanged("nImportUID");
                }
            }
        }


        /// <summary>
        /// Navigation to the job number row, joined on nJobNumberUID. The setter only stores the
        /// reference; it neither updates nJobNumberUID nor raises notifications. The ignore
        /// attributes keep the related graph out of serialized output.
        /// </summary>
        [JsonIgnore, ScriptIgnore()]
        [System.Data.Linq.Mapping.Association(Name = "JobNumber_FacilityJobLink", Storage = "_JobNumber", ThisKey = "nJobNumberUID", OtherKey = "nJobNumberUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bravator.Models.JobNumber JobNumber
        {
            get
            {
                return this._JobNumber;
            }
            set
            {
                _JobNumber= value;
            }
        }

        /// <summary>
        /// Joins nFacilityUID to the facility's nFacilityUID. Like the other navigations, assigning
        /// it leaves the foreign-key GUID untouched.
        /// </summary>
        [JsonIgnore, ScriptIgnore()]
        [System.Data.Linq.Mapping.Association(Name = "Facility_FacilityJobLink", Storage = "_Facility", ThisKey = "nFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bravator.Models.Facility Facility
        {
            get
            {
                return this._Facility;
            }
            set
            {
                _Facility = value;
            }
        }

        /// <summary>
        /// Second association to the facility table, named with a trailing 1 to keep it distinct.
        /// It maps nWorkingFacilityUID onto the facility's nFacilityUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore()]
        [System.Data.Linq.Mapping.Association(Name = "Facility_FacilityJobLink1", Storage = "_WorkingFacility", ThisKey = "nWorkingFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bravator.Models.Facility WorkingFacility
        {
            get
            {
                return this._WorkingFacility;
            }
            set
            {
                _WorkingFacility = value;
            }
        }
     
        /// <summary>
        /// Backing fields are tied to the columns by the Storage strings above, so renaming a field
        /// requires renaming its Storage value too.
        /// </summary>
        private System.Guid _nFacilityJobLinkUID;

        private System.Nullable<System.Guid> _nFacilityUID;

        private System.Guid _nJobNumberUID;

        private System.Guid _nWorkingFacilityUID;

        private int _lDefault;

        private int _lActive;

        private int _lDeleted;

        private int _lApproved;

        private int _lAdded;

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
        /// Plain references behind the three navigation properties; their setters write these
        /// directly and no change tracking involves them.
        /// </summary>
        private JobNumber _JobNumber;

        private Facility _Facility;

        private Facility _WorkingFacility;
    }
}
