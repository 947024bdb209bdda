using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;
using GuidHelper;

namespace bravator.Models
{
    /// <summary>
    /// The WCF Data Services key and the mapped primary key must name the same column,
    /// nJobNumberFileUID, for lookups by key to resolve.
    /// </summary>
    [DataServiceKey("nJobNumberFileUID")]
    [Table(Name = "dbo.JobNumberFiles")]
    public class JobNumberFile : MetTrackModel
    {
        private Guid _nJobNumberFileUID;
        private Guid _nJobNumberUID;
        private Guid _nFileUID;
        private int _lPrivate;
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        private Guid _nAddFacilityUID;
        private Guid _nAddUserUID;
        private DateTime _tAddTime;
        private Guid _nUpdateFacilityUID;
        private Guid _nUpdateUserUID;
        private DateTime _tUpdateTime;
        private DateTime _tMobileTime;
        private DateTime? _tSystemUpdateTime;
        private Guid? _nImportUID;
        private JobNumber _JobNumber;
        private File _File;

        /// <summary>
        /// Statically extend the JobNumberFile class by telling the DataAnnotations framework (via AddProvider()) 
        /// about the JobNumberFile metadata, which includes validation attributes, UI attributes, etc.
        /// </summary>
        static JobNumberFile()
        {
            // Inform the framework of the extended 'buddy' metadata class declaring the additional properties.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(JobNumberFile)), typeof(JobNumberFile));
        }

