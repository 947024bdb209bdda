/*
 * Maps two SQL Server tables, dbo.ImportDefinitions and dbo.ImportDefinitionFields, to LINQ to SQL
 * entity classes that share the MetTrackModel base. Each ImportDefinitionField row points at its
 * parent ImportDefinition through nImportDefinitionUID. Reads either call a stored procedure
 * through CymeToDataContext or run a LINQ query on the mapped table, and every list is copied into
 * memory before the context is disposed. Writes go through Insert, Update and Delete, which take
 * the caller's context and pass the property values to a matching stored procedure. A new object
 * holds GuidHelper.KnownGuids.GuidNewRecord as its key until Insert replaces it, so a parent
 * definition has to be inserted before its fields can carry its real key.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Web.Script.Serialization;
using bravator.Helpers;
using System.Data.Services.Common;
using Newtonsoft.Json;

namespace bravator.Models
{
    /// <summary>
    /// Each row names one table and column pair, cTable and cField, at position nOrder within its
    /// parent definition. DataServiceKey and the IsPrimaryKey column both name
    /// nImportDefinitionFieldUID, so WCF Data Services and LINQ to SQL use the same identity.
    /// </summary>
    [DataServiceKey("nImportDefinitionFieldUID")]
    [Table(Name = "dbo.ImportDefinitionFields")]
    public class ImportDefinitionField : MetTrackModel
    {
        /// <summary>
        /// Backing fields for the mapped columns. The property setters below write them only when
        /// the value actually changes, so the change hooks fire once per real change.
        /// </summary>
        private System.Guid _nImportDefinitionFieldUID;
        private System.Guid _nImportDefinitionUID;
        private int _nOrder;
        private string _cTable;
        private string _cField;

        /// <summary>
        /// Flag columns stored as int. The predicate GetList treats a row as live only when
        /// lDeleted is 0 and lActive is nonzero, so any nonzero lActive counts as active.
        /// </summary>
        private int _lActive;

        private int _lDeleted;

        private int _lApproved;

        private int _lAdded;

        /// <summary>
        /// Audit columns for who added and who last updated the row. Insert sends the add pair and
        /// Update sends the update pair, but neither procedure call sends any of the time columns.
        /// </summary>
        private System.Guid _nAddFacilityUID;

        private System.Guid _nAddUserUID;

        private System.DateTime _tAddTime;

        private System.Guid _nUpdateFacilityUID;

        private System.Guid _nUpdateUserUID;

        private System.DateTime _tUpdateTime;

        private System.DateTime _tMobileTime;

        private System.Nullable<System.DateTime> _tSystemUpdateTime;

        /// <summary>
        /// Nullable, unlike the key columns, and sent as it stands by both Insert and Update.
        /// </summary>
        private System.Nullable<System.Guid> _nImportUID;

        /// <summary>
        /// Plain field behind the parent association. Unlike the column fields, it is assigned
        /// directly and its setter calls no change hooks.
        /// </summary>
        private ImportDefinition _ImportDefinition;

        /// <summary>
        /// Runs once per type, before any instance is built, and registers a metadata-aware type
        /// description provider so that attribute lookups through TypeDescriptor go through it.
        /// This class has no MetadataType attribute, so its own attributes are all the provider can
        /// report.
        /// </summary>
        static ImportDefinitionField()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ImportDefinitionField)), typeof(ImportDefinitionField));
        }
        /// <summary>
        /// A fresh object holds the new-record marker as its key until Insert assigns the key
        /// returned by the procedure. The assignment goes through the property setter, so the
        /// change hooks already run during construction.
        /// </summary>
        public ImportDefinitionField()
        {
            this.nImportDefinitionFieldUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// The name has no dbo schema prefix, unlike the Table attribute. Like PrimaryKeyName and
        /// PrimaryKey, it is hidden from both JSON serializers, so serialized records carry only
        /// column data.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get
            {
                return "ImportDefinitionFields";
            }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nImportDefinitionFieldUID";
            }
        }

        /// <summary>
        /// Returns the same value as nImportDefinitionFieldUID, so before Insert it is the
        /// new-record marker.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override System.Guid PrimaryKey
        {
            get
            {
                return this.nImportDefinitionFieldUID;
            }
        }

        /// <summary>
        /// Opens and disposes its own context. FirstOrDefault runs the procedure before the context
        /// is disposed and yields null when no row comes back for the id.
        /// </summary>
        public static ImportDefinitionField Retrieve(System.Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Internal overload for callers that already hold a context, so several reads and writes
        /// can share one context.
        /// </summary>
        internal static ImportDefinitionField Retrieve(System.Guid id, CymeToDataContext db)
        {
            return (from ob in db.spl_ImportDefinitionFields_RETRIEVE(id) select ob).FirstOrDefault();
        }

        /// <summary>
        /// The context is disposed on return. The internal overload has already copied the rows
        /// into a list, so the result can still be enumerated afterwards.
        /// </summary>
        public static IQueryable<ImportDefinitionField> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// Passes the flag to the LIST procedure as 1 or 0, so the active test happens inside the
        /// procedure. ToList pulls every returned row into memory and AsQueryable wraps that list,
        /// so any further Where or OrderBy runs in memory as LINQ to Objects, not as SQL.
        /// </summary>
        internal static IQueryable<ImportDefinitionField> GetList(bool includeInactive, CymeToDataContext db)
        {
            return (from ob in db.spl_ImportDefinitionFields_LIST(includeInactive ? 1 : 0) select ob).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the parameterless list, this overload builds a SQL query on the mapped table
        /// instead of calling a procedure. Its results are also complete before the context is
        /// disposed.
        /// </summary>
        public static IEnumerable<ImportDefinitionField> GetList(Expression<Func<ImportDefinitionField, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// LINQ to SQL translates the predicate to SQL, so it may use only members and calls that
        /// LINQ to SQL can translate. Anything else throws when ToList runs the query.
        /// </summary>
        internal static IEnumerable<ImportDefinitionField> GetList(Expression<Func<ImportDefinitionField, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // When includeInactive is true, every row matching the predicate is returned,
            // including deleted and inactive ones.
            if (includeInactive)
            {
                IQueryable<ImportDefinitionField> query = (from w in db.ImportDefinitionFields.Where(predicate) select w).Select(ob => ob);
                return (from w in query select w).ToList();
            }

            // Example: a row with lDeleted 0 and lActive 2 is kept, while a row with lDeleted 1,
            // or one with lActive 0, is dropped. A query with no matches yields an empty list,
            // never null.
            IQueryable<ImportDefinitionField> activeQuery = (from w in db.ImportDefinitionFields.Where(predicate) where w.lDeleted == 0 && w.lActive != 0 select w).Select(ob => ob);
            return (from w in activeQuery select w).ToList();
        }
        /// <summary>
        /// UpdateControlFields runs first, so whatever it stamps onto this object is in place when
        /// the values are read for the call. The key itself is not sent: the procedure writes the
        /// new key into pid, and that key is stored on the object and returned, so later Update and
        /// Delete calls target the new row.
        /// </summary>
        internal override System.Guid Insert(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);
            var pid = new System.Nullable<System.Guid>(GuidHelper.KnownGuids.GuidNewRecord);
            // pid.Value throws InvalidOperationException if the procedure leaves the output null.
            // nImportDefinitionUID must already hold the parent's stored key, and the parent's key
            // stops being the new-record marker only after the parent's own Insert.
            db.spl_ImportDefinitionFields_INSERT(this.nImportDefinitionUID, this.nOrder, this.cTable, this.cField, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref pid);            this.nImportDefinitionFieldUID = pid.Value; 
            return pid.Value;
        }

        /// <summary>
        /// Stamps the update control fields, then sends the key and every editable column. It
        /// returns true without looking at any result from the procedure.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            // Only the update user and facility go to the procedure; the add columns and all time
            // columns are not part of the call.
            db.spl_ImportDefinitionFields_UPDATE(this.nImportDefinitionFieldUID, this.nImportDefinitionUID, this.nOrder, this.cTable, this.cField, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }

        /// <summary>
        /// iResult starts at 0 and the procedure overwrites it through the output parameter. The
        /// byte is returned as it comes back, and .Value throws if the procedure sets it to null.
        /// No control fields are stamped here; the current update user and facility are passed
        /// straight from the object.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            var iResult = new System.Nullable<byte>(0);
            db.spl_ImportDefinitionFields_DELETE(this.nImportDefinitionFieldUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref iResult);
            return iResult.Value;
        }
        /// <summary>
        /// UpdateCheck.Never keeps the key out of LINQ to SQL's optimistic concurrency comparison.
        /// </summary>
        [Required()]
        [Column(Storage="_nImportDefinitionFieldUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public System.Guid nImportDefinitionFieldUID
        {
            get
            {
                return this._nImportDefinitionFieldUID;
            }
            set
            {
                // Every column property uses this setter pattern: the changing and changed hooks
                // run only when the new value differs, so assigning the same value again makes no
                // hook calls.
                if ((this._nImportDefinitionFieldUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportDefinitionFieldUID = value;
                    this.SendPropertyChanged("nImportDefinitionFieldUID");
                }
            }
        }

        /// <summary>
        /// The custom ForeignKey attribute's arguments match the ImportDefinition navigation
        /// property, the parent's TableName and the parent's key column name. The column is NOT
        /// NULL, so the property must hold a parent key before Insert.
        /// </summary>
        [bravator.Helpers.ForeignKey("ImportDefinition", "ImportDefinitions", "nImportDefinitionUID")]
        [Required()]
        [Column(Storage="_nImportDefinitionUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        public System.Guid nImportDefinitionUID
        {
            get
            {
                return this._nImportDefinitionUID;
            }
            set
            {
                if ((this._nImportDefinitionUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportDefinitionUID = value;
                    this.SendPropertyChanged("nImportDefinitionUID");
                }
            }
        }


        /// <summary>
        /// A plain int position. Nothing in this class checks its range or looks for duplicates
        /// within one definition.
        /// </summary>
        [Required()]
        [Column(Storage="_nOrder", DbType="Int NOT NULL", CanBeNull=false)]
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
        /// AllowEmptyStrings lets an empty string pass validation while null still fails.
        /// StringLength 128 matches the NVarChar(128) column width.
        /// </summary>
        [Required(AllowEmptyStrings=true)]
        [StringLength(128)]
        [Column(Storage="_cTable", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
        public string cTable
        {
            get
            {
                return this._cTable;
            }
            set
            {
                if ((this._cTable != value))
                {
                    this.SendPropertyChanging();
                    this._cTable = value;
                    this.SendPropertyChanged("cTable");
                }
            }
        }

        /// <summary>
        /// Same rules as cTable: null fails Required, an empty string passes, and the 128 limit
        /// matches the column.
        /// </summary>
        [Required(AllowEmptyStrings=true)]
        [StringLength(128)]
        [Column(Storage="_cField", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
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
        /// The override carries the Column mapping on this class. The predicate GetList filter
        /// reads this column together with lDeleted in the generated SQL.
        /// </summary>
        [Required()]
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

        [Required()]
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

        [Required()]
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

        [Required()]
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
        /// Sent only by Insert, together with nAddUserUID. Update never sends either value, so
        /// later changes to them stay in memory.
        /// </summary>
        [Required()]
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

        [Required()]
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
        /// Mapped NOT NULL, but Insert does not pass it to the procedure, so the value held here is
        /// not what Insert writes.
        /// </summary>
        [Required()]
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
        /// Passed by Update and Delete, not by Insert.
        /// </summary>
        [Required()]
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

        [Required()]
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

        [Required()]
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
        /// Neither Insert nor Update passes this column to its procedure.
        /// </summary>
        [Required()]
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
        /// The only nullable time column; a DateTime NULL in the database becomes null here.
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
        /// Nullable in both the column and the property, and passed by both Insert and Update.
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

        /// <summary>
        /// Hidden from the JSON and script serializers and from editor member lists. The link is
        /// declared by matching nImportDefinitionUID on both sides, and IsForeignKey marks this
        /// side as the child.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="ImportDefinition_ImportDefinitionField", Storage="_ImportDefinition", ThisKey="nImportDefinitionUID", OtherKey="nImportDefinitionUID", IsForeignKey=true)]
        public ImportDefinition ImportDefinition
        {
            get
            {
                return this._ImportDefinition;
            }
            set
            {
                // Assigning a parent does not copy its key into nImportDefinitionUID. That column
                // has to be set separately before Insert or Update.
                this._ImportDefinition = value;
            }
        }
    }

    /// <summary>
    /// Parent record for the import field rows. It holds a description and the same control
    /// columns. MetadataType names ImportDefinition_MetaData as the class whose attributes the
    /// provider registered in the static constructor adds to this type's descriptor.
    /// </summary>
    [DataServiceKey("nImportDefinitionUID")]
    [Table(Name="dbo.ImportDefinitions")]
    [MetadataType(typeof(ImportDefinition_MetaData))]
    public class ImportDefinition : MetTrackModel
    {
        /// <summary>
        /// Same column set as the field class, without nOrder, cTable and cField and with an
        /// optional description instead.
        /// </summary>
        private System.Guid _nImportDefinitionUID;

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
        /// Because this class carries the MetadataType attribute, this registration is what lets
        /// TypeDescriptor-based consumers see the attributes declared on ImportDefinition_MetaData.
        /// </summary>
        static ImportDefinition()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ImportDefinition)), typeof(ImportDefinition));
        }
        /// <summary>
        /// Same new-record key seed as the field class, replaced by Insert.
        /// </summary>
        public ImportDefinition()
        {
            this.nImportDefinitionUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get
            {
                return "ImportDefinitions";
            }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nImportDefinitionUID";
            }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override System.Guid PrimaryKey
        {
            get
            {
                return this.nImportDefinitionUID;
            }
        }

        /// <summary>
        /// Owns and disposes its context; returns null when the RETRIEVE procedure yields no row.
        /// </summary>
        public static ImportDefinition Retrieve(System.Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static ImportDefinition Retrieve(System.Guid id, CymeToDataContext db)
        {
            return (from ob in db.spl_ImportDefinitions_RETRIEVE(id) select ob).FirstOrDefault();
        }

        /// <summary>
        /// The context is disposed on return; the rows have already been copied into memory by the
        /// internal overload.
        /// </summary>
        public static IQueryable<ImportDefinition> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// Same pattern as the field class: the LIST procedure gets 1 or 0, the rows are copied
        /// into a list, and an in-memory queryable is returned.
        /// </summary>
        internal static IQueryable<ImportDefinition> GetList(bool includeInactive, CymeToDataContext db)
        {
            return (from ob in db.spl_ImportDefinitions_LIST(includeInactive ? 1 : 0) select ob).ToList().AsQueryable();
        }

        public static IEnumerable<ImportDefinition> GetList(Expression<Func<ImportDefinition, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The filter is identical to the field class, so definitions and their fields follow the
        /// same live-row rule of lDeleted 0 and lActive nonzero.
        /// </summary>
        internal static IEnumerable<ImportDefinition> GetList(Expression<Func<ImportDefinition, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                IQueryable<ImportDefinition> query = (from w in db.ImportDefinitions.Where(predicate) select w).Select(ob => ob);
                return (from w in query select w).ToList();
            }

            IQueryable<ImportDefinition> activeQuery = (from w in db.ImportDefinitions.Where(predicate) where w.lDeleted == 0 && w.lActive != 0 select w).Select(ob => ob);
            return (from w in activeQuery select w).ToList();
        }
        /// <summary>
        /// Sends the description, flags, add user and facility, and nImportUID; the new key comes
        /// back through pid. Field rows created before this call still carry the marker as their
        /// parent key and need the returned value copied in.
        /// </summary>
        internal override System.Guid Insert(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);
            var pid = new System.Nullable<System.Guid>(GuidHelper.KnownGuids.GuidNewRecord);
            // pid.Value throws if the procedure returns a null key.
            db.spl_ImportDefinitions_INSERT(this.cDescription, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref pid);            this.nImportDefinitionUID = pid.Value; 
            return pid.Value;
        }

        /// <summary>
        /// Stamps the update control fields and sends the key plus every editable column; it
        /// returns true whatever the procedure did.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ImportDefinitions_UPDATE(this.nImportDefinitionUID, this.cDescription, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }

        /// <summary>
        /// Deletes by this definition's key only, passing the update user and facility. Nothing in
        /// this method touches the definition's ImportDefinitionField rows, and the returned byte
        /// is whatever the procedure wrote.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            var iResult = new System.Nullable<byte>(0);
            db.spl_ImportDefinitions_DELETE(this.nImportDefinitionUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref iResult);
            return iResult.Value;
        }
        /// <summary>
        /// The key is excluded from concurrency checks, as in the field class. Before Insert it
        /// holds the new-record marker.
        /// </summary>
        [Required()]
        [Column(Storage="_nImportDefinitionUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public System.Guid nImportDefinitionUID
        {
            get
            {
                return this._nImportDefinitionUID;
            }
            set
            {
                if ((this._nImportDefinitionUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportDefinitionUID = value;
                    this.SendPropertyChanged("nImportDefinitionUID");
                }
            }
        }

        /// <summary>
        /// The only optional text column: nullable in the database and without Required, so null is
        /// allowed. It is capped at 200 to match NVarChar(200).
        /// </summary>
        [StringLength(200)]
        [Column(Storage="_cDescription", DbType="NVarChar(200)", CanBeNull=true)]
        public string cDescription
        {
            get
            {
                return this._cDescription;
            }
            set
            {
                if ((this._cDescription != value))
                {
                    this.SendPropertyChanging();
                    this._cDescription = value;
                    this.SendPropertyChanged("cDescription");
                }
            }
        }

        /// <summary>
        /// Read by the predicate GetList filter along with lDeleted; any nonzero value counts as
        /// active.
        /// </summary>
        [Required()]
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

        [Required()]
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

        [Required()]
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

        [Required()]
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
        /// Passed only by Insert; Update does not send the add columns.
        /// </summary>
        [Required()]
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

        [Required()]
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

        [Required()]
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
        /// Passed by Update and Delete, not by Insert.
        /// </summary>
        [Required()]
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

        [Required()]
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

        [Required()]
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
        /// Mapped NOT NULL but passed by neither Insert nor Update.
        /// </summary>
        [Required()]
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
        /// Nullable time column; no procedure call in this class passes it.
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
        /// Nullable link passed by both Insert and Update, the same as on the field class.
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
