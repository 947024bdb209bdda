/*
 * Maps one row of dbo.TypesEx to an object for LINQ to SQL. Each row is tied to a Types row
 * through nTypeUID and carries spare columns: ten short strings, five dates, ten decimals at three
 * different scales, ten integers and two unbounded text fields, plus the add/update control
 * columns that MetTrackModel declares. Reads go either through the spl_TypesEx_RETRIEVE and
 * spl_TypesEx_LIST stored procedures or through filtered queries on db.TypesEx. Insert, Update and
 * Delete each call a stored procedure, and Insert and Update stamp the control fields through
 * UpdateControlFields first. Each public static overload creates and disposes its own
 * CymeToDataContext, while each internal overload uses the caller's context so several calls can
 * share one.
 */
namespace bravator.Models
{
    using System;
    using System.Data.Linq.Mapping;
    using System.Data.Services.Common;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Linq.Expressions;
    using System.Linq;
    using System.Collections.Generic;
    using bravator.Helpers;
    using System.ComponentModel.DataAnnotations;
    using System.Web.Script.Serialization;
    using Newtonsoft.Json;
    
    [DataServiceKey("nTypeExUID")]
    [Table(Name="dbo.TypesEx")]
    public class TypesEx : MetTrackModel
    {
        #region Fields

        /// <summary>
        /// The backing fields below are named in the Storage settings of the Column attributes.
        /// LINQ to SQL writes them directly when it materializes a row, so loading a record
        /// bypasses the property setters and raises no change notifications.
        /// </summary>
        private Guid _nTypeExUID;
        private Guid _nTypeUID;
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
        private DateTime? _tField1;
        private DateTime? _tField2;
        private DateTime? _tField3;
        private DateTime? _tField4;
        private DateTime? _tField5;
        private decimal? _nField1;
        private decimal? _nField2;
        private decimal? _nField3;
        private decimal? _nField4;
        private decimal? _nField5;
        private decimal? _nField6;
        private decimal? _nField7;
        private decimal? _nField8;
        private decimal? _nField9;
        private decimal? _nField10;
        private int? _lField1;
        private int? _lField2;
        private int? _lField3;
        private int? _lField4;
        private int? _lField5;
        private int? _lField6;
        private int? _lField7;
        private int? _lField8;
        private int? _lField9;
        private int? _lField10;
        private string _mField1;
        private string _mField2;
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
        /// <summary>
        /// Holds the related Types row for the Type association declared at the end of the class.
        /// It is a plain reference, so assigning it raises no change notification.
        /// </summary>
        private Type _Type;

        #endregion

