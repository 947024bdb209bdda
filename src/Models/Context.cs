/*
 * Maps one row of dbo.Context, which holds the cContext and cMode strings plus the flag and stamp
 * columns, using the same read and write pattern as ConfigTable. Static Retrieve and GetList
 * methods either create and dispose a CymeToDataContext or reuse one the caller passes, and both
 * list forms return rows already loaded into memory. Insert, Update and Delete call the context's
 * spl_Context methods with the current property values, and Insert writes the returned key back
 * into nContextUID. Property setters raise change notifications only when the value actually
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;


namespace bravator.Models
{
    /// <summary>
    /// The Table attribute names dbo.Context, while TableName returns Context without the schema,
    /// and queries go through db.Context. DataServiceKey, PrimaryKeyName and the key property must
    /// be kept in step when renaming.
    /// </summary>
    [DataServiceKey("nContextUID")]
    [Table(Name = "dbo.Context")]
    public class Context : MetTrackModel
    {

        #region Private Fields
        /// <summary>
        /// Storage arguments in the Column attributes point at these fields, so rows loaded by LINQ
        /// to SQL fill them directly without running setters or notifications.
        /// </summary>
        private System.Guid _nContextUID;
        /// <summary>
        /// cContext is required, and cMode is the only string column here that allows null.
        /// </summary>
        private string _cContext;
        private string _cMode;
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

        #endregion

        #region Construction
        /// <summary>
        /// Runs once, before Context is first used, and hooks
        /// AssociatedMetadataTypeTypeDescriptionProvider into TypeDescriptor for this type, so
        /// attributes from a MetadataType class become visible to TypeDescriptor-based lookups.
        /// </summary>
        static Context()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Context)), typeof(Context));
        }
        /// <summary>
        /// Starts the key at the GuidHelper new-record value; it stays there until Insert replaces
        /// it with the key the INSERT call returns.
        /// </summary>
        public Context()
        {
            nContextUID = GuidHelper.KnownGuids.GuidNewRecord;

        }
        #endregion

        #region Overrides
        /// <summary>
        /// Overrides return the table name, key name and key value; both ignore attributes hide
        /// them from Json.NET and JavaScriptSerializer output.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "Context"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nContextUID"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nContextUID; } }

        #endregion

        #region Service Methods - Public
        /// <summary>
        /// Disposes its own context after the lookup; returns null when no row has this key.
        /// </summary>
        public static Context Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return Context.Retrieve(id, db);
            }
        }
        /// <summary>
        /// Shares the caller's context and leaves disposal to the caller.
        /// </summary>
        internal static Context Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_Context_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<Context> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }
        /// <summary>
        /// includeInactive becomes 1 or 0 for the LIST call. ToList loads every row so the public
        /// overload can dispose its context, and AsQueryable over that list means later filters run
        /// in memory.
        /// </summary>
        internal static IQueryable<Context> GetList(bool includeInactive, CymeToDataContext db)
        {
            return db.spl_Context_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<Context> GetList(Expression<Func<Context, bool>> predicate,
            bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
        /// <summary>
        /// The predicate and, unless includeInactive is set, the status filter are translated to
        /// SQL against db.Context, and ToList executes the query while the context is still open.
        /// For example, a row with lActive 3 and lDeleted 0 passes the status filter, and one with
        /// lActive 1 and lDeleted 1 does not.
        /// </summary>
        internal static IEnumerable<Context> GetList(Expression<Func<Context, bool>> predicate,
            bool includeInactive, CymeToDataContext db)
        {
            // includeInactive skips every status test, so deleted rows that match the predicate
            // come back as well.
            if (includeInactive)
            {
                var items = db.Context.Where(predicate).Select(ob => ob);
                return items.ToList();
            }
            else
            {
                var items = db.Context.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return items.ToList();
            }
        }

        #endregion

        #region Service Methods - Internal
        /// <summary>
        /// Stamps first, so the add facility and user values sent are the ones present after
        /// stamping. The id, seeded with the new-record key, comes back through ref and becomes
        /// nContextUID; a null id makes id.Value throw before the key is assigned.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);
            Guid? id = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_Context_INSERT(cContext, cMode, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref id);
            nContextUID = id.Value;
            return id.Value;
        }
        /// <summary>
        /// Sends the key with the update facility and user after UpdateStamp; nothing the call
        /// produces is checked, so the result is true unless an exception escapes.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Context_UPDATE(nContextUID, cContext, cMode, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }
        /// <summary>
        /// No stamping happens here, so the update user and facility sent are the current property
        /// values. The byte written back through returnVal is the result, and a null there makes
        /// .Value throw.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            byte? returnVal = 0;
            db.spl_Context_DELETE(nContextUID, nUpdateUserUID, nUpdateFacilityUID, ref returnVal);
            return returnVal.Value;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Primary key, excluded from concurrency checks by UpdateCheck.Never. Every setter in this
        /// class writes only when the value differs and brackets the write with
        /// SendPropertyChanging and SendPropertyChanged.
        /// </summary>
        [Required]
        [Column(Storage = "_nContextUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public System.Guid nContextUID
        {
            get
            {
                return this._nContextUID;
            }
            set
            {
                if ((this._nContextUID != value))
                {
                    this.SendPropertyChanging();
                    this._nContextUID = value;
                    this.SendPropertyChanged("nContextUID");
                }
            }
        }

        /// <summary>
        /// An empty string passes validation but null does not, and the 50-character limit matches
        /// NVarChar(50).
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [Column(Storage = "_cContext", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string cContext
        {
            get
            {
                return this._cContext;
            }
            set
            {
                if ((this._cContext != value))
                {
                    this.SendPropertyChanging();
                    this._cContext = value;
                    this.SendPropertyChanged("cContext");
                }
            }
        }

        /// <summary>
        /// Has no Required attribute and sets CanBeNull true, so null is a valid value here and is
        /// passed as is to the INSERT and UPDATE calls.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cMode", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cMode
        {
            get
            {
                return this._cMode;
            }
            set
            {
                if ((this._cMode != value))
                {
                    this.SendPropertyChanging();
                    this._cMode = value;
                    this.SendPropertyChanged("cMode");
                }
            }
        }

        /// <summary>
        /// lActive and lDeleted drive the status filter in the predicate GetList; lApproved and
        /// lAdded are only passed through to the INSERT and UPDATE calls.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// Insert sends this and nAddUserUID after AddStamp; Update does not send them, so changes
        /// to the add fields on a saved object are not written by Update.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nAddFacilityUID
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

        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nAddUserUID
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

        /// <summary>
        /// Update and Delete both send this and nUpdateUserUID, but only Update restamps them
        /// first.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nUpdateFacilityUID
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

        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nUpdateUserUID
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
        /// None of Insert, Update or Delete passes the three DateTime stamp values, so setting them
        /// on the object does not send them through these calls.
        /// </summary>
        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tUpdateTime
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

        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tMobileTime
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
        /// The lifted != treats two nulls as equal, so assigning null over null raises no
        /// notifications.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.Nullable<DateTime> tSystemUpdateTime
        {
            get { return this._tSystemUpdateTime; }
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
        /// Unlike the stamp fields this is not an override; both Insert and Update pass its current
        /// value, null included.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nImportUID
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
