/*
 * Maps one row of the dbo.PointExLogicals table to an object with a Guid key, a Guid link to a
 * Point row, sixty nullable integer columns, and audit and status columns declared as overrides of
 * the base model. Reads go either through stored procedures (one row by key, or a list chosen by
 * an active flag) or through a LINQ to SQL query on the context's PointExLogicals table with a
 * caller's predicate. Inserts, updates and deletes each call one stored procedure, and Insert and
 * Update first ask the base class to stamp the control columns. Every column setter raises the
 * changing and changed notifications around its assignment. The public read methods open and
 * dispose their own context, so rows are materialized before they are returned.
 */
namespace bravator.Models
{
    using GuidHelper;
    using Helpers;
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.Services.Common;
    using System.Linq;
    using System.Web.Script.Serialization;

    /// <summary>
    /// Class for PointExLogical table object.
    /// </summary>
    [DataServiceKey("nPointExLogicalUID"), Table(Name = "dbo.PointExLogicals")]
    public class PointExLogical : MetTrackModel
    {
        #region Fields

        /// <summary>
        /// Primary key value. The constructor sets it to KnownGuids.GuidNewRecord, and Insert
        /// overwrites it with the key the insert procedure writes back.
        /// </summary>
        private System.Guid _nPointExLogicalUID;

        /// <summary>
        /// Key of the owning Point row. The Point association below joins on this value, and
        /// assigning Point does not change it.
        /// </summary>
        private System.Guid _nPointUID;

        /// <summary>
        /// Backing field for lField001. It and the fields that follow, up to _lField060, are
        /// nullable, so a null here stands for a NULL in the Int column, not zero.
        /// </summary>
        private System.Nullable<int> _lField001;

        private System.Nullable<int> _lField002;

        private System.Nullable<int> _lField003;

        private System.Nullable<int> _lField004;

        private System.Nullable<int> _lField005;

        private System.Nullable<int> _lField006;

        private System.Nullable<int> _lField007;

        private System.Nullable<int> _lField008;

        private System.Nullable<int> _lField009;

        private System.Nullable<int> _lField010;

        private System.Nullable<int> _lField011;

        private System.Nullable<int> _lField012;

        private System.Nullable<int> _lField013;

        private System.Nullable<int> _lField014;

        private System.Nullable<int> _lField015;

        private System.Nullable<int> _lField016;

        private System.Nullable<int> _lField017;

        private System.Nullable<int> _lField018;

        private System.Nullable<int> _lField019;

        private System.Nullable<int> _lField020;

        private System.Nullable<int> _lField021;

        private System.Nullable<int> _lField022;

        private System.Nullable<int> _lField023;

        private System.Nullable<int> _lField024;

        private System.Nullable<int> _lField025;

        private System.Nullable<int> _lField026;

        private System.Nullable<int> _lField027;

        private System.Nullable<int> _lField028;

        private System.Nullable<int> _lField029;

        private System.Nullable<int> _lField030;

        private System.Nullable<int> _lField031;

        private System.Nullable<int> _lField032;

        private System.Nullable<int> _lField033;

        private System.Nullable<int> _lField034;

        private System.Nullable<int> _lField035;

        private System.Nullable<int> _lField036;

        private System.Nullable<int> _lField037;

        private System.Nullable<int> _lField038;

        private System.Nullable<int> _lField039;

        private System.Nullable<int> _lField040;

        private System.Nullable<int> _lField041;

        private System.Nullable<int> _lField042;

        private System.Nullable<int> _lField043;

        private System.Nullable<int> _lField044;

        private System.Nullable<int> _lField045;

        private System.Nullable<int> _lField046;

        private System.Nullable<int> _lField047;

        private System.Nullable<int> _lField048;

        private System.Nullable<int> _lField049;

        private System.Nullable<int> _lField050;

        private System.Nullable<int> _lField051;

        private System.Nullable<int> _lField052;

        private System.Nullable<int> _lField053;

        private System.Nullable<int> _lField054;

        private System.Nullable<int> _lField055;

        private System.Nullable<int> _lField056;

        private System.Nullable<int> _lField057;

        private System.Nullable<int> _lField058;

        private System.Nullable<int> _lField059;

        private System.Nullable<int> _lField060;

        /// <summary>
        /// Integer status flags rather than booleans. The predicate overload of GetList treats a
        /// row as current only when _lActive is non-zero and _lDeleted is exactly zero.
        /// </summary>
        private int _lActive;

        private int _lDeleted;

        private int _lApproved;

