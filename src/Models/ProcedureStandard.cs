/*
 * Maps one row of dbo.ProcedureStandards for LINQ to SQL and wraps the stored procedures that read
 * and write it. The static Retrieve and GetList overloads either open their own CymeToDataContext
 * and dispose it when the call ends, or use one the caller passes in. In both cases rows are read
 * into memory before the context can go away. Insert and Update first stamp control fields through
 * the base class's UpdateControlFields, then pass column values to their procedures, and Insert
 * copies the generated key back. Delete calls its procedure directly and returns the byte it
 * reports. Column setters raise change-tracking notifications only when the value differs.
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
    /// An object representation of the ProcedureStandards table.
    /// </summary>
    [DataServiceKey("nProcedureStandardUID")]
    [Table(Name = "dbo.ProcedureStandards")]
    public class ProcedureStandard : MetTrackModel
    {
        #region private member variables

        /// <summary>
        /// Primary key backing field. The constructor seeds it with
        /// GuidHelper.KnownGuids.GuidNewRecord, and Insert overwrites it with the key the insert
        /// procedure hands back.
        /// </summary>
        private System.Guid _nProcedureStandardUID;
        /// <summary>
        /// Nullable link to a procedure row. Nothing here requires it to be set, and a null is
        /// passed as-is to the insert and update procedures.
        /// </summary>
        private Nullable<System.Guid> _nProcedureUID;
        private Nullable<System.Guid> _nTypeUID;
        /// <summary>
        /// Stored and passed to the insert and update procedures; nothing in this class reads its
        /// value.
        /// </summary>
        private int _lAlternate;
        /// <summary>
        /// GetList with a predicate treats nonzero as active here and nonzero as deleted in
        /// _lDeleted.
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
        private Nullable<System.DateTime> _tSystemUpdateTime;
        private Nullable<System.Guid> _nImportUID;
        /// <summary>
        /// Backing field for the Type association. It holds whatever was assigned and is not kept
        /// in step with _nTypeUID by this class.
        /// </summary>
        private Type _Type;

        /// <summary>
        /// Backing field for the Procedure association; like _Type, it is independent of the key
        /// field it relates to.
        /// </summary>
        private Procedure _Procedure;

        #endregion private member variables

        #region constructor methods

        /// <summary>
        /// Runs once, before the first instance is created or a static member is used, so the
        /// provider registration happens at that point and not earlier.
        /// </summary>
        static ProcedureStandard()
        {
            // This statement effectively associates the DataAnnotations with the the properties so they are used by MVC's data interpretation.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ProcedureStandard)), typeof(ProcedureStandard));
        }

        public ProcedureStandard()
        {
            // A new object carries the GuidNewRecord marker rather than a generated Guid, so
            // PrimaryKey returns that marker until Insert assigns the key from the procedure.
            this.nProcedureStandardUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        #endregion constructor methods

        #region standard model properties and methods

        /// <summary>
        /// Must match the Table attribute's name without the schema. JsonIgnore and ScriptIgnore
        /// keep this and the next two properties out of Json.NET and JavaScriptSerializer output.
        /// </summary>
        [JsonIgnore(), ScriptIgnore()]
        public override string TableName { get { return "ProcedureStandards"; } }

        [JsonIgnore(), ScriptIgnore()]
        public override string PrimaryKeyName { get { return "nProcedureStandardUID"; } }

        /// <summary>
        /// Reads through nProcedureStandardUID, so it gives the marker before insert and the stored
        /// key after.
        /// </summary>
        [JsonIgnore(), ScriptIgnore()]
        public override Guid PrimaryKey { get { return this.nProcedureStandardUID; } }

        /// <summary>
        /// Retrieve object from database.
        /// </summary>
        /// <param name="id">Unique identifier of the ProcedureStandard</param>
        /// <returns></returns>
        public static ProcedureStandard Retrieve(Guid id)
        {
            // The context lives only for this call. FirstOrDefault inside the internal overload
            // enumerates the result before the using block disposes it.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return ProcedureStandard.Retrieve(id, db);
            }
        }

        /// <summary>
        /// Retrieve object from database.
        /// </summary>
        /// <param name="id">Unique identifier of the ProcedureStandard</param>
        /// <param name="db">CymeToDataContext object</param>
        /// <returns></returns>
        internal static ProcedureStandard Retrieve(Guid id, CymeToDataContext db)
        {
            // Yields null when the procedure returns no row, and only the first row if it returns
            // several.
            return db.spl_ProcedureStandards_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Gets a list of ProcedureStandard.
        /// </summary>
        /// <param name="includeInactive">True to include the inactive ProcedureStandard.</param>
        /// <returns></returns>
        public static IQueryable<ProcedureStandard> GetList(bool includeInactive = false)
        {
            // The context is disposed on return, yet the result stays usable because the internal
            // overload has already copied the rows into a list.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return ProcedureStandard.GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// Gets a list of ProcedureStandard.
        /// </summary>
        /// <param name="includeInactive">True to include the inactive ProcedureStandard.</param>
        /// <param name="db">CymeToDataContext object.</param>
        /// <returns></returns>
        internal static IQueryable<ProcedureStandard> GetList(bool includeInactive, CymeToDataContext db)
        {
            // includeInactive becomes 1 or 0 for the procedure, which decides which rows that
            // covers. ToList reads them all now, while the context is still open.
            var procedureStandards = db.spl_ProcedureStandards_LIST(includeInactive ? 1 : 0).ToList();
            // AsQueryable wraps the in-memory list, so any Where or OrderBy a caller adds runs as
            // LINQ to Objects, not as SQL.
            return procedureStandards.AsQueryable();
        }
        
		/// <summary>       
		/// Gets a list of ProcedureStandard filtered by predicate.    
		/// </summary> 
		/// <param name="predicate">Predicate that defines the filter.</param>  
		/// <param name="includeInactive">True to include the inactive ProcedureStandard.</param>       
		/// <returns></returns>      
		public static IEnumerable<ProcedureStandard> GetList(Expression<Func<ProcedureStandard, bool>> predicate, bool includeInactive = false)  
		{
			// Same lifetime pattern as the other public overloads: the internal call returns a
			// filled list before disposal.
			using (CymeToDataContext db = new CymeToDataContext()) 
			{ 
				return GetList(predicate, includeInactive, db);  
			}   
		}

		/// <summary>        
		/// Gets a list of ProcedureStandard filtered by predicate.    
		/// </summary>   
		/// <param name="predicate">Predicate that defines the filter.</param> 
		/// <param name="includeInactive">True to include the inactive ProcedureStandard.</param>
		/// <param name="db">CymeToDataContext object.</param>     
		/// <returns></returns>     
		internal static IEnumerable<ProcedureStandard> GetList(Expression<Func<ProcedureStandard, bool>> predicate, bool includeInactive, CymeToDataContext db)  
		{ 
			// The branches differ only by the flag filter. With includeInactive true, a matching
			// row is returned whatever its lActive and lDeleted values.
			if (includeInactive)  
			{ 
				// Passing an Expression composes the predicate into the LINQ to SQL query. It may
				// use only members and methods the provider can translate, otherwise ToList
				// throws.
				var items = from ob in db.ProcedureStandards.Where<ProcedureStandard>(predicate) select ob;       
				return items.ToList();      
			} 
			else      
			{
				// The rule is written in code here, whereas the flag-only GetList leaves it to the
				// LIST procedure. Example: lActive=1, lDeleted=0 is kept; lActive=1, lDeleted=1 is
				// dropped; lActive=0, lDeleted=0 is dropped; lActive=2, lDeleted=0 is kept because
				// any nonzero counts.
				var items = from ob in db.ProcedureStandards.Where<ProcedureStandard>(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob;    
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
            // Runs before the parameter list below is read, so any values it sets on this object,
            // such as the add facility and user, reach the procedure.
            this.UpdateControlFields(db, StampType.AddStamp);

            // Seeded with the marker and passed by ref; the procedure writes the new key into it.
            Guid? uid = GuidHelper.KnownGuids.GuidNewRecord;
            // Only these values are sent. The key, the update fields and all the time columns are
            // not, so values held in them are not written by this call.
            db.spl_ProcedureStandards_INSERT(this.nProcedureUID, this.nTypeUID, this.lAlternate, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref uid);

            // If the procedure leaves uid null, .Value throws InvalidOperationException before the
            // object changes. Otherwise the setter stores the key and raises change notifications,
            // and PrimaryKey returns it from then on.
            this.nProcedureStandardUID = uid.Value;

            // Returns the same key the object now holds.
            return uid.Value;
        }

        /// <summary>
        /// Updates row in database.
        /// </summary>
        /// <param name="db">CymeToDataContext object</param>
        /// <returns></returns>
        internal override bool Update(CymeToDataContext db)
        {
            // As in Insert, the stamp runs before the parameters are read, so its update user and
            // facility values are the ones sent.
            this.UpdateControlFields(db, StampType.UpdateStamp);

            // The key selects the row. The add fields and the time columns are not sent, and the
            // object is not re-read afterwards, so any values the procedure sets stay unseen here.
            db.spl_ProcedureStandards_UPDATE(this.nProcedureStandardUID, this.nProcedureUID, this.nTypeUID, this.lAlternate, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);

            // Returns true whenever the procedure call returns. A failure reaches the caller only
            // as an exception from the call.
            return true;
        }

        /// <summary>
        /// Deletes the row in the database.
        /// </summary>
        /// <param name="db">CymeToDataContext object</param>
        /// <returns></returns>
        internal override Byte Delete(CymeToDataContext db)
        {
            // Seeded with 0; the procedure's output value replaces it.
            Byte? rv = 0;

            // No stamp step precedes this call, so the update user and facility are whatever the
            // object already holds.
            db.spl_ProcedureStandards_DELETE(this.nProcedureStandardUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref rv);

            // The procedure defines what the byte means. .Value throws if the procedure leaves rv
            // null.
            return rv.Value;
        }

        #endregion //standard model properties and methods

        #region columns defined in the ProcedureStandards table

        /// <summary>
        /// nProcedureStandardUID
        /// </summary>
        [Required(), Column(Storage = "_nProcedureStandardUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public System.Guid nProcedureStandardUID
        {
            // LINQ to SQL reads and writes _nProcedureStandardUID directly through the Storage
            // mapping, so loading a row bypasses this setter and raises no notifications.
            get { return this._nProcedureStandardUID; }
            set
            {
                // An equal value skips both notifications. SendPropertyChanging runs before the
                // assignment and SendPropertyChanged after it, so change tracking can see the old
                // value first. UpdateCheck.Never keeps the key out of optimistic concurrency
                // comparisons.
                if ((this._nProcedureStandardUID != value))
                {
                    this.SendPropertyChanging();
                    this._nProcedureStandardUID = value;
                    this.SendPropertyChanged("nProcedureStandardUID");
                }
            }
        }

        /// <summary>
        /// nProcedureUID
        /// </summary>
        [ForeignKey("Procedure", "Procedures", "nProcedureUID")]
        [Column(Storage = "_nProcedureUID", DbType = "UniqueIdentifier")]
        public Nullable<System.Guid> nProcedureUID
        {
            get { return this._nProcedureUID; }
            set
            {
                // != on Nullable<Guid> is lifted: null against a value counts as a change, and
                // null against null does not.
                if ((this._nProcedureUID != value))
                {
                    this.SendPropertyChanging();
                    this._nProcedureUID = value;
                    this.SendPropertyChanged("nProcedureUID");
                }
            }
        }

        /// <summary>
        /// nTypeUID
        /// </summary>
        [ForeignKey("Type", "Types", "nTypeUID")]
        [Column(Storage = "_nTypeUID", DbType = "UniqueIdentifier")]
        public Nullable<System.Guid> nTypeUID
        {
            get { return this._nTypeUID; }
            set
            {
                if ((this._nTypeUID != value))
                {
                    this.SendPropertyChanging();
                    this._nTypeUID = value;
                    this.SendPropertyChanged("nTypeUID");
                }
            }
        }


        /// <summary>
        /// lAlternate
        /// </summary>
        [Required(), Column(Storage = "_lAlternate", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lAlternate
        {
            get { return this._lAlternate; }
            set
            {
                if ((this._lAlternate != value))
                {
                    this.SendPropertyChanging();
                    this._lAlternate = value;
                    this.SendPropertyChanged("lAlternate");
                }
            }
        }

        /// <summary>
        /// lActive
        /// </summary>
        [Required(), Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            // Overrides the base class's member; the predicate GetList filters on it as nonzero
            // meaning active.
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
            // The predicate GetList keeps only rows where this is exactly 0 unless includeInactive
            // is true.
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
                // DateTime equality compares ticks only, so assigning the same instant with a
                // different Kind raises no notification and keeps the old Kind.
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
            // Not passed to any procedure in this class; it changes only in memory or when loaded.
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
                // Nullable and never sent by Insert or Update here; a lifted comparison treats
                // null against a time as a change.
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
                // Sent by both Insert and Update, so a null here writes a null to the row.
                if ((this._nImportUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }

        #endregion //columns defined in the ProcedureStandards table

		#region relationships with other tables

        /// <summary>
		/// Type reference by ProcedureStandard.LU_TypeUID_Type_ProcedureStandard.
		/// </summary>
        [JsonIgnore(), ScriptIgnore()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Type_ProcedureStandard", Storage = "_Type", ThisKey = "nTypeUID", OtherKey = "nTypeUID", IsForeignKey = true)]
        public Type Type
        {
            get
            {
                // Returns only what was assigned or materialized; this class does not look the
                // Type up by nTypeUID.
                return this._Type;
            }
            set
            {
                // Stores the reference without change notifications and leaves nTypeUID as it was,
                // so Insert and Update keep sending the old nTypeUID.
                this._Type = value;
            }
        }        

		/// <summary>
		/// Procedure reference by ProcedureStandard.LU_ProcedureUID_Procedure_ProcedureStandard.
		/// </summary>
        [JsonIgnore(), ScriptIgnore()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Procedure_ProcedureStandard", Storage = "_Procedure", ThisKey = "nProcedureUID", OtherKey = "nProcedureUID", IsForeignKey = true)]
        public Procedure Procedure
        {
            get
            {
                // Returns only what was assigned or materialized; nothing here fetches the
                // Procedure by nProcedureUID.
                return this._Procedure;
            }
            set
            {
                // Like the Type setter, this raises no notifications and does not touch
                // nProcedureUID, which is the value the procedures receive.
                this._Procedure = value;
            }
        }

		#endregion
    }
}
