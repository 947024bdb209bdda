/*
 * Maps rows of the dbo.ProcedureEx table, which holds generic extra columns (text, date, decimal,
 * integer and long-text slots) tied to one Procedure row through nProcedureUID, plus status and
 * audit columns. Reads come from the stored procedures spl_ProcedureEx_RETRIEVE and
 * spl_ProcedureEx_LIST, or from a LINQ to SQL query on the table when a predicate is given. Each
 * public reader opens and disposes its own CymeToDataContext and calls an internal overload that
 * takes a context, so code already holding a context can share it. Writes go through the Insert,
 * Update and Delete overrides, which pass property values to stored procedures. Insert and Update
 * first call UpdateControlFields. Every column property raises changing and changed notifications,
 * but only when the new value differs from the stored one.
 */
namespace bravator.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using bravator.Helpers;
    using System.Web.Script.Serialization;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;

    /// <summary>
    /// DataServiceKey names nProcedureExUID as the entity key for WCF Data Services. The Table
    /// attribute binds the class to dbo.ProcedureEx for LINQ to SQL, which the predicate-based
    /// GetList relies on when it queries db.ProcedureEx.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nProcedureExUID")]
    [System.Data.Linq.Mapping.Table(Name = "dbo.ProcedureEx")]
    public class ProcedureEx : MetTrackModel     {
        /// <summary>
        /// Runs once, before the first use of the type. It registers a type description provider
        /// for ProcedureEx, so attribute lookups made through TypeDescriptor, such as
        /// data-annotation validation, go through AssociatedMetadataTypeTypeDescriptionProvider
        /// instead of plain reflection.
        /// </summary>
        static ProcedureEx()
        {
            // The registration is process-wide and applies to every later TypeDescriptor query for
            // this type, not only to instances created after this point.
            System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(ProcedureEx)), typeof(ProcedureEx));
        }

        /// <summary>
        /// These backing fields are named in the Storage setting of each Column attribute. LINQ to
        /// SQL writes materialized values straight into them, so loading a row does not pass
        /// through the setters and raises no change notifications.
        /// </summary>
        private System.Guid _nProcedureExUID;
        private System.Guid _nProcedureUID;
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
        private System.Nullable<System.DateTime> _tField1;
        private System.Nullable<System.DateTime> _tField2;
        private System.Nullable<System.DateTime> _tField3;
        private System.Nullable<System.DateTime> _tField4;
        private System.Nullable<System.DateTime> _tField5;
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
        private string _mField1;
        private string _mField2;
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
        /// This is a plain reference, not an EntityRef, so the Procedure getter returns the field
        /// exactly as it stands; this class does no lazy loading of the parent row.
        /// </summary>
        private bravator.Models.Procedure _Procedure;

        /// <summary>
        /// Each new instance starts with its key set to GuidHelper.KnownGuids.GuidNewRecord instead
        /// of a freshly generated Guid. Insert later overwrites it with the key the insert
        /// procedure returns. Until then, PrimaryKey reports the GuidNewRecord value.
        /// </summary>
        public ProcedureEx()
        {
            nProcedureExUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// The table name, key name and key value below are fixed or derived from other members, so
        /// they are excluded from Json.NET and JavaScriptSerializer output and never appear in
        /// serialized records.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string TableName { get { return "ProcedureEx"; } }
        [JsonIgnore, ScriptIgnore]
        public override string PrimaryKeyName { get { return "nProcedureExUID"; } }
        /// <summary>
        /// Returns the live nProcedureExUID, so it reflects the key set by the constructor before
        /// Insert and the returned key after Insert.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override System.Guid PrimaryKey { get { return nProcedureExUID; } }

        /// <summary>
        /// The context is disposed as soon as the call returns. This works because FirstOrDefault
        /// in the overload below fully materializes the entity first. The result is null when the
        /// procedure returns no row.
        /// </summary>
        public static ProcedureEx Retrieve(System.Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Only the first row the procedure yields is kept, and any further rows are ignored. Pass
        /// an existing context to run the lookup inside the caller's unit of work.
        /// </summary>
        internal static ProcedureEx Retrieve(System.Guid id, CymeToDataContext db)
        {
            return db.spl_ProcedureEx_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The returned IQueryable wraps an in-memory list, not a live database query. Any Where or
        /// OrderBy a caller adds runs in memory through LINQ to Objects after every row the
        /// procedure returned has been loaded.
        /// </summary>
        public static IQueryable<ProcedureEx> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// The bool becomes the integer flag the list procedure expects (true to 1, false to 0).
        /// Which rows count as inactive is decided inside the procedure, not here.
        /// </summary>
        internal static IQueryable<ProcedureEx> GetList(bool includeInactive, CymeToDataContext db)
        {
            // ToList forces the procedure to run and be read completely before returning. Without
            // it, the public overload would hand back a sequence bound to a context that has
            // already been disposed.
            return db.spl_ProcedureEx_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the parameterless overload, this one builds a LINQ to SQL query against the
        /// mapped table. The predicate must therefore be translatable to SQL: a call to an
        /// arbitrary C# method inside it fails at execution time instead of running in memory.
        /// </summary>
        public static IEnumerable<ProcedureEx> GetList(System.Linq.Expressions.Expression<Func<ProcedureEx, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The active filter is written here in the query and does not come from the list
        /// procedure. So with includeInactive false, the two GetList families may disagree if the
        /// procedure's own rule differs from lDeleted == 0 &amp;&amp; lActive != 0.
        /// </summary>
        internal static IEnumerable<ProcedureEx> GetList(System.Linq.Expressions.Expression<Func<ProcedureEx, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive true, every row matching the predicate is returned, including
            // rows whose lDeleted is nonzero.
            if (includeInactive)
            {
                var obs = from ob in db.ProcedureEx.Where(predicate)
                          select ob;
                // The list is materialized before the public overload disposes the context, so
                // callers can enumerate it afterwards.
                return obs.ToList();
            }
            else
            {
                // Both conditions are added to the same SQL WHERE as the predicate. Worked
                // example: lActive 2 with lDeleted 0 is kept, because any nonzero lActive counts.
                // lActive 1 with lDeleted 1 is dropped, and so is lActive 0 with lDeleted 0.
                var obs = (from ob in db.ProcedureEx.Where(predicate)
                           where ob.lDeleted == 0 && ob.lActive != 0
                           select ob);
                return obs.ToList();
            }
        }

        /// <summary>
        /// Writes this object as a new row and adopts the key the procedure generates.
        /// nProcedureExUID is not among the arguments, so any key set beforehand is ignored. Insert
        /// sends the add facility and user but not tAddTime, tUpdateTime, tMobileTime or
        /// tSystemUpdateTime.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Must run before the procedure call, because whatever it stamps on this object's
            // status and audit properties is read into the argument list below. Moving it after
            // the call would send the unstamped values.
            this.UpdateControlFields(db, StampType.AddStamp);
            // The output parameter is seeded with the new-record marker and passed by reference.
            // The procedure replaces it with the key of the inserted row.
            System.Nullable<System.Guid> Result = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_ProcedureEx_INSERT(nProcedureUID,
            cField1,
            cField2,
            cField3,
            cField4,
            cField5,
            cField6,
            cField7,
            cField8,
            cField9,
            cField10,
            tField1,
            tField2,
            tField3,
            tField4,
            tField5,
            nField1,
            nField2,
            nField3,
            nField4,
            nField5,
            nField6,
            nField7,
            nField8,
            nField9,
            nField10,
            lField1,
            lField2,
            lField3,
            lField4,
            lField5,
            lField6,
            lField7,
            lField8,
            lField9,
            lField10,
            mField1,
            mField2,
            lActive,
            lDeleted,
            lApproved,
            lAdded,
            nAddFacilityUID,
            nAddUserUID,
            nImportUID,
            ref Result);
            // Copying the returned key onto the object makes PrimaryKey and later Update or Delete
            // calls target the new row. If the procedure left the output null, this cast throws
            // InvalidOperationException and the object keeps its old key.
            nProcedureExUID = (Guid)Result;
            return (Guid)Result;
        }

        /// <summary>
        /// Sends every column value, keyed by nProcedureExUID, after stamping update control
        /// fields. Only the update facility and user are passed as audit values; the add facility,
        /// add user and all time columns are not sent. It returns true once the call completes, and
        /// the procedure's outcome is not read.
        /// </summary>
        internal override Boolean Update(CymeToDataContext db)
        {
            // Stamps first for the same reason as in Insert: the arguments are read from the
            // properties after the stamp. Here the UpdateStamp kind is used instead of AddStamp.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ProcedureEx_UPDATE(nProcedureExUID,
            nProcedureUID,
            cField1,
            cField2,
            cField3,
            cField4,
            cField5,
            cField6,
            cField7,
            cField8,
            cField9,
            cField10,
            tField1,
            tField2,
            tField3,
            tField4,
            tField5,
            nField1,
            nField2,
            nField3,
            nField4,
            nField5,
            nField6,
            nField7,
            nField8,
            nField9,
            nField10,
            lField1,
            lField2,
            lField3,
            lField4,
            lField5,
            lField6,
            lField7,
            lField8,
            lField9,
            lField10,
            mField1,
            mField2,
            lActive,
            lDeleted,
            lApproved,
            lAdded,
            nUpdateFacilityUID,
            nUpdateUserUID,
            nImportUID);
            return true; ;
        }

        /// <summary>
        /// Deletion is keyed by nProcedureExUID and also passes the update user and facility. Those
        /// are sent as they currently stand, since no stamping step runs before this call. The byte
        /// returned is whatever the procedure puts in its output parameter, starting from 0. A null
        /// output makes the cast throw InvalidOperationException.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            System.Nullable<Byte> Result = 0;
            db.spl_ProcedureEx_DELETE(nProcedureExUID, nUpdateUserUID, nUpdateFacilityUID, ref Result);
            return (byte)Result;
        }

        /// <summary>
        /// This is the mapped primary key. With UpdateCheck.Never, LINQ to SQL leaves it out of
        /// optimistic-concurrency comparisons. Required never rejects a Guid, even Guid.Empty,
        /// because RequiredAttribute only fails on null or on blank strings.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nProcedureExUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public System.Guid nProcedureExUID
        {
            get
            {
                return this._nProcedureExUID;
            }
            set
            {
                // Guid comparison is by value. Assigning the same key again raises no notification
                // and changes nothing.
                if ((this._nProcedureExUID != value))
                {
                    // The changing notification is sent before the field is written and the
                    // changed notification after it, so a listener sees the old value first and
                    // the new value second. Every property setter below repeats this order.
                    this.SendPropertyChanging();
                    this._nProcedureExUID = value;
                    this.SendPropertyChanged("nProcedureExUID");
                }
            }
        }

        /// <summary>
        /// The Procedure association below matches on this same column. A new instance holds
        /// Guid.Empty here until it is assigned, and Required still passes for that value, so it
        /// must be set explicitly before Insert. Insert and Update send this Guid, not the
        /// Procedure reference.
        /// </summary>
        [ForeignKey("Procedure", "Procedures", "nProcedureUID"), Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nProcedureUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nProcedureUID
        {
            get
            {
                return this._nProcedureUID;
            }
            set
            {
                if ((this._nProcedureUID != value))
                {
                    this.SendPropertyChanging();
                    this._nProcedureUID = value;
                    this.SendPropertyChanged("nProcedureUID");
                }
            }
        }

        /// <summary>
        /// StringLength(50) mirrors the NVarChar(50) column. It only takes effect where
        /// data-annotation validation runs, because the setter accepts longer text. The != test is
        /// an ordinal value comparison, so null to "" does count as a change.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField1", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField1
        {
            get
            {
                return this._cField1;
            }
            set
            {
                if ((this._cField1 != value))
                {
                    this.SendPropertyChanging();
                    this._cField1 = value;
                    this.SendPropertyChanged("cField1");
                }
            }
        }

        /// <summary>
        /// This follows the same 50-character rule and the same notification pattern as cField1.
        /// All ten text slots up to cField10 are sent by both Insert and Update in numeric order.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField2", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField2
        {
            get
            {
                return this._cField2;
            }
            set
            {
                if ((this._cField2 != value))
                {
                    this.SendPropertyChanging();
                    this._cField2 = value;
                    this.SendPropertyChanged("cField2");
                }
            }
        }

        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField3", DbType = "NVarChar(50)", CanBeNull = true)]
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

        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField4", DbType = "NVarChar(50)", CanBeNull = true)]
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

        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField5", DbType = "NVarChar(50)", CanBeNull = true)]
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
        /// As with the other cField properties, null is allowed by both the column and the setter.
        /// Changing from null to any string, including an empty one, raises both notifications.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField6", DbType = "NVarChar(50)", CanBeNull = true)]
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

        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField7", DbType = "NVarChar(50)", CanBeNull = true)]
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

        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField8", DbType = "NVarChar(50)", CanBeNull = true)]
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

        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField9", DbType = "NVarChar(50)", CanBeNull = true)]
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
        /// This is the last of the ten 50-character slots. The slot after it in the procedure
        /// argument lists is tField1, so adding a text slot means changing both stored-procedure
        /// calls.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField10", DbType = "NVarChar(50)", CanBeNull = true)]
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
        /// This nullable date maps to a SQL datetime column, which cannot hold dates before the
        /// year 1753. Lifted comparison means null replaced by null raises nothing, while null to a
        /// date or a date to null raises both notifications.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tField1", DbType = "DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tField1
        {
            get
            {
                return this._tField1;
            }
            set
            {
                if ((this._tField1 != value))
                {
                    this.SendPropertyChanging();
                    this._tField1 = value;
                    this.SendPropertyChanged("tField1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tField2", DbType = "DateTime", CanBeNull = true)]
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
        /// This uses the same datetime mapping and null handling as tField1. All five date slots
        /// are passed to Insert and Update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tField3", DbType = "DateTime", CanBeNull = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tField4", DbType = "DateTime", CanBeNull = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tField5", DbType = "DateTime", CanBeNull = true)]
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
        /// The column keeps two decimal places, but the setter stores the value unchanged. A value
        /// such as 1.239 may therefore read back from the database with a different scale than it
        /// had in memory. nField2 shares this precision.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField1", DbType = "Decimal(18,2)", CanBeNull = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField2", DbType = "Decimal(18,2)", CanBeNull = true)]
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
        /// nField3 through nField5 use Decimal(18,6), so they keep six decimal places instead of
        /// the two kept by nField1 and nField2.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField3", DbType = "Decimal(18,6)", CanBeNull = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField4", DbType = "Decimal(18,6)", CanBeNull = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField5", DbType = "Decimal(18,6)", CanBeNull = true)]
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
        /// nField6 through nField10 use Decimal(18,0), so the column keeps no fractional part. A
        /// value such as 2.5 cannot be stored as written, even though the setter accepts it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField6", DbType = "Decimal(18,0)", CanBeNull = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField7", DbType = "Decimal(18,0)", CanBeNull = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField8", DbType = "Decimal(18,0)", CanBeNull = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField9", DbType = "Decimal(18,0)", CanBeNull = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField10", DbType = "Decimal(18,0)", CanBeNull = true)]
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
        /// This nullable int maps to a nullable Int column. The ten lField slots are independent of
        /// the lActive, lDeleted, lApproved and lAdded status columns that follow them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField1", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lField1
        {
            get
            {
                return this._lField1;
            }
            set
            {
                if ((this._lField1 != value))
                {
                    this.SendPropertyChanging();
                    this._lField1 = value;
                    this.SendPropertyChanged("lField1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField2", DbType = "Int", CanBeNull = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField3", DbType = "Int", CanBeNull = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField4", DbType = "Int", CanBeNull = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField5", DbType = "Int", CanBeNull = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField6", DbType = "Int", CanBeNull = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField7", DbType = "Int", CanBeNull = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField8", DbType = "Int", CanBeNull = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField9", DbType = "Int", CanBeNull = true)]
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
        /// This is the last integer slot. In both procedure calls it is followed by mField1 and
        /// mField2.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField10", DbType = "Int", CanBeNull = true)]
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
        /// This long-text slot maps to NVarChar(MAX). It has no StringLength attribute, unlike the
        /// cField slots, so annotation validation puts no length limit on it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_mField1", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mField1
        {
            get
            {
                return this._mField1;
            }
            set
            {
                if ((this._mField1 != value))
                {
                    this.SendPropertyChanging();
                    this._mField1 = value;
                    this.SendPropertyChanged("mField1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_mField2", DbType = "NVarChar(MAX)", CanBeNull = true)]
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
        /// This overrides the base-class member and is stored as an int. The predicate-based
        /// GetList counts any nonzero value as active. Whatever UpdateControlFields sets here is
        /// what Insert and Update send.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// The predicate-based GetList keeps a row only when this is exactly 0. Delete does not
        /// change this property on the object; it only calls the delete procedure.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// This is sent unchanged by both Insert and Update. No query in this class filters on it.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// Like lApproved, this is passed to both write procedures after the control-field stamp
        /// and is read nowhere else in this class.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// The add facility and the add user below are sent only by Insert. Update passes the
        /// update facility and update user instead, so changing these on an existing row has no
        /// effect through Update.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
        /// No write method here sends this value to a procedure. Its default is DateTime.MinValue
        /// until it is loaded from a row or set elsewhere.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// This is passed by both Update and Delete. Because Delete does not stamp, it sends
        /// whatever value the last stamp or load left here.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
        /// This is shared by Update and Delete, like nUpdateFacilityUID. Insert sends the add user
        /// instead.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
        /// Like tAddTime, this is never sent to a procedure, so setting it on the object does not
        /// change the stored row through these write methods.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// This is mapped as a NOT NULL datetime but is not an argument of Insert, Update or
        /// Delete.
        /// </summary>
        [Required]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// This nullable audit time is mapped for reads only within this class; none of the write
        /// procedures receives it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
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
        /// This is optional, and null is passed through to both Insert and Update as a null
        /// parameter. It is the last argument before Insert's key output.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nImportUID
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
        /// The association joins on nProcedureUID on both sides. The setter only stores the
        /// reference: it raises no notifications and does not copy the parent's key into
        /// nProcedureUID. Assigning a different Procedure alone therefore does not change what
        /// Insert or Update writes.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Procedure_ProcedureEx", Storage = "_Procedure", ThisKey = "nProcedureUID", OtherKey = "nProcedureUID", IsForeignKey = true)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never), JsonIgnore, ScriptIgnore]
        public bravator.Models.Procedure Procedure
        {
            get
            {
                return this._Procedure;
            }
            set
            {
                this._Procedure = value;
            }
        }

    }

}
