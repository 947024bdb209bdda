/*
 * Maps one row of dbo.ConfigFiles to a LINQ to SQL entity built on MetTrackModel: a stored binary
 * file with its MD5 text, type, name, computer and workstation names, notes, integer flag columns,
 * and add/update stamps. Reads go through the spl_ConfigFiles_RETRIEVE and spl_ConfigFiles_LIST
 * procedures or through a LINQ query on db.ConfigFiles. Insert, Update and Delete each call a
 * matching stored procedure with the instance's current property values. Each public static method
 * opens its own CymeToDataContext, hands it to an internal overload, and finishes reading rows
 * before the context is disposed; callers that already hold a context use the internal overloads
 * directly to share it. Each column property raises change notifications only when its value
 * really changes, and its partial hooks let other parts of the class react.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using System.ComponentModel;

namespace bravator.Models
{
    [DataServiceKey("nConfigFileUID")]
    [Table(Name = "dbo.ConfigFiles")]
    public partial class ConfigFile : MetTrackModel
    {
        /// <summary>
        /// Runs once, before the type is first used, and registers a description provider for
        /// ConfigFile. Attributes placed on an associated metadata type, if a MetadataType
        /// attribute names one, then become visible to any code that reads attributes through
        /// TypeDescriptor.
        /// </summary>
        static ConfigFile()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ConfigFile)), typeof(ConfigFile));
        }

        /// <summary>
        /// A new instance starts with its key set to GuidHelper.KnownGuids.GuidNewRecord, the same
        /// value Insert seeds into its output parameter. The key keeps that value until Insert
        /// copies back the key the procedure returns.
        /// </summary>
        public ConfigFile()
        {
            nConfigFileUID = GuidHelper.KnownGuids.GuidNewRecord;
        }


        #region Table Values

        /// <summary>
        /// These three members override base-class members. JsonIgnore and ScriptIgnore keep them
        /// out of both Json.NET and JavaScriptSerializer output, so serialized instances carry only
        /// the column values.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string TableName
        {
            get { return "ConfigFiles"; }
        }

        /// <summary>
        /// This string matches the key property's name and the name in the DataServiceKey attribute
        /// on the class; keep all three in step if the key is ever renamed.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nConfigFileUID"; }
        }

        [JsonIgnore, ScriptIgnore]
        public override System.Guid PrimaryKey
        {
            get { return nConfigFileUID; }
        }

        #endregion // Table Values

        #region Class Methods - Self Contained Database Access

        /// <summary>
        /// Opens a context for this single lookup and disposes it on return. Code that is already
        /// inside a larger unit of work should call the internal overload with its own context
        /// instead.
        /// </summary>
        public static ConfigFile Retrieve(System.Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return ConfigFile.Retrieve(id, db);
            }
        }

        internal static ConfigFile Retrieve(System.Guid id, CymeToDataContext db)
        {
            // FirstOrDefault yields null when the procedure returns no row for id, so callers must
            // check for null. If the procedure returns several rows, every row after the first is
            // ignored.
            return db.spl_ConfigFiles_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The default of false lists only what the procedure treats as active. The flag is sent to
        /// the procedure as the integer 1 or 0.
        /// </summary>
        public static IQueryable<ConfigFile> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return ConfigFile.GetList(includeInactive, db);
            }
        }

        internal static IQueryable<ConfigFile> GetList(bool includeInactive, CymeToDataContext db)
        {
            // ToList runs the procedure and buffers every row while the context is still open,
            // which the public overload needs because it disposes the context on return.
            // AsQueryable only wraps that in-memory list, so any further Where or OrderBy on the
            // result runs as LINQ to Objects, not SQL. Example: GetList(true) sends 1 and
            // GetList() sends 0.
            return db.spl_ConfigFiles_LIST(includeInactive ? 1 : 0).ToList().AsQueryable<ConfigFile>();
        }

        /// <summary>
        /// This overload queries the ConfigFiles table directly rather than through a procedure.
        /// The predicate is therefore translated to SQL and may use only expressions LINQ to SQL
        /// can translate; anything else throws when ToList runs.
        /// </summary>
        public static IEnumerable<ConfigFile> GetList(Expression<Func<ConfigFile, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return ConfigFile.GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<ConfigFile> GetList(Expression<Func<ConfigFile, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // Both branches call ToList so the rows are read while db is open. Returning the
            // unexecuted query would make the public overload fail, because the caller would
            // enumerate it after the using block has disposed the context.
            if (includeInactive)
            {
                var result = from ob in db.ConfigFiles.Where(predicate)
                             select ob;
                return result.ToList();
            }
            else
            {
                // Query only active and undeleted records
                var result = from ob in db.ConfigFiles.Where(predicate)
                             where ob.lDeleted == 0 && ob.lActive != 0
                             select ob;
                // The where clause keeps a row only when lDeleted is exactly 0 and lActive is any
                // non-zero value. For example, lActive 1 or 2 with lDeleted 0 is kept, while
                // lActive 1 with lDeleted 1, or lActive 0 with lDeleted 0, is dropped.
                return result.ToList();
            }
        }

        /// <summary>
        /// Stamps the instance, runs the insert procedure, then takes the key the procedure
        /// produces as this record's identity. The returned Guid equals the value stored on
        /// nConfigFileUID.
        /// </summary>
        internal override System.Guid Insert(CymeToDataContext db)
        {
            // Runs before the procedure call so that any control fields UpdateControlFields sets
            // for StampType.AddStamp are already on the instance when they are read into the
            // arguments below.
            this.UpdateControlFields(db, StampType.AddStamp);
            
            // This nullable local shadows the property of the same name. It is seeded with the
            // new-record value and passed by ref so the procedure can write the generated key
            // back.
            System.Guid? nConfigFileUID = GuidHelper.KnownGuids.GuidNewRecord;
            // The argument order must match the procedure's parameter order in CymeToDataContext.
            // The add facility and add user are sent, but none of the four time properties are
            // passed.
            db.spl_ConfigFiles_INSERT(this.iFile,this.cMd5,this.cFileType,this.cFileName,this.cComputerName,this.cWorkstationName,this.mNotes,this.lActive,this.lDeleted,this.lApproved,this.lAdded,this.nAddFacilityUID,this.nAddUserUID,this.nImportUID,ref nConfigFileUID);
            // The key is copied onto the instance so later Update or Delete calls target the new
            // row. If the procedure leaves the parameter null, .Value throws
            // InvalidOperationException and the instance keeps its new-record key.
            this.nConfigFileUID = nConfigFileUID.Value;
            return nConfigFileUID.Value;
        }

        /// <summary>
        /// Stamps the instance with StampType.UpdateStamp first, then sends the key together with
        /// the update facility and update user rather than the add pair. The method returns true
        /// whenever the procedure call returns; a failure arrives as an exception, never as false.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ConfigFiles_UPDATE(this.nConfigFileUID,this.iFile,this.cMd5,this.cFileType,this.cFileName,this.cComputerName,this.cWorkstationName,this.mNotes,this.lActive,this.lDeleted,this.lApproved,this.lAdded,this.nUpdateFacilityUID,this.nUpdateUserUID,this.nImportUID);
            return true;
        }

        /// <summary>
        /// Passes the key plus the update user and facility; no UpdateControlFields call comes
        /// first, so whatever values the instance already holds are sent. deleteResult is seeded
        /// with 0 so the ref argument has a value, and the byte the procedure writes back is
        /// returned unchanged. If the procedure leaves it null, .Value throws.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            byte? deleteResult = (byte)0;
            db.spl_ConfigFiles_DELETE(this.nConfigFileUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref deleteResult);
            return deleteResult.Value;
        }

        #endregion // Class Methods - Self Contained Database Access

        #region Database Fields

        /// <summary>
        /// IsPrimaryKey tells LINQ to SQL that this column is the row's identity. UpdateCheck.Never
        /// leaves it out of optimistic concurrency comparisons.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nConfigFileUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public System.Guid nConfigFileUID
        {
            get
            {
                return this._nConfigFileUID;
            }
            set
            {
                // Every column setter follows the same order. When the new value equals the old
                // one, nothing fires. Otherwise it calls the Changing hook, SendPropertyChanging,
                // stores the value, calls SendPropertyChanged with the property's name as a
                // string, and finally calls the Changed hook. That string must match the property
                // name exactly for listeners to recognise it.
                if ((this._nConfigFileUID != value))
                {
                    this.OnnConfigFileUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nConfigFileUID = value;
                    this.SendPropertyChanged("nConfigFileUID");
                    this.OnnConfigFileUIDChanged();
                }
            }
        }

        /// <summary>
        /// Binary's != operator compares contents, not references. Assigning a new Binary with the
        /// same bytes therefore raises no notification. UpdateCheck.Never leaves this possibly
        /// large column out of concurrency comparisons.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_iFile", DbType = "VarBinary(MAX)", CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public global::System.Data.Linq.Binary iFile
        {
            get
            {
                return this._iFile;
            }
            set
            {
                if ((this._iFile != value))
                {
                    this.OniFileChanging(value);
                    this.SendPropertyChanging();
                    this._iFile = value;
                    this.SendPropertyChanged("iFile");
                    this.OniFileChanged();
                }
            }
        }

        /// <summary>
        /// Thirty-two characters fits an MD5 digest written as hexadecimal. Nothing in this class
        /// computes the value or checks it against iFile.
        /// </summary>
        [StringLength(32)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cMd5", DbType = "NVarChar(32)", CanBeNull = true)]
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
                    this.OncMd5Changing(value);
                    this.SendPropertyChanging();
                    this._cMd5 = value;
                    this.SendPropertyChanged("cMd5");
                    this.OncMd5Changed();
                }
            }
        }

        [StringLength(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cFileType", DbType = "NVarChar(50)", CanBeNull = true)]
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
                    this.OncFileTypeChanging(value);
                    this.SendPropertyChanging();
                    this._cFileType = value;
                    this.SendPropertyChanged("cFileType");
                    this.OncFileTypeChanged();
                }
            }
        }

        /// <summary>
        /// Required with AllowEmptyStrings set means null fails validation while an empty string
        /// passes, which fits the NOT NULL column. StringLength limits the name to 150 characters.
        /// </summary>
        [Required(AllowEmptyStrings=true)]
        [StringLength(150)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cFileName", DbType = "NVarChar(150) NOT NULL", CanBeNull = false)]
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
                    this.OncFileNameChanging(value);
                    this.SendPropertyChanging();
                    this._cFileName = value;
                    this.SendPropertyChanged("cFileName");
                    this.OncFileNameChanged();
                }
            }
        }

        /// <summary>
        /// Same rule as cFileName: null fails validation, an empty string passes, and the limit is
        /// 50 characters.
        /// </summary>
        [Required(AllowEmptyStrings=true)]
        [StringLength(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cComputerName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string cComputerName
        {
            get
            {
                return this._cComputerName;
            }
            set
            {
                if ((this._cComputerName != value))
                {
                    this.OncComputerNameChanging(value);
                    this.SendPropertyChanging();
                    this._cComputerName = value;
                    this.SendPropertyChanged("cComputerName");
                    this.OncComputerNameChanged();
                }
            }
        }

        /// <summary>
        /// Same null and empty-string rule as cComputerName, with the same 50-character limit.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cWorkstationName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string cWorkstationName
        {
            get
            {
                return this._cWorkstationName;
            }
            set
            {
                if ((this._cWorkstationName != value))
                {
                    this.OncWorkstationNameChanging(value);
                    this.SendPropertyChanging();
                    this._cWorkstationName = value;
                    this.SendPropertyChanged("cWorkstationName");
                    this.OncWorkstationNameChanged();
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) with no StringLength attribute, so validation applies no length limit to
        /// notes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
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
                    this.OnmNotesChanging(value);
                    this.SendPropertyChanging();
                    this._mNotes = value;
                    this.SendPropertyChanged("mNotes");
                    this.OnmNotesChanged();
                }
            }
        }

        /// <summary>
        /// Stored as an int and read as a flag. The active-only query in GetList(predicate) counts
        /// any non-zero value as active.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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
                    this.OnlActiveChanging(value);
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                    this.OnlActiveChanged();
                }
            }
        }

        /// <summary>
        /// Only the value 0 counts as not deleted in the active-only query; any other value hides
        /// the row from it.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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
                    this.OnlDeletedChanging(value);
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                    this.OnlDeletedChanged();
                }
            }
        }

        /// <summary>
        /// lApproved and lAdded are sent to both the insert and update procedures. No query in this
        /// class filters on them.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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
                    this.OnlApprovedChanging(value);
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                    this.OnlApprovedChanged();
                }
            }
        }

        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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
                    this.OnlAddedChanging(value);
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                    this.OnlAddedChanged();
                }
            }
        }

        /// <summary>
        /// The add facility and add user are sent only by Insert; Update and Delete send the update
        /// pair instead.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
                    this.OnnAddFacilityUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                    this.OnnAddFacilityUIDChanged();
                }
            }
        }

        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
                    this.OnnAddUserUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                    this.OnnAddUserUIDChanged();
                }
            }
        }

        /// <summary>
        /// tAddTime, tUpdateTime and tMobileTime map to NOT NULL columns, but none of them is
        /// passed to any procedure here. On a new instance they hold DateTime.MinValue until
        /// something sets them.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
                    this.OntAddTimeChanging(value);
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                    this.OntAddTimeChanged();
                }
            }
        }

        /// <summary>
        /// The update facility and update user are sent by both Update and Delete.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
                    this.OnnUpdateFacilityUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                    this.OnnUpdateFacilityUIDChanged();
                }
            }
        }

        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
                    this.OnnUpdateUserUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                    this.OnnUpdateUserUIDChanged();
                }
            }
        }

        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
                    this.OntUpdateTimeChanging(value);
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                    this.OntUpdateTimeChanged();
                }
            }
        }

        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
                    this.OntMobileTimeChanging(value);
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                    this.OntMobileTimeChanged();
                }
            }
        }

        /// <summary>
        /// This is the only nullable time column. In the setter, null compared with null counts as
        /// equal, so assigning null twice raises no notification.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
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
                    this.OntSystemUpdateTimeChanging(value);
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                    this.OntSystemUpdateTimeChanged();
                }
            }
        }

        /// <summary>
        /// Sent on both insert and update, so a null here is sent as null on every save.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public global::System.Nullable<global::System.Guid> nImportUID
        {
            get
            {
                return this._nImportUID;
            }
            set
            {
                if ((this._nImportUID != value))
                {
                    this.OnnImportUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                    this.OnnImportUIDChanged();
                }
            }
        }

        #endregion // Database Fields

        #region Fields

        /// <summary>
        /// Each field is named as Storage in its ColumnAttribute. LINQ to SQL writes these fields
        /// directly when it builds entities from query results, so rows loaded from the database
        /// raise no change notifications and run no partial hooks.
        /// </summary>
        private System.Guid _nConfigFileUID;

        private global::System.Data.Linq.Binary _iFile;

        private string _cMd5;

        private string _cFileType;

        private string _cFileName;

        private string _cComputerName;

        private string _cWorkstationName;

        private string _mNotes;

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

        private System.Nullable<global::System.Guid> _nImportUID;

        #endregion // Fields

        #region Extensibility

        #region Settings

        #region nConfigFileUID

        /// <summary>
        /// Each property has a pair of hooks: the Changing hook receives the new value before it is
        /// stored, and the Changed hook runs after. If no other part of the class implements a
        /// hook, the call to it has no effect.
        /// </summary>
        partial void OnnConfigFileUIDChanging(System.Guid value);
        partial void OnnConfigFileUIDChanged();

        #endregion // nConfigFileUID

        #region iFile

        partial void OniFileChanging(global::System.Data.Linq.Binary value);
        partial void OniFileChanged();

        #endregion // iFile

        #region cMd5

        partial void OncMd5Changing(string value);
        partial void OncMd5Changed();

        #endregion // cMd5

        #region cFileType

        partial void OncFileTypeChanging(string value);
        partial void OncFileTypeChanged();

        #endregion // cFileType

        #region cFileName

        partial void OncFileNameChanging(string value);
        partial void OncFileNameChanged();

        #endregion // cFileName

        #region cComputerName

        partial void OncComputerNameChanging(string value);
        partial void OncComputerNameChanged();

        #endregion // cComputerName

        #region cWorkstationName

        partial void OncWorkstationNameChanging(string value);
        partial void OncWorkstationNameChanged();

        #endregion // cWorkstationName

        #region mNotes

        partial void OnmNotesChanging(string value);
        partial void OnmNotesChanged();

        #endregion // mNotes

        #region lActive

        partial void OnlActiveChanging(int value);
        partial void OnlActiveChanged();

        #endregion // lActive

        #region lDeleted

        partial void OnlDeletedChanging(int value);
        partial void OnlDeletedChanged();

        #endregion // lDeleted

        #region lApproved

        partial void OnlApprovedChanging(int value);
        partial void OnlApprovedChanged();

        #endregion // lApproved

        #region lAdded

        partial void OnlAddedChanging(int value);
        partial void OnlAddedChanged();

        #endregion // lAdded

        #region nAddFacilityUID

        partial void OnnAddFacilityUIDChanging(System.Guid value);
        partial void OnnAddFacilityUIDChanged();

        #endregion // nAddFacilityUID

        #region nAddUserUID

        partial void OnnAddUserUIDChanging(System.Guid value);
        partial void OnnAddUserUIDChanged();

        #endregion // nAddUserUID

        #region tAddTime

        partial void OntAddTimeChanging(System.DateTime value);
        partial void OntAddTimeChanged();

        #endregion // tAddTime

        #region nUpdateFacilityUID

        partial void OnnUpdateFacilityUIDChanging(System.Guid value);
        partial void OnnUpdateFacilityUIDChanged();

        #endregion // nUpdateFacilityUID

        #region nUpdateUserUID

        partial void OnnUpdateUserUIDChanging(System.Guid value);
        partial void OnnUpdateUserUIDChanged();

        #endregion // nUpdateUserUID

        #region tUpdateTime

        partial void OntUpdateTimeChanging(System.DateTime value);
        partial void OntUpdateTimeChanged();

        #endregion // tUpdateTime

        #region tMobileTime

        partial void OntMobileTimeChanging(System.DateTime value);
        partial void OntMobileTimeChanged();

        #endregion // tMobileTime

        #region tSystemUpdateTime

        partial void OntSystemUpdateTimeChanging(System.Nullable<System.DateTime> value);
        partial void OntSystemUpdateTimeChanged();

        #endregion // tSystemUpdateTime

        #region nImportUID

        partial void OnnImportUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnnImportUIDChanged();

        #endregion // nImportUID

        #endregion // Settings

        #endregion // Extensibility

        /// <summary>
        /// Runs this record's validation outside a form post; true when it reports no errors.
        /// </summary>
        public bool IsValid()
        {
            // An empty dictionary that collects whatever errors Validate records, so the check
            // does not depend on any request's model state.
            var state = new System.Web.Mvc.ModelStateDictionary();
            // A context is opened only for this check, so Validate gets a live db. The context is
            // disposed before the result is read from state.
            using (var db = new CymeToDataContext())
                Validate(db, state);
            return state.IsValid;
        }
    }
}
