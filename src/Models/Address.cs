/*
 * Maps rows of the dbo.Addresses table to objects through LINQ to SQL attributes, and reads and
 * writes them mostly through stored procedures on a CymeToDataContext. Public static helpers open
 * and dispose their own context, then hand off to internal overloads that take a caller's context
 * so several operations can share one. GetAddressObject picks a single active, undeleted address
 * for a facility, preferring a requested type. GetAddress wraps that address, or the number of
 * candidates when none could be picked, in a SimpleAjaxResult. Insert and Update stamp control
 * fields before sending this object's values to their procedures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Web.Script.Serialization;
using bravator.Helpers;
using bravator.Json;
using JsonIgnore = Newtonsoft.Json.JsonIgnoreAttribute;

namespace bravator.Models
{
    /// <summary>
    /// Column attributes name the private backing fields as Storage, so LINQ to SQL fills those
    /// fields directly when it loads rows, while setters called from code raise change
    /// notifications.
    /// </summary>
    [DataServiceKey("nAddressUID")]
    [Table(Name = "dbo.Addresses")]
    public class Address : MetTrackModel
    {
        /// <summary>
        /// Holds the sentinel GuidHelper.KnownGuids.GuidNewRecord from construction until Insert
        /// stores the key returned by the database.
        /// </summary>
        private Guid _nAddressUID;

        /// <summary>
        /// Null means the address is tied to no facility; GetAddressObject maps null to the
        /// sentinel before it compares facility ids.
        /// </summary>
        private Guid? _nFacilityUID;

        /// <summary>
        /// Address kind; GetAddressObject compares it case-insensitively, treats null as empty, and
        /// falls back to "default".
        /// </summary>
        private string _cType;

        private string _cAddress1;

        private string _cAddress2;

        private string _cAddress3;

        private string _cAddress4;

        private string _cCity;

        private string _cState;

        private string _cZip;

        private string _cCountry;

        private string _cPhone1;

        private string _cPhone2;

        private string _cFax;

        private string _cEmail;

        private string _mNotes;

        /// <summary>
        /// Int flags: GetAddressObject and the filtered GetList treat any nonzero lActive as active
        /// and only a zero lDeleted as not deleted.
        /// </summary>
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

        private Guid? _nImportUID;

        private DateTime _tMobileTime;

        private DateTime? _tSystemUpdateTime;

        /// <summary>
        /// Association target loaded by LINQ to SQL through the Facility property; it is not a
        /// column.
        /// </summary>
        private Facility _Facility;
        /// <summary>
        /// Get the address object via facility guid
        /// </summary>
        /// <param name="nFacilityUID"></param>
        /// <param name="count"></param>
        /// <param name="addressType"></param>
        /// <returns></returns>
        public static Address GetAddressObject(Guid? nFacilityUID, ref int count, string addressType = "default")
        {
            // A null id returns before count is written, so the caller's count keeps whatever it
            // held.
            if (nFacilityUID == null)
                return null;
            using (var db = new CymeToDataContext())
            {
                // Looks up the facility in the same context; a missing facility returns null and
                // also leaves count unchanged.
                var facility = Facility.Retrieve(nFacilityUID.Value, db);
                if (facility == null)
                    return null;

                // nFacilityUID is non-null here, so the right side is just its value; rows with a
                // null facility become the sentinel and match only if the id passed is that
                // sentinel. Only rows with nonzero lActive and zero lDeleted are loaded.
                var list = db.Addresses.Where(a => (
                        (a.nFacilityUID ?? GuidHelper.KnownGuids.GuidNewRecord) == (nFacilityUID ?? GuidHelper.KnownGuids.GuidNewRecord)) && 
                        a.lActive != 0 && 
                        a.lDeleted == 0).ToList();
                
                    // A single candidate is returned whatever its type, so addressType only
                    // matters when there are several.
                    if (list.Count == 1)
                    {
                        var addr = list.FirstOrDefault();
                        if (addr != null)
                        {
                            return addr;
                        }
                    }
                    if (list.Count > 1)
                    {
                        // Both sides are lowercased and null is treated as empty, so "Shipping"
                        // matches "shipping", and a null addressType matches rows whose cType is
                        // null or empty.
                        if (list.Any(w => (w.cType ?? string.Empty).ToLower() == (addressType ?? string.Empty).ToLower()))
                        {
                            var addr = list.Where(w => (w.cType ?? string.Empty).ToLower() == (addressType ?? string.Empty).ToLower()).ToList();
                            // Two or more rows of the requested type count as ambiguous and fall
                            // through to the null return below.
                            if (addr.Count == 1)
                            {
                                return addr.FirstOrDefault();
                            }
                        }
                        else
                        {
                            // With no row of the requested type, exactly one row of type "default"
                            // is used instead. Example: with rows Billing, Shipping and default, a
                            // request for "mailing" returns the default row. If "default" was
                            // requested and no such row exists, this finds nothing.
                            var addr = list.Where(w => (w.cType ?? string.Empty).ToLower() == "default").ToList();
                            if (addr.Count == 1)
                            {
                                return addr.FirstOrDefault();
                            }
                        }
                    }
                    // Reached when nothing could be picked: zero rows gives 0, otherwise the total
                    // number of candidates, not the number of type matches. Example: rows Billing,
                    // Billing and default with "billing" requested give two matches, so count
                    // becomes 3 and null is returned.
                    count = list.Count;
                    return null;
            }
        }
        /// <summary>
        /// Get the full address as a string
        /// </summary>
        /// <param name="nFacilityUID"></param>
        /// <param name="addressType"></param>
        /// <returns></returns>
        public static SimpleAjaxResult GetAddress(Guid? nFacilityUID, string addressType = "default")
        {
            // Starts at zero so that the early null returns in GetAddressObject, which never write
            // count, report 0.
            var count = 0;
            if (nFacilityUID != null)
            {
                var addr = Address.GetAddressObject(nFacilityUID, ref count, addressType);
                if (addr != null)
                    return new SimpleAjaxResult(true, addr.ToAddressString());
            }
            // On failure the message carries the candidate count converted by ToEnString, so a
            // caller can tell no address (0) from several ambiguous ones.
            return new SimpleAjaxResult(false, count.ToEnString());
        }

        /// <summary>
        /// Builds one line per non-empty part: facility name, the four address lines, a
        /// city/state/zip/country line and one phone number, each followed by Environment.NewLine.
        /// </summary>
        public string ToAddressString()
        {
            var sb = new StringBuilder();
            // Shown when the address has no facility.
            var facilityname = "N/A";
            if (nFacilityUID != null)
                facilityname = Facility.Retrieve(nFacilityUID.Value).cFacilityName;
            // cPhone1 is used whenever it is non-null, even if empty, and cPhone2 only otherwise.
            // Example: city Austin, state TX, zip 78701 and no country give the line "Austin, TX
            // 78701 " with a trailing space.
            var array = new[] { facilityname, cAddress1, cAddress2, cAddress3, cAddress4, cCity + ", " + cState + " " + cZip + " " + (string.IsNullOrEmpty(cCountry) ? string.Empty : cCountry), cPhone1 ?? cPhone2 };
            foreach (var s in array)
            {
                // Null and empty parts are skipped, so missing address lines leave no blank lines
                // in the result.
                if (!string.IsNullOrEmpty(s))
                    sb.Append(s + Environment.NewLine);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Runs once for the type before its first use. Registers a TypeDescriptor provider so that
        /// component-model lookups of Address attributes and properties also take in a metadata
        /// class, if a MetadataTypeAttribute names one.
        /// </summary>
        static Address()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Address)), typeof(Address));
        }

        /// <summary>
        /// New instances carry the sentinel key until Insert replaces it with the database key.
        /// </summary>
        public Address()
        {
            this.nAddressUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Excluded from both Newtonsoft.Json and JavaScriptSerializer output, as are
        /// PrimaryKeyName and PrimaryKey below.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get
            {
                return "Addresses";
            }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nAddressUID";
            }
        }

        /// <summary>
        /// Exposes nAddressUID through the base type's key member; it returns the sentinel until
        /// Insert has run.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey
        {
            get
            {
                return this.nAddressUID;
            }
        }

        /// <summary>
        /// Opens and disposes its own context; returns null when the procedure returns no row.
        /// </summary>
        public static Address Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Takes the first row from the retrieve procedure on the caller's context, so callers
        /// already holding a context can reuse it.
        /// </summary>
        internal static Address Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_Addresses_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The internal overload loads the rows with ToList before this using block disposes the
        /// context, so the returned IQueryable runs in memory, not against the database.
        /// </summary>
        public static IQueryable<Address> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<Address> GetList(bool includeInactive, CymeToDataContext db)
        {
            // includeInactive is passed to the procedure as 1 or 0; here the procedure does the
            // filtering, unlike the predicate overload, which filters in its own query.
            return db.spl_Addresses_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Results are loaded with ToList by the internal overload before the context is disposed.
        /// </summary>
        public static IEnumerable<Address> GetList(Expression<Func<Address, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The predicate is translated into the query against db.Addresses rather than applied to
        /// rows already loaded.
        /// </summary>
        internal static IEnumerable<Address> GetList(Expression<Func<Address, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                var objects = from ob in db.Addresses.Where(predicate)
                              select ob;
                return objects.ToList();
            }
            else
            {
                // Without includeInactive, adds the same active test that GetAddressObject uses:
                // nonzero lActive and zero lDeleted.
                var objects = from w in db.Addresses.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                              select w;
                return objects.ToList();
            }
        }

        /// <summary>
        /// Stamping runs first because nAddFacilityUID and nAddUserUID are read from this object as
        /// procedure arguments.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {            
            UpdateControlFields(db, StampType.AddStamp);
            // Seeded with the sentinel; the procedure's output parameter overwrites it with the
            // new key.
            Guid? NEWKEY = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_Addresses_INSERT(this.nFacilityUID, this.cType, this.cAddress1, this.cAddress2, this.cAddress3, this.cAddress4, this.cCity, this.cState, this.cZip, this.cCountry, this.cPhone1, this.cPhone2, this.cFax, this.cEmail, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref NEWKEY);
            // Writes the new key back so PrimaryKey and later Update or Delete calls target the
            // inserted row.
            this.nAddressUID = NEWKEY.Value;
            return NEWKEY.Value;
        }

        /// <summary>
        /// The shown code returns true whenever the procedure call does not throw.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            // Stamping runs first because nUpdateFacilityUID and nUpdateUserUID are sent to the
            // procedure.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Addresses_UPDATE(this.nAddressUID, this.nFacilityUID, this.cType, this.cAddress1, this.cAddress2, this.cAddress3, this.cAddress4, this.cCity, this.cState, this.cZip, this.cCountry, this.cPhone1, this.cPhone2, this.cFax, this.cEmail, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }

        /// <summary>
        /// No stamping is done here; nUpdateUserUID and nUpdateFacilityUID are sent as they
        /// currently stand.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Output parameter set by the delete procedure; its value becomes the method's result.
            byte? sysDeleted = 0;
            db.spl_Addresses_DELETE(this.nAddressUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref sysDeleted);
            return sysDeleted.Value;
        }

        /// <summary>
        /// Key column with UpdateCheck.Never, so LINQ to SQL leaves it out of optimistic
        /// concurrency checks.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddressUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nAddressUID
        {
            get
            {
                return this._nAddressUID;
            }

            set
            {
                // Pattern shared by every column setter: events are raised only when the value
                // differs, so assigning the same value raises nothing.
                if ((this._nAddressUID != value))
                {
                    // Changing is raised before the field is written and Changed after it, with
                    // the property name.
                    this.SendPropertyChanging();
                    this._nAddressUID = value;
                    this.SendPropertyChanged("nAddressUID");
                }
            }
        }

        /// <summary>
        /// Nullable facility key; setting it does not change the Facility property, whose setter is
        /// independent.
        /// </summary>
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Column(Storage = "_nFacilityUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nFacilityUID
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
        /// StringLength(50) matches the NVarChar(50) column, so a DataAnnotations validation run
        /// flags longer values.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cType", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cType
        {
            get
            {
                return this._cType;
            }

            set
            {
                if ((this._cType != value))
                {
                    this.SendPropertyChanging();
                    this._cType = value;
                    this.SendPropertyChanged("cType");
                }
            }
        }

        /// <summary>
        /// This and the following text columns up to cEmail share a 100-character limit that
        /// matches their NVarChar(100) columns.
        /// </summary>
        [StringLength(100)]
        [Column(Storage = "_cAddress1", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cAddress1
        {
            get
            {
                return this._cAddress1;
            }

            set
            {
                if ((this._cAddress1 != value))
                {
                    this.SendPropertyChanging();
                    this._cAddress1 = value;
                    this.SendPropertyChanged("cAddress1");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cAddress2", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cAddress2
        {
            get
            {
                return this._cAddress2;
            }

            set
            {
                if ((this._cAddress2 != value))
                {
                    this.SendPropertyChanging();
                    this._cAddress2 = value;
                    this.SendPropertyChanged("cAddress2");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cAddress3", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cAddress3
        {
            get
            {
                return this._cAddress3;
            }

            set
            {
                if ((this._cAddress3 != value))
                {
                    this.SendPropertyChanging();
                    this._cAddress3 = value;
                    this.SendPropertyChanged("cAddress3");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cAddress4", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cAddress4
        {
            get
            {
                return this._cAddress4;
            }

            set
            {
                if ((this._cAddress4 != value))
                {
                    this.SendPropertyChanging();
                    this._cAddress4 = value;
                    this.SendPropertyChanged("cAddress4");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cCity", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cCity
        {
            get
            {
                return this._cCity;
            }

            set
            {
                if ((this._cCity != value))
                {
                    this.SendPropertyChanging();
                    this._cCity = value;
                    this.SendPropertyChanged("cCity");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cState", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cState
        {
            get
            {
                return this._cState;
            }

            set
            {
                if ((this._cState != value))
                {
                    this.SendPropertyChanging();
                    this._cState = value;
                    this.SendPropertyChanged("cState");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cZip", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cZip
        {
            get
            {
                return this._cZip;
            }

            set
            {
                if ((this._cZip != value))
                {
                    this.SendPropertyChanging();
                    this._cZip = value;
                    this.SendPropertyChanged("cZip");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cCountry", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cCountry
        {
            get
            {
                return this._cCountry;
            }

            set
            {
                if ((this._cCountry != value))
                {
                    this.SendPropertyChanging();
                    this._cCountry = value;
                    this.SendPropertyChanged("cCountry");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cPhone1", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cPhone1
        {
            get
            {
                return this._cPhone1;
            }

            set
            {
                if ((this._cPhone1 != value))
                {
                    this.SendPropertyChanging();
                    this._cPhone1 = value;
                    this.SendPropertyChanged("cPhone1");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cPhone2", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cPhone2
        {
            get
            {
                return this._cPhone2;
            }

            set
            {
                if ((this._cPhone2 != value))
                {
                    this.SendPropertyChanging();
                    this._cPhone2 = value;
                    this.SendPropertyChanged("cPhone2");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cFax", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cFax
        {
            get
            {
                return this._cFax;
            }

            set
            {
                if ((this._cFax != value))
                {
                    this.SendPropertyChanging();
                    this._cFax = value;
                    this.SendPropertyChanged("cFax");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cEmail", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cEmail
        {
            get
            {
                return this._cEmail;
            }

            set
            {
                if ((this._cEmail != value))
                {
                    this.SendPropertyChanging();
                    this._cEmail = value;
                    this.SendPropertyChanged("cEmail");
                }
            }
        }

        /// <summary>
        /// No StringLength here, because the column is NVarChar(MAX).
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
        /// Overrides a base member; the lookups in this class treat any nonzero value as active.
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
                if ((this._lActive != value))
                {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                }
            }
        }

        /// <summary>
        /// Only zero counts as not deleted in the filtered queries of this class.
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
                if ((this._lDeleted != value))
                {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }

        /// <summary>
        /// Sent as it is to the insert and update procedures, as is lAdded.
        /// </summary>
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
                if ((this._lAdded != value))
                {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }

        /// <summary>
        /// Sent by Insert after UpdateControlFields has run with the add stamp.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// Sent by Update after the update stamp, and by Delete as it stands.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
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

        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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

        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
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
        /// Optional import reference passed through to the insert and update procedures.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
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
        /// Hidden from both JSON serializers, so the facility is not written out with the address,
        /// and hidden from IntelliSense; LINQ to SQL joins it on nFacilityUID.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Facility_Address", Storage = "_Facility", ThisKey = "nFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        public Facility Facility
        {
            get
            {
                return this._Facility;
            }
            // Plain assignment with no change notification and no update of nFacilityUID.
            set
            {
                this._Facility = value;
            }
        }
    }
}
