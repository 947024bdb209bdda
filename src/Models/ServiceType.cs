/*
 * Maps the ServiceTypes table to an entity object and wraps its stored procedures for retrieving,
 * listing, inserting, updating and deleting rows. Each public static read opens its own data
 * context and hands off to an internal overload that takes a context. That overload materializes
 * the rows before the context is disposed, and callers already holding a context can use it
 * directly. Insert and Update first call UpdateControlFields with a stamp type and then pass the
 * column values to a procedure; Insert reads the generated key back into the object. Validate adds
 * a model error when a new or renamed service name already exists in the table. IsCalibration
 * classifies service-type text by keyword.
 */
using System;
using Newtonsoft.Json;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using System.Data;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;
using System.Data.Services.Common;
using System.Collections.Generic;
using System.Web.Mvc;
using GuidHelper;
using bravator.Helpers;
using System.Security.Cryptography;

namespace bravator.Models
{
    /// <summary>
    /// Entity class for the database ServiceTypes table.
    /// </summary>
    [DataServiceKey("nServiceTypeUID")]
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.ServiceTypes")]
    [MetadataType(typeof(ServiceType_MetaData))]
    public class ServiceType : MetTrackModel
    {
        /// <summary>
        /// Backing field for the key; the constructor sets it to GuidNewRecord, and Insert replaces
        /// it with the key the insert procedure returns.
        /// </summary>
        private System.Guid _nServiceTypeUID;

        private string _cServiceName;

        private string _cServiceType;

        private int _lRecalled;

        private System.Nullable<int> _nOrder;

        private string _mNotes;

        /// <summary>
        /// lActive and lDeleted are int flags; the filtered GetList keeps a row only when lDeleted
        /// is 0 and lActive is any nonzero value.
        /// </summary>
        private int _lActive;

        private int _lDeleted;

        private int _lApproved;

        private int _lAdded;

        private System.Guid _nAddFacilityUID;

        private System.Guid _nAddUserUID;

        /// <summary>
        /// The time columns (add, update, mobile and system update) are mapped here, but none of
        /// them is passed to the insert or update procedure, so those calls do not write them from
        /// this object.
        /// </summary>
        private System.DateTime _tAddTime;

        private System.Guid _nUpdateFacilityUID;

        private System.Guid _nUpdateUserUID;

        private System.DateTime _tUpdateTime;

        private System.DateTime _tMobileTime;

        private System.Nullable<System.DateTime> _tSystemUpdateTime;

        /// <summary>
        /// Unlike the time columns, nImportUID is passed to both the insert and update procedures,
        /// so each call sends its current value, null included.
        /// </summary>
        private System.Nullable<System.Guid> _nImportUID;

        /// <summary>
        /// Registers a description provider so that TypeDescriptor-based consumers see the
        /// annotations declared on ServiceType_MetaData, named by the MetadataType attribute, as if
        /// they were on this class. A static constructor runs once, before the type is first used.
        /// </summary>
        static ServiceType() {
            System.ComponentModel.TypeDescriptor.AddProvider(
                new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(ServiceType)),
                typeof(ServiceType));
        }

        public ServiceType()
        {
            // Marks a freshly constructed object as not yet stored; Insert overwrites this with
            // the database key.
            this.nServiceTypeUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        #region Model Standards

        ///<inheritdoc />
        [Newtonsoft.Json.JsonIgnore, ScriptIgnore]
        public override string TableName { get { return "ServiceTypes"; } }

        ///<inheritdoc />
        [Newtonsoft.Json.JsonIgnore, ScriptIgnore]
        public override string PrimaryKeyName { get { return "nServiceTypeUID"; } }

        ///<inheritdoc />
        [Newtonsoft.Json.JsonIgnore, ScriptIgnore]
        public override System.Guid PrimaryKey { get { return nServiceTypeUID; } }
        
        #endregion

        #region CRUD routines - Retrieve, GetList, Insert, Update, Delete

        /// <summary>
        /// Retrieves one record from the database, based on the identity column.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ServiceType Retrieve(System.Guid id)
        {
            // The context is disposed when the using block exits; FirstOrDefault in the overload
            // runs the procedure immediately, so the row is read before disposal.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return ServiceType.Retrieve(id, db);
            }
        }

