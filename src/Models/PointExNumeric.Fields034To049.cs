/*
 * Maps a run of numbered measurement columns onto the PointExNumeric entity for LINQ to SQL, as
 * one part of a partial class derived from MetTrackModel. It opens with the unit and format key
 * columns of field 034. For each field from 035 to 049 it then pairs a nullable double value with
 * a nullable unit key and a nullable format key. Every property reads and writes the private field
 * named in its Column Storage setting. Every setter follows one sequence: compare, call
 * SendPropertyChanging, assign, then call SendPropertyChanged with the property's own name.
 * Because Storage is given, LINQ to SQL fills those fields directly when it materializes a row, so
 * loading does not run the setters.
 */
using bravator.Helpers;
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Data.Services;
using System.Data.Services.Common;
namespace bravator.Models
{
    public partial class PointExNumeric : MetTrackModel
    {

        /// <summary>
        /// Field 034's unit key. Like every unit key from 034 to 049, it carries the ForeignKey
        /// arguments "Unit", "Units" and "nUnitUID", so a change to that target has to be copied
        /// into all sixteen unit properties.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField034UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField034UnitUID
        {
            // Returns the stored key as it is, null included, and loads no unit row.
            get
            {
                return this._nField034UnitUID;
            }
            set
            {
                // Lifted comparison on Guid? treats two nulls as equal and null against any Guid
                // as unequal. Assigning null over null, or the same Guid twice, leaves the field
                // alone and raises nothing.
                if ((this._nField034UnitUID != value))
                {
                    // Called while the old key is still stored, so anything this triggers can
                    // still read the previous value through the getter.
                    this.SendPropertyChanging();
                    // Writes the backing field rather than the property, because assigning the
                    // property here would re-enter this setter.
                    this._nField034UnitUID = value;
                    // The string has to match the property name exactly, or the notification names
                    // a property that does not exist.
                    this.SendPropertyChanged("nField034UnitUID");
                }
            }
        }

