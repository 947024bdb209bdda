/*
 * Maps one row of the dbo.PartEx table to a LINQ to SQL entity linked to a Part through nPartUID.
 * Besides the key and the link, each row has 25 short text slots, 10 dates, 10 decimals, 10
 * integers, 2 long texts, status flags and add/update audit stamps. Reads go either through stored
 * procedures (Retrieve and the plain GetList) or through a LINQ query on the context's PartEx
 * table (GetList with a predicate). Each public overload opens and disposes its own context, while
 * each internal overload works on a context the caller supplies. Insert and Update first call
 * UpdateControlFields and then pass every column to a stored procedure, and Delete sends only the
 * key and the updater's IDs. Every column property raises its change notices only when the
 * assigned value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using GuidHelper;
using bravator.Helpers;
using System.Data.Linq.Mapping;                     // This is here so I can use the attributes.
using System.ComponentModel.DataAnnotations;        // This is here so I can use required and other attributes from this namespace.
using System.Web.Script.Serialization;
using System.ComponentModel;
using Newtonsoft.Json;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names nPartExUID as the key for data service exposure, and Table binds the
    /// class to dbo.PartEx for LINQ to SQL. The base class MetTrackModel declares the members
    /// overridden below (TableName, the flags, the audit stamps, Insert, Update, Delete), so those
    /// overrides must keep their signatures.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nPartExUID")]
    [Table(Name = "dbo.PartEx")]
    public class PartEx : MetTrackModel
    {
        /// <summary>
        /// Backing field for the primary key. It is written by the constructor, by Insert once the
        /// procedure returns the new ID, and by LINQ to SQL through the Storage mapping when rows
        /// are read.
        /// </summary>
        private System.Guid _nPartExUID;
        /// <summary>
        /// Holds the key of the owning Part. It is sent to both the insert and update procedures
        /// and is the ThisKey side of the Part association.
        /// </summary>
        private System.Guid _nPartUID;
        /// <summary>
        /// The 25 text slots (_cField1 to _cField25) back NVarChar(50) columns and may be null,
        /// since those columns have no NOT NULL.
        /// </summary>
        private string _cField1;
        private string _cField2;
        private string _cField3;
        private string _cField4;
        private string _cField5;
        private string _cField6;
        private string _cField7;
        private string _cField8;
        private string _cField9;
        private string _cField10;
        private string _cField11;
        private string _cField12;
        private string _cField13;
        private string _cField14;
        private string _cField15;
        private string _cField16;
        private string _cField17;
        private string _cField18;
        private string _cField19;
        private string _cField20;
        private string _cField21;
        private string _cField22;
        private string _cField23;
        private string _cField24;
        private string _cField25;
        /// <summary>
        /// The ten date slots are nullable because their DateTime columns allow nulls. Null means
        /// no date has been stored.
        /// </summary>
        private System.Nullable<System.DateTime> _tField1;
        private System.Nullable<System.DateTime> _tField2;
        private System.Nullable<System.DateTime> _tField3;
        private System.Nullable<System.DateTime> _tField4;
        private System.Nullable<System.DateTime> _tField5;
        private System.Nullable<System.DateTime> _tField6;
        private System.Nullable<System.DateTime> _tField7;
        private System.Nullable<System.DateTime> _tField8;
        private System.Nullable<System.DateTime> _tField9;
        private System.Nullable<System.DateTime> _tField10;
        /// <summary>
        /// The ten decimal slots share one CLR type but map to columns with different scales (0, 2
        /// or 6 decimal places), as set on each property below.
        /// </summary>
        private System.Nullable<decimal> _nField1;
        private System.Nullable<decimal> _nField2;
        private System.Nullable<decimal> _nField3;
        private System.Nullable<decimal> _nField4;
        private System.Nullable<decimal> _nField5;
        private System.Nullable<decimal> _nField6;
        private System.Nullable<decimal> _nField7;
        private System.Nullable<decimal> _nField8;
        private System.Nullable<decimal> _nField9;
        private System.Nullable<decimal> _nField10;
        /// <summary>
        /// The ten nullable integer slots map to SQL Int columns, which have the same 32-bit range
        /// as a C# int.
        /// </summary>
        private System.Nullable<int> _lField1;
        private System.Nullable<int> _lField2;
        private System.Nullable<int> _lField3;
        private System.Nullable<int> _lField4;
        private System.Nullable<int> _lField5;
        private System.Nullable<int> _lField6;
        private System.Nullable<int> _lField7;
        private System.Nullable<int> _lField8;
        private System.Nullable<int> _lField9;
        private System.Nullable<int> _lField10;
        /// <summary>
        /// The two long-text slots back NVarChar(MAX) columns, so unlike the cField slots no length
        /// cap is declared for them.
        /// </summary>
        private string _mField1;
        private string _mField2;
        /// <summary>
        /// The status flags are non-nullable ints. The list filter treats a row as visible when
        /// _lDeleted is 0 and _lActive is anything but 0.
        /// </summary>
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        /// <summary>
        /// The add-stamp identifiers travel with Insert, while the update-stamp identifiers below
        /// travel with Update and Delete.
        /// </summary>
        private System.Guid _nAddFacilityUID;
        private System.Guid _nAddUserUID;
        private System.DateTime _tAddTime;
        private System.Guid _nUpdateFacilityUID;
        private System.Guid _nUpdateUserUID;
        private System.DateTime _tUpdateTime;
        /// <summary>
        /// _tMobileTime and _tSystemUpdateTime are mapped columns, but neither Insert nor Update
        /// passes them to its procedure.
        /// </summary>
        private System.DateTime _tMobileTime;
        private System.Nullable<System.DateTime> _tSystemUpdateTime;
        /// <summary>
        /// The optional import identifier is passed unchanged to both Insert and Update. Null is
        /// allowed and goes to the procedure as null.
        /// </summary>
        private System.Nullable<System.Guid> _nImportUID;
        /// <summary>
        /// Holds the associated Part entity. Only the Part property setter and LINQ to SQL (through
        /// the association's Storage) write it, and nothing shown here loads it.
        /// </summary>
        private Part _Part;

        /// <summary>
        /// Runs once, before PartEx is first used. It registers a type description provider so that
        /// TypeDescriptor-based lookups on PartEx, such as those used by data annotation
        /// validation, also see attributes from an associated metadata class if one is declared.
        /// </summary>
        static PartEx()
        {
            // The provider is registered for typeof(PartEx) itself, so it does not apply to other
            // model types. Each of those needs its own registration.
            System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(PartEx)), typeof(PartEx));
        }

        /// <summary>
        /// A new instance starts with the KnownGuids.GuidNewRecord marker as its key rather than
        /// Guid.Empty. Insert starts its ref return value from the same marker before the procedure
        /// replaces it with the stored key.
        /// </summary>
        public PartEx()
        {
            // This assignment goes through the property setter, so the change notices fire
            // whenever the marker differs from the field's default.
            this.nPartExUID = KnownGuids.GuidNewRecord;
        }
        /// <summary>
        /// JsonIgnore and ScriptIgnore keep this value out of Newtonsoft.Json and
        /// JavaScriptSerializer output, so serialized parts carry only data columns.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "PartEx"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nPartExUID"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return this.nPartExUID; } }
        /// <summary>
        /// Opens a short-lived context just for this lookup and disposes it before the caller sees
        /// the result. The returned entity is therefore detached from any live context.
        /// </summary>
        public static PartEx Retrieve(Guid id)
        {
            // The using block guarantees disposal even if the procedure call throws, and the
            // result is fully read by FirstOrDefault before disposal happens.
            using (CymeToDataContext db = new CymeToDataContext()) { return PartEx.Retrieve(id, db); }
        }
        /// <summary>
        /// Overload for callers that already hold a context, for example to read and then save in
        /// one unit of work. It returns null when the procedure yields no row, and the first row
        /// when it yields several.
        /// </summary>
        internal static PartEx Retrieve(Guid id, CymeToDataContext db)
        { return db.spl_PartEx_RETRIEVE(id).FirstOrDefault(); }

        /// <summary>
        /// By default only visible rows are requested. Passing true asks the procedure for inactive
        /// rows too, whatever that procedure's own rules are.
        /// </summary>
        public static IQueryable<PartEx> GetList(bool includeInactive = false)
        {
            // The context is disposed as soon as this line returns, so the inner overload must
            // hand back data that is already loaded.
            using (CymeToDataContext db = new CymeToDataContext()) { return PartEx.GetList(includeInactive, db); }
        }
        /// <summary>
        /// The flag is turned into 1 or 0 because the procedure takes an integer rather than a
        /// bool. For example, includeInactive = true sends 1.
        /// </summary>
        internal static IQueryable<PartEx> GetList(bool includeInactive, CymeToDataContext db)
        { return db.spl_PartEx_LIST(includeInactive ? 1 : 0).ToList().AsQueryable(); } // I don't know why I need this. That is just how it works with sprocs.

        /// <summary>
        /// Predicate overload: the expression is translated to SQL by LINQ to SQL against the
        /// PartEx table, not run in memory. Any method it calls must therefore be translatable.
        /// </summary>
        public static IEnumerable<PartEx> GetList(System.Linq.Expressions.Expression<Func<PartEx, bool>> predicate, bool includeInactive = false)
        {
            // As with the other public overloads, the context lives only for this call. The inner
            // method's ToList is what makes the returned sequence usable afterwards.
            using (CymeToDataContext db = new CymeToDataContext()) { return PartEx.GetList(predicate, includeInactive, db); }
        }
        /// <summary>
        /// Both branches apply the caller's predicate first. The non-inclusive branch then adds the
        /// visibility filter, and the two Where calls combine into one SQL WHERE clause joined by
        /// AND.
        /// </summary>
        internal static IEnumerable<PartEx> GetList(System.Linq.Expressions.Expression<Func<PartEx, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // When includeInactive is true, deleted and inactive rows come back as well, filtered
            // only by the predicate.
            if (includeInactive)
            { var o = from ob in db.PartEx.Where(predicate) select ob; return o.ToList(); }
            else
            { var o = from ob in db.PartEx.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob; return o.ToList(); }
        }

        // Insert
        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamping must come first because the add-stamp fields and flags are read into the
            // procedure call on the next lines. Whatever UpdateControlFields sets would otherwise
            // be missing from the insert.
            this.UpdateControlFields(db, StampType.AddStamp);
            // Seeded with the new-record marker and passed by ref. The procedure is expected to
            // overwrite it with the key it stores.
            Guid? nRetVal = KnownGuids.GuidNewRecord;
            // The arguments are positional and must follow the procedure's parameter order
            // exactly. Adding or reordering a column means changing this call, the mapped
            // procedure method and the procedure together. The entity's own key is not sent; the
            // database supplies it.
            db.spl_PartEx_INSERT(this.nPartUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, cField11, cField12, cField13, cField14, cField15, cField16, cField17, cField18, cField19, cField20, cField21, cField22, cField23, cField24, cField25, tField1, tField2, tField3, tField4, tField5, tField6, tField7, tField8, tField9, tField10, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref nRetVal);
            // Copies the returned key into the entity so later Update or Delete calls on the same
            // instance target the new row. If the procedure hands back null, .Value throws
            // InvalidOperationException here.
            this.nPartExUID = nRetVal.Value;
            // The same key is also returned so callers can use it without reading the property.
            return nRetVal.Value;
        }

        // Update
        internal override bool Update(CymeToDataContext db)
        {
            // Applies the update stamp before the call so the update-user and update-facility IDs
            // sent below reflect this save.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            // Unlike Insert, this call includes nPartExUID to identify the row and sends the
            // update stamps instead of the add stamps. The argument order again mirrors the
            // procedure's parameters.
            db.spl_PartEx_UPDATE(this.nPartExUID, this.nPartUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, cField11, cField12, cField13, cField14, cField15, cField16, cField17, cField18, cField19, cField20, cField21, cField22, cField23, cField24, cField25, tField1, tField2, tField3, tField4, tField5, tField6, tField7, tField8, tField9, tField10, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // The result is always true when the call returns. Failures show up only as exceptions
            // thrown by the procedure call.
            return true; 
        }

        /// <summary>
        /// Sends only the key and the updater's identity. The returned byte is whatever status the
        /// procedure writes to its output parameter, starting from 0.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Initialised to 0 so a value exists if the procedure leaves the output untouched. A
            // null result would still make .Value throw.
            byte? nRetVal = 0;
            // The user and facility arguments here come in the order user then facility, the
            // reverse of the order Update uses, so they must match this procedure's signature
            // rather than the update one.
            db.spl_PartEx_DELETE(this.nPartExUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref nRetVal);
            return nRetVal.Value;
        }

        /// <summary>
        /// Required plus IsPrimaryKey makes this the row identity. UpdateCheck.Never tells LINQ to
        /// SQL not to include it in optimistic-concurrency comparisons.
        /// </summary>
        [Required()]
        [Column(Storage = "_nPartExUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public System.Guid nPartExUID
        {
            get
            {
                return this._nPartExUID;
            }
            set
            {
                // Guid equality is by value, so assigning the same ID again skips both notices.
                if ((this._nPartExUID != value))
                {
                    // The changing notice goes out before the field is overwritten and the changed
                    // notice after it, carrying the property's name as a string. That string must
                    // match the property name exactly.
                    this.SendPropertyChanging();
                    this._nPartExUID = value;
                    this.SendPropertyChanged("nPartExUID");
                }
            }
        }

        /// <summary>
        /// Required with a non-nullable Guid never sees a null. A Part link left unset stays at
        /// Guid.Empty and is sent to the procedures as that value.
        /// </summary>
        [ForeignKeyAttribute("Part", "Parts", "nPartUID"), Required()]
        [Column(Storage = "_nPartUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nPartUID
        {
            get
            {
                return this._nPartUID;
            }
            set
            {
                // Changing this key does not touch the cached Part entity. The two can disagree
                // until the association is reloaded.
                if ((this._nPartUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPartUID = value;
                    this.SendPropertyChanged("nPartUID");
                }
            }
        }
        
        /// <summary>
        /// StringLength(50) mirrors NVarChar(50), so validation rejects a 51-character value before
        /// it reaches the procedure. Null passes, because StringLength does not check null.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField1", DbType = "NVarChar(50)")]
        public string cField1
        {
            get
            {
                return this._cField1;
            }
            set
            {
                // The string != operator compares text, not references. Assigning an equal string
                // built elsewhere therefore raises no notices.
                if ((this._cField1 != value))
                {
                    this.SendPropertyChanging();
                    this._cField1 = value;
                    this.SendPropertyChanged("cField1");
                }
            }
        }
        
        /// <summary>
        /// Same 50-character limit as the other text slots. The attribute and the DbType should
        /// change together if the column is widened.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField2", DbType = "NVarChar(50)")]
        public string cField2
        {
            get
            {
                return this._cField2;
            }
            set
            {
                // Assigning null over a non-empty value counts as a change and fires both notices.
                if ((this._cField2 != value))
                {
                    this.SendPropertyChanging();
                    this._cField2 = value;
                    this.SendPropertyChanged("cField2");
                }
            }
        }
        
        /// <summary>
        /// Holds up to 50 characters. An empty string and null are different values here, so
        /// switching between them raises notices.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField3", DbType = "NVarChar(50)")]
        public string cField3
        {
            get
            {
                return this._cField3;
            }
            set
            {
                if ((this._cField3 != value))
                {
                    this.SendPropertyChanging();
                    this._cField3 = value;
                    this.SendPropertyChanged("cField3");
                }
            }
        }
        
        /// <summary>
        /// Validation limit and column width agree at 50 characters.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField4", DbType = "NVarChar(50)")]
        public string cField4
        {
            get
            {
                return this._cField4;
            }
            set
            {
                if ((this._cField4 != value))
                {
                    this.SendPropertyChanging();
                    this._cField4 = value;
                    this.SendPropertyChanged("cField4");
                }
            }
        }
        
        /// <summary>
        /// Like the other text slots, this one is passed by position to both procedures, in the
        /// fifth text position.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField5", DbType = "NVarChar(50)")]
        public string cField5
        {
            get
            {
                return this._cField5;
            }
            set
            {
                if ((this._cField5 != value))
                {
                    this.SendPropertyChanging();
                    this._cField5 = value;
                    this.SendPropertyChanged("cField5");
                }
            }
        }
        
        /// <summary>
        /// A 50-character limit keeps validated input within the column's declared size.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField6", DbType = "NVarChar(50)")]
        public string cField6
        {
            get
            {
                return this._cField6;
            }
            set
            {
                if ((this._cField6 != value))
                {
                    this.SendPropertyChanging();
                    this._cField6 = value;
                    this.SendPropertyChanged("cField6");
                }
            }
        }
        
        /// <summary>
        /// The column allows nulls, so an unset value is stored as null rather than as an empty
        /// string.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField7", DbType = "NVarChar(50)")]
        public string cField7
        {
            get
            {
                return this._cField7;
            }
            set
            {
                if ((this._cField7 != value))
                {
                    this.SendPropertyChanging();
                    this._cField7 = value;
                    this.SendPropertyChanged("cField7");
                }
            }
        }
        
        /// <summary>
        /// The name given to SendPropertyChanged below must stay "cField8" to match this property.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField8", DbType = "NVarChar(50)")]
        public string cField8
        {
            get
            {
                return this._cField8;
            }
            set
            {
                if ((this._cField8 != value))
                {
                    this.SendPropertyChanging();
                    this._cField8 = value;
                    this.SendPropertyChanged("cField8");
                }
            }
        }
        
        /// <summary>
        /// Holds up to 50 characters. Longer text fails the StringLength check during model
        /// validation.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField9", DbType = "NVarChar(50)")]
        public string cField9
        {
            get
            {
                return this._cField9;
            }
            set
            {
                if ((this._cField9 != value))
                {
                    this.SendPropertyChanging();
                    this._cField9 = value;
                    this.SendPropertyChanged("cField9");
                }
            }
        }
        
        /// <summary>
        /// Tenth text slot. From here the names have two digits, so the Storage string must spell
        /// "_cField10" exactly.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField10", DbType = "NVarChar(50)")]
        public string cField10
        {
            get
            {
                return this._cField10;
            }
            set
            {
                if ((this._cField10 != value))
                {
                    this.SendPropertyChanging();
                    this._cField10 = value;
                    this.SendPropertyChanged("cField10");
                }
            }
        }
        
        /// <summary>
        /// Length-limited to 50 like its neighbours.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField11", DbType = "NVarChar(50)")]
        public string cField11
        {
            get
            {
                return this._cField11;
            }
            set
            {
                if ((this._cField11 != value))
                {
                    this.SendPropertyChanging();
                    this._cField11 = value;
                    this.SendPropertyChanged("cField11");
                }
            }
        }
        
        /// <summary>
        /// Mapped with the same NVarChar(50) type. Nothing beyond the length rule is validated.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField12", DbType = "NVarChar(50)")]
        public string cField12
        {
            get
            {
                return this._cField12;
            }
            set
            {
                if ((this._cField12 != value))
                {
                    this.SendPropertyChanging();
                    this._cField12 = value;
                    this.SendPropertyChanged("cField12");
                }
            }
        }
        
        /// <summary>
        /// Thirteenth text slot, sent in the thirteenth text position of both procedure calls.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField13", DbType = "NVarChar(50)")]
        public string cField13
        {
            get
            {
                return this._cField13;
            }
            set
            {
                if ((this._cField13 != value))
                {
                    this.SendPropertyChanging();
                    this._cField13 = value;
                    this.SendPropertyChanged("cField13");
                }
            }
        }
        
        /// <summary>
        /// Same pattern: capped at 50 characters and nullable.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField14", DbType = "NVarChar(50)")]
        public string cField14
        {
            get
            {
                return this._cField14;
            }
            set
            {
                if ((this._cField14 != value))
                {
                    this.SendPropertyChanging();
                    this._cField14 = value;
                    this.SendPropertyChanged("cField14");
                }
            }
        }
        
        /// <summary>
        /// Fifteenth text slot. Its StringLength and DbType sizes agree.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField15", DbType = "NVarChar(50)")]
        public string cField15
        {
            get
            {
                return this._cField15;
            }
            set
            {
                if ((this._cField15 != value))
                {
                    this.SendPropertyChanging();
                    this._cField15 = value;
                    this.SendPropertyChanged("cField15");
                }
            }
        }
        
        /// <summary>
        /// Capped at 50 characters. An equal value assigned again leaves the entity unmarked.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField16", DbType = "NVarChar(50)")]
        public string cField16
        {
            get
            {
                return this._cField16;
            }
            set
            {
                if ((this._cField16 != value))
                {
                    this.SendPropertyChanging();
                    this._cField16 = value;
                    this.SendPropertyChanged("cField16");
                }
            }
        }
        
        /// <summary>
        /// A nullable 50-character slot.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField17", DbType = "NVarChar(50)")]
        public string cField17
        {
            get
            {
                return this._cField17;
            }
            set
            {
                if ((this._cField17 != value))
                {
                    this.SendPropertyChanging();
                    this._cField17 = value;
                    this.SendPropertyChanged("cField17");
                }
            }
        }
        
        /// <summary>
        /// Same limit and mapping as the other text slots.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField18", DbType = "NVarChar(50)")]
        public string cField18
        {
            get
            {
                return this._cField18;
            }
            set
            {
                if ((this._cField18 != value))
                {
                    this.SendPropertyChanging();
                    this._cField18 = value;
                    this.SendPropertyChanged("cField18");
                }
            }
        }
        
        /// <summary>
        /// Nineteenth text slot, capped at 50 characters.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField19", DbType = "NVarChar(50)")]
        public string cField19
        {
            get
            {
                return this._cField19;
            }
            set
            {
                if ((this._cField19 != value))
                {
                    this.SendPropertyChanging();
                    this._cField19 = value;
                    this.SendPropertyChanged("cField19");
                }
            }
        }
        
        /// <summary>
        /// Twentieth text slot. The procedures receive it right after cField19.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField20", DbType = "NVarChar(50)")]
        public string cField20
        {
            get
            {
                return this._cField20;
            }
            set
            {
                if ((this._cField20 != value))
                {
                    this.SendPropertyChanging();
                    this._cField20 = value;
                    this.SendPropertyChanged("cField20");
                }
            }
        }
        
        /// <summary>
        /// A 50-character nullable slot.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField21", DbType = "NVarChar(50)")]
        public string cField21
        {
            get
            {
                return this._cField21;
            }
            set
            {
                if ((this._cField21 != value))
                {
                    this.SendPropertyChanging();
                    this._cField21 = value;
                    this.SendPropertyChanged("cField21");
                }
            }
        }
        
        /// <summary>
        /// Same StringLength and column width of 50.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField22", DbType = "NVarChar(50)")]
        public string cField22
        {
            get
            {
                return this._cField22;
            }
            set
            {
                if ((this._cField22 != value))
                {
                    this.SendPropertyChanging();
                    this._cField22 = value;
                    this.SendPropertyChanged("cField22");
                }
            }
        }
        
        /// <summary>
        /// Twenty-third text slot.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField23", DbType = "NVarChar(50)")]
        public string cField23
        {
            get
            {
                return this._cField23;
            }
            set
            {
                if ((this._cField23 != value))
                {
                    this.SendPropertyChanging();
                    this._cField23 = value;
                    this.SendPropertyChanged("cField23");
                }
            }
        }
        
        /// <summary>
        /// Twenty-fourth text slot, also capped at 50 characters.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField24", DbType = "NVarChar(50)")]
        public string cField24
        {
            get
            {
                return this._cField24;
            }
            set
            {
                if ((this._cField24 != value))
                {
                    this.SendPropertyChanging();
                    this._cField24 = value;
                    this.SendPropertyChanged("cField24");
                }
            }
        }
        
        /// <summary>
        /// Last of the text slots. Next in the procedure argument lists come the ten date values.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField25", DbType = "NVarChar(50)")]
        public string cField25
        {
            get
            {
                return this._cField25;
            }
            set
            {
                if ((this._cField25 != value))
                {
                    this.SendPropertyChanging();
                    this._cField25 = value;
                    this.SendPropertyChanged("cField25");
                }
            }
        }
        
        /// <summary>
        /// The DateTime column accepts nulls, matching the nullable CLR type. There is no
        /// validation attribute, so any date the database accepts can be assigned.
        /// </summary>
        [Column(Storage = "_tField1", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tField1
        {
            get
            {
                return this._tField1;
            }
            set
            {
                // Nullable comparison is by value: null against null is equal and skips notices,
                // while null against a date is a change.
                if ((this._tField1 != value))
                {
                    this.SendPropertyChanging();
                    this._tField1 = value;
                    this.SendPropertyChanged("tField1");
                }
            }
        }
        
        /// <summary>
        /// Second date slot, nullable like the rest.
        /// </summary>
        [Column(Storage = "_tField2", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tField2
        {
            get
            {
                return this._tField2;
            }
            set
            {
                if ((this._tField2 != value))
                {
                    this.SendPropertyChanging();
                    this._tField2 = value;
                    this.SendPropertyChanged("tField2");
                }
            }
        }
        
        /// <summary>
        /// Third date slot. It has no Required attribute, so leaving it null is valid.
        /// </summary>
        [Column(Storage = "_tField3", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tField3
        {
            get
            {
                return this._tField3;
            }
            set
            {
                if ((this._tField3 != value))
                {
                    this.SendPropertyChanging();
                    this._tField3 = value;
                    this.SendPropertyChanged("tField3");
                }
            }
        }
        
        /// <summary>
        /// Nullable date slot, sent positionally after tField3.
        /// </summary>
        [Column(Storage = "_tField4", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tField4
        {
            get
            {
                return this._tField4;
            }
            set
            {
                if ((this._tField4 != value))
                {
                    this.SendPropertyChanging();
                    this._tField4 = value;
                    this.SendPropertyChanged("tField4");
                }
            }
        }
        
        /// <summary>
        /// Fifth date slot.
        /// </summary>
        [Column(Storage = "_tField5", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tField5
        {
            get
            {
                return this._tField5;
            }
            set
            {
                if ((this._tField5 != value))
                {
                    this.SendPropertyChanging();
                    this._tField5 = value;
                    this.SendPropertyChanged("tField5");
                }
            }
        }
        
        /// <summary>
        /// Nullable date slot. Two assignments of the same instant count as equal and fire nothing
        /// the second time.
        /// </summary>
        [Column(Storage = "_tField6", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tField6
        {
            get
            {
                return this._tField6;
            }
            set
            {
                if ((this._tField6 != value))
                {
                    this.SendPropertyChanging();
                    this._tField6 = value;
                    this.SendPropertyChanged("tField6");
                }
            }
        }
        
        /// <summary>
        /// Seventh date slot.
        /// </summary>
        [Column(Storage = "_tField7", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tField7
        {
            get
            {
                return this._tField7;
            }
            set
            {
                if ((this._tField7 != value))
                {
                    this.SendPropertyChanging();
                    this._tField7 = value;
                    this.SendPropertyChanged("tField7");
                }
            }
        }
        
        /// <summary>
        /// Eighth date slot, mapped as a plain DateTime column.
        /// </summary>
        [Column(Storage = "_tField8", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tField8
        {
            get
            {
                return this._tField8;
            }
            set
            {
                if ((this._tField8 != value))
                {
                    this.SendPropertyChanging();
                    this._tField8 = value;
                    this.SendPropertyChanged("tField8");
                }
            }
        }
        
        /// <summary>
        /// Ninth date slot.
        /// </summary>
        [Column(Storage = "_tField9", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tField9
        {
            get
            {
                return this._tField9;
            }
            set
            {
                if ((this._tField9 != value))
                {
                    this.SendPropertyChanging();
                    this._tField9 = value;
                    this.SendPropertyChanged("tField9");
                }
            }
        }
        
        /// <summary>
        /// Last date slot. Next in the argument lists come the ten decimal values.
        /// </summary>
        [Column(Storage = "_tField10", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tField10
        {
            get
            {
                return this._tField10;
            }
            set
            {
                if ((this._tField10 != value))
                {
                    this.SendPropertyChanging();
                    this._tField10 = value;
                    this.SendPropertyChanged("tField10");
                }
            }
        }
        
        /// <summary>
        /// Decimal(18,0) holds whole numbers of up to 18 digits, so a value such as 12.7 cannot be
        /// kept with its fraction in this column.
        /// </summary>
        [Column(Storage = "_nField1", DbType = "Decimal(18,0)")]
        public System.Nullable<decimal> nField1
        {
            get
            {
                return this._nField1;
            }
            set
            {
                if ((this._nField1 != value))
                {
                    this.SendPropertyChanging();
                    this._nField1 = value;
                    this.SendPropertyChanged("nField1");
                }
            }
        }
        
        /// <summary>
        /// Also scale 0, so only the integer part of a value fits the column's declared type.
        /// </summary>
        [Column(Storage = "_nField2", DbType = "Decimal(18,0)")]
        public System.Nullable<decimal> nField2
        {
            get
            {
                return this._nField2;
            }
            set
            {
                if ((this._nField2 != value))
                {
                    this.SendPropertyChanging();
                    this._nField2 = value;
                    this.SendPropertyChanged("nField2");
                }
            }
        }
        
        /// <summary>
        /// Third whole-number decimal slot, limited to 18 digits.
        /// </summary>
        [Column(Storage = "_nField3", DbType = "Decimal(18,0)")]
        public System.Nullable<decimal> nField3
        {
            get
            {
                return this._nField3;
            }
            set
            {
                if ((this._nField3 != value))
                {
                    this.SendPropertyChanging();
                    this._nField3 = value;
                    this.SendPropertyChanged("nField3");
                }
            }
        }
        
        /// <summary>
        /// Decimal(18,2) keeps two places after the point and up to 16 before it. For example,
        /// 1234.56 fits exactly, while 1234.567 has one digit more than the column holds.
        /// </summary>
        [Column(Storage = "_nField4", DbType = "Decimal(18,2)")]
        public System.Nullable<decimal> nField4
        {
            get
            {
                return this._nField4;
            }
            set
            {
                if ((this._nField4 != value))
                {
                    this.SendPropertyChanging();
                    this._nField4 = value;
                    this.SendPropertyChanged("nField4");
                }
            }
        }
        
        /// <summary>
        /// Two-decimal slot with the same range as nField4.
        /// </summary>
        [Column(Storage = "_nField5", DbType = "Decimal(18,2)")]
        public System.Nullable<decimal> nField5
        {
            get
            {
                return this._nField5;
            }
            set
            {
                if ((this._nField5 != value))
                {
                    this.SendPropertyChanging();
                    this._nField5 = value;
                    this.SendPropertyChanged("nField5");
                }
            }
        }
        
        /// <summary>
        /// Last of the two-decimal slots.
        /// </summary>
        [Column(Storage = "_nField6", DbType = "Decimal(18,2)")]
        public System.Nullable<decimal> nField6
        {
            get
            {
                return this._nField6;
            }
            set
            {
                if ((this._nField6 != value))
                {
                    this.SendPropertyChanging();
                    this._nField6 = value;
                    this.SendPropertyChanged("nField6");
                }
            }
        }
        
        /// <summary>
        /// Decimal(18,6) keeps six fractional digits, leaving 12 digits for the integer part. The
        /// largest integer part that fits is therefore 999999999999.
        /// </summary>
        [Column(Storage = "_nField7", DbType = "Decimal(18,6)")]
        public System.Nullable<decimal> nField7
        {
            get
            {
                return this._nField7;
            }
            set
            {
                if ((this._nField7 != value))
                {
                    this.SendPropertyChanging();
                    this._nField7 = value;
                    this.SendPropertyChanged("nField7");
                }
            }
        }
        
        /// <summary>
        /// Six-decimal slot like nField7.
        /// </summary>
        [Column(Storage = "_nField8", DbType = "Decimal(18,6)")]
        public System.Nullable<decimal> nField8
        {
            get
            {
                return this._nField8;
            }
            set
            {
                if ((this._nField8 != value))
                {
                    this.SendPropertyChanging();
                    this._nField8 = value;
                    this.SendPropertyChanged("nField8");
                }
            }
        }
        
        /// <summary>
        /// Six-decimal slot. This is the last of the scale-6 group.
        /// </summary>
        [Column(Storage = "_nField9", DbType = "Decimal(18,6)")]
        public System.Nullable<decimal> nField9
        {
            get
            {
                return this._nField9;
            }
            set
            {
                if ((this._nField9 != value))
                {
                    this.SendPropertyChanging();
                    this._nField9 = value;
                    this.SendPropertyChanged("nField9");
                }
            }
        }
        
        /// <summary>
        /// Back to scale 0: nField10 holds whole numbers like nField1 to nField3, not six decimals
        /// like its neighbours.
        /// </summary>
        [Column(Storage = "_nField10", DbType = "Decimal(18,0)")]
        public System.Nullable<decimal> nField10
        {
            get
            {
                return this._nField10;
            }
            set
            {
                if ((this._nField10 != value))
                {
                    this.SendPropertyChanging();
                    this._nField10 = value;
                    this.SendPropertyChanged("nField10");
                }
            }
        }
        
        /// <summary>
        /// A nullable integer slot. SQL Int and C# int share the range from -2147483648 to
        /// 2147483647, so any int value fits.
        /// </summary>
        [Column(Storage = "_lField1", DbType = "Int")]
        public System.Nullable<int> lField1
        {
            get
            {
                return this._lField1;
            }
            set
            {
                // Nullable int comparison: changing from null to 0 counts as a change, because
                // null and 0 are different values.
                if ((this._lField1 != value))
                {
                    this.SendPropertyChanging();
                    this._lField1 = value;
                    this.SendPropertyChanged("lField1");
                }
            }
        }
        
        /// <summary>
        /// Second integer slot.
        /// </summary>
        [Column(Storage = "_lField2", DbType = "Int")]
        public System.Nullable<int> lField2
        {
            get
            {
                return this._lField2;
            }
            set
            {
                if ((this._lField2 != value))
                {
                    this.SendPropertyChanging();
                    this._lField2 = value;
                    this.SendPropertyChanged("lField2");
                }
            }
        }
        
        /// <summary>
        /// Third integer slot, nullable.
        /// </summary>
        [Column(Storage = "_lField3", DbType = "Int")]
        public System.Nullable<int> lField3
        {
            get
            {
                return this._lField3;
            }
            set
            {
                if ((this._lField3 != value))
                {
                    this.SendPropertyChanging();
                    this._lField3 = value;
                    this.SendPropertyChanged("lField3");
                }
            }
        }
        
        /// <summary>
        /// Fourth integer slot.
        /// </summary>
        [Column(Storage = "_lField4", DbType = "Int")]
        public System.Nullable<int> lField4
        {
            get
            {
                return this._lField4;
            }
            set
            {
                if ((this._lField4 != value))
                {
                    this.SendPropertyChanging();
                    this._lField4 = value;
                    this.SendPropertyChanged("lField4");
                }
            }
        }
        
        /// <summary>
        /// Fifth integer slot.
        /// </summary>
        [Column(Storage = "_lField5", DbType = "Int")]
        public System.Nullable<int> lField5
        {
            get
            {
                return this._lField5;
            }
            set
            {
                if ((this._lField5 != value))
                {
                    this.SendPropertyChanging();
                    this._lField5 = value;
                    this.SendPropertyChanged("lField5");
                }
            }
        }
        
        /// <summary>
        /// Sixth integer slot.
        /// </summary>
        [Column(Storage = "_lField6", DbType = "Int")]
        public System.Nullable<int> lField6
        {
            get
            {
                return this._lField6;
            }
            set
            {
                if ((this._lField6 != value))
                {
                    this.SendPropertyChanging();
                    this._lField6 = value;
                    this.SendPropertyChanged("lField6");
                }
            }
        }
        
        /// <summary>
        /// Seventh integer slot.
        /// </summary>
        [Column(Storage = "_lField7", DbType = "Int")]
        public System.Nullable<int> lField7
        {
            get
            {
                return this._lField7;
            }
            set
            {
                if ((this._lField7 != value))
                {
                    this.SendPropertyChanging();
                    this._lField7 = value;
                    this.SendPropertyChanged("lField7");
                }
            }
        }
        
        /// <summary>
        /// Eighth integer slot.
        /// </summary>
        [Column(Storage = "_lField8", DbType = "Int")]
        public System.Nullable<int> lField8
        {
            get
            {
                return this._lField8;
            }
            set
            {
                if ((this._lField8 != value))
                {
                    this.SendPropertyChanging();
                    this._lField8 = value;
                    this.SendPropertyChanged("lField8");
                }
            }
        }
        
        /// <summary>
        /// Ninth integer slot.
        /// </summary>
        [Column(Storage = "_lField9", DbType = "Int")]
        public System.Nullable<int> lField9
        {
            get
            {
                return this._lField9;
            }
            set
            {
                if ((this._lField9 != value))
                {
                    this.SendPropertyChanging();
                    this._lField9 = value;
                    this.SendPropertyChanged("lField9");
                }
            }
        }
        
        /// <summary>
        /// Last integer slot. Next in the argument lists come the two long-text fields.
        /// </summary>
        [Column(Storage = "_lField10", DbType = "Int")]
        public System.Nullable<int> lField10
        {
            get
            {
                return this._lField10;
            }
            set
            {
                if ((this._lField10 != value))
                {
                    this.SendPropertyChanging();
                    this._lField10 = value;
                    this.SendPropertyChanged("lField10");
                }
            }
        }
        
        /// <summary>
        /// NVarChar(MAX) with no StringLength attribute, so no length check is applied in
        /// validation.
        /// </summary>
        [Column(Storage = "_mField1", DbType = "NVarChar(MAX)")]
        public string mField1
        {
            get
            {
                return this._mField1;
            }
            set
            {
                // Long texts are compared in full on each assignment, so setting a very large
                // string repeatedly costs a full comparison each time.
                if ((this._mField1 != value))
                {
                    this.SendPropertyChanging();
                    this._mField1 = value;
                    this.SendPropertyChanged("mField1");
                }
            }
        }
        
        /// <summary>
        /// Second long-text slot. It is sent to the procedures just before the status flags.
        /// </summary>
        [Column(Storage = "_mField2", DbType = "NVarChar(MAX)")]
        public string mField2
        {
            get
            {
                return this._mField2;
            }
            set
            {
                if ((this._mField2 != value))
                {
                    this.SendPropertyChanging();
                    this._mField2 = value;
                    this.SendPropertyChanged("mField2");
                }
            }
        }

        /// <summary>
        /// Overrides the base flag. The list filter treats 0 as inactive and every other value as
        /// active, and the int column cannot be null.
        /// </summary>
        [Required()]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get
            {
                return this._lActive;
            }
            set
            {
                // Flags compare as plain ints, so setting 1 over 1 is a no-op.
                if ((this._lActive != value))
                {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                }
            }
        }
        
        /// <summary>
        /// A value of 0 means not deleted. Any other value hides the row from the default predicate
        /// list.
        /// </summary>
        [Required()]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get
            {
                return this._lDeleted;
            }
            set
            {
                // Setting this flag does not remove the row; only Delete calls the delete
                // procedure.
                if ((this._lDeleted != value))
                {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }
        
        /// <summary>
        /// Approval flag passed to both insert and update. None of the shown queries filters on it.
        /// </summary>
        [Required()]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get
            {
                return this._lApproved;
            }
            set
            {
                // Changing approval raises the same notices as any other column.
                if ((this._lApproved != value))
                {
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                }
            }
        }
        
        /// <summary>
        /// Passed to both insert and update along with the other flags.
        /// </summary>
        [Required()]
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
        /// Add-stamp facility. Insert sends it, so it must be set (by UpdateControlFields or the
        /// caller) before the procedure runs.
        /// </summary>
        [Required()]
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
        
        /// <summary>
        /// Add-stamp user, sent with Insert right after the facility ID.
        /// </summary>
        [Required()]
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
        
        /// <summary>
        /// Add time is mapped and NOT NULL, but Insert does not pass it, so its stored value comes
        /// from the database side rather than from this property.
        /// </summary>
        [Required()]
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
        
        /// <summary>
        /// Update-stamp facility, sent by both Update and Delete.
        /// </summary>
        [Required()]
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
        
        /// <summary>
        /// Update-stamp user. Delete passes it before the facility ID, while Update passes it
        /// after.
        /// </summary>
        [Required()]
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
        
        /// <summary>
        /// Update time is mapped but not passed by Update, so the value read back depends on the
        /// database.
        /// </summary>
        [Required()]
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
        
        /// <summary>
        /// Overrides a base member and maps to a NOT NULL column that none of the shown write
        /// procedures receive.
        /// </summary>
        [Required()]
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
        
        /// <summary>
        /// A nullable system update time, filled only when rows are read back through the mapping.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime")]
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
        /// Optional import identifier. Null is a normal value and is forwarded as such.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier")]
        public System.Nullable<System.Guid> nImportUID
        {
            get
            {
                return this._nImportUID;
            }
            set
            {
                // Nullable Guid comparison is by value, and null against null counts as equal.
                if ((this._nImportUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }
        
        /// <summary>
        /// Hidden from both JSON serializers so serializing a PartEx does not pull in, or loop
        /// through, the related Part. EditorBrowsable(Never) hides the property from IntelliSense.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Part_PartEx", Storage = "_Part", ThisKey = "nPartUID", OtherKey = "nPartUID", IsForeignKey = true)]
        public Part Part
        {
            // ThisKey and OtherKey both use nPartUID, so the related Part is the one whose key
            // equals this row's nPartUID.
            get
            {
                return this._Part;
            }
            // A plain assignment with no change notices. It also does not copy the Part's key into
            // nPartUID, so Insert and Update keep sending whatever nPartUID holds.
            set
            {
                this._Part = value;
            }
        }
    }
}
