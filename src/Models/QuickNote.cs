/*
 * Maps one row of dbo.QuickNotes for LINQ to SQL. Each row holds the cControl, cNoteName and mNote
 * strings plus the shared flag and audit columns, and the class wraps the stored procedures that
 * read and write it. Static Retrieve and GetList overloads open and dispose their own
 * CymeToDataContext, or use the caller's, and read rows into lists before disposal. Insert and
 * Update stamp control fields through the base class before calling their procedures, and Insert
 * stores the key the procedure hands back. Setters raise change-tracking notifications only for
 * real changes.
 */
namespace bravator.Models
{
    using bravator.Helpers;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Services.Common;
    using System.Linq;
    using System.Web.Script.Serialization;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;
    using Newtonsoft.Json;

    /// <summary>
    /// An object representation of the QuickNotes table.
    /// </summary>
    [DataServiceKey("nQuickNoteUID")]
    [Table(Name = "dbo.QuickNotes")]
    public class QuickNote : MetTrackModel
    {
        #region private member variables

        /// <summary>
        /// Primary key backing field. It starts as the GuidNewRecord marker and is replaced by
        /// Insert with the key the procedure returns.
        /// </summary>
        private System.Guid _nQuickNoteUID;
        /// <summary>
        /// The three string fields start null. Their Required(AllowEmptyStrings=true) attributes
        /// reject null but accept "", so model validation fails until each is assigned.
        /// </summary>
        private string _cControl;
        private string _cNoteName;
        private string _mNote;
        /// <summary>
        /// GetList with a predicate reads nonzero here as active and nonzero in _lDeleted as
        /// deleted.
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
        /// <summary>
        /// Never sent by Insert or Update in this class, along with the other time fields.
        /// </summary>
        private Nullable<System.DateTime> _tSystemUpdateTime;
        private Nullable<System.Guid> _nImportUID;

        #endregion private member variables

        #region constructor methods

        /// <summary>
        /// Runs once, before the first instance is created or a static member is used, and
        /// registers the provider at that point.
        /// </summary>
        static QuickNote()
        {
            // This statement effectively associates the DataAnnotations with the the properties so they are used by MVC's data interpretation.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(QuickNote)), typeof(QuickNote));
        }

        public QuickNote()
        {
            // The marker stays the key, and PrimaryKey returns it, until Insert replaces it.
            this.nQuickNoteUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        #endregion constructor methods

        #region standard model properties and methods

        /// <summary>
        /// Must equal the Table attribute's name without the schema. These three properties are
        /// kept out of Json.NET and JavaScriptSerializer output.
        /// </summary>
        [JsonIgnore(), ScriptIgnore()]
        public override string TableName { get { return "QuickNotes"; } }

        [JsonIgnore(), ScriptIgnore()]
        public override string PrimaryKeyName { get { return "nQuickNoteUID"; } }

        /// <summary>
        /// Follows nQuickNoteUID, so it reads the marker before insert and the stored key after.
        /// </summary>
        [JsonIgnore(), ScriptIgnore()]
        public override Guid PrimaryKey { get { return this.nQuickNoteUID; } }

        /// <summary>
        /// Retrieve object from database.
        /// </summary>
        /// <param name="id">Unique identifier of the QuickNote</param>
        /// <returns></returns>
        public static QuickNote Retrieve(Guid id)
        {
            // FirstOrDefault inside the internal overload reads the row before this using block
            // disposes the context.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return QuickNote.Retrieve(id, db);
            }
        }

