/*
 * Maps one row of the dbo.ComboDataLink table. Each row pairs a model and field name (cModel,
 * cField) with a linked model and field name (cLinkModel, cLinkField), plus the active, deleted,
 * approved and audit columns that the MetTrackModel base class overrides expect. Reads take one of
 * two routes: the RETRIEVE and LIST stored procedures, or a LINQ query on the context's
 * ComboDataLink table filtered by a caller predicate. Writes go through the INSERT, UPDATE and
 * DELETE procedures on a caller-supplied CymeToDataContext, and Insert and Update call the base
 * UpdateControlFields step first. The public static overloads open their own context, materialize
 * the results and dispose the context before returning.
 */
namespace bravator.Models
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;
    using bravator.Helpers;
    using System.Data.Services.Common;
    using Newtonsoft.Json;
    using System.Web.Script.Serialization;
    using System.ComponentModel;


    /// <summary>
    /// DataServiceKey names the key for WCF Data Services, and Table binds the class to
    /// dbo.ComboDataLink for LINQ to SQL; both must agree with the nLinkUID column mapping further
    /// down.
    /// </summary>
    [DataServiceKey("nLinkUID")]
    [Table(Name ="dbo.ComboDataLink")]
    public class ComboDataLink : MetTrackModel
    {
        /// <summary>
        /// Backing field for the primary key; it holds the constructor's new-record marker until
        /// Insert copies in the key the procedure returns.
        /// </summary>
        private System.Guid _nLinkUID;
		
		private string _cModel;
		
		private string _cField;
		
		private string _cLinkModel;
		
		private string _cLinkField;
		
		/// <summary>
		/// The flag columns are ints, not bools; the predicate overload of GetList treats any
		/// nonzero lActive as active and only 0 in lDeleted as not deleted.
		/// </summary>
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
		
		/// <summary>
		/// The only nullable time field; like the other time fields it is never passed to the
		/// INSERT or UPDATE procedure in this class.
		/// </summary>
		private System.Nullable<System.DateTime> _tSystemUpdateTime;
		
		/// <summary>
		/// Passed to both INSERT and UPDATE, so a null value here goes straight into those
		/// procedure arguments.
		/// </summary>
		private System.Nullable<System.Guid> _nImportUID;

        #region SharedMethods

        /// <summary>
        /// Registers an AssociatedMetadataTypeTypeDescriptionProvider for this type, so
        /// TypeDescriptor-based attribute lookups, such as data-annotation validation, also see
        /// attributes from any MetadataType class associated with ComboDataLink. As a static
        /// constructor it runs once, before the first instance is created or any static member is
        /// used.
        /// </summary>
        static ComboDataLink()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ComboDataLink)), typeof(ComboDataLink));
        }

        public ComboDataLink()
        {
            // New objects start with the known new-record marker as their key rather than a
            // generated Guid; Insert replaces it with the key the procedure hands back, so until
            // then PrimaryKey reports the marker.
            nLinkUID = GuidHelper.KnownGuids.GuidNewRecord;

        }

        /// <summary>
        /// These three overrides give the base class the table name, key column name and key value;
        /// JsonIgnore and ScriptIgnore keep them out of Json.NET and JavaScriptSerializer output,
        /// so they do not appear as extra members in serialized records.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get
            {
                // Same table as the Table attribute, minus the dbo schema prefix.
                return "ComboDataLink";
            }
        }
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nLinkUID";
            }
        }
        [JsonIgnore]
        [ScriptIgnore]
        public override System.Guid PrimaryKey
        {
            get
            {
                // Reads the live nLinkUID, so it returns the new-record marker before Insert and
                // the stored key after it.
                return nLinkUID;
            }
        }
        /// <summary>
        /// Returns an instance of this record type or null if it isn't found
        /// (Procedure returns a single record)
        /// </summary>
        /// <param name="id">primary key as System.Guid</param>
        public static ComboDataLink Retrieve(System.Guid id)
        {
            // Disposing the context at the end of the using block is fine here, because the inner
            // overload returns an object that is already materialized, not a deferred query.
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static ComboDataLink Retrieve(System.Guid id, CymeToDataContext db)
        {
            // Runs the RETRIEVE procedure and takes its first row; FirstOrDefault gives null when
            // no row comes back, and any extra rows are ignored.
            var o = db.spl_ComboDataLink_RETRIEVE(id).FirstOrDefault();
            return o;
        }

          /// <summary>
        /// Gets a list of items
        /// </summary>
        /// <param name="includeInactive">true to include inactive items, false to exclude inactive items</param>
        public static IQueryable<ComboDataLink> GetList(bool includeInactive = false)
        {
            using (var db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }
        internal static IQueryable<ComboDataLink> GetList(bool includeInactive, CymeToDataContext db)
        {
            // includeInactive is sent to the LIST procedure as 1 or 0. ToList runs the procedure
            // while the context is still open, and AsQueryable only wraps that in-memory list, so
            // any further LINQ the caller applies runs in memory, not as SQL. Which rows a 0
            // excludes is decided inside the procedure, not by the lActive and lDeleted filter
            // used in the predicate overload.
            return db.spl_ComboDataLink_LIST(includeInactive ? (int?)1: (int?)0).ToList().AsQueryable();
        }


        /// <summary>
        /// Returns a list of items matching the predicate
        /// (returns a full recordset instead of using paging )
        /// </summary>
        /// <param name="predicate">the predicate to apply to the list before returning results</param>
        /// <param name="includeInactive">true to include inactive items, false to exclude inactive items</param>
        public static IEnumerable<ComboDataLink> GetList(System.Linq.Expressions.Expression<Func<ComboDataLink, bool>> predicate, bool includeInactive = false)
        {
            // Same ownership as the other public overloads: ToList in the inner method builds the
            // whole result before this context is disposed.
            using (var db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
        internal static IEnumerable<ComboDataLink> GetList(System.Linq.Expressions.Expression<Func<ComboDataLink, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // The predicate goes through the table query, so LINQ to SQL translates it into SQL; a
            // predicate that uses a method it cannot translate fails when ToList executes.
            if (includeInactive)
            {
                var o = from ob in db.ComboDataLink.Where(predicate)
                               select ob;
                return o.ToList();
            }
            else
            {
                // Excluding inactive rows adds a second filter after the predicate. A row with
                // lDeleted 0 and lActive 1 is kept, and so is one with lActive 2, since any
                // nonzero value passes. A row with lDeleted 1 or lActive 0 is dropped whatever the
                // predicate says.
                var o = from ob in db.ComboDataLink.Where(predicate)
                               .Where(w => (w.lDeleted == 0) && (w.lActive != 0))
                                select ob;
                return o.ToList();
            }
        }

        /// <summary>
        /// Attempt to save the record, and return the primary key of the saved row.
        /// Throws an exception on failure.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Runs the base stamping step with AddStamp before any field is read for the procedure
            // call, so whatever it sets on this object is what gets sent.
            UpdateControlFields(db, StampType.AddStamp);
            // newID goes in holding the new-record marker and is passed by ref so the procedure
            // can replace it; if the procedure left it null, newID.Value would throw
            // InvalidOperationException.
            Guid? newID = GuidHelper.KnownGuids.GuidNewRecord;
            // nLinkUID is not an input; the key comes back only through the ref argument. Only the
            // add facility and user are sent, and none of the time fields are among the arguments.
            db.spl_ComboDataLink_INSERT(this.cModel, this.cField, this.cLinkModel, this.cLinkField, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref newID);
            // Writing the output back means PrimaryKey, and any later Update or Delete on this
            // object, use the stored key instead of the marker.
            this.nLinkUID = newID.Value;

            return newID.Value;
        }

        /// <summary>
        /// Attempt to update the record, and return true on success
        /// Throws an exception on failure.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            // Uses UpdateStamp rather than AddStamp. The procedure receives the key to find the
            // row and the update facility and user instead of the add ones.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ComboDataLink_UPDATE(this.nLinkUID, this.cModel, this.cField, this.cLinkModel, this.cLinkField, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);

            // Returns true whenever the procedure call does not throw; this method reads no row
            // count, so it does not check how many rows were changed.
            return true;
        }

        /// <summary>
        /// Attempt to delete the record, and return the affected record count.
        /// Throws an exception on failure.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // rowsAffected starts at 0 and the procedure writes the count back through the ref
            // argument; as a byte it ranges from 0 to 255, and .Value throws if the procedure sets
            // it to null.
            byte? rowsAffected = 0;
            // No stamping step runs before deleting, so the update user and facility sent are
            // whatever this object already holds, for example the values loaded by Retrieve.
            db.spl_ComboDataLink_DELETE(this.nLinkUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref rowsAffected);
            return rowsAffected.Value;
        }
        
        #endregion
        
        /// <summary>
        /// Key column; UpdateCheck.Never leaves it out of LINQ to SQL's optimistic concurrency
        /// comparison.
        /// </summary>
        [Required]
        [Column(Storage="_nLinkUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck=UpdateCheck.Never)]
        public System.Guid nLinkUID
        {
            get
            {
                return this._nLinkUID;
            }
            set
            {
                // Every setter in this class follows this pattern. An unchanged value does
                // nothing; otherwise the changing notification fires before the write, and the
                // changed notification, carrying the property name, fires after it.
                if ((this._nLinkUID != value))
                {
                    this.SendPropertyChanging();
                    this._nLinkUID = value;
                    this.SendPropertyChanged("nLinkUID");
                }
            }
        }

        /// <summary>
        /// Required with AllowEmptyStrings lets an empty string pass validation while null fails,
        /// in line with the NOT NULL column; StringLength 50 matches NVarChar(50).
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [Column(Storage="_cModel", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string cModel
        {
            get
            {
                return this._cModel;
            }
            set
            {
                // String != compares contents ordinally, so assigning an equal string held in a
                // different object raises nothing, while a change in letter case does count.
                if ((this._cModel != value))
                {
                    this.SendPropertyChanging();
                    this._cModel = value;
                    this.SendPropertyChanged("cModel");
                }
            }
        }

        /// <summary>
        /// Same rules as cModel, but with a 100-character limit that matches NVarChar(100).
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        [Column(Storage="_cField", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string cField
        {
            get
            {
                return this._cField;
            }
            set
            {
                if ((this._cField != value))
                {
                    this.SendPropertyChanging();
                    this._cField = value;
                    this.SendPropertyChanged("cField");
                }
            }
        }

        /// <summary>
        /// 50-character limit, as for cModel.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [Column(Storage="_cLinkModel", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string cLinkModel
        {
            get
            {
                return this._cLinkModel;
            }
            set
            {
                if ((this._cLinkModel != value))
                {
                    this.SendPropertyChanging();
                    this._cLinkModel = value;
                    this.SendPropertyChanged("cLinkModel");
                }
            }
        }

        /// <summary>
        /// 100-character limit, as for cField.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        [Column(Storage="_cLinkField", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string cLinkField
        {
            get
            {
                return this._cLinkField;
            }
            set
            {
                if ((this._cLinkField != value))
                {
                    this.SendPropertyChanging();
                    this._cLinkField = value;
                    this.SendPropertyChanged("cLinkField");
                }
            }
        }

        /// <summary>
        /// Overrides the base flag; any int is accepted, and only the predicate overload of GetList
        /// interprets it (nonzero means active).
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

        /// <summary>
        /// Delete does not set this flag; it hands the key to the DELETE procedure, and whatever
        /// that does to the row is decided there.
        /// </summary>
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

        /// <summary>
        /// Passed unchanged to INSERT and UPDATE; nothing else in this class reads or sets it.
        /// </summary>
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

        /// <summary>
        /// Like lApproved, it is only carried through to INSERT and UPDATE.
        /// </summary>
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
        
        /// <summary>
        /// Sent only to INSERT; Update and Delete send the update facility instead.
        /// </summary>
        [Required]
        [Column(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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

        /// <summary>
        /// Sent only to INSERT, alongside nAddFacilityUID.
        /// </summary>
        [Required]
        [Column(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
        /// Not passed to any procedure in this class, so changing it on the object does not reach
        /// the database through Insert or Update.
        /// </summary>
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

        /// <summary>
        /// Sent to both UPDATE and DELETE, but not to INSERT.
        /// </summary>
        [Required]
        [Column(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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

        /// <summary>
        /// Sent to UPDATE and DELETE; Delete uses whatever value is already here, because it runs
        /// no stamping step first.
        /// </summary>
        [Required]
        [Column(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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

        /// <summary>
        /// Like tAddTime, it is never an argument to the procedures here.
        /// </summary>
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

        /// <summary>
        /// Not passed to any procedure in this class either.
        /// </summary>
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
        /// The only time column with CanBeNull=true and no Required attribute, so null passes
        /// validation.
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
        /// Declared here rather than overridden from the base; it has no Required attribute, so
        /// null passes validation and is forwarded to INSERT and UPDATE.
        /// </summary>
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
    }
}
