/*
 * Maps one row of dbo.CallSheetResultStandardLink, which pairs a call sheet result key with a call
 * sheet standard link key, to a LINQ to SQL entity and wraps the table's stored procedures. Public
 * static Retrieve and GetList overloads open their own CymeToDataContext and hand it to internal
 * overloads, so code that already holds a context can reuse it. Insert, Update and Delete override
 * the base model: they stamp control fields where needed, then pass property values to the
 * matching procedure. Every column setter reports changes through SendPropertyChanging and
 * SendPropertyChanged, while the two association properties only hold related objects and leave
 * the key columns alone.
 */
namespace bravator.Models {
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Data.Linq.Mapping;
    using System.Data.Linq;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Services;
    using System.Data.Services.Common;
    using Newtonsoft.Json;
    using GuidHelper;
    using bravator.Helpers;
    using bravator;


    /// <summary>
    /// DataServiceKey and PrimaryKeyName must both name the same key property; the Table name and
    /// the TableName override also repeat the table name, so a rename has to touch all of them.
    /// </summary>
    [DataServiceKey("nCallSheetResultStandardLinkUID")]
    [Table(Name = "dbo.CallSheetResultStandardLink")]
    public class CallSheetResultStandardLink : MetTrackModel {
        /// <summary>
        /// A static constructor runs once, before the type is first used, so the provider is
        /// registered before any TypeDescriptor lookup. From then on, data annotation lookups
        /// through TypeDescriptor also see metadata declared through an associated metadata type,
        /// if one exists.
        /// </summary>
        static CallSheetResultStandardLink() {
            TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheetResultStandardLink)), typeof(CallSheetResultStandardLink));
        }

        /// <summary>
        /// Each Column attribute below names one of these fields as its Storage. LINQ to SQL writes
        /// that field directly when it materializes a row, bypassing the setter, so renaming a
        /// field means updating the Storage string as well.
        /// </summary>
        private System.Guid _nCallSheetResultStandardLinkUID;
        private System.Guid _nCallSheetResultUID;
        private System.Guid _nCallSheetStandardLinkUID;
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
        /// These fields change only through the association properties at the end of the class;
        /// nothing here keeps them in step with the key fields above.
        /// </summary>
        private CallSheetResult _CallSheetResult;
        private CallSheetStandardLink _CallSheetStandardLink;    

         
		/// <summary>
        /// Inheritable property which returns the table name for MetTrackModel s
        /// Sets the tablename for the webservice output attribute of a MetTrackModel
        /// </summary> 
        [Newtonsoft.Json.JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore] public override string TableName { get { return "CallSheetResultStandardLink"; } } 
		/// <summary>
        /// Inheritable property which returns the primary key name for MetTrackModel s 
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore] public override string PrimaryKeyName { get { return "nCallSheetResultStandardLinkUID"; } }
		/// <summary>
        /// Inheritable property which returns the primary key for MetTrackModel s
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore] public override Guid PrimaryKey { get { return nCallSheetResultStandardLinkUID; } }

        public CallSheetResultStandardLink() {
            // The new object starts with the GuidNewRecord marker as its key. Insert later
            // replaces it with the key the insert procedure hands back.
            this.nCallSheetResultStandardLinkUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        // ************************************************************************
        // CRUD methods
        // ************************************************************************

        public static CallSheetResultStandardLink Retrieve(Guid id) {
            // The using block disposes the context when the method returns. That is fine here
            // because the internal overload returns a single object that has already been read.
            using (CymeToDataContext db = new CymeToDataContext()) {
                return CallSheetResultStandardLink.Retrieve(id, db);
            }
        }
        internal static CallSheetResultStandardLink Retrieve(Guid id, CymeToDataContext db) {
            // FirstOrDefault yields null when the procedure returns no row. If it returns several
            // rows, only the first is used.
            return db.spl_CallSheetResultStandardLink_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// GetList(bool) is the overload chosen when only includeInactive, or nothing, is passed; a
        /// lambda argument selects the predicate overload instead.
        /// </summary>
        public static IQueryable<CallSheetResultStandardLink> GetList(bool includeInactive = false) {
            using (CymeToDataContext db = new CymeToDataContext()) {
                return CallSheetResultStandardLink.GetList(includeInactive, db);
            }
        }
        internal static IQueryable<CallSheetResultStandardLink> GetList(bool includeInactive, CymeToDataContext db) {
            // ToList reads every row while the context is still open, because the public caller
            // disposes it right after. AsQueryable then wraps that in-memory list, so any further
            // LINQ operators run in memory, not in SQL. The flag reaches the procedure as 1 for
            // true and 0 for false.
            return db.spl_CallSheetResultStandardLink_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<CallSheetResultStandardLink> GetList(System.Linq.Expressions.Expression<Func<CallSheetResultStandardLink, bool>> predicate, bool includeInactive = false) {
            using (CymeToDataContext db = new CymeToDataContext()) {
                return CallSheetResultStandardLink.GetList(predicate, includeInactive, db);
            }
        }
        /// <summary>
        /// The predicate is an expression tree, so LINQ to SQL translates it into the query instead
        /// of running it in .NET. It must therefore use only members and calls the provider can
        /// translate.
        /// </summary>
        internal static IEnumerable<CallSheetResultStandardLink> GetList(System.Linq.Expressions.Expression<Func<CallSheetResultStandardLink, bool>> predicate, bool includeInactive, CymeToDataContext db) {
            if (includeInactive==true) {
                var res = from ob in db.CallSheetResultStandardLink.Where(predicate)
                            select ob;
                // ToList runs the query at once, so no deferred enumeration outlives the context.
                return res.ToList<CallSheetResultStandardLink>();
            } else {
                // Without includeInactive, a row is kept only if lDeleted is 0 and lActive is
                // nonzero. For example, lActive 1 with lDeleted 0 is kept, lActive 0 with lDeleted
                // 0 is dropped, and lActive 1 with lDeleted 1 is dropped.
                var res = from ob in db.CallSheetResultStandardLink.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                            select ob;
                return res.ToList<CallSheetResultStandardLink>();
            }
        }

        internal override Guid Insert(CymeToDataContext db) {
            // The add stamp is applied before the procedure arguments are read, so whatever
            // UpdateControlFields sets on this object is what gets sent.
            this.UpdateControlFields(db, StampType.AddStamp);
            // The nullable Guid starts as the GuidNewRecord marker and goes by ref as the
            // procedure's output parameter. The procedure writes the stored row's key back into
            // it.
            var id = new Nullable<Guid>(GuidHelper.KnownGuids.GuidNewRecord);
            db.spl_CallSheetResultStandardLink_INSERT(this.nCallSheetResultUID, this.nCallSheetStandardLinkUID, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref id);
            // The returned key is copied onto the object, so the instance now refers to its saved
            // row and its later Update or Delete calls target that row. Only the add facility and
            // user are sent here; the time fields are not passed.
            this.nCallSheetResultStandardLinkUID = id.Value;
            return id.Value;
        }

        internal override bool Update(CymeToDataContext db) {
            // The update stamp is applied before the arguments are read, and the
            // nUpdateFacilityUID and nUpdateUserUID it may set are the values passed below.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_CallSheetResultStandardLink_UPDATE(this.nCallSheetResultStandardLinkUID, this.nCallSheetResultUID, this.nCallSheetStandardLinkUID, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // The result is true whenever the procedure call returns; an error raised by the call
            // propagates as an exception instead of a false result.
            return true;
        }

        internal override byte Delete(CymeToDataContext db) {
            // The nullable byte starts at 0 and is passed by ref, so the procedure's output value
            // replaces it. The method returns whatever byte the procedure wrote back.
            var id = new Nullable<byte>(0);
            // The argument order differs from Update: the user key comes before the facility key.
            db.spl_CallSheetResultStandardLink_DELETE(this.nCallSheetResultStandardLinkUID,this.nUpdateUserUID, this.nUpdateFacilityUID, ref id);
            return id.Value;
        }

        // ************************************************************************
        // 'Property' methods
        // ************************************************************************

        [Column(Storage = "_nCallSheetResultStandardLinkUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never, IsPrimaryKey = true)]
        [Required] public System.Guid nCallSheetResultStandardLinkUID {
            get { return this._nCallSheetResultStandardLinkUID; }
            set {
                // The comparison means assigning an equal value raises no notifications. Otherwise
                // the changing notice is sent before the field is written and the changed notice
                // after, and the name string must match the property name exactly. The same
                // pattern repeats in every column setter below.
                if (this._nCallSheetResultStandardLinkUID != value) {
                    this.SendPropertyChanging();
                    this._nCallSheetResultStandardLinkUID = value;
                    this.SendPropertyChanged("nCallSheetResultStandardLinkUID");
                }
            }
        }

        /// <summary>
        /// This key ties the row to a call sheet result; the CallSheetResult association below
        /// joins on it.
        /// </summary>
        [ForeignKey("CallSheetResult","CallSheetResults","nCallSheetResultUID")] [Column(Storage = "_nCallSheetResultUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required] public System.Guid nCallSheetResultUID {
            get { return this._nCallSheetResultUID; }
            set {
                if (this._nCallSheetResultUID != value) {
                    this.SendPropertyChanging();
                    this._nCallSheetResultUID = value;
                    this.SendPropertyChanged("nCallSheetResultUID");
                }
            }
        }

        /// <summary>
        /// This key ties the row to a call sheet standard link; the CallSheetStandardLink
        /// association below joins on it.
        /// </summary>
        [ForeignKey("CallSheetStandardLink","CallSheetStandardLink","nCallSheetStandardLinkUID")] [Column(Storage = "_nCallSheetStandardLinkUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required] public System.Guid nCallSheetStandardLinkUID {
            get { return this._nCallSheetStandardLinkUID; }
            set {
                if (this._nCallSheetStandardLinkUID != value) {
                    this.SendPropertyChanging();
                    this._nCallSheetStandardLinkUID = value;
                    this.SendPropertyChanged("nCallSheetStandardLinkUID");
                }
            }
        }

        /// <summary>
        /// The list query that excludes inactive rows treats any nonzero lActive as active.
        /// </summary>
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required] public override int lActive {
            get { return this._lActive; }
            set {
                if (this._lActive != value) {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                }
            }
        }

        /// <summary>
        /// The list query that excludes inactive rows keeps only rows whose lDeleted is exactly 0.
        /// </summary>
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required] public override int lDeleted {
            get { return this._lDeleted; }
            set {
                if (this._lDeleted != value) {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }

        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required] public override int lApproved {
            get { return this._lApproved; }
            set {
                if (this._lApproved != value) {
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                }
            }
        }

        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required] public override int lAdded {
            get { return this._lAdded; }
            set {
                if (this._lAdded != value) {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }

        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required] public override System.Guid nAddFacilityUID {
            get { return this._nAddFacilityUID; }
            set {
                if (this._nAddFacilityUID != value) {
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required] public override System.Guid nAddUserUID {
            get { return this._nAddUserUID; }
            set {
                if (this._nAddUserUID != value) {
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                }
            }
        }

        /// <summary>
        /// tAddTime is not sent to the insert or update procedure, so its value comes only from
        /// what is read back from the table or set on the object.
        /// </summary>
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required] public override System.DateTime tAddTime {
            get { return this._tAddTime; }
            set {
                if (this._tAddTime != value) {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required] public override System.Guid nUpdateFacilityUID {
            get { return this._nUpdateFacilityUID; }
            set {
                if (this._nUpdateFacilityUID != value) {
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required] public override System.Guid nUpdateUserUID {
            get { return this._nUpdateUserUID; }
            set {
                if (this._nUpdateUserUID != value) {
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        /// <summary>
        /// Like tAddTime, tUpdateTime is not passed to the update procedure.
        /// </summary>
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required] public override System.DateTime tUpdateTime {
            get { return this._tUpdateTime; }
            set {
                if (this._tUpdateTime != value) {
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                }
            }
        }

        /// <summary>
        /// tMobileTime is mapped as non-null but is not among the procedure arguments.
        /// </summary>
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required] public override System.DateTime tMobileTime {
            get { return this._tMobileTime; }
            set {
                if (this._tMobileTime != value) {
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                }
            }
        }

        /// <summary>
        /// This column is the only nullable DateTime here; comparing two nullables with != treats
        /// null and a value as different, so moving from null to a time raises both notifications.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.Nullable<System.DateTime> tSystemUpdateTime {
            get { return this._tSystemUpdateTime; }
            set {
                if (this._tSystemUpdateTime != value) {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// nImportUID may be null and is passed unchanged to both the insert and the update
        /// procedure.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nImportUID {
            get { return this._nImportUID; }
            set {
                if (this._nImportUID != value) {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }


        /// <summary>
        /// The association joins nCallSheetResultUID on both sides. It is hidden from JSON and
        /// script serialization and from editor browsing, and its setter sends no change
        /// notifications and does not update nCallSheetResultUID.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "CallSheetResult_CallSheetResultStandardLink", Storage = "_CallSheetResult", ThisKey = "nCallSheetResultUID", OtherKey = "nCallSheetResultUID", IsForeignKey = true)]
        public CallSheetResult CallSheetResult {
            get { return this._CallSheetResult; }
            set { 
                this._CallSheetResult = value; 
            }
        }

        /// <summary>
        /// The association joins nCallSheetStandardLinkUID on both sides. Setting it stores the
        /// object only; nCallSheetStandardLinkUID must be changed separately for the saved row to
        /// point elsewhere.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "CallSheetStandardLink_CallSheetResultStandardLink", Storage = "_CallSheetStandardLink", ThisKey = "nCallSheetStandardLinkUID", OtherKey = "nCallSheetStandardLinkUID", IsForeignKey = true)]
        public CallSheetStandardLink CallSheetStandardLink {
            get { return this._CallSheetStandardLink; }
            set { 
                this._CallSheetStandardLink = value; 
            }
        }


    } 
} 
