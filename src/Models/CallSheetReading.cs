/*
 * Maps one row of dbo.CallSheetReadings to a LINQ to SQL entity built on MetTrackModel, and
 * carries its own data access. Reads go through stored procedures (one record or a list) or
 * through the CallSheetReadings table filtered by a caller's expression. Each public static reader
 * opens a CymeToDataContext and hands it to an internal overload that takes the context, and
 * results are materialized before that context is disposed. Insert and Update first call
 * UpdateControlFields to stamp the audit fields, then pass the columns to a procedure; Delete
 * passes the current update fields without restamping. Every column setter raises change
 * notifications only when the value actually differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Services.Common;
using System.Web.Script.Serialization;

using Newtonsoft.Json;

using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// The key named here, the IsPrimaryKey column, the PrimaryKeyName string and the PrimaryKey
    /// getter all refer to nCallSheetReadingUID, so renaming it means changing all four together.
    /// </summary>
    [DataServiceKey("nCallSheetReadingUID")]
    [System.Data.Linq.Mapping.Table(Name = "dbo.CallSheetReadings")]
    public class CallSheetReading : MetTrackModel
    {
        /// <summary>
        /// The Column attributes below name these fields as Storage, so LINQ to SQL writes query
        /// results straight into them without running the setters or raising notifications; only
        /// assignments from code go through the setters.
        /// </summary>
        private System.Guid _nCallSheetReadingUID;
        private System.Guid _nCallSheetUID;
        private System.Nullable<System.Guid> _nTemplateItemUID;
        private string _cReadingName;
        private string _cStepNumber;
        /// <summary>
        /// The limits and the nominal value are kept as text, matching their NVarChar columns, so
        /// nothing in this class compares them numerically.
        /// </summary>
        private string _cMinimum;
        private string _cMaximum;
        private string _cNominal;
        private string _cAsFound;
        private string _cAsLeft;
        private string _cItemNote;
        private string _cMeasurementType;
        private string _cMinimumAdj;
        private string _cMaximumAdj;
        private System.Nullable<int> _nOrder;
        private string _cFoundInTolerance;
        private string _cLeftInTolerance;
        private System.Nullable<int> _lFoundSOT;
        private System.Nullable<int> _lLeftSOT;
        /// <summary>
        /// A plain int, so a new instance starts at 0; the column is NOT NULL and Insert sends
        /// whatever value this holds.
        /// </summary>
        private int _lHeader;
   
        /// <summary>
        /// These int flags are treated as booleans by the predicate GetList: a row counts as live
        /// when lDeleted is 0 and lActive is anything but 0.
        /// </summary>
        private int _lActive;

        private int _lDeleted;

        private int _lApproved;

        private int _lAdded;

        /// <summary>
        /// Insert sends the add facility and user, Update sends the update facility and user, and
        /// Delete sends the update user and facility; none of these calls sends any of the time
        /// fields.
        /// </summary>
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
        /// Holds the parent CallSheet for the association; it is a plain reference rather than a
        /// column, and nothing in this class fills it.
        /// </summary>
        private CallSheet _CallSheet;


        /// <summary>
        /// Registers a type description provider so that TypeDescriptor-based lookups, such as
        /// DataAnnotations validation, also see attributes from any metadata class tied on through
        /// MetadataTypeAttribute. A static constructor runs once, before the first instance or
        /// static member is used, so the provider is in place even when Retrieve is the first call.
        /// </summary>
        static CallSheetReading()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheetReading)), typeof(CallSheetReading));
        }

        /// <summary>
        /// Gives every new instance the GuidNewRecord marker as its key; Insert replaces it with
        /// the key that the insert procedure returns.
        /// </summary>
        public CallSheetReading()
        {

            nCallSheetReadingUID = GuidHelper.KnownGuids.GuidNewRecord;

        }

        /// <summary>
        /// An unqualified table name, unlike the dbo-qualified name in the Table attribute. The two
        /// ignore attributes keep this and the other key helpers out of JSON produced by Newtonsoft
        /// and JavaScriptSerializer.
        /// </summary>
        [JsonIgnore()]
        [ScriptIgnore()]

        public override string TableName
        {

            get
            {

                return "CallSheetReadings";

            }

        }

        /// <summary>
        /// This must spell the key property exactly, since it is returned as a string the compiler
        /// cannot check.
        /// </summary>
        [JsonIgnore()]
        [ScriptIgnore()]

        public override string PrimaryKeyName
        {

            get
            {

                return "nCallSheetReadingUID";

            }

        }

        /// <summary>
        /// Reads the live key, so before Insert it returns the new-record marker and afterwards the
        /// stored key.
        /// </summary>
        [JsonIgnore()]
        [ScriptIgnore()]

        public override System.Guid PrimaryKey
        {

            get
            {

                return nCallSheetReadingUID;

            }

        }

        /// <summary>
        /// Opens a context for this call only; the entity is handed back after the context is
        /// disposed, so it has been read by then.
        /// </summary>
        public static CallSheetReading Retrieve(System.Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {

                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Takes an open context so a caller can reuse one across several reads and writes.
        /// </summary>
        internal static CallSheetReading Retrieve(System.Guid id, CymeToDataContext db)
        {
        
            // FirstOrDefault returns null when the procedure yields no row, and the first row when
            // it yields several, so callers must handle null.
            return (from ob in db.spl_CallSheetReadings_RETRIEVE(id) select ob).FirstOrDefault();
        }

        /// <summary>
        /// The default leaves inactive rows out. For this overload, what counts as inactive is
        /// decided inside the list procedure, not by the flag filter in the predicate overload.
        /// </summary>
        public static IQueryable<CallSheetReading> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {

                return GetList(includeInactive, db);


            }

        }

        internal static IQueryable<CallSheetReading> GetList(bool includeInactive, CymeToDataContext db)
        {
            // ToList runs the procedure and buffers every row before AsQueryable wraps the list;
            // without it the result would be enumerated after the public overload disposes its
            // context. Further query operators on the returned value run in memory, not in SQL.
            // The flag is sent as an int, for example includeInactive = true becomes 1.
            return (from ob in db.spl_CallSheetReadings_LIST(includeInactive ? 1 : 0) select ob).ToList().AsQueryable();
        }

        /// <summary>
        /// The predicate is an expression tree, so LINQ to SQL translates it to SQL. It may use
        /// only members and methods that LINQ to SQL can translate, or the query throws when it
        /// runs.
        /// </summary>
        public static IEnumerable<CallSheetReading> GetList(System.Linq.Expressions.Expression<Func<CallSheetReading, bool>> predicate, bool includeInactive = false)
        {

            using (CymeToDataContext db = new CymeToDataContext())
            {

                return GetList(predicate, includeInactive, db);

            }

        }

        /// <summary>
        /// Queries the mapped table directly rather than through a procedure, so only the predicate
        /// and the flag filter below decide which rows come back.
        /// </summary>
        internal static IEnumerable<CallSheetReading> GetList(System.Linq.Expressions.Expression<Func<CallSheetReading, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {

            if (includeInactive == true)
            {
                // With includeInactive true no flag filter is added, so deleted and inactive rows
                // are returned as well.
                var tmp = db.CallSheetReadings.Where(predicate).Select(ob => ob);
                return tmp.ToList<CallSheetReading>();
            }
            else
            {
                // Example: a row with lActive = 2 and lDeleted = 0 is kept, a row with lActive = 0
                // is dropped, and a row with lDeleted = 1 is dropped whatever lActive holds.
                // ToList runs the query while the context is still open.
                var tmp = db.CallSheetReadings.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return tmp.ToList<CallSheetReading>();
            }

        }

        /// <summary>
        /// The stamp runs before the procedure call because that call reads the instance's audit
        /// fields at the moment it is made, so whatever the stamp sets is included.
        /// </summary>
        internal override System.Guid Insert(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.AddStamp);
            
            // The id goes in holding the marker and is passed by ref so the procedure can write
            // the new key into it. If it comes back null, id.Value throws
            // InvalidOperationException and the instance keeps its marker key.
            System.Nullable<System.Guid> id = GuidHelper.KnownGuids.GuidNewRecord;

            db.spl_CallSheetReadings_INSERT(nCallSheetUID, nTemplateItemUID, cReadingName, cStepNumber, cMinimum, cMaximum, cNominal, cAsFound, cAsLeft, cItemNote, cMeasurementType, cMinimumAdj, cMaximumAdj, nOrder, cFoundInTolerance, cLeftInTolerance, lFoundSOT, lLeftSOT, lHeader, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref id);

            // Copies the new key onto the instance through the setter, so from now on PrimaryKey
            // reports the stored row; the same key is returned to the caller.
            this.nCallSheetReadingUID = id.Value;
            return id.Value;
        }

        /// <summary>
        /// Stamps the update audit fields before the procedure call, for the same ordering reason
        /// as Insert.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {


            this.UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_CallSheetReadings_UPDATE(nCallSheetReadingUID, nCallSheetUID, nTemplateItemUID, cReadingName, cStepNumber, cMinimum, cMaximum, cNominal, cAsFound, cAsLeft, cItemNote, cMeasurementType, cMinimumAdj, cMaximumAdj, nOrder, cFoundInTolerance, cLeftInTolerance, lFoundSOT, lLeftSOT, lHeader, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);

            // Returns true whenever the procedure call returns; this method has no path that
            // returns false.
            return true;
        }

        /// <summary>
        /// No stamp runs here, unlike Insert and Update: the update user and facility are sent
        /// exactly as the instance holds them when the call is made.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Starts at 0 and is passed by ref so the procedure can set it. The byte returned is
            // whatever the procedure writes, and a null there makes .Value throw
            // InvalidOperationException.
            System.Nullable<byte> returnValue = 0;

            db.spl_CallSheetReadings_DELETE(nCallSheetReadingUID, nUpdateUserUID, nUpdateFacilityUID, ref returnValue);

            return returnValue.Value;

        }


        /// <summary>
        /// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency comparison;
        /// the other columns keep the default setting.
        /// </summary>
        [Column(Storage = "_nCallSheetReadingUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]

        [Required()]
        public System.Guid nCallSheetReadingUID
        {

            get
            {

                return this._nCallSheetReadingUID;

            }

            set
            {

                // Because of the inequality check, assigning the current value calls neither
                // SendPropertyChanging nor SendPropertyChanged. A real change calls Changing
                // before the field is written and Changed with the property name after it, and
                // every setter here keeps that order.
                if ((this._nCallSheetReadingUID != value))
                {


                    this.SendPropertyChanging();
                    this._nCallSheetReadingUID = value;
                    this.SendPropertyChanged("nCallSheetReadingUID");

                }

            }

        }


        /// <summary>
        /// Pairs with the CallSheet association at the end of the class, which joins on
        /// nCallSheetUID on both sides. Insert and Update send this value, not the CallSheet
        /// reference.
        /// </summary>
        [bravator.Helpers.ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
		[Column(Storage = "_nCallSheetUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]

        [Required()]
        public System.Guid nCallSheetUID
        {

            get
            {

                return this._nCallSheetUID;

            }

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
		/// A null template item is allowed. The lifted != treats two nulls as equal, so setting
		/// null over null raises nothing, while a change from null to a Guid, or back, raises both
		/// notifications.
		/// </summary>
		[Column(Storage = "_nTemplateItemUID", DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]

        public System.Nullable<System.Guid> nTemplateItemUID
        {

            get
            {

                return this._nTemplateItemUID;

            }

            set
            {

                if ((this._nTemplateItemUID != value))
                {

                    this.SendPropertyChanging();
                    this._nTemplateItemUID = value;
                    this.SendPropertyChanged("nTemplateItemUID");

                }

            }

        }


		/// <summary>
		/// StringLength(50) mirrors NVarChar(50), so validation that honours DataAnnotations
		/// rejects a 51-character name before it reaches the database; change both together.
		/// </summary>
		[Column(Storage = "_cReadingName", DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]

        [StringLength(50)]
        public string cReadingName
        {

            get
            {

                return this._cReadingName;

            }

            set
            {

                if ((this._cReadingName != value))
                {

                    this.SendPropertyChanging();
                    this._cReadingName = value;
                    this.SendPropertyChanged("cReadingName");

                }

            }

        }


		[Column(Storage = "_cStepNumber", DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]

        [StringLength(50)]
        public string cStepNumber
        {

            get
            {

                return this._cStepNumber;

            }

            set
            {

                if ((this._cStepNumber != value))
                {

                    this.SendPropertyChanging();
                    this._cStepNumber = value;
                    this.SendPropertyChanged("cStepNumber");

                }

            }

        }


		/// <summary>
		/// Stored as text, like the other limit and reading fields, so no numeric range check
		/// happens in this class; compared as strings, "10" sorts before "9".
		/// </summary>
		[Column(Storage = "_cMinimum", DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]

        [StringLength(50)]
        public string cMinimum
        {

            get
            {

                return this._cMinimum;

            }

            set
            {

                if ((this._cMinimum != value))
                {

                    this.SendPropertyChanging();
                    this._cMinimum = value;
                    this.SendPropertyChanged("cMinimum");

                }

            }

        }


		[Column(Storage = "_cMaximum", DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]

        [StringLength(50)]
        public string cMaximum
        {

            get
            {

                return this._cMaximum;

            }

            set
            {

                if ((this._cMaximum != value))
                {

                    this.SendPropertyChanging();
                    this._cMaximum = value;
                    this.SendPropertyChanged("cMaximum");

                }

            }

        }


		[Column(Storage = "_cNominal", DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]

        [StringLength(50)]
        public string cNominal
        {

            get
            {

                return this._cNominal;

            }

            set
            {

                if ((this._cNominal != value))
                {

                    this.SendPropertyChanging();
                    this._cNominal = value;
                    this.SendPropertyChanged("cNominal");

                }

            }

        }


		[Column(Storage = "_cAsFound", DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]

        [StringLength(50)]
        public string cAsFound
        {

            get
            {

                return this._cAsFound;

            }

            set
            {

                if ((this._cAsFound != value))
                {

                    this.SendPropertyChanging();
                    this._cAsFound = value;
                    this.SendPropertyChanged("cAsFound");

                }

            }

        }


		[Column(Storage = "_cAsLeft", DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]

        [StringLength(50)]
        public string cAsLeft
        {

            get
            {

                return this._cAsLeft;

            }

            set
            {

                if ((this._cAsLeft != value))
                {

                    this.SendPropertyChanging();
                    this._cAsLeft = value;
                    this.SendPropertyChanged("cAsLeft");

                }

            }

        }


		/// <summary>
		/// The only text column in this class that allows 100 characters; the attribute and the
		/// DbType agree.
		/// </summary>
		[Column(Storage = "_cItemNote", DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true)]

        [StringLength(100)]
        public string cItemNote
        {

            get
            {

                return this._cItemNote;

            }

            set
            {

                if ((this._cItemNote != value))
                {

                    this.SendPropertyChanging();
                    this._cItemNote = value;
                    this.SendPropertyChanged("cItemNote");

                }

            }

        }


		/// <summary>
		/// A NOT NULL column with Required(AllowEmptyStrings = true): null fails validation while
		/// an empty string passes. Length is capped at 10, so an 11-character value fails
		/// StringLength.
		/// </summary>
		[Column(Storage = "_cMeasurementType", DbType = "NVarChar(10) NOT NULL", IsPrimaryKey = false, CanBeNull = false)]

        [Required(AllowEmptyStrings = true)]
        [StringLength(10)]
        public string cMeasurementType
        {

            get
            {

                return this._cMeasurementType;

            }

            set
            {

                if ((this._cMeasurementType != value))
                {

                    this.SendPropertyChanging();
                    this._cMeasurementType = value;
                    this.SendPropertyChanged("cMeasurementType");

                }

            }

        }


		[Column(Storage = "_cMinimumAdj", DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]

        [StringLength(50)]
        public string cMinimumAdj
        {

            get
            {

                return this._cMinimumAdj;

            }

            set
            {

                if ((this._cMinimumAdj != value))
                {

                    this.SendPropertyChanging();
                    this._cMinimumAdj = value;
                    this.SendPropertyChanged("cMinimumAdj");

                }

            }

        }


		[Column(Storage = "_cMaximumAdj", DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]

        [StringLength(50)]
        public string cMaximumAdj
        {

            get
            {

                return this._cMaximumAdj;

            }

            set
            {

                if ((this._cMaximumAdj != value))
                {

                    this.SendPropertyChanging();
                    this._cMaximumAdj = value;
                    this.SendPropertyChanged("cMaximumAdj");

                }

            }

        }


		/// <summary>
		/// Nullable, so rows without an order hold null here.
		/// </summary>
		[Column(Storage = "_nOrder", DbType = "Int", IsPrimaryKey = false, CanBeNull = true)]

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


		/// <summary>
		/// The tolerance outcomes are kept as free text of up to 50 characters; nothing in this
		/// class derives them from the limits or the readings.
		/// </summary>
		[Column(Storage = "_cFoundInTolerance", DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]

        [StringLength(50)]
        public string cFoundInTolerance
        {

            get
            {

                return this._cFoundInTolerance;

            }

            set
            {

                if ((this._cFoundInTolerance != value))
                {

                    this.SendPropertyChanging();
                    this._cFoundInTolerance = value;
                    this.SendPropertyChanged("cFoundInTolerance");

                }

            }

        }


		[Column(Storage = "_cLeftInTolerance", DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]

        [StringLength(50)]
        public string cLeftInTolerance
        {

            get
            {

                return this._cLeftInTolerance;

            }

            set
            {

                if ((this._cLeftInTolerance != value))
                {

                    this.SendPropertyChanging();
                    this._cLeftInTolerance = value;
                    this.SendPropertyChanged("cLeftInTolerance");

                }

            }

        }


		/// <summary>
		/// Nullable, unlike the other l-prefixed ints, which are NOT NULL and hold 0 in a new
		/// instance.
		/// </summary>
		[Column(Storage = "_lFoundSOT", DbType = "Int", IsPrimaryKey = false, CanBeNull = true)]

        public System.Nullable<int> lFoundSOT
        {

            get
            {

                return this._lFoundSOT;

            }

            set
            {

                if ((this._lFoundSOT != value))
                {

                    this.SendPropertyChanging();
                    this._lFoundSOT = value;
                    this.SendPropertyChanged("lFoundSOT");

                }

            }

        }


		[Column(Storage = "_lLeftSOT", DbType = "Int", IsPrimaryKey = false, CanBeNull = true)]

        public System.Nullable<int> lLeftSOT
        {

            get
            {

                return this._lLeftSOT;

            }

            set
            {

                if ((this._lLeftSOT != value))
                {

                    this.SendPropertyChanging();
                    this._lLeftSOT = value;
                    this.SendPropertyChanged("lLeftSOT");

                }

            }

        }


		/// <summary>
		/// A NOT NULL int; a new instance holds 0 until it is set, and Insert sends the value as it
		/// stands.
		/// </summary>
		[Column(Storage = "_lHeader", DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]

        [Required()]
        public int lHeader
        {

            get
            {

                return this._lHeader;

            }

            set
            {

                if ((this._lHeader != value))
                {

                    this.SendPropertyChanging();
                    this._lHeader = value;
                    this.SendPropertyChanged("lHeader");

                }

            }

        }


        /// <summary>
        /// Overrides a base member, so code working through MetTrackModel reads this mapped value.
        /// The predicate GetList treats any non-zero value as active.
        /// </summary>
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]

        [Required()]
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
        /// Only 0 counts as not deleted in the predicate GetList; any other value hides the row
        /// unless includeInactive is true.
        /// </summary>
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]

        [Required()]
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


        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]

        [Required()]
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


        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]

        [Required()]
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
        /// Sent to the insert procedure after the add stamp, and never to update or delete.
        /// </summary>
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]

        [Required()]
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


        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]

        [Required()]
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
        /// None of the insert, update or delete procedure calls in this class sends this value.
        /// </summary>
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", IsPrimaryKey = false, CanBeNull = false)]

        [Required()]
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


        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]

        [Required()]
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


        /// <summary>
        /// Sent to both the update and the delete procedures; Delete sends it without restamping.
        /// </summary>
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]

        [Required()]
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


        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", IsPrimaryKey = false, CanBeNull = false)]

        [Required()]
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
        /// Non-nullable, so a new instance holds DateTime.MinValue until something assigns it.
        /// </summary>
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", IsPrimaryKey = false, CanBeNull = false)]

        [Required()]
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
        /// The only nullable time field; the lifted comparison treats null replacing null as no
        /// change.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true)]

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
		/// Sent to both the insert and the update procedures, so clearing it to null and then
		/// calling Update passes null.
		/// </summary>
		[Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]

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
        /// ThisKey and OtherKey are both nCallSheetUID, and IsForeignKey marks this side as the one
        /// holding the key. JsonIgnore and ScriptIgnore keep the parent out of serialized output,
        /// and EditorBrowsable hides it from IntelliSense.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "CallSheet_CallSheetReading", Storage = "_CallSheet", ThisKey = "nCallSheetUID", OtherKey = "nCallSheetUID", IsForeignKey = true)]

        [JsonIgnore()]
        [ScriptIgnore()]
        [EditorBrowsable(EditorBrowsableState.Never)]

        public CallSheet CallSheet
        {

            get
            {

                return this._CallSheet;

            }

            // Assigns the reference only. It raises no notifications and leaves nCallSheetUID
            // unchanged, so saving still uses whatever nCallSheetUID holds.
            set
            {

                this._CallSheet = value;
            }

        }
    }
}
