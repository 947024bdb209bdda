/*
 * Maps LINQ to SQL columns onto properties. There are eleven nullable float values numbered 050 to
 * 060, each with a nullable unit key and format key, followed by int, Guid and DateTime columns
 * that override MetTrackModel members, a nullable import key and six Format links. Each column
 * setter acts only when the value differs, and then calls in order the Changing hook with the new
 * value, SendPropertyChanging, the field write, SendPropertyChanged with the property name and the
 * Changed hook. LINQ to SQL fills the fields named by Storage directly, so loading rows bypasses
 * the setters. Format links are bare field accessors, and warning CS1591 is off for the file.
 */
#pragma warning disable 1591

namespace bravator.Models
{
	using global::System.Data.Linq;
	using global::System.Data.Linq.Mapping;
	using global::System.Data;
	using global::System.Collections.Generic;
	using global::System.Reflection;
	using global::System.Linq;
	using global::System.Linq.Expressions;
	using global::System.ComponentModel;
	using global::System;

	public partial class PointExNumeric : MetTrackModel
	{
		#region Extensibility Method Definitions
		/// <summary>
		/// These partial method declarations have no bodies here. When no other part of
		/// PointExNumeric supplies an implementation, the language removes each call to them, along
		/// with the evaluation of its arguments, so the setters below pay nothing for unused hooks.
		/// </summary>
		partial void OnnField050Changing(double? value);
		/// <summary>
		/// Each Changing hook receives the proposed value while the backing field still holds the
		/// old one. Each Changed hook takes no arguments and runs after the new value is stored and
		/// announced, so an implementation reads the property to get it.
		/// </summary>
		partial void OnnField050Changed();
		/// <summary>
		/// Unit and format hooks take Guid? to match the nullable key columns, so an implementation
		/// must handle a null argument, which is what clearing a key passes in.
		/// </summary>
		partial void OnnField050UnitUIDChanging(Guid? value);
		partial void OnnField050UnitUIDChanged();
		partial void OnnField050FormatUIDChanging(Guid? value);
		partial void OnnField050FormatUIDChanged();
		/// <summary>
		/// Hooks repeat for each index with identical signatures, and the index in a hook name
		/// matches the property whose setter calls it. Adding an index therefore means declaring
		/// six new hooks alongside three new properties.
		/// </summary>
		partial void OnnField051Changing(double? value);
		partial void OnnField051Changed();
		partial void OnnField051UnitUIDChanging(Guid? value);
		partial void OnnField051UnitUIDChanged();
		partial void OnnField051FormatUIDChanging(Guid? value);
		partial void OnnField051FormatUIDChanged();
		partial void OnnField052Changing(double? value);
		partial void OnnField052Changed();
		partial void OnnField052UnitUIDChanging(Guid? value);
		partial void OnnField052UnitUIDChanged();
		partial void OnnField052FormatUIDChanging(Guid? value);
		partial void OnnField052FormatUIDChanged();
		partial void OnnField053Changing(double? value);
		partial void OnnField053Changed();
		partial void OnnField053UnitUIDChanging(Guid? value);
		partial void OnnField053UnitUIDChanged();
		partial void OnnField053FormatUIDChanging(Guid? value);
		partial void OnnField053FormatUIDChanged();
		partial void OnnField054Changing(double? value);
		partial void OnnField054Changed();
		partial void OnnField054UnitUIDChanging(Guid? value);
		partial void OnnField054UnitUIDChanged();
		partial void OnnField054FormatUIDChanging(Guid? value);
		partial void OnnField054FormatUIDChanged();
		partial void OnnField055Changing(double? value);
		partial void OnnField055Changed();
		partial void OnnField055UnitUIDChanging(Guid? value);
		partial void OnnField055UnitUIDChanged();
		partial void OnnField055FormatUIDChanging(Guid? value);
		partial void OnnField055FormatUIDChanged();
		partial void OnnField056Changing(double? value);
		partial void OnnField056Changed();
		partial void OnnField056UnitUIDChanging(Guid? value);
		partial void OnnField056UnitUIDChanged();
		partial void OnnField056FormatUIDChanging(Guid? value);
		partial void OnnField056FormatUIDChanged();
		partial void OnnField057Changing(double? value);
		partial void OnnField057Changed();
		partial void OnnField057UnitUIDChanging(Guid? value);
		partial void OnnField057UnitUIDChanged();
		partial void OnnField057FormatUIDChanging(Guid? value);
		partial void OnnField057FormatUIDChanged();
		partial void OnnField058Changing(double? value);
		partial void OnnField058Changed();
		partial void OnnField058UnitUIDChanging(Guid? value);
		partial void OnnField058UnitUIDChanged();
		partial void OnnField058FormatUIDChanging(Guid? value);
		partial void OnnField058FormatUIDChanged();
		partial void OnnField059Changing(double? value);
		partial void OnnField059Changed();
		partial void OnnField059UnitUIDChanging(Guid? value);
		partial void OnnField059UnitUIDChanged();
		partial void OnnField059FormatUIDChanging(Guid? value);
		partial void OnnField059FormatUIDChanged();
		partial void OnnField060Changing(double? value);
		partial void OnnField060Changed();
		partial void OnnField060UnitUIDChanging(Guid? value);
		partial void OnnField060UnitUIDChanged();
		partial void OnnField060FormatUIDChanging(Guid? value);
		partial void OnnField060FormatUIDChanged();
		/// <summary>
		/// The int flag hooks take a plain int because those columns are NOT NULL. Their properties
		/// override MetTrackModel members, so a setter call made through a MetTrackModel reference
		/// still reaches these hooks.
		/// </summary>
		partial void OnlActiveChanging(int value);
		partial void OnlActiveChanged();
		partial void OnlDeletedChanging(int value);
		partial void OnlDeletedChanged();
		partial void OnlApprovedChanging(int value);
		partial void OnlApprovedChanged();
		partial void OnlAddedChanging(int value);
		partial void OnlAddedChanged();
		/// <summary>
		/// The Guid and DateTime hooks for the add and update columns are non-nullable for the same
		/// reason. Among these trailing hooks, only tSystemUpdateTime and nImportUID take nullable
		/// values.
		/// </summary>
		partial void OnnAddFacilityUIDChanging(Guid value);
		partial void OnnAddFacilityUIDChanged();
		partial void OnnAddUserUIDChanging(Guid value);
		partial void OnnAddUserUIDChanged();
		partial void OntAddTimeChanging(DateTime value);
		partial void OntAddTimeChanged();
		partial void OnnUpdateFacilityUIDChanging(Guid value);
		partial void OnnUpdateFacilityUIDChanged();
		partial void OnnUpdateUserUIDChanging(Guid value);
		partial void OnnUpdateUserUIDChanged();
		partial void OntUpdateTimeChanging(DateTime value);
		partial void OntUpdateTimeChanged();
		partial void OntMobileTimeChanging(DateTime value);
		partial void OntMobileTimeChanged();
		partial void OntSystemUpdateTimeChanging(DateTime? value);
		partial void OntSystemUpdateTimeChanged();
		partial void OnnImportUIDChanging(Guid? value);
		partial void OnnImportUIDChanged();
		#endregion
		
		
		/// <summary>
		/// DbType Float is the SQL Server eight-byte float, which matches double. Because Storage
		/// names _nField050, LINQ to SQL fills that field directly when it materializes a row, so
		/// the hooks and notifications below fire only for assignments made through the property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField050", DbType="Float")]
		public System.Nullable<double> nField050
		{
			// Returns the field with no conversion; null stands for a NULL column.
			get
			{
				return this._nField050;
			}
			set
			{
				// Lifted comparison on double?: null over null and 2.5 over 2.5 count as no change
				// and skip everything, while null over 0.0 or 2.5 over null count as a change.
				// Storing NaN over NaN still counts as a change, because NaN != NaN is true.
				if ((this._nField050 != value))
				{
					// Runs before the field write, so an implementation can compare this.nField050
					// (the old value) with value (the new one). An exception thrown here ends the
					// set before any notification or write.
					this.OnnField050Changing(value);
					// Must come before the write, because SendPropertyChanging is called while the
					// old value is still in place. Moving it after the assignment would leave no
					// point at which the old value is current.
					this.SendPropertyChanging();
					this._nField050 = value;
					// The name is a string literal that the language does not check against the
					// property. Renaming nField050 therefore requires changing this argument as
					// well, or anything keyed on the name stops matching.
					this.SendPropertyChanged("nField050");
					// Last step, after the new value is stored and announced, so an implementation
					// here sees the new value through the property.
					this.OnnField050Changed();
				}
			}
		}
		
