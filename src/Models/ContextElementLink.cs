/*
 * Maps rows of dbo.ContextElementLink, each joining a Context to a ContextElement by their GUID
 * keys, to objects, and moves them to and from the database. The public Retrieve and GetList
 * overloads each open and dispose their own CymeToDataContext and hand off to internal overloads
 * that take a caller's context, so several calls can share one connection. Reads go through stored
 * procedures, except the predicate overload, which queries the table directly. Insert, Update and
 * Delete first call the base class's UpdateControlFields to set the audit stamps, then pass
 * columns to the matching stored procedure. Each property setter raises change notifications only
 * when the value really changes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using GuidHelper;
using bravator.Helpers;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Services.Common;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names the key property for WCF Data Services, and Table binds the class to
    /// the dbo.ContextElementLink table for LINQ to SQL.
    /// </summary>
    [DataServiceKey("nContextElementLinkUID")]
    [Table(Name = "dbo.ContextElementLink")]
    public class ContextElementLink : MetTrackModel
    {
        /// <summary>
        /// Registers a metadata-aware type description provider once per type, so
        /// TypeDescriptor-based consumers such as DataAnnotations validation also see attributes
        /// from an associated metadata class, if one is declared.
        /// </summary>
        static ContextElementLink()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ContextElementLink)), typeof(ContextElementLink));
        }

        public ContextElementLink()
            : base()
        {
            // An unsaved record carries KnownGuids.GuidNewRecord as its key, the same value Insert
            // seeds its output parameter with; the real key is only known after Insert returns.
            this.nContextElementLinkUID = KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Both ignore attributes keep this property out of JSON, whether JavaScriptSerializer or
        /// Json.NET does the serializing.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override String TableName
        {
            get { return "ContextElementLink"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override String PrimaryKeyName
        {
            // This string must stay in step with the name of the key property and column below.
            get { return "nContextElementLinkUID"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override System.Guid PrimaryKey
        {
            get { return this.nContextElementLinkUID; }
        }

        #region Operations

        /// <summary>
        /// Opens a short-lived context and returns the first row the retrieve procedure yields, or
        /// null when no row has that id; the object is fully read before the context is disposed.
        /// </summary>
        public static ContextElementLink Retrieve(System.Guid id)
        {
            ContextElementLink record;

            using (CymeToDataContext db = new CymeToDataContext())
            {
                record = Retrieve(id, db);
            }

            return record;
        }


        /// <summary>
        /// Uses the caller's context, so the caller owns its lifetime.
        /// </summary>
        internal static ContextElementLink Retrieve(System.Guid id, CymeToDataContext db)
        {
            return db.spl_ContextElementLink_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Although typed as IQueryable, the result wraps an in-memory list, so any further LINQ
        /// operators a caller adds run in memory, not as SQL.
        /// </summary>
        public static IQueryable<ContextElementLink> GetList(bool includeInactive = false)
        {
            IQueryable<ContextElementLink> items;

            using (CymeToDataContext db = new CymeToDataContext())
            {
                items = GetList(includeInactive, db);
            }

            return items;
        }


        internal static IQueryable<ContextElementLink> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The flag is sent to the procedure as 1 or 0. ToList reads every row while db is
            // still open; without it, enumerating after the public overload's using block ends
            // would hit a disposed context.
            return db.spl_ContextElementLink_LIST(includeInactive == true ? 1 : 0).ToList().AsQueryable<ContextElementLink>();
        }

        /// <summary>
        /// Unlike the other GetList, this queries the mapped table rather than a stored procedure,
        /// so the predicate must be an expression LINQ to SQL can translate to SQL.
        /// </summary>
        public static IEnumerable<ContextElementLink> GetList(Expression<Func<ContextElementLink, bool> > predicate, bool includeInactive = false)
        {
            IEnumerable<ContextElementLink> items;

            using (CymeToDataContext db = new CymeToDataContext())
            {
                items = GetList(predicate, includeInactive, db);
            }

            return items;
        }


        internal static IEnumerable<ContextElementLink> GetList(Expression<Func<ContextElementLink, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive set, only the caller's predicate filters the rows; deleted and
            // inactive rows are returned too.
            if (includeInactive == true)
            {
                var items = db.ContextElementLink.Where(predicate).Select(ob => ob);
                return items.ToList();
            }

            // A row counts as active when lDeleted is 0 and lActive is nonzero. For example,
            // lActive 1 with lDeleted 0 is kept, lActive 1 with lDeleted 1 is dropped, and lActive
            // 0 is dropped whatever lDeleted holds. ToList runs the query before the context can
            // be disposed.
            var itemsActive = db.ContextElementLink.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
            return itemsActive.ToList();
        }

        /// <summary>
        /// The stamps are set before the call, so the add facility and user values sent to the
        /// procedure are current. The key, tAddTime and the update columns are not sent.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);

            // Seeded with the new-record marker and passed by ref; the procedure overwrites it
            // with the key it assigned.
            Guid? answer = KnownGuids.GuidNewRecord;

            db.spl_ContextElementLink_INSERT(this.nContextUID, this.nContextElementUID, this.cOperator, this.nOrder, this.lHidden, this.nActivation, this.lDefault, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref answer);

            // Storing the returned key makes later Update or Delete calls on this object target
            // the inserted row. If the procedure leaves the output null, .Value throws
            // InvalidOperationException.
            this.nContextElementLinkUID = answer.Value;

            return answer.Value;
        }


        /// <summary>
        /// Sends the key with every editable column and the update facility and user after they are
        /// stamped. tAddTime, tUpdateTime, tMobileTime and tSystemUpdateTime are not sent. The
        /// method returns true whenever the call completes, whatever number of rows changed.
        /// </summary>
        internal override Boolean Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);


            db.spl_ContextElementLink_UPDATE(this.nContextElementLinkUID, this.nContextUID, this.nContextElementUID, this.cOperator, this.nOrder, this.lHidden, this.nActivation, this.lDefault, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);

            return true;
        }


        /// <summary>
        /// Uses the update stamp, so the user and facility passed to the procedure are the ones
        /// performing the delete.
        /// </summary>
        internal override Byte Delete(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);

            // The procedure writes its result code into this ref parameter, and that code is
            // returned as is; a null output makes .Value throw.
            Byte? answer = 0;

            db.spl_ContextElementLink_DELETE(this.nContextElementLinkUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref answer);

            return answer.Value;
        }
        #endregion

        /// <summary>
        /// The primary key. UpdateCheck.Never keeps it out of LINQ to SQL's optimistic concurrency
        /// comparison.
        /// </summary>
        [Required()]
        [Column(Storage = "_nContextElementLinkUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public System.Guid nContextElementLinkUID
        {
            get
            {
                return this._nContextElementLinkUID;
            }
            set
            {
                // Assigning the value the property already holds raises no notifications, so the
                // data context does not mark the object as changed.
                if ((this._nContextElementLinkUID != value))
                {
                    this.SendPropertyChanging();
                    this._nContextElementLinkUID = value;
                    this.SendPropertyChanged("nContextElementLinkUID");
                }
            }
        }

        /// <summary>
        /// The foreign key to the linked Context. It is a non-nullable Guid, so an unset value is
        /// Guid.Empty rather than null.
        /// </summary>
        [ForeignKey("Context", "Context", "nContextUID")]
        [Required()]
        [Column(Storage = "_nContextUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nContextUID
        {
            get
            {
                return this._nContextUID;
            }
            set
            {
                if ((this._nContextUID != value))
                {
                    this.SendPropertyChanging();
                    this._nContextUID = value;
                    this.SendPropertyChanged("nContextUID");
                }
            }
        }

        /// <summary>
        /// The foreign key to the linked ContextElement, sent to both the insert and update
        /// procedures.
        /// </summary>
        [ForeignKey("ContextElement", "ContextElements", "nContextElementUID")]
        [Required()]
        [Column(Storage = "_nContextElementUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nContextElementUID
        {
            get
            {
                return this._nContextElementUID;
            }
            set
            {
                if ((this._nContextElementUID != value))
                {
                    this.SendPropertyChanging();
                    this._nContextElementUID = value;
                    this.SendPropertyChanged("nContextElementUID");
                }
            }
        }

        /// <summary>
        /// The 50-character limit matches the NVarChar(50) column, and null is allowed.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cOperator", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cOperator
        {
            get
            {
                return this._cOperator;
            }
            set
            {
                if ((this._cOperator != value))
                {
                    this.SendPropertyChanging();
                    this._cOperator = value;
                    this.SendPropertyChanged("cOperator");
                }
            }
        }

        /// <summary>
        /// Nullable, so the lifted != in the setter treats null to null as no change, but null to 0
        /// as a change that raises notifications.
        /// </summary>
        [Column(Storage = "_nOrder", DbType = "Int", CanBeNull = true)]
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

        [Column(Storage = "_lHidden", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lHidden
        {
            get
            {
                return this._lHidden;
            }
            set
            {
                if ((this._lHidden != value))
                {
                    this.SendPropertyChanging();
                    this._lHidden = value;
                    this.SendPropertyChanged("lHidden");
                }
            }
        }

        [Column(Storage = "_nActivation", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> nActivation
        {
            get
            {
                return this._nActivation;
            }
            set
            {
                if ((this._nActivation != value))
                {
                    this.SendPropertyChanging();
                    this._nActivation = value;
                    this.SendPropertyChanged("nActivation");
                }
            }
        }

        /// <summary>
        /// A non-nullable int column, so new objects start at 0 until set.
        /// </summary>
        [Required()]
        [Column(Storage = "_lDefault", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// The predicate GetList treats any nonzero value as active, not just 1.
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
        /// The predicate GetList returns a row as active only when this is exactly 0.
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


        /// <summary>
        /// Insert sends this after UpdateControlFields has run. Update sends the update facility
        /// instead, so this keeps its inserted value.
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

        /// <summary>
        /// None of Insert, Update or Delete passes this column to its procedure; the object only
        /// holds what was read from the row.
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
                if ((this._tAddTime != value))
                {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

        /// <summary>
        /// Sent by both Update and Delete after the update stamp has been applied.
        /// </summary>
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

        /// <summary>
        /// Like tAddTime, this is read from the row but never sent by the write operations here.
        /// </summary>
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
        /// The only nullable timestamp column; null to null in the setter raises no notification.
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
        /// Sent by both Insert and Update, so clearing it to null on the object writes null on the
        /// next Update.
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

        /// <summary>
        /// Association to the parent Context through nContextUID. The setter only stores the
        /// reference: it raises no notification and does not change nContextUID, so assigning a
        /// different Context leaves the saved foreign key unchanged.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Context_ContextElementLink", Storage = "_Context", ThisKey = "nContextUID", OtherKey = "nContextUID", IsForeignKey = true)]
        public Context Context
        {
            get
            {
                return this._Context;
            }
            set
            {
                this._Context = value;
            }
        }

        /// <summary>
        /// Same pattern as Context. Assigning an object here leaves nContextElementUID, the value
        /// the write procedures actually send, untouched.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "ContextElement_ContextElementLink", Storage = "_ContextElement", ThisKey = "nContextElementUID", OtherKey = "nContextElementUID", IsForeignKey = true)]
        public ContextElement ContextElement
        {
            get
            {
                return this._ContextElement;
            }
            set
            {
                this._ContextElement = value;
            }
        }

        /// <summary>
        /// The Column attributes name these fields as Storage, so LINQ to SQL fills them directly
        /// when it reads rows. This bypasses the setters, so loading raises no change
        /// notifications.
        /// </summary>
        private System.Guid _nContextElementLinkUID;

        private System.Guid _nContextUID;

        private System.Guid _nContextElementUID;

        private string _cOperator;

        private System.Nullable<int> _nOrder;

        private System.Nullable<int> _lHidden;

        private System.Nullable<int> _nActivation;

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

        private System.Nullable<System.DateTime> _tSystemUpdateTime;

        private System.Nullable<System.Guid> _nImportUID;

        /// <summary>
        /// Plain references rather than EntityRef, so they stay null unless assigned or filled by
        /// the data context.
        /// </summary>
        private Context _Context;

        private ContextElement _ContextElement;
    }
}
