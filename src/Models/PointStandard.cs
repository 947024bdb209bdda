/*
 * Maps rows of dbo.PointStandards, each tying a Point to an Asset by GUID keys with integer flags
 * and audit stamps, onto a LINQ to SQL entity derived from MetTrackModel. Reads go through
 * retrieve and list stored procedures, or through a LINQ predicate that is translated to SQL
 * against the mapped table. Writes go through the Insert, Update and Delete overrides, and each of
 * them calls a matching stored procedure. Every public static reader opens and disposes its own
 * CymeToDataContext and delegates to an internal overload, so callers already holding a context
 * can use the internal overloads inside one unit of work.
 */
#pragma warning disable 1591

namespace bravator.Models
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data.SqlClient;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.Design;
	using System.Data;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data.Services.Common;
	using System.Linq;
	using GuidHelper;
	using Newtonsoft.Json;
			
	/// <summary>
	/// DataServiceKey names the key property for data services, and Table binds the class to the
	/// dbo.PointStandards table for LINQ to SQL.
	/// </summary>
	[DataServiceKey("nPointStandardUID")]
	[Table(Name="dbo.PointStandards")]
	public class PointStandard : MetTrackModel
	{
		
		private System.Guid _nPointStandardUID;
		
		private System.Guid _nPointUID;
		
		private System.Guid _nAssetUID;
		
		private int _lActive;
		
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
		
		private System.Nullable<System.DateTime> _tSystemUpdateTime;
		
		private System.Nullable<System.Guid> _nImportUID;

		private Point _Point;

		private Asset _Asset;

		/// <summary>
		/// Registers an AssociatedMetadataTypeTypeDescriptionProvider for this type, so
		/// TypeDescriptor lookups also see attributes from an associated metadata type. It runs
		/// once, before the first use of the class.
		/// </summary>
		static PointStandard()
		{
			TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(PointStandard)), typeof(PointStandard));
		}

    	public PointStandard()
    	{
			// A new object carries KnownGuids.GuidNewRecord as its key until Insert overwrites it
			// with the key the insert procedure returns.
			this._nPointStandardUID = KnownGuids.GuidNewRecord;
		}

		/// <summary>
		/// TableName, PrimaryKeyName and PrimaryKey give the base class the table and key identity,
		/// and they are kept out of JSON and script serialization.
		/// </summary>
		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override string TableName => "PointStandards";

		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override string PrimaryKeyName => "nPointStandardUID";

		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override System.Guid PrimaryKey => this.nPointStandardUID;

		/// <summary>
		/// Opens a context used only for this lookup and disposes it on return, so navigation
		/// properties of the result can't be loaded through that context afterwards.
		/// </summary>
		public static PointStandard Retrieve(System.Guid id)
		{
			using (var db = new CymeToDataContext())
			{
				return PointStandard.Retrieve(id, db);
			}
		}

		internal static PointStandard Retrieve(System.Guid id, CymeToDataContext db)
		{
			// FirstOrDefault yields null when the procedure returns no row for the id.
			return db.spl_PointStandards_RETRIEVE(id).FirstOrDefault();
		}

		/// <summary>
		/// The list is fully read inside the using block, so the returned sequence is still usable
		/// after the context is disposed.
		/// </summary>
		public static IQueryable<PointStandard> GetList(bool includeInactive = false)
		{
			using (var db = new CymeToDataContext())
			{
				return GetList(includeInactive, db);	
			}
		}

		internal static IQueryable<PointStandard> GetList(bool includeInactive, CymeToDataContext db)
		{
			// includeInactive becomes 1 or 0 for the procedure. ToList runs the procedure now,
			// because a stored-procedure result can be enumerated only once and not after
			// disposal. Any further LINQ on the returned IQueryable therefore runs in memory, not
			// in SQL.
			return db.spl_PointStandards_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

		public static IEnumerable<PointStandard> GetList(System.Linq.Expressions.Expression<Func<PointStandard, bool>> predicate, bool includeInactive = false)
		{
			using (var db = new CymeToDataContext())
			{
				return GetList(predicate, includeInactive, db);	
			}
		}

		/// <summary>
		/// The predicate must be translatable by LINQ to SQL, because it runs against
		/// db.PointStandards in the database. ToList executes the query while db is still open.
		/// </summary>
		internal static IEnumerable<PointStandard> GetList(System.Linq.Expressions.Expression<Func<PointStandard, bool>> predicate, bool includeInactive, CymeToDataContext db)
		{
			if (includeInactive)
			{
				var collection = from ob in db.PointStandards.Where<PointStandard>(predicate)
					select ob;
				return collection.ToList();
			}
			else
			{
				// Without includeInactive, only rows with lDeleted equal to 0 and lActive not 0
				// are kept. For example, lActive 1 with lDeleted 0 passes, while lActive 1 with
				// lDeleted 1, or lActive 0, is dropped.
				var collection = from ob in db.PointStandards.Where<PointStandard>(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
					select ob;
				return collection.ToList();
			}
		}

		internal override Guid Insert(CymeToDataContext db)
		{
			// Stamping must come before the procedure call, because the add facility and user
			// values passed below are read from this object.
			this.UpdateControlFields(db, StampType.AddStamp);
			// The key goes in as GuidNewRecord, and the procedure writes the stored key back
			// through the ref parameter.
			Guid? key = KnownGuids.GuidNewRecord;
			db.spl_PointStandards_INSERT(this.nPointUID, this.nAssetUID, this.lActive, this.lDeleted, this.lApproved,
				this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref key);
			// The returned key is copied onto the object so later Update or Delete calls target
			// the new row. If the procedure left key null, key.Value would throw
			// InvalidOperationException.
			this.nPointStandardUID = key.Value;
			return key.Value;
		}

		internal override Boolean Update(CymeToDataContext db)
		{
			// Stamps the update fields first, so the update facility and user passed to the
			// procedure are current.
			this.UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_PointStandards_UPDATE(this.nPointStandardUID, this.nPointUID, this.nAssetUID, this.lActive, this.lDeleted, this.lApproved,
				this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
			// Returns true whenever the call completes. A failure inside the procedure call
			// surfaces only as an exception.
			return true;
		}

		/// <summary>
		/// No stamping happens here, so the update user and facility sent are whatever the object
		/// already holds. The byte result comes from the procedure's output parameter, which starts
		/// at 0, and val.Value throws if the procedure sets it to null.
		/// </summary>
		internal override Byte Delete(CymeToDataContext db)
		{
			byte? val = 0;
			db.spl_PointStandards_DELETE(this.nPointStandardUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref val);
			return val.Value;
		}

		/// <summary>
		/// Primary key column. UpdateCheck.Never leaves it out of LINQ to SQL
		/// optimistic-concurrency comparisons.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nPointStandardUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Guid nPointStandardUID
		{
			get
			{
				return this._nPointStandardUID;
			}
			set
			{
				// The setters of these mapped properties share one pattern: nothing is raised when
				// the value is unchanged. Otherwise SendPropertyChanging fires before the write
				// and SendPropertyChanged fires after it, with the property name.
				if ((this._nPointStandardUID != value))
				{
					this.SendPropertyChanging();
					this._nPointStandardUID = value;
					this.SendPropertyChanged("nPointStandardUID");
				}
			}
		}

		/// <summary>
		/// Non-null reference to the Point row. The Point association below joins on this column.
		/// </summary>
		[bravator.Helpers.ForeignKey("Point", "Points", "nPointUID")]
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nPointUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nPointUID
		{
			get
			{
				return this._nPointUID;
			}
			set
			{
				if ((this._nPointUID != value))
				{
					this.SendPropertyChanging();
					this._nPointUID = value;
					this.SendPropertyChanged("nPointUID");
				}
			}
		}

		/// <summary>
		/// Non-null reference to the Asset row. The Asset association below joins on this column.
		/// </summary>
		[bravator.Helpers.ForeignKey("Asset", "Assets", "nAssetUID")]
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAssetUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nAssetUID
		{
			get
			{
				return this._nAssetUID;
			}
			set
			{
				if ((this._nAssetUID != value))
				{
					this.SendPropertyChanging();
					this._nAssetUID = value;
					this.SendPropertyChanged("nAssetUID");
				}
			}
		}

		/// <summary>
		/// Integer flag overriding the base member. The filtered list treats any nonzero value as
		/// active.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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

		/// <summary>
		/// Integer flag. The filtered list keeps only rows where this is exactly 0.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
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

		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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

		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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

		/// <summary>
		/// The add facility and add user are passed to the insert procedure, while the update
		/// facility and user are passed to the update and delete procedures.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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

		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
		/// Timestamp column. It is not one of the values passed to the insert, update or delete
		/// procedures.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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

		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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

		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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

		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		/// Non-null timestamp column, also not sent to any procedure call.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		/// Nullable timestamp column, so a row can have no value here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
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
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}

		/// <summary>
		/// Nullable GUID passed to both the insert and update procedures, so null is stored as-is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull=true)]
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
		/// Association on nPointUID, hidden from JSON, script serialization and the editor. The
		/// setter only stores the reference: it raises no change notification and does not change
		/// nPointUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Point_PointStandard", Storage="_Point", ThisKey="nPointUID", OtherKey="nPointUID", IsForeignKey=true)]
		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Point Point
		{
			get
			{
				return this._Point;
			}
			set
			{
				this._Point = value;
			}
		}

		/// <summary>
		/// Association on nAssetUID with the same plain setter as Point, so assigning Asset leaves
		/// nAssetUID as it was.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Asset_PointStandard", Storage="_Asset", ThisKey="nAssetUID", OtherKey="nAssetUID", IsForeignKey=true)]
		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Asset Asset
		{
			get
			{
				return this._Asset;
			}
			set
			{
				this._Asset = value;
			}
		}
	}
}
