namespace bravator.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.Web.Mvc;

	[global::System.Data.Services.Common.DataServiceKeyAttribute("nPackageTableUID")]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PackageTables")]
	public class PackageTable : MetTrackModel
	{
		
		private System.Guid _nPackageTableUID;
		
		private byte _nTransferType;
		
		private string _cTableName;
		
		private string _cCustomWhere;
		
		private string _cAuthority;
		
		private int _nOrder;
		
		private byte _nAddAction;
		
		private byte _nUpdateAction;
		
		private byte _nDeleteAction;
		
		private string _mNotes;
		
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

		static PackageTable()
		{
            // https://stackoverflow.com/a/2812688
            System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(PackageTable)), typeof (PackageTable));
        }

		public PackageTable()
		{
            this.nPackageTableUID = GuidHelper.KnownGuids.GuidNewRecord;
		}

		[global::Newtonsoft.Json.JsonIgnore]
        [global::System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName
        {
            get { return "PackageTables"; }
        }

		[global::Newtonsoft.Json.JsonIgnore]
        [global::System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nPackageTableUID"; }
        }

		[global::Newtonsoft.Json.JsonIgnore]
        [global::System.Web.Script.Serialization.ScriptIgnore]
        public override System.Guid PrimaryKey
        {
            get { return this.nPackageTableUID; }
        }

		public static PackageTable Retrieve(System.Guid id)
		{
			using ( CymeToDataContext edc = new CymeToDataContext() )
			{
				return PackageTable.Retrieve(id, edc);
			}
		}

		internal static PackageTable Retrieve(System.Guid id, CymeToDataContext db)
		{
			return db.spl_PackageTables_RETRIEVE(id).FirstOrDefault();
		}

		public static IQueryable<PackageTable> GetList(bool includeInactive=false)
		{
			using ( CymeToDataContext edc = new CymeToDataContext() )
			{
				return PackageTable.GetList(includeInactive,edc);
			}
		}

		internal static IQueryable<PackageTable> GetList(bool includeInactive, CymeToDataContext db)
		{
			return db.spl_PackageTables_LIST(includeInactive?1:0).ToList().AsQueryable();
		}

		public static IEnumerable<PackageTable> GetList(Expression<Func<PackageTable,bool>> predicate, bool includeInactive=false)
		{
			using ( CymeToDataContext edc = new CymeToDataContext() )
			{
				return PackageTable.GetList(predicate,includeInactive,edc);
			}
		}

		internal static IEnumerable<PackageTable> GetList(Expression<Func<PackageTable,bool>> predicate, bool includeInactive, CymeToDataContext db)
		{
			if ( includeInactive )
			{
				var rv = from ob in db.PackageTables.Where(predicate) select ob;
				return rv.ToList();
			}
			else
			{
				var rv = from ob in db.PackageTables.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob;
				return rv.ToList();
			}
		}

        internal override System.Guid Insert(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.AddStamp);
            System.Nullable<System.Guid> rv = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_PackageTables_INSERT(this.nTransferType, this.cTableName, this.cCustomWhere, this.cAuthority, this.nOrder, this.nAddAction, this.nUpdateAction, this.nDeleteAction, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref rv);
            this.nPackageTableUID = rv.Value;
            return rv.Value;
        }

		internal override Boolean Update(CymeToDataContext db)
		{
			this.UpdateControlFields(db,StampType.UpdateStamp);
			db.spl_PackageTables_UPDATE(this.nPackageTableUID, this.nTransferType, this.cTableName, this.cCustomWhere, this.cAuthority, this.nOrder, this.nAddAction, this.nUpdateAction, this.nDeleteAction, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
			return true;
		}


		internal override byte Delete(CymeToDataContext db)
		{
			System.Nullable<byte> rv=0;
			db.spl_PackageTables_DELETE(this.nPackageTableUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref rv);
			return rv.Value;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nPackageTableUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[Required]
		public System.Guid nPackageTableUID
		{
			get
			{
				return this._nPackageTableUID;
			}
			set
			{
				if ((this._nPackageTableUID != value))
				{
					this.SendPropertyChanging();
					this._nPackageTableUID = value;
					this.SendPropertyChanged("nPackageTableUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTransferType", DbType="TinyInt NOT NULL", CanBeNull=false)]
		[Required]
		public byte nTransferType
		{
			get
			{
				return this._nTransferType;
			}
			set
			{
				if ((this._nTransferType != value))
				{
					this.SendPropertyChanging();
					this._nTransferType = value;
					this.SendPropertyChanged("nTransferType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cTableName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cCustomWhere", DbType="NVarChar(MAX)")]
		public string cCustomWhere
		{
			get
			{
				return this._cCustomWhere;
			}
			set
			{
				if ((this._cCustomWhere != value))
				{
					this.SendPropertyChanging();
					this._cCustomWhere = value;
					this.SendPropertyChanged("cCustomWhere");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cAuthority", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cAuthority
		{
			get
			{
				return this._cAuthority;
			}
			set
			{
				if ((this._cAuthority != value))
				{
					this.SendPropertyChanging();
					this._cAuthority = value;
					this.SendPropertyChanged("cAuthority");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nOrder", DbType="Int NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.Required]
		public int nOrder
		{
			get
			{
				return this._nOrder;
			}
			set
			{
				if ((this._nOrder != value))
				{
					this.SendPropertyChanging();
					this._nOrder = value;
					this.SendPropertyChanged("nOrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddAction", DbType="TinyInt NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.Required]
		public byte nAddAction
		{
			get
			{
				return this._nAddAction;
			}
			set
			{
				if ((this._nAddAction != value))
				{
					this.SendPropertyChanging();
					this._nAddAction = value;
					this.SendPropertyChanged("nAddAction");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateAction", DbType="TinyInt NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.Required]
		public byte nUpdateAction
		{
			get
			{
				return this._nUpdateAction;
			}
			set
			{
				if ((this._nUpdateAction != value))
				{
					this.SendPropertyChanging();
					this._nUpdateAction = value;
					this.SendPropertyChanged("nUpdateAction");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nDeleteAction", DbType="TinyInt NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.Required]
		public byte nDeleteAction
		{
			get
			{
				return this._nDeleteAction;
			}
			set
			{
				if ((this._nDeleteAction != value))
				{
					this.SendPropertyChanging();
					this._nDeleteAction = value;
					this.SendPropertyChanged("nDeleteAction");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mNotes", DbType="NVarChar(MAX)")]
		public string mNotes
		{
			get
			{
				return this._mNotes;
			}
			set
			{
				if ((this._mNotes != value))
				{
					this.SendPropertyChanging();
					this._mNotes = value;
					this.SendPropertyChanged("mNotes");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.Required]
		public override int lActive
		{
			get { return this._lActive; }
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
		[global::System.ComponentModel.DataAnnotations.Required]
		public override int lDeleted
		{
			get { return this._lDeleted; }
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
					this.SendPropertyChanging();
					this._lApproved = value;
					this.SendPropertyChanged("lApproved");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._lAdded = value;
					this.SendPropertyChanged("lAdded");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.Required]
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
					this.SendPropertyChanging();
					this._nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.Required]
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
					this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
				}
			}
		}
		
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
	}
}
