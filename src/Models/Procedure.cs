/*
 * Maps a row of dbo.Procedures to a LINQ to SQL entity derived from MetTrackModel and moves it to
 * and from the database mostly through stored procedures. Reads come from spl_Procedures_RETRIEVE,
 * from spl_Procedures_LIST, or from a LINQ query over db.Procedures that drops deleted and
 * inactive rows unless asked to keep them. Insert and Update first stamp control fields, then pass
 * this object's values to the matching procedure; Delete calls its procedure directly. The public
 * static readers open and dispose their own context, while the internal overloads reuse one the
 * caller already holds.
 */
namespace bravator.Models
{
    using bravator.Helpers;
    using System;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Services.Common;
    using System.Web.Script.Serialization;
    using Newtonsoft.Json;
    using GuidHelper;
       

    /// <summary>
    /// DataServiceKey and the column mapping both name nProcedureUID as the key; MetadataType
    /// points validation at Procedure_MetaData.
    /// </summary>
    [DataServiceKey("nProcedureUID")]
    [Table(Name="dbo.Procedures")]
    [MetadataType(typeof(Procedure_MetaData))]
    public class Procedure : MetTrackModel
    {
        
        private System.Guid _nProcedureUID;
        
        private System.Nullable<System.Guid> _nCategoryUID;
        
        private System.Nullable<System.Guid> _nAttTemplateUID;
        
        private System.Nullable<System.Guid> _nProcedureFileUID;
        
        private System.Nullable<System.Guid> _nApprovedByUID;
        
        private string _cProcedureName;
        
        private string _cProcedureNumber;
        
        private string _cAuthority;
        
        private string _cProcedureType;
        
        private string _cVersion;
        
        private string _cRevision;
        
        private System.Nullable<System.DateTime> _tProcedureDate;
        
        private System.Nullable<System.DateTime> _tRevisionDate;
        
        private string _mNotes;
        
        /// <summary>
        /// Int flags: the filtered list treats lDeleted 0 as not deleted and any non-zero lActive
        /// as active.
        /// </summary>
        private int _lLocked;
        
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
        /// Related rows are held as plain references rather than EntityRef wrappers, so nothing
        /// here loads them lazily; they hold whatever was last assigned.
        /// </summary>
        private Category _Category;

        private bravator.Models.File _AttTemplate;

        private bravator.Models.File _ProcedureFile;

        private bravator.Models.User _ApprovedBy;

        /// <summary>
        /// Runs once before first use so TypeDescriptor-based validators pick up the attributes
        /// declared on Procedure_MetaData.
        /// </summary>
        static Procedure()
        {
            // Add the metadata to the type using the AssociatedMetadataTypeTypeDescriptor class.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Procedure)), typeof(Procedure));
        }

        /// <summary>
        /// New instances start with KnownGuids.GuidNewRecord as key; Insert overwrites it with the
        /// id the insert procedure returns.
        /// </summary>
        public Procedure()
        {
            this.nProcedureUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Table and key names are fixed strings for members MetTrackModel declares; JsonIgnore and
        /// ScriptIgnore keep them out of Json.NET and JavaScriptSerializer output.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get
            {
                return "Procedures";
            }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nProcedureUID";
            }
        }

        /// <summary>
        /// Returns nProcedureUID itself, so before Insert it is GuidNewRecord.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override System.Guid PrimaryKey
        {
            get
            {
                return this.nProcedureUID;
            }
        }


