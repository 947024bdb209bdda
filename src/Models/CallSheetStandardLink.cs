/*
 * Maps one row of dbo.CallSheetStandardLink, which ties a call sheet and an asset to maintenance
 * dates and a last standard call sheet, to a LINQ to SQL entity built on MetTrackModel. Reads go
 * through the RETRIEVE and LIST stored procedures or through a LINQ predicate query. Writes go
 * through the INSERT, UPDATE and DELETE procedures after UpdateControlFields stamps the audit
 * fields. Each public static reader opens and disposes its own CymeToDataContext and forwards to
 * an internal overload that takes an existing context. Property setters raise SendPropertyChanging
 * and SendPropertyChanged only when the value actually changes.
 */
using Newtonsoft.Json;
using bravator.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names the entity key for WCF Data Services, and Table binds the class to
    /// dbo.CallSheetStandardLink for LINQ to SQL queries such as the predicate overload of GetList.
    /// </summary>
    [DataServiceKey("nCallSheetStandardLinkUID")]
    [Table(Name = "dbo.CallSheetStandardLink")]
    public class CallSheetStandardLink : MetTrackModel
    {
        /// <summary>
        /// The Column attributes below name these fields as Storage, so LINQ to SQL writes them
        /// directly when it materializes rows and skips the setters and their change notifications.
        /// </summary>
        private Guid _nCallSheetStandardLinkUID;

        private Guid? _nCallSheetUID;

        private Guid? _nAssetUID;

        private DateTime? _tMaintDate;

        private DateTime? _tMaintNextDate;

        private Guid? _nLastStandardCallSheetUID;

        /// <summary>
        /// The integer flags are tested as zero versus nonzero, as the filter in the predicate
        /// GetList overload shows, rather than as booleans.
        /// </summary>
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
        /// The key starts as GuidHelper.KnownGuids.GuidNewRecord, and Insert later replaces it with
        /// the value the INSERT procedure returns. The assignment goes through the setter, so it
        /// raises the change notifications.
        /// </summary>
        public CallSheetStandardLink()
        {
            this.nCallSheetStandardLinkUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Registers a type description provider so that TypeDescriptor-based consumers, such as
        /// data annotation validation, also see the metadata attributes associated with this type
        /// through MetadataTypeAttribute.
        /// </summary>
        static CallSheetStandardLink()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheetStandardLink)), typeof(CallSheetStandardLink));
        }

        /// <summary>
        /// JsonIgnore and ScriptIgnore keep this mapping metadata out of Json.NET and
        /// JavaScriptSerializer output, and the same holds for PrimaryKeyName and PrimaryKey below.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get
            {
                return "CallSheetStandardLink";
            }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nCallSheetStandardLinkUID";
            }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey
        {
            get
            {
                return this.nCallSheetStandardLinkUID;
            }
        }

        /// <summary>
        /// Returns null when the procedure yields no row. FirstOrDefault runs the procedure before
        /// the using block disposes the context, so the result is already materialized.
        /// </summary>
        public static CallSheetStandardLink Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
                return Retrieve(id, db);
        }

        internal static CallSheetStandardLink Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_CallSheetStandardLink_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The context is disposed on return. This works only because the internal overload
        /// materializes the rows before returning.
        /// </summary>
        public static IQueryable<CallSheetStandardLink> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
                return GetList(includeInactive, db);
        }

        internal static IQueryable<CallSheetStandardLink> GetList(bool includeInactive, CymeToDataContext db)
        {
            // ToList runs the procedure at once, so the returned IQueryable wraps an in-memory
            // list. Any further query operators run in memory, not as SQL. The flag is passed to
            // the procedure as 1 or 0.
            return db.spl_CallSheetStandardLink_LIST(includeInactive == true ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the parameterless GetList, this overload queries the mapped table directly, so
        /// the predicate must be translatable to SQL by LINQ to SQL.
        /// </summary>
        public static IEnumerable<CallSheetStandardLink> GetList(Expression<Func<CallSheetStandardLink, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
                return GetList(predicate, includeInactive, db);
        }

        internal static IEnumerable<CallSheetStandardLink> GetList(Expression<Func<CallSheetStandardLink, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive set, only the caller's predicate applies, so deleted and
            // inactive rows come back too. Otherwise rows also need lDeleted == 0 and lActive !=
            // 0. For example, lActive 2 with lDeleted 0 is kept, while lActive 1 with lDeleted 1
            // is dropped. Select(ob => ob) is an identity projection, and ToList materializes the
            // results before any caller-owned context is disposed.
            if (includeInactive)
            {
                var custom = db.CallSheetStandardLink.Where(predicate).Select(ob => ob);
                return custom.ToList();
            }
            else
            {
                var custom = db.CallSheetStandardLink.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return custom.ToList();
            }
        }

        /// <summary>
        /// The add stamp must run first, because nAddFacilityUID and nAddUserUID are read from this
        /// entity after stamping and passed to the procedure.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.AddStamp);
            // result is seeded with the new-record marker and passed by ref, so the procedure
            // returns the real key through it. If the procedure leaves it null, result.Value
            // throws InvalidOperationException and the entity's key is left unchanged.
            Guid? result = GuidHelper.KnownGuids.GuidNewRecord;
            // The time columns tAddTime, tUpdateTime, tMobileTime and tSystemUpdateTime are not
            // passed, so their stored values come from the procedure or the table, not from this
            // object.
            db.spl_CallSheetStandardLink_INSERT(nCallSheetUID, nAssetUID, tMaintDate, tMaintNextDate, nLastStandardCallSheetUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref result);
            this.nCallSheetStandardLinkUID = result.Value;
            return result.Value;
        }

        /// <summary>
        /// Stamps the update fields before the call so that nUpdateFacilityUID and nUpdateUserUID
        /// are current, and uses nCallSheetStandardLinkUID to find the row. It always returns true,
        /// so a failure shows up only as an exception from the procedure call.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_CallSheetStandardLink_UPDATE(nCallSheetStandardLinkUID, nCallSheetUID, nAssetUID, tMaintDate, tMaintNextDate, nLastStandardCallSheetUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }

        /// <summary>
        /// No stamp is applied here, so the update user and facility passed are whatever this
        /// entity already holds. The byte comes from the procedure's output parameter, and its
        /// meaning is defined by that procedure. A null output makes result.Value throw.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            byte? result = 0;
            db.spl_CallSheetStandardLink_DELETE(this.nCallSheetStandardLinkUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref result);
            return result.Value;
        }

        /// <summary>
        /// UpdateCheck.Never keeps the key out of LINQ to SQL optimistic concurrency comparisons.
        /// The setter still notifies on change, as the constructor's assignment does.
        /// </summary>
        [Required]
        [Column(Storage = "_nCallSheetStandardLinkUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nCallSheetStandardLinkUID
        {
            get
            {
                return this._nCallSheetStandardLinkUID;
            }
            set
            {
                // The equality guard suppresses notifications, and so change tracking, when the
                // same value is assigned again. Every setter below follows the same pattern.
                if ((this._nCallSheetStandardLinkUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCallSheetStandardLinkUID = value;
                    this.SendPropertyChanged("nCallSheetStandardLinkUID");
                }
            }
        }

        /// <summary>
        /// The key is nullable, so a link may have no call sheet. The CallSheet association below
        /// joins on this value.
        /// </summary>
        [ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
        [Column(Storage = "_nCallSheetUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nCallSheetUID
        {
            get
            {
                return this._nCallSheetUID;
            }
            set
            {
                if ((this._nCallSheetUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCallSheetUID = value;
                    this.SendPropertyChanged("nCallSheetUID");
                }
            }
        }

        /// <summary>
        /// The key is nullable, and the Asset association below joins on it.
        /// </summary>
        [ForeignKey("Asset", "Assets", "nAssetUID")]
        [Column(Storage = "_nAssetUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nAssetUID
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
        /// tMaintDate and tMaintNextDate are both nullable, and nothing in this class checks how
        /// they relate to each other.
        /// </summary>
        [Column(Storage = "_tMaintDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tMaintDate
        {
            get
            {
                return this._tMaintDate;
            }
            set
            {
                if ((this._tMaintDate != value))
                {
                    this.SendPropertyChanging();
                    this._tMaintDate = value;
                    this.SendPropertyChanged("tMaintDate");
                }
            }
        }

        [Column(Storage = "_tMaintNextDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tMaintNextDate
        {
            get
            {
                return this._tMaintNextDate;
            }
            set
            {
                if ((this._tMaintNextDate != value))
                {
                    this.SendPropertyChanging();
                    this._tMaintNextDate = value;
                    this.SendPropertyChanged("tMaintNextDate");
                }
            }
        }

        /// <summary>
        /// The value is stored and passed to the INSERT and UPDATE procedures, but it has no
        /// association mapped in this class.
        /// </summary>
        [Column(Storage = "_nLastStandardCallSheetUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nLastStandardCallSheetUID
        {
            get
            {
                return this._nLastStandardCallSheetUID;
            }
            set
            {
                if ((this._nLastStandardCallSheetUID != value))
                {
                    this.SendPropertyChanging();
                    this._nLastStandardCallSheetUID = value;
                    this.SendPropertyChanged("nLastStandardCallSheetUID");
                }
            }
        }

        /// <summary>
        /// This overrides a base-class member, so MetTrackModel code reads this column. GetList
        /// treats any nonzero value as active.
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
        /// A row counts as deleted whenever this value is nonzero. The default GetList filter
        /// returns only rows where it is zero.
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
        /// The add audit fields are presumably filled by UpdateControlFields with
        /// StampType.AddStamp before Insert passes them on.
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
        /// The update audit fields are passed by Update after stamping and by Delete as they
        /// already stand.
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
        /// tMobileTime is required and non-nullable, but it is never sent to the write procedures.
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
        /// Unlike the other timestamps, this one is nullable, so a row may have no system update
        /// time.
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
        /// The value is passed to both INSERT and UPDATE. Setting it to null writes a null column.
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
        /// These association fields are not assigned anywhere in this class, so they hold only what
        /// LINQ to SQL loads or a caller sets.
        /// </summary>
        private Asset _Asset;

        private CallSheet _CallSheet;

        /// <summary>
        /// The join is on nAssetUID, and JsonIgnore and ScriptIgnore keep the related Asset out of
        /// serialized output. Assigning this property changes neither nAssetUID nor the change
        /// notifications.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Asset_CallSheetStandardLink", Storage = "_Asset", ThisKey = "nAssetUID", OtherKey = "nAssetUID", IsForeignKey = true)]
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
        /// <summary>
        /// The join is on nCallSheetUID. As with Asset, assigning this property neither updates the
        /// foreign key nor raises the change notifications, so persisted links depend only on
        /// nCallSheetUID.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "CallSheet_CallSheetStandardLink", Storage = "_CallSheet", ThisKey = "nCallSheetUID", OtherKey = "nCallSheetUID", IsForeignKey = true)]
        public CallSheet CallSheet
        {
            get
            {
                return this._CallSheet;
            }
            set
            {
                this._CallSheet = value;
            }
        }
    }
}
