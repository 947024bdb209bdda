/*
 * Maps rows of the dbo.AssetLog table to a LINQ to SQL entity derived from MetTrackModel. It reads
 * rows through the spl_AssetLog_RETRIEVE and spl_AssetLog_LIST procedures, or through the
 * context's AssetLog table for predicate queries, and writes through the INSERT, UPDATE and DELETE
 * procedures. Each public static reader opens and disposes its own CymeToDataContext and hands off
 * to an internal overload that takes a caller's context, so several calls can share one context.
 * Insert and Update stamp audit fields with UpdateControlFields before building the procedure
 * arguments, so the stamped values are the ones written. Insert then copies the key the procedure
 * returns back onto the object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using bravator.Helpers;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace bravator.Models
{
    /// <summary>
    /// The data-service key and the table mapping both name nAssetLogUID and dbo.AssetLog, matching
    /// PrimaryKeyName and TableName below; a rename must touch every one of these places.
    /// </summary>
    [DataServiceKey("nAssetLogUID")]
    [Table(Name = "dbo.AssetLog")]
    public class AssetLog : MetTrackModel
    {
        /// <summary>
        /// Each backing field below is named in its column's Storage setting, so LINQ to SQL sets
        /// these fields directly when it materializes rows, without running the property setters.
        /// </summary>
        private Guid _nAssetLogUID;

        private Guid _nAssetUID;

        private string _cPhysicalLocation;

        private string _cDisposition;

        private string _cChangedBy;

        private string _cChangeNotes;

        private string _cBarcode;

        private string _cID;

        private System.Nullable<System.DateTime> _tNextMaintDate;

        private System.DateTime _tLogDate;

        private System.Nullable<int> _lAssetActive;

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

        private Asset _Asset;

        /// <summary>
        /// Registers an associated-metadata provider for this type, so TypeDescriptor-based
        /// consumers such as DataAnnotations validation also see attributes declared on a metadata
        /// class associated with AssetLog. Being a static constructor, it runs once, before the
        /// first use of the type.
        /// </summary>
        static AssetLog()
        {
            System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(AssetLog)), typeof(AssetLog));
        }

        /// <summary>
        /// Starts the key at GuidHelper.KnownGuids.GuidNewRecord, the same value Insert sends to
        /// the procedure before it reads the assigned key back.
        /// </summary>
        public AssetLog() : base()
        {
            this.nAssetLogUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// The three overrides are hidden from both the Json.NET and JavaScriptSerializer output,
        /// so serialized records carry only the data columns.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get { return "AssetLog"; }
        }

        /// <summary>
        /// Must match the key property's name exactly, including its case, because it is a string
        /// and nothing checks it at compile time.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nAssetLogUID"; }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey
        {
            get { return nAssetLogUID; }
        }

        /// <summary>
        /// Returns null when no row matches id, because FirstOrDefault yields the default for an
        /// empty result.
        /// </summary>
        public static AssetLog Retrieve(System.Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
                return Retrieve(id, db);
        }

        /// <summary>
        /// Uses the caller's context and leaves it open, so the caller owns its disposal.
        /// </summary>
        internal static AssetLog Retrieve(System.Guid id, CymeToDataContext db)
        {
            return db.spl_AssetLog_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The list is fully read inside the using block, because the internal overload calls
        /// ToList first. The IQueryable that is returned therefore queries an in-memory list, not
        /// the disposed context.
        /// </summary>
        public static IQueryable<AssetLog> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
                return GetList(includeInactive, db);
        }

        internal static IQueryable<AssetLog> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The procedure takes an int flag rather than a bool, so true becomes 1 and false
            // becomes 0. ToList runs the procedure immediately, and AsQueryable only wraps the
            // materialized rows.
            return db.spl_AssetLog_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// The predicate is an expression tree, not a delegate, because it is translated into SQL
        /// against the table instead of being run in memory.
        /// </summary>
        public static IEnumerable<AssetLog> GetList(System.Linq.Expressions.Expression<Func<AssetLog, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
                return GetList(predicate, includeInactive, db);
        }

        /// <summary>
        /// A predicate that LINQ to SQL cannot translate to SQL throws when ToList executes the
        /// query. In both branches ToList materializes the rows, so results stay usable after a
        /// context created by the public overload is disposed.
        /// </summary>
        internal static IEnumerable<AssetLog> GetList(System.Linq.Expressions.Expression<Func<AssetLog, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                var query = db.AssetLog.Where(predicate).Select(ob => ob);
                return query.ToList();
            }
            else
            {
                // Unless inactive rows are requested, only rows with lDeleted equal to 0 and
                // lActive not equal to 0 are kept. For example, lActive 2 with lDeleted 0 is kept,
                // lActive 1 with lDeleted 1 is dropped, and lActive 0 with lDeleted 0 is dropped.
                var query = db.AssetLog.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return query.ToList();
            }
        }

        internal override System.Guid Insert(CymeToDataContext db)
        {
            // Stamping has to happen before the procedure call, because nAddFacilityUID and
            // nAddUserUID are read from the object as arguments.
            this.UpdateControlFields(db, StampType.AddStamp);
            // The key is passed by ref. It goes in holding GuidNewRecord, and the procedure's
            // output value replaces it.
            Guid? newRecordId = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_AssetLog_INSERT(nAssetUID, cPhysicalLocation, cDisposition, cChangedBy, cChangeNotes, cBarcode, cID, tNextMaintDate, tLogDate, lAssetActive, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newRecordId);
            // If the procedure leaves the output null, Value throws InvalidOperationException, and
            // nAssetLogUID keeps its previous value.
            this.nAssetLogUID = newRecordId.Value;
            return newRecordId.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // The update stamp is applied first, so nUpdateFacilityUID and nUpdateUserUID carry
            // the stamped values into the procedure. The add-side audit fields are not passed
            // here.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_AssetLog_UPDATE(nAssetLogUID, nAssetUID, cPhysicalLocation, cDisposition, cChangedBy, cChangeNotes, cBarcode, cID, tNextMaintDate, tLogDate, lAssetActive, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // Always reports true, because the procedure call gives no row count back to check.
            return true;
        }

        /// <summary>
        /// Nothing is stamped before deleting, so the update user and facility sent to the
        /// procedure are whatever the object already holds. For a freshly retrieved record, those
        /// are the values last written to the row.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // rc starts at 0 and is passed by ref. The byte the procedure writes back is returned
            // to the caller unchanged.
            byte? rc = (byte)0;
            db.spl_AssetLog_DELETE(nAssetLogUID, nUpdateUserUID, nUpdateFacilityUID, ref rc);
            return rc.Value;
        }

        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAssetLogUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nAssetLogUID
        {
            get
            {
                return this._nAssetLogUID;
            }
            set
            {
                // Each mapped setter follows the same order. It does nothing when the value is
                // unchanged, and otherwise it calls SendPropertyChanging before the assignment and
                // SendPropertyChanged with the property name after it. Assigning an equal value
                // raises no notification at all.
                if ((this._nAssetLogUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAssetLogUID = value;
                    this.SendPropertyChanged("nAssetLogUID");
                }
            }
        }

        /// <summary>
        /// The custom ForeignKey attribute and the Asset association further down both join on
        /// nAssetUID. Setting this property does not update or clear the Asset field.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAssetUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [ForeignKey("Asset", "Assets", "nAssetUID")]
        public Guid nAssetUID
        {
            get
            {
                return this._nAssetUID;
            }
            set
            {
                if ((this._nAssetUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAssetUID = value;
                    this.SendPropertyChanged("nAssetUID");
                }
            }
        }

        /// <summary>
        /// StringLength mirrors the column width, so validation rejects a 51-character value before
        /// it ever reaches the NVarChar(50) column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cPhysicalLocation", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cPhysicalLocation
        {
            get
            {
                return this._cPhysicalLocation;
            }
            set
            {
                if ((this._cPhysicalLocation != value))
                {
                    this.SendPropertyChanging();
                    this._cPhysicalLocation = value;
                    this.SendPropertyChanged("cPhysicalLocation");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cDisposition", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cDisposition
        {
            get
            {
                return this._cDisposition;
            }
            set
            {
                if ((this._cDisposition != value))
                {
                    this.SendPropertyChanging();
                    this._cDisposition = value;
                    this.SendPropertyChanged("cDisposition");
                }
            }
        }

        /// <summary>
        /// AllowEmptyStrings lets an empty string pass validation, while null still fails. This
        /// matches the NOT NULL column, which accepts empty text but not NULL.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cChangedBy", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        [StringLength(50)]
        public string cChangedBy
        {
            get
            {
                return this._cChangedBy;
            }
            set
            {
                if ((this._cChangedBy != value))
                {
                    this.SendPropertyChanging();
                    this._cChangedBy = value;
                    this.SendPropertyChanged("cChangedBy");
                }
            }
        }

        /// <summary>
        /// The validation limit of 200 matches this column's NVarChar(200) width.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cChangeNotes", DbType = "NVarChar(200)", CanBeNull = true)]
        [StringLength(200)]
        public string cChangeNotes
        {
            get
            {
                return this._cChangeNotes;
            }
            set
            {
                if ((this._cChangeNotes != value))
                {
                    this.SendPropertyChanging();
                    this._cChangeNotes = value;
                    this.SendPropertyChanged("cChangeNotes");
                }
            }
        }

        /// <summary>
        /// Barcode and cID both allow 100 characters, twice the width of the location and
        /// disposition columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cBarcode", DbType = "NVarChar(100)", CanBeNull = true)]
        [StringLength(100)]
        public string cBarcode
        {
            get
            {
                return this._cBarcode;
            }
            set
            {
                if ((this._cBarcode != value))
                {
                    this.SendPropertyChanging();
                    this._cBarcode = value;
                    this.SendPropertyChanged("cBarcode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cID", DbType = "NVarChar(100)", CanBeNull = true)]
        [StringLength(100)]
        public string cID
        {
            get
            {
                return this._cID;
            }
            set
            {
                if ((this._cID != value))
                {
                    this.SendPropertyChanging();
                    this._cID = value;
                    this.SendPropertyChanged("cID");
                }
            }
        }

        /// <summary>
        /// The comparison in the setter uses lifted nullable equality. Setting null over null is
        /// therefore treated as unchanged, while null against any date counts as a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tNextMaintDate", DbType = "DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tNextMaintDate
        {
            get
            {
                return this._tNextMaintDate;
            }
            set
            {
                if ((this._tNextMaintDate != value))
                {
                    this.SendPropertyChanging();
                    this._tNextMaintDate = value;
                    this.SendPropertyChanged("tNextMaintDate");
                }
            }
        }

        /// <summary>
        /// Must be set before Insert or Update. The unset default, DateTime.MinValue, lies outside
        /// the range of the SQL DateTime type, so sending it fails at the database.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tLogDate", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public System.DateTime tLogDate
        {
            get
            {
                return this._tLogDate;
            }
            set
            {
                if ((this._tLogDate != value))
                {
                    this.SendPropertyChanging();
                    this._tLogDate = value;
                    this.SendPropertyChanged("tLogDate");
                }
            }
        }

        /// <summary>
        /// Nullable and separate from lActive. The active filter in GetList reads only lActive,
        /// never this column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lAssetActive", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lAssetActive
        {
            get
            {
                return this._lAssetActive;
            }
            set
            {
                if ((this._lAssetActive != value))
                {
                    this.SendPropertyChanging();
                    this._lAssetActive = value;
                    this.SendPropertyChanged("lAssetActive");
                }
            }
        }

        /// <summary>
        /// lActive, lDeleted, lApproved and lAdded override base members and are stored as ints.
        /// GetList counts any nonzero lActive as active and only lDeleted equal to 0 as not
        /// deleted.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// Passed to both the INSERT and UPDATE procedures. Nothing in this class reads it for
        /// filtering.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// The add-side audit values are written by UpdateControlFields with AddStamp during
        /// Insert. Values set by hand are overwritten whenever that stamp assigns them.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
        /// tAddTime is not among the Insert procedure's arguments, so a value set here is not sent
        /// when a record is added.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// The update-side audit values come from UpdateControlFields with UpdateStamp during
        /// Update. Delete also sends nUpdateFacilityUID and nUpdateUserUID, but without stamping
        /// them first.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// Neither tMobileTime nor tSystemUpdateTime is passed to the INSERT or UPDATE procedures.
        /// Changes to them are only written by whatever else uses the LINQ to SQL mapping.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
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
        /// Nullable and passed unchanged to both the INSERT and UPDATE procedures. Null is sent as
        /// a NULL column value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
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
        /// The related Asset is held in a plain field, with no change notification and no link to
        /// nAssetUID, so it holds only what a caller or query assigns. It is hidden from both
        /// serializers, which keeps the parent asset out of serialized logs, and EditorBrowsable
        /// hides it from editor member lists.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Asset_AssetLog", Storage = "_Asset", ThisKey = "nAssetUID", OtherKey = "nAssetUID", IsForeignKey = true)]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        public Asset Asset
        {
            get
            {
                return this._Asset;
            }
            set
            {
                this._Asset = value;
            }
        }

    }
}
