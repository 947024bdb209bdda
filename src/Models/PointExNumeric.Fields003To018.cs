/*
 * Holds part of the PointExNumeric model: numbered nullable numeric slots 003 through 018, each
 * stored as a SQL float column, with most slots paired with nullable GUID columns for a unit and a
 * format. LINQ to SQL maps every property here through its Column attribute and reads and writes
 * the underscore backing field named in Storage, so rows loaded from the database fill the fields
 * without running the setters. A setter does work only when the incoming value differs from the
 * stored one. It then calls SendPropertyChanging before the assignment and SendPropertyChanged
 * with the property's name after it, so listeners see the old value first and the new value
 * second.
 */
using System;
using System.Data.Linq.Mapping;
using bravator.Helpers;

namespace bravator.Models {
	/// <summary>
	/// A set of generic numeric values and formatting definitions. 
	/// </summary>
	public partial class PointExNumeric : MetTrackModel {
		#region Numeric 003
		/// <summary>
		/// Storage names the backing field as a string that LINQ to SQL resolves at runtime, so
		/// renaming _nField003 without updating this string compiles cleanly but breaks the mapping
		/// when the model is used.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField003", DbType="Float")]
		public Double? nField003 {
			// The getter returns the stored double as is. No unit conversion or formatting is
			// applied; the unit and format GUIDs are separate properties that a caller has to read
			// alongside this value.
			get { return this._nField003; }
			set {
				// The comparison of two Double? values uses the lifted != operator. Null against
				// null counts as equal, so clearing an already empty slot does nothing, while null
				// against 5.0 counts as different and runs the update.
				if ((this._nField003 != value)) {
					// The changing notification is sent before the field is overwritten, so
					// anything reacting to it can still read the previous value through the
					// getter.
					this.SendPropertyChanging();
					this._nField003 = value;
					// The name is a plain string with no compile-time check. It has to match the
					// property name exactly, or listeners are told that a different property
					// changed.
					this.SendPropertyChanged("nField003");
				}
			}
		}

		/// <summary>
		/// The ForeignKey attribute carries the three arguments shown. What they link to is decided
		/// by whatever code reads the attribute, not by anything in this setter, which stores any
		/// GUID it is given.
		/// </summary>
		[ForeignKey("Unit", "Units", "nUnitUID")]
		[Column(Storage="_nField003UnitUID", DbType="UniqueIdentifier")]
		public Guid? nField003UnitUID {
			get { return this._nField003UnitUID; }
			set {
				// Nullable Guid values are compared the same lifted way as the doubles: two nulls
				// are equal, and a null and a set GUID differ.
				if ((this._nField003UnitUID != value)) {
					this.SendPropertyChanging();
					this._nField003UnitUID = value;
					this.SendPropertyChanged("nField003UnitUID");
				}
			}
		}

		/// <summary>
		/// The format reference for slot 003 is independent of its unit and its value. Setting one
		/// of the three never clears or changes the other two.
		/// </summary>
		[ForeignKey("Format", "Formats", "nFormatUID")]
		[Column(Storage="_nField003FormatUID", DbType="UniqueIdentifier")]
		public Guid? nField003FormatUID {
			get { return this._nField003FormatUID; }
			set {
				if ((this._nField003FormatUID != value)) {
					this.SendPropertyChanging();
					this._nField003FormatUID = value;
					this.SendPropertyChanged("nField003FormatUID");
				}
			}
		}
		#endregion
		#region Numeric 004
		/// <summary>
		/// The full global::System.Data.Linq.Mapping.ColumnAttribute name and the short Column used
		/// on the GUID properties resolve to the same attribute type through the using directive.
		/// The two spellings therefore map identically.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField004", DbType="Float")]
		public Double? nField004 {
			get { return this._nField004; }
			set {
				// Floating-point equality decides whether anything happens. Assigning -0.0 over
				// 0.0 compares equal and sends no notifications. Because NaN never equals itself,
				// assigning NaN to a slot that already holds NaN runs the full update again each
				// time.
				if ((this._nField004 != value)) {
					this.SendPropertyChanging();
					this._nField004 = value;
					this.SendPropertyChanged("nField004");
				}
			}
		}

