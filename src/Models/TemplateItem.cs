/*
 * Maps one row of dbo.TemplateItems for LINQ to SQL and carries its own data access through
 * CymeToDataContext. Reads go one of two ways. Stored procedures fetch a single row by key or the
 * full list with an inactive flag. A LINQ query on db.TemplateItems applies a caller's predicate
 * instead. Each public overload opens and disposes its own context and hands off to an internal
 * overload that takes one, so code already holding a context can share it. Writes go through the
 * Insert, Update and Delete overrides, each calling one stored procedure with the current property
 * values.
 */
namespace bravator.Models
{
	using global::System.Collections.Generic;
	using global::System.Data.Linq;
	using global::System.Data.Linq.Mapping;
	using global::System.Diagnostics;
	using global::System.Linq;
	using global::System.Linq.Expressions;
	using global::System.Reflection;
	using global::System;
	using global::System.Runtime.Serialization;
	using global::System.Data.Services.Common;
	using global::System.Web.Script.Serialization ;
	using global::System.ComponentModel ;
	using global::System.ComponentModel.DataAnnotations ;
	using Newtonsoft.Json;
	
	/// <summary>
	/// Names nTemplateItemUID as the entity key, the same column that PrimaryKeyName returns and
	/// that the mapping marks IsPrimaryKey.
	/// </summary>
	[DataServiceKeyAttribute("nTemplateItemUID")]
	[TableAttribute(Name="dbo.TemplateItems")]
	public class TemplateItem : MetTrackModel
	{
	
		/// <summary>
		/// Backing field for the key; the constructor sets it to GuidNewRecord and Insert
		/// overwrites it with the value the insert procedure returns.
		/// </summary>
		private System.Guid _nTemplateItemUID;
		
		private System.Guid _nFileUID;
		
		private string _cReadingName;
		
		private string _cStepNumber;
		
		private string _cMinimum;
		
		private string _cMaximum;
		
		private string _cNominal;
		
		private string _cItemNote;
		
		private string _cMeasurementType;
		
		/// <summary>
		/// Nullable so an item can have no order value; maps to the nullable Int column.
		/// </summary>
		private System.Nullable<int> _nOrder;
		
		private int _lHeader;
		
		/// <summary>
		/// Treated as a flag by the predicate GetList: any nonzero value counts as active.
		/// </summary>
		private int _lActive;
		
		/// <summary>
		/// Treated as a flag by the predicate GetList: only zero counts as not deleted.
		/// </summary>
		private int _lDeleted;
		
		private int _lApproved;
		
		private int _lAdded;
		
		private System.Guid _nAddFacilityUID;
		
		private System.Guid _nAddUserUID;
		
		private System.DateTime _tAddTime;
		
		private System.Guid _nUpdateFacilityUID;
		
		private System.Guid _nUpdateUserUID;
		
		private System.DateTime _tUpdateTime;
		
		private System.DateTime _tMobileTime;
		
		private System.Nullable<DateTime> _tSystemUpdateTime;
		
		private System.Nullable<System.Guid> _nImportUID;
		
		/// <summary>
		/// Holds the associated File row; LINQ to SQL fills it through the Storage name on the File
		/// association.
		/// </summary>
		private File _File;

		#region Extensibility Method Definitions
		