        /// <summary>
        /// Field 034's format key. It carries the ForeignKey arguments "Format", "Formats" and
        /// "nFormatUID", which all sixteen format properties share.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField034FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField034FormatUID
        {
            get
            {
                return this._nField034FormatUID;
            }
            set
            {
                // Same guard as the unit key: only a real change, such as null to a Guid or one
                // Guid to a different one, reaches the notifications.
                if ((this._nField034FormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField034FormatUID = value;
                    this.SendPropertyChanged("nField034FormatUID");
                }
            }
        }

        #region Field35
        /// <summary>
        /// Field 035's value. DbType Float is SQL Server's eight-byte floating type, which matches
        /// a double, and CanBeNull lets the column map to Nullable&lt;double&gt;.
        /// </summary>
        [Column(Storage = "_nField035", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nField035
        {
            get
            {
                return this._nField035;
            }
            set
            {
                // Traced cases: stored null with 3.5 assigned is unequal, so 3.5 is written and
                // both notifications fire. Stored null with null assigned compares equal, so
                // nothing happens.
                if ((this._nField035 != value))
                {
                    // The changing call runs before the write, so the pending change is announced
                    // while nField035 still returns the old number.
                    this.SendPropertyChanging();
                    this._nField035 = value;
                    // Sent after the write, so a handler that reads nField035 sees the new value.
                    this.SendPropertyChanged("nField035");
                }
            }
        }

        /// <summary>
        /// Unit key for field 035. It is tied to nField035 only by the number in its name, and
        /// neither setter checks that a value and its unit are set together.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField035UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField035UnitUID
        {
            get
            {
                return this._nField035UnitUID;
            }
            set
            {
                if ((this._nField035UnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField035UnitUID = value;
                    this.SendPropertyChanged("nField035UnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for field 035. It can be set, cleared or left null independently of the value
        /// and the unit.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField035FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField035FormatUID
        {
            get
            {
                return this._nField035FormatUID;
            }
            set
            {
                // Both notifications sit inside the guard, so they always come as a pair or not at
                // all.
                if ((this._nField035FormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField035FormatUID = value;
                    this.SendPropertyChanged("nField035FormatUID");
                }
            }
        }
        #endregion
        #region Field36
        /// <summary>
        /// No Name is given in the Column attribute, so LINQ to SQL maps this property to a column
        /// named nField036. Renaming the property changes the column it expects.
        /// </summary>
        [Column(Storage = "_nField036", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nField036
        {
            get
            {
                return this._nField036;
            }
            set
            {
                // Doubles are compared exactly. Assigning 0.1 + 0.2 over a stored 0.3 counts as a
                // change, because the two differ in the last bit.
                if ((this._nField036 != value))
                {
                    this.SendPropertyChanging();
                    this._nField036 = value;
                    this.SendPropertyChanged("nField036");
                }
            }
        }

        /// <summary>
        /// The Storage string names the private field that LINQ to SQL fills. The compiler does not
        /// check that string, so a misspelling only shows when the mapping is built.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField036UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField036UnitUID
        {
            get
            {
                return this._nField036UnitUID;
            }
            set
            {
                if ((this._nField036UnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField036UnitUID = value;
                    this.SendPropertyChanged("nField036UnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for field 036, mapped to a UniqueIdentifier column that may hold null.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField036FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField036FormatUID
        {
            get
            {
                return this._nField036FormatUID;
            }
            set
            {
                // Compares Guid values rather than references, so an equal key built from a
                // separate Guid instance is treated as no change.
                if ((this._nField036FormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField036FormatUID = value;
                    this.SendPropertyChanged("nField036FormatUID");
                }
            }
        }
        #endregion
        #region Field37
        /// <summary>
        /// Callers get a Nullable&lt;double&gt;. Reading .Value while the column is null throws
        /// InvalidOperationException, so check HasValue or call GetValueOrDefault first.
        /// </summary>
        [Column(Storage = "_nField037", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nField037
        {
            get
            {
                return this._nField037;
            }
            set
            {
                // No range check is made: negatives, infinities and NaN all pass the guard and are
                // stored.
                if ((this._nField037 != value))
                {
                    this.SendPropertyChanging();
                    this._nField037 = value;
                    this.SendPropertyChanged("nField037");
                }
            }
        }

        /// <summary>
        /// DbType UniqueIdentifier is the SQL Server type that maps to System.Guid.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField037UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField037UnitUID
        {
            get
            {
                return this._nField037UnitUID;
            }
            set
            {
                if ((this._nField037UnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField037UnitUID = value;
                    this.SendPropertyChanged("nField037UnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for field 037. Null is a valid stored state and is returned unchanged.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField037FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField037FormatUID
        {
            get
            {
                return this._nField037FormatUID;
            }
            set
            {
                if ((this._nField037FormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField037FormatUID = value;
                    this.SendPropertyChanged("nField037FormatUID");
                }
            }
        }
        #endregion
        #region Field38
        /// <summary>
        /// Like each value column from 035 to 049, this one stands alone. Its setter does not touch
        /// nField038UnitUID or nField038FormatUID.
        /// </summary>
        [Column(Storage = "_nField038", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nField038
        {
            get
            {
                return this._nField038;
            }
            set
            {
                if ((this._nField038 != value))
                {
                    // When the guard finds no change, this call is skipped as well, so assigning
                    // the current value announces nothing.
                    this.SendPropertyChanging();
                    this._nField038 = value;
                    this.SendPropertyChanged("nField038");
                }
            }
        }

        /// <summary>
        /// Unit key for field 038. Setting it does not convert or rescale nField038.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField038UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField038UnitUID
        {
            get
            {
                return this._nField038UnitUID;
            }
            set
            {
                if ((this._nField038UnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField038UnitUID = value;
                    this.SendPropertyChanged("nField038UnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for field 038. It follows the same nullable Guid mapping as every other
        /// format key here.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField038FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField038FormatUID
        {
            get
            {
                return this._nField038FormatUID;
            }
            set
            {
                if ((this._nField038FormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField038FormatUID = value;
                    this.SendPropertyChanged("nField038FormatUID");
                }
            }
        }
        #endregion
        #region Field39
        /// <summary>
        /// The getter hands back exactly what the last load or assignment put in _nField039, with
        /// no rounding or unit conversion.
        /// </summary>
        [Column(Storage = "_nField039", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nField039
        {
            get
            {
                return this._nField039;
            }
            set
            {
                // Clearing goes through the same guard. Assigning null over a stored 7.25 is
                // unequal, so the value is dropped and both notifications fire.
                if ((this._nField039 != value))
                {
                    this.SendPropertyChanging();
                    this._nField039 = value;
                    this.SendPropertyChanged("nField039");
                }
            }
        }

        /// <summary>
        /// Unit key for field 039. The getter passes null on as it is and does not substitute a
        /// default unit.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField039UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField039UnitUID
        {
            get
            {
                return this._nField039UnitUID;
            }
            set
            {
                if ((this._nField039UnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField039UnitUID = value;
                    this.SendPropertyChanged("nField039UnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for field 039. Its setter runs the same compare, announce, assign, announce
        /// sequence as the value setter above.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField039FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField039FormatUID
        {
            get
            {
                return this._nField039FormatUID;
            }
            set
            {
                if ((this._nField039FormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField039FormatUID = value;
                    this.SendPropertyChanged("nField039FormatUID");
                }
            }
        }
        #endregion
        #region Field40
        /// <summary>
        /// Each field number has its own region holding the value, unit key and format key in that
        /// order. Adding a field means renumbering the property name, Storage string, backing field
        /// and notification string in every copied property.
        /// </summary>
        [Column(Storage = "_nField040", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nField040
        {
            get
            {
                return this._nField040;
            }
            set
            {
                // Assigning 4.0 while 4.0 is stored compares equal, so the setter returns without
                // writing or notifying.
                if ((this._nField040 != value))
                {
                    this.SendPropertyChanging();
                    this._nField040 = value;
                    this.SendPropertyChanged("nField040");
                }
            }
        }

        /// <summary>
        /// The unit key is only a Guid. This setter does not confirm that a row with that key
        /// exists.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField040UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField040UnitUID
        {
            get
            {
                return this._nField040UnitUID;
            }
            set
            {
                if ((this._nField040UnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField040UnitUID = value;
                    this.SendPropertyChanged("nField040UnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for field 040. A new Guid over null is unequal and is stored.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField040FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField040FormatUID
        {
            get
            {
                return this._nField040FormatUID;
            }
            set
            {
                if ((this._nField040FormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField040FormatUID = value;
                    this.SendPropertyChanged("nField040FormatUID");
                }
            }
        }
        #endregion
        #region Field41
        /// <summary>
        /// A double stored here fits the Float column without rounding, because both are eight-byte
        /// floating point.
        /// </summary>
        [Column(Storage = "_nField041", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nField041
        {
            get
            {
                return this._nField041;
            }
            set
            {
                // A first assignment after a load, such as 2.5 over a loaded null, differs from
                // the stored value and so is written and announced.
                if ((this._nField041 != value))
                {
                    this.SendPropertyChanging();
                    this._nField041 = value;
                    this.SendPropertyChanged("nField041");
                }
            }
        }

        /// <summary>
        /// Unit key for field 041. It is declared nullable, so a reading can exist with no unit
        /// recorded.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField041UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField041UnitUID
        {
            get
            {
                return this._nField041UnitUID;
            }
            set
            {
                if ((this._nField041UnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField041UnitUID = value;
                    this.SendPropertyChanged("nField041UnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for field 041. It is independent of the unit key of the same field.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField041FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField041FormatUID
        {
            get
            {
                return this._nField041FormatUID;
            }
            set
            {
                if ((this._nField041FormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField041FormatUID = value;
                    // The name is a string literal, so renaming the property needs a matching edit
                    // here by hand.
                    this.SendPropertyChanged("nField041FormatUID");
                }
            }
        }
        #endregion
        #region Field42
        /// <summary>
        /// Field 042's value. It has the same Float mapping and nullability as fields 035 to 049.
        /// </summary>
        [Column(Storage = "_nField042", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nField042
        {
            get
            {
                return this._nField042;
            }
            set
            {
                // Zero keeps its stored sign. Assigning -0.0 over a stored 0.0 compares equal and
                // is ignored.
                if ((this._nField042 != value))
                {
                    this.SendPropertyChanging();
                    this._nField042 = value;
                    this.SendPropertyChanged("nField042");
                }
            }
        }

        /// <summary>
        /// Unit key for field 042. It shares its ForeignKey arguments with every other unit key.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField042UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField042UnitUID
        {
            get
            {
                return this._nField042UnitUID;
            }
            set
            {
                if ((this._nField042UnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField042UnitUID = value;
                    this.SendPropertyChanged("nField042UnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for field 042. It stores a Guid or null, nothing more.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField042FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField042FormatUID
        {
            get
            {
                return this._nField042FormatUID;
            }
            set
            {
                if ((this._nField042FormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField042FormatUID = value;
                    this.SendPropertyChanged("nField042FormatUID");
                }
            }
        }
        #endregion
        #region Field43
        /// <summary>
        /// Field 043's value. As with the others, the column name comes from the property name.
        /// </summary>
        [Column(Storage = "_nField043", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nField043
        {
            get
            {
                return this._nField043;
            }
            set
            {
                // NaN never compares equal, even to itself. Assigning NaN over a stored NaN passes
                // the guard, rewrites the field and fires both notifications every time.
                if ((this._nField043 != value))
                {
                    this.SendPropertyChanging();
                    this._nField043 = value;
                    this.SendPropertyChanged("nField043");
                }
            }
        }

        /// <summary>
        /// Unit key for field 043, mapped as a nullable UniqueIdentifier column.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField043UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField043UnitUID
        {
            get
            {
                return this._nField043UnitUID;
            }
            set
            {
                if ((this._nField043UnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField043UnitUID = value;
                    this.SendPropertyChanged("nField043UnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for field 043. Assigning the key it already holds changes nothing.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField043FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField043FormatUID
        {
            get
            {
                return this._nField043FormatUID;
            }
            set
            {
                if ((this._nField043FormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField043FormatUID = value;
                    this.SendPropertyChanged("nField043FormatUID");
                }
            }
        }
        #endregion
        #region Field44
        /// <summary>
        /// Field 044's value. A unit or format change elsewhere leaves this number as stored.
        /// </summary>
        [Column(Storage = "_nField044", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nField044
        {
            get
            {
                return this._nField044;
            }
            set
            {
                // The guard reads only _nField044, so swapping the unit of field 044 never
                // rescales or revalidates this number.
                if ((this._nField044 != value))
                {
                    this.SendPropertyChanging();
                    this._nField044 = value;
                    this.SendPropertyChanged("nField044");
                }
            }
        }

        /// <summary>
        /// Unit key for field 044. Null over a stored Guid is unequal, so the key is cleared and
        /// announced.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField044UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField044UnitUID
        {
            get
            {
                return this._nField044UnitUID;
            }
            set
            {
                if ((this._nField044UnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField044UnitUID = value;
                    this.SendPropertyChanged("nField044UnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for field 044. It has the same nullable Guid rules as the unit key beside it.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField044FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField044FormatUID
        {
            get
            {
                return this._nField044FormatUID;
            }
            set
            {
                if ((this._nField044FormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField044FormatUID = value;
                    this.SendPropertyChanged("nField044FormatUID");
                }
            }
        }
        #endregion
        #region Field45
        /// <summary>
        /// Field 045's value. The getter has no side effects, so repeated reads only read a field.
        /// </summary>
        [Column(Storage = "_nField045", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nField045
        {
            get
            {
                return this._nField045;
            }
            set
            {
                // PositiveInfinity compares equal to itself. Assigning it twice writes and
                // announces only on the first assignment.
                if ((this._nField045 != value))
                {
                    this.SendPropertyChanging();
                    this._nField045 = value;
                    this.SendPropertyChanged("nField045");
                }
            }
        }

        /// <summary>
        /// Unit key for field 045. Its setter raises notifications under its own name only, not
        /// under nField045.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField045UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField045UnitUID
        {
            get
            {
                return this._nField045UnitUID;
            }
            set
            {
                if ((this._nField045UnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField045UnitUID = value;
                    this.SendPropertyChanged("nField045UnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for field 045. The Storage string and the notification string must both keep
        /// the 045 number.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField045FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField045FormatUID
        {
            get
            {
                return this._nField045FormatUID;
            }
            set
            {
                if ((this._nField045FormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField045FormatUID = value;
                    this.SendPropertyChanged("nField045FormatUID");
                }
            }
        }
        #endregion
        #region Field46
        /// <summary>
        /// Field 046's value, nullable in the property and in the column alike.
        /// </summary>
        [Column(Storage = "_nField046", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nField046
        {
            get
            {
                return this._nField046;
            }
            set
            {
                // Assigning 1e308 over 1e308 is equal and is ignored. Any bit difference counts as
                // a new value.
                if ((this._nField046 != value))
                {
                    this.SendPropertyChanging();
                    this._nField046 = value;
                    this.SendPropertyChanged("nField046");
                }
            }
        }

        /// <summary>
        /// Unit key for field 046. It is stored as given, with no lookup against units.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField046UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField046UnitUID
        {
            get
            {
                return this._nField046UnitUID;
            }
            set
            {
                if ((this._nField046UnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField046UnitUID = value;
                    this.SendPropertyChanged("nField046UnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for field 046. Lifted Guid? comparison decides whether anything is written.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField046FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField046FormatUID
        {
            get
            {
                return this._nField046FormatUID;
            }
            set
            {
                if ((this._nField046FormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField046FormatUID = value;
                    this.SendPropertyChanged("nField046FormatUID");
                }
            }
        }
        #endregion
        #region Field47
        /// <summary>
        /// Field 047's value. It follows the value, unit, format order used by every region here.
        /// </summary>
        [Column(Storage = "_nField047", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nField047
        {
            get
            {
                return this._nField047;
            }
            set
            {
                // Changing 12.0 to 12.5 is unequal, so the old 12.0 is still readable during the
                // changing call and 12.5 after the assignment.
                if ((this._nField047 != value))
                {
                    this.SendPropertyChanging();
                    this._nField047 = value;
                    this.SendPropertyChanged("nField047");
                }
            }
        }

        /// <summary>
        /// Unit key for field 047. Nothing ties it to the value, so one can be null while the other
        /// is set.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField047UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField047UnitUID
        {
            get
            {
                return this._nField047UnitUID;
            }
            set
            {
                if ((this._nField047UnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField047UnitUID = value;
                    this.SendPropertyChanged("nField047UnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for field 047. Its notification name must stay distinct from the unit key's.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField047FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField047FormatUID
        {
            get
            {
                return this._nField047FormatUID;
            }
            set
            {
                if ((this._nField047FormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField047FormatUID = value;
                    this.SendPropertyChanged("nField047FormatUID");
                }
            }
        }
        #endregion
        #region Field48
        /// <summary>
        /// Field 048's value. Its mapping attributes match those of each other value column here.
        /// </summary>
        [Column(Storage = "_nField048", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nField048
        {
            get
            {
                return this._nField048;
            }
            set
            {
                // A stored -3.0 replaced by 3.0 is unequal and is written. The comparison sees the
                // sign of any non-zero number.
                if ((this._nField048 != value))
                {
                    this.SendPropertyChanging();
                    this._nField048 = value;
                    this.SendPropertyChanged("nField048");
                }
            }
        }

        /// <summary>
        /// Unit key for field 048, a nullable UniqueIdentifier with the shared unit ForeignKey
        /// arguments.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField048UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField048UnitUID
        {
            get
            {
                return this._nField048UnitUID;
            }
            set
            {
                if ((this._nField048UnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField048UnitUID = value;
                    this.SendPropertyChanged("nField048UnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for field 048. It is read and written only through _nField048FormatUID.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField048FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField048FormatUID
        {
            get
            {
                return this._nField048FormatUID;
            }
            set
            {
                if ((this._nField048FormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField048FormatUID = value;
                    this.SendPropertyChanged("nField048FormatUID");
                }
            }
        }
        #endregion
        #region Field49
        /// <summary>
        /// Field 049's value, the last numbered field in this part of the class.
        /// </summary>
        [Column(Storage = "_nField049", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nField049
        {
            get
            {
                return this._nField049;
            }
            set
            {
                // Same exact, null-aware comparison as every value setter here: null over 8.0
                // clears, 8.0 over 8.0 is ignored.
                if ((this._nField049 != value))
                {
                    this.SendPropertyChanging();
                    this._nField049 = value;
                    // Announces the change before _nField049 is overwritten.
                    this.SendPropertyChanged("nField049");
                }
            }
        }

        /// <summary>
        /// Unit key for field 049. It has the same ForeignKey arguments as the other fifteen unit
        /// keys.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField049UnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField049UnitUID
        {
            get
            {
                return this._nField049UnitUID;
            }
            set
            {
                if ((this._nField049UnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField049UnitUID = value;
                    this.SendPropertyChanged("nField049UnitUID");
                }
            }
        }

        /// <summary>
        /// Format key for field 049, the last property in this part of the class.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField049FormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<global::System.Guid> nField049FormatUID
        {
            get
            {
                return this._nField049FormatUID;
            }
            set
            {
                // Null over null, or an identical Guid, skips both notifications.
                if ((this._nField049FormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nField049FormatUID = value;
                    // Sent after the write, naming nField049FormatUID exactly as the property is
                    // declared.
                    this.SendPropertyChanged("nField049FormatUID");
                }
            }
        }
        #endregion
    }
}
