/*
 * Maps one row of dbo.TypeFiles, linking a Type record (nTypeUID) to a File record (nFileUID) and
 * carrying integer flags plus add/update audit stamps. Static Retrieve and GetList helpers read
 * rows through stored procedures or through LINQ over the mapped table. Insert, Update and Delete
 * write through stored procedures using a data context the caller supplies. Each public static
 * overload creates and disposes its own CymeToDataContext, while the internal overloads run on a
 * context the caller owns so several operations can share it. Property setters raise change
 * notifications only when the value actually differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Web.Mvc;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Security;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using bravator;
using bravator.Models;
using bravator.Helpers;
using GuidHelper;
using Newtonsoft.Json;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names nTypeFileUID as the entity key for data services, and the Table
    /// attribute binds the class to dbo.TypeFiles for LINQ to SQL.
    /// </summary>
    [DataServiceKeyAttribute("nTypeFileUID")]
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.TypeFiles")]
    public class TypeFile : MetTrackModel
    {
        /// <summary>
        /// Registers the data-annotations description provider for this type, so
        /// TypeDescriptor-based attribute lookups also see attributes from any associated metadata
        /// class.
        /// </summary>
        static TypeFile()
        {
            TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(TypeFile)), typeof(TypeFile));
        } 
        /// <summary>
        /// Backing fields for the mapped columns. The l-prefixed ints are stored as Int NOT NULL
        /// and act as flags; GetList treats lDeleted == 0 together with lActive != 0 as a visible
        /// row.
        /// </summary>
        private System.Guid _nTypeFileUID;
        private System.Guid _nTypeUID;
        private System.Guid _nFileUID;
        private int _lPrivate;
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
        /// Starts every new instance with the KnownGuids.GuidNewRecord key, so an unsaved object
        /// carries that marker until Insert overwrites it.
        /// </summary>
        public TypeFile()
        {
            nTypeFileUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// TableName, PrimaryKeyName and PrimaryKey override base members and are kept out of both
        /// Json.NET and JavaScriptSerializer output.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "TypeFiles"; } }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nTypeFileUID"; } }

        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nTypeFileUID; } }

        /// <summary>
        /// Returns null when the procedure yields no row. The result is materialized before the
        /// context is disposed.
        /// </summary>
        public static TypeFile Retrieve(System.Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static TypeFile Retrieve(System.Guid id, CymeToDataContext db)
        {
            // Only the first row the procedure returns is used.
            return db.spl_TypeFiles_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<TypeFile> GetList(bool includeInactive=false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<TypeFile> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The flag is sent to the procedure as 1 or 0. ToList runs the query while the context
            // is still open, so rows remain usable after the public overload disposes it. Any
            // further LINQ applied to the returned IQueryable runs in memory, not in SQL.
            return db.spl_TypeFiles_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<TypeFile> GetList(System.Linq.Expressions.Expression<Func<TypeFile, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The predicate is translated to SQL by LINQ to SQL, so it must use only translatable
        /// members; otherwise ToList throws.
        /// </summary>
        internal static IEnumerable<TypeFile> GetList(System.Linq.Expressions.Expression<Func<TypeFile, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive true, only the caller's predicate applies. Otherwise rows must
            // also be undeleted and active: lActive = 2 with lDeleted = 0 is kept, while lActive =
            // 1 with lDeleted = 1 is dropped.
            if (includeInactive)
            {
                var query = db.TypeFiles.Where(predicate).Select(ob => ob);
                return query.ToList();
            }
            else
            {
                var query = db.TypeFiles.Where(predicate)
                    .Where(w => w.lDeleted == 0 &&  w.lActive != 0).Select(ob => ob);
                return query.ToList();
            }
        }


        /// <summary>
        /// Stamps the add control fields first, so nAddFacilityUID and nAddUserUID carry current
        /// values when passed to the procedure.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.AddStamp);
            // Passed by ref: the procedure writes the new key back, and the code copies it into
            // nTypeFileUID and returns it. Value throws InvalidOperationException if the procedure
            // leaves it null.
            System.Guid? var__nTypeFileUID = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_TypeFiles_INSERT(nTypeUID, nFileUID,
                    lPrivate, lActive, lDeleted, lApproved, lAdded,
                    nAddFacilityUID, nAddUserUID,
                    nImportUID,
                    ref var__nTypeFileUID);
            this.nTypeFileUID = var__nTypeFileUID.Value;
            return var__nTypeFileUID.Value;
        }

        /// <summary>
        /// Stamps the update fields before the call, so nUpdateFacilityUID and nUpdateUserUID are
        /// current. The method returns true whenever the procedure call completes without an
        /// exception.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_TypeFiles_UPDATE(nTypeFileUID, nTypeUID, nFileUID,
                    lPrivate, lActive, lDeleted, lApproved, lAdded,
                    nUpdateFacilityUID, nUpdateUserUID,
                    nImportUID);
            return true;
        }

        /// <summary>
        /// No control fields are stamped here, so the update user and facility sent are whatever
        /// the object already holds.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Starts at 0. The procedure reports its outcome through this ref parameter, and that
            // byte is returned unchanged.
            byte? var_lSuccess = 0;
            db.spl_TypeFiles_DELETE(nTypeFileUID, nUpdateUserUID, nUpdateFacilityUID, ref var_lSuccess);
            return var_lSuccess.Value;
        }
        /// <summary>
        /// UpdateCheck.Never keeps the key out of LINQ to SQL optimistic-concurrency comparisons.
        /// IsDbGenerated is false, so LINQ to SQL does not read a generated key back.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nTypeFileUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never, IsDbGenerated = false)]
        [Required()]
        public System.Guid nTypeFileUID
		{
			get
			{
				return this._nTypeFileUID;
			}
			set
			{
				// Every mapped setter follows this order: compare, raise the changing
				// notification, assign, then raise the changed notification with the property
				// name. Assigning the current value raises nothing.
				if ((this._nTypeFileUID != value))
				{
					this.SendPropertyChanging();
					this._nTypeFileUID = value;
					this.SendPropertyChanged("nTypeFileUID");
				}
			}
		}
		
		/// <summary>
		/// Declares the link to the nTypeUID column of Types, matching the Type association below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nTypeUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false, IsDbGenerated = false)]
        [Required()][ForeignKey("Type", "Types", "nTypeUID")]
        public System.Guid nTypeUID
		{
			get
			{
				return this._nTypeUID;
			}
			set
			{
				if ((this._nTypeUID != value))
				{
					this.SendPropertyChanging();
					this._nTypeUID = value;
					this.SendPropertyChanged("nTypeUID");
				}
			}
		}
		
		/// <summary>
		/// Declares the link to the nFileUID column of Files, matching the File association below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nFileUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false, IsDbGenerated = false)]
        [Required()][ForeignKey("File", "Files", "nFileUID")]
        public System.Guid nFileUID
		{
			get
			{
				return this._nFileUID;
			}
			set
			{
				if ((this._nFileUID != value))
				{
					this.SendPropertyChanging();
					this._nFileUID = value;
					this.SendPropertyChanged("nFileUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lPrivate", DbType="Int NOT NULL", CanBeNull=false)]
        [Required()]
        public int lPrivate
		{
			get
			{
				return this._lPrivate;
			}
			set
			{
				if ((this._lPrivate != value))
				{
					this.SendPropertyChanging();
					this._lPrivate = value;
					this.SendPropertyChanged("lPrivate");
				}
			}
		}
		
		/// <summary>
		/// One of the two flags that GetList tests when inactive rows are excluded. Any nonzero
		/// value counts as active.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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
		/// GetList keeps only rows where this is exactly 0 unless includeInactive is true.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
				// Uses the lifted nullable comparison: two nulls compare equal and raise no event,
				// while null against a time counts as a change.
				if ((this._tSystemUpdateTime != value))
				{
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}
		
		/// <summary>
		/// Nullable column that Insert and Update both pass through to their procedures.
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
		/// The association uses ThisKey and OtherKey nTypeUID. The property is backed by a plain
		/// field rather than an EntityRef, so assigning it leaves nTypeUID unchanged. It is hidden
		/// from serializers and from editor browsing.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Type_TypeFile", Storage="_Type", ThisKey="nTypeUID", OtherKey="nTypeUID", IsForeignKey=true)]
        [JsonIgnore]
        [ScriptIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public Type Type
        {
            get { return this._Type; }
            set { this._Type = value; }
        }
        
        /// <summary>
        /// Works like the Type association, keyed on nFileUID. Setting it does not alter nFileUID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="File_TypeFile", Storage="_File", ThisKey="nFileUID", OtherKey="nFileUID", IsForeignKey=true)]
        [JsonIgnore()]
        [ScriptIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public File File
        {
            get { return this._File; }
            set { this._File = value; }
        }

        #region Template Declarations
        /// <summary>
        /// Plain storage for the two association properties. Nothing in this class fills these
        /// fields except those property setters.
        /// </summary>
        private Type _Type;
        private File _File;

        #endregion
    }
}
