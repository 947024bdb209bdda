/*
 * Maps rows of dbo.ToolAssignmentFiles, each pairing a ToolAssignment key with a File key, onto a
 * LINQ to SQL entity that derives from MetTrackModel. The public static readers open their own
 * CymeToDataContext, delegate to internal overloads that take a caller's context, and materialize
 * results before that context is disposed. Writes go through the internal Insert, Update and
 * Delete overrides, which call UpdateControlFields first and then pass the entity's fields to the
 * matching spl_ToolAssignmentFiles stored procedure. A new instance carries the
 * GuidHelper.KnownGuids.GuidNewRecord key until Insert replaces it with the key returned by the
 * procedure. Every mapped column property raises change notifications only when its value actually
 * changes.
 */
using Jurassic;
using Jurassic.Library;
using bravator.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Linq;

namespace bravator.Models
{
    [global::System.Data.Services.Common.DataServiceKey("nToolAssignmentFileUID")]
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.ToolAssignmentFiles")]
    public class ToolAssignmentFile : MetTrackModel
    {

        #region Constructors

        /// <summary>
        /// Registers an AssociatedMetadataTypeTypeDescriptionProvider for this type, so that
        /// TypeDescriptor-based consumers such as DataAnnotations validation also see attributes
        /// declared on an associated metadata class. It runs once per AppDomain, before the first
        /// use of the type.
        /// </summary>
        static ToolAssignmentFile()
        {
            System.ComponentModel.TypeDescriptor.AddProvider(new global::System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(ToolAssignmentFile)), typeof(ToolAssignmentFile));

        }
        /// <summary>
        /// Starts with the GuidNewRecord marker as the key rather than Guid.Empty. Insert later
        /// overwrites it with the value the insert procedure hands back, so the key read before
        /// Insert is only that marker.
        /// </summary>
        public ToolAssignmentFile()
        {
            this.nToolAssignmentFileUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        #endregion

        #region BRAVATOR Json/JSON Ignore

        /// <summary>
        /// The JsonIgnore and ScriptIgnore attributes keep these base-class plumbing values out of
        /// both Newtonsoft and JavaScriptSerializer output. Only the entity's data columns are
        /// serialized.
        /// </summary>
        [global::Newtonsoft.Json.JsonIgnore]
        [global::System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName
        {
            get
            {
                return "ToolAssignmentFiles";
            }
        }

        [global::Newtonsoft.Json.JsonIgnore]
        [global::System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nToolAssignmentFileUID";
            }
        }

        /// <summary>
        /// Reads straight from nToolAssignmentFileUID, so it tracks that column. Before Insert it
        /// holds the GuidNewRecord marker.
        /// </summary>
        [global::Newtonsoft.Json.JsonIgnore]
        [global::System.Web.Script.Serialization.ScriptIgnore]
        public override Guid PrimaryKey
        {
            get { return this.nToolAssignmentFileUID; }
        }

        #endregion

        #region BRAVATOR Static Access Methods

        /// <summary>
        /// Returns a single instance of ToolAssignmentFile based on its primary key. 
        /// </summary>
        /// <param name="id">id is the primary key to search for.</param>
        /// <returns>Instance of ToolAssignmentFile that matches the passed id or null.</returns>
        public static ToolAssignmentFile Retrieve(Guid id)
        {
            // The using block disposes the context on return. This works because the internal
            // overload's FirstOrDefault has already run the procedure and built the entity.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return ToolAssignmentFile.Retrieve(id, db);
            }

        }
        internal static ToolAssignmentFile Retrieve(Guid id, CymeToDataContext db)
        {


            // Returns null when the procedure yields no row. When several rows come back, only the
            // first is kept.
            return db.spl_ToolAssignmentFiles_RETRIEVE(id).FirstOrDefault();


        }

