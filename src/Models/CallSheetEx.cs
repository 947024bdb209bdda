/*
 * Maps one row of the dbo.CallSheetEx table and moves it between the database and the application:
 * 26 short text slots, 10 date/time slots, 35 decimal slots, 10 integer slots and 3 long text
 * slots, tied to a parent CallSheet row through nCallSheetUID. Reads go either through stored
 * procedures or through a LINQ query on CymeToDataContext. Each public static reader opens and
 * disposes its own context, while the internal overloads take a caller's context so that several
 * operations can share one connection. Writes always stamp first, by calling the inherited
 * UpdateControlFields with an add or update stamp type, and then pass the column values to the
 * matching stored procedure. Every column property raises change notifications only when the
 * assigned value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names nCallSheetExUID as the entity key for WCF Data Services, and the Column
    /// attribute on that property marks the same column as the LINQ to SQL primary key. Table binds
    /// the class to dbo.CallSheetEx. Queries against db.CallSheetEx, such as the one in the
    /// predicate GetList, are therefore translated to SQL over that table, and their rows are built
    /// into this type.
    /// </summary>
    [ DataServiceKey("nCallSheetExUID")]
    [Table(Name="dbo.CallSheetEx")]
    public class CallSheetEx : MetTrackModel
    {
        /// <summary>
        /// These backing fields hold the column values. Each Column attribute names its field in
        /// Storage, so LINQ to SQL writes these fields directly when it builds an object from a
        /// query row. Loading a row therefore bypasses the setters and raises no change
        /// notifications. Fields that have not been set keep their CLR defaults: null for strings
        /// and nullable types, 0 for the int flags, Guid.Empty for the Guid stamps and
        /// DateTime.MinValue for the non-nullable times.
        /// </summary>
        private Guid _nCallSheetExUID;
        private Guid _nCallSheetUID;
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
        private string _cField26;
        /// <summary>
        /// Ten nullable date/time slots map to SQL datetime. That type rounds to steps of about
        /// 3.33 milliseconds, so a value read back after a round trip can differ from the one that
        /// was set in its last fraction of a second.
        /// </summary>
        private DateTime? _tField1;
        private DateTime? _tField2;
        private DateTime? _tField3;
        private DateTime? _tField4;
        private DateTime? _tField5;
        private DateTime? _tField6;
        private DateTime? _tField7;
        private DateTime? _tField8;
        private DateTime? _tField9;
        private DateTime? _tField10;
        /// <summary>
        /// Thirty-five nullable decimal slots each map to Decimal(18,2): 18 digits in total, 2 of
        /// them after the point. The largest magnitude the column can hold is therefore
        /// 9999999999999999.99, just under ten to the sixteenth.
        /// </summary>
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
        private decimal? _nField11;
        private decimal? _nField12;
        private decimal? _nField13;
        private decimal? _nField14;
        private decimal? _nField15;
        private decimal? _nField16;
        private decimal? _nField17;
        private decimal? _nField18;
        private decimal? _nField19;
        private decimal? _nField20;
        private decimal? _nField21;
        private decimal? _nField22;
        private decimal? _nField23;
        private decimal? _nField24;
        private decimal? _nField25;
        private decimal? _nField26;
        private decimal? _nField27;
        private decimal? _nField28;
        private decimal? _nField29;
        private decimal? _nField30;
        private decimal? _nField31;
        private decimal? _nField32;
        private decimal? _nField33;
        private decimal? _nField34;
        private decimal? _nField35;
        /// <summary>
        /// Ten nullable int slots. Null here is a value distinct from 0, and it travels to the
        /// procedures as SQL NULL rather than as zero.
        /// </summary>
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
        /// <summary>
        /// Three slots mapped to NVarChar(MAX). Unlike the cField properties they carry no
        /// StringLength attribute, so DataAnnotations validation puts no length limit on them.
        /// </summary>
        private string _mField1;
        private string _mField2;
        private string _mField3;
        /// <summary>
        /// Non-nullable status flags that override base-class members, so MetTrackModel code can
        /// read them without knowing this subclass. The predicate GetList treats a row as visible
        /// only when lDeleted is 0 and lActive is non-zero.
        /// </summary>
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        /// <summary>
        /// Audit stamps come as an add pair (facility, user) and an update pair. Insert sends only
        /// the add pair, and Update and Delete send only the update pair. None of the time stamps
        /// below are passed to any procedure call in this class.
        /// </summary>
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
        /// Cached parent object. It is set only through the CallSheet property and is never derived
        /// from nCallSheetUID here.
        /// </summary>
        private CallSheet _CallSheet;

        /// <summary>
        /// The runtime runs this static constructor once, before the type is first used. It
        /// registers the provider with TypeDescriptor, so components that read property metadata
        /// through TypeDescriptor also see attributes declared on a class named by
        /// MetadataTypeAttribute. Plain reflection over the properties is not affected by this
        /// registration.
        /// </summary>
        static CallSheetEx()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheetEx)),typeof(CallSheetEx));
        }

        /// <summary>
        /// A new instance starts with GuidHelper.KnownGuids.GuidNewRecord as its key rather than
        /// Guid.Empty. Insert replaces that marker with the key the insert procedure returns, so an
        /// unsaved object keeps the marker until Insert completes.
        /// </summary>
        public CallSheetEx()
        {
            nCallSheetExUID = GuidHelper.KnownGuids.GuidNewRecord;
        }


        /// <summary>
        /// These three overrides let base-class code find the table name, the key column name and
        /// the key value without knowing the subclass. JsonIgnore and ScriptIgnore keep them out of
        /// Json.NET and JavaScriptSerializer output.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "CallSheetEx"; } }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nCallSheetExUID"; } }

        /// <summary>
        /// PrimaryKey reads through the nCallSheetExUID property, so it yields the GuidNewRecord
        /// marker before Insert and the stored key afterwards.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nCallSheetExUID; } }


        /// <summary>
        /// Opens a context that the using block disposes before returning. The returned object
        /// outlives that context. When the procedure yields no row, FirstOrDefault returns null, so
        /// callers must check the result for null before using it.
        /// </summary>
        public static CallSheetEx Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Uses the caller's context, so the read runs on the same connection as the caller's other
        /// work and the caller disposes the context. If the procedure returns several rows, only
        /// the first in the procedure's order is kept.
        /// </summary>
        internal static CallSheetEx Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_CallSheetEx_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The helper calls ToList before the using block disposes the context, so the rows are
        /// already in memory when the context closes. Operators a caller chains onto the returned
        /// IQueryable run in memory, not as SQL. Calling this loads the procedure's whole result
        /// even if the caller then filters it down to a few rows.
        /// </summary>
        public static IQueryable<CallSheetEx> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// The procedure takes an integer flag, so true is sent as 1 and false as 0. AsQueryable
        /// only wraps the materialized list and causes no second database call.
        /// </summary>
        internal static IQueryable<CallSheetEx> GetList(bool includeInactive, CymeToDataContext db)
        {
            return db.spl_CallSheetEx_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// The predicate is an expression tree, so LINQ to SQL translates it to SQL rather than
        /// running it as .NET code. A predicate that calls a method with no SQL translation throws
        /// NotSupportedException when the query runs inside the helper. The helper returns a
        /// finished list, so the query has already run before this using block disposes the
        /// context.
        /// </summary>
        public static IEnumerable<CallSheetEx> GetList(Expression<Func<CallSheetEx, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
        /// <summary>
        /// Both branches apply the caller's predicate; only the default branch also adds the flag
        /// filter. LINQ to SQL joins consecutive Where clauses with AND in the generated SQL. The
        /// result is a List, so every matching row is loaded into memory at once.
        /// </summary>
        internal static IEnumerable<CallSheetEx> GetList(Expression<Func<CallSheetEx, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                // With includeInactive true, rows are returned whatever their lActive and lDeleted
                // values. The identity Select changes neither the rows nor their type.
                var q = db.CallSheetEx
                    .Where(predicate)
                    .Select(ob => ob);

                // ToList runs the SQL now, so connection or translation errors surface from this
                // call instead of during a later enumeration.
                return q.ToList();
            }

            {
                // This block is reached only when includeInactive is false, because the branch
                // above returns. Worked cases: lActive 1, lDeleted 0 is kept; lActive -1, lDeleted
                // 0 is kept, because the test is non-zero rather than equal to 1; lActive 0 is
                // dropped; lDeleted 1 is dropped whatever lActive holds.
                var q = db.CallSheetEx
                    .Where(predicate)
                    .Where(w => w.lDeleted == 0 && w.lActive != 0)
                    .Select(ob => ob);

                return q.ToList();
            }


        }


        /// <summary>
        /// Saves this object as a new row and returns the key the procedure assigned. The caller
        /// supplies and owns the context.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamping runs first, so any values UpdateControlFields sets on this instance are
            // already in place when the argument list below is read. Calling it after the
            // procedure would send the values from before stamping.
            UpdateControlFields(db, StampType.AddStamp);

            // The variable is a nullable Guid because the procedure's output parameter is exposed
            // as a ref Guid?. It starts at the new-record marker, and the procedure writes the new
            // key into it.
            Guid? newUID = GuidHelper.KnownGuids.GuidNewRecord;
            // The generated method takes its arguments by position, so this list must follow that
            // method's parameter order. Adding or removing a column means changing both. The row
            // key is not sent because it comes back through newUID. The update stamps, tAddTime,
            // tUpdateTime, tMobileTime and tSystemUpdateTime are not sent either.
            db.spl_CallSheetEx_INSERT(nCallSheetUID,  cField1,  cField2,  cField3,  cField4,  cField5,  cField6,  cField7,  cField8,  cField9,  cField10,  cField11,  cField12,  cField13,  cField14,  cField15,  cField16,  cField17,  cField18,  cField19,  cField20,  cField21,  cField22,  cField23,  cField24,  cField25,  cField26,  tField1,  tField2,  tField3,  tField4,  tField5,  tField6,  tField7,  tField8,  tField9,  tField10,  nField1,  nField2,  nField3,  nField4,  nField5,  nField6,  nField7,  nField8,  nField9,  nField10,  nField11,  nField12,  nField13,  nField14,  nField15,  nField16,  nField17,  nField18,  nField19,  nField20,  nField21,  nField22,  nField23,  nField24,  nField25,  nField26,  nField27,  nField28,  nField29,  nField30,  nField31,  nField32,  nField33,  nField34,  nField35,  lField1,  lField2,  lField3,  lField4,  lField5,  lField6,  lField7,  lField8,  lField9,  lField10,  mField1,  mField2,  mField3,  lActive,  lDeleted,  lApproved,  lAdded, nAddFacilityUID, nAddUserUID,  nImportUID, ref newUID);

            // Copying the output back through the property replaces the marker and raises change
            // notifications if the key changed. Reading .Value requires the procedure to leave a
            // non-null value in the output parameter.
            nCallSheetExUID = newUID.Value;
            return nCallSheetExUID;
        }

        /// <summary>
        /// Writes every column of the existing row identified by nCallSheetExUID. The true result
        /// does not come from the procedure: an error raised by the call reaches the caller as an
        /// exception, not as a false result.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            // Update stamps are applied before the arguments are read, for the same ordering
            // reason as in Insert.
            UpdateControlFields(db, StampType.UpdateStamp);

            // The key goes first to select the row. The current nCallSheetUID is sent too, so a
            // changed parent key is written as well. Only the update pair of stamps is passed, so
            // Update cannot change the recorded add user or add facility.
            db.spl_CallSheetEx_UPDATE(nCallSheetExUID,  nCallSheetUID,  cField1,  cField2,  cField3,  cField4,  cField5,  cField6,  cField7,  cField8,  cField9,  cField10,  cField11,  cField12,  cField13,  cField14,  cField15,  cField16,  cField17,  cField18,  cField19,  cField20,  cField21,  cField22,  cField23,  cField24,  cField25,  cField26,  tField1,  tField2,  tField3,  tField4,  tField5,  tField6,  tField7,  tField8,  tField9,  tField10,  nField1,  nField2,  nField3,  nField4,  nField5,  nField6,  nField7,  nField8,  nField9,  nField10,  nField11,  nField12,  nField13,  nField14,  nField15,  nField16,  nField17,  nField18,  nField19,  nField20,  nField21,  nField22,  nField23,  nField24,  nField25,  nField26,  nField27,  nField28,  nField29,  nField30,  nField31,  nField32,  nField33,  nField34,  nField35,  lField1,  lField2,  lField3,  lField4,  lField5,  lField6,  lField7,  lField8,  lField9,  lField10,  mField1,  mField2,  mField3,  lActive,  lDeleted,  lApproved,  lAdded,  nUpdateFacilityUID,  nUpdateUserUID,  nImportUID);

            return true;
        }

        /// <summary>
        /// Delete does not call UpdateControlFields. It sends whatever nUpdateUserUID and
        /// nUpdateFacilityUID the instance holds at the time of the call, so callers must set those
        /// fields beforehand if the values should be current.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // The return code starts at 0 and the procedure overwrites it through the ref
            // parameter. The byte result limits it to 0 through 255, and the procedure defines
            // what each code means.
            byte? rc = 0;

            db.spl_CallSheetEx_DELETE(nCallSheetExUID, nUpdateUserUID, nUpdateFacilityUID, ref rc);

            return rc.Value;
        }

        /// <summary>
        /// Setter pattern shared by every column property: the inequality check skips equal
        /// assignments, SendPropertyChanging runs while the old value is still stored, and
        /// SendPropertyChanged runs after, with a name string that must match the property name.
        /// UpdateCheck.Never leaves the key out of LINQ to SQL optimistic concurrency checks.
        /// Required never fails on a Guid, because a value type cannot be null; Guid.Empty passes.
        /// </summary>
        [Required]
        [Column(Storage = "_nCallSheetExUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nCallSheetExUID
        {
            get { return _nCallSheetExUID; }
            set
            {
                if (_nCallSheetExUID != value)
                {
                    SendPropertyChanging();
                    _nCallSheetExUID = value;
                    SendPropertyChanged("nCallSheetExUID");
                }
            }
        }

        /// <summary>
        /// Holds the parent key, and the CallSheet association uses it as ThisKey. Setting this
        /// property does not change the cached CallSheet object, and setting CallSheet does not
        /// change this value. Insert and Update send only this key.
        /// </summary>
        [ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
        [Required]
        [Column(Storage = "_nCallSheetUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nCallSheetUID
        {
            get { return _nCallSheetUID; }
            set
            {
                if (_nCallSheetUID != value)
                {
                    SendPropertyChanging();
                    _nCallSheetUID = value;
                    SendPropertyChanged("nCallSheetUID");
                }
            }
        }

        /// <summary>
        /// StringLength(50) matches the NVarChar(50) column, so DataAnnotations validation can
        /// reject an over-long value before it reaches the database. The setter itself accepts any
        /// length. The string != operator compares contents, so assigning an equal string raises no
        /// notification, while changing null to an empty string does raise one.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cField1", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField1
        {
            get { return _cField1; }
            set
            {
                if (_cField1 != value)
                {
                    SendPropertyChanging();
                    _cField1 = value;
                    SendPropertyChanged("cField1");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField2", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField2
        {
            get { return _cField2; }
            set
            {
                if (_cField2 != value)
                {
                    SendPropertyChanging();
                    _cField2 = value;
                    SendPropertyChanged("cField2");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField3", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField3
        {
            get { return _cField3; }
            set
            {
                if (_cField3 != value)
                {
                    SendPropertyChanging();
                    _cField3 = value;
                    SendPropertyChanged("cField3");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField4", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField4
        {
            get { return _cField4; }
            set
            {
                if (_cField4 != value)
                {
                    SendPropertyChanging();
                    _cField4 = value;
                    SendPropertyChanged("cField4");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField5", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField5
        {
            get { return _cField5; }
            set
            {
                if (_cField5 != value)
                {
                    SendPropertyChanging();
                    _cField5 = value;
                    SendPropertyChanged("cField5");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField6", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField6
        {
            get { return _cField6; }
            set
            {
                if (_cField6 != value)
                {
                    SendPropertyChanging();
                    _cField6 = value;
                    SendPropertyChanged("cField6");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField7", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField7
        {
            get { return _cField7; }
            set
            {
                if (_cField7 != value)
                {
                    SendPropertyChanging();
                    _cField7 = value;
                    SendPropertyChanged("cField7");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField8", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField8
        {
            get { return _cField8; }
            set
            {
                if (_cField8 != value)
                {
                    SendPropertyChanging();
                    _cField8 = value;
                    SendPropertyChanged("cField8");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField9", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField9
        {
            get { return _cField9; }
            set
            {
                if (_cField9 != value)
                {
                    SendPropertyChanging();
                    _cField9 = value;
                    SendPropertyChanged("cField9");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField10", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField10
        {
            get { return _cField10; }
            set
            {
                if (_cField10 != value)
                {
                    SendPropertyChanging();
                    _cField10 = value;
                    SendPropertyChanged("cField10");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField11", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField11
        {
            get { return _cField11; }
            set
            {
                if (_cField11 != value)
                {
                    SendPropertyChanging();
                    _cField11 = value;
                    SendPropertyChanged("cField11");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField12", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField12
        {
            get { return _cField12; }
            set
            {
                if (_cField12 != value)
                {
                    SendPropertyChanging();
                    _cField12 = value;
                    SendPropertyChanged("cField12");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField13", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField13
        {
            get { return _cField13; }
            set
            {
                if (_cField13 != value)
                {
                    SendPropertyChanging();
                    _cField13 = value;
                    SendPropertyChanged("cField13");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField14", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField14
        {
            get { return _cField14; }
            set
            {
                if (_cField14 != value)
                {
                    SendPropertyChanging();
                    _cField14 = value;
                    SendPropertyChanged("cField14");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cField15", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cField15
        {
            get { return _cField15; }
            set
            {
                if (_cField15 != value)
                {
                    SendPropertyChanging();
                    _cField15 = value;
                    SendPropertyChanged("cField15");
                }
            }
        }

        /// <summary>
        /// Limits change here: cField16 through cField25 allow 100 characters in both StringLength
        /// and the column type. Keep the attribute and the column type in step if either is
        /// changed.
        /// </summary>
        [StringLength(100)]
        [Column(Storage = "_cField16", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cField16
        {
            get { return _cField16; }
            set
            {
                if (_cField16 != value)
                {
                    SendPropertyChanging();
                    _cField16 = value;
                    SendPropertyChanged("cField16");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cField17", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cField17
        {
            get { return _cField17; }
            set
            {
                if (_cField17 != value)
                {
                    SendPropertyChanging();
                    _cField17 = value;
                    SendPropertyChanged("cField17");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cField18", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cField18
        {
            get { return _cField18; }
            set
            {
                if (_cField18 != value)
                {
                    SendPropertyChanging();
                    _cField18 = value;
                    SendPropertyChanged("cField18");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cField19", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cField19
        {
            get { return _cField19; }
            set
            {
                if (_cField19 != value)
                {
                    SendPropertyChanging();
                    _cField19 = value;
                    SendPropertyChanged("cField19");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cField20", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cField20
        {
            get { return _cField20; }
            set
            {
                if (_cField20 != value)
                {
                    SendPropertyChanging();
                    _cField20 = value;
                    SendPropertyChanged("cField20");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cField21", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cField21
        {
            get { return _cField21; }
            set
            {
                if (_cField21 != value)
                {
                    SendPropertyChanging();
                    _cField21 = value;
                    SendPropertyChanged("cField21");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cField22", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cField22
        {
            get { return _cField22; }
            set
            {
                if (_cField22 != value)
                {
                    SendPropertyChanging();
                    _cField22 = value;
                    SendPropertyChanged("cField22");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cField23", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cField23
        {
            get { return _cField23; }
            set
            {
                if (_cField23 != value)
                {
                    SendPropertyChanging();
                    _cField23 = value;
                    SendPropertyChanged("cField23");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cField24", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cField24
        {
            get { return _cField24; }
            set
            {
                if (_cField24 != value)
                {
                    SendPropertyChanging();
                    _cField24 = value;
                    SendPropertyChanged("cField24");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cField25", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cField25
        {
            get { return _cField25; }
            set
            {
                if (_cField25 != value)
                {
                    SendPropertyChanging();
                    _cField25 = value;
                    SendPropertyChanged("cField25");
                }
            }
        }

        /// <summary>
        /// cField26 is the only short text slot sized at 150 characters.
        /// </summary>
        [StringLength(150)]
        [Column(Storage = "_cField26", DbType = "NVarChar(150)", CanBeNull = true)]
        public string cField26
        {
            get { return _cField26; }
            set
            {
                if (_cField26 != value)
                {
                    SendPropertyChanging();
                    _cField26 = value;
                    SendPropertyChanged("cField26");
                }
            }
        }

        /// <summary>
        /// For nullable DateTime, null to null counts as equal and raises nothing, while null to a
        /// value raises notifications. DateTime equality compares ticks only and ignores Kind, so
        /// reassigning the same instant with a different Kind raises no notification and leaves the
        /// old Kind stored.
        /// </summary>
        [Column(Storage = "_tField1", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField1
        {
            get { return _tField1; }
            set
            {
                if (_tField1 != value)
                {
                    SendPropertyChanging();
                    _tField1 = value;
                    SendPropertyChanged("tField1");
                }
            }
        }

        [Column(Storage = "_tField2", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField2
        {
            get { return _tField2; }
            set
            {
                if (_tField2 != value)
                {
                    SendPropertyChanging();
                    _tField2 = value;
                    SendPropertyChanged("tField2");
                }
            }
        }

        [Column(Storage = "_tField3", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField3
        {
            get { return _tField3; }
            set
            {
                if (_tField3 != value)
                {
                    SendPropertyChanging();
                    _tField3 = value;
                    SendPropertyChanged("tField3");
                }
            }
        }

        [Column(Storage = "_tField4", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField4
        {
            get { return _tField4; }
            set
            {
                if (_tField4 != value)
                {
                    SendPropertyChanging();
                    _tField4 = value;
                    SendPropertyChanged("tField4");
                }
            }
        }

        [Column(Storage = "_tField5", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField5
        {
            get { return _tField5; }
            set
            {
                if (_tField5 != value)
                {
                    SendPropertyChanging();
                    _tField5 = value;
                    SendPropertyChanged("tField5");
                }
            }
        }

        [Column(Storage = "_tField6", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField6
        {
            get { return _tField6; }
            set
            {
                if (_tField6 != value)
                {
                    SendPropertyChanging();
                    _tField6 = value;
                    SendPropertyChanged("tField6");
                }
            }
        }

        [Column(Storage = "_tField7", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField7
        {
            get { return _tField7; }
            set
            {
                if (_tField7 != value)
                {
                    SendPropertyChanging();
                    _tField7 = value;
                    SendPropertyChanged("tField7");
                }
            }
        }

        [Column(Storage = "_tField8", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField8
        {
            get { return _tField8; }
            set
            {
                if (_tField8 != value)
                {
                    SendPropertyChanging();
                    _tField8 = value;
                    SendPropertyChanged("tField8");
                }
            }
        }

        [Column(Storage = "_tField9", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField9
        {
            get { return _tField9; }
            set
            {
                if (_tField9 != value)
                {
                    SendPropertyChanging();
                    _tField9 = value;
                    SendPropertyChanged("tField9");
                }
            }
        }

        [Column(Storage = "_tField10", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField10
        {
            get { return _tField10; }
            set
            {
                if (_tField10 != value)
                {
                    SendPropertyChanging();
                    _tField10 = value;
                    SendPropertyChanged("tField10");
                }
            }
        }

        /// <summary>
        /// Decimal equality compares numeric value, not scale. Assigning 1.00m when 1.0m is stored
        /// raises no notification and keeps 1.0m.
        /// </summary>
        [Column(Storage = "_nField1", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField1
        {
            get { return _nField1; }
            set
            {
                if (_nField1 != value)
                {
                    SendPropertyChanging();
                    _nField1 = value;
                    SendPropertyChanged("nField1");
                }
            }
        }

        [Column(Storage = "_nField2", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField2
        {
            get { return _nField2; }
            set
            {
                if (_nField2 != value)
                {
                    SendPropertyChanging();
                    _nField2 = value;
                    SendPropertyChanged("nField2");
                }
            }
        }

        [Column(Storage = "_nField3", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField3
        {
            get { return _nField3; }
            set
            {
                if (_nField3 != value)
                {
                    SendPropertyChanging();
                    _nField3 = value;
                    SendPropertyChanged("nField3");
                }
            }
        }

        [Column(Storage = "_nField4", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField4
        {
            get { return _nField4; }
            set
            {
                if (_nField4 != value)
                {
                    SendPropertyChanging();
                    _nField4 = value;
                    SendPropertyChanged("nField4");
                }
            }
        }

        [Column(Storage = "_nField5", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField5
        {
            get { return _nField5; }
            set
            {
                if (_nField5 != value)
                {
                    SendPropertyChanging();
                    _nField5 = value;
                    SendPropertyChanged("nField5");
                }
            }
        }

        [Column(Storage = "_nField6", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField6
        {
            get { return _nField6; }
            set
            {
                if (_nField6 != value)
                {
                    SendPropertyChanging();
                    _nField6 = value;
                    SendPropertyChanged("nField6");
                }
            }
        }

        [Column(Storage = "_nField7", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField7
        {
            get { return _nField7; }
            set
            {
                if (_nField7 != value)
                {
                    SendPropertyChanging();
                    _nField7 = value;
                    SendPropertyChanged("nField7");
                }
            }
        }

        [Column(Storage = "_nField8", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField8
        {
            get { return _nField8; }
            set
            {
                if (_nField8 != value)
                {
                    SendPropertyChanging();
                    _nField8 = value;
                    SendPropertyChanged("nField8");
                }
            }
        }

        [Column(Storage = "_nField9", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField9
        {
            get { return _nField9; }
            set
            {
                if (_nField9 != value)
                {
                    SendPropertyChanging();
                    _nField9 = value;
                    SendPropertyChanged("nField9");
                }
            }
        }

        [Column(Storage = "_nField10", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField10
        {
            get { return _nField10; }
            set
            {
                if (_nField10 != value)
                {
                    SendPropertyChanging();
                    _nField10 = value;
                    SendPropertyChanged("nField10");
                }
            }
        }

        [Column(Storage = "_nField11", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField11
        {
            get { return _nField11; }
            set
            {
                if (_nField11 != value)
                {
                    SendPropertyChanging();
                    _nField11 = value;
                    SendPropertyChanged("nField11");
                }
            }
        }

        [Column(Storage = "_nField12", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField12
        {
            get { return _nField12; }
            set
            {
                if (_nField12 != value)
                {
                    SendPropertyChanging();
                    _nField12 = value;
                    SendPropertyChanged("nField12");
                }
            }
        }

        [Column(Storage = "_nField13", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField13
        {
            get { return _nField13; }
            set
            {
                if (_nField13 != value)
                {
                    SendPropertyChanging();
                    _nField13 = value;
                    SendPropertyChanged("nField13");
                }
            }
        }

        [Column(Storage = "_nField14", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField14
        {
            get { return _nField14; }
            set
            {
                if (_nField14 != value)
                {
                    SendPropertyChanging();
                    _nField14 = value;
                    SendPropertyChanged("nField14");
                }
            }
        }

        [Column(Storage = "_nField15", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField15
        {
            get { return _nField15; }
            set
            {
                if (_nField15 != value)
                {
                    SendPropertyChanging();
                    _nField15 = value;
                    SendPropertyChanged("nField15");
                }
            }
        }

        [Column(Storage = "_nField16", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField16
        {
            get { return _nField16; }
            set
            {
                if (_nField16 != value)
                {
                    SendPropertyChanging();
                    _nField16 = value;
                    SendPropertyChanged("nField16");
                }
            }
        }

        [Column(Storage = "_nField17", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField17
        {
            get { return _nField17; }
            set
            {
                if (_nField17 != value)
                {
                    SendPropertyChanging();
                    _nField17 = value;
                    SendPropertyChanged("nField17");
                }
            }
        }

        [Column(Storage = "_nField18", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField18
        {
            get { return _nField18; }
            set
            {
                if (_nField18 != value)
                {
                    SendPropertyChanging();
                    _nField18 = value;
                    SendPropertyChanged("nField18");
                }
            }
        }

        [Column(Storage = "_nField19", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField19
        {
            get { return _nField19; }
            set
            {
                if (_nField19 != value)
                {
                    SendPropertyChanging();
                    _nField19 = value;
                    SendPropertyChanged("nField19");
                }
            }
        }

        [Column(Storage = "_nField20", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField20
        {
            get { return _nField20; }
            set
            {
                if (_nField20 != value)
                {
                    SendPropertyChanging();
                    _nField20 = value;
                    SendPropertyChanged("nField20");
                }
            }
        }

        [Column(Storage = "_nField21", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField21
        {
            get { return _nField21; }
            set
            {
                if (_nField21 != value)
                {
                    SendPropertyChanging();
                    _nField21 = value;
                    SendPropertyChanged("nField21");
                }
            }
        }

        [Column(Storage = "_nField22", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField22
        {
            get { return _nField22; }
            set
            {
                if (_nField22 != value)
                {
                    SendPropertyChanging();
                    _nField22 = value;
                    SendPropertyChanged("nField22");
                }
            }
        }

        [Column(Storage = "_nField23", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField23
        {
            get { return _nField23; }
            set
            {
                if (_nField23 != value)
                {
                    SendPropertyChanging();
                    _nField23 = value;
                    SendPropertyChanged("nField23");
                }
            }
        }

        [Column(Storage = "_nField24", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField24
        {
            get { return _nField24; }
            set
            {
                if (_nField24 != value)
                {
                    SendPropertyChanging();
                    _nField24 = value;
                    SendPropertyChanged("nField24");
                }
            }
        }

        [Column(Storage = "_nField25", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField25
        {
            get { return _nField25; }
            set
            {
                if (_nField25 != value)
                {
                    SendPropertyChanging();
                    _nField25 = value;
                    SendPropertyChanged("nField25");
                }
            }
        }

        [Column(Storage = "_nField26", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField26
        {
            get { return _nField26; }
            set
            {
                if (_nField26 != value)
                {
                    SendPropertyChanging();
                    _nField26 = value;
                    SendPropertyChanged("nField26");
                }
            }
        }

        [Column(Storage = "_nField27", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField27
        {
            get { return _nField27; }
            set
            {
                if (_nField27 != value)
                {
                    SendPropertyChanging();
                    _nField27 = value;
                    SendPropertyChanged("nField27");
                }
            }
        }

        [Column(Storage = "_nField28", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField28
        {
            get { return _nField28; }
            set
            {
                if (_nField28 != value)
                {
                    SendPropertyChanging();
                    _nField28 = value;
                    SendPropertyChanged("nField28");
                }
            }
        }

        [Column(Storage = "_nField29", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField29
        {
            get { return _nField29; }
            set
            {
                if (_nField29 != value)
                {
                    SendPropertyChanging();
                    _nField29 = value;
                    SendPropertyChanged("nField29");
                }
            }
        }

        [Column(Storage = "_nField30", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField30
        {
            get { return _nField30; }
            set
            {
                if (_nField30 != value)
                {
                    SendPropertyChanging();
                    _nField30 = value;
                    SendPropertyChanged("nField30");
                }
            }
        }

        [Column(Storage = "_nField31", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField31
        {
            get { return _nField31; }
            set
            {
                if (_nField31 != value)
                {
                    SendPropertyChanging();
                    _nField31 = value;
                    SendPropertyChanged("nField31");
                }
            }
        }

        [Column(Storage = "_nField32", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField32
        {
            get { return _nField32; }
            set
            {
                if (_nField32 != value)
                {
                    SendPropertyChanging();
                    _nField32 = value;
                    SendPropertyChanged("nField32");
                }
            }
        }

        [Column(Storage = "_nField33", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField33
        {
            get { return _nField33; }
            set
            {
                if (_nField33 != value)
                {
                    SendPropertyChanging();
                    _nField33 = value;
                    SendPropertyChanged("nField33");
                }
            }
        }

        [Column(Storage = "_nField34", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField34
        {
            get { return _nField34; }
            set
            {
                if (_nField34 != value)
                {
                    SendPropertyChanging();
                    _nField34 = value;
                    SendPropertyChanged("nField34");
                }
            }
        }

        [Column(Storage = "_nField35", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField35
        {
            get { return _nField35; }
            set
            {
                if (_nField35 != value)
                {
                    SendPropertyChanging();
                    _nField35 = value;
                    SendPropertyChanged("nField35");
                }
            }
        }

        /// <summary>
        /// Lifted int? comparison treats null and 0 as different, so changing null to 0 raises
        /// notifications, but assigning 0 over 0 does not.
        /// </summary>
        [Column(Storage = "_lField1", DbType = "Int", CanBeNull = true)]
        public int? lField1
        {
            get { return _lField1; }
            set
            {
                if (_lField1 != value)
                {
                    SendPropertyChanging();
                    _lField1 = value;
                    SendPropertyChanged("lField1");
                }
            }
        }

        [Column(Storage = "_lField2", DbType = "Int", CanBeNull = true)]
        public int? lField2
        {
            get { return _lField2; }
            set
            {
                if (_lField2 != value)
                {
                    SendPropertyChanging();
                    _lField2 = value;
                    SendPropertyChanged("lField2");
                }
            }
        }

        [Column(Storage = "_lField3", DbType = "Int", CanBeNull = true)]
        public int? lField3
        {
            get { return _lField3; }
            set
            {
                if (_lField3 != value)
                {
                    SendPropertyChanging();
                    _lField3 = value;
                    SendPropertyChanged("lField3");
                }
            }
        }

        [Column(Storage = "_lField4", DbType = "Int", CanBeNull = true)]
        public int? lField4
        {
            get { return _lField4; }
            set
            {
                if (_lField4 != value)
                {
                    SendPropertyChanging();
                    _lField4 = value;
                    SendPropertyChanged("lField4");
                }
            }
        }

        [Column(Storage = "_lField5", DbType = "Int", CanBeNull = true)]
        public int? lField5
        {
            get { return _lField5; }
            set
            {
                if (_lField5 != value)
                {
                    SendPropertyChanging();
                    _lField5 = value;
                    SendPropertyChanged("lField5");
                }
            }
        }

        [Column(Storage = "_lField6", DbType = "Int", CanBeNull = true)]
        public int? lField6
        {
            get { return _lField6; }
            set
            {
                if (_lField6 != value)
                {
                    SendPropertyChanging();
                    _lField6 = value;
                    SendPropertyChanged("lField6");
                }
            }
        }

        [Column(Storage = "_lField7", DbType = "Int", CanBeNull = true)]
        public int? lField7
        {
            get { return _lField7; }
            set
            {
                if (_lField7 != value)
                {
                    SendPropertyChanging();
                    _lField7 = value;
                    SendPropertyChanged("lField7");
                }
            }
        }

        [Column(Storage = "_lField8", DbType = "Int", CanBeNull = true)]
        public int? lField8
        {
            get { return _lField8; }
            set
            {
                if (_lField8 != value)
                {
                    SendPropertyChanging();
                    _lField8 = value;
                    SendPropertyChanged("lField8");
                }
            }
        }

        [Column(Storage = "_lField9", DbType = "Int", CanBeNull = true)]
        public int? lField9
        {
            get { return _lField9; }
            set
            {
                if (_lField9 != value)
                {
                    SendPropertyChanging();
                    _lField9 = value;
                    SendPropertyChanged("lField9");
                }
            }
        }

        [Column(Storage = "_lField10", DbType = "Int", CanBeNull = true)]
        public int? lField10
        {
            get { return _lField10; }
            set
            {
                if (_lField10 != value)
                {
                    SendPropertyChanging();
                    _lField10 = value;
                    SendPropertyChanged("lField10");
                }
            }
        }

        /// <summary>
        /// Insert and Update pass all three long text slots on every call, whether or not they
        /// changed, so large values are sent in full each time.
        /// </summary>
        [Column(Storage = "_mField1", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mField1
        {
            get { return _mField1; }
            set
            {
                if (_mField1 != value)
                {
                    SendPropertyChanging();
                    _mField1 = value;
                    SendPropertyChanged("mField1");
                }
            }
        }

        [Column(Storage = "_mField2", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mField2
        {
            get { return _mField2; }
            set
            {
                if (_mField2 != value)
                {
                    SendPropertyChanging();
                    _mField2 = value;
                    SendPropertyChanged("mField2");
                }
            }
        }

        [Column(Storage = "_mField3", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mField3
        {
            get { return _mField3; }
            set
            {
                if (_mField3 != value)
                {
                    SendPropertyChanging();
                    _mField3 = value;
                    SendPropertyChanged("mField3");
                }
            }
        }

        /// <summary>
        /// Any non-zero value, such as 1 or 2, counts as active in the predicate GetList filter.
        /// Setting 0 hides the row from that method's default mode. Required cannot fail on an int.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// Only exactly 0 counts as not deleted: a value of 1 or 2 hides the row from the predicate
        /// GetList default mode, whatever lActive holds.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// Sent by both Insert and Update. No read path in this class filters on it.
        /// </summary>
        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// Also sent by both Insert and Update, immediately after lApproved in each argument list.
        /// </summary>
        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// The add facility and add user are sent only by Insert, after AddStamp has run. Because
        /// Update omits them, later changes to these properties are not written by Update.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
        /// Not passed to any procedure here. Its default, DateTime.MinValue, lies outside the range
        /// of SQL datetime, so the property can hold values the column cannot store.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// The update facility and update user are sent by Update after UpdateStamp, and by Delete
        /// without any restamping.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// Like tAddTime, this time is not passed to the Update procedure, so a value set on the
        /// instance is not written by this class's save methods.
        /// </summary>
        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// Non-nullable and mapped to a NOT NULL column, but not passed to the Insert or Update
        /// procedure.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// The only nullable audit time, where null means no value is recorded. It is not sent by
        /// Insert or Update.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
        {
            get { return _tSystemUpdateTime; }
            set
            {
                if (_tSystemUpdateTime != value)
                {
                    SendPropertyChanging();
                    _tSystemUpdateTime = value;
                    SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Sent by both Insert and Update, where a null value becomes SQL NULL. It carries no
        /// Required attribute, so validation allows null.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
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
        /// The association joins this row's nCallSheetUID to the parent's nCallSheetUID, and
        /// IsForeignKey marks this side as the one holding the key. The property is hidden from
        /// Json.NET, JavaScriptSerializer and IntelliSense. Its setter writes the field without
        /// change notifications and without updating nCallSheetUID, so the parent link saved by
        /// Insert and Update is always taken from nCallSheetUID.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "CallSheet_CallSheetEx", Storage = "_CallSheet", ThisKey = "nCallSheetUID", OtherKey = "nCallSheetUID", IsForeignKey = true)]
        public CallSheet CallSheet
        {
            get { return _CallSheet; }
            set { _CallSheet = value; }
        }
    }
}
