/*
 * Maps rows of the dbo.AlertParameters table to objects for LINQ to SQL and wraps the stored
 * procedures that read and write them. Each public Retrieve or GetList opens its own
 * CymeToDataContext, hands it to the internal overload of the same name and disposes it on return.
 * Callers that already hold a context use the internal overloads so that several calls share one
 * context. Insert and Update first call UpdateControlFields with a stamp type and then pass the
 * column properties to a procedure. Insert writes the key the procedure returns back onto the
 * object, which Update and Delete then use to find the row.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using Newtonsoft.Json;
using bravator.Helpers;

namespace bravator.Models
{
    #region EXCLUDE_FROM_COVERAGE
    /// <summary>
    /// DataServiceKey and PrimaryKeyName must name the same property as IsPrimaryKey, so renaming
    /// nAlertParameterUID means changing all three.
    /// </summary>
    [DataServiceKey("nAlertParameterUID")]
    [Table(Name = "dbo.AlertParameters")]
    public class AlertParameter : MetTrackModel
    {
        #region Private Fields
        
        /// <summary>
        /// LINQ to SQL fills these fields by the names given in each Column Storage argument and
        /// does not call the setters, so renaming a field breaks that mapping.
        /// </summary>
        private System.Guid _nAlertParameterUID;
        private System.Nullable<System.Guid> _nAlertUID;
        private System.Nullable<System.Guid> _nAlertRecipientUID;
        private System.Nullable<System.Guid> _nAlertParameterSheetUID;
        private string _cName;
        private string _cValue;
        private string _cType;
        /// <summary>
        /// The flags are stored as int, and the filtered GetList treats any nonzero lActive as
        /// active and only exactly zero lDeleted as not deleted.
        /// </summary>
        private int _lAcceptsMultipleValues;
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
        /// Hold the objects for the three association properties at the bottom, which set them
        /// without raising change notifications.
        /// </summary>
        private AlertRecipient _AlertRecipient;
        
        private Alert _Alert;
        
        private AlertParameterSheet _AlertParameterSheet;
        
        #endregion

		#region Constructors

		/// <summary>
		/// Runs once, before the type is first used, and registers a provider so that
		/// TypeDescriptor-based validation and binding also see attributes declared on a metadata
		/// class linked to AlertParameter.
		/// </summary>
		static AlertParameter()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(AlertParameter)), typeof(AlertParameter));
        }

		public AlertParameter()
		{
		    // A new object starts with the GuidNewRecord key until Insert replaces it with the key
		    // returned by the insert procedure.
		    this.nAlertParameterUID = GuidHelper.KnownGuids.GuidNewRecord;
		}

		#endregion
		
		#region Properties

		/// <summary>
		/// JsonIgnore and ScriptIgnore keep this value out of Json.NET and JavaScriptSerializer
		/// output. Unlike the Table attribute, it returns the name without the dbo schema.
		/// </summary>
		[JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName
		{
            get
            {
                return "AlertParameters";
            }
        }
 
        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nAlertParameterUID"; }
        }
 
        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override System.Guid PrimaryKey
        {
            // Exposes the key through the base type, so code typed against MetTrackModel can read
            // it without knowing the column name.
            get { return this.nAlertParameterUID; }
        }
		
		#endregion
		
		#region Data Methods

        #region Retrieve
         
        /// <summary>
        /// Retrieves a single AlertParameter
        /// </summary>
        /// <param name="id">ID value of the AlertParameter to retrieve</param>
        /// <returns>AlertParameter object</returns>
        public static AlertParameter Retrieve(System.Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                // The delegated call finishes reading before the using block disposes the context,
                // so the returned object needs no open context.
                return AlertParameter.Retrieve(id, db);
            }
        }
        
        internal static AlertParameter Retrieve(System.Guid id, CymeToDataContext db)
        {
            // Gives null when the procedure returns no row, and the first row when it returns
            // several.
            return db.spl_AlertParameters_RETRIEVE(id).FirstOrDefault();
        }
         
        #endregion

        #region List
         
        /// <summary>
        /// Retrieves a list of AlertParameters
        /// </summary>
        /// <param name="includeInactive">When true, also retrieves AlertParameters that are not active</param>
        /// <returns>List of matching AlertParameters</returns>
        public static IQueryable<AlertParameter> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                // Safe to return after disposal only because the internal overload has already
                // materialized the rows; a deferred query would run against a disposed context.
                return AlertParameter.GetList(includeInactive, db);
            }
        }
        
        internal static IQueryable<AlertParameter> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The flag goes to the procedure as 1 or 0. ToList runs it at once, and AsQueryable
            // then queries the list in memory, not the database.
            return db.spl_AlertParameters_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Retrieves a list of AlertParameters
        /// </summary>
        /// <param name="predicate">Expression to filter results</param>
        /// <param name="includeInactive">When true, also retrieves AlertParameters that are not active</param>
        /// <returns>List of matching AlertParameters</returns>
        public static IEnumerable<AlertParameter> GetList(Expression<System.Func<AlertParameter, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return AlertParameter.GetList(predicate, includeInactive, db);
            }
        }
        
        internal static IEnumerable<AlertParameter> GetList(Expression<System.Func<AlertParameter, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // LINQ to SQL translates the predicate into SQL against the table, so it may only use
            // members and methods that LINQ to SQL can translate. With includeInactive true, the
            // rows are not filtered by lActive or lDeleted.
            if (includeInactive )
            {
                var query = from ob in db.AlertParameters.Where(predicate)
                    select ob;
                return query.ToList();
            }

            // Row filter example: lDeleted 0 with lActive 2 is returned, lDeleted 0 with lActive 0
            // is dropped, and lDeleted 1 is dropped whatever lActive holds.
            var query2 = from ob in db.AlertParameters.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                select ob;
            return query2.ToList();
        }
         
        #endregion

        #region Insert

        internal override System.Guid Insert(CymeToDataContext db)
        {
            // Stamping must come before the procedure call, because nAddFacilityUID and
            // nAddUserUID are read from the object after this call.
            this.UpdateControlFields(db, StampType.AddStamp);

            // Passed by ref and set by the procedure as its output key. tAddTime, tUpdateTime and
            // tMobileTime are not among the arguments.
            System.Nullable<System.Guid> ReturnValue = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_AlertParameters_INSERT(
                this.nAlertUID,
                this.nAlertRecipientUID,
                this.nAlertParameterSheetUID,
                this.cName,
                this.cValue,
                this.cType,
                this.lAcceptsMultipleValues,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nAddFacilityUID,
                this.nAddUserUID,
                this.nImportUID, ref ReturnValue);
            // Reading Value throws InvalidOperationException if the procedure leaves the output
            // null. Storing the key here lets later Update or Delete calls on this object find the
            // row.
            this.nAlertParameterUID = ReturnValue.Value;
            return ReturnValue.Value;
        }
        #endregion

		#region Update
		
        internal override bool Update(CymeToDataContext db)
        {
            // Uses the update stamp, and only the update facility and user are passed below, so
            // this call sends no add fields.
            this.UpdateControlFields(db, StampType.UpdateStamp);

            // The row is found by nAlertParameterUID, so calling this on an object that still has
            // its GuidNewRecord key does not target a stored row.
            db.spl_AlertParameters_UPDATE(
                this.nAlertParameterUID,
                this.nAlertUID,
                this.nAlertRecipientUID,
                this.nAlertParameterSheetUID,
                this.cName,
                this.cValue,
                this.cType,
                this.lAcceptsMultipleValues,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nUpdateFacilityUID,
                this.nUpdateUserUID,
                this.nImportUID);
            // The result does not depend on how many rows the procedure changed. It is true
            // whenever the call returns without throwing.
            return true;
        }
        #endregion
        #region Delete

        internal override byte Delete(CymeToDataContext db)
        {
            // Starts at 0 and holds whatever byte the procedure writes back. Unlike Insert and
            // Update, Delete does not call UpdateControlFields first, so the update user and
            // facility sent are whatever the object already holds.
            System.Nullable<byte> ReturnValue = 0;
            db.spl_AlertParameters_DELETE(this.nAlertParameterUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref ReturnValue);
            return ReturnValue.Value;
        }
 
        #endregion
 
        #endregion
		
		#region Columns

		#region primary key
 
		/// <summary>
		/// (Primary key).
		/// </summary>
		[Required(), Column(Storage="_nAlertParameterUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public System.Guid nAlertParameterUID
		{
		    get { return this._nAlertParameterUID; }
		    set
            {
                // Assigning an equal value raises no notification. Otherwise SendPropertyChanging
                // runs before the write and SendPropertyChanged after it, and the name passed must
                // match the property name for listeners to match it.
                if (this._nAlertParameterUID != value)
                {
                    this.SendPropertyChanging();
                    this._nAlertParameterUID = value;
                    this.SendPropertyChanged("nAlertParameterUID");
                }
            }
        }

		#endregion

		[Helpers.ForeignKey("Alert", "Alerts", "nAlertUID"), Column(Storage="_nAlertUID", DbType="UniqueIdentifier", CanBeNull=true)]
        public System.Nullable<System.Guid> nAlertUID
		{
		    get { return this._nAlertUID; }
		    set
            {
                // Lifted Nullable comparison: null to null raises nothing, while null to a Guid,
                // or a Guid to null, counts as a change.
                if (this._nAlertUID != value)
                {
                    this.SendPropertyChanging();
                    this._nAlertUID = value;
                    this.SendPropertyChanged("nAlertUID");
                }
            }
        }

		/// <summary>
		/// The Association on AlertRecipient joins through this column. Setting it does not update
		/// the AlertRecipient reference already held.
		/// </summary>
		[Helpers.ForeignKey("AlertRecipient", "AlertRecipients", "nAlertRecipientUID"), Column(Storage="_nAlertRecipientUID", DbType="UniqueIdentifier", CanBeNull=true)]
        public System.Nullable<System.Guid> nAlertRecipientUID
		{
		    get { return this._nAlertRecipientUID; }
		    set
            {
                if (this._nAlertRecipientUID != value)
                {
                    this.SendPropertyChanging();
                    this._nAlertRecipientUID = value;
                    this.SendPropertyChanged("nAlertRecipientUID");
                }
            }
        }

		/// <summary>
		/// Joined to AlertParameterSheet through the association at the bottom, which pairs this
		/// column with the same-named key.
		/// </summary>
		[Helpers.ForeignKey("AlertParameterSheet", "AlertParameterSheet", "nAlertParameterSheetUID"), Column(Storage="_nAlertParameterSheetUID", DbType="UniqueIdentifier", CanBeNull=true)]
        public System.Nullable<System.Guid> nAlertParameterSheetUID
		{
		    get { return this._nAlertParameterSheetUID; }
		    set
            {
                if (this._nAlertParameterSheetUID != value)
                {
                    this.SendPropertyChanging();
                    this._nAlertParameterSheetUID = value;
                    this.SendPropertyChanged("nAlertParameterSheetUID");
                }
            }
        }

		
		/// <summary>
		/// AllowEmptyStrings lets "" pass validation while null still fails, which matches the NOT
		/// NULL column. StringLength(50) matches NVarChar(50).
		/// </summary>
		[Required(AllowEmptyStrings=true), StringLength(50), Column(Storage="_cName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string cName
		{
		    get { return this._cName; }
		    set
            {
                if (this._cName != value)
                {
                    this.SendPropertyChanging();
                    this._cName = value;
                    this.SendPropertyChanged("cName");
                }
            }
        }

		
		/// <summary>
		/// Held as text whatever cType says, and limited to 50 characters like cName.
		/// </summary>
		[Required(AllowEmptyStrings=true), StringLength(50), Column(Storage="_cValue", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string cValue
		{
		    get { return this._cValue; }
		    set
            {
                if (this._cValue != value)
                {
                    this.SendPropertyChanging();
                    this._cValue = value;
                    this.SendPropertyChanged("cValue");
                }
            }
        }

		
		[Required(AllowEmptyStrings=true), StringLength(50), Column(Storage="_cType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string cType
		{
		    get { return this._cType; }
		    set
            {
                if (this._cType != value)
                {
                    this.SendPropertyChanging();
                    this._cType = value;
                    this.SendPropertyChanged("cType");
                }
            }
        }

		
		/// <summary>
		/// Int NOT NULL like the other flags, but neither GetList filter reads it.
		/// </summary>
		[Required(), Column(Storage="_lAcceptsMultipleValues", DbType="Int NOT NULL", CanBeNull=false)]
        public int lAcceptsMultipleValues
		{
		    get { return this._lAcceptsMultipleValues; }
		    set
            {
                if (this._lAcceptsMultipleValues != value)
                {
                    this.SendPropertyChanging();
                    this._lAcceptsMultipleValues = value;
                    this.SendPropertyChanged("lAcceptsMultipleValues");
                }
            }
        }

		
		/// <summary>
		/// The active flag tested as nonzero by the filtered GetList. As an override, code typed
		/// against the base class reads and writes it here.
		/// </summary>
		[Required(), Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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

		
		/// <summary>
		/// Soft-delete flag: the filtered GetList drops any row where this is not exactly zero.
		/// </summary>
		[Required(), Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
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

		
		[Required(), Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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

		
		[Required(), Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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

		/// <summary>
		/// Sent only by Insert, after UpdateControlFields with AddStamp. Update does not pass it.
		/// </summary>
		[Required(), Column(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public override System.Guid nAddFacilityUID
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

		[Required(), Column(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public override System.Guid nAddUserUID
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

		
		/// <summary>
		/// Not passed to either the insert or the update procedure, so a value set here is not
		/// written by those calls.
		/// </summary>
		[Required(), Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        public override System.DateTime tAddTime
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

		/// <summary>
		/// Sent by Update, and also by Delete, which sends whatever value the object holds because
		/// Delete does no stamping.
		/// </summary>
		[Required(), Column(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public override System.Guid nUpdateFacilityUID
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

		[Required(), Column(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public override System.Guid nUpdateUserUID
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

		
		/// <summary>
		/// Like tAddTime, not an argument of either the insert or the update procedure.
		/// </summary>
		[Required(), Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        public override System.DateTime tUpdateTime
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

		
		/// <summary>
		/// Not sent by Insert or Update. A DateTime left at its default here is not checked against
		/// the DateTime NOT NULL column before any call.
		/// </summary>
		[Required(), Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        public override System.DateTime tMobileTime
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

		
		/// <summary>
		/// The only nullable time column, so null assignments are compared with lifted equality.
		/// </summary>
		[Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
        public override System.Nullable<System.DateTime> tSystemUpdateTime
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

		/// <summary>
		/// Passed unchanged to both the insert and update procedures, so clearing it to null and
		/// calling Update sends null.
		/// </summary>
		[Column(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull=true)]
        public System.Nullable<System.Guid> nImportUID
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

		#region Child

		/// <summary>
		/// Excluded from JSON and hidden from IntelliSense. The setter only stores the object, so
		/// assigning a different AlertRecipient does not change nAlertRecipientUID.
		/// </summary>
		[JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="AlertRecipient_AlertParameter", Storage="_AlertRecipient", ThisKey="nAlertRecipientUID", OtherKey="nAlertRecipientUID", IsForeignKey=true)]                 
        public AlertRecipient AlertRecipient 
        {
            get { return this._AlertRecipient; }
            set { this._AlertRecipient = value; }
        }

		[JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="Alert_AlertParameter", Storage="_Alert", ThisKey="nAlertUID", OtherKey="nAlertUID", IsForeignKey=true)]                 
        public Alert Alert 
        {
            // ThisKey and OtherKey both name nAlertUID, so the join relies on nAlertUID in this
            // row matching the Alert key.
            get { return this._Alert; }
            set { this._Alert = value; }
        }

		[JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="AlertParameterSheet_AlertParameter", Storage="_AlertParameterSheet", ThisKey="nAlertParameterSheetUID", OtherKey="nAlertParameterSheetUID", IsForeignKey=true)]                 
        public AlertParameterSheet AlertParameterSheet 
        {
            // Assigning this property leaves nAlertParameterSheetUID as it is, so the column and
            // the reference can disagree until one is set to match.
            get { return this._AlertParameterSheet; }
            set { this._AlertParameterSheet = value; }
        }
		
		#endregion

		#endregion
	}
}
