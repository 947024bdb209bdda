/*
 * Maps one row of dbo.Category for LINQ to SQL and wraps its reads and writes. The static Retrieve
 * and GetList overloads come in pairs: the public one opens and disposes its own
 * CymeToDataContext, and the internal one reuses a caller's context. Every list result is
 * materialized before it is returned, so it outlives the context. Insert, Update and Delete go
 * through the data context's spl_Category calls, and Insert and Update first stamp the control
 * fields through the base class. Every property setter raises change notifications only when the
 * value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using COMPASSTestData;

namespace bravator.Models
{
    /// <summary>
    /// The attributes on the nested CategoryMetadata are merged into this type's metadata. Table
    /// binds the class to dbo.Category, and DataServiceKey names nCategoryUID as the key for
    /// data-service clients.
    /// </summary>
    [MetadataType(typeof(CategoryMetadata))]
    [System.Data.Services.Common.DataServiceKey("nCategoryUID")]
    [Table(Name = "dbo.Category")]
    public class Category : MetTrackModel
    {
        /// <summary>
        /// Each backing field is named in its Column attribute's Storage, so LINQ to SQL fills the
        /// fields directly when it materializes rows, without running the setters or raising change
        /// events.
        /// </summary>
        private Guid _nCategoryUID;

        private string _cDescription;

        private string _cCode;

        private string _cType;

        private decimal? _nNumber;

        /// <summary>
        /// The active, deleted, approved and added flags are stored as ints. GetList counts a row
        /// as current only when _lDeleted is 0 and _lActive is non-zero.
        /// </summary>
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

        private DateTime? _tSystemUpdateTime;

        private Guid? _nImportUID;

        /// <summary>
        /// Carries attributes only. Once the static constructor registers the provider, its
        /// Required on cDescription stacks with the StringLength(80) on Category.cDescription.
        /// </summary>
        public class CategoryMetadata
        {
            [Required]
            public string cDescription { get; set; }
        }
        /// <summary>
        /// Passes only the model state to the base two-argument Validate, with null in place of
        /// formData, and does not consult the data context.
        /// </summary>
        public override void Validate(CymeToDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            base.Validate(state, null);
        }
        /// <summary>
        /// Registers the provider once for the type, before any instance is used. This makes
        /// TypeDescriptor report CategoryMetadata's attributes as Category's own.
        /// </summary>
        static Category()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Category)), typeof(Category));
        }

        /// <summary>
        /// Every new instance starts with the shared GuidHelper.KnownGuids.GuidNewRecord key.
        /// Insert hands that same value to the insert call, then replaces it with the key that
        /// comes back.
        /// </summary>
        public Category()
        {
            this.nCategoryUID = GuidHelper.KnownGuids.GuidNewRecord;
        }
        /// <summary>
        /// The three table-description overrides carry both ignore attributes, so neither Json.NET
        /// nor JavaScriptSerializer writes them into serialized output.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "Category"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nCategoryUID"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nCategoryUID; } }


        /// <summary>
        /// Opens and disposes its own context on each call. Because of FirstOrDefault, it returns
        /// null when the RETRIEVE call yields no row.
        /// </summary>
        public static Category Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Shares the caller's context, so several reads and writes can run on one context. Any
        /// rows beyond the first are discarded.
        /// </summary>
        internal static Category Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_Category_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The result is a list already in memory, so it stays usable after the context is
        /// disposed. Any further Where or OrderBy applied to it runs in LINQ to Objects, not in
        /// SQL.
        /// </summary>
        public static IQueryable<Category> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<Category> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The flag is sent to the LIST call as 1 or 0. ToList runs the call at once, and
            // AsQueryable only wraps the in-memory list.
            return db.spl_Category_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the flag-only overload, this one filters through the mapped Category table. The
        /// predicate is translated to SQL, so it may use only members and calls that LINQ to SQL
        /// can translate.
        /// </summary>
        public static IEnumerable<Category> GetList(Expression<Func<Category, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<Category> GetList(Expression<Func<Category, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive set, the predicate alone decides, and deleted and inactive rows
            // pass through.
            if (includeInactive)
            {
                var qry = db.Category.Where(predicate).Select(ob => ob);
                return qry.ToList();
            }
            else
            {
                // Keeps rows with lDeleted 0 and any non-zero lActive. For example, lActive 1 or 2
                // with lDeleted 0 is kept, while lActive 1 with lDeleted 1, or any row with
                // lActive 0, is dropped. The identity Select adds nothing to the query.
                var qry = db.Category.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                // Materialized here so the public overload can dispose its context before the
                // caller enumerates.
                return qry.ToList();
            }
        }

        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamping must come first, because the add facility and add user it sets are among
            // the values passed to the insert call.
            UpdateControlFields(db, StampType.AddStamp);
            // Seeded with GuidHelper.KnownGuids.GuidNewRecord and passed by ref, so the call can
            // replace it with the stored key. The .Value reads below throw
            // InvalidOperationException if the call leaves it null.
            Guid? pkey = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_Category_INSERT(this.cDescription, this.cCode, this.cType, this.nNumber, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref pkey);
            // Copying the returned key onto the instance raises the property change events, and
            // later Update or Delete calls then target the new row.
            this.nCategoryUID = pkey.Value;
            return pkey.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // Stamping runs before the call so that the update facility and update user passed
            // below are current. The method returns true whenever the call completes without
            // throwing.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Category_UPDATE(this.nCategoryUID, this.cDescription, this.cCode, this.cType, this.nNumber, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }

        internal override byte Delete(CymeToDataContext db)
        {
            // Starts at 0 and is overwritten by the DELETE call through ref. The byte it holds
            // afterwards is returned unchanged, and .Value throws if the call leaves it null.
            byte? pRetVal = 0;
            // Delete does not stamp control fields first, so it passes whatever update user and
            // facility the instance already carries.
            db.spl_Category_DELETE(this.nCategoryUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref pRetVal);
            return pRetVal.Value;
        }
        /// <summary>
        /// Key column: UpdateCheck.Never keeps it out of LINQ to SQL's optimistic-concurrency
        /// comparison.
        /// </summary>
        [Required]
        [Column(Storage = "_nCategoryUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nCategoryUID
        {
            get
            {
                return this._nCategoryUID;
            }
            set
            {
                // Every setter in this class follows one pattern. An unchanged value raises
                // nothing; otherwise SendPropertyChanging fires before the field changes, and
                // SendPropertyChanged fires with the property's name after it.
                if ((this._nCategoryUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCategoryUID = value;
                    this.SendPropertyChanged("nCategoryUID");
                }
            }
        }

        /// <summary>
        /// StringLength(80) matches NVarChar(80), so validation rejects a description longer than
        /// the column can hold.
        /// </summary>
        [StringLength(80)]
        [Column(Storage = "_cDescription", DbType = "NVarChar(80)", CanBeNull = true)]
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

        [StringLength(10)]
        [Column(Storage = "_cCode", DbType = "NVarChar(10)", CanBeNull = true)]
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

        [StringLength(20)]
        [Column(Storage = "_cType", DbType = "NVarChar(20)", CanBeNull = true)]
        public string cType
        {
            get
            {
                return this._cType;
            }
            set
            {
                if ((this._cType != value))
                {
                    this.SendPropertyChanging();
                    this._cType = value;
                    this.SendPropertyChanged("cType");
                }
            }
        }

        /// <summary>
        /// The decimal? comparison is lifted: null to null counts as unchanged, while null to 0
        /// counts as a change.
        /// </summary>
        [Column(Storage = "_nNumber", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nNumber
        {
            get
            {
                return this._nNumber;
            }
            set
            {
                if ((this._nNumber != value))
                {
                    this.SendPropertyChanging();
                    this._nNumber = value;
                    this.SendPropertyChanged("nNumber");
                }
            }
        }

        /// <summary>
        /// This and the control fields after it override base-class members. Code written against
        /// the base type therefore reads and writes these mapped columns.
        /// </summary>
        [Required]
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

        [Required]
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

        [Required]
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

        [Required]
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

        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nAddFacilityUID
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
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nAddUserUID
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

        [Required]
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

        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nUpdateFacilityUID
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
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nUpdateUserUID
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

        [Required]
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
        /// Nullable, and not among the values that Insert or Update send. It holds whatever the
        /// retrieved row carries or whatever callers set.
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
                if ((this._tSystemUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Passed as it stands to both the insert and the update calls, null included.
        /// </summary>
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
    }
}
