/*
 * Maps one row of dbo.ProblemReports for LINQ to SQL and reads and writes it through stored
 * procedures on a CymeToDataContext. A new instance starts with its key set to
 * GuidHelper.KnownGuids.GuidNewRecord. Insert calls UpdateControlFields with the add stamp, runs
 * the insert procedure, and copies the key the procedure hands back through a ref parameter onto
 * the object. Update and Delete identify the row by the key the object already holds. Every
 * property setter does nothing for an unchanged value; otherwise it raises SendPropertyChanging
 * before storing and SendPropertyChanged with the property's name after.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace bravator.Models
{
    /// <summary>
    /// The same column, nProblemReportsUID, is named as the key here, in the Column attribute on
    /// that property and in PrimaryKeyName. Renaming it means changing all three together. The
    /// Table name carries the dbo schema, while TableName below returns the bare name.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nProblemReportsUID")]
    [Table(Name = "dbo.ProblemReports")]
    public class ProblemReport : MetTrackModel
    {
        /// <summary>
        /// The backing fields are the targets of the Column Storage strings. LINQ to SQL finds them
        /// by those exact names, so renaming a field without editing its Storage string breaks the
        /// mapping.
        /// </summary>
        private Guid _nProblemReportsUID;
        /// <summary>
        /// These nullable GUID references may be null. The procedures receive them as they stand,
        /// with no defaulting in this class.
        /// </summary>
        private Guid? _nProcedureUID;
        private Guid? _nTypeProcedureDefaultUID;
        private Guid? _nTypeUID;
        private Guid? _nSubmittedByUID;
        private Guid? _nApprovedByUID;
        private Guid? _nFacilityUID;
        private Guid? _nWorkingFacilityUID;
        private Guid? _nCallSheetUID;
        private string _cAuthority;
        private string _cProblemNumber;
        private string _cReferenceNumber;
        private string _cEngineer;
        private string _cArea;
        private string _cCategory;
        private string _cProblemType;
        private string _cStatus;
        private DateTime? _tStatusDate;
        private DateTime? _tIssueDate;
        private DateTime? _tSubmittedDate;
        private DateTime? _tResolvedDate;
        private DateTime? _tClosedDate;
        private string _mProblem;
        private string _mLocalResponse;
        private string _mTechnicalResponse;
        /// <summary>
        /// The int fields map to Int NOT NULL columns. They hold 0 on a new instance until a caller
        /// sets them.
        /// </summary>
        private int _lSubmitted;
        private int _lLocked;
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        /// <summary>
        /// These non-nullable fields back properties that override MetTrackModel members. Insert
        /// and Update pass the add or update pairs to the procedures right after calling
        /// UpdateControlFields.
        /// </summary>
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
        /// A new report is not yet in the database. Its key is therefore the GuidNewRecord marker
        /// rather than a real identifier until Insert replaces it.
        /// </summary>
        public ProblemReport()
        {
            // The assignment goes through the property, not the field. Change notifications
            // therefore fire if the marker differs from the field's default.
            this.nProblemReportsUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// JsonIgnore hides these metadata properties from Newtonsoft serialization and
        /// ScriptIgnore hides them from JavaScriptSerializer, so only the column properties reach
        /// JSON output. TableName must stay equal to the Table attribute's name without its schema.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "ProblemReports"; } }
        /// <summary>
        /// PrimaryKeyName is a plain string and must match the key property's name exactly. The
        /// compiler does not check it against the property.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nProblemReportsUID"; } }
        /// <summary>
        /// PrimaryKey reads the current key. Before Insert it returns the GuidNewRecord marker;
        /// after a successful Insert it returns the key the database assigned.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nProblemReportsUID; } }

        /// <summary>
        /// This overload opens its own context and disposes it on return. FirstOrDefault runs the
        /// procedure and materializes the row inside the using block, so the returned object stays
        /// readable after the context is gone. It returns null when no row matches id.
        /// </summary>
        public static ProblemReport Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Callers that already hold a context use this overload so the read joins their context.
        /// It returns the first row the retrieve procedure yields, or null if there is none.
        /// </summary>
        internal static ProblemReport Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_ProblemReports_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The order of steps matters. Control fields are stamped first, the procedure then inserts
        /// using the stamped values, and the key it assigns is written back.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // This runs before the procedure call so that whatever UpdateControlFields sets on
            // nAddFacilityUID and nAddUserUID is what the insert receives.
            UpdateControlFields(db, StampType.AddStamp);
            // pkey is seeded with the new-record marker and passed by ref. The procedure
            // overwrites it with the key it assigns, which is why a nullable local is used instead
            // of the property.
            Guid? pkey = GuidHelper.KnownGuids.GuidNewRecord;
            // The arguments are positional and must follow the procedure's parameter order, not
            // the field order. For example, lLocked goes after lAdded here. Many neighbouring
            // parameters share a type (Guid? or string), so a swapped pair would still compile and
            // silently store values in the wrong columns.
            db.spl_ProblemReports_INSERT(this.nProcedureUID, this.nTypeProcedureDefaultUID, this.nTypeUID, this.nSubmittedByUID, this.nApprovedByUID, this.nFacilityUID, this.nWorkingFacilityUID, this.nCallSheetUID, this.cAuthority, this.cProblemNumber, this.cReferenceNumber, this.cEngineer, this.cArea, this.cCategory, this.cProblemType, this.cStatus, this.tStatusDate, this.tIssueDate, this.tSubmittedDate, this.tResolvedDate, this.tClosedDate, this.mProblem, this.mLocalResponse, this.mTechnicalResponse, this.lSubmitted, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.lLocked, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref pkey);
            // Assigning through the property raises change notifications for the new key. If the
            // procedure leaves pkey null, .Value throws InvalidOperationException and the object
            // keeps the marker key.
            this.nProblemReportsUID = pkey.Value;
            // The returned value is the same key just stored on the object. Callers can use either
            // one.
            return pkey.Value;
        }

        /// <summary>
        /// This requires nProblemReportsUID to already be a real key, from Retrieve or a prior
        /// Insert. Unlike Insert, it sends the key as a plain input and gets nothing back.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            // Stamping with UpdateStamp before the call keeps the update user and facility sent
            // below in step with this save.
            UpdateControlFields(db, StampType.UpdateStamp);
            // The argument order matches the insert call except for two things. The key comes
            // first, and the update facility and user take the place of the add pair. The order
            // stays positional, so same-typed neighbours must not be swapped.
            db.spl_ProblemReports_UPDATE(this.nProblemReportsUID, this.nProcedureUID, this.nTypeProcedureDefaultUID, this.nTypeUID, this.nSubmittedByUID, this.nApprovedByUID, this.nFacilityUID, this.nWorkingFacilityUID, this.nCallSheetUID, this.cAuthority, this.cProblemNumber, this.cReferenceNumber, this.cEngineer, this.cArea, this.cCategory, this.cProblemType, this.cStatus, this.tStatusDate, this.tIssueDate, this.tSubmittedDate, this.tResolvedDate, this.tClosedDate, this.mProblem, this.mLocalResponse, this.mTechnicalResponse, this.lSubmitted, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.lLocked, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // The result is true whenever the procedure call returns. A failing call surfaces only
            // as the exception it throws, and a key that matches no row still yields true.
            return true;
        }

        /// <summary>
        /// UpdateControlFields is not called here. The update user and facility passed to the
        /// procedure are whatever the object already holds, so callers that want current values
        /// must set them first.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // pRetVal starts at 0 and goes by ref to the procedure, which may overwrite it with a
            // status byte that Delete returns as is.
            byte? pRetVal = 0;
            db.spl_ProblemReports_DELETE(this.nProblemReportsUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref pRetVal);
            // If the procedure sets the output to null, .Value throws InvalidOperationException
            // instead of returning a status.
            return pRetVal.Value;
        }

        /// <summary>
        /// This is the primary-key column. UpdateCheck.Never keeps it out of LINQ to SQL
        /// optimistic-concurrency comparisons, and Required lets DataAnnotations validation list it
        /// among mandatory members.
        /// </summary>
        [Required]
        [Column(Storage = "_nProblemReportsUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nProblemReportsUID
        {
            get { return this._nProblemReportsUID; }
            set
            {
                // The equality guard keeps redundant assignments from raising notifications or
                // marking the entity changed. SendPropertyChanging runs before the field changes
                // so a listener can record the old state first.
                if ((this._nProblemReportsUID != value))
                {
                    this.SendPropertyChanging();
                    this._nProblemReportsUID = value;
                    this.SendPropertyChanged("nProblemReportsUID");
                }
            }
        }

        /// <summary>
        /// Nullable GUID columns compare with lifted != on Guid?. Null against null counts as equal
        /// and fires nothing, while null against a value counts as a change.
        /// </summary>
        [Column(Storage = "_nProcedureUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nProcedureUID
        {
            get { return this._nProcedureUID; }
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
        /// Same pattern as the other nullable GUID columns. Null is stored as a database NULL.
        /// </summary>
        [Column(Storage = "_nTypeProcedureDefaultUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nTypeProcedureDefaultUID
        {
            get { return this._nTypeProcedureDefaultUID; }
            set
            {
                if ((this._nTypeProcedureDefaultUID != value))
                {
                    this.SendPropertyChanging();
                    this._nTypeProcedureDefaultUID = value;
                    this.SendPropertyChanged("nTypeProcedureDefaultUID");
                }
            }
        }

        [Column(Storage = "_nTypeUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nTypeUID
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

        [Column(Storage = "_nSubmittedByUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nSubmittedByUID
        {
            get { return this._nSubmittedByUID; }
            set
            {
                if ((this._nSubmittedByUID != value))
                {
                    this.SendPropertyChanging();
                    this._nSubmittedByUID = value;
                    this.SendPropertyChanged("nSubmittedByUID");
                }
            }
        }

        [Column(Storage = "_nApprovedByUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nApprovedByUID
        {
            get { return this._nApprovedByUID; }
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

        [Column(Storage = "_nFacilityUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nFacilityUID
        {
            get { return this._nFacilityUID; }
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

        [Column(Storage = "_nWorkingFacilityUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nWorkingFacilityUID
        {
            get { return this._nWorkingFacilityUID; }
            set
            {
                if ((this._nWorkingFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nWorkingFacilityUID = value;
                    this.SendPropertyChanged("nWorkingFacilityUID");
                }
            }
        }

        /// <summary>
        /// nCallSheetUID follows the same nullable pattern. Inserts and updates pass it through
        /// unchanged.
        /// </summary>
        [Column(Storage = "_nCallSheetUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nCallSheetUID
        {
            get { return this._nCallSheetUID; }
            set
            {
                if ((this._nCallSheetUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCallSheetUID = value;
                    this.SendPropertyChanged("nCallSheetUID");
                }
            }
        }

        /// <summary>
        /// StringLength(50) mirrors NVarChar(50). If the column width changes, both numbers must
        /// move together, or validation and the database will disagree on the allowed length.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cAuthority", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cAuthority
        {
            get { return this._cAuthority; }
            set
            {
                // String != compares by ordinal value. A change of letter case is therefore a
                // change, and null and an empty string count as different values.
                if ((this._cAuthority != value))
                {
                    this.SendPropertyChanging();
                    this._cAuthority = value;
                    this.SendPropertyChanged("cAuthority");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cProblemNumber", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cProblemNumber
        {
            get { return this._cProblemNumber; }
            set
            {
                if ((this._cProblemNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cProblemNumber = value;
                    this.SendPropertyChanged("cProblemNumber");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cReferenceNumber", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cReferenceNumber
        {
            get { return this._cReferenceNumber; }
            set
            {
                if ((this._cReferenceNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cReferenceNumber = value;
                    this.SendPropertyChanged("cReferenceNumber");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cEngineer", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cEngineer
        {
            get { return this._cEngineer; }
            set
            {
                if ((this._cEngineer != value))
                {
                    this.SendPropertyChanging();
                    this._cEngineer = value;
                    this.SendPropertyChanged("cEngineer");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cArea", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cArea
        {
            get { return this._cArea; }
            set
            {
                if ((this._cArea != value))
                {
                    this.SendPropertyChanging();
                    this._cArea = value;
                    this.SendPropertyChanged("cArea");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cCategory", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cCategory
        {
            get { return this._cCategory; }
            set
            {
                if ((this._cCategory != value))
                {
                    this.SendPropertyChanging();
                    this._cCategory = value;
                    this.SendPropertyChanged("cCategory");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cProblemType", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cProblemType
        {
            get { return this._cProblemType; }
            set
            {
                if ((this._cProblemType != value))
                {
                    this.SendPropertyChanging();
                    this._cProblemType = value;
                    this.SendPropertyChanged("cProblemType");
                }
            }
        }

        /// <summary>
        /// cStatus is a free string of up to 50 characters. Nothing in this class ties it to
        /// tStatusDate, so callers set both themselves.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cStatus", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cStatus
        {
            get { return this._cStatus; }
            set
            {
                if ((this._cStatus != value))
                {
                    this.SendPropertyChanging();
                    this._cStatus = value;
                    this.SendPropertyChanged("cStatus");
                }
            }
        }

        /// <summary>
        /// The date columns are nullable DateTime?. Lifted != treats two nulls as equal, so
        /// clearing an already-null date raises no notification.
        /// </summary>
        [Column(Storage = "_tStatusDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tStatusDate
        {
            get { return this._tStatusDate; }
            set
            {
                if ((this._tStatusDate != value))
                {
                    this.SendPropertyChanging();
                    this._tStatusDate = value;
                    this.SendPropertyChanged("tStatusDate");
                }
            }
        }

        [Column(Storage = "_tIssueDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tIssueDate
        {
            get { return this._tIssueDate; }
            set
            {
                if ((this._tIssueDate != value))
                {
                    this.SendPropertyChanging();
                    this._tIssueDate = value;
                    this.SendPropertyChanged("tIssueDate");
                }
            }
        }

        [Column(Storage = "_tSubmittedDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tSubmittedDate
        {
            get { return this._tSubmittedDate; }
            set
            {
                if ((this._tSubmittedDate != value))
                {
                    this.SendPropertyChanging();
                    this._tSubmittedDate = value;
                    this.SendPropertyChanged("tSubmittedDate");
                }
            }
        }

        [Column(Storage = "_tResolvedDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tResolvedDate
        {
            get { return this._tResolvedDate; }
            set
            {
                if ((this._tResolvedDate != value))
                {
                    this.SendPropertyChanging();
                    this._tResolvedDate = value;
                    this.SendPropertyChanged("tResolvedDate");
                }
            }
        }

        [Column(Storage = "_tClosedDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tClosedDate
        {
            get { return this._tClosedDate; }
            set
            {
                if ((this._tClosedDate != value))
                {
                    this.SendPropertyChanging();
                    this._tClosedDate = value;
                    this.SendPropertyChanged("tClosedDate");
                }
            }
        }

        /// <summary>
        /// The NVarChar(MAX) text columns carry no StringLength attribute, so DataAnnotations
        /// validation applies no length limit to them.
        /// </summary>
        [Column(Storage = "_mProblem", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mProblem
        {
            get { return this._mProblem; }
            set
            {
                if ((this._mProblem != value))
                {
                    this.SendPropertyChanging();
                    this._mProblem = value;
                    this.SendPropertyChanged("mProblem");
                }
            }
        }

        [Column(Storage = "_mLocalResponse", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mLocalResponse
        {
            get { return this._mLocalResponse; }
            set
            {
                if ((this._mLocalResponse != value))
                {
                    this.SendPropertyChanging();
                    this._mLocalResponse = value;
                    this.SendPropertyChanged("mLocalResponse");
                }
            }
        }

        [Column(Storage = "_mTechnicalResponse", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mTechnicalResponse
        {
            get { return this._mTechnicalResponse; }
            set
            {
                if ((this._mTechnicalResponse != value))
                {
                    this.SendPropertyChanging();
                    this._mTechnicalResponse = value;
                    this.SendPropertyChanged("mTechnicalResponse");
                }
            }
        }

        /// <summary>
        /// The int columns are NOT NULL. A new instance sends 0 for each one unless a caller
        /// assigns another value before Insert.
        /// </summary>
        [Required]
        [Column(Storage = "_lSubmitted", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lSubmitted
        {
            get { return this._lSubmitted; }
            set
            {
                if ((this._lSubmitted != value))
                {
                    this.SendPropertyChanging();
                    this._lSubmitted = value;
                    this.SendPropertyChanged("lSubmitted");
                }
            }
        }

        /// <summary>
        /// lLocked is declared here but passed last among the int flags in both procedure calls.
        /// That order, not this one, is what the procedures depend on.
        /// </summary>
        [Required]
        [Column(Storage = "_lLocked", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lLocked
        {
            get { return this._lLocked; }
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

        /// <summary>
        /// This and the following control properties override members of MetTrackModel. Code in the
        /// base class can read and set them without knowing the concrete type.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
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

        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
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

        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// The add facility and user are sent only by Insert. Update sends the update pair instead,
        /// so these keep whatever values they were loaded or stamped with.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nAddFacilityUID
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

        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nAddUserUID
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
        /// tAddTime is a non-nullable DateTime mapped to DateTime NOT NULL.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tAddTime
        {
            get { return this._tAddTime; }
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
        /// The update facility and user are sent by both Update and Delete. Only Update stamps them
        /// first.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nUpdateFacilityUID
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

        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nUpdateUserUID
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
        /// tUpdateTime is a non-nullable DateTime mapped to DateTime NOT NULL.
        /// </summary>
        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tUpdateTime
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
        /// tMobileTime is a non-nullable DateTime mapped to DateTime NOT NULL.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tMobileTime
        {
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
        /// Unlike the other time stamps, tSystemUpdateTime is nullable and may hold no value.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
        {
            get { return this._tSystemUpdateTime; }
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
        /// nImportUID is passed to both the insert and the update procedure. Null is stored as a
        /// database NULL.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nImportUID
        {
            get { return this._nImportUID; }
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
