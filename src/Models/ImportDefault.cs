/*
 * Maps one row of the dbo.ImportDefaults table, whose columns tie an import setup to a table name,
 * a column name and a default record key, and adds the reads and writes for it. Reads either call
 * the RETRIEVE and LIST stored procedures or run a LINQ predicate against the mapped table.
 * Insert, Update and Delete each call the matching stored procedure on a data context the caller
 * supplies. The public static overloads open their own context, run the internal overload and
 * dispose the context before returning. Every mapped property raises change notifications only
 * when its value really changes.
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
using bravator.Helpers;

namespace bravator.Models
{
    [DataServiceKey("nImportDefaultUID")]
    [Table(Name="dbo.ImportDefaults")]
    public class ImportDefault : MetTrackModel
    {
        /// <summary>
        /// Backing fields named in each Column attribute's Storage, so LINQ to SQL writes them
        /// directly when it builds an object from a row, without going through the setters.
        /// </summary>
        private System.Guid _nImportDefaultUID;
        private System.Guid _nImportSetupUID;
        private string _cTableName;
        private string _cColumnName;
        private System.Guid _nDefaultRecordUID;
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
        private Nullable<System.DateTime> _tSystemUpdateTime;
        private Nullable<System.Guid> _nImportUID;
        /// <summary>
        /// Parent import setup for this row, reached only through the ImportSetup association
        /// property near the end of the class.
        /// </summary>
        private ImportSetup _ImportSetup;

        /// <summary>
        /// Runs once, before the first use of the type, so that TypeDescriptor lookups for
        /// ImportDefault go through the data-annotations metadata provider instead of the default
        /// reflection provider.
        /// </summary>
        static ImportDefault()
        {
            TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(ImportDefault)), typeof(ImportDefault));
        }

        /// <summary>
        /// A new object starts with its key set to GuidHelper.KnownGuids.GuidNewRecord. Insert
        /// replaces that key with the one the insert procedure returns.
        /// </summary>
        public ImportDefault()
        {
                nImportDefaultUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// These three overrides return the same table name and key column as the Table and Column
        /// attributes, for code in the base class that works by name. Both JSON serializers skip
        /// them.
        /// </summary>
        [JsonIgnore, System.Web.Script.Serialization.ScriptIgnoreAttribute()]
        public override string TableName
        {
            get
            {
                return "ImportDefaults";
            }
        }

        [JsonIgnore, System.Web.Script.Serialization.ScriptIgnoreAttribute()]
        public override string PrimaryKeyName
        {
            get
            {
                return "nImportDefaultUID";
            }
        }

        [JsonIgnore, System.Web.Script.Serialization.ScriptIgnoreAttribute()]
        public override System.Guid PrimaryKey
        {
            get
            {
                return this.nImportDefaultUID;
            }
        }

        /// <summary>
        /// Single record retrieval from ImportDefaults
        /// </summary>
        /// <param name="id">Primary Key</param>
        public static ImportDefault Retrieve(System.Guid id)
        {
            // The context is disposed as soon as the inner call returns. The object is already
            // built by then, so the caller can still read its fields.
            using (var dbContext = new CymeToDataContext())
            {
                return ImportDefault.Retrieve(id, dbContext);
            }
        }

        /// <summary>
        /// Single record retrieval from ImportDefaults
        /// </summary>
        /// <param name="id">Primary Key</param>
        /// <param name="db">Existing database connection</param>
        internal static ImportDefault Retrieve(System.Guid id, CymeToDataContext db)
        {
            // FirstOrDefault yields null when the procedure returns no row for the id, so callers
            // must check for null.
            return db.spl_ImportDefaults_RETRIEVE(id).FirstOrDefault<ImportDefault>();
        }

        /// <summary>
        /// Returns Records from ImportDefaults
        /// </summary>
        /// <param name="includeInactive">[Optional] Flag to include inactive (non-visible) records</param>
        public static IQueryable<ImportDefault> GetList(bool includeInactive = false)
        {
            // The returned list is already fully loaded by the inner overload, so it stays usable
            // after this context is disposed.
            using (var dbContext = new CymeToDataContext())
            {
                return ImportDefault.GetList(includeInactive, dbContext);
            }
        }

        /// <summary>
        /// Returns Records from ImportDefaults
        /// </summary>
        /// <param name="includeInactive">Flag to include inactive (non-visible) records</param>
        /// <param name="db">Existing database connection</param>
        internal static IQueryable<ImportDefault> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The flag reaches the procedure as 1 or 0. ToList reads every row before AsQueryable
            // wraps them, so later LINQ calls on the result run in memory rather than on the
            // server.
            return db.spl_ImportDefaults_LIST(includeInactive ? 1 : 0).ToList<ImportDefault>().AsQueryable<ImportDefault>();
        }

        /// <summary>
        /// Returns Records from ImportDefaults with an optional predicate
        /// </summary>
        /// <param name="predicate">Where clause to filter result set</param>
        /// <param name="includeInactive">[Optional] Flag to include inactive (non-visible) records</param>
        public static IEnumerable<ImportDefault> GetList(Expression<Func<ImportDefault, bool>> predicate, bool includeInactive = false)
        {
            // Safe to dispose here because the inner overload returns a filled List, not a
            // deferred query.
            using (var dbContext = new CymeToDataContext())
            {
                return ImportDefault.GetList(predicate, includeInactive, dbContext);
            }
        }

        /// <summary>
        /// Returns Records from ImportDefaults with an optional predicate
        /// </summary>
        /// <param name="predicate">Where clause to filter result set</param>
        /// <param name="includeInactive">Flag to include inactive (non-visible) records</param>
        /// <param name="db">Existing database connection</param>
        internal static IEnumerable<ImportDefault> GetList(Expression<Func<ImportDefault, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // This path queries the mapped table, not a stored procedure, so the predicate must be
            // one LINQ to SQL can turn into SQL. Otherwise the query throws when ToList runs.
            if (includeInactive)
            {
                // Select(ob => ob) changes nothing. ToList runs the query now, while the context
                // is still open.
                var results = db.ImportDefaults.Where(predicate).Select(ob => ob);
                return results.ToList();
            }
            else
            {
                // Keeps only rows with lDeleted equal to 0 and lActive not 0. For example, lActive
                // 2 with lDeleted 0 is kept, lActive 1 with lDeleted 1 is dropped, and lActive 0
                // with lDeleted 0 is dropped.
                var results = db.ImportDefaults.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return results.ToList();
            }
        }

        /// <summary>
        /// The control fields must be stamped before the procedure call, because the add user and
        /// add facility values passed below are read from this object afterwards.
        /// </summary>
        internal override System.Guid Insert(CymeToDataContext db)
        {
            //Update time stamps
            this.UpdateControlFields(db, StampType.AddStamp);
            // Passed by ref so the procedure can write back the key it assigned. The starting
            // value is the same one the constructor uses.
            Nullable<System.Guid> insertion_key = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_ImportDefaults_INSERT(this.nImportSetupUID, this.cTableName, this.cColumnName, this.nDefaultRecordUID, this.lActive, this.lDeleted, this.lApproved, this.lAdded,
                this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref insertion_key);
            // Copies the key the procedure returned onto this object, so later Update or Delete
            // calls target the new row. Value throws InvalidOperationException if the procedure
            // leaves the key null.
            this.nImportDefaultUID = insertion_key.Value;
            return insertion_key.Value;
        }

        /// <summary>
        /// Stamping comes first so the update user and update facility passed to the procedure are
        /// current. The row is matched on nImportDefaultUID.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            //Update time stamps
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ImportDefaults_UPDATE(this.nImportDefaultUID, this.nImportSetupUID, this.cTableName, this.cColumnName, this.nDefaultRecordUID, this.lActive, this.lDeleted,
                this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // Returns true whenever the procedure call returns. Failures reach the caller only as
            // exceptions from the call.
            return true;
        }

        /// <summary>
        /// Starts the output at 0 and returns the byte the delete procedure writes into
        /// lHasReferences. Value throws InvalidOperationException if the procedure sets it to null.
        /// </summary>
        internal override Byte Delete(CymeToDataContext db)
        {
            Nullable<Byte> lHasReferences = 0;
            // Only the key and the update user and facility are passed. Unlike Insert and Update,
            // no control fields are stamped first, so the values already on the object are sent.
            db.spl_ImportDefaults_DELETE(this.nImportDefaultUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref lHasReferences);
            return lHasReferences.Value;
        }

        /// <summary>
        /// Primary Key 
        /// </summary>
        [Required()]
        [Column(Name="nImportDefaultUID", Storage="_nImportDefaultUID", CanBeNull=false, DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        public System.Guid nImportDefaultUID
        {
            get
            {
                return this._nImportDefaultUID;
            }
            set
            {
                // Same pattern in every mapped setter: an equal value returns without notifying
                // anyone. Otherwise SendPropertyChanging runs before the field changes and
                // SendPropertyChanged runs after, with the column name.
                if ((this._nImportDefaultUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportDefaultUID = value;
                    this.SendPropertyChanged("nImportDefaultUID");
                }
            }
        }

        /// <summary>
        /// UpdateCheck is left at its default here. The primary key above opts out with
        /// UpdateCheck.Never, so it is never compared in LINQ to SQL concurrency checks.
        /// </summary>
        [bravator.Helpers.ForeignKey("ImportSetup", "ImportSetups", "nImportSetupUID")]
        [Required()]
        [Column(Name="nImportSetupUID", Storage="_nImportSetupUID", CanBeNull=false, DbType="UniqueIdentifier NOT NULL")]
        public System.Guid nImportSetupUID
        {
            get
            {
                return this._nImportSetupUID;
            }
            set
            {
                if ((this._nImportSetupUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportSetupUID = value;
                    this.SendPropertyChanged("nImportSetupUID");
                }
            }
        }

        /// <summary>
        /// AllowEmptyStrings=true lets an empty string pass the Required check while null still
        /// fails. StringLength 128 matches the NVarChar(128) column, so a 129-character name fails
        /// validation before it reaches the database.
        /// </summary>
        [StringLength(128)]
        [Required(AllowEmptyStrings=true)]
        [Column(Name="cTableName", Storage="_cTableName", CanBeNull=false, DbType="NVarChar(128) NOT NULL")]
        public string cTableName
        {
            get
            {
                return this._cTableName;
            }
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

        /// <summary>
        /// Same limits as cTableName: required but may be empty, and at most 128 characters to
        /// match the column width.
        /// </summary>
        [StringLength(128)]
        [Required(AllowEmptyStrings=true)]
        [Column(Name="cColumnName", Storage="_cColumnName", CanBeNull=false, DbType="NVarChar(128) NOT NULL")]
        public string cColumnName
        {
            get
            {
                return this._cColumnName;
            }
            set
            {
                if ((this._cColumnName != value))
                {
                    this.SendPropertyChanging();
                    this._cColumnName = value;
                    this.SendPropertyChanged("cColumnName");
                }
            }
        }

        /// <summary>
        /// Stored as a non-null GUID, so an unset value reaches the insert procedure as Guid.Empty
        /// rather than as null.
        /// </summary>
        [Required()]
        [Column(Name="nDefaultRecordUID", Storage="_nDefaultRecordUID", CanBeNull=false, DbType="UniqueIdentifier NOT NULL")]
        public System.Guid nDefaultRecordUID
        {
            get
            {
                return this._nDefaultRecordUID;
            }
            set
            {
                if ((this._nDefaultRecordUID != value))
                {
                    this.SendPropertyChanging();
                    this._nDefaultRecordUID = value;
                    this.SendPropertyChanged("nDefaultRecordUID");
                }
            }
        }

        /// <summary>
        /// The GetList predicate overload counts any nonzero value here as active. It is an int,
        /// not a bool, so values other than 0 and 1 pass through unchanged.
        /// </summary>
        [Required()]
        [Column(Name="lActive", Storage="_lActive", CanBeNull=false, DbType="Int NOT NULL")]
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
        /// The predicate overload of GetList leaves rows out unless this is exactly 0.
        /// </summary>
        [Required()]
        [Column(Name="lDeleted", Storage="_lDeleted", CanBeNull=false, DbType="Int NOT NULL")]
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
        [Column(Name="lApproved", Storage="_lApproved", CanBeNull=false, DbType="Int NOT NULL")]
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
        [Column(Name="lAdded", Storage="_lAdded", CanBeNull=false, DbType="Int NOT NULL")]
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
        /// This and the other add and update user, facility and time properties override base
        /// members. Insert and Update set them through UpdateControlFields before the procedures
        /// read them.
        /// </summary>
        [Required()]
        [Column(Name="nAddFacilityUID", Storage="_nAddFacilityUID", CanBeNull=false, DbType="UniqueIdentifier NOT NULL")]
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

        [Required()]
        [Column(Name="nAddUserUID", Storage="_nAddUserUID", CanBeNull=false, DbType="UniqueIdentifier NOT NULL")]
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
        /// Not passed to the insert or update procedure. Any value stored for it comes from the
        /// database side or from a later read.
        /// </summary>
        [Required()]
        [Column(Name="tAddTime", Storage="_tAddTime", CanBeNull=false, DbType="DateTime NOT NULL")]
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

        [Required()]
        [Column(Name="nUpdateFacilityUID", Storage="_nUpdateFacilityUID", CanBeNull=false, DbType="UniqueIdentifier NOT NULL")]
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

        [Required()]
        [Column(Name="nUpdateUserUID", Storage="_nUpdateUserUID", CanBeNull=false, DbType="UniqueIdentifier NOT NULL")]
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

        [Required()]
        [Column(Name="tUpdateTime", Storage="_tUpdateTime", CanBeNull=false, DbType="DateTime NOT NULL")]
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
        /// Not passed to any of the insert, update or delete procedures.
        /// </summary>
        [Required()]
        [Column(Name="tMobileTime", Storage="_tMobileTime", CanBeNull=false, DbType="DateTime NOT NULL")]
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
        /// Nullable comparison means setting null when the field is already null counts as no
        /// change, and raises no notifications.
        /// </summary>
        [Column(Name="tSystemUpdateTime", Storage="_tSystemUpdateTime", CanBeNull=true, DbType="DateTime")]
        public override Nullable<System.DateTime> tSystemUpdateTime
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
        /// Optional link passed to both the insert and update procedures. Null is sent as a
        /// database null.
        /// </summary>
        [Column(Name="nImportUID", Storage="_nImportUID", CanBeNull=true, DbType="UniqueIdentifier")]
        public Nullable<System.Guid> nImportUID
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
        /// Hidden from both JSON serializers and from editor member lists. The association joins on
        /// nImportSetupUID at both ends, with this row on the foreign key side.
        /// </summary>
        [JsonIgnore, System.Web.Script.Serialization.ScriptIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="ImportSetup_ImportDefault", Storage="_ImportSetup", ThisKey="nImportSetupUID", OtherKey="nImportSetupUID", IsForeignKey=true)]
        public ImportSetup ImportSetup
        {
            get
            {
                return this._ImportSetup;
            }
            // Only the backing field is assigned. No change notifications are raised and
            // nImportSetupUID is left as it was, so the key column must be set on its own for the
            // link to be saved.
            set
            {
                this._ImportSetup = value;
            }
        }
    }
}