		/// <summary>
		/// Slot 004's unit GUID follows the same pattern as slot 003. Nothing here checks that the
		/// GUID refers to an existing row.
		/// </summary>
		[ForeignKey("Unit", "Units", "nUnitUID")]
		[Column(Storage="_nField004UnitUID", DbType="UniqueIdentifier")]
		public Guid? nField004UnitUID {
			get { return this._nField004UnitUID; }
			set {
				if ((this._nField004UnitUID != value)) {
					this.SendPropertyChanging();
					this._nField004UnitUID = value;
					this.SendPropertyChanged("nField004UnitUID");
				}
			}
		}

		[ForeignKey("Format", "Formats", "nFormatUID")]
		[Column(Storage="_nField004FormatUID", DbType="UniqueIdentifier")]
		public Guid? nField004FormatUID {
			// The getter performs no lookup. It returns the raw key, or null when no format has
			// been chosen.
			get { return this._nField004FormatUID; }
			set {
				if ((this._nField004FormatUID != value)) {
					this.SendPropertyChanging();
					this._nField004FormatUID = value;
					this.SendPropertyChanged("nField004FormatUID");
				}
			}
		}

		#endregion
		#region Numeric 005
		/// <summary>
		/// A DbType of Float corresponds to SQL Server's 8-byte float, the same width as Double.
		/// Values therefore round-trip without narrowing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField005", DbType="Float")]
		public Double? nField005 {
			get { return this._nField005; }
			set {
				// Small rounding differences count as changes. Assigning 0.1 + 0.2 to a slot
				// holding 0.3 sees two different doubles, so it stores the new value and raises
				// both notifications.
				if ((this._nField005 != value)) {
					this.SendPropertyChanging();
					this._nField005 = value;
					this.SendPropertyChanged("nField005");
				}
			}
		}

		[ForeignKey("Unit", "Units", "nUnitUID")]
		[Column(Storage="_nField005UnitUID", DbType="UniqueIdentifier")]
		public Guid? nField005UnitUID {
			// The unit key for slot 005 is read straight from its backing field, so a value loaded
			// from the database appears here without any notification having been raised.
			get { return this._nField005UnitUID; }
			set {
				if ((this._nField005UnitUID != value)) {
					this.SendPropertyChanging();
					this._nField005UnitUID = value;
					this.SendPropertyChanged("nField005UnitUID");
				}
			}
		}

		[ForeignKey("Format", "Formats", "nFormatUID")]
		[Column(Storage="_nField005FormatUID", DbType="UniqueIdentifier")]
		public Guid? nField005FormatUID {
			get { return this._nField005FormatUID; }
			set {
				// If the same GUID is assigned again, the comparison finds them equal and neither
				// notification fires, so repeated assignments are cheap.
				if ((this._nField005FormatUID != value)) {
					this.SendPropertyChanging();
					this._nField005FormatUID = value;
					this.SendPropertyChanged("nField005FormatUID");
				}
			}
		}
		#endregion
		#region Numeric 006
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField006", DbType="Float")]
		public Double? nField006 {
			get { return this._nField006; }
			set {
				// The guard keeps change tracking from marking the entity dirty when a caller
				// writes back the value it just read.
				if ((this._nField006 != value)) {
					this.SendPropertyChanging();
					this._nField006 = value;
					this.SendPropertyChanged("nField006");
				}
			}
		}

		[ForeignKey("Unit", "Units", "nUnitUID")]
		[Column(Storage="_nField006UnitUID", DbType="UniqueIdentifier")]
		public Guid? nField006UnitUID {
			get { return this._nField006UnitUID; }
			set {
				// The assignment sits between the two notification calls. Moving it before
				// SendPropertyChanging would hide the old unit key from listeners.
				if ((this._nField006UnitUID != value)) {
					this.SendPropertyChanging();
					this._nField006UnitUID = value;
					this.SendPropertyChanged("nField006UnitUID");
				}
			}
		}

		[ForeignKey("Format", "Formats", "nFormatUID")]
		[Column(Storage="_nField006FormatUID", DbType="UniqueIdentifier")]
		public Guid? nField006FormatUID {
			get { return this._nField006FormatUID; }
			set {
				// A null format key is a valid state and is stored like any other value. Clearing
				// a set key fires both notifications once.
				if ((this._nField006FormatUID != value)) {
					this.SendPropertyChanging();
					this._nField006FormatUID = value;
					this.SendPropertyChanged("nField006FormatUID");
				}
			}
		}
		#endregion
		#region Numeric 007
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField007", DbType="Float")]
		public Double? nField007 {
			get { return this._nField007; }
			set {
				// Slot 007 behaves like the others. Each numbered slot has its own backing field,
				// so writing one slot never affects another slot's value or notifications.
				if ((this._nField007 != value)) {
					this.SendPropertyChanging();
					this._nField007 = value;
					this.SendPropertyChanged("nField007");
				}
			}
		}

