/*
 * Maps one security-group row for LINQ to SQL, loads it through stored procedures or LINQ queries,
 * writes it through the spl_SecurityGroups_* procedures, checks that its name is unique, and
 * manages the users linked to it through SecurityGroupMember rows. Each public read overload opens
 * its own CymeToDataContext and hands it to an internal overload that takes the caller's context,
 * so callers that already hold a context can share it. Insert and Update stamp the control fields
 * before calling their procedure. Members is loaded lazily and cached per instance, and AddMember
 * and RemoveMember clear the shared security cache in UCIData after changing links.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using bravator.Helpers;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using GuidHelper;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using System.Data.Services.Common;
using System.ComponentModel;
using System.Linq.Expressions;

namespace bravator.Models
{

    /// <summary>
    /// Security group row in dbo.SecurityGroups. Reads go through stored procedures or LINQ
    /// queries, and writes go through the spl_SecurityGroups_* procedures, each on an
    /// CymeToDataContext.
    /// </summary>
    [DataServiceKeyAttribute("nSecurityGroupUID")]
    [Table(Name = "dbo.SecurityGroups")]
    [MetadataType(typeof(SecurityGroup_MetaData))]
    public class SecurityGroup : MetTrackModel
    {
        #region Fields

        /// <summary>
        /// The Column attributes below name these fields as Storage, so LINQ to SQL writes them
        /// directly when it loads rows and the property setters run only for code assignments.
        /// </summary>
        private System.Guid _nSecurityGroupUID;
        private string _cGroupName;
        /// <summary>
        /// The l-prefixed ints are flags: the queries here treat a nonzero lActive as active and
        /// lDeleted == 0 as not deleted.
        /// </summary>
        private int _lSystemGroup;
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

        #endregion

        /// <summary>
        /// Registers the metadata provider once, before first use, so TypeDescriptor-based
        /// consumers see the attributes declared on SecurityGroup_MetaData, which MetadataType
        /// names, as if they were on this class.
        /// </summary>
        static SecurityGroup()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(SecurityGroup)), typeof(SecurityGroup));
        }

        /// <summary>
        /// Initializes a new SecurityGroup record
        /// </summary>
        public SecurityGroup()
        {
            // New objects start with the KnownGuids.GuidNewRecord key; Insert replaces it with the
            // UID the insert procedure returns.
            this.nSecurityGroupUID = KnownGuids.GuidNewRecord;
        }

        #region Primitive Properties

        /// <summary>
        /// The table, key name and key value are excluded from both Json.NET and
        /// JavaScriptSerializer output.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get { return "SecurityGroups"; }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nSecurityGroupUID"; }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey
        {
            get { return this.nSecurityGroupUID; }
        }

        #endregion


        #region Retrieve/Get Lists methods

        /// <summary>
        /// The context is disposed after the call; the result is null when the procedure returns no
        /// row, since FirstOrDefault is used.
        /// </summary>
        public static SecurityGroup Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return SecurityGroup.Retrieve(id, db);
            }
        }

        /// <summary>
        /// Internal overload for callers that already hold a context, so the lookup runs on their
        /// connection.
        /// </summary>
        internal static SecurityGroup Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_SecurityGroups_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The context is disposed before this returns, which works only because the internal
        /// overload has already loaded every row into a list.
        /// </summary>
        public static IQueryable<SecurityGroup> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return SecurityGroup.GetList(includeInactive, db);
            }
        }

        internal static IQueryable<SecurityGroup> GetList(bool includeInactive, CymeToDataContext db)
        {
            // ToList runs the procedure and buffers its rows; AsQueryable then wraps that list, so
            // any further operators a caller adds run in memory rather than as SQL. The flag goes
            // to the procedure as 1 or 0.
            return db.spl_SecurityGroups_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<SecurityGroup> GetList(Expression<Func<SecurityGroup, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return SecurityGroup.GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The predicate is composed into the SQL query. Without includeInactive, a second filter
        /// keeps only rows with lDeleted == 0 and lActive != 0: a row with lActive = 2 and lDeleted
        /// = 0 is kept, while one with lActive = 1 and lDeleted = 1 is dropped. ToList loads the
        /// results before the caller's context can be disposed.
        /// </summary>
        internal static IEnumerable<SecurityGroup> GetList(Expression<Func<SecurityGroup, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                var query = from ob in db.SecurityGroups.Where(predicate) select ob;
                return query.ToList();
            }
            else
            {
                var query = from ob in db.SecurityGroups.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob;
                return query.ToList();
            }
        }

        #endregion Retrieve/Get Lists methods


        #region Validation Methods

        /// <summary>
        /// If the posted model state carries cGroupName, its attempted value is copied onto the
        /// entity first, so the checks below test the submitted name and not the stored one.
        /// </summary>
        public override void Validate(CymeToDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            if (state.ContainsKey("cGroupName"))
                this.cGroupName = state["cGroupName"].Value.AttemptedValue;

            // Whitespace-only names count as missing, so the uniqueness query is skipped for them.
            if (string.IsNullOrWhiteSpace(this.cGroupName))
                state.AddModelError("cGroupName", L.__("VALIDATION_FIELD_REQUIRED"));
            else
            {
                // Only active, non-deleted groups other than this one count as clashes, so
                // re-saving an existing group under its own name passes, and the name of a deleted
                // group can be reused. A new group still holds the new-record key, so it is
                // compared against every active group.
                if (db.SecurityGroups.Any(sg => sg.cGroupName == this.cGroupName && sg.lDeleted == 0 && sg.lActive != 0 && sg.nSecurityGroupUID != this.nSecurityGroupUID))
                    state.AddModelError("cGroupName", L.__("VALIDATION_ERROR_MSG_UNIQUE"));
            }

            // Base validation runs after the name checks, so its errors are added to the same
            // state alongside any name errors.
            base.Validate(db, state, formData);
        }
        #endregion Validation Methods


        #region Insert/Update/Delete Methods

        /// <summary>
        /// Stamping comes first so that the add facility and add user passed to the procedure hold
        /// the values UpdateControlFields just set.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.AddStamp);

            // Seeds the ref argument; the procedure writes the new row's UID back into it, and
            // that value becomes this object's key and the return value.
            Guid? nNewRecordUID = KnownGuids.GuidNewRecord;

            db.spl_SecurityGroups_INSERT(this.cGroupName, this.lSystemGroup, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref nNewRecordUID);

            this.nSecurityGroupUID = nNewRecordUID.Value;
            return nNewRecordUID.Value;
        }

        /// <summary>
        /// The update stamp is applied before the call so that the update facility and update user
        /// sent to the procedure are current. The method returns true unconditionally; nothing from
        /// the procedure call is inspected.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_SecurityGroups_UPDATE(this.nSecurityGroupUID, this.cGroupName, this.lSystemGroup, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }

        /// <summary>
        /// No stamp is applied here; the current update user and facility are passed as they stand.
        /// The procedure's status byte comes back through the ref argument, and .Value throws
        /// InvalidOperationException if the procedure leaves it null.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            byte? result = 0;
            db.spl_SecurityGroups_DELETE(this.nSecurityGroupUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref result);
            return result.Value;
        }

        #endregion Insert/Update/Delete Methods

        #region Primitive Properties

        /// <summary>
        /// UpdateCheck.Never keeps the key out of LINQ to SQL's optimistic concurrency comparison.
        /// </summary>
        [Required]
        [Column(Storage = "_nSecurityGroupUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public System.Guid nSecurityGroupUID
        {
            get
            {
                return this._nSecurityGroupUID;
            }
            set
            {
                // Change events are raised only when the value differs, so assigning the same
                // value leaves change tracking and listeners untouched. Every property setter
                // below follows this same pattern.
                if ((this._nSecurityGroupUID != value))
                {
                    this.SendPropertyChanging();
                    this._nSecurityGroupUID = value;
                    this.SendPropertyChanged("nSecurityGroupUID");
                }
            }
        }

        /// <summary>
        /// Nullable in the database and limited to 50 characters by StringLength; Validate
        /// separately rejects blank names.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cGroupName", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cGroupName
        {
            get
            {
                return this._cGroupName;
            }
            set
            {
                if ((this._cGroupName != value))
                {
                    this.SendPropertyChanging();
                    this._cGroupName = value;
                    this.SendPropertyChanged("cGroupName");
                }
            }
        }

        [Required]
        [Column(Storage = "_lSystemGroup", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lSystemGroup
        {
            get
            {
                return this._lSystemGroup;
            }
            set
            {
                if ((this._lSystemGroup != value))
                {
                    this.SendPropertyChanging();
                    this._lSystemGroup = value;
                    this.SendPropertyChanged("lSystemGroup");
                }
            }
        }

        /// <summary>
        /// The flag and stamp properties override base-class members, so the base class can read
        /// and set them for any model type.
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
                if ((this._tAddTime != value))
                {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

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

        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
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
        /// Passed unchanged to both the insert and the update procedures.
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
                if ((this._nImportUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }
        #endregion

        #region Members
        /// <summary>
        /// Null until Members is first read.
        /// </summary>
        private List<User> members;
        public List<User> Members
        {
            get
            {
                // The list is loaded once per instance and then reused. AddMember and RemoveMember
                // do not reset it, so on the same instance, Members and IsMember keep showing the
                // list as first loaded.
                if (this.members == null)
                {
                    using (CymeToDataContext db = new CymeToDataContext())
                    {
                        // The join keeps a user only when both the membership link and the user
                        // row are active and not deleted.
                        this.members = (
                            from member in db.SecurityGroupMembers
                            join user in db.Users on member.nUserUID equals user.nUserUID
                            where member.nSecurityGroupUID == this.nSecurityGroupUID && member.lActive != 0 && member.lDeleted == 0 && user.lActive != 0 && user.lDeleted == 0
                            select user
                            ).ToList();
                    }
                }
                return this.members;
            }
        }

        /// <summary>
        /// Returns the UID of an existing active, non-deleted link without inserting anything.
        /// Otherwise it inserts a new link and returns that link's UID. A deleted or inactive link
        /// does not count, so in that case a fresh row is added.
        /// </summary>
        public Guid AddMember(User user)
        {
            SecurityGroupMember sgMember;
            // This context serves only the duplicate lookup and is disposed before the insert; the
            // new link is saved through SecurityGroupMember's own parameterless Insert.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                sgMember = db.SecurityGroupMembers.Where(member => member.lDeleted == 0 && member.lActive != 0 && member.nUserUID == user.nUserUID && member.nSecurityGroupUID == this.nSecurityGroupUID).FirstOrDefault();
            }

            if (sgMember != null)
                return sgMember.nSecurityGroupMemberUID;

            sgMember = new SecurityGroupMember();
            sgMember.nUserUID = user.nUserUID;
            sgMember.nSecurityGroupUID = this.nSecurityGroupUID;
            var result = sgMember.Insert();
            // Reached only when a row was inserted, so an existing link leaves the security cache
            // untouched.
            UCIData.InvalidateSecurityCache();
            return result;
        }

        /// <summary>
        /// Matches every link between this user and group, whatever its active or deleted flags,
        /// and calls Delete on each one. The security cache is cleared even when no link matched.
        /// </summary>
        public void RemoveMember(User user)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                var links = db.SecurityGroupMembers.Where(link => link.nUserUID == user.nUserUID && link.nSecurityGroupUID == this.nSecurityGroupUID);
                foreach (var link in links)
                {
                    link.Delete();
                }
            }

            UCIData.InvalidateSecurityCache();
        }

        /// <summary>
        /// Reading Members triggers the lazy load on first use, then the cached list is scanned
        /// linearly; an empty group returns false.
        /// </summary>
        public bool IsMember(Guid nUserUID)
        {
            foreach (User user in this.Members)
            {
                if (user.nUserUID == nUserUID)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
        /// <summary>
        /// Forwards the table and field names to SecurityHelper.IsRequired and returns its answer
        /// unchanged.
        /// </summary>
        public static bool GetIsRequired(string table, string field)
        {
            bool result = bravator.Helpers.SecurityHelper.IsRequired(table, field);
            return result;
        }
    }
}
