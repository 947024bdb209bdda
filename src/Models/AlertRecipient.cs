/*
 * Maps one row of dbo.AlertRecipients, which links a contact to an alert and stores an email type,
 * integer status flags and audit columns. Reads go through either the LIST and RETRIEVE stored
 * procedures or a LINQ query on the table, and every read materializes its rows before the data
 * context is disposed. Insert, Update and Delete call the inherited UpdateControlFields where
 * needed and then the matching stored procedure. Property setters raise change notifications only
 * when the value really changes, which is what LINQ to SQL change tracking relies on.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using GuidHelper;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names the key property for WCF Data Services, and Table binds the class to
    /// dbo.AlertRecipients for LINQ to SQL.
    /// </summary>
    [DataServiceKeyAttribute("nAlertRecipientUID")]
    [Table(Name = "dbo.AlertRecipients")]
    public class AlertRecipient : MetTrackModel
    {
        /// <summary>
        /// Runs once, before the type is first used. It registers a description provider so that
        /// TypeDescriptor lookups also see annotations from any MetadataType class associated with
        /// AlertRecipient.
        /// </summary>
        static AlertRecipient() {
            TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(
                                           typeof(AlertRecipient)), typeof(AlertRecipient));
        }

        /// <summary>
        /// The key starts as the KnownGuids.GuidNewRecord marker rather than a fresh Guid. Insert
        /// overwrites it with the key that the insert procedure returns.
        /// </summary>
        public AlertRecipient() {
            nAlertRecipientUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// The mapping properties TableName, PrimaryKeyName and PrimaryKey are hidden from both
        /// Json.NET and JavaScriptSerializer, so serialized records carry only data columns.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName {
            get { return "AlertRecipients"; }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName {
            get { return "nAlertRecipientUID"; }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey
        {
            get { return nAlertRecipientUID; }
        }

        /// <summary>
        /// Opens a private context and disposes it on return. Returns null when the procedure
        /// yields no row, because FirstOrDefault on a reference type gives null.
        /// </summary>
        public static AlertRecipient Retrieve(Guid id) {
            using (CymeToDataContext db = new CymeToDataContext()) {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// The context overload lets a caller run the lookup inside a context it already holds.
        /// </summary>
        internal static AlertRecipient Retrieve(Guid id, CymeToDataContext db) {
            return db.spl_AlertRecipients_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The context is disposed when this returns. That works only because the inner overload
        /// calls ToList first: the IQueryable it returns is in memory, and any further operators
        /// run in memory rather than in SQL.
        /// </summary>
        public static IQueryable<AlertRecipient> GetList(bool includeInactive = false) {
            using (CymeToDataContext db = new CymeToDataContext()) {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<AlertRecipient> GetList(bool includeInactive, CymeToDataContext db) {
            // The bool becomes 1 or 0 for the procedure parameter. Which rows count as inactive is
            // decided inside the procedure, not here.
            return db.spl_AlertRecipients_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the parameterless GetList, this overload queries the AlertRecipients table
        /// directly through LINQ to SQL. The predicate must therefore be translatable to SQL.
        /// </summary>
        public static IEnumerable<AlertRecipient> GetList(Expression<Func<AlertRecipient, bool>> predicate, bool includeInactive = false) {
            using (CymeToDataContext db = new CymeToDataContext()) {
                return GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<AlertRecipient> GetList(Expression<Func<AlertRecipient, bool>> predicate, bool includeInactive, CymeToDataContext db) {
            // With includeInactive set, no status filter is applied, so rows marked deleted come
            // back too. Otherwise a row is kept only if lDeleted is 0 and lActive is nonzero. For
            // example, lDeleted=0 with lActive=2 is kept, and lDeleted=1 with lActive=1 is
            // dropped.
            if (includeInactive) {
                IQueryable<AlertRecipient> ret = db.AlertRecipients.Where(predicate).Select(ob => ob);
                // ToList runs the query now, while the context passed in is still open.
                return ret.ToList();
            } else {
                IQueryable<AlertRecipient> ret = db.AlertRecipients.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return ret.ToList();
            }
        }

        /// <summary>
        /// The AddStamp call must come first, because the add facility and add user values it may
        /// set are among the arguments passed to the procedure.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db) {
            UpdateControlFields(db, StampType.AddStamp);

            // newId is seeded with the marker and passed by ref, and the procedure writes the new
            // key into it. The object's current nAlertRecipientUID is not sent, so the database
            // decides the key.
            Guid? newId = GuidHelper.KnownGuids.GuidNewRecord;

            db.spl_AlertRecipients_INSERT(nContactUID, nAlertUID, cEmailType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newId);
            
            // If the procedure leaves newId null, reading .Value throws InvalidOperationException.
            nAlertRecipientUID = newId.Value;
            return newId.Value;
        }

        /// <summary>
        /// Stamps with UpdateStamp, then sends the update facility and update user fields instead
        /// of the add ones. It returns true whenever the call returns, so the result says nothing
        /// about how many rows changed.
        /// </summary>
        internal override bool Update(CymeToDataContext db) {
            UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_AlertRecipients_UPDATE(nAlertRecipientUID, nContactUID, nAlertUID, cEmailType, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }

        /// <summary>
        /// error starts at 0 and is passed by ref, so the returned byte is whatever code the
        /// procedure writes back. Unlike Insert and Update, this method does not call
        /// UpdateControlFields. The update user and facility sent are whatever the object already
        /// holds.
        /// </summary>
        internal override byte Delete(CymeToDataContext db) {
            byte? error = 0;

            db.spl_AlertRecipients_DELETE(nAlertRecipientUID, nUpdateUserUID, nUpdateFacilityUID, ref error);
            return error.Value;
        }


        /// <summary>
        /// UpdateCheck.Never leaves the key out of the WHERE clause that LINQ to SQL builds for its
        /// optimistic concurrency checks.
        /// </summary>
        [Required]
        [Column(Storage="_nAlertRecipientUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public Guid nAlertRecipientUID
        {
            get
            {
                return this._nAlertRecipientUID;
            }
            set
            {
                // Every mapped setter follows this order. It returns early when the value is
                // unchanged, calls SendPropertyChanging before the field is assigned, and calls
                // SendPropertyChanged with the property name afterwards. Keeping that order lets
                // change tracking see the value from before the assignment.
                if ((this._nAlertRecipientUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAlertRecipientUID = value;
                    this.SendPropertyChanged("nAlertRecipientUID");
                }
            }
        }

        /// <summary>
        /// Besides the LINQ to SQL column mapping, the helper ForeignKey attribute records the
        /// Contact type, the Contacts table and the nContactUID column for this field.
        /// </summary>
        [bravator.Helpers.ForeignKey("Contact","Contacts","nContactUID")]
        [Required]
        [Column(Storage="_nContactUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public Guid nContactUID
        {
            get
            {
                return this._nContactUID;
            }
            set
            {
                // The setter compares with != on Guid, which is value equality, so assigning an
                // identical Guid raises no notifications.
                if ((this._nContactUID != value))
                {
                    this.SendPropertyChanging();
                    this._nContactUID = value;
                    this.SendPropertyChanged("nContactUID");
                }
            }
        }

        /// <summary>
        /// Relates to Alerts.nAlertUID, which is the same key that the Alert association at the end
        /// of the class joins on.
        /// </summary>
        [bravator.Helpers.ForeignKey("Alert","Alerts","nAlertUID")]
        [Required]
        [Column(Storage="_nAlertUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public Guid nAlertUID
        {
            get
            {
                return this._nAlertUID;
            }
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
        /// AllowEmptyStrings lets "" pass validation while null still fails. StringLength(50)
        /// matches the NVarChar(50) column, so longer values are rejected before they reach the
        /// database.
        /// </summary>
        [Required(AllowEmptyStrings=true)]
        [StringLength(50)]
        [Column(Storage="_cEmailType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string cEmailType
        {
            get
            {
                return this._cEmailType;
            }
            set
            {
                // Strings are compared by value here, so assigning an equal string raises no
                // notifications.
                if ((this._cEmailType != value))
                {
                    this.SendPropertyChanging();
                    this._cEmailType = value;
                    this.SendPropertyChanged("cEmailType");
                }
            }
        }

        /// <summary>
        /// This int is used as a flag. The predicate overload of GetList treats any nonzero value
        /// as active.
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
        /// Zero means not deleted, which is the only value the filtered GetList accepts.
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

        /// <summary>
        /// Passed through to both the insert and update procedures unchanged.
        /// </summary>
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

        [Required]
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
        /// The add facility and add user fields go only to the insert procedure. Update sends the
        /// update pair instead.
        /// </summary>
        [Required]
        [Column(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
        [Column(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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

        /// <summary>
        /// tAddTime, tUpdateTime and tMobileTime are mapped here but are not among the arguments to
        /// any of the three procedures above.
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

        /// <summary>
        /// The update facility and update user fields are sent by both Update and Delete.
        /// </summary>
        [Required]
        [Column(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
        /// This is the only nullable time column and carries no Required attribute, so null is a
        /// valid value.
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
                // Nullable<DateTime> comparison is true when exactly one side is null or the
                // values differ, so a change from null to a value does raise notifications.
                if ((this._tSystemUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Nullable, and sent as-is to both the insert and update procedures.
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
        /// Joins nAlertUID to the Alert's nAlertUID. The setter only stores the reference: it
        /// raises no notifications and does not copy the key into nAlertUID, so to change the
        /// relationship, set nAlertUID. The navigation property is also kept out of JSON output and
        /// IntelliSense.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Alert_AlertRecipient", Storage = "_Alert", ThisKey = "nAlertUID", OtherKey = "nAlertUID", IsForeignKey = true)]
        public Alert Alert
        {
            get
            {
                return this._Alert;
            }
            set
            {
                this._Alert = value;
            }
        }

        /// <summary>
        /// Same pattern as Alert, joined on nContactUID. Assigning Contact leaves nContactUID
        /// unchanged.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Contact_AlertRecipient", Storage = "_Contact", ThisKey = "nContactUID", OtherKey = "nContactUID", IsForeignKey = true)]
        public Contact Contact
        {
            get
            {
                return this._Contact;
            }
            set
            {
                this._Contact = value;
            }
        }

        /// <summary>
        /// The backing fields are named by the Storage settings of the Column attributes. LINQ to
        /// SQL writes to them directly when it loads a row, so setters and notifications do not run
        /// during loading.
        /// </summary>
        private Guid _nAlertRecipientUID;

        private Guid _nContactUID;

        private Guid _nAlertUID;

        private string _cEmailType;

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

        private System.Nullable<System.DateTime> _tSystemUpdateTime;

        private System.Nullable<System.Guid> _nImportUID;

        /// <summary>
        /// A plain reference rather than an EntityRef, so nothing loads it on first access. It
        /// holds only what is assigned to it or loaded along with the row.
        /// </summary>
        private Alert _Alert;

        private Contact _Contact;
    }
}
