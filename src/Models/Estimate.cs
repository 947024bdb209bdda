/*
 * Maps one row of dbo.Estimates to a LINQ to SQL entity that reads and writes itself through
 * stored procedures on a CymeToDataContext, following the same pattern as DataToolLog. Retrieve
 * looks a row up by key, while Insert and Update stamp control fields through UpdateControlFields
 * and then pass the properties positionally. Delete hands the procedure the key with the
 * update-side user and facility. GenerateNumber stands apart from persistence: it reads three
 * system defaults and asks Helpers.Helper for a counted number. Every property setter raises
 * change notifications only when the stored value actually changes.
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
    [MetadataType(typeof(EstimateMetaData))]
    [System.Data.Services.Common.DataServiceKey("nEstimateUID")]
    [Table(Name = "dbo.Estimates")]
    public class Estimate : MetTrackModel
    {
        /// <summary>
        /// Storage targets for the Column attributes; LINQ to SQL writes these directly when
        /// reading rows, bypassing the setters and their change notifications.
        /// </summary>
        private Guid _nEstimateUID;
        private Guid _nFacilityUID;
        /// <summary>
        /// Nullable Guid references that may be left empty; each maps to a UniqueIdentifier column
        /// that allows NULL.
        /// </summary>
        private Guid? _nEstimatorUID;
        private Guid? _nJobNumberUID;
        private Guid? _nLabAcceptedByUID;
        private Guid? _nCallSheetUID;
        private Guid? _nContactUID;
        private string _cEstimateNumber;
        private string _cAcceptedBy;
        private string _cEstimateStatus;
        private string _cAccountType;
        /// <summary>
        /// Kept nullable, so an unset discount or total is stored as NULL rather than 0.
        /// </summary>
        private decimal? _nCustomerDiscount;
        private decimal? _nTotal;
        private int? _nEstDeliveryDays;
        /// <summary>
        /// Non-nullable ints are 0 on a new instance and go to NOT NULL columns, so an unset flag
        /// is stored as 0.
        /// </summary>
        private int _lAccepted;
        private int _lLabAccepted;
        private DateTime? _tExpirationDate;
        private DateTime? _tEstimateDate;
        private DateTime? _tStartDate;
        private DateTime? _tEndDate;
        private DateTime? _tAcceptedDate;
        private DateTime? _tLabAcceptedDate;
        /// <summary>
        /// Free-text notes mapped to NVarChar(MAX), so they carry no StringLength limit.
        /// </summary>
        private string _mLabNotes;
        private string _mCustomerNotes;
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
        private DateTime _tMobileTime;
        private DateTime? _tSystemUpdateTime;
        private Guid? _nImportUID;

        /// <summary>
        /// Runs once per AppDomain before Estimate is first used; after it, TypeDescriptor
        /// attribute and property lookups for Estimate also return the annotations declared on
        /// EstimateMetaData, which the MetadataType attribute alone does not provide there.
        /// </summary>
        static Estimate()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Estimate)), typeof(Estimate));
        }

        public Estimate()
        {
            // The key starts as the new-record marker, so PrimaryKey and nEstimateUID report that
            // marker until Insert stores the returned key.
            this.nEstimateUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Kept out of Newtonsoft.Json and JavaScriptSerializer output through JsonIgnore and
        /// ScriptIgnore.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "Estimates"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nEstimateUID"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nEstimateUID; } }

        /// <summary>
        /// Wraps the two-argument overload in a context that is disposed on return; a caller that
        /// already holds a context can use the overload directly.
        /// </summary>
        public static Estimate Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static Estimate Retrieve(Guid id, CymeToDataContext db)
        {
            // FirstOrDefault yields null when the procedure returns no row, so callers must check
            // for null before using the result.
            return db.spl_Estimates_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Builds the next estimate number from the Quote prefix, suffix and length defaults and
        /// the ESTIMATECOUNTER counter name; the formatting itself happens in GenerateCountNumber.
        /// </summary>
        public static string GenerateNumber()
        {
            // A missing prefix or suffix default falls back to an empty string and is passed on
            // unchanged.
            var prefix = SystemDefault.GetValue("Quote - Prefix", "");
            var suffix = SystemDefault.GetValue("Quote - Suffix", "");
            int length;
            // A non-numeric length falls back to 10: "12" gives 12, "abc" or "" gives 10, while
            // "-3" parses and is passed on as -3.
            if (!int.TryParse(SystemDefault.GetValue("Quote - Length", "10"), out length))
                length = 10;
            return Helpers.Helper.GenerateCountNumber(prefix, suffix, "ESTIMATECOUNTER", length);
        }

        /// <summary>
        /// The caller supplies an open context; the key comes back through the procedure's output
        /// parameter.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Stamping first matters because the argument list reads the control properties at
            // call time; stamping afterwards would send the old values.
            UpdateControlFields(db, StampType.AddStamp);
            Guid? pkey = GuidHelper.KnownGuids.GuidNewRecord;
            // Arguments are positional and must follow the procedure's parameter order; the key,
            // tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime and the update-side pair are
            // not sent.
            db.spl_Estimates_INSERT(this.nFacilityUID, this.nEstimatorUID, this.nJobNumberUID, this.nLabAcceptedByUID, this.nCallSheetUID, this.nContactUID, this.cEstimateNumber, this.cAcceptedBy, this.cEstimateStatus, this.cAccountType, this.nCustomerDiscount, this.nTotal, this.nEstDeliveryDays, this.lAccepted, this.lLabAccepted, this.tExpirationDate, this.tEstimateDate, this.tStartDate, this.tEndDate, this.tAcceptedDate, this.tLabAcceptedDate, this.mLabNotes, this.mCustomerNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref pkey);
            // pkey.Value throws InvalidOperationException if the procedure leaves the output null.
            this.nEstimateUID = pkey.Value;
            return pkey.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // UpdateStamp rather than AddStamp, again before the arguments are read.
            UpdateControlFields(db, StampType.UpdateStamp);
            // Sends the same business fields as Insert with the key in front, swapping the
            // add-side user and facility for the update-side pair.
            db.spl_Estimates_UPDATE(this.nEstimateUID, this.nFacilityUID, this.nEstimatorUID, this.nJobNumberUID, this.nLabAcceptedByUID, this.nCallSheetUID, this.nContactUID, this.cEstimateNumber, this.cAcceptedBy, this.cEstimateStatus, this.cAccountType, this.nCustomerDiscount, this.nTotal, this.nEstDeliveryDays, this.lAccepted, this.lLabAccepted, this.tExpirationDate, this.tEstimateDate, this.tStartDate, this.tEndDate, this.tAcceptedDate, this.tLabAcceptedDate, this.mLabNotes, this.mCustomerNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // True whenever the call completes without an exception; no affected-row count is
            // checked.
            return true;
        }

        /// <summary>
        /// No control-field stamp happens here, so the update-side user and facility are sent as
        /// they stand when Delete is called.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Starts at 0 and is passed by ref; the returned byte is the value the procedure
            // writes back, and Value throws if that is null.
            byte? pRetVal = 0;
            db.spl_Estimates_DELETE(this.nEstimateUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref pRetVal);
            return pRetVal.Value;
        }

        [Required]
        [Column(Storage = "_nEstimateUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nEstimateUID
        {
            get { return this._nEstimateUID; }
            set
            {
                // Equality guard: assigning the value already held does nothing, so re-setting
                // nEstimateUID to the same Guid raises no notifications.
                if ((this._nEstimateUID != value))
                {
                    this.SendPropertyChanging();
                    this._nEstimateUID = value;
                    this.SendPropertyChanged("nEstimateUID");
                }
            }
        }

        /// <summary>
        /// Required and NOT NULL but not set by the constructor, so a new Estimate holds the
        /// default Guid value here until assigned; Insert and Update both send it.
        /// </summary>
        [Required]
        [Column(Storage = "_nFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nFacilityUID
        {
            get { return this._nFacilityUID; }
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
        /// Nullable comparisons are lifted: null to null counts as unchanged, while null to a Guid
        /// or back raises both notifications.
        /// </summary>
        [Column(Storage = "_nEstimatorUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nEstimatorUID
        {
            get { return this._nEstimatorUID; }
            set
            {
                if ((this._nEstimatorUID != value))
                {
                    this.SendPropertyChanging();
                    this._nEstimatorUID = value;
                    this.SendPropertyChanged("nEstimatorUID");
                }
            }
        }

        /// <summary>
        /// Several Guid? arguments sit next to each other in the procedure calls, so swapping two
        /// of them there still compiles and would store each value in the other's column.
        /// </summary>
        [Column(Storage = "_nJobNumberUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nJobNumberUID
        {
            get { return this._nJobNumberUID; }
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
        /// Sits beside lLabAccepted and tLabAcceptedDate, but the class does not keep the three in
        /// step; each setter changes only its own field.
        /// </summary>
        [Column(Storage = "_nLabAcceptedByUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nLabAcceptedByUID
        {
            get { return this._nLabAcceptedByUID; }
            set
            {
                if ((this._nLabAcceptedByUID != value))
                {
                    this.SendPropertyChanging();
                    this._nLabAcceptedByUID = value;
                    this.SendPropertyChanged("nLabAcceptedByUID");
                }
            }
        }

        [Column(Storage = "_nCallSheetUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nCallSheetUID
        {
            get { return this._nCallSheetUID; }
            set
            {
                if ((this._nCallSheetUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCallSheetUID = value;
                    this.SendPropertyChanged("nCallSheetUID");
                }
            }
        }

        [Column(Storage = "_nContactUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nContactUID
        {
            get { return this._nContactUID; }
            set
            {
                if ((this._nContactUID != value))
                {
                    this.SendPropertyChanging();
                    this._nContactUID = value;
                    this.SendPropertyChanged("nContactUID");
                }
            }
        }

        /// <summary>
        /// GenerateNumber returns a number without assigning it, so callers copy it here;
        /// StringLength(50) lets validation flag a value longer than the NVarChar(50) column holds.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cEstimateNumber", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cEstimateNumber
        {
            get { return this._cEstimateNumber; }
            set
            {
                if ((this._cEstimateNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cEstimateNumber = value;
                    this.SendPropertyChanged("cEstimateNumber");
                }
            }
        }

        /// <summary>
        /// Stored alongside lAccepted and tAcceptedDate; the setters keep no link between them.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cAcceptedBy", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cAcceptedBy
        {
            get { return this._cAcceptedBy; }
            set
            {
                if ((this._cAcceptedBy != value))
                {
                    this.SendPropertyChanging();
                    this._cAcceptedBy = value;
                    this.SendPropertyChanged("cAcceptedBy");
                }
            }
        }

        /// <summary>
        /// Status is free text up to 50 characters; nothing in this class restricts it to a fixed
        /// set of values.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cEstimateStatus", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cEstimateStatus
        {
            get { return this._cEstimateStatus; }
            set
            {
                if ((this._cEstimateStatus != value))
                {
                    this.SendPropertyChanging();
                    this._cEstimateStatus = value;
                    this.SendPropertyChanged("cEstimateStatus");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cAccountType", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cAccountType
        {
            get { return this._cAccountType; }
            set
            {
                if ((this._cAccountType != value))
                {
                    this.SendPropertyChanging();
                    this._cAccountType = value;
                    this.SendPropertyChanged("cAccountType");
                }
            }
        }

        /// <summary>
        /// Decimal(18,4) keeps four digits after the point, against two for nTotal below, so a
        /// discount of 0.1250 is held at full scale.
        /// </summary>
        [Column(Storage = "_nCustomerDiscount", DbType = "Decimal(18,4)", CanBeNull = true)]
        public decimal? nCustomerDiscount
        {
            get { return this._nCustomerDiscount; }
            set
            {
                if ((this._nCustomerDiscount != value))
                {
                    this.SendPropertyChanging();
                    this._nCustomerDiscount = value;
                    this.SendPropertyChanged("nCustomerDiscount");
                }
            }
        }

        /// <summary>
        /// Decimal(18,2): two decimal places and up to 16 digits before the point.
        /// </summary>
        [Column(Storage = "_nTotal", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nTotal
        {
            get { return this._nTotal; }
            set
            {
                if ((this._nTotal != value))
                {
                    this.SendPropertyChanging();
                    this._nTotal = value;
                    this.SendPropertyChanged("nTotal");
                }
            }
        }

        /// <summary>
        /// Nullable int, so an unknown delivery time stays NULL rather than 0.
        /// </summary>
        [Column(Storage = "_nEstDeliveryDays", DbType = "Int", CanBeNull = true)]
        public int? nEstDeliveryDays
        {
            get { return this._nEstDeliveryDays; }
            set
            {
                if ((this._nEstDeliveryDays != value))
                {
                    this.SendPropertyChanging();
                    this._nEstDeliveryDays = value;
                    this.SendPropertyChanged("nEstDeliveryDays");
                }
            }
        }

        /// <summary>
        /// Int NOT NULL with no nullable form, so a new Estimate sends 0 until it is set.
        /// </summary>
        [Required]
        [Column(Storage = "_lAccepted", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lAccepted
        {
            get { return this._lAccepted; }
            set
            {
                if ((this._lAccepted != value))
                {
                    this.SendPropertyChanging();
                    this._lAccepted = value;
                    this.SendPropertyChanged("lAccepted");
                }
            }
        }

        [Required]
        [Column(Storage = "_lLabAccepted", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lLabAccepted
        {
            get { return this._lLabAccepted; }
            set
            {
                if ((this._lLabAccepted != value))
                {
                    this.SendPropertyChanging();
                    this._lLabAccepted = value;
                    this.SendPropertyChanged("lLabAccepted");
                }
            }
        }

        /// <summary>
        /// Each date below is nullable and independent; no setter checks that tStartDate precedes
        /// tEndDate or that tExpirationDate follows tEstimateDate.
        /// </summary>
        [Column(Storage = "_tExpirationDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tExpirationDate
        {
            get { return this._tExpirationDate; }
            set
            {
                if ((this._tExpirationDate != value))
                {
                    this.SendPropertyChanging();
                    this._tExpirationDate = value;
                    this.SendPropertyChanged("tExpirationDate");
                }
            }
        }

        /// <summary>
        /// Not filled by the constructor, so a new Estimate sends NULL here unless it is set.
        /// </summary>
        [Column(Storage = "_tEstimateDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tEstimateDate
        {
            get { return this._tEstimateDate; }
            set
            {
                if ((this._tEstimateDate != value))
                {
                    this.SendPropertyChanging();
                    this._tEstimateDate = value;
                    this.SendPropertyChanged("tEstimateDate");
                }
            }
        }

        [Column(Storage = "_tStartDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tStartDate
        {
            get { return this._tStartDate; }
            set
            {
                if ((this._tStartDate != value))
                {
                    this.SendPropertyChanging();
                    this._tStartDate = value;
                    this.SendPropertyChanged("tStartDate");
                }
            }
        }

        [Column(Storage = "_tEndDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tEndDate
        {
            get { return this._tEndDate; }
            set
            {
                if ((this._tEndDate != value))
                {
                    this.SendPropertyChanging();
                    this._tEndDate = value;
                    this.SendPropertyChanged("tEndDate");
                }
            }
        }

        [Column(Storage = "_tAcceptedDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tAcceptedDate
        {
            get { return this._tAcceptedDate; }
            set
            {
                if ((this._tAcceptedDate != value))
                {
                    this.SendPropertyChanging();
                    this._tAcceptedDate = value;
                    this.SendPropertyChanged("tAcceptedDate");
                }
            }
        }

        [Column(Storage = "_tLabAcceptedDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tLabAcceptedDate
        {
            get { return this._tLabAcceptedDate; }
            set
            {
                if ((this._tLabAcceptedDate != value))
                {
                    this.SendPropertyChanging();
                    this._tLabAcceptedDate = value;
                    this.SendPropertyChanged("tLabAcceptedDate");
                }
            }
        }

        /// <summary>
        /// Unlike the key column, the notes keep the default UpdateCheck, so LINQ to SQL would
        /// include them in concurrency checks on SubmitChanges.
        /// </summary>
        [Column(Storage = "_mLabNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mLabNotes
        {
            get { return this._mLabNotes; }
            set
            {
                if ((this._mLabNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mLabNotes = value;
                    this.SendPropertyChanged("mLabNotes");
                }
            }
        }

        [Column(Storage = "_mCustomerNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mCustomerNotes
        {
            get { return this._mCustomerNotes; }
            set
            {
                if ((this._mCustomerNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mCustomerNotes = value;
                    this.SendPropertyChanged("mCustomerNotes");
                }
            }
        }

        /// <summary>
        /// Overrides a base member, so code written against MetTrackModel reaches this field; it is
        /// sent by Insert and Update.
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
        /// Sent by Insert and Update but not by Delete, which passes only the key and the
        /// update-side pair.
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

        /// <summary>
        /// Sent only by Insert; Update carries the update-side facility instead.
        /// </summary>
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

        /// <summary>
        /// Also sent only by Insert, paired with nAddFacilityUID.
        /// </summary>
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
        /// Not in any procedure's argument list, so changing it here does not reach the row through
        /// Insert or Update.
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
        /// Read by Update and Delete; in Update the UpdateStamp runs before it is read, while
        /// Delete reads it as it stands.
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

        /// <summary>
        /// Like tAddTime, it is not passed to the procedures.
        /// </summary>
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
        /// NOT NULL in the column yet absent from both argument lists, like the other time fields.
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
        /// Nullable, with a lifted comparison in the setter; not sent by Insert or Update.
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
        /// Sent by both Insert and Update, just before the key output in Insert; Delete does not
        /// send it.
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