		/// <summary>
		/// Nullable Guid key that follows the same setter pattern as the value column. The
		/// ForeignKey helper attribute is given "Unit", "Units" and "nUnitUID", and every UnitUID
		/// property in this class carries those same arguments.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField050UnitUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
		public global::System.Nullable<global::System.Guid> nField050UnitUID
		{
			get
			{
				return this._nField050UnitUID;
			}
			set
			{
				// Lifted Guid? comparison: assigning the same Guid again, or null over null,
				// returns without calling any hook. Changing from a Guid to null counts as a
				// change and stores null.
				if ((this._nField050UnitUID != value))
				{
					this.OnnField050UnitUIDChanging(value);
					this.SendPropertyChanging();
					this._nField050UnitUID = value;
					this.SendPropertyChanged("nField050UnitUID");
					this.OnnField050UnitUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Format key for index 050, tagged for the ForeignKey helper with "Format", "Formats" and
		/// "nFormatUID". The value, unit and format columns of one index are independent, so
		/// setting one never changes the other two.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField050FormatUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
		public global::System.Nullable<global::System.Guid> nField050FormatUID
		{
			get
			{
				return this._nField050FormatUID;
			}
			set
			{
				// Only a differing Guid? passes this guard, so a bulk copy that reassigns
				// unchanged keys produces no hook calls or notifications.
				if ((this._nField050FormatUID != value))
				{
					this.OnnField050FormatUIDChanging(value);
					this.SendPropertyChanging();
					this._nField050FormatUID = value;
					this.SendPropertyChanged("nField050FormatUID");
					this.OnnField050FormatUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Index 051 repeats the 050 layout: a value, a unit key and a format key, each mapped to
		/// its own Storage field and its own pair of hooks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField051", DbType="Float")]
		public System.Nullable<double> nField051
		{
			get
			{
				return this._nField051;
			}
			set
			{
				// Example: with _nField051 at 4.0, assigning 4.0 returns immediately. Assigning
				// 4.25 calls OnnField051Changing(4.25) while the field still reads 4.0, then
				// stores 4.25 and announces "nField051".
				if ((this._nField051 != value))
				{
					this.OnnField051Changing(value);
					this.SendPropertyChanging();
					this._nField051 = value;
					this.SendPropertyChanged("nField051");
					this.OnnField051Changed();
				}
			}
		}
		
		/// <summary>
		/// Unit key for index 051. A null value means no unit is set, and nothing in the setter
		/// checks a non-null Guid against any other data.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField051UnitUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
		public global::System.Nullable<global::System.Guid> nField051UnitUID
		{
			get
			{
				return this._nField051UnitUID;
			}
			set
			{
				if ((this._nField051UnitUID != value))
				{
					this.OnnField051UnitUIDChanging(value);
					this.SendPropertyChanging();
					this._nField051UnitUID = value;
					this.SendPropertyChanged("nField051UnitUID");
					this.OnnField051UnitUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Format key for index 051. Like every key setter here, it accepts any Guid? and leaves
		/// validation to callers or hook implementations.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField051FormatUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
		public global::System.Nullable<global::System.Guid> nField051FormatUID
		{
			get
			{
				return this._nField051FormatUID;
			}
			set
			{
				if ((this._nField051FormatUID != value))
				{
					this.OnnField051FormatUIDChanging(value);
					this.SendPropertyChanging();
					this._nField051FormatUID = value;
					this.SendPropertyChanged("nField051FormatUID");
					this.OnnField051FormatUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Index 052 value column. Because double? allows NULL, "no value" is kept distinct from
		/// 0.0, which is a real stored value and counts as a change when it replaces null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField052", DbType="Float")]
		public System.Nullable<double> nField052
		{
			get
			{
				return this._nField052;
			}
			set
			{
				// 0.0 and -0.0 compare equal, so assigning -0.0 over a stored 0.0 is skipped and
				// the sign is not kept.
				if ((this._nField052 != value))
				{
					// OnnField052Changing receives the incoming double? exactly as assigned, which
					// may be null.
					this.OnnField052Changing(value);
					this.SendPropertyChanging();
					this._nField052 = value;
					this.SendPropertyChanged("nField052");
					this.OnnField052Changed();
				}
			}
		}
		
		/// <summary>
		/// Index 052 unit key. Assigning the same Guid twice produces one notification sequence,
		/// not two, because the second call fails the guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField052UnitUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
		public global::System.Nullable<global::System.Guid> nField052UnitUID
		{
			get
			{
				return this._nField052UnitUID;
			}
			set
			{
				if ((this._nField052UnitUID != value))
				{
					this.OnnField052UnitUIDChanging(value);
					this.SendPropertyChanging();
					this._nField052UnitUID = value;
					this.SendPropertyChanged("nField052UnitUID");
					this.OnnField052UnitUIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField052FormatUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
		public global::System.Nullable<global::System.Guid> nField052FormatUID
		{
			get
			{
				return this._nField052FormatUID;
			}
			set
			{
				if ((this._nField052FormatUID != value))
				{
					this.OnnField052FormatUIDChanging(value);
					this.SendPropertyChanging();
					this._nField052FormatUID = value;
					this.SendPropertyChanged("nField052FormatUID");
					this.OnnField052FormatUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Index 053 value column. Any hooks run synchronously inside the setter on the caller's
		/// thread, so slow code in OnnField053Changing or OnnField053Changed slows every changing
		/// assignment to this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField053", DbType="Float")]
		public System.Nullable<double> nField053
		{
			get
			{
				return this._nField053;
			}
			set
			{
				if ((this._nField053 != value))
				{
					this.OnnField053Changing(value);
					this.SendPropertyChanging();
					this._nField053 = value;
					this.SendPropertyChanged("nField053");
					this.OnnField053Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField053UnitUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
		public global::System.Nullable<global::System.Guid> nField053UnitUID
		{
			get
			{
				return this._nField053UnitUID;
			}
			set
			{
				if ((this._nField053UnitUID != value))
				{
					this.OnnField053UnitUIDChanging(value);
					this.SendPropertyChanging();
					this._nField053UnitUID = value;
					this.SendPropertyChanged("nField053UnitUID");
					this.OnnField053UnitUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Index 053 format key. The Changing hook is the only point inside this setter where the
		/// pending Guid can be inspected, or rejected by throwing, before the write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField053FormatUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
		public global::System.Nullable<global::System.Guid> nField053FormatUID
		{
			get
			{
				return this._nField053FormatUID;
			}
			set
			{
				if ((this._nField053FormatUID != value))
				{
					this.OnnField053FormatUIDChanging(value);
					this.SendPropertyChanging();
					this._nField053FormatUID = value;
					this.SendPropertyChanged("nField053FormatUID");
					this.OnnField053FormatUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Index 054 value column. The hooks and name string in each setter are tied to its own
		/// index. A setter block copied for a new column without renaming them would fire another
		/// column's hooks and announce the wrong name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField054", DbType="Float")]
		public System.Nullable<double> nField054
		{
			get
			{
				return this._nField054;
			}
			set
			{
				if ((this._nField054 != value))
				{
					this.OnnField054Changing(value);
					this.SendPropertyChanging();
					this._nField054 = value;
					this.SendPropertyChanged("nField054");
					this.OnnField054Changed();
				}
			}
		}
		
		/// <summary>
		/// Index 054 unit key. Value, unit key and format key are separate properties with separate
		/// notifications, so updating all three for one index raises three change sequences, in the
		/// order the caller assigns them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField054UnitUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
		public global::System.Nullable<global::System.Guid> nField054UnitUID
		{
			get
			{
				return this._nField054UnitUID;
			}
			set
			{
				if ((this._nField054UnitUID != value))
				{
					this.OnnField054UnitUIDChanging(value);
					this.SendPropertyChanging();
					this._nField054UnitUID = value;
					this.SendPropertyChanged("nField054UnitUID");
					this.OnnField054UnitUIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField054FormatUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
		public global::System.Nullable<global::System.Guid> nField054FormatUID
		{
			get
			{
				return this._nField054FormatUID;
			}
			set
			{
				if ((this._nField054FormatUID != value))
				{
					this.OnnField054FormatUIDChanging(value);
					this.SendPropertyChanging();
					this._nField054FormatUID = value;
					this.SendPropertyChanged("nField054FormatUID");
					this.OnnField054FormatUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Index 055 value column. No range check or unit conversion is applied here: whatever
		/// double the caller passes, infinities included, is stored as given once it differs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField055", DbType="Float")]
		public System.Nullable<double> nField055
		{
			get
			{
				return this._nField055;
			}
			set
			{
				// PositiveInfinity over PositiveInfinity compares equal and is skipped, unlike
				// NaN.
				if ((this._nField055 != value))
				{
					this.OnnField055Changing(value);
					this.SendPropertyChanging();
					this._nField055 = value;
					this.SendPropertyChanged("nField055");
					this.OnnField055Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField055UnitUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
		public global::System.Nullable<global::System.Guid> nField055UnitUID
		{
			get
			{
				return this._nField055UnitUID;
			}
			set
			{
				if ((this._nField055UnitUID != value))
				{
					this.OnnField055UnitUIDChanging(value);
					this.SendPropertyChanging();
					this._nField055UnitUID = value;
					this.SendPropertyChanged("nField055UnitUID");
					this.OnnField055UnitUIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField055FormatUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
		public global::System.Nullable<global::System.Guid> nField055FormatUID
		{
			get
			{
				return this._nField055FormatUID;
			}
			set
			{
				if ((this._nField055FormatUID != value))
				{
					this.OnnField055FormatUIDChanging(value);
					this.SendPropertyChanging();
					this._nField055FormatUID = value;
					this.SendPropertyChanged("nField055FormatUID");
					this.OnnField055FormatUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Index 056 value column. Reading it never calls hooks or notifications; only writes that
		/// change the value do.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField056", DbType="Float")]
		public System.Nullable<double> nField056
		{
			get
			{
				return this._nField056;
			}
			set
			{
				if ((this._nField056 != value))
				{
					this.OnnField056Changing(value);
					this.SendPropertyChanging();
					this._nField056 = value;
					this.SendPropertyChanged("nField056");
					this.OnnField056Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField056UnitUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
		public global::System.Nullable<global::System.Guid> nField056UnitUID
		{
			get
			{
				return this._nField056UnitUID;
			}
			set
			{
				if ((this._nField056UnitUID != value))
				{
					this.OnnField056UnitUIDChanging(value);
					this.SendPropertyChanging();
					this._nField056UnitUID = value;
					this.SendPropertyChanged("nField056UnitUID");
					this.OnnField056UnitUIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField056FormatUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
		public global::System.Nullable<global::System.Guid> nField056FormatUID
		{
			get
			{
				return this._nField056FormatUID;
			}
			set
			{
				if ((this._nField056FormatUID != value))
				{
					this.OnnField056FormatUIDChanging(value);
					this.SendPropertyChanging();
					this._nField056FormatUID = value;
					this.SendPropertyChanged("nField056FormatUID");
					this.OnnField056FormatUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Index 057 value column. An exception thrown from SendPropertyChanging leaves _nField057
		/// at its old value, because the write comes after that call.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField057", DbType="Float")]
		public System.Nullable<double> nField057
		{
			get
			{
				return this._nField057;
			}
			set
			{
				if ((this._nField057 != value))
				{
					this.OnnField057Changing(value);
					this.SendPropertyChanging();
					this._nField057 = value;
					this.SendPropertyChanged("nField057");
					// If OnnField057Changed throws, the new value is already stored and announced,
					// so the exception reaches the caller after the change has taken effect.
					this.OnnField057Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField057UnitUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
		public global::System.Nullable<global::System.Guid> nField057UnitUID
		{
			get
			{
				return this._nField057UnitUID;
			}
			set
			{
				if ((this._nField057UnitUID != value))
				{
					this.OnnField057UnitUIDChanging(value);
					this.SendPropertyChanging();
					this._nField057UnitUID = value;
					this.SendPropertyChanged("nField057UnitUID");
					this.OnnField057UnitUIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField057FormatUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
		public global::System.Nullable<global::System.Guid> nField057FormatUID
		{
			get
			{
				return this._nField057FormatUID;
			}
			set
			{
				if ((this._nField057FormatUID != value))
				{
					this.OnnField057FormatUIDChanging(value);
					this.SendPropertyChanging();
					this._nField057FormatUID = value;
					this.SendPropertyChanged("nField057FormatUID");
					this.OnnField057FormatUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Index 058 value column. Because the guard compares against the field, code in
		/// OnnField058Changed that assigns the value just stored returns at once instead of
		/// recursing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField058", DbType="Float")]
		public System.Nullable<double> nField058
		{
			get
			{
				return this._nField058;
			}
			set
			{
				if ((this._nField058 != value))
				{
					// Assigning a different value to nField058 from inside OnnField058Changing
					// re-enters this setter before the outer call writes. The outer call then
					// writes its own value over the inner one.
					this.OnnField058Changing(value);
					this.SendPropertyChanging();
					this._nField058 = value;
					this.SendPropertyChanged("nField058");
					this.OnnField058Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField058UnitUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
		public global::System.Nullable<global::System.Guid> nField058UnitUID
		{
			get
			{
				return this._nField058UnitUID;
			}
			set
			{
				if ((this._nField058UnitUID != value))
				{
					this.OnnField058UnitUIDChanging(value);
					this.SendPropertyChanging();
					this._nField058UnitUID = value;
					this.SendPropertyChanged("nField058UnitUID");
					this.OnnField058UnitUIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField058FormatUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
		public global::System.Nullable<global::System.Guid> nField058FormatUID
		{
			get
			{
				return this._nField058FormatUID;
			}
			set
			{
				if ((this._nField058FormatUID != value))
				{
					this.OnnField058FormatUIDChanging(value);
					this.SendPropertyChanging();
					this._nField058FormatUID = value;
					this.SendPropertyChanged("nField058FormatUID");
					this.OnnField058FormatUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Index 059 value column. A float argument is widened to double before the comparison, so
		/// 0.1f arrives as 0.100000001490116... and differs from a stored 0.1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField059", DbType="Float")]
		public System.Nullable<double> nField059
		{
			get
			{
				return this._nField059;
			}
			set
			{
				if ((this._nField059 != value))
				{
					this.OnnField059Changing(value);
					this.SendPropertyChanging();
					this._nField059 = value;
					this.SendPropertyChanged("nField059");
					this.OnnField059Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField059UnitUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
		public global::System.Nullable<global::System.Guid> nField059UnitUID
		{
			get
			{
				return this._nField059UnitUID;
			}
			set
			{
				if ((this._nField059UnitUID != value))
				{
					this.OnnField059UnitUIDChanging(value);
					this.SendPropertyChanging();
					this._nField059UnitUID = value;
					this.SendPropertyChanged("nField059UnitUID");
					this.OnnField059UnitUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Index 059 format key. Assigning null here makes the column NULL once LINQ to SQL submits
		/// the change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField059FormatUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
		public global::System.Nullable<global::System.Guid> nField059FormatUID
		{
			get
			{
				return this._nField059FormatUID;
			}
			set
			{
				if ((this._nField059FormatUID != value))
				{
					this.OnnField059FormatUIDChanging(value);
					this.SendPropertyChanging();
					this._nField059FormatUID = value;
					this.SendPropertyChanged("nField059FormatUID");
					this.OnnField059FormatUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Index 060 is the last numbered group. For every index from 050 to 060, the value, unit
		/// and format properties appear in this fixed order, so each triple sits together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField060", DbType="Float")]
		public System.Nullable<double> nField060
		{
			get
			{
				return this._nField060;
			}
			set
			{
				if ((this._nField060 != value))
				{
					this.OnnField060Changing(value);
					this.SendPropertyChanging();
					this._nField060 = value;
					this.SendPropertyChanged("nField060");
					this.OnnField060Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField060UnitUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
		public global::System.Nullable<global::System.Guid> nField060UnitUID
		{
			get
			{
				return this._nField060UnitUID;
			}
			set
			{
				if ((this._nField060UnitUID != value))
				{
					this.OnnField060UnitUIDChanging(value);
					this.SendPropertyChanging();
					this._nField060UnitUID = value;
					this.SendPropertyChanged("nField060UnitUID");
					this.OnnField060UnitUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Last format key in the numbered run. The columns that follow use non-nullable types,
		/// except tSystemUpdateTime and nImportUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField060FormatUID", DbType="UniqueIdentifier"),
			global::bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
		public global::System.Nullable<global::System.Guid> nField060FormatUID
		{
			get
			{
				return this._nField060FormatUID;
			}
			set
			{
				if ((this._nField060FormatUID != value))
				{
					this.OnnField060FormatUIDChanging(value);
					this.SendPropertyChanging();
					this._nField060FormatUID = value;
					this.SendPropertyChanged("nField060FormatUID");
					this.OnnField060FormatUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// NOT NULL int flag that overrides the base lActive. Required never rejects an int,
		/// because a value type is never null, so every int, 0 included, passes it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL")]
		[global::System.ComponentModel.DataAnnotations.Required]
		public override int lActive
		{
			get
			{
				return this._lActive;
			}
			set
			{
				// Plain int comparison: setting 1 over 1 does nothing, while 0 over 1 runs the
				// full sequence.
				if ((this._lActive != value))
				{
					this.OnlActiveChanging(value);
					this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged("lActive");
					this.OnlActiveChanged();
				}
			}
		}
		
		/// <summary>
		/// lDeleted uses the same int flag mapping. The values it takes are decided outside these
		/// setters, which store any int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL")]
		[global::System.ComponentModel.DataAnnotations.Required]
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
					this.OnlDeletedChanging(value);
					this.SendPropertyChanging();
					this._lDeleted = value;
					this.SendPropertyChanged("lDeleted");
					this.OnlDeletedChanged();
				}
			}
		}
		
		/// <summary>
		/// lApproved is mapped the same way. The override means the base type declares lApproved as
		/// virtual or abstract with this same type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL")]
		[global::System.ComponentModel.DataAnnotations.Required]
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
					this.OnlApprovedChanging(value);
					this.SendPropertyChanging();
					this._lApproved = value;
					this.SendPropertyChanged("lApproved");
					this.OnlApprovedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL")]
		[global::System.ComponentModel.DataAnnotations.Required]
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
					this.OnlAddedChanging(value);
					this.SendPropertyChanging();
					this._lAdded = value;
					this.SendPropertyChanged("lAdded");
					this.OnlAddedChanged();
				}
			}
		}
		
		/// <summary>
		/// Non-nullable Guid key that overrides the base member. DbType UniqueIdentifier NOT NULL
		/// matches System.Guid, which cannot hold null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL")]
		[global::System.ComponentModel.DataAnnotations.Required]
		public override System.Guid nAddFacilityUID
		{
			get
			{
				return this._nAddFacilityUID;
			}
			set
			{
				// Guid equality compares all sixteen bytes, so only an identical Guid is treated
				// as unchanged.
				if ((this._nAddFacilityUID != value))
				{
					this.OnnAddFacilityUIDChanging(value);
					this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
					this.OnnAddFacilityUIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL")]
		[global::System.ComponentModel.DataAnnotations.Required]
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
					this.OnnAddUserUIDChanging(value);
					this.SendPropertyChanging();
					this._nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
					this.OnnAddUserUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// NOT NULL DateTime. The SQL Server datetime type stores time in steps of about three
		/// milliseconds, which is coarser than DateTime ticks, so a value saved and read back can
		/// differ slightly from the one set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL")]
		[global::System.ComponentModel.DataAnnotations.Required]
		public override System.DateTime tAddTime
		{
			get
			{
				return this._tAddTime;
			}
			set
			{
				// DateTime != compares ticks only and ignores Kind. Assigning a Utc value with the
				// same ticks as a stored Local value is treated as no change, so the Kind is not
				// updated.
				if ((this._tAddTime != value))
				{
					this.OntAddTimeChanging(value);
					this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged("tAddTime");
					this.OntAddTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// Update-side facility key, mapped like nAddFacilityUID. The add and update keys are
		/// separate columns, and setting one leaves the other as it was.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL")]
		[global::System.ComponentModel.DataAnnotations.Required]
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
					this.OnnUpdateFacilityUIDChanging(value);
					this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
					this.OnnUpdateFacilityUIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL")]
		[global::System.ComponentModel.DataAnnotations.Required]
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
					this.OnnUpdateUserUIDChanging(value);
					this.SendPropertyChanging();
					this._nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
					this.OnnUpdateUserUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// tUpdateTime is mapped like tAddTime. Nothing in these setters orders it against
		/// tAddTime, so an update time that is later than the add time is not enforced here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL")]
		[global::System.ComponentModel.DataAnnotations.Required]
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
					this.OntUpdateTimeChanging(value);
					this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
					this.OntUpdateTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// tMobileTime has the same Required and NOT NULL mapping as the other stamps. When its
		/// ticks differ, the setter stores the value unchanged, including its Kind.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL")]
		[global::System.ComponentModel.DataAnnotations.Required]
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
					this.OntMobileTimeChanging(value);
					this.SendPropertyChanging();
					this._tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
					this.OntMobileTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime override with no Required attribute, so null is a valid state that is
		/// stored as NULL. Null over null is skipped by the lifted comparison.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime")]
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
					this.OntSystemUpdateTimeChanging(value);
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
					this.OntSystemUpdateTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable import key. Unlike the twelve members before it, it is not an override, so it
		/// is reached through PointExNumeric and not through MetTrackModel.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="UniqueIdentifier")]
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
					this.OnnImportUIDChanging(value);
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
					this.OnnImportUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Navigation to the Format whose nFormatUID equals this entity's nField001FormatUID, with
		/// IsForeignKey marking this side as the holder of the key. JsonIgnore and ScriptIgnore
		/// keep Json.NET and JavaScriptSerializer from writing it, and EditorBrowsable Never hides
		/// it from IntelliSense.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore()]
		[global::System.Web.Script.Serialization.ScriptIgnore()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric", Storage="_Field001Format", ThisKey="nField001FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		public Format Field001Format
		{
			// Returns whatever reference is stored; the getter itself loads nothing when the field
			// is unset.
			get
			{
				return this._Field001Format;
			}
			set
			{
				// Assigns only the reference, with no hook, no SendPropertyChanging and no
				// SendPropertyChanged. nField001FormatUID is left as it was, so a caller changing
				// the link sets the key property as well.
				this._Field001Format = value;
			}
		}
		
		/// <summary>
		/// Second Format link. Each link carries its own association Name, the base name with a
		/// numeric suffix, so the six links to the same Format type are told apart.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore()]
		[global::System.Web.Script.Serialization.ScriptIgnore()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric1", Storage="_Field002Format", ThisKey="nField002FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		public Format Field002Format
		{
			get
			{
				return this._Field002Format;
			}
			set
			{
				// Same bare assignment as Field001Format. Assigning null clears the reference
				// without clearing nField002FormatUID.
				this._Field002Format = value;
			}
		}
		
		/// <summary>
		/// Third link, keyed on nField003FormatUID. OtherKey is nFormatUID on Format for all six
		/// links.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore()]
		[global::System.Web.Script.Serialization.ScriptIgnore()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric2", Storage="_Field003Format", ThisKey="nField003FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		public Format Field003Format
		{
			get
			{
				return this._Field003Format;
			}
			set
			{
				this._Field003Format = value;
			}
		}
		
		/// <summary>
		/// Fourth link. Being hidden from editors and serializers does not stop code from reading
		/// or writing it directly.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore()]
		[global::System.Web.Script.Serialization.ScriptIgnore()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric3", Storage="_Field004Format", ThisKey="nField004FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		public Format Field004Format
		{
			get
			{
				return this._Field004Format;
			}
			set
			{
				this._Field004Format = value;
			}
		}
		
		/// <summary>
		/// Fifth link, keyed on nField005FormatUID. Association names run from
		/// Format_PointExNumeric up to Format_PointExNumeric5, with each suffix one less than the
		/// field index: Field005Format uses suffix 4.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore()]
		[global::System.Web.Script.Serialization.ScriptIgnore()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric4", Storage="_Field005Format", ThisKey="nField005FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		public Format Field005Format
		{
			get
			{
				return this._Field005Format;
			}
			set
			{
				this._Field005Format = value;
			}
		}
		
		/// <summary>
		/// Sixth and last Format link, keyed on nField006FormatUID. Like the others, its getter and
		/// setter touch only _Field006Format.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore()]
		[global::System.Web.Script.Serialization.ScriptIgnore()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_PointExNumeric5", Storage="_Field006Format", ThisKey="nField006FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		public Format Field006Format
		{
			get
			{
				return this._Field006Format;
			}
			set
			{
				this._Field006Format = value;
			}
		}
	}
}
#pragma warning restore 1591
