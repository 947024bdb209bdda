/*
 * Maps one row of dbo.ShipmentItems for LINQ to SQL and routes reads and writes through stored
 * procedures on CymeToDataContext. Each public static Retrieve and GetList overload opens its own
 * context, hands it to an internal overload that takes a context, and disposes it on return, so
 * results are materialized first. Insert, Update and Delete override MetTrackModel members and use
 * a context owned by the caller. Insert and Update call UpdateControlFields before reading the
 * fields they pass. Insert and Delete read values back from the procedure through ref parameters.
 * Each column property raises change notifications only when the new value differs from the stored
 * one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using bravator.Helpers;
using System;
using System.Data.Services.Common;
using System.ComponentModel;
using System.Data.Linq;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using System.Data.SqlClient;
using System.Data;


namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names the key for WCF Data Services. Table binds the class to
    /// dbo.ShipmentItems for LINQ to SQL queries such as db.ShipmentItems.
    /// </summary>
    [DataServiceKey("nShipmentItemUID")]
    [Table(Name = "dbo.ShipmentItems")]
    public class ShipmentItem : MetTrackModel
    {
        /// <summary>
        /// These backing fields are the Storage targets of the Column attributes below. LINQ to SQL
        /// writes them directly when it materializes a row, so loading from the database does not
        /// go through the setters or raise change notifications.
        /// </summary>
        private System.Guid _nShipmentItemUID;
        private System.Nullable<System.Guid> _nShipmentUID;
        private System.Nullable<System.Guid> _nAssetUID;
        private string _cNomenclature;
        private string _cModelNumber;
        private string _cSerialNumber;
        private string _cBarcode;
        private string _cNSN;
        private string _cUnitofIssue;
        private string _cSupplyAction;
        private string _cTypeContainer;
        private string _cContainerNumber;
        private decimal _nUnitPrice;
        private decimal _nTotalCost;
        private int _nQuantity;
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
        /// Holds the associated Shipment as a plain reference. Nothing in this class loads it; it
        /// is set only through the Shipment setter.
        /// </summary>
        private Shipment _Shipment;

        /// <summary>
        /// Runs once, before the type is first used. It registers an associated-metadata provider
        /// so that TypeDescriptor-based binding and validation also see attributes declared on an
        /// associated metadata type.
        /// </summary>
        static ShipmentItem()
        {
            TypeDescriptor.AddProvider(
                new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(ShipmentItem)),
                typeof(ShipmentItem));
        }

        /// <summary>
        /// Starts every new instance with the GuidHelper.KnownGuids.GuidNewRecord marker as its
        /// key. Insert passes the same marker to the insert procedure and replaces the key with the
        /// value the procedure returns. Because the field starts as Guid.Empty, this assignment
        /// goes through the setter and raises the change events unless the marker equals
        /// Guid.Empty.
        /// </summary>
        public ShipmentItem()
        {
            nShipmentItemUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// These attributes keep the table metadata out of Json.NET and JavaScriptSerializer
        /// output, so serialized items carry only column data.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get { return "ShipmentItems"; }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nShipmentItemUID"; }
        }

        /// <summary>
        /// Returns the live key, so it still reads as the new-record marker until Insert has run.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey
        {
            get { return nShipmentItemUID; }
        }

        /// <summary>
        /// FirstOrDefault runs inside the using block, so the row is read before the context is
        /// disposed. The result is null when the procedure returns no row.
        /// </summary>
        public static ShipmentItem Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Lets a caller reuse one context across several calls instead of opening a new one for
        /// each.
        /// </summary>
        internal static ShipmentItem Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_ShipmentItems_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Returns an IQueryable even though the context is disposed on return. This works because
        /// the internal overload has already copied the rows into a list, so any further operators
        /// run in memory rather than as SQL.
        /// </summary>
        public static System.Linq.IQueryable<ShipmentItem> GetList(Boolean includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// The flag reaches the procedure as 1 or 0, and the procedure does the active and deleted
        /// filtering. ToList pulls every returned row into memory before AsQueryable wraps it.
        /// </summary>
        internal static System.Linq.IQueryable<ShipmentItem> GetList(Boolean includeInactive, CymeToDataContext db)
        {
            return db.spl_ShipmentItems_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Also materializes inside the using block, so the caller receives a finished list and not
        /// a query bound to a disposed context.
        /// </summary>
        public static IEnumerable<ShipmentItem> GetList(System.Linq.Expressions.Expression<Func<ShipmentItem, bool>> predicate, Boolean includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Unlike the parameterless-filter overload, this one builds a LINQ to SQL query on the
        /// table itself. The predicate is translated to SQL when ToList runs, so it must use only
        /// translatable members, or the exception surfaces at that point.
        /// </summary>
        internal static IEnumerable<ShipmentItem> GetList(System.Linq.Expressions.Expression<Func<ShipmentItem, bool>> predicate, Boolean includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                var records = db.ShipmentItems.Where(predicate).Select(ob => ob);
                return records.ToList();
            }
            else
            {
                // Without includeInactive, a row must have lDeleted equal to 0 and lActive
                // different from 0. For example, lActive 2 with lDeleted 0 is kept; lActive 1 with
                // lDeleted 1 is dropped; lActive 0 with lDeleted 0 is dropped.
                var records = db.ShipmentItems.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return records.ToList();
            }
        }

        /// <summary>
        /// UpdateControlFields runs first with the add stamp, so anything it sets on this object is
        /// in place before the argument list below reads the fields. tAddTime, tUpdateTime,
        /// tMobileTime and tSystemUpdateTime are not passed, so this call does not write them from
        /// here.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);

            // This local shadows the property of the same name. It goes in as the new-record
            // marker and comes back through the ref parameter holding the key the procedure
            // assigned. .Value throws InvalidOperationException if the procedure leaves it null.
            Guid? nShipmentItemUID = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_ShipmentItems_INSERT(
               this.nShipmentUID,
               this.nAssetUID,
               this.cNomenclature,
               this.cModelNumber,
               this.cSerialNumber,
               this.cBarcode,
               this.cNSN,
               this.cUnitofIssue,
               this.cSupplyAction,
               this.cTypeContainer,
               this.cContainerNumber,
               this.nUnitPrice,
               this.nTotalCost,
               this.nQuantity,
               this.lActive,
               this.lDeleted,
               this.lApproved,
               this.lAdded,
               this.nAddFacilityUID,
               this.nAddUserUID,
               this.nImportUID,
               ref nShipmentItemUID
            );
            // Copies the returned key onto the object, so PrimaryKey and any later Update or
            // Delete on this instance address the stored row. Assigning through the property also
            // raises the change events.
            this.nShipmentItemUID = nShipmentItemUID.Value;
            return nShipmentItemUID.Value;
        }

        /// <summary>
        /// UpdateControlFields runs with the update stamp before the arguments are read. The
        /// procedure receives the key, every data column, the update user and facility, and
        /// nImportUID, but none of the add fields.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_ShipmentItems_UPDATE(
               this.nShipmentItemUID,
               this.nShipmentUID,
               this.nAssetUID,
               this.cNomenclature,
               this.cModelNumber,
               this.cSerialNumber,
               this.cBarcode,
               this.cNSN,
               this.cUnitofIssue,
               this.cSupplyAction,
               this.cTypeContainer,
               this.cContainerNumber,
               this.nUnitPrice,
               this.nTotalCost,
               this.nQuantity,
               this.lActive,
               this.lDeleted,
               this.lApproved,
               this.lAdded,
               this.nUpdateFacilityUID,
               this.nUpdateUserUID,
               this.nImportUID
            );
            // Always returns true. A failure reaches the caller only as an exception thrown by the
            // procedure call.
            return true;
        }

        /// <summary>
        /// Passes the key and the update user and facility already held on the object. It does not
        /// call UpdateControlFields, so those values must be set beforehand.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // The procedure writes its status into this byte through the ref parameter. It starts
            // at 0, and .Value throws if the procedure sets it to null. This class does not
            // interpret the status; the byte goes back to the caller unchanged.
            byte? Return_Value = 0;
            db.spl_ShipmentItems_DELETE(this.nShipmentItemUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref Return_Value);

            return Return_Value.Value;
        }

        #region Model

        /// <summary>
        /// Every setter in this region follows the same order. It compares the new value with the
        /// field, calls SendPropertyChanging before the write, then calls SendPropertyChanged with
        /// the property name after it. Assigning an equal value raises nothing. UpdateCheck.Never
        /// keeps the key out of LINQ to SQL optimistic-concurrency checks.
        /// </summary>
        [Required]
        [Column(Storage = "_nShipmentItemUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nShipmentItemUID
        {
            get
            {
                return this._nShipmentItemUID;
            }
            set
            {
                if ((this._nShipmentItemUID != value))
                {
                    this.SendPropertyChanging();
                    this._nShipmentItemUID = value;
                    this.SendPropertyChanged("nShipmentItemUID");
                }
            }
        }

        /// <summary>
        /// Nullable, so an item can exist without a shipment. The ForeignKey attribute and the
        /// Association on the Shipment property both link through this same column.
        /// </summary>
        [ForeignKey("Shipment", "Shipments", "nShipmentUID")]
        [Column(Storage = "_nShipmentUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public global::System.Nullable<System.Guid> nShipmentUID
        {
            get
            {
                return this._nShipmentUID;
            }
            set
            {
                // Uses the lifted inequality for Guid?, so a change from null to a value, or from
                // a value to null, counts as a change and raises the events.
                if ((this._nShipmentUID != value))
                {
                    this.SendPropertyChanging();
                    this._nShipmentUID = value;
                    this.SendPropertyChanged("nShipmentUID");
                }
            }
        }

        /// <summary>
        /// Nullable link value; nothing in this class resolves it to another object.
        /// </summary>
        [Column(Storage = "_nAssetUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public global::System.Nullable<System.Guid> nAssetUID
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
        /// StringLength matches the NVarChar(50) column, so DataAnnotations validation can reject
        /// an over-long value before it reaches the database.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cNomenclature", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cNomenclature
        {
            get
            {
                return this._cNomenclature;
            }
            set
            {
                if ((this._cNomenclature != value))
                {
                    this.SendPropertyChanging();
                    this._cNomenclature = value;
                    this.SendPropertyChanged("cNomenclature");
                }
            }
        }

        /// <summary>
        /// This column allows 100 characters; the other string columns here allow 50.
        /// </summary>
        [StringLength(100)]
        [Column(Storage = "_cModelNumber", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cModelNumber
        {
            get
            {
                return this._cModelNumber;
            }
            set
            {
                if ((this._cModelNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cModelNumber = value;
                    this.SendPropertyChanged("cModelNumber");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cSerialNumber", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cSerialNumber
        {
            get
            {
                return this._cSerialNumber;
            }
            set
            {
                if ((this._cSerialNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cSerialNumber = value;
                    this.SendPropertyChanged("cSerialNumber");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cBarcode", DbType = "NVarChar(50)", CanBeNull = true)]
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

        [StringLength(50)]
        [Column(Storage = "_cNSN", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cNSN
        {
            get
            {
                return this._cNSN;
            }
            set
            {
                if ((this._cNSN != value))
                {
                    this.SendPropertyChanging();
                    this._cNSN = value;
                    this.SendPropertyChanged("cNSN");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cUnitofIssue", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cUnitofIssue
        {
            get
            {
                return this._cUnitofIssue;
            }
            set
            {
                if ((this._cUnitofIssue != value))
                {
                    this.SendPropertyChanging();
                    this._cUnitofIssue = value;
                    this.SendPropertyChanged("cUnitofIssue");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cSupplyAction", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cSupplyAction
        {
            get
            {
                return this._cSupplyAction;
            }
            set
            {
                if ((this._cSupplyAction != value))
                {
                    this.SendPropertyChanging();
                    this._cSupplyAction = value;
                    this.SendPropertyChanged("cSupplyAction");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cTypeContainer", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cTypeContainer
        {
            get
            {
                return this._cTypeContainer;
            }
            set
            {
                if ((this._cTypeContainer != value))
                {
                    this.SendPropertyChanging();
                    this._cTypeContainer = value;
                    this.SendPropertyChanged("cTypeContainer");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cContainerNumber", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cContainerNumber
        {
            get
            {
                return this._cContainerNumber;
            }
            set
            {
                if ((this._cContainerNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cContainerNumber = value;
                    this.SendPropertyChanged("cContainerNumber");
                }
            }
        }

        /// <summary>
        /// Declared Decimal(18,2), so stored values keep two decimal places.
        /// </summary>
        [Required]
        [Column(Storage = "_nUnitPrice", DbType = "Decimal(18,2) NOT NULL", CanBeNull = false)]
        public decimal nUnitPrice
        {
            get
            {
                return this._nUnitPrice;
            }
            set
            {
                if ((this._nUnitPrice != value))
                {
                    this.SendPropertyChanging();
                    this._nUnitPrice = value;
                    this.SendPropertyChanged("nUnitPrice");
                }
            }
        }

        /// <summary>
        /// Stored independently. Nothing in this class derives it from nUnitPrice and nQuantity, so
        /// callers must keep the three values consistent themselves.
        /// </summary>
        [Required]
        [Column(Storage = "_nTotalCost", DbType = "Decimal(18,2) NOT NULL", CanBeNull = false)]
        public decimal nTotalCost
        {
            get
            {
                return this._nTotalCost;
            }
            set
            {
                if ((this._nTotalCost != value))
                {
                    this.SendPropertyChanging();
                    this._nTotalCost = value;
                    this.SendPropertyChanged("nTotalCost");
                }
            }
        }

        /// <summary>
        /// Required can never fail on a non-nullable int, because the default 0 already counts as
        /// present.
        /// </summary>
        [Required]
        [Column(Storage = "_nQuantity", DbType = "Int NOT NULL", CanBeNull = false)]
        public int nQuantity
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
        /// Overrides the base flag that GetList tests: a row counts as active when this value is
        /// nonzero.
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
        /// GetList treats only 0 as not deleted, so any nonzero value hides the row unless
        /// includeInactive is set.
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
        /// Sent to the procedure only by Insert. Update and Delete never pass the add fields.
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
        /// Not passed to any procedure in this class. Its value comes from rows read back from the
        /// database, or from whatever the caller or base class assigns.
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
        /// Sent by both Update and Delete. Delete does not stamp it first, so it must already hold
        /// the intended facility.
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
        /// Like the update facility, Delete sends this value as it stands on the object.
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
        /// Not passed to any procedure here. It is filled only from materialized rows or by direct
        /// assignment.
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
        /// The only nullable timestamp on the item. No procedure call in this class sends it.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override global::System.Nullable<System.DateTime> tSystemUpdateTime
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
        /// Sent by both Insert and Update, so clearing it to null and then calling Update passes
        /// null to the procedure.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public global::System.Nullable<System.Guid> nImportUID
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
        /// Hidden from JSON output and from IntelliSense. The setter only stores the reference: it
        /// raises no change events and does not copy the shipment key into nShipmentUID. Insert and
        /// Update send nShipmentUID, so assigning a different Shipment alone does not change the
        /// persisted link.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Shipment_ShipmentItem", Storage = "_Shipment", ThisKey = "nShipmentUID", OtherKey = "nShipmentUID", IsForeignKey = true)]
        public Shipment Shipment
        {
            get
            {
                return this._Shipment;
            }
            set
            {
                {
                    this._Shipment = value;
                }
            }
        }
        #endregion
    }
}
