/*
 * Maps one row of dbo.DataToolLogs to a LINQ to SQL entity that reads and writes itself through
 * stored procedures. Retrieve looks a row up by key, and Insert, Update and Delete each take a
 * CymeToDataContext from the caller, who owns that context and its lifetime. Insert and Update
 * call UpdateControlFields before reading the properties they pass on, and Insert copies the key
 * the procedure hands back into nDataToolLogUID. Every property setter skips unchanged values and
 * otherwise wraps the store in SendPropertyChanging and SendPropertyChanged.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names nDataToolLogUID as the entity key for WCF Data Services, and Table
    /// binds the class to dbo.DataToolLogs for LINQ to SQL mapping.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nDataToolLogUID")]
    [Table(Name = "dbo.DataToolLogs")]
    public class DataToolLog : MetTrackModel
    {
        /// <summary>
        /// Backing fields named by the Column Storage settings below; LINQ to SQL fills them
        /// directly when it materializes a row, so loading does not go through the setters or raise
        /// their notifications.
        /// </summary>
        private Guid _nDataToolLogUID;
        private string _cType;
        private string _cLog;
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
        /// A new instance starts with the new-record marker as its key, so PrimaryKey reports that
        /// marker until Insert replaces it with the key returned by the procedure.
        /// </summary>
        public DataToolLog()
        {
            this.nDataToolLogUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// The table name and key members are hidden from Newtonsoft.Json and JavaScriptSerializer
        /// output, so serialized logs do not include them.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "DataToolLogs"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nDataToolLogUID"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nDataToolLogUID; } }

        public static DataToolLog Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static DataToolLog Retrieve(Guid id, CymeToDataContext db)
        {
            // Returns null when the procedure yields no row for id, for example for an unknown
            // key.
            return db.spl_DataToolLogs_RETRIEVE(id).FirstOrDefault();
        }

        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamping has to come first: the argument list below reads the control properties at
            // call time, so stamping afterwards would send the previous values.
            UpdateControlFields(db, StampType.AddStamp);
            // Seeded with the new-record marker and passed by ref, so the procedure's output
            // parameter replaces it with the key of the inserted row.
            Guid? pkey = GuidHelper.KnownGuids.GuidNewRecord;
            // The key and the four time columns are not passed; only the add-side user and
            // facility go in, alongside type, log text, the four flags and the import id.
            db.spl_DataToolLogs_INSERT(this.cType, this.cLog, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref pkey);
            // Reading Value throws InvalidOperationException if the procedure leaves the output
            // null; otherwise the entity now carries the stored key.
            this.nDataToolLogUID = pkey.Value;
            return pkey.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            // Passes the update-side user and facility where Insert passes the add-side ones, and
            // again leaves out the time columns.
            db.spl_DataToolLogs_UPDATE(this.nDataToolLogUID, this.cType, this.cLog, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // Returns true whenever the procedure call completes without throwing; no affected-row
            // count is checked.
            return true;
        }

        internal override byte Delete(CymeToDataContext db)
        {
            // Seeded with 0 and passed by ref; the byte returned is whatever the procedure writes
            // back, and Value throws if it comes back null.
            byte? pRetVal = 0;
            // Delete does not call UpdateControlFields first, unlike Insert and Update, so the
            // update-side user and facility are sent as they stand when it is called.
            db.spl_DataToolLogs_DELETE(this.nDataToolLogUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref pRetVal);
            return pRetVal.Value;
        }

        [Required]
        [Column(Storage = "_nDataToolLogUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nDataToolLogUID
        {
            get { return this._nDataToolLogUID; }
            set
            {
                // Guarded so that assigning the current value is a no-op: setting the key to the
                // same Guid twice raises the notification pair once.
                if ((this._nDataToolLogUID != value))
                {
                    this.SendPropertyChanging();
                    this._nDataToolLogUID = value;
                    this.SendPropertyChanged("nDataToolLogUID");
                }
            }
        }

        /// <summary>
        /// StringLength(50) mirrors the NVarChar(50) column, so DataAnnotations validation flags a
        /// 51-character value the column could not hold.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cType", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cType
        {
            get { return this._cType; }
            set
            {
                if ((this._cType != value))
                {
                    this.SendPropertyChanging();
                    this._cType = value;
                    this.SendPropertyChanged("cType");
                }
            }
        }

        /// <summary>
        /// NText values cannot be compared with = in SQL Server, and UpdateCheck.Never keeps this
        /// column out of the comparisons LINQ to SQL would otherwise build.
        /// </summary>
        [Column(Storage = "_cLog", DbType = "NText", CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public string cLog
        {
            get { return this._cLog; }
            set
            {
                // String != compares by value, so assigning equal text from another string
                // instance raises no notification.
                if ((this._cLog != value))
                {
                    this.SendPropertyChanging();
                    this._cLog = value;
                    this.SendPropertyChanged("cLog");
                }
            }
        }

        /// <summary>
        /// Overrides a base-class member, so code typed against MetTrackModel reads and writes this
        /// field; as a plain int it is 0 on a new instance, and Insert sends that 0 unless it is
        /// set.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get { return this._lActive; }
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
        /// Insert and Update both pass this flag, while Delete does not.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get { return this._lDeleted; }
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
            get { return this._lApproved; }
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
            get { return this._lAdded; }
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
        /// Sent only by Insert; Update and Delete send the update-side pair instead.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nAddFacilityUID
        {
            get { return this._nAddFacilityUID; }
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
            get { return this._nAddUserUID; }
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
        /// Not passed to the insert, update or delete procedures, so changing it here alone does
        /// not change the stored row through those paths.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tAddTime
        {
            get { return this._tAddTime; }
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
            get { return this._nUpdateFacilityUID; }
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
        /// Passed by both Update and Delete; Delete sends whatever value it holds at that moment.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nUpdateUserUID
        {
            get { return this._nUpdateUserUID; }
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
        public override DateTime tUpdateTime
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
        public override DateTime tMobileTime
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
        /// Nullable, so the guard uses lifted !=: null to null counts as unchanged, while null to a
        /// value or a value to null raises the notifications.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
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
        /// Passed by Insert and Update but not by Delete.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nImportUID
        {
            get { return this._nImportUID; }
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
    }
}
