/*
 * Maps one row of the dbo.HelpNode table for LINQ to SQL and handles its reads and writes; the row
 * carries cModel, cView, cTitle and cContent text columns. Single-row and full-list reads call
 * stored procedures, while a filtered read runs a LINQ query on the HelpNode table. Each public
 * read owns a short-lived data context and materializes its results before that context is
 * disposed. Insert, Update and Delete work inside a caller's context, and Insert and Update stamp
 * audit fields before calling the matching procedure. Setters raise change notices only on real
 * changes. nHelpParentUID is stored as a plain nullable key with no association object.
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
    [DataServiceKey("nHelpNodeUID")]
    [Table(Name = "dbo.HelpNode")]
    public class HelpNode : MetTrackModel
    {
        /// <summary>
        /// Seeded by the constructor and replaced with the procedure's key when Insert runs.
        /// </summary>
        private Guid _nHelpNodeUID;

        /// <summary>
        /// Nullable key value. Unlike Help's column of the same name, it has no foreign-key
        /// attribute and no association in this class, so any related row must be fetched
        /// separately by this value.
        /// </summary>
        private Nullable<Guid> _nHelpParentUID;

        /// <summary>
        /// _cModel, _cView and _cTitle map to 150-character columns, while _cContent's column has
        /// no length limit.
        /// </summary>
        private string _cModel;

        private string _cView;

        private string _cTitle;

        private string _cContent;

        /// <summary>
        /// Flag pair read by the filtered GetList: a row counts only when _lDeleted is 0 and
        /// _lActive is not 0.
        /// </summary>
        private int _lActive;

        private int _lDeleted;

        private int _lApproved;

        private int _lAdded;

        /// <summary>
        /// Audit values; Insert and Update call UpdateControlFields with the matching stamp type
        /// before these reach a procedure.
        /// </summary>
        private Guid _nAddFacilityUID;

        private Guid _nAddUserUID;

        private DateTime _tAddTime;

        private Guid _nUpdateFacilityUID;

        private Guid _nUpdateUserUID;

        private DateTime _tUpdateTime;

        /// <summary>
        /// Neither _tMobileTime nor _tSystemUpdateTime is sent to any procedure in this class.
        /// </summary>
        private DateTime _tMobileTime;

        private Nullable<DateTime> _tSystemUpdateTime;

        private Nullable<Guid> _nImportUID;
        #region Static Constructors
        /// <summary>
        /// Runs once, before the type's first use, and registers a provider so TypeDescriptor
        /// attribute and property lookups on HelpNode also include any associated metadata type.
        /// </summary>
        static HelpNode()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(HelpNode)), typeof(HelpNode));
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Keys every fresh instance to GuidHelper.KnownGuids.GuidNewRecord; that value remains
        /// until Insert assigns the key the procedure returns.
        /// </summary>
        public HelpNode()
        {
            nHelpNodeUID = GuidHelper.KnownGuids.GuidNewRecord;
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
            get { return "HelpNode"; }
        }

        /// <summary>
        /// Table primary key name (field name of the primary key column)
        /// Example:	var name = <className>.<instanceName>.PrimaryKeyName;
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nHelpNodeUID"; }
        }

        /// <summary>
        /// Primary key for the table EG, nClientUID
        /// Example:	var pk = <className>.<instanceName>.PrimaryKey;
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override Guid PrimaryKey
        {
            // Mirrors nHelpNodeUID for code written against the base type.
            get { return nHelpNodeUID; }
        }
        #endregion
        #region Static Methods
        /// <summary>
        /// Wraps the context-taking overload in its own using block. Yields null when the procedure
        /// returns nothing, and the first row when it returns more.
        /// </summary>
        public static HelpNode Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Takes the caller's context, so the lookup can share it with other work, and leaves
        /// disposal to the caller.
        /// </summary>
        internal static HelpNode Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_HelpNode_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Results are copied into a list before the context closes, so the caller gets an
        /// in-memory queryable; composing more operators on it filters in memory.
        /// </summary>
        public static IQueryable<HelpNode> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<HelpNode> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The flag becomes 1 or 0 for the procedure; this path applies no lDeleted or lActive
            // check of its own.
            return db.spl_HelpNode_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Takes an expression rather than a delegate so LINQ to SQL can turn it into SQL; a
        /// predicate that calls methods with no SQL translation fails when the query runs.
        /// </summary>
        public static IEnumerable<HelpNode> GetList(Expression<Func<HelpNode, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Both branches query the HelpNode table directly, and the second adds the deleted and
        /// active test to the predicate. A node with lDeleted 0 and lActive -1 is returned; one
        /// with lActive 0 is not.
        /// </summary>
        internal static IEnumerable<HelpNode> GetList(Expression<Func<HelpNode, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                var list = db.HelpNode.Where(predicate).Select(ob => ob);
                // The list is built here so the query executes before the public overload disposes
                // the context.
                return list.ToList();
            }
            else
            {
                var list = db.HelpNode.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return list.ToList();
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// After the add stamp, sends the parent key, the four text columns, the flags, the add
        /// user and facility and the import key. The procedure returns the new key through newId,
        /// which starts as GuidHelper.KnownGuids.GuidNewRecord.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);
            Guid? newId = GuidHelper.KnownGuids.GuidNewRecord;
            // Arguments match the procedure's parameters by position, so adding a column means
            // changing both together.
            db.spl_HelpNode_INSERT(this.nHelpParentUID, this.cModel, this.cView, this.cTitle, this.cContent, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref newId);
            // If the output comes back null, .Value throws InvalidOperationException before the
            // object is touched; otherwise the key setter raises its notices when the key changes.
            this.nHelpNodeUID = newId.Value;
            return newId.Value;
        }

        /// <summary>
        /// Stamps the update fields, then sends the key and every writable column with the update
        /// user and facility; the add stamp and the time columns are not sent. Returns true once
        /// the call returns; errors arrive as exceptions.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_HelpNode_UPDATE(this.nHelpNodeUID, this.nHelpParentUID, this.cModel, this.cView, this.cTitle, this.cContent, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }

        /// <summary>
        /// No stamp runs first, so the user and facility sent are whatever the object already
        /// holds. The byte the procedure writes into result is returned, and a null output would
        /// make .Value throw.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            byte? result = 0;
            db.spl_HelpNode_DELETE(this.nHelpNodeUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref result);
            return result.Value;
        }
        #endregion
        #region Columns
        /// <summary>
        /// Identity tracking uses this key, and UpdateCheck.Never leaves it out of concurrency
        /// comparisons.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nHelpNodeUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public Guid nHelpNodeUID
        {
            get
            {
                return this._nHelpNodeUID;
            }
            set
            {
                // Each column setter here skips equal values and surrounds the write with a
                // changing notice before and a changed notice after, so listeners can capture the
                // old value.
                if ((this._nHelpNodeUID != value))
                {
                    this.SendPropertyChanging();
                    this._nHelpNodeUID = value;
                    this.SendPropertyChanged("nHelpNodeUID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nHelpParentUID", DbType = "UniqueIdentifier", CanBeNull = true)]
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
        /// AllowEmptyStrings lets an empty string pass validation, but null fails.
        /// StringLength(150) matches the column, so a 151-character value fails validation; cView
        /// and cTitle below carry the same rules.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cModel", DbType = "NVarChar(150) NOT NULL", CanBeNull = false)]
        [Required(AllowEmptyStrings = true)]
        [StringLength(150)]
        public string cModel
        {
            get
            {
                return this._cModel;
            }
            set
            {
                if ((this._cModel != value))
                {
                    this.SendPropertyChanging();
                    this._cModel = value;
                    this.SendPropertyChanged("cModel");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cView", DbType = "NVarChar(150) NOT NULL", CanBeNull = false)]
        [Required(AllowEmptyStrings = true)]
        [StringLength(150)]
        public string cView
        {
            get
            {
                return this._cView;
            }
            set
            {
                if ((this._cView != value))
                {
                    this.SendPropertyChanging();
                    this._cView = value;
                    this.SendPropertyChanged("cView");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTitle", DbType = "NVarChar(150) NOT NULL", CanBeNull = false)]
        [Required(AllowEmptyStrings = true)]
        [StringLength(150)]
        public string cTitle
        {
            get
            {
                return this._cTitle;
            }
            set
            {
                if ((this._cTitle != value))
                {
                    this.SendPropertyChanging();
                    this._cTitle = value;
                    this.SendPropertyChanged("cTitle");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) with no StringLength, so validation rejects only null and accepts any
        /// length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cContent", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        [Required(AllowEmptyStrings = true)]
        public string cContent
        {
            get
            {
                return this._cContent;
            }
            set
            {
                // Compares string content, so reassigning identical text, even as a new string
                // object, sends no notices.
                if ((this._cContent != value))
                {
                    this.SendPropertyChanging();
                    this._cContent = value;
                    this.SendPropertyChanged("cContent");
                }
            }
        }

        /// <summary>
        /// Overrides the base flag; the filtered GetList counts any non-zero value as active, not
        /// only 1.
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
        /// Nullable and not Required, so validation accepts an empty value.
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
        /// Sent to the insert and update procedures unchanged, including null.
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
    }
}
