/*
 * Maps the dbo.AlertParameterSheet table to an object and reads and writes its rows through stored
 * procedures on a CymeToDataContext. Reads come either from the RETRIEVE and LIST procedures or
 * from a LINQ query over the mapped table. Writes go through the Insert, Update and Delete
 * overrides, which take a context supplied by the caller. Each public static reader opens its own
 * context and disposes it before returning, so its results are materialized into a list first.
 * Every mapped setter raises change notifications only when the value really changes, and inserts
 * and updates stamp the control fields before sending them.
 */
using GuidHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace bravator.Models {
    /// <summary>
    /// DataServiceKey names the key property for data service clients, and the Table attribute
    /// binds the class to dbo.AlertParameterSheet for LINQ to SQL.
    /// </summary>
    [DataServiceKey("nAlertParameterSheetUID")]
    [System.Data.Linq.Mapping.Table(Name = "dbo.AlertParameterSheet")]
    public class AlertParameterSheet: MetTrackModel {

        /// <summary>
        /// Backing fields named by the Storage setting of each Column attribute, so LINQ to SQL
        /// fills them directly without running the setters.
        /// </summary>
        private Guid _nAlertParameterSheetUID;
		
        private string _cDescription;
		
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
		
        /// <summary>
        /// The only two nullable fields, matching the two columns mapped with CanBeNull=true.
        /// </summary>
        private DateTime? _tSystemUpdateTime;
		
        private Guid? _nImportUID;

        /// <summary>
        /// Registers a description provider so TypeDescriptor, and the validation that reads
        /// attributes through it, also sees attributes from any metadata class associated with this
        /// type.
        /// </summary>
        static AlertParameterSheet() {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(AlertParameterSheet)), typeof(AlertParameterSheet));
        }

        /// <summary>
        /// A new object starts with the GuidNewRecord key from GuidHelper until Insert replaces it
        /// with the key the database returns.
        /// </summary>
        public AlertParameterSheet() {
            nAlertParameterSheetUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// JsonIgnore and ScriptIgnore keep these table-description members out of both Newtonsoft
        /// and JavaScriptSerializer output.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string TableName {
            get { return "AlertParameterSheet"; }
        }
        [JsonIgnore, ScriptIgnore]
        public override string PrimaryKeyName {
            get { return "nAlertParameterSheetUID"; }
        }
        [JsonIgnore, ScriptIgnore]
        public override Guid PrimaryKey {
            get { return nAlertParameterSheetUID; }
        }


        /// <summary>
        /// Returns null when the RETRIEVE procedure yields no row for the id, because the result
        /// comes from FirstOrDefault.
        /// </summary>
        public static AlertParameterSheet Retrieve(Guid id) {
            using (var db = new CymeToDataContext()) {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Uses the given context and leaves its lifetime to the caller, so a caller can run
        /// several operations on one context.
        /// </summary>
        internal static AlertParameterSheet Retrieve(Guid id, CymeToDataContext db) {

            return db.spl_AlertParameterSheet_RETRIEVE(id)
                .FirstOrDefault();
        }



        /// <summary>
        /// The returned sequence is an in-memory list, so further query operators run in memory
        /// rather than in SQL.
        /// </summary>
        public static IQueryable<AlertParameterSheet> GetList(bool includeInactive = false) {
            using (var db = new CymeToDataContext()) {
                return GetList(includeInactive, db);
            }
        }
        internal static IQueryable<AlertParameterSheet> GetList(bool includeInactive, CymeToDataContext db) {
            // ToList runs the procedure right away; without it, enumerating after the public
            // overload disposes the context would fail. The flag goes to the procedure as 1 when
            // inactive rows are wanted and 0 otherwise.
            return db.spl_AlertParameterSheet_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<AlertParameterSheet> GetList(System.Linq.Expressions.Expression<Func<AlertParameterSheet, bool>> predicate, bool includeInactive = false) {
            using (var db = new CymeToDataContext()) {
                return GetList(predicate, includeInactive, db);
            }
        }
        /// <summary>
        /// The predicate is translated to SQL against the mapped table, so it may use only
        /// expressions LINQ to SQL can translate.
        /// </summary>
        internal static IEnumerable<AlertParameterSheet> GetList(System.Linq.Expressions.Expression<Func<AlertParameterSheet, bool>> predicate, bool includeInactive, CymeToDataContext db) {
            // With includeInactive set, rows are filtered by the predicate alone.
            if (includeInactive) {
                var results = db.AlertParameterSheet.Where(predicate).Select(ob => ob);
                return results.ToList();
            }
            // Otherwise only rows that are not deleted and are active are kept: a row with lActive
            // 2 and lDeleted 0 passes, while lActive 0 or lDeleted 1 drops it.
            var results2 = db.AlertParameterSheet.Where(predicate)
                .Where(w => w.lDeleted == 0 && w.lActive != 0)
                .Select(ob => ob);
            return results2.ToList();
        }


        /// <summary>
        /// Returns the new key and also stores it on this object.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db) {

            // Stamping has to come first so the add user and facility passed below hold current
            // values.
            UpdateControlFields(db, StampType.AddStamp);
            // The procedure writes the new row's key back through this ref argument; its starting
            // value is only what goes in.
            Guid? uid = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_AlertParameterSheet_INSERT(cDescription, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref uid);
            // Throws InvalidOperationException if the procedure leaves the key null; assigning
            // through the property raises the change notifications.
            nAlertParameterSheetUID = uid.Value;
            return uid.Value;
        }
        /// <summary>
        /// Stamps the update user, facility and times before the procedure call so the values
        /// passed below are current.
        /// </summary>
        internal override bool Update(CymeToDataContext db) {

            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_AlertParameterSheet_UPDATE(nAlertParameterSheetUID, cDescription, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // Always returns true; a failing procedure call surfaces as an exception instead of
            // false.
            return true;
        }
        internal override byte Delete(CymeToDataContext db) {

            // Starts at 0 and is overwritten by whatever the DELETE procedure returns through the
            // ref argument; that byte is handed back unchanged.
            byte? retVal = 0;
            db.spl_AlertParameterSheet_DELETE(nAlertParameterSheetUID, nUpdateUserUID, nUpdateFacilityUID, ref retVal);
            // Throws InvalidOperationException if the procedure sets the result to null.
            return retVal.Value;
        }

        /// <summary>
        /// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency comparison
        /// on update.
        /// </summary>
        [Required]
        [Column(Storage = "_nAlertParameterSheetUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nAlertParameterSheetUID {
            get {
                return this._nAlertParameterSheetUID;
            }
            set {
                // The comparison skips notifications when the same value is set again;
                // SendPropertyChanging runs before the field changes and SendPropertyChanged
                // after, and every mapped setter below follows this order.
                if ((this._nAlertParameterSheetUID != value)) {
                    this.SendPropertyChanging();
                    this._nAlertParameterSheetUID = value;
                    this.SendPropertyChanged("nAlertParameterSheetUID");
                }
            }
        }

        

        /// <summary>
        /// AllowEmptyStrings lets an empty description pass validation while null still fails, in
        /// line with the NOT NULL column.
        /// </summary>
        [Required(AllowEmptyStrings=true)]
        [Column(Storage="_cDescription", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        public string cDescription
        {
            get
            {
                return this._cDescription;
            }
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
        /// This and the other status and control-field properties override base-class members, so
        /// base code such as the stamping logic reads and writes the mapped fields.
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
        /// The add time is mapped and stamped but not among the values the INSERT call passes.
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
        /// No Required attribute here, since the column allows null.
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
        /// Passed to both the INSERT and UPDATE procedures, so a null import id is sent as is.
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
                // Comparing two nullable Guids treats two nulls as equal, so setting null over
                // null raises no notification.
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
