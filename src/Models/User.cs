using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services;
using System.Data.Services.Common;
using bravator.Helpers;
using System.Text;
using System.Web.Configuration;
using System.ComponentModel;
 

using System.Web.Script.Serialization;

using System.Web.Mvc;

namespace bravator.Models
{
    [DataServiceKey("nUserUID")]
    [System.Data.Linq.Mapping.Table(Name="dbo.Users")]
    [MetadataType(typeof(User_Metadata))]
    
    public class User : MetTrackModel
    {
        private Guid _nUserUID;
        private Nullable<Guid> _nManagerUID;
        private string _cFirstName;
        private string _cLastName;
        private string _cInitials;
        private string _cEmail1;
        private string _cEmail2;
        private string _cPhone1;
        private string _cPhone2;
        private string _cUsername;
        private string _cPassword;
        private string _cEmployeeNumber;
        private string _cTechStampNumber;
        private string _cPayGrade;
        private Nullable<System.DateTime> _tLastLogin;
        private int _lInspectionRate;
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        private Guid _nAddFacilityUID;
        private Guid _nAddUserUID;
        private System.DateTime _tAddTime;
        private Guid _nUpdateFacilityUID;
        private Guid _nUpdateUserUID;
        private System.DateTime _tUpdateTime;
        private System.DateTime _tMobileTime;
        private Nullable<System.DateTime> _tSystemUpdateTime;
        private Nullable<Guid> _nImportUID;
        private User _Manager;