		[ForeignKey("Unit", "Units", "nUnitUID")]
		[Column(Storage="_nField007UnitUID", DbType="UniqueIdentifier")]
		public Guid? nField007UnitUID {
			get { return this._nField007UnitUID; }
			set {
				if ((this._nField007UnitUID != value)) {
					this.SendPropertyChanging();
					this._nField007UnitUID = value;
					// The name passed here includes the UnitUID suffix, so listeners can tell a
					// unit change apart from a change to the slot's numeric value.
					this.SendPropertyChanged("nField007UnitUID");
				}
			}
		}

		[ForeignKey("Format", "Formats", "nFormatUID")]
		[Column(Storage="_nField007FormatUID", DbType="UniqueIdentifier")]
		public Guid? nField007FormatUID {
			get { return this._nField007FormatUID; }
			set {
				if ((this._nField007FormatUID != value)) {
					this.SendPropertyChanging();
					this._nField007FormatUID = value;
					this.SendPropertyChanged("nField007FormatUID");
				}
			}
		}
		#endregion
		#region Numeric 008
		/// <summary>
		/// Because the property is nullable, a database NULL in this column loads as null rather
		/// than 0. Callers have to handle both null and 0 as distinct states.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField008", DbType="Float")]
		public Double? nField008 {
			get { return this._nField008; }
			set {
				if ((this._nField008 != value)) {
					this.SendPropertyChanging();
					this._nField008 = value;
					this.SendPropertyChanged("nField008");
				}
			}
		}

		[ForeignKey("Unit", "Units", "nUnitUID")]
		[Column(Storage="_nField008UnitUID", DbType="UniqueIdentifier")]
		public Guid? nField008UnitUID {
			get { return this._nField008UnitUID; }
			set {
				if ((this._nField008UnitUID != value)) {
					this.SendPropertyChanging();
					this._nField008UnitUID = value;
					// The order of calls matches the other setters: the changing notification,
					// then the store, then the changed notification.
					this.SendPropertyChanged("nField008UnitUID");
				}
			}
		}

		[ForeignKey("Format", "Formats", "nFormatUID")]
		[Column(Storage="_nField008FormatUID", DbType="UniqueIdentifier")]
		public Guid? nField008FormatUID {
			get { return this._nField008FormatUID; }
			set {
				if ((this._nField008FormatUID != value)) {
					this.SendPropertyChanging();
					this._nField008FormatUID = value;
					this.SendPropertyChanged("nField008FormatUID");
				}
			}
		}

		#endregion
		#region Numeric 009
		/// <summary>
		/// Slot 009 is mapped the same way as the earlier numeric slots. Its column name comes from
		/// the Storage field and the property, not from the region label.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField009", DbType="Float")]
		public Double? nField009 {
			get { return this._nField009; }
			set {
				if ((this._nField009 != value)) {
					this.SendPropertyChanging();
					this._nField009 = value;
					this.SendPropertyChanged("nField009");
				}
			}
		}

		[ForeignKey("Unit", "Units", "nUnitUID")]
		[Column(Storage="_nField009UnitUID", DbType="UniqueIdentifier")]
		public Guid? nField009UnitUID {
			get { return this._nField009UnitUID; }
			set {
				if ((this._nField009UnitUID != value)) {
					this.SendPropertyChanging();
					this._nField009UnitUID = value;
					this.SendPropertyChanged("nField009UnitUID");
				}
			}
		}

		/// <summary>
		/// The ForeignKey arguments are identical for every format property in this class. All
		/// format slots therefore share one attribute description and differ only in which backing
		/// field they touch.
		/// </summary>
		[ForeignKey("Format", "Formats", "nFormatUID")]
		[Column(Storage="_nField009FormatUID", DbType="UniqueIdentifier")]
		public Guid? nField009FormatUID {
			get { return this._nField009FormatUID; }
			set {
				if ((this._nField009FormatUID != value)) {
					this.SendPropertyChanging();
					this._nField009FormatUID = value;
					this.SendPropertyChanged("nField009FormatUID");
				}
			}
		}