        /// <summary>
        /// Retrieve object from database.
        /// </summary>
        /// <param name="id">Unique identifier of the QuickNote</param>
        /// <param name="db">CymeToDataContext object</param>
        /// <returns></returns>
        internal static QuickNote Retrieve(Guid id, CymeToDataContext db)
        {
            // Null when no row comes back; only the first row when several do.
            return db.spl_QuickNotes_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Gets a list of QuickNote.
        /// </summary>
        /// <param name="includeInactive">True to include the inactive QuickNote.</param>
        /// <returns></returns>
        public static IQueryable<QuickNote> GetList(bool includeInactive = false)
        {
            // The returned list was filled before disposal, so it remains usable after the context
            // closes.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return QuickNote.GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// Gets a list of QuickNote.
        /// </summary>
        /// <param name="includeInactive">True to include the inactive QuickNote.</param>
        /// <param name="db">CymeToDataContext object.</param>
        /// <returns></returns>
        internal static IQueryable<QuickNote> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The procedure receives 1 or 0 and decides which rows that covers. ToList reads them
            // while the context is open.
            var quickNotes = db.spl_QuickNotes_LIST(includeInactive ? 1 : 0).ToList();
            // Callers' further query operators run in memory over this list, not against the
            // database.
            return quickNotes.AsQueryable();
        }
        
		/// <summary>       
		/// Gets a list of QuickNote filtered by predicate.    
		/// </summary> 
		/// <param name="predicate">Predicate that defines the filter.</param>  
		/// <param name="includeInactive">True to include the inactive QuickNote.</param>       
		/// <returns></returns>      
		public static IEnumerable<QuickNote> GetList(Expression<Func<QuickNote, bool>> predicate, bool includeInactive = false)  
		{
			using (CymeToDataContext db = new CymeToDataContext()) 
			{ 
				// The internal overload returns a filled list, so disposing the context afterwards
				// leaves the result intact.
				return GetList(predicate, includeInactive, db);  
			}   
		}

		/// <summary>        
		/// Gets a list of QuickNote filtered by predicate.    
		/// </summary>   
		/// <param name="predicate">Predicate that defines the filter.</param> 
		/// <param name="includeInactive">True to include the inactive QuickNote.</param>
		/// <param name="db">CymeToDataContext object.</param>     
		/// <returns></returns>     
		internal static IEnumerable<QuickNote> GetList(Expression<Func<QuickNote, bool>> predicate, bool includeInactive, CymeToDataContext db)  
		{ 
			if (includeInactive)  
			{ 
				// The predicate is translated into SQL. A predicate using members or methods the
				// provider cannot translate makes ToList throw.
				var items = from ob in db.QuickNotes.Where<QuickNote>(predicate) select ob;       
				return items.ToList();      
			} 
			else      
			{
				// Example: lActive=3, lDeleted=0 is kept; lActive=0 or any nonzero lDeleted drops
				// the row. The flag-only GetList leaves this rule to its procedure instead.
				var items = from ob in db.QuickNotes.Where<QuickNote>(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob;    
				return items.ToList(); 
			}       
		} 	 

        /// <summary>
        /// Inserts row into database.
        /// </summary>
        /// <param name="db">CymeToDataContext object</param>
        /// <returns></returns>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Runs before the parameters are read, so whatever it sets on this object, such as the
            // add facility and user, is what the procedure gets.
            this.UpdateControlFields(db, StampType.AddStamp);

            // Passed by ref; the procedure replaces the marker with the new key.
            Guid? uid = GuidHelper.KnownGuids.GuidNewRecord;
            // The strings go in as held, and the key, update fields and times are not sent.
            db.spl_QuickNotes_INSERT(this.cControl, this.cNoteName, this.mNote, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref uid);

            // .Value throws InvalidOperationException if the procedure leaves uid null. Otherwise
            // the key is stored through the setter and becomes PrimaryKey.
            this.nQuickNoteUID = uid.Value;

            return uid.Value;
        }

        /// <summary>
        /// Updates row in database.
        /// </summary>
        /// <param name="db">CymeToDataContext object</param>
        /// <returns></returns>
        internal override bool Update(CymeToDataContext db)
        {
            // Stamps update values before the parameter list reads them.
            this.UpdateControlFields(db, StampType.UpdateStamp);

            // The key selects the row. Add fields and times are not sent, and the object is not
            // re-read afterwards.
            db.spl_QuickNotes_UPDATE(this.nQuickNoteUID, this.cControl, this.cNoteName, this.mNote, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);

            // True whenever the call returns; errors arrive only as exceptions from the procedure
            // call.
            return true;
        }

        /// <summary>
        /// Deletes the row in the database.
        /// </summary>
        /// <param name="db">CymeToDataContext object</param>
        /// <returns></returns>
        internal override Byte Delete(CymeToDataContext db)
        {
            Byte? rv = 0;

            // No stamp step precedes this call, so the update user and facility are the values
            // already on the object.
            db.spl_QuickNotes_DELETE(this.nQuickNoteUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref rv);

            // The procedure decides the byte's meaning; .Value throws if it sets rv to null.
            return rv.Value;
        }

        #endregion //standard model properties and methods

        #region columns defined in the QuickNotes table

        /// <summary>
        /// nQuickNoteUID
        /// </summary>
        [Required(), Column(Storage = "_nQuickNoteUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public System.Guid nQuickNoteUID
        {
            // Loading a row writes _nQuickNoteUID directly through the Storage mapping and skips
            // this setter.
            get { return this._nQuickNoteUID; }
            set
            {
                // An unchanged key raises no events. Changing notifies before the assignment and
                // Changed after, the order change tracking needs.
                if ((this._nQuickNoteUID != value))
                {
                    this.SendPropertyChanging();
                    this._nQuickNoteUID = value;
                    this.SendPropertyChanged("nQuickNoteUID");
                }
            }
        }

        /// <summary>
        /// cControl
        /// </summary>
        [Required(AllowEmptyStrings=true)]
        [StringLength(100)]
        [Column(Storage = "_cControl", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string cControl
        {
            // StringLength(100) matches the NVarChar(100) column, so validation rejects text
            // longer than the column holds.
            get { return this._cControl; }
            set
            {
                // String != compares content, so assigning equal text from another instance raises
                // no notification.
                if ((this._cControl != value))
                {
                    this.SendPropertyChanging();
                    this._cControl = value;
                    this.SendPropertyChanged("cControl");
                }
            }
        }

        /// <summary>
        /// cNoteName
        /// </summary>
        [Required(AllowEmptyStrings=true)]
        [StringLength(100)]
        [Column(Storage = "_cNoteName", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string cNoteName
        {
            // Like cControl, limited to 100 characters by both the attribute and the column type.
            get { return this._cNoteName; }
            set
            {
                if ((this._cNoteName != value))
                {
                    this.SendPropertyChanging();
                    this._cNoteName = value;
                    this.SendPropertyChanged("cNoteName");
                }
            }
        }

        /// <summary>
        /// mNote
        /// </summary>
        [Required(AllowEmptyStrings=true)]
        [Column(Storage = "_mNote", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string mNote
        {
            // NVarChar(MAX) with no StringLength attribute, so validation sets no length limit;
            // only null is rejected.
            get { return this._mNote; }
            set
            {
                if ((this._mNote != value))
                {
                    this.SendPropertyChanging();
                    this._mNote = value;
                    this.SendPropertyChanged("mNote");
                }
            }
        }

        /// <summary>
        /// lActive
        /// </summary>
        [Required(), Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            // Overrides the base member; the predicate GetList treats any nonzero value as active.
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

        /// <summary>
        /// lDeleted
        /// </summary>
        [Required(), Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            // Only rows with exactly 0 here pass the predicate GetList when includeInactive is
            // false.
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

        /// <summary>
        /// lApproved
        /// </summary>
        [Required(), Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// lAdded
        /// </summary>
        [Required(), Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// nAddFacilityUID
        /// </summary>
        [Required(), Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// nAddUserUID
        /// </summary>
        [Required(), Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// tAddTime
        /// </summary>
        [Required(), Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tAddTime
        {
            get { return this._tAddTime; }
            set
            {
                // DateTime equality ignores Kind, so assigning the same ticks with another Kind is
                // not a change here.
                if ((this._tAddTime != value))
                {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

        /// <summary>
        /// nUpdateFacilityUID
        /// </summary>
        [Required(), Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// nUpdateUserUID
        /// </summary>
        [Required(), Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// tUpdateTime
        /// </summary>
        [Required(), Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// tMobileTime
        /// </summary>
        [Required(), Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tMobileTime
        {
            // Not sent to any procedure in this class; it changes only in memory or when a row is
            // loaded.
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
        /// tSystemUpdateTime
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime")]
        public override Nullable<System.DateTime> tSystemUpdateTime
        {
            get { return this._tSystemUpdateTime; }
            set
            {
                // Lifted comparison: null against a time counts as a change, null against null
                // does not.
                if ((this._tSystemUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// nImportUID
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier")]
        public Nullable<System.Guid> nImportUID
        {
            get { return this._nImportUID; }
            set
            {
                // Sent by both Insert and Update, so its current value, null included, is written
                // each time.
                if ((this._nImportUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }

        #endregion //columns defined in the QuickNotes table
    }
}
