/*
 * Maps the dbo.Accounts table to an entity that LINQ to SQL can track and that reads and writes
 * its rows through stored procedures. Static helpers open a short-lived CymeToDataContext,
 * delegate to internal overloads that accept a caller's context, and materialize results before
 * that context is disposed. Insert, Update and Delete override base members and send the entity's
 * fields to the matching spl_Accounts procedure, with Insert and Update first calling the
 * inherited UpdateControlFields. Every column property raises changing and changed notifications
 * only when the new value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json;
using System.Web.Script.Serialization;


namespace bravator.Models
{
    /// <summary>
    /// nAccountUID is declared as the entity key for data services, matching the primary key column
    /// mapped below.
    /// </summary>
    [global::System.Data.Services.Common.DataServiceKey("nAccountUID")]
    [Table(Name = "dbo.Accounts")]
    public class Account : MetTrackModel
    {
        /// <summary>
        /// Backing fields named in each Column Storage setting, so LINQ to SQL can fill them
        /// directly without going through the setters.
        /// </summary>
        private System.Guid _nAccountUID;
        private string _cUsername;
        private string _cPassword;
        private string _cAccessLevel;
        private int? _lLabProblemManager;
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
        /// Registers a metadata-type description provider so that validation attributes from an
        /// associated metadata class, if one is declared, are visible through TypeDescriptor for
        /// this type.
        /// </summary>
        static Account()
        {
            System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(Account)), typeof(Account));
        }

#region Constructors
        /// <summary>
        /// New instances start with the known new-record GUID as their key. Insert seeds its output
        /// parameter with the same value and then replaces the key with whatever the procedure
        /// returns.
        /// </summary>
        public Account()
            : base()
        {
            nAccountUID = GuidHelper.KnownGuids.GuidNewRecord;
        }
#endregion


#region IBaseModel Members

        /// <summary>
        /// The three identity members are excluded from both Json.NET and JavaScriptSerializer
        /// output, so serialized accounts carry only their column values.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string   TableName         { get { return "Accounts"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override string   PrimaryKeyName    { get { return "nAccountUID"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid     PrimaryKey        { get { return nAccountUID; } }

        /// <summary>
        /// Opens its own context and disposes it on return, so the returned entity is detached from
        /// any live context; the result is null when no row matches.
        /// </summary>
        public static Account Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext()) {
                return Retrieve(id, db);
            }
        }

        internal static Account Retrieve(Guid id, CymeToDataContext db)
        {
            // FirstOrDefault keeps only the first row returned by the procedure and yields null
            // for an empty result.
            var r = db.spl_Accounts_RETRIEVE(id).FirstOrDefault();
            return r;
        }

        /// <summary>
        /// The public overload relies on the internal one materializing its rows, because the
        /// context is disposed as soon as this method returns.
        /// </summary>
        public static IQueryable<Account> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext()) {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<Account> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The procedure takes an int flag, so true becomes 1 and false becomes 0. ToList runs
            // the procedure immediately, and AsQueryable wraps the in-memory list, so further LINQ
            // operators run in memory rather than as SQL.
            return db.spl_Accounts_LIST(includeInactive ? 1 : 0).ToList<Account>().AsQueryable();
        }

        /// <summary>
        /// Takes an expression tree rather than a delegate so the filter can be composed into the
        /// query against db.Accounts; results are listed before the context is disposed.
        /// </summary>
        public static IEnumerable<Account> GetList(Expression<Func<Account, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new CymeToDataContext()) {
                return GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<Account> GetList(Expression<Func<Account, bool>> predicate,bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive true, only the caller's predicate filters the rows, so deleted
            // and inactive accounts are returned too.
            if (includeInactive)
            {
                var obj = db.Accounts.Where(predicate).Select(ob => ob);
                return obj.ToList();
            }
            else
            {
                // Otherwise a row must also have lDeleted equal to 0 and lActive not equal to 0.
                // For example, lActive 2 with lDeleted 0 is kept, while lActive 1 with lDeleted 1
                // is dropped.
                var obj = db.Accounts
                    .Where(predicate)
                    .Where(w => w.lDeleted == 0 && w.lActive != 0)
                    .Select(ob => ob);
                return obj.ToList();
            }
        }



#endregion

#region IBaseModel Members

        internal override Guid Insert(CymeToDataContext db)
        {
            // The stamp call comes first so that whatever it assigns to the control fields is what
            // the procedure receives below.
            UpdateControlFields(db, StampType.AddStamp);
            Guid? v_nAccountUID_o;
            // Nullable because the procedure's output parameter is passed by ref; the seed value
            // is overwritten by the procedure's output.
            v_nAccountUID_o = GuidHelper.KnownGuids.GuidNewRecord;

            // Only the add-side control fields and the editable columns are passed. The add time,
            // update fields, mobile time and system update time are not sent by this call.
            db.spl_Accounts_INSERT(
                this.cUsername,
                this.cPassword,
                this.cAccessLevel,
                this.lLabProblemManager,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nAddFacilityUID,
                this.nAddUserUID,
                this.nImportUID,
                ref v_nAccountUID_o
            );
            // The procedure must return a value here; a null output would make Value throw
            // InvalidOperationException. The key is stored on the entity before being returned so
            // later Update and Delete calls use the new key.
            nAccountUID = v_nAccountUID_o.Value;
            return v_nAccountUID_o.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // Stamps update-side control fields before the call, mirroring Insert, so the update
            // user and facility passed below reflect that stamp.
            UpdateControlFields(db, StampType.UpdateStamp);
            // The row is addressed by PrimaryKey, which returns nAccountUID. The add-side fields
            // are not passed, so this call cannot change them.
            db.spl_Accounts_UPDATE(
                this.PrimaryKey,
                this.cUsername,
                this.cPassword,
                this.cAccessLevel,
                this.lLabProblemManager,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nUpdateFacilityUID,
                this.nUpdateUserUID,
                this.nImportUID
            );
            // The result is true whenever the procedure call returns without throwing. No row
            // count is checked.
            return true;
        }

        /// <summary>
        /// Unlike Insert and Update, no stamp call is made first. The current nUpdateUserUID and
        /// nUpdateFacilityUID are passed exactly as they stand on the entity.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            byte? v_RETURN_VALUE_o;
            // Seeded with 0 so that Value is safe to read if the procedure leaves the output
            // unchanged; the byte the procedure returns is passed straight back to the caller.
            v_RETURN_VALUE_o = 0; 

            db.spl_Accounts_DELETE(
                this.PrimaryKey,
                this.nUpdateUserUID,
                this.nUpdateFacilityUID,
                ref v_RETURN_VALUE_o
            );

            return v_RETURN_VALUE_o.Value;
        }

#endregion

#region Columns

        /// <summary>
        /// Primary key column; UpdateCheck.Never keeps it out of LINQ to SQL's optimistic
        /// concurrency comparison.
        /// </summary>
        [Required]
        [Column(Storage = "_nAccountUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public System.Guid nAccountUID
        {
            get { return this._nAccountUID; }
            // Each setter follows the same pattern: it compares with the stored value, raises the
            // changing notification before writing, then raises the changed notification with the
            // property name. Assigning an equal value does nothing, so no change is tracked.
            set
            {
                if (this._nAccountUID != value)
                {
                    this.SendPropertyChanging();
                    this._nAccountUID = value;
                    this.SendPropertyChanged("nAccountUID");
                }
            }
        }

        /// <summary>
        /// StringLength(50) matches the NVarChar(50) column, so data-annotation validation rejects
        /// values that the column could not hold.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cUsername", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cUsername
        {
            get { return this._cUsername; }
            set
            {
                if (this._cUsername != value)
                {
                    this.SendPropertyChanging();
                    this._cUsername = value;
                    this.SendPropertyChanged("cUsername");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cPassword", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cPassword
        {
            get { return this._cPassword; }
            set
            {
                if (this._cPassword != value)
                {
                    this.SendPropertyChanging();
                    this._cPassword = value;
                    this.SendPropertyChanged("cPassword");
                }
            }
        }

        /// <summary>
        /// Limited to four characters by both the validation attribute and the column type.
        /// </summary>
        [StringLength(4)]
        [Column(Storage = "_cAccessLevel", DbType = "NVarChar(4)", CanBeNull = true)]
        public string cAccessLevel
        {
            get { return this._cAccessLevel; }
            set
            {
                if (this._cAccessLevel != value)
                {
                    this.SendPropertyChanging();
                    this._cAccessLevel = value;
                    this.SendPropertyChanged("cAccessLevel");
                }
            }
        }

        /// <summary>
        /// Nullable column, so the lifted != comparison treats null and null as equal and sends no
        /// notification, while null versus 0 counts as a change.
        /// </summary>
        [Column(Storage = "_lLabProblemManager", DbType = "Int", CanBeNull = true)]
        public int? lLabProblemManager
        {
            get { return this._lLabProblemManager; }
            set
            {
                if (this._lLabProblemManager != value)
                {
                    this.SendPropertyChanging();
                    this._lLabProblemManager = value;
                    this.SendPropertyChanged("lLabProblemManager");
                }
            }
        }

        /// <summary>
        /// Overrides a base member, so code in MetTrackModel can read and set this flag. GetList's
        /// filter keeps only rows where this is non-zero.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get { return this._lActive; }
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
        /// GetList's filter keeps only rows where this is exactly 0 unless inactive rows are
        /// requested.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get { return this._lDeleted; }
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

        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get { return this._lApproved; }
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

        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get { return this._lAdded; }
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
        /// Passed to the insert procedure but not to the update procedure.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nAddFacilityUID
        {
            get { return this._nAddFacilityUID; }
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
            get { return this._nAddUserUID; }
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
        /// Mapped and overridden like the other control fields, but not passed to the insert or
        /// update procedures.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tAddTime
        {
            get { return this._tAddTime; }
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
        /// Passed to both the update and delete procedures.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nUpdateFacilityUID
        {
            get { return this._nUpdateFacilityUID; }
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

        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nUpdateUserUID
        {
            get { return this._nUpdateUserUID; }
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
            get { return this._tUpdateTime; }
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
        /// Required and non-nullable, yet none of the three procedure calls above pass it.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tMobileTime
        {
            get { return this._tMobileTime; }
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
        /// The only nullable time column; the lifted comparison means clearing it from a value to
        /// null raises notifications.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.Nullable<System.DateTime> tSystemUpdateTime
        {
            get { return this._tSystemUpdateTime; }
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
        /// Passed to both insert and update procedures, so null is sent through when no import
        /// identifier is set.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nImportUID
        {
            get { return this._nImportUID; }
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


#endregion

    }
}
