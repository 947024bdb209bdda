/*
 * Maps one row of dbo.ContextElements to a LINQ to SQL entity and runs its reads and writes
 * through the stored procedures on CymeToDataContext. The public Retrieve and GetList overloads
 * open a context, delegate to the internal overloads that take a caller's context, and dispose it
 * on return; callers that already hold a context use the internal overloads directly. Insert and
 * Update first stamp the record through the inherited UpdateControlFields, then pass the property
 * values to the matching procedure. Insert then writes the key the procedure returns back onto the
 * object. Every mapped setter raises change notifications only when the new value differs from the
 * stored one.
 */
namespace bravator.Models { using Helpers; using Models; using System; using System.Collections; using System.Collections.Generic; using System.Data; using System.Data.Linq; using System.Data.Linq.Mapping; using System.Reflection; using System.ComponentModel; using System.ComponentModel.DataAnnotations; using System.Data.Services.Common; using System.Dynamic; using System.Linq; using System.Linq.Expressions; using System.Web; using System.Web.Mvc; using System.Web.Script.Serialization; using GuidHelper; using Newtonsoft.Json; using Newtonsoft.Json.Serialization;
/// <summary>
/// DataServiceKey names nContextElementUID as the data-service key, and Table binds the class to
/// dbo.ContextElements.
/// </summary>
[DataServiceKey("nContextElementUID")]
[Table(Name = "dbo.ContextElements")]
public class ContextElement : MetTrackModel
{
        /// <summary>
        /// Primary key backing field. It holds KnownGuids.GuidNewRecord from the constructor until
        /// Insert overwrites it with the key the procedure returns.
        /// </summary>
        private System.Guid _nContextElementUID;
	
		/// <summary>
		/// Nullable link to a UCIData row; it is also the ThisKey of the UCIData association below.
		/// </summary>
		private System.Nullable<System.Guid> _nUCIDataUID;
	
		private string _cProperty;
	
		private string _cValue;
	
		private string _cDefaultLabel;
	
		private System.Nullable<int> _nWidth;
	
		private string _cForm;
	
		private string _cControl;
	
		private string _cFormat;
	
		private System.Nullable<int> _nStyle;
	
		private System.Nullable<int> _nTextAlign;
	
		/// <summary>
		/// Integer flags. The predicate form of GetList treats a row as live only when lDeleted is
		/// 0 and lActive is nonzero.
		/// </summary>
		private int _lActive;
	
		private int _lDeleted;
	
		private int _lApproved;
	
		private int _lAdded;
	
		/// <summary>
		/// Insert sends only the Add facility and user to its procedure and Update sends only the
		/// Update pair. None of the time fields (tAddTime, tUpdateTime, tMobileTime,
		/// tSystemUpdateTime) are passed by either call.
		/// </summary>
		private System.Guid _nAddFacilityUID;
	
		private System.Guid _nAddUserUID;
	
		private System.DateTime _tAddTime;
	
		private System.Guid _nUpdateFacilityUID;
	
		private System.Guid _nUpdateUserUID;
	
		private System.DateTime _tUpdateTime;
	
		private System.DateTime _tMobileTime;
	
		private System.Nullable<System.DateTime> _tSystemUpdateTime;
	
		private System.Nullable<System.Guid> _nImportUID;