        public JobNumberFile()
        {
            // New instances carry the placeholder key until Insert replaces it with the key
            // returned by the database.
            this.nJobNumberFileUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// TableName, PrimaryKeyName and PrimaryKey are excluded from both JSON serializers so only
        /// column data goes out to clients.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName
        {
            get { return "JobNumberFiles"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName
        {
            get { return "nJobNumberFileUID"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override Guid PrimaryKey
        {
            get { return this.nJobNumberFileUID; }
        }

        /// <summary>
        /// Create a new CymeToDataContext object and call Retrieve(db).
        /// </summary>
        /// <param name="id">A unique identifier that identifies the JobNumberFile to retrieve.</param>
        /// <returns>Returns a JobNumberFile if the record exists with the given nJobNumberFileUID, otherwise it returns null.</returns>
        /// <seealso cref="Retrieve(Guid, CymeToDataContext)"/>
        public static JobNumberFile Retrieve(Guid id)
        {
            // Each call opens and disposes its own context; the returned object is detached from
            // it, so the JobNumber and File associations are not loaded afterwards.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return JobNumberFile.Retrieve(id, db);
            }
        }

        /// <summary>
        /// Retrieve data from JobNumberFile.
        /// </summary>
        /// <param name="id">A unique identifier that identifies the JobNumberFile to retrieve.</param>
        /// <param name="db">An CymeToDataContext object used for the query.</param>
        /// <returns>
        /// Returns a JobNumberFile object if the record exists with the given nJobNumberFileUID, otherwise it returns null.
        /// </returns>
        /// <remarks>
        /// Executes spl_JobNumberFiles_RETRIEVE stored procedure.
        /// </remarks>
        /// <seealso cref="GetList(bool, CymeToDataContext)"/>
        internal static JobNumberFile Retrieve(Guid id, CymeToDataContext db)
        {
            // FirstOrDefault gives null when no row matches id, which is what callers check for.
            return db.spl_JobNumberFiles_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Return a list of all JobNumberFiles. 
        /// </summary>
        /// <param name="includeInactive">Include inactive records.</param>
        /// <remarks>
        /// Create a new CymeToDataContext object and call GetList(includeInactive, db).
        /// </remarks>
        /// <returns>an IQueryable of JobNumberFiles objects.</returns>
        /// <seealso cref="GetList(bool, CymeToDataContext)"/>
        public static IQueryable<JobNumberFile> GetList(bool includeInactive = false)
        {
            // Safe to dispose here only because the internal overload has already materialized the
            // rows before returning.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return JobNumberFile.GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// Return a list of all JobNumberFiles.
        /// </summary>
        /// <param name="includeInactive">Include inactive records.</param>
        /// <param name="db">An CymeToDataContext object used for the query.</param>
        /// <remarks>Executes spl_JobNumberFiles_LIST stored procedure</remarks>
        /// <returns>
        /// Returns an IQueryable of JobNumberFiles objects.
        /// </returns>
        /// <seealso cref="GetList(bool)"/>
        /// <seealso cref="GetList(Expression{Func{JobNumberFile, bool}}, bool, CymeToDataContext)"/>
        internal static IQueryable<JobNumberFile> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The stored procedure result can be read only once and is tied to db, which the
            // public overload disposes on return; materializing with ToList first lets callers
            // enumerate and requery the list after the context is gone.
            return db.spl_JobNumberFiles_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Return a list of the JobNumberFiles matching the predicate.
        /// </summary>
        /// <param name="includeInactive">Include inactive records.</param>
        /// <remarks>
        /// Create a new CymeToDataContext object and call GetList(Expression{Func{JobNumberFile, bool}} predicate, bool includeInactive, CymeToDataContext db)
        /// </remarks>
        /// <returns>an IEnumerable of JobNumberFiles objects.</returns>
        /// <seealso cref="GetList(Expression{Func{JobNumberFile, bool}}, bool, CymeToDataContext)"/>
        public static IEnumerable<JobNumberFile> GetList(Expression<Func<JobNumberFile, bool>> predicate, bool includeInactive = false)
        {
            // The context is disposed on return, which relies on the internal overload having
            // already called ToList.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return JobNumberFile.GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Return a list of the JobNumberFiles matching the predicate.
        /// </summary>
        /// <param name="includeInactive">Include inactive records.</param>
        /// <param name="db">An CymeToDataContext object used for the query.</param>
        /// <returns>
        /// Returns a List of JobNumberFiles objects.
        /// </returns>
        /// <seealso cref="GetList(bool, CymeToDataContext)"/>
        /// <seealso cref="GetList(Expression{Func{JobNumberFile, bool}}, bool)"/>
        internal static IEnumerable<JobNumberFile> GetList(Expression<Func<JobNumberFile, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // Unlike GetList(bool, db), this overload queries the mapped table directly, so the
            // caller's predicate must be translatable to SQL by LINQ to SQL or the query throws
            // when it runs.
            if (includeInactive)
            {
                IQueryable<JobNumberFile> results = db.JobNumberFiles.Where(predicate).Select(ob => ob);
                // ToList runs the query now, while db is still open; returning the IQueryable
                // itself would leave it to run after the public overload has disposed the context.
                return results.ToList();
            }
            else
            {
                // Default filter keeps only rows that are not deleted and are active; any nonzero
                // lActive counts as active, but lDeleted must be exactly 0, so a row with lDeleted
                // 1 and lActive 1 is still hidden.
                IQueryable<JobNumberFile> results = db.JobNumberFiles.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return results.ToList();
            }
        }

        /// <summary>
        /// Inserts a new row in the JobNumberFiles table.
        /// </summary>
        /// <remarks>
        /// Executes spl_JobNumberFiles_INSERT stored procedure.
        /// </remarks>
        /// <returns>Returns the Guid created.</returns>
        /// <seealso cref="Update(CymeToDataContext)"/>
        /// <seealso cref="Delete(CymeToDataContext)"/>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Audit stamps must be filled before the call below, because nAddFacilityUID and
            // nAddUserUID are passed to the procedure straight from this object.
            this.UpdateControlFields(db, StampType.AddStamp);

            // The output parameter is seeded with the same placeholder the constructor uses; the
            // procedure writes the real key back through it.
            Guid? nJobNumberFileUID = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_JobNumberFiles_INSERT(this.nJobNumberUID, this.nFileUID, this.lPrivate, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref nJobNumberFileUID);
            // The key is copied back so this object refers to the stored row afterwards; the cast
            // throws if the procedure leaves the output parameter null.
            this.nJobNumberFileUID = (Guid)nJobNumberFileUID;
            return (Guid)nJobNumberFileUID;
        }

        /// <summary>
        /// Updates a row in the JobNumberFiles table.
        /// </summary>
        /// <remarks>
        /// Executes spl_JobNumberFiles_UPDATE stored procedure.
        /// </remarks>
        /// <returns>Returns true.</returns>
        /// <seealso cref="Insert(CymeToDataContext)"/>
        /// <seealso cref="Delete(CymeToDataContext)"/>
        internal override bool Update(CymeToDataContext db)
        {
            // Stamping first means the nUpdateFacilityUID and nUpdateUserUID sent below describe
            // this change rather than an earlier one.
            this.UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_JobNumberFiles_UPDATE(this.nJobNumberFileUID, this.nJobNumberUID, this.nFileUID, this.lPrivate, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // Always true: a failure inside the procedure surfaces as an exception, not as a false
            // return.
            return true;
        }

        /// <summary>
        /// Deletes a JobNumberFiles object.
        /// </summary>
        /// <remarks>
        /// Executes spl_JobNumberFiles_DELETE stored procedure.
        /// </remarks>
        /// <returns>Returns a byte indicating success or failure.</returns>
        /// <seealso cref="Insert(CymeToDataContext)"/>
        /// <seealso cref="Update(CymeToDataContext)"/>
        internal override byte Delete(CymeToDataContext db)
        {
            // Starts at 0 so that, if the procedure does not set the flag, the result reads as not
            // successful rather than whatever was there before.
            byte? success = (byte)0;
            // Deletion does not stamp control fields first, so the update user and facility passed
            // here are whatever this object already holds.
            db.spl_JobNumberFiles_DELETE(this.nJobNumberFileUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref success);
            // The cast throws if the procedure sets the output parameter to null.
            return (byte)success;
        }

        /// <summary>
        /// Defines the holder for the JobNumberFile's nJobNumberFileUID column.
        /// </summary>
        [Column(Storage = "_nJobNumberFileUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public Guid nJobNumberFileUID
        {
            get
            {
                return this._nJobNumberFileUID;
            }
            set
            {
                // Setters raise change notifications only when the value actually differs, so LINQ
                // to SQL change tracking and bound views see no change for an equal assignment;
                // the same pattern holds for every column below.
                if (this._nJobNumberFileUID != value)
                {
                    // SendPropertyChanging must come before the field is written so the tracker
                    // can record the original value.
                    this.SendPropertyChanging();
                    this._nJobNumberFileUID = value;
                    this.SendPropertyChanged("nJobNumberFileUID");
                }
            }
        }

        /// <summary>
        /// Defines the holder for the JobNumberFile's nJobNumberUID column.
        /// </summary>
        [ForeignKey("JobNumber", "JobNumbers", "nJobNumberUID")]
        [Column(Storage = "_nJobNumberUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required]
        public Guid nJobNumberUID
        {
            get
            {
                return this._nJobNumberUID;
            }
            set
            {
                if (this._nJobNumberUID != value)
                {
                    this.SendPropertyChanging();
                    this._nJobNumberUID = value;
                    this.SendPropertyChanged("nJobNumberUID");
                }
            }
        }

        /// <summary>
        /// Defines the holder for the JobNumberFile's nFileUID column.
        /// </summary>
        [ForeignKey("File", "Files", "nFileUID")]
        [Column(Storage = "_nFileUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required]
        public Guid nFileUID
        {
            get
            {
                return this._nFileUID;
            }
            set
            {
                if (this._nFileUID != value)
                {
                    this.SendPropertyChanging();
                    this._nFileUID = value;
                    this.SendPropertyChanged("nFileUID");
                }
            }
        }

        /// <summary>
        /// Defines the holder for the JobNumberFile's lPrivate column.
        /// </summary>
        [Column(Storage = "_lPrivate", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int lPrivate
        {
            get
            {
                return this._lPrivate;
            }
            set
            {
                if (this._lPrivate != value)
                {
                    this.SendPropertyChanging();
                    this._lPrivate = value;
                    this.SendPropertyChanged("lPrivate");
                }
            }
        }

        /// <summary>
        /// Defines the holder for the JobNumberFile's lActive column.
        /// </summary>
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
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
        /// Defines the holder for the JobNumberFile's lDeleted column.
        /// </summary>
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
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
        /// Defines the holder for the JobNumberFile's lApproved column.
        /// </summary>
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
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
        /// Defines the holder for the JobNumberFile's lAdded column.
        /// </summary>
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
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
        /// Defines the holder for the JobNumberFile's nAddFacilityUID column.
        /// </summary>
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required]
        public override Guid nAddFacilityUID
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

        /// <summary>
        /// Defines the holder for the JobNumberFile's nAddUserUID column.
        /// </summary>
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required]
        public override Guid nAddUserUID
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
        /// Defines the holder for the JobNumberFile's tAddTime column.
        /// </summary>
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override DateTime tAddTime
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
        /// Defines the holder for the JobNumberFile's nUpdateFacilityUID column.
        /// </summary>
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required]
        public override Guid nUpdateFacilityUID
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
        /// Defines the holder for the JobNumberFile's nUpdateUserUID column.
        /// </summary>
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required]
        public override Guid nUpdateUserUID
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

        /// <summary>
        /// Defines the holder for the JobNumberFile's tUpdateTime column.
        /// </summary>
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override DateTime tUpdateTime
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
        /// Defines the holder for the JobNumberFile's tMobileTime column.
        /// </summary>
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override DateTime tMobileTime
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
        /// Defines the holder for the JobNumberFile's tSystemUpdateTime column.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
        {
            get
            {
                return this._tSystemUpdateTime;
            }
            set
            {
                // Nullable comparison: null to null counts as unchanged, while null to a value
                // fires notifications.
                if (this._tSystemUpdateTime != value)
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Defines the holder for the JobNumberFile's nImportUID column.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nImportUID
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
        /// The navigation properties are hidden from serialization so that sending a JobNumberFile
        /// does not pull in the related JobNumber or File graphs, which could also refer back to
        /// it.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "JobNumber_JobNumberFile", Storage = "_JobNumber", ThisKey = "nJobNumberUID", OtherKey = "nJobNumberUID", IsForeignKey = true)]
        public JobNumber JobNumber
        {
            // Plain field access with no EntityRef, so these are not lazily loaded; they hold
            // whatever was assigned or attached.
            get { return this._JobNumber; }
            set { this._JobNumber = value; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "File_JobNumberFile", Storage = "_File", ThisKey = "nFileUID", OtherKey = "nFileUID", IsForeignKey = true)]
        public File File
        {
            get { return this._File; }
            set { this._File = value; }
        }
    }
}
