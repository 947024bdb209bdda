namespace bravator.Models
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq;
    using System.Data.Services.Common;
    using System.Web.Script.Serialization;
    using Newtonsoft.Json;
    

	[DataServiceKey("nPromptFieldUID")]
	[Table(Name="dbo.PromptFields")]
	public class PromptField : MetTrackModel
	{
		

    static PromptField()
    {
        TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(bravator.Models.PromptField)), typeof(bravator.Models.PromptField));
    }
    public PromptField() 
    {
        this.nPromptFieldUID = GuidHelper.KnownGuids.GuidNewRecord;
    }

    [JsonIgnore]
    [ScriptIgnore]
    public override string TableName
    {
        get
        {
            return "PromptFields";
        }
    }
    [JsonIgnore]
    [ScriptIgnore]
    public override string PrimaryKeyName
    {
        get
        {
            return "nPromptFieldUID";
        }
    }
    [JsonIgnore]
    [ScriptIgnore]
    public override System.Guid PrimaryKey
    {
        get
        {
            return this.nPromptFieldUID;
        }
    }


    /// <summary>
    /// Retrieve PromptField by primary key
    /// </summary>    
    public static PromptField Retrieve(System.Guid id)
    {
        using (var db = new CymeToDataContext())
        {
            return Retrieve(id, db);
        }
    }

    /// <summary>
    /// Retrieve PromptField by primary key using given CymeToDataContext
    /// </summary>
	internal static PromptField Retrieve(System.Guid id, CymeToDataContext db)
	{
        return db.spl_PromptFields_RETRIEVE(id).FirstOrDefault();
	}

	/// <summary>
	/// Get list of PromptField entities.
	/// </summary>
    public static System.Linq.IQueryable<PromptField> GetList(bool includeInactive = false) 
    {
        using (var db = new CymeToDataContext())
        {
            return GetList(includeInactive, db);
        }
    }

	/// <summary>
	/// Get list of PromptField entities using given CymeToDataContext.
	/// </summary>
    internal static System.Linq.IQueryable<PromptField> GetList(bool includeInactive, CymeToDataContext db) 
    {
        return db.spl_PromptFields_LIST(includeInactive == true ? 1 : 0)
            .ToList()
            .AsQueryable();
    }

    /// <summary>
    /// Get list of PromptField entities based on given predicate.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<PromptField> GetList(System.Linq.Expressions.Expression<System.Func<PromptField, bool>> predicate, bool includeInactive = false)
    {
        using (var db = new CymeToDataContext())
        {
            return GetList(predicate, includeInactive, db);
        }
    }

    /// <summary>
    /// Get list of PromptField entities based on given predicate using given database context.
    /// </summary>
    internal static System.Collections.Generic.IEnumerable<PromptField> GetList(System.Linq.Expressions.Expression<System.Func<PromptField, bool>> predicate, bool includeInactive, CymeToDataContext db)
    {
        if (includeInactive)
        {
            var items = from d in db.PromptFields.Where(predicate)
                        select d;
            return items.ToList();
        }
        else
        {
            var items = from d in db.PromptFields.Where(predicate)
                        where d.lDeleted == 0
                        && d.lActive != 0
                        select d;
            return items.ToList();
        }
    }

    internal override System.Guid Insert(CymeToDataContext db)
    {
        this.UpdateControlFields(db, StampType.AddStamp);

        System.Nullable<System.Guid> _PromptFieldUID = GuidHelper.KnownGuids.GuidNewRecord;
        db.spl_PromptFields_INSERT(
            this.nPromptUID,
            this.nPromptColumnUID,
            this.cVariable,
            this.nOrdinal,
            this.lRequired,
            this.lReadOnly,
            this.lMakeBlank,
            this.lActive,
            this.lDeleted,
            this.lApproved,
            this.lAdded,
            this.nAddFacilityUID,
            this.nAddUserUID,
            this.nImportUID,
            ref _PromptFieldUID
        );
        this.nPromptFieldUID = _PromptFieldUID.Value;

        return _PromptFieldUID.Value;
    }

    internal override bool Update(CymeToDataContext db) 
    {
        this.UpdateControlFields(db, StampType.UpdateStamp);

        db.spl_PromptFields_UPDATE (
                    this.nPromptFieldUID,
                    this.nPromptUID,
                    this.nPromptColumnUID,
                    this.cVariable,
                    this.nOrdinal,
                    this.lRequired,
                    this.lReadOnly,
                    this.lMakeBlank,
                    this.lActive,
                    this.lDeleted,
                    this.lApproved,
                    this.lAdded,
                    this.nUpdateFacilityUID,
                    this.nUpdateUserUID,
                    this.nImportUID
        );
        return true;
    }
    internal override byte Delete(CymeToDataContext db) 
    {
        System.Nullable<byte> _Result = 0;
        db.spl_PromptFields_DELETE(this.nPromptFieldUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref _Result);
        return _Result.Value;
    }


		private System.Guid _nPromptFieldUID;
		
		private System.Guid _nPromptUID;
		
		private System.Guid _nPromptColumnUID;
		
		private string _cVariable;
		
		private int _nOrdinal;
		
		private int _lRequired;
		
		private int _lReadOnly;
		
		private int _lMakeBlank;
		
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
		
		private PromptColumn _PromptColumn;
		
		private Prompt _Prompt;
		

        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[Column(Storage="_nPromptFieldUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Guid nPromptFieldUID
		{
			get
			{
				return this._nPromptFieldUID;
			}
			set
			{
				if ((this._nPromptFieldUID != value))
				{
					this.SendPropertyChanging();
					this._nPromptFieldUID = value;
					this.SendPropertyChanged("nPromptFieldUID");
				}
			}
		}
		
        [bravator.Helpers.ForeignKey("Prompt", "Prompts", "nPromptUID")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[Column(Storage="_nPromptUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nPromptUID
		{
			get
			{
				return this._nPromptUID;
			}
			set
			{
				if ((this._nPromptUID != value))
				{
					this.SendPropertyChanging();
					this._nPromptUID = value;
					this.SendPropertyChanged("nPromptUID");
				}
			}
		}
		
        [bravator.Helpers.ForeignKey("PromptColumn", "PromptColumns", "nPromptColumnUID")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[Column(Storage="_nPromptColumnUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nPromptColumnUID
		{
			get
			{
				return this._nPromptColumnUID;
			}
			set
			{
				if ((this._nPromptColumnUID != value))
				{
					this.SendPropertyChanging();
					this._nPromptColumnUID = value;
					this.SendPropertyChanged("nPromptColumnUID");
				}
			}
		}
		
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
		[Column(Storage="_cVariable", DbType="NVarChar(50)")]
		public string cVariable
		{
			get
			{
				return this._cVariable;
			}
			set
			{
				if ((this._cVariable != value))
				{
					this.SendPropertyChanging();
					this._cVariable = value;
					this.SendPropertyChanged("cVariable");
				}
			}
		}
		
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[Column(Storage="_nOrdinal", DbType="Int NOT NULL", CanBeNull=false)]
		public int nOrdinal
		{
			get
			{
				return this._nOrdinal;
			}
			set
			{
				if ((this._nOrdinal != value))
				{
					this.SendPropertyChanging();
					this._nOrdinal = value;
					this.SendPropertyChanged("nOrdinal");
				}
			}
		}
		
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[Column(Storage="_lRequired", DbType="Int NOT NULL", CanBeNull=false)]
		public int lRequired
		{
			get
			{
				return this._lRequired;
			}
			set
			{
				if ((this._lRequired != value))
				{
					this.SendPropertyChanging();
					this._lRequired = value;
					this.SendPropertyChanged("lRequired");
				}
			}
		}
		
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[Column(Storage="_lReadOnly", DbType="Int NOT NULL", CanBeNull=false)]
		public int lReadOnly
		{
			get
			{
				return this._lReadOnly;
			}
			set
			{
				if ((this._lReadOnly != value))
				{
					this.SendPropertyChanging();
					this._lReadOnly = value;
					this.SendPropertyChanged("lReadOnly");
				}
			}
		}
		
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[Column(Storage="_lMakeBlank", DbType="Int NOT NULL", CanBeNull=false)]
		public int lMakeBlank
		{
			get
			{
				return this._lMakeBlank;
			}
			set
			{
				if ((this._lMakeBlank != value))
				{
					this.SendPropertyChanging();
					this._lMakeBlank = value;
					this.SendPropertyChanged("lMakeBlank");
				}
			}
		}

        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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
		
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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
		
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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
		
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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
		
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
		
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
		
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
		
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
		
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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

        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.Nullable<System.DateTime> tSystemUpdateTime
        {
            get { return this._tSystemUpdateTime; }
            set
            {
                if (this._tSystemUpdateTime != value) {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }
		
		[Column(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull=true)]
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
		
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="PromptColumn_PromptField", Storage="_PromptColumn", ThisKey="nPromptColumnUID", OtherKey="nPromptColumnUID", IsForeignKey=true)]
		public PromptColumn PromptColumn
		{
			get
			{
				return this._PromptColumn;
			}
			set
			{
				this._PromptColumn = value;
			}
		}
		
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="Prompt_PromptField", Storage="_Prompt", ThisKey="nPromptUID", OtherKey="nPromptUID", IsForeignKey=true)]
		public Prompt Prompt
		{
			get
			{
				return this._Prompt;
			}
			set
			{
				this._Prompt = value;
			}
		}
	}
}