        /// <summary>
        /// _lAdded is sent to both the insert and update procedures, together with _lActive,
        /// _lDeleted and _lApproved.
        /// </summary>
        private int _lAdded;

        /// <summary>
        /// Audit values for the add. The insert procedure receives the facility and user keys but
        /// no time value.
        /// </summary>
        private System.Guid _nAddFacilityUID;

        private System.Guid _nAddUserUID;

        private System.DateTime _tAddTime;

        /// <summary>
        /// Audit values for the last change. Update sends the facility and user keys, and Delete
        /// sends the same two in user-then-facility order.
        /// </summary>
        private System.Guid _nUpdateFacilityUID;

        private System.Guid _nUpdateUserUID;

        private System.DateTime _tUpdateTime;

        /// <summary>
        /// _tMobileTime and _tSystemUpdateTime are mapped columns, but none of the three write
        /// procedures takes them as arguments.
        /// </summary>
        private System.DateTime _tMobileTime;

        private System.Nullable<System.DateTime> _tSystemUpdateTime;

        /// <summary>
        /// Optional import key, passed as a nullable Guid to both the insert and the update
        /// procedure.
        /// </summary>
        private System.Nullable<System.Guid> _nImportUID;

        /// <summary>
        /// Holds the related Point only when something assigns it. It is a plain reference rather
        /// than an EntityRef, so reading the Point property never runs a query.
        /// </summary>
        private Point _Point;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Static constructor to hook up validation meta data (if any validation rules exist in associated meta data class).
        /// </summary>
        static PointExLogical()
        {
            // Registers a description provider so TypeDescriptor-based consumers, such as
            // DataAnnotations validation, see attributes from any metadata class tied to
            // PointExLogical through MetadataTypeAttribute as if they were declared here. The
            // static constructor runs once, before the first instance is created or any static
            // member is used, so objects from Retrieve and GetList are covered too.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(PointExLogical)), typeof(PointExLogical));
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PointExLogical()
        {
            // Going through the property setter rather than the field means the changing and
            // changed notifications fire if the marker differs from the default Guid the field
            // starts with. Insert does not read this value: it sends its own copy of the marker
            // and takes the key back from the procedure.
            nPointExLogicalUID = KnownGuids.GuidNewRecord;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets table name.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get
            {
                // Bare table name, without the dbo schema prefix used in the Table attribute. Both
                // Newtonsoft.Json and JavaScriptSerializer ignore this property, so serialized
                // rows carry only column data.
                return "PointExLogicals";
            }
        }

        /// <summary>
        /// Gets primary key field name.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                // Must match the name of the key property and the DataServiceKey attribute,
                // because all three refer to the same column by a string.
                return "nPointExLogicalUID";
            }
        }

        /// <summary>
        /// Gets the primary key (if defined/not a multi-column key)
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey
        {
            get
            {
                // Returns the stored key directly. Before Insert this is the new-record marker set
                // by the constructor; after Insert it is the key the procedure produced.
                return nPointExLogicalUID;
            }
        }

        #endregion Properties

        #region Retrieve