        internal static ServiceType Retrieve(System.Guid id, CymeToDataContext db)
        {
            // FirstOrDefault yields null when the procedure returns no row, so callers get null
            // for an unknown id rather than an exception.
            return db.spl_ServiceTypes_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Gets a list of all ServiceType records.
        /// </summary>
        /// <returns></returns>
        public static IQueryable<ServiceType> GetList(bool includeInactive = false) {
            // The internal overload has already materialized the rows when this using block
            // disposes the context, so the returned sequence can still be enumerated afterwards.
            using (CymeToDataContext db = new CymeToDataContext()) {
                return ServiceType.GetList(includeInactive, db);
            }
        }

        internal static IQueryable<ServiceType> GetList(bool includeInactive, CymeToDataContext db) {
            // The flag is sent to the procedure as 1 or 0. ToList runs the procedure now, and
            // AsQueryable wraps the in-memory list, so any further Where or OrderBy a caller adds
            // runs in memory, not in SQL.
            return db.spl_ServiceTypes_LIST(includeInactive ? 1 : 0)
                    .ToList()
                    .AsQueryable();
        }

        /// <summary>
        /// Gets a list of records according to the given expression.
        /// </summary>
        /// <param name="predicate">The linq expression to evaluate for creating the list.</param>
        /// <param name="includeInactive">Determines whether inactive records are to be included in the list.</param>
        /// <returns></returns>
        public static IEnumerable<ServiceType> GetList(System.Linq.Expressions.Expression<Func<ServiceType, bool>> predicate, bool includeInactive = false) {
            using (CymeToDataContext db = new CymeToDataContext()) {
                // The result is already a list when the context is disposed here.
                return ServiceType.GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Unlike the other overloads, this one queries the mapped table directly instead of a
        /// procedure. The predicate is translated into SQL, so it may use only members and
        /// operations that LINQ to SQL can translate.
        /// </summary>
        internal static IEnumerable<ServiceType> GetList(Expression<Func<ServiceType, bool>> predicate, bool includeInactive, CymeToDataContext db) {
            if (includeInactive) {
                // With includeInactive set, no state filter is applied, so deleted and inactive
                // rows are returned too; Select(ob => ob) leaves the rows unchanged.
                IQueryable<ServiceType> q = db.ServiceTypes.Where(predicate).Select(ob => ob);
                return q.ToList();
            }
            else {
                IQueryable<ServiceType> q =
                    db.ServiceTypes
                        .Where(predicate)
                        .Where(w => w.lDeleted == 0 && w.lActive != 0)
                        .Select(ob => ob);
                // ToList runs the query while the caller's context is still open.
                return q.ToList();
            }
        }

        /// <summary>
        /// Inserts this object to the database, via a stored procedure.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db) {
            // Stamping comes first so that whatever UpdateControlFields sets on the add facility
            // and add user properties is in place before they are read for the procedure call
            // below.
            this.UpdateControlFields(db, StampType.AddStamp);
            // The ref parameter is seeded with the new-record marker; the procedure writes the
            // generated key into it.
            System.Nullable<System.Guid> o_nServiceTypeUID = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_ServiceTypes_INSERT(cServiceName, cServiceType, lRecalled, nOrder, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref o_nServiceTypeUID);
            // Value throws InvalidOperationException if the procedure leaves the key null. Copying
            // it onto the object makes nServiceTypeUID and PrimaryKey name the stored row, so a
            // later Update or Delete on this object targets that row.
            this.nServiceTypeUID = o_nServiceTypeUID.Value;
            return o_nServiceTypeUID.Value;
        }

        /// <summary>
        /// Updates this object to the database, via a stored procedure.
        /// </summary>
        internal override bool Update(CymeToDataContext db) {
            // The update stamp is applied before nUpdateFacilityUID and nUpdateUserUID are read
            // for the call below.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            // nServiceTypeUID selects the row. The add-stamp columns are not sent, so an update
            // leaves them as they were inserted.
            db.spl_ServiceTypes_UPDATE(nServiceTypeUID, cServiceName, cServiceType, lRecalled, nOrder, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // The result is true whenever the procedure call returns; a failure surfaces as an
            // exception from the call, not as false.
            return true;
        }

        /// <summary>
        /// Deletes this object from the database, via a stored procedure.
        /// </summary>
        internal override byte Delete(CymeToDataContext db) {
            // The return code starts at 0 and is overwritten by the procedure through the ref
            // parameter. Delete does not call UpdateControlFields, so the update user and facility
            // passed are whatever this object already holds.
            System.Nullable<byte> o_rcode = 0;
            db.spl_ServiceTypes_DELETE(nServiceTypeUID, nUpdateUserUID, nUpdateFacilityUID, ref o_rcode);
            // Value throws InvalidOperationException if the procedure sets the code to null;
            // callers receive the code as it stands and interpret it themselves.
            return o_rcode.Value;
        }
        #endregion
        
        #region Column definitions
        
        /// <summary>
        /// Primary key column. UpdateCheck.Never leaves it out of LINQ to SQL's optimistic
        /// concurrency comparison.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nServiceTypeUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [Required]
        public System.Guid nServiceTypeUID
        {
            get
            {
                return this._nServiceTypeUID;
            }
            set
            {
                // Every column setter follows this pattern: assigning an equal value raises
                // nothing; otherwise the changing notice is raised before the field is written,
                // and the changed notice with the property name is raised after it.
                if ((this._nServiceTypeUID != value))
                {
                    this.SendPropertyChanging();
                    this._nServiceTypeUID = value;
                    this.SendPropertyChanged("nServiceTypeUID");
                }
            }
        }
        
        /// <summary>
        /// AllowEmptyStrings lets an empty name pass validation while null still fails;
        /// StringLength(50) matches the NVarChar(50) column, so an over-long name is caught before
        /// it reaches the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cServiceName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        [Required(AllowEmptyStrings=true)]
        [StringLength(50)]
        public string cServiceName
        {
            get
            {
                return this._cServiceName;
            }
            set
            {
                if ((this._cServiceName != value))
                {
                    this.SendPropertyChanging();
                    this._cServiceName = value;
                    this.SendPropertyChanged("cServiceName");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cServiceType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        [Required(AllowEmptyStrings=true)]
        [StringLength(50)]
        public string cServiceType
        {
            get
            {
                return this._cServiceType;
            }
            set
            {
                if ((this._cServiceType != value))
                {
                    this.SendPropertyChanging();
                    this._cServiceType = value;
                    this.SendPropertyChanged("cServiceType");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lRecalled", DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
        public int lRecalled
        {
            get
            {
                return this._lRecalled;
            }
            set
            {
                if ((this._lRecalled != value))
                {
                    this.SendPropertyChanging();
                    this._lRecalled = value;
                    this.SendPropertyChanged("lRecalled");
                }
            }
        }
        
        /// <summary>
        /// Nullable column; the lifted != treats two nulls as equal, so setting null on a null
        /// field raises no notices, while going from null to 0 does.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nOrder", DbType="Int", CanBeNull=true)]
        public System.Nullable<int> nOrder
        {
            get
            {
                return this._nOrder;
            }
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
        /// NVarChar(MAX) with no StringLength attribute, so validation puts no length limit on the
        /// notes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mNotes", DbType="NVarChar(MAX)", CanBeNull=true)]
        public string mNotes
        {
            get
            {
                return this._mNotes;
            }
            set
            {
                if ((this._mNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mNotes = value;
                    this.SendPropertyChanged("mNotes");
                }
            }
        }
        
        /// <summary>
        /// Overrides a base-class member so the base code can read the flag. The mapping attribute
        /// and change notices live here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        [Required]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        [Required]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [Required]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        [Required]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        [Required]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [Required]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [Required]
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
        /// The only nullable time column; changes use the same lifted comparison as nOrder.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull=true)]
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

        /// <summary>
        /// formData is not used in the body, and the base check receives null in its place. The
        /// rest checks only that the service name is unique.
        /// </summary>
        public override void Validate(CymeToDataContext db, ModelStateDictionary state, IValueProvider formData = null) {
            base.Validate(state, null);

            // A form that already fails the base validation skips the database lookup and the
            // duplicate-name error.
            if (!state.IsValid)
                return;

            // Starts from the new-record marker, so a form without a key field is treated as a new
            // record.
            Guid id = GuidHelper.KnownGuids.GuidNewRecord;

            // Parses the raw submitted text. If parsing fails, TryParse overwrites id, so the
            // new-record default is not kept.
            if (state.ContainsKey("nServiceTypeUID"))
                Guid.TryParse(state["nServiceTypeUID"].Value.AttemptedValue, out id);

            // For an existing id, the stored row is loaded so its name can be compared with the
            // submitted one; otherwise a blank object stands in for it.
            ServiceType st = GuidHelper.GuidHandler.IsExistingRecord(id) ? ServiceType.Retrieve(id, db) : new ServiceType();

            // Example: editing a stored "Repair" row and submitting "Repair" skips the check;
            // submitting "Repair Plus", or creating any new record, runs it.
            bool newRecord = (
                GuidHelper.GuidHandler.IsNewRecord(id) ||
                (state.ContainsKey("cServiceName") && state["cServiceName"].Value.AttemptedValue != st.cServiceName)
            );

            if (newRecord) {
                // The submitted name is read as typed, before any trimming or conversion.
                string serviceName = state["cServiceName"].Value.AttemptedValue;

                // Queries the table without the active and deleted filter, so an inactive or
                // deleted row with the same name also triggers the error. The equality test runs
                // in SQL, so case sensitivity follows the database collation.
                ServiceType existing =
                    db.ServiceTypes
                    .Where(s => s.cServiceName == serviceName)
                    .FirstOrDefault();

                if (existing != null) {
                    // Keying the error to cServiceName attaches it to that field in model state
                    // and makes state.IsValid false.
                    state.AddModelError("cServiceName", L.__("THIS_SERVICE_NAME_ALREADY_EXISTS_MSG"));
                }
            }
        }

        /// <summary>
        /// Classifies service-type text. With anyRecallable set, it matches by keyword anywhere in
        /// the string; otherwise it requires an exact match with "calibration", ignoring case.
        /// </summary>
        public static bool IsCalibration(string serviceType, bool anyRecallable = false)
        {
            // Null text returns false in both modes.
            if (serviceType == null)
                return false;
            
            else if (anyRecallable)
            {
                // "calibration" is tested before the scheduled keywords, so "Unscheduled
                // Calibration" returns true.
                if (serviceType.IndexOf("calibration", StringComparison.OrdinalIgnoreCase) >= 0)
                    return true;
                else if (serviceType.IndexOf("scheduled", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // "unscheduled" contains "scheduled", so this second test is what excludes it:
                    // "Unscheduled Repair" returns false, while "Scheduled Maintenance" returns
                    // true.
                    if (serviceType.IndexOf("unscheduled", StringComparison.OrdinalIgnoreCase) >= 0)
                        return false;
                    else
                        return true;
                }
                else
                    return false;
            }
            else
            {
                // Compares the whole string, ignoring case under the current culture:
                // "CALIBRATION" returns true, while "Calibration Check" or "calibration " with a
                // trailing space returns false.
                if (String.Compare(serviceType, "calibration", true) == 0)
                    return true;
                else
                {
                    return false;
                }
            }
        }

    }
}
