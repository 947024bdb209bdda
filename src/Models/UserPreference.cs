/*
 * Maps the UserPreferences table to a change-tracked entity and offers static helpers that look
 * up, save and delete a user's settings by form, control and property. Plain reads go through LINQ
 * to SQL queries on CymeToDataContext.UserPreferences, while inserts, updates, deletes and the
 * retrieve and list calls use stored procedures on the same context. Each public helper opens and
 * disposes its own context, and the internal overloads let a caller share one. Rows count as live
 * only when lDeleted is 0 and lActive is nonzero. Save methods find an existing live row first and
 * then either update it or insert a new one.
 */
using System;
using System.Linq;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Services.Common;
using System.Collections.Generic;
using System.Collections;
using System.Linq.Expressions;

using bravator.Helpers;
using GuidHelper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


using Fluke.Calibration.Logger;

namespace bravator.Models
{
	[Table(Name = "dbo.UserPreferences")]
	[DataServiceKey("nUserPreferenceUID")]
	public class UserPreference : MetTrackModel
	{
		private Guid _nUserPreferenceUID;
		private Guid _nUserUID;
		private Guid? _nContextElementUID;
		private string _cForm;
		private string _cControl;
		private string _cProperty;
		private string _cValue;
		private string _cValue2;
		private int? _nValue1;
		private int? _nValue2;
		private string _cContext;
		private int? _nOrder;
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
		private DateTime? _tSystemUpdateTime;
		private Guid? _nImportUID;
		private ContextElement _ContextElement;
		private User _User;

		/// <summary>
		/// Registers a metadata-type description provider so that TypeDescriptor-based consumers,
		/// such as validation, also see data-annotation attributes declared on an associated
		/// metadata class, not just those on this class.
		/// </summary>
		static UserPreference()
		{
			TypeDescriptor.AddProvider(
				new AssociatedMetadataTypeTypeDescriptionProvider(
					typeof(UserPreference)), typeof(UserPreference));
		}

		/// <summary>
		/// New instances start with KnownGuids.GuidNewRecord as their key rather than Guid.Empty;
		/// Insert passes that same marker into the procedure and replaces the key with what comes
		/// back.
		/// </summary>
		public UserPreference()
		{
			nUserPreferenceUID = GuidHelper.KnownGuids.GuidNewRecord;
		}

		/// <summary>
		/// The JSON and script-serializer ignore attributes keep this mapping metadata out of
		/// serialized output, and the same holds for the next two properties.
		/// </summary>
		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override string TableName { get { return "UserPreferences"; } }

		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override string PrimaryKeyName { get { return "nUserPreferenceUID"; } }

		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override Guid PrimaryKey { get { return nUserPreferenceUID; } }
		#region " Static Methods "

		/// <summary>
		/// Opens and disposes a private context; returns null when the procedure yields no row,
		/// because of FirstOrDefault.
		/// </summary>
		public static UserPreference Retrieve(Guid id)
		{
			using (CymeToDataContext db = new CymeToDataContext()) return Retrieve(id, db);
		}

		internal static UserPreference Retrieve(Guid id, CymeToDataContext db)
		{
			return db.spl_UserPreferences_RETRIEVE(id).FirstOrDefault();
		}

		/// <summary>
		/// Returns active rows only unless includeInactive is true, and the flag is passed to the
		/// procedure as 1 or 0.
		/// </summary>
		public static IQueryable<UserPreference> GetList(bool includeInactive = false)
		{
			using (CymeToDataContext db = new CymeToDataContext()) return GetList(includeInactive, db);
		}

