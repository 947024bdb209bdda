/*
 * Maps the ToolAssignments table to an entity that ties an asset to an optional contact, with
 * loan, expected-return and return dates. Public static Retrieve and GetList overloads each open a
 * CymeToDataContext for one call and hand it to an internal overload, so code that already holds a
 * context can run several operations on it. Insert and Update stamp control fields through the
 * MetTrackModel base first and then pass the columns to stored procedures. Delete passes the key
 * and the update user and facility to a stored procedure. Every column setter raises change
 * notifications only when the value actually differs. The support members open their own contexts
 * to count past-due loans, look up the contact name and build a new assignment number from system
 * default settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using GuidHelper;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// These attributes name the data-service key, map the class to dbo.ToolAssignments for LINQ to
    /// SQL, and draw validation attributes from ToolAssignment_MetaData. The static constructor
    /// makes those metadata attributes visible to TypeDescriptor consumers.
    /// </summary>
    [DataServiceKey("nToolAssignmentUID")]
    [Table(Name = "dbo.ToolAssignments")]
    [MetadataType(typeof(ToolAssignment_MetaData))]
    public class ToolAssignment : MetTrackModel
    {
        #region Fields
        /// <summary>
        /// Each backing field is named in a Column Storage setting, so LINQ to SQL writes it
        /// directly when it materializes a row, without running the property setter or raising
        /// change events.
        /// </summary>
        private Guid _nToolAssignmentUID;
        private Guid _nAssetUID;
        private Guid? _nContactUID;
        private string _cAssignmentNumber;
        private string _cAssignedLocation;
        private DateTime _tLoanDate;
        private DateTime? _tExpectedReturnDate;
        private DateTime? _tReturnDate;
        private int? _nUseCount;
        private string _mNotes;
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
        /// The association targets are plain references, not EntityRef wrappers, so they hold only
        /// what is assigned to them or filled in while rows are materialized.
        /// </summary>
        private Contact _Contact;
        private Asset _Asset;
        #endregion

        #region Constructors
        /// <summary>
        /// Runs once, before the type is first used, and registers a provider so that
        /// TypeDescriptor-based validation and binding read the attributes declared on
        /// ToolAssignment_MetaData as if they were on this class.
        /// </summary>
        static ToolAssignment()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ToolAssignment)), typeof(ToolAssignment));
        }

        public ToolAssignment()
        {
            // A new instance starts with the KnownGuids.GuidNewRecord sentinel as its key. Insert
            // replaces it with the key that the stored procedure returns.
            nToolAssignmentUID = KnownGuids.GuidNewRecord;
        }
        #endregion

        #region Model Overrides
        /// <summary>
        /// The model-override properties are hidden from both JSON serializers, so they never
        /// appear in serialized records.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "ToolAssignments"; } }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nToolAssignmentUID"; } }

        /// <summary>
        /// This reads the sentinel key until Insert has run and copied back the stored key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nToolAssignmentUID; } }
        #endregion
        #region Retrieve
        /// <summary>
        /// Retrieves the record identified by the given Guid.
        /// </summary>
        /// <param name="id">The Guid of the desired record.</param>
        /// <returns>The ToolAssignment with the given id, or null if no match is found.</returns>
        public static ToolAssignment Retrieve(Guid id)
        {
            // The context is disposed on return. FirstOrDefault has already materialized the row,
            // so the returned object stays usable but is no longer tracked.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }
        /// <summary>
        /// Retrieves a single record identified by the given Guid, in the context of a previously established database connection.
        /// </summary>
        /// <param name="id">The unique identifier for the record.</param>
        /// <param name="db">The CymeToDataContext instance in use for the operation.</param>
        /// <returns>The record as a ToolAssignment instance.</returns>
        internal static ToolAssignment Retrieve(Guid id, CymeToDataContext db)
        {
            // Gives null when the procedure returns no rows. If it returns several, only the first
            // is kept.
            return db.spl_ToolAssignments_RETRIEVE(id).FirstOrDefault();
        }
        #endregion

        #region List
        /// <summary>
        /// Retrieves a list of all records.
        /// </summary>
        /// <param name="includeInactive">Flag to include all records, even those marked inactive or deleted -- for maintenance.</param>
        /// <returns>A List of type ToolAssignment.</returns>
        public static IQueryable<ToolAssignment> GetList(bool includeInactive = false)
        {
            // The inner overload calls ToList before this using block disposes the context. The
            // returned IQueryable therefore runs over in-memory rows, and enumerating it later
            // does not touch the disposed context.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// Retrieves a list of all records, in the context of a previously established database connection.
        /// </summary>
        /// <param name="db">The CymeToDataContext instance in use for the operation.</param>
        /// <returns>A List of type ToolAssignment.</returns>
        internal static IQueryable<ToolAssignment> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The flag is passed as 1 or 0. Which rows the procedure leaves out for 0 is decided
            // inside the procedure, not here.
            return db.spl_ToolAssignments_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Retrieves a list of all records that match the given criteria.
        /// </summary>
        /// <param name="predicate">A LinqPredicate (where clause).</param>
        /// <returns>An enumeration of type ToolAssignment.</returns>
        public static IEnumerable<ToolAssignment> GetList(Expression<Func<ToolAssignment, bool>> predicate, bool includeInactive = false)
        {
            // The inner overload materializes the results with ToList, which is needed because the
            // context is disposed as soon as this method returns.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Retrieves a list of all records that match the given criteria, in the context of a previously established database connection.
        /// </summary>
        /// <param name="db">The CymeToDataContext instance in use for the operation.</param>
        /// <returns>An enumeration of type ToolAssignment.</returns>
        internal static IEnumerable<ToolAssignment> GetList(Expression<Func<ToolAssignment, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // The predicate is translated to SQL, so it may only use mapped columns. Computed
            // members such as nPastDue or cFullName cannot be translated.
            if (includeInactive)
            {
                var query = from ob in db.ToolAssignments.Where(predicate)
                            select ob;
                return query.ToList();
            }
            else
            {
                // Without includeInactive, the filter also requires lDeleted == 0 and any nonzero
                // lActive. For example, lActive 2 with lDeleted 0 is kept, while lActive 1 with
                // lDeleted 1 is dropped.
                var query = from ob in db.ToolAssignments.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                            select ob;
                return query.ToList();
            }
        }
        #endregion
        #region CRUD Operations
        /// <summary>
        /// Inserts this record to the database.
        /// </summary>
        /// <returns>Guid of new record.</returns>
        internal override Guid Insert(CymeToDataContext db)
        {
            // The add stamp must come first, because the argument list below reads the stamped
            // control values, including nAddFacilityUID and nAddUserUID. tAddTime, tMobileTime and
            // the update fields are not passed to this procedure.
            UpdateControlFields(db, StampType.AddStamp);
            // id goes in as the sentinel and is passed by ref, so the procedure can write the new
            // key into it. If the procedure left it null, id.Value would throw
            // InvalidOperationException.
            Guid? id = KnownGuids.GuidNewRecord;
            db.spl_ToolAssignments_INSERT(nAssetUID, nContactUID, cAssignmentNumber, cAssignedLocation, tLoanDate, tExpectedReturnDate, tReturnDate, nUseCount, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref id);
            // Copying the key back lets PrimaryKey and later Update or Delete calls address the
            // stored row instead of the sentinel.
            this.nToolAssignmentUID = id.Value;
            return id.Value;

        }

        /// <summary>
        /// Updates this record in the database.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            // The update stamp runs first so that nUpdateFacilityUID and nUpdateUserUID carry the
            // stamped values. The add user and facility are not sent, and neither are tUpdateTime
            // or tMobileTime.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ToolAssignments_UPDATE(nToolAssignmentUID, nAssetUID, nContactUID, cAssignmentNumber, cAssignedLocation, tLoanDate, tExpectedReturnDate, tReturnDate, nUseCount, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // A failing procedure call surfaces as an exception from the data context, not as a
            // false result.
            return true;
        }

        /// <summary>
        /// Marks this record as deleted, enabling database recovery using standard database tools.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // result starts at 0 and receives a status byte from the procedure through the ref
            // parameter. The meaning of that byte is set by the procedure. No control-field stamp
            // runs here, so the update user and facility are whatever the instance already holds.
            byte? result = 0;
            db.spl_ToolAssignments_DELETE(nToolAssignmentUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
            return result.Value;
        }
        #endregion
        #region DB Properties

        /// <summary>
        /// UpdateCheck.Never keeps the key out of LINQ to SQL optimistic concurrency comparisons.
        /// </summary>
        [Required()]
        [Column(Storage = "_nToolAssignmentUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nToolAssignmentUID
        {
            get
            {
                return this._nToolAssignmentUID;
            }
            set
            {
                // The same pattern is used by every column property below. It raises
                // PropertyChanging, assigns the value, then raises PropertyChanged. Assigning an
                // equal value raises neither event.
                if ((this._nToolAssignmentUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToolAssignmentUID = value;
                    this.SendPropertyChanged("nToolAssignmentUID");
                }
            }
        }

        /// <summary>
        /// The Asset association joins on this non-nullable key.
        /// </summary>
        [ForeignKey("Asset", "Assets", "nAssetUID")]
        [Required()]
        [Column(Storage = "_nAssetUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nAssetUID
        {
            get
            {
                return this._nAssetUID;
            }
            set
            {
                if ((this._nAssetUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAssetUID = value;
                    this.SendPropertyChanged("nAssetUID");
                }
            }
        }

        /// <summary>
        /// When this is null, cFullName returns an empty string, and nPastDue groups the record
        /// with the other assignments that have no contact.
        /// </summary>
        [ForeignKey("Contact", "Contacts", "nContactUID")]
        [Column(Storage = "_nContactUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nContactUID
        {
            get
            {
                return this._nContactUID;
            }
            set
            {
                if ((this._nContactUID != value))
                {
                    this.SendPropertyChanging();
                    this._nContactUID = value;
                    this.SendPropertyChanged("nContactUID");
                }
            }
        }

        /// <summary>
        /// AllowEmptyStrings lets an empty string pass validation while null still fails. The
        /// 50-character limit matches the NVarChar(50) column and bounds what GenerateNumber may
        /// produce.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [Column(Storage = "_cAssignmentNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string cAssignmentNumber
        {
            get
            {
                return this._cAssignmentNumber;
            }
            set
            {
                if ((this._cAssignmentNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cAssignmentNumber = value;
                    this.SendPropertyChanged("cAssignmentNumber");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cAssignedLocation", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cAssignedLocation
        {
            get
            {
                return this._cAssignedLocation;
            }
            set
            {
                if ((this._cAssignedLocation != value))
                {
                    this.SendPropertyChanging();
                    this._cAssignedLocation = value;
                    this.SendPropertyChanged("cAssignedLocation");
                }
            }
        }

        /// <summary>
        /// Non-nullable, so a new instance holds DateTime.MinValue until a value is set.
        /// </summary>
        [Required()]
        [Column(Storage = "_tLoanDate", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public DateTime tLoanDate
        {
            get
            {
                return this._tLoanDate;
            }
            set
            {
                if ((this._tLoanDate != value))
                {
                    this.SendPropertyChanging();
                    this._tLoanDate = value;
                    this.SendPropertyChanged("tLoanDate");
                }
            }
        }

        [Column(Storage = "_tExpectedReturnDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tExpectedReturnDate
        {
            get
            {
                return this._tExpectedReturnDate;
            }
            set
            {
                if ((this._tExpectedReturnDate != value))
                {
                    this.SendPropertyChanging();
                    this._tExpectedReturnDate = value;
                    this.SendPropertyChanged("tExpectedReturnDate");
                }
            }
        }

        /// <summary>
        /// nPastDue treats a null value here as a loan that has not yet been returned.
        /// </summary>
        [Column(Storage = "_tReturnDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tReturnDate
        {
            get
            {
                return this._tReturnDate;
            }
            set
            {
                if ((this._tReturnDate != value))
                {
                    this.SendPropertyChanging();
                    this._tReturnDate = value;
                    this.SendPropertyChanged("tReturnDate");
                }
            }
        }

        [Column(Storage = "_nUseCount", DbType = "Int", CanBeNull = true)]
        public int? nUseCount
        {
            get
            {
                return this._nUseCount;
            }
            set
            {
                if ((this._nUseCount != value))
                {
                    this.SendPropertyChanging();
                    this._nUseCount = value;
                    this.SendPropertyChanged("nUseCount");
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
        /// The list filters treat any nonzero value as active, not just 1.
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
        /// The list filters and nPastDue count a record as live only when this is exactly 0.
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

        [Required()]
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

        [Required()]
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

        [Required()]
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

        [Required()]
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

        [Required()]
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

        [Required()]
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
        /// This column is mapped but is not passed by Insert or Update.
        /// </summary>
        [Required()]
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

        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nImportUID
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


        #endregion
        #region Associations

        /// <summary>
        /// Both associations are hidden from the serializers and from the editor. Contact joins on
        /// nContactUID; both keys are Guid? here, so a null contact simply matches nothing.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Contact_ToolAssignment", Storage = "_Contact", ThisKey = "nContactUID", OtherKey = "nContactUID", IsForeignKey = true)]
        public Contact Contact { get { return _Contact; } set { _Contact = value; } }

        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Asset_ToolAssignment", Storage = "_Asset", ThisKey = "nAssetUID", OtherKey = "nAssetUID", IsForeignKey = true)]
        public Asset Asset { get { return _Asset; } set { _Asset = value; } }

        #endregion

        #region Support Properties
        /// <summary>
        /// Each read opens a new context and runs a COUNT query. It counts live assignments for the
        /// same contact that have an expected return date before now and no return date. Both sides
        /// coalesce a null contact to the sentinel Guid, so contactless assignments are counted
        /// together. A null expected date coalesces to 1950-01-01 and so always counts as overdue.
        /// For example, a live row with no contact, no expected date and no return date is counted
        /// for any other contactless record, and for this record itself.
        /// </summary>
        public int nPastDue
        {
            get
            {
                using (CymeToDataContext db = new CymeToDataContext())
                {
                    var result = db.ToolAssignments.Count(ta => ta.lActive != 0 && ta.lDeleted == 0 && (ta.nContactUID ?? KnownGuids.GuidNewRecord) == (this.nContactUID ?? KnownGuids.GuidNewRecord) && (ta.tExpectedReturnDate ?? DateTime.Parse("1950-01-01")) < DateTime.Now && ta.tReturnDate.HasValue == false);

                    return result;
                }
            }
        }

        /// <summary>
        /// Each read queries the database again through Contact.Retrieve. No contact, an unknown
        /// contact or a null FullName all give an empty string rather than null.
        /// </summary>
        public string cFullName
        {
            get {

                if (this.nContactUID != null)
                {
                    Contact contact = bravator.Models.Contact.Retrieve(this.nContactUID.Value);
                    if (contact == null)
                        return "";
                    else
                        return contact.FullName ?? "";
                }
                else
                    return "";
            }
        }
        /// <summary>
        /// Builds a new assignment number from the prefix, suffix and length stored in system
        /// defaults, with the counter tracked under the TOOLASSIGNMENTNUMBER key. When no setting
        /// exists, the prefix and suffix default to empty and the length to 10.
        /// </summary>
        public static string GenerateNumber()
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                var lengthsetting = SystemDefault.GetValue("Tool Assignment - Length", "10");
                var prefix = SystemDefault.GetValue("Tool Assignment - Prefix", "");
                var suffix = SystemDefault.GetValue("Tool Assignment - Suffix", "");
                // The reassignment on failure matters, because int.TryParse sets length to 0 when
                // parsing fails. For example, a setting of "abc" ends up as 10, not 0.
                int length = 10;
                if (!int.TryParse(lengthsetting, out length))
                    length = 10;
                return Helpers.Helper.GenerateCountNumber(prefix, suffix, "TOOLASSIGNMENTNUMBER", length);
            }
        }
        #endregion Support Properties
    }
}
