/*
 * Maps one row of the dbo.PointExNumerics table to an object using LINQ to SQL mapping attributes.
 * A row holds a key, a required parent point reference, sixty numbered nullable numeric values
 * each paired with a unit and a format reference, and a block of status and audit fields. Reads go
 * through CymeToDataContext: single-row and plain list loads call stored-procedure wrappers, while
 * filtered loads run a LINQ query over the mapped table. Insert and Update first call
 * UpdateControlFields, then pass every column value positionally to a stored-procedure wrapper.
 * Delete passes only the key plus the update user and facility. Each public static reader opens
 * and disposes its own context, while the internal overloads reuse a context supplied by the
 * caller so several calls can share one.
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

namespace bravator.Models
{
    [DataServiceKey("nPointExNumericUID")]
    [Table(Name = "dbo.PointExNumerics")]
    public partial class PointExNumeric : MetTrackModel
    {
        /// <summary>
        /// Primary key backing field. LINQ to SQL writes it directly through the Column Storage
        /// setting when it loads a row. The constructor seeds it with
        /// GuidHelper.KnownGuids.GuidNewRecord, and Insert later replaces it with the key returned
        /// by the insert procedure.
        /// </summary>
        private Guid _nPointExNumericUID;
        /// <summary>
        /// Backing field for the required parent point key. It is the first argument to the insert
        /// procedure and the second to the update procedure, after the row key.
        /// </summary>
        private Guid _nPointUID;
        /// <summary>
        /// Numeric value of slot 001, stored in a nullable Float column. The value, unit and format
        /// triple repeats for slots 001 through 060, and both the insert and update calls list the
        /// triples in that slot order.
        /// </summary>
        private double? _nField001;
        /// <summary>
        /// Optional unit key for slot 001. Its property carries a ForeignKey attribute naming Unit,
        /// Units and nUnitUID, and null is a valid stored value.
        /// </summary>
        private Guid? _nField001UnitUID;
        /// <summary>
        /// Optional format key for slot 001. Its property carries a ForeignKey attribute naming
        /// Format, Formats and nFormatUID, and null is a valid stored value.
        /// </summary>
        private Guid? _nField001FormatUID;
        private double? _nField002;
        private Guid? _nField002UnitUID;
        private Guid? _nField002FormatUID;
        private double? _nField003;
        private Guid? _nField003UnitUID;
        private Guid? _nField003FormatUID;
        private double? _nField004;
        private Guid? _nField004UnitUID;
        private Guid? _nField004FormatUID;
        private double? _nField005;
        private Guid? _nField005UnitUID;
        private Guid? _nField005FormatUID;
        private double? _nField006;
        private Guid? _nField006UnitUID;
        private Guid? _nField006FormatUID;
        private double? _nField007;
        private Guid? _nField007UnitUID;
        private Guid? _nField007FormatUID;
        private double? _nField008;
        private Guid? _nField008UnitUID;
        private Guid? _nField008FormatUID;
        private double? _nField009;
        private Guid? _nField009UnitUID;
        private Guid? _nField009FormatUID;
        private double? _nField010;
        private Guid? _nField010UnitUID;
        private Guid? _nField010FormatUID;
        private double? _nField011;
        private Guid? _nField011UnitUID;
        private Guid? _nField011FormatUID;
        private double? _nField012;
        private Guid? _nField012UnitUID;
        private Guid? _nField012FormatUID;
        private double? _nField013;
        private Guid? _nField013UnitUID;
        private Guid? _nField013FormatUID;
        private double? _nField014;
        private Guid? _nField014UnitUID;
        private Guid? _nField014FormatUID;
        private double? _nField015;
        private Guid? _nField015UnitUID;
        private Guid? _nField015FormatUID;
        private double? _nField016;
        private Guid? _nField016UnitUID;
        private Guid? _nField016FormatUID;
        private double? _nField017;
        private Guid? _nField017UnitUID;
        private Guid? _nField017FormatUID;
        private double? _nField018;
        private Guid? _nField018UnitUID;
        private Guid? _nField018FormatUID;
        private double? _nField019;
        private Guid? _nField019UnitUID;
        private Guid? _nField019FormatUID;
        private double? _nField020;
        private Guid? _nField020UnitUID;
        private Guid? _nField020FormatUID;
        private double? _nField021;
        private Guid? _nField021UnitUID;
        private Guid? _nField021FormatUID;
        private double? _nField022;
        private Guid? _nField022UnitUID;
        private Guid? _nField022FormatUID;
        private double? _nField023;
        private Guid? _nField023UnitUID;
        private Guid? _nField023FormatUID;
        private double? _nField024;
        private Guid? _nField024UnitUID;
        private Guid? _nField024FormatUID;
        private double? _nField025;
        private Guid? _nField025UnitUID;
        private Guid? _nField025FormatUID;
        private double? _nField026;
        private Guid? _nField026UnitUID;
        private Guid? _nField026FormatUID;
        private double? _nField027;
        private Guid? _nField027UnitUID;
        private Guid? _nField027FormatUID;
        private double? _nField028;
        private Guid? _nField028UnitUID;
        private Guid? _nField028FormatUID;
        private double? _nField029;
        private Guid? _nField029UnitUID;
        private Guid? _nField029FormatUID;
        private double? _nField030;
        private Guid? _nField030UnitUID;
        private Guid? _nField030FormatUID;
        private double? _nField031;
        private Guid? _nField031UnitUID;
        private Guid? _nField031FormatUID;
        private double? _nField032;
        private Guid? _nField032UnitUID;
        private Guid? _nField032FormatUID;
        private double? _nField033;
        private Guid? _nField033UnitUID;
        private Guid? _nField033FormatUID;
        private double? _nField034;
        private Guid? _nField034UnitUID;
        private Guid? _nField034FormatUID;
        private double? _nField035;
        private Guid? _nField035UnitUID;
        private Guid? _nField035FormatUID;
        private double? _nField036;
        private Guid? _nField036UnitUID;
        private Guid? _nField036FormatUID;
        private double? _nField037;
        private Guid? _nField037UnitUID;
        private Guid? _nField037FormatUID;
        private double? _nField038;
        private Guid? _nField038UnitUID;
        private Guid? _nField038FormatUID;
        private double? _nField039;
        private Guid? _nField039UnitUID;
        private Guid? _nField039FormatUID;
        private double? _nField040;
        private Guid? _nField040UnitUID;
        private Guid? _nField040FormatUID;
        private double? _nField041;
        private Guid? _nField041UnitUID;
        private Guid? _nField041FormatUID;
        private double? _nField042;
        private Guid? _nField042UnitUID;
        private Guid? _nField042FormatUID;
        private double? _nField043;
        private Guid? _nField043UnitUID;
        private Guid? _nField043FormatUID;
        private double? _nField044;
        private Guid? _nField044UnitUID;
        private Guid? _nField044FormatUID;
        private double? _nField045;
        private Guid? _nField045UnitUID;
        private Guid? _nField045FormatUID;
        private double? _nField046;
        private Guid? _nField046UnitUID;
        private Guid? _nField046FormatUID;
        private double? _nField047;
        private Guid? _nField047UnitUID;
        private Guid? _nField047FormatUID;
        private double? _nField048;
        private Guid? _nField048UnitUID;
        private Guid? _nField048FormatUID;
        private double? _nField049;
        private Guid? _nField049UnitUID;
        private Guid? _nField049FormatUID;
        private double? _nField050;
        private Guid? _nField050UnitUID;
        private Guid? _nField050FormatUID;
        private double? _nField051;
        private Guid? _nField051UnitUID;
        private Guid? _nField051FormatUID;
        private double? _nField052;
        private Guid? _nField052UnitUID;
        private Guid? _nField052FormatUID;
        private double? _nField053;
        private Guid? _nField053UnitUID;
        private Guid? _nField053FormatUID;
        private double? _nField054;
        private Guid? _nField054UnitUID;
        private Guid? _nField054FormatUID;
        private double? _nField055;
        private Guid? _nField055UnitUID;
        private Guid? _nField055FormatUID;
        private double? _nField056;
        private Guid? _nField056UnitUID;
        private Guid? _nField056FormatUID;
        private double? _nField057;
        private Guid? _nField057UnitUID;
        private Guid? _nField057FormatUID;
        private double? _nField058;
        private Guid? _nField058UnitUID;
        private Guid? _nField058FormatUID;
        private double? _nField059;
        private Guid? _nField059UnitUID;
        private Guid? _nField059FormatUID;
        private double? _nField060;
        private Guid? _nField060UnitUID;
        private Guid? _nField060FormatUID;
        /// <summary>
        /// Status flags are held as int rather than bool. The predicate overload of GetList treats
        /// a row as current only when lDeleted is 0 and lActive is non-zero, so an lActive of 1 or
        /// of -1 both count as active.
        /// </summary>
        private int _lActive;
        private int _lDeleted;
        /// <summary>
        /// lApproved and lAdded are sent unchanged to both the insert and update procedures, in the
        /// same position after lActive and lDeleted.
        /// </summary>
        private int _lApproved;
        private int _lAdded;
        /// <summary>
        /// Add stamp fields. nAddFacilityUID and nAddUserUID go only to the insert procedure, which
        /// runs after UpdateControlFields has been called with StampType.AddStamp.
        /// </summary>
        private Guid _nAddFacilityUID;
        private Guid _nAddUserUID;
        /// <summary>
        /// None of the four time fields is passed to the insert, update or delete procedure. A
        /// value assigned to one of them on this object is therefore not sent by those three
        /// methods.
        /// </summary>
        private DateTime _tAddTime;
        /// <summary>
        /// Update stamp fields. Update sends them after calling UpdateControlFields with
        /// StampType.UpdateStamp. Delete sends them as they currently stand, because Delete does
        /// not stamp first.
        /// </summary>
        private Guid _nUpdateFacilityUID;
        private Guid _nUpdateUserUID;
        private DateTime _tUpdateTime;
        private DateTime _tMobileTime;
        /// <summary>
        /// Declared nullable, unlike tAddTime, tUpdateTime and tMobileTime, so code reading it has
        /// to allow for null.
        /// </summary>
        private DateTime? _tSystemUpdateTime;
        /// <summary>
        /// Optional import reference. It is passed to both insert and update, so an update can
        /// change or clear it.
        /// </summary>
        private Guid? _nImportUID;
        /// <summary>
        /// Format object fields, one per slot, numbered to match the nFieldNNNFormatUID key of the
        /// same slot.
        /// </summary>
        private Format _Field001Format;
        private Format _Field002Format;
        private Format _Field003Format;
        private Format _Field004Format;
        private Format _Field005Format;
        private Format _Field006Format;
        private Format _Field007Format;
        private Format _Field008Format;
        private Format _Field009Format;
        private Format _Field010Format;
        private Format _Field011Format;
        private Format _Field012Format;
        private Format _Field013Format;
        private Format _Field014Format;
        private Format _Field015Format;
        private Format _Field016Format;
        private Format _Field017Format;
        private Format _Field018Format;
        private Format _Field019Format;
        private Format _Field020Format;
        private Format _Field021Format;
        private Format _Field022Format;
        private Format _Field023Format;
        private Format _Field024Format;
        private Format _Field025Format;
        private Format _Field026Format;
        private Format _Field027Format;
        private Format _Field028Format;
        private Format _Field029Format;
        private Format _Field030Format;
        private Format _Field031Format;
        private Format _Field032Format;
        private Format _Field033Format;
        private Format _Field034Format;
        private Format _Field035Format;
        private Format _Field036Format;
        private Format _Field037Format;
        private Format _Field038Format;
        private Format _Field039Format;
        private Format _Field040Format;
        private Format _Field041Format;
        private Format _Field042Format;
        private Format _Field043Format;
        private Format _Field044Format;
        private Format _Field045Format;
        private Format _Field046Format;
        private Format _Field047Format;
        private Format _Field048Format;
        private Format _Field049Format;
        private Format _Field050Format;
        private Format _Field051Format;
        private Format _Field052Format;
        private Format _Field053Format;
        private Format _Field054Format;
        private Format _Field055Format;
        private Format _Field056Format;
        private Format _Field057Format;
        private Format _Field058Format;
        private Format _Field059Format;
        private Format _Field060Format;
        /// <summary>
        /// Object field for the parent point, alongside the nPointUID key. The key's ForeignKey
        /// attribute names Point, Points and nPointUID.
        /// </summary>
        private Point _Point;
        /// <summary>
        /// Unit object fields, one per slot, numbered to match the nFieldNNNUnitUID key of the same
        /// slot.
        /// </summary>
        private Unit _Field001Unit;
        private Unit _Field002Unit;
        private Unit _Field003Unit;
        private Unit _Field004Unit;
        private Unit _Field005Unit;
        private Unit _Field006Unit;
        private Unit _Field007Unit;
        private Unit _Field008Unit;
        private Unit _Field009Unit;
        private Unit _Field010Unit;
        private Unit _Field011Unit;
        private Unit _Field012Unit;
        private Unit _Field013Unit;
        private Unit _Field014Unit;
        private Unit _Field015Unit;
        private Unit _Field016Unit;
        private Unit _Field017Unit;
        private Unit _Field018Unit;
        private Unit _Field019Unit;
        private Unit _Field020Unit;
        private Unit _Field021Unit;
        private Unit _Field022Unit;
        private Unit _Field023Unit;
        private Unit _Field024Unit;
        private Unit _Field025Unit;
        private Unit _Field026Unit;
        private Unit _Field027Unit;
        private Unit _Field028Unit;
        private Unit _Field029Unit;
        private Unit _Field030Unit;
        private Unit _Field031Unit;
        private Unit _Field032Unit;
        private Unit _Field033Unit;
        private Unit _Field034Unit;
        private Unit _Field035Unit;
        private Unit _Field036Unit;
        private Unit _Field037Unit;
        private Unit _Field038Unit;
        private Unit _Field039Unit;
        private Unit _Field040Unit;
        private Unit _Field041Unit;
        private Unit _Field042Unit;
        private Unit _Field043Unit;
        private Unit _Field044Unit;
        private Unit _Field045Unit;
        private Unit _Field046Unit;
        private Unit _Field047Unit;
        private Unit _Field048Unit;
        private Unit _Field049Unit;
        private Unit _Field050Unit;
        private Unit _Field051Unit;
        private Unit _Field052Unit;
        private Unit _Field053Unit;
        private Unit _Field054Unit;
        private Unit _Field055Unit;
        private Unit _Field056Unit;
        private Unit _Field057Unit;
        private Unit _Field058Unit;
        private Unit _Field059Unit;
        private Unit _Field060Unit;

        /// <summary>
        /// A static constructor runs once, before the type is first used, so the provider is
        /// registered before any TypeDescriptor lookup on PointExNumeric.
        /// </summary>
        static PointExNumeric()
        {
            // Registers AssociatedMetadataTypeTypeDescriptionProvider for this type.
            // TypeDescriptor-based consumers, such as data-annotation validation, then also see
            // attributes declared on a metadata class, provided a MetadataType attribute on this
            // type names one.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(PointExNumeric)), typeof(PointExNumeric));
        }

        /// <summary>
        /// New instances get only the new-record marker as their key. The numeric slots start null,
        /// the flags start at 0, and the non-nullable Guid and DateTime fields hold their type
        /// defaults until assigned.
        /// </summary>
        public PointExNumeric()
        {
            // Assigned through the property rather than the backing field, so the setter's change
            // check and notifications run during construction.
            nPointExNumericUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Both ignore attributes keep this metadata out of JSON produced by JavaScriptSerializer
        /// and by Json.NET.
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override string TableName { get { return "PointExNumerics"; } }
        [System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override string PrimaryKeyName { get { return "nPointExNumericUID"; } }
        [System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override Guid PrimaryKey { get { return nPointExNumericUID; } }

        /// <summary>
        /// Opens a context for this one call and disposes it on return. The returned object
        /// outlives that context, so saving it later needs a context the caller supplies to Insert,
        /// Update or Delete.
        /// </summary>
        public static PointExNumeric Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                // Delegates to the internal overload while the using block still holds the context
                // open.
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Uses the caller's context. FirstOrDefault yields null when the procedure returns no row
        /// and the first row when it returns several.
        /// </summary>
        internal static PointExNumeric Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_PointExNumerics_RETRIEVE(id).FirstOrDefault<PointExNumeric>();
        }


        /// <summary>
        /// With the default false, the list procedure receives 0; the flag is its only input, so
        /// any narrowing beyond it happens in memory afterwards.
        /// </summary>
        public static IQueryable<PointExNumeric> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// Calls the list procedure with 1 for true and 0 for false, then materializes the rows
        /// with ToList before wrapping them in AsQueryable. Materializing first is what lets the
        /// public overload dispose its context and still return usable data. Any further LINQ on
        /// the result runs in memory, not in SQL.
        /// </summary>
        internal static IQueryable<PointExNumeric> GetList(bool includeInactive, CymeToDataContext db)
        {
            return db.spl_PointExNumerics_LIST(includeInactive ? 1 : 0).ToList<PointExNumeric>().AsQueryable();
        }


        /// <summary>
        /// Returns a materialized list, so the context opened here can be disposed before the
        /// caller enumerates.
        /// </summary>
        public static IEnumerable<PointExNumeric> GetList(Expression<Func<PointExNumeric, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Queries the mapped table directly rather than a stored procedure, so LINQ to SQL
        /// translates the predicate into SQL. The predicate must use only members and calls that
        /// LINQ to SQL can translate, and an untranslatable expression fails when ToList runs.
        /// </summary>
        internal static IEnumerable<PointExNumeric> GetList(Expression<Func<PointExNumeric, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive true no status filter is added, so deleted and inactive rows
            // match as well.
            if (includeInactive)
            {
                // Select(ob => ob) is an identity projection and leaves the rows unchanged.
                IQueryable<PointExNumeric> objects = db.PointExNumerics.Where(predicate).Select(ob => ob);

                // ToList executes the SQL immediately, while db is still open.
                return objects.ToList<PointExNumeric>();
            }
            else
            {
                // Appends the status filter after the caller's predicate, and both end up in one
                // WHERE clause. For example, a row with lDeleted 0 and lActive 1 passes, while a
                // row with lDeleted 1, or with lActive 0, is dropped even if the predicate matches
                // it.
                IQueryable<PointExNumeric> objects = db.PointExNumerics.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);

                return objects.ToList<PointExNumeric>();
            }
        }


        /// <summary>
        /// The key is not sent to the procedure; it is received back through the ref argument.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Called before the procedure so that any stamp values it sets on this object are
            // included in the arguments below.
            UpdateControlFields(db, StampType.AddStamp);

            // Seeded with the new-record marker and passed by ref; the procedure's output
            // overwrites it.
            Guid? nPointExNumericUIDReturn = GuidHelper.KnownGuids.GuidNewRecord;

            // Arguments are positional and must follow the wrapper's parameter order. The order
            // is: the point key; for each slot 001 to 060 the value, unit and format; the four
            // flags; the add facility and user; the import reference; and last the ref key. Adding
            // or reordering a slot means changing this list, the update list and the wrapper
            // together.
            db.spl_PointExNumerics_INSERT(nPointUID,
                                        nField001,
                                        nField001UnitUID,
                                        nField001FormatUID,
                                        nField002,
                                        nField002UnitUID,
                                        nField002FormatUID,
                                        nField003,
                                        nField003UnitUID,
                                        nField003FormatUID,
                                        nField004,
                                        nField004UnitUID,
                                        nField004FormatUID,
                                        nField005,
                                        nField005UnitUID,
                                        nField005FormatUID,
                                        nField006,
                                        nField006UnitUID,
                                        nField006FormatUID,
                                        nField007,
                                        nField007UnitUID,
                                        nField007FormatUID,
                                        nField008,
                                        nField008UnitUID,
                                        nField008FormatUID,
                                        nField009,
                                        nField009UnitUID,
                                        nField009FormatUID,
                                        nField010,
                                        nField010UnitUID,
                                        nField010FormatUID,
                                        nField011,
                                        nField011UnitUID,
                                        nField011FormatUID,
                                        nField012,
                                        nField012UnitUID,
                                        nField012FormatUID,
                                        nField013,
                                        nField013UnitUID,
                                        nField013FormatUID,
                                        nField014,
                                        nField014UnitUID,
                                        nField014FormatUID,
                                        nField015,
                                        nField015UnitUID,
                                        nField015FormatUID,
                                        nField016,
                                        nField016UnitUID,
                                        nField016FormatUID,
                                        nField017,
                                        nField017UnitUID,
                                        nField017FormatUID,
                                        nField018,
                                        nField018UnitUID,
                                        nField018FormatUID,
                                        nField019,
                                        nField019UnitUID,
                                        nField019FormatUID,
                                        nField020,
                                        nField020UnitUID,
                                        nField020FormatUID,
                                        nField021,
                                        nField021UnitUID,
                                        nField021FormatUID,
                                        nField022,
                                        nField022UnitUID,
                                        nField022FormatUID,
                                        nField023,
                                        nField023UnitUID,
                                        nField023FormatUID,
                                        nField024,
                                        nField024UnitUID,
                                        nField024FormatUID,
                                        nField025,
                                        nField025UnitUID,
                                        nField025FormatUID,
                                        nField026,
                                        nField026UnitUID,
                                        nField026FormatUID,
                                        nField027,
                                        nField027UnitUID,
                                        nField027FormatUID,
                                        nField028,
                                        nField028UnitUID,
                                        nField028FormatUID,
                                        nField029,
                                        nField029UnitUID,
                                        nField029FormatUID,
                                        nField030,
                                        nField030UnitUID,
                                        nField030FormatUID,
                                        nField031,
                                        nField031UnitUID,
                                        nField031FormatUID,
                                        nField032,
                                        nField032UnitUID,
                                        nField032FormatUID,
                                        nField033,
                                        nField033UnitUID,
                                        nField033FormatUID,
                                        nField034,
                                        nField034UnitUID,
                                        nField034FormatUID,
                                        nField035,
                                        nField035UnitUID,
                                        nField035FormatUID,
                                        nField036,
                                        nField036UnitUID,
                                        nField036FormatUID,
                                        nField037,
                                        nField037UnitUID,
                                        nField037FormatUID,
                                        nField038,
                                        nField038UnitUID,
                                        nField038FormatUID,
                                        nField039,
                                        nField039UnitUID,
                                        nField039FormatUID,
                                        nField040,
                                        nField040UnitUID,
                                        nField040FormatUID,
                                        nField041,
                                        nField041UnitUID,
                                        nField041FormatUID,
                                        nField042,
                                        nField042UnitUID,
                                        nField042FormatUID,
                                        nField043,
                                        nField043UnitUID,
                                        nField043FormatUID,
                                        nField044,
                                        nField044UnitUID,
                                        nField044FormatUID,
                                        nField045,
                                        nField045UnitUID,
                                        nField045FormatUID,
                                        nField046,
                                        nField046UnitUID,
                                        nField046FormatUID,
                                        nField047,
                                        nField047UnitUID,
                                        nField047FormatUID,
                                        nField048,
                                        nField048UnitUID,
                                        nField048FormatUID,
                                        nField049,
                                        nField049UnitUID,
                                        nField049FormatUID,
                                        nField050,
                                        nField050UnitUID,
                                        nField050FormatUID,
                                        nField051,
                                        nField051UnitUID,
                                        nField051FormatUID,
                                        nField052,
                                        nField052UnitUID,
                                        nField052FormatUID,
                                        nField053,
                                        nField053UnitUID,
                                        nField053FormatUID,
                                        nField054,
                                        nField054UnitUID,
                                        nField054FormatUID,
                                        nField055,
                                        nField055UnitUID,
                                        nField055FormatUID,
                                        nField056,
                                        nField056UnitUID,
                                        nField056FormatUID,
                                        nField057,
                                        nField057UnitUID,
                                        nField057FormatUID,
                                        nField058,
                                        nField058UnitUID,
                                        nField058FormatUID,
                                        nField059,
                                        nField059UnitUID,
                                        nField059FormatUID,
                                        nField060,
                                        nField060UnitUID,
                                        nField060FormatUID,
                                        lActive,
                                        lDeleted,
                                        lApproved,
                                        lAdded,
                                        nAddFacilityUID,
                                        nAddUserUID,
                                        nImportUID,
                                        ref nPointExNumericUIDReturn);

            // Stores the generated key on the object so later Update and Delete calls address the
            // new row. Value throws InvalidOperationException if the procedure leaves the output
            // null.
            nPointExNumericUID = nPointExNumericUIDReturn.Value;
            // Returns the same key it just stored, so a caller can take it from either the result
            // or the object.
            return nPointExNumericUIDReturn.Value;
        }

        /// <summary>
        /// Stamps with StampType.UpdateStamp before sending, so the update facility and user passed
        /// below reflect whatever UpdateControlFields set.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);

            // Same positional layout as the insert call with three differences. The row key comes
            // first, the update facility and user replace the add facility and user, and the add
            // stamp fields are not sent at all. An update through this call therefore cannot
            // change the add stamps.
            db.spl_PointExNumerics_UPDATE(nPointExNumericUID,
                                        nPointUID,
                                        nField001,
                                        nField001UnitUID,
                                        nField001FormatUID,
                                        nField002,
                                        nField002UnitUID,
                                        nField002FormatUID,
                                        nField003,
                                        nField003UnitUID,
                                        nField003FormatUID,
                                        nField004,
                                        nField004UnitUID,
                                        nField004FormatUID,
                                        nField005,
                                        nField005UnitUID,
                                        nField005FormatUID,
                                        nField006,
                                        nField006UnitUID,
                                        nField006FormatUID,
                                        nField007,
                                        nField007UnitUID,
                                        nField007FormatUID,
                                        nField008,
                                        nField008UnitUID,
                                        nField008FormatUID,
                                        nField009,
                                        nField009UnitUID,
                                        nField009FormatUID,
                                        nField010,
                                        nField010UnitUID,
                                        nField010FormatUID,
                                        nField011,
                                        nField011UnitUID,
                                        nField011FormatUID,
                                        nField012,
                                        nField012UnitUID,
                                        nField012FormatUID,
                                        nField013,
                                        nField013UnitUID,
                                        nField013FormatUID,
                                        nField014,
                                        nField014UnitUID,
                                        nField014FormatUID,
                                        nField015,
                                        nField015UnitUID,
                                        nField015FormatUID,
                                        nField016,
                                        nField016UnitUID,
                                        nField016FormatUID,
                                        nField017,
                                        nField017UnitUID,
                                        nField017FormatUID,
                                        nField018,
                                        nField018UnitUID,
                                        nField018FormatUID,
                                        nField019,
                                        nField019UnitUID,
                                        nField019FormatUID,
                                        nField020,
                                        nField020UnitUID,
                                        nField020FormatUID,
                                        nField021,
                                        nField021UnitUID,
                                        nField021FormatUID,
                                        nField022,
                                        nField022UnitUID,
                                        nField022FormatUID,
                                        nField023,
                                        nField023UnitUID,
                                        nField023FormatUID,
                                        nField024,
                                        nField024UnitUID,
                                        nField024FormatUID,
                                        nField025,
                                        nField025UnitUID,
                                        nField025FormatUID,
                                        nField026,
                                        nField026UnitUID,
                                        nField026FormatUID,
                                        nField027,
                                        nField027UnitUID,
                                        nField027FormatUID,
                                        nField028,
                                        nField028UnitUID,
                                        nField028FormatUID,
                                        nField029,
                                        nField029UnitUID,
                                        nField029FormatUID,
                                        nField030,
                                        nField030UnitUID,
                                        nField030FormatUID,
                                        nField031,
                                        nField031UnitUID,
                                        nField031FormatUID,
                                        nField032,
                                        nField032UnitUID,
                                        nField032FormatUID,
                                        nField033,
                                        nField033UnitUID,
                                        nField033FormatUID,
                                        nField034,
                                        nField034UnitUID,
                                        nField034FormatUID,
                                        nField035,
                                        nField035UnitUID,
                                        nField035FormatUID,
                                        nField036,
                                        nField036UnitUID,
                                        nField036FormatUID,
                                        nField037,
                                        nField037UnitUID,
                                        nField037FormatUID,
                                        nField038,
                                        nField038UnitUID,
                                        nField038FormatUID,
                                        nField039,
                                        nField039UnitUID,
                                        nField039FormatUID,
                                        nField040,
                                        nField040UnitUID,
                                        nField040FormatUID,
                                        nField041,
                                        nField041UnitUID,
                                        nField041FormatUID,
                                        nField042,
                                        nField042UnitUID,
                                        nField042FormatUID,
                                        nField043,
                                        nField043UnitUID,
                                        nField043FormatUID,
                                        nField044,
                                        nField044UnitUID,
                                        nField044FormatUID,
                                        nField045,
                                        nField045UnitUID,
                                        nField045FormatUID,
                                        nField046,
                                        nField046UnitUID,
                                        nField046FormatUID,
                                        nField047,
                                        nField047UnitUID,
                                        nField047FormatUID,
                                        nField048,
                                        nField048UnitUID,
                                        nField048FormatUID,
                                        nField049,
                                        nField049UnitUID,
                                        nField049FormatUID,
                                        nField050,
                                        nField050UnitUID,
                                        nField050FormatUID,
                                        nField051,
                                        nField051UnitUID,
                                        nField051FormatUID,
                                        nField052,
                                        nField052UnitUID,
                                        nField052FormatUID,
                                        nField053,
                                        nField053UnitUID,
                                        nField053FormatUID,
                                        nField054,
                                        nField054UnitUID,
                                        nField054FormatUID,
                                        nField055,
                                        nField055UnitUID,
                                        nField055FormatUID,
                                        nField056,
                                        nField056UnitUID,
                                        nField056FormatUID,
                                        nField057,
                                        nField057UnitUID,
                                        nField057FormatUID,
                                        nField058,
                                        nField058UnitUID,
                                        nField058FormatUID,
                                        nField059,
                                        nField059UnitUID,
                                        nField059FormatUID,
                                        nField060,
                                        nField060UnitUID,
                                        nField060FormatUID,
                                        lActive,
                                        lDeleted,
                                        lApproved,
                                        lAdded,
                                        nUpdateFacilityUID,
                                        nUpdateUserUID,
                                        nImportUID);
            // Returns true once the call completes without an exception; no row count or procedure
            // result is checked.
            return true;
        }

        /// <summary>
        /// Returns the byte the procedure reports, leaving its meaning to the caller.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Starts at 0 and is overwritten by the procedure's output parameter.
            byte? Deleted = 0;

            // Sends the update user before the update facility, which is the reverse of their
            // order in the update call. Both are sent as they currently stand, with no stamping
            // first.
            db.spl_PointExNumerics_DELETE(nPointExNumericUID,
                                        nUpdateUserUID,
                                        nUpdateFacilityUID,
                                        ref Deleted);
            // Value throws InvalidOperationException if the procedure writes null to the output.
            return Deleted.Value;
        }

        /// <summary>
        /// Primary key column mapped to its backing field through Storage, so rows loaded by LINQ
        /// to SQL bypass the setter. UpdateCheck.Never keeps this column out of
        /// optimistic-concurrency comparisons.
        /// </summary>
        [Column(Storage = "_nPointExNumericUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public Guid nPointExNumericUID
        {
            get
            {
                return this._nPointExNumericUID;
            }
            set
            {
                // Only a real change raises notifications; assigning the value already held does
                // nothing.
                if (this._nPointExNumericUID != value)
                {
                    // Every setter in the class follows the same order: changing notice before the
                    // field is written, then the changed notice with the property name as a
                    // string. That string must match the property name exactly.
                    this.SendPropertyChanging();
                    this._nPointExNumericUID = value;
                    this.SendPropertyChanged("nPointExNumericUID");
                }
            }
        }

        /// <summary>
        /// Required parent point key. The bravator.Helpers ForeignKey attribute names Point, Points
        /// and nPointUID, and [Required] marks the property for data-annotation validation.
        /// </summary>
        [Column(Storage = "_nPointUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false), bravator.Helpers.ForeignKey("Point", "Points", "nPointUID")]
        [Required]
        public Guid nPointUID
        {
            get
            {
                return this._nPointUID;
            }
            set
            {
                // Same change check as the key setter. Guid equality compares the full value, so
                // only a different identifier raises notifications.
                if (this._nPointUID != value)
                {
                    this.SendPropertyChanging();
                    this._nPointUID = value;
                    this.SendPropertyChanged("nPointUID");
                }
            }
        }

        /// <summary>
        /// Nullable Float column. This setter, like every slot setter, compares with the lifted !=
        /// operator. Null to null raises nothing, while null to a number, or a number to null,
        /// raises both notifications.
        /// </summary>
        [Column(Storage = "_nField001", DbType = "Float", CanBeNull = true)]
        public double? nField001
        {
            get
            {
                return this._nField001;
            }
            set
            {
                // Because NaN never equals itself, assigning double.NaN raises both notifications
                // every time, even when NaN is already stored.
                if (this._nField001 != value)
                {
                    this.SendPropertyChanging();
                    this._nField001 = value;
                    this.SendPropertyChanged("nField001");
                }
            }
        }

        /// <summary>
        /// Nullable unit key for slot 001, mapped to a UniqueIdentifier column that accepts null.
        /// </summary>
        [Column(Storage = "_nField001UnitUID", DbType = "UniqueIdentifier", CanBeNull = true), bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
        public Guid? nField001UnitUID
        {
            get
            {
                return this._nField001UnitUID;
            }
            set
            {
                // Lifted comparison on Guid?: replacing null with a key, or a key with null,
                // counts as a change.
                if (this._nField001UnitUID != value)
                {
                    this.SendPropertyChanging();
                    this._nField001UnitUID = value;
                    this.SendPropertyChanged("nField001UnitUID");
                }
            }
        }

        /// <summary>
        /// Nullable format key for slot 001, mapped to a UniqueIdentifier column that accepts null.
        /// </summary>
        [Column(Storage = "_nField001FormatUID", DbType = "UniqueIdentifier", CanBeNull = true), bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
        public Guid? nField001FormatUID
        {
            get
            {
                return this._nField001FormatUID;
            }
            set
            {
                if (this._nField001FormatUID != value)
                {
                    this.SendPropertyChanging();
                    this._nField001FormatUID = value;
                    this.SendPropertyChanged("nField001FormatUID");
                }
            }
        }

        /// <summary>
        /// Slot 002 repeats slot 001 exactly. The three properties of each slot differ only in the
        /// number in their names, their Storage strings and their notification strings.
        /// </summary>
        [Column(Storage = "_nField002", DbType = "Float", CanBeNull = true)]
        public double? nField002
        {
            get
            {
                return this._nField002;
            }
            set
            {
                if (this._nField002 != value)
                {
                    this.SendPropertyChanging();
                    this._nField002 = value;
                    // The string names nField002. A slot block copied without renumbering this
                    // string would report changes under the wrong property.
                    this.SendPropertyChanged("nField002");
                }
            }
        }

        /// <summary>
        /// Unit key for slot 002, with the same ForeignKey target and null handling as slot 001's
        /// unit key.
        /// </summary>
        [Column(Storage = "_nField002UnitUID", DbType = "UniqueIdentifier", CanBeNull = true), bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
        public Guid? nField002UnitUID
        {
            get
            {
                return this._nField002UnitUID;
            }
            set
            {
                if (this._nField002UnitUID != value)
                {
                    this.SendPropertyChanging();
                    this._nField002UnitUID = value;
                    // The notification string must carry the same slot number as the property it
                    // belongs to.
                    this.SendPropertyChanged("nField002UnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for slot 002, with the same ForeignKey target and null handling as slot 001's
        /// format key.
        /// </summary>
        [Column(Storage = "_nField002FormatUID", DbType = "UniqueIdentifier", CanBeNull = true), bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
        public Guid? nField002FormatUID
        {
            get
            {
                return this._nField002FormatUID;
            }
            set
            {
                if (this._nField002FormatUID != value)
                {
                    this.SendPropertyChanging();
                    this._nField002FormatUID = value;
                    // Renumbering any slot requires updating its Storage value, its property name
                    // and this string together, or the mapping and the notifications fall out of
                    // step.
                    this.SendPropertyChanged("nField002FormatUID");
                }
            }
        }
    }
}
