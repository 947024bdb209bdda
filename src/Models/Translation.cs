/*
 * Maps rows of dbo.Translations to a LINQ to SQL entity and moves them to and from the database
 * through stored procedures. Retrieve and GetList either open their own CymeToDataContext and
 * dispose it, or run on one the caller passes in, so several calls can share one context. Insert,
 * Update and Delete override base-class hooks: each first stamps audit fields through
 * UpdateControlFields where it applies, then passes the entity's column values to the matching
 * procedure. Every column setter raises SendPropertyChanging and SendPropertyChanged only when the
 * value really changes, so change tracking sees only real edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
    /// Names nTranslationUID as the data-service key, matching the IsPrimaryKey column mapping
    /// further down.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nTranslationUID")]
    [Table(Name = "dbo.Translations")]
    public class Translation : MetTrackModel
    {
        /// <summary>
        /// Runs once, before the type is first used, so TypeDescriptor lookups used by validation
        /// see the DataAnnotations attributes on this class's properties.
        /// </summary>
        static Translation()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Translation)), typeof(Translation)); // Used for Validation support
        }

        /// <summary>
        /// A new instance starts with the known new-record GUID as its key; Insert later replaces
        /// it with the key the insert procedure returns.
        /// </summary>
        public Translation()
        {
            nTranslationUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// The two ignore attributes keep these mapping-only overrides out of JSON and
        /// JavaScriptSerializer output.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "Translations"; } }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nTranslationUID"; } }

        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nTranslationUID; } }
        #region Static Methods

        /// <summary>
        /// FirstOrDefault runs the procedure before the using block disposes the context, so the
        /// returned entity is fully read; it is null when no row matches.
        /// </summary>
        public static Translation Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Only the first row of the procedure result is used; with no rows the result is null.
        /// </summary>
        internal static Translation Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_Translations_RETRIEVE(id).FirstOrDefault();
        }

        #endregion //Static Methods

        #region GetList Methods

        /// <summary>
        /// The result stays usable after the context is disposed because the inner overload
        /// materializes it with ToList; further query operators then run in memory, not as SQL.
        /// </summary>
        public static IQueryable<Translation> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<Translation> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The flag becomes the integer the procedure expects: includeInactive true passes 1,
            // false passes 0.
            return db.spl_Translations_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Returns an already materialized list, so enumerating it needs no open context.
        /// </summary>
        public static IEnumerable<Translation> GetList(Expression<Func<Translation, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Unlike the parameterless list, this queries the Translations table directly, so the
        /// predicate is translated to SQL and must only use members LINQ to SQL can translate. In
        /// the filtered branch a row is kept only when lDeleted is 0 and lActive is nonzero:
        /// lDeleted 0 with lActive 2 is kept, while lDeleted 1 is dropped whatever lActive holds.
        /// </summary>
        internal static IEnumerable<Translation> GetList(Expression<Func<Translation, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                IQueryable<Translation> list = from ob in db.Translations.Where(predicate)
                                                select ob;
                // ToList runs the query while the caller's context is still open.
                return list.ToList();
            }
            else
            {
                IQueryable<Translation> list = from ob in db.Translations.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                                                select ob;
                return list.ToList();
            }
        }

        #endregion //GetList Methods

        #region DB Methods

        /// <summary>
        /// The key travels through a ref parameter: it starts as the new-record GUID, the procedure
        /// writes the stored key into it, and that value is copied onto the entity and returned.
        /// The procedure must hand back a non-null key, since .Value throws on null.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamping comes first so the add user, facility and flag values passed below are the
            // freshly stamped ones.
            UpdateControlFields(db, StampType.AddStamp);
            Guid? newKey = GuidHelper.KnownGuids.GuidNewRecord;
            // tAddTime, tUpdateTime, tMobileTime and tSystemUpdateTime are not among the
            // parameters.
            db.spl_Translations_INSERT(nLineNumber, cLocale, cKey, mValue, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newKey);
            nTranslationUID = newKey.Value;
            return newKey.Value;
        }

        /// <summary>
        /// Returns true whenever the procedure call completes; a failing call surfaces as an
        /// exception, not as false.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            // Stamping before the call makes the update user and facility parameters carry the
            // current values.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Translations_UPDATE(nTranslationUID, nLineNumber, cLocale, cKey, mValue, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }

        /// <summary>
        /// The status byte starts at 0 and the procedure overwrites it through the ref parameter;
        /// that byte is returned unchanged. No stamping happens here, so the update user and
        /// facility passed are whatever the entity holds when Delete is called.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            byte? result = 0;
            db.spl_Translations_DELETE(nTranslationUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
            return result.Value;
        }

        #endregion //DB Methods

        #region Columns
        /// <summary>
        /// Primary-key column; UpdateCheck.Never leaves it out of LINQ to SQL's optimistic
        /// concurrency comparison.
        /// </summary>
        private Guid _nTranslationUID;
        [Required]
        [Column(Storage = "_nTranslationUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nTranslationUID
        {
            get
            {
                return this._nTranslationUID;
            }
            set
            {
                // The inequality guard skips notifications when the same value is assigned again,
                // and SendPropertyChanging runs before the assignment so the change tracker can
                // record the old value; every column property below follows this pattern.
                if (this._nTranslationUID != value)
                {
                    this.SendPropertyChanging();
                    this._nTranslationUID = value;
                    this.SendPropertyChanged("nTranslationUID");
                }
            }
        }

        /// <summary>
        /// Required has no effect on a non-nullable int for validation, but the column is still
        /// mapped as NOT NULL.
        /// </summary>
        private int _nLineNumber;
        [Required]
        [Column(Storage = "_nLineNumber", DbType = "Int NOT NULL", CanBeNull = false)]
        public int nLineNumber
        {
            get
            {
                return this._nLineNumber;
            }
            set
            {
                if (this._nLineNumber != value)
                {
                    this.SendPropertyChanging();
                    this._nLineNumber = value;
                    this.SendPropertyChanged("nLineNumber");
                }
            }
        }

        /// <summary>
        /// cLocale may be null, as the column is nullable and carries no Required attribute;
        /// StringLength caps it at 20 characters, matching NVarChar(20).
        /// </summary>
        private string _cLocale;
        [StringLength(20)]
        [Column(Storage = "_cLocale", DbType = "NVarChar(20)")]
        public string cLocale
        {
            get
            {
                return this._cLocale;
            }
            set
            {
                if (this._cLocale != value)
                {
                    this.SendPropertyChanging();
                    this._cLocale = value;
                    this.SendPropertyChanged("cLocale");
                }
            }
        }

        private string _cKey;
        /// <summary>
        /// AllowEmptyStrings lets an empty key pass validation while null still fails, in line with
        /// the NOT NULL column; keys are capped at 100 characters.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        [Column(Storage = "_cKey", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string cKey
        {
            get
            {
                return this._cKey;
            }
            set
            {
                if (this._cKey != value)
                {
                    this.SendPropertyChanging();
                    this._cKey = value;
                    this.SendPropertyChanged("cKey");
                }
            }
        }

        /// <summary>
        /// NText values cannot be compared in a SQL WHERE clause, so UpdateCheck.Never keeps this
        /// column out of concurrency checks; an empty string passes validation, null does not.
        /// </summary>
        private string _mValue;
        [Required(AllowEmptyStrings = true)]
        [Column(Storage = "_mValue", DbType = "NText NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string mValue
        {
            get
            {
                return this._mValue;
            }
            set
            {
                if (this._mValue != value)
                {
                    this.SendPropertyChanging();
                    this._mValue = value;
                    this.SendPropertyChanged("mValue");
                }
            }
        }

        /// <summary>
        /// Integer flag; GetList with a predicate treats any nonzero value as active.
        /// </summary>
        private int _lActive;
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
        /// Integer flag; GetList with a predicate keeps only rows where this is exactly 0 unless
        /// inactive rows are requested.
        /// </summary>
        private int _lDeleted;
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

        private int _lApproved;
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

        private int _lAdded;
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

        private Guid _nAddFacilityUID;
        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        private Guid _nAddUserUID;
        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
        /// Not passed to the insert or update procedures, so the entity only carries a value here
        /// after it has been read back from the database.
        /// </summary>
        private System.DateTime _tAddTime;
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

        private Guid _nUpdateFacilityUID;
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        private Guid _nUpdateUserUID;
        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        private System.DateTime _tUpdateTime;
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

        private System.DateTime _tMobileTime;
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
        /// Unlike the other time columns this one is nullable, so it can hold no value at all.
        /// </summary>
        private Nullable<System.DateTime> _tSystemUpdateTime;
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime")]
        public override Nullable<System.DateTime> tSystemUpdateTime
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
        /// Not an override of the base class; it is passed to both the insert and update procedures
        /// and may be null.
        /// </summary>
        private Nullable<Guid> _nImportUID;
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier")]
        public Nullable<Guid> nImportUID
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
        #endregion //Columns
    }
}
