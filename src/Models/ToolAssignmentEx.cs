/*
 * Maps one row of the dbo.ToolAssignmentEx table and holds the static and instance calls that read
 * and write it. The row is a set of generic text, date, decimal, integer and long-text columns
 * tied to a parent ToolAssignment through nToolAssignmentUID. Reads go either through the RETRIEVE
 * and LIST stored procedures or through a LINQ query on the context's ToolAssignmentEx table. Each
 * read finishes pulling its rows before the context it runs on is disposed. Writes go through the
 * INSERT, UPDATE and DELETE procedures, and each one first calls UpdateControlFields so the stamp
 * values on the object are the ones sent. Every property setter raises its change calls only when
 * the new value differs from the stored one.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Collections;
using bravator.Helpers;
using System.Data.Services.Common;
using System.ComponentModel.DataAnnotations;


namespace bravator.Models
{
    /// <summary>
    /// Extra tool assignment information
    /// </summary>
    [DataServiceKey("nToolAssignmentExUID")]
    [Table(Name="dbo.ToolAssignmentEx")]
    public class ToolAssignmentEx : MetTrackModel
    {


        /// <summary>
        /// Holds the record's key. The constructor seeds it with
        /// GuidHelper.KnownGuids.GuidNewRecord, and it keeps that marker until Insert copies in the
        /// key that the INSERT procedure hands back.
        /// </summary>
        private Guid _nToolAssignmentExUID;

        /// <summary>
        /// Holds the parent tool assignment's key. The ToolAssignment association joins on it, and
        /// both Insert and Update pass it to their procedures, so it must be set before either
        /// call.
        /// </summary>
        private Guid _nToolAssignmentUID;

        /// <summary>
        /// Backing fields for cField1 to cField25. The Storage setting on each column lets LINQ to
        /// SQL write loaded values straight into these fields, so materializing a row raises no
        /// change calls.
        /// </summary>
        private string _cField1;

        private string _cField2;

        private string _cField3;

        private string _cField4;

        private string _cField5;

        private string _cField6;

        private string _cField7;

        private string _cField8;

        private string _cField9;

        private string _cField10;

        private string _cField11;

        private string _cField12;

        private string _cField13;

        private string _cField14;

        private string _cField15;

        private string _cField16;

        private string _cField17;

        private string _cField18;

        private string _cField19;

        private string _cField20;

        private string _cField21;

        private string _cField22;

        private string _cField23;

        private string _cField24;

        private string _cField25;

        /// <summary>
        /// Backing fields for the ten nullable date columns; null stands for an empty column, and a
        /// new object starts with all ten null.
        /// </summary>
        private DateTime? _tField1;

        private DateTime? _tField2;

        private DateTime? _tField3;

        private DateTime? _tField4;

        private DateTime? _tField5;

        private DateTime? _tField6;

        private DateTime? _tField7;

        private DateTime? _tField8;

        private DateTime? _tField9;

        private DateTime? _tField10;

        /// <summary>
        /// Backing fields for the ten nullable decimals. Their mapped scales differ: 0 digits after
        /// the point for 1 to 3 and 10, 2 digits for 4 to 6, and 6 digits for 7 to 9.
        /// </summary>
        private decimal? _nField1;

        private decimal? _nField2;

        private decimal? _nField3;

        private decimal? _nField4;

        private decimal? _nField5;

        private decimal? _nField6;

        private decimal? _nField7;

        private decimal? _nField8;

        private decimal? _nField9;

        private decimal? _nField10;

        /// <summary>
        /// Backing fields for the ten nullable int columns. Null and 0 are different values here,
        /// and both pass through Insert and Update unchanged.
        /// </summary>
        private int? _lField1;

        private int? _lField2;

        private int? _lField3;

        private int? _lField4;

        private int? _lField5;

        private int? _lField6;

        private int? _lField7;

        private int? _lField8;

        private int? _lField9;

        private int? _lField10;

        /// <summary>
        /// Backing field for the single NVarChar(MAX) text column, the only text column with no
        /// StringLength annotation.
        /// </summary>
        private string _mField1;

        /// <summary>
        /// The status flags are plain ints. The predicate overload of GetList counts a row as
        /// current only when lDeleted is exactly 0 and lActive is any value other than 0.
        /// </summary>
        private int _lActive;

        private int _lDeleted;

        private int _lApproved;

        private int _lAdded;

        /// <summary>
        /// Only Insert sends the add facility and add user. The add time is mapped, but no write
        /// call here passes it.
        /// </summary>
        private Guid _nAddFacilityUID;

        private Guid _nAddUserUID;

        private DateTime _tAddTime;

        /// <summary>
        /// Update and Delete send the update facility and update user; Insert does not send them.
        /// </summary>
        private Guid _nUpdateFacilityUID;

        private Guid _nUpdateUserUID;

        private DateTime _tUpdateTime;

        /// <summary>
        /// Mapped as NOT NULL, but none of the three write procedures receives it. Its value comes
        /// only from loaded rows or from code that sets the property.
        /// </summary>
        private DateTime _tMobileTime;

        /// <summary>
        /// Nullable system time. No write procedure here is sent this value.
        /// </summary>
        private DateTime? _tSystemUpdateTime;

        /// <summary>
        /// Nullable import key. Insert and Update pass it as it stands, so a null reaches the
        /// procedures as null.
        /// </summary>
        private Guid? _nImportUID;

        /// <summary>
        /// Plain reference to the parent object, not a deferred loader. It holds only what was
        /// assigned to it, and null until then.
        /// </summary>
        private ToolAssignment _ToolAssignment;

        /// <summary>
        /// Runs once, before the type is first used. It registers the DataAnnotations provider so
        /// that TypeDescriptor also reports, for each property, the attributes of any metadata
        /// class named through MetadataTypeAttribute. Without it, TypeDescriptor reports only the
        /// attributes declared in this class.
        /// </summary>
        static ToolAssignmentEx()
        {
            TypeDescriptor.AddProvider(
              new global::System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(
                typeof(ToolAssignmentEx)), typeof(ToolAssignmentEx));
        }

        /// <summary>
        /// Sets only the key marker. Every other member keeps its default: null for nullable
        /// columns and strings, 0 for the int flags, Guid.Empty for the stamp keys and
        /// DateTime.MinValue for the required times. With lActive left at 0, an object inserted
        /// unchanged falls outside the predicate GetList's current-row filter unless something sets
        /// lActive on the way.
        /// </summary>
        public ToolAssignmentEx()
        {
            this.nToolAssignmentExUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// JsonIgnore and ScriptIgnore keep this and the next two metadata members out of output
        /// built by Json.NET and by JavaScriptSerializer.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName
        {
            // Gives the table name without the dbo schema prefix used in the Table attribute.
            get { return "ToolAssignmentEx"; }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName
        {
            // A string, not a reference. It must equal the key property's name exactly, as the
            // DataServiceKey attribute's argument does, or code that looks the key up by name will
            // no longer match.
            get { return "nToolAssignmentExUID"; }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override Guid PrimaryKey
        {
          // Before Insert this returns the new-record marker; after Insert it returns the key the
          // procedure produced.
          get { return this.nToolAssignmentExUID; }
        }

        /// <summary>
        /// Opens its own context and disposes it on return. FirstOrDefault has already materialized
        /// the row by then, so the returned object outlives the context. The result is null when
        /// the procedure yields no row for id.
        /// </summary>
        public static ToolAssignmentEx Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Overload for callers that already hold a context. The caller keeps ownership and decides
        /// when it is disposed.
        /// </summary>
        internal static ToolAssignmentEx Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_ToolAssignmentEx_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The returned queryable wraps an in-memory list. Any Where or OrderBy the caller adds
        /// runs as LINQ to Objects, not as SQL, and keeps working after this context is disposed.
        /// </summary>
        public static IQueryable<ToolAssignmentEx> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<ToolAssignmentEx> GetList(bool includeInactive, CymeToDataContext db)
        {
            // ToList enumerates the procedure's result while db is still open, and AsQueryable
            // only wraps that list. includeInactive becomes the procedure argument 1 for true or 0
            // for false; how the procedure uses it is decided by the procedure.
            return db.spl_ToolAssignmentEx_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// LINQ to SQL translates the predicate into SQL, so it may use only members and methods
        /// that provider can translate. An untranslatable call fails when ToList runs, inside this
        /// using block.
        /// </summary>
        public static IEnumerable<ToolAssignmentEx> GetList(Expression<Func<ToolAssignmentEx, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Unlike the bool-only overload, this one queries the mapped table directly and applies
        /// the current-row rule itself instead of handing it to a procedure.
        /// </summary>
        internal static IEnumerable<ToolAssignmentEx> GetList(Expression<Func<ToolAssignmentEx, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            // With includeInactive true, only the caller's predicate applies, so deleted and
            // inactive rows come back as well.
            if (includeInactive)
            {
                // qry2 is still an untranslated query here; nothing reaches the database until
                // ToList below.
                var qry2 = (from ob in db.ToolAssignmentEx.Where(predicate)
                            select ob);
                return qry2.ToList();
            }
            else
            {
                // Chains the current-row rule after the caller's predicate, and both become one
                // SQL WHERE. Example with four rows as (lActive, lDeleted): (1,0) and (2,0) pass;
                // (0,0) fails lActive != 0; (1,1) fails lDeleted == 0. The result is two rows.
                var qry = (from ob in db.ToolAssignmentEx.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                           select ob);
                // Runs the query now, so the returned list does not depend on db staying open.
                return qry.ToList();
            }
        }



        /// <summary>
        /// The steps run in a fixed order: stamp the control fields, seed the output key, call the
        /// procedure, then adopt the returned key. The key is not an input; the procedure returns
        /// it through the last argument.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Runs before any argument is read, so whatever the add stamp writes into the control
            // fields is what the procedure receives. Moved after the call, it would leave the
            // previous stamp values in the database.
            this.UpdateControlFields(db, StampType.AddStamp);
            // Passed by ref, so the procedure's output replaces this starting value. If the
            // procedure reads the parameter, the new-record marker is what it sees.
            Guid? g = GuidHelper.KnownGuids.GuidNewRecord;
            // Arguments bind by position, so this order must match the procedure's parameter order
            // exactly; a new column needs the same slot in both lists. The key, tAddTime, the
            // update stamps, tUpdateTime, tMobileTime and tSystemUpdateTime are not passed.
            db.spl_ToolAssignmentEx_INSERT(
                    this.nToolAssignmentUID,
                    this.cField1,
                    this.cField2,
                    this.cField3,
                    this.cField4,
                    this.cField5,
                    this.cField6,
                    this.cField7,
                    this.cField8,
                    this.cField9,
                    this.cField10,
                    this.cField11,
                    this.cField12,
                    this.cField13,
                    this.cField14,
                    this.cField15,
                    this.cField16,
                    this.cField17,
                    this.cField18,
                    this.cField19,
                    this.cField20,
                    this.cField21,
                    this.cField22,
                    this.cField23,
                    this.cField24,
                    this.cField25,
                    this.tField1,
                    this.tField2,
                    this.tField3,
                    this.tField4,
                    this.tField5,
                    this.tField6,
                    this.tField7,
                    this.tField8,
                    this.tField9,
                    this.tField10,
                    this.nField1,
                    this.nField2,
                    this.nField3,
                    this.nField4,
                    this.nField5,
                    this.nField6,
                    this.nField7,
                    this.nField8,
                    this.nField9,
                    this.nField10,
                    this.lField1,
                    this.lField2,
                    this.lField3,
                    this.lField4,
                    this.lField5,
                    this.lField6,
                    this.lField7,
                    this.lField8,
                    this.lField9,
                    this.lField10,
                    this.mField1,
                    this.lActive,
                    this.lDeleted,
                    this.lApproved,
                    this.lAdded,
                    this.nAddFacilityUID,
                    this.nAddUserUID,
                    this.nImportUID,
                    ref g
                );
            // Assign the Guid returned
            nToolAssignmentExUID = g.Value;
            // Returns the same key now held by nToolAssignmentExUID. Had the procedure left g
            // null, reading g.Value on the line above would already have thrown
            // InvalidOperationException, and the marker key would still be in place.
            return g.Value;
        }

        /// <summary>
        /// Sends the key first to pick the row, then the same column list as Insert, with the
        /// update facility and user in place of the add facility and user. The add stamps and the
        /// times are not sent.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            // Runs before the arguments are read, so the update stamp values it writes are the
            // ones the procedure receives.
            this.UpdateControlFields(db, StampType.UpdateStamp);

            // The arguments are positional, like Insert's. Keep this list in step with the UPDATE
            // procedure's parameters and with the Insert list.
            db.spl_ToolAssignmentEx_UPDATE(
                    this.nToolAssignmentExUID,
                    this.nToolAssignmentUID,
                    this.cField1,
                    this.cField2,
                    this.cField3,
                    this.cField4,
                    this.cField5,
                    this.cField6,
                    this.cField7,
                    this.cField8,
                    this.cField9,
                    this.cField10,
                    this.cField11,
                    this.cField12,
                    this.cField13,
                    this.cField14,
                    this.cField15,
                    this.cField16,
                    this.cField17,
                    this.cField18,
                    this.cField19,
                    this.cField20,
                    this.cField21,
                    this.cField22,
                    this.cField23,
                    this.cField24,
                    this.cField25,
                    this.tField1,
                    this.tField2,
                    this.tField3,
                    this.tField4,
                    this.tField5,
                    this.tField6,
                    this.tField7,
                    this.tField8,
                    this.tField9,
                    this.tField10,
                    this.nField1,
                    this.nField2,
                    this.nField3,
                    this.nField4,
                    this.nField5,
                    this.nField6,
                    this.nField7,
                    this.nField8,
                    this.nField9,
                    this.nField10,
                    this.lField1,
                    this.lField2,
                    this.lField3,
                    this.lField4,
                    this.lField5,
                    this.lField6,
                    this.lField7,
                    this.lField8,
                    this.lField9,
                    this.lField10,
                    this.mField1,
                    this.lActive,
                    this.lDeleted,
                    this.lApproved,
                    this.lAdded,
                    this.nUpdateFacilityUID,
                    this.nUpdateUserUID,
                    this.nImportUID
                );
            // Reached only when the procedure call returns. An exception from the call propagates
            // instead, so a caller never receives false from this method.
            return true;
        }

        /// <summary>
        /// Sends only the key and the update user and facility. The returned byte is whatever the
        /// DELETE procedure writes to its output; its meaning is set by that procedure.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Starts at 0, so 0 comes back if the procedure leaves the output as it found it.
            byte? result = 0;
            // The update stamp runs before the call, so the user and facility sent are those of
            // the current user.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            // result goes by ref and is overwritten with the procedure's output before the return
            // below reads it.
            db.spl_ToolAssignmentEx_DELETE(
                this.nToolAssignmentExUID,
                this.nUpdateUserUID,
                this.nUpdateFacilityUID,
                ref result);
            // If the procedure sets the output to null, reading Value throws
            // InvalidOperationException rather than returning a byte.
            return result.Value;
        }

        /// <summary>
        /// IsPrimaryKey gives LINQ to SQL the row identity for its tracking, and UpdateCheck.Never
        /// keeps the key out of optimistic concurrency comparisons. Required never fails on a
        /// non-nullable Guid, because the attribute rejects only null and empty strings; Guid.Empty
        /// passes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nToolAssignmentExUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [global::System.ComponentModel.DataAnnotations.Required]
        public Guid nToolAssignmentExUID
        {
            get
            {
                return this._nToolAssignmentExUID;
            }
            set
            {
                // Compares before doing anything, so assigning the value already held raises no
                // change calls. SendPropertyChanging runs while the old value is still in the
                // field and SendPropertyChanged after the new one is stored; every property below
                // repeats this order.
                if ((this._nToolAssignmentExUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToolAssignmentExUID = value;
                    this.SendPropertyChanged("nToolAssignmentExUID");
                }
            }
        }

        /// <summary>
        /// The association at the end of the class joins on this column as ThisKey. As with the
        /// key, Required accepts Guid.Empty because a Guid is never null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nToolAssignmentUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required]
        [bravator.Helpers.ForeignKey("ToolAssignment", "ToolAssignments", "nToolAssignmentUID")]
        public Guid nToolAssignmentUID
        {
            get
            {
                return this._nToolAssignmentUID;
            }
            set
            {
                // A new value here does not clear or reload the cached ToolAssignment object, so
                // the two can disagree until that reference is set again.
                if ((this._nToolAssignmentUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToolAssignmentUID = value;
                    this.SendPropertyChanged("nToolAssignmentUID");
                }
            }
        }

        /// <summary>
        /// StringLength(50) matches the NVarChar(50) column, but it takes effect only when a
        /// DataAnnotations validator runs. The setter itself stores any length; a 51-character
        /// string is kept in the field until validation reports it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField1", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField1
        {
            get
            {
                return this._cField1;
            }
            set
            {
                // For strings, != compares content ordinally, so an equal string from another
                // instance raises nothing. Null and an empty string count as different, so
                // switching between them does raise the change calls.
                if ((this._cField1 != value))
                {
                    this.SendPropertyChanging();
                    this._cField1 = value;
                    this.SendPropertyChanged("cField1");
                }
            }
        }

        /// <summary>
        /// The name passed to SendPropertyChanged is a literal. It must match the property name
        /// exactly, because a copied name left unchanged would report the change under the wrong
        /// property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField2", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField2
        {
            get
            {
                return this._cField2;
            }
            set
            {
                if ((this._cField2 != value))
                {
                    this.SendPropertyChanging();
                    this._cField2 = value;
                    this.SendPropertyChanged("cField2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField3", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField3
        {
            get
            {
                return this._cField3;
            }
            set
            {
                if ((this._cField3 != value))
                {
                    this.SendPropertyChanging();
                    this._cField3 = value;
                    this.SendPropertyChanged("cField3");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField4", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField4
        {
            get
            {
                return this._cField4;
            }
            set
            {
                if ((this._cField4 != value))
                {
                    this.SendPropertyChanging();
                    this._cField4 = value;
                    this.SendPropertyChanged("cField4");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField5", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField5
        {
            get
            {
                return this._cField5;
            }
            set
            {
                if ((this._cField5 != value))
                {
                    this.SendPropertyChanging();
                    this._cField5 = value;
                    this.SendPropertyChanged("cField5");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField6", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField6
        {
            get
            {
                return this._cField6;
            }
            set
            {
                if ((this._cField6 != value))
                {
                    this.SendPropertyChanging();
                    this._cField6 = value;
                    this.SendPropertyChanged("cField6");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField7", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField7
        {
            get
            {
                return this._cField7;
            }
            set
            {
                if ((this._cField7 != value))
                {
                    this.SendPropertyChanging();
                    this._cField7 = value;
                    this.SendPropertyChanged("cField7");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField8", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField8
        {
            get
            {
                return this._cField8;
            }
            set
            {
                if ((this._cField8 != value))
                {
                    this.SendPropertyChanging();
                    this._cField8 = value;
                    this.SendPropertyChanged("cField8");
                }
            }
        }

        /// <summary>
        /// Same 50-character annotation and column size as the other fields up to cField20.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField9", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField9
        {
            get
            {
                return this._cField9;
            }
            set
            {
                if ((this._cField9 != value))
                {
                    this.SendPropertyChanging();
                    this._cField9 = value;
                    this.SendPropertyChanged("cField9");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField10", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField10
        {
            get
            {
                return this._cField10;
            }
            set
            {
                if ((this._cField10 != value))
                {
                    this.SendPropertyChanging();
                    this._cField10 = value;
                    this.SendPropertyChanged("cField10");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField11", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField11
        {
            get
            {
                return this._cField11;
            }
            set
            {
                if ((this._cField11 != value))
                {
                    this.SendPropertyChanging();
                    this._cField11 = value;
                    this.SendPropertyChanged("cField11");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField12", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField12
        {
            get
            {
                return this._cField12;
            }
            set
            {
                if ((this._cField12 != value))
                {
                    this.SendPropertyChanging();
                    this._cField12 = value;
                    this.SendPropertyChanged("cField12");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField13", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField13
        {
            get
            {
                return this._cField13;
            }
            set
            {
                if ((this._cField13 != value))
                {
                    this.SendPropertyChanging();
                    this._cField13 = value;
                    this.SendPropertyChanged("cField13");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField14", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField14
        {
            get
            {
                return this._cField14;
            }
            set
            {
                if ((this._cField14 != value))
                {
                    this.SendPropertyChanging();
                    this._cField14 = value;
                    this.SendPropertyChanged("cField14");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField15", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField15
        {
            get
            {
                return this._cField15;
            }
            set
            {
                if ((this._cField15 != value))
                {
                    this.SendPropertyChanging();
                    this._cField15 = value;
                    this.SendPropertyChanged("cField15");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField16", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField16
        {
            get
            {
                return this._cField16;
            }
            set
            {
                if ((this._cField16 != value))
                {
                    this.SendPropertyChanging();
                    this._cField16 = value;
                    this.SendPropertyChanged("cField16");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField17", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField17
        {
            get
            {
                return this._cField17;
            }
            set
            {
                if ((this._cField17 != value))
                {
                    this.SendPropertyChanging();
                    this._cField17 = value;
                    this.SendPropertyChanged("cField17");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField18", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField18
        {
            get
            {
                return this._cField18;
            }
            set
            {
                if ((this._cField18 != value))
                {
                    this.SendPropertyChanging();
                    this._cField18 = value;
                    this.SendPropertyChanged("cField18");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField19", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField19
        {
            get
            {
                return this._cField19;
            }
            set
            {
                if ((this._cField19 != value))
                {
                    this.SendPropertyChanging();
                    this._cField19 = value;
                    this.SendPropertyChanged("cField19");
                }
            }
        }

        /// <summary>
        /// Last of the 50-character text columns; from cField21 on the limit is 150.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField20", DbType = "NVarChar(50)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField20
        {
            get
            {
                return this._cField20;
            }
            set
            {
                if ((this._cField20 != value))
                {
                    this.SendPropertyChanging();
                    this._cField20 = value;
                    this.SendPropertyChanged("cField20");
                }
            }
        }

        /// <summary>
        /// Both the annotation and the column allow 150 characters. A 120-character value passes
        /// validation here but would fail on cField20.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField21", DbType = "NVarChar(150)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(150)]
        public string cField21
        {
            get
            {
                return this._cField21;
            }
            set
            {
                if ((this._cField21 != value))
                {
                    this.SendPropertyChanging();
                    this._cField21 = value;
                    this.SendPropertyChanged("cField21");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField22", DbType = "NVarChar(150)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(150)]
        public string cField22
        {
            get
            {
                return this._cField22;
            }
            set
            {
                if ((this._cField22 != value))
                {
                    this.SendPropertyChanging();
                    this._cField22 = value;
                    this.SendPropertyChanged("cField22");
                }
            }
        }

        /// <summary>
        /// Same 150-character limit as cField21.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField23", DbType = "NVarChar(150)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(150)]
        public string cField23
        {
            get
            {
                return this._cField23;
            }
            set
            {
                if ((this._cField23 != value))
                {
                    this.SendPropertyChanging();
                    this._cField23 = value;
                    this.SendPropertyChanged("cField23");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField24", DbType = "NVarChar(150)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(150)]
        public string cField24
        {
            get
            {
                return this._cField24;
            }
            set
            {
                if ((this._cField24 != value))
                {
                    this.SendPropertyChanging();
                    this._cField24 = value;
                    this.SendPropertyChanged("cField24");
                }
            }
        }

        /// <summary>
        /// Last of the 150-character columns and the last text field before the dates.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cField25", DbType = "NVarChar(150)", CanBeNull = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(150)]
        public string cField25
        {
            get
            {
                return this._cField25;
            }
            set
            {
                if ((this._cField25 != value))
                {
                    this.SendPropertyChanging();
                    this._cField25 = value;
                    this.SendPropertyChanged("cField25");
                }
            }
        }

        /// <summary>
        /// A nullable DateTime compares by lifted equality: null against a value differs, and null
        /// against null is equal. DateTime equality checks ticks only, so assigning the same
        /// instant with a different Kind raises nothing and keeps the old Kind.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tField1", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField1
        {
            get
            {
                return this._tField1;
            }
            set
            {
                // Clearing a date that is already null is a no-op, so no change calls are raised.
                if ((this._tField1 != value))
                {
                    this.SendPropertyChanging();
                    this._tField1 = value;
                    this.SendPropertyChanged("tField1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tField2", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField2
        {
            get
            {
                return this._tField2;
            }
            set
            {
                if ((this._tField2 != value))
                {
                    this.SendPropertyChanging();
                    this._tField2 = value;
                    this.SendPropertyChanged("tField2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tField3", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField3
        {
            get
            {
                return this._tField3;
            }
            set
            {
                if ((this._tField3 != value))
                {
                    this.SendPropertyChanging();
                    this._tField3 = value;
                    this.SendPropertyChanged("tField3");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tField4", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField4
        {
            get
            {
                return this._tField4;
            }
            set
            {
                if ((this._tField4 != value))
                {
                    this.SendPropertyChanging();
                    this._tField4 = value;
                    this.SendPropertyChanged("tField4");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tField5", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField5
        {
            get
            {
                return this._tField5;
            }
            set
            {
                if ((this._tField5 != value))
                {
                    this.SendPropertyChanging();
                    this._tField5 = value;
                    this.SendPropertyChanged("tField5");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tField6", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField6
        {
            get
            {
                return this._tField6;
            }
            set
            {
                if ((this._tField6 != value))
                {
                    this.SendPropertyChanging();
                    this._tField6 = value;
                    this.SendPropertyChanged("tField6");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tField7", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField7
        {
            get
            {
                return this._tField7;
            }
            set
            {
                if ((this._tField7 != value))
                {
                    this.SendPropertyChanging();
                    this._tField7 = value;
                    this.SendPropertyChanged("tField7");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tField8", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField8
        {
            get
            {
                return this._tField8;
            }
            set
            {
                if ((this._tField8 != value))
                {
                    this.SendPropertyChanging();
                    this._tField8 = value;
                    this.SendPropertyChanged("tField8");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tField9", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField9
        {
            get
            {
                return this._tField9;
            }
            set
            {
                if ((this._tField9 != value))
                {
                    this.SendPropertyChanging();
                    this._tField9 = value;
                    this.SendPropertyChanged("tField9");
                }
            }
        }

        /// <summary>
        /// Last of the ten date columns; it has the same nullable DateTime mapping as tField1.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tField10", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tField10
        {
            get
            {
                return this._tField10;
            }
            set
            {
                if ((this._tField10 != value))
                {
                    this.SendPropertyChanging();
                    this._tField10 = value;
                    this.SendPropertyChanged("tField10");
                }
            }
        }

        /// <summary>
        /// Decimal(18,0) allows 18 digits with none after the point, so a value such as 12.7 has a
        /// fraction this column type cannot hold.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField1", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nField1
        {
            get
            {
                return this._nField1;
            }
            set
            {
                // Decimal equality compares values, not scale. Assigning 1.00m over a stored 1.0m
                // raises nothing and keeps 1.0m.
                if ((this._nField1 != value))
                {
                    this.SendPropertyChanging();
                    this._nField1 = value;
                    this.SendPropertyChanged("nField1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField2", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nField2
        {
            get
            {
                return this._nField2;
            }
            set
            {
                if ((this._nField2 != value))
                {
                    this.SendPropertyChanging();
                    this._nField2 = value;
                    this.SendPropertyChanged("nField2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField3", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nField3
        {
            get
            {
                return this._nField3;
            }
            set
            {
                if ((this._nField3 != value))
                {
                    this.SendPropertyChanging();
                    this._nField3 = value;
                    this.SendPropertyChanged("nField3");
                }
            }
        }

        /// <summary>
        /// Decimal(18,2) keeps two digits after the point, so 12.345 has one digit more than this
        /// column type holds.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField4", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField4
        {
            get
            {
                return this._nField4;
            }
            set
            {
                if ((this._nField4 != value))
                {
                    this.SendPropertyChanging();
                    this._nField4 = value;
                    this.SendPropertyChanged("nField4");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField5", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField5
        {
            get
            {
                return this._nField5;
            }
            set
            {
                if ((this._nField5 != value))
                {
                    this.SendPropertyChanging();
                    this._nField5 = value;
                    this.SendPropertyChanged("nField5");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField6", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nField6
        {
            get
            {
                return this._nField6;
            }
            set
            {
                if ((this._nField6 != value))
                {
                    this.SendPropertyChanging();
                    this._nField6 = value;
                    this.SendPropertyChanged("nField6");
                }
            }
        }

        /// <summary>
        /// Decimal(18,6) keeps six digits after the point, which leaves twelve before it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField7", DbType = "Decimal(18,6)", CanBeNull = true)]
        public decimal? nField7
        {
            get
            {
                return this._nField7;
            }
            set
            {
                if ((this._nField7 != value))
                {
                    this.SendPropertyChanging();
                    this._nField7 = value;
                    this.SendPropertyChanged("nField7");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField8", DbType = "Decimal(18,6)", CanBeNull = true)]
        public decimal? nField8
        {
            get
            {
                return this._nField8;
            }
            set
            {
                if ((this._nField8 != value))
                {
                    this.SendPropertyChanging();
                    this._nField8 = value;
                    this.SendPropertyChanged("nField8");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField9", DbType = "Decimal(18,6)", CanBeNull = true)]
        public decimal? nField9
        {
            get
            {
                return this._nField9;
            }
            set
            {
                if ((this._nField9 != value))
                {
                    this.SendPropertyChanging();
                    this._nField9 = value;
                    this.SendPropertyChanged("nField9");
                }
            }
        }

        /// <summary>
        /// Back to scale 0, unlike nField7 to nField9 just above it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nField10", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nField10
        {
            get
            {
                return this._nField10;
            }
            set
            {
                if ((this._nField10 != value))
                {
                    this.SendPropertyChanging();
                    this._nField10 = value;
                    this.SendPropertyChanged("nField10");
                }
            }
        }

        /// <summary>
        /// Null and 0 are distinct. Assigning 0 to a field that holds null raises the change calls,
        /// and Insert sends the 0 rather than null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField1", DbType = "Int", CanBeNull = true)]
        public int? lField1
        {
            get
            {
                return this._lField1;
            }
            set
            {
                if ((this._lField1 != value))
                {
                    this.SendPropertyChanging();
                    this._lField1 = value;
                    this.SendPropertyChanged("lField1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField2", DbType = "Int", CanBeNull = true)]
        public int? lField2
        {
            get
            {
                return this._lField2;
            }
            set
            {
                if ((this._lField2 != value))
                {
                    this.SendPropertyChanging();
                    this._lField2 = value;
                    this.SendPropertyChanged("lField2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField3", DbType = "Int", CanBeNull = true)]
        public int? lField3
        {
            get
            {
                return this._lField3;
            }
            set
            {
                if ((this._lField3 != value))
                {
                    this.SendPropertyChanging();
                    this._lField3 = value;
                    this.SendPropertyChanged("lField3");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField4", DbType = "Int", CanBeNull = true)]
        public int? lField4
        {
            get
            {
                return this._lField4;
            }
            set
            {
                if ((this._lField4 != value))
                {
                    this.SendPropertyChanging();
                    this._lField4 = value;
                    this.SendPropertyChanged("lField4");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField5", DbType = "Int", CanBeNull = true)]
        public int? lField5
        {
            get
            {
                return this._lField5;
            }
            set
            {
                if ((this._lField5 != value))
                {
                    this.SendPropertyChanging();
                    this._lField5 = value;
                    this.SendPropertyChanged("lField5");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField6", DbType = "Int", CanBeNull = true)]
        public int? lField6
        {
            get
            {
                return this._lField6;
            }
            set
            {
                if ((this._lField6 != value))
                {
                    this.SendPropertyChanging();
                    this._lField6 = value;
                    this.SendPropertyChanged("lField6");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField7", DbType = "Int", CanBeNull = true)]
        public int? lField7
        {
            get
            {
                return this._lField7;
            }
            set
            {
                if ((this._lField7 != value))
                {
                    this.SendPropertyChanging();
                    this._lField7 = value;
                    this.SendPropertyChanged("lField7");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField8", DbType = "Int", CanBeNull = true)]
        public int? lField8
        {
            get
            {
                return this._lField8;
            }
            set
            {
                if ((this._lField8 != value))
                {
                    this.SendPropertyChanging();
                    this._lField8 = value;
                    this.SendPropertyChanged("lField8");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField9", DbType = "Int", CanBeNull = true)]
        public int? lField9
        {
            get
            {
                return this._lField9;
            }
            set
            {
                if ((this._lField9 != value))
                {
                    this.SendPropertyChanging();
                    this._lField9 = value;
                    this.SendPropertyChanged("lField9");
                }
            }
        }

        /// <summary>
        /// Last of the ten nullable ints; it uses the same Int mapping as lField1.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lField10", DbType = "Int", CanBeNull = true)]
        public int? lField10
        {
            get
            {
                return this._lField10;
            }
            set
            {
                if ((this._lField10 != value))
                {
                    this.SendPropertyChanging();
                    this._lField10 = value;
                    this.SendPropertyChanged("lField10");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) with no StringLength attribute, so DataAnnotations validation checks no
        /// length on this field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_mField1", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mField1
        {
            get
            {
                return this._mField1;
            }
            set
            {
                if ((this._mField1 != value))
                {
                    this.SendPropertyChanging();
                    this._mField1 = value;
                    this.SendPropertyChanged("mField1");
                }
            }
        }

        /// <summary>
        /// Overrides the base class member. The predicate GetList keeps a row only when this value
        /// is non-zero, so both 1 and 2 count as active.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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
        /// Only exactly 0 passes the current-row filter in GetList; any other value, such as 1 or
        /// -1, excludes the row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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
        /// Insert and Update send this flag, but the GetList filter ignores it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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
        /// Insert and Update send this flag, and no query in this class reads it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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
        /// Only Insert sends this stamp, so Update leaves the stored add facility as the procedure
        /// keeps it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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

        /// <summary>
        /// Only Insert sends this stamp. Like every Guid here, Required accepts Guid.Empty.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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

        /// <summary>
        /// A new object holds DateTime.MinValue here, and Insert does not pass this value, so only
        /// a loaded row carries the stored add time.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required]
        public override DateTime tAddTime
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
        /// Update and Delete both send this stamp, which UpdateControlFields sets just before each
        /// call.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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

        /// <summary>
        /// Sent by Update and Delete, next to the update facility.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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

        /// <summary>
        /// Mapped as NOT NULL, but no write call here passes it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required]
        public override DateTime tUpdateTime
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
        /// NOT NULL and required, yet none of the write procedures receive it; it starts as
        /// DateTime.MinValue on a new object.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [global::System.ComponentModel.DataAnnotations.Required]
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
        /// The only nullable time in the control set, and not sent by any write call.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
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
        /// Nullable key that Insert and Update both pass through as it stands, including null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nImportUID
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
        /// Kept out of Json.NET and JavaScriptSerializer output and hidden from editor member
        /// lists. The association joins nToolAssignmentUID on both sides, and the getter never
        /// queries; it returns whatever was stored.
        /// </summary>
        [global::Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "ToolAssignment_ToolAssignmentEx", Storage = "_ToolAssignment", ThisKey = "nToolAssignmentUID", OtherKey = "nToolAssignmentUID", IsForeignKey = true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public ToolAssignment ToolAssignment
        {
            get
            {
                return this._ToolAssignment;
            }
            set
            {
                // Raises no change calls and does not touch nToolAssignmentUID. Pointing the
                // record at another parent therefore takes setting the key as well.
                this._ToolAssignment = value;
            }
        }
    }
}
#pragma warning restore 1591
