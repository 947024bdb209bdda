/*
 * Maps rows of dbo.SecurityGroupMembers, each linking one security group to one user with integer
 * flag columns and audit stamps, onto a LINQ to SQL entity derived from MetTrackModel. Reads go
 * through static Retrieve and GetList pairs: each public overload opens its own CymeToDataContext
 * and disposes it on return, while the internal overload does the work on a context the caller
 * supplies. Writes go through Insert, Update and Delete, which call stored procedures, and Insert
 * writes the key that the procedure returns back onto the object. Every mapped property setter
 * raises change notifications only when the value actually differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using Newtonsoft.Json;
using Microsoft.Data.SqlClient;

using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names the key property for data-service exposure, and Table binds the class
    /// to the SQL table that LINQ to SQL queries in the predicate overload of GetList.
    /// </summary>
    [DataServiceKey("nSecurityGroupMemberUID")]
    [System.Data.Linq.Mapping.Table(Name = "dbo.SecurityGroupMembers")]
    public class SecurityGroupMember : MetTrackModel
    {
        /// <summary>
        /// These backing fields are named by the Column Storage settings below, so LINQ to SQL
        /// fills them directly when materializing rows and bypasses the setters and their
        /// notifications.
        /// </summary>
        private System.Guid _nSecurityGroupMemberUID;
        private System.Guid _nSecurityGroupUID;
        private System.Guid _nUserUID;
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
        /// These are association targets, not columns, and are held in plain fields rather than
        /// EntityRef wrappers.
        /// </summary>
        private SecurityGroup _SecurityGroup;
        private User _User;

        /// <summary>
        /// Registers a metadata-aware type description provider once per AppDomain, so
        /// TypeDescriptor-based consumers such as DataAnnotations validation also see attributes
        /// declared on an associated metadata class, if one exists.
        /// </summary>
        static SecurityGroupMember()
        {
            System.ComponentModel.TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(SecurityGroupMember)), typeof(SecurityGroupMember));
        }

        public SecurityGroupMember()
        {
            // A new object carries the known new-record GUID as its key until Insert replaces it
            // with the value the insert procedure returns.
            this.nSecurityGroupMemberUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// TableName, PrimaryKeyName and PrimaryKey override base members and are kept out of both
        /// Json.NET and JavaScriptSerializer output.
        /// </summary>
        [JsonIgnore, System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName { get { return "SecurityGroupMembers"; } }

        [JsonIgnore, System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName { get { return "nSecurityGroupMemberUID"; } }

        [JsonIgnore, System.Web.Script.Serialization.ScriptIgnore]
        public override Guid PrimaryKey { get { return nSecurityGroupMemberUID; } }

        /// <summary>
        /// Returns null when the procedure yields no row, because the internal overload uses
        /// FirstOrDefault. The context is disposed before the caller gets the entity.
        /// </summary>
        public static SecurityGroupMember Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static SecurityGroupMember Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_SecurityGroupMembers_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<SecurityGroupMember> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// ToList runs the procedure immediately, so the returned IQueryable is an in-memory
        /// wrapper that can still be enumerated after the public overload disposes the context, and
        /// any further LINQ on it runs in memory. The bool is sent to the procedure as 1 or 0.
        /// </summary>
        internal static IQueryable<SecurityGroupMember> GetList(bool includeInactive, CymeToDataContext db)
        {
            return db.spl_SecurityGroupMembers_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<SecurityGroupMember> GetList(System.Linq.Expressions.Expression<Func<SecurityGroupMember, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// LINQ to SQL translates the predicate into SQL, so it may only use members it can
        /// translate. When includeInactive is false, the query also requires lDeleted == 0 and
        /// lActive != 0. For example, a row with lActive 2 and lDeleted 0 is returned, while a row
        /// with lActive 1 and lDeleted 1 is not. The Select(ob =&gt; ob) calls are identity
        /// projections.
        /// </summary>
        internal static IEnumerable<SecurityGroupMember> GetList(System.Linq.Expressions.Expression<Func<SecurityGroupMember, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                var query = db.SecurityGroupMembers.Where(predicate).Select(ob => ob);
                return query.ToList();
            }

            var query2 = db.SecurityGroupMembers.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
            return query2.ToList();
        }

        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamping must run before the procedure call, because the insert passes
            // nAddFacilityUID and nAddUserUID from this object.
            UpdateControlFields(db, StampType.AddStamp);

            // Acts as an in/out parameter: it starts as the new-record GUID and the procedure
            // overwrites it with the assigned key. If the procedure leaves it null, guid.Value
            // throws InvalidOperationException. None of the time columns are passed to the
            // procedure.
            Guid? guid = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_SecurityGroupMembers_INSERT(this.nSecurityGroupUID, this.nUserUID, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref guid);
            this.nSecurityGroupMemberUID = guid.Value;
            return guid.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // Stamps the update fields and then sends the key plus all editable columns. The
            // method returns true whenever the procedure call does not throw, whatever number of
            // rows it affected.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_SecurityGroupMembers_UPDATE(this.nSecurityGroupMemberUID, this.nSecurityGroupUID, this.nUserUID, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }

        internal override byte Delete(CymeToDataContext db)
        {
            // Starts at 0 and receives the status byte from the procedure through ref. A null
            // result makes num.Value throw. No control fields are stamped here, so the delete call
            // passes whatever update user and facility the object already holds.
            byte? num = 0;
            db.spl_SecurityGroupMembers_DELETE(this.nSecurityGroupMemberUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref num);
            return num.Value;
        }

        /// <summary>
        /// UpdateCheck.Never leaves the key out of LINQ to SQL optimistic concurrency comparisons.
        /// The compare-then-notify setter pattern shown here repeats for every mapped column below.
        /// </summary>
        [Required, Column(Storage = "_nSecurityGroupMemberUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = System.Data.Linq.Mapping.UpdateCheck.Never)]
		public System.Guid nSecurityGroupMemberUID
		{
			get
			{
				return this._nSecurityGroupMemberUID;
			}
			set
			{
				if (this._nSecurityGroupMemberUID != value)
				{
					this.SendPropertyChanging();
					this._nSecurityGroupMemberUID = value;
					this.SendPropertyChanged("nSecurityGroupMemberUID");
				}
			}
		}

        /// <summary>
        /// Because Guid is a value type, Required can never fail here, so Guid.Empty passes
        /// validation. Only the NOT NULL database column constrains the value.
        /// </summary>
        [bravator.Helpers.ForeignKey("SecurityGroup", "SecurityGroups", "nSecurityGroupUID")]
        [Required]
        [Column(Storage = "_nSecurityGroupUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		public System.Guid nSecurityGroupUID
		{
			get
			{
				return this._nSecurityGroupUID;
			}
			set
			{
				if (this._nSecurityGroupUID != value)
				{
					this.SendPropertyChanging();
					this._nSecurityGroupUID = value;
					this.SendPropertyChanged("nSecurityGroupUID");
				}
			}
		}

        /// <summary>
        /// Like nSecurityGroupUID, this is a non-nullable GUID, so Required accepts Guid.Empty. The
        /// foreign key attribute relates it to the Users table.
        /// </summary>
        [bravator.Helpers.ForeignKey("User", "Users", "nUserUID")]
        [Required]
        [Column(Storage = "_nUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		public System.Guid nUserUID
		{
			get
			{
				return this._nUserUID;
			}
			set
			{
				if (this._nUserUID != value)
				{
					this.SendPropertyChanging();
					this._nUserUID = value;
					this.SendPropertyChanged("nUserUID");
				}
			}
		}
        /// <summary>
        /// Stored as an int rather than a bool. The filtered GetList treats any nonzero value as
        /// active.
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
                if (this._lActive != value)
                {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                }
            }
        }

        /// <summary>
        /// Only the exact value 0 counts as not deleted in the filtered GetList. Any other value
        /// hides the row.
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
                if (this._lDeleted != value)
                {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }
        /// <summary>
        /// Passed unchanged to both the insert and update procedures, and nothing in this class
        /// interprets the value.
        /// </summary>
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
                if (this._lApproved != value)
                {
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                }
            }
        }

        /// <summary>
        /// Like lApproved, this is sent as-is to insert and update without being read here.
        /// </summary>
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
                if (this._lAdded != value)
                {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }

        /// <summary>
        /// Sent to the insert procedure after UpdateControlFields runs with AddStamp. The update
        /// and delete calls do not send it.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nAddFacilityUID
        {
            get
            {
                return this._nAddFacilityUID;
            }
            set
            {
                if (this._nAddFacilityUID != value)
                {
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nAddUserUID
        {
            get
            {
                return this._nAddUserUID;
            }
            set
            {
                if (this._nAddUserUID != value)
                {
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                }
            }
        }

        /// <summary>
        /// No procedure call in this class passes tAddTime, so any value assigned here is not
        /// written by Insert or Update.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tAddTime
        {
            get
            {
                return this._tAddTime;
            }
            set
            {
                if (this._tAddTime != value)
                {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

        /// <summary>
        /// Sent by both Update and Delete. Update stamps it first, while Delete sends whatever
        /// value the object already holds.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nUpdateFacilityUID
        {
            get
            {
                return this._nUpdateFacilityUID;
            }
            set
            {
                if (this._nUpdateFacilityUID != value)
                {
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        /// <summary>
        /// The delete procedure receives it, together with nUpdateFacilityUID, in the opposite
        /// order from the update call.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nUpdateUserUID
        {
            get
            {
                return this._nUpdateUserUID;
            }
            set
            {
                if (this._nUpdateUserUID != value)
                {
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tUpdateTime
        {
            get
            {
                return this._tUpdateTime;
            }
            set
            {
                if (this._tUpdateTime != value)
                {
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                }
            }
        }

        /// <summary>
        /// Mapped as NOT NULL, yet none of the insert, update or delete calls here pass it.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tMobileTime
        {
            get
            {
                return this._tMobileTime;
            }
            set
            {
                if (this._tMobileTime != value)
                {
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                }
            }
        }

        /// <summary>
        /// The only nullable audit time and the only one without Required, so a null value passes
        /// validation.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.Nullable<System.DateTime> tSystemUpdateTime
        {
            get
            {
                return this._tSystemUpdateTime;
            }
            set
            {
                if (this._tSystemUpdateTime != value)
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Nullable and passed straight through to the insert and update procedures. It is not part
        /// of any filter in GetList.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nImportUID
        {
            get
            {
                return this._nImportUID;
            }
            set
            {
                if (this._nImportUID != value)
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }
        /// <summary>
        /// The setter neither raises notifications nor syncs nSecurityGroupUID, so assigning a
        /// different group object leaves the stored key unchanged. The property is hidden from JSON
        /// output and from IntelliSense.
        /// </summary>
        [JsonIgnore, System.Web.Script.Serialization.ScriptIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "SecurityGroup_SecurityGroupMember", Storage = "_SecurityGroup", ThisKey = "nSecurityGroupUID", OtherKey = "nSecurityGroupUID", IsForeignKey = true)]
        public SecurityGroup SecurityGroup
        {
            get
            {
                return this._SecurityGroup;
            }
            set
            {
                this._SecurityGroup = value;
            }
        }

        /// <summary>
        /// Behaves like SecurityGroup: the plain field setter leaves nUserUID untouched and sends
        /// no change notifications.
        /// </summary>
        [JsonIgnore, System.Web.Script.Serialization.ScriptIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "User_SecurityGroupMember", Storage = "_User", ThisKey = "nUserUID", OtherKey = "nUserUID", IsForeignKey = true)]
        public User User
        {
            get
            {
                return this._User;
            }
            set
            {
                this._User = value;
            }
        }
    }
}