        /// <summary>
        /// Opens a context, delegates to the internal overload and disposes the context when the
        /// using block ends, so the caller receives the entity after its context is gone.
        /// </summary>
        public static Procedure Retrieve(
            Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Takes the caller's context so several reads and writes can share one context.
        /// </summary>
        internal static Procedure Retrieve(
            Guid id,
            CymeToDataContext db)
        {
            // Yields null when the procedure returns no row; if it returns several, only the first
            // is kept.
            return db.spl_Procedures_RETRIEVE(id).FirstOrDefault();
        }


        /// <summary>
        /// includeInactive defaults to false and reaches spl_Procedures_LIST as 1 or 0; the
        /// filtering itself happens inside that procedure.
        /// </summary>
        public static IQueryable<Procedure> GetList(
            bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<Procedure> GetList(
            bool includeInactive,
            CymeToDataContext db)
        {
            // ToList runs the procedure and buffers every row while the context is still open.
            // AsQueryable then wraps the in-memory list, so operators a caller adds run as LINQ to
            // Objects, not SQL. Without ToList, the public overload would return a result that is
            // enumerated only after its context is disposed.
            return db.spl_Procedures_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }


        /// <summary>
        /// Same open, delegate and dispose pattern; the predicate is an expression tree so LINQ to
        /// SQL can translate it into the SQL query.
        /// </summary>
        public static IEnumerable<Procedure> GetList(
            Expression<Func<Procedure, bool>> predicate,
            bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<Procedure> GetList(
            Expression<Func<Procedure, bool>> predicate,
            bool includeInactive,
            CymeToDataContext db)
        {
            // When true only the caller's predicate applies, so deleted and inactive rows come
            // back too.
            if (includeInactive)
            {
                var query =
                    from ob in db.Procedures.Where(predicate)
                    select ob;
                return query.ToList();
            }
            else
            {
                // Adds the visibility filter to the same SQL query: a row with lActive 1 and
                // lDeleted 0 is returned, one with lActive 0 or lDeleted 1 is not, and lActive 2
                // also counts because the test is non-zero.
                var query =
                    from ob in db.Procedures.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                    select ob;
                // ToList executes the query before the public overload disposes the context.
                return query.ToList();
            }
        }


        /// <summary>
        /// Inserts through spl_Procedures_INSERT on the caller's context and returns the new key,
        /// which it also writes back to nProcedureUID.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamping comes first so the add facility and add user read below are whatever
            // UpdateControlFields has put in place.
            this.UpdateControlFields(db, StampType.AddStamp);

            // newID is an in/out argument: it goes in as GuidNewRecord and holds the id the
            // procedure hands back after the call.
            Guid? newID = GuidHelper.KnownGuids.GuidNewRecord;
            // Arguments are positional and must match the parameter order of
            // spl_Procedures_INSERT; the key, add time, update stamps, tMobileTime and
            // tSystemUpdateTime are not sent.
            db.spl_Procedures_INSERT(
                this.nCategoryUID,
                this.nAttTemplateUID,
                this.nProcedureFileUID,
                this.nApprovedByUID,
                this.cProcedureName,
                this.cProcedureNumber,
                this.cAuthority,
                this.cProcedureType,
                this.cVersion,
                this.cRevision,
                this.tProcedureDate,
                this.tRevisionDate,
                this.mNotes,
                this.lLocked,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nAddFacilityUID,
                this.nAddUserUID,
                this.nImportUID,
                ref newID);
            // Value throws InvalidOperationException if the procedure leaves newID null; otherwise
            // the key is copied onto this object, so later Update or Delete calls address the new
            // row.
            this.nProcedureUID = newID.Value;
            return newID.Value;
        }

        /// <summary>
        /// Stamps the update control fields, then sends the editable columns keyed by
        /// nProcedureUID.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);

            // The update facility and user go here instead of the add ones; no DateTime audit
            // field is sent.
            db.spl_Procedures_UPDATE(
                this.nProcedureUID,
                this.nCategoryUID,
                this.nAttTemplateUID,
                this.nProcedureFileUID,
                this.nApprovedByUID,
                this.cProcedureName,
                this.cProcedureNumber,
                this.cAuthority,
                this.cProcedureType,
                this.cVersion,
                this.cRevision,
                this.tProcedureDate,
                this.tRevisionDate,
                this.mNotes,
                this.lLocked,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nUpdateFacilityUID,
                this.nUpdateUserUID,
                this.nImportUID);
            // Returns true unconditionally; no result from the procedure is examined.
            return true;
        }

        /// <summary>
        /// No UpdateControlFields call precedes this, so the update user and facility passed are
        /// whatever the object already holds.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            byte? retValue = 0;
            db.spl_Procedures_DELETE(
                this.nProcedureUID,
                this.nUpdateUserUID,
                this.nUpdateFacilityUID,
                ref retValue);
            // retValue starts at 0 and is overwritten by the procedure's output; Value throws
            // InvalidOperationException if the procedure sets it to null. The meaning of the byte
            // is set by the procedure.
            return retValue.Value;
        }

