/*
 * Maps rows of the dbo.PromptTypes table to objects through LINQ to SQL and wraps the stored
 * procedures that read and write them. Each public static reader opens its own CymeToDataContext,
 * disposes it when done, and hands the work to an internal overload that takes an open context, so
 * callers inside a transaction can share theirs. Insert and Update first stamp the control fields
 * through UpdateControlFields and then pass the current property values to the matching procedure.
 * Every mapped property setter raises change notifications only when the value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using GuidHelper;
using Newtonsoft.Json;
using bravator.Helpers;

namespace bravator.Models
{
	/// <summary>
	/// The data-service key and the LINQ to SQL table mapping both point at nPromptTypeUID and
	/// dbo.PromptTypes, matching PrimaryKeyName and TableName below.
	/// </summary>
	[DataServiceKey("nPromptTypeUID")]
	[Table(Name = "dbo.PromptTypes")]
	public class PromptType : MetTrackModel
	{
		#region Private fields
		private Guid _nPromptTypeUID;
		private string _cPromptTypeDisplay;
		private Nullable<int> _nPromptValue;
		private int _lActive;
		private int _lDeleted;
		private int _lApproved;
		private int _lAdded;
		private Guid _nAddFacilityUID;
		private Guid _nAddUserUID;
		private DateTime _tAddTime;
		private Guid _nUpdateFacilityUID;
		private Guid _nUpdateUserUID;
		private DateTime _tUpdateTime;
		private DateTime _tMobileTime;
		private Nullable<System.DateTime> _tSystemUpdateTime;
		private Nullable<Guid> _nImportUID;
		#endregion

		#region Static Constructors

		/// <summary>
		/// Registering this provider lets TypeDescriptor consumers, such as DataAnnotations
		/// validation, see attributes declared on a metadata class named by a MetadataType
		/// attribute, in addition to those declared here.
		/// </summary>
		static PromptType()
		{
			TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(PromptType)), typeof(PromptType));
		}
		#endregion

		#region Constructor
		public PromptType()
		{
			// A new instance starts with the new-record marker as its key, which ToString tests
			// for; Insert later replaces it with the key returned by the procedure.
			nPromptTypeUID = KnownGuids.GuidNewRecord;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// These keys describe the row for the base class and are left out of both JSON and script
		/// serialization.
		/// </summary>
		[JsonIgnore, System.Web.Script.Serialization.ScriptIgnore]
		public override string TableName
		{
			get { return "PromptTypes"; }
		}

		[JsonIgnore, System.Web.Script.Serialization.ScriptIgnore]
		public override string PrimaryKeyName
		{
			get { return "nPromptTypeUID"; }
		}

		[JsonIgnore, System.Web.Script.Serialization.ScriptIgnore]
		public override Guid PrimaryKey
		{
			get { return nPromptTypeUID; }
		}
		#endregion

		/// <summary>Retrieves the specified object from the database.</summary>
		public static PromptType Retrieve(Guid id)
		{
			// The context is disposed when this returns, so the object it returns is detached from
			// any context.
			using (var DB = new CymeToDataContext())
			{
				return Retrieve(id, DB);
			}
		}
		internal static PromptType Retrieve(Guid id, CymeToDataContext db)
		{
			// FirstOrDefault yields null when the procedure returns no row for the id.
			return db.spl_PromptTypes_RETRIEVE(id).FirstOrDefault();
		}

		/// <summary>Gets a list of PromptTypes.</summary>
		public static IQueryable<PromptType> GetList(bool includeInactive = false)
		{
			// This works after the context is disposed only because the internal overload has
			// already pulled the rows into a list.
			using (var DB = new CymeToDataContext())
			{
				return GetList(includeInactive, DB);
			}
		}
		internal static IQueryable<PromptType> GetList(bool includeInactive, CymeToDataContext db)
		{
			// The flag is passed to the procedure as 1 or 0; ToList runs it once, and AsQueryable
			// wraps the in-memory list, so later LINQ operators run in memory rather than in SQL.
			return (from ob in db.spl_PromptTypes_LIST(includeInactive ? 1 : 0).ToList() select ob).AsQueryable();
		}

		/// <summary>Gets a list of PromptTypes, filtered by the provided predicate.</summary>
		public static IEnumerable<PromptType> GetList(Expression<Func<PromptType, bool>> predicate, bool includeInactive = false)
		{
			// The result is returned already materialized, so enumerating it after the context is
			// disposed is fine.
			using (var DB = new CymeToDataContext())
			{
				return GetList(predicate, includeInactive, DB);
			}
		}
		internal static IEnumerable<PromptType> GetList(Expression<Func<PromptType, bool>> predicate, bool includeInactive, CymeToDataContext db)
		{
			// Unlike the parameterless listing, this queries the table directly, so the predicate
			// is translated to SQL and must use only members LINQ to SQL can map.
			if (includeInactive)
			{
				var result = from ob in db.PromptTypes.Where(predicate) select ob;
				return result.ToList();
			}
			else
			{
				// Without includeInactive, only rows with lDeleted equal to 0 and lActive nonzero
				// pass; for example, lActive 1 with lDeleted 1 is dropped, as is lActive 0 with
				// lDeleted 0.
				var result = (from ob in db.PromptTypes.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob);
				return result.ToList();
			}
		}

		internal override Guid Insert(bravator.Models.CymeToDataContext db)
		{
			// Stamping comes before the procedure call so that the add facility and user values
			// passed below are the ones it has set.
			UpdateControlFields(db, StampType.AddStamp);
			// The procedure writes the new key back through this ref parameter; if it leaves it
			// null, the Guid casts below throw InvalidOperationException.
			Guid? recordId = KnownGuids.GuidNewRecord;
			db.spl_PromptTypes_INSERT(cPromptTypeDisplay, nPromptValue, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref recordId);
			// The object takes its new key here, so a later Update on the same instance targets
			// the inserted row.
			nPromptTypeUID = (Guid)recordId;
			return (Guid)recordId;
		}

		internal override bool Update(bravator.Models.CymeToDataContext db)
		{
			// Only the update facility and user are passed, so the times held on the object do not
			// reach this procedure.
			UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_PromptTypes_UPDATE(nPromptTypeUID, cPromptTypeDisplay, nPromptValue, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// The result is true whenever the procedure call returns without throwing.
			return true;
		}

		internal override byte Delete(CymeToDataContext db)
		{
			// The procedure reports its outcome as a byte through the ref parameter; a null left
			// there makes the cast throw.
			byte? results = 0;
			// No stamping happens first, so whatever update user and facility the object currently
			// holds are the ones sent.
			db.spl_PromptTypes_DELETE(nPromptTypeUID, nUpdateUserUID, nUpdateFacilityUID, ref results);
			return (byte)results;
		}

		#region Mapped Database Fields

		[Required]
		[Column(Storage = "_nPromptTypeUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		public Guid nPromptTypeUID
		{
			get
			{
				return this._nPromptTypeUID;
			}
			set
			{
				// Comparing first means assigning the same value raises neither event; on a
				// change, the changing notice goes out before the field is written and the changed
				// notice after, the same pattern every setter below follows.
				if ((this._nPromptTypeUID != value))
				{
					this.SendPropertyChanging();
					this._nPromptTypeUID = value;
					this.SendPropertyChanged("nPromptTypeUID");
				}
			}
		}

		/// <summary>
		/// AllowEmptyStrings lets an empty string pass Required while null still fails, and
		/// StringLength(20) matches the NVarChar(20) column.
		/// </summary>
		[Required(AllowEmptyStrings=true)]
		[StringLength(20)]
		[Column(Storage = "_cPromptTypeDisplay", DbType = "NVarChar(20) NOT NULL", CanBeNull = false)]
		public string cPromptTypeDisplay
		{
			get
			{
				return this._cPromptTypeDisplay;
			}
			set
			{
				if ((this._cPromptTypeDisplay != value))
				{
					this.SendPropertyChanging();
					this._cPromptTypeDisplay = value;
					this.SendPropertyChanged("cPromptTypeDisplay");
				}
			}
		}

		/// <summary>
		/// Nullable both here and in the column, so no value is required.
		/// </summary>
		[Column(Storage = "_nPromptValue", DbType = "Int", CanBeNull = true)]
		public Nullable<int> nPromptValue
		{
			get
			{
				return this._nPromptValue;
			}
			set
			{
				if ((this._nPromptValue != value))
				{
					this.SendPropertyChanging();
					this._nPromptValue = value;
					this.SendPropertyChanged("nPromptValue");
				}
			}
		}

		/// <summary>
		/// The listing filters treat any nonzero value as active.
		/// </summary>
		[Required]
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

		/// <summary>
		/// The listing filters keep a row only when this is 0.
		/// </summary>
		[Required]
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

		[Required]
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

		[Required]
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

		/// <summary>
		/// Audit fields are overrides of the base model, which fills them through
		/// UpdateControlFields.
		/// </summary>
		[Required]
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

		[Required]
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

		[Required]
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

		[Required]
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

		[Required]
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

		[Required]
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
		/// <summary>
		/// Required on the object even though neither the insert nor the update procedure call
		/// passes it.
		/// </summary>
		[Required]
		[Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override DateTime tMobileTime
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
		/// Nullable, and not passed to any procedure from this class.
		/// </summary>
		[Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
		public override Nullable<DateTime> tSystemUpdateTime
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
		/// Passed to both the insert and the update procedure; null is allowed.
		/// </summary>
		[Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
		public System.Guid? nImportUID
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
		#endregion

		#region Overrides
		public override string ToString()
		{
			// An object still holding the new-record marker displays as an empty string.
			if (GuidHandler.IsNewRecord(nPromptTypeUID)) return String.Empty;
			
			// The display text goes through L.__, and a null result falls back to an empty string,
			// so ToString never returns null.
			return L.__(cPromptTypeDisplay) ?? "";
		}
		#endregion
	}
}
