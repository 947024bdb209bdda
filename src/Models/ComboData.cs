/*
 * A LINQ to SQL entity for the dbo.ComboData table, with one change-notifying property per column
 * and static helpers that read and write rows through the CymeToDataContext. Each public static
 * method opens its own context, hands it to an internal overload and disposes it afterwards, so
 * results are buffered into lists before they are returned. Insert, Update and Delete first stamp
 * control fields through the MetTrackModel base, then call stored procedures with the current
 * property values. Insert reads the assigned key back through a ref argument and stores it on the
 * instance, so later Update or Delete calls target that row.
 */
namespace bravator.Models
{
    // Namespace usings
    using bravator.Helpers;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Services.Common;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Web;
    using System.Web.Script.Serialization;

    /// <summary>
    /// DataServiceKey marks nComboDataUID as the entity key for data service exposure, and the
    /// Table attribute maps the class to dbo.ComboData; both names are repeated as literals in
    /// PrimaryKeyName and TableName below.
    /// </summary>
    [DataServiceKey("nComboDataUID")]
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.ComboData")]
    public class ComboData : MetTrackModel
    {
        /// <summary>
        /// The Storage setting on each column attribute points LINQ to SQL at these backing fields,
        /// so rows loaded from the database are written straight into the fields without going
        /// through the setters or raising change notifications.
        /// </summary>
        private Guid _nComboDataUID;
        /// <summary>
        /// Nullable link into AvailableComboData; it is also the ThisKey of the association
        /// property at the end of the class.
        /// </summary>
        private System.Nullable<Guid> _nAvailableComboDataUID;
        private System.Nullable<Guid> _nFacilityUID;
        private string _cAuthority;
        private string _cModel;
        private string _cField;
        private int _nOrder;
        /// <summary>
        /// The l-prefixed flags are Int columns, not bit columns; the predicate GetList overload
        /// treats lDeleted == 0 as not deleted and any nonzero lActive as active.
        /// </summary>
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        private Guid _nAddFacilityUID;
        private Guid _nAddUserUID;
        /// <summary>
        /// None of the time fields are passed to the insert or update procedures, so values set on
        /// them here are not written by Insert or Update.
        /// </summary>
        private System.DateTime _tAddTime;
        private Guid _nUpdateFacilityUID;
        private Guid _nUpdateUserUID;
        private System.DateTime _tUpdateTime;
        private System.DateTime _tMobileTime;
        private System.Nullable<System.DateTime> _tSystemUpdateTime;
        private System.Nullable<Guid> _nImportUID;
        /// <summary>
        /// Plain reference to the related row; it is not kept in step with nAvailableComboDataUID,
        /// so changing one does not change the other.
        /// </summary>
        private AvailableComboData _AvailableComboData;

