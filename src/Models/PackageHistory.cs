#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Data.Services.Common;
using System.ComponentModel.DataAnnotations;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey and the Table mapping must name the same key column that PrimaryKeyName
    /// returns and that the Column attribute on nPackageHistoryUID marks as IsPrimaryKey.
    /// </summary>
    [DataServiceKey("nPackageHistoryUID")]
    [Table(Name="dbo.PackageHistory")]
    public class PackageHistory : MetTrackModel
    {
        
        /// <summary>
        /// Each backing field is named as Storage in its Column attribute, so LINQ to SQL writes
        /// these fields directly when it materialises rows and bypasses the setters and their
        /// change notifications.
        /// </summary>
        private System.Guid _nPackageHistoryUID;
        
        private System.Guid _nServerUID;
        
        private System.Nullable<System.Guid> _nWorkstationUID;
        
        private System.Nullable<int> _nPackageNumber;
        
        private string _cSourceName;
        
        private byte _nPackageType;
        
        private System.Nullable<System.DateTime> _tExportDate;
        
        private System.Nullable<System.DateTime> _tImportDate;
        
        /// <summary>
        /// Holds the VarBinary(MAX) package content and is passed whole to both the insert and
        /// update procedures.
        /// </summary>
        private System.Data.Linq.Binary _iPackageImage;
        
        /// <summary>
        /// The int flags lActive, lDeleted, lApproved and lAdded act as booleans, and the predicate
        /// GetList treats a row as live only when lDeleted is 0 and lActive is non-zero.
        /// </summary>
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
        /// This is a plain reference rather than an EntityRef, so reading Server returns only what
        /// was assigned or materialised, and setting it never changes nServerUID.
        /// </summary>
        private Server _Server;

        /// <summary>
        /// The static constructor runs once before the type is first used and registers a
        /// description provider, so TypeDescriptor-based consumers such as DataAnnotations
        /// validation also see attributes from any MetadataType class associated with
        /// PackageHistory.
        /// </summary>
        static PackageHistory()
        {
            System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(PackageHistory)), typeof(PackageHistory));
        }
        
        /// <summary>
        /// A new instance starts with the GuidNewRecord marker as its key, which Insert replaces
        /// with the key the insert procedure returns.
        /// </summary>
        public PackageHistory()
        {
            this.nPackageHistoryUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// TableName and PrimaryKeyName override MetTrackModel and are kept out of Json.NET and
        /// JavaScriptSerializer output; their strings must stay in step with the Table and Column
        /// mappings.
        /// </summary>
        [JsonIgnore][ScriptIgnore()]
        public override string TableName
        {
            get { return "PackageHistory"; }
        }

        [JsonIgnore]
        [ScriptIgnore()]
        public override string PrimaryKeyName
        {
            get { return "nPackageHistoryUID"; }
        }

        /// <summary>
        /// PrimaryKey still returns the GuidNewRecord marker until Insert has written back the
        /// database key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore()]
        public override Guid PrimaryKey
        {
            get { return nPackageHistoryUID; }
        }

        /// <summary>
        /// FirstOrDefault materialises the row before the using block disposes the context, so the
        /// caller gets a loaded entity, or null when the procedure returns no row for id.
        /// </summary>
        public static PackageHistory Retrieve(System.Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Callers that already hold a context use this overload so the lookup runs on their
        /// connection and within whatever unit of work that context represents.
        /// </summary>
        internal static PackageHistory Retrieve(System.Guid id, CymeToDataContext db)
        {
            return db.spl_PackageHistory_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// includeInactive defaults to false, which asks the procedure for active rows only.
        /// </summary>
        public static IQueryable<PackageHistory> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// The new modifier hides a GetList inherited from the base type. ToList runs the procedure
        /// while the context is alive, so the returned IQueryable is an in-memory LINQ to Objects
        /// sequence, and any further Where or OrderBy runs in memory, not in SQL.
        /// </summary>
        internal new static IQueryable<PackageHistory> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The procedure takes an int rather than a bool, so true is sent as 1 and false as 0.
            return db.spl_PackageHistory_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the parameterless list, this overload queries the mapped table rather than a
        /// procedure. The predicate is translated to SQL, so it may only use members and calls that
        /// LINQ to SQL can translate.
        /// </summary>
        public static IEnumerable<PackageHistory> GetList(Expression<Func<PackageHistory, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<PackageHistory> GetList(Expression<Func<PackageHistory, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive true every row matching the predicate is returned, including
            // deleted and inactive ones.
            if (includeInactive)
            {
                var q = db.PackageHistory.Where(predicate).Select(ob => ob);
                // ToList executes the query before the public overload disposes the context, so
                // enumerating the result later does not touch the database.
                return q.ToList();
            }
            else
            {
                // The extra filter keeps only live rows. For example, lActive 1 with lDeleted 0 is
                // kept, lActive 1 with lDeleted 1 is dropped, and lActive 0 with lDeleted 0 is
                // dropped.
                var q = db.PackageHistory.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return q.ToList();
            }
        }

        /// <summary>
        /// UpdateControlFields with AddStamp runs before the procedure call, so the add facility
        /// and user values that the call reads come from the stamp rather than from whatever the
        /// caller left in them.
        /// </summary>
        internal override System.Guid Insert(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);

            // The key travels as a ref parameter seeded with GuidNewRecord, and the insert
            // procedure writes the stored key back into it.
            System.Guid? _nPackageHistoryUID = GuidHelper.KnownGuids.GuidNewRecord;

            db.spl_PackageHistory_INSERT(this.nServerUID, this.nWorkstationUID, this.nPackageNumber, this.cSourceName, this.nPackageType, this.tExportDate, this.tImportDate, this.iPackageImage, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID,ref _nPackageHistoryUID);
            // Copying the returned key onto the entity lets later Update and Delete calls and
            // PrimaryKey use it. The cast throws InvalidOperationException if the procedure leaves
            // the output null.
            this.nPackageHistoryUID = (System.Guid)_nPackageHistoryUID;
            return (System.Guid)_nPackageHistoryUID;
        }
    
        /// <summary>
        /// Update stamps the update audit fields first and passes nUpdateFacilityUID and
        /// nUpdateUserUID, not the add ones, so the add audit values are not sent to the update
        /// procedure.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_PackageHistory_UPDATE(this.nPackageHistoryUID, this.nServerUID, this.nWorkstationUID, this.nPackageNumber, this.cSourceName, this.nPackageType, this.tExportDate, this.tImportDate, this.iPackageImage, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // true is returned whenever the procedure call does not throw; the row count is not
            // examined.
            return true;
        }
    
        /// <summary>
        /// The delete procedure receives the key plus the update user and facility, and reports
        /// back through _RetVal, which is seeded with 0.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            byte? _RetVal = 0;
            db.spl_PackageHistory_DELETE(this.nPackageHistoryUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref _RetVal);
            // Whatever byte the procedure sets is returned unchanged, and the cast throws
            // InvalidOperationException if the procedure sets the output to null.
            return (byte)_RetVal;
        }

        /// <summary>
        /// UpdateCheck.Never keeps the key out of LINQ to SQL optimistic-concurrency comparisons.
        /// </summary>
        [Required()]
        [Column(Storage="_nPackageHistoryUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public System.Guid nPackageHistoryUID
        {
            get
            {
                return this._nPackageHistoryUID;
            }
            set
            {
                // The comparison skips notifications when the same value is assigned again. The
                // name passed to SendPropertyChanged must match the property name exactly, and
                // each setter below follows the same pattern.
                if ((this._nPackageHistoryUID != value))
                {                    
                    this.SendPropertyChanging();
                    this._nPackageHistoryUID = value;
                    this.SendPropertyChanged("nPackageHistoryUID");
                }
            }
        }
        
        /// <summary>
        /// The helper ForeignKey attribute and the Server association below both link this column
        /// to a Server through nServerUID.
        /// </summary>
        [bravator.Helpers.ForeignKey("Server", "Servers", "nServerUID")]
        [Required()]
        [Column(Storage="_nServerUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public System.Guid nServerUID
        {
            get
            {
                return this._nServerUID;
            }
            set
            {
                if ((this._nServerUID != value))
                {                    
                    this.SendPropertyChanging();
                    this._nServerUID = value;
                    this.SendPropertyChanged("nServerUID");
                }
            }
        }
        
        [Column(Storage="_nWorkstationUID", DbType="UniqueIdentifier", CanBeNull=true)]
        public System.Nullable<System.Guid> nWorkstationUID
        {
            get
            {
                return this._nWorkstationUID;
            }
            set
            {
                // For Nullable<Guid> the lifted != treats two nulls as equal, so assigning null
                // when the value is already null raises no notification.
                if ((this._nWorkstationUID != value))
                {                    
                    this.SendPropertyChanging();
                    this._nWorkstationUID = value;
                    this.SendPropertyChanged("nWorkstationUID");
                }
            }
        }
        
        [Column(Storage="_nPackageNumber", DbType="Int", CanBeNull=true)]
        public System.Nullable<int> nPackageNumber
        {
            get
            {
                return this._nPackageNumber;
            }
            set
            {
                if ((this._nPackageNumber != value))
                {
                    this.SendPropertyChanging();
                    this._nPackageNumber = value;
                    this.SendPropertyChanged("nPackageNumber");
                }
            }
        }
        
        /// <summary>
        /// StringLength(50) mirrors the NVarChar(50) column, so DataAnnotations validation can
        /// reject over-long names before the insert or update procedure sees them.
        /// </summary>
        [StringLength(50)]
        [Column(Storage="_cSourceName", DbType="NVarChar(50)", CanBeNull=true)]
        public string cSourceName
        {
            get
            {
                return this._cSourceName;
            }
            set
            {
                if ((this._cSourceName != value))
                {                    
                    this.SendPropertyChanging();
                    this._cSourceName = value;
                    this.SendPropertyChanged("cSourceName");
                }
            }
        }
        
        /// <summary>
        /// A byte maps to the TinyInt column, so package types range from 0 to 255.
        /// </summary>
        [Required()]
        [Column(Storage="_nPackageType", DbType="TinyInt NOT NULL", CanBeNull=false)]
        public byte nPackageType
        {
            get
            {
                return this._nPackageType;
            }
            set
            {
                if ((this._nPackageType != value))
                {                    
                    this.SendPropertyChanging();
                    this._nPackageType = value;
                    this.SendPropertyChanged("nPackageType");
                }
            }
        }
        
        [Column(Storage="_tExportDate", DbType="DateTime", CanBeNull=true)]
        public System.Nullable<System.DateTime> tExportDate
        {
            get
            {
                return this._tExportDate;
            }
            set
            {
                if ((this._tExportDate != value))
                {                    
                    this.SendPropertyChanging();
                    this._tExportDate = value;
                    this.SendPropertyChanged("tExportDate");
                }
            }
        }
        
        [Column(Storage="_tImportDate", DbType="DateTime", CanBeNull=true)]
        public System.Nullable<System.DateTime> tImportDate
        {
            get
            {
                return this._tImportDate;
            }
            set
            {
                if ((this._tImportDate != value))
                {                    
                    this.SendPropertyChanging();
                    this._tImportDate = value;
                    this.SendPropertyChanged("tImportDate");
                }
            }
        }
        
        /// <summary>
        /// UpdateCheck.Never keeps this potentially large blob out of concurrency comparisons.
        /// </summary>
        [Column(Storage = "_iPackageImage", DbType = "VarBinary(MAX)", CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public Binary iPackageImage
        {
            get
            {
                return this._iPackageImage;
            }
            set
            {
                if ((this._iPackageImage != value))
                {
                    this.SendPropertyChanging();
                    this._iPackageImage = value;
                    this.SendPropertyChanged("iPackageImage");
                }
            }
        }

        /// <summary>
        /// lActive and the other overridden audit members satisfy abstract or virtual members of
        /// MetTrackModel while still carrying their own column mappings here.
        /// </summary>
        [Required()]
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
        
        [Required()]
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
        
        [Required()]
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
        
        [Required()]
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
        /// The add facility and user values are sent only by Insert, and UpdateControlFields sets
        /// them there before the call.
        /// </summary>
        [Required()]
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
        
        [Required()]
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
        
        [Required()]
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
        /// The update facility and user values are sent by Update, which stamps them first, and by
        /// Delete.
        /// </summary>
        [Required()]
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
        
        [Required()]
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
        
        [Required()]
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
        /// tMobileTime is a non-nullable DateTime, so an instance that never sets it holds
        /// DateTime.MinValue. It is not passed to any of the write procedures in this class.
        /// </summary>
        [Required()]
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
        /// tSystemUpdateTime is nullable and, like the add and update times, is not passed to the
        /// write procedures in this class.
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
        /// nImportUID is optional and is sent unchanged to both the insert and update procedures.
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
        /// The association joins nServerUID on both sides. JsonIgnore and ScriptIgnore keep the
        /// related Server out of serialised output, and EditorBrowsable hides the property from
        /// IntelliSense.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Server_PackageHistory", Storage = "_Server", ThisKey = "nServerUID", OtherKey = "nServerUID", IsForeignKey = true)]
        public Server Server
        {
            get
            {
                return this._Server;
            }
            set
            {
                // Assigning a Server does not update nServerUID, and Insert and Update send
                // nServerUID, so the foreign key must be changed through nServerUID to be stored.
                this._Server = value;
            }
        }
    
	}
}
#pragma warning restore 1591
