/*
 * Maps one row of dbo.ProcedurePartDefaults, which links an optional procedure to an optional part
 * with a quantity, onto a LINQ to SQL entity that inherits shared behaviour from MetTrackModel.
 * Reads go through stored procedures (Retrieve and the flag-based GetList) or through a predicate
 * query on the table. Writes go through Insert, Update and Delete, each of which takes a
 * caller-supplied CymeToDataContext. The mapped properties raise change notifications only when a
 * value really changes, and the two association properties carry the related Procedure and Part
 * objects.
 */
namespace bravator.Models
{
    using Helpers;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.Services.Common;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Web.Mvc;
    using System.Web.Script.Serialization;

    /// <summary>
    /// DataServiceKey and Table both name nProcedurePartDefaultUID and dbo.ProcedurePartDefaults,
    /// so keep them in step with PrimaryKeyName and TableName below when renaming.
    /// </summary>
    [DataServiceKey("nProcedurePartDefaultUID")]
    [Table(Name = "dbo.ProcedurePartDefaults")]
    public class ProcedurePartDefault : MetTrackModel
    {
        /// <summary>
        /// LINQ to SQL fills these backing fields directly through the Column Storage settings when
        /// it materializes rows, so the setters and their notifications are bypassed on load.
        /// </summary>
        private Guid _nProcedurePartDefaultUID;
        private Guid? _nProcedureUID;
        private Guid? _nPartUID;
        private decimal? _nQuantity;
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
        /// <summary>
        /// Plain references, not EntityRef wrappers; they hold whatever was assigned or attached
        /// and are not kept in step with nProcedureUID or nPartUID.
        /// </summary>
        private Procedure _Procedure;
        private Part _Part;

