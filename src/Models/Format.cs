/*
 * Maps one row of dbo.Formats and moves it to and from the database through CymeToDataContext
 * calls. The row holds a cFormatUI string of at most 50 characters and an nScale integer,
 * alongside the shared flag and audit columns. Retrieve and GetList either open a context of their
 * own or run on one the caller passes. Insert, Update and Delete always run on the caller's
 * context, and Insert and Update refresh the audit stamps through UpdateControlFields before
 * sending values. Every column setter raises change notifications only when its value actually
 * changes.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;

using bravator.Helpers;
using Newtonsoft.Json;

namespace bravator.Models
{
    /// <summary>
    /// Ties the class to the nFormatUID key for data services and to the dbo.Formats table for LINQ
    /// to SQL.
    /// </summary>
    [DataServiceKey("nFormatUID")]
    [Table(Name="dbo.Formats")]
    public class Format : MetTrackModel
    {
        /// <summary>
        /// Storage targets of the Column attributes; LINQ to SQL fills these fields directly when
        /// it reads rows, bypassing the setters.
        /// </summary>
        private System.Guid _nFormatUID;
        
        private string _cFormatUI;

        private int _nScale;

        /// <summary>
        /// Int flags: the predicate GetList counts lDeleted 0 as not deleted and any nonzero
        /// lActive as active.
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
        /// Nullable, and left out of both the insert and update calls.
        /// </summary>
        private System.Nullable<System.DateTime> _tSystemUpdateTime;
        
        private System.Nullable<System.Guid> _nImportUID;
    
        /// <summary>
        /// Runs once before first use and registers a metadata-type description provider, so
        /// TypeDescriptor lookups such as DataAnnotations validation include attributes from any
        /// MetadataType class attached to Format.
        /// </summary>
        static Format()
        {
            TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(Format)), typeof(Format));
        }

        /// <summary>
        /// Uses the property setter, so the GuidNewRecord starting key raises notifications like
        /// any other change; Insert later swaps it for the key the database call returns.
        /// </summary>
        public Format()
        {
			this.nFormatUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Hidden from both JSON serializers; the table name omits the dbo. schema.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string TableName
        {
            get { return "Formats"; }
        }

        [JsonIgnore, ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nFormatUID"; }
        }

        /// <summary>
        /// The key exposed to base-class code; before Insert it is the constructor's placeholder
        /// unless the caller has changed it.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override System.Guid PrimaryKey
        {
            get { return this.nFormatUID; }
        }

		/// <summary>
		/// Uses a context created and disposed within this call; the result is null if no row
		/// matches.
		/// </summary>
		public static Format Retrieve(System.Guid id)
		{
			using(var db = new CymeToDataContext())
			{
				return Format.Retrieve(id, db);
			}
		}

        /// <summary>
        /// Shares the caller's context, which the caller must keep open and dispose itself.
        /// </summary>
        internal static Format Retrieve(System.Guid id, CymeToDataContext db)
		{
			return db.spl_Formats_RETRIEVE(id).FirstOrDefault();
		}

        /// <summary>
        /// The list is fully read before the context closes, so the returned IQueryable queries
        /// memory, not the database.
        /// </summary>
        public static IQueryable<Format> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }
        internal static IQueryable<Format> GetList(bool includeInactive, CymeToDataContext db)
        {
            // Sends includeInactive as 1 or 0 and leaves any flag filtering to spl_Formats_LIST.
            return db.spl_Formats_LIST((includeInactive ? 1 : 0)).ToList<Format>().AsQueryable();
        }

        /// <summary>
        /// Opens its own context and builds the list before disposing it.
        /// </summary>
        public static IEnumerable<Format> GetList(Expression<Func<Format, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
        internal static IEnumerable<Format> GetList(Expression<Func<Format, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // When inactive rows are wanted, only the caller's predicate filters.
            if (includeInactive)
            {
                var query = from ob in db.Formats.Where(predicate) select ob;
                return query.ToList<Format>();
            }

            // Otherwise a row also needs lDeleted 0 and a nonzero lActive. For example, lActive 1
            // with lDeleted 0 stays, while lActive 0 or lDeleted 1 goes. Both filters are composed
            // before ToList executes the query.
            var queryNotDeleted = from ob in db.Formats.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob;
            return queryNotDeleted.ToList<Format>();
        }

        
        /// <summary>
        /// UpdateControlFields runs first so the add stamps read below are current.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.AddStamp);

            // Placeholder key passed by ref; the insert call overwrites it with the new row's key.
            System.Nullable<System.Guid> _nFormatUID = GuidHelper.KnownGuids.GuidNewRecord;

            // The cast to String is a no-op; only the add-side stamps and nImportUID go with the
            // data columns.
            db.spl_Formats_INSERT(
                ((System.String)(this.cFormatUI)), 
                ((System.Nullable<int>)(this.nScale)), 
                ((System.Nullable<int>)(this.lActive)), 
                ((System.Nullable<int>)(this.lDeleted)), 
                ((System.Nullable<int>)(this.lApproved)), 
                ((System.Nullable<int>)(this.lAdded)), 
                ((System.Nullable<System.Guid>)(this.nAddFacilityUID)), 
                ((System.Nullable<System.Guid>)(this.nAddUserUID)), 
                nImportUID,
                ref _nFormatUID);

            // Stores the returned key so this object now refers to the inserted row; .Value throws
            // InvalidOperationException if the call returned null.
            this.nFormatUID = _nFormatUID.Value;
            return _nFormatUID.Value;
        }

        
        /// <summary>
        /// Refreshes the update stamps before they are read for the call below.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);

            // Targets the row by nFormatUID and passes the update stamps, not the add stamps.
            db.spl_Formats_UPDATE(
                ((System.Nullable<System.Guid>)(this.nFormatUID)), 
                ((System.String)(this.cFormatUI)), 
                ((System.Nullable<int>)(this.nScale)), 
                ((System.Nullable<int>)(this.lActive)), 
                ((System.Nullable<int>)(this.lDeleted)), 
                ((System.Nullable<int>)(this.lApproved)), 
                ((System.Nullable<int>)(this.lAdded)), 
                ((System.Nullable<System.Guid>)(this.nUpdateFacilityUID)), 
                ((System.Nullable<System.Guid>)(this.nUpdateUserUID)), 
                nImportUID);
            
            // This method has no false path, so any failure surfaces only as an exception from the
            // call.
            return true;
        }


        /// <summary>
        /// Sends the update stamps already on the object, because no UpdateControlFields call
        /// precedes it here.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Initialized to 0 and replaced through the ref parameter by the delete call's code,
            // which is returned as a byte.
            System.Nullable<byte> _returnCode = 0;

            db.spl_Formats_DELETE(((System.Nullable<System.Guid>)(this.nFormatUID)), ((System.Nullable<System.Guid>)(this.nUpdateUserUID)), ((System.Nullable<System.Guid>)(this.nUpdateFacilityUID)), ref _returnCode);

            return _returnCode.Value;
        }

		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL concurrency checks.
		/// </summary>
		[Required(), Column(Storage="_nFormatUID", UpdateCheck = UpdateCheck.Never, DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false)]
		public System.Guid nFormatUID
		{
			get
			{
				return this._nFormatUID;
			}
			set
			{
				// Same guard as every column setter: an unchanged value does nothing, otherwise
				// Changing fires before the write and Changed fires after it.
				if ((this._nFormatUID != value))
				{
					this.SendPropertyChanging();
					this._nFormatUID = value;
					this.SendPropertyChanged("nFormatUID");
				}
			}
		}

		/// <summary>
		/// AllowEmptyStrings lets an empty string pass Required while null fails. StringLength(50)
		/// matches the NVarChar(50) column, so validation rejects 51 characters or more.
		/// </summary>
		[Required(AllowEmptyStrings=true), StringLength(50), Column(Storage="_cFormatUI", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string cFormatUI
		{
			get
			{
				return this._cFormatUI;
			}
			set
			{
				// String != compares by content, so assigning an equal string held in another
				// instance raises no notifications.
				if ((this._cFormatUI != value))
				{
					this.SendPropertyChanging();
					this._cFormatUI = value;
					this.SendPropertyChanged("cFormatUI");
				}
			}
		}

		/// <summary>
		/// No range attribute applies, and Insert and Update pass nScale unchanged.
		/// </summary>
		[Required()]
        [Column(Storage = "_nScale", DbType = "Int NOT NULL", CanBeNull = false)]
        public int nScale
		{
			get
			{
				return this._nScale;
			}
			set
			{
				if ((this._nScale != value))
				{
					this.SendPropertyChanging();
					this._nScale = value;
					this.SendPropertyChanged("nScale");
				}
			}
		}

		/// <summary>
		/// These flag and audit properties override MetTrackModel members, so code that works on
		/// the base type sees the same values.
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
		/// Optional; passed to Insert and Update unchanged, null included.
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
	}
}
