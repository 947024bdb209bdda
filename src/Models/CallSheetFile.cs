/*
 * Maps one row of dbo.CallSheetFiles, which links a call sheet to a file through a set of integer
 * flags and add/update audit stamps, for LINQ to SQL and data services. Reads go either through
 * stored procedures (retrieve by key, list with an inactive switch) or through a LINQ predicate
 * run directly against the mapped table. Writes go through the insert, update and delete
 * procedures; each of those takes a caller's data context, so several can share one, while the
 * public read overloads open and dispose their own. Insert and Update stamp the base model's
 * control fields before sending values to the procedures. Every mapped property setter raises
 * changing and changed notifications only when the value actually differs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using bravator.Helpers;
using Fluke.Calibration.DataTransfer;
using GuidHelper;
using Fluke.Calibration.Logger;

namespace bravator.Models
{
    [DataServiceKey("nCallSheetFileUID")]
    [Table(Name = @"dbo.CallSheetFiles")]
	public class CallSheetFile : MetTrackModel
	{
		/// <summary>
		/// Runs once before the type is first used, registering a provider so that attributes from
		/// an associated metadata type are reported through TypeDescriptor for this class.
		/// </summary>
		static CallSheetFile()
		{
			System.ComponentModel.TypeDescriptor.AddProvider(
				new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheetFile)),
				typeof(CallSheetFile));
		}

		/// <summary>
		/// New instances carry the known new-record GUID as their key until Insert replaces it with
		/// the key the insert procedure hands back.
		/// </summary>
		public CallSheetFile()
		{
			this.nCallSheetFileUID = GuidHelper.KnownGuids.GuidNewRecord;
		}
	
		#region ClassProperties

        /// <summary>
        /// TableName, PrimaryKeyName and PrimaryKey give the base model this table's name, key
        /// column and key value; both JavaScriptSerializer and Json.NET skip them, so they never
        /// appear in JSON output.
        /// </summary>
        [ScriptIgnore()]
        [Newtonsoft.Json.JsonIgnore()]
        public override string TableName { get { return "CallSheetFiles"; } }
        [ScriptIgnore()]
        [Newtonsoft.Json.JsonIgnore()]
        public override string PrimaryKeyName { get { return "nCallSheetFileUID"; } }
        [ScriptIgnore()]
        [Newtonsoft.Json.JsonIgnore()]
        public override Guid PrimaryKey { get { return this.nCallSheetFileUID; } }
		#endregion ClassProperties

		#region ClassMethods

		/// <summary>
		/// The context is disposed when the using block ends, but FirstOrDefault inside the inner
		/// overload has already materialised the row; null comes back when no row matches the id.
		/// </summary>
		public static CallSheetFile Retrieve(Guid id)
		{
			using (var db = new CymeToDataContext())
			{
				return Retrieve(id, db);
			}
		}

		/// <summary>
		/// Takes the first row returned by the retrieve procedure, or null if it returns none; no
		/// further rows are read.
		/// </summary>
		internal static CallSheetFile Retrieve(Guid id, CymeToDataContext db)
		{
		    var query = db.spl_CallSheetFiles_RETRIEVE(id).FirstOrDefault();

			return query;
		}

		/// <summary>
		/// The inner overload copies the results into a list before the context is disposed, so the
		/// returned IQueryable wraps in-memory objects and any further query operators run in
		/// memory, not against the database.
		/// </summary>
		public static IQueryable<CallSheetFile> GetList(bool includeInactive = false)
		{
			using (var db = new CymeToDataContext())
			{
				return GetList(includeInactive, db);
			}
		}

		internal static IQueryable<CallSheetFile> GetList(bool includeInactive, CymeToDataContext db)
		{
			// The flag reaches the procedure as an int: 1 when includeInactive is true, otherwise
			// 0.
			var results = db.spl_CallSheetFiles_LIST(includeInactive ? 1 : 0);
			return results.ToList().AsQueryable();
		}

		/// <summary>
		/// Unlike the parameterless overload, this one queries the mapped table through LINQ rather
		/// than a procedure; the inner method lists the results before this context is disposed.
		/// </summary>
		public static IEnumerable<CallSheetFile> GetList(Expression<Func<CallSheetFile, bool>> predicate,
															bool includeInactive = false)
		{

			using (var db = new CymeToDataContext())
			{
				return GetList(predicate, includeInactive, db);
			}
		}

		internal static IEnumerable<CallSheetFile> GetList(Expression<Func<CallSheetFile, bool>> predicate,
															bool includeInactive, CymeToDataContext db)
		{
			// With includeInactive true only the caller's predicate filters rows; otherwise a row
			// must also have lDeleted exactly 0 and lActive nonzero. For example lActive 2 with
			// lDeleted 0 is kept, while lActive 1 with lDeleted 1 is dropped.
			if (includeInactive)
			{
				var query = db.CallSheetFiles.Where(predicate).Select(ob => ob);
				return query.ToList();
			}
			else
			{
				// Both Where calls compose into one query translated to SQL, so the caller's
				// predicate must use only expressions LINQ to SQL can translate.
				var query = db.CallSheetFiles.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);

				return query.ToList();
			}
		}

		/// <summary>
		/// The add stamp must run first so the add facility and user values passed below are
		/// current. The add and update times are not procedure arguments here.
		/// </summary>
		internal override Guid Insert(CymeToDataContext db)
		{
			UpdateControlFields(db, StampType.AddStamp);

			// Seeded with the new-record GUID and passed by ref; the procedure writes the key of
			// the inserted row back through it.
			Guid? nCallSheetFileUID = GuidHelper.KnownGuids.GuidNewRecord;
			db.spl_CallSheetFiles_INSERT(this.nCallSheetUID, this.nFileUID, this.lPrivate, this.lCert,
			                                this.lCertCurrent, this.lCertExport, this.lActive, this.lDeleted,
			                                this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID,
			                                this.nImportUID, ref nCallSheetFileUID);

			// Going through the property setter means the instance's PrimaryKey now matches the
			// stored row and change notification fires. Value throws InvalidOperationException if
			// the procedure leaves the output null.
			this.nCallSheetFileUID = nCallSheetFileUID.Value;

			return nCallSheetFileUID.Value;
		}

		/// <summary>
		/// The update stamp runs before the call so the update facility and user passed below are
		/// current; the method returns true once the procedure call returns.
		/// </summary>
		internal override bool Update(CymeToDataContext db)
		{
			UpdateControlFields(db, StampType.UpdateStamp);
			
			db.spl_CallSheetFiles_UPDATE(this.nCallSheetFileUID, this.nCallSheetUID, this.nFileUID, this.lPrivate,
			                                this.lCert, this.lCertCurrent, this.lCertExport, this.lActive, this.lDeleted,
			                                this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID,
			                                this.nImportUID);
			return true;
		}

		/// <summary>
		/// The key is sent along with the update user and facility; the byte returned is whatever
		/// the procedure places in its output parameter, which starts at 0. Value throws if that
		/// output comes back null.
		/// </summary>
		internal override byte Delete(CymeToDataContext db)
		{
			byte? x = (byte) 0;
			db.spl_CallSheetFiles_DELETE(this.nCallSheetFileUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref x);
			return x.Value;
		}

		#endregion ClassMethods

		#region ClassMapping

		/// <summary>
		/// The primary key for the CallSheetFiles table. </summary>
		private Guid   _nCallSheetFileUID;

		/// <summary>
		/// The GUID of the callsheet the file was associated with. </summary>
		private Guid   _nCallSheetUID;

		/// <summary>
		/// The GUID of the original file. </summary>
		private Guid   _nFileUID;

		/// <summary>
		/// Whether or not the file is private. </summary>
		private int    _lPrivate;

		/// <summary>
		/// Whether or not the file was part of the callsheet certificate at the time it was rendered. </summary>
		private int    _lCert;

		/// <summary>
		/// Whether or not this file is part of the current version of the certificate. </summary>
		private int    _lCertCurrent;

		/// <summary>
		/// Whether or not the file is exported on the certificate. </summary>
		private int    _lCertExport;

		/// <summary>
		/// Whether or not the record is Active. </summary>
		private int     _lActive;

		/// <summary>
		/// Whether or not the record is Deleted. </summary>
		private int     _lDeleted;

		/// <summary>
		/// Whether or not the record is Approved. </summary>
		private int     _lApproved;

		/// <summary>
		/// Whether or not the record is Added. </summary>
		private int     _lAdded;

		/// <summary>
		/// The GUID of the Add Facility for the record. </summary>
		private Guid    _nAddFacilityUID;

		/// <summary>
		/// The GUID of the Add User for the record. </summary>
		private Guid    _nAddUserUID;

		/// <summary>
		/// DateTime for the Add Time of the record. </summary>
		private System.DateTime	_tAddTime;

		/// <summary>
		/// The GUID of the Update Facility for the record. </summary>
		private Guid    _nUpdateFacilityUID;

		/// <summary>
		/// The GUID of the Update User for the record. </summary>
		private Guid    _nUpdateUserUID;

		/// <summary>
		/// DateTime for the Update Time of the record. </summary>
		private System.DateTime     _tUpdateTime;

		/// <summary>
		/// DateTime for the Mobile Time of the record. </summary>
		private System.DateTime     _tMobileTime;

		/// <summary>
		/// DateTime for the System Update Time of the record. </summary>
		private System.Nullable<System.DateTime>  _tSystemUpdateTime;

		/// <summary>
		/// The Import GUID of the record. </summary>
		private Nullable<Guid>   _nImportUID;


																
																
		/// <summary>
		/// Backing fields for the File and CallSheet associations; their setters assign directly,
		/// with no change notification and no change to the matching key fields.
		/// </summary>
		private File _File;
		private CallSheet _CallSheet;
		
		#endregion ClassMapping

		#region ClassDataMapping

        /// <summary>
        /// Primary key column; UpdateCheck.Never leaves it out of optimistic concurrency checks.
        /// Like every mapped setter here, SendPropertyChanging runs before the assignment and
        /// SendPropertyChanged after it, and neither runs when the new value equals the old.
        /// </summary>
        [Required]
        [Column(IsPrimaryKey = true, Storage = "_nCallSheetFileUID", DbType = "UniqueIdentifier NOT NULL",
        CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		public Guid nCallSheetFileUID
        {
			get { return this._nCallSheetFileUID; }
            set
            {
                if ((this._nCallSheetFileUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCallSheetFileUID = value; 
                    this.SendPropertyChanged("nCallSheetFileUID");
                }
            }
		}

        /// <summary>
        /// The helper ForeignKey attribute names the association property, the referenced table and
        /// its key column; the CallSheet association below joins on this same column.
        /// </summary>
        [bravator.Helpers.ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
        [Required]
        [Column(Storage = "_nCallSheetUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		public Guid nCallSheetUID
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
        /// Joins to Files by nFileUID, the key the File association below uses on both sides.
        /// </summary>
        [bravator.Helpers.ForeignKey("File", "Files", "nFileUID")]
        [Required]
        [Column(Storage = "_nFileUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		public Guid nFileUID
        {
			get { return this._nFileUID; }
            set
            {
                if ((this._nFileUID != value))
                {
                    this.SendPropertyChanging();
                    this._nFileUID = value; 
                    this.SendPropertyChanged("nFileUID");
                }
            }
		}

        /// <summary>
        /// This and the other l-prefixed flags are stored as ints rather than bools; Insert and
        /// Update pass each one to the procedures unchanged.
        /// </summary>
        [Required]
        [Column(Storage = "_lPrivate", DbType = "Int NOT NULL", CanBeNull = false)]
		public int lPrivate
        {
			get { return this._lPrivate; }
            set
            {
                if ((this._lPrivate != value))
                {
                    this.SendPropertyChanging();
                    this._lPrivate = value; 
                    this.SendPropertyChanged("lPrivate");
                }
            }
		}

        [Required]
        [Column(Storage = "_lCert", DbType = "Int NOT NULL", CanBeNull = false)]
		public int lCert
        {
			get { return this._lCert; }
            set
            {
                if ((this._lCert != value))
                {
                    this.SendPropertyChanging();
                    this._lCert = value; 
                    this.SendPropertyChanged("lCert");
                }
            }
		}

        [Required]
        [Column(Storage = "_lCertCurrent", DbType = "Int NOT NULL", CanBeNull = false)]
		public int lCertCurrent
        {
			get { return this._lCertCurrent; }
            set
            {
                if ((this._lCertCurrent != value))
                {
                    this.SendPropertyChanging();
                    this._lCertCurrent = value; 
                    this.SendPropertyChanged("lCertCurrent");
                }
            }
		}

        [Required]
        [Column(Storage = "_lCertExport", DbType = "Int NOT NULL", CanBeNull = false)]
		public int lCertExport
        {
			get { return this._lCertExport; }
            set
            {
                if ((this._lCertExport != value))
                {
                    this.SendPropertyChanging();
                    this._lCertExport = value; 
                    this.SendPropertyChanged("lCertExport");
                }
            }
		}

        /// <summary>
        /// The filtered predicate GetList treats any nonzero lActive as active, not just 1.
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

        /// <summary>
        /// The filtered predicate GetList keeps a row only when lDeleted is exactly 0; any other
        /// value, including negative ones, hides it.
        /// </summary>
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
        /// Insert sends nAddFacilityUID and nAddUserUID after the add stamp has run; Update does
        /// not send them.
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
        /// Neither Insert nor Update passes tAddTime, tUpdateTime, tMobileTime or tSystemUpdateTime
        /// to their procedures, so these values are not written from this object by those calls.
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
        /// Update and Delete both pass nUpdateFacilityUID and nUpdateUserUID, Update after its
        /// update stamp has run.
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
        /// The comparison is lifted over Nullable, so null against null counts as equal and
        /// assigning null to a null value raises no notification, while null against a date counts
        /// as a change.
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
		/// Optional import key, sent as is to both the insert and update procedures; null is
		/// accepted by the column.
		/// </summary>
		[Column(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull = true)]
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


        /// <summary>
        /// Association to the file on nFileUID, hidden from both serializers and from editor member
        /// lists; assigning File does not change nFileUID, so the key must be set separately for
        /// writes.
        /// </summary>
        [ScriptIgnore()]
        [Newtonsoft.Json.JsonIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "File_CallSheetFile", Storage = "_File", ThisKey = "nFileUID", OtherKey = "nFileUID", IsForeignKey = true)]
		public File File
		{
			get { return _File; }      
			set { _File = value; }
		}

        /// <summary>
        /// Association to the call sheet on nCallSheetUID, with the same hiding as File; setting
        /// CallSheet leaves nCallSheetUID untouched, and only the key is sent to the procedures.
        /// </summary>
        [ScriptIgnore()]
        [Newtonsoft.Json.JsonIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "CallSheet_CallSheetFile", Storage = "_CallSheet", ThisKey = "nCallSheetUID", OtherKey = "nCallSheetUID", IsForeignKey = true)]
		public CallSheet CallSheet
		{
			get { return _CallSheet; }      
			set { _CallSheet = value; }
		}
		#endregion ClassDataMapping	
	}
}
