/*
 * Maps one row of dbo.CallSheetPartsLink: a part used on a call sheet, with an optional job
 * number, a used date, a quantity and a cost, plus the status and audit fields it overrides from
 * MetTrackModel. Reads go through the static Retrieve and GetList methods, which open a
 * short-lived CymeToDataContext unless one is passed in and materialize results before it is
 * disposed. Writes go through Insert, Update and Delete, each calling a dedicated spl_ method on
 * the context. A new instance carries the GuidNewRecord marker as its key until Insert replaces it
 * with the key the procedure hands back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
using System.Web.Mvc;
using System.Xml.Serialization;

using System.Web.Script.Serialization;
using System.Data.Services.Common;
using bravator.Helpers;

using Newtonsoft.Json;
using GuidHelper;
using System.ComponentModel;
using System.Data.Common;
using System.Security.Cryptography;
using System.Data.SqlClient;

using Microsoft.SqlServer.Server;
using System.Data;

namespace bravator.Models
{
    /// <summary>
    /// MetadataType points at CallSheetPart_MetaData, but TypeDescriptor-based readers only see
    /// those attributes because the static constructor registers the matching description provider.
    /// </summary>
    [MetadataType(typeof(CallSheetPart_MetaData))]
    [DataServiceKey("nCallSheetPartLinkUID")]
    [Table(Name = "dbo.CallSheetPartsLink")]
    public class CallSheetPartsLink : MetTrackModel
    {
        #region private properties

        /// <summary>
        /// Primary key; the constructor seeds it with GuidHelper.KnownGuids.GuidNewRecord, and
        /// Insert overwrites it with the database-issued key.
        /// </summary>
        private System.Guid _nCallSheetPartLinkUID;

        private System.Guid _nCallSheetUID;

        private System.Guid _nPartUID;

        /// <summary>
        /// Nullable, and enforced by Validate only while Funding.IsActive() is true; otherwise a
        /// row may have no job number.
        /// </summary>
        private System.Nullable<System.Guid> _nJobNumberUID;

        private System.DateTime _tUsedDate;

        private int _nQuantity;

        private decimal _nCost;

        /// <summary>
        /// The l-prefixed fields are int flags: the predicate GetList treats a row as live only
        /// when lDeleted == 0 and lActive != 0, so any non-zero lActive counts as active.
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

        private System.Nullable<System.DateTime> _tSystemUpdateTime;

        private System.Nullable<System.Guid> _nImportUID;

        /// <summary>
        /// Backing fields for the association properties; in this class only their plain setters
        /// assign them, and Retrieve/GetList do not fill them.
        /// </summary>
        private JobNumber _JobNumber;

        private CallSheet _CallSheet;

        private Part _Part;

        #endregion

        /// <summary>
        /// Adds at most one model error per call: each failing check returns at once, so
        /// base.Validate only runs when both local checks pass.
        /// </summary>
        public override void Validate(CymeToDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            // The job number becomes mandatory only while the Funding helper reports active; with
            // it inactive, a null nJobNumberUID passes this check.
            if (bravator.Helpers.Funding.IsActive())
            {
                if (!nJobNumberUID.HasValue)
                {
                    state.AddModelError("nJobNumberUID", bravator.Helpers.L.__("THIS_VALUE_IS_REQUIRED_MSG"));
                    // Returning here skips the date check and base validation, so a later date
                    // error is not reported until the job number is supplied.
                    return;
                }
            }
            // The limit is one day past the current local time, not midnight: at 10:00 today,
            // 09:00 tomorrow passes but 11:00 tomorrow is rejected.
            if (tUsedDate > DateTime.Now.AddDays(1))
            {
                state.AddModelError("tUsedDate", bravator.Helpers.L.__("DATE_CANNOT_BE_IN_THE_FUTURE_ERROR_MESSAGE"));
                return;
            }
            // Reached only when both local rules pass.
            base.Validate(db, state, formData);
        }
        /// <summary>
        /// Sets nCost from the part's current nItemPrice looked up by nPartUID; it ignores
        /// nQuantity, leaves the Part association untouched and saves nothing, so Insert or Update
        /// must follow for the value to persist.
        /// </summary>
        public void CalculateCost()
        {
            var part = Part.Retrieve(nPartUID);

            // A part with no item price yields a cost of 0 rather than leaving the previous nCost.
            nCost = part.nItemPrice ?? 0;
        }
        /// <summary>
        /// Runs once per type, before first use, so TypeDescriptor and DataAnnotations consumers
        /// pick up the attributes declared on CallSheetPart_MetaData as if they were on this class.
        /// </summary>
        static CallSheetPartsLink()
        {
            TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheetPartsLink)),
                typeof(CallSheetPartsLink));
        }
        /// <summary>
        /// Seeding the key with the new-record marker distinguishes an unsaved instance from a
        /// stored row until Insert assigns the real key.
        /// </summary>
        public CallSheetPartsLink()
        {
            this._nCallSheetPartLinkUID = GuidHelper.KnownGuids.GuidNewRecord;
        }


        #region properties
        /// <summary>
        /// TableName, PrimaryKeyName and PrimaryKey are MetTrackModel overrides and are kept out of
        /// both JavaScriptSerializer and Json.NET output.
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore]
        [global::Newtonsoft.Json.JsonIgnoreAttribute()]
        public override string TableName
        {
            get { return "CallSheetPartsLink"; }
        }

        [System.Web.Script.Serialization.ScriptIgnore]
        [global::Newtonsoft.Json.JsonIgnoreAttribute()]
        public override string PrimaryKeyName
        {
            get { return "nCallSheetPartLinkUID"; }
        }

        [System.Web.Script.Serialization.ScriptIgnore]
        [global::Newtonsoft.Json.JsonIgnoreAttribute()]
        public override System.Guid PrimaryKey
        {
            get { return this.nCallSheetPartLinkUID; }
        }
        #endregion

        #region static methods

        /// <summary>
        /// Opens and disposes its own context; FirstOrDefault returns null when the procedure finds
        /// no row for id.
        /// </summary>
        public static CallSheetPartsLink Retrieve(System.Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }
        /// <summary>
        /// Lets a caller reuse one context across several calls; the first row returned by the
        /// procedure wins if there are more.
        /// </summary>
        internal static CallSheetPartsLink Retrieve(System.Guid id, CymeToDataContext db)
        {
            return db.spl_CallSheetPartsLink_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The context is disposed on return, which is only valid because the inner overload has
        /// already copied the rows into a list.
        /// </summary>
        public static IQueryable<CallSheetPartsLink> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }
        internal static IQueryable<CallSheetPartsLink> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The bool becomes the procedure's 1/0 flag; ToList runs the procedure immediately, so
            // the returned IQueryable works over an in-memory list and further LINQ on it is
            // evaluated in memory, not in SQL.
            return db.spl_CallSheetPartsLink_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<CallSheetPartsLink> GetList(System.Linq.Expressions.Expression<Func<CallSheetPartsLink, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Unlike the parameterless GetList, this queries the mapped table directly, so the
        /// predicate must be an expression LINQ to SQL can translate; ToList runs it before the
        /// caller's context can be disposed.
        /// </summary>
        internal static IEnumerable<CallSheetPartsLink> GetList(System.Linq.Expressions.Expression<Func<CallSheetPartsLink, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                var query = from ob in db.CallSheetPartsLink.Where(predicate)
                            select ob;
                return query.ToList();
            }
            else
            {
                // Example: a row with lActive = 2 and lDeleted = 0 is returned, while lActive = 1
                // with lDeleted = 1 is dropped; includeInactive = true skips both tests.
                var query = from ob in db.CallSheetPartsLink.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                            select ob;
                return query.ToList();
            }
        }


        #endregion

        #region insert, update, delete

        /// <summary>
        /// Stamps the add-side control fields first so the values passed below are current, then
        /// returns the new key and also stores it on this instance.
        /// </summary>
        internal override System.Guid Insert(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);
            // Passed by ref: it goes in as the new-record marker and the procedure writes the
            // generated key back into it.
            System.Guid? guidNewRecord = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_CallSheetPartsLink_INSERT(
                this.nCallSheetUID,
                this.nPartUID,
                this.nJobNumberUID,
                this.tUsedDate,
                this.nQuantity,
                this.nCost,

                this.lActive,

                this.lDeleted,

                this.lApproved,

                this.lAdded,

                this.nAddFacilityUID,

                this.nAddUserUID,

                this.nImportUID,
                ref guidNewRecord
                );

            // Value throws InvalidOperationException if the procedure left the key null, so a
            // failed insert surfaces here instead of leaving a null key.
            this.nCallSheetPartLinkUID = guidNewRecord.Value;
            return guidNewRecord.Value;
        }
        /// <summary>
        /// Stamps the update-side control fields, then sends every editable column keyed by
        /// nCallSheetPartLinkUID; the true result does not reflect anything the procedure reports.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_CallSheetPartsLink_UPDATE(
                this.nCallSheetPartLinkUID,
                this.nCallSheetUID,
                this.nPartUID,
                this.nJobNumberUID,
                this.tUsedDate,
                this.nQuantity,
                this.nCost,

                this.lActive,

                this.lDeleted,

                this.lApproved,

                this.lAdded,

                this.nUpdateFacilityUID,

                this.nUpdateUserUID,

                this.nImportUID);
            return true;
        }
        /// <summary>
        /// Returns whatever status byte the procedure writes back, starting from 0; the row is
        /// identified by key and the update user and facility are passed alongside it.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            byte? resultCode = 0;

            db.spl_CallSheetPartsLink_DELETE(this.nCallSheetPartLinkUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref resultCode);

            // Casting the nullable to byte throws if the procedure sets the code to null.
            return (byte)resultCode;
        }
        #endregion
        #region mapped properties

        /// <summary>
        /// Every mapped setter follows one pattern: it raises SendPropertyChanging and
        /// SendPropertyChanged only when the value actually differs, so assigning an equal value
        /// leaves change tracking untouched. UpdateCheck.Never keeps the key out of LINQ to SQL's
        /// optimistic concurrency comparison.
        /// </summary>
        [Required]
        [Column(Storage = "_nCallSheetPartLinkUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public System.Guid nCallSheetPartLinkUID
        {
            get
            {
                return this._nCallSheetPartLinkUID;
            }
            set
            {
                if ((this._nCallSheetPartLinkUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCallSheetPartLinkUID = value;
                    this.SendPropertyChanged("nCallSheetPartLinkUID");
                }
            }
        }

        /// <summary>
        /// Required by both the Required attribute and the NOT NULL column; Guid.Empty still
        /// satisfies Required because a value type is never null.
        /// </summary>
        [ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
        [Required]
        [Column(Storage = "_nCallSheetUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nCallSheetUID
        {
            get
            {
                return this._nCallSheetUID;
            }
            set
            {
                if (this._nCallSheetUID != value)
                {
                    this.SendPropertyChanging();
                    this._nCallSheetUID = value;
                    this.SendPropertyChanged("nCallSheetUID");

                }
            }
        }



        [ForeignKey("Part", "Parts", "nPartUID")]
        [Required]
        [Column(Storage = "_nPartUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nPartUID
        {
            get
            {
                return this._nPartUID;
            }
            set
            {
                if (this._nPartUID != value)
                {
                    this.SendPropertyChanging();
                    this._nPartUID = value;
                    this.SendPropertyChanged("nPartUID");

                }
            }
        }



        /// <summary>
        /// Lifted comparison: null to null counts as equal and raises no notification, while null
        /// to a value or back does.
        /// </summary>
        [ForeignKey("JobNumber", "JobNumbers", "nJobNumberUID")]
        [Column(Storage = "_nJobNumberUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nJobNumberUID
        {
            get
            {
                return this._nJobNumberUID;
            }
            set
            {
                if ((this._nJobNumberUID != value))
                {
                    this.SendPropertyChanging();
                    this._nJobNumberUID = value;
                    this.SendPropertyChanged("nJobNumberUID");

                }
            }
        }



        /// <summary>
        /// Also marked Required on CallSheetPart_MetaData; Validate additionally rejects dates more
        /// than a day ahead.
        /// </summary>
        [Required]
        [Column(Storage = "_tUsedDate", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public System.DateTime tUsedDate
        {
            get
            {
                return this._tUsedDate;
            }
            set
            {
                if (this._tUsedDate != value)
                {
                    this.SendPropertyChanging();
                    this._tUsedDate = value;
                    this.SendPropertyChanged("tUsedDate");

                }
            }
        }

        /// <summary>
        /// Stored as given; nothing here checks its sign or multiplies it into nCost.
        /// </summary>
        [Required]
        [Column(Storage = "_nQuantity", DbType = "Int NOT NULL", CanBeNull = false)]
        public int nQuantity
        {
            get
            {
                return this._nQuantity;
            }
            set
            {
                if (this._nQuantity != value)
                {
                    this.SendPropertyChanging();
                    this._nQuantity = value;
                    this.SendPropertyChanged("nQuantity");

                }
            }
        }


        /// <summary>
        /// The column keeps two decimal places, so a price with more precision is not stored
        /// exactly as held in memory.
        /// </summary>
        [Required]
        [Column(Storage = "_nCost", DbType = "Decimal(18,2) NOT NULL", CanBeNull = false)]
        public decimal nCost
        {
            get
            {
                return this._nCost;
            }
            set
            {
                if (this._nCost != value)
                {
                    this.SendPropertyChanging();
                    this._nCost = value;
                    this.SendPropertyChanged("nCost");

                }
            }
        }


        /// <summary>
        /// The status and audit properties from here on override MetTrackModel members, so
        /// base-class code reads and writes these mapped fields.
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
                if (this._lActive != value)
                {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");

                }
            }
        }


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
                if (this._lDeleted != value)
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
                if (this._lApproved != value)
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
                if (this._lAdded != value)
                {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");

                }
            }
        }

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
                if (this._nAddFacilityUID != value)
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
                if (this._nAddUserUID != value)
                {
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");

                }
            }
        }


        /// <summary>
        /// Neither Insert nor Update passes tAddTime, tUpdateTime, tMobileTime or tSystemUpdateTime
        /// to its procedure, so values set on these in code are not written by those calls.
        /// </summary>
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
                if (this._tAddTime != value)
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
                if (this._nUpdateFacilityUID != value)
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
                if (this._nUpdateUserUID != value)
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
                if (this._tUpdateTime != value)
                {
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");

                }
            }
        }


        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tMobileTime
        {
            get
            {
                return this._tMobileTime;
            }
            set
            {
                if (this._tMobileTime != value)
                {
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");

                }
            }
        }


        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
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
        /// Sent by both Insert and Update, so clearing it and updating writes null to the column.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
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
        /// The association properties are hidden from JSON output and from IntelliSense; their
        /// setters only replace the reference and do not change nJobNumberUID, nCallSheetUID or
        /// nPartUID.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "JobNumber_CallSheetPartsLink", Storage = "_JobNumber", ThisKey = "nJobNumberUID", OtherKey = "nJobNumberUID", IsForeignKey = true)]
        public JobNumber JobNumber
        {
            get
            {
                return this._JobNumber;
            }
            set
            {
                this._JobNumber = value;
            }
        }



        [ScriptIgnore]
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "CallSheet_CallSheetPartsLink", Storage = "_CallSheet", ThisKey = "nCallSheetUID", OtherKey = "nCallSheetUID", IsForeignKey = true)]
        public CallSheet CallSheet
        {
            get
            {
                return this._CallSheet;
            }
            set
            {
                this._CallSheet = value;
            }
        }



        [ScriptIgnore]
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Part_CallSheetPartsLink", Storage = "_Part", ThisKey = "nPartUID", OtherKey = "nPartUID", IsForeignKey = true)]
        public Part Part
        {
            get
            {
                return this._Part;
            }
            set
            {
                this._Part = value;
            }
        }


        #endregion

    }



    /// <summary>
    /// metadata class for CallSheetPart
    /// </summary>
    public class CallSheetPart_MetaData
    {
        /// <summary>
        /// Through the MetadataType link and the provider registered in CallSheetPartsLink's static
        /// constructor, this attribute is reported for CallSheetPartsLink.tUsedDate.
        /// </summary>
        [Required]
        public System.DateTime tUsedDate { get; set; }
    }
}
