/*
 * Maps one row of dbo.PointTolerances for LINQ to SQL. Each row holds a NOT NULL nPointUID, six
 * pairs of nullable unit and format Guid columns, a set of nullable Float values, one NVarChar(50)
 * text column, and the int control flags and audit columns shared with MetTrackModel. Retrieve
 * reads through a stored procedure. Insert, Update and Delete write through their own procedures,
 * passing every value by position. Insert and Update call UpdateControlFields first, and Insert
 * replaces the constructor's GuidNewRecord key with the key the insert procedure returns.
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
    /// DataServiceKey and Table carry the same key and table names that PrimaryKeyName and
    /// TableName return as strings, so a rename has to change all four places.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nPointToleranceUID")]
    [Table(Name = "dbo.PointTolerances")]
    public class PointTolerance : MetTrackModel
    {
        /// <summary>
        /// These are the fields named by each Column Storage value. LINQ to SQL assigns them
        /// directly when it loads rows, bypassing the setters, so no change notifications fire
        /// during materialization.
        /// </summary>
        private Guid _nPointToleranceUID;
        private Guid _nPointUID;
        /// <summary>
        /// Twelve nullable Guid fields follow in six UnitUID/FormatUID pairs. Insert and Update
        /// send them in this exact order, right after nPointUID.
        /// </summary>
        private Guid? _nToleranceUnitUID;
        private Guid? _nToleranceFormatUID;
        private Guid? _nTolerancePositiveUnitUID;
        private Guid? _nTolerancePositiveFormatUID;
        private Guid? _nToleranceNegativeUnitUID;
        private Guid? _nToleranceNegativeFormatUID;
        private Guid? _nReferenceToleranceUnitUID;
        private Guid? _nReferenceToleranceFormatUID;
        private Guid? _nErrorUnitUID;
        private Guid? _nErrorFormatUID;
        private Guid? _nToleranceErrorUnitUID;
        private Guid? _nToleranceErrorFormatUID;
        /// <summary>
        /// The numeric values are all nullable doubles on Float columns. A null is passed to the
        /// procedures as null, not converted to 0.
        /// </summary>
        private double? _nTolerance;
        private double? _nTolerancePositive;
        private double? _nToleranceNegative;
        /// <summary>
        /// This is the only string column, and it sits between the tolerance values and
        /// nReferenceTolerance in both procedure argument lists.
        /// </summary>
        private string _cToleranceReference;
        private double? _nReferenceTolerance;
        private double? _nReadingErrorPercent;
        private double? _nReadingErrorReferencePercent;
        private double? _nFullScaleErrorPercent;
        private double? _nFullScaleErrorReferencePercent;
        private double? _nSetErrorPercent;
        private double? _nSetFullScaleErrorPercent;
        private double? _nToleranceErrorPercent;
        private double? _nError;
        private double? _nToleranceError;
        /// <summary>
        /// The flags are ints on Int NOT NULL columns and override MetTrackModel members.
        /// </summary>
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        private Guid _nAddFacilityUID;
        private Guid _nAddUserUID;
        /// <summary>
        /// No time stamp field is among the arguments Insert or Update send.
        /// </summary>
        private DateTime _tAddTime;
        private Guid _nUpdateFacilityUID;
        private Guid _nUpdateUserUID;
        private DateTime _tUpdateTime;
        private DateTime _tMobileTime;
        private DateTime? _tSystemUpdateTime;
        private Guid? _nImportUID;

        /// <summary>
        /// New instances hold GuidNewRecord as their key, set through the property setter. That key
        /// is what PrimaryKey reports until Insert overwrites it.
        /// </summary>
        public PointTolerance()
        {
            this.nPointToleranceUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Each override is marked for both Json.NET and JavaScriptSerializer to skip, so none of
        /// the three appears in serialized output.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "PointTolerances"; } }
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nPointToleranceUID"; } }
        /// <summary>
        /// Reads the live key, so after a successful Insert it reports the database-issued value.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey { get { return nPointToleranceUID; } }

        /// <summary>
        /// Creates and disposes a private data context around the read. Callers already holding a
        /// context should use the overload below so the read shares it.
        /// </summary>
        public static PointTolerance Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// FirstOrDefault returns the first row produced for the id, or null when the procedure
        /// yields no rows.
        /// </summary>
        internal static PointTolerance Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_PointTolerances_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Writes through the stored procedure, not the context's change tracking. The key itself
        /// is not sent; it comes back through the ref parameter.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            // Called before the argument list is built, so values this writes to the control
            // fields are the ones passed on.
            UpdateControlFields(db, StampType.AddStamp);
            // Seeded with GuidNewRecord and passed by ref for the procedure to replace with the
            // new key.
            Guid? pkey = GuidHelper.KnownGuids.GuidNewRecord;
            // Arguments are positional: the point reference, the six unit and format pairs, the
            // tolerance values, cToleranceReference, the remaining doubles, the four flags, the
            // add facility and user, nImportUID, then the key. Inserting, removing or reordering a
            // column means changing this list to match the procedure's parameters exactly, or
            // values land in the wrong columns.
            db.spl_PointTolerances_INSERT(this.nPointUID, this.nToleranceUnitUID, this.nToleranceFormatUID, this.nTolerancePositiveUnitUID, this.nTolerancePositiveFormatUID, this.nToleranceNegativeUnitUID, this.nToleranceNegativeFormatUID, this.nReferenceToleranceUnitUID, this.nReferenceToleranceFormatUID, this.nErrorUnitUID, this.nErrorFormatUID, this.nToleranceErrorUnitUID, this.nToleranceErrorFormatUID, this.nTolerance, this.nTolerancePositive, this.nToleranceNegative, this.cToleranceReference, this.nReferenceTolerance, this.nReadingErrorPercent, this.nReadingErrorReferencePercent, this.nFullScaleErrorPercent, this.nFullScaleErrorReferencePercent, this.nSetErrorPercent, this.nSetFullScaleErrorPercent, this.nToleranceErrorPercent, this.nError, this.nToleranceError, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref pkey);
            // Stored through the setter so later Update and Delete calls address the new row. A
            // null output makes .Value throw InvalidOperationException before the key changes.
            this.nPointToleranceUID = pkey.Value;
            return pkey.Value;
        }

        /// <summary>
        /// The key is sent first and selects the row, so the instance needs a real key from
        /// Retrieve or Insert. The update facility and user take the place of the add pair.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            // Same positional order as the insert call, except the key leads and the update
            // identities replace the add identities. The two lists must be kept in step when
            // columns change.
            db.spl_PointTolerances_UPDATE(this.nPointToleranceUID, this.nPointUID, this.nToleranceUnitUID, this.nToleranceFormatUID, this.nTolerancePositiveUnitUID, this.nTolerancePositiveFormatUID, this.nToleranceNegativeUnitUID, this.nToleranceNegativeFormatUID, this.nReferenceToleranceUnitUID, this.nReferenceToleranceFormatUID, this.nErrorUnitUID, this.nErrorFormatUID, this.nToleranceErrorUnitUID, this.nToleranceErrorFormatUID, this.nTolerance, this.nTolerancePositive, this.nToleranceNegative, this.cToleranceReference, this.nReferenceTolerance, this.nReadingErrorPercent, this.nReadingErrorReferencePercent, this.nFullScaleErrorPercent, this.nFullScaleErrorReferencePercent, this.nSetErrorPercent, this.nSetFullScaleErrorPercent, this.nToleranceErrorPercent, this.nError, this.nToleranceError, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // Returns true whenever the call does not throw; the procedure's result is not read.
            return true;
        }

        /// <summary>
        /// Sends the key and the update identities, and returns the byte the procedure writes back.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // Starts at 0 so a non-null value goes in. A null coming back makes the .Value read
            // throw InvalidOperationException.
            byte? pRetVal = 0;
            db.spl_PointTolerances_DELETE(this.nPointToleranceUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref pRetVal);
            return pRetVal.Value;
        }

        /// <summary>
        /// UpdateCheck.Never keeps the key out of LINQ to SQL concurrency checks. [Required] is
        /// always satisfied, since a Guid cannot be null.
        /// </summary>
        [Required]
        [Column(Storage = "_nPointToleranceUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Guid nPointToleranceUID
        {
            get { return this._nPointToleranceUID; }
            set
            {
                // All setters here share one sequence: compare, raise the changing notification,
                // assign, then raise the changed notification with the property name. An equal
                // assignment raises nothing. The string passed must equal the property name, or
                // name-based listeners miss the change.
                if ((this._nPointToleranceUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPointToleranceUID = value;
                    this.SendPropertyChanged("nPointToleranceUID");
                }
            }
        }

        /// <summary>
        /// A NOT NULL column, sent immediately after the key in Update and first in Insert.
        /// </summary>
        [Required]
        [Column(Storage = "_nPointUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nPointUID
        {
            get { return this._nPointUID; }
            set
            {
                if ((this._nPointUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPointUID = value;
                    this.SendPropertyChanged("nPointUID");
                }
            }
        }

        /// <summary>
        /// Comparing Guid? values treats null equal to null. Assigning null to an unset unit raises
        /// nothing, while setting a Guid and later clearing it raises both notifications each time.
        /// </summary>
        [Column(Storage = "_nToleranceUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nToleranceUnitUID
        {
            get { return this._nToleranceUnitUID; }
            set
            {
                if ((this._nToleranceUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToleranceUnitUID = value;
                    this.SendPropertyChanged("nToleranceUnitUID");
                }
            }
        }

        [Column(Storage = "_nToleranceFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nToleranceFormatUID
        {
            get { return this._nToleranceFormatUID; }
            set
            {
                if ((this._nToleranceFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToleranceFormatUID = value;
                    this.SendPropertyChanged("nToleranceFormatUID");
                }
            }
        }

        /// <summary>
        /// Each of the six pairs has its own nullable columns, so a unit can be stored without a
        /// format, or the reverse.
        /// </summary>
        [Column(Storage = "_nTolerancePositiveUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nTolerancePositiveUnitUID
        {
            get { return this._nTolerancePositiveUnitUID; }
            set
            {
                if ((this._nTolerancePositiveUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nTolerancePositiveUnitUID = value;
                    this.SendPropertyChanged("nTolerancePositiveUnitUID");
                }
            }
        }

        [Column(Storage = "_nTolerancePositiveFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nTolerancePositiveFormatUID
        {
            get { return this._nTolerancePositiveFormatUID; }
            set
            {
                if ((this._nTolerancePositiveFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nTolerancePositiveFormatUID = value;
                    this.SendPropertyChanged("nTolerancePositiveFormatUID");
                }
            }
        }

        [Column(Storage = "_nToleranceNegativeUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nToleranceNegativeUnitUID
        {
            get { return this._nToleranceNegativeUnitUID; }
            set
            {
                if ((this._nToleranceNegativeUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToleranceNegativeUnitUID = value;
                    this.SendPropertyChanged("nToleranceNegativeUnitUID");
                }
            }
        }

        [Column(Storage = "_nToleranceNegativeFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nToleranceNegativeFormatUID
        {
            get { return this._nToleranceNegativeFormatUID; }
            set
            {
                if ((this._nToleranceNegativeFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToleranceNegativeFormatUID = value;
                    this.SendPropertyChanged("nToleranceNegativeFormatUID");
                }
            }
        }

        /// <summary>
        /// These reference identifiers follow the same Guid? comparison rule as the other unit and
        /// format columns.
        /// </summary>
        [Column(Storage = "_nReferenceToleranceUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nReferenceToleranceUnitUID
        {
            get { return this._nReferenceToleranceUnitUID; }
            set
            {
                if ((this._nReferenceToleranceUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nReferenceToleranceUnitUID = value;
                    this.SendPropertyChanged("nReferenceToleranceUnitUID");
                }
            }
        }

        [Column(Storage = "_nReferenceToleranceFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nReferenceToleranceFormatUID
        {
            get { return this._nReferenceToleranceFormatUID; }
            set
            {
                if ((this._nReferenceToleranceFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nReferenceToleranceFormatUID = value;
                    this.SendPropertyChanged("nReferenceToleranceFormatUID");
                }
            }
        }

        /// <summary>
        /// These error identifiers are separate columns from the tolerance-error pair below, and
        /// each is sent in its own argument position.
        /// </summary>
        [Column(Storage = "_nErrorUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nErrorUnitUID
        {
            get { return this._nErrorUnitUID; }
            set
            {
                if ((this._nErrorUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nErrorUnitUID = value;
                    this.SendPropertyChanged("nErrorUnitUID");
                }
            }
        }

        [Column(Storage = "_nErrorFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nErrorFormatUID
        {
            get { return this._nErrorFormatUID; }
            set
            {
                if ((this._nErrorFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nErrorFormatUID = value;
                    this.SendPropertyChanged("nErrorFormatUID");
                }
            }
        }

        [Column(Storage = "_nToleranceErrorUnitUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nToleranceErrorUnitUID
        {
            get { return this._nToleranceErrorUnitUID; }
            set
            {
                if ((this._nToleranceErrorUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToleranceErrorUnitUID = value;
                    this.SendPropertyChanged("nToleranceErrorUnitUID");
                }
            }
        }

        [Column(Storage = "_nToleranceErrorFormatUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public Guid? nToleranceErrorFormatUID
        {
            get { return this._nToleranceErrorFormatUID; }
            set
            {
                if ((this._nToleranceErrorFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToleranceErrorFormatUID = value;
                    this.SendPropertyChanged("nToleranceErrorFormatUID");
                }
            }
        }

        /// <summary>
        /// Comparing double? values uses IEEE equality. Setting NaN over a stored NaN raises both
        /// notifications every time, while setting 2.5 over 2.5 raises none.
        /// </summary>
        [Column(Storage = "_nTolerance", DbType = "Float", CanBeNull = true)]
        public double? nTolerance
        {
            get { return this._nTolerance; }
            set
            {
                if ((this._nTolerance != value))
                {
                    this.SendPropertyChanging();
                    this._nTolerance = value;
                    this.SendPropertyChanged("nTolerance");
                }
            }
        }

        /// <summary>
        /// This value is stored independently of nTolerance; no code here derives one from the
        /// other.
        /// </summary>
        [Column(Storage = "_nTolerancePositive", DbType = "Float", CanBeNull = true)]
        public double? nTolerancePositive
        {
            get { return this._nTolerancePositive; }
            set
            {
                if ((this._nTolerancePositive != value))
                {
                    this.SendPropertyChanging();
                    this._nTolerancePositive = value;
                    this.SendPropertyChanged("nTolerancePositive");
                }
            }
        }

        /// <summary>
        /// Like every double column here, this accepts any double, including negative values, with
        /// no range check in the setter.
        /// </summary>
        [Column(Storage = "_nToleranceNegative", DbType = "Float", CanBeNull = true)]
        public double? nToleranceNegative
        {
            get { return this._nToleranceNegative; }
            set
            {
                if ((this._nToleranceNegative != value))
                {
                    this.SendPropertyChanging();
                    this._nToleranceNegative = value;
                    this.SendPropertyChanged("nToleranceNegative");
                }
            }
        }

        /// <summary>
        /// StringLength(50) matches the NVarChar(50) column but is only checked by DataAnnotations
        /// validation; the setter stores longer strings unchanged. String comparison is by value,
        /// so assigning an equal string raises no notification.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cToleranceReference", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cToleranceReference
        {
            get { return this._cToleranceReference; }
            set
            {
                if ((this._cToleranceReference != value))
                {
                    this.SendPropertyChanging();
                    this._cToleranceReference = value;
                    this.SendPropertyChanged("cToleranceReference");
                }
            }
        }

        /// <summary>
        /// A nullable Float that the procedures receive directly after cToleranceReference.
        /// </summary>
        [Column(Storage = "_nReferenceTolerance", DbType = "Float", CanBeNull = true)]
        public double? nReferenceTolerance
        {
            get { return this._nReferenceTolerance; }
            set
            {
                if ((this._nReferenceTolerance != value))
                {
                    this.SendPropertyChanging();
                    this._nReferenceTolerance = value;
                    this.SendPropertyChanged("nReferenceTolerance");
                }
            }
        }

        /// <summary>
        /// The percent columns are plain doubles; nothing here scales them or checks their range.
        /// </summary>
        [Column(Storage = "_nReadingErrorPercent", DbType = "Float", CanBeNull = true)]
        public double? nReadingErrorPercent
        {
            get { return this._nReadingErrorPercent; }
            set
            {
                if ((this._nReadingErrorPercent != value))
                {
                    this.SendPropertyChanging();
                    this._nReadingErrorPercent = value;
                    this.SendPropertyChanged("nReadingErrorPercent");
                }
            }
        }

        [Column(Storage = "_nReadingErrorReferencePercent", DbType = "Float", CanBeNull = true)]
        public double? nReadingErrorReferencePercent
        {
            get { return this._nReadingErrorReferencePercent; }
            set
            {
                if ((this._nReadingErrorReferencePercent != value))
                {
                    this.SendPropertyChanging();
                    this._nReadingErrorReferencePercent = value;
                    this.SendPropertyChanged("nReadingErrorReferencePercent");
                }
            }
        }

        [Column(Storage = "_nFullScaleErrorPercent", DbType = "Float", CanBeNull = true)]
        public double? nFullScaleErrorPercent
        {
            get { return this._nFullScaleErrorPercent; }
            set
            {
                if ((this._nFullScaleErrorPercent != value))
                {
                    this.SendPropertyChanging();
                    this._nFullScaleErrorPercent = value;
                    this.SendPropertyChanged("nFullScaleErrorPercent");
                }
            }
        }

        [Column(Storage = "_nFullScaleErrorReferencePercent", DbType = "Float", CanBeNull = true)]
        public double? nFullScaleErrorReferencePercent
        {
            get { return this._nFullScaleErrorReferencePercent; }
            set
            {
                if ((this._nFullScaleErrorReferencePercent != value))
                {
                    this.SendPropertyChanging();
                    this._nFullScaleErrorReferencePercent = value;
                    this.SendPropertyChanged("nFullScaleErrorReferencePercent");
                }
            }
        }

        /// <summary>
        /// These values are also stored as given, with no calculation between them in this class.
        /// </summary>
        [Column(Storage = "_nSetErrorPercent", DbType = "Float", CanBeNull = true)]
        public double? nSetErrorPercent
        {
            get { return this._nSetErrorPercent; }
            set
            {
                if ((this._nSetErrorPercent != value))
                {
                    this.SendPropertyChanging();
                    this._nSetErrorPercent = value;
                    this.SendPropertyChanged("nSetErrorPercent");
                }
            }
        }

        [Column(Storage = "_nSetFullScaleErrorPercent", DbType = "Float", CanBeNull = true)]
        public double? nSetFullScaleErrorPercent
        {
            get { return this._nSetFullScaleErrorPercent; }
            set
            {
                if ((this._nSetFullScaleErrorPercent != value))
                {
                    this.SendPropertyChanging();
                    this._nSetFullScaleErrorPercent = value;
                    this.SendPropertyChanged("nSetFullScaleErrorPercent");
                }
            }
        }

        [Column(Storage = "_nToleranceErrorPercent", DbType = "Float", CanBeNull = true)]
        public double? nToleranceErrorPercent
        {
            get { return this._nToleranceErrorPercent; }
            set
            {
                if ((this._nToleranceErrorPercent != value))
                {
                    this.SendPropertyChanging();
                    this._nToleranceErrorPercent = value;
                    this.SendPropertyChanged("nToleranceErrorPercent");
                }
            }
        }

        /// <summary>
        /// nError and nToleranceError are the last two values before the control flags in both
        /// argument lists.
        /// </summary>
        [Column(Storage = "_nError", DbType = "Float", CanBeNull = true)]
        public double? nError
        {
            get { return this._nError; }
            set
            {
                if ((this._nError != value))
                {
                    this.SendPropertyChanging();
                    this._nError = value;
                    this.SendPropertyChanged("nError");
                }
            }
        }

        [Column(Storage = "_nToleranceError", DbType = "Float", CanBeNull = true)]
        public double? nToleranceError
        {
            get { return this._nToleranceError; }
            set
            {
                if ((this._nToleranceError != value))
                {
                    this.SendPropertyChanging();
                    this._nToleranceError = value;
                    this.SendPropertyChanged("nToleranceError");
                }
            }
        }

        /// <summary>
        /// Overrides the base member so MetTrackModel code can read and set the flag. The stored
        /// int goes to both procedures unchanged.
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
        /// The add-side identities reach only the insert procedure.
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
        /// Mapped and change-tracked, but not passed by Insert or Update, so a value set here is
        /// not written by those methods.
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
        /// The update-side identities go to both the update and delete procedures.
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
        /// Like the other time stamps, this is not among the values Insert or Update pass.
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
        /// This is the only nullable time stamp; assigning null over null is treated as no change.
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
        /// nImportUID is nullable and goes to both Insert and Update as their last column value.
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
