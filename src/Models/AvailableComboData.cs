/*
 * Maps one row of dbo.AvailableComboData, a text value with optional item data, to a LINQ to SQL
 * entity and moves it to and from the database through stored procedures on CymeToDataContext.
 * Public static readers each open and dispose a context and delegate to internal overloads that
 * take one; writes use the caller's context. Insert, Update and Delete all call
 * UpdateControlFields on the MetTrackModel base before their procedure, then pass this instance's
 * current values. Properties notify the base around each real change and skip equal assignments.
 */
#pragma warning disable 1591

namespace bravator.Models {
	using global::System.Data.Linq.Mapping;
	using global::System.Data.Linq;
	using global::System.Linq;
	using global::System.Linq.Expressions;
	using global::System.Reflection;
	using global::System;
    using global::System.Collections.Generic;
    using global::System.Data.Services.Common;
	using global::System.ComponentModel.DataAnnotations;
	using global::System.Web.Script.Serialization;
	using global::Newtonsoft.Json;


	
	/// <summary>
	/// Both the WCF Data Services key and the LINQ to SQL table point at dbo.AvailableComboData.
	/// The predicate GetList queries this table directly.
	/// </summary>
	[DataServiceKey("nAvailableComboDataUID")]
	[Table(Name="dbo.AvailableComboData")]
	public class AvailableComboData : global::bravator.Models.MetTrackModel
	{
		
		/// <summary>
		/// Each field is the Storage of a mapped column, so rows loaded by LINQ to SQL are written
		/// here directly, without going through the setters or their notifications.
		/// </summary>
		private global::System.Guid _nAvailableComboDataUID;
		
		private string _cText;
		
		private string _cItemData;
		
		/// <summary>
		/// The int flags follow the convention the filtered GetList relies on: lDeleted 0 means not
		/// deleted, and any nonzero lActive means active.
		/// </summary>
		private int _lActive;
		
		private int _lDeleted;
		
		private int _lApproved;
		
		private int _lAdded;
		
		private global::System.Guid _nAddFacilityUID;
		
		private global::System.Guid _nAddUserUID;
		
		private global::System.DateTime _tAddTime;
		
		private global::System.Guid _nUpdateFacilityUID;
		
		private global::System.Guid _nUpdateUserUID;
		
		private global::System.DateTime _tUpdateTime;
		
		private global::System.DateTime _tMobileTime;
		
		private global::System.Nullable<global::System.DateTime> _tSystemUpdateTime;
		
		private global::System.Nullable<global::System.Guid> _nImportUID;

		/// <summary>
		/// Registered once, before first use of the type. TypeDescriptor lookups, including
		/// DataAnnotations validation, then merge in attributes from any metadata class bound to
		/// AvailableComboData by MetadataTypeAttribute.
		/// </summary>
		static AvailableComboData()
        {
			System.ComponentModel.TypeDescriptor.AddProvider(
				new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(
					typeof(AvailableComboData)
				), typeof(AvailableComboData)
			);

		}
		
		/// <summary>
		/// Until Insert runs, the key holds GuidHelper.KnownGuids.GuidNewRecord. This is also the
		/// value Insert sends as the initial ref argument.
		/// </summary>
		public AvailableComboData()
		{
			nAvailableComboDataUID = GuidHelper.KnownGuids.GuidNewRecord;

		}

		/// <summary>
		/// Override members that let MetTrackModel code name the table and key generically. Both
		/// serializers skip them.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		public override string TableName
		{
			get
			{
				return "AvailableComboData";
			}
		}

		[JsonIgnore]
		[ScriptIgnore]
		public override string PrimaryKeyName
		{
			get
			{
				// Has to equal the key property name exactly, the same string DataServiceKey uses.
				return "nAvailableComboDataUID";
			}
		}

		[JsonIgnore]
		[ScriptIgnore]
		public override Guid PrimaryKey
		{
			get
			{
				return this.nAvailableComboDataUID;
			}
		}


		/// <summary>
		/// A self-contained read: the context exists only for this call, and null comes back when
		/// the id matches no row.
		/// </summary>
		public static AvailableComboData Retrieve(System.Guid id)
		{
			using (var db = new global::bravator.Models.CymeToDataContext())
			{
				return Retrieve(id, db);
			}
		}

