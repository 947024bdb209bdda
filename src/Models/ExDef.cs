/*
 * Maps one row of dbo.ExDef for LINQ to SQL and saves it through the spl_ExDef stored procedures,
 * which are called with positional arguments rather than generated SQL. ExtendedData reads these
 * rows as the field definitions of a record type's Ex table. It matches cExType against names like
 * "AssetEx", skips rows with lDeleted nonzero or lActive zero, orders by nOrder, and treats
 * nDataType 3 as a combo field. Callers fill an instance and then call Insert or Update on a
 * shared CymeToDataContext; both methods stamp control fields first, and Insert writes the
 * generated key back into nExDefUID. Every mapped setter follows one pattern: compare, notify
 * changing, store, notify changed.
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
    /// DataServiceKey names the key property for WCF Data Services, and Table binds the class to
    /// dbo.ExDef, so queries such as db.ExDef.Where(...) in ExtendedData translate to SQL against
    /// that table.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nExDefUID")]
    [Table(Name = "dbo.ExDef")]
    public class ExDef : MetTrackModel
    {
        /// <summary>
        /// These are the backing fields named by each Column attribute's Storage, so LINQ to SQL
        /// writes them directly when it loads a row, without going through the setters.
        /// </summary>
        private Guid _nExDefUID;
        private string _cExType;
        private string _cExName;
        private string _cDisplayName;
        private string _cMode;
        private string _cDataType;
        private int? _nDataType;
        private int? _nOrder;
        /// <summary>
        /// The l fields are ints, not bools; code in this document treats zero as false and any
        /// nonzero value as true (lActive != 0, lDeleted == 0).
        /// </summary>
        private int _lVisible;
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
        /// A new instance carries the GuidNewRecord marker as its key until Insert replaces it with
        /// the key the procedure returns.
        /// </summary>
        public ExDef()
        {
            this.nExDefUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Ignored by both Newtonsoft and JavaScriptSerializer, so these base-class values stay out
        /// of any JSON made from the entity.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "ExDef"; } }
        /// <summary>
        /// Spells the key member exactly as in DataServiceKey and the IsPrimaryKey column below.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nExDefUID"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nExDefUID; } }

        /// <summary>
        /// Opens and disposes its own context, and returns null when the procedure yields no row.
        /// </summary>
        public static ExDef Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Overload for callers that already hold a context, so a lookup can share it with a later
        /// Insert or Update.
        /// </summary>
        internal static ExDef Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_ExDef_RETRIEVE(id).FirstOrDefault();
        }

        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamping runs before the call, so any control fields it sets are already in place
            // when the arguments below are read.
            UpdateControlFields(db, StampType.AddStamp);
            // The INSERT procedure returns the new key through this ref parameter; Value throws
            // InvalidOperationException if it comes back null, and nExDefUID then keeps the
            // marker.
            Guid? pkey = GuidHelper.KnownGuids.GuidNewRecord;
            // Arguments are positional and must follow the procedure's parameter order; swapping
            // two neighbouring Guid or int values would still compile. Only the add stamp is
            // passed, not the key, the times or the update stamp.
            db.spl_ExDef_INSERT(this.cExType, this.cExName, this.cDisplayName, this.cMode, this.cDataType, this.nDataType, this.nOrder, this.lVisible, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref pkey);
            this.nExDefUID = pkey.Value;
            return pkey.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // As in Insert, stamping comes first; only the update facility and user are passed, so
            // this call writes neither the add stamp nor the time fields.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ExDef_UPDATE(this.nExDefUID, this.cExType, this.cExName, this.cDisplayName, this.cMode, this.cDataType, this.nDataType, this.nOrder, this.lVisible, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // Always true; nothing from the procedure feeds the result.
            return true;
        }

        internal override byte Delete(CymeToDataContext db)
        {
            // Seeded with 0 so the ref argument is non-null going in; the procedure's output
            // status is returned as it is, and Value throws if the procedure sets it to null.
            byte? pRetVal = 0;
            // User comes before facility here, the reverse of Update's argument list; keep each
            // call matched to its own procedure signature.
            db.spl_ExDef_DELETE(this.nExDefUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref pRetVal);
            return pRetVal.Value;
        }

        /// <summary>
        /// Required on a non-nullable Guid always validates, because the value is never null, so
        /// Guid.Empty passes. UpdateCheck.Never keeps the key out of optimistic concurrency
        /// comparisons.
        /// </summary>
        [Required]
        [Column(Storage = "_nExDefUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nExDefUID
        {
            get { return this._nExDefUID; }
            set
            {
                // Assigning an equal value does nothing and sends no notification; the changing
                // call comes before the store, so a change tracker still sees the old value.
                if ((this._nExDefUID != value))
                {
                    this.SendPropertyChanging();
                    this._nExDefUID = value;
                    this.SendPropertyChanged("nExDefUID");
                }
            }
        }

        /// <summary>
        /// StringLength(50) mirrors NVarChar(50), so validation rejects text the column cannot
        /// hold; string != compares ordinally, so a change of case alone still counts as a change.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cExType", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cExType
        {
            get { return this._cExType; }
            set
            {
                if ((this._cExType != value))
                {
                    this.SendPropertyChanging();
                    this._cExType = value;
                    this.SendPropertyChanged("cExType");
                }
            }
        }

        /// <summary>
        /// IsComboField matches this value against a column name, together with cExType.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cExName", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cExName
        {
            get { return this._cExName; }
            set
            {
                if ((this._cExName != value))
                {
                    this.SendPropertyChanging();
                    this._cExName = value;
                    this.SendPropertyChanged("cExName");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cDisplayName", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cDisplayName
        {
            get { return this._cDisplayName; }
            set
            {
                if ((this._cDisplayName != value))
                {
                    this.SendPropertyChanging();
                    this._cDisplayName = value;
                    this.SendPropertyChanged("cDisplayName");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cMode", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cMode
        {
            get { return this._cMode; }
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

        [StringLength(50)]
        [Column(Storage = "_cDataType", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cDataType
        {
            get { return this._cDataType; }
            set
            {
                if ((this._cDataType != value))
                {
                    this.SendPropertyChanging();
                    this._cDataType = value;
                    this.SendPropertyChanged("cDataType");
                }
            }
        }

        /// <summary>
        /// This is a lifted comparison: null to null counts as equal and notifies nothing, while
        /// null to 0 is a change.
        /// </summary>
        [Column(Storage = "_nDataType", DbType = "Int", CanBeNull = true)]
        public int? nDataType
        {
            get { return this._nDataType; }
            set
            {
                if ((this._nDataType != value))
                {
                    this.SendPropertyChanging();
                    this._nDataType = value;
                    this.SendPropertyChanged("nDataType");
                }
            }
        }

        /// <summary>
        /// GetDefinitionsForType sorts by this; SQL Server places nulls first in ascending order,
        /// so unordered definitions come before numbered ones.
        /// </summary>
        [Column(Storage = "_nOrder", DbType = "Int", CanBeNull = true)]
        public int? nOrder
        {
            get { return this._nOrder; }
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
        /// This is checked only when GetDefinitionsForType is called with includeHidden false;
        /// Required here always passes, since an int cannot be null.
        /// </summary>
        [Required]
        [Column(Storage = "_lVisible", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lVisible
        {
            get { return this._lVisible; }
            set
            {
                if ((this._lVisible != value))
                {
                    this.SendPropertyChanging();
                    this._lVisible = value;
                    this.SendPropertyChanged("lVisible");
                }
            }
        }

        /// <summary>
        /// Overrides the base member, so code holding a MetTrackModel reference reaches this field.
        /// GetDefinitionsForType requires it to be nonzero, while IsComboField ignores it.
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
        /// GetDefinitionsForType and IsComboField both keep only rows where this is zero.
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
        /// The add and update stamp properties override base members; Insert passes only the add
        /// pair and Update only the update pair.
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
        /// No procedure here receives this; its value comes from a retrieved row or from whatever
        /// the base stamping sets.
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
        /// Not passed to any procedure in this class.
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
        /// Nullable, so it stays null on a new instance, unlike the DateTime fields above, which
        /// default to DateTime.MinValue.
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
        /// Nullable here and passed to both procedures, so null is sent when no import is attached.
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
