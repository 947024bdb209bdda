/*
 * Maps one row of the dbo.Licenses table for LINQ to SQL and carries the static and instance data
 * access used for that table through the shared data context type. Single and bulk reads go
 * through stored procedures, and predicate reads query the mapped table. Insert, Update and Delete
 * each call a stored procedure, and Insert and Update stamp the control fields first. Each column
 * property raises change notifications around its assignment, and only when the value really
 * changes.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using GuidHelper;
using System.Data.Services.Common;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Web.Script.Serialization;

namespace bravator.Models
{
    /// <summary>
    /// The key named for data services matches the column marked IsPrimaryKey below, so both layers
    /// identify a row by the same Guid.
    /// </summary>
    [DataServiceKey("nLicenseUID")]
    [Table(Name = @"dbo.Licenses")]
    public class License : MetTrackModel
    {
        /// <summary>
        /// Backing fields are named in each Column Storage setting, so LINQ to SQL fills them
        /// directly when it materializes rows, without running the property setters or raising
        /// change events.
        /// </summary>
        private global::System.Guid _nLicenseUID;
        private string _cApplication;
        private string _cModule;
        private global::System.Data.Linq.Binary _iLicenseData;
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        private global::System.Guid _nAddFacilityUID;
        private global::System.Guid _nAddUserUID;
        private System.DateTime _tAddTime;
        private global::System.Guid _nUpdateFacilityUID;
        private global::System.Guid _nUpdateUserUID;
        private System.DateTime _tUpdateTime;
        private System.DateTime _tMobileTime;
        private System.Nullable<System.DateTime> _tSystemUpdateTime;
        private System.Nullable<global::System.Guid> _nImportUID;

        /// <summary>
        /// Runs once, before the type is first used, so any TypeDescriptor-based validation sees
        /// the annotations from the registered provider on every instance.
        /// </summary>
        static License()
        {
            // associate metadata 'buddy classes'
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(License)), typeof(License));
        }
        /// <summary>
        /// A new instance carries the GuidNewRecord marker as its key until Insert replaces it with
        /// the id the insert procedure returns.
        /// </summary>
        public License()
        {
            nLicenseUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Both ignore attributes keep this from the output of Newtonsoft.Json and of
        /// JavaScriptSerializer, so it does not appear as data.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get { return "Licenses"; }
        }

        /// <summary>
        /// Must match the key column name mapped below, since it is returned as this model's
        /// primary key column name.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nLicenseUID"; }
        }

        /// <summary>
        /// Reads the live key, so it changes after Insert assigns the new id.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey
        {
            get { return this.nLicenseUID; }
        }

        /// <summary>
        /// Opens and disposes its own context. Use the overload that takes a context when the read
        /// must share one with other work.
        /// </summary>
        public static License Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
                return Retrieve(id, db);
        }

        internal static License Retrieve(Guid id, CymeToDataContext db)
        {
            // FirstOrDefault gives null when the procedure returns no row for the id, so callers
            // must check for null.
            var result = db.spl_Licenses_RETRIEVE(id).FirstOrDefault();
            return result;
        }

        public static IQueryable<License> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
                return GetList(includeInactive, db);
        }

        internal static IQueryable<License> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The flag goes to the procedure as 1 or 0. ToList runs the query at once, so the
            // returned IQueryable is an in-memory list and stays usable after the public overload
            // disposes its context. Further filters on it run in memory, not in SQL.
            var result = db.spl_Licenses_LIST(includeInactive ? 1 : 0).ToList();
            return result.AsQueryable<License>();
        }

        public static IEnumerable<License> GetList(Expression<System.Func<License, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
                return GetList(predicate, includeInactive, db);
        }

        /// <summary>
        /// The predicate is translated to SQL by LINQ to SQL, so it may use only members and calls
        /// that map to columns or SQL, or the query throws when run.
        /// </summary>
        internal static IEnumerable<License> GetList(Expression<System.Func<License, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive true, the predicate alone picks rows, deleted ones included.
            if (includeInactive)
            {
                var query =
                    from ob in db.Licenses.Where(predicate)
                    select ob;
                return query.ToList();
            }
            else
            {
                // Without inactive rows, a row passes only if lDeleted is 0 and lActive is
                // nonzero. For example, lActive 2 with lDeleted 0 passes, while lActive 1 with
                // lDeleted 1 does not.
                var query =
                    from ob in db.Licenses.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                    select ob;
                // ToList runs the query before the caller's using block disposes the context, so
                // the result can be enumerated afterwards.
                return query.ToList();
            }
        }

        internal override Guid Insert(CymeToDataContext db)
        {
            // The stamp runs before the procedure call so that the add facility and user values it
            // sets are the ones read into the argument list.
            this.UpdateControlFields(db, StampType.AddStamp);
            // The id is seeded with the new-record marker and passed by ref. The procedure writes
            // the key it assigns back into it.
            Guid? id = GuidHelper.KnownGuids.GuidNewRecord;

            db.spl_Licenses_INSERT(this.cApplication, this.cModule, this.iLicenseData, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref id);
            // If the procedure leaves the id null, .Value throws InvalidOperationException and the
            // object keeps its old key.
            this.nLicenseUID = id.Value;
            return id.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // The update stamp runs first so that the update facility and user values passed below
            // are current.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Licenses_UPDATE(this.nLicenseUID, this.cApplication, this.cModule, this.iLicenseData, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // The result is true whenever the procedure call returns without throwing. The method
            // does not inspect a row count.
            return true;
        }

        internal override byte Delete(CymeToDataContext db)
        {
            // The procedure writes its result code back through the ref argument. If it leaves the
            // code null, .Value throws InvalidOperationException.
            byte? result = 0;
            db.spl_Licenses_DELETE(this.nLicenseUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref result);
            return result.Value;
        }


        /// <summary>
        /// UpdateCheck.Never leaves the key out of the optimistic concurrency comparison that LINQ
        /// to SQL builds when it submits changes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nLicenseUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public global::System.Guid nLicenseUID
		{
			get
			{
				return this._nLicenseUID;
			}
			set
			{
				// Every setter follows this pattern. SendPropertyChanging runs before the
				// assignment so change tracking can record the old value. Assigning an equal value
				// raises no event and does not mark the object as changed.
				if ((this._nLicenseUID != value))
				{
					this.SendPropertyChanging();
					this._nLicenseUID = value;
					this.SendPropertyChanged("nLicenseUID");
				}
			}
		}

        /// <summary>
        /// Required with AllowEmptyStrings lets validation accept "" but reject null. The length
        /// limit of 255 matches the NVarChar(255) column.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cApplication", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string cApplication
		{
			get
			{
				return this._cApplication;
			}
			set
			{
				if ((this._cApplication != value))
				{
					this.SendPropertyChanging();
					this._cApplication = value;
					this.SendPropertyChanged("cApplication");
				}
			}
		}

        /// <summary>
        /// Validation accepts up to 50 characters, matching the NVarChar(50) column, so longer
        /// values fail validation instead of reaching the database.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cModule", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string cModule
		{
			get
			{
				return this._cModule;
			}
			set
			{
				if ((this._cModule != value))
				{
					this.SendPropertyChanging();
					this._cModule = value;
					this.SendPropertyChanged("cModule");
				}
			}
		}

        /// <summary>
        /// UpdateCheck.Never leaves this binary column out of concurrency checks, so large license
        /// data is not compared in WHERE clauses.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iLicenseData", DbType="VarBinary(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary iLicenseData
		{
			get
			{
				return this._iLicenseData;
			}
			set
			{
				// Binary defines its own equality operator, so this compares the byte contents
				// rather than the references.
				if ((this._iLicenseData != value))
				{
					this.SendPropertyChanging();
					this._iLicenseData = value;
					this.SendPropertyChanged("iLicenseData");
				}
			}
		}

        /// <summary>
        /// Used as a flag by GetList: any nonzero value counts as active.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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
        /// Used as a flag by GetList: only 0 counts as not deleted.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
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

        [System.ComponentModel.DataAnnotations.Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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

        [System.ComponentModel.DataAnnotations.Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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

        [System.ComponentModel.DataAnnotations.Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override global::System.Guid nAddFacilityUID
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

        [System.ComponentModel.DataAnnotations.Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override global::System.Guid nAddUserUID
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

        [System.ComponentModel.DataAnnotations.Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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

        [System.ComponentModel.DataAnnotations.Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override global::System.Guid nUpdateFacilityUID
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

        [System.ComponentModel.DataAnnotations.Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override global::System.Guid nUpdateUserUID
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

        [System.ComponentModel.DataAnnotations.Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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

        [System.ComponentModel.DataAnnotations.Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
        /// The only nullable DateTime column. None of the insert or update procedure calls above
        /// passes it as an argument.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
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
        /// Nullable and not an override of a base member. It is passed to both the insert and the
        /// update procedures, so null reaches them as a database null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull=true)]
		public System.Nullable<global::System.Guid> nImportUID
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
    }
}
