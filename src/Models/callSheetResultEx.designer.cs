namespace bravator.Models
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data.Services.Common;
	using System.Web.Script.Serialization;
	using System.Collections.Generic;
	using System.Linq;
  using Newtonsoft.Json;
	using bravator.Helpers;
	using StringLengthAttribute = System.ComponentModel.DataAnnotations.StringLengthAttribute;
	
	[DataServiceKey("nCallSheetResultExUID")]
	[Table(Name="dbo.CallSheetResultEx")]
	public class CallSheetResultEx : MetTrackModel
	{
		static CallSheetResultEx()
		{
			System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheetResultEx)), typeof(CallSheetResultEx));
		}
    public CallSheetResultEx()
    {
      this.nCallSheetResultExUID = GuidHelper.KnownGuids.GuidNewRecord;
    }

		private System.Guid _nCallSheetResultExUID;
		
		private System.Guid _nCallSheetResultUID;
		
		private System.Nullable<System.Guid> _nField001UnitUID;
		
		private System.Nullable<System.Guid> _nField001FormatUID;
		
		private System.Nullable<System.Guid> _nField002UnitUID;
		
		private System.Nullable<System.Guid> _nField002FormatUID;
		
		private System.Nullable<System.Guid> _nField003UnitUID;
		
		private System.Nullable<System.Guid> _nField003FormatUID;
		
		private System.Nullable<System.Guid> _nField004UnitUID;
		
		private System.Nullable<System.Guid> _nField004FormatUID;
		
		private System.Nullable<System.Guid> _nField005UnitUID;
		
		private System.Nullable<System.Guid> _nField005FormatUID;
		
		private System.Nullable<System.Guid> _nField006UnitUID;
		
		private System.Nullable<System.Guid> _nField006FormatUID;
		
		private System.Nullable<System.Guid> _nField007UnitUID;
		
		private System.Nullable<System.Guid> _nField007FormatUID;
		
		private System.Nullable<System.Guid> _nField008UnitUID;
		
		private System.Nullable<System.Guid> _nField008FormatUID;
		
		private System.Nullable<System.Guid> _nField009UnitUID;
		
		private System.Nullable<System.Guid> _nField009FormatUID;
		
		private System.Nullable<System.Guid> _nField010UnitUID;
		
		private System.Nullable<System.Guid> _nField010FormatUID;
		
		private System.Nullable<System.Guid> _nField011UnitUID;
		
		private System.Nullable<System.Guid> _nField011FormatUID;
		
		private System.Nullable<System.Guid> _nField012UnitUID;
		
		private System.Nullable<System.Guid> _nField012FormatUID;
		
		private System.Nullable<System.Guid> _nField013UnitUID;
		
		private System.Nullable<System.Guid> _nField013FormatUID;
		
		private System.Nullable<System.Guid> _nField014UnitUID;
		
		private System.Nullable<System.Guid> _nField014FormatUID;
		
		private System.Nullable<System.Guid> _nField015UnitUID;
		
		private System.Nullable<System.Guid> _nField015FormatUID;
		
		private System.Nullable<System.Guid> _nField016UnitUID;
		
		private System.Nullable<System.Guid> _nField016FormatUID;
		
		private System.Nullable<System.Guid> _nField017UnitUID;
		
		private System.Nullable<System.Guid> _nField017FormatUID;
		
		private System.Nullable<System.Guid> _nField018UnitUID;
		
		private System.Nullable<System.Guid> _nField018FormatUID;
		
		private System.Nullable<System.Guid> _nField019UnitUID;
		
		private System.Nullable<System.Guid> _nField019FormatUID;
		
		private System.Nullable<System.Guid> _nField020UnitUID;
		
		private System.Nullable<System.Guid> _nField020FormatUID;
		
		private System.Nullable<System.Guid> _nField021UnitUID;
		
		private System.Nullable<System.Guid> _nField021FormatUID;
		
		private System.Nullable<System.Guid> _nField022UnitUID;
		
		private System.Nullable<System.Guid> _nField022FormatUID;
		
		private System.Nullable<System.Guid> _nField023UnitUID;
		
		private System.Nullable<System.Guid> _nField023FormatUID;
		
		private System.Nullable<System.Guid> _nField024UnitUID;
		
		private System.Nullable<System.Guid> _nField024FormatUID;
		
		private System.Nullable<System.Guid> _nField025UnitUID;
		
		private System.Nullable<System.Guid> _nField025FormatUID;
		
		private System.Nullable<System.Guid> _nField026UnitUID;
		
		private System.Nullable<System.Guid> _nField026FormatUID;
		
		private System.Nullable<System.Guid> _nField027UnitUID;
		
		private System.Nullable<System.Guid> _nField027FormatUID;
		
		private System.Nullable<System.Guid> _nField028UnitUID;
		
		private System.Nullable<System.Guid> _nField028FormatUID;
		
		private System.Nullable<System.Guid> _nField029UnitUID;
		
		private System.Nullable<System.Guid> _nField029FormatUID;
		
		private System.Nullable<System.Guid> _nField030UnitUID;
		
		private System.Nullable<System.Guid> _nField030FormatUID;
		
		private System.Nullable<double> _nField001;
		
		private System.Nullable<double> _nField002;
		
		private System.Nullable<double> _nField003;
		
		private System.Nullable<double> _nField004;
		
		private System.Nullable<double> _nField005;
		
		private System.Nullable<double> _nField006;
		
		private System.Nullable<double> _nField007;
		
		private System.Nullable<double> _nField008;
		
		private System.Nullable<double> _nField009;
		
		private System.Nullable<double> _nField010;
		
		private System.Nullable<double> _nField011;
		
		private System.Nullable<double> _nField012;
		
		private System.Nullable<double> _nField013;
		
		private System.Nullable<double> _nField014;
		
		private System.Nullable<double> _nField015;
		
		private System.Nullable<double> _nField016;
		
		private System.Nullable<double> _nField017;
		
		private System.Nullable<double> _nField018;
		
		private System.Nullable<double> _nField019;
		
		private System.Nullable<double> _nField020;
		
		private System.Nullable<double> _nField021;
		
		private System.Nullable<double> _nField022;
		
		private System.Nullable<double> _nField023;
		
		private System.Nullable<double> _nField024;
		
		private System.Nullable<double> _nField025;
		
		private System.Nullable<double> _nField026;
		
		private System.Nullable<double> _nField027;
		
		private System.Nullable<double> _nField028;
		
		private System.Nullable<double> _nField029;
		
		private System.Nullable<double> _nField030;
		
		private string _cField001;
		
		private string _cField002;
		
		private string _cField003;
		
		private string _cField004;
		
		private string _cField005;
		
		private string _cField006;
		
		private string _cField007;
		
		private string _cField008;
		
		private string _cField009;
		
		private string _cField010;
		
		private string _cField011;
		
		private string _cField012;
		
		private string _cField013;
		
		private string _cField014;
		
		private string _cField015;
		
		private string _cField016;
		
		private string _cField017;
		
		private string _cField018;
		
		private string _cField019;
		
		private string _cField020;
		
		private string _cField021;
		
		private string _cField022;
		
		private string _cField023;
		
		private string _cField024;
		
		private string _cField025;
		
		private string _cField026;
		
		private string _cField027;
		
		private string _cField028;
		
		private string _cField029;
		
		private string _cField030;
		
		private string _cField031;
		
		private string _cField032;
		
		private string _cField033;
		
		private string _cField034;
		
		private string _cField035;
		
		private string _cField036;
		
		private string _cField037;
		
		private string _cField038;
		
		private string _cField039;
		
		private string _cField040;
		
		private string _cField041;
		
		private string _cField042;
		
		private string _cField043;
		
		private string _cField044;
		
		private string _cField045;
		
		private string _cField046;
		
		private string _cField047;
		
		private string _cField048;
		
		private string _cField049;
		
		private string _cField050;
		
		private System.Nullable<int> _lField001;
		
		private System.Nullable<int> _lField002;
		
		private System.Nullable<int> _lField003;
		
		private System.Nullable<int> _lField004;
		
		private System.Nullable<int> _lField005;
		
		private System.Nullable<System.DateTime> _tField001;
		
		private System.Nullable<System.DateTime> _tField002;
		
		private System.Nullable<System.DateTime> _tField003;
		
		private System.Nullable<System.DateTime> _tField004;
		
		private System.Nullable<System.DateTime> _tField005;
		
		private string _mField001;
		
		private string _mField002;
		
		private string _mField003;
		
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

    private CallSheetResult _CallSheetResult;

		private Format _Field001Format;

		private Format _Field002Format;

		private Format _Field003Format;

		private Format _Field004Format;

		private Format _Field005Format;

		private Format _Field006Format;

		private Format _Field007Format;

		private Format _Field008Format;

		private Format _Field009Format;

		private Format _Field010Format;

		private Format _Field011Format;

		private Format _Field012Format;

		private Format _Field013Format;

		private Format _Field014Format;

		private Format _Field015Format;

		private Format _Field016Format;

		private Format _Field017Format;

		private Format _Field018Format;

		private Format _Field019Format;

		private Format _Field020Format;

		private Format _Field021Format;

		private Format _Field022Format;

		private Format _Field023Format;

		private Format _Field024Format;

		private Format _Field025Format;

		private Format _Field026Format;

		private Format _Field027Format;

		private Format _Field028Format;

		private Format _Field029Format;

		private Format _Field030Format;

		private Unit _Field001Unit;

		private Unit _Field002Unit;

		private Unit _Field003Unit;

		private Unit _Field004Unit;

		private Unit _Field005Unit;

		private Unit _Field006Unit;

		private Unit _Field007Unit;

		private Unit _Field008Unit;

		private Unit _Field009Unit;

		private Unit _Field010Unit;

		private Unit _Field011Unit;

		private Unit _Field012Unit;

		private Unit _Field013Unit;

		private Unit _Field014Unit;

		private Unit _Field015Unit;

		private Unit _Field016Unit;

		private Unit _Field017Unit;

		private Unit _Field018Unit;

		private Unit _Field019Unit;

		private Unit _Field020Unit;

		private Unit _Field021Unit;

		private Unit _Field022Unit;

		private Unit _Field023Unit;

		private Unit _Field024Unit;

		private Unit _Field025Unit;

		private Unit _Field026Unit;

		private Unit _Field027Unit;

		private Unit _Field028Unit;

		private Unit _Field029Unit;

		private Unit _Field030Unit;

		
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    public override string TableName { get { return "CallSheetResultEx"; } }
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    public override string PrimaryKeyName { get { return "nCallSheetResultExUID"; } }
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
		public override System.Guid PrimaryKey { get { return this.nCallSheetResultExUID; } }
		
		public static CallSheetResultEx Retrieve(Guid id)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				return Retrieve(id, db);
			}
		}
		
		internal static CallSheetResultEx Retrieve(Guid id, CymeToDataContext db)
		{
      return db.spl_CallSheetResultEx_RETRIEVE(id)
        .FirstOrDefault();
		}
		
    public static IQueryable<CallSheetResultEx> GetList(bool includeInactive = false)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				return GetList(includeInactive, db);
			}
		}
		
    internal static IQueryable<CallSheetResultEx> GetList(bool includeInactive, CymeToDataContext db)
		{
      return db.spl_CallSheetResultEx_LIST((includeInactive? 1 : 0)).ToList().AsQueryable();
		}

    public static IEnumerable<CallSheetResultEx> GetList(System.Linq.Expressions.Expression<Func<CallSheetResultEx, bool>> predicate, bool includeInactive = false)
    {
      using (CymeToDataContext db = new CymeToDataContext())
      {
        return GetList(predicate, includeInactive, db);
      }
    }

    internal new static IEnumerable<CallSheetResultEx> GetList(System.Linq.Expressions.Expression<Func<CallSheetResultEx, bool>> predicate, bool includeInactive, CymeToDataContext db)
    {
      if (includeInactive)
      {
        var query = from ob in db.CallSheetResultEx.Where(predicate)
                    select ob;
        return query.ToList();
      }
      
      var query2 = from ob in db.CallSheetResultEx.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                   select ob;
      return query2.ToList();
    }

    internal override Guid Insert(CymeToDataContext db)
    {
      this.UpdateControlFields(db, StampType.AddStamp);
      Guid? newId = GuidHelper.KnownGuids.GuidNewRecord;
      db.spl_CallSheetResultEx_INSERT(this.nCallSheetResultUID, this.nField001UnitUID, this.nField001FormatUID, this.nField002UnitUID, this.nField002FormatUID, this.nField003UnitUID, this.nField003FormatUID, this.nField004UnitUID, this.nField004FormatUID, this.nField005UnitUID, this.nField005FormatUID, this.nField006UnitUID, this.nField006FormatUID, this.nField007UnitUID, this.nField007FormatUID, this.nField008UnitUID, this.nField008FormatUID, this.nField009UnitUID, this.nField009FormatUID, this.nField010UnitUID, this.nField010FormatUID, this.nField011UnitUID, this.nField011FormatUID, this.nField012UnitUID, this.nField012FormatUID, this.nField013UnitUID, this.nField013FormatUID, this.nField014UnitUID, this.nField014FormatUID, this.nField015UnitUID, this.nField015FormatUID, this.nField016UnitUID, this.nField016FormatUID, this.nField017UnitUID, this.nField017FormatUID, this.nField018UnitUID, this.nField018FormatUID, this.nField019UnitUID, this.nField019FormatUID, this.nField020UnitUID, this.nField020FormatUID, this.nField021UnitUID, this.nField021FormatUID, this.nField022UnitUID, this.nField022FormatUID, this.nField023UnitUID, this.nField023FormatUID, this.nField024UnitUID, this.nField024FormatUID, this.nField025UnitUID, this.nField025FormatUID, this.nField026UnitUID, this.nField026FormatUID, this.nField027UnitUID, this.nField027FormatUID, this.nField028UnitUID, this.nField028FormatUID, this.nField029UnitUID, this.nField029FormatUID, this.nField030UnitUID, this.nField030FormatUID, this.nField001, this.nField002, this.nField003, this.nField004, this.nField005, this.nField006, this.nField007, this.nField008, this.nField009, this.nField010, this.nField011, this.nField012, this.nField013, this.nField014, this.nField015, this.nField016, this.nField017, this.nField018, this.nField019, this.nField020, this.nField021, this.nField022, this.nField023, this.nField024, this.nField025, this.nField026, this.nField027, this.nField028, this.nField029, this.nField030, this.cField001, this.cField002, this.cField003, this.cField004, this.cField005, this.cField006, this.cField007, this.cField008, this.cField009, this.cField010, this.cField011, this.cField012, this.cField013, this.cField014, this.cField015, this.cField016, this.cField017, this.cField018, this.cField019, this.cField020, this.cField021, this.cField022, this.cField023, this.cField024, this.cField025, this.cField026, this.cField027, this.cField028, this.cField029, this.cField030, this.cField031, this.cField032, this.cField033, this.cField034, this.cField035, this.cField036, this.cField037, this.cField038, this.cField039, this.cField040, this.cField041, this.cField042, this.cField043, this.cField044, this.cField045, this.cField046, this.cField047, this.cField048, this.cField049, this.cField050, this.lField001, this.lField002, this.lField003, this.lField004, this.lField005, this.tField001, this.tField002, this.tField003, this.tField004, this.tField005, this.mField001, this.mField002, this.mField003, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref newId);
      this.nCallSheetResultExUID = newId.Value;
      return newId.Value;
    }

    internal override bool Update(CymeToDataContext db)
		{
      this.UpdateControlFields(db, StampType.UpdateStamp);
      db.spl_CallSheetResultEx_UPDATE(this.nCallSheetResultExUID, this.nCallSheetResultUID, this.nField001UnitUID, this.nField001FormatUID, this.nField002UnitUID, this.nField002FormatUID, this.nField003UnitUID, this.nField003FormatUID, this.nField004UnitUID, this.nField004FormatUID, this.nField005UnitUID, this.nField005FormatUID, this.nField006UnitUID, this.nField006FormatUID, this.nField007UnitUID, this.nField007FormatUID, this.nField008UnitUID, this.nField008FormatUID, this.nField009UnitUID, this.nField009FormatUID, this.nField010UnitUID, this.nField010FormatUID, this.nField011UnitUID, this.nField011FormatUID, this.nField012UnitUID, this.nField012FormatUID, this.nField013UnitUID, this.nField013FormatUID, this.nField014UnitUID, this.nField014FormatUID, this.nField015UnitUID, this.nField015FormatUID, this.nField016UnitUID, this.nField016FormatUID, this.nField017UnitUID, this.nField017FormatUID, this.nField018UnitUID, this.nField018FormatUID, this.nField019UnitUID, this.nField019FormatUID, this.nField020UnitUID, this.nField020FormatUID, this.nField021UnitUID, this.nField021FormatUID, this.nField022UnitUID, this.nField022FormatUID, this.nField023UnitUID, this.nField023FormatUID, this.nField024UnitUID, this.nField024FormatUID, this.nField025UnitUID, this.nField025FormatUID, this.nField026UnitUID, this.nField026FormatUID, this.nField027UnitUID, this.nField027FormatUID, this.nField028UnitUID, this.nField028FormatUID, this.nField029UnitUID, this.nField029FormatUID, this.nField030UnitUID, this.nField030FormatUID, this.nField001, this.nField002, this.nField003, this.nField004, this.nField005, this.nField006, this.nField007, this.nField008, this.nField009, this.nField010, this.nField011, this.nField012, this.nField013, this.nField014, this.nField015, this.nField016, this.nField017, this.nField018, this.nField019, this.nField020, this.nField021, this.nField022, this.nField023, this.nField024, this.nField025, this.nField026, this.nField027, this.nField028, this.nField029, this.nField030, this.cField001, this.cField002, this.cField003, this.cField004, this.cField005, this.cField006, this.cField007, this.cField008, this.cField009, this.cField010, this.cField011, this.cField012, this.cField013, this.cField014, this.cField015, this.cField016, this.cField017, this.cField018, this.cField019, this.cField020, this.cField021, this.cField022, this.cField023, this.cField024, this.cField025, this.cField026, this.cField027, this.cField028, this.cField029, this.cField030, this.cField031, this.cField032, this.cField033, this.cField034, this.cField035, this.cField036, this.cField037, this.cField038, this.cField039, this.cField040, this.cField041, this.cField042, this.cField043, this.cField044, this.cField045, this.cField046, this.cField047, this.cField048, this.cField049, this.cField050, this.lField001, this.lField002, this.lField003, this.lField004, this.lField005, this.tField001, this.tField002, this.tField003, this.tField004, this.tField005, mField001, mField002, mField003, this.lActive, this.lDeleted, this.lApproved, this.lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return true;
		}

    internal override byte Delete(CymeToDataContext db)
		{
			byte? RetVal = 0;
      db.spl_CallSheetResultEx_DELETE(this.nCallSheetResultExUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref RetVal);
			return RetVal.Value;
		}
		
		
		[Column(Storage="_nCallSheetResultExUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
    [System.ComponentModel.DataAnnotations.Required]
		public System.Guid nCallSheetResultExUID
		{
			get
			{
				return this._nCallSheetResultExUID;
			}
			set
			{
				if ((this._nCallSheetResultExUID != value))
				{
					this.SendPropertyChanging();
					this._nCallSheetResultExUID = value;
					this.SendPropertyChanged("nCallSheetResultExUID");
				}
			}
		}
		
		[Column(Storage="_nCallSheetResultUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
    [ForeignKey("CallSheetResult", "CallSheetResults", "nCallSheetResultUID")]
    [System.ComponentModel.DataAnnotations.Required]
		public System.Guid nCallSheetResultUID
		{
			get
			{
				return this._nCallSheetResultUID;
			}
			set
			{
				if ((this._nCallSheetResultUID != value))
				{
					this.SendPropertyChanging();
					this._nCallSheetResultUID = value;
					this.SendPropertyChanged("nCallSheetResultUID");
				}
			}
		}
		
		[Column(Storage="_nField001UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField001UnitUID
		{
			get
			{
				return this._nField001UnitUID;
			}
			set
			{
				if ((this._nField001UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField001UnitUID = value;
					this.SendPropertyChanged("nField001UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField001FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField001FormatUID
		{
			get
			{
				return this._nField001FormatUID;
			}
			set
			{
				if ((this._nField001FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField001FormatUID = value;
					this.SendPropertyChanged("nField001FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField002UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField002UnitUID
		{
			get
			{
				return this._nField002UnitUID;
			}
			set
			{
				if ((this._nField002UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField002UnitUID = value;
					this.SendPropertyChanged("nField002UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField002FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField002FormatUID
		{
			get
			{
				return this._nField002FormatUID;
			}
			set
			{
				if ((this._nField002FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField002FormatUID = value;
					this.SendPropertyChanged("nField002FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField003UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField003UnitUID
		{
			get
			{
				return this._nField003UnitUID;
			}
			set
			{
				if ((this._nField003UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField003UnitUID = value;
					this.SendPropertyChanged("nField003UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField003FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField003FormatUID
		{
			get
			{
				return this._nField003FormatUID;
			}
			set
			{
				if ((this._nField003FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField003FormatUID = value;
					this.SendPropertyChanged("nField003FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField004UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField004UnitUID
		{
			get
			{
				return this._nField004UnitUID;
			}
			set
			{
				if ((this._nField004UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField004UnitUID = value;
					this.SendPropertyChanged("nField004UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField004FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField004FormatUID
		{
			get
			{
				return this._nField004FormatUID;
			}
			set
			{
				if ((this._nField004FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField004FormatUID = value;
					this.SendPropertyChanged("nField004FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField005UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField005UnitUID
		{
			get
			{
				return this._nField005UnitUID;
			}
			set
			{
				if ((this._nField005UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField005UnitUID = value;
					this.SendPropertyChanged("nField005UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField005FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField005FormatUID
		{
			get
			{
				return this._nField005FormatUID;
			}
			set
			{
				if ((this._nField005FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField005FormatUID = value;
					this.SendPropertyChanged("nField005FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField006UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField006UnitUID
		{
			get
			{
				return this._nField006UnitUID;
			}
			set
			{
				if ((this._nField006UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField006UnitUID = value;
					this.SendPropertyChanged("nField006UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField006FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField006FormatUID
		{
			get
			{
				return this._nField006FormatUID;
			}
			set
			{
				if ((this._nField006FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField006FormatUID = value;
					this.SendPropertyChanged("nField006FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField007UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField007UnitUID
		{
			get
			{
				return this._nField007UnitUID;
			}
			set
			{
				if ((this._nField007UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField007UnitUID = value;
					this.SendPropertyChanged("nField007UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField007FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField007FormatUID
		{
			get
			{
				return this._nField007FormatUID;
			}
			set
			{
				if ((this._nField007FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField007FormatUID = value;
					this.SendPropertyChanged("nField007FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField008UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField008UnitUID
		{
			get
			{
				return this._nField008UnitUID;
			}
			set
			{
				if ((this._nField008UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField008UnitUID = value;
					this.SendPropertyChanged("nField008UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField008FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField008FormatUID
		{
			get
			{
				return this._nField008FormatUID;
			}
			set
			{
				if ((this._nField008FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField008FormatUID = value;
					this.SendPropertyChanged("nField008FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField009UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField009UnitUID
		{
			get
			{
				return this._nField009UnitUID;
			}
			set
			{
				if ((this._nField009UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField009UnitUID = value;
					this.SendPropertyChanged("nField009UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField009FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField009FormatUID
		{
			get
			{
				return this._nField009FormatUID;
			}
			set
			{
				if ((this._nField009FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField009FormatUID = value;
					this.SendPropertyChanged("nField009FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField010UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField010UnitUID
		{
			get
			{
				return this._nField010UnitUID;
			}
			set
			{
				if ((this._nField010UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField010UnitUID = value;
					this.SendPropertyChanged("nField010UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField010FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField010FormatUID
		{
			get
			{
				return this._nField010FormatUID;
			}
			set
			{
				if ((this._nField010FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField010FormatUID = value;
					this.SendPropertyChanged("nField010FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField011UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField011UnitUID
		{
			get
			{
				return this._nField011UnitUID;
			}
			set
			{
				if ((this._nField011UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField011UnitUID = value;
					this.SendPropertyChanged("nField011UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField011FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField011FormatUID
		{
			get
			{
				return this._nField011FormatUID;
			}
			set
			{
				if ((this._nField011FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField011FormatUID = value;
					this.SendPropertyChanged("nField011FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField012UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField012UnitUID
		{
			get
			{
				return this._nField012UnitUID;
			}
			set
			{
				if ((this._nField012UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField012UnitUID = value;
					this.SendPropertyChanged("nField012UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField012FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField012FormatUID
		{
			get
			{
				return this._nField012FormatUID;
			}
			set
			{
				if ((this._nField012FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField012FormatUID = value;
					this.SendPropertyChanged("nField012FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField013UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField013UnitUID
		{
			get
			{
				return this._nField013UnitUID;
			}
			set
			{
				if ((this._nField013UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField013UnitUID = value;
					this.SendPropertyChanged("nField013UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField013FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField013FormatUID
		{
			get
			{
				return this._nField013FormatUID;
			}
			set
			{
				if ((this._nField013FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField013FormatUID = value;
					this.SendPropertyChanged("nField013FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField014UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField014UnitUID
		{
			get
			{
				return this._nField014UnitUID;
			}
			set
			{
				if ((this._nField014UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField014UnitUID = value;
					this.SendPropertyChanged("nField014UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField014FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField014FormatUID
		{
			get
			{
				return this._nField014FormatUID;
			}
			set
			{
				if ((this._nField014FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField014FormatUID = value;
					this.SendPropertyChanged("nField014FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField015UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField015UnitUID
		{
			get
			{
				return this._nField015UnitUID;
			}
			set
			{
				if ((this._nField015UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField015UnitUID = value;
					this.SendPropertyChanged("nField015UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField015FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField015FormatUID
		{
			get
			{
				return this._nField015FormatUID;
			}
			set
			{
				if ((this._nField015FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField015FormatUID = value;
					this.SendPropertyChanged("nField015FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField016UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField016UnitUID
		{
			get
			{
				return this._nField016UnitUID;
			}
			set
			{
				if ((this._nField016UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField016UnitUID = value;
					this.SendPropertyChanged("nField016UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField016FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField016FormatUID
		{
			get
			{
				return this._nField016FormatUID;
			}
			set
			{
				if ((this._nField016FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField016FormatUID = value;
					this.SendPropertyChanged("nField016FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField017UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField017UnitUID
		{
			get
			{
				return this._nField017UnitUID;
			}
			set
			{
				if ((this._nField017UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField017UnitUID = value;
					this.SendPropertyChanged("nField017UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField017FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField017FormatUID
		{
			get
			{
				return this._nField017FormatUID;
			}
			set
			{
				if ((this._nField017FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField017FormatUID = value;
					this.SendPropertyChanged("nField017FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField018UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField018UnitUID
		{
			get
			{
				return this._nField018UnitUID;
			}
			set
			{
				if ((this._nField018UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField018UnitUID = value;
					this.SendPropertyChanged("nField018UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField018FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField018FormatUID
		{
			get
			{
				return this._nField018FormatUID;
			}
			set
			{
				if ((this._nField018FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField018FormatUID = value;
					this.SendPropertyChanged("nField018FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField019UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField019UnitUID
		{
			get
			{
				return this._nField019UnitUID;
			}
			set
			{
				if ((this._nField019UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField019UnitUID = value;
					this.SendPropertyChanged("nField019UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField019FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField019FormatUID
		{
			get
			{
				return this._nField019FormatUID;
			}
			set
			{
				if ((this._nField019FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField019FormatUID = value;
					this.SendPropertyChanged("nField019FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField020UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField020UnitUID
		{
			get
			{
				return this._nField020UnitUID;
			}
			set
			{
				if ((this._nField020UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField020UnitUID = value;
					this.SendPropertyChanged("nField020UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField020FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField020FormatUID
		{
			get
			{
				return this._nField020FormatUID;
			}
			set
			{
				if ((this._nField020FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField020FormatUID = value;
					this.SendPropertyChanged("nField020FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField021UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField021UnitUID
		{
			get
			{
				return this._nField021UnitUID;
			}
			set
			{
				if ((this._nField021UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField021UnitUID = value;
					this.SendPropertyChanged("nField021UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField021FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField021FormatUID
		{
			get
			{
				return this._nField021FormatUID;
			}
			set
			{
				if ((this._nField021FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField021FormatUID = value;
					this.SendPropertyChanged("nField021FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField022UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField022UnitUID
		{
			get
			{
				return this._nField022UnitUID;
			}
			set
			{
				if ((this._nField022UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField022UnitUID = value;
					this.SendPropertyChanged("nField022UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField022FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField022FormatUID
		{
			get
			{
				return this._nField022FormatUID;
			}
			set
			{
				if ((this._nField022FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField022FormatUID = value;
					this.SendPropertyChanged("nField022FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField023UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField023UnitUID
		{
			get
			{
				return this._nField023UnitUID;
			}
			set
			{
				if ((this._nField023UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField023UnitUID = value;
					this.SendPropertyChanged("nField023UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField023FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField023FormatUID
		{
			get
			{
				return this._nField023FormatUID;
			}
			set
			{
				if ((this._nField023FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField023FormatUID = value;
					this.SendPropertyChanged("nField023FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField024UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField024UnitUID
		{
			get
			{
				return this._nField024UnitUID;
			}
			set
			{
				if ((this._nField024UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField024UnitUID = value;
					this.SendPropertyChanged("nField024UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField024FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField024FormatUID
		{
			get
			{
				return this._nField024FormatUID;
			}
			set
			{
				if ((this._nField024FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField024FormatUID = value;
					this.SendPropertyChanged("nField024FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField025UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField025UnitUID
		{
			get
			{
				return this._nField025UnitUID;
			}
			set
			{
				if ((this._nField025UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField025UnitUID = value;
					this.SendPropertyChanged("nField025UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField025FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField025FormatUID
		{
			get
			{
				return this._nField025FormatUID;
			}
			set
			{
				if ((this._nField025FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField025FormatUID = value;
					this.SendPropertyChanged("nField025FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField026UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField026UnitUID
		{
			get
			{
				return this._nField026UnitUID;
			}
			set
			{
				if ((this._nField026UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField026UnitUID = value;
					this.SendPropertyChanged("nField026UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField026FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField026FormatUID
		{
			get
			{
				return this._nField026FormatUID;
			}
			set
			{
				if ((this._nField026FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField026FormatUID = value;
					this.SendPropertyChanged("nField026FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField027UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField027UnitUID
		{
			get
			{
				return this._nField027UnitUID;
			}
			set
			{
				if ((this._nField027UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField027UnitUID = value;
					this.SendPropertyChanged("nField027UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField027FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField027FormatUID
		{
			get
			{
				return this._nField027FormatUID;
			}
			set
			{
				if ((this._nField027FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField027FormatUID = value;
					this.SendPropertyChanged("nField027FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField028UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField028UnitUID
		{
			get
			{
				return this._nField028UnitUID;
			}
			set
			{
				if ((this._nField028UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField028UnitUID = value;
					this.SendPropertyChanged("nField028UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField028FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField028FormatUID
		{
			get
			{
				return this._nField028FormatUID;
			}
			set
			{
				if ((this._nField028FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField028FormatUID = value;
					this.SendPropertyChanged("nField028FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField029UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField029UnitUID
		{
			get
			{
				return this._nField029UnitUID;
			}
			set
			{
				if ((this._nField029UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField029UnitUID = value;
					this.SendPropertyChanged("nField029UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField029FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField029FormatUID
		{
			get
			{
				return this._nField029FormatUID;
			}
			set
			{
				if ((this._nField029FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField029FormatUID = value;
					this.SendPropertyChanged("nField029FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField030UnitUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<System.Guid> nField030UnitUID
		{
			get
			{
				return this._nField030UnitUID;
			}
			set
			{
				if ((this._nField030UnitUID != value))
				{
					this.SendPropertyChanging();
					this._nField030UnitUID = value;
					this.SendPropertyChanged("nField030UnitUID");
				}
			}
		}
		
		[Column(Storage="_nField030FormatUID", DbType="UniqueIdentifier", CanBeNull=true)]
    [ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<System.Guid> nField030FormatUID
		{
			get
			{
				return this._nField030FormatUID;
			}
			set
			{
				if ((this._nField030FormatUID != value))
				{
					this.SendPropertyChanging();
					this._nField030FormatUID = value;
					this.SendPropertyChanged("nField030FormatUID");
				}
			}
		}
		
		[Column(Storage="_nField001", DbType="Float")]
		public System.Nullable<double> nField001
		{
			get
			{
				return this._nField001;
			}
			set
			{
				if ((this._nField001 != value))
				{
					this.SendPropertyChanging();
					this._nField001 = value;
					this.SendPropertyChanged("nField001");
				}
			}
		}
		
		[Column(Storage="_nField002", DbType="Float")]
		public System.Nullable<double> nField002
		{
			get
			{
				return this._nField002;
			}
			set
			{
				if ((this._nField002 != value))
				{
					this.SendPropertyChanging();
					this._nField002 = value;
					this.SendPropertyChanged("nField002");
				}
			}
		}
		
		[Column(Storage="_nField003", DbType="Float")]
		public System.Nullable<double> nField003
		{
			get
			{
				return this._nField003;
			}
			set
			{
				if ((this._nField003 != value))
				{
					this.SendPropertyChanging();
					this._nField003 = value;
					this.SendPropertyChanged("nField003");
				}
			}
		}
		
		[Column(Storage="_nField004", DbType="Float")]
		public System.Nullable<double> nField004
		{
			get
			{
				return this._nField004;
			}
			set
			{
				if ((this._nField004 != value))
				{
					this.SendPropertyChanging();
					this._nField004 = value;
					this.SendPropertyChanged("nField004");
				}
			}
		}
		
		[Column(Storage="_nField005", DbType="Float")]
		public System.Nullable<double> nField005
		{
			get
			{
				return this._nField005;
			}
			set
			{
				if ((this._nField005 != value))
				{
					this.SendPropertyChanging();
					this._nField005 = value;
					this.SendPropertyChanged("nField005");
				}
			}
		}
		
		[Column(Storage="_nField006", DbType="Float")]
		public System.Nullable<double> nField006
		{
			get
			{
				return this._nField006;
			}
			set
			{
				if ((this._nField006 != value))
				{
					this.SendPropertyChanging();
					this._nField006 = value;
					this.SendPropertyChanged("nField006");
				}
			}
		}
		
		[Column(Storage="_nField007", DbType="Float")]
		public System.Nullable<double> nField007
		{
			get
			{
				return this._nField007;
			}
			set
			{
				if ((this._nField007 != value))
				{
					this.SendPropertyChanging();
					this._nField007 = value;
					this.SendPropertyChanged("nField007");
				}
			}
		}
		
		[Column(Storage="_nField008", DbType="Float")]
		public System.Nullable<double> nField008
		{
			get
			{
				return this._nField008;
			}
			set
			{
				if ((this._nField008 != value))
				{
					this.SendPropertyChanging();
					this._nField008 = value;
					this.SendPropertyChanged("nField008");
				}
			}
		}
		
		[Column(Storage="_nField009", DbType="Float")]
		public System.Nullable<double> nField009
		{
			get
			{
				return this._nField009;
			}
			set
			{
				if ((this._nField009 != value))
				{
					this.SendPropertyChanging();
					this._nField009 = value;
					this.SendPropertyChanged("nField009");
				}
			}
		}
		
		[Column(Storage="_nField010", DbType="Float")]
		public System.Nullable<double> nField010
		{
			get
			{
				return this._nField010;
			}
			set
			{
				if ((this._nField010 != value))
				{
					this.SendPropertyChanging();
					this._nField010 = value;
					this.SendPropertyChanged("nField010");
				}
			}
		}
		
		[Column(Storage="_nField011", DbType="Float")]
		public System.Nullable<double> nField011
		{
			get
			{
				return this._nField011;
			}
			set
			{
				if ((this._nField011 != value))
				{
					this.SendPropertyChanging();
					this._nField011 = value;
					this.SendPropertyChanged("nField011");
				}
			}
		}
		
		[Column(Storage="_nField012", DbType="Float")]
		public System.Nullable<double> nField012
		{
			get
			{
				return this._nField012;
			}
			set
			{
				if ((this._nField012 != value))
				{
					this.SendPropertyChanging();
					this._nField012 = value;
					this.SendPropertyChanged("nField012");
				}
			}
		}
		
		[Column(Storage="_nField013", DbType="Float")]
		public System.Nullable<double> nField013
		{
			get
			{
				return this._nField013;
			}
			set
			{
				if ((this._nField013 != value))
				{
					this.SendPropertyChanging();
					this._nField013 = value;
					this.SendPropertyChanged("nField013");
				}
			}
		}
		
		[Column(Storage="_nField014", DbType="Float")]
		public System.Nullable<double> nField014
		{
			get
			{
				return this._nField014;
			}
			set
			{
				if ((this._nField014 != value))
				{
					this.SendPropertyChanging();
					this._nField014 = value;
					this.SendPropertyChanged("nField014");
				}
			}
		}
		
		[Column(Storage="_nField015", DbType="Float")]
		public System.Nullable<double> nField015
		{
			get
			{
				return this._nField015;
			}
			set
			{
				if ((this._nField015 != value))
				{
					this.SendPropertyChanging();
					this._nField015 = value;
					this.SendPropertyChanged("nField015");
				}
			}
		}
		
		[Column(Storage="_nField016", DbType="Float")]
		public System.Nullable<double> nField016
		{
			get
			{
				return this._nField016;
			}
			set
			{
				if ((this._nField016 != value))
				{
					this.SendPropertyChanging();
					this._nField016 = value;
					this.SendPropertyChanged("nField016");
				}
			}
		}
		
		[Column(Storage="_nField017", DbType="Float")]
		public System.Nullable<double> nField017
		{
			get
			{
				return this._nField017;
			}
			set
			{
				if ((this._nField017 != value))
				{
					this.SendPropertyChanging();
					this._nField017 = value;
					this.SendPropertyChanged("nField017");
				}
			}
		}
		
		[Column(Storage="_nField018", DbType="Float")]
		public System.Nullable<double> nField018
		{
			get
			{
				return this._nField018;
			}
			set
			{
				if ((this._nField018 != value))
				{
					this.SendPropertyChanging();
					this._nField018 = value;
					this.SendPropertyChanged("nField018");
				}
			}
		}
		
		[Column(Storage="_nField019", DbType="Float")]
		public System.Nullable<double> nField019
		{
			get
			{
				return this._nField019;
			}
			set
			{
				if ((this._nField019 != value))
				{
					this.SendPropertyChanging();
					this._nField019 = value;
					this.SendPropertyChanged("nField019");
				}
			}
		}
		
		[Column(Storage="_nField020", DbType="Float")]
		public System.Nullable<double> nField020
		{
			get
			{
				return this._nField020;
			}
			set
			{
				if ((this._nField020 != value))
				{
					this.SendPropertyChanging();
					this._nField020 = value;
					this.SendPropertyChanged("nField020");
				}
			}
		}
		
		[Column(Storage="_nField021", DbType="Float")]
		public System.Nullable<double> nField021
		{
			get
			{
				return this._nField021;
			}
			set
			{
				if ((this._nField021 != value))
				{
					this.SendPropertyChanging();
					this._nField021 = value;
					this.SendPropertyChanged("nField021");
				}
			}
		}
		
		[Column(Storage="_nField022", DbType="Float")]
		public System.Nullable<double> nField022
		{
			get
			{
				return this._nField022;
			}
			set
			{
				if ((this._nField022 != value))
				{
					this.SendPropertyChanging();
					this._nField022 = value;
					this.SendPropertyChanged("nField022");
				}
			}
		}
		
		[Column(Storage="_nField023", DbType="Float")]
		public System.Nullable<double> nField023
		{
			get
			{
				return this._nField023;
			}
			set
			{
				if ((this._nField023 != value))
				{
					this.SendPropertyChanging();
					this._nField023 = value;
					this.SendPropertyChanged("nField023");
				}
			}
		}
		
		[Column(Storage="_nField024", DbType="Float")]
		public System.Nullable<double> nField024
		{
			get
			{
				return this._nField024;
			}
			set
			{
				if ((this._nField024 != value))
				{
					this.SendPropertyChanging();
					this._nField024 = value;
					this.SendPropertyChanged("nField024");
				}
			}
		}
		
		[Column(Storage="_nField025", DbType="Float")]
		public System.Nullable<double> nField025
		{
			get
			{
				return this._nField025;
			}
			set
			{
				if ((this._nField025 != value))
				{
					this.SendPropertyChanging();
					this._nField025 = value;
					this.SendPropertyChanged("nField025");
				}
			}
		}
		
		[Column(Storage="_nField026", DbType="Float")]
		public System.Nullable<double> nField026
		{
			get
			{
				return this._nField026;
			}
			set
			{
				if ((this._nField026 != value))
				{
					this.SendPropertyChanging();
					this._nField026 = value;
					this.SendPropertyChanged("nField026");
				}
			}
		}
		
		[Column(Storage="_nField027", DbType="Float")]
		public System.Nullable<double> nField027
		{
			get
			{
				return this._nField027;
			}
			set
			{
				if ((this._nField027 != value))
				{
					this.SendPropertyChanging();
					this._nField027 = value;
					this.SendPropertyChanged("nField027");
				}
			}
		}
		
		[Column(Storage="_nField028", DbType="Float")]
		public System.Nullable<double> nField028
		{
			get
			{
				return this._nField028;
			}
			set
			{
				if ((this._nField028 != value))
				{
					this.SendPropertyChanging();
					this._nField028 = value;
					this.SendPropertyChanged("nField028");
				}
			}
		}
		
		[Column(Storage="_nField029", DbType="Float")]
		public System.Nullable<double> nField029
		{
			get
			{
				return this._nField029;
			}
			set
			{
				if ((this._nField029 != value))
				{
					this.SendPropertyChanging();
					this._nField029 = value;
					this.SendPropertyChanged("nField029");
				}
			}
		}
		
		[Column(Storage="_nField030", DbType="Float")]
		public System.Nullable<double> nField030
		{
			get
			{
				return this._nField030;
			}
			set
			{
				if ((this._nField030 != value))
				{
					this.SendPropertyChanging();
					this._nField030 = value;
					this.SendPropertyChanged("nField030");
				}
			}
		}
		
		[Column(Storage="_cField001", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField001
		{
			get
			{
				return this._cField001;
			}
			set
			{
				if ((this._cField001 != value))
				{
					this.SendPropertyChanging();
					this._cField001 = value;
					this.SendPropertyChanged("cField001");
				}
			}
		}
		
		[Column(Storage="_cField002", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField002
		{
			get
			{
				return this._cField002;
			}
			set
			{
				if ((this._cField002 != value))
				{
					this.SendPropertyChanging();
					this._cField002 = value;
					this.SendPropertyChanged("cField002");
				}
			}
		}
		
		[Column(Storage="_cField003", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField003
		{
			get
			{
				return this._cField003;
			}
			set
			{
				if ((this._cField003 != value))
				{
					this.SendPropertyChanging();
					this._cField003 = value;
					this.SendPropertyChanged("cField003");
				}
			}
		}
		
		[Column(Storage="_cField004", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField004
		{
			get
			{
				return this._cField004;
			}
			set
			{
				if ((this._cField004 != value))
				{
					this.SendPropertyChanging();
					this._cField004 = value;
					this.SendPropertyChanged("cField004");
				}
			}
		}
		
		[Column(Storage="_cField005", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField005
		{
			get
			{
				return this._cField005;
			}
			set
			{
				if ((this._cField005 != value))
				{
					this.SendPropertyChanging();
					this._cField005 = value;
					this.SendPropertyChanged("cField005");
				}
			}
		}
		
		[Column(Storage="_cField006", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField006
		{
			get
			{
				return this._cField006;
			}
			set
			{
				if ((this._cField006 != value))
				{
					this.SendPropertyChanging();
					this._cField006 = value;
					this.SendPropertyChanged("cField006");
				}
			}
		}
		
		[Column(Storage="_cField007", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField007
		{
			get
			{
				return this._cField007;
			}
			set
			{
				if ((this._cField007 != value))
				{
					this.SendPropertyChanging();
					this._cField007 = value;
					this.SendPropertyChanged("cField007");
				}
			}
		}
		
		[Column(Storage="_cField008", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField008
		{
			get
			{
				return this._cField008;
			}
			set
			{
				if ((this._cField008 != value))
				{
					this.SendPropertyChanging();
					this._cField008 = value;
					this.SendPropertyChanged("cField008");
				}
			}
		}
		
		[Column(Storage="_cField009", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField009
		{
			get
			{
				return this._cField009;
			}
			set
			{
				if ((this._cField009 != value))
				{
					this.SendPropertyChanging();
					this._cField009 = value;
					this.SendPropertyChanged("cField009");
				}
			}
		}
		
		[Column(Storage="_cField010", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField010
		{
			get
			{
				return this._cField010;
			}
			set
			{
				if ((this._cField010 != value))
				{
					this.SendPropertyChanging();
					this._cField010 = value;
					this.SendPropertyChanged("cField010");
				}
			}
		}
		
		[Column(Storage="_cField011", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField011
		{
			get
			{
				return this._cField011;
			}
			set
			{
				if ((this._cField011 != value))
				{
					this.SendPropertyChanging();
					this._cField011 = value;
					this.SendPropertyChanged("cField011");
				}
			}
		}
		
		[Column(Storage="_cField012", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField012
		{
			get
			{
				return this._cField012;
			}
			set
			{
				if ((this._cField012 != value))
				{
					this.SendPropertyChanging();
					this._cField012 = value;
					this.SendPropertyChanged("cField012");
				}
			}
		}
		
		[Column(Storage="_cField013", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField013
		{
			get
			{
				return this._cField013;
			}
			set
			{
				if ((this._cField013 != value))
				{
					this.SendPropertyChanging();
					this._cField013 = value;
					this.SendPropertyChanged("cField013");
				}
			}
		}
		
		[Column(Storage="_cField014", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField014
		{
			get
			{
				return this._cField014;
			}
			set
			{
				if ((this._cField014 != value))
				{
					this.SendPropertyChanging();
					this._cField014 = value;
					this.SendPropertyChanged("cField014");
				}
			}
		}
		
		[Column(Storage="_cField015", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField015
		{
			get
			{
				return this._cField015;
			}
			set
			{
				if ((this._cField015 != value))
				{
					this.SendPropertyChanging();
					this._cField015 = value;
					this.SendPropertyChanged("cField015");
				}
			}
		}
		
		[Column(Storage="_cField016", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField016
		{
			get
			{
				return this._cField016;
			}
			set
			{
				if ((this._cField016 != value))
				{
					this.SendPropertyChanging();
					this._cField016 = value;
					this.SendPropertyChanged("cField016");
				}
			}
		}
		
		[Column(Storage="_cField017", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField017
		{
			get
			{
				return this._cField017;
			}
			set
			{
				if ((this._cField017 != value))
				{
					this.SendPropertyChanging();
					this._cField017 = value;
					this.SendPropertyChanged("cField017");
				}
			}
		}
		
		[Column(Storage="_cField018", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField018
		{
			get
			{
				return this._cField018;
			}
			set
			{
				if ((this._cField018 != value))
				{
					this.SendPropertyChanging();
					this._cField018 = value;
					this.SendPropertyChanged("cField018");
				}
			}
		}
		
		[Column(Storage="_cField019", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField019
		{
			get
			{
				return this._cField019;
			}
			set
			{
				if ((this._cField019 != value))
				{
					this.SendPropertyChanging();
					this._cField019 = value;
					this.SendPropertyChanged("cField019");
				}
			}
		}
		
		[Column(Storage="_cField020", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField020
		{
			get
			{
				return this._cField020;
			}
			set
			{
				if ((this._cField020 != value))
				{
					this.SendPropertyChanging();
					this._cField020 = value;
					this.SendPropertyChanged("cField020");
				}
			}
		}
		
		[Column(Storage="_cField021", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField021
		{
			get
			{
				return this._cField021;
			}
			set
			{
				if ((this._cField021 != value))
				{
					this.SendPropertyChanging();
					this._cField021 = value;
					this.SendPropertyChanged("cField021");
				}
			}
		}
		
		[Column(Storage="_cField022", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField022
		{
			get
			{
				return this._cField022;
			}
			set
			{
				if ((this._cField022 != value))
				{
					this.SendPropertyChanging();
					this._cField022 = value;
					this.SendPropertyChanged("cField022");
				}
			}
		}
		
		[Column(Storage="_cField023", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField023
		{
			get
			{
				return this._cField023;
			}
			set
			{
				if ((this._cField023 != value))
				{
					this.SendPropertyChanging();
					this._cField023 = value;
					this.SendPropertyChanged("cField023");
				}
			}
		}
		
		[Column(Storage="_cField024", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField024
		{
			get
			{
				return this._cField024;
			}
			set
			{
				if ((this._cField024 != value))
				{
					this.SendPropertyChanging();
					this._cField024 = value;
					this.SendPropertyChanged("cField024");
				}
			}
		}
		
		[Column(Storage="_cField025", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField025
		{
			get
			{
				return this._cField025;
			}
			set
			{
				if ((this._cField025 != value))
				{
					this.SendPropertyChanging();
					this._cField025 = value;
					this.SendPropertyChanged("cField025");
				}
			}
		}
		
		[Column(Storage="_cField026", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField026
		{
			get
			{
				return this._cField026;
			}
			set
			{
				if ((this._cField026 != value))
				{
					this.SendPropertyChanging();
					this._cField026 = value;
					this.SendPropertyChanged("cField026");
				}
			}
		}
		
		[Column(Storage="_cField027", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField027
		{
			get
			{
				return this._cField027;
			}
			set
			{
				if ((this._cField027 != value))
				{
					this.SendPropertyChanging();
					this._cField027 = value;
					this.SendPropertyChanged("cField027");
				}
			}
		}
		
		[Column(Storage="_cField028", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField028
		{
			get
			{
				return this._cField028;
			}
			set
			{
				if ((this._cField028 != value))
				{
					this.SendPropertyChanging();
					this._cField028 = value;
					this.SendPropertyChanged("cField028");
				}
			}
		}
		
		[Column(Storage="_cField029", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField029
		{
			get
			{
				return this._cField029;
			}
			set
			{
				if ((this._cField029 != value))
				{
					this.SendPropertyChanging();
					this._cField029 = value;
					this.SendPropertyChanged("cField029");
				}
			}
		}
		
		[Column(Storage="_cField030", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField030
		{
			get
			{
				return this._cField030;
			}
			set
			{
				if ((this._cField030 != value))
				{
					this.SendPropertyChanging();
					this._cField030 = value;
					this.SendPropertyChanged("cField030");
				}
			}
		}
		
		[Column(Storage="_cField031", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField031
		{
			get
			{
				return this._cField031;
			}
			set
			{
				if ((this._cField031 != value))
				{
					this.SendPropertyChanging();
					this._cField031 = value;
					this.SendPropertyChanged("cField031");
				}
			}
		}
		
		[Column(Storage="_cField032", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField032
		{
			get
			{
				return this._cField032;
			}
			set
			{
				if ((this._cField032 != value))
				{
					this.SendPropertyChanging();
					this._cField032 = value;
					this.SendPropertyChanged("cField032");
				}
			}
		}
		
		[Column(Storage="_cField033", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField033
		{
			get
			{
				return this._cField033;
			}
			set
			{
				if ((this._cField033 != value))
				{
					this.SendPropertyChanging();
					this._cField033 = value;
					this.SendPropertyChanged("cField033");
				}
			}
		}
		
		[Column(Storage="_cField034", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField034
		{
			get
			{
				return this._cField034;
			}
			set
			{
				if ((this._cField034 != value))
				{
					this.SendPropertyChanging();
					this._cField034 = value;
					this.SendPropertyChanged("cField034");
				}
			}
		}
		
		[Column(Storage="_cField035", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField035
		{
			get
			{
				return this._cField035;
			}
			set
			{
				if ((this._cField035 != value))
				{
					this.SendPropertyChanging();
					this._cField035 = value;
					this.SendPropertyChanged("cField035");
				}
			}
		}
		
		[Column(Storage="_cField036", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField036
		{
			get
			{
				return this._cField036;
			}
			set
			{
				if ((this._cField036 != value))
				{
					this.SendPropertyChanging();
					this._cField036 = value;
					this.SendPropertyChanged("cField036");
				}
			}
		}
		
		[Column(Storage="_cField037", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField037
		{
			get
			{
				return this._cField037;
			}
			set
			{
				if ((this._cField037 != value))
				{
					this.SendPropertyChanging();
					this._cField037 = value;
					this.SendPropertyChanged("cField037");
				}
			}
		}
		
		[Column(Storage="_cField038", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField038
		{
			get
			{
				return this._cField038;
			}
			set
			{
				if ((this._cField038 != value))
				{
					this.SendPropertyChanging();
					this._cField038 = value;
					this.SendPropertyChanged("cField038");
				}
			}
		}
		
		[Column(Storage="_cField039", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField039
		{
			get
			{
				return this._cField039;
			}
			set
			{
				if ((this._cField039 != value))
				{
					this.SendPropertyChanging();
					this._cField039 = value;
					this.SendPropertyChanged("cField039");
				}
			}
		}
		
		[Column(Storage="_cField040", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField040
		{
			get
			{
				return this._cField040;
			}
			set
			{
				if ((this._cField040 != value))
				{
					this.SendPropertyChanging();
					this._cField040 = value;
					this.SendPropertyChanged("cField040");
				}
			}
		}
		
		[Column(Storage="_cField041", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField041
		{
			get
			{
				return this._cField041;
			}
			set
			{
				if ((this._cField041 != value))
				{
					this.SendPropertyChanging();
					this._cField041 = value;
					this.SendPropertyChanged("cField041");
				}
			}
		}
		
		[Column(Storage="_cField042", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField042
		{
			get
			{
				return this._cField042;
			}
			set
			{
				if ((this._cField042 != value))
				{
					this.SendPropertyChanging();
					this._cField042 = value;
					this.SendPropertyChanged("cField042");
				}
			}
		}
		
		[Column(Storage="_cField043", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField043
		{
			get
			{
				return this._cField043;
			}
			set
			{
				if ((this._cField043 != value))
				{
					this.SendPropertyChanging();
					this._cField043 = value;
					this.SendPropertyChanged("cField043");
				}
			}
		}
		
		[Column(Storage="_cField044", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField044
		{
			get
			{
				return this._cField044;
			}
			set
			{
				if ((this._cField044 != value))
				{
					this.SendPropertyChanging();
					this._cField044 = value;
					this.SendPropertyChanged("cField044");
				}
			}
		}
		
		[Column(Storage="_cField045", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField045
		{
			get
			{
				return this._cField045;
			}
			set
			{
				if ((this._cField045 != value))
				{
					this.SendPropertyChanging();
					this._cField045 = value;
					this.SendPropertyChanged("cField045");
				}
			}
		}
		
		[Column(Storage="_cField046", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField046
		{
			get
			{
				return this._cField046;
			}
			set
			{
				if ((this._cField046 != value))
				{
					this.SendPropertyChanging();
					this._cField046 = value;
					this.SendPropertyChanged("cField046");
				}
			}
		}
		
		[Column(Storage="_cField047", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField047
		{
			get
			{
				return this._cField047;
			}
			set
			{
				if ((this._cField047 != value))
				{
					this.SendPropertyChanging();
					this._cField047 = value;
					this.SendPropertyChanged("cField047");
				}
			}
		}
		
		[Column(Storage="_cField048", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField048
		{
			get
			{
				return this._cField048;
			}
			set
			{
				if ((this._cField048 != value))
				{
					this.SendPropertyChanging();
					this._cField048 = value;
					this.SendPropertyChanged("cField048");
				}
			}
		}
		
		[Column(Storage="_cField049", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField049
		{
			get
			{
				return this._cField049;
			}
			set
			{
				if ((this._cField049 != value))
				{
					this.SendPropertyChanging();
					this._cField049 = value;
					this.SendPropertyChanged("cField049");
				}
			}
		}
		
		[Column(Storage="_cField050", DbType="NVarChar(255)")]
    [StringLength(255)]
		public string cField050
		{
			get
			{
				return this._cField050;
			}
			set
			{
				if ((this._cField050 != value))
				{
					this.SendPropertyChanging();
					this._cField050 = value;
					this.SendPropertyChanged("cField050");
				}
			}
		}
		
		[Column(Storage="_lField001", DbType="Int")]
		public System.Nullable<int> lField001
		{
			get
			{
				return this._lField001;
			}
			set
			{
				if ((this._lField001 != value))
				{
					this.SendPropertyChanging();
					this._lField001 = value;
					this.SendPropertyChanged("lField001");
				}
			}
		}
		
		[Column(Storage="_lField002", DbType="Int")]
		public System.Nullable<int> lField002
		{
			get
			{
				return this._lField002;
			}
			set
			{
				if ((this._lField002 != value))
				{
					this.SendPropertyChanging();
					this._lField002 = value;
					this.SendPropertyChanged("lField002");
				}
			}
		}
		
		[Column(Storage="_lField003", DbType="Int")]
		public System.Nullable<int> lField003
		{
			get
			{
				return this._lField003;
			}
			set
			{
				if ((this._lField003 != value))
				{
					this.SendPropertyChanging();
					this._lField003 = value;
					this.SendPropertyChanged("lField003");
				}
			}
		}
		
		[Column(Storage="_lField004", DbType="Int")]
		public System.Nullable<int> lField004
		{
			get
			{
				return this._lField004;
			}
			set
			{
				if ((this._lField004 != value))
				{
					this.SendPropertyChanging();
					this._lField004 = value;
					this.SendPropertyChanged("lField004");
				}
			}
		}
		
		[Column(Storage="_lField005", DbType="Int")]
		public System.Nullable<int> lField005
		{
			get
			{
				return this._lField005;
			}
			set
			{
				if ((this._lField005 != value))
				{
					this.SendPropertyChanging();
					this._lField005 = value;
					this.SendPropertyChanged("lField005");
				}
			}
		}
		
		[Column(Storage="_tField001", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField001
		{
			get
			{
				return this._tField001;
			}
			set
			{
				if ((this._tField001 != value))
				{
					this.SendPropertyChanging();
					this._tField001 = value;
					this.SendPropertyChanged("tField001");
				}
			}
		}
		
		[Column(Storage="_tField002", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField002
		{
			get
			{
				return this._tField002;
			}
			set
			{
				if ((this._tField002 != value))
				{
					this.SendPropertyChanging();
					this._tField002 = value;
					this.SendPropertyChanged("tField002");
				}
			}
		}
		
		[Column(Storage="_tField003", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField003
		{
			get
			{
				return this._tField003;
			}
			set
			{
				if ((this._tField003 != value))
				{
					this.SendPropertyChanging();
					this._tField003 = value;
					this.SendPropertyChanged("tField003");
				}
			}
		}
		
		[Column(Storage="_tField004", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField004
		{
			get
			{
				return this._tField004;
			}
			set
			{
				if ((this._tField004 != value))
				{
					this.SendPropertyChanging();
					this._tField004 = value;
					this.SendPropertyChanged("tField004");
				}
			}
		}
		
		[Column(Storage="_tField005", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField005
		{
			get
			{
				return this._tField005;
			}
			set
			{
				if ((this._tField005 != value))
				{
					this.SendPropertyChanging();
					this._tField005 = value;
					this.SendPropertyChanged("tField005");
				}
			}
		}
		
		[Column(Storage="_mField001", DbType="NVarChar(MAX)")]
		public string mField001
		{
			get
			{
				return this._mField001;
			}
			set
			{
				if ((this._mField001 != value))
				{
					this.SendPropertyChanging();
					this._mField001 = value;
					this.SendPropertyChanged("mField001");
				}
			}
		}
		
		[Column(Storage="_mField002", DbType="NVarChar(MAX)")]
		public string mField002
		{
			get
			{
				return this._mField002;
			}
			set
			{
				if ((this._mField002 != value))
				{
					this.SendPropertyChanging();
					this._mField002 = value;
					this.SendPropertyChanged("mField002");
				}
			}
		}
		
		[Column(Storage="_mField003", DbType="NVarChar(MAX)")]
		public string mField003
		{
			get
			{
				return this._mField003;
			}
			set
			{
				if ((this._mField003 != value))
				{
					this.SendPropertyChanging();
					this._mField003 = value;
					this.SendPropertyChanged("mField003");
				}
			}
		}

		[Column(Storage = "_lActive", DbType = "Int NOT NULL")]
    [System.ComponentModel.DataAnnotations.Required]
    public override int lActive
		{
			get
			{
				return this._lActive;
			}
			set
			{
        if (this._lActive != value)
				{
					this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged("lActive");
				}
			}
		}

		[Column(Storage = "_lDeleted", DbType = "Int NOT NULL")]
    [System.ComponentModel.DataAnnotations.Required]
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

		[Column(Storage = "_lApproved", DbType = "Int NOT NULL")]
    [System.ComponentModel.DataAnnotations.Required]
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

		[Column(Storage = "_lAdded", DbType = "Int NOT NULL")]
    [System.ComponentModel.DataAnnotations.Required]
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

    [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL")]
    [System.ComponentModel.DataAnnotations.Required]
    public override System.Guid nAddFacilityUID
    {
      get
      {
        return this._nAddFacilityUID;
      }
      set
      {
        if (this._nAddFacilityUID != value)
        {
          this.SendPropertyChanging();
          this._nAddFacilityUID = value;
          this.SendPropertyChanged("nAddFacilityUID");
        }
      }
    }

    [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL")]
    [System.ComponentModel.DataAnnotations.Required]
    public override System.Guid nAddUserUID
    {
      get
      {
        return this._nAddUserUID;
      }
      set
      {
        if (this._nAddUserUID != value)
        {
          this.SendPropertyChanging();
          this._nAddUserUID = value;
          this.SendPropertyChanged("nAddUserUID");
        }
      }
    }

    [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL")]
    [System.ComponentModel.DataAnnotations.Required]
    public override System.DateTime tAddTime
    {
      get
      {
        return this._tAddTime;
      }
      set
      {
        if (this._tAddTime != value)
        {
          this.SendPropertyChanging();
          this._tAddTime = value;
          this.SendPropertyChanged("tAddTime");
        }
      }
    }

    [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL")]
    [System.ComponentModel.DataAnnotations.Required]
    public override System.Guid nUpdateFacilityUID
    {
      get
      {
        return this._nUpdateFacilityUID;
      }
      set
      {
        if (this._nUpdateFacilityUID != value)
        {
          this.SendPropertyChanging();
          this._nUpdateFacilityUID = value;
          this.SendPropertyChanged("nUpdateFacilityUID");
        }
      }
    }

    [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL")]
    [System.ComponentModel.DataAnnotations.Required]
    public override System.Guid nUpdateUserUID
    {
      get
      {
        return this._nUpdateUserUID;
      }
      set
      {
        if (this._nUpdateUserUID != value)
        {
          this.SendPropertyChanging();
          this._nUpdateUserUID = value;
          this.SendPropertyChanged("nUpdateUserUID");
        }
      }
    }

    [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL")]
    [System.ComponentModel.DataAnnotations.Required]
    public override System.DateTime tUpdateTime
    {
      get
      {
        return this._tUpdateTime;
      }
      set
      {
        if (this._tUpdateTime != value)
        {
          this.SendPropertyChanging();
          this._tUpdateTime = value;
          this.SendPropertyChanged("tUpdateTime");
        }
      }
    }

    [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL")]
    [System.ComponentModel.DataAnnotations.Required]
    public override System.DateTime tMobileTime
    {
      get
      {
        return this._tMobileTime;
      }
      set
      {
        if (this._tMobileTime != value)
        {
          this.SendPropertyChanging();
          this._tMobileTime = value;
          this.SendPropertyChanged("tMobileTime");
        }
      }
    }

    [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime")]
    public override System.Nullable<System.DateTime> tSystemUpdateTime
    {
      get
      {
        return this._tSystemUpdateTime;
      }
      set
      {
        if (this._tSystemUpdateTime != value)
        {
          this.SendPropertyChanging();
          this._tSystemUpdateTime = value;
          this.SendPropertyChanged("tSystemUpdateTime");
        }
      }
    }

    [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier")]
    public System.Nullable<System.Guid> nImportUID
    {
      get
      {
        return this._nImportUID;
      }
      set
      {
        if (this._nImportUID != value)
        {
          this.SendPropertyChanging();
          this._nImportUID = value;
          this.SendPropertyChanged("nImportUID");
        }
      }
    }

		[Association(Name="CallSheetResult_CallSheetResultEx", Storage="_CallSheetResult", ThisKey="nCallSheetResultUID", OtherKey="nCallSheetResultUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public CallSheetResult CallSheetResult
		{
			get
			{
				return this._CallSheetResult;
			}
			set
			{
				this._CallSheetResult = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx", Storage="_Field001Format", ThisKey="nField001FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field001Format
		{
			get
			{
				return this._Field001Format;
			}
			set
			{
				this._Field001Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx1", Storage="_Field002Format", ThisKey="nField002FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field002Format
		{
			get
			{
				return this._Field002Format;
			}
			set
			{
				this._Field002Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx2", Storage="_Field003Format", ThisKey="nField003FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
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
		
		[Association(Name="Format_CallSheetResultEx3", Storage="_Field004Format", ThisKey="nField004FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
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
		
		[Association(Name="Format_CallSheetResultEx4", Storage="_Field005Format", ThisKey="nField005FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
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
		
		[Association(Name="Format_CallSheetResultEx5", Storage="_Field006Format", ThisKey="nField006FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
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
		
		[Association(Name="Format_CallSheetResultEx6", Storage="_Field007Format", ThisKey="nField007FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field007Format
		{
			get
			{
				return this._Field007Format;
			}
			set
			{
				this._Field007Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx7", Storage="_Field008Format", ThisKey="nField008FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field008Format
		{
			get
			{
				return this._Field008Format;
			}
			set
			{
				this._Field008Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx8", Storage="_Field009Format", ThisKey="nField009FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field009Format
		{
			get
			{
				return this._Field009Format;
			}
			set
			{
				this._Field009Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx9", Storage="_Field010Format", ThisKey="nField010FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field010Format
		{
			get
			{
				return this._Field010Format;
			}
			set
			{
				this._Field010Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx10", Storage="_Field011Format", ThisKey="nField011FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field011Format
		{
			get
			{
				return this._Field011Format;
			}
			set
			{
				this._Field011Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx11", Storage="_Field012Format", ThisKey="nField012FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field012Format
		{
			get
			{
				return this._Field012Format;
			}
			set
			{
				this._Field012Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx12", Storage="_Field013Format", ThisKey="nField013FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field013Format
		{
			get
			{
				return this._Field013Format;
			}
			set
			{
				this._Field013Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx13", Storage="_Field014Format", ThisKey="nField014FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field014Format
		{
			get
			{
				return this._Field014Format;
			}
			set
			{
				this._Field014Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx14", Storage="_Field015Format", ThisKey="nField015FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field015Format
		{
			get
			{
				return this._Field015Format;
			}
			set
			{
				this._Field015Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx15", Storage="_Field016Format", ThisKey="nField016FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field016Format
		{
			get
			{
				return this._Field016Format;
			}
			set
			{
				this._Field016Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx16", Storage="_Field017Format", ThisKey="nField017FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field017Format
		{
			get
			{
				return this._Field017Format;
			}
			set
			{
				this._Field017Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx17", Storage="_Field018Format", ThisKey="nField018FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field018Format
		{
			get
			{
				return this._Field018Format;
			}
			set
			{
				this._Field018Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx18", Storage="_Field019Format", ThisKey="nField019FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field019Format
		{
			get
			{
				return this._Field019Format;
			}
			set
			{
				this._Field019Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx19", Storage="_Field020Format", ThisKey="nField020FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field020Format
		{
			get
			{
				return this._Field020Format;
			}
			set
			{
				this._Field020Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx20", Storage="_Field021Format", ThisKey="nField021FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field021Format
		{
			get
			{
				return this._Field021Format;
			}
			set
			{
				this._Field021Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx21", Storage="_Field022Format", ThisKey="nField022FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field022Format
		{
			get
			{
				return this._Field022Format;
			}
			set
			{
				this._Field022Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx22", Storage="_Field023Format", ThisKey="nField023FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field023Format
		{
			get
			{
				return this._Field023Format;
			}
			set
			{
				this._Field023Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx23", Storage="_Field024Format", ThisKey="nField024FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field024Format
		{
			get
			{
				return this._Field024Format;
			}
			set
			{
				this._Field024Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx24", Storage="_Field025Format", ThisKey="nField025FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field025Format
		{
			get
			{
				return this._Field025Format;
			}
			set
			{
				this._Field025Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx25", Storage="_Field026Format", ThisKey="nField026FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field026Format
		{
			get
			{
				return this._Field026Format;
			}
			set
			{
				this._Field026Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx26", Storage="_Field027Format", ThisKey="nField027FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field027Format
		{
			get
			{
				return this._Field027Format;
			}
			set
			{
				this._Field027Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx27", Storage="_Field028Format", ThisKey="nField028FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field028Format
		{
			get
			{
				return this._Field028Format;
			}
			set
			{
				this._Field028Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx28", Storage="_Field029Format", ThisKey="nField029FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field029Format
		{
			get
			{
				return this._Field029Format;
			}
			set
			{
				this._Field029Format = value;
			}
		}
		
		[Association(Name="Format_CallSheetResultEx29", Storage="_Field030Format", ThisKey="nField030FormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format Field030Format
		{
			get
			{
				return this._Field030Format;
			}
			set
			{
				this._Field030Format = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx", Storage="_Field001Unit", ThisKey="nField001UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field001Unit
		{
			get
			{
				return this._Field001Unit;
			}
			set
			{
				this._Field001Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx1", Storage="_Field002Unit", ThisKey="nField002UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field002Unit
		{
			get
			{
				return this._Field002Unit;
			}
			set
			{
				this._Field002Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx2", Storage="_Field003Unit", ThisKey="nField003UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field003Unit
		{
			get
			{
				return this._Field003Unit;
			}
			set
			{
				this._Field003Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx3", Storage="_Field004Unit", ThisKey="nField004UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field004Unit
		{
			get
			{
				return this._Field004Unit;
			}
			set
			{
				this._Field004Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx4", Storage="_Field005Unit", ThisKey="nField005UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field005Unit
		{
			get
			{
				return this._Field005Unit;
			}
			set
			{
				this._Field005Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx5", Storage="_Field006Unit", ThisKey="nField006UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field006Unit
		{
			get
			{
				return this._Field006Unit;
			}
			set
			{
				this._Field006Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx6", Storage="_Field007Unit", ThisKey="nField007UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field007Unit
		{
			get
			{
				return this._Field007Unit;
			}
			set
			{
				this._Field007Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx7", Storage="_Field008Unit", ThisKey="nField008UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field008Unit
		{
			get
			{
				return this._Field008Unit;
			}
			set
			{
				this._Field008Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx8", Storage="_Field009Unit", ThisKey="nField009UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field009Unit
		{
			get
			{
				return this._Field009Unit;
			}
			set
			{
				this._Field009Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx9", Storage="_Field010Unit", ThisKey="nField010UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field010Unit
		{
			get
			{
				return this._Field010Unit;
			}
			set
			{
				this._Field010Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx10", Storage="_Field011Unit", ThisKey="nField011UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field011Unit
		{
			get
			{
				return this._Field011Unit;
			}
			set
			{
				this._Field011Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx11", Storage="_Field012Unit", ThisKey="nField012UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field012Unit
		{
			get
			{
				return this._Field012Unit;
			}
			set
			{
				this._Field012Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx12", Storage="_Field013Unit", ThisKey="nField013UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field013Unit
		{
			get
			{
				return this._Field013Unit;
			}
			set
			{
				this._Field013Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx13", Storage="_Field014Unit", ThisKey="nField014UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field014Unit
		{
			get
			{
				return this._Field014Unit;
			}
			set
			{
				this._Field014Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx14", Storage="_Field015Unit", ThisKey="nField015UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field015Unit
		{
			get
			{
				return this._Field015Unit;
			}
			set
			{
				this._Field015Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx15", Storage="_Field016Unit", ThisKey="nField016UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field016Unit
		{
			get
			{
				return this._Field016Unit;
			}
			set
			{
				this._Field016Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx16", Storage="_Field017Unit", ThisKey="nField017UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field017Unit
		{
			get
			{
				return this._Field017Unit;
			}
			set
			{
				this._Field017Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx17", Storage="_Field018Unit", ThisKey="nField018UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field018Unit
		{
			get
			{
				return this._Field018Unit;
			}
			set
			{
				this._Field018Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx18", Storage="_Field019Unit", ThisKey="nField019UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field019Unit
		{
			get
			{
				return this._Field019Unit;
			}
			set
			{
				this._Field019Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx19", Storage="_Field020Unit", ThisKey="nField020UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field020Unit
		{
			get
			{
				return this._Field020Unit;
			}
			set
			{
				this._Field020Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx20", Storage="_Field021Unit", ThisKey="nField021UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field021Unit
		{
			get
			{
				return this._Field021Unit;
			}
			set
			{
				this._Field021Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx21", Storage="_Field022Unit", ThisKey="nField022UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field022Unit
		{
			get
			{
				return this._Field022Unit;
			}
			set
			{
				this._Field022Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx22", Storage="_Field023Unit", ThisKey="nField023UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field023Unit
		{
			get
			{
				return this._Field023Unit;
			}
			set
			{
				this._Field023Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx23", Storage="_Field024Unit", ThisKey="nField024UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field024Unit
		{
			get
			{
				return this._Field024Unit;
			}
			set
			{
				this._Field024Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx24", Storage="_Field025Unit", ThisKey="nField025UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field025Unit
		{
			get
			{
				return this._Field025Unit;
			}
			set
			{
				this._Field025Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx25", Storage="_Field026Unit", ThisKey="nField026UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field026Unit
		{
			get
			{
				return this._Field026Unit;
			}
			set
			{
				this._Field026Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx26", Storage="_Field027Unit", ThisKey="nField027UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field027Unit
		{
			get
			{
				return this._Field027Unit;
			}
			set
			{
				this._Field027Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx27", Storage="_Field028Unit", ThisKey="nField028UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field028Unit
		{
			get
			{
				return this._Field028Unit;
			}
			set
			{
				this._Field028Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx28", Storage="_Field029Unit", ThisKey="nField029UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field029Unit
		{
			get
			{
				return this._Field029Unit;
			}
			set
			{
				this._Field029Unit = value;
			}
		}
		
		[Association(Name="Unit_CallSheetResultEx29", Storage="_Field030Unit", ThisKey="nField030UnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
    [ScriptIgnore()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit Field030Unit
		{
			get
			{
				return this._Field030Unit;
			}
			set
			{
				this._Field030Unit = value;
			}
		}

  }
}
