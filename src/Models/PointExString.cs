/*
 * Maps one row of dbo.PointExStrings: a GUID-keyed record tied to a Point through nPointUID, with
 * sixty nullable text columns of up to 255 characters, four integer flags and audit stamps.
 * Single-row retrieval and flag-based listing run stored procedures, while the predicate listing
 * queries the mapped table through LINQ to SQL and adds its own active and deleted filter. Insert,
 * Update and Delete call matching stored procedures on a context the caller supplies, and Insert
 * and Update stamp control fields first. The public overloads open and dispose their own context,
 * and setters raise change events only when the value differs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;
using System.Data.Services.Common;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names nPointExStringUID as the entity key, and Table binds the class to
    /// dbo.PointExStrings for LINQ to SQL. That binding lets the db.PointExStrings table used by
    /// the predicate listing build instances of this class through the Column attributes below.
    /// Writes in this class do not rely on LINQ to SQL change submission: the Insert, Update and
    /// Delete overrides call stored procedures directly.
    /// </summary>
    [DataServiceKey("nPointExStringUID")]
    [Table(Name = "dbo.PointExStrings")]
    public class PointExString : MetTrackModel
    {
        /// <summary>
        /// Primary key storage. The constructor seeds it with GuidHelper.KnownGuids.GuidNewRecord,
        /// and Insert overwrites it with the id the insert procedure hands back. Until Insert runs,
        /// the key therefore holds that known GUID rather than a database id.
        /// </summary>
        private Guid _nPointExStringUID;
        /// <summary>
        /// Foreign key to the owning Point row, and the join value for the association property at
        /// the end of the class. It is the first argument of the insert procedure and the second,
        /// after the key, of the update procedure.
        /// </summary>
        private Guid _nPointUID;
        /// <summary>
        /// Backing fields _cField001 through _cField060 hold the sixty free-text values. Each is
        /// exposed by a property mapped to a nullable NVarChar(255) column and is sent in numeric
        /// order to the insert and update procedures.
        /// </summary>
        private string _cField001;
        private string _cField002;
        private string _cField003;
        private string _cField004;
        private string _cField005;
        private string _cField006;
        private string _cField007;
        private string _cField008;
        private string _cField009;
        private string _cField010;
        private string _cField011;
        private string _cField012;
        private string _cField013;
        private string _cField014;
        private string _cField015;
        private string _cField016;
        private string _cField017;
        private string _cField018;
        private string _cField019;
        private string _cField020;
        private string _cField021;
        private string _cField022;
        private string _cField023;
        private string _cField024;
        private string _cField025;
        private string _cField026;
        private string _cField027;
        private string _cField028;
        private string _cField029;
        private string _cField030;
        private string _cField031;
        private string _cField032;
        private string _cField033;
        private string _cField034;
        private string _cField035;
        private string _cField036;
        private string _cField037;
        private string _cField038;
        private string _cField039;
        private string _cField040;
        private string _cField041;
        private string _cField042;
        private string _cField043;
        private string _cField044;
        private string _cField045;
        private string _cField046;
        private string _cField047;
        private string _cField048;
        private string _cField049;
        private string _cField050;
        private string _cField051;
        private string _cField052;
        private string _cField053;
        private string _cField054;
        private string _cField055;
        private string _cField056;
        private string _cField057;
        private string _cField058;
        private string _cField059;
        private string _cField060;
        /// <summary>
        /// Integer flags rather than booleans. The filtered predicate listing treats lActive as set
        /// when it is nonzero, and it admits a row only when lDeleted is exactly zero, so any
        /// nonzero value counts as set. lApproved and lAdded are stored and sent to the procedures,
        /// but no query in this class reads them.
        /// </summary>
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        /// <summary>
        /// Add and update stamps. Only Insert sends the add pair, while Update and Delete send the
        /// update pair. tAddTime, tUpdateTime, tMobileTime and tSystemUpdateTime are not passed to
        /// any procedure here, so this class's persistence calls do not write their database
        /// values.
        /// </summary>
        private Guid _nAddFacilityUID;
        private Guid _nAddUserUID;
        private System.DateTime _tAddTime;
        private Guid _nUpdateFacilityUID;
        private Guid _nUpdateUserUID;
        private System.DateTime _tUpdateTime;
        private System.DateTime _tMobileTime;
        private System.Nullable<System.DateTime> _tSystemUpdateTime;
        private System.Nullable<Guid> _nImportUID;
        /// <summary>
        /// Holds the related Point as a plain reference that nothing in this class loads. Assigning
        /// it does not change nPointUID, and changing nPointUID does not change it, so the two can
        /// disagree.
        /// </summary>
        private Point _Point;

        /// <summary>
        /// Runs once, before the type is first used. It registers an
        /// AssociatedMetadataTypeTypeDescriptionProvider for the class, so code that reads
        /// attributes through TypeDescriptor also sees attributes from a metadata class named by a
        /// MetadataType attribute, when one is present. The registration is per type, not per
        /// instance.
        /// </summary>
        static PointExString()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(PointExString)), typeof(PointExString));
        }

        /// <summary>
        /// Every new instance starts with its key set to GuidHelper.KnownGuids.GuidNewRecord, the
        /// same value Insert feeds into the output parameter of the insert procedure. All other
        /// fields keep their defaults: flags are 0, dates are DateTime.MinValue, and strings and
        /// nullable values are null until assigned. A record inserted without setting lActive is
        /// therefore left out of the filtered predicate listing.
        /// </summary>
        public PointExString()
        {
            // The assignment goes through the property rather than the field, so the
            // change-notification path runs here, and it fires only if the known GUID differs from
            // the field's default.
            nPointExStringUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Table name without the dbo schema prefix. JsonIgnore and ScriptIgnore keep this and the
        /// next two overrides out of Json.NET and JavaScriptSerializer output, so serialized
        /// objects carry only the mapped columns and stamps.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "PointExStrings"; } }

        /// <summary>
        /// Matches both the key property's name and the DataServiceKey entry, so a lookup by this
        /// name reaches the same member the mapping marks as primary key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nPointExStringUID"; } }

        /// <summary>
        /// Returns whatever nPointExStringUID holds now. Before Insert, that is the known
        /// new-record GUID, not a database id.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nPointExStringUID; } }

        /// <summary>
        /// Opens a context for this one call and disposes it on return. The inner overload reads
        /// the row with FirstOrDefault before disposal, so the caller gets the materialized object,
        /// or null when the procedure returns no row.
        /// </summary>
        public static PointExString Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Takes the caller's context, so several reads and writes can share one context and its
        /// connection. FirstOrDefault keeps only the first row the retrieve procedure yields and
        /// ignores any further rows.
        /// </summary>
        internal static PointExString Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_PointExStrings_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The inner overload calls ToList before this using block disposes the context. The
        /// IQueryable returned here is therefore an in-memory list wrapped by AsQueryable, and any
        /// Where or OrderBy a caller adds runs in memory over the full list, not in SQL.
        /// </summary>
        public static IQueryable<PointExString> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// Converts includeInactive into the integer 1 or 0 the list procedure expects. The
        /// procedure decides which rows that value admits, unlike the predicate overload below,
        /// which filters in its own query.
        /// </summary>
        internal static IQueryable<PointExString> GetList(bool includeInactive, CymeToDataContext db)
        {
            return db.spl_PointExStrings_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Follows the same lifetime pattern as the other public overloads: the inner call runs
        /// ToList while the context is open, so the returned sequence is already in memory and can
        /// be enumerated after disposal.
        /// </summary>
        public static IEnumerable<PointExString> GetList(Expression<Func<PointExString, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// LINQ to SQL translates the predicate expression tree into SQL, so it may use only mapped
        /// columns and translatable operations. An untranslatable call throws when ToList executes,
        /// not when the predicate is built.
        /// </summary>
        internal static IEnumerable<PointExString> GetList(Expression<Func<PointExString, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive set, only the caller's predicate limits the rows, so deleted
            // and inactive records are returned too.
            if (includeInactive)
            {
                var query = db.PointExStrings
                .Where(predicate)
                .Select(ob => ob);
                // ToList executes the query here, inside the caller's context, and returns a List
                // typed as IEnumerable.
                return query.ToList();
            }
            else
            {
                // Without the flag, a second Where keeps only rows whose lDeleted is 0 and whose
                // lActive is nonzero. For example, lActive 1 with lDeleted 0 is kept, lActive 1
                // with lDeleted 1 is dropped, and lActive 0 with lDeleted 0 is dropped; lApproved
                // plays no part.
                var query = db.PointExStrings
                .Where(predicate)
                .Where(w => w.lDeleted == 0 && w.lActive != 0)
                .Select(ob => ob);
                return query.ToList();
            }
        }

        /// <summary>
        /// Stamps the add fields first, because the insert procedure receives nAddFacilityUID and
        /// nAddUserUID from this object; calling the procedure before UpdateControlFields would
        /// send whatever those fields held earlier. The new key comes back through the ref
        /// parameter, is written onto this object and is also returned.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);
            // The output parameter starts as the known new-record GUID and is replaced by whatever
            // the procedure assigns. It is nullable to match the ref Guid? parameter of the
            // procedure method.
            Guid? id = GuidHelper.KnownGuids.GuidNewRecord;

            // Arguments are positional and must stay in the procedure's order: nPointUID,
            // cField001 to cField060, the four flags, add facility, add user, nImportUID, then the
            // output id, 69 values in all. So cFieldNNN is argument NNN plus 1. The key itself and
            // the time fields are not sent.
            db.spl_PointExStrings_INSERT(nPointUID, cField001, cField002, cField003, cField004, cField005, cField006, cField007, cField008, cField009, cField010, cField011, cField012, cField013, cField014, cField015, cField016, cField017, cField018, cField019, cField020, cField021, cField022, cField023, cField024, cField025, cField026, cField027, cField028, cField029, cField030, cField031, cField032, cField033, cField034, cField035, cField036, cField037, cField038, cField039, cField040, cField041, cField042, cField043, cField044, cField045, cField046, cField047, cField048, cField049, cField050, cField051, cField052, cField053, cField054, cField055, cField056, cField057, cField058, cField059, cField060, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref id);
            // The casts assume the procedure set id. If it comes back null, the cast throws
            // InvalidOperationException before the key is assigned, so the object keeps the
            // new-record GUID.
            nPointExStringUID = (Guid)id;
            return (Guid)id;
        }

        /// <summary>
        /// Stamps the update fields, then sends the key, nPointUID, all sixty text fields, the four
        /// flags, the update facility and user, and nImportUID. The add stamps are not sent, so
        /// this call cannot change them. It returns true whenever the procedure call returns
        /// without throwing, and any exception from the procedure propagates to the caller.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            // The stamp must come before the procedure call, so that nUpdateFacilityUID and
            // nUpdateUserUID carry the new values into it.
            UpdateControlFields(db, StampType.UpdateStamp);

            // Positional like the insert call: 69 values, starting with the key and nPointUID, so
            // cFieldNNN sits at argument NNN plus 2.
            db.spl_PointExStrings_UPDATE(nPointExStringUID, nPointUID, cField001, cField002, cField003, cField004, cField005, cField006, cField007, cField008, cField009, cField010, cField011, cField012, cField013, cField014, cField015, cField016, cField017, cField018, cField019, cField020, cField021, cField022, cField023, cField024, cField025, cField026, cField027, cField028, cField029, cField030, cField031, cField032, cField033, cField034, cField035, cField036, cField037, cField038, cField039, cField040, cField041, cField042, cField043, cField044, cField045, cField046, cField047, cField048, cField049, cField050, cField051, cField052, cField053, cField054, cField055, cField056, cField057, cField058, cField059, cField060, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }

        /// <summary>
        /// Unlike Insert and Update, Delete does not call UpdateControlFields, so it sends whatever
        /// nUpdateUserUID and nUpdateFacilityUID this object already holds. Set them before calling
        /// if the procedure should receive the current user and facility. Here the user comes
        /// before the facility, the reverse of the update call. The procedure's byte result returns
        /// through the ref parameter, which starts at 0, and the procedure defines its meaning.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            byte? result = 0;
            db.spl_PointExStrings_DELETE(nPointExStringUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
            // Throws InvalidOperationException if the procedure leaves the result null.
            return (byte)result;
        }

        /// <summary>
        /// Key property. UpdateCheck.Never keeps it out of LINQ to SQL optimistic concurrency
        /// checks, and Required applies when DataAnnotations validation runs. Changing it after
        /// Insert makes Update, Delete and PrimaryKey target the new value.
        /// </summary>
        [Required]
        [Column(Storage = "_nPointExStringUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nPointExStringUID
        {
            get
            {
                return this._nPointExStringUID;
            }
            set
            {
                // The guard means assigning the current value raises no events. Only a real change
                // calls SendPropertyChanging before the field is written and SendPropertyChanged
                // with the property name after it.
                if (this._nPointExStringUID != value)
                {
                    this.SendPropertyChanging();
                    this._nPointExStringUID = value;
                    this.SendPropertyChanged("nPointExStringUID");
                }
            }
        }

        /// <summary>
        /// Required and mapped NOT NULL. Update resends whatever value this holds, so changing it
        /// and calling Update moves the record to a different Point.
        /// </summary>
        [ForeignKey("Point", "Points", "nPointUID")]
        [Required]
        [Column(Storage = "_nPointUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nPointUID
        {
            get
            {
                return this._nPointUID;
            }
            set
            {
                if (this._nPointUID != value)
                {
                    this.SendPropertyChanging();
                    this._nPointUID = value;
                    this.SendPropertyChanged("nPointUID");
                }
            }
        }

        /// <summary>
        /// StringLength(255) mirrors the NVarChar(255) column, so DataAnnotations validation
        /// reports a value over 255 characters, while null passes both the validator and the
        /// nullable column. cField001 is argument 2 of the insert call and 3 of the update call.
        /// </summary>
        [StringLength(255)]
        [Column(Storage = "_cField001", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField001
        {
            get
            {
                return this._cField001;
            }
            set
            {
                // String != compares content, so assigning an equal string held in a different
                // instance raises no events, while switching between null and an empty string
                // counts as a change.
                if (this._cField001 != value)
                {
                    this.SendPropertyChanging();
                    this._cField001 = value;
                    this.SendPropertyChanged("cField001");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField002", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField002
        {
            get
            {
                return this._cField002;
            }
            set
            {
                if (this._cField002 != value)
                {
                    this.SendPropertyChanging();
                    this._cField002 = value;
                    this.SendPropertyChanged("cField002");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField003", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField003
        {
            get
            {
                return this._cField003;
            }
            set
            {
                if (this._cField003 != value)
                {
                    this.SendPropertyChanging();
                    this._cField003 = value;
                    this.SendPropertyChanged("cField003");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField004", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField004
        {
            get
            {
                return this._cField004;
            }
            set
            {
                if (this._cField004 != value)
                {
                    this.SendPropertyChanging();
                    this._cField004 = value;
                    this.SendPropertyChanged("cField004");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField005", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField005
        {
            get
            {
                return this._cField005;
            }
            set
            {
                if (this._cField005 != value)
                {
                    this.SendPropertyChanging();
                    this._cField005 = value;
                    this.SendPropertyChanged("cField005");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField006", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField006
        {
            get
            {
                return this._cField006;
            }
            set
            {
                if (this._cField006 != value)
                {
                    this.SendPropertyChanging();
                    this._cField006 = value;
                    this.SendPropertyChanged("cField006");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField007", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField007
        {
            get
            {
                return this._cField007;
            }
            set
            {
                if (this._cField007 != value)
                {
                    this.SendPropertyChanging();
                    this._cField007 = value;
                    this.SendPropertyChanged("cField007");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField008", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField008
        {
            get
            {
                return this._cField008;
            }
            set
            {
                if (this._cField008 != value)
                {
                    this.SendPropertyChanging();
                    this._cField008 = value;
                    this.SendPropertyChanged("cField008");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField009", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField009
        {
            get
            {
                return this._cField009;
            }
            set
            {
                if (this._cField009 != value)
                {
                    this.SendPropertyChanging();
                    this._cField009 = value;
                    this.SendPropertyChanged("cField009");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField010", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField010
        {
            get
            {
                return this._cField010;
            }
            set
            {
                if (this._cField010 != value)
                {
                    this.SendPropertyChanging();
                    this._cField010 = value;
                    this.SendPropertyChanged("cField010");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField011", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField011
        {
            get
            {
                return this._cField011;
            }
            set
            {
                if (this._cField011 != value)
                {
                    this.SendPropertyChanging();
                    this._cField011 = value;
                    this.SendPropertyChanged("cField011");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField012", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField012
        {
            get
            {
                return this._cField012;
            }
            set
            {
                if (this._cField012 != value)
                {
                    this.SendPropertyChanging();
                    this._cField012 = value;
                    this.SendPropertyChanged("cField012");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField013", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField013
        {
            get
            {
                return this._cField013;
            }
            set
            {
                if (this._cField013 != value)
                {
                    this.SendPropertyChanging();
                    this._cField013 = value;
                    this.SendPropertyChanged("cField013");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField014", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField014
        {
            get
            {
                return this._cField014;
            }
            set
            {
                if (this._cField014 != value)
                {
                    this.SendPropertyChanging();
                    this._cField014 = value;
                    this.SendPropertyChanged("cField014");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField015", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField015
        {
            get
            {
                return this._cField015;
            }
            set
            {
                if (this._cField015 != value)
                {
                    this.SendPropertyChanging();
                    this._cField015 = value;
                    this.SendPropertyChanged("cField015");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField016", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField016
        {
            get
            {
                return this._cField016;
            }
            set
            {
                if (this._cField016 != value)
                {
                    this.SendPropertyChanging();
                    this._cField016 = value;
                    this.SendPropertyChanged("cField016");
                }
            }
        }

        /// <summary>
        /// Like every cFieldNNN property, this one is sent positionally: argument 18 of the insert
        /// call and 19 of the update call. Reordering these property declarations has no effect on
        /// persistence, but reordering the call arguments would write values into the wrong
        /// columns.
        /// </summary>
        [StringLength(255)]
        [Column(Storage = "_cField017", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField017
        {
            get
            {
                return this._cField017;
            }
            set
            {
                if (this._cField017 != value)
                {
                    this.SendPropertyChanging();
                    this._cField017 = value;
                    this.SendPropertyChanged("cField017");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField018", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField018
        {
            get
            {
                return this._cField018;
            }
            set
            {
                if (this._cField018 != value)
                {
                    this.SendPropertyChanging();
                    this._cField018 = value;
                    this.SendPropertyChanged("cField018");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField019", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField019
        {
            get
            {
                return this._cField019;
            }
            set
            {
                if (this._cField019 != value)
                {
                    this.SendPropertyChanging();
                    this._cField019 = value;
                    this.SendPropertyChanged("cField019");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField020", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField020
        {
            get
            {
                return this._cField020;
            }
            set
            {
                if (this._cField020 != value)
                {
                    this.SendPropertyChanging();
                    this._cField020 = value;
                    this.SendPropertyChanged("cField020");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField021", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField021
        {
            get
            {
                return this._cField021;
            }
            set
            {
                if (this._cField021 != value)
                {
                    this.SendPropertyChanging();
                    this._cField021 = value;
                    this.SendPropertyChanged("cField021");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField022", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField022
        {
            get
            {
                return this._cField022;
            }
            set
            {
                if (this._cField022 != value)
                {
                    this.SendPropertyChanging();
                    this._cField022 = value;
                    this.SendPropertyChanged("cField022");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField023", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField023
        {
            get
            {
                return this._cField023;
            }
            set
            {
                if (this._cField023 != value)
                {
                    this.SendPropertyChanging();
                    this._cField023 = value;
                    this.SendPropertyChanged("cField023");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField024", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField024
        {
            get
            {
                return this._cField024;
            }
            set
            {
                if (this._cField024 != value)
                {
                    this.SendPropertyChanging();
                    this._cField024 = value;
                    this.SendPropertyChanged("cField024");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField025", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField025
        {
            get
            {
                return this._cField025;
            }
            set
            {
                if (this._cField025 != value)
                {
                    this.SendPropertyChanging();
                    this._cField025 = value;
                    this.SendPropertyChanged("cField025");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField026", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField026
        {
            get
            {
                return this._cField026;
            }
            set
            {
                if (this._cField026 != value)
                {
                    this.SendPropertyChanging();
                    this._cField026 = value;
                    this.SendPropertyChanged("cField026");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField027", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField027
        {
            get
            {
                return this._cField027;
            }
            set
            {
                if (this._cField027 != value)
                {
                    this.SendPropertyChanging();
                    this._cField027 = value;
                    this.SendPropertyChanged("cField027");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField028", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField028
        {
            get
            {
                return this._cField028;
            }
            set
            {
                if (this._cField028 != value)
                {
                    this.SendPropertyChanging();
                    this._cField028 = value;
                    this.SendPropertyChanged("cField028");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField029", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField029
        {
            get
            {
                return this._cField029;
            }
            set
            {
                if (this._cField029 != value)
                {
                    this.SendPropertyChanging();
                    this._cField029 = value;
                    this.SendPropertyChanged("cField029");
                }
            }
        }

        /// <summary>
        /// The setter stores the string exactly as given, with no trimming or truncation. Within
        /// this class, only the StringLength attribute checks the 255-character limit, and only
        /// when validation runs.
        /// </summary>
        [StringLength(255)]
        [Column(Storage = "_cField030", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField030
        {
            get
            {
                return this._cField030;
            }
            set
            {
                if (this._cField030 != value)
                {
                    this.SendPropertyChanging();
                    this._cField030 = value;
                    this.SendPropertyChanged("cField030");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField031", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField031
        {
            get
            {
                return this._cField031;
            }
            set
            {
                if (this._cField031 != value)
                {
                    this.SendPropertyChanging();
                    this._cField031 = value;
                    this.SendPropertyChanged("cField031");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField032", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField032
        {
            get
            {
                return this._cField032;
            }
            set
            {
                if (this._cField032 != value)
                {
                    this.SendPropertyChanging();
                    this._cField032 = value;
                    this.SendPropertyChanged("cField032");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField033", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField033
        {
            get
            {
                return this._cField033;
            }
            set
            {
                if (this._cField033 != value)
                {
                    this.SendPropertyChanging();
                    this._cField033 = value;
                    this.SendPropertyChanged("cField033");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField034", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField034
        {
            get
            {
                return this._cField034;
            }
            set
            {
                if (this._cField034 != value)
                {
                    this.SendPropertyChanging();
                    this._cField034 = value;
                    this.SendPropertyChanged("cField034");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField035", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField035
        {
            get
            {
                return this._cField035;
            }
            set
            {
                if (this._cField035 != value)
                {
                    this.SendPropertyChanging();
                    this._cField035 = value;
                    this.SendPropertyChanged("cField035");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField036", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField036
        {
            get
            {
                return this._cField036;
            }
            set
            {
                if (this._cField036 != value)
                {
                    this.SendPropertyChanging();
                    this._cField036 = value;
                    this.SendPropertyChanged("cField036");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField037", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField037
        {
            get
            {
                return this._cField037;
            }
            set
            {
                if (this._cField037 != value)
                {
                    this.SendPropertyChanging();
                    this._cField037 = value;
                    this.SendPropertyChanged("cField037");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField038", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField038
        {
            get
            {
                return this._cField038;
            }
            set
            {
                if (this._cField038 != value)
                {
                    this.SendPropertyChanging();
                    this._cField038 = value;
                    this.SendPropertyChanged("cField038");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField039", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField039
        {
            get
            {
                return this._cField039;
            }
            set
            {
                if (this._cField039 != value)
                {
                    this.SendPropertyChanging();
                    this._cField039 = value;
                    this.SendPropertyChanged("cField039");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField040", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField040
        {
            get
            {
                return this._cField040;
            }
            set
            {
                if (this._cField040 != value)
                {
                    this.SendPropertyChanging();
                    this._cField040 = value;
                    this.SendPropertyChanged("cField040");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField041", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField041
        {
            get
            {
                return this._cField041;
            }
            set
            {
                if (this._cField041 != value)
                {
                    this.SendPropertyChanging();
                    this._cField041 = value;
                    this.SendPropertyChanged("cField041");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField042", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField042
        {
            get
            {
                return this._cField042;
            }
            set
            {
                if (this._cField042 != value)
                {
                    this.SendPropertyChanging();
                    this._cField042 = value;
                    this.SendPropertyChanged("cField042");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField043", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField043
        {
            get
            {
                return this._cField043;
            }
            set
            {
                if (this._cField043 != value)
                {
                    this.SendPropertyChanging();
                    this._cField043 = value;
                    this.SendPropertyChanged("cField043");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField044", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField044
        {
            get
            {
                return this._cField044;
            }
            set
            {
                if (this._cField044 != value)
                {
                    this.SendPropertyChanging();
                    this._cField044 = value;
                    this.SendPropertyChanged("cField044");
                }
            }
        }

        /// <summary>
        /// Change events name the property with a literal string. Renaming this or any other
        /// property means changing that literal as well, or listeners receive a name that matches
        /// no member.
        /// </summary>
        [StringLength(255)]
        [Column(Storage = "_cField045", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField045
        {
            get
            {
                return this._cField045;
            }
            set
            {
                if (this._cField045 != value)
                {
                    this.SendPropertyChanging();
                    this._cField045 = value;
                    this.SendPropertyChanged("cField045");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField046", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField046
        {
            get
            {
                return this._cField046;
            }
            set
            {
                if (this._cField046 != value)
                {
                    this.SendPropertyChanging();
                    this._cField046 = value;
                    this.SendPropertyChanged("cField046");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField047", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField047
        {
            get
            {
                return this._cField047;
            }
            set
            {
                if (this._cField047 != value)
                {
                    this.SendPropertyChanging();
                    this._cField047 = value;
                    this.SendPropertyChanged("cField047");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField048", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField048
        {
            get
            {
                return this._cField048;
            }
            set
            {
                if (this._cField048 != value)
                {
                    this.SendPropertyChanging();
                    this._cField048 = value;
                    this.SendPropertyChanged("cField048");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField049", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField049
        {
            get
            {
                return this._cField049;
            }
            set
            {
                if (this._cField049 != value)
                {
                    this.SendPropertyChanging();
                    this._cField049 = value;
                    this.SendPropertyChanged("cField049");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField050", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField050
        {
            get
            {
                return this._cField050;
            }
            set
            {
                if (this._cField050 != value)
                {
                    this.SendPropertyChanging();
                    this._cField050 = value;
                    this.SendPropertyChanged("cField050");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField051", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField051
        {
            get
            {
                return this._cField051;
            }
            set
            {
                if (this._cField051 != value)
                {
                    this.SendPropertyChanging();
                    this._cField051 = value;
                    this.SendPropertyChanged("cField051");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField052", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField052
        {
            get
            {
                return this._cField052;
            }
            set
            {
                if (this._cField052 != value)
                {
                    this.SendPropertyChanging();
                    this._cField052 = value;
                    this.SendPropertyChanged("cField052");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField053", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField053
        {
            get
            {
                return this._cField053;
            }
            set
            {
                if (this._cField053 != value)
                {
                    this.SendPropertyChanging();
                    this._cField053 = value;
                    this.SendPropertyChanged("cField053");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField054", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField054
        {
            get
            {
                return this._cField054;
            }
            set
            {
                if (this._cField054 != value)
                {
                    this.SendPropertyChanging();
                    this._cField054 = value;
                    this.SendPropertyChanged("cField054");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField055", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField055
        {
            get
            {
                return this._cField055;
            }
            set
            {
                if (this._cField055 != value)
                {
                    this.SendPropertyChanging();
                    this._cField055 = value;
                    this.SendPropertyChanged("cField055");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField056", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField056
        {
            get
            {
                return this._cField056;
            }
            set
            {
                if (this._cField056 != value)
                {
                    this.SendPropertyChanging();
                    this._cField056 = value;
                    this.SendPropertyChanged("cField056");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField057", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField057
        {
            get
            {
                return this._cField057;
            }
            set
            {
                if (this._cField057 != value)
                {
                    this.SendPropertyChanging();
                    this._cField057 = value;
                    this.SendPropertyChanged("cField057");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField058", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField058
        {
            get
            {
                return this._cField058;
            }
            set
            {
                if (this._cField058 != value)
                {
                    this.SendPropertyChanging();
                    this._cField058 = value;
                    this.SendPropertyChanged("cField058");
                }
            }
        }

        [StringLength(255)]
        [Column(Storage = "_cField059", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField059
        {
            get
            {
                return this._cField059;
            }
            set
            {
                if (this._cField059 != value)
                {
                    this.SendPropertyChanging();
                    this._cField059 = value;
                    this.SendPropertyChanged("cField059");
                }
            }
        }

        /// <summary>
        /// Last of the text columns: argument 61 of the insert call and 62 of the update call,
        /// followed directly by lActive in both.
        /// </summary>
        [StringLength(255)]
        [Column(Storage = "_cField060", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField060
        {
            get
            {
                return this._cField060;
            }
            set
            {
                if (this._cField060 != value)
                {
                    this.SendPropertyChanging();
                    this._cField060 = value;
                    this.SendPropertyChanged("cField060");
                }
            }
        }

        /// <summary>
        /// Overrides the base-class property. A new object holds 0 here, which the filtered
        /// predicate listing treats as inactive.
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

        /// <summary>
        /// Any nonzero value hides the row from the filtered predicate listing, whatever lActive
        /// holds. Delete does not assign this field, so the object keeps its previous value after
        /// the delete procedure runs.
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
                if ((this._lDeleted != value))
                {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }

        /// <summary>
        /// Stored and sent to both procedures, but no listing in this class filters on it, so
        /// unapproved rows still appear in the filtered predicate listing.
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
                if ((this._lApproved != value))
                {
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                }
            }
        }

        /// <summary>
        /// Sent as given to both the insert and update procedures; nothing in this class assigns
        /// it.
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
                if ((this._lAdded != value))
                {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }

        /// <summary>
        /// Only Insert sends this, right after UpdateControlFields runs with StampType.AddStamp.
        /// Update does not send it, so a change made here to an existing row is not written by
        /// Update.
        /// </summary>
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

        /// <summary>
        /// Paired with nAddFacilityUID under the same insert-only rule, and it follows that field
        /// directly in the insert arguments.
        /// </summary>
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
        /// Mapped NOT NULL column that no procedure call in this class sends. On an object built by
        /// the constructor, it stays DateTime.MinValue until something assigns it.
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
        /// Update sends this after stamping it, and Delete sends it as it stands. In the update
        /// call it precedes the user id; in the delete call it follows it.
        /// </summary>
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

        /// <summary>
        /// Delete sends it without stamping, so the procedure receives whichever user was last
        /// stamped or assigned on this object.
        /// </summary>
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

        /// <summary>
        /// The setter's guard uses DateTime equality, which compares ticks, so a value that differs
        /// by a single tick counts as a change and raises events.
        /// </summary>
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
        /// A NOT NULL DateTime like tUpdateTime. A new object holds DateTime.MinValue here until
        /// something assigns it.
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
        /// Nullable, so != is a lifted comparison: null to null is no change, null to a date or a
        /// date to null is a change, and two equal dates are no change.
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
        /// Declared here rather than overriding a base member, unlike the audit properties. Both
        /// insert and update send it, so setting it to null on an existing row passes null to the
        /// update procedure.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nImportUID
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
        /// Navigation to the parent Point, joined on nPointUID at both ends. JsonIgnore and
        /// ScriptIgnore keep it out of serialized output, and EditorBrowsableState.Never hides it
        /// from editor member lists.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Point_PointExString", Storage = "_Point", ThisKey = "nPointUID", OtherKey = "nPointUID", IsForeignKey = true)]
        public Point Point
        {
            get
            {
                return this._Point;
            }
            set
            {
                // A plain assignment with no equality guard and no SendPropertyChanging or
                // SendPropertyChanged calls, unlike the column setters.
                this._Point = value;
            }
        }
    }
}