        /// <summary>
        /// Returns a List of ToolAssignmentFile.
        /// </summary>
        /// <param name="includeInactive">Include records that are 'inactive'.</param>
        /// <returns>Queryable List of T</returns>
        public static IQueryable<ToolAssignmentFile> GetList(bool includeInactive = false)
        {
            // The context is disposed as soon as this returns. The result stays usable only
            // because the internal overload has already copied the rows into a list.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return ToolAssignmentFile.GetList(includeInactive, db);
            }
        }

        internal static IQueryable<ToolAssignmentFile> GetList(bool includeInactive, CymeToDataContext db)
        {

            // The flag reaches the procedure as an int, 0 for false and 1 for true. ToList runs
            // the procedure immediately, so AsQueryable wraps an in-memory list. Any further LINQ
            // applied by the caller runs as LINQ to Objects, not as SQL.
            return db.spl_ToolAssignmentFiles_LIST(includeInactive == false ? 0 : 1).ToList().AsQueryable<ToolAssignmentFile>();

        }

        /// <summary>
        /// Returns a List of ToolAssignmentFile.
        /// </summary>
        /// <param name="predicate">predicate expression.</param>
        /// <param name="includeInactive">Include records that are 'inactive'.</param>
        /// <returns>Queryable List of T</returns>
        public static IEnumerable<ToolAssignmentFile> GetList(System.Linq.Expressions.Expression<Func<ToolAssignmentFile, bool>> predicate, bool includeInactive = false)
        {
            // The returned sequence is already a List built inside the using block, so disposing
            // the context afterwards leaves it usable.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return ToolAssignmentFile.GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Unlike the parameterless overload, this queries the ToolAssignmentFiles table directly
        /// instead of calling a procedure. The predicate is an expression tree, so LINQ to SQL
        /// translates it into the WHERE clause, and it must use only members and operations that
        /// LINQ to SQL can translate.
        /// </summary>
        internal static IEnumerable<ToolAssignmentFile> GetList(System.Linq.Expressions.Expression<Func<ToolAssignmentFile, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive == true)
            {
                var query = db.ToolAssignmentFiles.Where(predicate).Select(ob => ob);
                // ToList runs the query against the caller's context right here, so enumeration
                // never depends on the context outliving this call.
                return query.ToList();
            }
            else
            {
                // The extra filter treats the int flags as booleans: a row is kept only if
                // lDeleted is exactly 0 and lActive is any nonzero value. For example, lActive 2
                // with lDeleted 0 is kept, while lActive 1 with lDeleted 1 is dropped. Both Where
                // clauses combine into one SQL WHERE.
                var query = db.ToolAssignmentFiles.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return query.ToList();
            }
        }



        #endregion

        #region BRAVATOR Control Table Methods

        /// <summary>
        /// UpdateControlFields is called before the argument list is evaluated, so any control
        /// fields it sets on this instance are already in place when they are read into the
        /// procedure call.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);


            // Seeds the output parameter with the new-record marker and passes it by ref. The
            // procedure's output replaces it, and if the procedure leaves it null, n.Value throws
            // InvalidOperationException.
            Guid? n = GuidHelper.KnownGuids.GuidNewRecord;
            // The procedure receives the key columns, the int flags, the add-stamp identifiers and
            // nImportUID. The time columns and update-stamp identifiers are not passed here.
            db.spl_ToolAssignmentFiles_INSERT(this.nToolAssignmentUID, this.nFileUID, this.lPrivate, this.lActive, this.lDeleted, this.lApproved, this.lAdded, 
				this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref n);
				
			// Copies the key produced by the procedure back onto the entity. Later Update or
			// Delete calls on this same instance then address the inserted row rather than the
			// marker value.
			this.nToolAssignmentFileUID = n.Value;

            return n.Value;
        }

        /// <summary>
        /// Uses the update stamp rather than the add stamp. As in Insert, it runs before the
        /// procedure arguments are read.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);

            // The row is located by nToolAssignmentFileUID, so calling this on an instance still
            // holding the GuidNewRecord marker passes that marker as the key.
            db.spl_ToolAssignmentFiles_UPDATE(this.nToolAssignmentFileUID, this.nToolAssignmentUID, this.nFileUID, this.lPrivate, this.lActive, this.lDeleted, this.lApproved, this.lAdded,
                 this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);

            // Returns true whenever the procedure call completes without throwing. Nothing from
            // the procedure's result feeds into this value.
            return true;
        }

        /// <summary>
        /// Unlike Insert and Update, this makes no UpdateControlFields call. The procedure receives
        /// whatever nUpdateUserUID and nUpdateFacilityUID the instance already holds.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Starts at 0 and is passed by ref, so the return value is whatever byte the procedure
            // writes back. A null output would make n.Value throw InvalidOperationException.
            byte? n = 0;

            db.spl_ToolAssignmentFiles_DELETE(this.nToolAssignmentFileUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref n);

            return n.Value;
        }

        #endregion

        #region Generated Properties

        /// <summary>
        /// These backing fields are named in each ColumnAttribute's Storage. LINQ to SQL therefore
        /// writes them directly when materializing rows, bypassing the property setters and their
        /// change notifications.
        /// </summary>
        private System.Guid _nToolAssignmentFileUID;

        private System.Guid _nToolAssignmentUID;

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

        private System.Nullable<global::System.Guid> _nImportUID;

        /// <summary>
        /// Hold related objects for the two associations below. They are plain references that
        /// nothing in this class loads or keeps in step with the key fields.
        /// </summary>
        private ToolAssignment _ToolAssignment;

        private File _File;

        /// <summary>
        /// IsPrimaryKey identifies rows for LINQ to SQL change tracking, and UpdateCheck.Never
        /// leaves this column out of optimistic-concurrency comparisons. Like every setter below,
        /// it raises PropertyChanging before the write and PropertyChanged after it, and only when
        /// the new value differs, so assigning the current value raises no events.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nToolAssignmentFileUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public global::System.Guid nToolAssignmentFileUID
        {
            get
            {
                return this._nToolAssignmentFileUID;
            }
            set
            {
                if ((this._nToolAssignmentFileUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToolAssignmentFileUID = value;
                    this.SendPropertyChanged("nToolAssignmentFileUID");
                }
            }
        }

        /// <summary>
        /// The ForeignKey helper attribute names the related entity, its table and its key column.
        /// The separate AssociationAttribute on the ToolAssignment property is what LINQ to SQL
        /// itself uses for the join.
        /// </summary>
        [bravator.Helpers.ForeignKey("ToolAssignment", "ToolAssignments", "nToolAssignmentUID")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nToolAssignmentUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public global::System.Guid nToolAssignmentUID
        {
            get
            {
                return this._nToolAssignmentUID;
            }
            set
            {
                if ((this._nToolAssignmentUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToolAssignmentUID = value;
                    this.SendPropertyChanged("nToolAssignmentUID");
                }
            }
        }

        [bravator.Helpers.ForeignKey("File", "Files", "nFileUID")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nFileUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public global::System.Guid nFileUID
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

        /// <summary>
        /// Stored as an int and passed to the insert and update procedures unchanged. Neither this
        /// class nor GetList reads it as a flag.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lPrivate", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// Read as a boolean by the predicate GetList when inactive rows are excluded: zero means
        /// inactive and any nonzero value means active.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute]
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

        /// <summary>
        /// The predicate GetList keeps a row only when this is exactly 0, so values such as 1 or 2
        /// both exclude it.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute]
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

        [global::System.ComponentModel.DataAnnotations.RequiredAttribute]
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

        [global::System.ComponentModel.DataAnnotations.RequiredAttribute]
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

        [global::System.ComponentModel.DataAnnotations.RequiredAttribute]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override global::System.Guid nAddFacilityUID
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

        [global::System.ComponentModel.DataAnnotations.RequiredAttribute]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override global::System.Guid nAddUserUID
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
        /// tAddTime, tUpdateTime and tMobileTime are NOT NULL columns, but none of them is passed
        /// to the insert or update procedures here.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute]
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

        [global::System.ComponentModel.DataAnnotations.RequiredAttribute]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override global::System.Guid nUpdateFacilityUID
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

        [global::System.ComponentModel.DataAnnotations.RequiredAttribute]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override global::System.Guid nUpdateUserUID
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

        [global::System.ComponentModel.DataAnnotations.RequiredAttribute]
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

        [global::System.ComponentModel.DataAnnotations.RequiredAttribute]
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
        /// Unlike the other time columns, this one is nullable and carries no RequiredAttribute, so
        /// validation accepts a missing value.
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
        /// Nullable and not Required. It is passed as-is, including null, to both the insert and
        /// update procedures.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public global::System.Nullable<System.Guid> nImportUID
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
        /// IsForeignKey marks this side as holding the key, joined where nToolAssignmentUID equals
        /// ToolAssignment.nToolAssignmentUID. The serializer attributes keep the related object out
        /// of JSON output, and EditorBrowsable hides the property from IntelliSense.
        /// </summary>
        [global::Newtonsoft.Json.JsonIgnore]
        [global::System.Web.Script.Serialization.ScriptIgnore]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "ToolAssignment_ToolAssignmentFile", Storage = "_ToolAssignment", ThisKey = "nToolAssignmentUID", OtherKey = "nToolAssignmentUID", IsForeignKey = true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public ToolAssignment ToolAssignment
        {
            get
            {
                return this._ToolAssignment;
            }
            // Only stores the reference. It does not update nToolAssignmentUID or raise change
            // notifications, so the key column written by Insert and Update is unaffected by
            // assigning here.
            set
            {
                this._ToolAssignment = value;
            }
        }

        /// <summary>
        /// Joins nFileUID to File.nFileUID as the foreign-key side. Like ToolAssignment, it is
        /// excluded from JSON and hidden from IntelliSense.
        /// </summary>
        [global::Newtonsoft.Json.JsonIgnore]
        [global::System.Web.Script.Serialization.ScriptIgnore]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "File_ToolAssignmentFile", Storage = "_File", ThisKey = "nFileUID", OtherKey = "nFileUID", IsForeignKey = true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public File File
        {
            get
            {
                return this._File;
            }
            // As with ToolAssignment, assigning a File changes neither nFileUID nor the
            // change-tracking state. Set nFileUID itself to change which file a row points to.
            set
            {
                this._File = value;
            }
        }

        #endregion
    }
}