        /// <summary>
        /// Returns a PointExLogical object referenced by the passed in ID.
        /// </summary>
        /// <param name="id">ID of object to return</param>
        public static PointExLogical Retrieve(System.Guid id)
        {
            // The context lives only for this call. The returned object keeps its column values
            // after the context is disposed, but Point stays unset because nothing here fills it.
            using (var db = new CymeToDataContext())
            {
                // Delegates to the overload that accepts a context, so callers already holding a
                // context can reuse theirs.
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Runs the retrieve procedure on the supplied context and leaves disposal of that context
        /// to the caller.
        /// </summary>
        internal static PointExLogical Retrieve(System.Guid id, CymeToDataContext db)
        {
            // FirstOrDefault takes the first row the procedure yields and returns null when it
            // yields none, so callers must check for null when the key may be unknown.
            return db.spl_PointExLogicals_RETRIEVE(id).FirstOrDefault();
        }
        #endregion Retrieve
        #region List

        /// <summary>
        /// Allows retrieval of multiple PointExLogical objects.
        /// </summary>
        /// <param name="includeInactive">if set to <c>true</c> [include inactive(_lActive).</param>
        /// <returns>List of PointExLogical objects (matching filter criteria, if supplied)</returns>
        public static IQueryable<PointExLogical> GetList(bool includeInactive = false)
        {
            // Same pattern as Retrieve: a short-lived context. Disposing it is harmless here only
            // because the overload below materializes the rows first.
            using (var db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// Context-taking overload. The caller must keep db open until this returns; after that,
        /// the list no longer depends on it.
        /// </summary>
        internal static IQueryable<PointExLogical> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The flag is passed to the procedure as 1 or 0, and the procedure decides what counts
            // as inactive. ToList runs the procedure at once, and AsQueryable then wraps the
            // in-memory list. Any further Where or OrderBy by the caller therefore runs as LINQ to
            // Objects over all returned rows, not as SQL.
            return db.spl_PointExLogicals_LIST(includeInactive ? 1 : 0).ToList().AsQueryable<PointExLogical>();
        }

        /// <summary>
        /// Allows retrieval of multiple PointExLogical objects.
        /// </summary>
        /// <param name="predicate">The predicate (query) to filter by. If no predicate defined, all items are returned.</param>
        /// <param name="includeInactive">if set to <c>true</c> [include inactive(_lActive).</param>
        /// <returns>List of PointExLogical objects (matching filter criteria, if supplied)</returns>
        public static System.Collections.Generic.IEnumerable<PointExLogical> GetList(System.Linq.Expressions.Expression<Func<PointExLogical, bool>> predicate, bool includeInactive = false)
        {
            // Disposes its context on return. This works because the overload below runs the query
            // with ToList before handing back the sequence.
            using (var db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Context-taking predicate overload. It materializes with ToList, so the caller may
        /// dispose db as soon as it returns.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<PointExLogical> GetList(System.Linq.Expressions.Expression<Func<PointExLogical, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // The two branches differ only in the extra flag filter. With includeInactive true no
            // flag filter is applied at all, so rows with lDeleted set are returned as well.
            if (includeInactive == true)
            {
                // LINQ to SQL translates the caller's predicate to SQL, so it may use only members
                // and methods the provider can translate. An untranslatable predicate fails when
                // ToList executes, not here.
                var data = db.PointExLogicals.Where(predicate)
                    .Select(ob => new
                    {
                        ob,
                    });

                // ToList runs the SQL while the context is still open. The Select after it unwraps
                // each anonymous wrapper in memory; it is deferred, but over a finished list, so
                // enumerating it after the context is disposed is fine.
                return data.ToList().Select(a => a.ob);
            }
            else
            {
                // A row passes only when lDeleted equals 0 and lActive is anything but 0. For
                // example, lActive 2 with lDeleted 0 is returned, lActive 1 with lDeleted 1 is
                // not, and lActive 0 with lDeleted 0 is not. Both conditions are combined with the
                // caller's predicate in one SQL query.
                var data = db.PointExLogicals.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                    .Select(ob => new
                    {
                        ob,
                    });

                // Executed and unwrapped the same way as in the branch above, so the same point
                // about disposal applies.
                return data.ToList().Select(a => a.ob);
            }
        }
        #endregion List
        #region CRUD Implementation

        /// <summary>
        /// Writes a new row through the insert procedure and adopts the key it returns. The caller
        /// supplies the context, so the caller also owns its lifetime and any transaction around
        /// it.
        /// </summary>
        internal override System.Guid Insert(CymeToDataContext db)
        {
            // Stamping comes before the procedure call because the add facility and user keys are
            // read as arguments in the next statements, so any stamped values must already be in
            // place.
            UpdateControlFields(db, StampType.AddStamp);

            // This local has the same name as the key field and hides it for the rest of the
            // method. It starts at the new-record marker and is passed by reference so the
            // procedure can write the real key into it.
            System.Nullable<System.Guid> _nPointExLogicalUID = KnownGuids.GuidNewRecord;

            // Arguments are positional: the Point key, lField001 to lField060 in order, the four
            // flags, the add facility and user, the import key, and last the output key. Adding or
            // reordering a column means matching the procedure's parameter list exactly; otherwise
            // values are sent to the wrong parameters.
            db.spl_PointExLogicals_INSERT(nPointUID, lField001, lField002, lField003, lField004, lField005, lField006, lField007, lField008, lField009, lField010, lField011, lField012, lField013, lField014, lField015, lField016, lField017, lField018, lField019, lField020, lField021, lField022, lField023, lField024, lField025, lField026, lField027, lField028, lField029, lField030, lField031, lField032, lField033, lField034, lField035, lField036, lField037, lField038, lField039, lField040, lField041, lField042, lField043, lField044, lField045, lField046, lField047, lField048, lField049, lField050, lField051, lField052, lField053, lField054, lField055, lField056, lField057, lField058, lField059, lField060, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref _nPointExLogicalUID);
            // Assigning through the property replaces the marker and raises the change
            // notifications. Value throws InvalidOperationException if the procedure left the
            // output null.
            nPointExLogicalUID = _nPointExLogicalUID.Value;
            // Returns the same key just stored, read from the local rather than from the property.
            return _nPointExLogicalUID.Value;
        }

        /// <summary>
        /// Sends every column the update procedure accepts for the row named by nPointExLogicalUID,
        /// after stamping the update audit columns.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            // Stamping comes before the call for the same reason as in Insert: the update facility
            // and user keys are read as arguments right after it.
            UpdateControlFields(db, StampType.UpdateStamp);

            // Same positional order as the insert call, but it starts with the row key and sends
            // the update facility and user instead of the add pair. The import key is last, and
            // there is no output parameter.
            db.spl_PointExLogicals_UPDATE(nPointExLogicalUID, nPointUID, lField001, lField002, lField003, lField004, lField005, lField006, lField007, lField008, lField009, lField010, lField011, lField012, lField013, lField014, lField015, lField016, lField017, lField018, lField019, lField020, lField021, lField022, lField023, lField024, lField025, lField026, lField027, lField028, lField029, lField030, lField031, lField032, lField033, lField034, lField035, lField036, lField037, lField038, lField039, lField040, lField041, lField042, lField043, lField044, lField045, lField046, lField047, lField048, lField049, lField050, lField051, lField052, lField053, lField054, lField055, lField056, lField057, lField058, lField059, lField060, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // Returns true whenever the procedure call returns without throwing. The result
            // carries no count of affected rows.
            return true;
        }

        /// <summary>
        /// Deletes through the delete procedure and returns the status byte the procedure writes
        /// back. No stamping happens here, so the update user and facility sent are whatever the
        /// object already holds.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // The ref output starts at 0 so it is non-null before the call. If the procedure
            // leaves it untouched the method returns 0; if the procedure sets it to null, Value
            // throws.
            System.Nullable<byte> _Result = (byte)0;
            // Argument order here is user key before facility key, the reverse of the order in the
            // update call.
            db.spl_PointExLogicals_DELETE(nPointExLogicalUID, nUpdateUserUID, nUpdateFacilityUID, ref _Result);
            // What each byte value means is decided by the procedure; this method passes it
            // through unchanged.
            return _Result.Value;
        }
        #endregion CRUD Implementation

        #region Columns
        /// <summary>
        /// Primary key mapping. UpdateCheck.Never keeps this column out of LINQ to SQL's optimistic
        /// concurrency comparison. Required on a non-nullable Guid always passes, because the value
        /// is never null; it does not reject an empty Guid.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nPointExLogicalUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [Required()]
        public System.Guid nPointExLogicalUID
        {
            get
            {
                return this._nPointExLogicalUID;
            }
            set
            {
                // Because of this equality guard, assigning the current value raises no
                // notifications and leaves the change tracking untouched.
                if ((this._nPointExLogicalUID != value))
                {
                    // The changing call comes before the field write and the changed call after
                    // it. Every column setter in the class repeats this three-step order.
                    this.SendPropertyChanging();
                    this._nPointExLogicalUID = value;
                    // The string passed must equal the property name exactly. Listeners receive
                    // only this string, so a mismatch would report a property that does not exist.
                    this.SendPropertyChanged("nPointExLogicalUID");
                }
            }
        }

        /// <summary>
        /// Mapped as NOT NULL and tagged with a foreign key to nPointUID in Points. The Point
        /// association uses this same column on both sides of its join.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nPointUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [ForeignKey("Point", "Points", "nPointUID")]
        [Required()]
        public System.Guid nPointUID
        {
            get
            {
                return this._nPointUID;
            }
            set
            {
                // Changing this key does not clear or replace the Point reference, so the two can
                // disagree until Point is assigned again.
                if ((this._nPointUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPointUID = value;
                    this.SendPropertyChanged("nPointUID");
                }
            }
        }

        /// <summary>
        /// First of sixty nullable Int columns with identical setters. CanBeNull true lets a null
        /// be stored and read back as null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField001", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField001
        {
            get
            {
                return this._lField001;
            }
            set
            {
                // Lifted comparison on Nullable<int>: going from null to 5 counts as a change, but
                // 5 to 5 and null to null do not, so only real changes reach the notifications.
                if ((this._lField001 != value))
                {
                    this.SendPropertyChanging();
                    this._lField001 = value;
                    this.SendPropertyChanged("lField001");
                }
            }
        }

        /// <summary>
        /// lField002 onward repeat this pattern with only the number changed. Storage must name the
        /// matching backing field, or LINQ to SQL fails when it builds the mapping for this type.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField002", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField002
        {
            get
            {
                return this._lField002;
            }
            set
            {
                if ((this._lField002 != value))
                {
                    this.SendPropertyChanging();
                    this._lField002 = value;
                    this.SendPropertyChanged("lField002");
                }
            }
        }

        /// <summary>
        /// There is no range check here: any Int32, including negatives and zero, is accepted and
        /// sent unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField003", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField003
        {
            get
            {
                return this._lField003;
            }
            set
            {
                if ((this._lField003 != value))
                {
                    this.SendPropertyChanging();
                    this._lField003 = value;
                    this.SendPropertyChanged("lField003");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField004", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField004
        {
            get
            {
                return this._lField004;
            }
            set
            {
                if ((this._lField004 != value))
                {
                    this.SendPropertyChanging();
                    this._lField004 = value;
                    this.SendPropertyChanged("lField004");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField005", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField005
        {
            get
            {
                return this._lField005;
            }
            set
            {
                if ((this._lField005 != value))
                {
                    this.SendPropertyChanging();
                    this._lField005 = value;
                    this.SendPropertyChanged("lField005");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField006", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField006
        {
            get
            {
                return this._lField006;
            }
            set
            {
                if ((this._lField006 != value))
                {
                    this.SendPropertyChanging();
                    this._lField006 = value;
                    this.SendPropertyChanged("lField006");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField007", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField007
        {
            get
            {
                return this._lField007;
            }
            set
            {
                if ((this._lField007 != value))
                {
                    this.SendPropertyChanging();
                    this._lField007 = value;
                    this.SendPropertyChanged("lField007");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField008", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField008
        {
            get
            {
                return this._lField008;
            }
            set
            {
                if ((this._lField008 != value))
                {
                    this.SendPropertyChanging();
                    this._lField008 = value;
                    this.SendPropertyChanged("lField008");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField009", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField009
        {
            get
            {
                return this._lField009;
            }
            set
            {
                if ((this._lField009 != value))
                {
                    this.SendPropertyChanging();
                    this._lField009 = value;
                    this.SendPropertyChanged("lField009");
                }
            }
        }

        /// <summary>
        /// DbType Int matches the Nullable&lt;int&gt; property type. Changing the type means
        /// changing the column, the backing field and the procedure parameters together.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField010", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField010
        {
            get
            {
                return this._lField010;
            }
            set
            {
                if ((this._lField010 != value))
                {
                    this.SendPropertyChanging();
                    this._lField010 = value;
                    this.SendPropertyChanged("lField010");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField011", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField011
        {
            get
            {
                return this._lField011;
            }
            set
            {
                if ((this._lField011 != value))
                {
                    this.SendPropertyChanging();
                    this._lField011 = value;
                    this.SendPropertyChanged("lField011");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField012", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField012
        {
            get
            {
                return this._lField012;
            }
            set
            {
                if ((this._lField012 != value))
                {
                    this.SendPropertyChanging();
                    this._lField012 = value;
                    this.SendPropertyChanged("lField012");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField013", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField013
        {
            get
            {
                return this._lField013;
            }
            set
            {
                if ((this._lField013 != value))
                {
                    this.SendPropertyChanging();
                    this._lField013 = value;
                    this.SendPropertyChanged("lField013");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField014", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField014
        {
            get
            {
                return this._lField014;
            }
            set
            {
                if ((this._lField014 != value))
                {
                    this.SendPropertyChanging();
                    this._lField014 = value;
                    this.SendPropertyChanged("lField014");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField015", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField015
        {
            get
            {
                return this._lField015;
            }
            set
            {
                if ((this._lField015 != value))
                {
                    this.SendPropertyChanging();
                    this._lField015 = value;
                    this.SendPropertyChanged("lField015");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField016", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField016
        {
            get
            {
                return this._lField016;
            }
            set
            {
                if ((this._lField016 != value))
                {
                    this.SendPropertyChanging();
                    this._lField016 = value;
                    this.SendPropertyChanged("lField016");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField017", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField017
        {
            get
            {
                return this._lField017;
            }
            set
            {
                if ((this._lField017 != value))
                {
                    this.SendPropertyChanging();
                    this._lField017 = value;
                    this.SendPropertyChanged("lField017");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField018", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField018
        {
            get
            {
                return this._lField018;
            }
            set
            {
                if ((this._lField018 != value))
                {
                    this.SendPropertyChanging();
                    this._lField018 = value;
                    this.SendPropertyChanged("lField018");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField019", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField019
        {
            get
            {
                return this._lField019;
            }
            set
            {
                if ((this._lField019 != value))
                {
                    this.SendPropertyChanging();
                    this._lField019 = value;
                    this.SendPropertyChanged("lField019");
                }
            }
        }

        /// <summary>
        /// Like every numbered field, this one is sent in its numbered position to both the insert
        /// and the update procedure; it is the twentieth of the sixty.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField020", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField020
        {
            get
            {
                return this._lField020;
            }
            set
            {
                if ((this._lField020 != value))
                {
                    this.SendPropertyChanging();
                    this._lField020 = value;
                    this.SendPropertyChanged("lField020");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField021", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField021
        {
            get
            {
                return this._lField021;
            }
            set
            {
                if ((this._lField021 != value))
                {
                    this.SendPropertyChanging();
                    this._lField021 = value;
                    this.SendPropertyChanged("lField021");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField022", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField022
        {
            get
            {
                return this._lField022;
            }
            set
            {
                if ((this._lField022 != value))
                {
                    this.SendPropertyChanging();
                    this._lField022 = value;
                    this.SendPropertyChanged("lField022");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField023", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField023
        {
            get
            {
                return this._lField023;
            }
            set
            {
                if ((this._lField023 != value))
                {
                    this.SendPropertyChanging();
                    this._lField023 = value;
                    this.SendPropertyChanged("lField023");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField024", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField024
        {
            get
            {
                return this._lField024;
            }
            set
            {
                if ((this._lField024 != value))
                {
                    this.SendPropertyChanging();
                    this._lField024 = value;
                    this.SendPropertyChanged("lField024");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField025", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField025
        {
            get
            {
                return this._lField025;
            }
            set
            {
                if ((this._lField025 != value))
                {
                    this.SendPropertyChanging();
                    this._lField025 = value;
                    this.SendPropertyChanged("lField025");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField026", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField026
        {
            get
            {
                return this._lField026;
            }
            set
            {
                if ((this._lField026 != value))
                {
                    this.SendPropertyChanging();
                    this._lField026 = value;
                    this.SendPropertyChanged("lField026");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField027", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField027
        {
            get
            {
                return this._lField027;
            }
            set
            {
                if ((this._lField027 != value))
                {
                    this.SendPropertyChanging();
                    this._lField027 = value;
                    this.SendPropertyChanged("lField027");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField028", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField028
        {
            get
            {
                return this._lField028;
            }
            set
            {
                if ((this._lField028 != value))
                {
                    this.SendPropertyChanging();
                    this._lField028 = value;
                    this.SendPropertyChanged("lField028");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField029", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField029
        {
            get
            {
                return this._lField029;
            }
            set
            {
                if ((this._lField029 != value))
                {
                    this.SendPropertyChanging();
                    this._lField029 = value;
                    this.SendPropertyChanged("lField029");
                }
            }
        }

        /// <summary>
        /// ColumnAttribute sets no Name, so the mapped column name defaults to the property name.
        /// Renaming this property changes the column that LINQ to SQL queries.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField030", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField030
        {
            get
            {
                return this._lField030;
            }
            set
            {
                if ((this._lField030 != value))
                {
                    this.SendPropertyChanging();
                    this._lField030 = value;
                    this.SendPropertyChanged("lField030");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField031", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField031
        {
            get
            {
                return this._lField031;
            }
            set
            {
                if ((this._lField031 != value))
                {
                    this.SendPropertyChanging();
                    this._lField031 = value;
                    this.SendPropertyChanged("lField031");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField032", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField032
        {
            get
            {
                return this._lField032;
            }
            set
            {
                if ((this._lField032 != value))
                {
                    this.SendPropertyChanging();
                    this._lField032 = value;
                    this.SendPropertyChanged("lField032");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField033", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField033
        {
            get
            {
                return this._lField033;
            }
            set
            {
                if ((this._lField033 != value))
                {
                    this.SendPropertyChanging();
                    this._lField033 = value;
                    this.SendPropertyChanged("lField033");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField034", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField034
        {
            get
            {
                return this._lField034;
            }
            set
            {
                if ((this._lField034 != value))
                {
                    this.SendPropertyChanging();
                    this._lField034 = value;
                    this.SendPropertyChanged("lField034");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField035", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField035
        {
            get
            {
                return this._lField035;
            }
            set
            {
                if ((this._lField035 != value))
                {
                    this.SendPropertyChanging();
                    this._lField035 = value;
                    this.SendPropertyChanged("lField035");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField036", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField036
        {
            get
            {
                return this._lField036;
            }
            set
            {
                if ((this._lField036 != value))
                {
                    this.SendPropertyChanging();
                    this._lField036 = value;
                    this.SendPropertyChanged("lField036");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField037", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField037
        {
            get
            {
                return this._lField037;
            }
            set
            {
                if ((this._lField037 != value))
                {
                    this.SendPropertyChanging();
                    this._lField037 = value;
                    this.SendPropertyChanged("lField037");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField038", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField038
        {
            get
            {
                return this._lField038;
            }
            set
            {
                if ((this._lField038 != value))
                {
                    this.SendPropertyChanging();
                    this._lField038 = value;
                    this.SendPropertyChanged("lField038");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField039", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField039
        {
            get
            {
                return this._lField039;
            }
            set
            {
                if ((this._lField039 != value))
                {
                    this.SendPropertyChanging();
                    this._lField039 = value;
                    this.SendPropertyChanged("lField039");
                }
            }
        }

        /// <summary>
        /// The predicate overload of GetList can filter on this column in SQL because it is mapped.
        /// A filter applied to the result of the procedure-based list runs in memory instead.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField040", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField040
        {
            get
            {
                return this._lField040;
            }
            set
            {
                if ((this._lField040 != value))
                {
                    this.SendPropertyChanging();
                    this._lField040 = value;
                    this.SendPropertyChanged("lField040");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField041", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField041
        {
            get
            {
                return this._lField041;
            }
            set
            {
                if ((this._lField041 != value))
                {
                    this.SendPropertyChanging();
                    this._lField041 = value;
                    this.SendPropertyChanged("lField041");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField042", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField042
        {
            get
            {
                return this._lField042;
            }
            set
            {
                if ((this._lField042 != value))
                {
                    this.SendPropertyChanging();
                    this._lField042 = value;
                    this.SendPropertyChanged("lField042");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField043", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField043
        {
            get
            {
                return this._lField043;
            }
            set
            {
                if ((this._lField043 != value))
                {
                    this.SendPropertyChanging();
                    this._lField043 = value;
                    this.SendPropertyChanged("lField043");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField044", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField044
        {
            get
            {
                return this._lField044;
            }
            set
            {
                if ((this._lField044 != value))
                {
                    this.SendPropertyChanging();
                    this._lField044 = value;
                    this.SendPropertyChanged("lField044");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField045", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField045
        {
            get
            {
                return this._lField045;
            }
            set
            {
                if ((this._lField045 != value))
                {
                    this.SendPropertyChanging();
                    this._lField045 = value;
                    this.SendPropertyChanged("lField045");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField046", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField046
        {
            get
            {
                return this._lField046;
            }
            set
            {
                if ((this._lField046 != value))
                {
                    this.SendPropertyChanging();
                    this._lField046 = value;
                    this.SendPropertyChanged("lField046");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField047", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField047
        {
            get
            {
                return this._lField047;
            }
            set
            {
                if ((this._lField047 != value))
                {
                    this.SendPropertyChanging();
                    this._lField047 = value;
                    this.SendPropertyChanged("lField047");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField048", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField048
        {
            get
            {
                return this._lField048;
            }
            set
            {
                if ((this._lField048 != value))
                {
                    this.SendPropertyChanging();
                    this._lField048 = value;
                    this.SendPropertyChanged("lField048");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField049", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField049
        {
            get
            {
                return this._lField049;
            }
            set
            {
                if ((this._lField049 != value))
                {
                    this.SendPropertyChanging();
                    this._lField049 = value;
                    this.SendPropertyChanged("lField049");
                }
            }
        }

        /// <summary>
        /// In a translated predicate, lField050 == null becomes an IS NULL test, while comparing it
        /// with a number never matches rows where the column is NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField050", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField050
        {
            get
            {
                return this._lField050;
            }
            set
            {
                if ((this._lField050 != value))
                {
                    this.SendPropertyChanging();
                    this._lField050 = value;
                    this.SendPropertyChanged("lField050");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField051", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField051
        {
            get
            {
                return this._lField051;
            }
            set
            {
                if ((this._lField051 != value))
                {
                    this.SendPropertyChanging();
                    this._lField051 = value;
                    this.SendPropertyChanged("lField051");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField052", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField052
        {
            get
            {
                return this._lField052;
            }
            set
            {
                if ((this._lField052 != value))
                {
                    this.SendPropertyChanging();
                    this._lField052 = value;
                    this.SendPropertyChanged("lField052");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField053", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField053
        {
            get
            {
                return this._lField053;
            }
            set
            {
                if ((this._lField053 != value))
                {
                    this.SendPropertyChanging();
                    this._lField053 = value;
                    this.SendPropertyChanged("lField053");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField054", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField054
        {
            get
            {
                return this._lField054;
            }
            set
            {
                if ((this._lField054 != value))
                {
                    this.SendPropertyChanging();
                    this._lField054 = value;
                    this.SendPropertyChanged("lField054");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField055", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField055
        {
            get
            {
                return this._lField055;
            }
            set
            {
                if ((this._lField055 != value))
                {
                    this.SendPropertyChanging();
                    this._lField055 = value;
                    this.SendPropertyChanged("lField055");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField056", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField056
        {
            get
            {
                return this._lField056;
            }
            set
            {
                if ((this._lField056 != value))
                {
                    this.SendPropertyChanging();
                    this._lField056 = value;
                    this.SendPropertyChanged("lField056");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField057", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField057
        {
            get
            {
                return this._lField057;
            }
            set
            {
                if ((this._lField057 != value))
                {
                    this.SendPropertyChanging();
                    this._lField057 = value;
                    this.SendPropertyChanged("lField057");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField058", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField058
        {
            get
            {
                return this._lField058;
            }
            set
            {
                if ((this._lField058 != value))
                {
                    this.SendPropertyChanging();
                    this._lField058 = value;
                    this.SendPropertyChanged("lField058");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField059", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField059
        {
            get
            {
                return this._lField059;
            }
            set
            {
                if ((this._lField059 != value))
                {
                    this.SendPropertyChanging();
                    this._lField059 = value;
                    this.SendPropertyChanged("lField059");
                }
            }
        }

        /// <summary>
        /// Last numbered column. In both write procedure calls it is the final numbered argument,
        /// sent just before lActive.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField060", DbType = "Int", CanBeNull = true)]
        public global::System.Nullable<int> lField060
        {
            get
            {
                return this._lField060;
            }
            set
            {
                if ((this._lField060 != value))
                {
                    this.SendPropertyChanging();
                    this._lField060 = value;
                    this.SendPropertyChanged("lField060");
                }
            }
        }


        /// <summary>
        /// Override of a base member, mapped to a column here. The predicate overload of GetList
        /// treats any non-zero value as active, and Insert and Update send the value as it is.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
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
        /// The predicate overload of GetList excludes a row whenever this is not 0 and
        /// includeInactive is false. Delete does not set it; the delete procedure decides what
        /// removal does.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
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
        /// Sent to both insert and update; nothing else in this class reads it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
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
        /// Sent to both insert and update, right after lApproved; nothing else in this class reads
        /// it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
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
        /// Passed only to the insert procedure. Update sends the update pair instead, so a change
        /// to this value after insert is not written by Update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required()]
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
        /// Like nAddFacilityUID: written by Insert and not sent by Update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required()]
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
        /// Mapped and notified like the other columns, but not an argument to any write procedure
        /// in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required()]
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
        /// Sent by Update and Delete. Update stamps it first, while Delete sends it unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required()]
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
        /// Sent by Update and Delete, in a different argument position in each. Only Update stamps
        /// it before sending.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required()]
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
        /// Not an argument to any write procedure in this class; its value comes from whatever
        /// loaded or assigned it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required()]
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
        /// Not an argument to any of the three write procedures. The value comes from a read or
        /// from direct assignment.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required()]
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
        /// The only nullable time column. Like tMobileTime, it is not sent by Insert or Update.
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
        /// Nullable and passed to both insert and update; a null is sent as null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public global::System.Nullable<System.Guid> nImportUID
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
        #endregion Columns
        #region Associations

        /// <summary>
        /// Foreign key table mapping
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Point_PointExLogical", Storage = "_Point", ThisKey = "nPointUID", OtherKey = "nPointUID", IsForeignKey = true)]
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Point Point
        {
            // Returns whatever was last assigned. Nothing in this class loads it, and it is
            // excluded from JSON and script serialization.
            get
            {
                return this._Point;
            }
            set
            {
                {
                    // Assigns the reference without change notifications and without copying the
                    // Point's key into nPointUID, so change tracking and the foreign key column do
                    // not see this assignment.
                    this._Point = value;
                }
            }
        }
        #endregion Associations
    }
}
