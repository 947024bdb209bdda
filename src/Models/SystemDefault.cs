/*
 * Maps rows of the dbo.SystemDefaults table to objects through LINQ to SQL. Each row holds a
 * property name, a value, a sort order, several integer flags and audit fields. Reads go either
 * through stored procedures (Retrieve and the flag-only GetList) or through LINQ queries on the
 * SystemDefaults table (the predicate GetList and GetOrderedList). Insert and Update first stamp
 * the control fields with UpdateControlFields and then pass the current field values to the
 * matching stored procedure. GetValue and IsActive pass their work to SystemDefaultHelper.
 */
namespace bravator.Models
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Data.Services.Common;
    using System.Linq;
    using System.Linq.Expressions;
    using bravator;
    using bravator.Models;
    using GuidHelper;

    /// <summary>
    /// DataServiceKey names the key property for data services, and Table binds the class to
    /// dbo.SystemDefaults for LINQ to SQL.
    /// </summary>
    [DataServiceKey("nSystemDefaultUID")]
    [Table(Name="dbo.SystemDefaults")]
    public class SystemDefault : MetTrackModel {
			
		/// <summary>
		/// Runs once, before the type is first used, and registers a type description provider for
		/// SystemDefault. TypeDescriptor-based lookups then also read metadata from any class
		/// linked through MetadataTypeAttribute.
		/// </summary>
		static SystemDefault()
		{
			System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(SystemDefault)), typeof(SystemDefault));
		}
		
		public SystemDefault()
		{
			// A new object starts with the GuidNewRecord marker as its key. Insert replaces it
			// with the key that the insert procedure returns.
			nSystemDefaultUID = GuidHelper.KnownGuids.GuidNewRecord;
		}
		
		/// <summary>
		/// This property, PrimaryKeyName and PrimaryKey override MetTrackModel members. Both the
		/// Newtonsoft and the ScriptSerializer JSON output leave them out, so only the data
		/// properties are serialized.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override string TableName
		{
			get { return "SystemDefaults"; }
		}

		[Newtonsoft.Json.JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override string PrimaryKeyName
		{
			get { return "nSystemDefaultUID"; }
		}

		[Newtonsoft.Json.JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override Guid PrimaryKey
		{
			get { return nSystemDefaultUID; }
		}

		#region " Data Properties "
		private System.Guid _nSystemDefaultUID;
		/// <summary>
		/// UpdateCheck.Never keeps the key column out of LINQ to SQL's optimistic concurrency
		/// comparison.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[Column(Storage="_nSystemDefaultUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Guid nSystemDefaultUID {
			get {
				return this._nSystemDefaultUID;
			}
			set {
				// Every setter in this region follows the same pattern. It raises the changing
				// notification before the write and the changed notification after it, and only
				// when the new value differs, so assigning an equal value raises neither.
				if ((this._nSystemDefaultUID != value)) {
					this.SendPropertyChanging();
					this._nSystemDefaultUID = value;
					this.SendPropertyChanged("nSystemDefaultUID");
				}
			}
		}

		private string _cAuthority;
		[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cAuthority", DbType="NVarChar(50)")]
		public string cAuthority {
			get {
				return this._cAuthority;
			}
			set {
				if ((this._cAuthority != value)) {
					this.SendPropertyChanging();
					this._cAuthority = value;
					this.SendPropertyChanged("cAuthority");
				}
			}
		}

		private string _cProperty;
		/// <summary>
		/// AllowEmptyStrings=true lets an empty string pass validation while null still fails,
		/// which matches the NOT NULL column.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
		[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cProperty", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string cProperty {
			get {
				return this._cProperty;
			}
			set {
				if ((this._cProperty != value)) {
					this.SendPropertyChanging();
					this._cProperty = value;
					this.SendPropertyChanged("cProperty");
				}
			}
		}

		private string _cValue;
		/// <summary>
		/// Holds the value text, up to 150 characters. GetOrderedList returns this field alone for
		/// each matching row.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
		[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(150)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cValue", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
		public string cValue {
			get {
				return this._cValue;
			}
			set {
				if ((this._cValue != value)) {
					this.SendPropertyChanging();
					this._cValue = value;
					this.SendPropertyChanged("cValue");
				}
			}
		}

		/// <summary>
		/// GetOrderedList sorts rows by this number in ascending order.
		/// </summary>
		private int _nOrder;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nOrder", DbType="Int NOT NULL", CanBeNull=false)]
		public int nOrder {
			get {
				return this._nOrder;
			}
			set {
				if ((this._nOrder != value)) {
					this.SendPropertyChanging();
					this._nOrder = value;
					this.SendPropertyChanged("nOrder");
				}
			}
		}

		private string _cAction;
		[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(200)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cAction", DbType="NVarChar(200)")]
		public string cAction {
			get {
				return this._cAction;
			}
			set {
				if ((this._cAction != value)) {
					this.SendPropertyChanging();
					this._cAction = value;
					this.SendPropertyChanged("cAction");
				}
			}
		}

		private string _cGraphic;
		[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cGraphic", DbType="NVarChar(50)")]
		public string cGraphic {
			get {
				return this._cGraphic;
			}
			set {
				if ((this._cGraphic != value)) {
					this.SendPropertyChanging();
					this._cGraphic = value;
					this.SendPropertyChanged("cGraphic");
				}
			}
		}

		private string _mNotes;
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mNotes", DbType="NVarChar(MAX)")]
		public string mNotes {
			get {
				return this._mNotes;
			}
			set {
				if ((this._mNotes != value)) {
					this.SendPropertyChanging();
					this._mNotes = value;
					this.SendPropertyChanged("mNotes");
				}
			}
		}

		private int _lLocal;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lLocal", DbType="Int NOT NULL", CanBeNull=false)]
		public int lLocal {
			get {
				return this._lLocal;
			}
			set {
				if ((this._lLocal != value)) {
					this.SendPropertyChanging();
					this._lLocal = value;
					this.SendPropertyChanged("lLocal");
				}
			}
		}

		private int _lSystemic;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lSystemic", DbType="Int NOT NULL", CanBeNull=false)]
		public int lSystemic {
			get {
				return this._lSystemic;
			}
			set {
				if ((this._lSystemic != value)) {
					this.SendPropertyChanging();
					this._lSystemic = value;
					this.SendPropertyChanged("lSystemic");
				}
			}
		}

		private int _lWarehouse;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lWarehouse", DbType="Int NOT NULL", CanBeNull=false)]
		public int lWarehouse {
			get {
				return this._lWarehouse;
			}
			set {
				if ((this._lWarehouse != value)) {
					this.SendPropertyChanging();
					this._lWarehouse = value;
					this.SendPropertyChanged("lWarehouse");
				}
			}
		}

		/// <summary>
		/// Filters in this class treat a row as visible when lDeleted is 0 and lActive is nonzero.
		/// For example, lActive 2 with lDeleted 0 passes, and lActive 1 with lDeleted 1 does not.
		/// </summary>
		private int _lActive;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lActive {
			get {
				return this._lActive;
			}
			set {
				if ((this._lActive != value)) {
					this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged("lActive");
				}
			}
		}

		private int _lDeleted;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lDeleted {
			get {
				return this._lDeleted;
			}
			set {
				if ((this._lDeleted != value)) {
					this.SendPropertyChanging();
					this._lDeleted = value;
					this.SendPropertyChanged("lDeleted");
				}
			}
		}

		private int _lApproved;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lApproved {
			get {
				return this._lApproved;
			}
			set {
				if ((this._lApproved != value)) {
					this.SendPropertyChanging();
					this._lApproved = value;
					this.SendPropertyChanged("lApproved");
				}
			}
		}

		private int _lAdded;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lAdded {
			get {
				return this._lAdded;
			}
			set {
				if ((this._lAdded != value)) {
					this.SendPropertyChanging();
					this._lAdded = value;
					this.SendPropertyChanged("lAdded");
				}
			}
		}

		/// <summary>
		/// Insert sends the add facility and add user fields to the insert procedure. Update sends
		/// the update facility and update user fields instead.
		/// </summary>
		private System.Guid _nAddFacilityUID;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override System.Guid nAddFacilityUID {
			get {
				return this._nAddFacilityUID;
			}
			set {
				if ((this._nAddFacilityUID != value)) {
					this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
				}
			}
		}

		private System.Guid _nAddUserUID;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override System.Guid nAddUserUID {
			get {
				return this._nAddUserUID;
			}
			set {
				if ((this._nAddUserUID != value)) {
					this.SendPropertyChanging();
					this._nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
				}
			}
		}

		/// <summary>
		/// tAddTime, tUpdateTime, tMobileTime and tSystemUpdateTime are not among the arguments
		/// that Insert or Update pass to the stored procedures.
		/// </summary>
		private System.DateTime _tAddTime;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override System.DateTime tAddTime {
			get {
				return this._tAddTime;
			}
			set {
				if ((this._tAddTime != value)) {
					this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged("tAddTime");
				}
			}
		}

		private System.Guid _nUpdateFacilityUID;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override System.Guid nUpdateFacilityUID {
			get {
				return this._nUpdateFacilityUID;
			}
			set {
				if ((this._nUpdateFacilityUID != value)) {
					this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}

		private System.Guid _nUpdateUserUID;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override System.Guid nUpdateUserUID {
			get {
				return this._nUpdateUserUID;
			}
			set {
				if ((this._nUpdateUserUID != value)) {
					this.SendPropertyChanging();
					this._nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
				}
			}
		}

		private System.DateTime _tUpdateTime;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override System.DateTime tUpdateTime {
			get {
				return this._tUpdateTime;
			}
			set {
				if ((this._tUpdateTime != value)) {
					this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
				}
			}
		}

		private System.DateTime _tMobileTime;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override System.DateTime tMobileTime {
			get {
				return this._tMobileTime;
			}
			set {
				if ((this._tMobileTime != value)) {
					this.SendPropertyChanging();
					this._tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
				}
			}
		}

		/// <summary>
		/// Nullable, matching a DateTime column that allows NULL, unlike the other time fields.
		/// </summary>
		private System.Nullable<System.DateTime> _tSystemUpdateTime;
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime")]
		public override System.Nullable<System.DateTime> tSystemUpdateTime {
			get {
				return this._tSystemUpdateTime;
			}
			set {
				if ((this._tSystemUpdateTime != value)) {
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}

		/// <summary>
		/// Nullable, and passed as given to both the insert and update procedures.
		/// </summary>
		private System.Nullable<System.Guid> _nImportUID;
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> nImportUID {
			get {
				return this._nImportUID;
			}
			set {
				if ((this._nImportUID != value)) {
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}
		}
		#endregion

		/// <summary>
		/// Retrieves a <see cref="SystemDefault"/> with the specified ID from the database.
		/// </summary>
		/// <param name="id">The ID of the <see cref="SystemDefault"/> to retrieve.</param>
		public static new SystemDefault Retrieve(System.Guid id) {

			// Opens its own data context and disposes of it on return. This works because the
			// overload below materializes the row with FirstOrDefault before disposal.
			using (var db = new CymeToDataContext())
			{
				return SystemDefault.Retrieve(id, db);
			}

		}

		internal static new SystemDefault Retrieve(System.Guid id, CymeToDataContext db)
		{
            // FirstOrDefault yields null when the retrieve procedure returns no row for the id, so
            // callers must check for null.
            return (from retrievedSystemDefaults in db.spl_SystemDefaults_RETRIEVE(id) select retrievedSystemDefaults).FirstOrDefault();
		}

		/// <summary>
		/// Retrieves a list of <see cref="SystemDefault"/> by the specified parameters.
		/// </summary>
		/// <param name="includeInactive">A value indicating whether inactive records should be included in the result.</param>
		public static IQueryable<SystemDefault> GetList(bool includeInactive = false)
		{
			// Opens a short-lived context for the overload below, which copies its results into
			// memory before that context is disposed.
			using (var db = new CymeToDataContext())
			{
				return SystemDefault.GetList(includeInactive, db);
			}
		}

		/// <summary>
		/// Retrieves a list of <see cref="SystemDefault"/> by the specified parameters.
		/// </summary>
		/// <param name="includeInactive">A value indicating whether inactive records should be included in the result.</param>
		internal static IQueryable<SystemDefault> GetList(bool includeInactive, CymeToDataContext db)
		{
            // The flag is sent as 1 or 0 to the list procedure. ToList reads every row while the
            // context is open, and AsQueryable then wraps that in-memory list, so further LINQ on
            // the result runs in memory, not in SQL.
            return (from retrievedSystemDefaults in db.spl_SystemDefaults_LIST(includeInactive ? 1 : 0) select retrievedSystemDefaults).ToList().AsQueryable();
        }

		/// <summary>
		/// Retrieves a list of <see cref="SystemDefault"/> by the specified parameters.
		/// </summary>
		/// <param name="predicate">A function to test each record for a specified condition.</param>
        /// <param name="includeInactive">A value indicating whether inactive records should be included in the result.</param>
        public static IEnumerable<SystemDefault> GetList(Expression<Func<SystemDefault, bool>> predicate, bool includeInactive = false)
		{
			using (var db = new CymeToDataContext())
			{
                // The returned sequence is a list that is already filled, so enumerating it after
                // this context is disposed needs no database access.
                return SystemDefault.GetList(predicate, includeInactive, db);
            }
		}

		/// <summary>
		/// Retrieves a list of <see cref="SystemDefault"/> by the specified parameters.
		/// </summary>
		/// <param name="predicate">A function to test each record for a specified condition.</param>
		internal static IEnumerable<SystemDefault> GetList(Expression<Func<SystemDefault, bool>> predicate, bool includeInactive, CymeToDataContext db)
		{
            // The predicate runs against the SystemDefaults table and is translated to SQL. A
            // predicate that LINQ to SQL cannot translate throws when ToList executes.
            if (includeInactive)
            {
                return db.SystemDefaults.Where(predicate).Select(ob => ob).ToList();
            }
            else
            {
                // Without includeInactive, the same visibility rule as GetOrderedList is added to
                // the caller's predicate: lDeleted equal to 0 and lActive nonzero.
                return db.SystemDefaults.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
            }
        }

		/// <summary>
		/// Inserts a new <see cref="SystemDefault"/> into the database.
		/// </summary>
		internal override Guid Insert(CymeToDataContext db)
		{
			// Stamps the add control fields before any field is read, so the insert procedure
			// receives the stamped values.
			UpdateControlFields(db, StampType.AddStamp);

            // The procedure's output parameter is seeded with the new-record marker and receives
            // the new key through ref. Calling .Value throws InvalidOperationException if the
            // procedure leaves it null.
            Guid? nNewSystemDefaultUID = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_SystemDefaults_INSERT(this.cAuthority, this.cProperty, this.cValue, this.nOrder, this.cAction, this.cGraphic, this.mNotes, this.lLocal, this.lSystemic, this.lWarehouse, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref nNewSystemDefaultUID);
            // Writing the returned key back onto the object lets a later Update or Delete on this
            // same instance target the inserted row.
            this.nSystemDefaultUID = nNewSystemDefaultUID.Value;
            return nNewSystemDefaultUID.Value;
		}

		/// <summary>
		/// Updates an existing <see cref="SystemDefault"/> in the database.
		/// </summary>
		internal override bool Update(CymeToDataContext db)
		{
			// Stamps the update control fields before the call, because the update procedure takes
			// the update facility and update user values.
			UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_SystemDefaults_UPDATE(this.nSystemDefaultUID, this.cAuthority, this.cProperty, this.cValue, this.nOrder, this.cAction, this.cGraphic, this.mNotes, this.lLocal, this.lSystemic, this.lWarehouse, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);

            // Returns true whenever the procedure call does not throw. The number of rows affected
            // is not checked here.
            return true;
        }

		/// <summary>
		/// Deletes an existing <see cref="SystemDefault"/> from the database.
		/// </summary>
		internal override byte Delete(CymeToDataContext db)
		{
            // The result parameter is seeded with 0, since Convert.ToByte(false) is 0, and the
            // procedure reports its outcome through ref. Delete calls no UpdateControlFields step,
            // so it passes the update user and facility values the object already holds.
            byte? nSuccess = System.Convert.ToByte(false);
            db.spl_SystemDefaults_DELETE(this.nSystemDefaultUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref nSuccess);
            return nSuccess.Value;
		}

        /// <summary>
        /// Passes the name and the fallback value through to SystemDefaultHelper.GetValue. When no
        /// fallback is given, it is an empty string.
        /// </summary>
        public static string GetValue(string Name, string DefaultIfNotSet = "")
        {
            return bravator.Helpers.SystemDefaultHelper.GetValue(Name, DefaultIfNotSet);
        }

        public static List<string> GetOrderedList(string name)
        {
            var list = new List<SystemDefault>();

            using (var db = new CymeToDataContext())
            {
                // Selects the visible rows whose cProperty equals the name, sorted by nOrder, and
                // reads them fully inside the using block. For example, rows with nOrder 3, 1, 2
                // holding values C, A, B give the list A, B, C.
                list = db.SystemDefaults.Where(sd => sd.cProperty == name && sd.lDeleted == 0 && sd.lActive != 0).OrderBy(sd => sd.nOrder).ToList();
            }

			var retList = new List<string>();

            // Only cValue is copied, so duplicate values stay in the list. An unknown name
            // produces an empty list, never null.
            foreach (var item in list)
            {
                retList.Add(item.cValue);
            }

            return retList;

        }

        public static bool IsActive(string Name)
        {
			// Passes the whole decision to SystemDefaultHelper.GetActive for the given name.
			return bravator.Helpers.SystemDefaultHelper.GetActive(Name);
        }
	}
}