		/// <summary>
		/// Only the first row of the procedure's result is used, and an empty result gives null.
		/// </summary>
		internal static AvailableComboData Retrieve(System.Guid id, global::bravator.Models.CymeToDataContext db)
		{
			//	EXECUTE dbo.spl_AvailableComboData_RETRIEVE (@nAvailableComboDataUID uniqueidentifier = NULL)
			return	db.spl_AvailableComboData_RETRIEVE(id).FirstOrDefault();
		}

		/// <summary>
		/// Gets the List of records from the table.
		/// </summary>
		public static global::System.Linq.IQueryable<global::bravator.Models.AvailableComboData> GetList(bool includeInactive = false)
		{
			// The internal overload calls ToList while this context is open, so the IQueryable it
			// returns wraps that list and later operators run in memory. includeInactive is sent
			// to the procedure as 1 for true and 0 for false.
			using (var db = new global::bravator.Models.CymeToDataContext())
			{
				return GetList(includeInactive, db);
			}
		}

		/// <summary>
		/// Gets the List of records from the table.
		/// </summary>
		internal static global::System.Linq.IQueryable<global::bravator.Models.AvailableComboData> GetList(bool includeInactive, global::bravator.Models.CymeToDataContext db)
		{
			//	EXECUTE dbo.spl_AvailableComboData_LIST
			return db.spl_AvailableComboData_LIST(includeInactive? 1 : 0).ToList().AsQueryable();
		}

		/// <summary>
		/// Gets the filtered List of records from the table.
		/// </summary>
		public static global::System.Collections.Generic.IEnumerable<global::bravator.Models.AvailableComboData> GetList(Expression<Func<AvailableComboData, bool>> predicate, bool includeInactive = false)
		{
			// ToList inside the internal overload finishes the database read before this using
			// block disposes the context.
			using (var db = new global::bravator.Models.CymeToDataContext())
			{
				return GetList(predicate, includeInactive, db);
			}
		}

		/// <summary>
		/// Gets the filtered List of records from the table.
		/// </summary>
		internal static global::System.Collections.Generic.IEnumerable<global::bravator.Models.AvailableComboData> GetList(Expression<Func<AvailableComboData, bool>> predicate, bool includeInactive, global::bravator.Models.CymeToDataContext db)
		{
			// When includeInactive is true, only the caller's predicate applies, and LINQ to SQL
			// turns it into SQL. A predicate using an untranslatable method fails when ToList
			// runs.
			if (includeInactive)
			{
				var list = db.AvailableComboData.Where(predicate).Select(ob => ob);
				return list.ToList();
			}
			else
			{
				// Otherwise the active filter joins the same SQL query. A row with lActive 2 and
				// lDeleted 0 is kept, lActive 0 is dropped, and lDeleted 1 is dropped whatever
				// lActive holds.
				var list = db.AvailableComboData.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
				return list.ToList();
			}
		}



		/// <summary>
		/// Returns the new key after writing it onto this instance, so the same object can later be
		/// updated or deleted by key.
		/// </summary>
		internal override global::System.Guid Insert(global::bravator.Models.CymeToDataContext db)
		{
			// Stamping comes before the call because nAddFacilityUID and nAddUserUID are read from
			// this instance afterwards.
			UpdateControlFields(db, StampType.AddStamp);

			// Sent as GuidNewRecord and overwritten with the procedure's output key. cItemData may
			// be passed as null, and no time field is sent.
			Guid? nId = GuidHelper.KnownGuids.GuidNewRecord;

			db.spl_AvailableComboData_INSERT(
						this.cText,
						this.cItemData,
						this.lActive,
						this.lDeleted,
						this.lApproved,
						this.lAdded,
						this.nAddFacilityUID,
						this.nAddUserUID,
						this.nImportUID,
						ref nId
			);

			// A null output makes this cast throw InvalidOperationException, leaving the key on
			// this instance unchanged.
			this.nAvailableComboDataUID = (Guid)nId;

			return (Guid)nId;
		}

