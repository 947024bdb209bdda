/*
 * Maps one row of the dbo.ConfigTableColumns table. Each row refers to an available config table
 * column by nAvailableConfigTableColumnUID and holds an int nOrder, along with the same active,
 * deleted, approved and audit columns as the other MetTrackModel records. Reads use the RETRIEVE
 * and LIST procedures or a predicate query on the context's ConfigTableColumns table. Writes use
 * the INSERT, UPDATE and DELETE procedures on a caller-supplied CymeToDataContext, and Insert and
 * Update call the base UpdateControlFields step first. The public static overloads own their
 * context and materialize results before disposing it, and an association property exposes the
 * related AvailableConfigTableColumn object while keeping it out of serialization.
 */
namespace bravator.Models
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;
    using bravator.Helpers;
    using System.Data.Services.Common;
    using Newtonsoft.Json;
    using System.Web.Script.Serialization;
    using System.ComponentModel;


    /// <summary>
    /// The table name is plural while the class is singular; TableName, the procedure names and the
    /// context's table property all use the plural ConfigTableColumns.
    /// </summary>
    [DataServiceKey("nConfigTableColumnUID")]
    [Table(Name ="dbo.ConfigTableColumns")]
    public class ConfigTableColumn : MetTrackModel
    {
        /// <summary>
        /// Holds the constructor's new-record marker until Insert stores the key returned by the
        /// INSERT procedure.
        /// </summary>
        private System.Guid _nConfigTableColumnUID;
		
		/// <summary>
		/// Key value of the related AvailableConfigTableColumn row; it is what gets sent to INSERT
		/// and UPDATE, not the association object held in the last field.
		/// </summary>
		private System.Guid _nAvailableConfigTableColumnUID;
		
		/// <summary>
		/// Any int is accepted; this class applies no range or uniqueness check to it.
		/// </summary>
		private int _nOrder;
		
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
		/// Backing field for the association property; its setter writes it directly, with no
		/// change notifications.
		/// </summary>
		private AvailableConfigTableColumn _AvailableConfigTableColumn;

        #region SharedMethods

        /// <summary>
        /// Runs once per type, before first use, and hooks the associated-metadata provider into
        /// TypeDescriptor, so attributes from any MetadataType class associated with
        /// ConfigTableColumn are visible to attribute-based validation.
        /// </summary>
        static ConfigTableColumn()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ConfigTableColumn)), typeof(ConfigTableColumn));
        }

        public ConfigTableColumn()
        {
            // Starts from the known new-record marker rather than a fresh Guid; PrimaryKey reports
            // that marker until Insert writes back the stored key.
            nConfigTableColumnUID = GuidHelper.KnownGuids.GuidNewRecord;

        }

        /// <summary>
        /// JsonIgnore and ScriptIgnore keep these base-class overrides from showing up as members
        /// when a record is serialized.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get
            {
                // Plural, matching dbo.ConfigTableColumns without the schema prefix.
                return "ConfigTableColumns";
            }
        }
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nConfigTableColumnUID";
            }
        }
        [JsonIgnore]
        [ScriptIgnore]
        public override System.Guid PrimaryKey
        {
            get
            {
                // Reads nConfigTableColumnUID at call time, so the result changes once Insert
                // assigns the stored key.
                return nConfigTableColumnUID;
            }
        }
        /// <summary>
        /// Returns an instance of this record type or null if it isn't found
        /// (Procedure returns a single record)
        /// </summary>
        /// <param name="id">primary key as System.Guid</param>
        public static ConfigTableColumn Retrieve(System.Guid id)
        {
            // This context belongs to the call and is disposed on return; that works because the
            // inner overload returns an already materialized object.
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static ConfigTableColumn Retrieve(System.Guid id, CymeToDataContext db)
        {
            // First row of the RETRIEVE procedure, or null when it returns none; extra rows are
            // discarded.
            var o = db.spl_ConfigTableColumns_RETRIEVE(id).FirstOrDefault();
            return o;
        }

          /// <summary>
        /// Gets a list of items
        /// </summary>
        /// <param name="includeInactive">true to include inactive items, false to exclude inactive items</param>
        public static IQueryable<ConfigTableColumn> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }
        internal static IQueryable<ConfigTableColumn> GetList(bool includeInactive, CymeToDataContext db)
        {
            // Sends 1 or 0 to the LIST procedure and materializes its rows before the context
            // closes; AsQueryable over that list means the caller's later LINQ runs in memory.
            // Which rows 0 leaves out is up to the procedure.
            return db.spl_ConfigTableColumns_LIST(includeInactive ? (int?)1: (int?)0).ToList().AsQueryable();
        }


        /// <summary>
        /// Returns a list of items matching the predicate
        /// (returns a full recordset instead of using paging )
        /// </summary>
        /// <param name="predicate">the predicate to apply to the list before returning results</param>
        /// <param name="includeInactive">true to include inactive items, false to exclude inactive items</param>
        public static IEnumerable<ConfigTableColumn> GetList(System.Linq.Expressions.Expression<Func<ConfigTableColumn, bool>> predicate, bool includeInactive = false)
        {
            // Opens and disposes its own context; the inner overload returns a finished list, not
            // a deferred query.
            using (var db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
        internal static IEnumerable<ConfigTableColumn> GetList(System.Linq.Expressions.Expression<Func<ConfigTableColumn, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive true, only the caller's predicate filters; LINQ to SQL turns it
            // into SQL, so it must use translatable expressions or ToList throws.
            if (includeInactive)
            {
                var o = from ob in db.ConfigTableColumns.Where(predicate)
                               select ob;
                return o.ToList();
            }
            else
            {
                // The extra filter keeps a row only if lDeleted is exactly 0 and lActive is
                // nonzero: lActive 1 or 3 passes, lActive 0 or lDeleted 1 fails.
                var o = from ob in db.ConfigTableColumns.Where(predicate)
                               .Where(w => (w.lDeleted == 0) && (w.lActive != 0))
                                select ob;
                return o.ToList();
            }
        }

        /// <summary>
        /// Attempt to save the record, and return the primary key of the saved row.
        /// Throws an exception on failure.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamping comes first, so any control fields it sets on this object are the ones read
            // into the procedure arguments.
            UpdateControlFields(db, StampType.AddStamp);
            // Passed by ref starting from the new-record marker; the procedure replaces it, and
            // .Value throws InvalidOperationException if the result is null.
            Guid? newID = GuidHelper.KnownGuids.GuidNewRecord;
            // The key, the update facility and user, and every time field are absent from the
            // arguments; the related row is identified only by nAvailableConfigTableColumnUID.
            db.spl_ConfigTableColumns_INSERT(this.nAvailableConfigTableColumnUID, this.nOrder, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref newID);
            // From here on, PrimaryKey, Update and Delete use the key produced by the procedure.
            this.nConfigTableColumnUID = newID.Value;

            return newID.Value;
        }

        /// <summary>
        /// Attempt to update the record, and return true on success
        /// Throws an exception on failure.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            // Uses UpdateStamp, then sends the existing key with the update facility and user
            // rather than the add ones.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ConfigTableColumns_UPDATE(this.nConfigTableColumnUID, this.nAvailableConfigTableColumnUID, this.nOrder, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);

            // Succeeds whenever the procedure does not throw; no affected-row count is examined.
            return true;
        }

        /// <summary>
        /// Attempt to delete the record, and return the affected record count.
        /// Throws an exception on failure.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // The procedure reports the deleted count through this ref byte, which keeps the value
            // within 0 to 255.
            byte? rowsAffected = 0;
            // No stamping precedes the call, so the update user and facility are the values
            // already on the object.
            db.spl_ConfigTableColumns_DELETE(this.nConfigTableColumnUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref rowsAffected);
            return rowsAffected.Value;
        }
        
        #endregion
        
        /// <summary>
        /// Key column, excluded from LINQ to SQL's optimistic concurrency checks by
        /// UpdateCheck.Never.
        /// </summary>
        [Required]
        [Column(Storage="_nConfigTableColumnUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck=UpdateCheck.Never)]
        public System.Guid nConfigTableColumnUID
        {
            get
            {
                return this._nConfigTableColumnUID;
            }
            set
            {
                // As in every setter here, an unchanged value raises nothing; a change fires
                // changing, writes the field, then fires changed with the property name.
                if ((this._nConfigTableColumnUID != value))
                {
                    this.SendPropertyChanging();
                    this._nConfigTableColumnUID = value;
                    this.SendPropertyChanged("nConfigTableColumnUID");
                }
            }
        }

        /// <summary>
        /// The ForeignKeyAttribute names the related class, its table and its key column. The
        /// association property at the end joins on this same column.
        /// </summary>
        [ForeignKeyAttribute("AvailableConfigTableColumn", "AvailableConfigTableColumns", "nAvailableConfigTableColumnUID")]
        [Required]
        [Column(Storage="_nAvailableConfigTableColumnUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public System.Guid nAvailableConfigTableColumnUID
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
        /// Required has little effect on a non-nullable int; the column is NOT NULL and any
        /// integer, including negatives, is stored as given.
        /// </summary>
        [Required]
        [Column(Storage="_nOrder", DbType="Int NOT NULL", CanBeNull=false)]
        public int nOrder
        {
            get
            {
                return this._nOrder;
            }
            set
            {
                if ((this._nOrder != value))
                {
                    this.SendPropertyChanging();
                    this._nOrder = value;
                    this.SendPropertyChanged("nOrder");
                }
            }
        }

        /// <summary>
        /// Any nonzero value counts as active in the predicate overload of GetList.
        /// </summary>
        [Required]
        [Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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
        /// Only 0 counts as not deleted in the predicate overload; Delete leaves this field alone
        /// and calls the DELETE procedure instead.
        /// </summary>
        [Required]
        [Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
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
        /// Carried to INSERT and UPDATE unchanged; nothing else in this class uses it.
        /// </summary>
        [Required]
        [Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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
        /// Carried to INSERT and UPDATE unchanged, like lApproved.
        /// </summary>
        [Required]
        [Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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
        /// Passed only to INSERT.
        /// </summary>
        [Required]
        [Column(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
        /// Passed only to INSERT, together with nAddFacilityUID.
        /// </summary>
        [Required]
        [Column(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
        /// No procedure here receives this value, so setting it on the object does not reach the
        /// database through Insert or Update.
        /// </summary>
        [Required]
        [Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
        /// Passed to UPDATE and DELETE but not to INSERT.
        /// </summary>
        [Required]
        [Column(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
        /// Passed to UPDATE and DELETE; in Delete it keeps whatever value the object held, since no
        /// stamping runs there.
        /// </summary>
        [Required]
        [Column(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
        /// Like tAddTime, it is not an argument to any procedure in this class.
        /// </summary>
        [Required]
        [Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
        /// Not an argument to any procedure in this class.
        /// </summary>
        [Required]
        [Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
        /// The one time column that may be null; without Required, null passes validation.
        /// </summary>
        [Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
        public override System.Nullable<System.DateTime> tSystemUpdateTime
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
        /// Declared here, not overridden; nullable and forwarded to INSERT and UPDATE as is.
        /// </summary>
        [Column(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull=true)]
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
        /// JsonIgnore and ScriptIgnore keep the related object out of serialized output, and
        /// EditorBrowsable hides the property from IntelliSense. The Association attribute joins
        /// this row's nAvailableConfigTableColumnUID to the same-named key on the related class and
        /// marks this side as the foreign key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="AvailableConfigTableColumn_ConfigTableColumn", Storage="_AvailableConfigTableColumn", ThisKey="nAvailableConfigTableColumnUID", OtherKey="nAvailableConfigTableColumnUID", IsForeignKey=true)]
        public AvailableConfigTableColumn AvailableConfigTableColumn
        {
            get
            {
                return this._AvailableConfigTableColumn;
            }
            set
            {
                // Assigns the field only: it raises no change notifications and does not copy the
                // related object's key into nAvailableConfigTableColumnUID, so setting it alone
                // changes nothing that Insert or Update sends.
                this._AvailableConfigTableColumn = value;
            }
        }
    }
}