        /// <summary>
        /// Registers a provider so that TypeDescriptor-based consumers, such as data annotation
        /// validation, also see metadata associated with this type through a metadata type
        /// declaration.
        /// </summary>
        static ProcedurePartDefault()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ProcedurePartDefault)), typeof(ProcedurePartDefault));
        }

        /// <summary>
        /// A new instance starts with its key set to GuidHelper.KnownGuids.GuidNewRecord. Insert
        /// later replaces it with the key the insert procedure returns.
        /// </summary>
        public ProcedurePartDefault()
        {
            nProcedurePartDefaultUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// The table, key name and key value are overrides used by the base class, and they are
        /// left out of Json.NET and JavaScriptSerializer output.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "ProcedurePartDefaults"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nProcedurePartDefaultUID"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nProcedurePartDefaultUID; } }

        /// <summary>
        /// Opens and disposes its own context. The procedure's first row is materialized before
        /// disposal, and the result is null when no row matches the id.
        /// </summary>
        public static ProcedurePartDefault Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static ProcedurePartDefault Retrieve(Guid id, CymeToDataContext db)
        {
            return (from d in db.spl_ProcedurePartDefaults_RETRIEVE(id) select d).FirstOrDefault();
        }

        /// <summary>
        /// Opens its own context. The inner overload's ToList runs the query before the context is
        /// disposed, so the returned sequence is already in memory.
        /// </summary>
        public static IQueryable<ProcedurePartDefault> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// Maps the flag to 1 or 0 for the list procedure, which does the filtering. Wrapping the
        /// materialized list with AsQueryable means any further Where or OrderBy the caller adds
        /// runs in memory, not in SQL.
        /// </summary>
        internal static IQueryable<ProcedurePartDefault> GetList(bool includeInactive, CymeToDataContext db)
        {
            return (from d in db.spl_ProcedurePartDefaults_LIST(includeInactive == true ? 1 : 0) select d).ToList().AsQueryable();
        }

        /// <summary>
        /// Same ownership pattern as the parameterless GetList. The context lives only for this
        /// call, and results come back as a List, so nothing is lazily queried after disposal.
        /// </summary>
        public static IEnumerable<ProcedurePartDefault> GetList(Expression<Func<ProcedurePartDefault, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The predicate is an expression tree translated to SQL by LINQ to SQL, so it may only use
        /// members and methods that translate. Unlike the flag-based overload, this one queries the
        /// table directly instead of calling a procedure.
        /// </summary>
        internal static IEnumerable<ProcedurePartDefault> GetList(Expression<Func<ProcedurePartDefault, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive true, every row matching the predicate is returned, including
            // deleted and deactivated ones.
            if (includeInactive)
            {
                IQueryable<ProcedurePartDefault> source = (from w in db.ProcedurePartDefaults.Where(predicate)
                                                           select w
                                                           );
                return source.ToList();
            }
            else //default does not include deleted or deactivated records
            {
                // The default filter keeps rows with lDeleted equal to 0 and any nonzero lActive.
                // For example, lActive 2 with lDeleted 0 is kept, while lActive 1 with lDeleted 1
                // is dropped, and so is lActive 0 with lDeleted 0.
                IQueryable<ProcedurePartDefault> source = (from w in db.ProcedurePartDefaults.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                                                           select w
                                                           );
                return source.ToList();
            }
        }
        #region DatabaseOperations

        internal override Guid Insert(CymeToDataContext db)
        {
            // The add stamp is applied before the procedure call, so any control fields it sets
            // are the ones passed as arguments. Moving this after the call would send stale
            // values.
            this.UpdateControlFields(db, StampType.AddStamp);
            // The ref argument starts as the new-record marker and receives the key the procedure
            // generates. If the procedure leaves it null, ident_uid.Value throws
            // InvalidOperationException and the object's key is not changed.
            Guid? ident_uid = GuidHelper.KnownGuids.GuidNewRecord;
            // Only the add facility and add user are sent. tAddTime, tMobileTime, the update
            // fields and the current key are not passed to the insert procedure.
            db.spl_ProcedurePartDefaults_INSERT(this.nProcedureUID, this.nPartUID, this.nQuantity, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref ident_uid);
            // The generated key is written back so that later Update or Delete calls on this same
            // instance address the inserted row.
            this.nProcedurePartDefaultUID = ident_uid.Value;
            return ident_uid.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // The update stamp must precede the call for the same reason as in Insert, because
            // nUpdateFacilityUID and nUpdateUserUID are read as arguments immediately after.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ProcedurePartDefaults_UPDATE(this.nProcedurePartDefaultUID, this.nProcedureUID, this.nPartUID, this.nQuantity, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // Always reports true once the procedure returns. A failure inside the call surfaces
            // only as an exception from the data context.
            return true;
        }

        /// <summary>
        /// Does not apply a stamp first, so the user and facility sent are whatever the instance
        /// already holds. Note the argument order is user then facility, the reverse of Update.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Starts at 0 and is overwritten by the procedure's output status. The byte is
            // returned to the caller unchanged, and .Value throws if the procedure sets it to
            // null.
            byte? ret = 0;
            db.spl_ProcedurePartDefaults_DELETE(this.nProcedurePartDefaultUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref ret);
            return ret.Value;
        }
        #endregion


        /// <summary>
        /// UpdateCheck.Never keeps the key out of LINQ to SQL's optimistic concurrency comparison.
        /// This setter also shows the pattern every mapped property follows: if the value is
        /// unchanged, nothing happens; otherwise SendPropertyChanging runs before the assignment
        /// and SendPropertyChanged runs after it with the property name.
        /// </summary>
        [Required]
        [Column(Storage = "_nProcedurePartDefaultUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nProcedurePartDefaultUID
        {
            get
            {
                return this._nProcedurePartDefaultUID;
            }
            set
            {
                if ((this._nProcedurePartDefaultUID != value))
                {
                    this.SendPropertyChanging();
                    this._nProcedurePartDefaultUID = value;
                    this.SendPropertyChanged("nProcedurePartDefaultUID");
                }
            }
        }

        /// <summary>
        /// Nullable, so a default may exist without a procedure. Changing it does not update the
        /// Procedure reference property.
        /// </summary>
        [ForeignKey("Procedure", "Procedures", "nProcedureUID")]
        [Column(Storage = "_nProcedureUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nProcedureUID
        {
            get
            {
                return this._nProcedureUID;
            }
            set
            {
                if ((this._nProcedureUID != value))
                {
                    this.SendPropertyChanging();
                    this._nProcedureUID = value;
                    this.SendPropertyChanged("nProcedureUID");
                }
            }
        }

        /// <summary>
        /// Nullable like nProcedureUID. Assigning a different part id leaves the Part reference
        /// property holding the previous object.
        /// </summary>
        [ForeignKey("Part", "Parts", "nPartUID")]
        [Column(Storage = "_nPartUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nPartUID
        {
            get
            {
                return this._nPartUID;
            }
            set
            {
                if ((this._nPartUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPartUID = value;
                    this.SendPropertyChanged("nPartUID");
                }
            }
        }

        /// <summary>
        /// The column is Decimal(18,2), so it stores two fractional digits, for example 1.25, and
        /// null means no quantity was set.
        /// </summary>
        [Column(Storage = "_nQuantity", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nQuantity
        {
            get
            {
                return this._nQuantity;
            }
            set
            {
                if ((this._nQuantity != value))
                {
                    this.SendPropertyChanging();
                    this._nQuantity = value;
                    this.SendPropertyChanged("nQuantity");
                }
            }
        }

        /// <summary>
        /// Stored as an int flag. GetList treats any nonzero value as active, not just 1.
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
        /// GetList's default filter keeps only rows where this equals exactly 0.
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
        /// Sent to both the insert and update procedures unchanged. No code here reads it to filter
        /// rows.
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
        /// Also sent to both the insert and update procedures. Like lApproved, it plays no part in
        /// the GetList filters.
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
        /// Sent by Insert only. Update does not pass it, so changing it on an existing row has no
        /// effect through Update.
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

        /// <summary>
        /// Paired with nAddFacilityUID in Insert, and likewise absent from the Update call.
        /// </summary>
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

        /// <summary>
        /// Not passed to any of the three procedures here, so its value on a saved row comes only
        /// from what is read back.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// Sent by Update and Delete. Insert does not pass it.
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

        /// <summary>
        /// Sent by Update and Delete, and passed to the delete procedure before the facility id.
        /// </summary>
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
        /// Not passed to any procedure in this class, although its column is NOT NULL.
        /// </summary>
        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// Not passed to any procedure in this class, although its column is also NOT NULL.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// Nullable, unlike the other times. It is not passed to the insert or update procedures.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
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
        /// Passed to both Insert and Update, so clearing it here and saving through Update clears
        /// it on the row.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nImportUID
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
        /// Keyed on nProcedureUID on both sides. The setter only stores the object, with no change
        /// notification and no write to nProcedureUID, so set the id property to actually relink
        /// the row.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [System.Data.Linq.Mapping.Association(Name = "Procedure_ProcedurePartDefault", Storage = "_Procedure", ThisKey = "nProcedureUID", OtherKey = "nProcedureUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Procedure Procedure
        {
            get
            {
                return this._Procedure;
            }
            set
            {
                this._Procedure = value;
            }
        }

        /// <summary>
        /// Mirrors Procedure for parts: it is keyed on nPartUID, and assigning it does not change
        /// nPartUID or raise notifications.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [System.Data.Linq.Mapping.Association(Name = "Part_ProcedurePartDefault", Storage = "_Part", ThisKey = "nPartUID", OtherKey = "nPartUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Part Part
        {
            get
            {
                return this._Part;
            }
            set
            {
                this._Part = value;
            }
        }
    }
}
