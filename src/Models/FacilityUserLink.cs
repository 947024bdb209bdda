/*
 * Maps one row of dbo.FacilityUserLink, which pairs a facility key with a user key, and moves it
 * to and from the database through CymeToDataContext calls. Besides the two keys the row holds
 * default, active, deleted, approved and added flags and add and update audit stamps. Reads go
 * through Retrieve and GetList, which either open and dispose their own context or run on one the
 * caller passes. Writes go through Insert, Update and Delete, which always use the caller's
 * context. Insert and Update call UpdateControlFields before reading the audit properties, so the
 * stamps they send are the ones just set. Every column property setter raises change notifications
 * only when the value really changes.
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
    /// DataServiceKey names nFacilityUserLinkUID as the key for data services, and Table maps the
    /// class to dbo.FacilityUserLink for LINQ to SQL.
    /// </summary>
    [DataServiceKey("nFacilityUserLinkUID")]
    [Table(Name="dbo.FacilityUserLink")]
    public class FacilityUserLink : MetTrackModel
    {
        /// <summary>
        /// Backing fields for the column properties below; the Column attributes name them as
        /// Storage, so LINQ to SQL writes these fields directly when it materializes rows.
        /// </summary>
        private System.Guid _nFacilityUserLinkUID;
        
        private System.Guid _nFacilityUID;

        private System.Guid _nUserUID;

        /// <summary>
        /// The l-prefixed ints act as flags: the predicate GetList treats lDeleted 0 as not deleted
        /// and any nonzero lActive as active.
        /// </summary>
        private int _lDefault;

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
        /// Nullable, unlike the other stamps, and neither Insert nor Update passes it to the
        /// database calls.
        /// </summary>
        private System.Nullable<System.DateTime> _tSystemUpdateTime;
        
        private System.Nullable<System.Guid> _nImportUID;

        /// <summary>
        /// Related rows for the two foreign keys; these are plain fields and are not kept in step
        /// with nUserUID or nFacilityUID.
        /// </summary>
        private User _User;
        private Facility _Facility;
    
        /// <summary>
        /// Runs once before the type is first used and registers a metadata-type description
        /// provider, so TypeDescriptor-based readers such as DataAnnotations validation also see
        /// attributes from any MetadataType class tied to FacilityUserLink.
        /// </summary>
        static FacilityUserLink()
        {
            TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(FacilityUserLink)), typeof(FacilityUserLink));
        }

        /// <summary>
        /// Assigns through the property rather than the field, so a new instance starts with
        /// GuidHelper.KnownGuids.GuidNewRecord and raises the same notifications as any later
        /// assignment that changes the value.
        /// </summary>
        public FacilityUserLink()
        {
			this.nFacilityUserLinkUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Kept out of Json.NET and JavaScriptSerializer output; the name leaves off the dbo.
        /// schema that the Table attribute uses.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string TableName
        {
            get { return "FacilityUserLink"; }
        }

        [JsonIgnore, ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nFacilityUserLinkUID"; }
        }

        /// <summary>
        /// Returns nFacilityUserLinkUID, so before Insert it still holds GuidNewRecord from the
        /// constructor unless the caller has set another key.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override System.Guid PrimaryKey
        {
            get { return this.nFacilityUserLinkUID; }
        }

		/// <summary>
		/// Opens a context for this call alone and disposes it on return; because of
		/// FirstOrDefault, the result is null when no row comes back.
		/// </summary>
		public static FacilityUserLink Retrieve(System.Guid id)
		{
			using(var db = new CymeToDataContext())
			{
				return FacilityUserLink.Retrieve(id, db);
			}
		}

        /// <summary>
        /// Runs on the caller's context, so several reads and writes can share one context; the
        /// caller owns that context and disposes it.
        /// </summary>
        internal static FacilityUserLink Retrieve(System.Guid id, CymeToDataContext db)
		{
			return db.spl_FacilityUserLink_RETRIEVE(id).FirstOrDefault();
		}

        /// <summary>
        /// The result is already materialized: the internal overload calls ToList before this using
        /// block disposes the context. Later LINQ operators on the returned IQueryable therefore
        /// run in memory, not in the database.
        /// </summary>
        public static IQueryable<FacilityUserLink> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }
        internal static IQueryable<FacilityUserLink> GetList(bool includeInactive, CymeToDataContext db)
        {
            // includeInactive is passed as 1 or 0. Any active or deleted filtering is left to the
            // spl_FacilityUserLink_LIST call, whereas the predicate overload filters in code.
            return db.spl_FacilityUserLink_LIST((includeInactive ? 1 : 0)).ToList<FacilityUserLink>().AsQueryable();
        }

        /// <summary>
        /// The context lives only for this call, and the list is built before the context is
        /// disposed.
        /// </summary>
        public static IEnumerable<FacilityUserLink> GetList(Expression<Func<FacilityUserLink, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
        internal static IEnumerable<FacilityUserLink> GetList(Expression<Func<FacilityUserLink, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive true the predicate alone decides, and no flag filter is added.
            if (includeInactive)
            {
                var query = from ob in db.FacilityUserLink.Where(predicate) select ob;
                return query.ToList<FacilityUserLink>();
            }

            // Otherwise a row must have lDeleted equal to 0 and lActive nonzero. For example,
            // lActive 1 with lDeleted 0 passes, while lActive 0 or lDeleted 1 is dropped. Both
            // filters are composed onto the query before ToList runs it.
            var queryNotDeleted = from ob in db.FacilityUserLink.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob;
            return queryNotDeleted.ToList<FacilityUserLink>();
        }

        
        /// <summary>
        /// Stamps the add fields through UpdateControlFields first, because nAddFacilityUID and
        /// nAddUserUID are read below after that call.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.AddStamp);

            // Seeded with GuidNewRecord and passed by ref, so the call can write the row's key
            // back into it.
            System.Nullable<System.Guid> _nFacilityUserLinkUID = GuidHelper.KnownGuids.GuidNewRecord;

            // Only the add-side stamps go in; tAddTime, the update stamps, tMobileTime and
            // tSystemUpdateTime are not passed. Value-type properties are cast to nullable to
            // match the call's parameter types.
            db.spl_FacilityUserLink_INSERT(
                ((System.Nullable<System.Guid>)(this.nFacilityUID)), 
                ((System.Nullable<System.Guid>)(this.nUserUID)), 
                ((System.Nullable<int>)(this.lDefault)), 
                ((System.Nullable<int>)(this.lActive)), 
                ((System.Nullable<int>)(this.lDeleted)), 
                ((System.Nullable<int>)(this.lApproved)), 
                ((System.Nullable<int>)(this.lAdded)), 
                ((System.Nullable<System.Guid>)(this.nAddFacilityUID)), 
                ((System.Nullable<System.Guid>)(this.nAddUserUID)), 
                nImportUID,
                ref _nFacilityUserLinkUID);

            // The returned key replaces the placeholder on this object, so later Update or Delete
            // calls target the new row. Reading .Value throws InvalidOperationException if the
            // call left the key null.
            this.nFacilityUserLinkUID = _nFacilityUserLinkUID.Value;
            return _nFacilityUserLinkUID.Value;
        }

        
        /// <summary>
        /// Stamps the update fields first, so nUpdateFacilityUID and nUpdateUserUID below carry the
        /// values UpdateControlFields has just set.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);

            // Identifies the row by nFacilityUserLinkUID and sends the update stamps in place of
            // the add stamps, which are not passed.
            db.spl_FacilityUserLink_UPDATE(
                ((System.Nullable<System.Guid>)(this.nFacilityUserLinkUID)), 
                ((System.Nullable<System.Guid>)(this.nFacilityUID)), 
                ((System.Nullable<System.Guid>)(this.nUserUID)), 
                ((System.Nullable<int>)(this.lDefault)), 
                ((System.Nullable<int>)(this.lActive)), 
                ((System.Nullable<int>)(this.lDeleted)), 
                ((System.Nullable<int>)(this.lApproved)), 
                ((System.Nullable<int>)(this.lAdded)), 
                ((System.Nullable<System.Guid>)(this.nUpdateFacilityUID)), 
                ((System.Nullable<System.Guid>)(this.nUpdateUserUID)), 
                nImportUID);
            
            // This method has no false path, so a failed call reaches the caller only as an
            // exception thrown by it.
            return true;
        }


        /// <summary>
        /// Unlike Insert and Update, this does not call UpdateControlFields, so the update stamps
        /// sent are whatever the object already holds.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Starts at 0 and is overwritten through the ref parameter with the code the delete
            // call reports; that byte is returned unchanged.
            System.Nullable<byte> _returnCode = 0;

            db.spl_FacilityUserLink_DELETE(((System.Nullable<System.Guid>)(this.nFacilityUserLinkUID)), ((System.Nullable<System.Guid>)(this.nUpdateUserUID)), ((System.Nullable<System.Guid>)(this.nUpdateFacilityUID)), ref _returnCode);

            return _returnCode.Value;
        }

		/// <summary>
		/// UpdateCheck.Never keeps the key out of LINQ to SQL's optimistic concurrency comparison,
		/// while the other columns keep the default check.
		/// </summary>
		[Required(), Column(Storage="_nFacilityUserLinkUID", UpdateCheck = UpdateCheck.Never, DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false)]
		public System.Guid nFacilityUserLinkUID
		{
			get
			{
				return this._nFacilityUserLinkUID;
			}
			set
			{
				// Every column setter follows this pattern. Assigning an equal value does nothing;
				// otherwise SendPropertyChanging runs before the field changes and
				// SendPropertyChanged runs with the property name after it.
				if ((this._nFacilityUserLinkUID != value))
				{
					this.SendPropertyChanging();
					this._nFacilityUserLinkUID = value;
					this.SendPropertyChanged("nFacilityUserLinkUID");
				}
			}
		}

		[ForeignKey("Facility", "Facilities", "nFacilityUID"), Required(), Column(Storage="_nFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nFacilityUID
		{
			get
			{
				return this._nFacilityUID;
			}
			set
			{
				if ((this._nFacilityUID != value))
				{
					this.SendPropertyChanging();
					this._nFacilityUID = value;
					this.SendPropertyChanged("nFacilityUID");
				}
			}
		}

		[ForeignKey("User", "Users", "nUserUID"), Required(), Column(Storage="_nUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nUserUID
		{
			get
			{
				return this._nUserUID;
			}
			set
			{
				if ((this._nUserUID != value))
				{
					this.SendPropertyChanging();
					this._nUserUID = value;
					this.SendPropertyChanged("nUserUID");
				}
			}
		}

		[Required(), Column(Storage="_lDefault", DbType="Int NOT NULL", CanBeNull=false)]
		public int lDefault
		{
			get
			{
				return this._lDefault;
			}
			set
			{
				if ((this._lDefault != value))
				{
					this.SendPropertyChanging();
					this._lDefault = value;
					this.SendPropertyChanged("lDefault");
				}
			}
		}

		/// <summary>
		/// From here on, the flag and audit properties override MetTrackModel members, so code
		/// written against the base type reads and writes these same fields.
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
		/// Optional; Insert and Update pass it as is, null included.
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
		/// Navigation to the related User, kept out of both JSON serializers and hidden from
		/// IntelliSense. The setter only stores the reference: it raises no notification and leaves
		/// nUserUID unchanged.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore, EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="User_FacilityUserLink", Storage="_User", ThisKey="nUserUID", OtherKey="nUserUID", IsForeignKey=true)]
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
		
		/// <summary>
		/// Same as User: storing a Facility leaves nFacilityUID unchanged and raises no
		/// notification.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore, EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="Facility_FacilityUserLink", Storage="_Facility", ThisKey="nFacilityUID", OtherKey="nFacilityUID", IsForeignKey=true)]
		public Facility Facility
		{
			get
			{
				return this._Facility;
			}
			set
			{
				this._Facility = value;
			}
		}
	}
}
