/*
 * Maps one row of the dbo.Help table for LINQ to SQL and handles its reads and writes. Single-row
 * and full-list reads call stored procedures. A read with a caller's filter expression runs a LINQ
 * query on the Help table instead. Each public read opens its own data context and materializes
 * its results before disposing it. Insert, Update and Delete run inside a caller's context; they
 * stamp the audit fields first, then call the matching procedure. Column setters raise change
 * notices only when a value really changes, and HelpParent links a row to another Help row through
 * nHelpParentUID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;

namespace bravator.Models
{
    [DataServiceKey("nHelpUID")]
    [Table(Name = "dbo.Help")]
    public class Help : MetTrackModel
    {
        /// <summary>
        /// Primary key; the constructor seeds it, and Insert overwrites it with the key the insert
        /// procedure hands back.
        /// </summary>
        private Guid _nHelpUID;

        /// <summary>
        /// Key of another Help row, or null; the HelpParent association joins on this value.
        /// </summary>
        private Nullable<Guid> _nHelpParentUID;

        private string _cTitle;

        /// <summary>
        /// _lActive and _lDeleted are int flags; the filtered GetList keeps a row only when
        /// _lDeleted is 0 and _lActive is anything but 0.
        /// </summary>
        private int _lActive;

        private int _lDeleted;

        private int _lApproved;

        private int _lAdded;

        /// <summary>
        /// Insert and Update call UpdateControlFields with an add or update stamp before the audit
        /// values from here down are passed to their procedures.
        /// </summary>
        private Guid _nAddFacilityUID;

        private Guid _nAddUserUID;

        private DateTime _tAddTime;

        private Guid _nUpdateFacilityUID;

        private Guid _nUpdateUserUID;

        private DateTime _tUpdateTime;

        private DateTime _tMobileTime;

        /// <summary>
        /// Nullable, unlike the other time fields, so a row may carry no value here; neither this
        /// nor _tMobileTime is passed to any procedure below.
        /// </summary>
        private Nullable<DateTime> _tSystemUpdateTime;

        private Nullable<Guid> _nImportUID;

        /// <summary>
        /// Plain reference backing HelpParent; it holds whatever was last set and is not kept in
        /// step with _nHelpParentUID.
        /// </summary>
        private Help _HelpParent;
        #region Static Constructors
        /// <summary>
        /// Runs once, before Help is first used, and registers a provider so TypeDescriptor lookups
        /// for Help also see attributes declared on an associated metadata type.
        /// </summary>
        static Help()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Help)), typeof(Help));
        }
        #endregion
        #region Constructors
        /// <summary>
        /// A new object starts with GuidHelper.KnownGuids.GuidNewRecord as its key, the same value
        /// Insert hands the insert procedure before reading back the key it returns.
        /// </summary>
        public Help()
        {
            nHelpUID = GuidHelper.KnownGuids.GuidNewRecord;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Table name
        /// Example:	var name = <className>.<instanceName>.TableName;
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName
        {
            get { return "Help"; }
        }

        /// <summary>
        /// Table primary key name (field name of the primary key column)
        /// Example:	var name = <className>.<instanceName>.PrimaryKeyName;
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nHelpUID"; }
        }

        /// <summary>
        /// Primary key for the table EG, nClientUID
        /// Example:	var pk = <className>.<instanceName>.PrimaryKey;
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override Guid PrimaryKey
        {
            // Returns the same value as nHelpUID, so code written against the base type can read
            // the key without knowing its column name.
            get { return nHelpUID; }
        }
        #endregion
        #region Static Methods
        /// <summary>
        /// Opens a context just for this lookup and disposes it afterwards. Returns null when the
        /// procedure yields no row, and the first row if it yields several.
        /// </summary>
        public static Help Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Runs the lookup inside a context the caller already holds, for example alongside an
        /// Insert or Update on that context; disposal stays with the caller.
        /// </summary>
        internal static Help Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_Help_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The returned queryable wraps an in-memory list, so it stays usable after the context is
        /// disposed; further LINQ on it runs in memory, not in SQL.
        /// </summary>
        public static IQueryable<Help> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<Help> GetList(bool includeInactive, CymeToDataContext db)
        {
            // includeInactive is sent to the procedure as 1 or 0. ToList reads every row before
            // AsQueryable wraps them, which is why the public overload can dispose its context
            // before the caller enumerates.
            return db.spl_Help_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the parameterless GetList, this filters through a LINQ query on the Help table
        /// rather than the list procedure. The predicate is translated to SQL, so it must use only
        /// members and methods LINQ to SQL can translate.
        /// </summary>
        public static IEnumerable<Help> GetList(Expression<Func<Help, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<Help> GetList(Expression<Func<Help, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive true, the predicate alone decides. Otherwise rows must also
            // have lDeleted 0 and a non-zero lActive: lActive 2 with lDeleted 0 is kept, while
            // lActive 1 with lDeleted 1 is dropped.
            if (includeInactive)
            {
                var list = db.Help.Where(predicate).Select(ob => ob);
                // ToList runs the query now, while the context is open; returning the bare query
                // would fail once the public overload disposes the context.
                return list.ToList();
            }
            else
            {
                var list = db.Help.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return list.ToList();
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Stamps the add audit fields before the call so the procedure receives them. The key,
        /// tAddTime and the update fields are not passed. newId starts as
        /// GuidHelper.KnownGuids.GuidNewRecord and comes back by reference holding the key the
        /// procedure assigned.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);
            Guid? newId = GuidHelper.KnownGuids.GuidNewRecord;
            // Arguments are positional and must stay in the procedure's parameter order.
            db.spl_Help_INSERT(this.nHelpParentUID, this.cTitle, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref newId);
            // newId.Value throws InvalidOperationException if the procedure leaves the output
            // null. Otherwise the object takes the new key, raising change notices if it differs
            // from the current one.
            this.nHelpUID = newId.Value;
            return newId.Value;
        }

        /// <summary>
        /// Stamps the update audit fields, then sends the key with every writable column; tAddTime
        /// and the add user and facility are not sent. Returns true whenever the call completes,
        /// since failures surface as exceptions rather than through the result.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Help_UPDATE(this.nHelpUID, this.nHelpParentUID, this.cTitle, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }

        /// <summary>
        /// Sends the key with the current update user and facility as they stand, without stamping
        /// first. The procedure writes its outcome into result, which starts at 0 and is returned
        /// as is; a null output would make .Value throw.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            byte? result = 0;
            db.spl_Help_DELETE(this.nHelpUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref result);
            return result.Value;
        }
        #endregion
        #region Columns
        /// <summary>
        /// LINQ to SQL tracks object identity by this key, and UpdateCheck.Never leaves it out of
        /// optimistic concurrency comparisons.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nHelpUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public Guid nHelpUID
        {
            get
            {
                return this._nHelpUID;
            }
            set
            {
                // Every setter follows one pattern. An equal value does nothing; otherwise the
                // changing notice goes out before the write and the changed notice after, so
                // change tracking sees the old value first.
                if ((this._nHelpUID != value))
                {
                    this.SendPropertyChanging();
                    this._nHelpUID = value;
                    this.SendPropertyChanged("nHelpUID");
                }
            }
        }

        /// <summary>
        /// The ForeignKey attribute names the same table and column as the HelpParent association
        /// below, so the parent is another row of this table; null means no parent.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nHelpParentUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [bravator.Helpers.ForeignKey("Help", "Help", "nHelpUID")]
        public Nullable<Guid> nHelpParentUID
        {
            get
            {
                return this._nHelpParentUID;
            }
            set
            {
                if ((this._nHelpParentUID != value))
                {
                    this.SendPropertyChanging();
                    this._nHelpParentUID = value;
                    this.SendPropertyChanged("nHelpParentUID");
                }
            }
        }

        /// <summary>
        /// Required with AllowEmptyStrings lets an empty title pass validation but not null.
        /// StringLength matches the 250-character column, so a 251-character title fails
        /// validation.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTitle", DbType = "NVarChar(250) NOT NULL", CanBeNull = false)]
        [Required(AllowEmptyStrings = true)]
        [StringLength(250)]
        public string cTitle
        {
            get
            {
                return this._cTitle;
            }
            set
            {
                // String inequality compares content, so assigning an equal string held in a
                // different instance raises no notices.
                if ((this._cTitle != value))
                {
                    this.SendPropertyChanging();
                    this._cTitle = value;
                    this.SendPropertyChanged("cTitle");
                }
            }
        }

        /// <summary>
        /// Overrides a base member, so base-type code reading the active flag gets this column; the
        /// filtered GetList treats any non-zero value as active.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        override public int lDeleted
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        override public int lApproved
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        override public int lAdded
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required]
        override public Guid nAddFacilityUID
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required]
        override public Guid nAddUserUID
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        override public DateTime tAddTime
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required]
        override public Guid nUpdateFacilityUID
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required]
        override public Guid nUpdateUserUID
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        override public DateTime tUpdateTime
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        override public DateTime tMobileTime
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
        /// Nullable and without Required, so validation accepts an absent value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        override public Nullable<DateTime> tSystemUpdateTime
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
        /// Passed to the insert and update procedures as is, null included.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<Guid> nImportUID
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
        #endregion
        #region Child References
        /// <summary>
        /// Self-referencing association: this row's nHelpParentUID matches the parent's nHelpUID.
        /// It is kept out of JSON and script serialization and hidden from editor browsing. The
        /// setter stores the object only, with no change notices, and does not alter
        /// nHelpParentUID, so set both when changing the parent.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Newtonsoft.Json.JsonIgnoreAttribute]
        [System.Web.Script.Serialization.ScriptIgnore]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Help_Help", Storage = "_HelpParent", ThisKey = "nHelpParentUID", OtherKey = "nHelpUID", IsForeignKey = true)]
        public Help HelpParent
        {
            get
            {
                return this._HelpParent;
            }
            set
            {
                this._HelpParent = value;
            }
        }
        #endregion
    }
}
