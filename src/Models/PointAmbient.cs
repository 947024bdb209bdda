/*
 * Maps one row of dbo.PointAmbients for LINQ to SQL. Each row holds a NOT NULL nPointUID, three
 * nullable Float readings, a nullable unit Guid and format Guid for each reading, int control
 * flags, and add and update identity and time columns that override MetTrackModel members. Reads
 * go through the RETRIEVE stored procedure. Writes go through the INSERT, UPDATE and DELETE
 * procedures on a CymeToDataContext the caller supplies, and Insert and Update call
 * UpdateControlFields before sending arguments. A new instance holds the GuidNewRecord key until
 * Insert replaces it with the key the procedure returns.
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
    /// DataServiceKey names the entity key for WCF Data Services, and Table binds the class to
    /// dbo.PointAmbients for LINQ to SQL. Both repeat names that PrimaryKeyName and TableName below
    /// return as plain strings, so a rename must change all of them together.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nPointAmbientUID")]
    [Table(Name = "dbo.PointAmbients")]
    public class PointAmbient : MetTrackModel
    {
        /// <summary>
        /// These are the fields that the Column attributes' Storage values name. LINQ to SQL writes
        /// to them directly when it materializes rows, so loading a record skips the setters and
        /// raises no change notifications. Renaming a field without changing its Storage string
        /// breaks that mapping.
        /// </summary>
        private Guid _nPointAmbientUID;
        private Guid _nPointUID;
        private Guid? _nAmbientPressureUnitUID;
        private Guid? _nAmbientPressureFormatUID;
        private Guid? _nAmbientTemperatureUnitUID;
        private Guid? _nAmbientTemperatureFormatUID;
        private Guid? _nAmbientHumidityUnitUID;
        private Guid? _nAmbientHumidityFormatUID;
        /// <summary>
        /// The readings are nullable doubles mapped to Float columns, so a stored null stays null
        /// and is distinct from 0.
        /// </summary>
        private double? _nAmbientPressure;
        private double? _nAmbientTemperature;
        private double? _nAmbientHumidity;
        /// <summary>
        /// The flags are ints backed by Int NOT NULL columns, not bools, and their properties
        /// override MetTrackModel members so shared base code can read and set them.
        /// </summary>
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        private Guid _nAddFacilityUID;
        private Guid _nAddUserUID;
        /// <summary>
        /// None of the four time stamps is among the arguments that Insert or Update pass to their
        /// procedures.
        /// </summary>
        private DateTime _tAddTime;
        private Guid _nUpdateFacilityUID;
        private Guid _nUpdateUserUID;
        private DateTime _tUpdateTime;
        private DateTime _tMobileTime;
        private DateTime? _tSystemUpdateTime;
        private Guid? _nImportUID;

        /// <summary>
        /// The key starts at GuidHelper.KnownGuids.GuidNewRecord, the same value Insert seeds into
        /// its output parameter. The assignment goes through the property setter, not the field.
        /// </summary>
        public PointAmbient()
        {
            this.nPointAmbientUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// JsonIgnore and ScriptIgnore keep these three overrides out of JSON produced by Json.NET
        /// and by JavaScriptSerializer.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "PointAmbients"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nPointAmbientUID"; } }
        /// <summary>
        /// PrimaryKey reads the live property, so after Insert it reports the key the procedure
        /// issued.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nPointAmbientUID; } }

        /// <summary>
        /// Opens its own data context and disposes it when the call returns. Use the overload that
        /// takes a context to read inside an existing one.
        /// </summary>
        public static PointAmbient Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Returns the first row the procedure yields for the id, or null when it yields none, for
        /// example for an id with no row.
        /// </summary>
        internal static PointAmbient Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_PointAmbients_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Inserts through a stored procedure instead of the context's change tracking.
        /// nPointAmbientUID is not sent; the new key comes back through the ref parameter.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // This runs before the argument list is built, so whatever it writes to the control
            // fields is what the procedure receives.
            UpdateControlFields(db, StampType.AddStamp);
            // Seeded with GuidNewRecord and passed by ref so the procedure can overwrite it with
            // the new row's key.
            Guid? pkey = GuidHelper.KnownGuids.GuidNewRecord;
            // Arguments bind by position and must follow the procedure's parameter order exactly.
            // Only the add facility and add user identities go here; the update pair goes only to
            // Update.
            db.spl_PointAmbients_INSERT(this.nPointUID, this.nAmbientPressureUnitUID, this.nAmbientPressureFormatUID, this.nAmbientTemperatureUnitUID, this.nAmbientTemperatureFormatUID, this.nAmbientHumidityUnitUID, this.nAmbientHumidityFormatUID, this.nAmbientPressure, this.nAmbientTemperature, this.nAmbientHumidity, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref pkey);
            // The returned key is written through the setter, so later Update or Delete calls on
            // this instance address the new row. If the procedure leaves pkey null, .Value throws
            // InvalidOperationException and the key is left unchanged.
            this.nPointAmbientUID = pkey.Value;
            return pkey.Value;
        }

        /// <summary>
        /// The key is the first argument, so the instance must already hold a real key from
        /// Retrieve or Insert. The update-side identities replace the add-side ones sent by Insert.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_PointAmbients_UPDATE(this.nPointAmbientUID, this.nPointUID, this.nAmbientPressureUnitUID, this.nAmbientPressureFormatUID, this.nAmbientTemperatureUnitUID, this.nAmbientTemperatureFormatUID, this.nAmbientHumidityUnitUID, this.nAmbientHumidityFormatUID, this.nAmbientPressure, this.nAmbientTemperature, this.nAmbientHumidity, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // Returns true whenever the procedure call does not throw; nothing from the procedure
            // is inspected.
            return true;
        }

        /// <summary>
        /// Sends the key together with the update user and facility, and returns the byte the
        /// procedure writes to its output parameter.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Seeded with 0 so the parameter is non-null going in. If the procedure sets it to
            // null, the .Value read below throws InvalidOperationException.
            byte? pRetVal = 0;
            db.spl_PointAmbients_DELETE(this.nPointAmbientUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref pRetVal);
            return pRetVal.Value;
        }

        /// <summary>
        /// UpdateCheck.Never leaves the key out of LINQ to SQL optimistic concurrency checks.
        /// Because a Guid is never null, [Required] accepts any value here.
        /// </summary>
        [Required]
        [Column(Storage = "_nPointAmbientUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nPointAmbientUID
        {
            get { return this._nPointAmbientUID; }
            set
            {
                // Every setter in this class follows the same steps: compare, raise the changing
                // notification, assign, then raise the changed notification with the property
                // name. Assigning an equal value raises neither notification. The name string must
                // match the property name exactly, or listeners bound by name miss the change.
                if ((this._nPointAmbientUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPointAmbientUID = value;
                    this.SendPropertyChanged("nPointAmbientUID");
                }
            }
        }

        /// <summary>
        /// Backed by a NOT NULL column, and the first value that both Insert and Update send.
        /// </summary>
        [Required]
        [Column(Storage = "_nPointUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nPointUID
        {
            get { return this._nPointUID; }
            set
            {
                if ((this._nPointUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPointUID = value;
                    this.SendPropertyChanged("nPointUID");
                }
            }
        }

        /// <summary>
        /// Comparing Guid? values treats two nulls as equal. Setting null over null raises nothing,
        /// while changing from null to a Guid, or back, raises both notifications.
        /// </summary>
        [Column(Storage = "_nAmbientPressureUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nAmbientPressureUnitUID
        {
            get { return this._nAmbientPressureUnitUID; }
            set
            {
                if ((this._nAmbientPressureUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAmbientPressureUnitUID = value;
                    this.SendPropertyChanged("nAmbientPressureUnitUID");
                }
            }
        }

        [Column(Storage = "_nAmbientPressureFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nAmbientPressureFormatUID
        {
            get { return this._nAmbientPressureFormatUID; }
            set
            {
                if ((this._nAmbientPressureFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAmbientPressureFormatUID = value;
                    this.SendPropertyChanged("nAmbientPressureFormatUID");
                }
            }
        }

        [Column(Storage = "_nAmbientTemperatureUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nAmbientTemperatureUnitUID
        {
            get { return this._nAmbientTemperatureUnitUID; }
            set
            {
                if ((this._nAmbientTemperatureUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAmbientTemperatureUnitUID = value;
                    this.SendPropertyChanged("nAmbientTemperatureUnitUID");
                }
            }
        }

        [Column(Storage = "_nAmbientTemperatureFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nAmbientTemperatureFormatUID
        {
            get { return this._nAmbientTemperatureFormatUID; }
            set
            {
                if ((this._nAmbientTemperatureFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAmbientTemperatureFormatUID = value;
                    this.SendPropertyChanged("nAmbientTemperatureFormatUID");
                }
            }
        }

        [Column(Storage = "_nAmbientHumidityUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nAmbientHumidityUnitUID
        {
            get { return this._nAmbientHumidityUnitUID; }
            set
            {
                if ((this._nAmbientHumidityUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAmbientHumidityUnitUID = value;
                    this.SendPropertyChanged("nAmbientHumidityUnitUID");
                }
            }
        }

        [Column(Storage = "_nAmbientHumidityFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nAmbientHumidityFormatUID
        {
            get { return this._nAmbientHumidityFormatUID; }
            set
            {
                if ((this._nAmbientHumidityFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAmbientHumidityFormatUID = value;
                    this.SendPropertyChanged("nAmbientHumidityFormatUID");
                }
            }
        }

        /// <summary>
        /// Comparing double? values follows IEEE rules. Assigning NaN over a stored NaN still
        /// raises both notifications every time, because NaN never equals NaN, while assigning 1.0
        /// over 1.0 raises none.
        /// </summary>
        [Column(Storage = "_nAmbientPressure", DbType = "Float", CanBeNull = true)]
        public double? nAmbientPressure
        {
            get { return this._nAmbientPressure; }
            set
            {
                if ((this._nAmbientPressure != value))
                {
                    this.SendPropertyChanging();
                    this._nAmbientPressure = value;
                    this.SendPropertyChanged("nAmbientPressure");
                }
            }
        }

        [Column(Storage = "_nAmbientTemperature", DbType = "Float", CanBeNull = true)]
        public double? nAmbientTemperature
        {
            get { return this._nAmbientTemperature; }
            set
            {
                if ((this._nAmbientTemperature != value))
                {
                    this.SendPropertyChanging();
                    this._nAmbientTemperature = value;
                    this.SendPropertyChanged("nAmbientTemperature");
                }
            }
        }

        [Column(Storage = "_nAmbientHumidity", DbType = "Float", CanBeNull = true)]
        public double? nAmbientHumidity
        {
            get { return this._nAmbientHumidity; }
            set
            {
                if ((this._nAmbientHumidity != value))
                {
                    this.SendPropertyChanging();
                    this._nAmbientHumidity = value;
                    this.SendPropertyChanged("nAmbientHumidity");
                }
            }
        }

        /// <summary>
        /// Overrides the base member so code written against MetTrackModel reaches this column. The
        /// value goes to the procedures exactly as stored.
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
        /// The add-side identities reach only the insert procedure.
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
        /// Mapped and change-tracked, but Insert and Update do not send it, so a value set here is
        /// not written by those calls.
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

        /// <summary>
        /// The update-side identities reach the update and delete procedures and never the insert
        /// procedure.
        /// </summary>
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
        /// This is the only nullable time stamp, so the setter treats a null-to-null assignment as
        /// no change.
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
        /// Unlike the add and update identities, nImportUID is sent by both Insert and Update,
        /// always as the last value before any output parameter.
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