		#endregion
		#region Numeric 010
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField010", DbType="Float")]
		public Double? nField010 {
			get { return this._nField010; }
			set {
				// Large magnitudes pass the guard unchanged. For example, replacing 1e308 with
				// double.PositiveInfinity counts as a change and is stored.
				if ((this._nField010 != value)) {
					this.SendPropertyChanging();
					this._nField010 = value;
					this.SendPropertyChanged("nField010");
				}
			}
		}

		[ForeignKey("Unit", "Units", "nUnitUID")]
		[Column(Storage="_nField010UnitUID", DbType="UniqueIdentifier")]
		public Guid? nField010UnitUID {
			get { return this._nField010UnitUID; }
			set {
				if ((this._nField010UnitUID != value)) {
					this.SendPropertyChanging();
					this._nField010UnitUID = value;
					this.SendPropertyChanged("nField010UnitUID");
				}
			}
		}

		/// <summary>
		/// Slot 010's format key is mapped as UniqueIdentifier, so it is persisted as a 16-byte
		/// GUID column alongside the float value.
		/// </summary>
		[ForeignKey("Format", "Formats", "nFormatUID")]
		[Column(Storage="_nField010FormatUID", DbType="UniqueIdentifier")]
		public Guid? nField010FormatUID {
			get { return this._nField010FormatUID; }
			set {
				if ((this._nField010FormatUID != value)) {
					this.SendPropertyChanging();
					this._nField010FormatUID = value;
					this.SendPropertyChanged("nField010FormatUID");
				}
			}
		}
		#endregion
		#region Numeric 011
		/// <summary>
		/// Slot 011 starts the second half of the numbered range. It is mapped and guarded exactly
		/// like slot 003.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField011", DbType="Float")]
		public Double? nField011 {
			get { return this._nField011; }
			set {
				if ((this._nField011 != value)) {
					this.SendPropertyChanging();
					this._nField011 = value;
					this.SendPropertyChanged("nField011");
				}
			}
		}

		[ForeignKey("Unit", "Units", "nUnitUID")]
		[Column(Storage="_nField011UnitUID", DbType="UniqueIdentifier")]
		public Guid? nField011UnitUID {
			get { return this._nField011UnitUID; }
			set {
				if ((this._nField011UnitUID != value)) {
					// Listeners that refuse the change have no way to stop it here. The setter
					// assigns the field regardless of what the changing notification's handlers
					// do.
					this.SendPropertyChanging();
					this._nField011UnitUID = value;
					this.SendPropertyChanged("nField011UnitUID");
				}
			}
		}

		[ForeignKey("Format", "Formats", "nFormatUID")]
		[Column(Storage="_nField011FormatUID", DbType="UniqueIdentifier")]
		public Guid? nField011FormatUID {
			get { return this._nField011FormatUID; }
			set {
				if ((this._nField011FormatUID != value)) {
					this.SendPropertyChanging();
					this._nField011FormatUID = value;
					this.SendPropertyChanged("nField011FormatUID");
				}
			}
		}

		#endregion
		#region Numeric 012
		/// <summary>
		/// Slot 012's value column is nullable in the mapping. Writing null persists a database
		/// NULL rather than a zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField012", DbType="Float")]
		public Double? nField012 {
			get { return this._nField012; }
			set {
				if ((this._nField012 != value)) {
					this.SendPropertyChanging();
					this._nField012 = value;
					this.SendPropertyChanged("nField012");
				}
			}
		}

		[ForeignKey("Unit", "Units", "nUnitUID")]
		[Column(Storage="_nField012UnitUID", DbType="UniqueIdentifier")]
		public Guid? nField012UnitUID {
			get { return this._nField012UnitUID; }
			set {
				if ((this._nField012UnitUID != value)) {
					this.SendPropertyChanging();
					this._nField012UnitUID = value;
					this.SendPropertyChanged("nField012UnitUID");
				}
			}
		}

		[ForeignKey("Format", "Formats", "nFormatUID")]
		[Column(Storage="_nField012FormatUID", DbType="UniqueIdentifier")]
		public Guid? nField012FormatUID {
			get { return this._nField012FormatUID; }
			set {
				if ((this._nField012FormatUID != value)) {
					// Because the setter only stores the key, swapping formats is a single GUID
					// write. The numeric value in nField012 is not reformatted or touched.
					this.SendPropertyChanging();
					this._nField012FormatUID = value;
					this.SendPropertyChanged("nField012FormatUID");
				}
			}
		}

