/*
 * Maps one row of dbo.Files to a LINQ to SQL entity whose properties raise change notifications,
 * and reads and writes that row through stored procedures on CymeToDataContext. Each public static
 * Retrieve or GetList opens its own context and hands it to an internal overload, so callers that
 * already hold a context can share it. Insert and Update stamp control fields through
 * UpdateControlFields before calling their procedure, and Insert copies the key the database
 * returns back onto the object. Validate reads HttpContext.Current.Request, so it needs a live
 * HTTP request; it copies an uploaded file's bytes into iFile before the remaining validation
 * runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// MetadataType points validation attributes at File_MetaData; the static constructor below
    /// registers the same class with TypeDescriptor so TypeDescriptor-based readers see those
    /// attributes too.
    /// </summary>
    [MetadataType(typeof(File_MetaData))]
    [DataServiceKey("nFileUID")]
    [Table(Name = "dbo.Files")]
    public class File : MetTrackModel
    {
        private Guid _nFileUID;
        private Guid? _nManualTemplateUID;
        private Guid? _nCallSheetAttributeUID;
        private string _cFileType;
        private string _cFileName;
        private string _cFilePath;
        private string _cMd5;
        private string _cAuthority;
        private byte _nAccessLevel;
        private System.Data.Linq.Binary _iFile;
        private string _mNotes;
        private int _lCheckedOut;
        private int _lUrl;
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
        private CallSheetAttribute _CallSheetAttribute;
        private ManualTemplate _ManualTemplate;

        /// <summary>
        /// Runs once per AppDomain before first use of File; without it, code that reads attributes
        /// through TypeDescriptor rather than MVC would miss the File_MetaData annotations.
        /// </summary>
        static File()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(File)), typeof(File));
        }

        /// <summary>
        /// Every new instance starts with the GuidNewRecord key, the same value Insert passes to
        /// the insert procedure as its placeholder; Validate's GuidHandler.IsNewRecord check is
        /// applied to this key.
        /// </summary>
        public File()
        {
            nFileUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// JsonIgnore and ScriptIgnore keep these table-description properties out of Json.NET and
        /// JavaScriptSerializer output, so serialized records carry only column data.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string TableName
        {
            get
            {
                return "Files";
            }
        }

        [JsonIgnore, ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nFileUID";
            }
        }

        [JsonIgnore, ScriptIgnore]
        public override Guid PrimaryKey
        {
            get
            {
                return nFileUID;
            }
        }

        /// <summary>
        /// Returns null when the procedure yields no row, because of FirstOrDefault; the context is
        /// disposed on return, so the entity comes back detached from it.
        /// </summary>
        public static File Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
                return Retrieve(id, db);
        }
        internal static File Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_Files_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The context is disposed as soon as this returns, which is why the internal overload
        /// materializes the rows first.
        /// </summary>
        public static IQueryable<File> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
                return GetList(includeInactive, db);
        }
        internal static IQueryable<File> GetList(bool includeInactive, CymeToDataContext db)
        {
            // ToList runs the procedure while the context is still open; AsQueryable then wraps
            // the in-memory list, so any further Where or OrderBy a caller adds runs in memory,
            // not in SQL. The flag reaches the procedure as 1 when inactive rows are wanted and 0
            // otherwise.
            return db.spl_Files_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Returns a finished list, not a deferred query, so enumerating it after the using block
        /// ends does not touch the disposed context.
        /// </summary>
        public static IEnumerable<File> GetList(Expression<Func<File, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
                return GetList(predicate, includeInactive, db);
        }

        /// <summary>
        /// Queries the Files table directly, so LINQ to SQL translates the predicate into SQL, and
        /// the predicate may only use members and calls it can translate.
        /// </summary>
        internal static IEnumerable<File> GetList(Expression<Func<File, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                var ret = db.Files.Where(predicate).Select(ob => ob);
                return ret.ToList();
            }
            else
            {
                // Without includeInactive only rows with lDeleted == 0 and any nonzero lActive are
                // kept: lActive 2 with lDeleted 0 passes, while lActive 1 with lDeleted 1 is
                // dropped.
                var ret = db.Files.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return ret.ToList();
            }
        }

        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamping must come first because nAddFacilityUID and nAddUserUID are read from this
            // object in the procedure call below.
            UpdateControlFields(db, StampType.AddStamp);

            // This local shadows the property; it is seeded with the placeholder and passed by ref
            // so the procedure can write the stored key back into it.
            Guid? nFileUID = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_Files_INSERT(nManualTemplateUID, nCallSheetAttributeUID, cFileType, cFileName, cFilePath, cMd5, cAuthority, nAccessLevel, iFile, mNotes, lCheckedOut, lUrl, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref nFileUID);
            // Writing through the property raises change notifications; .Value throws
            // InvalidOperationException if the procedure leaves the key null.
            this.nFileUID = nFileUID.Value;
            return nFileUID.Value;
        }
        internal override bool Update(CymeToDataContext db)
        {
            // The update stamp is applied before the call so nUpdateFacilityUID and nUpdateUserUID
            // carry the new values into the procedure.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Files_UPDATE(nFileUID, nManualTemplateUID, nCallSheetAttributeUID, cFileType, cFileName, cFilePath, cMd5, cAuthority, nAccessLevel, iFile, mNotes, lCheckedOut, lUrl, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // Returns true whenever the procedure call does not throw; the result does not reflect
            // how many rows changed.
            return true;
        }
        internal override byte Delete(CymeToDataContext db)
        {
            // Seeded with 0 and passed by ref, so the returned byte is whatever the procedure
            // writes back, or 0 if it writes nothing.
            byte? lDeleted = (byte)0;
            // No UpdateControlFields call precedes this, so nUpdateUserUID and nUpdateFacilityUID
            // are sent as the object already holds them.
            db.spl_Files_DELETE(nFileUID, nUpdateUserUID, nUpdateFacilityUID, ref lDeleted);
            return lDeleted.Value;
        }

        /// <summary>
        /// Primary key with UpdateCheck.Never, so LINQ to SQL leaves it out of the optimistic
        /// concurrency comparison when it writes changes itself.
        /// </summary>
        [Required]
        [Column(Storage = "_nFileUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public Guid nFileUID
        {
            get
            {
                return this._nFileUID;
            }
            set
            {
                // Every setter in this class follows this shape: assigning an equal value does
                // nothing, while a different value raises SendPropertyChanging before the field
                // changes and SendPropertyChanged with the property name after it.
                if ((this._nFileUID != value))
                {
                    this.SendPropertyChanging();
                    this._nFileUID = value;
                    this.SendPropertyChanged("nFileUID");
                }
            }
        }

        /// <summary>
        /// Nullable, so a file need not belong to a manual template; the ManualTemplate association
        /// below joins on this value.
        /// </summary>
        [Column(Storage = "_nManualTemplateUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("ManualTemplate", "ManualTemplates", "nManualTemplateUID")]
        public Guid? nManualTemplateUID
        {
            get
            {
                return this._nManualTemplateUID;
            }
            set
            {
                if ((this._nManualTemplateUID != value))
                {
                    this.SendPropertyChanging();
                    this._nManualTemplateUID = value;
                    this.SendPropertyChanged("nManualTemplateUID");
                }
            }
        }

        /// <summary>
        /// Nullable, so a file need not belong to a call sheet attribute; the CallSheetAttribute
        /// association below joins on this value.
        /// </summary>
        [Column(Storage = "_nCallSheetAttributeUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("CallSheetAttribute", "CallSheetAttributes", "nCallSheetAttributeUID")]
        public Guid? nCallSheetAttributeUID
        {
            get
            {
                return this._nCallSheetAttributeUID;
            }
            set
            {
                if ((this._nCallSheetAttributeUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCallSheetAttributeUID = value;
                    this.SendPropertyChanged("nCallSheetAttributeUID");
                }
            }
        }
        
        /// <summary>
        /// StringLength mirrors the NVarChar(50) column width, so over-long input fails validation
        /// instead of failing at the database.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cFileType", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cFileType
        {
            get
            {
                return this._cFileType;
            }
            set
            {
                if ((this._cFileType != value))
                {
                    this.SendPropertyChanging();
                    this._cFileType = value;
                    this.SendPropertyChanged("cFileType");
                }
            }
        }
        
        /// <summary>
        /// Validate reads the form's attempted value for cFileName and attaches its file errors to
        /// this key.
        /// </summary>
        [StringLength(150)]
        [Column(Storage = "_cFileName", DbType = "NVarChar(150)", CanBeNull = true)]
        public string cFileName
        {
            get
            {
                return this._cFileName;
            }
            set
            {
                if ((this._cFileName != value))
                {
                    this.SendPropertyChanging();
                    this._cFileName = value;
                    this.SendPropertyChanged("cFileName");
                }
            }
        }
        
        /// <summary>
        /// Allows up to 4000 characters, matching NVarChar(4000).
        /// </summary>
        [StringLength(4000)]
        [Column(Storage = "_cFilePath", DbType = "NVarChar(4000)", CanBeNull = true)]
        public string cFilePath
        {
            get
            {
                return this._cFilePath;
            }
            set
            {
                if ((this._cFilePath != value))
                {
                    this.SendPropertyChanging();
                    this._cFilePath = value;
                    this.SendPropertyChanged("cFilePath");
                }
            }
        }
        
        /// <summary>
        /// Thirty-two characters is the length of an MD5 digest written as hex; no code here
        /// computes or compares it against iFile.
        /// </summary>
        [StringLength(32)]
        [Column(Storage = "_cMd5", DbType = "NVarChar(32)", CanBeNull = true)]
        public string cMd5
        {
            get
            {
                return this._cMd5;
            }
            set
            {
                if ((this._cMd5 != value))
                {
                    this.SendPropertyChanging();
                    this._cMd5 = value;
                    this.SendPropertyChanged("cMd5");
                }
            }
        }
        
        [StringLength(50)]
        [Column(Storage = "_cAuthority", DbType = "NVarChar(50)", CanBeNull = true)]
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
        
        /// <summary>
        /// TinyInt column, so values range from 0 to 255, the same range as byte.
        /// </summary>
        [Required]
        [Column(Storage = "_nAccessLevel", DbType = "TinyInt NOT NULL", CanBeNull = false)]
        public byte nAccessLevel
        {
            get
            {
                return this._nAccessLevel;
            }
            set
            {
                if ((this._nAccessLevel != value))
                {
                    this.SendPropertyChanging();
                    this._nAccessLevel = value;
                    this.SendPropertyChanged("nAccessLevel");
                }
            }
        }
        
        /// <summary>
        /// Holds the file content as VarBinary(MAX); UpdateCheck.Never keeps the blob out of
        /// concurrency comparisons. Validate fills it from an upload when it is empty.
        /// </summary>
        [Column(Storage = "_iFile", DbType = "VarBinary(MAX)", CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public System.Data.Linq.Binary iFile
        {
            get
            {
                return this._iFile;
            }
            set
            {
                if ((this._iFile != value))
                {
                    this.SendPropertyChanging();
                    this._iFile = value;
                    this.SendPropertyChanged("iFile");
                }
            }
        }
        
        [Column(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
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
        /// Int NOT NULL columns like this one hold flag values; the shown code treats only lActive
        /// and lDeleted that way, in GetList's filter.
        /// </summary>
        [Required]
        [Column(Storage = "_lCheckedOut", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lCheckedOut
        {
            get
            {
                return this._lCheckedOut;
            }
            set
            {
                if ((this._lCheckedOut != value))
                {
                    this.SendPropertyChanging();
                    this._lCheckedOut = value;
                    this.SendPropertyChanged("lCheckedOut");
                }
            }
        }
        
        [Required]
        [Column(Storage = "_lUrl", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lUrl
        {
            get
            {
                return this._lUrl;
            }
            set
            {
                if ((this._lUrl != value))
                {
                    this.SendPropertyChanging();
                    this._lUrl = value;
                    this.SendPropertyChanged("lUrl");
                }
            }
        }
        
        /// <summary>
        /// Overrides the base member; GetList treats any nonzero value as active.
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
        
        /// <summary>
        /// Overrides the base member; GetList treats only 0 as not deleted, and Delete's procedure
        /// is what sets the deleted state.
        /// </summary>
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
        
        /// <summary>
        /// The add stamp fields are set by UpdateControlFields with StampType.AddStamp before
        /// Insert sends them.
        /// </summary>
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
        public override DateTime tAddTime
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
        /// The update stamp fields are set by UpdateControlFields with StampType.UpdateStamp before
        /// Update sends them.
        /// </summary>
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
        public override DateTime tUpdateTime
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
        /// Not passed to any of the insert, update or delete procedures shown here.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tMobileTime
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
        /// Nullable and not passed to any procedure shown here.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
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
        /// Passed to both the insert and update procedures; null is allowed.
        /// </summary>
        [Column(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull = true)]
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
        /// Backed by a plain field rather than an EntityRef, so reading it starts no query here,
        /// and setting it does not change nCallSheetAttributeUID. It is hidden from both
        /// serializers and from IntelliSense.
        /// </summary>
        [JsonIgnore, ScriptIgnore, EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "CallSheetAttribute_File", Storage = "_CallSheetAttribute", ThisKey = "nCallSheetAttributeUID", OtherKey = "nCallSheetAttributeUID", IsForeignKey = true)]
        public CallSheetAttribute CallSheetAttribute
        {
            get
            {
                return _CallSheetAttribute;
            }
            set
            {
                _CallSheetAttribute = value;
            }
        }

        /// <summary>
        /// Same pattern as CallSheetAttribute: assigning this object does not change
        /// nManualTemplateUID, and it never appears in serialized output.
        /// </summary>
        [JsonIgnore, ScriptIgnore, EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "ManualTemplate_File", Storage = "_ManualTemplate", ThisKey = "nManualTemplateUID", OtherKey = "nManualTemplateUID", IsForeignKey = true)]
        public ManualTemplate ManualTemplate
        {
            get
            {
                return _ManualTemplate;
            }
            set
            {
                _ManualTemplate = value;
            }
        }

        /// <summary>
        /// Each path that adds an error below returns at once and skips the remaining validation;
        /// every other path ends in the two-argument Validate.
        /// </summary>
        public override void Validate(CymeToDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            // Reads the request's posted files directly; a request without file fields simply has
            // no "iFile" key.
            HttpFileCollection httpFileCollection = HttpContext.Current.Request.Files;
            //New records must either have the actual file loaded or provide the path to the file
            if (!httpFileCollection.AllKeys.Contains("iFile") && state.ContainsKey("cFileName") && string.IsNullOrEmpty(state["cFileName"].Value.AttemptedValue) && (this.iFile == null || this.iFile.Length == 0))
            {
                // Only new records are rejected; an existing record in the same situation falls
                // through to the remaining validation unchanged.
                if (GuidHelper.GuidHandler.IsNewRecord(this.nFileUID))
                {
                    state.AddModelError("cFileName", L.__("THIS_VALUE_IS_REQUIRED_MSG"));
                    return;
                }
            }
            else if(httpFileCollection.AllKeys.Contains("iFile") || (this.iFile != null && this.iFile.Length > 0))
            {
                // Existing bytes win over a new upload: a record holding 10 bytes that receives a
                // 20-byte upload keeps its 10 bytes, because reading happens only when iFile is
                // null or empty.
                if (this.iFile == null || this.iFile.Length <= 0)
                {
                    HttpPostedFile httpFile = httpFileCollection["iFile"];
                    try
                    {
                        // Disposing the BinaryReader also disposes the upload's InputStream, so
                        // later code cannot read the upload again.
                        using (var reader = new System.IO.BinaryReader(httpFile.InputStream))
                        {
                            // The cast to int reads the whole stream in one call; in an unchecked
                            // context a length above int.MaxValue becomes negative, ReadBytes
                            // throws, and the catch below reports it.
                            byte[] binary = reader.ReadBytes((int)httpFile.InputStream.Length);
                            // The byte array converts implicitly to System.Data.Linq.Binary, and
                            // the property setter raises change notifications.
                            this.iFile = binary;
                            if (this.iFile == null)
                            {
                                state.AddModelError("cFileName", L.__("INDICATED_FILE_DOES_NOT_EXIST_MSG"));
                                return;
                            }
                        }
                    }
                    catch
                    {
                        state.AddModelError("cFileName", L.__("INDICATED_FILE_DOES_NOT_EXIST_MSG"));
                        return;
                    }
                }
            }
            // Hands over to the two-argument overload with the same state and form data, so its
            // errors join the ones above.
            Validate(state, formData);
        }

        /// <summary>
        /// Runs this record's validation outside a form post; true when it reports no errors.
        /// </summary>
        public bool IsValid()
        {
            // A fresh, empty state holds no cFileName entry, so the new-record required check in
            // Validate cannot fire from here; only the upload handling and the two-argument
            // overload can add errors.
            var state = new System.Web.Mvc.ModelStateDictionary();
            // The context lives only for this call; Validate still reads HttpContext.Current, so a
            // current request is needed here too.
            using (var db = new CymeToDataContext())
                Validate(db, state);
            // True only when Validate added no errors to this state.
            return state.IsValid;
        }
    }
}
