/*
 * Maps one row of dbo.ProblemReportFiles, which links a problem report to a file, as a LINQ to SQL
 * entity. It also wraps the table's stored procedures for retrieve, list, insert, update and
 * delete. Each public static method opens its own CymeToDataContext, hands it to an internal
 * overload and disposes it on return. Code that already holds a context should call the internal
 * overloads so every step shares one connection. Insert and Update call the base class's
 * UpdateControlFields before the procedure runs, so the stamped fields are set by the time their
 * values are passed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.DynamicData;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names the key property for WCF Data Services clients, and Table binds the
    /// class to dbo.ProblemReportFiles for LINQ to SQL.
    /// </summary>
    [DataServiceKey("nProblemReportFileUID")]
    [Table(Name = "dbo.ProblemReportFiles")]
    public class ProblemReportFile : MetTrackModel
    {
        #region Class Constructors

        /// <summary>
        /// Runs once, before the type is first used, and registers an associated-metadata
        /// description provider. TypeDescriptor-based consumers, such as DataAnnotations
        /// validation, then also see attributes declared on a MetadataType buddy class.
        /// </summary>
        static ProblemReportFile() 
        { 
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ProblemReportFile)), typeof(ProblemReportFile));
        }

        public ProblemReportFile()
        {
            // A new instance carries the GuidNewRecord marker as its key until Insert overwrites
            // it with the key the procedure returns.
            nProblemReportFileUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        #endregion


        #region PrimaryKey, table and field names

        /// <summary>
        /// These overrides give the base class the table name, key name and key value, and are kept
        /// out of JSON and script serialization.
        /// </summary>
        [ScriptIgnore] [JsonIgnore]
        public override string TableName { get { return "ProblemReportFiles"; } }

        [ScriptIgnore] [JsonIgnore]
        public override string PrimaryKeyName { get { return "nProblemReportFileUID"; } }

        [ScriptIgnore] [JsonIgnore]
        public override Guid PrimaryKey { get { return nProblemReportFileUID; } }
        #endregion


        #region Retrieve, static selects, and inserts

        /// <summary>
        /// The context is disposed on return, so the entity it gives back is no longer attached to
        /// a live context.
        /// </summary>
        public static ProblemReportFile Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id,db);
            }
        }

        internal static ProblemReportFile Retrieve(Guid id, CymeToDataContext db)
        {
            // Returns null when the procedure yields no row for id; any further rows after the
            // first are ignored.
            return db.spl_ProblemReportFiles_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The public overload can dispose its context right away because the internal overload has
        /// already materialized the rows. Filters added to the returned IQueryable therefore run in
        /// memory, not in SQL.
        /// </summary>
        public static IQueryable<ProblemReportFile> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<ProblemReportFile> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The flag is passed to the procedure as 1 or 0. ToList forces the call to run while
            // db is still open, and AsQueryable only wraps the in-memory list.
            return db.spl_ProblemReportFiles_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the other GetList overloads, this one queries the mapped table directly instead
        /// of calling a procedure. The predicate must therefore be translatable to SQL by LINQ to
        /// SQL.
        /// </summary>
        public static IEnumerable<ProblemReportFile> GetList(
            Expression<Func<ProblemReportFile, bool>> predicate,
            bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive,db);
            }
        }

        internal static IEnumerable<ProblemReportFile> GetList(
            Expression<Func<ProblemReportFile, bool>> predicate,
            bool includeInactive,
            CymeToDataContext db
            )
        {

            // With includeInactive true, no state filter is added, so deleted and inactive rows
            // come back as well.
            if (includeInactive)
            {
                var query = db.ProblemReportFiles.Where(predicate).Select(ob => ob);
                // ToList runs the query before the caller's using block disposes the context.
                return query.ToList();
            }
            else
            {
                // Any nonzero lActive counts as active. For example, lActive=1 with lDeleted=0 is
                // returned, lActive=2 with lDeleted=0 is returned, and lActive=1 with lDeleted=1
                // is dropped.
                var query = db.ProblemReportFiles.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return query.ToList();
            }
        }


        internal override Guid Insert(CymeToDataContext db)
        {
            // Must come before the procedure call, since the add facility and add user values
            // passed below are read after stamping.
            UpdateControlFields(db, StampType.AddStamp);
            // Seeded with the new-record marker and passed by ref, so the procedure can write the
            // key it assigns back into nNew.
            Guid? nNew = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_ProblemReportFiles_INSERT(
                    nProblemReportsUID
                    , nFileUID
                    , lPrivate
                    , lActive
                    , lDeleted
                    , lApproved
                    , lAdded
                    , nAddFacilityUID
                    , nAddUserUID
                    , nImportUID
                    ,ref nNew
                    );
            // The returned key is copied into the entity so that PrimaryKey matches the stored
            // row. Value throws if the procedure leaves nNew null.
            nProblemReportFileUID = nNew.Value;
            return nNew.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // Stamps before calling the procedure. Only the update facility and update user are
            // sent from the control fields; the add fields and the times are not parameters here.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ProblemReportFiles_UPDATE(
                  nProblemReportFileUID
                , nProblemReportsUID
                , nFileUID
                , lPrivate
                , lActive
                , lDeleted
                , lApproved
                , lAdded
                , nUpdateFacilityUID
                , nUpdateUserUID
                , nImportUID);
            // Always true once the procedure call returns; a failing call reaches the caller only
            // as an exception.
            return true;
        }

        internal override byte Delete(CymeToDataContext db)
        {

            // Starts at 0 and is overwritten through ref by the procedure. Its meaning is defined
            // by the procedure, and Value throws if the procedure sets it to null.
            Byte? result = 0;
            // Passes the update user and facility alongside the key, so the procedure is given who
            // performed the delete.
            db.spl_ProblemReportFiles_DELETE(nProblemReportFileUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
            return result.Value;
        }

        #endregion


        #region Column and association mappings

        /// <summary>
        /// The key column is marked UpdateCheck.Never, so LINQ to SQL leaves it out of
        /// optimistic-concurrency checks.
        /// </summary>
        [Required]
        [Column(Storage = "_nProblemReportFileUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nProblemReportFileUID
        {
            get { return this._nProblemReportFileUID; }
            set
            {
                // Every column setter follows this pattern: SendPropertyChanging before the
                // assignment and SendPropertyChanged after it, both skipped when the new value
                // equals the current one.
                if (this._nProblemReportFileUID != value)
                {
                    this.SendPropertyChanging();
                    this._nProblemReportFileUID = value;
                    this.SendPropertyChanged("nProblemReportFileUID");
                }
            }
        }

        /// <summary>
        /// nProblemReportsUID is also the ThisKey of the ProblemReports association below, so the
        /// two must name the same column.
        /// </summary>
        [ForeignKey ("ProblemReport", "ProblemReports", "nProblemReportsUID")]
        [Required]
        [Column(Storage="_nProblemReportsUID", DbType="UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nProblemReportsUID
        {
            get { return this._nProblemReportsUID; }
            set
            {
                if (this._nProblemReportsUID != value)
                {
                    this.SendPropertyChanging();
                    this._nProblemReportsUID = value;
                    this.SendPropertyChanged("nProblemReportsUID");
                }
            }
        }

        /// <summary>
        /// nFileUID is also the ThisKey of the File association below.
        /// </summary>
        [ForeignKey ("File", "Files", "nFileUID")]
        [Required]
        [Column(Storage="_nFileUID", DbType="UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nFileUID
        {
            get { return this._nFileUID; }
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
        /// Stored as an int flag, in the same way as the other l-prefixed columns.
        /// </summary>
        [Required]
        [Column(Storage="_lPrivate", DbType="Int NOT NULL", CanBeNull = false)]
        public int lPrivate
        {
            get { return this._lPrivate; }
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
        /// lActive and lDeleted override base members and are the two columns the non-inactive
        /// GetList filter tests.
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

        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nAddFacilityUID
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
        public override Guid nAddUserUID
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
        /// tAddTime is not passed to the insert procedure, so its stored value is not taken from
        /// this property on insert.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tAddTime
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

        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nUpdateFacilityUID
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
        public override Guid nUpdateUserUID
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
        public override DateTime tUpdateTime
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

        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tMobileTime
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
        /// The only nullable timestamp. The lifted != comparison treats null-to-null as unchanged
        /// and null-to-value as a change.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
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
        /// nImportUID is nullable and is passed to both the insert and update procedures, so null
        /// can be written.
        /// </summary>
        [Column(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull=true)]
        public Guid? nImportUID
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

        /// <summary>
        /// A plain field backs this association, and the setter sends no change notification.
        /// Assigning File does not change nFileUID, and no lazy loading happens. It is hidden from
        /// serializers and the editor, so serialized output keeps to the row's own columns.
        /// </summary>
        [ScriptIgnore] [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="File_ProblemReportFile", Storage="_File", ThisKey="nFileUID", OtherKey="nFileUID", IsForeignKey=true)]
        public File File
        {
            get { return this._File; }
            set { this._File = value; }
        }

        /// <summary>
        /// Despite its plural name, the property holds one ProblemReport, joined on
        /// nProblemReportsUID. Like File, it is a plain field with no notifications.
        /// </summary>
        [ScriptIgnore] [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "ProblemReport_ProblemReportFile", Storage = "_ProblemReports", ThisKey = "nProblemReportsUID", OtherKey = "nProblemReportsUID", IsForeignKey = true)]
        public ProblemReport ProblemReports
        {
            get { return this._ProblemReports; }
            set { this._ProblemReports = value; }
        }

        #endregion


        #region Fields

        /// <summary>
        /// These names are given in the Column Storage settings, so LINQ to SQL writes them
        /// directly when materializing rows, bypassing the setters. Renaming a field requires
        /// changing its Storage string as well.
        /// </summary>
        private Guid _nProblemReportFileUID;
        private Guid _nProblemReportsUID;
        private Guid _nFileUID;
        private Int32 _lPrivate;
        private Int32 _lActive;
        private Int32 _lDeleted;
        private Int32 _lApproved;
        private Int32 _lAdded;
        private Guid _nAddFacilityUID;
        private Guid _nAddUserUID;
        private DateTime _tAddTime;
        private Guid _nUpdateFacilityUID;
        private Guid _nUpdateUserUID;
        private DateTime _tUpdateTime;
        private DateTime _tMobileTime;
        private DateTime? _tSystemUpdateTime;
        private Guid? _nImportUID;
        /// <summary>
        /// The association targets are kept as direct references rather than EntityRef wrappers.
        /// </summary>
        private File _File;
        private ProblemReport _ProblemReports;
        #endregion

    }


}
