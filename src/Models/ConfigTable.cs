/*
 * Maps one row of dbo.ConfigTables to an object that LINQ to SQL can load and query, with
 * SendPropertyChanging and SendPropertyChanged called around every property write that changes a
 * value. Static Retrieve and GetList methods either open and dispose their own CymeToDataContext
 * or use one passed in by the caller. Both list forms load their rows into memory before
 * returning. Writes go through the internal Insert, Update and Delete overrides, which call the
 * context's spl_ConfigTables methods with the current property values. A new instance keeps the
 * GuidHelper new-record key until Insert copies the returned id into nConfigTableUID.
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
    /// DataServiceKey, the key Column attribute and the PrimaryKeyName override all point at
    /// nConfigTableUID, so renaming that property means changing these together. The Table
    /// attribute binds the class to dbo.ConfigTables, which is what the db.ConfigTables query in
    /// the predicate GetList reads.
    /// </summary>
    [DataServiceKey("nConfigTableUID")]
    [Table(Name = "dbo.ConfigTables")]
    public class ConfigTable : MetTrackModel
    {

        #region Private Fields
        /// <summary>
        /// Each Column attribute names one of these fields as its Storage, so LINQ to SQL fills
        /// them directly when loading rows and skips the setters and their notifications.
        /// </summary>
        private System.Guid _nConfigTableUID;
        private string _cTableName;
        private string _cFromClause;
        private string _cWhereClause;
        private string _cUIDColumn;
        /// <summary>
        /// nScope is only carried through: it is mapped as a non-null int and passed unchanged to
        /// the insert and update calls.
        /// </summary>
        private int _nScope;
        /// <summary>
        /// The four l-prefixed ints act as flags; the predicate GetList treats a row as active when
        /// lDeleted is 0 and lActive holds any nonzero value.
        /// </summary>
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
        /// <summary>
        /// Both nullable fields map nullable columns; tSystemUpdateTime is not passed by Insert or
        /// Update, while nImportUID is passed to both.
        /// </summary>
        private System.Nullable<System.DateTime> _tSystemUpdateTime;
        private System.Nullable<System.Guid> _nImportUID;

        #endregion

        #region Construction
        /// <summary>
        /// Registers AssociatedMetadataTypeTypeDescriptionProvider so TypeDescriptor reports
        /// attributes from a MetadataType class attached to ConfigTable; as a static constructor it
        /// runs once, before the first instance or static member is used.
        /// </summary>
        static ConfigTable()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ConfigTable)), typeof(ConfigTable));
        }
        /// <summary>
        /// The key starts at the GuidHelper new-record value rather than a real id, and setting it
        /// through the property raises the usual change notifications; Insert later overwrites it
        /// with the id returned through its ref argument.
        /// </summary>
        public ConfigTable()
        {
            nConfigTableUID = GuidHelper.KnownGuids.GuidNewRecord;

        }
        #endregion

        #region Overrides
        /// <summary>
        /// These overrides return the table name, key name and key value; TableName gives
        /// ConfigTables without the dbo schema used in the Table attribute. JsonIgnore and
        /// ScriptIgnore keep all three out of Json.NET and JavaScriptSerializer output.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "ConfigTables"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nConfigTableUID"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nConfigTableUID; } }

        #endregion

        #region Service Methods - Public
        /// <summary>
        /// Opens a context only for this lookup and disposes it on return, after the row has
        /// already been read. Returns null when no row matches id, because FirstOrDefault yields
        /// the default for an empty result.
        /// </summary>
        public static ConfigTable Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return ConfigTable.Retrieve(id, db);
            }
        }
        /// <summary>
        /// Overload for callers that already hold a context, so the lookup can share it with other
        /// work; it does not dispose db.
        /// </summary>
        internal static ConfigTable Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_ConfigTables_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The internal overload fills a list before this using block disposes the context, so
        /// enumerating the result later does not touch the closed context.
        /// </summary>
        public static IQueryable<ConfigTable> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }
        /// <summary>
        /// The flag becomes the int the LIST method takes: true gives 1 and false gives 0. ToList
        /// then pulls every row into memory, and AsQueryable wraps that list, so any further LINQ
        /// operators on the result run in memory rather than being translated to SQL.
        /// </summary>
        internal static IQueryable<ConfigTable> GetList(bool includeInactive, CymeToDataContext db)
        {
            return db.spl_ConfigTables_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Filters with a caller-supplied expression instead of the LIST method; the internal
        /// overload returns an already filled List, so the result outlives the context disposed
        /// here.
        /// </summary>
        public static IEnumerable<ConfigTable> GetList(Expression<Func<ConfigTable, bool>> predicate,
            bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
        /// <summary>
        /// Because predicate is an expression tree, db.ConfigTables.Where lets LINQ to SQL
        /// translate it into SQL. It can therefore use only members and methods that translator
        /// supports, and a predicate it cannot translate fails when ToList runs the query.
        /// </summary>
        internal static IEnumerable<ConfigTable> GetList(Expression<Func<ConfigTable, bool>> predicate,
            bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive true no status filter is added at all, so deleted and inactive
            // rows that match the predicate are returned as well.
            if (includeInactive)
            {
                var items = db.ConfigTables.Where(predicate).Select(ob => ob);
                return items.ToList();
            }
            else
            {
                // Keeps rows with lDeleted equal to 0 and a nonzero lActive. For example, lActive
                // 1 with lDeleted 0 is kept, lActive 1 with lDeleted 1 is dropped, lActive 0 is
                // dropped whatever lDeleted holds, and lActive 2 with lDeleted 0 still counts as
                // active. Select(ob => ob) returns each row unchanged.
                var items = db.ConfigTables.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return items.ToList();
            }
        }

        #endregion

        #region Service Methods - Internal
        /// <summary>
        /// UpdateControlFields runs before the argument list is built, so any values it assigns to
        /// the add fields are the ones sent. The id starts as the new-record key and is passed by
        /// ref; whatever the INSERT call writes back becomes both nConfigTableUID and the return
        /// value. If it comes back null, id.Value throws InvalidOperationException and the key
        /// keeps its old value. The time fields and update fields are not part of this call.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);
            Guid? id = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_ConfigTables_INSERT(cTableName, cFromClause, cWhereClause, cUIDColumn, nScope, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref id);
            nConfigTableUID = id.Value;
            return id.Value;
        }
        /// <summary>
        /// Stamps with UpdateStamp before sending, then passes the key with the update facility and
        /// user fields instead of the add ones. It returns true once the call finishes and checks
        /// nothing the call produces, so failures surface only as exceptions.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ConfigTables_UPDATE(nConfigTableUID, cTableName, cFromClause, cWhereClause, cUIDColumn, nScope, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }
        /// <summary>
        /// Unlike Insert and Update it does no stamping, so the update user and facility sent are
        /// whatever the object already holds. returnVal starts at 0 and carries back the byte the
        /// DELETE call writes; if that is null, returnVal.Value throws InvalidOperationException.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            byte? returnVal = 0;
            db.spl_ConfigTables_DELETE(nConfigTableUID, nUpdateUserUID, nUpdateFacilityUID, ref returnVal);
            return returnVal.Value;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Primary key column; UpdateCheck.Never keeps it out of the original-value comparison LINQ
        /// to SQL uses for optimistic concurrency. This setter, like every setter below, ignores an
        /// equal value and otherwise calls SendPropertyChanging before the write and
        /// SendPropertyChanged with the property's own name after it, so that string must change if
        /// the property is renamed.
        /// </summary>
        [Required]
        [Column(Storage = "_nConfigTableUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public System.Guid nConfigTableUID
        {
            get
            {
                return this._nConfigTableUID;
            }
            set
            {
                if ((this._nConfigTableUID != value))
                {
                    this.SendPropertyChanging();
                    this._nConfigTableUID = value;
                    this.SendPropertyChanged("nConfigTableUID");
                }
            }
        }

        /// <summary>
        /// AllowEmptyStrings lets validation accept an empty table name but not null, matching the
        /// NOT NULL column. StringLength caps it at 128 characters, the size of the NVarChar(128)
        /// column.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        [Column(Storage = "_cTableName", DbType = "NVarChar(128) NOT NULL", CanBeNull = false)]
        public string cTableName
        {
            get
            {
                return this._cTableName;
            }
            set
            {
                if ((this._cTableName != value))
                {
                    this.SendPropertyChanging();
                    this._cTableName = value;
                    this.SendPropertyChanged("cTableName");
                }
            }
        }

        /// <summary>
        /// The 4000-character limit here and on cWhereClause mirrors the NVarChar(4000) columns; a
        /// longer value fails StringLength validation wherever these attributes are checked.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(4000)]
        [Column(Storage = "_cFromClause", DbType = "NVarChar(4000) NOT NULL", CanBeNull = false)]
        public string cFromClause
        {
            get
            {
                return this._cFromClause;
            }
            set
            {
                if ((this._cFromClause != value))
                {
                    this.SendPropertyChanging();
                    this._cFromClause = value;
                    this.SendPropertyChanged("cFromClause");
                }
            }
        }

        [Required(AllowEmptyStrings = true)]
        [StringLength(4000)]
        [Column(Storage = "_cWhereClause", DbType = "NVarChar(4000) NOT NULL", CanBeNull = false)]
        public string cWhereClause
        {
            get
            {
                return this._cWhereClause;
            }
            set
            {
                if ((this._cWhereClause != value))
                {
                    this.SendPropertyChanging();
                    this._cWhereClause = value;
                    this.SendPropertyChanged("cWhereClause");
                }
            }
        }

        /// <summary>
        /// String != compares contents, so assigning an equal string held in a different instance
        /// raises no notifications.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        [Column(Storage = "_cUIDColumn", DbType = "NVarChar(128) NOT NULL", CanBeNull = false)]
        public string cUIDColumn
        {
            get
            {
                return this._cUIDColumn;
            }
            set
            {
                if ((this._cUIDColumn != value))
                {
                    this.SendPropertyChanging();
                    this._cUIDColumn = value;
                    this.SendPropertyChanged("cUIDColumn");
                }
            }
        }

        [Required]
        [Column(Storage = "_nScope", DbType = "Int NOT NULL", CanBeNull = false)]
        public int nScope
        {
            get
            {
                return this._nScope;
            }
            set
            {
                if ((this._nScope != value))
                {
                    this.SendPropertyChanging();
                    this._nScope = value;
                    this.SendPropertyChanged("nScope");
                }
            }
        }

        /// <summary>
        /// Overrides a base member so MetTrackModel code can work with the flag through the base
        /// type; the status filter in the predicate GetList reads this value together with
        /// lDeleted.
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
        /// The stamp fields from here down are overrides too. Insert sends the two add GUIDs, and
        /// Update and Delete send the two update GUIDs. None of the three calls passes tAddTime,
        /// tUpdateTime or tMobileTime.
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
        /// The setter's != compares Nullable values, so assigning null over null raises nothing,
        /// while null to a date, or one date to another, raises both notifications.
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
        /// Declared here rather than overridden, and nullable; Insert and Update both pass its
        /// current value, so clearing it to null on a saved object sends null on the next Update.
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