        /// <summary>
        /// Registering AssociatedMetadataTypeTypeDescriptionProvider makes TypeDescriptor-based
        /// readers, such as data annotation validators, also see attributes declared on a
        /// MetadataType class associated with ComboData. A static constructor runs once per app
        /// domain, so the provider is added only once.
        /// </summary>
        static ComboData()
        {
            // See MetaDataHelper class comments for pupose of this
            TypeDescriptor.AddProvider(
                new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ComboData)),
                typeof(ComboData));
        }

        public ComboData()
        {
            // New instances start with the GuidNewRecord sentinel rather than Guid.Empty; Insert
            // passes the same sentinel to the insert procedure through its ref argument and then
            // overwrites this key with the value the procedure returns.
            nComboDataUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// JsonIgnore and ScriptIgnore keep these base-class overrides out of both Newtonsoft and
        /// JavaScriptSerializer output, so serialized rows carry only column data.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore()]
        public override string TableName
        {
            get
            {
                // Must match the Table attribute name; renaming the table means changing both.
                return "ComboData";
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore()]
        public override string PrimaryKeyName
        {
            get
            {
                // Must match the primary key column name in the column attribute on nComboDataUID.
                return "nComboDataUID";
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore()]
        public override Guid PrimaryKey
        {
            get
            {
                // Returns the live key value, which is the new-record sentinel until Insert has
                // run on this instance.
                return nComboDataUID;
            }
        }

        #region Table Layout
        /// <summary>
        /// UpdateCheck.Never leaves the key out of optimistic concurrency comparisons.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nComboDataUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public Guid nComboDataUID
        {
            get
            {
                return this._nComboDataUID;
            }
            set
            {
                // Every setter uses the same pattern: SendPropertyChanging before the field
                // changes and SendPropertyChanged after it. If the new value equals the old one,
                // nothing is raised, so assigning the same value leaves change tracking untouched.
                if ((this._nComboDataUID != value))
                {
                    this.SendPropertyChanging();
                    this._nComboDataUID = value;
                    this.SendPropertyChanged("nComboDataUID");
                }
            }
        }

        [global::bravator.Helpers.ForeignKeyAttribute("AvailableComboData", "AvailableComboData", "nAvailableComboDataUID")]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAvailableComboDataUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nAvailableComboDataUID
        {
            get
            {
                return this._nAvailableComboDataUID;
            }
            set
            {
                // Nullable comparison: null against null is equal, while null against a value is
                // not, so both clearing and setting the link raise notifications.
                if ((this._nAvailableComboDataUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAvailableComboDataUID = value;
                    this.SendPropertyChanged("nAvailableComboDataUID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nFacilityUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<Guid> nFacilityUID
        {
            get
            {
                return this._nFacilityUID;
            }
            set
            {
                if ((this._nFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nFacilityUID = value;
                    this.SendPropertyChanged("nFacilityUID");
                }
            }
        }

        /// <summary>
        /// StringLength(50) matches the NVarChar(50) column, so data annotation validation rejects
        /// text longer than the column can hold.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cAuthority", DbType = "NVarChar(50)", CanBeNull = true)]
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

        /// <summary>
        /// AllowEmptyStrings=true makes validation reject only null and accept "", which matches a
        /// NOT NULL column that can still hold empty text.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cModel", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string cModel
        {
            get
            {
                return this._cModel;
            }
            set
            {
                if ((this._cModel != value))
                {
                    this.SendPropertyChanging();
                    this._cModel = value;
                    this.SendPropertyChanged("cModel");
                }
            }
        }

        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(100)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField", DbType = "NVarChar(100)", CanBeNull = true)]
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
        /// Required on a non-nullable int never fails, because the value cannot be null; the
        /// default 0 passes validation.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nOrder", DbType = "Int NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// This and the other override properties implement members of MetTrackModel, so code
        /// written against the base type can read and set them without knowing the concrete table.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// Nullable column; as with the other nullable properties, assigning null when a value is
        /// held counts as a change and raises notifications.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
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
        /// nImportUID is sent by both Insert and Update, so its current value is written either
        /// way.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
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
        #endregion

        #region Generated Static Retrieval Methods
        /// <summary>
        /// This method will retrieve a single row based on the Guid PrimaryKey.  It can
        /// return a row that has been deleted.  To check for deletion, check the lDeleted
        /// property.  It returns null if the typed Guid doesn't exist in the table.
        /// </summary>
        public static bravator.Models.ComboData Retrieve(Guid id)
        {
            // The context lives only for this call. Code already working inside one context should
            // call the internal overload and pass db, so that all its reads and writes share that
            // context.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// This method will retrieve a single row based on the Guid PrimaryKey.  It can
        /// return a row that has been deleted.  To check for deletion, check the lDeleted
        /// property.  It returns null if the typed Guid doesn't exist in the table.
        /// </summary>
        internal static bravator.Models.ComboData Retrieve(Guid id, CymeToDataContext db)
        {
            // FirstOrDefault returns null when the procedure yields no row, and only the first row
            // when it yields several; deleted rows are not filtered out here.
            return db.spl_ComboData_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// This method will get the entire ComboData table, excluding deleted rows.  You can include
        /// inactive rows by setting includeInactive to true
        /// </summary>
        public static IQueryable<bravator.Models.ComboData> GetList(bool includeInactive = false)
        {
            // The context is disposed on return, which works only because the internal overload
            // has already buffered the rows.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }
        /// <summary>
        /// This method will get the entire ComboData table, excluding deleted rows.  You can include
        /// inactive rows by setting includeInactive to true
        /// </summary>
        internal static IQueryable<bravator.Models.ComboData> GetList(bool includeInactive, CymeToDataContext db)
        {
            // includeInactive is turned into 1 or 0 for the procedure's int parameter. ToList runs
            // the procedure at once and buffers the rows, so the returned IQueryable is LINQ to
            // Objects over memory: further Where or OrderBy calls run in-process, and it stays
            // usable after the context is disposed.
            return db.spl_ComboData_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// This method will get a list of all ComboData tables that match the given predicate.
        /// You can include inactive rows by setting includeInactive to true.
        /// </summary>
        public static IEnumerable<bravator.Models.ComboData> GetList(Expression<Func<ComboData,bool>> predicate, bool includeInactive = false)
        {
            // Returns a buffered list, so enumerating it after this using block ends does not
            // touch the disposed context.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
        /// <summary>
        /// This method will get a list of all ComboData tables that match the given predicate.
        /// You can include inactive rows by setting includeInactive to true.
        /// </summary>
        internal static IEnumerable<bravator.Models.ComboData> GetList(Expression<Func<ComboData,bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // Unlike the parameterless GetList, this queries the ComboData table through LINQ to
            // SQL, so the predicate must translate to SQL; an arbitrary .NET method call inside it
            // fails when ToList executes.
            if (includeInactive)
            {
                var list =
                    from ob in db.ComboData.Where(predicate)
                    select ob;
                // ToList forces execution while the context is still open; a deferred query
                // enumerated after the public overload disposes db would throw
                // ObjectDisposedException.
                return list.ToList();
            }
            else // exluding inactive rows
            {
                // Both conditions must hold. For example, a row with lActive 1 and lDeleted 1 is
                // dropped here, while passing includeInactive true applies no extra filter, so
                // deleted rows that match the predicate are returned too.
                var list =
                    from ob in db.ComboData.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                    select ob;
                return list.ToList();
            }
        }
        #endregion

        #region Standard Modification Methods
        /// <summary>
        /// This method will add this instance to the table in the database.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamping comes first so that whatever UpdateControlFields sets on this instance is
            // included in the procedure arguments below; swapping the order would send the values
            // from before the stamp.
            UpdateControlFields(db, StampType.AddStamp);
            // Seeded with the sentinel and passed by ref so the procedure can write back the key
            // it assigns; reading newID.Value throws InvalidOperationException if the procedure
            // leaves it null.
            Guid? newID = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_ComboData_INSERT(nAvailableComboDataUID, nFacilityUID, cAuthority, cModel, cField, nOrder, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newID);
            // Writing the returned key through the setter keeps PrimaryKey in step, so a following
            // Update or Delete on the same instance addresses the new row.
            nComboDataUID = newID.Value;
            return newID.Value;
        }

        /// <summary>
        /// This method will update this instance's row in the table in the database.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            // Only the update facility and user are sent, not the add stamps, so the add fields
            // written at insert are not passed to the update procedure.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ComboData_UPDATE(nComboDataUID, nAvailableComboDataUID, nFacilityUID, cAuthority, cModel, cField, nOrder, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // The result is true whenever the procedure call does not throw; the number of
            // affected rows is not checked.
            return true; // Need this so there's a success return type
        }

        /// <summary>
        /// This method will 'delete' (a soft delete of setting lDelete to true) this instance's row in the database.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Seeded with 0 and filled through the ref argument; the meaning of the returned code
            // is set by the delete procedure, and Value throws if the procedure leaves it null.
            byte? result = 0;
            // No UpdateControlFields call is made before deleting, so the update user and facility
            // are sent as they currently stand on the instance.
            db.spl_ComboData_DELETE(nComboDataUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
            return result.Value;
        }
        #endregion
        #region Data Field Association
        /// <summary>
        /// The serializer ignore attributes stop serialization from walking into the related
        /// AvailableComboData, and EditorBrowsable Never hides the property from IntelliSense. Its
        /// setter only stores the reference, without notifications and without updating
        /// nAvailableComboDataUID, so changing the link means setting that key property.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore()]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="AvailableComboData_ComboData", Storage="_AvailableComboData", ThisKey="nAvailableComboDataUID", OtherKey="nAvailableComboDataUID", IsForeignKey=true)]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public AvailableComboData AvailableComboData
        {
            get
            {
                return this._AvailableComboData;
            }
            set
            {
                this._AvailableComboData
                    = value;
            }
        }
        #endregion
    }
}
