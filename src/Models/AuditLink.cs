/*
 * Maps one row of dbo.AuditLink to a LINQ to SQL entity and moves it to and from the database
 * through stored procedures on CymeToDataContext. Each public static reader opens its own context
 * and hands it to an internal overload. That overload finishes reading before the context is
 * disposed. Insert and Update take the caller's context, call UpdateControlFields on the
 * MetTrackModel base first, and then pass this instance's current values to the matching
 * procedure. Delete calls its procedure directly. Each mapped property sends the base's changing
 * notice before writing its field and the changed notice after, and does neither when the value is
 * equal.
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
	/// DataServiceKey names the key for WCF Data Services. Table binds the class to dbo.AuditLink,
	/// which the predicate overload of GetList queries directly rather than through a procedure.
	/// </summary>
	[DataServiceKey("nAuditLinkUID")]
	[Table(Name="dbo.AuditLink")]
	public class AuditLink : global::bravator.Models.MetTrackModel
	{
		
		/// <summary>
		/// Each backing field is named as the Storage of its ColumnAttribute. LINQ to SQL therefore
		/// writes loaded rows straight into these fields, bypassing the setters and their
		/// notifications.
		/// </summary>
		private global::System.Guid _nAuditLinkUID;
		
		private string _cColumnName;
		
		private string _cTableName;
		
		private string _cReturnValue;
		
		private string _mCustomSelect;
		
		/// <summary>
		/// The int flags follow the rule the filtered GetList applies: lDeleted 0 means not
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
		/// Registers a type description provider once per type, before first use.
		/// TypeDescriptor-based consumers, such as DataAnnotations validation, then also see
		/// attributes from any metadata class tied to AuditLink by MetadataTypeAttribute. Without
		/// it, they see only the attributes written in this class.
		/// </summary>
		static AuditLink()
        {
			System.ComponentModel.TypeDescriptor.AddProvider(
				new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(
					typeof(AuditLink)
				), typeof(AuditLink)
			);

		}
		
		/// <summary>
		/// A new instance starts with its key set to GuidHelper.KnownGuids.GuidNewRecord. Insert
		/// replaces it with the key that the insert procedure returns.
		/// </summary>
		public AuditLink()
		{
			nAuditLinkUID = GuidHelper.KnownGuids.GuidNewRecord;

		}

		/// <summary>
		/// TableName, PrimaryKeyName and PrimaryKey override MetTrackModel members so base code can
		/// name the table and key without knowing the type. The ignore attributes keep them out of
		/// Json.NET and JavaScriptSerializer output.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		public override string TableName
		{
			get
			{
				// Same table name as in the Table attribute, without the dbo schema.
				return "AuditLink";
			}
		}

		[JsonIgnore]
		[ScriptIgnore]
		public override string PrimaryKeyName
		{
			get
			{
				// Must equal the key property's name exactly, the same string that DataServiceKey
				// uses.
				return "nAuditLinkUID";
			}
		}

		[JsonIgnore]
		[ScriptIgnore]
		public override Guid PrimaryKey
		{
			get
			{
				return this.nAuditLinkUID;
			}
		}


		/// <summary>
		/// The context lives only for this call. The row comes back fully loaded, or null when no
		/// row has the id.
		/// </summary>
		public static AuditLink Retrieve(System.Guid id)
		{
			using (var db = new global::bravator.Models.CymeToDataContext())
			{
				return Retrieve(id, db);
			}
		}

		/// <summary>
		/// FirstOrDefault uses only the first row the procedure returns and gives null for an empty
		/// result.
		/// </summary>
		internal static AuditLink Retrieve(System.Guid id, global::bravator.Models.CymeToDataContext db)
		{
			//	EXECUTE dbo.spl_AuditLink_RETRIEVE (@nAuditLinkUID uniqueidentifier = NULL)
			return	db.spl_AuditLink_RETRIEVE(id).FirstOrDefault();
		}

		/// <summary>
		/// Gets the List of records from the table.
		/// </summary>
		public static global::System.Linq.IQueryable<global::bravator.Models.AuditLink> GetList(bool includeInactive = false)
		{
			// The internal overload calls ToList while this context is still open, so the returned
			// IQueryable wraps an in-memory list. Any further Where or OrderBy then runs in
			// memory, not against the database. includeInactive reaches the procedure as 1 for
			// true and 0 for false.
			using (var db = new global::bravator.Models.CymeToDataContext())
			{
				return GetList(includeInactive, db);
			}
		}

		/// <summary>
		/// Gets the List of records from the table.
		/// </summary>
		internal static global::System.Linq.IQueryable<global::bravator.Models.AuditLink> GetList(bool includeInactive, global::bravator.Models.CymeToDataContext db)
		{
			//	EXECUTE dbo.spl_AuditLink_LIST
			return db.spl_AuditLink_LIST(includeInactive? 1 : 0).ToList().AsQueryable();
		}

		/// <summary>
		/// Gets the filtered List of records from the table.
		/// </summary>
		public static global::System.Collections.Generic.IEnumerable<global::bravator.Models.AuditLink> GetList(Expression<Func<AuditLink, bool>> predicate, bool includeInactive = false)
		{
			// As above, ToList inside the internal overload completes the database read before
			// this using block disposes the context.
			using (var db = new global::bravator.Models.CymeToDataContext())
			{
				return GetList(predicate, includeInactive, db);
			}
		}

		/// <summary>
		/// Gets the filtered List of records from the table.
		/// </summary>
		internal static global::System.Collections.Generic.IEnumerable<global::bravator.Models.AuditLink> GetList(Expression<Func<AuditLink, bool>> predicate, bool includeInactive, global::bravator.Models.CymeToDataContext db)
		{
			// With includeInactive, only the caller's predicate filters. LINQ to SQL translates it
			// to SQL, so a predicate using a method it cannot translate throws when ToList runs.
			if (includeInactive)
			{
				var list = db.AuditLink.Where(predicate).Select(ob => ob);
				return list.ToList();
			}
			else
			{
				// The default path adds the active filter to the same SQL query. A row with
				// lActive 1 and lDeleted 0 is kept, a row with lActive 0 is dropped, and a row
				// with lActive 1 and lDeleted 1 is dropped. Select(ob => ob) leaves rows
				// unchanged.
				var list = db.AuditLink.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
				return list.ToList();
			}
		}



		/// <summary>
		/// Returns the key the procedure assigns and also stores it on this instance, so a later
		/// Update or Delete on the same object addresses the new row.
		/// </summary>
		internal override global::System.Guid Insert(global::bravator.Models.CymeToDataContext db)
		{
			// Stamping runs first because nAddFacilityUID and nAddUserUID are read from this
			// instance after it. Moving it below the call would send the values held before
			// stamping.
			UpdateControlFields(db, StampType.AddStamp);

			// The ref argument goes in as GuidNewRecord and comes back holding the procedure's
			// output key. No time field and no update field is passed on insert.
			Guid? nId = GuidHelper.KnownGuids.GuidNewRecord;

			db.spl_AuditLink_INSERT(
						this.cColumnName,
						this.cTableName,
						this.cReturnValue,
						this.mCustomSelect,
						this.lActive,
						this.lDeleted,
						this.lApproved,
						this.lAdded,
						this.nAddFacilityUID,
						this.nAddUserUID,
						this.nImportUID,
						ref nId
			);

			// If the procedure leaves the output null, this cast throws InvalidOperationException
			// before the key on this instance is changed.
			this.nAuditLinkUID = (Guid)nId;

			return (Guid)nId;
		}

		/// <summary>
		/// Updates this record in the database based on the primary key.
		/// </summary>
		internal override bool Update(global::bravator.Models.CymeToDataContext db)
		{
			// Update stamping runs first for the same reason: nUpdateFacilityUID and
			// nUpdateUserUID are read after it. The add fields and all time fields are not sent.
			UpdateControlFields(db, StampType.UpdateStamp);

			db.spl_AuditLink_UPDATE(this.nAuditLinkUID,	
						this.cColumnName, 
						this.cTableName, 
						this.cReturnValue, 
						this.mCustomSelect, 
						this.lActive, 
						this.lDeleted, 
						this.lApproved, 
						this.lAdded, 
						this.nUpdateFacilityUID, 
						this.nUpdateUserUID, 
						this.nImportUID
			);
			// True is returned whenever the procedure call completes. Failures reach the caller
			// only as exceptions from that call.
			return true;
		}

		/// <summary>
		/// Deletes this record in the database based on the primary key.
		/// </summary>
		internal override byte Delete(global::bravator.Models.CymeToDataContext db)
		{
		   // The tinyint output starts at 0 and is replaced by the procedure's result.
		   byte? intTempResult = 0;

			//   EXECUTE dbo.spl_AuditLink_DELETE @nAuditLinkUID uniqueidentifier = NULL, @nDeleteUserUID uniqueidentifier = NULL, @nDeleteFacilityUID uniqueidentifier = NULL, @intResult tinyint = 0 OUTPUT

			db.spl_AuditLink_DELETE(this.nAuditLinkUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref intTempResult);
			// No stamping happens in Delete. The deleting user and facility are therefore whatever
			// the update fields hold now, such as values loaded from the row or set by an earlier
			// Update. A null output makes this cast throw.
			return (byte)intTempResult;
		}



		/// <summary>
		/// Primary key mapping. UpdateCheck.Never leaves the key out of LINQ to SQL optimistic
		/// concurrency comparisons.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAuditLinkUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Guid nAuditLinkUID
		{
			get
			{
				return this._nAuditLinkUID;
			}
			set
			{
				// An equal assignment raises neither notice, so change tracking and listeners see
				// only real changes.
				if ((this._nAuditLinkUID != value))
				{
					this.SendPropertyChanging();
					this._nAuditLinkUID = value;
					this.SendPropertyChanged("nAuditLinkUID");
				}
			}
		}
		
		/// <summary>
		/// Validation accepts an empty string but rejects null. StringLength caps the value at 50
		/// characters to match NVarChar(50), so a 51-character name fails validation.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cColumnName", DbType="NVarChar(50) NOT NULL", CanBeNull = false)]
		public string cColumnName
		{
			get
			{
				return this._cColumnName;
			}
			set
			{
				// String != compares contents ordinally, so assigning an equal string from another
				// source changes nothing.
				if ((this._cColumnName != value))
				{
					this.SendPropertyChanging();
					this._cColumnName = value;
					this.SendPropertyChanged("cColumnName");
				}
			}
		}
		
		/// <summary>
		/// Same rules as cColumnName: empty is allowed, null is rejected, and at most 50
		/// characters.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cTableName", DbType="NVarChar(50) NOT NULL", CanBeNull = false)]
		public string cTableName
		{
			get
			{
				return this._cTableName;
			}
			set
			{
				if ((this._cTableName != value))
				{
					this.SendPropertyChanging();
					this._cTableName = value;
					this.SendPropertyChanged("cTableName");
				}
			}
		}
		
		/// <summary>
		/// Same rules again: empty is allowed, null is rejected, and at most 50 characters.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cReturnValue", DbType="NVarChar(50) NOT NULL", CanBeNull = false)]
		public string cReturnValue
		{
			get
			{
				return this._cReturnValue;
			}
			set
			{
				if ((this._cReturnValue != value))
				{
					this.SendPropertyChanging();
					this._cReturnValue = value;
					this.SendPropertyChanged("cReturnValue");
				}
			}
		}
		
		/// <summary>
		/// Carries no validation attributes. Null is allowed, and NVarChar(MAX) sets no length
		/// limit at this layer.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mCustomSelect", DbType="NVarChar(MAX)", CanBeNull = true)]
		public string mCustomSelect
		{
			get
			{
				return this._mCustomSelect;
			}
			set
			{
				if ((this._mCustomSelect != value))
				{
					this.SendPropertyChanging();
					this._mCustomSelect = value;
					this.SendPropertyChanged("mCustomSelect");
				}
			}
		}



		/// <summary>
		/// The flag and stamp properties override MetTrackModel members, so code in the base class
		/// can read and write them through the base type.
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
		/// Loaded from the row, but neither Insert nor Update passes it to its procedure.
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
		/// A non-nullable DateTime, so a new instance holds DateTime.MinValue until something
		/// assigns it. No procedure call in this class passes it.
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
		/// Nullable column. A null-over-null assignment compares equal and raises nothing.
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
		/// Sent unchanged, null included, to both the insert and update procedures.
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
				// Lifted != on Nullable<Guid> treats two nulls as equal, and null versus any value
				// as different.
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
