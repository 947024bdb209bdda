/*
 * Maps a run of nullable numeric readings onto columns of a LINQ to SQL entity, and pairs each
 * reading with a unit identifier and a format identifier. Every property has the same shape. The
 * getter returns the storage field named in its Column attribute. The setter writes that field
 * only when the new value differs, calling SendPropertyChanging before the write and
 * SendPropertyChanged with the property's own name after it. The properties share no state, so a
 * reading, its unit and its format can be set in any order, and none of them checks, converts or
 * clears the others. Each Column names a Storage field, so LINQ to SQL fills those fields directly
 * when it loads a row, and loading raises none of these notifications.
 */
using System;
using System.Data.Linq.Mapping;
using bravator.Helpers;

namespace bravator.Models {
    public partial class PointExNumeric : MetTrackModel {

        /// <summary>
        /// ForeignKey is not one of the LINQ to SQL mapping attributes. It attaches the strings
        /// Format, Formats and nFormatUID to this property, and the setter never consults them, so
        /// an id that matches no format row is stored as given.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField018FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField018FormatUID {
            get {
                return this._nField018FormatUID;
            }
            set {
                // Lifted != on Guid? is false when both sides are null or both hold the same Guid.
                // Assigning the current id again, null over null included, therefore returns with
                // neither notification.
                if ((this._nField018FormatUID != value)) {
                    // Runs before the assignment, so anything it reaches can still read the old id
                    // through the getter; after the write the previous value is gone.
                    this.SendPropertyChanging();
                    this._nField018FormatUID = value;
                    // The literal must equal the property name exactly, since it alone ties the
                    // notification to this property; renaming the property without changing it
                    // would report a stale name.
                    this.SendPropertyChanged("nField018FormatUID");
                }
            }
        }

        /// <summary>
        /// DbType Float with no size is the eight-byte SQL Server float, the same width as double,
        /// so readings keep full precision on the way in and out.
        /// </summary>
        [Column(Storage = "_nField019", DbType = "Float", CanBeNull = true)]
        public Nullable<double> nField019 {
            get {
                return this._nField019;
            }
            set {
                // With double? the check compares presence first, then value. 2.5 over 2.5 is
                // skipped. 0.0 over null proceeds because only one side has a value. NaN over NaN
                // proceeds every time because NaN never equals itself.
                if ((this._nField019 != value)) {
                    this.SendPropertyChanging();
                    // The write sits between the two calls, which keeps the order changing, write,
                    // changed that every setter here follows.
                    this._nField019 = value;
                    this.SendPropertyChanged("nField019");
                }
            }
        }

