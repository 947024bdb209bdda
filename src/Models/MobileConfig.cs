/*
 * Maps one row of the dbo.MobileConfig table to an object through LINQ to SQL attributes and reads
 * and writes it through CymeToDataContext. The public static Retrieve and GetList methods open a
 * short-lived context and pass it to internal overloads, which callers holding their own context
 * can use directly. Insert, Update and Delete take a context, stamp the audit fields through
 * UpdateControlFields where they apply, then call stored procedures with the current property
 * values. A new object carries the new-record key until Insert writes back the key that the insert
 * procedure returns. Each property setter does nothing when the value is unchanged, and otherwise
 * raises SendPropertyChanging before the store and SendPropertyChanged after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;






using System.Data.Services;
using System.Data.Services.Common;






namespace bravator.Models
{
	/// <summary>
	/// DataServiceKey names the entity key for WCF Data Services, and Table binds the class to
	/// dbo.MobileConfig for LINQ to SQL.
	/// </summary>
	[DataServiceKey("nMobileConfigUID")]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MobileConfig")]
	public class MobileConfig : MetTrackModel
	{
		
		/// <summary>
		/// Primary key backing field; the constructor sets it to the new-record marker and Insert
		/// replaces that with the stored key.
		/// </summary>
		private System.Guid _nMobileConfigUID;
		
		private string _cCheckOutDirectory;
		
		private string _cCheckInDirectory;
		
		private string _cMetCalSharedFilesDirectory;
		
		/// <summary>
		/// The l-prefixed ints are Int NOT NULL columns; GetList counts a row as current when
		/// lActive is nonzero and lDeleted is 0.
		/// </summary>
		private int _lReceivingOnSite;
		
		private int _lUserCertificate;
		
		private string _cUserCertificateFile;
		
		private string _cUserCertificatePassword;
		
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
		
		
		/// <summary>
		/// Runs once before the type is first used; it registers a provider so TypeDescriptor-based
		/// readers such as data annotation validation also see attributes from any MetadataType
		/// class tied to this type.
		/// </summary>
		static MobileConfig()
		{
			System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(MobileConfig)), typeof(MobileConfig));
		}
		

		public MobileConfig()
		{
			// The key is set through the property, not the field, so the change notifications fire
			// for it too.
			this.nMobileConfigUID = GuidHelper.KnownGuids.GuidNewRecord;
		}

		/// <summary>
		/// JsonIgnore hides the member from Json.NET and ScriptIgnore hides it from
		/// JavaScriptSerializer, so these bookkeeping values never appear in serialized output.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute(), ScriptIgnore()]
		public override string TableName
		{
			get { return "MobileConfig"; }
		}
		
		[global::Newtonsoft.Json.JsonIgnoreAttribute(), ScriptIgnore()]
		public override string PrimaryKeyName
		{
			get { return "nMobileConfigUID"; }
		}
		
		[global::Newtonsoft.Json.JsonIgnoreAttribute(), ScriptIgnore()]
		public override System.Guid PrimaryKey
		{
			get { return this.nMobileConfigUID; }
		}
		
		
		/// <summary>
		/// Returns null when no row matches; the context is disposed once the object is returned.
		/// </summary>
		public static MobileConfig Retrieve(System.Guid id)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				return Retrieve(id, db);
			}
		}

		internal static MobileConfig Retrieve(System.Guid id, CymeToDataContext db)
		{
			// FirstOrDefault yields null for an empty result and the first row if the procedure
			// returns several.
			return (from ob in db.spl_MobileConfig_RETRIEVE(id)
					select ob).FirstOrDefault();
		}	

		/// <summary>
		/// The returned query still works after the context is disposed, because the internal
		/// overload has already copied the rows into a list.
		/// </summary>
		public static IQueryable<MobileConfig> GetList(bool includeInactive = false)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				return GetList(includeInactive, db);
			}
		}

		internal static IQueryable<MobileConfig> GetList(bool includeInactive, CymeToDataContext db)
		{
			// ToList runs the procedure right away, and AsQueryable wraps that in-memory list, so
			// any Where applied later filters in memory and not in SQL; the flag reaches the
			// procedure as 1 or 0.
			return (from ob in db.spl_MobileConfig_LIST(includeInactive ? 1 : 0).ToList()
				select ob).AsQueryable();
		}

		/// <summary>
		/// The predicate is an expression tree that LINQ to SQL turns into SQL, so it may use only
		/// members the provider can translate.
		/// </summary>
		public static IEnumerable<MobileConfig> GetList(Expression<Func<MobileConfig, bool>> predicate, bool includeInactive = false)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				return GetList(predicate, includeInactive, db);
			}
		}

		internal static IEnumerable<MobileConfig> GetList(Expression<Func<MobileConfig, bool>> predicate, bool includeInactive, CymeToDataContext db)
		{
			if (includeInactive)
			{
				IQueryable<MobileConfig> qry = from ob in db.MobileConfig.Where(predicate)
						 select ob;
				// ToList runs the query while the context is still open; returning qry
				// unenumerated would fail once the public overload disposes db.
				return qry.ToList();
			}
			else
			{
				// Adds the current-row filter in SQL; for example lActive 2 with lDeleted 0 is
				// kept, while lActive 1 with lDeleted 1 or lActive 0 with lDeleted 0 is dropped.
				IQueryable<MobileConfig> qry = from ob in db.MobileConfig.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) 
						 select ob;
				return qry.ToList();
			}
		}

		internal override Guid Insert(CymeToDataContext db) 
		{
			// The stamp comes before the call so that whatever it sets on the add-side fields is
			// what the procedure receives.
			UpdateControlFields(db, StampType.AddStamp);

			// The procedure overwrites this output parameter; if it comes back null, .Value throws
			// InvalidOperationException.
			Guid? nMobileConfigUID_out = GuidHelper.KnownGuids.GuidNewRecord;
			// Only the add-side user and facility go to the procedure; the time fields and the
			// update-side fields are not passed.
			db.spl_MobileConfig_INSERT(this.cCheckOutDirectory,this.cCheckInDirectory,this.cMetCalSharedFilesDirectory,this.lReceivingOnSite,this.lUserCertificate,this.cUserCertificateFile,this.cUserCertificatePassword,this.lActive,this.lDeleted,this.lApproved,this.lAdded,this.nAddFacilityUID,this.nAddUserUID,this.nImportUID,ref nMobileConfigUID_out);
			// Writing the key back lets a later Update or Delete on this same instance find the
			// new row.
			this.nMobileConfigUID = nMobileConfigUID_out.Value;

			return nMobileConfigUID_out.Value;
		}

		internal override bool Update(CymeToDataContext db) 
		{
			// The update stamp is set first so the update user and facility passed below reflect
			// it.
			UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_MobileConfig_UPDATE(this.nMobileConfigUID,this.cCheckOutDirectory,this.cCheckInDirectory,this.cMetCalSharedFilesDirectory,this.lReceivingOnSite,this.lUserCertificate,this.cUserCertificateFile,this.cUserCertificatePassword,this.lActive,this.lDeleted,this.lApproved,this.lAdded,this.nUpdateFacilityUID,this.nUpdateUserUID,this.nImportUID);

			// Returns true whenever the procedure call returns without throwing; no affected-row
			// count is checked.
			return true;
		}

		internal override byte Delete(CymeToDataContext db)
		{
			// Output row count from the delete procedure; a byte holds 0 to 255, and a null result
			// makes .Value throw.
			byte? rowsEffected = 0;
			// No UpdateControlFields call here, so the update user and facility sent are whatever
			// the object already holds.
			db.spl_MobileConfig_DELETE(this.nMobileConfigUID,this.nUpdateUserUID,this.nUpdateFacilityUID,ref rowsEffected);

			return rowsEffected.Value;
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL optimistic concurrency comparisons.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nMobileConfigUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
		[Required()]
		public System.Guid nMobileConfigUID
		{
			get
			{
				return this._nMobileConfigUID;
			}
			set
			{
				// The equality guard keeps a same-value assignment from raising notifications or
				// marking the entity as changed.
				if ((this._nMobileConfigUID != value))
				{
					this.SendPropertyChanging();
					this._nMobileConfigUID = value;
					this.SendPropertyChanged("nMobileConfigUID");
				}
			}
		}
		
		/// <summary>
		/// AllowEmptyStrings lets an empty path pass Required validation while null still fails;
		/// StringLength 300 matches the NVarChar(300) column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cCheckOutDirectory", DbType="NVarChar(300) NOT NULL", CanBeNull=false)]
		[Required(AllowEmptyStrings = true)]
		[StringLength(300)]
		public string cCheckOutDirectory
		{
			get
			{
				return this._cCheckOutDirectory;
			}
			set
			{
				if ((this._cCheckOutDirectory != value))
				{
					this.SendPropertyChanging();
					this._cCheckOutDirectory = value;
					this.SendPropertyChanged("cCheckOutDirectory");
				}
			}
		}
		
		/// <summary>
		/// Same rules as cCheckOutDirectory: NOT NULL, empty allowed, at most 300 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cCheckInDirectory", DbType="NVarChar(300) NOT NULL", CanBeNull=false)]
		[Required(AllowEmptyStrings = true)]
		[StringLength(300)]
		public string cCheckInDirectory
		{
			get
			{
				return this._cCheckInDirectory;
			}
			set
			{
				if ((this._cCheckInDirectory != value))
				{
					this.SendPropertyChanging();
					this._cCheckInDirectory = value;
					this.SendPropertyChanged("cCheckInDirectory");
				}
			}
		}
		
		/// <summary>
		/// Same rules as the other directory columns: non-null, may be empty, at most 300
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cMetCalSharedFilesDirectory", DbType="NVarChar(300) NOT NULL", CanBeNull=false)]
		[Required(AllowEmptyStrings = true)]
		[StringLength(300)]
		public string cMetCalSharedFilesDirectory
		{
			get
			{
				return this._cMetCalSharedFilesDirectory;
			}
			set
			{
				if ((this._cMetCalSharedFilesDirectory != value))
				{
					this.SendPropertyChanging();
					this._cMetCalSharedFilesDirectory = value;
					this.SendPropertyChanged("cMetCalSharedFilesDirectory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lReceivingOnSite", DbType="Int NOT NULL", CanBeNull=false)]
		[Required()]
		public int lReceivingOnSite
		{
			get
			{
				return this._lReceivingOnSite;
			}
			set
			{
				if ((this._lReceivingOnSite != value))
				{
					this.SendPropertyChanging();
					this._lReceivingOnSite = value;
					this.SendPropertyChanged("lReceivingOnSite");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lUserCertificate", DbType="Int NOT NULL", CanBeNull=false)]
		[Required()]
		public int lUserCertificate
		{
			get
			{
				return this._lUserCertificate;
			}
			set
			{
				if ((this._lUserCertificate != value))
				{
					this.SendPropertyChanging();
					this._lUserCertificate = value;
					this.SendPropertyChanged("lUserCertificate");
				}
			}
		}
		
		/// <summary>
		/// Nullable column with no Required attribute, so null passes validation here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cUserCertificateFile", DbType="NVarChar(300)", CanBeNull=true)]
		[StringLength(300)]
		public string cUserCertificateFile
		{
			get
			{
				return this._cUserCertificateFile;
			}
			set
			{
				if ((this._cUserCertificateFile != value))
				{
					this.SendPropertyChanging();
					this._cUserCertificateFile = value;
					this.SendPropertyChanged("cUserCertificateFile");
				}
			}
		}
		
		/// <summary>
		/// Stored as plain text in this model; it is hidden from JSON, like
		/// TableName.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cUserCertificatePassword", DbType="NVarChar(300)", CanBeNull=true)]
		[global::Newtonsoft.Json.JsonIgnoreAttribute(), ScriptIgnore()]
		[StringLength(300)]
		public string cUserCertificatePassword
		{
			get
			{
				return this._cUserCertificatePassword;
			}
			set
			{
				if ((this._cUserCertificatePassword != value))
				{
					this.SendPropertyChanging();
					this._cUserCertificatePassword = value;
					this.SendPropertyChanged("cUserCertificatePassword");
				}
			}
		}
		
		/// <summary>
		/// Overrides the base member, so base-class code that reads lActive gets this mapped
		/// column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
		[Required()]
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
		/// GetList checks this value for 0 in SQL to exclude deleted rows when inactive rows are
		/// not wanted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
		[Required()]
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
		[Required()]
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
		[Required()]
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
		/// Sent to the insert procedure after the add stamp and never to the update or delete
		/// procedures.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		[Required()]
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
		[Required()]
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
		/// Mapped and NOT NULL, but neither Insert nor Update passes it, so its stored value is not
		/// taken from this property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required()]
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
		
		/// <summary>
		/// Passed to the update and delete procedures, not to insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		[Required()]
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
		[Required()]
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
		[Required()]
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
		/// Not passed to any of the three stored procedures in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
		public override System.Nullable<System.DateTime> tSystemUpdateTime
		{
			get
			{
				return this._tSystemUpdateTime;
			}
			set
			{
				// Nullable comparison is lifted, so null to null is treated as equal and does
				// nothing, while null to a value or a value to null counts as a change.
				if ((this._tSystemUpdateTime != value))
				{
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}
		
		/// <summary>
		/// Nullable import key, passed to the insert and update procedures but not to delete.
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
	}
}
#pragma warning restore 1591
