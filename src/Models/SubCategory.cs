/*
 * Maps one row of dbo.SubCategory, which points at a Category through nCategoryUID, for LINQ to
 * SQL and for the MetTrackModel base class. Reads use static Retrieve and GetList overloads: each
 * public overload opens its own CymeToDataContext and passes it to an internal overload, so
 * callers that already hold a context can reuse it. Writes use the Insert, Update and Delete
 * overrides, which take a caller's context and call stored procedures with the property values.
 * Insert and Update call UpdateControlFields before the procedure call. Each column setter raises
 * change notifications only when the new value differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using bravator.Helpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web;
using System.Web.Script.Serialization;


namespace bravator.Models
{
    /// <summary>
    /// The key name here, PrimaryKeyName and the IsPrimaryKey column all name nSubCategoryUID as a
    /// string, so renaming that property means changing all three by hand.
    /// </summary>
    [DataServiceKey("nSubCategoryUID")]
    [Table(Name = "dbo.SubCategory")]
	public class SubCategory : MetTrackModel
	{
		static SubCategory()
		{
			// Apply metadata type to provide properties to this class (such as data annotations)
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(SubCategory)), typeof(SubCategory));
		}

		public SubCategory()
		{
			// When creating a new record, always initialize the PK to a known value that designates a new record
			// so that the framework can assign the correct value after record inserts
			nSubCategoryUID = GuidHelper.KnownGuids.GuidNewRecord;
		}

		#region Properties
		/// <summary>
		/// LINQ to SQL writes loaded rows straight into these fields through each Column's Storage
		/// name, so loading skips the setters and their notifications; renaming a field also means
		/// editing its Storage string.
		/// </summary>
		private System.Guid _nSubCategoryUID;
		private System.Guid _nCategoryUID;
		private string _cDescription;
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
		/// Holds the Category linked by the association on the Category property below.
		/// </summary>
		private Category _Category;

		/// <summary>
		/// JsonIgnore and ScriptIgnore keep these mapping values out of both Newtonsoft and
		/// JavaScriptSerializer output.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		public override string TableName => "SubCategory";

		[JsonIgnore]
		[ScriptIgnore]
		public override string PrimaryKeyName => "nSubCategoryUID";

		[JsonIgnore]
		[ScriptIgnore]
		public override Guid PrimaryKey => nSubCategoryUID;

		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency comparison.
		/// </summary>
		[Required]
		[Column(Storage="_nSubCategoryUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck  = UpdateCheck.Never)]
		public System.Guid nSubCategoryUID
		{
			get => _nSubCategoryUID;
			set
			{
				// Assigning the value already held does nothing, so no change is reported.
				// Otherwise SendPropertyChanging runs before the field changes and
				// SendPropertyChanged after it. The name passed as a string must match the
				// property. Every column setter below follows this pattern.
				if (_nSubCategoryUID != value)
				{
					this.SendPropertyChanging();
					_nSubCategoryUID = value;
					this.SendPropertyChanged("nSubCategoryUID");
				}
			}
		}
		/// <summary>
		/// Required never fails on a Guid, because a Guid cannot be null; Guid.Empty passes
		/// validation.
		/// </summary>
		[bravator.Helpers.ForeignKey("Category", "Category", "nCategoryUID")]
		[Required]
		[Column(Storage="_nCategoryUID", DbType="UniqueIdentifier NOT NULL", CanBeNull = false)]
		public System.Guid nCategoryUID
		{
			get => _nCategoryUID;
			set
			{
				if (_nCategoryUID != value)
				{
					this.SendPropertyChanging();
					_nCategoryUID = value;
					this.SendPropertyChanged("nCategoryUID");
				}
			}
		}
		/// <summary>
		/// The length limit mirrors NVarChar(50), so a 51-character description fails validation
		/// before it reaches the database.
		/// </summary>
		[StringLength(50)]
		[Column(Storage="_cDescription", DbType="NVarChar(50)", CanBeNull = true)]
		public string cDescription
		{
			get => _cDescription;
			set
			{
				if (_cDescription != value)
				{
					this.SendPropertyChanging();
					_cDescription = value;
					this.SendPropertyChanged("cDescription");
				}
			}
		}
		/// <summary>
		/// These flags are ints. The filtered GetList treats any nonzero lActive as active, so 1
		/// and 2 both count.
		/// </summary>
		[Required]
		[Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull = false)]
		public override int lActive
		{
			get => _lActive;
			set
			{
				if (_lActive != value)
				{
					this.SendPropertyChanging();
					_lActive = value;
					this.SendPropertyChanged("lActive");
				}
			}
		}
		[Required]
		[Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull = false)]
		public override int lDeleted
		{
			get => _lDeleted;
			set
			{
				if (_lDeleted != value)
				{
					this.SendPropertyChanging();
					_lDeleted = value;
					this.SendPropertyChanged("lDeleted");
				}
			}
		}
		[Required]
		[Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull = false)]
		public override int lApproved
		{
			get => _lApproved;
			set
			{
				if (_lApproved != value)
				{
					this.SendPropertyChanging();
					_lApproved = value;
					this.SendPropertyChanged("lApproved");
				}
			}
		}
		[Required]
		[Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull = false)]
		public override int lAdded
		{
			get => _lAdded;
			set
			{
				if (_lAdded != value)
				{
					this.SendPropertyChanging();
					_lAdded = value;
					this.SendPropertyChanged("lAdded");
				}
			}
		}
		[Required]
		[Column(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull = false)]
		public override System.Guid nAddFacilityUID
		{
			get => _nAddFacilityUID;
			set
			{
				if (_nAddFacilityUID != value)
				{
					this.SendPropertyChanging();
					_nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
				}
			}
		}
		[Required]
		[Column(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull = false)]
		public override System.Guid nAddUserUID
		{
			get => _nAddUserUID;
			set
			{
				if (_nAddUserUID != value)
				{
					this.SendPropertyChanging();
					_nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
				}
			}
		}
		[Required]
		[Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull = false)]
		public override System.DateTime tAddTime
		{
			get => _tAddTime;
			set
			{
				if (_tAddTime != value)
				{
					this.SendPropertyChanging();
					_tAddTime = value;
					this.SendPropertyChanged("tAddTime");
				}
			}
		}
		[Required]
		[Column(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull = false)]
		public override System.Guid nUpdateFacilityUID
		{
			get => _nUpdateFacilityUID;
			set
			{
				if (_nUpdateFacilityUID != value)
				{
					this.SendPropertyChanging();
					_nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}
		[Required]
		[Column(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull = false)]
		public override System.Guid nUpdateUserUID
		{
			get => _nUpdateUserUID;
			set
			{
				if (_nUpdateUserUID != value)
				{
					this.SendPropertyChanging();
					_nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
				}
			}
		}
		[Required]
		[Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull = false)]
		public override System.DateTime tUpdateTime
		{
			get => _tUpdateTime;
			set
			{
				if (_tUpdateTime != value)
				{
					this.SendPropertyChanging();
					_tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
				}
			}
		}
		[Required]
		[Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull = false)]
		public override System.DateTime tMobileTime
		{
			get => _tMobileTime;
			set
			{
				if (_tMobileTime != value)
				{
					this.SendPropertyChanging();
					_tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
				}
			}
		}
		[Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull = true)]
		public override System.Nullable<System.DateTime> tSystemUpdateTime
		{
			get => _tSystemUpdateTime;
			set
			{
				// Lifted nullable comparison treats null to null as equal, so nothing is reported.
				// Null to a date counts as a change.
				if ((_tSystemUpdateTime != value))
				{
					this.SendPropertyChanging();
					_tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}
		[Column(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull = true)]
		public System.Nullable<System.Guid> nImportUID
		{
			get => _nImportUID;
			set
			{
				if ((_nImportUID != value))
				{
					this.SendPropertyChanging();
					_nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}
		}

		/// <summary>
		/// The association joins this row's nCategoryUID to Category.nCategoryUID. The setter only
		/// stores the object: it raises no notification and leaves nCategoryUID unchanged.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name = "Category_SubCategory", Storage = "_Category", ThisKey = "nCategoryUID", OtherKey = "nCategoryUID", IsForeignKey = true)]
		public Category Category { get => _Category; set => _Category = value; }
		#endregion

		/// <summary>
		/// The context is disposed before the caller uses the result, so the returned entity is
		/// detached from it.
		/// </summary>
		public static SubCategory Retrieve(System.Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
                return Retrieve(id, db);
        }
		internal static SubCategory Retrieve(System.Guid id, CymeToDataContext db)
		{
			// FirstOrDefault gives null when the procedure returns no row, and only the first row
			// if it returns several.
			return db.spl_SubCategory_RETRIEVE(id).FirstOrDefault();
		}
	
		/// <summary>
		/// The flag is passed on as 1 or 0. The procedure decides which rows that includes.
		/// </summary>
		public static IQueryable<SubCategory> GetList(bool includeInactive = false)
        {
			using (CymeToDataContext db = new CymeToDataContext())
                return GetList(includeInactive, db);
        }
		internal static IQueryable<SubCategory> GetList(bool includeInactive, CymeToDataContext db)
        {
			// ToList runs the procedure while the context is still open. AsQueryable then wraps
			// that in-memory list, so any further LINQ on the result runs in memory, not in SQL.
			return db.spl_SubCategory_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }
		/// <summary>
		/// The list is built before the context is disposed, so the caller gets loaded objects and
		/// not a deferred query.
		/// </summary>
		public static IEnumerable<SubCategory> GetList(System.Linq.Expressions.Expression<Func<SubCategory, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
                return GetList(predicate, includeInactive, db);
        }
		/// <summary>
		/// The predicate is an expression tree that LINQ to SQL turns into SQL. A predicate it
		/// cannot translate fails when ToList runs.
		/// </summary>
		internal static IEnumerable<SubCategory> GetList(System.Linq.Expressions.Expression<Func<SubCategory, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                var result = db.SubCategory.Where(predicate).Select(ob => ob);
                return result.ToList<SubCategory>();
            }
            else
            {
                // Without includeInactive, only undeleted, active rows remain: lDeleted 0 with
                // lActive 1 is kept, but lDeleted 1 is dropped whatever lActive holds.
                var result = db.SubCategory.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return result.ToList<SubCategory>();
            }
        }

		/// <summary>
		/// UpdateControlFields runs first so that any control values it sets are in place before
		/// they are read into the procedure arguments.
		/// </summary>
		internal override System.Guid Insert(CymeToDataContext db)
		{
			UpdateControlFields(db, StampType.AddStamp);
			// The key starts as the new-record marker that the constructor also uses. The
			// procedure's output parameter replaces it.
			System.Guid? result = GuidHelper.KnownGuids.GuidNewRecord;
			db.spl_SubCategory_INSERT(nCategoryUID, cDescription, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref result);
			// The returned key differs from the marker, so this setter raises change notifications
			// for the key.
			this.nSubCategoryUID = result.Value;
			return result.Value;
		}

		/// <summary>
		/// The result is true whenever the procedure call returns without throwing. The
		/// update-stamp fields are passed to it, not the add-stamp fields.
		/// </summary>
		internal override bool Update(CymeToDataContext db)
		{
			UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_SubCategory_UPDATE(nSubCategoryUID, nCategoryUID, cDescription, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return true;
		}

		internal override byte Delete(CymeToDataContext db)
        {
			// Starts at 0. The procedure's output parameter supplies the byte that is returned.
			byte? result = 0;
			db.spl_SubCategory_DELETE(nSubCategoryUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
			return result.Value;
		}
		
	}
}
