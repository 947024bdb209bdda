namespace bravator.Models
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Data.Services.Common;
  using System.Linq;
    using System.Web.Script.Serialization;
    using System.Linq.Dynamic.Core;
    using System.Linq.Expressions;

    /// <summary>
    /// Object class for Validations table.
    /// </summary>
    [DataServiceKey("nValidationUID")]
    [System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Validations")]
    public class Validation : MetTrackModel
    {
        /// <summary>
        /// Registers the metadata-type description provider once for the type, so data-annotation
        /// metadata is seen through TypeDescriptor.
        /// </summary>
        static Validation()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(
                typeof(Validation)), typeof(Validation));
        }
        #region Model
        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: UniqueIdentifier, not nullable</para>
    	/// </summary>
		private System.Guid _nValidationUID;
		/// <summary>
		/// Holds the new-record marker until Insert assigns the stored key.
		/// </summary>
		[Required()]
		[Column(Storage = "_nValidationUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
		public System.Guid nValidationUID
		{
			get
			{
				return this._nValidationUID;
			}

			set
			{
				// Each setter raises change notifications only when the value actually changes;
				// assigning the same value leaves tracking state alone.
				if ((this._nValidationUID != value))
				{
					this.SendPropertyChanging();
					this._nValidationUID = value;
					this.SendPropertyChanged("nValidationUID");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: NVarChar(50), not nullable</para>
    	/// </summary>
		private string _cFormName;
		/// <summary>
		/// AllowEmptyStrings lets an empty string pass validation. Null still fails, matching the
		/// NOT NULL column.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		[Column(Storage = "_cFormName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string cFormName
		{
			get
			{
				return this._cFormName;
			}

			set
			{
				if ((this._cFormName != value))
				{
					this.SendPropertyChanging();
					this._cFormName = value;
					this.SendPropertyChanged("cFormName");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: NVarChar(50), not nullable</para>
    	/// </summary>
		private string _cControlName;
		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		[Column(Storage = "_cControlName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string cControlName
		{
			get
			{
				return this._cControlName;
			}

			set
			{
				if ((this._cControlName != value))
				{
					this.SendPropertyChanging();
					this._cControlName = value;
					this.SendPropertyChanged("cControlName");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: NVarChar(50)</para>
    	/// </summary>
		private string _cProperty;
		/// <summary>
		/// Nullable column: only the length limit applies, and null is accepted.
		/// </summary>
		[StringLength(50)]
		[Column(Storage = "_cProperty", DbType = "NVarChar(50)", CanBeNull = true)]
		public string cProperty
		{
			get
			{
				return this._cProperty;
			}

			set
			{
				if ((this._cProperty != value))
				{
					this.SendPropertyChanging();
					this._cProperty = value;
					this.SendPropertyChanged("cProperty");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: NVarChar(50), not nullable</para>
    	/// </summary>
		private string _cFunctionName;
		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		[Column(Storage = "_cFunctionName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string cFunctionName
		{
			get
			{
				return this._cFunctionName;
			}

			set
			{
				if ((this._cFunctionName != value))
				{
					this.SendPropertyChanging();
					this._cFunctionName = value;
					this.SendPropertyChanged("cFunctionName");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: NVarChar(50)</para>
    	/// </summary>
		private string _cFocusControl;
		[StringLength(50)]
		[Column(Storage = "_cFocusControl", DbType = "NVarChar(50)", CanBeNull = true)]
		public string cFocusControl
		{
			get
			{
				return this._cFocusControl;
			}

			set
			{
				if ((this._cFocusControl != value))
				{
					this.SendPropertyChanging();
					this._cFocusControl = value;
					this.SendPropertyChanged("cFocusControl");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: Int, not nullable</para>
    	/// </summary>
		private int _nOrder;
		/// <summary>
		/// A value type, so Required never fails here; a missing value stays 0.
		/// </summary>
		[Required()]
		[Column(Storage = "_nOrder", DbType = "Int NOT NULL", CanBeNull = false)]
		public int nOrder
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
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: NVarChar(MAX)</para>
    	/// </summary>
		private string _cMessage;
		/// <summary>
		/// No length limit and no Required attribute, so a null message is valid.
		/// </summary>
		[Column(Storage = "_cMessage", DbType = "NVarChar(MAX)", CanBeNull = true)]
		public string cMessage
		{
			get
			{
				return this._cMessage;
			}

			set
			{
				if ((this._cMessage != value))
				{
					this.SendPropertyChanging();
					this._cMessage = value;
					this.SendPropertyChanged("cMessage");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: NVarChar(MAX), not nullable</para>
    	/// </summary>
		private string _cCode;
		/// <summary>
		/// NVarChar(MAX) column, so there is no StringLength limit. It is NOT NULL, but an empty
		/// string is allowed.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[Column(Storage = "_cCode", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
		public string cCode
		{
			get
			{
				return this._cCode;
			}

			set
			{
				if ((this._cCode != value))
				{
					this.SendPropertyChanging();
					this._cCode = value;
					this.SendPropertyChanged("cCode");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: NVarChar(50), not nullable</para>
    	/// </summary>
		private string _cMode;
		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		[Column(Storage = "_cMode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string cMode
		{
			get
			{
				return this._cMode;
			}

			set
			{
				if ((this._cMode != value))
				{
					this.SendPropertyChanging();
					this._cMode = value;
					this.SendPropertyChanged("cMode");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: Int</para>
    	/// </summary>
		private System.Nullable<int> _lPromptType;
		/// <summary>
		/// Nullable int; null is passed through to the insert and update procedures unchanged.
		/// </summary>
		[Column(Storage = "_lPromptType", DbType = "Int", CanBeNull = true)]
		public System.Nullable<int> lPromptType
		{
			get
			{
				return this._lPromptType;
			}

			set
			{
				if ((this._lPromptType != value))
				{
					this.SendPropertyChanging();
					this._lPromptType = value;
					this.SendPropertyChanged("lPromptType");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: Int, not nullable</para>
    	/// </summary>
		private int _lActive;
		/// <summary>
		/// Used as a flag by the list filter: 0 means inactive, and any other value means active.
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
				if ((this._lActive != value))
				{
					this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged("lActive");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: Int, not nullable</para>
    	/// </summary>
		private int _lDeleted;
		/// <summary>
		/// The list filter keeps a row only when this is exactly 0.
		/// </summary>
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
				if ((this._lDeleted != value))
				{
					this.SendPropertyChanging();
					this._lDeleted = value;
					this.SendPropertyChanged("lDeleted");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: Int, not nullable</para>
    	/// </summary>
		private int _lApproved;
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
				if ((this._lApproved != value))
				{
					this.SendPropertyChanging();
					this._lApproved = value;
					this.SendPropertyChanged("lApproved");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: Int, not nullable</para>
    	/// </summary>
		private int _lAdded;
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
				if ((this._lAdded != value))
				{
					this.SendPropertyChanging();
					this._lAdded = value;
					this.SendPropertyChanged("lAdded");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: UniqueIdentifier, not nullable</para>
    	/// </summary>
		private System.Guid _nAddFacilityUID;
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
				if ((this._nAddFacilityUID != value))
				{
					this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: UniqueIdentifier, not nullable</para>
    	/// </summary>
		private System.Guid _nAddUserUID;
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
				if ((this._nAddUserUID != value))
				{
					this.SendPropertyChanging();
					this._nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: DateTime, not nullable</para>
    	/// </summary>
		private System.DateTime _tAddTime;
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
				if ((this._tAddTime != value))
				{
					this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged("tAddTime");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: UniqueIdentifier, not nullable</para>
    	/// </summary>
		private System.Guid _nUpdateFacilityUID;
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
				if ((this._nUpdateFacilityUID != value))
				{
					this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: UniqueIdentifier, not nullable</para>
    	/// </summary>
		private System.Guid _nUpdateUserUID;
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
				if ((this._nUpdateUserUID != value))
				{
					this.SendPropertyChanging();
					this._nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: DateTime, not nullable</para>
    	/// </summary>
		private System.DateTime _tUpdateTime;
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
				if ((this._tUpdateTime != value))
				{
					this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: DateTime, not nullable</para>
    	/// </summary>
		private System.DateTime _tMobileTime;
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
				if ((this._tMobileTime != value))
				{
					this.SendPropertyChanging();
					this._tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
				}
			}
		}

        
    		
        /// <summary>
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: DateTime</para>
    	/// </summary>
		private System.Nullable<System.DateTime> _tSystemUpdateTime;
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
    	/// There is no documentation for this column in the data dictionary.
    	/// <para>Db Type: UniqueIdentifier</para>
    	/// </summary>
		private System.Nullable<System.Guid> _nImportUID;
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

    
        public Validation()
        {
            // New objects start with the known new-record key, not a fresh Guid. Insert replaces
            // it with the key the database returns.
            nValidationUID = GuidHelper.KnownGuids.GuidNewRecord;
        }
        #endregion

        /// <summary>
        /// Gets the database table name.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string TableName
        {
            // Must match the table named in the Table attribute, dbo.Validations.
            get { return "Validations"; }
        }

        /// <summary>
        /// Gets the name of the primary key column.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string PrimaryKeyName
        {
            // Must match the property marked IsPrimaryKey and the DataServiceKey attribute.
            get { return "nValidationUID"; }
        }

        /// <summary>
        /// Gets the value of the primary key.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override Guid PrimaryKey { get { return nValidationUID; } }


        /// <summary>
        /// Fetches a single record based on its primary key from the database.
        /// </summary>
        public static Validation Retrieve(Guid id)
        {
            // The context lives only for this call; the record returned is no longer tracked by
            // any context.
            using (var db = new CymeToDataContext())
                return Retrieve(id, db);
        }

        /// <summary>
        /// Fetches a single record based on its primary key from the database.
        /// </summary>
        internal static Validation Retrieve(Guid id, CymeToDataContext db)
        {
            // Use stored procedure for consistency & performance.
            return db.spl_Validations_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Fetches records from the database, optionally including inactive ones.
        /// </summary>
        public static IQueryable<Validation> GetList(bool includeInactive = false)
        {
            // The context is disposed when this returns. The overload it calls materialises rows
            // with ToList before wrapping them with AsQueryable, so later LINQ on the result runs
            // in memory.
            using (var db = new CymeToDataContext())
                return GetList(includeInactive, db);
        }

        /// <summary>
        /// Fetches records from the database, optionally including inactive ones.
        /// </summary>
        internal static IQueryable<Validation> GetList(bool includeInactive, CymeToDataContext db)
        {
            // Use stored procedure for consistency & performance.
            return db.spl_Validations_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Fetches Validation records with the given criteria from the database.
        /// </summary>
        public static IEnumerable<Validation> GetList(System.Linq.Expressions.Expression<Func<Validation, bool>> predicate, bool includeInactive = false)
        {
            // The context is disposed on return, so the overload it calls must finish the query
            // with ToList; a lazy IEnumerable would fail when enumerated.
            using (var db = new CymeToDataContext())
                return GetList(predicate, includeInactive, db);
        }

        /// <summary>
        /// Fetches Validation records with the given criteria from the database.
        /// </summary>
        internal static IEnumerable<Validation> GetList(System.Linq.Expressions.Expression<Func<Validation, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
			// A true includeInactive skips the filter, so the predicate is applied alone and
			// deleted and inactive rows come back too.
			if(includeInactive)
            {
                var baseQuery = from ob in db.Validations.Where(predicate)
                                select ob;
                return baseQuery.ToList();
            }
            else
			{
                // Without includeInactive a row is kept only when lDeleted is 0 and lActive is
                // nonzero; any nonzero lActive counts as active, not just 1. The filter runs in
                // the database with the caller's predicate, and ToList materialises it before the
                // context is disposed.
                var baseQuery = from ob in db.Validations.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                                select ob;
                return baseQuery.ToList();
			}	
        }

        /// <summary>
        /// Inserts the record into the database. Returns the new ID.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Add stamps must be set before the call, because the insert passes the add fields
            // (nAddFacilityUID, nAddUserUID) from this object. Moving this line below the call
            // would store stale or default values.
            UpdateControlFields(db, StampType.AddStamp);

            // The out parameter is seeded with the new-record marker. After the call it holds the
            // key the stored procedure returned, and Value assumes it is not null.
            Guid? result = GuidHelper.KnownGuids.GuidNewRecord;
        	db.spl_Validations_INSERT(cFormName, cControlName, cProperty, cFunctionName, cFocusControl, nOrder, cMessage, cCode, cMode, lPromptType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref result);
			// The stored key replaces the new-record marker set in the constructor, so the object
			// now refers to the stored row.
			nValidationUID = result.Value;
            return result.Value;
        }

        /// <summary>
        /// Updates the record in the database.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            // Update stamps must be set first, because the update sends nUpdateFacilityUID and
            // nUpdateUserUID from this object.
            UpdateControlFields(db, StampType.UpdateStamp);

            // tAddTime, tUpdateTime, tMobileTime and tSystemUpdateTime are not passed to the
            // procedure, so any values set on this object are not written by this call.
            db.spl_Validations_UPDATE(nValidationUID, cFormName, cControlName, cProperty, cFunctionName, cFocusControl, nOrder, cMessage, cCode, cMode, lPromptType, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // Always returns true; any failure appears only as an exception from the procedure
            // call.
            return true;
        }

        /// <summary>
        /// Deletes the record from the database.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // The result is seeded with 0 and holds what the procedure returns; Value assumes it
            // is not null after the call.
            byte? result = 0;
            // The update user and facility are passed as they stand, and this method does not call
            // UpdateControlFields first.
            db.spl_Validations_DELETE(nValidationUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
            return result.Value;
        }


    }
}
