/*
 * Maps rows of the dbo.AssetFiles table, each pairing an asset with a file, onto AssetFile objects
 * through LINQ to SQL column and association attributes. Reads go through the RETRIEVE and LIST
 * stored procedures or through a LINQ query on db.AssetFiles, and writes go through the INSERT,
 * UPDATE and DELETE procedures. Public overloads open a CymeToDataContext and dispose it before
 * returning, while internal overloads reuse a context the caller owns. Insert and Update stamp
 * control fields first, then send the current property values to the procedure. Each column setter
 * raises change notifications only when the value really changes.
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
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names nAssetFileUID as the key for data services, and Table binds the class
    /// to dbo.AssetFiles for LINQ to SQL queries such as the one in the predicate GetList.
    /// </summary>
    [DataServiceKey("nAssetFileUID")]
    [Table(Name = "dbo.AssetFiles")]

    public class AssetFile : MetTrackModel
    {
        /// <summary>
        /// Runs once before the type is first used, and registers a provider so that TypeDescriptor
        /// lookups on AssetFile also pick up data annotation attributes from an associated metadata
        /// type.
        /// </summary>
        static AssetFile()
        {
            System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(AssetFile)), typeof(AssetFile));
        }

        public AssetFile()
            : base()
        {
            // A new object starts with the GuidNewRecord key, and Insert replaces it with the key
            // the database hands back.
            nAssetFileUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// These three overrides give the base class the table name, key column name and key value,
        /// and the ignore attributes keep them out of JSON and script serialization.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName => "AssetFiles";

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName => "nAssetFileUID";

        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey => nAssetFileUID;

        /// <summary>
        /// Retrieve an object of type AssetFile
        /// </summary>
        /// <param name="id">Primary key for the AssetFile database table</param>
        /// <returns>An AssetFile object</returns>
        public static AssetFile Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                // The context is disposed when this returns, so related objects that were not
                // loaded before then cannot be fetched through it.
                return Retrieve(id: id, db: db);
            }
        }

        /// <summary>
        /// Retrieve an object of type AssetFile using an existing database context
        /// </summary>
        /// <param name="id">Primary key for the AssetFile database table</param>
        /// <param name="db">Database context</param>
        /// <returns>An AssetFile object</returns>
        internal static AssetFile Retrieve(Guid id, CymeToDataContext db)
        {
            // FirstOrDefault yields null when the procedure returns no row, and only the first row
            // when it returns several.
            return db.spl_AssetFiles_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<AssetFile> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                // The returned IQueryable stays usable after the context is disposed, because the
                // internal overload has already loaded the rows into a list.
                return GetList(includeInactive: includeInactive, db: db);
            }
        }

        internal static IQueryable<AssetFile> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The flag goes to the procedure as an int, so true becomes 1 and false becomes 0, and
            // ToList runs the procedure at once so that later queries run in memory.
            return db.spl_AssetFiles_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<AssetFile> GetList(Expression<Func<AssetFile, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                // The predicate is an expression tree applied to db.AssetFiles, so LINQ to SQL
                // must be able to translate it into SQL.
                return GetList(predicate: predicate, includeInactive: includeInactive, db: db);
            }
        }

        internal static IEnumerable<AssetFile> GetList(Expression<Func<AssetFile, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive the predicate alone decides which rows are returned; otherwise
            // only rows with lDeleted equal to 0 and lActive not 0 are kept, so lActive 2 with
            // lDeleted 0 passes, while lActive 1 with lDeleted 1 is dropped.
            if (includeInactive)
            {
                var q = db.AssetFiles.Where(predicate).Select(ob => ob);
                // ToList runs the query while the context is still open; the public overload
                // disposes it right after this returns.
                return q.ToList();
            }
            else
            {
                var q = db.AssetFiles.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return q.ToList();
            }
        }

        /// <summary>
        /// Insert a new AssetFile Object
        /// </summary>
        /// <returns>The primary key of the newly inserted record</returns>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamping comes before the procedure call so that any control fields
            // UpdateControlFields sets are among the values passed below.
            UpdateControlFields(db: db, stampType: StampType.AddStamp);
            // Passed by ref as the in/out key parameter; it holds GuidNewRecord going in and the
            // key the procedure writes back coming out.
            Guid? p_nRecordUID = GuidHelper.KnownGuids.GuidNewRecord;

            // The insert sends the add-stamp user and facility but not nAssetFileUID or any of the
            // time columns.
            db.spl_AssetFiles_INSERT(nAssetUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref p_nRecordUID);

            // Value throws InvalidOperationException if the procedure leaves the key null;
            // otherwise this object takes on the new key.
            nAssetFileUID = p_nRecordUID.Value;
            return p_nRecordUID.Value;
        }

        /// <summary>
        /// Updates an existing AssetFile Object
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            // Stamping with UpdateStamp comes before the call so that the update user and facility
            // sent below reflect it.
            UpdateControlFields(db: db, stampType: StampType.UpdateStamp);

            // The row is found by nAssetFileUID, and the update sends the update-stamp user and
            // facility rather than the add-stamp ones.
            db.spl_AssetFiles_UPDATE(nAssetFileUID, nAssetUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);

            // Always returns true; no row count or result code is read back from the procedure.
            return true;
        }

        /// <summary>
        /// Deletes an existing AssetFile object
        /// </summary>
        /// <returns>The result code reported by the database</returns>
        internal override byte Delete(CymeToDataContext db)
        {
            // Seeded with 0 and passed by ref; the procedure writes its result code here.
            byte? p_DeleteResult = 0x00;

            // Delete does not call UpdateControlFields, so the user and facility sent are whatever
            // this object already holds.
            db.spl_AssetFiles_DELETE(nAssetFileUID, nUpdateUserUID, nUpdateFacilityUID, ref p_DeleteResult);
            // Value throws InvalidOperationException if the procedure sets the result to null.
            return p_DeleteResult.Value;
        }

        //---------------------------------
        // Fields of Table
        //---------------------------------

        [Required]
        [Column(Storage = "_nAssetFileUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nAssetFileUID
        {
            get { return _nAssetFileUID; }
            set
            {
                // SendPropertyChanging fires before the field changes and SendPropertyChanged
                // after, and nothing fires when the new value equals the old one; the other column
                // setters follow the same order.
                if (_nAssetFileUID != value)
                {
                    SendPropertyChanging();
                    _nAssetFileUID = value;
                    SendPropertyChanged("nAssetFileUID");
                }
            }
        }

        /// <summary>
        /// nAssetUID is the key that the Asset association below matches against Asset.nAssetUID.
        /// </summary>
        [ForeignKey("Asset", "Assets", "nAssetUID")]
        [Required]
        [Column(Storage = "_nAssetUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public Guid nAssetUID
        {
            get { return _nAssetUID; }
            set
            {
                if (_nAssetUID != value)
                {
                    SendPropertyChanging();
                    _nAssetUID = value;
                    SendPropertyChanged("nAssetUID");
                }
            }
        }

        /// <summary>
        /// nFileUID is the key that the File association below matches against File.nFileUID.
        /// </summary>
        [ForeignKey("File", "Files", "nFileUID")]
        [Required]
        [Column(Storage = "_nFileUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public Guid nFileUID
        {
            get { return _nFileUID; }
            set
            {
                if (_nFileUID != value)
                {
                    SendPropertyChanging();
                    _nFileUID = value;
                    SendPropertyChanged("nFileUID");
                }
            }
        }

        /// <summary>
        /// Stored as an int column; its value is passed as-is to both the insert and update
        /// procedures.
        /// </summary>
        [Required]
        [Column(Storage = "_lPrivate", DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public int lPrivate
        {
            get { return _lPrivate; }
            set
            {
                if (_lPrivate != value)
                {
                    SendPropertyChanging();
                    _lPrivate = value;
                    SendPropertyChanged("lPrivate");
                }
            }
        }

        /// <summary>
        /// The filtered GetList treats any nonzero lActive as active.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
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
        /// The filtered GetList keeps a row only when lDeleted is exactly 0.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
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

        /// <summary>
        /// Sent as-is to both the insert and update procedures.
        /// </summary>
        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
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

        /// <summary>
        /// Sent as-is to both the insert and update procedures.
        /// </summary>
        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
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

        /// <summary>
        /// Sent only by Insert; Update sends nUpdateFacilityUID instead.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public override Guid nAddFacilityUID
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

        /// <summary>
        /// Sent only by Insert; Update and Delete send nUpdateUserUID instead.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public override Guid nAddUserUID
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

        /// <summary>
        /// Mapped as NOT NULL but not passed to the insert or update procedure.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public override DateTime tAddTime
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

        /// <summary>
        /// Sent by both Update and Delete.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public override Guid nUpdateFacilityUID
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

        /// <summary>
        /// Sent by both Update and Delete.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public override Guid nUpdateUserUID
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
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public override DateTime tUpdateTime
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
        /// Mapped as NOT NULL, yet no procedure call in this class passes it.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public override DateTime tMobileTime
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tSystemUpdateTime", DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true)]
        public override System.Nullable<System.DateTime> tSystemUpdateTime
        {
            get
            {
                return this._tSystemUpdateTime;
            }
            set
            {
                // The comparison is lifted over Nullable, so null against a date counts as a
                // change while null against null does not.
                if ((this._tSystemUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;

                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Nullable, and passed to both the insert and update procedures, so null reaches the
        /// database as a null value.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public Guid? nImportUID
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
        /// The navigation property is hidden from serialization and from the editor, and assigning
        /// it does not change nFileUID or raise any notification.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "File_AssetFile", Storage = "_File", ThisKey = "nFileUID", OtherKey = "nFileUID", IsForeignKey = true)]
        public File File
        {
            get { return _File; }
            set { _File = value; }
        }

        /// <summary>
        /// As with File, assigning Asset leaves nAssetUID unchanged and raises no notification.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Asset_AssetFile", Storage = "_Asset", ThisKey = "nAssetUID", OtherKey = "nAssetUID", IsForeignKey = true)]
        public Asset Asset
        {
            get { return _Asset; }
            set { _Asset = value; }
        }

        //---------------------------------
        // Private Fields
        //---------------------------------

        private System.Guid _nAssetFileUID;
        /// <summary>
        /// Backing fields keep default values, Guid.Empty, 0 and DateTime.MinValue, until assigned;
        /// only _nAssetFileUID is set in the constructor.
        /// </summary>
        private System.Guid _nAssetUID;
        private System.Guid _nFileUID;
        private int _lPrivate;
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
        /// Navigation fields stay null until they are assigned, either by code or by LINQ to SQL
        /// when it loads related rows.
        /// </summary>
        private File _File;
        private Asset _Asset;
    }
}