        /// <summary>
        /// CanBeNull=false and UpdateCheck.Never: the key is never null and is left out of LINQ to
        /// SQL's concurrency comparison.
        /// </summary>
        [Required()]
        [Column(Storage="_nProcedureUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public System.Guid nProcedureUID
        {
            get
            {
                return this._nProcedureUID;
            }
            set
            {
                if ((this._nProcedureUID != value))
                {
                    this.SendPropertyChanging();
                    this._nProcedureUID = value;
                    this.SendPropertyChanged("nProcedureUID");
                }
            }
        }

        /// <summary>
        /// Nullable, so a procedure may have no category; the ForeignKey arguments match the
        /// related type and the OtherKey column used by the Category association below.
        /// </summary>
        [ForeignKey("Category", "Category", "nCategoryUID")]
        [Column(Storage="_nCategoryUID", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> nCategoryUID
        {
            get
            {
                return this._nCategoryUID;
            }
            set
            {
                if ((this._nCategoryUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCategoryUID = value;
                    this.SendPropertyChanged("nCategoryUID");
                }
            }
        }

        /// <summary>
        /// This and nProcedureFileUID both point at Files.nFileUID, so one procedure can reference
        /// two file rows; the AttTemplate and ProcedureFile associations tell them apart.
        /// </summary>
        [ForeignKey("File", "Files", "nFileUID")]
        [Column(Storage="_nAttTemplateUID", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> nAttTemplateUID
        {
            get
            {
                return this._nAttTemplateUID;
            }
            set
            {
                if ((this._nAttTemplateUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAttTemplateUID = value;
                    this.SendPropertyChanged("nAttTemplateUID");
                }
            }
        }

        [ForeignKey("File", "Files", "nFileUID")]
        [Column(Storage="_nProcedureFileUID", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> nProcedureFileUID
        {
            get
            {
                return this._nProcedureFileUID;
            }
            set
            {
                if ((this._nProcedureFileUID != value))
                {
                    this.SendPropertyChanging();
                    this._nProcedureFileUID = value;
                    this.SendPropertyChanged("nProcedureFileUID");
                }
            }
        }

        [ForeignKey("User", "Users", "nUserUID")]
        [Column(Storage="_nApprovedByUID", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> nApprovedByUID
        {
            get
            {
                return this._nApprovedByUID;
            }
            set
            {
                if ((this._nApprovedByUID != value))
                {
                    this.SendPropertyChanging();
                    this._nApprovedByUID = value;
                    this.SendPropertyChanged("nApprovedByUID");
                }
            }
        }

        /// <summary>
        /// StringLength bounds match the NVarChar sizes, so validation rejects values the column
        /// cannot hold; null passes both.
        /// </summary>
        [StringLength(150)]
        [Column(Storage="_cProcedureName", DbType="NVarChar(150)")]
        public string cProcedureName
        {
            get
            {
                return this._cProcedureName;
            }
            set
            {
                if ((this._cProcedureName != value))
                {
                    this.SendPropertyChanging();
                    this._cProcedureName = value;
                    this.SendPropertyChanged("cProcedureName");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage="_cProcedureNumber", DbType="NVarChar(50)")]
        public string cProcedureNumber
        {
            get
            {
                return this._cProcedureNumber;
            }
            set
            {
                if ((this._cProcedureNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cProcedureNumber = value;
                    this.SendPropertyChanged("cProcedureNumber");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage="_cAuthority", DbType="NVarChar(50)")]
        public string cAuthority
        {
            get
            {
                return this._cAuthority;
            }
            set
            {
                if ((this._cAuthority != value))
                {
                    this.SendPropertyChanging();
                    this._cAuthority = value;
                    this.SendPropertyChanged("cAuthority");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage="_cProcedureType", DbType="NVarChar(50)")]
        public string cProcedureType
        {
            get
            {
                return this._cProcedureType;
            }
            set
            {
                if ((this._cProcedureType != value))
                {
                    this.SendPropertyChanging();
                    this._cProcedureType = value;
                    this.SendPropertyChanged("cProcedureType");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage="_cVersion", DbType="NVarChar(50)")]
        public string cVersion
        {
            get
            {
                return this._cVersion;
            }
            set
            {
                if ((this._cVersion != value))
                {
                    this.SendPropertyChanging();
                    this._cVersion = value;
                    this.SendPropertyChanged("cVersion");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage="_cRevision", DbType="NVarChar(100)")]
        public string cRevision
        {
            get
            {
                return this._cRevision;
            }
            set
            {
                if ((this._cRevision != value))
                {
                    this.SendPropertyChanging();
                    this._cRevision = value;
                    this.SendPropertyChanged("cRevision");
                }
            }
        }

        [Column(Storage="_tProcedureDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> tProcedureDate
        {
            get
            {
                return this._tProcedureDate;
            }
            set
            {
                if ((this._tProcedureDate != value))
                {
                    this.SendPropertyChanging();
                    this._tProcedureDate = value;
                    this.SendPropertyChanged("tProcedureDate");
                }
            }
        }

        [Column(Storage="_tRevisionDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> tRevisionDate
        {
            get
            {
                return this._tRevisionDate;
            }
            set
            {
                if ((this._tRevisionDate != value))
                {
                    this.SendPropertyChanging();
                    this._tRevisionDate = value;
                    this.SendPropertyChanged("tRevisionDate");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) carries no StringLength attribute, so validation sets no length limit on
        /// notes.
        /// </summary>
        [Column(Storage="_mNotes", DbType="NVarChar(MAX)")]
        public string mNotes
        {
            get
            {
                return this._mNotes;
            }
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

        /// <summary>
        /// Unlike the flags after it, lLocked does not override a MetTrackModel member.
        /// </summary>
        [Required()]
        [Column(Storage="_lLocked", DbType="Int NOT NULL")]
        public int lLocked
        {
            get
            {
                return this._lLocked;
            }
            set
            {
                if ((this._lLocked != value))
                {
                    this.SendPropertyChanging();
                    this._lLocked = value;
                    this.SendPropertyChanged("lLocked");
                }
            }
        }

        [Required()]
        [Column(Storage="_lActive", DbType="Int NOT NULL")]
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
        [Column(Storage="_lDeleted", DbType="Int NOT NULL")]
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
        [Column(Storage="_lApproved", DbType="Int NOT NULL")]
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
        [Column(Storage="_lAdded", DbType="Int NOT NULL")]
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
        /// The add and update stamps override MetTrackModel members; Insert sends only the add
        /// facility and user, Update only the update facility and user.
        /// </summary>
        [Required()]
        [Column(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL")]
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
        [Column(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL")]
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
        [Column(Storage="_tAddTime", DbType="DateTime NOT NULL")]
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
        [Column(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL")]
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
        [Column(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL")]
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
        [Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL")]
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
        /// Neither this nor tSystemUpdateTime is passed to any procedure in this class; they are
        /// only mapped.
        /// </summary>
        [Required()]
        [Column(Storage="_tMobileTime", DbType="DateTime NOT NULL")]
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
        [Column(Storage="_tSystemUpdateTime", DbType="DateTime")]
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
        /// Passed to both Insert and Update, so it goes through the procedures along with the
        /// editable columns.
        /// </summary>
        [Column(Storage="_nImportUID", DbType="UniqueIdentifier")]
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
        /// JsonIgnore and ScriptIgnore keep this navigation property out of serialized output, and
        /// EditorBrowsable hides it from IntelliSense. The setter only stores the reference: it
        /// raises no change events and leaves nCategoryUID as it was.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="Category_Procedure", Storage="_Category", ThisKey="nCategoryUID", OtherKey="nCategoryUID", IsForeignKey=true)]
        public Category Category
        {
            get
            {
                return this._Category;
            }
            set
            {
                this._Category = value;
            }
        }

        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="File_Procedure", Storage="_AttTemplate", ThisKey="nAttTemplateUID", OtherKey="nFileUID", IsForeignKey=true)]
        public bravator.Models.File AttTemplate
        {
            get
            {
                return this._AttTemplate;
            }
            set
            {
                this._AttTemplate = value;
            }
        }

        /// <summary>
        /// A second association to Files, named File_Procedure1 to stay distinct from
        /// File_Procedure; it joins on nProcedureFileUID.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="File_Procedure1", Storage="_ProcedureFile", ThisKey="nProcedureFileUID", OtherKey="nFileUID", IsForeignKey=true)]
        public bravator.Models.File ProcedureFile
        {
            get
            {
                return this._ProcedureFile;
            }
            set
            {
                this._ProcedureFile = value;
            }
        }

        /// <summary>
        /// Joins nApprovedByUID to User.nUserUID; assigning a User does not set nApprovedByUID,
        /// which is the value Insert and Update actually send.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="User_Procedure", Storage="_ApprovedBy", ThisKey="nApprovedByUID", OtherKey="nUserUID", IsForeignKey=true)]
        public bravator.Models.User ApprovedBy
        {
            get
            {
                return this._ApprovedBy;
            }
            set
            {
                this._ApprovedBy = value;
            }
        }
    }
}