		/// <summary>
		/// Runs once before first use of the type and registers a metadata-aware description
		/// provider, so TypeDescriptor-based consumers such as DataAnnotations validation also see
		/// attributes from any metadata class associated with TemplateItem.
		/// </summary>
		static TemplateItem() 
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(TemplateItem)), typeof(TemplateItem));			
		}
		
		public TemplateItem()
		{
			// Gives a new object the same GuidNewRecord value that Insert passes into the
			// procedure, so an unsaved item carries that key until Insert replaces it.
			this.nTemplateItemUID = GuidHelper.KnownGuids.GuidNewRecord;
		}
		
		[JsonIgnore]
		[ScriptIgnore]
		public override string TableName
		{
			get
			{
				// Same table as the TableAttribute, without the dbo schema prefix.
				return "TemplateItems";
			}
		}

		[JsonIgnore]
		[ScriptIgnore]
		public override string PrimaryKeyName
		{
			get
			{
				return "nTemplateItemUID";
			}
		}

		[JsonIgnore]
		[ScriptIgnore]
		public override System.Guid PrimaryKey
		{
			get
			{
				// Exposes the key through the base type, so shared base-class code can read it
				// without knowing the column name.
				return this.nTemplateItemUID;
			}
		}

		/// <summary>
		/// Opens a context only for this call; the row is fetched before the using block disposes
		/// it.
		/// </summary>
		public static TemplateItem Retrieve(System.Guid id)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				return Retrieve(id, db);
			}
		}

		internal static TemplateItem Retrieve(System.Guid id, CymeToDataContext db)
		{
			// FirstOrDefault yields null when the procedure returns no row for the id.
			return db.spl_TemplateItems_RETRIEVE(id).FirstOrDefault<TemplateItem>();
		}

		public static IQueryable<TemplateItem> GetList(bool includeInactive = false)
		{
			// Safe to dispose here because the internal overload materializes every row before
			// returning.
			using (CymeToDataContext db = new CymeToDataContext())
			{
				return GetList(includeInactive, db);
			}
		}
		internal static IQueryable<TemplateItem> GetList(bool includeInactive, CymeToDataContext db)
		{
			// The procedure takes an int flag, so true becomes 1 and false 0. ToList runs the
			// procedure at once, so the returned IQueryable queries an in-memory list rather than
			// the database.
			return db.spl_TemplateItems_LIST(includeInactive ? 1 : 0).ToList<TemplateItem>().AsQueryable<TemplateItem>();
		}
		/// <summary>
		/// The predicate is an expression tree, so LINQ to SQL translates it to SQL; it may only
		/// use members and calls the provider can translate.
		/// </summary>
		public static IEnumerable<TemplateItem> GetList(Expression<Func<TemplateItem, bool>> predicate, bool includeInactive = false)
		{ 
			using (CymeToDataContext db = new CymeToDataContext())
			{
				return GetList(predicate, includeInactive, db);
			}
		}

		internal static IEnumerable<TemplateItem> GetList(Expression<Func<TemplateItem, bool>> predicate, bool includeInactive, CymeToDataContext db)
		{
			// With includeInactive set, the caller's predicate is the only filter, so deleted and
			// inactive rows come back too.
			if (includeInactive)
			{
				IQueryable<TemplateItem> items = db.TemplateItems
					.Where(predicate)
					.Select(ob => ob); 
				// ToList runs the query before the caller's context can be disposed.
				return items.ToList<TemplateItem>();
			}
			else
			{
				IQueryable<TemplateItem> items = db.TemplateItems
					.Where(predicate)
					.Where(w => w.lDeleted == 0 && w.lActive !=0)
					.Select(ob => ob); 
				return items.ToList<TemplateItem>();
			}
		}
		override internal System.Guid Insert(CymeToDataContext db)
		{
			// Called before any property is read into the procedure call, so any control fields it
			// stamps on this object are the values sent.
			UpdateControlFields(db, StampType.AddStamp);
			// The ref argument starts as GuidNewRecord, and the procedure writes the new row's key
			// back into it.
			System.Nullable<System.Guid> @__new = GuidHelper.KnownGuids.GuidNewRecord;
			// Sends the add facility and user but no add, update, mobile or system time; the
			// procedure's parameter list does not take them.
			db.spl_TemplateItems_INSERT(
				this.nFileUID, 
				this.cReadingName, 
				this.cStepNumber, 
				this.cMinimum, 
				this.cMaximum, 
				this.cNominal, 
				this.cItemNote, 
				this.cMeasurementType, 
				this.nOrder, 
				this.lHeader, 
				this.lActive, 
				this.lDeleted, 
				this.lApproved, 
				this.lAdded, 
				this.nAddFacilityUID, 
				this.nAddUserUID,
				this.nImportUID, 
				ref @__new);
			// Copies the generated key onto this object so later Update or Delete calls address
			// the new row.
			this.nTemplateItemUID = @__new.Value;
			return @__new.Value;
		}
		
		/// <summary>
		/// Returns true whenever the procedure call completes without throwing; nothing here checks
		/// how many rows changed.
		/// </summary>
		override internal bool Update(CymeToDataContext db)
		{
			// Stamps with the update variant before the values are read, mirroring Insert.
			UpdateControlFields(db, StampType.UpdateStamp);
			// Sends the update facility and user in place of the add ones; the add stamps are not
			// passed, so this call cannot change them.
			db.spl_TemplateItems_UPDATE(
				this.nTemplateItemUID, 
				this.nFileUID, 
				this.cReadingName, 
				this.cStepNumber, 
				this.cMinimum, 
				this.cMaximum, 
				this.cNominal, 
				this.cItemNote, 
				this.cMeasurementType, 
				this.nOrder, 
				this.lHeader, 
				this.lActive, 
				this.lDeleted, 
				this.lApproved, 
				this.lAdded, 
				this.nUpdateFacilityUID, 
				this.nUpdateUserUID,
				this.nImportUID);
			return true;
		}
		
		/// <summary>
		/// Identifies the row by nTemplateItemUID and passes the update user and facility along
		/// with it. The returned byte is whatever status the procedure writes to its output
		/// parameter.
		/// </summary>
		override internal byte Delete(CymeToDataContext db)
		{
			// Starts at 0, and the procedure's output parameter replaces it.
			System.Nullable<byte> @__rv = ((byte)(0));
			db.spl_TemplateItems_DELETE(this.nTemplateItemUID, nUpdateUserUID, nUpdateFacilityUID, ref @__rv);
			return @__rv.Value;
		}
		#endregion		
		
		/// <summary>
		/// UpdateCheck.Never keeps the key out of LINQ to SQL's optimistic concurrency comparison.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTemplateItemUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[Required]
		public System.Guid nTemplateItemUID
		{
			get
			{
				return this._nTemplateItemUID;
			}
			set
			{
				// Raises change notifications only when the value differs, so assigning the
				// current value is silent; every column setter below follows this pattern.
				if ((this._nTemplateItemUID != value))
				{
					this.SendPropertyChanging();
					this._nTemplateItemUID = value;
					this.SendPropertyChanged("nTemplateItemUID");
				}
			}
		}
		[bravator.Helpers.ForeignKey("File", "Files", nameof(nFileUID))]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nFileUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		[Required]
		public System.Guid nFileUID
		{
			get
			{
				return this._nFileUID;
			}
			set
			{
				if ((this._nFileUID != value))
				{
					this.SendPropertyChanging();
					this._nFileUID = value;
					this.SendPropertyChanged("nFileUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cReadingName", DbType="NVarChar(50)")]
		[StringLength(50)]
		public string cReadingName
		{
			get
			{
				return this._cReadingName;
			}
			set
			{
				if ((this._cReadingName != value))
				{
					this.SendPropertyChanging();
					this._cReadingName = value;
					this.SendPropertyChanged("cReadingName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cStepNumber", DbType="NVarChar(50)")]
		[StringLength(50)]
		public string cStepNumber
		{
			get
			{
				return this._cStepNumber;
			}
			set
			{
				if ((this._cStepNumber != value))
				{
					this.SendPropertyChanging();
					this._cStepNumber = value;
					this.SendPropertyChanged("cStepNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cMinimum", DbType="NVarChar(50)")]
		[StringLength(50)]
		public string cMinimum
		{
			get
			{
				return this._cMinimum;
			}
			set
			{
				if ((this._cMinimum != value))
				{
					this.SendPropertyChanging();
					this._cMinimum = value;
					this.SendPropertyChanged("cMinimum");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cMaximum", DbType="NVarChar(50)")]
		[StringLength(50)]
		public string cMaximum
		{
			get
			{
				return this._cMaximum;
			}
			set
			{
				if ((this._cMaximum != value))
				{
					this.SendPropertyChanging();
					this._cMaximum = value;
					this.SendPropertyChanged("cMaximum");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cNominal", DbType="NVarChar(50)")]
		[StringLength(50)]
		public string cNominal
		{
			get
			{
				return this._cNominal;
			}
			set
			{
				if ((this._cNominal != value))
				{
					this.SendPropertyChanging();
					this._cNominal = value;
					this.SendPropertyChanged("cNominal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cItemNote", DbType="NVarChar(100)")]
		[StringLength(100)]
		public string cItemNote
		{
			get
			{
				return this._cItemNote;
			}
			set
			{
				if ((this._cItemNote != value))
				{
					this.SendPropertyChanging();
					this._cItemNote = value;
					this.SendPropertyChanged("cItemNote");
				}
			}
		}
		
		/// <summary>
		/// Unlike the other text columns this one is NOT NULL. AllowEmptyStrings lets an empty
		/// string pass validation, while null still fails it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cMeasurementType", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		[Required(AllowEmptyStrings=true)]
		[StringLength(10)]
		public string cMeasurementType
		{
			get
			{
				return this._cMeasurementType;
			}
			set
			{
				if ((this._cMeasurementType != value))
				{
					this.SendPropertyChanging();
					this._cMeasurementType = value;
					this.SendPropertyChanged("cMeasurementType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nOrder", DbType="Int")]
		public System.Nullable<int> nOrder
		{
			get
			{
				return this._nOrder;
			}
			set
			{
				// Lifted comparison on nullable ints: null to null is no change, but null to 5 or
				// 5 to null raises both events.
				if ((this._nOrder != value))
				{
					this.SendPropertyChanging();
					this._nOrder = value;
					this.SendPropertyChanged("nOrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lHeader", DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int lHeader
		{
			get
			{
				return this._lHeader;
			}
			set
			{
				if ((this._lHeader != value))
				{
					this.SendPropertyChanging();
					this._lHeader = value;
					this.SendPropertyChanged("lHeader");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		[Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		[Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		[Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		[Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime")]
		public override System.Nullable<DateTime> tSystemUpdateTime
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
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}
		}

		
		/// <summary>
		/// Joined on nFileUID at both ends. It is excluded from JSON and script serialization, so
		/// serialized items carry only the nFileUID key, not the File object.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="File_TemplateItem", Storage="_File", ThisKey="nFileUID", OtherKey="nFileUID", IsForeignKey=true)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState .Never)]
		public File File
		{
			get
			{
				return this._File;
			}
			set
			{
				// Only stores the reference. It does not change nFileUID or raise change events,
				// so the key must be set separately to move the item to another file.
				this._File = value;
			}
		}
	}
}
#pragma warning restore 1591
