/*
 * Maps one row of dbo.FacilityContactLink, which pairs a facility UID with a contact UID, and
 * reads and writes it through LINQ to SQL and stored procedures. The public static Retrieve and
 * GetList methods open their own data context, pass it to the internal overloads and dispose it on
 * return, so their results are fully loaded before the context closes. Insert and Update first run
 * the base class's UpdateControlFields, then pass the stamped values to the insert or update
 * procedure. Every column setter raises change events only when the value actually changes.
 */
using System;
using System.Linq;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Data.Services.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// The Table attribute gives LINQ to SQL the table name, and DataServiceKey names the key
    /// property for data-service clients.
    /// </summary>
    [Table(Name = "dbo.FacilityContactLink")]
    [DataServiceKey("nFacilityContactLinkUID")]
    public class FacilityContactLink : MetTrackModel
    {
        #region Model

        #region Members

        /// <summary>
        /// LINQ to SQL fills these fields directly through each Column's Storage name, so loading
        /// rows from the database does not run the property setters.
        /// </summary>
        private Guid _nFacilityContactLinkUID;
        private Guid _nFacilityUID;
        private Guid _nContactUID;
        /// <summary>
        /// Integer flags. The filtered GetList counts a row as visible when lDeleted is 0 and
        /// lActive is anything but 0.
        /// </summary>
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
        private DateTime? _tSystemUpdateTime;
        private Guid? _nImportUID;
        #endregion

        #endregion

        /// <summary>
        /// Runs once per AppDomain, before first use of the type. It registers a provider so that
        /// TypeDescriptor, and validation built on it, also sees attributes declared on an
        /// associated metadata type.
        /// </summary>
        static FacilityContactLink()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(FacilityContactLink)),
                typeof(FacilityContactLink));
        }

        public FacilityContactLink()
        {
            // A new instance holds the known new-record GUID as its key until Insert replaces it
            // with the key the database returns.
            this.nFacilityContactLinkUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// The table name, key name and key value are given to the base class here, and kept out of
        /// JSON output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName
        {
            get { return "FacilityContactLink"; }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nFacilityContactLinkUID"; }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override Guid PrimaryKey
        {
            get { return this.nFacilityContactLinkUID; }
        }

        /// <summary>
        /// Returns null when no row has this id, because the inner overload uses FirstOrDefault.
        /// </summary>
        public static FacilityContactLink Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static FacilityContactLink Retrieve(Guid id, CymeToDataContext db)
        {
            // Only the first row the procedure returns is used; an empty result gives null.
            return db.spl_FacilityContactLink_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The result is an in-memory list wrapped as IQueryable, so any LINQ added by the caller
        /// runs in memory, not in SQL.
        /// </summary>
        public static IQueryable<FacilityContactLink> GetList(bool includeInactive=false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<FacilityContactLink> GetList(bool includeInactive, CymeToDataContext db)
        {
            // ToList runs the procedure while the context is still open. Without it, the public
            // overload would return a query over a context its using block has already disposed.
            // The bool goes to the procedure as 1 or 0.
            return db.spl_FacilityContactLink_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }


        /// <summary>
        /// Unlike the parameterless overload, this one applies the predicate through the mapped
        /// table, so the filter is translated to SQL.
        /// </summary>
        public static IEnumerable<FacilityContactLink> GetList(System.Linq.Expressions.Expression<Func<FacilityContactLink, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<FacilityContactLink> GetList(System.Linq.Expressions.Expression<Func<FacilityContactLink, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive set, only the caller's predicate applies, so deleted and
            // inactive rows come back as well.
            if (includeInactive)
            {
                var query = from ob in db.FacilityContactLink.Where(predicate)
                            where true
                            select ob;
                // The list is built here so the rows are read before the caller's context is
                // disposed.
                return query.ToList();
            }
            else
            {
                // Adds the visibility rule to the caller's predicate. For example, lActive 2 with
                // lDeleted 0 is kept, and lActive 1 with lDeleted 1 is dropped. The "where true"
                // clause filters nothing.
                var query = from ob in db.FacilityContactLink.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                            where true
                            select ob;
                return query.ToList();
            }
        }

        //Insert
        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamping runs before the procedure call so that the add-audit fields read below
            // carry the stamped values.
            this.UpdateControlFields(db, StampType.AddStamp);

            // Seeded with the new-record GUID; the procedure writes the created key back through
            // the ref argument.
            Guid? Return_nFacilityContactLinkUID = GuidHelper.KnownGuids.GuidNewRecord;
            // Only these columns are passed; the time columns are not among the procedure's
            // arguments.
            db.spl_FacilityContactLink_INSERT(
                this.nFacilityUID,
                this.nContactUID,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nAddFacilityUID,
                this.nAddUserUID,
                this.nImportUID,
                ref Return_nFacilityContactLinkUID);
                // The returned key is stored on the object, so PrimaryKey and later Update or
                // Delete calls refer to the inserted row. If the procedure leaves the value null,
                // .Value throws InvalidOperationException.
                nFacilityContactLinkUID = Return_nFacilityContactLinkUID.Value;
                return Return_nFacilityContactLinkUID.Value;
        }

        //Update
        internal override bool Update(CymeToDataContext db)
        {
            // The update stamp is applied first, so nUpdateFacilityUID and nUpdateUserUID are
            // passed with their stamped values.
            this.UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_FacilityContactLink_UPDATE(
                this.nFacilityContactLinkUID,
                this.nFacilityUID,
                this.nContactUID,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nUpdateFacilityUID,
                this.nUpdateUserUID,
                this.nImportUID);
            // Always returns true. A failure in the procedure call surfaces as an exception, not
            // as false.
            return true;
        }

        //Delete
        internal override byte Delete(CymeToDataContext db)
        {
            // Delete does no stamping, so the update user and facility already on the object are
            // sent as they stand. The procedure's result comes back through this ref argument, and
            // .Value throws if it is left null.
            byte? Return_ReturnValue = 0;
            db.spl_FacilityContactLink_DELETE(
                this.nFacilityContactLinkUID,
                this.nUpdateUserUID,
                this.nUpdateFacilityUID,
                ref Return_ReturnValue);
            return Return_ReturnValue.Value;
        }
        #region Public Properties


        /// <summary>
        /// Primary key. UpdateCheck.Never keeps it out of LINQ to SQL's optimistic concurrency
        /// comparison.
        /// </summary>
        [Required]
        [Column(Storage = "_nFacilityContactLinkUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true,
            UpdateCheck = UpdateCheck.Never, CanBeNull=false)]
        public Guid nFacilityContactLinkUID
        {
            get { return this._nFacilityContactLinkUID; }
            set
            {
                // Comparing first means that assigning the same value raises no events.
                // SendPropertyChanging must come before the assignment and SendPropertyChanged
                // after it, with a name matching the property.
                if (this._nFacilityContactLinkUID != value)
                {
                    this.SendPropertyChanging();
                    this._nFacilityContactLinkUID = value;
                    this.SendPropertyChanged("nFacilityContactLinkUID");
                }
            }
        }


        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Required]
        [Column(Storage = "_nFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nFacilityUID
        {
            get { return this._nFacilityUID; }
            set
            {
                if (this._nFacilityUID != value)
                {
                    this.SendPropertyChanging();
                    this._nFacilityUID = value;
                    this.SendPropertyChanged("nFacilityUID");
                }
            }
        }


        [ForeignKey("Contact", "Contacts", "nContactUID")]
        [Required]
        [Column(Storage = "_nContactUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nContactUID
        {
            get { return this._nContactUID; }
            set
            {
                if (this._nContactUID != value)
                {
                    this.SendPropertyChanging();
                    this._nContactUID = value;
                    this.SendPropertyChanged("nContactUID");
                }
            }
        }


        /// <summary>
        /// Overrides the base flag so the base class can read and write it; same notification
        /// pattern as the key.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull=false)]
        public override int lActive
        {
            get { return this._lActive; }
            set
            {
                if (this._lActive != value)
                {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                }
            }
        }


        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull=false)]
        public override int lDeleted
        {
            get { return this._lDeleted; }
            set
            {
                if (this._lDeleted != value)
                {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }


        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull=false)]
        public override int lApproved
        {
            get { return this._lApproved; }
            set
            {
                if (this._lApproved != value)
                {
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                }
            }
        }


        /// <summary>
        /// Stored as int like the other flags; the procedures receive it as given.
        /// </summary>
        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull=false)]
        public override int lAdded
        {
            get { return this._lAdded; }
            set
            {
                if (this._lAdded != value)
                {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }


        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull=false)]
        public override Guid nAddFacilityUID
        {
            get { return this._nAddFacilityUID; }
            set
            {
                if (this._nAddFacilityUID != value)
                {
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                }
            }
        }


        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull=false)]
        public override Guid nAddUserUID
        {
            get { return this._nAddUserUID; }
            set
            {
                if (this._nAddUserUID != value)
                {
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                }
            }
        }


        /// <summary>
        /// Stamped through the base class's control-field update; not sent by this class's insert
        /// procedure call.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull=false)]
        public override DateTime tAddTime
        {
            get { return this._tAddTime; }
            set
            {
                if (this._tAddTime != value)
                {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }


        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull=false)]
        public override Guid nUpdateFacilityUID
        {
            get { return this._nUpdateFacilityUID; }
            set
            {
                if (this._nUpdateFacilityUID != value)
                {
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }


        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull=false)]
        public override Guid nUpdateUserUID
        {
            get { return this._nUpdateUserUID; }
            set
            {
                if (this._nUpdateUserUID != value)
                {
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                }
            }
        }


        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull=false)]
        public override DateTime tUpdateTime
        {
            get { return this._tUpdateTime; }
            set
            {
                if (this._tUpdateTime != value)
                {
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                }
            }
        }


        /// <summary>
        /// Required and non-nullable like the other time columns, so an unset value is
        /// DateTime.MinValue in memory.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull=false)]
        public override DateTime tMobileTime
        {
            get { return this._tMobileTime; }
            set
            {
                if (this._tMobileTime != value)
                {
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                }
            }
        }


        /// <summary>
        /// Nullable column. The lifted != treats two nulls as equal, so setting null over null
        /// raises no events.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull=true)]
        public override DateTime? tSystemUpdateTime
        {
            get { return this._tSystemUpdateTime; }
            set
            {
                if (this._tSystemUpdateTime != value)
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }


        /// <summary>
        /// Nullable and not part of the base overrides. Both the insert and update procedures
        /// receive it, null included.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull=true)]
        public Guid? nImportUID
        {
            get { return this._nImportUID; }
            set
            {
                if (this._nImportUID != value)
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }
        #endregion
        #region Public Associtations

        /// <summary>
        /// Links nContactUID to Contact.nContactUID. The setter only stores the object: it raises
        /// no change events and does not copy the contact's UID into nContactUID.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore] //Needed for Newtonsoft.Json serialization
		[System.Web.Script.Serialization.ScriptIgnore] //Needed to exclude this property from JSON serialization (i.e. JavaScriptSerializer)
		[EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Contact_FacilityContactLink", Storage = "_Contact", ThisKey = "nContactUID", OtherKey = "nContactUID", IsForeignKey = true)]
        public Contact Contact
        {
            get { return this._Contact; }
            set { this._Contact = value; }
        }

        /// <summary>
        /// Links nFacilityUID to Facility.nFacilityUID. As with Contact, assigning it leaves
        /// nFacilityUID unchanged.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore] //Needed for Newtonsoft.Json serialization
		[System.Web.Script.Serialization.ScriptIgnore] //Needed to exclude this property from JSON serialization (i.e. JavaScriptSerializer)
		[EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Facility_FacilityContactLink", Storage = "_Facility", ThisKey = "nFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        public Facility Facility
        {
            get { return this._Facility; }
            set { this._Facility = value; }
        }
        #endregion
        #region Model Extension
        #region Private Members
        /// <summary>
        /// Plain backing field for the Contact association, holding whatever was last assigned or
        /// loaded.
        /// </summary>
        private Contact _Contact;

        /// <summary>
        /// Plain backing field for the Facility association.
        /// </summary>
        private Facility _Facility;
        #endregion
        #endregion
    }
}