			/// <summary>
			/// Backing field for the UCIData association; its setter only assigns this field.
			/// </summary>
			private UCIData _UCIData;
		/// <summary>
		/// Registering AssociatedMetadataTypeTypeDescriptionProvider lets TypeDescriptor see
		/// attributes declared on a MetadataType class for ContextElement. The static constructor
		/// runs once, before first use of the type.
		/// </summary>
		static ContextElement()
		{
			System.ComponentModel.TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ContextElement)), typeof(ContextElement));
		}

		public ContextElement()
		{
			// New instances carry the KnownGuids.GuidNewRecord key until Insert stores the real
			// one.
			nContextElementUID = KnownGuids.GuidNewRecord;
		}

		/// <summary>
		/// JsonIgnore and ScriptIgnore keep these base-class overrides out of JSON produced by
		/// Json.NET and JavaScriptSerializer.
		/// </summary>
		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override string TableName 
		{
			get
			{
				return "ContextElements";
			}
		}

		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override string PrimaryKeyName 
		{
			get
			{
				return "nContextElementUID";
			}
		}

		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override Guid PrimaryKey
		{
			get { return nContextElementUID; }
		}

		/// <summary>
		/// Gives null when the procedure returns no row, because the internal overload uses
		/// FirstOrDefault.
		/// </summary>
		public static ContextElement Retrieve(System.Guid id)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				return Retrieve(id, db); 
			}
		}

		internal static ContextElement Retrieve(System.Guid id, CymeToDataContext db)
		{
			return db.spl_ContextElements_RETRIEVE(id).FirstOrDefault();
		}

		/// <summary>
		/// The result comes from a list built before the context is disposed. Further LINQ on it
		/// therefore runs in memory, not in SQL.
		/// </summary>
		public static IQueryable<ContextElement> GetList(bool includeInactive = false)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				
				return GetList(includeInactive, db);
			}
		}

		internal static IQueryable<ContextElement> GetList(bool includeInactive, CymeToDataContext db)
		{
					// Convert.ToInt32 passes true as 1 and false as 0 to the procedure. ToList
					// runs the procedure now, while db is still open.
					return db.spl_ContextElements_LIST(Convert.ToInt32(includeInactive)).ToList().AsQueryable();
		}

		/// <summary>
		/// Unlike the other GetList overloads, this one queries the table through LINQ, so the
		/// predicate must be translatable to SQL.
		/// </summary>
		public static IEnumerable<ContextElement> GetList(Expression<Func<ContextElement, bool>> predicate, bool includeInactive = false)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				return GetList(predicate, includeInactive, db);
			}
		}

		internal static IEnumerable<ContextElement> GetList(Expression<Func<ContextElement, bool>> predicate, bool includeInactive, CymeToDataContext db)
		{
			// With includeInactive set, the caller's predicate is the only filter, so deleted and
			// inactive rows come back too.
			if (includeInactive)
			{
				IQueryable<ContextElement> output = db.ContextElements.Where(predicate).Select(ob => ob);
				
				return output.ToList();
			}
			else
			{
				// For example, a row with lActive 2 and lDeleted 0 passes this filter, but a row
				// with lActive 1 and lDeleted 1 does not.
				IQueryable<ContextElement> output = db.ContextElements.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
				
				return output.ToList();

			}
		}

		/// <summary>
		/// Stamps the add fields, calls the insert procedure, and returns the new key. The same key
		/// is also stored on this object.
		/// </summary>
		internal override Guid Insert(CymeToDataContext db)
		{
			
			UpdateControlFields(db, StampType.AddStamp);

			// The procedure's key parameter is a by-ref Guid?, so the sentinel is seeded into a
			// nullable local.
			Guid? nNewContextElementUID = KnownGuids.GuidNewRecord;

			
			db.spl_ContextElements_INSERT(nUCIDataUID, cProperty, cValue, cDefaultLabel, nWidth, cForm, cControl, cFormat, nStyle, nTextAlign, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref nNewContextElementUID);

			// If the procedure leaves the output null, .Value throws InvalidOperationException and
			// the key is left unchanged.
			nContextElementUID = nNewContextElementUID.Value; //new GUID for this record
			
			return (Guid)nNewContextElementUID; //return the new GUID
		}

		/// <summary>
		/// Returns true whenever the procedure call completes; a failure reaches the caller only as
		/// an exception.
		/// </summary>
		internal override bool Update(CymeToDataContext db)
		{
			//standard fields updated for every UPDATE call
			UpdateControlFields(db, StampType.UpdateStamp);

			// nContextElementUID selects the row to change; the other arguments are the new column
			// values.
			db.spl_ContextElements_UPDATE(nContextElementUID, nUCIDataUID, cProperty, cValue, cDefaultLabel, nWidth, cForm, cControl, cFormat, nStyle, nTextAlign, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);

			
			return true;
		}

		

		/// <summary>
		/// Unlike Insert and Update, Delete does not call UpdateControlFields. The procedure
		/// receives whatever nUpdateUserUID and nUpdateFacilityUID currently hold.
		/// </summary>
		internal override byte Delete(CymeToDataContext db)
		{
			byte? output = 0;
			
			// The procedure sets the byte result through the ref argument, which starts at 0. The
			// cast on the next line throws if the procedure leaves it null.
			db.spl_ContextElements_DELETE(nContextElementUID, nUpdateUserUID, nUpdateFacilityUID, ref output);

			return (byte)output;
		}







		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL optimistic-concurrency comparisons.
		/// </summary>
		[Required]
		
		[Column(Storage="_nContextElementUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public Guid nContextElementUID
		{
			get
			{
				return this._nContextElementUID;
			}
			set
			{
				// Same pattern in every mapped setter: equal assignments raise nothing. Otherwise
				// SendPropertyChanging fires before the store and SendPropertyChanged fires after
				// it, with the property name.
				if ((this._nContextElementUID != value))
				{
					this.SendPropertyChanging();
					this._nContextElementUID = value;
					this.SendPropertyChanged("nContextElementUID");
				}
			}
		}



				
		/// <summary>
		/// Nullable column, so a ContextElement may exist without a UCIData row.
		/// </summary>
		[Column(Storage="_nUCIDataUID", DbType="UniqueIdentifier", CanBeNull=true)]
		[ForeignKey("UCIData", "UCIData", "nUCIDataUID")]
		public System.Nullable<Guid> nUCIDataUID
		{
			get
			{
				return this._nUCIDataUID;
			}
			set
			{
				if ((this._nUCIDataUID != value))
				{
					this.SendPropertyChanging();
					this._nUCIDataUID = value;
					this.SendPropertyChanged("nUCIDataUID");
				}
			}
		}

		


		
		/// <summary>
		/// StringLength(50) matches the NVarChar(50) column, so overlong text fails validation
		/// before it reaches the database.
		/// </summary>
		[Column(Storage="_cProperty", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cProperty
		{
			get
			{
				return this._cProperty;
			}
			set
			{
				if ((this._cProperty != value))
				{
					this.SendPropertyChanging();
					this._cProperty = value;
					this.SendPropertyChanged("cProperty");
				}
			}
		}



		
		/// <summary>
		/// NVarChar(MAX) has no length attribute, so cValue has no length validation here.
		/// </summary>
		[Column(Storage="_cValue", DbType="NVarChar(MAX)", CanBeNull=true)]
		public string cValue
		{
			get
			{
				return this._cValue;
			}
			set
			{
				if ((this._cValue != value))
				{
					this.SendPropertyChanging();
					this._cValue = value;
					this.SendPropertyChanged("cValue");
				}
			}
		}



		
		[Column(Storage="_cDefaultLabel", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cDefaultLabel
		{
			get
			{
				return this._cDefaultLabel;
			}
			set
			{
				if ((this._cDefaultLabel != value))
				{
					this.SendPropertyChanging();
					this._cDefaultLabel = value;
					this.SendPropertyChanged("cDefaultLabel");
				}
			}
		}



		
		[Column(Storage="_nWidth", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> nWidth
		{
			get
			{
				return this._nWidth;
			}
			set
			{
				if ((this._nWidth != value))
				{
					this.SendPropertyChanging();
					this._nWidth = value;
					this.SendPropertyChanged("nWidth");
				}
			}
		}



		
		[Column(Storage="_cForm", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cForm
		{
			get
			{
				return this._cForm;
			}
			set
			{
				if ((this._cForm != value))
				{
					this.SendPropertyChanging();
					this._cForm = value;
					this.SendPropertyChanged("cForm");
				}
			}
		}



		
		[Column(Storage="_cControl", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cControl
		{
			get
			{
				return this._cControl;
			}
			set
			{
				if ((this._cControl != value))
				{
					this.SendPropertyChanging();
					this._cControl = value;
					this.SendPropertyChanged("cControl");
				}
			}
		}



		
		[Column(Storage="_cFormat", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cFormat
		{
			get
			{
				return this._cFormat;
			}
			set
			{
				if ((this._cFormat != value))
				{
					this.SendPropertyChanging();
					this._cFormat = value;
					this.SendPropertyChanged("cFormat");
				}
			}
		}



		
		[Column(Storage="_nStyle", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> nStyle
		{
			get
			{
				return this._nStyle;
			}
			set
			{
				if ((this._nStyle != value))
				{
					this.SendPropertyChanging();
					this._nStyle = value;
					this.SendPropertyChanged("nStyle");
				}
			}
		}



		
		[Column(Storage="_nTextAlign", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> nTextAlign
		{
			get
			{
				return this._nTextAlign;
			}
			set
			{
				if ((this._nTextAlign != value))
				{
					this.SendPropertyChanging();
					this._nTextAlign = value;
					this.SendPropertyChanged("nTextAlign");
				}
			}
		}



		/// <summary>
		/// The l and audit properties override base-class members, so base code reads these
		/// per-instance values. Required marks them mandatory for validation.
		/// </summary>
		[Required]
		
		[Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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



		[Required]
		
		[Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		[Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		[Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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


		

		[Required]
		
		[Column(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override Guid nAddFacilityUID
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
		
		[Column(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override Guid nAddUserUID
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



		[Required]
		
		[Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		
		[Column(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override Guid nUpdateFacilityUID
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
		
		[Column(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override Guid nUpdateUserUID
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
		
		[Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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



		[Required]
		
		[Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		/// The only nullable audit time. The insert and update procedures receive none of the time
		/// fields, this one included.
		/// </summary>
		[Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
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
		/// Passed unchanged to both the insert and the update procedures.
		/// </summary>
		[Column(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull=true)]
		public System.Nullable<Guid> nImportUID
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
		/// The association joins nUCIDataUID to the same column on UCIData. JsonIgnore and
		/// ScriptIgnore keep the related object out of serialized output, and EditorBrowsable hides
		/// it from IntelliSense.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="UCIData_ContextElement", Storage="_UCIData", ThisKey="nUCIDataUID", OtherKey="nUCIDataUID", IsForeignKey=true)]
		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public UCIData UCIData
		{
			get
			{
				return this._UCIData;
			}
			set
			{
				// Plain assignment, with no change notification. nUCIDataUID is not updated to
				// match the assigned object.
				this._UCIData = value;
			}
		}
}
}
