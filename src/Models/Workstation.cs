/*
 * Maps the workstation record onto the dbo.Workstations table and reads and writes it in two ways.
 * Single-record and full-list reads, inserts, updates and deletes go through stored procedures on
 * a CymeToDataContext. Predicate lists query the mapped table directly. Each public static method
 * opens and disposes its own context and delegates to an internal overload that takes a caller's
 * context, so several calls can share one. Insert and Update first stamp the control fields
 * through the inherited UpdateControlFields, then hand the property values to the procedure. Every
 * property setter raises change notifications only when the value actually changes.
 */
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
using GuidHelper;
using Newtonsoft.Json;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names the key property for WCF Data Services. Table maps the class to
    /// dbo.Workstations, which is what db.Workstations queries in the predicate-based GetList.
    /// </summary>
    [DataServiceKey("nWorkstationUID")]
    [Table(Name = "dbo.Workstations")]
    public class Workstation : MetTrackModel
    {
        /// <summary>
        /// Because of the Column Storage settings below, LINQ to SQL fills these backing fields
        /// directly when it materializes rows, bypassing the setters and their notifications.
        /// </summary>
        private Guid _nWorkstationUID;

        private string _cWorkstationName;

        private string _cWorkstationId;

        private string _cUserName;

        private string _cMobileId;

        private string _cRemoteServer;

        private string _cMode;

        private DateTime? _tLoginDate;

        private DateTime? _tLastLogin;

        private DateTime? _tMobileLoginDate;

        private DateTime? _tCheckoutDate;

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
        /// A static constructor runs once, before the type is first used, so the provider is
        /// registered before any TypeDescriptor-based validation inspects a Workstation.
        /// </summary>
        static Workstation()
        {
            // This is needed to be able to add Validation Attributes to generated/existing Entity Framework classes
            TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(Workstation)), typeof(Workstation));
        }

        public Workstation()
        {
            // Default the prime key to the new record UID 
            this.nWorkstationUID = KnownGuids.GuidNewRecord;
        }

        #region properties

        /// <summary>
        /// JsonIgnore and ScriptIgnore keep these metadata overrides out of Json.NET and
        /// JavaScriptSerializer output, so serialized records carry only column data.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName => "Workstations";
        
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName => "nWorkstationUID";

        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey => this.nWorkstationUID;

        #endregion

        #region static database operations

        /// <summary>
        /// Uses a short-lived context of its own. Callers that already hold a context should use
        /// the internal overload so that work shares one connection.
        /// </summary>
        public static Workstation Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return bravator.Models.Workstation.Retrieve(id, db);
            }
        }

        internal static Workstation Retrieve(Guid id, CymeToDataContext db)
        {
            // Returns the first row the procedure yields, or null when no workstation has that id.
            return db.spl_Workstations_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// This method returns an IQueryable of Workstation objects provided by the Workstations stored procedure
        /// </summary>
        public static IQueryable<Workstation> GetList(bool includeInactive = false)
        {
            // The context is disposed when this block exits. That is only workable because the
            // internal overload has already pulled the rows into memory.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return bravator.Models.Workstation.GetList(includeInactive, db);
            }
        }

        internal static IQueryable<Workstation> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The flag goes to the procedure as 1 or 0. ToList runs the procedure immediately, and
            // AsQueryable wraps the in-memory list, so any further query operators the caller adds
            // run as LINQ to Objects rather than SQL.
            return db.spl_Workstations_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// This method returns the Workstation objects of the Workstations table that match the predicate
        /// </summary>
        public static IEnumerable<Workstation> GetList(Expression<Func<Workstation, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return bravator.Models.Workstation.GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The predicate is an expression tree, so LINQ to SQL translates it into the WHERE clause.
        /// It must therefore use only members and operations that can be translated.
        /// </summary>
        internal static IEnumerable<Workstation> GetList(Expression<Func<Workstation, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive set, every row matching the predicate is returned, including
            // deleted and inactive ones.
            if (includeInactive)
            {
                IQueryable<Workstation> query = from w in db.Workstations.Where(predicate)
                    select w;
                // ToList executes the query while the context is still open. The public overload
                // disposes the context right after this returns.
                return query.ToList();
            }

            {
                // Keeps a row only when lDeleted is exactly 0 and lActive is nonzero. For example,
                // lActive 2 with lDeleted 0 passes, but lActive 1 with lDeleted 1 is dropped.
                IQueryable<Workstation> query = from w in db.Workstations.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                    select w;
                return query.ToList();
            }
        }
        #endregion
        #region DB methods

        internal override Guid Insert(CymeToDataContext db)
        {
            // Add the controlfields before inserting
            this.UpdateControlFields(db, StampType.AddStamp);
            // Seeded with the new-record marker and passed by ref, so the procedure's output
            // parameter replaces it with the key the database assigned.
            Guid? nID = KnownGuids.GuidNewRecord;
            // Only the add-side stamps (facility and user) go to the procedure, together with the
            // data columns and nImportUID. Neither the update stamps nor the time columns are
            // passed.
            db.spl_Workstations_INSERT(this.cWorkstationName, this.cWorkstationId, this.cUserName, this.cMobileId, this.cRemoteServer, this.cMode, this.tLoginDate, this.tLastLogin, this.tMobileLoginDate, this.tCheckoutDate, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref nID);

            // The object's key is set only after the procedure returns. A later Update or Delete
            // on the same instance then targets the inserted row. If the procedure leaves the
            // output null, .Value throws InvalidOperationException.
            this.nWorkstationUID = nID.Value;
            return nID.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // Add the control fields before updating
            this.UpdateControlFields(db, StampType.UpdateStamp);
            // Identifies the row by nWorkstationUID and passes the update-side stamps instead of
            // the add-side ones. The stamps must be set by UpdateControlFields first, or stale
            // values would be written.
            db.spl_Workstations_UPDATE(this.nWorkstationUID, this.cWorkstationName, this.cWorkstationId, this.cUserName, this.cMobileId, this.cRemoteServer, this.cMode, this.tLoginDate, this.tLastLogin, this.tMobileLoginDate, this.tCheckoutDate, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // Reports true whenever the procedure call returns without throwing. No row count is
            // examined.
            return true;
        }

        internal override byte Delete(CymeToDataContext db)
        {
            // Starts at 0 and is passed by ref. Whatever byte the procedure writes back is
            // returned to the caller unchanged.
            byte? bReturn = 0;
            // Besides the key, the current update user and facility stamps are sent to the delete
            // procedure. Whatever those properties hold at call time is what it receives, since
            // Delete does not call UpdateControlFields.
            db.spl_Workstations_DELETE(this.nWorkstationUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref bReturn);
            return bReturn.Value;
        }        

        #endregion
        #region Data Members
		#region property nWorkstationUID
        /// <summary>
        /// Marked as the primary key for change tracking. UpdateCheck.Never keeps it out of the
        /// optimistic-concurrency comparison.
        /// </summary>
        [Required]
        [Column(Storage = "_nWorkstationUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public Guid nWorkstationUID
        {
          get { return this._nWorkstationUID; }
          set
          {
            // The inequality check suppresses notifications when the same value is assigned again.
            // SendPropertyChanging fires before the field changes so a change tracker can capture
            // the old value first.
            if (this._nWorkstationUID != value)
            {
              this.SendPropertyChanging();
              this._nWorkstationUID = value;
              this.SendPropertyChanged("nWorkstationUID");
            }
          }
        }		
		#endregion
		#region property cWorkstationName
        /// <summary>
        /// AllowEmptyStrings means validation rejects null but accepts an empty string, matching
        /// the NOT NULL column. StringLength keeps validated values within the 50-character column.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [Column(Storage = "_cWorkstationName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        [StringLength(50)]
        public string cWorkstationName
        {
          get { return this._cWorkstationName; }
          set
          {
            if (this._cWorkstationName != value)
            {
              this.SendPropertyChanging();
              this._cWorkstationName = value;
              this.SendPropertyChanged("cWorkstationName");
            }
          }
        }		
		#endregion
		#region property cWorkstationId
        /// <summary>
        /// Nullable in both the column and validation; only the length limit of 50 is checked.
        /// </summary>
        [Column(Storage = "_cWorkstationId", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cWorkstationId
        {
          get { return this._cWorkstationId; }
          set
          {
            if (this._cWorkstationId != value)
            {
              this.SendPropertyChanging();
              this._cWorkstationId = value;
              this.SendPropertyChanged("cWorkstationId");
            }
          }
        }		
		#endregion
		#region property cUserName
        [Column(Storage = "_cUserName", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cUserName
        {
          get { return this._cUserName; }
          set
          {
            if (this._cUserName != value)
            {
              this.SendPropertyChanging();
              this._cUserName = value;
              this.SendPropertyChanged("cUserName");
            }
          }
        }		
		#endregion
		#region property cMobileId
        /// <summary>
        /// Limited to 5 characters in validation and in the column, far shorter than the other text
        /// fields.
        /// </summary>
        [Column(Storage = "_cMobileId", DbType = "NVarChar(5)", CanBeNull = true)]
        [StringLength(5)]
        public string cMobileId
        {
          get { return this._cMobileId; }
          set
          {
            if (this._cMobileId != value)
            {
              this.SendPropertyChanging();
              this._cMobileId = value;
              this.SendPropertyChanged("cMobileId");
            }
          }
        }		
		#endregion
		#region property cRemoteServer
        /// <summary>
        /// Up to 100 characters, the widest text column on this record.
        /// </summary>
        [Column(Storage = "_cRemoteServer", DbType = "NVarChar(100)", CanBeNull = true)]
        [StringLength(100)]
        public string cRemoteServer
        {
          get { return this._cRemoteServer; }
          set
          {
            if (this._cRemoteServer != value)
            {
              this.SendPropertyChanging();
              this._cRemoteServer = value;
              this.SendPropertyChanged("cRemoteServer");
            }
          }
        }		
		#endregion
		#region property cMode
        /// <summary>
        /// Validation caps this text at 20 characters, matching the column.
        /// </summary>
        [Column(Storage = "_cMode", DbType = "NVarChar(20)", CanBeNull = true)]
        [StringLength(20)]
        public string cMode
        {
          get { return this._cMode; }
          set
          {
            if (this._cMode != value)
            {
              this.SendPropertyChanging();
              this._cMode = value;
              this.SendPropertyChanged("cMode");
            }
          }
        }		
		#endregion
		#region property tLoginDate
        /// <summary>
        /// Nullable: a workstation can exist without any login recorded. Each of these four
        /// optional dates is passed to both the insert and update procedures.
        /// </summary>
        [Column(Storage = "_tLoginDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tLoginDate
        {
          get { return this._tLoginDate; }
          set
          {
            if (this._tLoginDate != value)
            {
              this.SendPropertyChanging();
              this._tLoginDate = value;
              this.SendPropertyChanged("tLoginDate");
            }
          }
        }		
		#endregion
		#region property tLastLogin
        [Column(Storage = "_tLastLogin", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tLastLogin
        {
          get { return this._tLastLogin; }
          set
          {
            if (this._tLastLogin != value)
            {
              this.SendPropertyChanging();
              this._tLastLogin = value;
              this.SendPropertyChanged("tLastLogin");
            }
          }
        }		
		#endregion
		#region property tMobileLoginDate
        [Column(Storage = "_tMobileLoginDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tMobileLoginDate
        {
          get { return this._tMobileLoginDate; }
          set
          {
            if (this._tMobileLoginDate != value)
            {
              this.SendPropertyChanging();
              this._tMobileLoginDate = value;
              this.SendPropertyChanged("tMobileLoginDate");
            }
          }
        }		
		#endregion
		#region property tCheckoutDate
        [Column(Storage = "_tCheckoutDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tCheckoutDate
        {
          get { return this._tCheckoutDate; }
          set
          {
            if (this._tCheckoutDate != value)
            {
              this.SendPropertyChanging();
              this._tCheckoutDate = value;
              this.SendPropertyChanged("tCheckoutDate");
            }
          }
        }		
		#endregion
		#region property lActive
        /// <summary>
        /// Stored as an int rather than a bool. The predicate list treats any nonzero value as
        /// active.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
          get { return this._lActive; }
          set
          {
            if (this._lActive != value)
            {
              this.SendPropertyChanging();
              this._lActive = value;
              this.SendPropertyChanged("lActive");
            }
          }
        }		
		#endregion
		#region property lDeleted
        /// <summary>
        /// Unlike lActive, the predicate list requires this to equal exactly 0; any other value
        /// hides the row unless includeInactive is set.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
          get { return this._lDeleted; }
          set
          {
            if (this._lDeleted != value)
            {
              this.SendPropertyChanging();
              this._lDeleted = value;
              this.SendPropertyChanged("lDeleted");
            }
          }
        }		
		#endregion
		#region property lApproved
        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
          get { return this._lApproved; }
          set
          {
            if (this._lApproved != value)
            {
              this.SendPropertyChanging();
              this._lApproved = value;
              this.SendPropertyChanged("lApproved");
            }
          }
        }		
		#endregion
		#region property lAdded
        /// <summary>
        /// Overrides a base-class member and is sent to both the insert and update procedures.
        /// </summary>
        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
          get { return this._lAdded; }
          set
          {
            if (this._lAdded != value)
            {
              this.SendPropertyChanging();
              this._lAdded = value;
              this.SendPropertyChanged("lAdded");
            }
          }
        }		
		#endregion
		#region property nAddFacilityUID
        /// <summary>
        /// Sent only by Insert. Update passes the update-side facility instead, so this value keeps
        /// whatever was set when the row was added.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nAddFacilityUID
        {
          get { return this._nAddFacilityUID; }
          set
          {
            if (this._nAddFacilityUID != value)
            {
              this.SendPropertyChanging();
              this._nAddFacilityUID = value;
              this.SendPropertyChanged("nAddFacilityUID");
            }
          }
        }		
		#endregion
		#region property nAddUserUID
        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nAddUserUID
        {
          get { return this._nAddUserUID; }
          set
          {
            if (this._nAddUserUID != value)
            {
              this.SendPropertyChanging();
              this._nAddUserUID = value;
              this.SendPropertyChanged("nAddUserUID");
            }
          }
        }		
		#endregion
		#region property tAddTime
        /// <summary>
        /// Not passed to either stored procedure here. The value in the database comes from
        /// whatever the procedures themselves write.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tAddTime
        {
          get { return this._tAddTime; }
          set
          {
            if (this._tAddTime != value)
            {
              this.SendPropertyChanging();
              this._tAddTime = value;
              this.SendPropertyChanged("tAddTime");
            }
          }
        }		
		#endregion
		#region property nUpdateFacilityUID
        /// <summary>
        /// Sent by Update and Delete but not by Insert.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nUpdateFacilityUID
        {
          get { return this._nUpdateFacilityUID; }
          set
          {
            if (this._nUpdateFacilityUID != value)
            {
              this.SendPropertyChanging();
              this._nUpdateFacilityUID = value;
              this.SendPropertyChanged("nUpdateFacilityUID");
            }
          }
        }		
		#endregion
		#region property nUpdateUserUID
        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nUpdateUserUID
        {
          get { return this._nUpdateUserUID; }
          set
          {
            if (this._nUpdateUserUID != value)
            {
              this.SendPropertyChanging();
              this._nUpdateUserUID = value;
              this.SendPropertyChanged("nUpdateUserUID");
            }
          }
        }		
		#endregion
		#region property tUpdateTime
        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tUpdateTime
        {
          get { return this._tUpdateTime; }
          set
          {
            if (this._tUpdateTime != value)
            {
              this.SendPropertyChanging();
              this._tUpdateTime = value;
              this.SendPropertyChanged("tUpdateTime");
            }
          }
        }		
		#endregion
		#region property tMobileTime
        /// <summary>
        /// Required and NOT NULL in the mapping, yet not passed to the insert or update procedure
        /// by this class.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tMobileTime
        {
          get { return this._tMobileTime; }
          set
          {
            if (this._tMobileTime != value)
            {
              this.SendPropertyChanging();
              this._tMobileTime = value;
              this.SendPropertyChanged("tMobileTime");
            }
          }
        }		
		#endregion
		#region property tSystemUpdateTime
        /// <summary>
        /// The only nullable control timestamp here. Like the other time columns, it is never sent
        /// to the procedures.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
        {
          get { return this._tSystemUpdateTime; }
          set
          {
            if (this._tSystemUpdateTime != value)
            {
              this.SendPropertyChanging();
              this._tSystemUpdateTime = value;
              this.SendPropertyChanged("tSystemUpdateTime");
            }
          }
        }		
		#endregion
		#region property nImportUID
        /// <summary>
        /// Nullable, so it may be absent. When set, it is forwarded by both Insert and Update.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nImportUID
        {
          get { return this._nImportUID; }
          set
          {
            if (this._nImportUID != value)
            {
              this.SendPropertyChanging();
              this._nImportUID = value;
              this.SendPropertyChanged("nImportUID");
            }
          }
        }		
		#endregion
        #endregion
    }
}
