using GuidHelper;
using Newtonsoft.Json;
using bravator.Helpers;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Web.Script.Serialization;

namespace bravator.Models
{
    /// <summary>
    /// SELECT * FROM dbo.PromptColumns
    /// </summary>
    [DataServiceKey("nPromptColumnUID")]
    [Table(Name = "dbo.PromptColumns")]
    public class PromptColumn : MetTrackModel
    {
        private System.Guid _nPromptColumnUID;
        private System.Guid _nPromptTableUID;
        private string _cColumnName;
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
        private PromptTable _PromptTable;

        static PromptColumn()
        {
            // This registers the associated-metadata provider once for the type, so
            // TypeDescriptor-based validation sees the DataAnnotations attributes. The static
            // constructor runs before the first use of the class.
            System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(PromptColumn)), typeof(PromptColumn));
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public PromptColumn()
        {
            // Every new instance starts with the new-record marker as its key. IsNewRecord in
            // ToString relies on this to tell unsaved objects apart.
            this.nPromptColumnUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Name of the database table
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get
            {
                return "PromptColumns";
            }
        }

        /// <summary>
        /// Name of the primary key column
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nPromptColumnUID";
            }
        }

        /// <summary>
        /// Value of the primary key
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override System.Guid PrimaryKey
        {
            get
            {
                return this.nPromptColumnUID;
            }
        }

        /// <summary>
        /// Used to pull records from database
        /// Besure to wrap your use inside of a "using" block to ensure all data contexts get disposed of.
        /// </summary>
        /// <param name="id"></param>
        /// <returns>Object</returns>
        public static PromptColumn Retrieve(Guid id)
        {
            // The returned object is already materialized, so it stays usable after the context is
            // disposed here.
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Used to pull records from database
        /// Databasecontext is held externally to the function. This allows you to contruct an atomic data context for better performance
        /// </summary>
        /// <param name="id"></param>
        /// <returns>Object</returns>
        internal static PromptColumn Retrieve(Guid id, CymeToDataContext db)
        {
            // This returns null when the procedure yields no row for the id.
            return db.spl_PromptColumns_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Used to pull a list of records
        /// Besure to wrap your use inside of a "using" block to ensure all data contexts get disposed of.
        /// </summary>
        /// <param name="includeInactive">include inactive records (deleted excluded)</param>
        /// <returns>List of Objects</returns>
        public static IQueryable<PromptColumn> GetList(bool includeInactive = false)
        {
            // The inner overload materializes the list, so the IQueryable returned after disposal
            // is an in-memory query, not a database one.
            using (var db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <param name="includeInactive">include inactive records (deleted excluded)</param>
        /// <returns>List of Objects</returns>
        internal static IQueryable<PromptColumn> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The procedure takes the flag as an int, so true becomes 1 and false becomes 0.
            // ToList runs the procedure at once. Without it, the query would still be lazy when
            // the public overload's using block disposes the context, and enumerating it later
            // would fail.
            return db.spl_PromptColumns_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Used to pull a list of records
        /// Besure to wrap your use inside of a "using" block to ensure all data contexts get disposed of.
        /// </summary>
        /// <param name="predicate">A function to specify conditions</param>
        /// <param name="includeInactive">include inactive records (deleted excluded)</param>
        /// <returns>List of Objects</returns>
        public static System.Collections.Generic.IEnumerable<PromptColumn> GetList(System.Linq.Expressions.Expression<System.Func<PromptColumn, bool>> predicate, bool includeInactive = false)
        {
            // The predicate is translated to SQL against db.PromptColumns, so it may only use
            // members LINQ to SQL can translate.
            using (var db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Used to pull a list of records
        /// Databasecontext is held externally to the function. This allows you to contruct an atomic data context for better performance
        /// </summary>
        /// <param name="predicate">A function to specify conditions</param>
        /// <param name="includeInactive">include inactive records (deleted excluded)</param>
        /// <returns>List of Objects</returns>
        internal static System.Collections.Generic.IEnumerable<PromptColumn> GetList(System.Linq.Expressions.Expression<System.Func<PromptColumn, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                var o = from ob in db.PromptColumns.Where(predicate)
                        select ob;
                // The list is built here while the context is still open, because the public
                // overload disposes the context as soon as this returns.
                return o.ToList();
            }
            else
            {
                // Without includeInactive, a row is kept only when lDeleted is 0 and lActive is
                // non-zero. Any non-zero lActive counts as active, not only 1. With
                // includeInactive, this overload adds no flag filter, so rows come back whatever
                // their lDeleted and lActive values.
                var o = from ob in db.PromptColumns.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                        select ob;
                return o.ToList();
            }
        }

        /// <summary>
        /// Inserts current object propteries into the database
        /// </summary>
        /// <returns>nPromptColumnUID on successful insert</returns>
        internal override System.Guid Insert(CymeToDataContext db)
        {
            // The add stamps must be set first, because nAddFacilityUID and nAddUserUID are read
            // from this object in the call below. The insert passes only add stamps. Update passes
            // only update stamps.
            UpdateControlFields(db, StampType.AddStamp);
            // This starts as the new-record marker. The INSERT procedure overwrites it with the
            // key it assigns, through the ref argument.
            System.Guid? Return = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_PromptColumns_INSERT(
                this.nPromptTableUID,
                this.cColumnName,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nAddFacilityUID,
                this.nAddUserUID,
                this.nImportUID,
                ref Return);
            // The object takes the key the database assigned, so PrimaryKey and ToString see it as
            // a stored record from here on.
            this.nPromptColumnUID = Return.Value;
            return Return.Value;
        }

        /// <summary>
        /// Updates the database with any changes made to the object
        /// </summary>
        /// <returns>true on successful update</returns>
        internal override bool Update(CymeToDataContext db)
        {
            // The update stamps must be set first, because nUpdateFacilityUID and nUpdateUserUID
            // are read from this object in the call below.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_PromptColumns_UPDATE(
                this.nPromptColumnUID,
                this.nPromptTableUID,
                this.cColumnName,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nUpdateFacilityUID,
                this.nUpdateUserUID,
                this.nImportUID);
            // This returns true whenever the procedure call returns. No result from the procedure
            // is read here.
            return true;
        }

        /// <summary>
        /// Removes record from database
        /// </summary>
        /// <returns>true on successful delete</returns>
        internal override byte Delete(CymeToDataContext db)
        {
            // This starts at 0. The DELETE procedure sets the returned byte through the ref
            // argument, and the value is handed back unchanged.
            byte? Return = new byte?(0);
            db.spl_PromptColumns_DELETE(this.nPromptColumnUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref Return);
            return Return.Value;
        }

        /// <summary>
        /// Description of nPromptColumnUID
        /// </summary>
        [Required]
        [Column(Storage = "_nPromptColumnUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public System.Guid nPromptColumnUID
        {
            get
            {
                return this._nPromptColumnUID;
            }
            set
            {
                // Notifications are raised only on a real change. SendPropertyChanging must come
                // before the assignment so change tracking can capture the old value.
                if ((this._nPromptColumnUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPromptColumnUID = value;
                    this.SendPropertyChanged("nPromptColumnUID");
                }
            }
        }

        /// <summary>
        /// Description of nPromptTableUID
        /// </summary>
        [bravator.Helpers.ForeignKey("PromptTable", "PromptTables", "nPromptTableUID")]
        [Required]
        [Column(Storage = "_nPromptTableUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nPromptTableUID
        {
            get
            {
                return this._nPromptTableUID;
            }
            set
            {
                if ((this._nPromptTableUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPromptTableUID = value;
                    this.SendPropertyChanged("nPromptTableUID");
                }
            }
        }

        /// <summary>
        /// Description of cColumnName
        /// </summary>
        [StringLength(128)]
        [Required(AllowEmptyStrings = true)]
        [Column(Storage = "_cColumnName", DbType = "NVarChar(128) NOT NULL", CanBeNull = false)]
        public string cColumnName
        {
            get
            {
                return this._cColumnName;
            }
            set
            {
                // The string comparison is by value, so assigning an equal string raises no
                // notification.
                if ((this._cColumnName != value))
                {
                    this.SendPropertyChanging();
                    this._cColumnName = value;
                    this.SendPropertyChanged("cColumnName");
                }
            }
        }

        /// <summary>
        /// Description of lActive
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

        /// <summary>
        /// Description of lDeleted
        /// </summary>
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

        /// <summary>
        /// Description of lApproved
        /// </summary>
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

        /// <summary>
        /// Description of lAdded
        /// </summary>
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
        /// Description of nAddFacilityUID
        /// </summary>
        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nAddFacilityUID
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

        /// <summary>
        /// Description of nAddUserUID
        /// </summary>
        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nAddUserUID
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

        /// <summary>
        /// Description of tAddTime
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

        /// <summary>
        /// Description of nUpdateFacilityUID
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nUpdateFacilityUID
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

        /// <summary>
        /// Description of nUpdateUserUID
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nUpdateUserUID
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
        /// Description of tUpdateTime
        /// </summary>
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
        /// Description of tMobileTime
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
        /// Description of tSystemUpdateTime
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.Nullable<System.DateTime> tSystemUpdateTime
        {
            get
            {
                return this._tSystemUpdateTime;
            }
            set
            {
                // Nullable comparison treats two nulls as equal, and null and a value as
                // different, so clearing a value still raises notifications.
                if ((this._tSystemUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Description of nImportUID
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nImportUID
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

        /// <summary>
        /// Many to one relationship using nPromptTableUID as a key
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "PromptTable_PromptColumn", Storage = "_PromptTable", ThisKey = "nPromptTableUID", OtherKey = "nPromptTableUID", IsForeignKey = true)]
        public PromptTable PromptTable
        {
            get
            {
                return this._PromptTable;
            }
            set
            {
                // This setter does not raise change notifications and does not change
                // nPromptTableUID. Assigning a different PromptTable here leaves the foreign key
                // as it was.
                this._PromptTable = value;
            }
        }

        /// <summary>
        /// Returns the table name and column name of the record
        /// </summary>
        /// <returns>Table and column name</returns>
        public override string ToString()
        {
            // An unsaved record has no meaningful name, so it shows as an empty string instead of
            // querying the database.
            if (GuidHandler.IsNewRecord(this.nPromptColumnUID)) return String.Empty;
            // This opens its own context and queries the database every time ToString is called,
            // for example when a list of these is displayed.
            var c = bravator.Models.PromptTable.Retrieve(nPromptTableUID);
            // If the parent table row is not found, the result is an empty string rather than a
            // partial name.
            if (c == null) return String.Empty;
            // For example, table "Assets" and column "Serial" give "Assets.Serial".
            return c.cTableName + "." + cColumnName;
        }
    }
}
