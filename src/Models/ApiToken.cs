/*
 * Maps an API token row of dbo.ApiTokens for LINQ to SQL and sends reads and writes through stored
 * procedures on CymeToDataContext. The public static Retrieve and GetList methods each open and
 * dispose their own context and hand off to internal overloads that take the caller's context.
 * Those overloads read their results before the context is disposed. Validate checks the posted
 * token name against existing active tokens of the same user and facility, then runs base
 * validation. Insert and Update set stamp fields and then call their procedures, and Insert writes
 * the new key back to the instance. Data property setters raise change notifications only when the
 * value actually changes.
 */
using System;
using System.Linq;
using bravator.Helpers;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;
using GuidHelper;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names nApiTokenUID as the key for WCF Data Services and Table maps the class
    /// to dbo.ApiTokens. MetadataType points at ApiToken_Metadata, whose attributes the static
    /// constructor makes visible to TypeDescriptor.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nApiTokenUID")]
    [Table(Name = "dbo.ApiTokens")]
    [MetadataType(typeof(ApiToken_Metadata))]
    public class ApiToken : MetTrackModel
    {
        /// <summary>
        /// These backing fields hold the column values. LINQ to SQL writes them directly through
        /// the Storage names in the Column attributes, so loading a row from the database raises no
        /// change notifications.
        /// </summary>
        private System.Guid _nApiTokenUID;
        private string _cTokenName;
        private string _cToken;
        private System.Guid _nUserUID;
        private System.Guid _nUserFacilityUID;
        private System.Nullable<System.DateTime> _tLastAccessed;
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
        /// _UserFacility and _User hold associated entities and are kept apart from the key fields
        /// _nUserFacilityUID and _nUserUID. Assigning one never updates the other.
        /// </summary>
        private Facility _UserFacility;
        private User _User;

        #region Extensibility Method Definitions



        /// <Summary>Validates the token name of the <see cref="ApiToken"/> class.</Summary>
        /// <Remarks>The token name is required and must be unique among the active tokens of the user and facility.</Remarks>
        /// <param name="db">The current database context instance.</param>
        /// <param name="state">State of the model to be validated using this extensibility hook.</param>
        /// <param name="formData">Form data of that corresponds to the data members of this entity.</param>
        /// <returns>None</returns>
        public override void Validate(CymeToDataContext db, System.Web.Mvc.ModelStateDictionary state, System.Web.Mvc.IValueProvider formData = null)
        {
            // Each value is the raw text the form posted. A missing cTokenName entry leaves null,
            // which the required check below treats like an empty string.
            string _cTokenName = state["cTokenName"]?.Value?.AttemptedValue;
            // When the form posted no user or facility, the current user and their active facility
            // are used. The uniqueness check then covers whoever is editing.
            string _nUserUID = state["nUserUID"]?.Value.AttemptedValue ?? NorbetraUser.CurrentUser.nUserUID.ToString();
            string _nUserFacilityUID = state["nUserFacilityUID"]?.Value.AttemptedValue ?? NorbetraUser.CurrentUser.ActiveFacility.ToString();

            // Required(AllowEmptyStrings = true) on cTokenName lets an empty string pass attribute
            // validation, so this test is what makes the name mandatory.
            if (string.IsNullOrEmpty(_cTokenName))
                state.AddModelError("cTokenName", L.__("VALIDATION_FIELD_REQUIRED"));
            else
            {
                // The record's own key is excluded so that re-saving an existing token under its
                // unchanged name does not clash with itself. An unsaved token falls back to the
                // GuidNewRecord key set in the constructor.
                string _nApiTokenUID = state["nApiTokenUID"]?.Value.AttemptedValue ?? this.nApiTokenUID.ToString();
                // GUIDs are compared as upper-cased text because the posted values are strings
                // whose letter case can differ from Guid.ToString(). Only rows with lDeleted 0 and
                // a nonzero lActive count. Example: if user U at facility F has an active token
                // named "Reports", a new "Reports" for U at F fails. The same name at another
                // facility passes, and so does the name once the old token has lActive 0.
                var exist = db.ApiTokens.Where(w => w.cTokenName == _cTokenName && w.nUserUID.ToString().ToUpper() == _nUserUID.ToUpper() && w.nUserFacilityUID.ToString().ToUpper() == _nUserFacilityUID.ToUpper() && w.nApiTokenUID.ToString().ToUpper() != _nApiTokenUID.ToUpper() && w.lDeleted == 0 && w.lActive != 0).Any();

                // The duplicate error is attached to cTokenName so it appears next to that field.
                if (exist)
                    state.AddModelError("cTokenName", L.__("VALIDATION_ERROR_MSG_UNIQUE"));
            }

            // Base validation runs whatever happened above, so its errors add to the same state.
            base.Validate(db, state, formData);
        }

        #endregion Extensibility Method Definitions
        #region Class Definition

        /// <summary>
        /// Registers a provider so TypeDescriptor lookups on ApiToken also return the attributes
        /// declared on the MetadataType class. A static constructor runs once, before the type is
        /// first used.
        /// </summary>
        static ApiToken()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ApiToken)), typeof(ApiToken));
        }

        /// <Summary>Initializes a new instance of the <see cref="ApiToken" /> class.</Summary>
        /// <Remarks>The constructor is defined as public so that frameworks that requires a public type with default constructor can utilize this entity.</Remarks>
        public ApiToken()
        {
            // A new instance carries the GuidNewRecord marker as its key until Insert replaces it
            // with the key the database returns.
            this.nApiTokenUID = KnownGuids.GuidNewRecord;
        }

        /// <Summary>Get name of the back-end table associated with this entity.</Summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName
        {
            get
            {
                // Matches the table in the Table attribute, without the dbo schema.
                return "ApiTokens";
            }
        }

        /// <Summary>Get the primary key data member name of this entity.</Summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName
        {
            // The key property is named here as text, so renaming nApiTokenUID also means changing
            // this string and the DataServiceKey argument.
            get { return "nApiTokenUID"; }
        }

        /// <Summary>Get the primary key value of this entity.</Summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override System.Guid PrimaryKey
        {
            // Reads the backing field, so the value is GuidNewRecord until Insert writes the new
            // key.
            get { return this._nApiTokenUID; }
        }

        #region Static Methods

        /**
        * This function will return a single record
        * 
        * @return The first matching record or null
        */
        public static ApiToken Retrieve(System.Guid id)
        {
            // The context opened here is disposed when the call returns. FirstOrDefault in the
            // overload has already read the row, so the returned entity remains usable, and the
            // result is null when no row matches.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return ApiToken.Retrieve(id, db);
            }
        }

        internal static ApiToken Retrieve(System.Guid id, CymeToDataContext db)
        {
            // When the procedure yields several rows, only the first is kept.
            return db.spl_ApiTokens_RETRIEVE(id).FirstOrDefault();
        }
        /*
         * This function will return a list of non-deleted (and Active if declared) records
         * 
         * @access public
         * @param bool $includeInactive (default is false)
         * @return array
         */
        public static IQueryable<ApiToken> GetList(System.Boolean includeInactive = false)
        {
            // The private context is disposed on return, which is why the overload reads the whole
            // list first.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return ApiToken.GetList(includeInactive, db);
            }
        }
        internal static IQueryable<ApiToken> GetList(System.Boolean includeInactive, CymeToDataContext db)
        {
            // includeInactive is passed to the procedure as 1 or 0. ToList reads every row before
            // the context is disposed. The returned IQueryable therefore wraps an in-memory list,
            // so further LINQ operators on it run in memory rather than in SQL.
            return db.spl_ApiTokens_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }



        /*
         * This function will return a filtered list of non-deleted (and Active if declared) records
         * 
         * @access public
         * @param bool $includeInactive (default is false)
         * @return array
         */

        public static System.Collections.Generic.IEnumerable<ApiToken> GetList(System.Linq.Expressions.Expression<Func<ApiToken, Boolean>> predicate, System.Boolean includeInactive = false)
        {
            // As with the other GetList, the overload reads the whole result before this context
            // is disposed.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return ApiToken.GetList(predicate, includeInactive, db);
            }
        }

        internal static System.Collections.Generic.IEnumerable<ApiToken> GetList(System.Linq.Expressions.Expression<Func<ApiToken, Boolean>> predicate, System.Boolean includeInactive, CymeToDataContext db)
        {
            // With includeInactive true only the predicate filters, so deleted rows come back as
            // well as inactive ones. Otherwise rows must also have lDeleted 0 and a nonzero
            // lActive.
            if (includeInactive)
            {
                // The predicate is an expression tree that LINQ to SQL translates into SQL. A
                // predicate that calls methods it cannot translate throws when the query runs.
                var results = from ob in db.ApiTokens.Where(predicate)
                              select ob;
                // ToList runs the query now, so the results outlive the context.
                return results.ToList<ApiToken>();
            }
            else
            {
                var results = from ob in db.ApiTokens.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                              select ob;
                return results.ToList<ApiToken>();
            }
        }


        #endregion Static Methods



        #region Database Access Methods (Also in MetTrackModel)


        /*
         * This function will insert a new record into the ApiToken table
         * 
         * @access internal 
         * @return Guid
         */
        internal override Guid Insert(CymeToDataContext db)
        {
            // This call comes first so that any stamp values it sets on this instance are in place
            // before the procedure arguments are read from it.
            UpdateControlFields(db, StampType.AddStamp);
            // Seeded with the marker key and passed by ref, so the procedure writes the new key
            // into it. If it comes back null, .Value throws InvalidOperationException.
            System.Nullable<System.Guid> insertedId = KnownGuids.GuidNewRecord;
            db.spl_ApiTokens_INSERT(this.cTokenName, this.cToken, this.nUserUID, this.nUserFacilityUID, this.tLastAccessed, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref insertedId);
            // The new key is copied back so that the instance and PrimaryKey refer to the saved
            // row.
            this.nApiTokenUID = insertedId.Value;
            return insertedId.Value;
        }

        /*
         * This function will update a record in the ApiToken table
         * 
         * @access internal
         * @return bool 
         */
        internal override bool Update(CymeToDataContext db)
        {
            // Stamps come first here for the same ordering reason as in Insert. The procedure
            // receives the update stamp ids, not the add stamp ids.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ApiTokens_UPDATE(this.nApiTokenUID, this.cTokenName, this.cToken, this.nUserUID, this.nUserFacilityUID, this.tLastAccessed, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);

            // Always returns true, because a failing procedure call surfaces as an exception
            // rather than as a false result.
            return true;
        }


        /*
         * This function will delete a record from the ApiToken table
         * 
         * @access internal
         * @return byte
         */
        internal override Byte Delete(CymeToDataContext db)
        {
            // Starts at 0 and is overwritten through ref by the procedure. The byte it leaves is
            // returned to the caller as is.
            System.Nullable<Byte> result = 0;
            // No stamp update runs here, so nUpdateUserUID and nUpdateFacilityUID are sent with
            // whatever values the instance currently holds.
            db.spl_ApiTokens_DELETE(this.nApiTokenUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref result);
            return result.Value;
        }
        #endregion Database Access Methods


        #endregion Class Definition
        #region Data Properties


        /// <summary>
        /// IsPrimaryKey marks the identity column for LINQ to SQL, and UpdateCheck.Never leaves it
        /// out of optimistic concurrency checks.
        /// </summary>
        [Required()]
        [Column(Storage = "_nApiTokenUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public System.Guid nApiTokenUID
        {
            get
            {
                return this._nApiTokenUID;
            }
            set
            {
                // Because of the equality guard, assigning the same value raises no notification.
                // SendPropertyChanging comes before the write and SendPropertyChanged after it, so
                // change tracking sees the old value first. Every data property setter below
                // follows this pattern.
                if (this._nApiTokenUID != value)
                {
                    this.SendPropertyChanging();
                    this._nApiTokenUID = value;
                    this.SendPropertyChanged("nApiTokenUID");
                }
            }
        }

        /// <summary>
        /// StringLength(150) matches the NVarChar(150) column, so a longer name fails model
        /// validation before it reaches the database.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(150)]
        [Column(Storage = "_cTokenName", DbType = "NVarChar(150) NOT NULL", CanBeNull = false)]
        public string cTokenName
        {
            get
            {
                return this._cTokenName;
            }
            set
            {
                if (this._cTokenName != value)
                {
                    this.SendPropertyChanging();
                    this._cTokenName = value;
                    this.SendPropertyChanged("cTokenName");
                }
            }
        }

        /// <summary>
        /// Has the same length and emptiness rules as cTokenName. The token text is passed
        /// unchanged to Insert and Update.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(150)]
        [Column(Storage = "_cToken", DbType = "NVarChar(150) NOT NULL", CanBeNull = false)]
        public string cToken
        {
            get
            {
                return this._cToken;
            }
            set
            {
                if (this._cToken != value)
                {
                    this.SendPropertyChanging();
                    this._cToken = value;
                    this.SendPropertyChanged("cToken");
                }
            }
        }


        /// <summary>
        /// This key is also used by the User association and by the FullName lookup.
        /// </summary>
        [ForeignKey("User", "Users", "nUserUID")]
        [Required()]
        [Column(Storage = "_nUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nUserUID
        {
            get
            {
                return this._nUserUID;
            }
            set
            {

                if (this._nUserUID != value)
                {
                    this.SendPropertyChanging();
                    this._nUserUID = value;
                    this.SendPropertyChanged("nUserUID");
                }
            }
        }




        /// <summary>
        /// Joins to Facility.nFacilityUID through the UserFacility association and, with nUserUID,
        /// limits the name uniqueness check in Validate.
        /// </summary>
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Required()]
        [Column(Storage = "_nUserFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nUserFacilityUID
        {
            get
            {
                return this._nUserFacilityUID;
            }
            set
            {

                if (this._nUserFacilityUID != value)
                {
                    this.SendPropertyChanging();
                    this._nUserFacilityUID = value;
                    this.SendPropertyChanged("nUserFacilityUID");
                }
            }
        }

        /// <summary>
        /// Nullable in both the column and the property, and passed unchanged to Insert and Update.
        /// </summary>
        [Column(Storage = "_tLastAccessed", DbType = "DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tLastAccessed
        {
            get
            {
                return this._tLastAccessed;
            }
            set
            {
                if (this._tLastAccessed != value)
                {
                    this.SendPropertyChanging();
                    this._tLastAccessed = value;
                    this.SendPropertyChanged("tLastAccessed");
                }
            }
        }




        /// <summary>
        /// lActive and lDeleted are stored as ints. GetList and Validate treat lDeleted 0 as not
        /// deleted and any nonzero lActive as active.
        /// </summary>
        [Required()]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get
            {
                return this._lActive;
            }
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




        [Required()]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get
            {
                return this._lDeleted;
            }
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




        [Required()]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get
            {
                return this._lApproved;
            }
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




        [Required()]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get
            {
                return this._lAdded;
            }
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
        /// The add and update stamp properties override base model members. Insert sends only the
        /// add stamp ids to its procedure, and Update sends only the update stamp ids.
        /// </summary>
        [Required()]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nAddFacilityUID
        {
            get
            {
                return this._nAddFacilityUID;
            }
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




        [Required()]
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nAddUserUID
        {
            get
            {
                return this._nAddUserUID;
            }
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
        /// tAddTime, tUpdateTime and tMobileTime are not among the procedure arguments of Insert or
        /// Update.
        /// </summary>
        [Required()]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tAddTime
        {
            get
            {
                return this._tAddTime;
            }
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




        [Required()]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nUpdateFacilityUID
        {
            get
            {
                return this._nUpdateFacilityUID;
            }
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



        [Required()]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nUpdateUserUID
        {
            get
            {
                return this._nUpdateUserUID;
            }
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



        [Required()]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tUpdateTime
        {
            get
            {
                return this._tUpdateTime;
            }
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


        [Required()]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tMobileTime
        {
            get
            {
                return this._tMobileTime;
            }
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
        /// Neither Insert nor Update passes this value to its procedure.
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

                if (this._tSystemUpdateTime != value)
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Nullable, and passed unchanged to both Insert and Update.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nImportUID
        {
            get
            {
                return this._nImportUID;
            }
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



        #endregion Data Properties


        #region Child Properties


        /// <summary>
        /// The association pairs this token's nUserFacilityUID with Facility.nFacilityUID. The
        /// setter only stores the reference: it neither changes nUserFacilityUID nor raises
        /// notifications.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Facility_ApiToken", Storage = "_UserFacility", ThisKey = "nUserFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        public Facility UserFacility
        {
            get
            {
                return this._UserFacility;
            }
            set
            {
                this._UserFacility = value;
            }
        }


        /// <summary>
        /// Works like UserFacility, pairing nUserUID with User.nUserUID, and likewise leaves the
        /// key untouched when set.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "User_ApiToken", Storage = "_User", ThisKey = "nUserUID", OtherKey = "nUserUID", IsForeignKey = true)]
        public User User
        {
            get
            {
                return this._User;
            }
            set
            {
                this._User = value;
            }
        }


        #endregion Child Properties
        #region Non-data Properties



        /// <summary>First and last name of the user the token belongs to, or an empty string
        /// when the user is not found.</summary>
        public string FullName
        {
            get
            {
                // Each read of the property opens a new context and queries the database. The
                // context is disposed before the value is returned.
                using (CymeToDataContext db = new CymeToDataContext())
                {
                    User user = (from x in db.Users where x.nUserUID == this.nUserUID select x).FirstOrDefault();
                    // Example: first name "Ann" and last name "Lee" give "Ann Lee". A null name
                    // part is concatenated as empty text.
                    if (user != null)
                        return user.cFirstName + " " + user.cLastName;
                    else return string.Empty;
                }
            }
        }

        #endregion Non-data Properties
    }
}
