/*
 * Maps the dbo.Prompts table to a LINQ to SQL entity and wraps its stored procedures for reading,
 * listing, inserting, updating and deleting rows. Each public static Retrieve and GetList overload
 * opens a CymeToDataContext and passes it to an internal overload that also accepts a caller's
 * context, and results are materialized before that context is disposed. Insert, Update and Delete
 * take a context and first run UpdateControlFields, so the audit values passed to the procedures
 * are already set on the object. Mapped property setters raise change notifications only on a real
 * change. Validate checks the prompt name for presence and uniqueness and then runs the base
 * validation.
 */
using GuidHelper;
using Microsoft.SqlServer.Server;
using bravator.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Mvc;

namespace bravator.Models
{
    /// <summary>
    /// Table maps the class to dbo.Prompts for LINQ to SQL, DataServiceKey names nPromptUID as the
    /// entity key for data services, and MetadataType points validation and display attributes at
    /// Prompt_MetaData.
    /// </summary>
    [Table(Name = "dbo.Prompts"), System.Data.Services.Common.DataServiceKey("nPromptUID")]
    [MetadataType(typeof(Prompt_MetaData))]
    public  class Prompt : MetTrackModel
    {
        /// <summary>
        /// Backing field for the primary key; the constructor sets it to the new-record marker and
        /// Insert replaces it with the key the procedure hands back.
        /// </summary>
        private System.Guid _nPromptUID;

        /// <summary>
        /// Foreign key to PromptTypes; it is also the ThisKey of the PromptType association and the
        /// lookup key used by PromptTypeDisplay.
        /// </summary>
        private System.Guid _nPromptTypeUID;

        private string _cPromptName;

        private string _mNotes;

        /// <summary>
        /// Stored as an int rather than a bool; the list filter treats any nonzero value as active.
        /// </summary>
        private int _lActive;

        /// <summary>
        /// Rows with 0 here count as not deleted, both in the list filter and in the
        /// name-uniqueness check in Validate.
        /// </summary>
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
        /// Filled through the PromptType association; PromptTypeDisplay does not read it and looks
        /// the type up again by key.
        /// </summary>
        private PromptType _PromptType;