        static User()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(User)), typeof(User));
        }

        public User()
        {
            nUserUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        [Newtonsoft.Json.JsonIgnore, ScriptIgnore]
        public override string TableName
        {
            get { return "Users"; }
        }

        [Newtonsoft.Json.JsonIgnore, ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nUserUID"; }
        }

        [Newtonsoft.Json.JsonIgnore, ScriptIgnore]
        public override Guid PrimaryKey
        {
            get { return nUserUID; }
        }

        public static User Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static User Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_Users_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<User> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<User> GetList(bool includeInactive, CymeToDataContext db)
            { return db.spl_Users_LIST(includeInactive ? 1 : 0).ToList().AsQueryable(); }

        public static IEnumerable<User> GetList(System.Linq.Expressions.Expression<Func<User, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<User> GetList(System.Linq.Expressions.Expression<Func<User, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                var query = db.Users.Where(predicate).Select(ob => ob);
                return query.ToList();
            }
            else
            {
                var query = db.Users
                    .Where(predicate)
                    .Where(w => w.lDeleted == 0 && w.lActive != 0)
                    .Select(ob => ob);
                return query.ToList();
            }
        }

        internal override Guid Insert(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);
            Guid? newUID = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_Users_INSERT(nManagerUID, cFirstName, cLastName, cInitials, cEmail1, cEmail2, cPhone1, cPhone2, cUsername, cPassword, cEmployeeNumber, cTechStampNumber, cPayGrade, tLastLogin, lInspectionRate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newUID);
            nUserUID = newUID.Value;
            return newUID.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Users_UPDATE(nUserUID, nManagerUID, cFirstName, cLastName, cInitials, cEmail1, cEmail2, cPhone1, cPhone2, cUsername, cPassword, cEmployeeNumber, cTechStampNumber, cPayGrade, tLastLogin, lInspectionRate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }

        internal override byte Delete(CymeToDataContext db)
        {
            byte? deletioncode = 0;
            db.spl_Users_DELETE(nUserUID, nUpdateUserUID, nUpdateFacilityUID, ref deletioncode);
            return deletioncode.Value;
        }

        #region generated db code, do not edit
        
        [Required()]
        [Column(Storage="_nUserUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public Guid nUserUID
        {
            get
            {
                return this._nUserUID;
            }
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
        
        [Column(Storage="_nManagerUID", DbType="UniqueIdentifier", CanBeNull=true), 
            bravator.Helpers.ForeignKey("User", "Users", "nUserUID")]
        public Nullable<Guid> nManagerUID
        {
            get
            {
                return this._nManagerUID;
            }
            set
            {
                if ((this._nManagerUID != value))
                {
                    this.SendPropertyChanging();
                    this._nManagerUID = value;
                    this.SendPropertyChanged("nManagerUID");
                }
            }
        }
        
        [Column(Storage="_cFirstName", DbType="NVarChar(50)", CanBeNull=true), 
            StringLength(50)]
        public string cFirstName
        {
            get
            {
                return this._cFirstName;
            }
            set
            {
                if ((this._cFirstName != value))
                {
                    this.SendPropertyChanging();
                    this._cFirstName = value;
                    this.SendPropertyChanged("cFirstName");
                }
            }
        }
        
        [Column(Storage="_cLastName", DbType="NVarChar(50)", CanBeNull=true), 
            StringLength(50)]
        public string cLastName
        {
            get
            {
                return this._cLastName;
            }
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
        
        [Column(Storage="_cInitials", DbType="NVarChar(50)", CanBeNull=true), 
            StringLength(50)]
        public string cInitials
        {
            get
            {
                return this._cInitials;
            }
            set
            {
                if ((this._cInitials != value))
                {
                    this.SendPropertyChanging();
                    this._cInitials = value;
                    this.SendPropertyChanged("cInitials");
                }
            }
        }
        
        [Column(Storage="_cEmail1", DbType="NVarChar(100)", CanBeNull=true), 
            StringLength(100)]
        public string cEmail1
        {
            get
            {
                return this._cEmail1;
            }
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
        
        [Column(Storage="_cEmail2", DbType="NVarChar(100)", CanBeNull=true), 
            StringLength(100)]
        public string cEmail2
        {
            get
            {
                return this._cEmail2;
            }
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
        
        [Column(Storage="_cPhone1", DbType="NVarChar(50)", CanBeNull=true), 
            StringLength(50)]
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
        
        [Column(Storage="_cPhone2", DbType="NVarChar(50)", CanBeNull=true), 
            StringLength(50)]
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
        
        [Column(Storage="_cUsername", DbType="NVarChar(50) NOT NULL", CanBeNull=false), 
            StringLength(50), Required(AllowEmptyStrings=true)]
        public string cUsername
        {
            get
            {
                return this._cUsername;
            }
            set
            {
                if ((this._cUsername != value))
                {
                    this.SendPropertyChanging();
                    this._cUsername = value;
                    this.SendPropertyChanged("cUsername");
                }
            }
        }
        
        [Column(Storage="_cPassword", DbType="NVarChar(100) NOT NULL", CanBeNull=false), 
            StringLength(100), Required(AllowEmptyStrings=true)]
        public string cPassword
        {
            get
            {
                return this._cPassword;
            }
            set
            {
                if ((this._cPassword != value))
                {
                    this.SendPropertyChanging();
                    this._cPassword = value;
                    this.SendPropertyChanged("cPassword");
                }
            }
        }

        [Column(Storage="_cEmployeeNumber", DbType="NVarChar(50)", CanBeNull=true), 
            StringLength(50)]
        public string cEmployeeNumber
        {
            get
            {
                return this._cEmployeeNumber;
            }
            set
            {
                if ((this._cEmployeeNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cEmployeeNumber = value;
                    this.SendPropertyChanged("cEmployeeNumber");
                }
            }
        }

        [Column(Storage="_cTechStampNumber", DbType="NVarChar(50)", CanBeNull=true), 
            StringLength(50)]
        public string cTechStampNumber
        {
            get
            {
                return this._cTechStampNumber;
            }
            set
            {
                if ((this._cTechStampNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cTechStampNumber = value;
                    this.SendPropertyChanged("cTechStampNumber");
                }
            }
        }

        [Column(Storage="_cPayGrade", DbType="NVarChar(50)", CanBeNull=true), 
            StringLength(50)]
        public string cPayGrade
        {
            get
            {
                return this._cPayGrade;
            }
            set
            {
                if ((this._cPayGrade != value))
                {
                    this.SendPropertyChanging();
                    this._cPayGrade = value;
                    this.SendPropertyChanged("cPayGrade");
                }
            }
        }
        
        [Column(Storage="_tLastLogin", DbType="DateTime", CanBeNull=true)]
        public Nullable<System.DateTime> tLastLogin
        {
            get
            {
                return this._tLastLogin;
            }
            set
            {
                if ((this._tLastLogin != value))
                {
                    this.SendPropertyChanging();
                    this._tLastLogin = value;
                    this.SendPropertyChanged("tLastLogin");
                }
            }
        }
        
        [Column(Storage="_lInspectionRate", DbType="Int NOT NULL", CanBeNull=false), 
            Required()]
        public int lInspectionRate
        {
            get
            {
                return this._lInspectionRate;
            }
            set
            {
                if ((this._lInspectionRate != value))
                {
                    this.SendPropertyChanging();
                    this._lInspectionRate = value;
                    this.SendPropertyChanged("lInspectionRate");
                }
            }
        }
        
        [Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false), 
            Required()]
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
        
        [Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false), 
            Required()]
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
        
        [Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false), 
            Required()]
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
        
        [Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false), 
            Required()]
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
        
        [Column(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false), 
            Required()]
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
        
        [Column(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false), 
            Required()]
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
        
        [Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false), 
            Required()]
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
        
        [Column(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false), 
            Required()]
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
        
        [Column(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false), 
            Required()]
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
        
        [Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false), 
            Required()]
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
        
        [Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false), 
            Required()]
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
        
        [Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
        public override Nullable<System.DateTime> tSystemUpdateTime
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
        
        [Column(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull=true)]
        public Nullable<Guid> nImportUID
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
        
        [Newtonsoft.Json.JsonIgnore, ScriptIgnore, EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="User_User", Storage="_Manager", ThisKey="nManagerUID", OtherKey="nUserUID", IsForeignKey=true)]
        public User Manager
        {
            get
            {
                return this._Manager;
            }
            set
            {
                this._Manager = value;
            }
        }
        #endregion

        public static string LegacyHashPassword(string plaintextPassword, Guid userUID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Encryption.GenerateSha1PasswordHash(plaintextPassword + "System.Linq.Enumerable+<ReverseIterator>d__1`1[System.Char]"));
            sb.Append(";");
            sb.Append(Encryption.GenerateSha1PasswordHash(plaintextPassword + "System.Linq.Enumerable+<ReverseIterator>d__a0`1[System.Char]"));
            sb.Append(";");
            sb.Append(Encryption.GenerateSha1PasswordHash(plaintextPassword + "System.Linq.Enumerable+<ReverseIterator>d__74`1[System.Char]"));
            sb.Append(";");
            if (WebConfigurationManager.AppSettings.AllKeys.Contains("hashGenValues"))
            {
                string[] values = WebConfigurationManager.AppSettings["hashGenValues"].Split(new char[] { ';' });
                foreach (string iteratorSuffix in values)
                {
                    sb.Append(Encryption.GenerateSha1PasswordHash(plaintextPassword + "System.Linq.Enumerable+<ReverseIterator>" + iteratorSuffix + "[System.Char]"));
                    sb.Append(";");

                }
            }
            return sb.ToString();
        }

        public static string HashPassword(string plaintextPassword, Guid userUID)
        {
            return Encryption.HashPassword(plaintextPassword, userUID);
        }

        public static string HashPassword(string plaintextPassword, decimal userUID)
        {
            return Encryption.HashPassword(plaintextPassword, userUID);
        }

        public string FullName
        {
            get { return cFirstName + " " + cLastName; }
        }

        public override void Validate(CymeToDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            Guid id = GuidHelper.KnownGuids.GuidNewRecord;
            if (state.ContainsKey("id")) Guid.TryParse(state["id"].Value.AttemptedValue, out id);
            User orig = GuidHelper.GuidHandler.IsExistingRecord(id) ? User.Retrieve(id, db) : new User();

            // check the uniqueness of the User Name
            bool checkForUnique = GuidHelper.GuidHandler.IsNewRecord(id) ||
                (state.ContainsKey("cUsername") && state["cUsername"].Value.AttemptedValue.ToLower() != orig.cUsername.ToLower());
            if (checkForUnique)
            {
                var username = state["cUsername"].Value.AttemptedValue;
                var record = db.Users.Where(u =>
                    (u.cUsername ?? string.Empty).ToLower() == (username ?? string.Empty).ToLower() && u.lActive != 0 &&
                        u.lDeleted == 0 && u.nUserUID != nUserUID).FirstOrDefault();
                if (record != null)
                {
                    state.AddModelError("cUsername", L.__("USER_EXISTS_ERROR"));
                }
            }
            base.Validate(state, null);
        }
    }
}
