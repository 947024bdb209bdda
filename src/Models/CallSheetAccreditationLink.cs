/*
 * Maps a LINQ to SQL entity to the dbo.CallSheetAccreditationLink table, where each row joins one
 * call sheet to one accreditation through two foreign-key columns. Reads go through stored
 * procedures (RETRIEVE, LIST) or a LINQ table query that takes a caller predicate. Writes go
 * through INSERT, UPDATE and DELETE procedures, and Insert and Update first stamp the audit
 * columns through the base class's UpdateControlFields. Each public static reader opens its own
 * data context and hands it to an internal overload, so callers that already hold a context can
 * share it. Column setters raise change notifications only when the value actually differs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    /// <summary>
    /// The key name given to data services must match the primary-key column below, and the Table
    /// attribute binds the class to the dbo table for LINQ to SQL queries.
    /// </summary>
    [DataServiceKey("nCallSheetAccreditationLinkUID")]
    [Table(Name = "dbo.CallSheetAccreditationLink")]
    public class CallSheetAccreditationLink : MetTrackModel
    {
        // Fields
        private Guid _nCallSheetAccreditationLinkUID;
        /// <summary>
        /// Foreign key to the call sheet row; the CallSheet association below joins on it.
        /// </summary>
        private Guid _nCallSheetUID;
        /// <summary>
        /// Foreign key to the accreditation row; the Accreditation association below joins on it.
        /// </summary>
        private Guid _nAccreditationUID;
        /// <summary>
        /// Int flag: the filtered predicate query treats any nonzero value as active.
        /// </summary>
        private int _lActive;
        /// <summary>
        /// Int flag: the filtered predicate query keeps only rows where this is exactly 0.
        /// </summary>
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        /// <summary>
        /// Add and update audit columns; Insert and Update call UpdateControlFields so these hold
        /// the current user and facility before the procedures read them.
        /// </summary>
        private Guid _nAddFacilityUID;
        private Guid _nAddUserUID;
        private DateTime _tAddTime;
        private Guid _nUpdateFacilityUID;
        private Guid _nUpdateUserUID;
        private DateTime _tUpdateTime;
        private DateTime _tMobileTime;
        /// <summary>
        /// Nullable column, unlike the other timestamps, so it can be absent on a row.
        /// </summary>
        private DateTime? _tSystemUpdateTime;
        private Guid? _nImportUID;
        /// <summary>
        /// Backing fields for the two LINQ to SQL associations; they are not sent to any of the
        /// stored procedures.
        /// </summary>
        private Accreditation _Accreditation;
        private CallSheet _CallSheet;

        // Constructor
        // Constructor
        // Constructor
        static CallSheetAccreditationLink()
        {
            // Registers a type description provider once, before the type is first used, so
            // TypeDescriptor-based consumers such as validation see attributes supplied through an
            // associated metadata type.
            TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheetAccreditationLink)), typeof(CallSheetAccreditationLink));
        }

        public CallSheetAccreditationLink()
        {
            // New instances start with the GuidNewRecord sentinel as their key, and Insert
            // replaces it with the key the procedure returns.
            nCallSheetAccreditationLinkUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        // Properties
        // Properties
        // Properties
        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName { get { return "CallSheetAccreditationLink"; } }
        /// <summary>
        /// Base-class overrides expose the table and key generically; the serializer attributes
        /// keep them out of JSON output.
        /// </summary>
        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName { get { return "nCallSheetAccreditationLinkUID"; } }
        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override Guid PrimaryKey { get { return nCallSheetAccreditationLinkUID; } }

        // Table retrieval methods
        // Table retrieval methods
        // Table retrieval methods
        public static CallSheetAccreditationLink Retrieve(Guid id)
        {
            // The context is disposed when this returns, but the overload materializes the row
            // with FirstOrDefault first, so the entity is usable afterward.
            using (var db = new CymeToDataContext())
                return Retrieve(id, db);
        }

        internal static CallSheetAccreditationLink Retrieve(Guid id, CymeToDataContext db)
        {
            // Returns null when the procedure yields no row for the id.
            return db.spl_CallSheetAccreditationLink_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<CallSheetAccreditationLink> GetList(bool includeInactive = false)
        {
            // The overload copies the rows into a list before this context is disposed, so the
            // returned IQueryable runs any further operators in memory, not against the database.
            using (var db = new CymeToDataContext())
                return GetList(includeInactive, db);
        }

        internal static IQueryable<CallSheetAccreditationLink> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The flag goes to the procedure as 1 or 0, so which rows count as inactive is decided
            // in the procedure, not in this code.
            return db.spl_CallSheetAccreditationLink_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }


        // PredicateBuilder support
        // PredicateBuilder support
        // PredicateBuilder support
        public static IEnumerable<CallSheetAccreditationLink> GetList(System.Linq.Expressions.Expression<Func<CallSheetAccreditationLink, bool>> predicate, bool includeInactive = false)
        {
            // The overload calls ToList, so the query runs before this context is disposed.
            using (var db = new CymeToDataContext())
                return GetList(predicate, includeInactive, db);
        }
        /// <summary>
        /// LINQ to SQL translates the predicate into SQL, so it may use only members and calls that
        /// the provider can translate.
        /// </summary>
        internal static IEnumerable<CallSheetAccreditationLink> GetList(System.Linq.Expressions.Expression<Func<CallSheetAccreditationLink, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive set, every row matching the predicate comes back, deleted and
            // inactive rows included.
            if (includeInactive)
            {
                var dcs = from ob in db.CallSheetAccreditationLink.Where(predicate)
                          select ob;
                return dcs.ToList();
            }

            // Otherwise only rows with lDeleted equal to 0 and lActive nonzero survive. For
            // example, lActive 2 with lDeleted 0 is kept, and lActive 1 with lDeleted 1 is
            // dropped.
            var dc = from ob in db.CallSheetAccreditationLink.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                     select ob;
            return dc.ToList();
        }

        // Table modification methods
        // Table modification methods
        // Table modification methods
        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamps the add fields first because the add user and facility are read from the
            // properties in the procedure call below.
            UpdateControlFields(db, MetTrackModel.StampType.AddStamp);
            // The procedure writes the new key back through this ref parameter, replacing the
            // sentinel it starts with.
            Guid? link = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_CallSheetAccreditationLink_INSERT(nCallSheetUID, nAccreditationUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref link);
            // Copies the returned key into the entity so PrimaryKey reflects the stored row;
            // .Value throws InvalidOperationException if the procedure leaves the output null.
            nCallSheetAccreditationLinkUID = link.Value;
            return link.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // Stamps the update fields so the procedure receives the current update user and
            // facility.
            UpdateControlFields(db, MetTrackModel.StampType.UpdateStamp);
            db.spl_CallSheetAccreditationLink_UPDATE(nCallSheetAccreditationLinkUID, nCallSheetUID, nAccreditationUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // Returns true whenever the call completes; a failure surfaces as an exception from
            // the procedure call instead.
            return true;
        }

        internal override byte Delete(CymeToDataContext db)
        {
            // The procedure's byte output, passed by ref, becomes the return value, starting from
            // 0.
            byte? del = (byte)0;
            // The row is identified by its key. No stamping happens here, so whatever update user
            // and facility the entity currently holds are sent.
            db.spl_CallSheetAccreditationLink_DELETE(nCallSheetAccreditationLinkUID, nUpdateUserUID, nUpdateFacilityUID, ref del);
            return del.Value;
        }

        // Columns
        // Columns
        // Columns
        // _nCallSheetAccreditationLinkUID
        [Required()]
        [Column(Storage = "_nCallSheetAccreditationLinkUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nCallSheetAccreditationLinkUID
        {
            get { return this._nCallSheetAccreditationLinkUID; }
            set
            {
                // The inequality check avoids spurious notifications when the same value is
                // assigned. Every column property below follows this same compare,
                // notify-changing, assign, notify-changed pattern.
                if (this._nCallSheetAccreditationLinkUID != value)
                {
                    // Changing is raised before the assignment so a change tracker can capture the
                    // original value first.
                    SendPropertyChanging();
                    this._nCallSheetAccreditationLinkUID = value;
                    SendPropertyChanged("nCallSheetAccreditationLinkUID");
                }
            }
        }

        // _nCallSheetUID
        [bravator.Helpers.ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
        [Required()]
        [Column(Storage = "_nCallSheetUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public Guid nCallSheetUID
        {
            get { return this._nCallSheetUID; }
            set
            {
                // Changing this key does not touch the CallSheet association field; each is set
                // independently.
                if (this._nCallSheetUID != value)
                {
                    SendPropertyChanging();
                    this._nCallSheetUID = value;
                    SendPropertyChanged("nCallSheetUID");
                }
            }
        }

        // _nAccreditationUID
        [bravator.Helpers.ForeignKey("Accreditation", "Accreditations", "nAccreditationUID")]
        [Required()]
        [Column(Storage = "_nAccreditationUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public Guid nAccreditationUID
        {
            get { return this._nAccreditationUID; }
            set
            {
                // As with the call sheet key, the Accreditation association field is left as is
                // when this changes.
                if (this._nAccreditationUID != value)
                {
                    SendPropertyChanging();
                    this._nAccreditationUID = value;
                    SendPropertyChanged("nAccreditationUID");
                }
            }
        }

        // _lActive
        [Required()]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public override int lActive
        {
            get { return this._lActive; }
            set
            {
                // Assigning any nonzero value makes the row visible to the filtered predicate
                // query, as long as lDeleted is 0.
                if (this._lActive != value)
                {
                    SendPropertyChanging();
                    this._lActive = value;
                    SendPropertyChanged("lActive");
                }
            }
        }

        // _lDeleted
        [Required()]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public override int lDeleted
        {
            get { return this._lDeleted; }
            set
            {
                // Any value other than 0 hides the row from the filtered predicate query, whatever
                // lActive holds.
                if (this._lDeleted != value)
                {
                    SendPropertyChanging();
                    this._lDeleted = value;
                    SendPropertyChanged("lDeleted");
                }
            }
        }

        // _lApproved
        [Required()]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public override int lApproved
        {
            get { return this._lApproved; }
            set
            {
                // Passed straight to both the INSERT and UPDATE procedures; nothing in this class
                // reads it.
                if (this._lApproved != value)
                {
                    SendPropertyChanging();
                    this._lApproved = value;
                    SendPropertyChanged("lApproved");
                }
            }
        }

        // _lAdded
        [Required()]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public override int lAdded
        {
            get { return this._lAdded; }
            set
            {
                // Passed straight to both the INSERT and UPDATE procedures, like lApproved.
                if (this._lAdded != value)
                {
                    SendPropertyChanging();
                    this._lAdded = value;
                    SendPropertyChanged("lAdded");
                }
            }
        }

        // _nAddFacilityUID
        [Required()]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public override Guid nAddFacilityUID
        {
            get { return this._nAddFacilityUID; }
            set
            {
                if (this._nAddFacilityUID != value)
                {
                    SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        // _nAddUserUID
        [Required()]
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public override Guid nAddUserUID
        {
            get { return this._nAddUserUID; }
            set
            {
                if (this._nAddUserUID != value)
                {
                    SendPropertyChanging();
                    this._nAddUserUID = value;
                    SendPropertyChanged("nAddUserUID");
                }
            }
        }

        // _tAddTime
        [Required()]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public override DateTime tAddTime
        {
            get { return this._tAddTime; }
            set
            {
                // Not among the INSERT procedure's arguments, so the stored value is whatever the
                // procedure writes.
                if (this._tAddTime != value)
                {
                    SendPropertyChanging();
                    this._tAddTime = value;
                    SendPropertyChanged("tAddTime");
                }
            }
        }

        // _nUpdateFacilityUID
        [Required()]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public override Guid nUpdateFacilityUID
        {
            get { return this._nUpdateFacilityUID; }
            set
            {
                if (this._nUpdateFacilityUID != value)
                {
                    SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        // _nUpdateUserUID
        [Required()]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public override Guid nUpdateUserUID
        {
            get { return this._nUpdateUserUID; }
            set
            {
                if (this._nUpdateUserUID != value)
                {
                    SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        // _tUpdateTime
        [Required()]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public override DateTime tUpdateTime
        {
            get { return this._tUpdateTime; }
            set
            {
                // Not passed to the UPDATE procedure, so the stored value is whatever the
                // procedure writes.
                if (this._tUpdateTime != value)
                {
                    SendPropertyChanging();
                    this._tUpdateTime = value;
                    SendPropertyChanged("tUpdateTime");
                }
            }
        }

        // _tMobileTime
        [Required()]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public override DateTime tMobileTime
        {
            get { return this._tMobileTime; }
            set
            {
                // Sent to none of the three modification procedures.
                if (this._tMobileTime != value)
                {
                    SendPropertyChanging();
                    this._tMobileTime = value;
                    SendPropertyChanged("tMobileTime");
                }
            }
        }

        // _tSystemUpdateTime
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
        {
            get { return this._tSystemUpdateTime; }
            set
            {
                // The lifted comparison counts a change between null and a value, so null to a
                // date raises notifications while null to null does not.
                if (this._tSystemUpdateTime != value)
                {
                    SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        // _nImportUID
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public Guid? nImportUID
        {
            get { return this._nImportUID; }
            set
            {
                // Nullable comparison as above; the value, null included, goes to both INSERT and
                // UPDATE.
                if (this._nImportUID != value)
                {
                    SendPropertyChanging();
                    this._nImportUID = value;
                    SendPropertyChanged("nImportUID");
                }
            }
        }

        // _Accreditation
        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Accreditation_CallSheetAccreditationLink", Storage = "_Accreditation", ThisKey = "nAccreditationUID", OtherKey = "nAccreditationUID", IsForeignKey = true)]
        public Accreditation Accreditation
        {
            // The association maps nAccreditationUID here to nAccreditationUID on Accreditation;
            // it is hidden from JSON and editors.
            get { return this._Accreditation; }
            // This setter raises no change notifications and does not update nAccreditationUID, so
            // the key and the object can disagree until one is set to match.
            set { this._Accreditation = value; }
        }

        // _CallSheet
        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "CallSheet_CallSheetAccreditationLink", Storage = "_CallSheet", ThisKey = "nCallSheetUID", OtherKey = "nCallSheetUID", IsForeignKey = true)]
        public CallSheet CallSheet
        {
            // The association joins nCallSheetUID here to nCallSheetUID on CallSheet; it is hidden
            // from JSON and editors.
            get { return this._CallSheet; }
            // Like the Accreditation setter, this stores the reference only, with no notification
            // and no change to nCallSheetUID.
            set { this._CallSheet = value; }
        }
    }
}