        /// <summary>
        /// Registers the associated-metadata provider once per AppDomain, so TypeDescriptor-based
        /// consumers such as data-annotation validation see the attributes declared on
        /// Prompt_MetaData as if they were on Prompt.
        /// </summary>
        static Prompt()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Prompt)), typeof(Prompt));
        }

        /// <summary>
        /// A new instance carries the GuidNewRecord marker as its key until Insert overwrites it,
        /// which is how IsNewRecord checks can tell an unsaved object.
        /// </summary>
        public Prompt()
        {
            //default constructor
            nPromptUID = KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// These overrides expose the table name, key column name and key value to the base class,
        /// while JsonIgnore and ScriptIgnore keep them out of output from both Json.NET and
        /// JavaScriptSerializer.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName
        {
            get { return "Prompts"; }
        }
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nPromptUID"; }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override System.Guid PrimaryKey
        {
            get { return nPromptUID; }
        }

        /// <summary>
        /// The context lives only for this call and is disposed when the using statement ends,
        /// right after the result is returned.
        /// </summary>
        public static Prompt Retrieve(System.Guid id)
        {
            using(var db = new CymeToDataContext())
            return Retrieve(id, db);
        }
        /// <summary>
        /// Lets a caller reuse one context across several calls; FirstOrDefault takes the first row
        /// the procedure returns and yields null when no row matches.
        /// </summary>
        internal static Prompt Retrieve(System.Guid id, CymeToDataContext db)
        {
            return db.spl_Prompts_RETRIEVE(id).FirstOrDefault();        
        }

        /// <summary>
        /// Opening and disposing a context here works only because the internal overload fully
        /// reads the rows before the using statement ends.
        /// </summary>
        public static IQueryable<Prompt> GetList(bool includeInactive = false)
        {
            using(var db = new CymeToDataContext())
            return GetList(includeInactive, db);
        }
        internal static IQueryable<Prompt> GetList(bool includeInactive, CymeToDataContext db)
        {
            // includeInactive reaches the procedure as 1 or 0; ToList runs the procedure at once,
            // so the returned IQueryable wraps an in-memory list and no longer touches the
            // database.
            return db.spl_Prompts_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }
        /// <summary>
        /// Filters the Prompts table with a caller-supplied expression that LINQ to SQL translates
        /// to SQL, so the predicate may only use members and methods it can translate.
        /// </summary>
        public static IEnumerable<Prompt> GetList(System.Linq.Expressions.Expression<Func<Prompt, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            return GetList(predicate, includeInactive, db);
        }
        internal static IEnumerable<Prompt> GetList(System.Linq.Expressions.Expression<Func<Prompt, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive true only the predicate applies; otherwise rows must also have
            // lDeleted 0 and a nonzero lActive, so a row with lActive 2 and lDeleted 0 is returned
            // while one with lActive 0 is not.
            if (includeInactive)
            {
                var t = db.Prompts.Where(predicate).Select(ob => ob);
                // ToList executes the query while the context is still open, which the public
                // overload relies on.
                return t.ToList();
            }
            else
            {
                var t = db.Prompts.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return t.ToList();
            }
        }
        internal override System.Guid Insert(CymeToDataContext db)
        {
            // Must run before the procedure call so the add-time control values it sets on this
            // object are the ones passed to spl_Prompts_INSERT.
            this.UpdateControlFields(db, StampType.AddStamp);
            // newID is an in/out parameter: it goes in as the new-record marker and the procedure
            // writes the created key back through ref.
            System.Nullable<System.Guid> newID = KnownGuids.GuidNewRecord;
            db.spl_Prompts_INSERT(nPromptTypeUID, cPromptName, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newID);
            // Copies the returned key into nPromptUID, raising change notifications, so the object
            // now holds its saved key; if the procedure leaves newID null, Value throws
            // InvalidOperationException before anything is assigned.
            nPromptUID = newID.Value;
            return newID.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // Sets the update control values first, since nUpdateFacilityUID and nUpdateUserUID
            // are passed straight to the procedure.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Prompts_UPDATE(nPromptUID, nPromptTypeUID, cPromptName, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // Returns true whatever the procedure did; only an exception from the call reaches the
            // caller as a failure.
            return true;
        }

        internal override byte Delete(CymeToDataContext db)
        {
            // Status byte the procedure fills through ref; it starts at 0, and its meaning is
            // defined by the procedure.
            System.Nullable<byte> returnValue = 0;
            // Delete takes an update stamp rather than an add stamp because the procedure receives
            // the updating user and facility.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Prompts_DELETE(nPromptUID, nUpdateUserUID, nUpdateFacilityUID, ref returnValue);
            // If the procedure sets the status to null, Value throws InvalidOperationException.
            return returnValue.Value;
        }

        
        /// <summary>
        /// The setter raises SendPropertyChanging and SendPropertyChanged only when the value
        /// differs, a pattern every mapped property below follows; UpdateCheck.Never keeps the key
        /// out of optimistic concurrency checks.
        /// </summary>
        [Required]
        [Column(Storage = "_nPromptUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public System.Guid nPromptUID
        {
            get { return this._nPromptUID; }
            set
            {
                if ((this._nPromptUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPromptUID = value;
                    this.SendPropertyChanged("nPromptUID");
                }
            }
        }

		/// <summary>
		/// The helper ForeignKey attribute names the related entity, its table and the key column
		/// used to join them.
		/// </summary>
		[bravator.Helpers.ForeignKey("PromptType", "PromptTypes", "nPromptTypeUID")]
        [Required]
        [Column(Storage = "_nPromptTypeUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nPromptTypeUID
        {
            get { return this._nPromptTypeUID; }
            set
            {
                if ((this._nPromptTypeUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPromptTypeUID = value;
                    this.SendPropertyChanged("nPromptTypeUID");
                }
            }
        }

        /// <summary>
        /// AllowEmptyStrings lets an empty name pass this attribute, so blank names are rejected
        /// only by Validate; StringLength 150 matches the NVarChar(150) column.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(150)]
        [Column(Storage = "_cPromptName", DbType = "NVarChar(150) NOT NULL", CanBeNull = false)]
        public string cPromptName
        {
            get { return this._cPromptName; }
            set
            {
                if ((this._cPromptName != value))
                {
                    this.SendPropertyChanging();
                    this._cPromptName = value;
                    this.SendPropertyChanged("cPromptName");
                }
            }
        }

        
        /// <summary>
        /// Nullable NVarChar(MAX) column with no length annotation, so notes may be null or of any
        /// length.
        /// </summary>
        [Column(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mNotes
        {
            get { return this._mNotes; }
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
        public override int lAdded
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
        public override System.Guid nAddFacilityUID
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
        public override System.Guid nAddUserUID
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
        public override System.Guid nUpdateFacilityUID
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
        public override System.Guid nUpdateUserUID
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
        /// Nullable and not passed to any of the procedures called in this class.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.Nullable<System.DateTime> tSystemUpdateTime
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

        /// <summary>
        /// Nullable; Insert and Update pass it to the procedures as it stands.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nImportUID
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

        /// <summary>
        /// Joins this prompt to the PromptType whose nPromptTypeUID matches its own; the plain
        /// setter raises no change notification, the serializers skip it so a serialized prompt
        /// does not pull in its type, and EditorBrowsable hides it from IntelliSense.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "PromptType_Prompt", Storage = "_PromptType", ThisKey = "nPromptTypeUID", OtherKey = "nPromptTypeUID", IsForeignKey = true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public PromptType PromptType
        {
            get { return this._PromptType; }
            set { this._PromptType = value; }
        }

        public string PromptTypeDisplay
        {
            get
            {
                // A type key still holding the new-record marker has nothing to look up, so an
                // empty string is returned without a database call.
                if (nPromptTypeUID.IsNewRecord()) return String.Empty;

                // Each read calls PromptType.Retrieve again instead of using the PromptType field,
                // so reading this for many prompts makes one call per prompt.
                var obj = PromptType.Retrieve(nPromptTypeUID);
                if (obj == null) return String.Empty;

                // A null display text becomes an empty string, so all three paths return a
                // non-null string.
                return obj.cPromptTypeDisplay ?? "";
            }
        }

        #region Validate

        /// <summary>
        /// The name checks run before base.Validate, and both add to the same ModelStateDictionary,
        /// so a caller sees the errors from both together.
        /// </summary>
        public override void Validate(CymeToDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            //form value provider puts AttemptedValue into the model value field.
            if(state.ContainsKey("cPromptName")) cPromptName = state["cPromptName"].Value.AttemptedValue;

            #region special case
            // Whitespace-only names fail as required, which is stricter than the Required
            // attribute that allows empty strings; the uniqueness query runs only for non-blank
            // names.
            if (string.IsNullOrWhiteSpace(cPromptName)) state.AddModelError("cPromptName", L.__("VALIDATION_FIELD_REQUIRED"));
            else
            {
                // Fails when another undeleted prompt has the same name, excluding this one by key
                // so an unchanged re-save passes; e.g. saving a new prompt named "Pain" while an
                // inactive but undeleted "Pain" row exists adds the unique error. The comparison
                // runs in SQL, so case handling follows the column's collation.
                if (db.Prompts.Any(p => p.cPromptName == cPromptName && p.lDeleted == 0 && p.nPromptUID != nPromptUID))
                    state.AddModelError("cPromptName", L.__("VALIDATION_ERROR_MSG_UNIQUE"));
            }
            #endregion
            // Runs last, so base-class errors are added alongside any name errors already
            // recorded.
            base.Validate(db, state, formData);
        }
        #endregion
    }
}