		internal static IQueryable<UserPreference> GetList(bool includeInactive, CymeToDataContext db)
		{
			// ToList runs the procedure while the context is still open, so the returned
			// IQueryable works on an in-memory list, and further Where calls filter in memory
			// rather than in SQL.
			return db.spl_UserPreferences_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

		public static IEnumerable<UserPreference> GetList(Expression<Func<UserPreference, bool>> predicate, bool includeInactive = false)
		{
			using (CymeToDataContext db = new CymeToDataContext()) return GetList(predicate, includeInactive, db);
		}

		/// <summary>
		/// The predicate is an expression tree, so LINQ to SQL translates it into the SQL WHERE
		/// clause, and it must therefore use only members and operations it can translate.
		/// </summary>
		internal static IEnumerable<UserPreference> GetList(Expression<Func<UserPreference, bool>> predicate, bool includeInactive, CymeToDataContext db)
		{
			if (includeInactive)
			{
				IQueryable<UserPreference> qry = db.UserPreferences
					.Where(predicate)
					.Select(ob => ob);
				// Materializing here is required because the public overload disposes the context
				// as soon as this method returns.
				return qry.ToList();
			}
			else
			{
				// Same query plus the live-row filter: any nonzero lActive counts as active, so
				// for example lActive 2 with lDeleted 0 is included.
				IQueryable<UserPreference> qry = db.UserPreferences
					.Where(predicate)
					.Where(w => w.lDeleted == 0 && w.lActive != 0)
					.Select(ob => ob);
				return qry.ToList();
			}
		}
		#endregion

		#region " Instance Methods "

		internal override Guid Insert(CymeToDataContext db)
		{
			// Stamping runs before the procedure call so that whatever UpdateControlFields sets on
			// this instance is in place when its values are read for the arguments.
			UpdateControlFields(db, StampType.AddStamp);
			Guid? nNewUID = GuidHelper.KnownGuids.GuidNewRecord;
			// nNewUID goes in as the new-record marker and is passed by ref, so the procedure
			// writes the stored key back into it.
			db.spl_UserPreferences_INSERT(nUserUID, nContextElementUID, cForm, cControl, cProperty, cValue, cValue2, nValue1, nValue2, cContext, nOrder, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref nNewUID);
			// Copying the returned key into the entity lets the caller update or delete this same
			// instance afterwards without reloading it.
			nUserPreferenceUID = nNewUID.Value;
			return nNewUID.Value;
		}

		internal override bool Update(CymeToDataContext db)
		{
			// Uses the update stamp, and unlike Insert it passes the update facility and user
			// rather than the add pair; the result is always true, since nothing here reads a
			// status from the procedure.
			UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_UserPreferences_UPDATE(nUserPreferenceUID, nUserUID, nContextElementUID, cForm, cControl, cProperty, cValue, cValue2, nValue1, nValue2, cContext, nOrder, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return true;
		}

		internal override byte Delete(CymeToDataContext db)
		{
			byte? nRetVal = 0;
			// The byte result comes back through the ref parameter and starts at 0 before the
			// call; this call sends the update user and facility as they currently stand on the
			// instance and does not stamp them first.
			db.spl_UserPreferences_DELETE(this.nUserPreferenceUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref nRetVal);
			return nRetVal.Value;
		}
		#endregion

		#region " Columns "

		/// <summary>
		/// UpdateCheck.Never keeps the key out of LINQ to SQL optimistic-concurrency comparisons.
		/// </summary>
		[Required()]
		[Column(Storage = "_nUserPreferenceUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		public Guid nUserPreferenceUID
		{
			get { return this._nUserPreferenceUID; }
			set
			{
				// Every column setter follows this pattern: an unchanged value raises no
				// notifications, and SendPropertyChanging fires before the assignment so change
				// tracking can record the original value before it is overwritten.
				if ((this._nUserPreferenceUID != value))
				{
					this.SendPropertyChanging();
					this._nUserPreferenceUID = value;
					this.SendPropertyChanged("nUserPreferenceUID");
				}
			}
		}

		/// <summary>
		/// nUserUID is the foreign key behind the User association below; the preference helpers
		/// filter on it to scope rows to one user.
		/// </summary>
		[ForeignKey("User", "Users", "nUserUID")]
		[Required()]
		[Column(Storage = "_nUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		public Guid nUserUID
		{
			get { return this._nUserUID; }
			set
			{
				if ((this._nUserUID != value))
				{
					this.SendPropertyChanging();
					this._nUserUID = value;
					this.SendPropertyChanged("nUserUID");
				}
			}
		}

		[ForeignKey("ContextElement", "ContextElements", "nContextElementUID")]
		[Column(Storage = "_nContextElementUID", DbType = "UniqueIdentifier", CanBeNull = true)]
		public Guid? nContextElementUID
		{
			get { return this._nContextElementUID; }
			set
			{
				if ((this._nContextElementUID != value))
				{
					this.SendPropertyChanging();
					this._nContextElementUID = value;
					this.SendPropertyChanged("nContextElementUID");
				}
			}
		}

		/// <summary>
		/// AllowEmptyStrings lets an empty form name pass validation, which fits the helpers that
		/// treat null and empty as the same key.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		[Column(Storage = "_cForm", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string cForm
		{
			get { return this._cForm; }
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

		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		[Column(Storage = "_cControl", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string cControl
		{
			get { return this._cControl; }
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

		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		[Column(Storage = "_cProperty", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string cProperty
		{
			get { return this._cProperty; }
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
		/// cValue has a limit of 150 characters against 50 for cValue2, and it is the column
		/// GetWindowPreferences parses as JSON.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[StringLength(150)]
		[Column(Storage = "_cValue", DbType = "NVarChar(150) NOT NULL", CanBeNull = false)]
		public string cValue
		{
			get { return this._cValue; }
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

		[StringLength(50)]
		[Column(Storage = "_cValue2", DbType = "NVarChar(50)", CanBeNull = true)]
		public string cValue2
		{
			get { return this._cValue2; }
			set
			{
				if ((this._cValue2 != value))
				{
					this.SendPropertyChanging();
					this._cValue2 = value;
					this.SendPropertyChanged("cValue2");
				}
			}
		}

		[Column(Storage = "_nValue1", DbType = "Int", CanBeNull = true)]
		public int? nValue1
		{
			get { return this._nValue1; }
			set
			{
				if ((this._nValue1 != value))
				{
					this.SendPropertyChanging();
					this._nValue1 = value;
					this.SendPropertyChanged("nValue1");
				}
			}
		}

		[Column(Storage = "_nValue2", DbType = "Int", CanBeNull = true)]
		public int? nValue2
		{
			get { return this._nValue2; }
			set
			{
				if ((this._nValue2 != value))
				{
					this.SendPropertyChanging();
					this._nValue2 = value;
					this.SendPropertyChanged("nValue2");
				}
			}
		}

		[StringLength(50)]
		[Column(Storage = "_cContext", DbType = "NVarChar(50)", CanBeNull = true)]
		public string cContext
		{
			get { return this._cContext; }
			set
			{
				if ((this._cContext != value))
				{
					this.SendPropertyChanging();
					this._cContext = value;
					this.SendPropertyChanged("cContext");
				}
			}
		}

		[Column(Storage = "_nOrder", DbType = "Int", CanBeNull = true)]
		public int? nOrder
		{
			get { return this._nOrder; }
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

		/// <summary>
		/// lActive and lDeleted together decide whether a row is live for every helper in this
		/// class: lDeleted must be 0 and lActive nonzero.
		/// </summary>
		[Required()]
		[Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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

		[Required()]
		[Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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

		[Required()]
		[Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
		public override int lApproved
		{
			get { return this._lApproved; }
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

		[Required()]
		[Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
		public override int lAdded
		{
			get { return this._lAdded; }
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

		[Required()]
		[Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		public override Guid nAddFacilityUID
		{
			get { return this._nAddFacilityUID; }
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

		[Required()]
		[Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		public override Guid nAddUserUID
		{
			get { return this._nAddUserUID; }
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

		[Required()]
		[Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override DateTime tAddTime
		{
			get { return this._tAddTime; }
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

		[Required()]
		[Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		public override Guid nUpdateFacilityUID
		{
			get { return this._nUpdateFacilityUID; }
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

		[Required()]
		[Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
		public override Guid nUpdateUserUID
		{
			get { return this._nUpdateUserUID; }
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

		[Required()]
		[Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override DateTime tUpdateTime
		{
			get { return this._tUpdateTime; }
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

		[Required()]
		[Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override DateTime tMobileTime
		{
			get { return this._tMobileTime; }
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
		public override DateTime? tSystemUpdateTime
		{
			get { return this._tSystemUpdateTime; }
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

		[Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
		public Guid? nImportUID
		{
			get { return this._nImportUID; }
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
		/// Assigning either association only stores the reference; the matching key column
		/// (nContextElementUID here, nUserUID below) is set separately through its own property.
		/// </summary>
		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name = "ContextElement_UserPreference", Storage = "_ContextElement", ThisKey = "nContextElementUID", OtherKey = "nContextElementUID", IsForeignKey = true)]
		public ContextElement ContextElement
		{
			get
			{
				return this._ContextElement;
			}
			set
			{
				this._ContextElement = value;
			}
		}

		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name = "User_UserPreference", Storage = "_User", ThisKey = "nUserUID", OtherKey = "nUserUID", IsForeignKey = true)]
		public User User
		{
			get
			{
				return this._User;
			}
			set
			{
				this._User = value;
			}
		}
		#endregion

		#region "Extra Properties"

		/// <summary>
		/// Has no Column attribute, so LINQ to SQL neither reads nor writes it, and it exists only
		/// on the in-memory object.
		/// </summary>
		public int lBitMask { get; set; }

		#endregion

		#region "Extended Static Methods"
		public static void DeleteUserPreference(string Form, string Control, string Property, Guid? UserUID = null)
		{
			using (var db = new CymeToDataContext())
			{
				// Null and empty strings are treated as equal on both sides, so a null Form
				// matches rows stored with an empty cForm. When UserUID is null the current user
				// is used. That reads NorbetraUser.CurrentUser without a null check, unlike the save
				// methods.
				UserPreference userPref = db.UserPreferences
					.Where(pref => (pref.cForm ?? "") == (Form ?? "") && (pref.cControl ?? "") == (Control ?? "") && (pref.cProperty ?? "") == (Property ?? "") && pref.lActive != 0 && pref.lDeleted == 0 && pref.nUserUID == (UserUID ?? NorbetraUser.CurrentUser.nUserUID))
					.FirstOrDefault();

				if (userPref != null)
					userPref.Delete(db);
			}
		}

		/// <summary>
		/// Removes every live row that matches, not just the first, calling Delete once per row on
		/// the shared context.
		/// </summary>
		public static void DeleteUserPreferenceMultiple(string Form, string Control, string Property, Guid? UserUID = null)
		{
			using (var db = new CymeToDataContext())
			{
				List<UserPreference> prefs = db.UserPreferences
					.Where(pref => (pref.cForm ?? "") == (Form ?? "") && (pref.cControl ?? "") == (Control ?? "") && (pref.cProperty ?? "") == (Property ?? "") && pref.lActive != 0 && pref.lDeleted == 0 && pref.nUserUID == (UserUID ?? NorbetraUser.CurrentUser.nUserUID))
					.ToList();

				if (prefs != null)
					foreach (UserPreference pref in prefs)
						pref.Delete(db);
			}
		}

		/// <summary>
		/// Here cValue is compared directly with Value rather than through the ?? "" coalescing
		/// that the key columns use.
		/// </summary>
		public static void DeleteUserPreferenceUniqueValue(string Form, string Control, string Property, string Value, Guid? UserUID = null)
		{
			using (var db = new CymeToDataContext())
			{
				UserPreference userPref = db.UserPreferences
					.Where(pref => (pref.cForm ?? "") == (Form ?? "") && (pref.cControl ?? "") == (Control ?? "") && (pref.cProperty ?? "") == (Property ?? "") && pref.lActive != 0 && pref.lDeleted == 0 && pref.cValue == Value && pref.nUserUID == (UserUID ?? NorbetraUser.CurrentUser.nUserUID))
					.FirstOrDefault();

				if (userPref != null)
					userPref.Delete(db);
			}
		}

		/// <summary>
		/// Upsert keyed on form, control, property and user. When Value2 is omitted it defaults to
		/// "", so updating an existing row without it overwrites a stored cValue2 with an empty
		/// string.
		/// </summary>
		public static void SaveUserPreference(string Form, string Control, string Property, string Value, string Value2 = "", Guid? UserUID = null)
		{
			using (var db = new CymeToDataContext())
			{
				// When no explicit user is given and nobody is signed in, the call returns
				// silently and stores nothing.
				if (UserUID.HasValue == false && NorbetraUser.CurrentUser == null)
					return;
				UserPreference userPref = db.UserPreferences
					.Where(pref => (pref.cForm ?? "") == (Form ?? "") && (pref.cControl ?? "") == (Control ?? "") && (pref.cProperty ?? "") == (Property ?? "") && pref.lActive != 0 && pref.lDeleted == 0 && pref.nUserUID == (UserUID ?? NorbetraUser.CurrentUser.nUserUID))
					.FirstOrDefault();

				if (userPref == null)
				{
					// Only the key columns and the two values are set; the remaining fields keep
					// their defaults or whatever UpdateControlFields assigns inside Insert.
					userPref = new UserPreference
					{
						cForm = Form,
						cControl = Control,
						cProperty = Property,
						cValue = Value,
						nUserUID = UserUID ?? NorbetraUser.CurrentUser.nUserUID,
						cValue2 = Value2
					};

					userPref.Insert(db);
				}
				else
				{
					userPref.cValue = Value;
					userPref.cValue2 = Value2;
					userPref.Update(db);
				}
			}
		}

		/// <summary>
		/// cValue forms part of the lookup key, so several rows with different values can exist for
		/// one form, control and property; for example, saving "A" and then "B" leaves two rows.
		/// </summary>
		public static void SaveUserPreferenceUniqueValue(string Form, string Control, string Property, string Value, Guid? UserUID = null)
		{
			using (var db = new CymeToDataContext())
			{
				if (UserUID.HasValue == false && NorbetraUser.CurrentUser == null)
					return;
				UserPreference userPref = db.UserPreferences
					.Where(pref => (pref.cForm ?? "") == (Form ?? "") && (pref.cControl ?? "") == (Control ?? "") && (pref.cProperty ?? "") == (Property ?? "") && pref.lActive != 0 && pref.lDeleted == 0 && (pref.cValue ?? "") == (Value ?? "") && pref.nUserUID == (UserUID ?? NorbetraUser.CurrentUser.nUserUID))
					.FirstOrDefault();

				// An existing matching row is left as it is, so repeating a save with the same
				// value does not write anything.
				if (userPref == null)
				{
					userPref = new UserPreference
					{
						cForm = Form,
						cControl = Control,
						cProperty = Property,
						cValue = Value,
						nUserUID = UserUID ?? NorbetraUser.CurrentUser.nUserUID
					};

					userPref.Insert(db);
				}
			}
		}

		/// <summary>
		/// Returns DefaultValue only when no live row matches; a matching row whose cValue is empty
		/// still returns that empty string.
		/// </summary>
		public static string GetUserPreference(string Form, string Control, string Property, string DefaultValue = "", Guid? UserUID = null)
		{
			using (var db = new CymeToDataContext())
			{
				UserPreference userPref = db.UserPreferences
					.Where(pref => (pref.cForm ?? "") == (Form ?? "") && (pref.cControl ?? "") == (Control ?? "") && (pref.cProperty ?? "") == (Property ?? "") && pref.lActive != 0 && pref.lDeleted == 0 && pref.nUserUID == (UserUID ?? NorbetraUser.CurrentUser.nUserUID))
					.FirstOrDefault();

				if (userPref == null)
					return DefaultValue;

				return userPref.cValue;
			}
		}

		/// <summary>
		/// Same lookup as GetUserPreference but returns cValue2, which can be null since that
		/// column is nullable.
		/// </summary>
		public static string GetUserPreference2(string Form, string Control, string Property, string DefaultValue2 = "", Guid? UserUID = null)
		{
			using (var db = new CymeToDataContext())
			{
				UserPreference userPref = db.UserPreferences
					.Where(pref => (pref.cForm ?? "") == (Form ?? "") && (pref.cControl ?? "") == (Control ?? "") && (pref.cProperty ?? "") == (Property ?? "") && pref.lActive != 0 && pref.lDeleted == 0 && pref.nUserUID == (UserUID ?? NorbetraUser.CurrentUser.nUserUID))
					.FirstOrDefault();

				if (userPref == null)
					return DefaultValue2;

				return userPref.cValue2;
			}
		}

		/// <summary>
		/// This overload matches on cContext and property only and does not filter by user, so a
		/// row belonging to any user can match; with no ordering, FirstOrDefault returns whichever
		/// row the database yields first.
		/// </summary>
		public static string GetUserPreference(string Context, string Property, string DefaultValue = "")
		{
			using (var db = new CymeToDataContext())
			{
				UserPreference userPref = db.UserPreferences
					.Where(pref => (pref.cContext ?? "") == (Context ?? "") && (pref.cProperty ?? "") == (Property ?? "") && pref.lActive != 0 && pref.lDeleted == 0)
					.FirstOrDefault();

				if (userPref == null)
					return DefaultValue;

				return userPref.cValue;
			}
		}

		/// <summary>
		/// Builds a JSON map from each window control name to its saved position and size, or null
		/// for each one not found, for the current user's rows where cForm is "Window".
		/// </summary>
		public static string GetWindowPreferences()
		{
			using (var db = new CymeToDataContext())
			{
				Dictionary<string, Object> returnVal = new Dictionary<string, Object>();

				// pref stays an unexecuted IQueryable, so the distinct query and each per-control
				// lookup below run as separate database queries: one plus two for each control.
				var pref = db.UserPreferences
					.Where(record => record.nUserUID == NorbetraUser.CurrentUser.nUserUID && record.lDeleted == 0 && record.lActive != 0 && record.cForm == "Window");

				List<string> forms = pref
					.Select(s => s.cControl)
					.Distinct()
					.ToList();


				foreach (var form in forms)
				{
					var position = pref
						.Where(s => s.cControl == form && s.cProperty == "Position")
						.FirstOrDefault();
					var size = pref
						.Where(s => s.cControl == form && s.cProperty == "Size")
						.FirstOrDefault();

					// Each found cValue must be a JSON object of integers, or DeserializeObject
					// throws. For example, a Position row holding {"x":10,"y":20} for control
					// "Grid" and no Size row produce
					// "Grid":{"position":{"x":10,"y":20},"size":null} in the result.
					returnVal[form] = new
					{
						position = position == null ? null : JsonConvert.DeserializeObject<Dictionary<string, int>>(position.cValue),
						size = size == null ? null : JsonConvert.DeserializeObject<Dictionary<string, int>>(size.cValue)
					};
				}

				return JsonConvert.SerializeObject(returnVal);
			}
		}
		#endregion
	}
}
