/*
 * Maps the dbo.PromptTables table, whose rows hold a table name of up to 128 characters plus the
 * same active, deleted, approval and audit columns as Prompt, to a LINQ to SQL entity. Static
 * Retrieve and GetList overloads either open a CymeToDataContext themselves or use the caller's,
 * and each of them materializes its results before returning. Insert, Update and Delete run
 * UpdateControlFields and then call the matching spl_PromptTables procedure, with Insert writing
 * the key the procedure returns back into nPromptTableUID. Mapped setters raise change
 * notifications only when a value actually changes.
 */
using GuidHelper;
using Microsoft.SqlServer.Server;
using bravator.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Linq;

namespace bravator.Models
{
    /// <summary>
    /// Table maps the class to dbo.PromptTables for LINQ to SQL, and DataServiceKey names
    /// nPromptTableUID as the entity key for data services.
    /// </summary>
    [Table(Name = "dbo.PromptTables"), System.Data.Services.Common.DataServiceKey("nPromptTableUID")]
    public class PromptTable : MetTrackModel
    {
        /// <summary>
        /// Holds the new-record marker from the constructor until Insert stores the key returned by
        /// the procedure.
        /// </summary>
        private System.Guid _nPromptTableUID;

        private string _cTableName;

        /// <summary>
        /// Int flag; the list filter counts any nonzero value as active.
        /// </summary>
        private int _lActive;

        /// <summary>
        /// The list filter keeps only rows where this is 0.
        /// </summary>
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
        /// Registers the associated-metadata provider once per AppDomain; since the class declares
        /// no MetadataType attribute, TypeDescriptor sees only the attributes placed directly on
        /// its members.
        /// </summary>
        static PromptTable()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(PromptTable)), typeof(PromptTable));
        }

        /// <summary>
        /// Marks a fresh instance as unsaved by giving it the GuidNewRecord key, which Insert later
        /// overwrites.
        /// </summary>
        public PromptTable()
        {
            //default constructor
            nPromptTableUID = KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Overrides that give the base class the table name, key column name and key value; both
        /// serializers skip them.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName
        {
            get { return "PromptTables"; }
        }
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nPromptTableUID"; }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override System.Guid PrimaryKey
        {
            get { return nPromptTableUID; }
        }

        /// <summary>
        /// The braces scope the context to the call, so it is disposed as soon as the result is
        /// returned.
        /// </summary>
        public static PromptTable Retrieve(System.Guid id)
        {
            using(var db = new CymeToDataContext()) {
            return Retrieve(id, db);}
        }
        /// <summary>
        /// Returns null when the procedure yields no row, and the first row when it yields several.
        /// </summary>
        internal static PromptTable Retrieve(System.Guid id, CymeToDataContext db)
        {
            return db.spl_PromptTables_RETRIEVE(id).FirstOrDefault();        
        }

        /// <summary>
        /// Safe to dispose the context here because the internal overload reads every row into
        /// memory first.
        /// </summary>
        public static IQueryable<PromptTable> GetList(bool includeInactive = false)
        {
            using(var db = new CymeToDataContext()) {
            return GetList(includeInactive, db); }
        }
        internal static IQueryable<PromptTable> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The bool becomes 1 or 0 for the procedure; ToList runs it immediately, so the
            // IQueryable returned is over an in-memory list.
            return db.spl_PromptTables_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }
        /// <summary>
        /// The predicate is translated by LINQ to SQL, so it must use only members it can turn into
        /// SQL.
        /// </summary>
        public static IEnumerable<PromptTable> GetList(System.Linq.Expressions.Expression<Func<PromptTable, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
                return GetList(predicate, includeInactive, db);
        }
        internal static IEnumerable<PromptTable> GetList(System.Linq.Expressions.Expression<Func<PromptTable, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // Without includeInactive the query also requires lDeleted 0 and a nonzero lActive;
            // for example, a row with lActive 1 and lDeleted 1 is dropped.
            if (includeInactive)
            {
                var t = db.PromptTables.Where(predicate).Select(ob => ob);
                // Executing here keeps the query from running after the caller's context is gone.
                return t.ToList();
            }
            else
            {
                var t = db.PromptTables.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return t.ToList();
            }
        }
        internal override System.Guid Insert(CymeToDataContext db)
        {
            // Runs first so the add-time values it sets are the ones passed to
            // spl_PromptTables_INSERT.
            this.UpdateControlFields(db, StampType.AddStamp);
            // Sent in as the new-record marker and overwritten by the procedure through ref with
            // the created key.
            System.Nullable<System.Guid> newID = KnownGuids.GuidNewRecord;
            db.spl_PromptTables_INSERT(cTableName, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newID);
            // Stores the created key on the object; a null output makes Value throw
            // InvalidOperationException before assignment.
            nPromptTableUID = newID.Value;
            return newID.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // Sets the update control values that the procedure call passes next.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_PromptTables_UPDATE(nPromptTableUID, cTableName, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // Reports true regardless of the procedure's outcome; only an exception indicates
            // failure.
            return true;
        }

        internal override byte Delete(CymeToDataContext db)
        {
            // Starts at 0 and is overwritten through ref by the procedure's status byte.
            System.Nullable<byte> returnValue = 0;
            this.UpdateControlFields(db, StampType.UpdateStamp);
            // The procedure receives the updating user and facility, which is why an update stamp
            // is taken first.
            db.spl_PromptTables_DELETE(nPromptTableUID, nUpdateUserUID, nUpdateFacilityUID, ref returnValue);
            // A null status from the procedure makes Value throw InvalidOperationException.
            return returnValue.Value;
        }


        /// <summary>
        /// UpdateCheck.Never keeps the key out of concurrency checks; like every mapped setter
        /// here, it notifies only when the value actually changes.
        /// </summary>
        [Required]
        [Column(Storage = "_nPromptTableUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public System.Guid nPromptTableUID
        {
            get { return this._nPromptTableUID; }
            set
            {
                if ((this._nPromptTableUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPromptTableUID = value;
                    this.SendPropertyChanged("nPromptTableUID");
                }
            }
        }

        /// <summary>
        /// AllowEmptyStrings lets an empty name pass this attribute; StringLength 128 matches the
        /// NVarChar(128) column.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        [Column(Storage = "_cTableName", DbType = "NVarChar(128) NOT NULL", CanBeNull = false)]
        public string cTableName
        {
            get { return this._cTableName; }
            set
            {
                if ((this._cTableName != value))
                {
                    this.SendPropertyChanging();
                    this._cTableName = value;
                    this.SendPropertyChanged("cTableName");
                }
            }
        }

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

        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nAddFacilityUID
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
        public override System.Guid nAddUserUID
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

        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tAddTime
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

        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override System.Guid nUpdateFacilityUID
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
        public override System.Guid nUpdateUserUID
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
        public override System.DateTime tUpdateTime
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
        public override System.DateTime tMobileTime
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
        /// Nullable, and none of the procedures called in this class receive it.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.Nullable<System.DateTime> tSystemUpdateTime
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
        /// Passed unchanged to the insert and update procedures; may be null.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nImportUID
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
