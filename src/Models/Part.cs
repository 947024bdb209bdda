/*
 * Maps the dbo.Parts table to a LINQ to SQL entity and sends its reads and writes through stored
 * procedures on a CymeToDataContext. The static Retrieve and GetList methods either open and
 * dispose their own context or use one the caller passes in, and every list is read fully into
 * memory before it is returned, so the results stay usable after the context is gone. Insert,
 * Update and Delete first stamp the audit fields through UpdateControlFields. They then pass those
 * stamped values, together with the column values, to the matching procedure. Insert copies the
 * key that the procedure returns into nPartUID. Each column property calls SendPropertyChanging
 * and SendPropertyChanged only when the new value differs from the stored one.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Data.Services.Common;
using System.Data.SqlTypes;
using System.Web.Configuration;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using bravator.Helpers;
using Newtonsoft.Json;
using bravator.Controllers;

#endregion

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names nPartUID as the entity key for WCF Data Services. The Table mapping is
    /// what the db.Parts queries in GetList run against, and MetadataType points to a separate
    /// Part_MetaData class for extra annotations.
    /// </summary>
    [DataServiceKey("nPartUID")]
    [System.Data.Linq.Mapping.Table(Name = "dbo.Parts")]
    [MetadataType(typeof(Part_MetaData))]
    public class Part : MetTrackModel
    {
        /// <summary>
        /// Runs once per application domain, before Part is first used.
        /// </summary>
        static Part()
        {
            // Registering this provider makes TypeDescriptor lookups on Part also return the
            // attributes declared on the MetadataType class. Without it, code that reads
            // attributes through TypeDescriptor outside MVC, such as Validator, sees only the
            // attributes written on Part itself.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Part)), typeof(Part));
        }

        #region constructor

        /// <summary>
        /// A new instance starts with the known new-record guid as its key, not Guid.Empty. The key
        /// keeps that value until Insert replaces it with the key the procedure returns.
        /// </summary>
        public Part()
        {
            nPartUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        #endregion
        #region Data Operations

        /// <summary>
        /// Both ignore attributes keep this property out of Json.NET and JavaScriptSerializer
        /// output, so a serialized Part carries only its mapped data.
        /// </summary>
        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName
        {
            get
            {
                // Returns the bare table name, while the Table attribute above uses the
                // schema-qualified dbo.Parts.
                return "Parts";
            }
        }

        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                // Must match the name of the key property and column exactly, because it names the
                // same nPartUID value that PrimaryKey returns.
                return "nPartUID";
            }
        }

        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override Guid PrimaryKey
        {
            get
            {
                // Reads the live field, so before Insert this returns the new-record guid set by
                // the constructor.
                return this.nPartUID;
            }
        }     

        #endregion

        #region static data operations

        /// <summary>
        /// Opens a context and disposes it when the call ends. Use the internal overload when the
        /// caller already holds a context, so that the read takes part in the same unit of work.
        /// </summary>
        public static Part Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
                return Retrieve(id, db);
        }

        internal static Part Retrieve(Guid id, CymeToDataContext db)
        {
            // FirstOrDefault gives null when the procedure returns no rows. If it returns several
            // rows, only the first is kept.
            return db.spl_Parts_RETRIEVE(id).FirstOrDefault();
        }


        /// <summary>
        /// The result is typed IQueryable, but it wraps an in-memory list. Any further Where or
        /// OrderBy a caller adds runs in memory, not as SQL.
        /// </summary>
        public static IQueryable<Part> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
                return GetList(includeInactive, db);
        }

        internal static IQueryable<Part> GetList(bool includeInactive, CymeToDataContext db)
        {
            // ToList must come before AsQueryable. The public overload disposes the context as
            // soon as this returns, and a procedure result can be enumerated only once, so all
            // rows are read here. The flag becomes an int argument: true is sent as 1 and false as
            // 0.
            return db.spl_Parts_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike GetList(bool), this overload queries the mapped table with LINQ. The predicate is
        /// translated into SQL, so it may use only members that LINQ to SQL can translate. A
        /// predicate that calls an arbitrary C# method throws NotSupportedException when ToList
        /// runs.
        /// </summary>
        public static IEnumerable<Part> GetList(Expression<Func<Part, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
                return GetList(predicate, includeInactive, db);
        }

        internal static IEnumerable<Part> GetList(Expression<Func<Part, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            { // grab everything that matches the predicate
                var ret = db.Parts.Where(predicate).Select(ob => ob);
                // ToList runs the SQL now, while db is still open. The public overload depends on
                // this because it disposes the context right after.
                return ret.ToList();
            }
            else
            { // grab only stuff that's not deleted/not inactive and matches the predicate
                // Both Where clauses are combined into one SQL WHERE. Example: a row with lDeleted
                // 0 and lActive 2 is kept, because only a nonzero lActive is required. A row with
                // lDeleted 1 is dropped whatever its lActive value.
                var ret = db.Parts.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return ret.ToList();
            }
        }      

        #endregion

        #region instance data operations

        /// <summary>
        /// Returns the new key and also stores it on this instance. Use the returned value or
        /// PrimaryKey afterwards, not anything read before the call.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // This must run before the procedure call, because nAddFacilityUID and nAddUserUID are
            // passed as arguments and need their stamped values.
            this.UpdateControlFields(db, StampType.AddStamp);

            // Passed by ref, pre-filled with the new-record guid. The procedure writes the
            // generated key back into it.
            Guid? guidNewRecord = GuidHelper.KnownGuids.GuidNewRecord;
            // The arguments are positional and must follow the procedure's parameter order in the
            // context method. A new column has to be added here, in Update and in the procedure.
            // Only the add-stamp audit fields are sent. None of the time fields are among the
            // arguments.
            db.spl_Parts_INSERT(nManufacturerUID, nCategoryUID, nInventoryByUID, nStorageLabUID, cDescription, cPhysicalLocation, cSupplier, cStockNumber,
                cLastPurchaseAmount, cPartNumber, cLeadTime, cClass, cGroup, cFamily, cUOM, cCostmethod, cWeight, cShippingCode, nQuantityonhand, nItemCost, nForeignItemCost,
                nQuantityReOrder, nOrderLevel, nItemPrice, nSoldToDate, nSoldFromDate, nSoldLastYear, tLastDatePurchased, tSellFromDate, tActiveDate, tInventoryDate,
                        this.lTaxable, this.lShippable, lNonTracked, lDiscontinued, mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID,
                        nImportUID, ref guidNewRecord);
            // This assignment goes through the setter, so change notifications fire and PrimaryKey
            // now returns the stored key. If the procedure leaves the output null, .Value throws
            // InvalidOperationException and nPartUID keeps the new-record guid.
            this.nPartUID = guidNewRecord.Value;
            return guidNewRecord.Value;
        }




        /// <summary>
        /// Writes every column of this instance to the row whose key is nPartUID.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            // Stamping first means nUpdateFacilityUID and nUpdateUserUID hold the current values
            // when they are passed below.
            this.UpdateControlFields(db, StampType.UpdateStamp);

            // Every column is sent, changed or not, so the instance should hold the full current
            // row before this call. Otherwise the values it holds, including nulls and defaults,
            // are written over the stored ones. The add-stamp fields and the time fields are not
            // among the arguments.
            db.spl_Parts_UPDATE(nPartUID, nManufacturerUID, nCategoryUID, nInventoryByUID, nStorageLabUID, cDescription, cPhysicalLocation, cSupplier, cStockNumber,
                cLastPurchaseAmount, cPartNumber, cLeadTime, cClass, cGroup, cFamily, cUOM, cCostmethod, cWeight, cShippingCode, nQuantityonhand, nItemCost, nForeignItemCost,
                nQuantityReOrder, nOrderLevel, nItemPrice, nSoldToDate, nSoldFromDate, nSoldLastYear, tLastDatePurchased, tSellFromDate, tActiveDate, tInventoryDate,
                lTaxable, lShippable, lNonTracked, lDiscontinued, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // The result is true whenever the procedure call does not throw. No affected-row count
            // is checked, so errors surface only as exceptions.
            return true;

        }



        /// <summary>
        /// Only the key and the current update user and facility are passed. The update stamp is
        /// applied first, so those two fields name the user and facility performing the delete.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);

            // Starts at 0 and is overwritten by the procedure through the ref parameter. The
            // meaning of the returned byte is defined by that procedure. If the procedure sets the
            // output to null, .Value throws InvalidOperationException.
            byte? ret = 0;
            db.spl_Parts_DELETE(nPartUID, nUpdateUserUID, nUpdateFacilityUID, ref ret);
            return ret.Value;
        }

        #endregion


        #region column mapping

        /// <summary>
        /// Marked as the primary key for LINQ to SQL. UpdateCheck.Never leaves it out of the
        /// optimistic-concurrency comparison that LINQ to SQL adds when it writes through change
        /// tracking.
        /// </summary>
        [Required]
        [Column(Storage = "_nPartUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nPartUID
        {
            get
            {
                return this._nPartUID;
            }
            set
            {
                // Every column setter below follows this pattern. Assigning a value equal to the
                // current one skips both notification calls, so the property is not reported as
                // changed.
                if ((this._nPartUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPartUID = value;
                    this.SendPropertyChanged("nPartUID");
                }
            }
        }

        /// <summary>
        /// The Manufacturer association below joins this value to Facility.nFacilityUID, so a
        /// manufacturer is stored as a reference to a facility row. Null means no manufacturer is
        /// linked.
        /// </summary>
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Column(Storage = "_nManufacturerUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nManufacturerUID
        {
            get
            {
                return this._nManufacturerUID;
            }
            set
            {
                // Comparing nullable guids: null against null counts as equal and raises nothing,
                // while null against a value, in either direction, fires both notifications.
                if ((this._nManufacturerUID != value))
                {
                    this.SendPropertyChanging();
                    this._nManufacturerUID = value;
                    this.SendPropertyChanged("nManufacturerUID");
                }
            }
        }
        /// <summary>
        /// The Category association below uses this value to join to Category.nCategoryUID.
        /// </summary>
        [bravator.Helpers.ForeignKey("Category", "Category", "nCategoryUID")]
        [Column(Storage = "_nCategoryUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nCategoryUID
        {
            get
            {
                return this._nCategoryUID;
            }
            set
            {
                if ((this._nCategoryUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCategoryUID = value;
                    this.SendPropertyChanged("nCategoryUID");
                }
            }
        }

        /// <summary>
        /// The InventoryBy association below uses this value to join to User.nUserUID.
        /// </summary>
        [ForeignKey("User", "Users", "nUserUID")]
        [Column(Storage = "_nInventoryByUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nInventoryByUID
        {
            get
            {
                return this._nInventoryByUID;
            }
            set
            {
                if ((this._nInventoryByUID != value))
                {
                    this.SendPropertyChanging();
                    this._nInventoryByUID = value;
                    this.SendPropertyChanged("nInventoryByUID");
                }
            }
        }
        /// <summary>
        /// This is a second reference into the same Facility table as nManufacturerUID. It has its
        /// own association, StorageLab, so the two never collide.
        /// </summary>
        [bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Column(Storage = "_nStorageLabUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nStorageLabUID
        {
            get
            {
                return this._nStorageLabUID;
            }
            set
            {
                if ((this._nStorageLabUID != value))
                {
                    this.SendPropertyChanging();
                    this._nStorageLabUID = value;
                    this.SendPropertyChanged("nStorageLabUID");
                }
            }
        }

        /// <summary>
        /// StringLength(50) matches the NVarChar(50) column, so validation rejects a 51-character
        /// value before the database sees it. The other 50-character text columns below follow the
        /// same rule.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [Column(Storage = "_cDescription", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cDescription
        {
            get
            {
                return this._cDescription;
            }
            set
            {
                // String inequality compares contents. Assigning an equal string raises nothing,
                // but null and "" count as different, so switching between them fires
                // notifications.
                if ((this._cDescription != value))
                {
                    this.SendPropertyChanging();
                    this._cDescription = value;
                    this.SendPropertyChanged("cDescription");
                }
            }
        }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [Column(Storage = "_cPhysicalLocation", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cPhysicalLocation
        {
            get
            {
                return this._cPhysicalLocation;
            }
            set
            {
                if ((this._cPhysicalLocation != value))
                {
                    this.SendPropertyChanging();
                    this._cPhysicalLocation = value;
                    this.SendPropertyChanged("cPhysicalLocation");
                }
            }
        }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [Column(Storage = "_cSupplier", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cSupplier
        {
            get
            {
                return this._cSupplier;
            }
            set
            {
                if ((this._cSupplier != value))
                {
                    this.SendPropertyChanging();
                    this._cSupplier = value;
                    this.SendPropertyChanged("cSupplier");
                }
            }
        }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [Column(Storage = "_cStockNumber", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cStockNumber
        {
            get
            {
                return this._cStockNumber;
            }
            set
            {
                if ((this._cStockNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cStockNumber = value;
                    this.SendPropertyChanged("cStockNumber");
                }
            }
        }

        /// <summary>
        /// Stored as NVarChar(50) text, not as one of the decimal columns, so any arithmetic on
        /// this value needs parsing first.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [Column(Storage = "_cLastPurchaseAmount", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cLastPurchaseAmount
        {
            get
            {
                return this._cLastPurchaseAmount;
            }
            set
            {
                if ((this._cLastPurchaseAmount != value))
                {
                    this.SendPropertyChanging();
                    this._cLastPurchaseAmount = value;
                    this.SendPropertyChanged("cLastPurchaseAmount");
                }
            }
        }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [Column(Storage = "_cPartNumber", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cPartNumber
        {
            get
            {
                return this._cPartNumber;
            }
            set
            {
                if ((this._cPartNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cPartNumber = value;
                    this.SendPropertyChanged("cPartNumber");
                }
            }
        }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [Column(Storage = "_cLeadTime", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cLeadTime
        {
            get
            {
                return this._cLeadTime;
            }
            set
            {
                if ((this._cLeadTime != value))
                {
                    this.SendPropertyChanging();
                    this._cLeadTime = value;
                    this.SendPropertyChanged("cLeadTime");
                }
            }
        }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [Column(Storage = "_cClass", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cClass
        {
            get
            {
                return this._cClass;
            }
            set
            {
                if ((this._cClass != value))
                {
                    this.SendPropertyChanging();
                    this._cClass = value;
                    this.SendPropertyChanged("cClass");
                }
            }
        }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [Column(Storage = "_cGroup", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cGroup
        {
            get
            {
                return this._cGroup;
            }
            set
            {
                if ((this._cGroup != value))
                {
                    this.SendPropertyChanging();
                    this._cGroup = value;
                    this.SendPropertyChanged("cGroup");
                }
            }
        }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [Column(Storage = "_cFamily", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cFamily
        {
            get
            {
                return this._cFamily;
            }
            set
            {
                if ((this._cFamily != value))
                {
                    this.SendPropertyChanging();
                    this._cFamily = value;
                    this.SendPropertyChanged("cFamily");
                }
            }
        }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [Column(Storage = "_cUOM", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cUOM
        {
            get
            {
                return this._cUOM;
            }
            set
            {
                if ((this._cUOM != value))
                {
                    this.SendPropertyChanging();
                    this._cUOM = value;
                    this.SendPropertyChanged("cUOM");
                }
            }
        }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [Column(Storage = "_cCostmethod", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cCostmethod
        {
            get
            {
                return this._cCostmethod;
            }
            set
            {
                if ((this._cCostmethod != value))
                {
                    this.SendPropertyChanging();
                    this._cCostmethod = value;
                    this.SendPropertyChanged("cCostmethod");
                }
            }
        }

        /// <summary>
        /// Also stored as text, so units and number format are whatever the caller writes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [Column(Storage = "_cWeight", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cWeight
        {
            get
            {
                return this._cWeight;
            }
            set
            {
                if ((this._cWeight != value))
                {
                    this.SendPropertyChanging();
                    this._cWeight = value;
                    this.SendPropertyChanged("cWeight");
                }
            }
        }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [Column(Storage = "_cShippingCode", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cShippingCode
        {
            get
            {
                return this._cShippingCode;
            }
            set
            {
                if ((this._cShippingCode != value))
                {
                    this.SendPropertyChanging();
                    this._cShippingCode = value;
                    this.SendPropertyChanged("cShippingCode");
                }
            }
        }

        /// <summary>
        /// Decimal(18,2) allows up to 16 digits before the point and 2 after. For example, 1234.5
        /// is held as 1234.50 in the column.
        /// </summary>
        [Column(Storage = "_nQuantityonhand", DbType = "Decimal(18,2)", CanBeNull = true)]
        public Nullable<decimal> nQuantityonhand
        {
            get
            {
                return this._nQuantityonhand;
            }
            set
            {
                if ((this._nQuantityonhand != value))
                {
                    this.SendPropertyChanging();
                    this._nQuantityonhand = value;
                    this.SendPropertyChanged("nQuantityonhand");
                }
            }
        }

        /// <summary>
        /// Same precision as nQuantityonhand. Null is allowed and is passed through to the
        /// procedures as is.
        /// </summary>
        [Column(Storage = "_nItemCost", DbType = "Decimal(18,2)", CanBeNull = true)]
        public Nullable<decimal> nItemCost
        {
            get
            {
                return this._nItemCost;
            }
            set
            {
                if ((this._nItemCost != value))
                {
                    this.SendPropertyChanging();
                    this._nItemCost = value;
                    this.SendPropertyChanged("nItemCost");
                }
            }
        }

        [Column(Storage = "_nForeignItemCost", DbType = "Decimal(18,2)", CanBeNull = true)]
        public Nullable<decimal> nForeignItemCost
        {
            get
            {
                return this._nForeignItemCost;
            }
            set
            {
                if ((this._nForeignItemCost != value))
                {
                    this.SendPropertyChanging();
                    this._nForeignItemCost = value;
                    this.SendPropertyChanged("nForeignItemCost");
                }
            }
        }

        /// <summary>
        /// The column has scale 0 and holds whole numbers only, although the C# decimal type
        /// accepts fractions.
        /// </summary>
        [Column(Storage = "_nQuantityReOrder", DbType = "Decimal(18,0)", CanBeNull = true)]
        public Nullable<decimal> nQuantityReOrder
        {
            get
            {
                return this._nQuantityReOrder;
            }
            set
            {
                if ((this._nQuantityReOrder != value))
                {
                    this.SendPropertyChanging();
                    this._nQuantityReOrder = value;
                    this.SendPropertyChanged("nQuantityReOrder");
                }
            }
        }

        /// <summary>
        /// Scale 2, unlike nQuantityReOrder, so fractional levels such as 2.75 fit this column.
        /// </summary>
        [Column(Storage = "_nOrderLevel", DbType = "Decimal(18,2)", CanBeNull = true)]
        public Nullable<decimal> nOrderLevel
        {
            get
            {
                return this._nOrderLevel;
            }
            set
            {
                if ((this._nOrderLevel != value))
                {
                    this.SendPropertyChanging();
                    this._nOrderLevel = value;
                    this.SendPropertyChanged("nOrderLevel");
                }
            }
        }

        [Column(Storage = "_nItemPrice", DbType = "Decimal(18,2)", CanBeNull = true)]
        public Nullable<decimal> nItemPrice
        {
            get
            {
                return this._nItemPrice;
            }
            set
            {
                if ((this._nItemPrice != value))
                {
                    this.SendPropertyChanging();
                    this._nItemPrice = value;
                    this.SendPropertyChanged("nItemPrice");
                }
            }
        }

        /// <summary>
        /// Scale 0, like nQuantityReOrder. The same holds for nSoldFromDate and nSoldLastYear
        /// below.
        /// </summary>
        [Column(Storage = "_nSoldToDate", DbType = "Decimal(18,0)", CanBeNull = true)]
        public Nullable<decimal> nSoldToDate
        {
            get
            {
                return this._nSoldToDate;
            }
            set
            {
                if ((this._nSoldToDate != value))
                {
                    this.SendPropertyChanging();
                    this._nSoldToDate = value;
                    this.SendPropertyChanged("nSoldToDate");
                }
            }
        }

        [Column(Storage = "_nSoldFromDate", DbType = "Decimal(18,0)", CanBeNull = true)]
        public Nullable<decimal> nSoldFromDate
        {
            get
            {
                return this._nSoldFromDate;
            }
            set
            {
                if ((this._nSoldFromDate != value))
                {
                    this.SendPropertyChanging();
                    this._nSoldFromDate = value;
                    this.SendPropertyChanged("nSoldFromDate");
                }
            }
        }

        [Column(Storage = "_nSoldLastYear", DbType = "Decimal(18,0)", CanBeNull = true)]
        public Nullable<decimal> nSoldLastYear
        {
            get
            {
                return this._nSoldLastYear;
            }
            set
            {
                if ((this._nSoldLastYear != value))
                {
                    this.SendPropertyChanging();
                    this._nSoldLastYear = value;
                    this.SendPropertyChanged("nSoldLastYear");
                }
            }
        }

        /// <summary>
        /// SQL Server's DateTime type has a narrower range than .NET DateTime, and
        /// DateTime.MinValue falls outside it. For these nullable date columns, use null rather
        /// than a default DateTime.
        /// </summary>
        [Column(Storage = "_tLastDatePurchased", DbType = "DateTime", CanBeNull = true)]
        public Nullable<DateTime> tLastDatePurchased
        {
            get
            {
                return this._tLastDatePurchased;
            }
            set
            {
                if ((this._tLastDatePurchased != value))
                {
                    this.SendPropertyChanging();
                    this._tLastDatePurchased = value;
                    this.SendPropertyChanged("tLastDatePurchased");
                }
            }
        }

        [Column(Storage = "_tSellFromDate", DbType = "DateTime", CanBeNull = true)]
        public Nullable<DateTime> tSellFromDate
        {
            get
            {
                return this._tSellFromDate;
            }
            set
            {
                if ((this._tSellFromDate != value))
                {
                    this.SendPropertyChanging();
                    this._tSellFromDate = value;
                    this.SendPropertyChanged("tSellFromDate");
                }
            }
        }

        [Column(Storage = "_tActiveDate", DbType = "DateTime", CanBeNull = true)]
        public Nullable<DateTime> tActiveDate
        {
            get
            {
                return this._tActiveDate;
            }
            set
            {
                if ((this._tActiveDate != value))
                {
                    this.SendPropertyChanging();
                    this._tActiveDate = value;
                    this.SendPropertyChanged("tActiveDate");
                }
            }
        }

        [Column(Storage = "_tInventoryDate", DbType = "DateTime", CanBeNull = true)]
        public Nullable<DateTime> tInventoryDate
        {
            get
            {
                return this._tInventoryDate;
            }
            set
            {
                if ((this._tInventoryDate != value))
                {
                    this.SendPropertyChanging();
                    this._tInventoryDate = value;
                    this.SendPropertyChanged("tInventoryDate");
                }
            }
        }

        /// <summary>
        /// An int can never be null, so Required always passes here. A new Part carries 0 until a
        /// value is set.
        /// </summary>
        [Required]
        [Column(Storage = "_lTaxable", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lTaxable
        {
            get
            {
                return this._lTaxable;
            }
            set
            {
                if ((this._lTaxable != value))
                {
                    this.SendPropertyChanging();
                    this._lTaxable = value;
                    this.SendPropertyChanged("lTaxable");
                }
            }
        }

        /// <summary>
        /// Int NOT NULL like lTaxable, and 0 on a new instance.
        /// </summary>
        [Required]
        [Column(Storage = "_lShippable", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lShippable
        {
            get
            {
                return this._lShippable;
            }
            set
            {
                if ((this._lShippable != value))
                {
                    this.SendPropertyChanging();
                    this._lShippable = value;
                    this.SendPropertyChanged("lShippable");
                }
            }
        }

        /// <summary>
        /// Nullable, so this flag has three states: null, 0 and nonzero. Code that tests it must
        /// handle null separately. The same applies to lDiscontinued below.
        /// </summary>
        [Column(Storage = "_lNonTracked", DbType = "Int", CanBeNull = true)]
        public Nullable<int> lNonTracked
        {
            get
            {
                return this._lNonTracked;
            }
            set
            {
                if ((this._lNonTracked != value))
                {
                    this.SendPropertyChanging();
                    this._lNonTracked = value;
                    this.SendPropertyChanged("lNonTracked");
                }
            }
        }

        [Column(Storage = "_lDiscontinued", DbType = "Int", CanBeNull = true)]
        public Nullable<int> lDiscontinued
        {
            get
            {
                return this._lDiscontinued;
            }
            set
            {
                if ((this._lDiscontinued != value))
                {
                    this.SendPropertyChanging();
                    this._lDiscontinued = value;
                    this.SendPropertyChanged("lDiscontinued");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) with no StringLength, so the model enforces no length limit on notes.
        /// </summary>
        [Column(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mNotes
        {
            get
            {
                return this._mNotes;
            }
            set
            {
                if ((this._mNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mNotes = value;
                    this.SendPropertyChanged("mNotes");
                }
            }
        }

        /// <summary>
        /// Active - 0 inactive records not returned by default in grids, 1 active records returned 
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
                // The non-inactive branch of GetList tests lActive != 0, so any nonzero value
                // counts as active there, not just 1.
                if ((this._lActive != value))
                {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                }
            }
        }

        /// <summary>
        /// Deleted - 0 means not deleted, 1 = deleted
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
                // The non-inactive branch of GetList keeps only rows where this is exactly 0.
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
                // Overrides a base member. Both Insert and Update pass it to their procedures.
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
                // Overrides a base member. Both Insert and Update pass it to their procedures,
                // along with the other flags.
                if ((this._lAdded != value))
                {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }

        /// <summary>
        /// The facility where the instance was added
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
                // Insert passes this together with nAddUserUID after the add stamp. Update and
                // Delete never send either of them.
                if ((this._nAddFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        /// <summary>
        /// The user who added the instance
        /// </summary>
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

        /// <summary>
        /// The time the instance was added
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
                // Neither Insert nor Update passes this, so setting it here does not change the
                // stored row through those methods.
                if ((this._tAddTime != value))
                {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

        /// <summary>
        /// The facility from which the instance was last updated
        /// </summary>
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
                // Update and Delete both pass this after the update stamp.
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
                // Update and Delete both pass this after the update stamp. Delete sends it before
                // nUpdateFacilityUID.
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
                // Not among the arguments of either the insert or the update procedure in this
                // class.
                if ((this._tUpdateTime != value))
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
                // A non-nullable DateTime that is not passed by Insert or Update. Its value here
                // comes only from what is assigned or loaded.
                if ((this._tMobileTime != value))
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
                // Nullable and also not passed by Insert or Update.
                if ((this._tSystemUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<Guid> nImportUID
        {
            get
            {
                return this._nImportUID;
            }
            set
            {
                // Passed unchanged to both Insert and Update. Null is allowed.
                if ((this._nImportUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }
        #region foreign keys

        /// <summary>
        /// These association properties use plain fields, not EntityRef, so the getter returns only
        /// what was assigned. Nothing here loads the related row. The ignore attributes keep them
        /// out of JSON, and EditorBrowsable hides them from IntelliSense.
        /// </summary>
        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Category_Part", Storage = "_Category", ThisKey = "nCategoryUID", OtherKey = "nCategoryUID", IsForeignKey = true)]
        public Category Category
        {
            get
            {
                return _Category;
            }
            set
            {
                // Assigning a Category neither changes nCategoryUID nor raises notifications, so
                // set the key property as well when the link changes.
                _Category = value;
            }
        }

        /// <summary>
        /// Joins nManufacturerUID to Facility.nFacilityUID under the association name
        /// Facility_Part.
        /// </summary>
        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Facility_Part", Storage = "_Manufacturer", ThisKey = "nManufacturerUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        public Facility Manufacturer
        {
            get
            {
                return _Manufacturer;
            }
            set
            {
                _Manufacturer = value;
            }
        }

        /// <summary>
        /// Uses the name Facility_Part1 because Manufacturer already uses Facility_Part for its own
        /// link to Facility.
        /// </summary>
        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Facility_Part1", Storage = "_StorageLab", ThisKey = "nStorageLabUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        public Facility StorageLab
        {
            get
            {
                return _StorageLab;
            }
            set
            {
                _StorageLab = value;
            }
        }

        /// <summary>
        /// Joins nInventoryByUID to User.nUserUID. Like the other associations, it stays null
        /// unless assigned.
        /// </summary>
        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "User_Part", Storage = "_InventoryBy", ThisKey = "nInventoryByUID", OtherKey = "nUserUID", IsForeignKey = true)]
        public User InventoryBy
        {
            get
            {
                return _InventoryBy;
            }
            set
            {
                _InventoryBy = value;
            }
        }
        #endregion
        #endregion


        #region private members
        /// <summary>
        /// These are the Storage members named in the Column attributes. LINQ to SQL writes them
        /// directly when it materializes rows, so the setters and their notifications are bypassed
        /// during loading.
        /// </summary>
        private System.Guid _nPartUID;

        /// <summary>
        /// The nullable key fields start as null on a new Part, so it links to no manufacturer,
        /// category, user or storage lab.
        /// </summary>
        private System.Nullable<System.Guid> _nManufacturerUID;

        private System.Nullable<System.Guid> _nCategoryUID;

        private System.Nullable<System.Guid> _nInventoryByUID;

        private System.Nullable<System.Guid> _nStorageLabUID;

        /// <summary>
        /// The string fields start as null, not empty, and are sent to the procedures that way if
        /// they are never set.
        /// </summary>
        private string _cDescription;

        private string _cPhysicalLocation;

        private string _cSupplier;

        private string _cStockNumber;

        private string _cLastPurchaseAmount;

        private string _cPartNumber;

        private string _cLeadTime;

        private string _cClass;

        private string _cGroup;

        private string _cFamily;

        private string _cUOM;

        private string _cCostmethod;

        private string _cWeight;

        private string _cShippingCode;

        /// <summary>
        /// The decimal fields start as null, so a new Part has no quantity, cost or price until
        /// they are set.
        /// </summary>
        private System.Nullable<decimal> _nQuantityonhand;

        private System.Nullable<decimal> _nItemCost;

        private System.Nullable<decimal> _nForeignItemCost;

        private System.Nullable<decimal> _nQuantityReOrder;

        private System.Nullable<decimal> _nOrderLevel;

        private System.Nullable<decimal> _nItemPrice;

        private System.Nullable<decimal> _nSoldToDate;

        private System.Nullable<decimal> _nSoldFromDate;

        private System.Nullable<decimal> _nSoldLastYear;

        private System.Nullable<System.DateTime> _tLastDatePurchased;

        private System.Nullable<System.DateTime> _tSellFromDate;

        private System.Nullable<System.DateTime> _tActiveDate;

        private System.Nullable<System.DateTime> _tInventoryDate;

        /// <summary>
        /// Starts at 0, and so does _lShippable below.
        /// </summary>
        private int _lTaxable;

        private int _lShippable;

        private System.Nullable<int> _lNonTracked;

        private System.Nullable<int> _lDiscontinued;

        private string _mNotes;

        /// <summary>
        /// Starts at 0, so a new Part saved without setting lActive is excluded by the non-inactive
        /// branch of GetList.
        /// </summary>
        private int _lActive;

        /// <summary>
        /// Starts at 0, which that same GetList branch requires.
        /// </summary>
        private int _lDeleted;

        private int _lApproved;

        private int _lAdded;

        /// <summary>
        /// The stamp guids start as Guid.Empty until UpdateControlFields or a loaded row sets them.
        /// </summary>
        private System.Guid _nAddFacilityUID;

        private System.Guid _nAddUserUID;

        /// <summary>
        /// The non-nullable time fields start as DateTime.MinValue until they are set or loaded.
        /// </summary>
        private System.DateTime _tAddTime;

        private System.Guid _nUpdateFacilityUID;

        private System.Guid _nUpdateUserUID;

        private System.DateTime _tUpdateTime;

        private System.DateTime _tMobileTime;

        private System.Nullable<System.DateTime> _tSystemUpdateTime;

        private System.Nullable<System.Guid> _nImportUID;

        /// <summary>
        /// The association backing fields start as null and change only through their property
        /// setters.
        /// </summary>
        private Category _Category;

        private Facility _Manufacturer;

        private Facility _StorageLab;

        private User _InventoryBy;
        #endregion
    }

    
}
