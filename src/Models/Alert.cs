/*
 * Maps one row of the dbo.Alerts table to a LINQ to SQL entity and reads and writes that row
 * through stored procedures on CymeToDataContext. Retrieve and GetList each have a public overload
 * that opens and disposes its own context and an internal overload that reuses the caller's
 * context. Insert, Update and Delete take the caller's context, and Insert and Update stamp the
 * control fields before passing every column to the matching procedure. DeleteWithDependents
 * deletes an alert's events, parameters and recipients before the alert itself, then deletes
 * parameter sheets that nothing active still uses. Validate rejects a name already used by another
 * active alert.
 */
using GuidHelper;
using Newtonsoft.Json;
using bravator.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.Design.Serialization;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;

namespace bravator.Models
{
	#region Class Alert
	/// <summary>
	/// MetadataType merges the annotations declared on Alert_Metadata into this class, and the
	/// static constructor registers the provider that makes them visible. DataServiceKey names the
	/// key for data services, and Table binds the entity to dbo.Alerts.
	/// </summary>
	[MetadataType(typeof(Alert_Metadata))]
	[DataServiceKey("nAlertUID")]
	[Table(Name = "dbo.Alerts")]
    public class Alert : MetTrackModel
	{

        /// <summary>
        /// Returns 0 when every delete succeeds. Otherwise it returns the first nonzero code from a
        /// Delete procedure, or 3 if any query or call throws. It stops at the first failure, and
        /// deletions already done in this call are not undone here.
        /// </summary>
        public byte DeleteWithDependents()
        {
            byte ret;

            using (CymeToDataContext db = new CymeToDataContext())
            {
                // Starts at 0, so the result is success when the alert is missing or already
                // deleted and no sheet needs removing.
                ret = 0;

                try
                {
                    // The filter is on the primary key, so this loop runs at most once. Rows
                    // already flagged deleted are skipped, so a second call does not delete the
                    // alert again.
                    foreach (Alert alertRecord in db.Alerts.Where(x => x.nAlertUID == this.nAlertUID && x.lDeleted == 0))
                    {
                        // Child rows are deleted before the parent alert, and each uses the same
                        // context as the rest of the method.
                        foreach (AlertEvent c in db.AlertEvents.Where(x => x.nAlertUID == alertRecord.nAlertUID && x.lDeleted == 0))
                        {
                            ret = c.Delete(db);
                            if (ret != 0) return ret;
                        }

                        foreach (AlertParameter c in db.AlertParameters.Where(x => x.nAlertUID == alertRecord.nAlertUID && x.lDeleted == 0))
                        {
                            ret = c.Delete(db);
                            if (ret != 0) return ret;
                        }

                        foreach (AlertRecipient c in db.AlertRecipients.Where(x => x.nAlertUID == alertRecord.nAlertUID && x.lDeleted == 0))
                        {
                            ret = c.Delete(db);
                            if (ret != 0) return ret;
                        }
                        // The alert is deleted only after its events, parameters and recipients
                        // have all returned 0.
                        ret = alertRecord.Delete(db);
                        if (ret != 0) return ret;
                    }

                    // This pass runs even when no alert was found above, and it covers every
                    // parameter sheet, not only the one this alert used. Materialising the list
                    // first means the loop iterates a fixed set rather than a live query while
                    // deletes run.
                    List<AlertParameterSheet> alertParameterSheetRecords = db.AlertParameterSheet.ToList();

                    foreach (AlertParameterSheet aps in alertParameterSheetRecords)
                    {
                        // The count is queried against the database after the deletes above. If
                        // the alert's delete procedure flagged or removed its row, a sheet used
                        // only by this alert counts 0 here. For example, a sheet still used by one
                        // other active alert counts 1 and is kept.
                        int alertCount = db.Alerts.Where(alert => alert.lDeleted == 0 && alert.lActive != 0 && alert.nAlertParameterSheetUID == aps.nAlertParameterSheetUID).Count();
                        if (alertCount == 0)
                        {
                            // A sheet with no active alerts is still kept while any active,
                            // undeleted alert parameter refers to it. Only a sheet where both
                            // counts are 0 is deleted.
                            int numOfRecordsUsingAlertParamSetRecord = db.AlertParameters.Where(param => param.lDeleted == 0 && param.lActive != 0 && param.nAlertParameterSheetUID == aps.nAlertParameterSheetUID).Count();
                            if (numOfRecordsUsingAlertParamSetRecord == 0)
                            {
                                ret = aps.Delete(db);
                                if (ret != 0) return (byte) (ret);
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception is turned into code 3 and its details are dropped, so callers
                    // cannot tell which step failed.
                    return (byte)3;
                }
                return ret;

            }
        }
        /// <summary>
        /// Checks the name for duplicates among active, undeleted alerts, then runs the base class
        /// validation. An existing record is compared with its stored copy, loaded through the
        /// given context.
        /// </summary>
        public override void Validate(CymeToDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {

            #region Check Duplicate Name

            Alert dbModel = GuidHandler.IsExistingRecord(this.nAlertUID) ? Retrieve(this.nAlertUID, db) : new Alert();
            // For a new record the check always runs, so model state must then contain cAlertName,
            // which is read below without a key check. For an existing record it runs only when a
            // posted name differs case-insensitively from the stored one. For example, stored
            // "Daily" posted as "daily" skips the check, while "Weekly" triggers it.
            bool alertNameChanged = GuidHandler.IsNewRecord(this.nAlertUID) || (state.ContainsKey("cAlertName") && state["cAlertName"].Value.AttemptedValue.ToLower() != dbModel.cAlertName.ToLower());

            if (alertNameChanged)
            {
               
                String alertName = state["cAlertName"].Value.AttemptedValue;
                // The match ignores case and excludes this alert's own id, so renaming a record
                // back to its own name cannot collide with itself.
                Alert existing = db.Alerts.Where(a => a.cAlertName.ToLower() == alertName.ToLower() && a.lActive != 0 && a.lDeleted == 0 && a.nAlertUID != this.nAlertUID).FirstOrDefault();
                if (existing != null)
                {
                    state.AddModelError("cAlertName", L.__("ALERT_NAME_EXISTS_MSG"));
                }
            }

            #endregion

            // The base checks run after the name check. The context and form data are not passed
            // on.
            base.Validate(state, null);
        }

        // Add data annotations
        static Alert()
        {
            // The static constructor runs once before the type is first used. Registering this
            // provider lets TypeDescriptor-based validation see the attributes on Alert_Metadata,
            // such as the ForeignKey on nDataCheckUID.
            TypeDescriptor.AddProvider(
                new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Alert)), typeof(Alert));
        }
        public Alert()
        {
            // New instances carry the GuidNewRecord sentinel. IsNewRecord in Validate relies on
            // it, and Insert replaces it with the id the procedure returns.
            this.nAlertUID = KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// These three key and table descriptors are excluded from both JavaScriptSerializer and
        /// Json.NET output, so serialised alerts carry only their column data.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName
        {
            get { return "Alerts"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName
        {
            get { return "nAlertUID"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override Guid PrimaryKey
        {
            get { return this.nAlertUID; }
        }

        #region Public Methods

        /// <summary>
        /// The context is disposed on return, so the entity comes back detached from any context.
        /// </summary>
        public static Alert Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Alert.Retrieve(id, db);
            }
        }
        internal static Alert Retrieve(Guid id, CymeToDataContext db)
        {
            // FirstOrDefault yields null when the procedure returns no row for the id.
            return db.spl_Alerts_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<Alert> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Alert.GetList(includeInactive, db);
            }
        }
        internal static IQueryable<Alert> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The procedure takes an int, so true maps to 1 and false to 0. ToList fills the
            // results before the public overload disposes its context, so the returned IQueryable
            // is evaluated in memory rather than against the database.
            return db.spl_Alerts_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }
        public static IEnumerable<Alert> GetList(System.Linq.Expressions.Expression<Func<Alert, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Alert.GetList(predicate, includeInactive, db);
            }
        }
        internal static IEnumerable<Alert> GetList(System.Linq.Expressions.Expression<Func<Alert, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // The predicate is translated to SQL over the Alerts table. With includeInactive true,
            // deleted and inactive rows are returned too. With false, only rows with lDeleted 0
            // and lActive nonzero are returned.
            if (includeInactive)
            {
                var query = db.Alerts.Where(predicate).Select(ob => ob);
                return query.ToList<Alert>();
            }
            else
            {
                var query = db.Alerts.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return query.ToList<Alert>();
            }
        }

        internal override Guid Insert(CymeToDataContext db)
        {
            // Add stamps are set first, so the add user, facility and flags sent below reflect
            // this insert.
            this.UpdateControlFields(db, StampType.AddStamp);
            // The nullable output parameter is seeded with the sentinel, and the procedure writes
            // the new id back through the ref argument.
            Nullable<Guid> new_record_guid = KnownGuids.GuidNewRecord;
            db.spl_Alerts_INSERT(nAlertParameterSheetUID, nDataCheckUID, cAlertName, cAlertDescription, cAlertType, cReportName, cEmailSubject, cEmailBody, cSQLQuery, lSkipIfEmpty, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID,ref new_record_guid);
            this.nAlertUID = new_record_guid.Value;
            return new_record_guid.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // Update stamps are applied before the call, and the update user and facility are sent
            // in place of the add fields.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Alerts_UPDATE(this.nAlertUID, nAlertParameterSheetUID, nDataCheckUID, cAlertName, cAlertDescription, cAlertType, cReportName, cEmailSubject, cEmailBody, cSQLQuery, lSkipIfEmpty, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // Always returns true; a failing procedure surfaces only as an exception from the call
            // above.
            return true;
        }

        internal override byte Delete(CymeToDataContext db)
        {
            // The procedure reports its outcome through the ref byte. DeleteWithDependents treats
            // 0 as success and returns any other value to its caller.
            Nullable<byte> result = 0x00;
            db.spl_Alerts_DELETE(nAlertUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
            return result.Value;

        }

        #endregion

        #region Table Columns

        /// <summary>
        /// Each column setter compares first and raises PropertyChanging and PropertyChanged only
        /// when the value really differs, so assigning an equal value is not tracked as a change.
        /// The key column is never used in optimistic update checks.
        /// </summary>
        [Required]
        [Column(Storage = "_nAlertUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nAlertUID
        {
            get { return this._nAlertUID; }
            set
            {
                if ((this._nAlertUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAlertUID = value;
                    this.SendPropertyChanged("nAlertUID");
                }
            }
        }

        /// <summary>
        /// Nullable, so an alert may have no parameter sheet. DeleteWithDependents matches sheets
        /// to alerts on this key.
        /// </summary>
        [ForeignKey("AlertParameterSheet", "AlertParameterSheet", "nAlertParameterSheetUID")]
        [Column(Storage = "_nAlertParameterSheetUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nAlertParameterSheetUID
        {
            get
            {
                return this._nAlertParameterSheetUID;
            }
            set
            {
                if ((this._nAlertParameterSheetUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAlertParameterSheetUID = value;
                    this.SendPropertyChanged("nAlertParameterSheetUID");
                }
            }
        }
        [Column(Storage = "_nDataCheckUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nDataCheckUID
        {
            get
            {
                return this._nDataCheckUID;
            }
            set
            {
                if ((this._nDataCheckUID != value))
                {
                    this.SendPropertyChanging();
                    this._nDataCheckUID = value;
                    this.SendPropertyChanged("nDataCheckUID");
                }
            }
        }

        /// <summary>
        /// AllowEmptyStrings permits "" but not null, and the length limit of 50 matches the
        /// NVarChar(50) column.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [Column(Storage = "_cAlertName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string cAlertName
        {
            get { return this._cAlertName; }
            set
            {
                if ((this._cAlertName != value))
                {
                    this.SendPropertyChanging();
                    this._cAlertName = value;
                    this.SendPropertyChanged("cAlertName");
                }
            }
        }

        [StringLength(200)]
        [Column(Storage = "_cAlertDescription", DbType = "NVarChar(200)", CanBeNull = true)]
        public string cAlertDescription
        {
            get { return this._cAlertDescription; }
            set
            {
                if ((this._cAlertDescription != value))
                {
                    this.SendPropertyChanging();
                    this._cAlertDescription = value;
                    this.SendPropertyChanged("cAlertDescription");
                }
            }
        }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [Column(Storage = "_cAlertType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string cAlertType
        {
            get { return this._cAlertType; }
            set
            {
                if ((this._cAlertType != value))
                {
                    this.SendPropertyChanging();
                    this._cAlertType = value;
                    this.SendPropertyChanged("cAlertType");
                }
            }
        }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [Column(Storage = "_cReportName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string cReportName
        {
            get { return this._cReportName; }
            set
            {
                if ((this._cReportName != value))
                {
                    this.SendPropertyChanging();
                    this._cReportName = value;
                    this.SendPropertyChanged("cReportName");
                }
            }
        }

        [Required(AllowEmptyStrings = true)]
        [StringLength(200)]
        [Column(Storage = "_cEmailSubject", DbType = "NVarChar(200) NOT NULL", CanBeNull = false)]
        public string cEmailSubject
        {
            get { return this._cEmailSubject; }
            set
            {
                if ((this._cEmailSubject != value))
                {
                    this.SendPropertyChanging();
                    this._cEmailSubject = value;
                    this.SendPropertyChanged("cEmailSubject");
                }
            }
        }

        /// <summary>
        /// No length limit is declared because the column is NVarChar(MAX).
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [Column(Storage = "_cEmailBody", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string cEmailBody
        {
            get { return this._cEmailBody; }
            set
            {
                if ((this._cEmailBody != value))
                {
                    this.SendPropertyChanging();
                    this._cEmailBody = value;
                    this.SendPropertyChanged("cEmailBody");
                }
            }
        }

        [Column(Storage = "_cSQLQuery", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string cSQLQuery
        {
            get { return this._cSQLQuery; }
            set
            {
                if ((this._cSQLQuery != value))
                {
                    this.SendPropertyChanging();
                    this._cSQLQuery = value;
                    this.SendPropertyChanged("cSQLQuery");
                }
            }
        }

        /// <summary>
        /// The l-prefixed int columns act as flags. The queries here treat 0 as false and any
        /// nonzero value as true, as in the lActive != 0 tests.
        /// </summary>
        [Required]
        [Column(Storage = "_lSkipIfEmpty", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lSkipIfEmpty
        {
            get { return this._lSkipIfEmpty; }
            set
            {
                if ((this._lSkipIfEmpty != value))
                {
                    this.SendPropertyChanging();
                    this._lSkipIfEmpty = value;
                    this.SendPropertyChanged("lSkipIfEmpty");
                }
            }
        }

        /// <summary>
        /// lActive, lDeleted, lApproved and lAdded override base members, so base class code can
        /// read the flags through the base type.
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
        public override Int32 lAdded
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
        /// tAddTime and the update times are not passed to the insert or update procedures; only
        /// the user, facility and flag stamps are sent.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tAddTime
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
        public override System.DateTime tUpdateTime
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
        public override System.DateTime tMobileTime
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
        /// The only nullable timestamp; it maps to a DateTime column that allows NULL.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override Nullable<System.DateTime> tSystemUpdateTime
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

        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nImportUID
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



        #endregion

        #region Child Tables


        /// <summary>
        /// This association is stored as a plain field rather than an EntityRef. Setting it neither
        /// changes nAlertParameterSheetUID nor raises change events, and only the key column is
        /// sent by Insert and Update.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "AlertParameterSheet_Alert", Storage = "_AlertParameterSheet", ThisKey = "nAlertParameterSheetUID", OtherKey = "nAlertParameterSheetUID", IsForeignKey = true)]
        public AlertParameterSheet AlertParameterSheet
        {
            get { return this._AlertParameterSheet; }
            set
            {
                this._AlertParameterSheet = value;
            }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Backing storage for the mapped columns. Column attributes name these fields as Storage,
        /// so LINQ to SQL writes them directly when loading rows, without going through the
        /// setters.
        /// </summary>
        private Guid _nAlertUID;

        private Nullable<Guid> _nAlertParameterSheetUID;

        private Guid? _nDataCheckUID;

        private string _cAlertName;

        private string _cAlertDescription;

        private string _cAlertType;

        private string _cReportName;

        private string _cEmailSubject;

        private string _cEmailBody;

        private string _cSQLQuery;

        private int _lSkipIfEmpty;

        private int _lActive;

        private int _lDeleted;

        private int _lApproved;

        private int _lAdded;

        private Guid _nAddFacilityUID;

        private Guid _nAddUserUID;

        private System.DateTime _tAddTime;

        private Guid _nUpdateFacilityUID;

        private Guid _nUpdateUserUID;

        private System.DateTime _tUpdateTime;

        private System.DateTime _tMobileTime;

        private Nullable<System.DateTime> _tSystemUpdateTime;

        private Nullable<Guid> _nImportUID;

        /// <summary>
        /// Holds the associated sheet object. It is kept independently of the foreign key value
        /// above.
        /// </summary>
        private AlertParameterSheet _AlertParameterSheet;


        #endregion


    }
    #endregion
    /// <summary>
    /// Declares annotations for Alert without storing data. Its nDataCheckUID attribute is attached
    /// to Alert.nDataCheckUID through MetadataType and the provider registered in Alert's static
    /// constructor.
    /// </summary>
    public class Alert_Metadata
	{
		[ForeignKey("Validation", "Validations", "nValidationUID")]
		public Guid? nDataCheckUID { get; set; }
	}
}