		#endregion
		#region Numeric 013
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField013", DbType="Float")]
		public Double? nField013 {
			get { return this._nField013; }
			set {
				// The inequality test runs before any side effect. An unchanged write to slot 013
				// leaves change tracking exactly as it was.
				if ((this._nField013 != value)) {
					this.SendPropertyChanging();
					this._nField013 = value;
					this.SendPropertyChanged("nField013");
				}
			}
		}

		[ForeignKey("Unit", "Units", "nUnitUID")]
		[Column(Storage="_nField013UnitUID", DbType="UniqueIdentifier")]
		public Guid? nField013UnitUID {
			get { return this._nField013UnitUID; }
			set {
				if ((this._nField013UnitUID != value)) {
					this.SendPropertyChanging();
					this._nField013UnitUID = value;
					this.SendPropertyChanged("nField013UnitUID");
				}
			}
		}

		/// <summary>
		/// Slot 013's format key has no default applied here. It stays null until a caller assigns
		/// it or a loaded row supplies it.
		/// </summary>
		[ForeignKey("Format", "Formats", "nFormatUID")]
		[Column(Storage="_nField013FormatUID", DbType="UniqueIdentifier")]
		public Guid? nField013FormatUID {
			get { return this._nField013FormatUID; }
			set {
				if ((this._nField013FormatUID != value)) {
					this.SendPropertyChanging();
					this._nField013FormatUID = value;
					this.SendPropertyChanged("nField013FormatUID");
				}
			}
		}

		#endregion
		#region Numeric 014
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField014", DbType="Float")]
		public Double? nField014 {
			get { return this._nField014; }
			set {
				// Slot 014 follows the same pattern: compare, notify changing, store, notify
				// changed with the string name.
				if ((this._nField014 != value)) {
					this.SendPropertyChanging();
					this._nField014 = value;
					this.SendPropertyChanged("nField014");
				}
			}
		}

		[ForeignKey("Unit", "Units", "nUnitUID")]
		[Column(Storage="_nField014UnitUID", DbType="UniqueIdentifier")]
		public Guid? nField014UnitUID {
			get { return this._nField014UnitUID; }
			set {
				if ((this._nField014UnitUID != value)) {
					// Assigning the current unit key back to slot 014 is a no-op, because two
					// equal GUIDs fail the inequality test.
					this.SendPropertyChanging();
					this._nField014UnitUID = value;
					this.SendPropertyChanged("nField014UnitUID");
				}
			}
		}

		[ForeignKey("Format", "Formats", "nFormatUID")]
		[Column(Storage="_nField014FormatUID", DbType="UniqueIdentifier")]
		public Guid? nField014FormatUID {
			get { return this._nField014FormatUID; }
			set {
				if ((this._nField014FormatUID != value)) {
					this.SendPropertyChanging();
					this._nField014FormatUID = value;
					this.SendPropertyChanged("nField014FormatUID");
				}
			}
		}

		#endregion
		#region Numeric 015
		/// <summary>
		/// Slot 015 repeats the mapping pattern. Its Storage string and its notification string
		/// both have to stay in step with the property name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField015", DbType="Float")]
		public Double? nField015 {
			get { return this._nField015; }
			set {
				if ((this._nField015 != value)) {
					this.SendPropertyChanging();
					this._nField015 = value;
					this.SendPropertyChanged("nField015");
				}
			}
		}

		[ForeignKey("Unit", "Units", "nUnitUID")]
		[Column(Storage="_nField015UnitUID", DbType="UniqueIdentifier")]
		public Guid? nField015UnitUID {
			get { return this._nField015UnitUID; }
			set {
				if ((this._nField015UnitUID != value)) {
					this.SendPropertyChanging();
					this._nField015UnitUID = value;
					this.SendPropertyChanged("nField015UnitUID");
				}
			}
		}

		/// <summary>
		/// This format key, like the others, carries a ForeignKey attribute whose interpretation
		/// lies with the code that reads that attribute.
		/// </summary>
		[ForeignKey("Format", "Formats", "nFormatUID")]
		[Column(Storage="_nField015FormatUID", DbType="UniqueIdentifier")]
		public Guid? nField015FormatUID {
			get { return this._nField015FormatUID; }
			set {
				if ((this._nField015FormatUID != value)) {
					this.SendPropertyChanging();
					this._nField015FormatUID = value;
					this.SendPropertyChanged("nField015FormatUID");
				}
			}
		}

