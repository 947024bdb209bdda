/*
 * Maps one row of the dbo.EstimateItems table to an object that loads, inserts, updates and
 * deletes itself through stored procedures on a CymeToDataContext, and reports each property
 * change. Retrieve returns a row as an instance. Insert and Update first stamp the audit fields
 * through UpdateControlFields and then pass the current property values to the procedure. Insert
 * writes the key the procedure returns back onto the object. The overridden members supply the
 * table name, key name and key value that the MetTrackModel base class asks for.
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
    /// The same key column is named for WCF Data Services and marked with IsPrimaryKey for LINQ to
    /// SQL below, so both see the same row identity.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nEstimateItemUID")]
    [Table(Name = "dbo.EstimateItems")]
    public class EstimateItem : MetTrackModel
    {
        /// <summary>
        /// Backing fields named in each Column attribute's Storage. LINQ to SQL reads and writes
        /// rows through these fields rather than the setters, so loading a row raises no change
        /// notifications.
        /// </summary>
        private Guid _nEstimateItemUID;
        private Guid _nEstimateUID;
        private Guid? _nTypeUID;
        private Guid? _nTypeProcedureDefaultUID;
        private Guid? _nProcedureUID;
        private Guid? _nContractUID;
        private Guid? _nPartUID;
        private string _cReference;
        private string _cDescription;
        private decimal? _nCost;
        private decimal? _nTotal;
        private decimal? _nQuantity;
        private string _mNotes;
        /// <summary>
        /// These flags are plain ints stored as Int NOT NULL, and the setters accept any int value.
        /// </summary>
        private int _lEstISOCert;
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
        /// A new instance starts with the GuidNewRecord marker as its key. Insert passes the same
        /// marker in as the starting key and then replaces it with the key the procedure writes
        /// back.
        /// </summary>
        public EstimateItem()
        {
            this.nEstimateItemUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Both JSON serializers skip these three members, so their values are not sent to clients
        /// with the row data.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "EstimateItems"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nEstimateItemUID"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nEstimateItemUID; } }

        /// <summary>
        /// Opens a context only for this read and disposes it when the call returns. Code that
        /// already holds a context should call the overload below, so the read uses that connection
        /// instead of opening a second one.
        /// </summary>
        public static EstimateItem Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Returns the first row the retrieve procedure yields for the id, or null if it yields
        /// none, so callers must check for null before using the result.
        /// </summary>
        internal static EstimateItem Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_EstimateItems_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The key is not read from the object here. It goes in through the ref parameter and comes
        /// back from the procedure.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamping must run before the procedure call, because the add facility and add user
            // passed below are read from the properties this step can set.
            UpdateControlFields(db, StampType.AddStamp);
            // The variable is Guid? only because the procedure's ref parameter is nullable. If the
            // procedure sets it to null, the .Value reads below throw InvalidOperationException.
            Guid? pkey = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_EstimateItems_INSERT(this.nEstimateUID, this.nTypeUID, this.nTypeProcedureDefaultUID, this.nProcedureUID, this.nContractUID, this.nPartUID, this.cReference, this.cDescription, this.nCost, this.nTotal, this.nQuantity, this.mNotes, this.lEstISOCert, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref pkey);
            // Setting the key raises PropertyChanging and PropertyChanged only when the new key
            // differs from the GuidNewRecord marker already held.
            this.nEstimateItemUID = pkey.Value;
            return pkey.Value;
        }

        /// <summary>
        /// Always returns true. A failed call shows up only as an exception from the procedure,
        /// never as a false result.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            // The update stamp runs before the call so that the update facility and update user
            // sent below are current. The add fields and the times are not sent to this procedure.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_EstimateItems_UPDATE(this.nEstimateItemUID, this.nEstimateUID, this.nTypeUID, this.nTypeProcedureDefaultUID, this.nProcedureUID, this.nContractUID, this.nPartUID, this.cReference, this.cDescription, this.nCost, this.nTotal, this.nQuantity, this.mNotes, this.lEstISOCert, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }

        /// <summary>
        /// Unlike Insert and Update, this does not call UpdateControlFields. The update user and
        /// facility passed to the procedure are whatever values the object already holds.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Starts at 0. If the procedure leaves the output unset, 0 is returned, and if it sets
            // it to null, .Value throws.
            byte? pRetVal = 0;
            db.spl_EstimateItems_DELETE(this.nEstimateItemUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref pRetVal);
            return pRetVal.Value;
        }

        /// <summary>
        /// [Required] only rejects null, so for this Guid value type even Guid.Empty passes
        /// validation. UpdateCheck.Never leaves the key out of the optimistic concurrency
        /// comparison.
        /// </summary>
        [Required]
        [Column(Storage = "_nEstimateItemUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nEstimateItemUID
        {
            get { return this._nEstimateItemUID; }
            set
            {
                // Notifications fire only on a real change. Assigning the value already held does
                // nothing, and PropertyChanging is raised before the field is written so listeners
                // can still see the old value.
                if ((this._nEstimateItemUID != value))
                {
                    this.SendPropertyChanging();
                    this._nEstimateItemUID = value;
                    this.SendPropertyChanged("nEstimateItemUID");
                }
            }
        }

        /// <summary>
        /// Links the item to its parent estimate. If it is never assigned, the default Guid.Empty
        /// is what Insert sends to the procedure.
        /// </summary>
        [Required]
        [Column(Storage = "_nEstimateUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nEstimateUID
        {
            get { return this._nEstimateUID; }
            set
            {
                if ((this._nEstimateUID != value))
                {
                    this.SendPropertyChanging();
                    this._nEstimateUID = value;
                    this.SendPropertyChanged("nEstimateUID");
                }
            }
        }

        [Column(Storage = "_nTypeUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nTypeUID
        {
            get { return this._nTypeUID; }
            set
            {
                // Uses lifted nullable comparison. Null to null counts as no change and raises
                // nothing, while null to a Guid or a Guid to null does raise both events.
                if ((this._nTypeUID != value))
                {
                    this.SendPropertyChanging();
                    this._nTypeUID = value;
                    this.SendPropertyChanged("nTypeUID");
                }
            }
        }

        [Column(Storage = "_nTypeProcedureDefaultUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nTypeProcedureDefaultUID
        {
            get { return this._nTypeProcedureDefaultUID; }
            set
            {
                if ((this._nTypeProcedureDefaultUID != value))
                {
                    this.SendPropertyChanging();
                    this._nTypeProcedureDefaultUID = value;
                    this.SendPropertyChanged("nTypeProcedureDefaultUID");
                }
            }
        }

        [Column(Storage = "_nProcedureUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nProcedureUID
        {
            get { return this._nProcedureUID; }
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

        [Column(Storage = "_nContractUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nContractUID
        {
            get { return this._nContractUID; }
            set
            {
                if ((this._nContractUID != value))
                {
                    this.SendPropertyChanging();
                    this._nContractUID = value;
                    this.SendPropertyChanged("nContractUID");
                }
            }
        }

        [Column(Storage = "_nPartUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nPartUID
        {
            get { return this._nPartUID; }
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
        /// The validation limit of 50 characters matches the NVarChar(50) column width.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cReference", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cReference
        {
            get { return this._cReference; }
            set
            {
                // Uses string value equality, so assigning an equal string held in a different
                // instance is not a change. Changing null to an empty string is a change and
                // raises both events.
                if ((this._cReference != value))
                {
                    this.SendPropertyChanging();
                    this._cReference = value;
                    this.SendPropertyChanged("cReference");
                }
            }
        }

        /// <summary>
        /// The 100-character validation limit matches the NVarChar(100) column.
        /// </summary>
        [StringLength(100)]
        [Column(Storage = "_cDescription", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cDescription
        {
            get { return this._cDescription; }
            set
            {
                if ((this._cDescription != value))
                {
                    this.SendPropertyChanging();
                    this._cDescription = value;
                    this.SendPropertyChanged("cDescription");
                }
            }
        }

        /// <summary>
        /// Stored as Decimal(18,2), so the column keeps two decimal places. Cost, total and
        /// quantity are each passed to the procedures as they are, and none is derived from the
        /// others in this class.
        /// </summary>
        [Column(Storage = "_nCost", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nCost
        {
            get { return this._nCost; }
            set
            {
                // Example: changing null to 12.50 raises both events, and assigning null again
                // while it is already null raises nothing.
                if ((this._nCost != value))
                {
                    this.SendPropertyChanging();
                    this._nCost = value;
                    this.SendPropertyChanged("nCost");
                }
            }
        }

        /// <summary>
        /// Total is stored and sent as given. It is not computed from nCost and nQuantity anywhere
        /// in this class.
        /// </summary>
        [Column(Storage = "_nTotal", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nTotal
        {
            get { return this._nTotal; }
            set
            {
                if ((this._nTotal != value))
                {
                    this.SendPropertyChanging();
                    this._nTotal = value;
                    this.SendPropertyChanged("nTotal");
                }
            }
        }

        [Column(Storage = "_nQuantity", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nQuantity
        {
            get { return this._nQuantity; }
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
        /// The 1000-character validation limit matches the NVarChar(1000) column.
        /// </summary>
        [StringLength(1000)]
        [Column(Storage = "_mNotes", DbType = "NVarChar(1000)", CanBeNull = true)]
        public string mNotes
        {
            get { return this._mNotes; }
            set
            {
                if ((this._mNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mNotes = value;
                    this.SendPropertyChanged("mNotes");
                }
            }
        }

        /// <summary>
        /// An int flag specific to this table, sent to both the insert and update procedures.
        /// Unlike the flags below, it does not override a base member.
        /// </summary>
        [Required]
        [Column(Storage = "_lEstISOCert", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lEstISOCert
        {
            get { return this._lEstISOCert; }
            set
            {
                if ((this._lEstISOCert != value))
                {
                    this.SendPropertyChanging();
                    this._lEstISOCert = value;
                    this.SendPropertyChanged("lEstISOCert");
                }
            }
        }

        /// <summary>
        /// This flag and the other overrides below implement MetTrackModel members, so base-class
        /// code reads and writes them through these setters.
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
        /// The add time is not passed to the insert procedure. Only the add facility and add user
        /// go into it.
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

        /// <summary>
        /// Like tAddTime, this is not passed to the update procedure, which receives only the
        /// update facility and user.
        /// </summary>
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

        /// <summary>
        /// This NOT NULL time is not sent to any of the three procedures in this class.
        /// </summary>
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
        /// The only nullable time column. Like the other times, it is not passed to any procedure
        /// here.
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
        /// Sent to both the insert and update procedures. Update passes the current value, so
        /// setting it to null sends null to the procedure.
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
