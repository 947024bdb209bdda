/*
 * Holds one row of the dbo.AlertEngineConfig table, a set of mail-server settings (SMTP host,
 * port, credentials, sender name, copy addresses, language), as a LINQ to SQL entity that is read
 * and written through stored procedures. Each public read overload opens its own CymeToDataContext
 * and forwards to an internal overload that takes a context from the caller, so several calls can
 * share one connection. Insert and Update first call UpdateControlFields with an add or update
 * stamp type, then pass the entity's column values to the matching procedure. Insert writes the
 * key the procedure returns back into the entity. Every property setter raises change
 * notifications only when the new value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Data.Services.Common;
using Newtonsoft.Json;

namespace bravator.Models
{
	/// <summary>
	/// The key named here, the PrimaryKeyName string and the column marked IsPrimaryKey all refer
	/// to nAlertEngineConfigUID, so renaming the key property means changing all three together.
	/// </summary>
	[DataServiceKey("nAlertEngineConfigUID")]
	[Table(Name = "dbo.AlertEngineConfig")]
	public class AlertEngineConfig : MetTrackModel
	{
        /// <summary>
        /// Each Column attribute below names one of these fields as its Storage, so LINQ to SQL
        /// reads and writes the field directly when it loads rows, without going through the
        /// setter. Renaming a field means changing the matching Storage string too.
        /// </summary>
        private Guid _nAlertEngineConfigUID;

        private string _cEmailUserName;
        private string _cEmailPassword;
        private string _cEmailAddress;

        private string _cSmtpHostName;

        private string _cFromName;

        private string _cGlobalCC;

        private string _cGlobalBCC;

        private string _cLanguage;

        private int _nPort;
        private int _lUseSSL;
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
        private System.Nullable<System.DateTime> _tSystemUpdateTime;
        private System.Nullable<System.Guid> _nImportUID;
        #region Constructors and Metadata
        /// <summary>
        /// Registering this provider makes TypeDescriptor include attributes from any metadata
        /// class associated with AlertEngineConfig. It runs once per AppDomain, before the type is
        /// first used.
        /// </summary>
        static AlertEngineConfig()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(AlertEngineConfig)), typeof(AlertEngineConfig));
        }

        /// <summary>
        /// A new object starts with its key set to GuidNewRecord. Insert overwrites it with the key
        /// the database returns.
        /// </summary>
        public AlertEngineConfig()
        {
            nAlertEngineConfigUID = GuidHelper.KnownGuids.GuidNewRecord;
        }
        #endregion
        #region Model base implementations
        /// <summary>
        /// JsonIgnore and ScriptIgnore keep this value out of both Json.NET and
        /// JavaScriptSerializer output, so only the column properties are serialized.
        /// </summary>
        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName
        {
            get
            {
                // This must match the table name in the Table attribute above.
                return "AlertEngineConfig";
            }
        }

        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                // This must match both the DataServiceKey name and the name of the key property.
                return "nAlertEngineConfigUID";
            }
        }

        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override Guid PrimaryKey
        {
            get
            {
                return nAlertEngineConfigUID;
            }
        }

        #region Retrieve Methods
        /// <summary>
        /// Retrieves a single AlertEngineConfig object
        /// </summary>
        /// <param name="id">The primary key for the record to retrieve</param>
        /// <returns>The request model object</returns>   
        public static AlertEngineConfig Retrieve(Guid id)
        {
            // The context is disposed when Retrieve returns. The result is already materialized by
            // FirstOrDefault, so the returned object does not depend on the open connection.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static AlertEngineConfig Retrieve(Guid id, CymeToDataContext db)
        {
            // Returns the first row the RETRIEVE procedure yields, or null when no row has that
            // key.
            return db.spl_AlertEngineConfig_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Returns IQueryable representing AlertEngineConfig table
        /// </summary>
        /// <returns>IQueryable of AlertEngineConfig objects</returns>   
        public static IQueryable<AlertEngineConfig> GetList(bool includeInactive = false)
        {
            // The internal overload calls ToList before this using block ends, so the query that
            // comes back runs in memory, not against the disposed context.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<AlertEngineConfig> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The flag goes to the procedure as 1 or 0. ToList runs the procedure right away, and
            // AsQueryable wraps the in-memory list, so any further Where or OrderBy the caller
            // adds runs as LINQ to Objects.
            return db.spl_AlertEngineConfig_LIST(includeInactive ? 1 : 0).ToList().AsQueryable<AlertEngineConfig>();
        }

        /// <summary>
        /// Returns IEnumerable of AlertEngineConfig objects that match the predicate expression 
        /// </summary>
        /// <param name="predicate">Expression that filters AlertEngineConfig objects</param> 
        /// <returns>IEnumerable of AlertEngineConfig objects based on predicate</returns>   
        public static IEnumerable<AlertEngineConfig> GetList(
                Expression<Func<AlertEngineConfig, bool>> predicate, bool includeInactive = false)
        {
            // The list is filled before the context is disposed, so the caller can enumerate it
            // afterwards.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Unlike the overload without a predicate, this one queries the mapped table with LINQ
        /// instead of a LIST procedure. The predicate must be something LINQ to SQL can translate
        /// to SQL.
        /// </summary>
        internal static IEnumerable<AlertEngineConfig> GetList(
                Expression<Func<AlertEngineConfig, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive set, every row the predicate matches is returned, including
            // deleted and inactive ones.
            if (includeInactive)
            {
                IQueryable<AlertEngineConfig> responseUnits = db.AlertEngineConfig
                        .Where(predicate)
                        .Select(ob => ob);
                return responseUnits.ToList();
            }
            else
            {
                // Otherwise a row must also have lDeleted equal to 0 and lActive not 0. For
                // example, lActive 2 with lDeleted 0 is kept, while lActive 1 with lDeleted 1 is
                // dropped. Both conditions are added to the same SQL WHERE as the predicate.
                IQueryable<AlertEngineConfig> responseUnits = db.AlertEngineConfig
                        .Where(predicate)
                        .Where(w => w.lDeleted == 0 && w.lActive != 0)
                        .Select(ob => ob);
                return responseUnits.ToList();
            }
        }
        #endregion

        #region Insert Methods
        /// <summary>
        /// Inserts a new AlertEngineConfig object
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamps are applied before the procedure call, so any control fields
            // UpdateControlFields sets are among the values passed below. Only the add facility
            // and add user are passed, not the add or update times.
            UpdateControlFields(db, StampType.AddStamp);

            // The ref argument starts as GuidNewRecord. The procedure writes the created key into
            // it.
            Guid? createdUid = GuidHelper.KnownGuids.GuidNewRecord;

            db.spl_AlertEngineConfig_INSERT(
                    cEmailUserName,
                    cEmailPassword,
                    cEmailAddress,
                    cSmtpHostName,
                    cFromName,
                    cGlobalCC,
                    cGlobalBCC,
                    cLanguage,
                    nPort,
                    lUseSSL,
                    lActive,
                    lDeleted,
                    lApproved,
                    lAdded,
                    nAddFacilityUID,
                    nAddUserUID,
                    nImportUID,
                    ref createdUid);
            // If the procedure leaves the ref value null, reading Value throws
            // InvalidOperationException and the entity keeps its old key.
            this.nAlertEngineConfigUID = createdUid.Value;

            return createdUid.Value;
        }
        #endregion

        #region Update Methods
        /// <summary>
        /// Updates AlertEngineConfig object
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            // The update stamp is applied first, so nUpdateFacilityUID and nUpdateUserUID carry
            // its values into the procedure.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_AlertEngineConfig_UPDATE(
                    nAlertEngineConfigUID,
                    cEmailUserName,
                    cEmailPassword,
                    cEmailAddress,
                    cSmtpHostName,
                    cFromName,
                    cGlobalCC,
                    cGlobalBCC,
                    cLanguage,
                    nPort,
                    lUseSSL,
                    lActive,
                    lDeleted,
                    lApproved,
                    lAdded,
                    nUpdateFacilityUID,
                    nUpdateUserUID,
                    nImportUID
            );
            // Returns true whenever the procedure call does not throw. No affected-row count is
            // checked, so an unmatched key still reports true.
            return true;
        }
        #endregion

        #region Delete Methods
        /// <summary>
        /// Deletes/Inactivates a single AlertEngineConfig object from the database.
        /// </summary>
        /// <remarks>
        /// Object should already be retrieved to do delete - validation and primary key
        /// will come from the existing object.  Returns the delete status reported by the database.
        /// </remarks>
        internal override byte Delete(CymeToDataContext db)
        {
            // The status starts at 0 and is replaced by whatever the DELETE procedure writes to
            // its output parameter. A null output makes Value throw InvalidOperationException.
            byte? deleteStatus = 0;

            // Only the key and the current update user and facility are sent. UpdateControlFields
            // is not called here, so these are whatever values the object already holds.
            db.spl_AlertEngineConfig_DELETE(nAlertEngineConfigUID,nUpdateUserUID,nUpdateFacilityUID,ref deleteStatus);
            return deleteStatus.Value;
        }
        #endregion
        #endregion
        #region Model Properties

        /// <summary>
        /// Changing the key through this setter raises the same notifications as any other column.
        /// </summary>
        [Required]
		[Column(Storage="_nAlertEngineConfigUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Guid nAlertEngineConfigUID
		{
			get
			{
				return this._nAlertEngineConfigUID;
			}
			set
			{
				// The comparison skips the notifications when the value is unchanged.
				// SendPropertyChanging comes before the write so change tracking can record the
				// old state. SendPropertyChanged comes after it with the property's own name,
				// which must match the property for listeners to see the change.
				if ((this._nAlertEngineConfigUID != value))
				{
					this.SendPropertyChanging();
					this._nAlertEngineConfigUID = value;
					this.SendPropertyChanged("nAlertEngineConfigUID");
				}
			}
		}
		
		/// <summary>
		/// AllowEmptyStrings permits "" but still rejects null, in line with the NOT NULL column.
		/// StringLength(150) mirrors NVarChar(150).
		/// </summary>
		[Required(AllowEmptyStrings=true)]
        [StringLength(150)]
        [Column(Storage="_cEmailUserName", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
		public string cEmailUserName
		{
			get
			{
				return this._cEmailUserName;
			}
			set
			{
				if ((this._cEmailUserName != value))
				{
					this.SendPropertyChanging();
					this._cEmailUserName = value;
					this.SendPropertyChanged("cEmailUserName");
				}
			}
		}

        /// <summary>
        /// Stored and passed to the procedures as given. Like the other text columns, it is limited
        /// to 150 characters and may be empty but not null.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(150)]
        [Column(Storage = "_cEmailPassword", DbType = "NVarChar(150) NOT NULL", CanBeNull = false)]
        public string cEmailPassword
        {
            get
            {
                return _cEmailPassword;
            }

            set
            {
                if (_cEmailPassword != value)
                {
                    SendPropertyChanging();
                    _cEmailPassword = value;
                    SendPropertyChanged("cEmailPassword");
                }
            }
        }

        [Required(AllowEmptyStrings = true)]
        [StringLength(150)]
        [Column(Storage = "_cEmailAddress", DbType = "NVarChar(150) NOT NULL", CanBeNull = false)]
        public string cEmailAddress
        {
            get
            {
                return _cEmailAddress;
            }

            set
            {
                if (_cEmailAddress != value)
                {
                    SendPropertyChanging();
                    _cEmailAddress = value;
                    SendPropertyChanged("cEmailAddress");
                }
            }
        }

        [Required(AllowEmptyStrings=true)]
        [StringLength(150)]
        [Column(Storage="_cSmtpHostName", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
		public string cSmtpHostName
		{
			get
			{
				return this._cSmtpHostName;
			}
			set
			{
				if ((this._cSmtpHostName != value))
				{
					this.SendPropertyChanging();
					this._cSmtpHostName = value;
					this.SendPropertyChanged("cSmtpHostName");
				}
			}
		}

        [Required(AllowEmptyStrings = true)]
        [StringLength(150)]
        [Column(Storage = "_cFromName", DbType = "NVarChar(150) NOT NULL", CanBeNull = false)]
        public string cFromName
        {
            get
            {
                return _cFromName;
            }

            set
            {
                if (_cFromName != value)
                {
                    SendPropertyChanging();
                    _cFromName = value;
                    SendPropertyChanged("cFromName");
                }
            }
        }

        /// <summary>
        /// This column allows null and has no Required attribute, so an unset value is valid.
        /// </summary>
        [StringLength(150)]
        [Column(Storage = "_cGlobalCC", DbType = "NVarChar(150)", CanBeNull = true)]
        public string cGlobalCC
        {
            get
            {
                return _cGlobalCC;
            }

            set
            {
                if (_cGlobalCC != value)
                {
                    SendPropertyChanging();
                    _cGlobalCC = value;
                    SendPropertyChanged("cGlobalCC");
                }
            }
        }

        /// <summary>
        /// Same rules as cGlobalCC: it may be null and is limited to 150 characters.
        /// </summary>
        [StringLength(150)]
        [Column(Storage = "_cGlobalBCC", DbType = "NVarChar(150)", CanBeNull = true)]
        public string cGlobalBCC
        {
            get
            {
                return _cGlobalBCC;
            }

            set
            {
                if (_cGlobalBCC != value)
                {
                    SendPropertyChanging();
                    _cGlobalBCC = value;
                    SendPropertyChanged("cGlobalBCC");
                }
            }
        }

        /// <summary>
        /// This column allows null. Insert and Update both pass it unchanged.
        /// </summary>
        [StringLength(150)]
        [Column(Storage = "_cLanguage", DbType = "NVarChar(150)", CanBeNull = true)]
        public string cLanguage
        {
            get
            {
                return this._cLanguage;
            }
            set
            {
                if ((this._cLanguage != value))
                {
                    this.SendPropertyChanging();
                    this._cLanguage = value;
                    this.SendPropertyChanged("cLanguage");
                }
            }
        }

        /// <summary>
        /// Stored as a plain int. No range check is made here, so any int value reaches the
        /// procedures.
        /// </summary>
        [Required]
        [Column(Storage = "_nPort", DbType = "Int NOT NULL", CanBeNull = false)]
        public int nPort
        {
            get
            {
                return this._nPort;
            }
            set
            {
                if ((this._nPort != value))
                {
                    this.SendPropertyChanging();
                    this._nPort = value;
                    this.SendPropertyChanged("nPort");
                }
            }
        }

        /// <summary>
        /// Kept as an int, not a bool, matching the Int NOT NULL column.
        /// </summary>
        [Required]
        [Column(Storage = "_lUseSSL", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lUseSSL
        {
            get
            {
                return this._lUseSSL;
            }
            set
            {
                if ((this._lUseSSL != value))
                {
                    this.SendPropertyChanging();
                    this._lUseSSL = value;
                    this.SendPropertyChanged("lUseSSL");
                }
            }
        }

        /// <summary>
        /// The GetList overload that takes a predicate treats any nonzero value here as active.
        /// </summary>
        [Required]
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
		
		/// <summary>
		/// That same overload excludes a row unless this is exactly 0.
		/// </summary>
		[Required]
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
		
		[Required]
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

        /// <summary>
        /// Insert and Update both pass this value to their procedures.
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
        /// Insert passes this value to its procedure. Update does not.
        /// </summary>
        [Required]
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
		
		[Required]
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
		
		/// <summary>
		/// Neither Insert nor Update passes this time to the procedures, so any value set here is
		/// not written by them.
		/// </summary>
		[Required]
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
		
		[Required]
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
		
		[Required]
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
		
		/// <summary>
		/// This time is not among the values Update passes to its procedure.
		/// </summary>
		[Required]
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
		/// Mapped and loaded with the row, but neither Insert nor Update passes it.
		/// </summary>
		[Required]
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
        /// Nullable, so rows that have no value for it load without error. The procedures do not
        /// receive it.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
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
        /// Nullable key passed to both the INSERT and UPDATE procedures. It stays null unless a
        /// caller sets it.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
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
        #endregion
	}
}
#pragma warning restore 1591
