/*
 * Maps one row of dbo.SecurityGroupFieldLinks, which pairs a security group key with a UCIData
 * key, as a LINQ to SQL entity. Reads go through either the RETRIEVE and LIST stored procedures or
 * a LINQ query over the table; writes go through the INSERT, UPDATE and DELETE procedures. Each
 * write first calls UpdateControlFields with a stamp type, so whatever it sets is included in the
 * procedure arguments. Each data method has a public form that opens and disposes its own
 * CymeToDataContext, and an internal form that takes the caller's context so several calls can
 * share one connection.
 */
using System;
using System.Linq;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using bravator.Helpers;
using GuidHelper;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names the key property for data services, and Table binds the class to the
    /// database table that the LINQ query overload reads.
    /// </summary>
    [global::System.Data.Services.Common.DataServiceKeyAttribute("nSecurityGroupFieldLinkUID")]
    [Table(Name="dbo.SecurityGroupFieldLinks")]
    public class SecurityGroupFieldLink : MetTrackModel
    {
        /// <summary>
        /// Backing fields named in each Column's Storage; LINQ to SQL fills these directly when it
        /// materializes rows, so setters and their change notifications are skipped on load.
        /// </summary>
        private System.Guid _nSecurityGroupFieldLinkUID;
        private System.Guid _nSecurityGroupUID;
        private System.Guid _nUCIDataUID;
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
        private System.DateTime? _tSystemUpdateTime;
        private System.Guid? _nImportUID;
        private SecurityGroup _SecurityGroup;
        private UCIData _UCIData;

        /// <summary>
        /// Runs once, before the type is first used.
        /// </summary>
        static SecurityGroupFieldLink()
        {
            // Registering this provider makes attributes declared on an associated metadata type
            // visible through TypeDescriptor, for example to DataAnnotations validation.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(SecurityGroupFieldLink)), typeof(SecurityGroupFieldLink));
        }

		/// <summary>
		/// An unsaved object carries the KnownGuids.GuidNewRecord marker as its key until Insert
		/// overwrites it with the key the procedure returns.
		/// </summary>
		public SecurityGroupFieldLink()
		{
			//Init our Identity Primary Key
            this.nSecurityGroupFieldLinkUID = KnownGuids.GuidNewRecord;
		}

        /// <summary>
        /// The ignore attributes on these three overrides keep table and key metadata out of JSON
        /// and JavaScriptSerializer output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]		
		public override string TableName { get { return "SecurityGroupFieldLinks"; } }
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]		
        public override string PrimaryKeyName { get { return "nSecurityGroupFieldLinkUID"; } }
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]		
        public override System.Guid PrimaryKey { get { return this.nSecurityGroupFieldLinkUID; } }

        /// <summary>
        /// The result is materialized by FirstOrDefault before the context is disposed, and it is
        /// null when the procedure returns no row.
        /// </summary>
        public static SecurityGroupFieldLink Retrieve(System.Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Takes a context owned by the caller, which is responsible for disposing it.
        /// </summary>
        internal static SecurityGroupFieldLink Retrieve(System.Guid id, CymeToDataContext db)
        {
            return db.spl_SecurityGroupFieldLinks_RETRIEVE(id).FirstOrDefault();
        }

		#region Static Methods		

        /// <summary>
        /// The returned IQueryable wraps an in-memory list, so any further query operators run as
        /// LINQ to Objects and not in SQL, and they still work after this context is disposed.
        /// </summary>
        public static IQueryable<SecurityGroupFieldLink> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<SecurityGroupFieldLink> GetList(bool includeInactive, CymeToDataContext db)
        {           
            // The flag is passed to the procedure as an int: true becomes 1 and false becomes 0.
            // ToList runs the procedure once, before the caller's context can go away.
            return db.spl_SecurityGroupFieldLinks_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the other GetList overloads, this one translates the predicate into SQL against
        /// the table, so the predicate may only use members and calls that LINQ to SQL can
        /// translate.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<SecurityGroupFieldLink> GetList(System.Linq.Expressions.Expression<Func<SecurityGroupFieldLink, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        internal static System.Collections.Generic.IEnumerable<SecurityGroupFieldLink> GetList(System.Linq.Expressions.Expression<Func<SecurityGroupFieldLink, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive set, the predicate alone decides which rows are returned,
            // including deleted and inactive ones.
            if (includeInactive)
            {
                var q = from ob in db.SecurityGroupFieldLinks.Where(predicate)
                        select ob;
                return q.ToList();
            }
            else
            {
                // Without includeInactive, a row is kept only if lDeleted is 0 and lActive is
                // nonzero. For example, a row with lActive 1 and lDeleted 1 is dropped, and so is
                // a row with lActive 0 and lDeleted 0.
                var q = from ob in db.SecurityGroupFieldLinks.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                        select ob;
                // ToList forces the query to run while the context is still open. The public
                // overload disposes the context right after this returns.
                return q.ToList();
            }
        }

		#endregion

		#region Save methods

        /// <summary>
        /// Stamps the add fields first, so the add facility and user passed below are the stamped
        /// values. The key goes in as the GuidNewRecord marker through a ref parameter, and the
        /// procedure writes the new key back.
        /// </summary>
        internal override System.Guid Insert(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);
            Guid? nSecurityGroupFieldLinkUID = KnownGuids.GuidNewRecord;
            db.spl_SecurityGroupFieldLinks_INSERT(nSecurityGroupUID, nUCIDataUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref nSecurityGroupFieldLinkUID);
            // The cast relies on the procedure setting the key; a null would throw
            // InvalidOperationException here. Storing the key on the object lets later Update and
            // Delete calls address the new row.
            this.nSecurityGroupFieldLinkUID = (System.Guid)nSecurityGroupFieldLinkUID;
            return (System.Guid)nSecurityGroupFieldLinkUID;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // Stamps the update fields so the update facility and user passed below are current.
            // The key in nSecurityGroupFieldLinkUID chooses the row. tUpdateTime, tMobileTime and
            // tSystemUpdateTime are not among the arguments.
            UpdateControlFields(db, StampType.UpdateStamp);            
            db.spl_SecurityGroupFieldLinks_UPDATE(this.nSecurityGroupFieldLinkUID, this.nSecurityGroupUID, this.nUCIDataUID, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // Returns true whenever the procedure call returns; a failure surfaces only as an
            // exception from the call.
            return true;
        }

        internal override byte Delete(CymeToDataContext db)
        {
			// Starts at 0 and is passed by ref, so the value returned is whatever the procedure
			// writes back, or 0 if it leaves the value unchanged.
			byte? returnCode = (byte)0;
            // A delete records the acting user and facility through the update stamp, and only
            // those two stamped values go to the procedure.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_SecurityGroupFieldLinks_DELETE(this.nSecurityGroupFieldLinkUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref returnCode);
            return (byte)returnCode;
        }
		
		#endregion

        #region Mapped Properties

        /// <summary>
        /// Each mapped property follows the same pattern: the getter returns its backing field, and
        /// the setter raises PropertyChanging and PropertyChanged only when the value actually
        /// differs. UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency
        /// comparison; the other columns keep the default check.
        /// </summary>
        [Required]
        [Column(Storage = "_nSecurityGroupFieldLinkUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public System.Guid nSecurityGroupFieldLinkUID
        {
            get { return _nSecurityGroupFieldLinkUID; }
            set
            {
                // Assigning an equal value raises no notifications, so a no-op assignment does not
                // mark the entity as changed.
                if (_nSecurityGroupFieldLinkUID != value)
                {
                    SendPropertyChanging();
                    _nSecurityGroupFieldLinkUID = value;
                    SendPropertyChanged("nSecurityGroupFieldLinkUID");
                }
            }
        }

        /// <summary>
        /// Holds the foreign key used by the SecurityGroup association below, and is passed to both
        /// the INSERT and UPDATE procedures.
        /// </summary>
        [ForeignKey("SecurityGroup", "SecurityGroups", "nSecurityGroupUID")]
        [Required]
        [Column(Storage = "_nSecurityGroupUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nSecurityGroupUID
        {
            get { return _nSecurityGroupUID; }
            set
            {
                if (_nSecurityGroupUID != value)
                {
                    SendPropertyChanging();
                    _nSecurityGroupUID = value;
                    SendPropertyChanged("nSecurityGroupUID");
                }
            }
        }

        /// <summary>
        /// Holds the key that the UCIData association below joins on.
        /// </summary>
        [ForeignKey("UCIData", "UCIData", "nUCIDataUID")]
        [Required]
        [Column(Storage = "_nUCIDataUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nUCIDataUID
        {
            get { return _nUCIDataUID; }
            set
            {
                if (_nUCIDataUID != value)
                {
                    SendPropertyChanging();
                    _nUCIDataUID = value;
                    SendPropertyChanged("nUCIDataUID");
                }
            }
        }

        /// <summary>
        /// Stored as an int flag. The LINQ GetList overload treats any nonzero value as active.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get { return _lActive; }
            set
            {
                if (_lActive != value)
                {
                    SendPropertyChanging();
                    _lActive = value;
                    SendPropertyChanged("lActive");
                }
            }
        }

        /// <summary>
        /// Stored as an int flag. The LINQ GetList overload treats only 0 as not deleted.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get { return _lDeleted; }
            set
            {
                if (_lDeleted != value)
                {
                    SendPropertyChanging();
                    _lDeleted = value;
                    SendPropertyChanged("lDeleted");
                }
            }
        }

        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get { return _lApproved; }
            set
            {
                if (_lApproved != value)
                {
                    SendPropertyChanging();
                    _lApproved = value;
                    SendPropertyChanged("lApproved");
                }
            }
        }

        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get { return _lAdded; }
            set
            {
                if (_lAdded != value)
                {
                    SendPropertyChanging();
                    _lAdded = value;
                    SendPropertyChanged("lAdded");
                }
            }
        }

        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nAddFacilityUID
        {
            get { return _nAddFacilityUID; }
            set
            {
                if (_nAddFacilityUID != value)
                {
                    SendPropertyChanging();
                    _nAddFacilityUID = value;
                    SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nAddUserUID
        {
            get { return _nAddUserUID; }
            set
            {
                if (_nAddUserUID != value)
                {
                    SendPropertyChanging();
                    _nAddUserUID = value;
                    SendPropertyChanged("nAddUserUID");
                }
            }
        }

        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tAddTime
        {
            get { return _tAddTime; }
            set
            {
                if (_tAddTime != value)
                {
                    SendPropertyChanging();
                    _tAddTime = value;
                    SendPropertyChanged("tAddTime");
                }
            }
        }

        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nUpdateFacilityUID
        {
            get { return _nUpdateFacilityUID; }
            set
            {
                if (_nUpdateFacilityUID != value)
                {
                    SendPropertyChanging();
                    _nUpdateFacilityUID = value;
                    SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nUpdateUserUID
        {
            get { return _nUpdateUserUID; }
            set
            {
                if (_nUpdateUserUID != value)
                {
                    SendPropertyChanging();
                    _nUpdateUserUID = value;
                    SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tUpdateTime
        {
            get { return _tUpdateTime; }
            set
            {
                if (_tUpdateTime != value)
                {
                    SendPropertyChanging();
                    _tUpdateTime = value;
                    SendPropertyChanged("tUpdateTime");
                }
            }
        }

        /// <summary>
        /// Mapped and required, but not passed to any of the procedures in this class.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tMobileTime
        {
            get { return _tMobileTime; }
            set
            {
                if (_tMobileTime != value)
                {
                    SendPropertyChanging();
                    _tMobileTime = value;
                    SendPropertyChanged("tMobileTime");
                }
            }
        }

        /// <summary>
        /// Nullable, and like tMobileTime it is not sent by Insert or Update.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.DateTime? tSystemUpdateTime
        {
            get { return _tSystemUpdateTime; }
            set
            {
                if (_tSystemUpdateTime != value)
                {
                    SendPropertyChanging();
                    _tSystemUpdateTime = value;
                    SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Nullable, and it is the only optional column that both INSERT and UPDATE receive.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Guid? nImportUID
        {
            get { return _nImportUID; }
            set
            {
                if (_nImportUID != value)
                {
                    SendPropertyChanging();
                    _nImportUID = value;
                    SendPropertyChanged("nImportUID");
                }
            }
        }

        /// <summary>
        /// The setter assigns the field directly and raises no change notification. The association
        /// joins on nSecurityGroupUID on both sides. The serializer ignore attributes keep the
        /// related object out of JSON output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "SecurityGroup_SecurityGroupFieldLink", Storage = "_SecurityGroup", ThisKey = "nSecurityGroupUID", OtherKey = "nSecurityGroupUID", IsForeignKey = true)]
        public SecurityGroup SecurityGroup
        {
            get { return _SecurityGroup; }
            set { _SecurityGroup = value; }
        }

        /// <summary>
        /// Works the same way as the SecurityGroup association, joining on nUCIDataUID.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "UCIData_SecurityGroupFieldLink", Storage = "_UCIData", ThisKey = "nUCIDataUID", OtherKey = "nUCIDataUID", IsForeignKey = true)]
        public UCIData UCIData
        {
            get { return _UCIData; }
            set { _UCIData = value; }
        }

        #endregion

        #region Unmapped Properties

        /// <summary>
        /// These two properties are not mapped columns and raise no notifications, and none of the
        /// data methods in this class send them to the database.
        /// </summary>
        public string AuditFilterScreen { get; set; }
        public string AuditFilterControl { get; set; }

        #endregion

    }
}
