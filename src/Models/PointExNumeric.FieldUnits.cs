/*
 * Maps fifty-four foreign-key links from a PointExNumeric row to Unit rows for LINQ to SQL, one
 * Unit-typed property for each numbered field from Field002 through Field055. Each property pairs
 * its own key member nFieldNNNUnitUID with Unit.nUnitUID and names a backing field through
 * Storage, so the mapping layer can fill the link without going through the accessors. The
 * accessors only read and write that backing field. Every property is hidden from editor listings
 * and from both Json.NET and JavaScriptSerializer output, so serializing a point does not descend
 * into its Unit objects.
 */
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace bravator.Models
{
    public partial class PointExNumeric : MetTrackModel
    {
        /// <summary>
        /// Field002Unit pairs nField002UnitUID on this row with nUnitUID on Unit, and IsForeignKey
        /// marks this row as the side that holds the key. The Name suffix runs one below the field
        /// number: 2 minus 1 gives Unit_PointExNumeric1.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field002Unit", OtherKey = "nUnitUID", ThisKey = "nField002UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric1")]
        public Unit Field002Unit
        {
            // Returns the backing field as it stands; this accessor does no lookup by
            // nField002UnitUID and no loading of its own.
            get
            {
                return _Field002Unit;
            }
            // Writes only the backing field. nField002UnitUID is not changed here and no change
            // notification is raised, so setting null clears the reference but leaves the key as
            // it was.
            set
            {
                _Field002Unit = value;
            }
        }
        /// <summary>
        /// Storage names _Field003Unit, so LINQ to SQL writes that field directly when it fills the
        /// link; code added to this setter would not run while rows are being loaded.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field003Unit", OtherKey = "nUnitUID", ThisKey = "nField003UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric2")]
        public Unit Field003Unit
        {
            get
            {
                return _Field003Unit;
            }
            // Assigning a Unit here does not copy its nUnitUID into nField003UnitUID; the
            // reference and the key are held by separate members.
            set
            {
                _Field003Unit = value;
            }
        }
        /// <summary>
        /// JsonIgnore and ScriptIgnore keep Field004Unit out of Json.NET and JavaScriptSerializer
        /// output. Without them, a serialized point would include the linked Unit object for this
        /// field.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field004Unit", OtherKey = "nUnitUID", ThisKey = "nField004UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric3")]
        public Unit Field004Unit
        {
            get
            {
                return _Field004Unit;
            }
            set
            {
                _Field004Unit = value;
            }
        }
        /// <summary>
        /// EditorBrowsable Never hides Field005Unit from IntelliSense for code in other assemblies;
        /// the property stays public and callable.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field005Unit", OtherKey = "nUnitUID", ThisKey = "nField005UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric4")]
        public Unit Field005Unit
        {
            // For Field005 the association is Unit_PointExNumeric4, one below the field number,
            // the same offset used by every link in this mapping.
            get
            {
                return _Field005Unit;
            }
            set
            {
                _Field005Unit = value;
            }
        }
        /// <summary>
        /// ThisKey and OtherKey hold member names, so renaming nField006UnitUID or Unit.nUnitUID
        /// without updating these strings breaks the mapping when it is read.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field006Unit", OtherKey = "nUnitUID", ThisKey = "nField006UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric5")]
        public Unit Field006Unit
        {
            get
            {
                return _Field006Unit;
            }
            // Accepts null as well as a Unit. Setting null leaves nField006UnitUID untouched, so
            // the key may still name a Unit after the reference is cleared.
            set
            {
                _Field006Unit = value;
            }
        }
        /// <summary>
        /// LINQ to SQL matches the two ends of an association by Name, so any Unit member declaring
        /// Unit_PointExNumeric6 would pair with Field007Unit.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field007Unit", OtherKey = "nUnitUID", ThisKey = "nField007UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric6")]
        public Unit Field007Unit
        {
            get
            {
                return _Field007Unit;
            }
            set
            {
                _Field007Unit = value;
            }
        }
        /// <summary>
        /// Across these links the suffixes run 1 through 54 for fields 002 through 055; for
        /// Field008, 8 minus 1 gives 7.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field008Unit", OtherKey = "nUnitUID", ThisKey = "nField008UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric7")]
        public Unit Field008Unit
        {
            // The same Unit reference stored in _Field008Unit is returned, so changes made through
            // it show up on the shared object.
            get
            {
                return _Field008Unit;
            }
            set
            {
                _Field008Unit = value;
            }
        }
        /// <summary>
        /// Field009Unit uses key nField009UnitUID and suffix 8; each of the fifty-four links has
        /// its own key member, so one point can refer to a different Unit in every field.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field009Unit", OtherKey = "nUnitUID", ThisKey = "nField009UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric8")]
        public Unit Field009Unit
        {
            get
            {
                return _Field009Unit;
            }
            // Because Storage bypasses this accessor, a value set here and a value loaded by the
            // mapping layer both end up in the same field, _Field009Unit.
            set
            {
                _Field009Unit = value;
            }
        }
        /// <summary>
        /// Field010 is the first two-digit field, and its suffix drops to 9: Unit_PointExNumeric9,
        /// not 10.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field010Unit", OtherKey = "nUnitUID", ThisKey = "nField010UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric9")]
        public Unit Field010Unit
        {
            get
            {
                return _Field010Unit;
            }
            set
            {
                _Field010Unit = value;
            }
        }
        /// <summary>
        /// For Field011 the suffix is 10. Keep the field number and suffix one apart when editing,
        /// or the association names drift out of step.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field011Unit", OtherKey = "nUnitUID", ThisKey = "nField011UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric10")]
        public Unit Field011Unit
        {
            // The getter has no guard for a missing Unit, so callers reading Field011Unit must
            // handle null.
            get
            {
                return _Field011Unit;
            }
            set
            {
                _Field011Unit = value;
            }
        }
        /// <summary>
        /// Field012Unit pairs nField012UnitUID with nUnitUID under the name Unit_PointExNumeric11.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field012Unit", OtherKey = "nUnitUID", ThisKey = "nField012UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric11")]
        public Unit Field012Unit
        {
            get
            {
                return _Field012Unit;
            }
            // The setter performs no validation, so any Unit instance, including one whose
            // nUnitUID differs from nField012UnitUID, is accepted.
            set
            {
                _Field012Unit = value;
            }
        }
        /// <summary>
        /// For Field013 the association is Unit_PointExNumeric12. IsForeignKey true means the key
        /// lives on this point rather than on Unit.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field013Unit", OtherKey = "nUnitUID", ThisKey = "nField013UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric12")]
        public Unit Field013Unit
        {
            get
            {
                return _Field013Unit;
            }
            set
            {
                _Field013Unit = value;
            }
        }
        /// <summary>
        /// Field014Unit maps key nField014UnitUID; 14 minus 1 gives the suffix 13.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field014Unit", OtherKey = "nUnitUID", ThisKey = "nField014UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric13")]
        public Unit Field014Unit
        {
            // The value returned reflects only what was last stored in _Field014Unit, either by
            // the mapping layer or by the setter below.
            get
            {
                return _Field014Unit;
            }
            set
            {
                _Field014Unit = value;
            }
        }
        /// <summary>
        /// Field015Unit carries the association name Unit_PointExNumeric14 and stays hidden from
        /// both serializers.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field015Unit", OtherKey = "nUnitUID", ThisKey = "nField015UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric14")]
        public Unit Field015Unit
        {
            get
            {
                return _Field015Unit;
            }
            set
            {
                _Field015Unit = value;
            }
        }
        /// <summary>
        /// For Field016 the suffix is 15. Every link uses nUnitUID on Unit as OtherKey, so all
        /// fields point at the same Unit key.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field016Unit", OtherKey = "nUnitUID", ThisKey = "nField016UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric15")]
        public Unit Field016Unit
        {
            get
            {
                return _Field016Unit;
            }
            set
            {
                _Field016Unit = value;
            }
        }
        /// <summary>
        /// Field017Unit joins nField017UnitUID to nUnitUID; its association name ends in 16.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field017Unit", OtherKey = "nUnitUID", ThisKey = "nField017UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric16")]
        public Unit Field017Unit
        {
            get
            {
                return _Field017Unit;
            }
            // As with the other links, this setter only stores the reference and leaves
            // nField017UnitUID alone.
            set
            {
                _Field017Unit = value;
            }
        }
        /// <summary>
        /// Field018 uses suffix 17. The EditorBrowsable setting hides it from listings but does not
        /// restrict access.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field018Unit", OtherKey = "nUnitUID", ThisKey = "nField018UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric17")]
        public Unit Field018Unit
        {
            get
            {
                return _Field018Unit;
            }
            set
            {
                _Field018Unit = value;
            }
        }
        /// <summary>
        /// Field019Unit maps key nField019UnitUID under Unit_PointExNumeric18.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field019Unit", OtherKey = "nUnitUID", ThisKey = "nField019UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric18")]
        public Unit Field019Unit
        {
            get
            {
                return _Field019Unit;
            }
            set
            {
                _Field019Unit = value;
            }
        }
        /// <summary>
        /// Field020 is paired with suffix 19; the offset of one holds for the whole run.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field020Unit", OtherKey = "nUnitUID", ThisKey = "nField020UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric19")]
        public Unit Field020Unit
        {
            // Reading Field020Unit does not touch nField020UnitUID; the two can be read
            // independently.
            get
            {
                return _Field020Unit;
            }
            set
            {
                _Field020Unit = value;
            }
        }
        /// <summary>
        /// Field021Unit links nField021UnitUID to nUnitUID with the name Unit_PointExNumeric20.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field021Unit", OtherKey = "nUnitUID", ThisKey = "nField021UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric20")]
        public Unit Field021Unit
        {
            get
            {
                return _Field021Unit;
            }
            set
            {
                _Field021Unit = value;
            }
        }
        /// <summary>
        /// For Field022 the suffix is 21, and ScriptIgnore keeps it out of JavaScriptSerializer
        /// output.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field022Unit", OtherKey = "nUnitUID", ThisKey = "nField022UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric21")]
        public Unit Field022Unit
        {
            get
            {
                return _Field022Unit;
            }
            set
            {
                _Field022Unit = value;
            }
        }
        /// <summary>
        /// Field023Unit uses key nField023UnitUID and association name Unit_PointExNumeric22.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field023Unit", OtherKey = "nUnitUID", ThisKey = "nField023UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric22")]
        public Unit Field023Unit
        {
            get
            {
                return _Field023Unit;
            }
            // Assigning null here drops the reference only; the Storage field _Field023Unit then
            // holds null.
            set
            {
                _Field023Unit = value;
            }
        }
        /// <summary>
        /// Field024 maps to suffix 23 and stays excluded from Json.NET through JsonIgnore.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field024Unit", OtherKey = "nUnitUID", ThisKey = "nField024UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric23")]
        public Unit Field024Unit
        {
            get
            {
                return _Field024Unit;
            }
            set
            {
                _Field024Unit = value;
            }
        }
        /// <summary>
        /// Field025Unit pairs nField025UnitUID with nUnitUID; 25 minus 1 gives
        /// Unit_PointExNumeric24.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field025Unit", OtherKey = "nUnitUID", ThisKey = "nField025UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric24")]
        public Unit Field025Unit
        {
            get
            {
                return _Field025Unit;
            }
            set
            {
                _Field025Unit = value;
            }
        }
        /// <summary>
        /// For Field026 the association name is Unit_PointExNumeric25, matching the offset used
        /// throughout.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field026Unit", OtherKey = "nUnitUID", ThisKey = "nField026UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric25")]
        public Unit Field026Unit
        {
            get
            {
                return _Field026Unit;
            }
            set
            {
                _Field026Unit = value;
            }
        }
        /// <summary>
        /// Field027Unit maps key nField027UnitUID under suffix 26.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field027Unit", OtherKey = "nUnitUID", ThisKey = "nField027UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric26")]
        public Unit Field027Unit
        {
            // The getter returns the stored reference directly, with no copy and no load.
            get
            {
                return _Field027Unit;
            }
            set
            {
                _Field027Unit = value;
            }
        }
        /// <summary>
        /// Field028 uses suffix 27; renaming _Field028Unit requires the Storage string here to
        /// change with it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field028Unit", OtherKey = "nUnitUID", ThisKey = "nField028UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric27")]
        public Unit Field028Unit
        {
            get
            {
                return _Field028Unit;
            }
            set
            {
                _Field028Unit = value;
            }
        }
        /// <summary>
        /// Field029Unit joins nField029UnitUID to nUnitUID under Unit_PointExNumeric28.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field029Unit", OtherKey = "nUnitUID", ThisKey = "nField029UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric28")]
        public Unit Field029Unit
        {
            get
            {
                return _Field029Unit;
            }
            set
            {
                _Field029Unit = value;
            }
        }
        /// <summary>
        /// For Field030 the suffix is 29, still one below the field number.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field030Unit", OtherKey = "nUnitUID", ThisKey = "nField030UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric29")]
        public Unit Field030Unit
        {
            get
            {
                return _Field030Unit;
            }
            set
            {
                _Field030Unit = value;
            }
        }
        /// <summary>
        /// Field031Unit uses key nField031UnitUID; its association name ends in 30.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field031Unit", OtherKey = "nUnitUID", ThisKey = "nField031UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric30")]
        public Unit Field031Unit
        {
            get
            {
                return _Field031Unit;
            }
            // Writing here does not raise any notification, so nothing is signalled when
            // Field031Unit changes.
            set
            {
                _Field031Unit = value;
            }
        }
        /// <summary>
        /// Field032 maps to Unit_PointExNumeric31 and is hidden from both serializers.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field032Unit", OtherKey = "nUnitUID", ThisKey = "nField032UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric31")]
        public Unit Field032Unit
        {
            get
            {
                return _Field032Unit;
            }
            set
            {
                _Field032Unit = value;
            }
        }
        /// <summary>
        /// Field033Unit pairs nField033UnitUID with nUnitUID; 33 minus 1 gives suffix 32.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field033Unit", OtherKey = "nUnitUID", ThisKey = "nField033UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric32")]
        public Unit Field033Unit
        {
            get
            {
                return _Field033Unit;
            }
            set
            {
                _Field033Unit = value;
            }
        }
        /// <summary>
        /// For Field034 the association name is Unit_PointExNumeric33.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field034Unit", OtherKey = "nUnitUID", ThisKey = "nField034UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric33")]
        public Unit Field034Unit
        {
            get
            {
                return _Field034Unit;
            }
            set
            {
                _Field034Unit = value;
            }
        }
        /// <summary>
        /// Field035Unit maps key nField035UnitUID under suffix 34.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field035Unit", OtherKey = "nUnitUID", ThisKey = "nField035UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric34")]
        public Unit Field035Unit
        {
            // Returns whatever _Field035Unit currently holds, null included.
            get
            {
                return _Field035Unit;
            }
            set
            {
                _Field035Unit = value;
            }
        }
        /// <summary>
        /// Field036 uses suffix 35; the Storage and ThisKey strings must both track the field
        /// number 036.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field036Unit", OtherKey = "nUnitUID", ThisKey = "nField036UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric35")]
        public Unit Field036Unit
        {
            get
            {
                return _Field036Unit;
            }
            set
            {
                _Field036Unit = value;
            }
        }
        /// <summary>
        /// Field037Unit joins nField037UnitUID to nUnitUID as Unit_PointExNumeric36.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field037Unit", OtherKey = "nUnitUID", ThisKey = "nField037UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric36")]
        public Unit Field037Unit
        {
            get
            {
                return _Field037Unit;
            }
            set
            {
                _Field037Unit = value;
            }
        }
        /// <summary>
        /// For Field038 the suffix is 37, and the property remains public despite being hidden from
        /// editors.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field038Unit", OtherKey = "nUnitUID", ThisKey = "nField038UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric37")]
        public Unit Field038Unit
        {
            get
            {
                return _Field038Unit;
            }
            set
            {
                _Field038Unit = value;
            }
        }
        /// <summary>
        /// Field039Unit uses key nField039UnitUID; its association name ends in 38.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field039Unit", OtherKey = "nUnitUID", ThisKey = "nField039UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric38")]
        public Unit Field039Unit
        {
            get
            {
                return _Field039Unit;
            }
            set
            {
                _Field039Unit = value;
            }
        }
        /// <summary>
        /// Field040 maps to Unit_PointExNumeric39, keeping the offset of one.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field040Unit", OtherKey = "nUnitUID", ThisKey = "nField040UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric39")]
        public Unit Field040Unit
        {
            get
            {
                return _Field040Unit;
            }
            // The setter stores the given reference unchanged; nField040UnitUID keeps its current
            // value.
            set
            {
                _Field040Unit = value;
            }
        }
        /// <summary>
        /// Field041Unit pairs nField041UnitUID with nUnitUID; 41 minus 1 gives suffix 40.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field041Unit", OtherKey = "nUnitUID", ThisKey = "nField041UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric40")]
        public Unit Field041Unit
        {
            get
            {
                return _Field041Unit;
            }
            set
            {
                _Field041Unit = value;
            }
        }
        /// <summary>
        /// For Field042 the association name is Unit_PointExNumeric41.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field042Unit", OtherKey = "nUnitUID", ThisKey = "nField042UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric41")]
        public Unit Field042Unit
        {
            get
            {
                return _Field042Unit;
            }
            set
            {
                _Field042Unit = value;
            }
        }
        /// <summary>
        /// Field043Unit maps key nField043UnitUID under suffix 42.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field043Unit", OtherKey = "nUnitUID", ThisKey = "nField043UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric42")]
        public Unit Field043Unit
        {
            get
            {
                return _Field043Unit;
            }
            set
            {
                _Field043Unit = value;
            }
        }
        /// <summary>
        /// Field044 uses suffix 43; Json.NET and JavaScriptSerializer both skip it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field044Unit", OtherKey = "nUnitUID", ThisKey = "nField044UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric43")]
        public Unit Field044Unit
        {
            get
            {
                return _Field044Unit;
            }
            set
            {
                _Field044Unit = value;
            }
        }
        /// <summary>
        /// Field045Unit joins nField045UnitUID to nUnitUID as Unit_PointExNumeric44.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field045Unit", OtherKey = "nUnitUID", ThisKey = "nField045UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric44")]
        public Unit Field045Unit
        {
            // No fallback is applied when nothing is stored; the getter returns null for a missing
            // Unit.
            get
            {
                return _Field045Unit;
            }
            set
            {
                _Field045Unit = value;
            }
        }
        /// <summary>
        /// For Field046 the suffix is 45.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field046Unit", OtherKey = "nUnitUID", ThisKey = "nField046UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric45")]
        public Unit Field046Unit
        {
            get
            {
                return _Field046Unit;
            }
            set
            {
                _Field046Unit = value;
            }
        }
        /// <summary>
        /// Field047Unit uses key nField047UnitUID; its association name ends in 46.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field047Unit", OtherKey = "nUnitUID", ThisKey = "nField047UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric46")]
        public Unit Field047Unit
        {
            get
            {
                return _Field047Unit;
            }
            set
            {
                _Field047Unit = value;
            }
        }
        /// <summary>
        /// Field048 maps to Unit_PointExNumeric47, one below the field number.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field048Unit", OtherKey = "nUnitUID", ThisKey = "nField048UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric47")]
        public Unit Field048Unit
        {
            get
            {
                return _Field048Unit;
            }
            set
            {
                _Field048Unit = value;
            }
        }
        /// <summary>
        /// Field049Unit pairs nField049UnitUID with nUnitUID; 49 minus 1 gives suffix 48.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field049Unit", OtherKey = "nUnitUID", ThisKey = "nField049UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric48")]
        public Unit Field049Unit
        {
            get
            {
                return _Field049Unit;
            }
            set
            {
                _Field049Unit = value;
            }
        }
        /// <summary>
        /// For Field050 the association name is Unit_PointExNumeric49.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field050Unit", OtherKey = "nUnitUID", ThisKey = "nField050UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric49")]
        public Unit Field050Unit
        {
            get
            {
                return _Field050Unit;
            }
            set
            {
                _Field050Unit = value;
            }
        }
        /// <summary>
        /// Field051Unit maps key nField051UnitUID under suffix 50.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field051Unit", OtherKey = "nUnitUID", ThisKey = "nField051UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric50")]
        public Unit Field051Unit
        {
            get
            {
                return _Field051Unit;
            }
            set
            {
                _Field051Unit = value;
            }
        }
        /// <summary>
        /// Field052 uses suffix 51 and, like the others, is excluded from both serializers.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field052Unit", OtherKey = "nUnitUID", ThisKey = "nField052UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric51")]
        public Unit Field052Unit
        {
            get
            {
                return _Field052Unit;
            }
            set
            {
                _Field052Unit = value;
            }
        }
        /// <summary>
        /// Field053Unit joins nField053UnitUID to nUnitUID as Unit_PointExNumeric52.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field053Unit", OtherKey = "nUnitUID", ThisKey = "nField053UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric52")]
        public Unit Field053Unit
        {
            get
            {
                return _Field053Unit;
            }
            set
            {
                _Field053Unit = value;
            }
        }
        /// <summary>
        /// For Field054 the suffix is 53.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field054Unit", OtherKey = "nUnitUID", ThisKey = "nField054UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric53")]
        public Unit Field054Unit
        {
            get
            {
                return _Field054Unit;
            }
            set
            {
                _Field054Unit = value;
            }
        }
        /// <summary>
        /// Field055Unit is the last link, with key nField055UnitUID and suffix 54. A further
        /// Field056Unit following this pattern would take Unit_PointExNumeric55.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [Association(Storage = "_Field055Unit", OtherKey = "nUnitUID", ThisKey = "nField055UnitUID", IsForeignKey = true, Name = "Unit_PointExNumeric54")]
        public Unit Field055Unit
        {
            get
            {
                return _Field055Unit;
            }
            // Like every setter here, this one writes only _Field055Unit and leaves
            // nField055UnitUID as it was.
            set
            {
                _Field055Unit = value;
            }
        }
    }
}