		/// <summary>
		/// Updates this record in the database based on the primary key.
		/// </summary>
		internal override bool Update(global::bravator.Models.CymeToDataContext db)
		{
			// Stamps first so the update facility and user sent below are read after it. The add
			// fields and time fields are not sent.
			UpdateControlFields(db, StampType.UpdateStamp);

			db.spl_AvailableComboData_UPDATE(this.nAvailableComboDataUID,	
						this.cText, 
						this.cItemData, 
						this.lActive, 
						this.lDeleted, 
						this.lApproved, 
						this.lAdded, 
						this.nUpdateFacilityUID, 
						this.nUpdateUserUID, 
						this.nImportUID
			);
			// Reports true whenever the procedure call returns. Failures surface only as
			// exceptions.
			return true;
		}

		/// <summary>
		/// Deletes this record in the database based on the primary key.
		/// </summary>
		internal override byte Delete(global::bravator.Models.CymeToDataContext db)
		{
		   // The tinyint output starts at 0 and is overwritten by the procedure.
		   byte? intTempResult = 0;

			//   EXECUTE dbo.spl_AvailableComboData_DELETE @nAvailableComboDataUID uniqueidentifier = NULL, @nDeleteUserUID uniqueidentifier = NULL, @nDeleteFacilityUID uniqueidentifier = NULL, @intResult tinyint = 0 OUTPUT

			UpdateControlFields(db, StampType.UpdateStamp);

			// Update stamping runs just before this call, so the update user and facility passed
			// as the deleting user and facility are read after it.
			db.spl_AvailableComboData_DELETE(this.nAvailableComboDataUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref intTempResult);
			// Casting a null output throws InvalidOperationException.
			return (byte)intTempResult;
		}





		/// <summary>
		/// Primary key. UpdateCheck.Never excludes it from LINQ to SQL optimistic concurrency
		/// comparisons.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAvailableComboDataUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Guid nAvailableComboDataUID
		{
			get
			{
				return this._nAvailableComboDataUID;
			}
			set
			{
				// Equal values skip both notices. Otherwise the changing notice goes out before
				// the write and the changed notice after it.
				if ((this._nAvailableComboDataUID != value))
				{
					this.SendPropertyChanging();
					this._nAvailableComboDataUID = value;
					this.SendPropertyChanged("nAvailableComboDataUID");
				}
			}
		}
		
		/// <summary>
		/// Null fails validation but an empty string passes. More than 50 characters fails
		/// StringLength, in line with the NVarChar(50) NOT NULL column.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cText", DbType="NVarChar(50) NOT NULL", CanBeNull = false)]
		public string cText
		{
			get
			{
				return this._cText;
			}
			set
			{
				// String inequality compares contents, so reassigning the same text raises
				// nothing.
				if ((this._cText != value))
				{
					this.SendPropertyChanging();
					this._cText = value;
					this.SendPropertyChanged("cText");
				}
			}
		}
		
		/// <summary>
		/// Optional, with no Required attribute and a nullable column, but still capped at 50
		/// characters when set.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cItemData", DbType="NVarChar(50)", CanBeNull = true)]
		public string cItemData
		{
			get
			{
				return this._cItemData;
			}
			set
			{
				if ((this._cItemData != value))
				{
					this.SendPropertyChanging();
					this._cItemData = value;
					this.SendPropertyChanged("cItemData");
				}
			}
		}



		/// <summary>
		/// Overrides of MetTrackModel members, letting base code read and write the record flags
		/// and stamps through the base type.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull = false)]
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
		
		[global::System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull = false)]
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
		
		[global::System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull = false)]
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
		
		[global::System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull = false)]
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
		
		[global::System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull = false)]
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
		
		[global::System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull = false)]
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
		/// Loaded from the row but passed to neither the insert nor the update procedure.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull = false)]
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
		
		[global::System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull = false)]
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
		
		[global::System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull = false)]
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
		
		[global::System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull = false)]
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
		/// A non-nullable DateTime, so a new instance holds DateTime.MinValue here until something
		/// assigns it.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull = false)]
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
		/// Nullable column. Assigning null over null raises nothing, because lifted != treats the
		/// two as equal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull = true)]
		public override global::System.Nullable<global::System.DateTime> tSystemUpdateTime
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
		/// Sent as is, null included, to both the insert and update procedures.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull = true)]
		public global::System.Nullable<global::System.Guid> nImportUID
		{
			get
			{
				return this._nImportUID;
			}
			set
			{
				// A null compared with a Guid counts as a change, and two nulls do not.
				if ((this._nImportUID != value))
				{
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}
		}
	}
}
