/*
 * Maps rows of the AvailableConfigTableColumns table through LINQ to SQL. Each row ties a config
 * table key to a column name and can also point to a UCIData record. Reads either run the retrieve
 * or list stored procedures or apply a LINQ predicate to the mapped table. Writes run the insert,
 * update or delete procedures, and insert and update first stamp control fields through the
 * inherited UpdateControlFields. Each public read overload opens and disposes its own
 * CymeToDataContext, while each internal overload uses the caller's context so that several
 * operations can share one.
 */
using bravator.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace bravator.Models {
    //**************************************************************************************************************************************
    /// <summary>
    /// Represents a table-column for a Configuration Table.
    /// </summary>
    [Table(Name = "dbo.AvailableConfigTableColumns")]
    [System.Data.Services.Common.DataServiceKey("nAvailableConfigTableColumnUID")]
    public class AvailableConfigTableColumn : MetTrackModel
    {
        #region Private members that match the database table (plus some extra properties to help us sync with the tablet)
        /// <summary>
        /// Each Column attribute below names one of these fields as its Storage, so LINQ to SQL
        /// reads and writes the field directly when it materializes a row, bypassing the property
        /// setters.
        /// </summary>
        private Guid _nAvailableConfigTableColumnUID;
        private Guid  _nConfigTableUID;
        private Guid? _nUCIDataUID;
        private string _cTableColumnName;
        /// <summary>
        /// These int flags are treated as booleans by the predicate overload of GetList: lDeleted
        /// must be 0 and lActive non-zero for a row to count as live.
        /// </summary>
        private int    _lActive;
        private int    _lDeleted;
        private int    _lApproved;
        private int    _lAdded;
        private Guid   _nAddFacilityUID;                // These implement the Model abstract properties of the MetTrackModel.
        private Guid   _nAddUserUID;                //
        private DateTime _tAddTime;                    //
        private Guid   _nUpdateFacilityUID;            //
        private Guid   _nUpdateUserUID;                //
        private DateTime _tUpdateTime;
        private DateTime _tMobileTime;
        private DateTime? _tSystemUpdateTime;
        private Guid? _nImportUID;
        /// <summary>
        /// These hold the associated ConfigTable and UCIData objects for the two associations; in
        /// this class they are assigned only through the association property setters.
        /// </summary>
        private ConfigTable _ConfigTable;
        private UCIData _UCIData;
        #endregion
        #region Constructors
        /// <summary>Don't use - for serialization/deserialization only.</summary>
        public AvailableConfigTableColumn()
            : base()
        {
            // A new object carries the GuidNewRecord marker as its key until Insert overwrites it
            // with the key returned by the database.
            nAvailableConfigTableColumnUID = GuidHelper.KnownGuids.GuidNewRecord;
        }
        /// <summary>
        /// Runs once, before the type is first used, and registers a provider so that
        /// TypeDescriptor-based readers such as data-annotation validation also see attributes
        /// declared on a metadata class bound to this type.
        /// </summary>
        static AvailableConfigTableColumn()
        {
            // Allows us to decorate our properties.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(AvailableConfigTableColumn)), typeof(AvailableConfigTableColumn));
        }
        #endregion
        //#################################################### Required for all ##############################
        #region Meta
        /// <summary>Returns the matching database table Name.</summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "AvailableConfigTableColumns"; } }
        /// <summary>Returns the name of the matching UID field.</summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nAvailableConfigTableColumnUID"; } }
        /// <summary>Returns the value stored in the matching UID field.</summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nAvailableConfigTableColumnUID; } }
        #endregion
        #region Database Methods
        /// <summary>
        /// Retrieve a single record in a new database context.
        /// </summary>
        public static AvailableConfigTableColumn Retrieve(Guid id) {
            // Retrieve materializes the row with FirstOrDefault before the using block disposes
            // the context, so the object it returns no longer depends on a live context.
            using (var db = new CymeToDataContext()) {
                return Retrieve(id, db);
            }
        }
        /// <summary>
        /// Retrieve a single record given an existing database context.
        /// </summary>
        internal static AvailableConfigTableColumn Retrieve(Guid id, CymeToDataContext db) {
            // FirstOrDefault returns null when the procedure yields no row for the id.
            return db.spl_AvailableConfigTableColumns_RETRIEVE(id).FirstOrDefault();
        }
        /// <summary>
        /// Get a list, excluding any "deleted" records, in a new database context.
        /// </summary>
        public static IQueryable<AvailableConfigTableColumn> GetList(bool includeInactive = false) {
            // The inner overload has already copied the rows into a List before returning, so the
            // IQueryable outlives the disposed context; any further operators on it run in memory,
            // not in SQL.
            using (var db = new CymeToDataContext()) {
                return GetList(includeInactive, db);
            }
        }
        /// <summary>
        /// Get a list, excluding any "deleted" records, as IQueryable (this allows you the option of sending it to another lambda which might return more records than simply what is in this table,
        /// or returning a subset of the list, or returning an alternate data type), given an existing database context.
        /// </summary>
        internal static IQueryable<AvailableConfigTableColumn> GetList(bool includeInactive, CymeToDataContext db) {
            // The flag is sent as an int: true becomes 1 and false becomes 0. Which rows the
            // procedure then returns is decided inside the procedure.
            return db.spl_AvailableConfigTableColumns_LIST(includeInactive ? 1 : 0).ToList<AvailableConfigTableColumn>().AsQueryable();
        }
        /// <summary>
        /// Get a list matching the predicate (deleted and inactive records only when includeInactive is set), in a new database context.
        /// </summary>
        public static IEnumerable<AvailableConfigTableColumn> GetList(Expression<Func<AvailableConfigTableColumn, bool>> predicate, bool includeInactive = false) {
            // The inner overload returns a materialized List, so disposing the context here does
            // not break enumeration of the result.
            using (var db = new CymeToDataContext()) {
                return GetList(predicate, includeInactive, db);
            }
        }
        /// <summary>
        /// Get a list matching the predicate (deleted and inactive records only when includeInactive is set), given an existing database context.
        /// </summary>
        internal static IEnumerable<AvailableConfigTableColumn> GetList(Expression<Func<AvailableConfigTableColumn, bool>> predicate, bool includeInactive, CymeToDataContext db) {
            // The predicate is combined with the mapped table query and translated to SQL when
            // ToList runs, so it must contain only expressions LINQ to SQL can translate.
            if (includeInactive) {
                // With includeInactive set, no flag filter is added, so deleted and inactive rows
                // come back together with live ones.
                var all = from ob in db.AvailableConfigTableColumns.Where(predicate)
                          select ob;
                return all.ToList<AvailableConfigTableColumn>();
            } else {
                // A row is kept only if lDeleted is exactly 0 and lActive is any non-zero value.
                // For example, lActive 2 with lDeleted 0 is kept, while lActive 1 with lDeleted 1
                // is dropped.
                var all = from ob in db.AvailableConfigTableColumns.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                          select ob;
                return all.ToList<AvailableConfigTableColumn>();
            }
        }
        /// <summary>
        /// UpdateControlFields must run before the procedure call so that the add-stamp values are
        /// in place when they are passed. The times are not passed to the procedure at all. The new
        /// key comes back through the ref parameter, and .Value throws InvalidOperationException if
        /// the procedure leaves it null.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db) {
            UpdateControlFields(db, StampType.AddStamp);
            Guid? idReturned = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_AvailableConfigTableColumns_INSERT(nConfigTableUID, nUCIDataUID, cTableColumnName, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref idReturned);
            nAvailableConfigTableColumnUID = idReturned.Value;
            return idReturned.Value;
        }
        /// <summary>
        /// The update-stamp fields are refreshed first and then sent as nUpdateFacilityUID and
        /// nUpdateUserUID. The method returns true unconditionally, so a failure shows up only as
        /// an exception from the procedure call.
        /// </summary>
        internal override bool Update(CymeToDataContext db) {
                        UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_AvailableConfigTableColumns_UPDATE(nAvailableConfigTableColumnUID, nConfigTableUID, nUCIDataUID, cTableColumnName, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }
        /// <summary>
        /// rval starts at 0 and receives the procedure's status byte through the ref parameter. No
        /// UpdateControlFields call happens here, so the update user and facility passed are
        /// whatever values the object already holds.
        /// </summary>
        internal override byte Delete(CymeToDataContext db) {
            byte? rval = 0;
            db.spl_AvailableConfigTableColumns_DELETE(nAvailableConfigTableColumnUID, nUpdateUserUID, nUpdateFacilityUID, ref rval);
            return rval.Value;
        }
        #endregion
        #region Properties
		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency comparison.
		/// Like every setter in this class, it raises the changing and changed notifications only
		/// when the new value differs, so assigning the same value again raises nothing.
		/// </summary>
		[Column(DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, Storage = "_nAvailableConfigTableColumnUID", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[Required]
		public Guid nAvailableConfigTableColumnUID
		{
			get
			{
				return this._nAvailableConfigTableColumnUID;
			}
			set
			{
				if ((this._nAvailableConfigTableColumnUID != value))
				{
					this.SendPropertyChanging();
					this._nAvailableConfigTableColumnUID = value;
					this.SendPropertyChanged("nAvailableConfigTableColumnUID");
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL, so each row belongs to a config table. This is also the key the
		/// ConfigTable association joins on.
		/// </summary>
		[ForeignKey("ConfigTable", "ConfigTables", "nConfigTableUID")]
		[Column(DbType = "UniqueIdentifier NOT NULL", Storage = "_nConfigTableUID", CanBeNull=false)]
		[Required]
		public Guid nConfigTableUID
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
        /// Null means there is no UCIData link. The != comparison is lifted over Guid?, so setting
        /// null to null raises no notification, while null to a value does.
        /// </summary>
        [ForeignKey("UCIData", "UCIData", "nUCIDataUID")]
        [Column(DbType = "UniqueIdentifier", Storage = "_nUCIDataUID", CanBeNull = true)]
        public Guid? nUCIDataUID {
            get {
                return this._nUCIDataUID;
            }
            set {
                if (this._nUCIDataUID != value) {
                    this.SendPropertyChanging();
                    this._nUCIDataUID = value;
                    this.SendPropertyChanged("nUCIDataUID");
                }
            }
        }
		
		/// <summary>
		/// The database forbids NULL, but [Required] still accepts an empty string. The
		/// 128-character limit matches the NVarChar(128) column.
		/// </summary>
		[Column(DbType = "NVarChar(128) NOT NULL", Storage = "_cTableColumnName", CanBeNull=false)]
		[Required(AllowEmptyStrings = true)]
		[System.ComponentModel.DataAnnotations.StringLength(128)]
		public string cTableColumnName
		{
			get
			{
				return this._cTableColumnName;
			}
			set
			{
				if ((this._cTableColumnName != value))
				{
					this.SendPropertyChanging();
					this._cTableColumnName = value;
					this.SendPropertyChanged("cTableColumnName");
				}
			}
		}
		
		/// <summary>
		/// This overrides the base model's flag, and the predicate overload of GetList treats any
		/// non-zero value as active.
		/// </summary>
		[Column(DbType = "Int NOT NULL", Storage = "_lActive", CanBeNull=false)]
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
		
		/// <summary>
		/// The predicate overload of GetList treats only 0 as not deleted.
		/// </summary>
		[Column(DbType = "Int NOT NULL", Storage = "_lDeleted", CanBeNull=false)]
		[Required]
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
		/// This flag is passed unchanged to both the insert and the update procedure.
		/// </summary>
		[Column(DbType = "Int NOT NULL", Storage = "_lApproved", CanBeNull=false)]
		[Required]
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
        /// Like lApproved, this is passed unchanged to the insert and update procedures.
        /// </summary>
        [Column(DbType = "Int NOT NULL", Storage = "_lAdded", CanBeNull = false)]
        [Required]
        public override int lAdded {
            get {
                return this._lAdded;
            }
            set {
                if (this._lAdded != value) {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }
		
		/// <summary>
		/// This value is sent only to the insert procedure; the update procedure never receives it.
		/// </summary>
		[Column(DbType = "UniqueIdentifier NOT NULL", Storage = "_nAddFacilityUID", CanBeNull=false)]
		[Required]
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
		
		/// <summary>
		/// Like nAddFacilityUID, this is passed to insert only.
		/// </summary>
		[Column(DbType = "UniqueIdentifier NOT NULL", Storage = "_nAddUserUID", CanBeNull=false)]
		[Required]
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
		
		/// <summary>
		/// This time is never passed to any of the procedures here, so any value stored for it is
		/// set outside these calls.
		/// </summary>
		[Column(DbType = "DateTime NOT NULL", Storage = "_tAddTime", CanBeNull=false)]
		[Required]
		public override DateTime tAddTime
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
        /// This value is sent to both the update and the delete procedures.
        /// </summary>
        [Column(DbType = "UniqueIdentifier NOT NULL", Storage = "_nUpdateFacilityUID", CanBeNull = false)]
        [Required]
        public override Guid nUpdateFacilityUID {
            get {
                return this._nUpdateFacilityUID;
            }
            set {
                if (this._nUpdateFacilityUID != value) {
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }
		
		[Column(DbType = "UniqueIdentifier NOT NULL", Storage = "_nUpdateUserUID", CanBeNull=false)]
		[Required]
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
		/// This value is not passed to the update procedure.
		/// </summary>
		[Column(DbType = "DateTime NOT NULL", Storage = "_tUpdateTime", CanBeNull=false)]
		[Required]
		public override DateTime tUpdateTime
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
		/// This value is not passed to any procedure in this class.
		/// </summary>
		[Column(DbType = "DateTime NOT NULL", Storage = "_tMobileTime", CanBeNull=false)]
		[Required]
		public override DateTime tMobileTime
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
        /// This is the only nullable time column; null means no value has been stored.
        /// </summary>
        [Column(DbType = "DateTime", Storage = "_tSystemUpdateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime {
            get {
                return this._tSystemUpdateTime;
            }
            set {
                if (this._tSystemUpdateTime != value) {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// This optional key is passed through to the insert and update procedures.
        /// </summary>
        [Column(DbType = "UniqueIdentifier", Storage = "_nImportUID", CanBeNull = true)]
        public Guid? nImportUID {
            get {
                return this._nImportUID;
            }
            set {
                if (this._nImportUID != value) {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }
        #endregion
        //#################################################### Foreign (plug-in from other tables) ###########
        #region Associated tables (when applicable)
		[System.Data.Linq.Mapping.Association(Name="ConfigTable_AvailableConfigTableColumn", Storage="_ConfigTable", ThisKey="nConfigTableUID", OtherKey="nConfigTableUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
		public ConfigTable ConfigTable
		{
			// The association joins this row's nConfigTableUID to the config table's key.
			// JsonIgnore and ScriptIgnore keep it out of both JSON serializers.
			get
			{
				return this._ConfigTable;
			}
			// The setter stores the reference with no notifications and does not copy its key into
			// nConfigTableUID, so changing the link in the database requires setting
			// nConfigTableUID as well.
			set
			{
				this._ConfigTable= value;
			}
		}

        /// <summary>
        /// The association is keyed on the nullable nUCIDataUID, so a null key has no related
        /// UCIData row.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "UCIData_AvailableConfigTableColumn", Storage = "_UCIData", ThisKey = "nUCIDataUID", OtherKey = "nUCIDataUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        public UCIData UCIData {
            get {
                return this._UCIData;
            }
            // As with ConfigTable, this setter neither raises notifications nor updates
            // nUCIDataUID.
            set {
                this._UCIData = value;
            }
        }
        #endregion
    }
}