        /// <summary>
        /// Unit id for nField019. No setter here looks at its siblings, so a reading with a null
        /// unit, or a unit with no reading, is accepted as it stands.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField019UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField019UnitUID {
            get {
                return this._nField019UnitUID;
            }
            set {
                if ((this._nField019UnitUID != value)) {
                    this.SendPropertyChanging();
                    this._nField019UnitUID = value;
                    this.SendPropertyChanged("nField019UnitUID");
                }
            }
        }

        /// <summary>
        /// Format id for nField019. It and the unit id are both Guid?, so assigning one to the
        /// other compiles, and only the ForeignKey strings, Formats versus Units, set them apart.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField019FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField019FormatUID {
            get {
                return this._nField019FormatUID;
            }
            set {
                if ((this._nField019FormatUID != value)) {
                    this.SendPropertyChanging();
                    this._nField019FormatUID = value;
                    this.SendPropertyChanged("nField019FormatUID");
                }
            }
        }

        /// <summary>
        /// nField020 starts the next trio of reading, unit id and format id; every trio repeats the
        /// same three Column shapes, with only the number in the names changed.
        /// </summary>
        [Column(Storage = "_nField020", DbType = "Float", CanBeNull = true)]
        public Nullable<double> nField020 {
            get {
                return this._nField020;
            }
            set {
                // Trace: the field holds 12.0. Setting 12.0 does nothing. Setting 12.5 calls
                // SendPropertyChanging, stores 12.5, then calls SendPropertyChanged with
                // nField020.
                if ((this._nField020 != value)) {
                    this.SendPropertyChanging();
                    this._nField020 = value;
                    this.SendPropertyChanged("nField020");
                }
            }
        }

        /// <summary>
        /// Any Guid is accepted, with no range or lookup check. Equal ids, including two nulls,
        /// skip the whole block, so writing back an unchanged value causes no notifications.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField020UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField020UnitUID {
            get {
                return this._nField020UnitUID;
            }
            set {
                if ((this._nField020UnitUID != value)) {
                    this.SendPropertyChanging();
                    this._nField020UnitUID = value;
                    this.SendPropertyChanged("nField020UnitUID");
                }
            }
        }

        /// <summary>
        /// The format is cleared by assigning null; from a non-null id that counts as a change and
        /// notifies like any other.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField020FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField020FormatUID {
            get {
                return this._nField020FormatUID;
            }
            set {
                if ((this._nField020FormatUID != value)) {
                    this.SendPropertyChanging();
                    this._nField020FormatUID = value;
                    this.SendPropertyChanged("nField020FormatUID");
                }
            }
        }

        /// <summary>
        /// The setter stores the number as given. Changing nField021UnitUID later leaves this
        /// number untouched, so nothing here converts a reading when its unit changes.
        /// </summary>
        [Column(Storage = "_nField021", DbType = "Float", CanBeNull = true)]
        public Nullable<double> nField021 {
            get {
                return this._nField021;
            }
            set {
                // Infinity equals itself, so reassigning double.PositiveInfinity over
                // PositiveInfinity is skipped, unlike NaN, which always passes this test.
                if ((this._nField021 != value)) {
                    this.SendPropertyChanging();
                    this._nField021 = value;
                    this.SendPropertyChanged("nField021");
                }
            }
        }

        /// <summary>
        /// Unit id for nField021. It carries the same ForeignKey strings as every unit id in this
        /// file, so all the unit columns name one target.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField021UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField021UnitUID {
            get {
                return this._nField021UnitUID;
            }
            set {
                if ((this._nField021UnitUID != value)) {
                    this.SendPropertyChanging();
                    this._nField021UnitUID = value;
                    this.SendPropertyChanged("nField021UnitUID");
                }
            }
        }

        /// <summary>
        /// Format id for nField021. Each trio has its own pair of ids, so a reading's format and
        /// unit can differ from those of the readings next to it.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField021FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField021FormatUID {
            get {
                return this._nField021FormatUID;
            }
            set {
                // A change from null to a Guid passes, because only one side has a value, so the
                // first assignment of an id always notifies.
                if ((this._nField021FormatUID != value)) {
                    this.SendPropertyChanging();
                    this._nField021FormatUID = value;
                    this.SendPropertyChanged("nField021FormatUID");
                }
            }
        }

        /// <summary>
        /// nField022 maps to its own nullable Float column; a null here writes NULL, which is
        /// distinct from 0.0, since 0.0 has a value.
        /// </summary>
        [Column(Storage = "_nField022", DbType = "Float", CanBeNull = true)]
        public Nullable<double> nField022 {
            get {
                return this._nField022;
            }
            set {
                if ((this._nField022 != value)) {
                    // If this call throws, the assignment below never runs and nField022 keeps its
                    // old value; if the later SendPropertyChanged throws, the new value is already
                    // stored.
                    this.SendPropertyChanging();
                    this._nField022 = value;
                    this.SendPropertyChanged("nField022");
                }
            }
        }

        /// <summary>
        /// Unit id for nField022. Setting a reading and its unit takes two separate setter calls,
        /// and each call raises its own pair of notifications.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField022UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField022UnitUID {
            get {
                return this._nField022UnitUID;
            }
            set {
                if ((this._nField022UnitUID != value)) {
                    this.SendPropertyChanging();
                    this._nField022UnitUID = value;
                    this.SendPropertyChanged("nField022UnitUID");
                }
            }
        }

        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField022FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField022FormatUID {
            get {
                return this._nField022FormatUID;
            }
            set {
                if ((this._nField022FormatUID != value)) {
                    this.SendPropertyChanging();
                    this._nField022FormatUID = value;
                    this.SendPropertyChanged("nField022FormatUID");
                }
            }
        }

        [Column(Storage = "_nField023", DbType = "Float", CanBeNull = true)]
        public Nullable<double> nField023 {
            get {
                return this._nField023;
            }
            set {
                // Example: -0.0 over 0.0 is skipped, because the two compare equal as doubles even
                // though their bits differ.
                if ((this._nField023 != value)) {
                    this.SendPropertyChanging();
                    this._nField023 = value;
                    this.SendPropertyChanged("nField023");
                }
            }
        }

        /// <summary>
        /// Unit id for nField023. The getter and setter touch only _nField023UnitUID, so a read is
        /// a single field load with no side effects.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField023UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField023UnitUID {
            get {
                return this._nField023UnitUID;
            }
            set {
                if ((this._nField023UnitUID != value)) {
                    this.SendPropertyChanging();
                    this._nField023UnitUID = value;
                    this.SendPropertyChanged("nField023UnitUID");
                }
            }
        }

        /// <summary>
        /// Format id for nField023, with the same nullable mapping, so a row with NULL in this
        /// column loads as null.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField023FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField023FormatUID {
            get {
                return this._nField023FormatUID;
            }
            set {
                if ((this._nField023FormatUID != value)) {
                    this.SendPropertyChanging();
                    this._nField023FormatUID = value;
                    this.SendPropertyChanged("nField023FormatUID");
                }
            }
        }

        /// <summary>
        /// nField024 is the next Float column. Every reading is a double, so a whole number such as
        /// 7 is held as 7.0.
        /// </summary>
        [Column(Storage = "_nField024", DbType = "Float", CanBeNull = true)]
        public Nullable<double> nField024 {
            get {
                return this._nField024;
            }
            set {
                // Comparison is exact: 0.1 + 0.2 is 0.30000000000000004, so assigning that sum
                // over a stored 0.3 counts as a change and notifies.
                if ((this._nField024 != value)) {
                    this.SendPropertyChanging();
                    this._nField024 = value;
                    this.SendPropertyChanged("nField024");
                }
            }
        }

        /// <summary>
        /// Unit id for nField024. The ForeignKey target is given only as strings, so the compiler
        /// would not catch a typo in Units or nUnitUID.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField024UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField024UnitUID {
            get {
                return this._nField024UnitUID;
            }
            set {
                if ((this._nField024UnitUID != value)) {
                    this.SendPropertyChanging();
                    this._nField024UnitUID = value;
                    this.SendPropertyChanged("nField024UnitUID");
                }
            }
        }

        /// <summary>
        /// Format id for nField024. Neither this setter nor the reading's setter reads the other,
        /// so setting it before or after nField024 gives the same stored result.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField024FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField024FormatUID {
            get {
                return this._nField024FormatUID;
            }
            set {
                if ((this._nField024FormatUID != value)) {
                    this.SendPropertyChanging();
                    this._nField024FormatUID = value;
                    this.SendPropertyChanged("nField024FormatUID");
                }
            }
        }

        /// <summary>
        /// nField025 reading. To empty it, a caller assigns null, which notifies only if a number
        /// was held.
        /// </summary>
        [Column(Storage = "_nField025", DbType = "Float", CanBeNull = true)]
        public Nullable<double> nField025 {
            get {
                return this._nField025;
            }
            set {
                if ((this._nField025 != value)) {
                    this.SendPropertyChanging();
                    this._nField025 = value;
                    this.SendPropertyChanged("nField025");
                }
            }
        }

        /// <summary>
        /// Unit id for nField025. Nothing here requires ids to differ across properties, so two
        /// readings may share one unit id.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField025UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField025UnitUID {
            get {
                return this._nField025UnitUID;
            }
            set {
                if ((this._nField025UnitUID != value)) {
                    this.SendPropertyChanging();
                    this._nField025UnitUID = value;
                    this.SendPropertyChanged("nField025UnitUID");
                }
            }
        }

        /// <summary>
        /// Format id for nField025. The getter returns the Guid? itself, so callers must check
        /// HasValue before using .Value, which throws when it is null.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField025FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField025FormatUID {
            get {
                return this._nField025FormatUID;
            }
            set {
                if ((this._nField025FormatUID != value)) {
                    this.SendPropertyChanging();
                    this._nField025FormatUID = value;
                    this.SendPropertyChanged("nField025FormatUID");
                }
            }
        }

        /// <summary>
        /// nField026 reading. Lifted arithmetic on double? carries null through, so nField026 * 2
        /// is null when nField026 is null.
        /// </summary>
        [Column(Storage = "_nField026", DbType = "Float", CanBeNull = true)]
        public Nullable<double> nField026 {
            get {
                return this._nField026;
            }
            set {
                if ((this._nField026 != value)) {
                    this.SendPropertyChanging();
                    this._nField026 = value;
                    this.SendPropertyChanged("nField026");
                }
            }
        }

        /// <summary>
        /// Unit id for nField026. Guid equality compares all sixteen bytes, so ids that differ in
        /// any single byte count as a change.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField026UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField026UnitUID {
            get {
                return this._nField026UnitUID;
            }
            set {
                if ((this._nField026UnitUID != value)) {
                    this.SendPropertyChanging();
                    this._nField026UnitUID = value;
                    this.SendPropertyChanged("nField026UnitUID");
                }
            }
        }

        /// <summary>
        /// Format id for nField026, mapped to a UniqueIdentifier column, the SQL Server type that
        /// holds a Guid.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField026FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField026FormatUID {
            get {
                return this._nField026FormatUID;
            }
            set {
                if ((this._nField026FormatUID != value)) {
                    this.SendPropertyChanging();
                    this._nField026FormatUID = value;
                    this.SendPropertyChanged("nField026FormatUID");
                }
            }
        }

        /// <summary>
        /// nField027 reading. Lifted comparison makes nField027 &gt; 0 false when the reading is
        /// null, rather than throwing.
        /// </summary>
        [Column(Storage = "_nField027", DbType = "Float", CanBeNull = true)]
        public Nullable<double> nField027 {
            get {
                return this._nField027;
            }
            set {
                if ((this._nField027 != value)) {
                    this.SendPropertyChanging();
                    this._nField027 = value;
                    this.SendPropertyChanged("nField027");
                }
            }
        }

        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField027UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField027UnitUID {
            get {
                return this._nField027UnitUID;
            }
            set {
                if ((this._nField027UnitUID != value)) {
                    this.SendPropertyChanging();
                    this._nField027UnitUID = value;
                    this.SendPropertyChanged("nField027UnitUID");
                }
            }
        }

        /// <summary>
        /// Format id for nField027. Null and a Guid never compare equal, so switching between them
        /// notifies on every switch.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField027FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField027FormatUID {
            get {
                return this._nField027FormatUID;
            }
            set {
                if ((this._nField027FormatUID != value)) {
                    this.SendPropertyChanging();
                    this._nField027FormatUID = value;
                    this.SendPropertyChanged("nField027FormatUID");
                }
            }
        }

        /// <summary>
        /// nField028 reading. A calculation that overflows double's range of about ±1.8e308 arrives
        /// here as infinity, not as an exception, and is stored like any other value.
        /// </summary>
        [Column(Storage = "_nField028", DbType = "Float", CanBeNull = true)]
        public Nullable<double> nField028 {
            get {
                return this._nField028;
            }
            set {
                if ((this._nField028 != value)) {
                    this.SendPropertyChanging();
                    this._nField028 = value;
                    this.SendPropertyChanged("nField028");
                }
            }
        }

        /// <summary>
        /// Unit id for nField028. Its Column sets neither IsPrimaryKey nor IsDbGenerated, so it is
        /// an ordinary nullable column holding whatever the caller assigned.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField028UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField028UnitUID {
            get {
                return this._nField028UnitUID;
            }
            set {
                if ((this._nField028UnitUID != value)) {
                    this.SendPropertyChanging();
                    this._nField028UnitUID = value;
                    this.SendPropertyChanged("nField028UnitUID");
                }
            }
        }

        /// <summary>
        /// Format id for nField028. A Guid? field that is never assigned holds null, and the getter
        /// returns that null.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField028FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField028FormatUID {
            get {
                return this._nField028FormatUID;
            }
            set {
                if ((this._nField028FormatUID != value)) {
                    this.SendPropertyChanging();
                    this._nField028FormatUID = value;
                    this.SendPropertyChanged("nField028FormatUID");
                }
            }
        }

        /// <summary>
        /// nField029 reading. Tiny values such as 1e-320 are still stored, as subnormal doubles.
        /// </summary>
        [Column(Storage = "_nField029", DbType = "Float", CanBeNull = true)]
        public Nullable<double> nField029 {
            get {
                return this._nField029;
            }
            set {
                if ((this._nField029 != value)) {
                    this.SendPropertyChanging();
                    this._nField029 = value;
                    this.SendPropertyChanged("nField029");
                }
            }
        }

        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField029UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField029UnitUID {
            get {
                return this._nField029UnitUID;
            }
            set {
                if ((this._nField029UnitUID != value)) {
                    this.SendPropertyChanging();
                    this._nField029UnitUID = value;
                    this.SendPropertyChanged("nField029UnitUID");
                }
            }
        }

        /// <summary>
        /// Format id for nField029. No Column here sets UpdateCheck, so this column uses the
        /// attribute's default, as all the others in this file do.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField029FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField029FormatUID {
            get {
                return this._nField029FormatUID;
            }
            set {
                if ((this._nField029FormatUID != value)) {
                    this.SendPropertyChanging();
                    this._nField029FormatUID = value;
                    this.SendPropertyChanged("nField029FormatUID");
                }
            }
        }

        /// <summary>
        /// nField030 reading. To add another reading by copying this block, the Storage name, the
        /// field and the string passed to SendPropertyChanged must all be changed together.
        /// </summary>
        [Column(Storage = "_nField030", DbType = "Float", CanBeNull = true)]
        public Nullable<double> nField030 {
            get {
                return this._nField030;
            }
            set {
                if ((this._nField030 != value)) {
                    this.SendPropertyChanging();
                    this._nField030 = value;
                    this.SendPropertyChanged("nField030");
                }
            }
        }

        /// <summary>
        /// Unit id for nField030. Storage names _nField030UnitUID, and it must match the field the
        /// getter returns, or loaded values and property reads would diverge.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField030UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField030UnitUID {
            get {
                return this._nField030UnitUID;
            }
            set {
                if ((this._nField030UnitUID != value)) {
                    this.SendPropertyChanging();
                    this._nField030UnitUID = value;
                    this.SendPropertyChanged("nField030UnitUID");
                }
            }
        }

        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField030FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField030FormatUID {
            get {
                return this._nField030FormatUID;
            }
            set {
                if ((this._nField030FormatUID != value)) {
                    this.SendPropertyChanging();
                    this._nField030FormatUID = value;
                    this.SendPropertyChanged("nField030FormatUID");
                }
            }
        }

        /// <summary>
        /// nField031 reading. A result such as 1.0 / 0 stores infinity, because double division
        /// does not throw.
        /// </summary>
        [Column(Storage = "_nField031", DbType = "Float", CanBeNull = true)]
        public Nullable<double> nField031 {
            get {
                return this._nField031;
            }
            set {
                if ((this._nField031 != value)) {
                    this.SendPropertyChanging();
                    this._nField031 = value;
                    this.SendPropertyChanged("nField031");
                }
            }
        }

        /// <summary>
        /// Unit id for nField031. It is independent of nField030UnitUID, so consecutive readings
        /// can use different units.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField031UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField031UnitUID {
            get {
                return this._nField031UnitUID;
            }
            set {
                if ((this._nField031UnitUID != value)) {
                    this.SendPropertyChanging();
                    this._nField031UnitUID = value;
                    this.SendPropertyChanged("nField031UnitUID");
                }
            }
        }

        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField031FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField031FormatUID {
            get {
                return this._nField031FormatUID;
            }
            set {
                if ((this._nField031FormatUID != value)) {
                    this.SendPropertyChanging();
                    this._nField031FormatUID = value;
                    this.SendPropertyChanged("nField031FormatUID");
                }
            }
        }

        /// <summary>
        /// nField032 reading. Casting it to double throws InvalidOperationException when it is
        /// null, so a reader needs a null check or GetValueOrDefault.
        /// </summary>
        [Column(Storage = "_nField032", DbType = "Float", CanBeNull = true)]
        public Nullable<double> nField032 {
            get {
                return this._nField032;
            }
            set {
                if ((this._nField032 != value)) {
                    this.SendPropertyChanging();
                    this._nField032 = value;
                    this.SendPropertyChanged("nField032");
                }
            }
        }

        /// <summary>
        /// Unit id for nField032. Each setter reports only its own name, so no notification for
        /// this id fires when nField032 changes.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField032UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField032UnitUID {
            get {
                return this._nField032UnitUID;
            }
            set {
                if ((this._nField032UnitUID != value)) {
                    this.SendPropertyChanging();
                    this._nField032UnitUID = value;
                    this.SendPropertyChanged("nField032UnitUID");
                }
            }
        }

        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField032FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField032FormatUID {
            get {
                return this._nField032FormatUID;
            }
            set {
                if ((this._nField032FormatUID != value)) {
                    this.SendPropertyChanging();
                    this._nField032FormatUID = value;
                    this.SendPropertyChanged("nField032FormatUID");
                }
            }
        }

        /// <summary>
        /// nField033 reading. The setter applies no sign or range rule, so -1.5 and other negatives
        /// are stored unchanged.
        /// </summary>
        [Column(Storage = "_nField033", DbType = "Float", CanBeNull = true)]
        public Nullable<double> nField033 {
            get {
                return this._nField033;
            }
            set {
                if ((this._nField033 != value)) {
                    this.SendPropertyChanging();
                    this._nField033 = value;
                    this.SendPropertyChanged("nField033");
                }
            }
        }

        /// <summary>
        /// Unit id for nField033. The same Guid can be reassigned any number of times, and only the
        /// first change notifies.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField033UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField033UnitUID {
            get {
                return this._nField033UnitUID;
            }
            set {
                if ((this._nField033UnitUID != value)) {
                    this.SendPropertyChanging();
                    this._nField033UnitUID = value;
                    this.SendPropertyChanged("nField033UnitUID");
                }
            }
        }

        /// <summary>
        /// Format id for nField033. Its setter raises notifications under nField033FormatUID only,
        /// never under nField033.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField033FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nField033FormatUID {
            get {
                return this._nField033FormatUID;
            }
            set {
                if ((this._nField033FormatUID != value)) {
                    this.SendPropertyChanging();
                    this._nField033FormatUID = value;
                    this.SendPropertyChanged("nField033FormatUID");
                }
            }
        }

        /// <summary>
        /// nField034 is the last property here. It has the same nullable Float mapping and guarded
        /// setter as the readings above.
        /// </summary>
        [Column(Storage = "_nField034", DbType = "Float", CanBeNull = true)]
        public Nullable<double> nField034 {
            get {
                return this._nField034;
            }
            set {
                // Example: 3.0 replaced by 3.25 fires both calls, while 3.25 replaced by 3.25
                // stops at this test.
                if ((this._nField034 != value)) {
                    this.SendPropertyChanging();
                    this._nField034 = value;
                    // Reports nField034 after the write, so a listener that re-reads it through
                    // the getter gets the new value.
                    this.SendPropertyChanged("nField034");
                }
            }
        }
    }
}