        /// <summary>
        /// Registers an AssociatedMetadataTypeTypeDescriptionProvider for this class, so
        /// TypeDescriptor-based consumers, such as data annotation validation, also see attributes
        /// from any metadata type associated with TypesEx. The runtime runs this static constructor
        /// once, before the first instance is created or a static member is used, so the provider
        /// is in place before any validation of a TypesEx.
        /// </summary>
        static TypesEx()
        {
            TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(TypesEx)), typeof(TypesEx));
        }

        #region Constructors

        /// <summary>
        /// A new object starts with GuidHelper.KnownGuids.GuidNewRecord in its key, marking it as
        /// not yet stored. Insert later replaces this marker with the key that the insert procedure
        /// returns. The assignment goes through the property, so it raises the same change events
        /// as any other edit.
        /// </summary>
        public TypesEx()
        {
            this.nTypeExUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

		#endregion

		#region Table name and primary key

        /// <summary>
        /// JsonIgnore and ScriptIgnore keep this and the next two members out of output from both
        /// Newtonsoft.Json and JavaScriptSerializer, so the serialized shape holds only the column
        /// data. The returned name must stay equal to the Table attribute's name without its schema
        /// prefix.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get { return "TypesEx"; }
        }

        /// <summary>
        /// Must match the name of the key property below, including its casing, because this string
        /// is the name of the member that holds the key, not a value.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nTypeExUID"; }
        }

        /// <summary>
        /// Reads nTypeExUID on each call, so before Insert it returns the new-record marker and
        /// afterwards the stored key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey
        {
            get { return this.nTypeExUID; }
        }

        #endregion

        #region STATIC METHODS
        
        /// <summary>
        /// Opens a context only for this one lookup and disposes it on return. The returned object
        /// is already fully read, so it remains usable after disposal. Returns null when the
        /// procedure yields no row for id.
        /// </summary>
        public static TypesEx Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return TypesEx.Retrieve(id, db);
            }
        }

        /// <summary>
        /// Runs the retrieve procedure on the caller's context and takes the first row it yields.
        /// Any further rows are ignored, and FirstOrDefault gives null when there are none.
        /// </summary>
        internal static TypesEx Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_TypesEx_RETRIEVE(id).FirstOrDefault<TypesEx>();
        }

        /// <summary>
        /// The internal overload below turns the procedure's rows into a list before returning, and
        /// that is what lets this wrapper dispose its context while the result stays readable.
        /// </summary>
        public static IQueryable<TypesEx> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return TypesEx.GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// Passes the flag to the list procedure as 1 for true and 0 for false, so which rows come
        /// back is decided inside the procedure. ToList runs the procedure and reads every row
        /// right away. AsQueryable then wraps that in-memory list, so any Where or OrderBy a caller
        /// adds runs in memory with LINQ to Objects rather than as SQL. For example, GetList(true)
        /// sends 1 and returns every row that the procedure yields for that value.
        /// </summary>
        internal static IQueryable<TypesEx> GetList(bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                return db.spl_TypesEx_LIST(includeInactive ? 1 : 0).ToList<TypesEx>().AsQueryable();
            }
            else
            {
                return db.spl_TypesEx_LIST(includeInactive ? 1 : 0).ToList<TypesEx>().AsQueryable();
            }
            
        }

        /// <summary>
        /// Takes an expression tree rather than a delegate, so the internal overload can hand the
        /// predicate to LINQ to SQL to translate into the WHERE clause. The predicate should use
        /// only members and methods that LINQ to SQL can translate, or the query fails when ToList
        /// runs it.
        /// </summary>
        public static IEnumerable<TypesEx> GetList(Expression<Func<TypesEx, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return TypesEx.GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Unlike the parameterless GetList, this overload queries the mapped db.TypesEx table
        /// directly and does the active/deleted filtering itself instead of leaving it to a stored
        /// procedure. ToList runs the query before return, which is why the public wrapper can
        /// dispose the context.
        /// </summary>
        internal static IEnumerable<TypesEx> GetList(Expression<Func<TypesEx, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                // With includeInactive set, only the caller's predicate filters the rows, so rows
                // marked inactive or deleted are included.
                var query =
                    from ob in db.TypesEx.Where(predicate)
                    select ob;

                return query.ToList();
            }
            else
            {
                // Otherwise the caller's predicate and the status test are both sent to SQL. A row
                // is kept only if lDeleted is exactly 0 and lActive is any non-zero value. For
                // example, lActive 2 with lDeleted 0 is kept, lActive 1 with lDeleted 1 is
                // dropped, and lActive 0 with lDeleted 0 is dropped.
                var query =
                    from ob in db.TypesEx.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                    select ob;

                return query.ToList();
            }

        }

        #endregion

        #region DML methods

        /// <summary>
        /// Calls UpdateControlFields with AddStamp first, so the add user and facility values
        /// passed below are current. The key itself is not an argument. The procedure returns the
        /// new key through the ref parameter, and that value is then copied into nTypeExUID and
        /// returned. The context must be usable for a stored-procedure call, and any error raised
        /// by the call propagates to the caller.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.AddStamp);

            // Starts the output parameter at the new-record marker. The procedure overwrites it
            // through ref, so this starting value only matters if the procedure leaves it
            // unchanged.
            Guid? nPKey = GuidHelper.KnownGuids.GuidNewRecord;

            db.spl_TypesEx_INSERT(nTypeUID
				,cField1
				,cField2
				,cField3
				,cField4
				,cField5
				,cField6
				,cField7
				,cField8
				,cField9
				,cField10
				,tField1
				,tField2
				,tField3
				,tField4
				,tField5
				,nField1
				,nField2
				,nField3
				,nField4
				,nField5
				,nField6
				,nField7
				,nField8
				,nField9
				,nField10
				,lField1
				,lField2
				,lField3
				,lField4
				,lField5
				,lField6
				,lField7
				,lField8
				,lField9
				,lField10
				,mField1
				,mField2
				,lActive
				,lDeleted
				,lApproved
				,lAdded
				,nAddFacilityUID
				,nAddUserUID
                ,nImportUID
                , ref nPKey);

            // The cast from Guid? throws InvalidOperationException if the procedure set the output
            // parameter to null. Assigning through the property raises change events, so listeners
            // learn the real key.
            this.nTypeExUID = (Guid)nPKey;

            return (Guid)nPKey;
        }

        /// <summary>
        /// Calls UpdateControlFields with UpdateStamp first, so the update user and facility passed
        /// below are current. The key picks the row. Unlike Insert, this call passes the update
        /// stamp fields rather than the add fields. Returns true whenever the procedure call
        /// completes, and an error from the call surfaces as an exception rather than as false.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_TypesEx_UPDATE(nTypeExUID
				,nTypeUID
				,cField1
				,cField2
				,cField3
				,cField4
				,cField5
				,cField6
				,cField7
				,cField8
				,cField9
				,cField10
				,tField1
				,tField2
				,tField3
				,tField4
				,tField5
				,nField1
				,nField2
				,nField3
				,nField4
				,nField5
				,nField6
				,nField7
				,nField8
				,nField9
				,nField10
				,lField1
				,lField2
				,lField3
				,lField4
				,lField5
				,lField6
				,lField7
				,lField8
				,lField9
				,lField10
				,mField1
				,mField2
				,lActive
				,lDeleted
				,lApproved
				,lAdded
				,nUpdateFacilityUID
				,nUpdateUserUID
                ,nImportUID);

            return true;     
        }

        /// <summary>
        /// Sends the key and the update user and facility to the delete procedure.
        /// UpdateControlFields is not called here, so those two values are whatever the object
        /// already holds. The procedure reports its outcome as a byte through the ref parameter,
        /// which starts at 0, and the method returns that byte unchanged. The cast throws
        /// InvalidOperationException if the procedure returns null.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            byte? nResult = 0;

            db.spl_TypesEx_DELETE(nTypeExUID, nUpdateUserUID, nUpdateFacilityUID, ref nResult);

            return (byte)nResult;
        }

        #endregion 

        #region Properties

        /// <summary>
        /// Each property follows the same setter pattern. If the new value equals the old one,
        /// nothing happens and no events fire. Otherwise SendPropertyChanging is raised before the
        /// field changes and SendPropertyChanged with the property name afterwards. The name string
        /// must match the property name for listeners that look members up by name.
        /// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency comparison.
        /// </summary>
        [Required]
        [Column(Storage = "_nTypeExUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nTypeExUID
        {
            get { return this._nTypeExUID; }
            set
            {
                if (this._nTypeExUID != value)
                {
                    this.SendPropertyChanging();
                    this._nTypeExUID = value;
                    this.SendPropertyChanged("nTypeExUID");
                }
            }
        }

        /// <summary>
        /// Links each row to a Types row. The Type association at the end of the class joins on
        /// this same column. The ForeignKey attribute here is from bravator.Helpers, not from the
        /// data annotations namespace.
        /// </summary>
        [bravator.Helpers.ForeignKey("Type", "Types", "nTypeUID")]
        [Required]
        [Column(Storage = "_nTypeUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nTypeUID
        {
            get { return this._nTypeUID; }
            set
            {
                if (this._nTypeUID != value)
                {
                    this.SendPropertyChanging();
                    this._nTypeUID = value;
                    this.SendPropertyChanged("nTypeUID");
                }
            }
        }

        /// <summary>
        /// StringLength(50) repeats the NVarChar(50) column width, so data annotation validation
        /// reports an over-long value, such as 51 characters, before any database call. The same
        /// applies to cField2 through cField10.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField1", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField1
        {
            get { return this._cField1; }
            set
            {
                if (this._cField1 != value)
                {
                    this.SendPropertyChanging();
                    this._cField1 = value;
                    this.SendPropertyChanged("cField1");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField2", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField2
        {
            get { return this._cField2; }
            set
            {
                if (this._cField2 != value)
                {
                    this.SendPropertyChanging();
                    this._cField2 = value;
                    this.SendPropertyChanged("cField2");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField3", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField3
        {
            get { return this._cField3; }
            set
            {
                if (this._cField3 != value)
                {
                    this.SendPropertyChanging();
                    this._cField3 = value;
                    this.SendPropertyChanged("cField3");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField4", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField4
        {
            get { return this._cField4; }
            set
            {
                if (this._cField4 != value)
                {
                    this.SendPropertyChanging();
                    this._cField4 = value;
                    this.SendPropertyChanged("cField4");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField5", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField5
        {
            get { return this._cField5; }
            set
            {
                if (this._cField5 != value)
                {
                    this.SendPropertyChanging();
                    this._cField5 = value;
                    this.SendPropertyChanged("cField5");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField6", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField6
        {
            get { return this._cField6; }
            set
            {
                if (this._cField6 != value)
                {
                    this.SendPropertyChanging();
                    this._cField6 = value;
                    this.SendPropertyChanged("cField6");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField7", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField7
        {
            get { return this._cField7; }
            set
            {
                if (this._cField7 != value)
                {
                    this.SendPropertyChanging();
                    this._cField7 = value;
                    this.SendPropertyChanged("cField7");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField8", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField8
        {
            get { return this._cField8; }
            set
            {
                if (this._cField8 != value)
                {
                    this.SendPropertyChanging();
                    this._cField8 = value;
                    this.SendPropertyChanged("cField8");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField9", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField9
        {
            get { return this._cField9; }
            set
            {
                if (this._cField9 != value)
                {
                    this.SendPropertyChanging();
                    this._cField9 = value;
                    this.SendPropertyChanged("cField9");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField10", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField10
        {
            get { return this._cField10; }
            set
            {
                if (this._cField10 != value)
                {
                    this.SendPropertyChanging();
                    this._cField10 = value;
                    this.SendPropertyChanged("cField10");
                }
            }
        }

        /// <summary>
        /// The five date fields are nullable in both the CLR type and the column, so null means no
        /// value is stored.
        /// </summary>
        [Column(Storage = "_tField1", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField1
        {
            get { return this._tField1; }
            set
            {
                if (this._tField1 != value)
                {
                    this.SendPropertyChanging();
                    this._tField1 = value;
                    this.SendPropertyChanged("tField1");
                }
            }
        }

        [Column(Storage = "_tField2", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField2
        {
            get { return this._tField2; }
            set
            {
                if (this._tField2 != value)
                {
                    this.SendPropertyChanging();
                    this._tField2 = value;
                    this.SendPropertyChanged("tField2");
                }
            }
        }

        [Column(Storage = "_tField3", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField3
        {
            get { return this._tField3; }
            set
            {
                if (this._tField3 != value)
                {
                    this.SendPropertyChanging();
                    this._tField3 = value;
                    this.SendPropertyChanged("tField3");
                }
            }
        }

        [Column(Storage = "_tField4", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField4
        {
            get { return this._tField4; }
            set
            {
                if (this._tField4 != value)
                {
                    this.SendPropertyChanging();
                    this._tField4 = value;
                    this.SendPropertyChanged("tField4");
                }
            }
        }

        [Column(Storage = "_tField5", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField5
        {
            get { return this._tField5; }
            set
            {
                if (this._tField5 != value)
                {
                    this.SendPropertyChanging();
                    this._tField5 = value;
                    this.SendPropertyChanged("tField5");
                }
            }
        }

        /// <summary>
        /// nField1 and nField2 map to Decimal(18,2) columns, which hold two decimal places. A value
        /// such as 12.344 comes back as 12.34 after a round trip through the database.
        /// </summary>
        [Column(Storage = "_nField1", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField1
        {
            get { return this._nField1; }
            set
            {
                if (this._nField1 != value)
                {
                    this.SendPropertyChanging();
                    this._nField1 = value;
                    this.SendPropertyChanged("nField1");
                }
            }
        }

        [Column(Storage = "_nField2", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField2
        {
            get { return this._nField2; }
            set
            {
                if (this._nField2 != value)
                {
                    this.SendPropertyChanging();
                    this._nField2 = value;
                    this.SendPropertyChanged("nField2");
                }
            }
        }

        /// <summary>
        /// nField3 to nField5 use Decimal(18,6), which keeps six decimal places. For example,
        /// 0.1234567 is stored with only six of its seven decimal digits.
        /// </summary>
        [Column(Storage = "_nField3", DbType = "Decimal(18,6)", CanBeNull = true)]
        public decimal? nField3
        {
            get { return this._nField3; }
            set
            {
                if (this._nField3 != value)
                {
                    this.SendPropertyChanging();
                    this._nField3 = value;
                    this.SendPropertyChanged("nField3");
                }
            }
        }

        [Column(Storage = "_nField4", DbType = "Decimal(18,6)", CanBeNull = true)]
        public decimal? nField4
        {
            get { return this._nField4; }
            set
            {
                if (this._nField4 != value)
                {
                    this.SendPropertyChanging();
                    this._nField4 = value;
                    this.SendPropertyChanged("nField4");
                }
            }
        }

        [Column(Storage = "_nField5", DbType = "Decimal(18,6)", CanBeNull = true)]
        public decimal? nField5
        {
            get { return this._nField5; }
            set
            {
                if (this._nField5 != value)
                {
                    this.SendPropertyChanging();
                    this._nField5 = value;
                    this.SendPropertyChanged("nField5");
                }
            }
        }

        /// <summary>
        /// nField6 to nField10 use Decimal(18,0), which holds whole numbers only. A fractional
        /// value such as 7.4 loses its fraction when stored.
        /// </summary>
        [Column(Storage = "_nField6", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nField6
        {
            get { return this._nField6; }
            set
            {
                if (this._nField6 != value)
                {
                    this.SendPropertyChanging();
                    this._nField6 = value;
                    this.SendPropertyChanged("nField6");
                }
            }
        }

        [Column(Storage = "_nField7", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nField7
        {
            get { return this._nField7; }
            set
            {
                if (this._nField7 != value)
                {
                    this.SendPropertyChanging();
                    this._nField7 = value;
                    this.SendPropertyChanged("nField7");
                }
            }
        }

        [Column(Storage = "_nField8", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nField8
        {
            get { return this._nField8; }
            set
            {
                if (this._nField8 != value)
                {
                    this.SendPropertyChanging();
                    this._nField8 = value;
                    this.SendPropertyChanged("nField8");
                }
            }
        }

        [Column(Storage = "_nField9", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nField9
        {
            get { return this._nField9; }
            set
            {
                if (this._nField9 != value)
                {
                    this.SendPropertyChanging();
                    this._nField9 = value;
                    this.SendPropertyChanged("nField9");
                }
            }
        }

        [Column(Storage = "_nField10", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nField10
        {
            get { return this._nField10; }
            set
            {
                if (this._nField10 != value)
                {
                    this.SendPropertyChanging();
                    this._nField10 = value;
                    this.SendPropertyChanged("nField10");
                }
            }
        }

        /// <summary>
        /// The ten integer fields are nullable ints mapped to nullable Int columns, so null is
        /// distinct from 0 here.
        /// </summary>
        [Column(Storage = "_lField1", DbType = "Int", CanBeNull = true)]
        public int? lField1
        {
            get { return this._lField1; }
            set
            {
                if (this._lField1 != value)
                {
                    this.SendPropertyChanging();
                    this._lField1 = value;
                    this.SendPropertyChanged("lField1");
                }
            }
        }

        [Column(Storage = "_lField2", DbType = "Int", CanBeNull = true)]
        public int? lField2
        {
            get { return this._lField2; }
            set
            {
                if (this._lField2 != value)
                {
                    this.SendPropertyChanging();
                    this._lField2 = value;
                    this.SendPropertyChanged("lField2");
                }
            }
        }

        [Column(Storage = "_lField3", DbType = "Int", CanBeNull = true)]
        public int? lField3
        {
            get { return this._lField3; }
            set
            {
                if (this._lField3 != value)
                {
                    this.SendPropertyChanging();
                    this._lField3 = value;
                    this.SendPropertyChanged("lField3");
                }
            }
        }

        [Column(Storage = "_lField4", DbType = "Int", CanBeNull = true)]
        public int? lField4
        {
            get { return this._lField4; }
            set
            {
                if (this._lField4 != value)
                {
                    this.SendPropertyChanging();
                    this._lField4 = value;
                    this.SendPropertyChanged("lField4");
                }
            }
        }

        [Column(Storage = "_lField5", DbType = "Int", CanBeNull = true)]
        public int? lField5
        {
            get { return this._lField5; }
            set
            {
                if (this._lField5 != value)
                {
                    this.SendPropertyChanging();
                    this._lField5 = value;
                    this.SendPropertyChanged("lField5");
                }
            }
        }

        [Column(Storage = "_lField6", DbType = "Int", CanBeNull = true)]
        public int? lField6
        {
            get { return this._lField6; }
            set
            {
                if (this._lField6 != value)
                {
                    this.SendPropertyChanging();
                    this._lField6 = value;
                    this.SendPropertyChanged("lField6");
                }
            }
        }

        [Column(Storage = "_lField7", DbType = "Int", CanBeNull = true)]
        public int? lField7
        {
            get { return this._lField7; }
            set
            {
                if (this._lField7 != value)
                {
                    this.SendPropertyChanging();
                    this._lField7 = value;
                    this.SendPropertyChanged("lField7");
                }
            }
        }

        [Column(Storage = "_lField8", DbType = "Int", CanBeNull = true)]
        public int? lField8
        {
            get { return this._lField8; }
            set
            {
                if (this._lField8 != value)
                {
                    this.SendPropertyChanging();
                    this._lField8 = value;
                    this.SendPropertyChanged("lField8");
                }
            }
        }

        [Column(Storage = "_lField9", DbType = "Int", CanBeNull = true)]
        public int? lField9
        {
            get { return this._lField9; }
            set
            {
                if (this._lField9 != value)
                {
                    this.SendPropertyChanging();
                    this._lField9 = value;
                    this.SendPropertyChanged("lField9");
                }
            }
        }

        [Column(Storage = "_lField10", DbType = "Int", CanBeNull = true)]
        public int? lField10
        {
            get { return this._lField10; }
            set
            {
                if (this._lField10 != value)
                {
                    this.SendPropertyChanging();
                    this._lField10 = value;
                    this.SendPropertyChanged("lField10");
                }
            }
        }

        /// <summary>
        /// mField1 and mField2 map to NVarChar(MAX), so unlike the cField properties they carry no
        /// StringLength limit for validation.
        /// </summary>
        [Column(Storage = "_mField1", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mField1
        {
            get { return this._mField1; }
            set
            {
                if (this._mField1 != value)
                {
                    this.SendPropertyChanging();
                    this._mField1 = value;
                    this.SendPropertyChanged("mField1");
                }
            }
        }

        [Column(Storage = "_mField2", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mField2
        {
            get { return this._mField2; }
            set
            {
                if (this._mField2 != value)
                {
                    this.SendPropertyChanging();
                    this._mField2 = value;
                    this.SendPropertyChanged("mField2");
                }
            }
        }

        /// <summary>
        /// This and the following control properties override members declared on MetTrackModel,
        /// and Required matches their NOT NULL columns. The predicate GetList overload treats any
        /// non-zero lActive as active.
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

        /// <summary>
        /// The filtered GetList keeps a row only when this flag is exactly 0.
        /// </summary>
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

        /// <summary>
        /// Insert passes this value and nAddUserUID to the insert procedure after
        /// UpdateControlFields has stamped them.
        /// </summary>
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

        /// <summary>
        /// Update and Delete pass this value and nUpdateUserUID to their procedures. Only Update
        /// refreshes them first through UpdateControlFields.
        /// </summary>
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
        /// Unlike the other time stamps, this column is nullable, and none of the insert, update or
        /// delete calls here pass it as an argument.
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
        /// Nullable, so records that were not imported can leave it null. Both Insert and Update
        /// pass it through to their procedures.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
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
        /// A LINQ to SQL association that joins this row's nTypeUID to the matching Types row.
        /// JsonIgnore and ScriptIgnore keep the related object out of serialized output, so only
        /// its key is emitted through nTypeUID. EditorBrowsable Never hides the property from
        /// IntelliSense. Its setter stores the reference directly, with no equality check and no
        /// change events, unlike the column properties.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Type_TypesEx", Storage = "_Type", ThisKey = "nTypeUID", OtherKey = "nTypeUID", IsForeignKey = true)]
        public Type Type
        {
            get { return this._Type; }
            set { this._Type = value; }
        }

        #endregion

    }
}
