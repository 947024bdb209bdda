/*
 * Maps one row of dbo.Contacts to an object and moves it through the database by stored
 * procedures. Retrieve reads a row, Insert adds one and takes back the generated key, Update
 * rewrites it, and Delete returns the procedure's result code. Insert and Update first call
 * UpdateControlFields with an add or update stamp and then pass the fields by position. Every
 * mapped property's setter raises change notifications around a real change only, while the Column
 * attributes' Storage fields let LINQ to SQL read and write the fields directly.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names the key for WCF Data Services and Table maps the class to dbo.Contacts
    /// for LINQ to SQL, yet the methods below read and write through stored procedures instead.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nContactUID")]
    [Table(Name = "dbo.Contacts")]
    public class Contact : MetTrackModel
    {
        /// <summary>
        /// Backing fields named in each Column's Storage; LINQ to SQL fills them directly, so
        /// loading a row raises no change notifications.
        /// </summary>
        private Guid _nContactUID;
        private Guid? _nManagerUID;
        private Guid? _nUserUID;
        private string _cFirstName;
        private string _cMiddleName;
        private string _cLastName;
        private string _cSuffix;
        private string _cDescription;
        private string _cType;
        private string _cPhone1;
        private string _cPhone2;
        private string _cExtension;
        private string _cFax;
        private string _mNotes;
        private string _cEmail1;
        private string _cEmail2;
        private string _cCellPhone;
        /// <summary>
        /// Flag columns held as ints: 0 is false and any other value true, as Values.LogicalValue
        /// states.
        /// </summary>
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        /// <summary>
        /// Add and update stamp fields; Insert passes only the add user and facility, Update only
        /// the update ones, and neither call passes any of the time fields.
        /// </summary>
        private Guid _nAddFacilityUID;
        private Guid _nAddUserUID;
        private DateTime _tAddTime;
        private Guid _nUpdateFacilityUID;
        private Guid _nUpdateUserUID;
        private DateTime _tUpdateTime;
        /// <summary>
        /// tMobileTime and tSystemUpdateTime are mapped but reach none of the procedure calls in
        /// this class.
        /// </summary>
        private DateTime _tMobileTime;
        private DateTime? _tSystemUpdateTime;
        private Guid? _nImportUID;

        public Contact()
        {
            // Marks the object as unsaved until Insert swaps in the generated key; the assignment
            // goes through the setter, so notifications fire when the marker differs from the
            // field's default.
            this.nContactUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// JsonIgnore and ScriptIgnore keep these base-class overrides out of Json.NET and
        /// JavaScriptSerializer output, so a serialized contact carries only its data.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "Contacts"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nContactUID"; } }
        /// <summary>
        /// The key the base class sees is nContactUID itself, so it holds the new-record marker
        /// until Insert runs.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nContactUID; } }

        /// <summary>
        /// Opens and disposes a context of its own; the overload below lets a caller reuse one
        /// context across several calls.
        /// </summary>
        public static Contact Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Runs on the caller's context, so the read shares that context with the caller's other
        /// work.
        /// </summary>
        internal static Contact Retrieve(Guid id, CymeToDataContext db)
        {
            // Yields null when the procedure returns no row.
            return db.spl_Contacts_RETRIEVE(id).FirstOrDefault();
        }

        public string FullName
        {
            // Null names concatenate as empty, so a first name A with no last name gives "A " with
            // a trailing space; middle name and suffix are left out.
            get { return cFirstName + " " + cLastName; }
        }

        internal override Guid Insert(CymeToDataContext db)
        {
            // Runs before the call so whatever control fields it sets are already in place when
            // the arguments are read.
            UpdateControlFields(db, StampType.AddStamp);
            // Starts as the new-record marker and is passed by ref; the procedure writes the
            // generated key back into it, and .Value throws if it comes back null.
            Guid? pkey = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_Contacts_INSERT(this.nManagerUID, this.nUserUID, this.cFirstName, this.cMiddleName, this.cLastName, this.cSuffix, this.cDescription, this.cType, this.cPhone1, this.cPhone2, this.cExtension, this.cFax, this.mNotes, this.cEmail1, this.cEmail2, this.cCellPhone, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref pkey);
            // Keeping the key on the object lets a later Update or Delete address the new row.
            this.nContactUID = pkey.Value;
            return pkey.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // Stamps with the update stamp first, for the same reason as Insert.
            UpdateControlFields(db, StampType.UpdateStamp);
            // Every column is rewritten from the object's current values, not only the changed
            // ones; the result is true whenever the call does not throw.
            db.spl_Contacts_UPDATE(this.nContactUID, this.nManagerUID, this.nUserUID, this.cFirstName, this.cMiddleName, this.cLastName, this.cSuffix, this.cDescription, this.cType, this.cPhone1, this.cPhone2, this.cExtension, this.cFax, this.mNotes, this.cEmail1, this.cEmail2, this.cCellPhone, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }

        internal override byte Delete(CymeToDataContext db)
        {
            // Passed by ref for the procedure's result byte, whose codes the procedure defines;
            // .Value throws if it is set to null. Unlike Insert and Update, no stamp is applied,
            // so the update user and facility passed are whatever the object already holds.
            byte? pRetVal = 0;
            db.spl_Contacts_DELETE(this.nContactUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref pRetVal);
            return pRetVal.Value;
        }

        /// <summary>
        /// The key column; UpdateCheck.Never leaves it out of LINQ to SQL's optimistic concurrency
        /// check.
        /// </summary>
        [Required]
        [Column(Storage = "_nContactUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nContactUID
        {
            get { return this._nContactUID; }
            set
            {
                // Assigning an equal value raises no notifications; Guid compares by value.
                if ((this._nContactUID != value))
                {
                    // Changing is raised before the field is written and Changed after, with the
                    // property name, so a listener can read the old value first and then the new
                    // one.
                    this.SendPropertyChanging();
                    this._nContactUID = value;
                    this.SendPropertyChanged("nContactUID");
                }
            }
        }

        [Column(Storage = "_nManagerUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nManagerUID
        {
            get { return this._nManagerUID; }
            set
            {
                // Guid? compares lifted: null to null is no change, while null to a value is one.
                if ((this._nManagerUID != value))
                {
                    this.SendPropertyChanging();
                    this._nManagerUID = value;
                    this.SendPropertyChanged("nManagerUID");
                }
            }
        }

        [Column(Storage = "_nUserUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nUserUID
        {
            get { return this._nUserUID; }
            set
            {
                if ((this._nUserUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUserUID = value;
                    this.SendPropertyChanged("nUserUID");
                }
            }
        }

        /// <summary>
        /// StringLength applies in validation the same 50-character width as the column.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cFirstName", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cFirstName
        {
            get { return this._cFirstName; }
            set
            {
                // String != compares ordinally by value, so a case-only edit such as a to A counts
                // as a change and raises both events.
                if ((this._cFirstName != value))
                {
                    this.SendPropertyChanging();
                    this._cFirstName = value;
                    this.SendPropertyChanged("cFirstName");
                }
            }
        }

        /// <summary>
        /// Left out of FullName, as is cSuffix.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cMiddleName", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cMiddleName
        {
            get { return this._cMiddleName; }
            set
            {
                if ((this._cMiddleName != value))
                {
                    this.SendPropertyChanging();
                    this._cMiddleName = value;
                    this.SendPropertyChanged("cMiddleName");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cLastName", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cLastName
        {
            get { return this._cLastName; }
            set
            {
                if ((this._cLastName != value))
                {
                    this.SendPropertyChanging();
                    this._cLastName = value;
                    this.SendPropertyChanged("cLastName");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cSuffix", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cSuffix
        {
            get { return this._cSuffix; }
            set
            {
                if ((this._cSuffix != value))
                {
                    this.SendPropertyChanging();
                    this._cSuffix = value;
                    this.SendPropertyChanged("cSuffix");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cDescription", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cDescription
        {
            get { return this._cDescription; }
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
        /// Free text of up to 50 characters; no set of allowed values is checked here.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cType", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cType
        {
            get { return this._cType; }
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

        [StringLength(50)]
        [Column(Storage = "_cPhone1", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cPhone1
        {
            get { return this._cPhone1; }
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

        [StringLength(50)]
        [Column(Storage = "_cPhone2", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cPhone2
        {
            get { return this._cPhone2; }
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

        [StringLength(50)]
        [Column(Storage = "_cExtension", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cExtension
        {
            get { return this._cExtension; }
            set
            {
                if ((this._cExtension != value))
                {
                    this.SendPropertyChanging();
                    this._cExtension = value;
                    this.SendPropertyChanged("cExtension");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cFax", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cFax
        {
            get { return this._cFax; }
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

        /// <summary>
        /// NVarChar(MAX) with no StringLength, so validation sets no length limit on notes.
        /// </summary>
        [Column(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mNotes
        {
            get { return this._mNotes; }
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
        /// The e-mail columns allow 100 characters, twice the other text columns; no format check
        /// is applied here.
        /// </summary>
        [StringLength(100)]
        [Column(Storage = "_cEmail1", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cEmail1
        {
            get { return this._cEmail1; }
            set
            {
                if ((this._cEmail1 != value))
                {
                    this.SendPropertyChanging();
                    this._cEmail1 = value;
                    this.SendPropertyChanged("cEmail1");
                }
            }
        }

        [StringLength(100)]
        [Column(Storage = "_cEmail2", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cEmail2
        {
            get { return this._cEmail2; }
            set
            {
                if ((this._cEmail2 != value))
                {
                    this.SendPropertyChanging();
                    this._cEmail2 = value;
                    this.SendPropertyChanged("cEmail2");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cCellPhone", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cCellPhone
        {
            get { return this._cCellPhone; }
            set
            {
                if ((this._cCellPhone != value))
                {
                    this.SendPropertyChanging();
                    this._cCellPhone = value;
                    this.SendPropertyChanged("cCellPhone");
                }
            }
        }

        /// <summary>
        /// Overrides of base-class members, so code working through the base type reads and sets
        /// these fields.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get { return this._lActive; }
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
        /// Queries such as the trace lookups keep only rows whose lDeleted is 0.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get { return this._lDeleted; }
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

        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get { return this._lApproved; }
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
            get { return this._lAdded; }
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

        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nAddFacilityUID
        {
            get { return this._nAddFacilityUID; }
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
            get { return this._nAddUserUID; }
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
        /// A non-nullable DateTime, so an unset value reads as DateTime.MinValue.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tAddTime
        {
            get { return this._tAddTime; }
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
        /// The Update call carries these two update stamps after the data fields.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public override Guid nUpdateFacilityUID
        {
            get { return this._nUpdateFacilityUID; }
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
            get { return this._nUpdateUserUID; }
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
            get { return this._tUpdateTime; }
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
        /// NOT NULL, unlike tSystemUpdateTime below, so it always maps to a value.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tMobileTime
        {
            get { return this._tMobileTime; }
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
        /// The only nullable time column, so a missing value stays null rather than MinValue.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
        {
            get { return this._tSystemUpdateTime; }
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
        /// Passed to both Insert and Update as the last of the data arguments, so an import link
        /// held on the object goes with every save.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nImportUID
        {
            get { return this._nImportUID; }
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