		#endregion
		#region Numeric 016
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField016", DbType="Float")]
		public Double? nField016 {
			get { return this._nField016; }
			set {
				// Assigning 1.0 over a stored 1.0 does nothing. Assigning 1.0000000000000002 over
				// 1.0 stores the new value, because the two doubles are not bitwise-equal.
				if ((this._nField016 != value)) {
					this.SendPropertyChanging();
					this._nField016 = value;
					this.SendPropertyChanged("nField016");
				}
			}
		}

		[ForeignKey("Unit", "Units", "nUnitUID")]
		[Column(Storage="_nField016UnitUID", DbType="UniqueIdentifier")]
		public Guid? nField016UnitUID {
			get { return this._nField016UnitUID; }
			set {
				if ((this._nField016UnitUID != value)) {
					this.SendPropertyChanging();
					this._nField016UnitUID = value;
					this.SendPropertyChanged("nField016UnitUID");
				}
			}
		}

		/// <summary>
		/// Slot 016's format GUID is independent of slot 016's unit GUID. Both can be set, both can
		/// be null, or either can be set alone.
		/// </summary>
		[ForeignKey("Format", "Formats", "nFormatUID")]
		[Column(Storage="_nField016FormatUID", DbType="UniqueIdentifier")]
		public Guid? nField016FormatUID {
			get { return this._nField016FormatUID; }
			set {
				if ((this._nField016FormatUID != value)) {
					this.SendPropertyChanging();
					this._nField016FormatUID = value;
					this.SendPropertyChanged("nField016FormatUID");
				}
			}
		}

		#endregion
		#region Numeric 017
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField017", DbType="Float")]
		public Double? nField017 {
			get { return this._nField017; }
			set {
				// Slot 017 behaves like the other slots. The getter and setter touch only
				// _nField017.
				if ((this._nField017 != value)) {
					this.SendPropertyChanging();
					this._nField017 = value;
					this.SendPropertyChanged("nField017");
				}
			}
		}

		[ForeignKey("Unit", "Units", "nUnitUID")]
		[Column(Storage="_nField017UnitUID", DbType="UniqueIdentifier")]
		public Guid? nField017UnitUID {
			get { return this._nField017UnitUID; }
			set {
				if ((this._nField017UnitUID != value)) {
					this.SendPropertyChanging();
					this._nField017UnitUID = value;
					this.SendPropertyChanged("nField017UnitUID");
				}
			}
		}

		/// <summary>
		/// Clearing this key to null when it already holds a GUID counts as a change and raises
		/// both notifications once.
		/// </summary>
		[ForeignKey("Format", "Formats", "nFormatUID")]
		[Column(Storage="_nField017FormatUID", DbType="UniqueIdentifier")]
		public Guid? nField017FormatUID {
			get { return this._nField017FormatUID; }
			set {
				if ((this._nField017FormatUID != value)) {
					this.SendPropertyChanging();
					this._nField017FormatUID = value;
					this.SendPropertyChanged("nField017FormatUID");
				}
			}
		}

		#endregion
		#region Numeric 018
		/// <summary>
		/// Slot 018 is the last numeric value in this part of the class. It is mapped as a nullable
		/// float column just like slot 003.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField018", DbType="Float")]
		public Double? nField018 {
			get { return this._nField018; }
			set {
				if ((this._nField018 != value)) {
					this.SendPropertyChanging();
					this._nField018 = value;
					this.SendPropertyChanged("nField018");
				}
			}
		}

		/// <summary>
		/// Slot 018's unit key is compared, stored and announced the same way as the earlier unit
		/// keys. Its notification name is "nField018UnitUID".
		/// </summary>
		[ForeignKey("Unit", "Units", "nUnitUID")]
		[Column(Storage="_nField018UnitUID", DbType="UniqueIdentifier")]
		public Guid? nField018UnitUID {
			get { return this._nField018UnitUID; }
			// This setter writes only the unit key. It leaves the nField018 value and all other
			// slots untouched.
			set {
				if ((this._nField018UnitUID != value)) {
					this.SendPropertyChanging();
					this._nField018UnitUID = value;
					this.SendPropertyChanged("nField018UnitUID");
				}
			}
		}
		#endregion
	}
}
