/*
 * Maps each row of the dbo.vw_CallSheets database view onto a LINQ to SQL entity whose column
 * properties the data context fills in when a query is materialized. Two computed properties sit
 * beside the columns: IsClosed reads the status text, and nDefaultProcedureUID runs a stored
 * procedure on every read. ToJSON serializes the whole object, computed properties included.
 * MapToSource turns a view column name into the table and column it comes from, and falls back to
 * reflection over CallSheet for names it has no case for. A nested metadata class, registered by
 * the static constructor, adds validation and foreign key attributes to selected properties.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;
using bravator;
using bravator.Json;
using bravator.Helpers;
using System.Web.Mvc;
using System.IO;

namespace bravator.Models
{
    /// <summary>
    /// MetadataType points validation and description code at the nested vw_CallSheet_Metadata
    /// class, whose attributes count as if declared on the same-named properties here. Table binds
    /// the class to the view, so queries through a LINQ to SQL data context return instances of it.
    /// </summary>
    [MetadataType(typeof(vw_CallSheet_Metadata))]
    [Table(Name="dbo.vw_CallSheets")]
    public class vw_CallSheet : MetTrackDatabaseView
    {
        /// <summary>
        /// True only when cCallSheetStatus equals "closed" ignoring case, so "Closed" and "CLOSED"
        /// both give true, while "closed " with a trailing space, or any other word, gives false. A
        /// null status compares as less than any string, which gives false rather than an
        /// exception. The flag comes from the status text alone; the lClosed and tClosedDate
        /// columns play no part in it.
        /// </summary>
        public bool IsClosed
        {
            get
            {
                return String.Compare(cCallSheetStatus, "closed", true) == 0;
            }
        }

        /// <summary>
        /// Looks up the default procedure for this call sheet's nTypeUID and cCallSheetType by
        /// calling the spl_GetDefaultProcedure stored procedure through a fresh CymeToDataContext,
        /// with an empty string as the third argument. Nothing is cached, so every read opens a
        /// context and queries the database. The property has no Column attribute, so LINQ to SQL
        /// neither fills it from the view nor translates it in queries.
        /// </summary>
        public Guid? nDefaultProcedureUID
        {
            get
            {
                // The using block disposes the context, and its connection with it, before the
                // getter returns, including on the path that returns from inside the block.
                using (var db = new CymeToDataContext())
                {
                    // FirstOrDefault takes only the first row the procedure returns, ignores any
                    // further rows, and gives null for an empty result. A null cCallSheetType is
                    // passed to the procedure as it is.
                    var result = db.spl_GetDefaultProcedure(nTypeUID, cCallSheetType, "").FirstOrDefault();

                    if (result != null)
                    {
                        return result.nProcedureUID;
                    }
                }

                // Reached when the procedure returned no rows, so callers must handle a call sheet
                // that has no default procedure.
                return null;
            }
        }

        /// <summary>
        /// Registers an AssociatedMetadataTypeTypeDescriptionProvider so that TypeDescriptor
        /// lookups on this type include the attributes declared in vw_CallSheet_Metadata. A static
        /// constructor runs once, before the first instance is created or any static member is
        /// used, so the registration is in place before validation or model binding reaches
        /// TypeDescriptor. Without it, such code sees only the attributes written directly on this
        /// class.
        /// </summary>
        static vw_CallSheet()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_CallSheet)), typeof(vw_CallSheet));
        }

        /// <summary>
        /// LINQ to SQL uses this public parameterless constructor to create an instance for each
        /// row before it sets the column properties.
        /// </summary>
        public vw_CallSheet()
        {
        }

        /// <summary>
        /// Required together with CanBeNull = false marks the non-nullable columns. On a Guid the
        /// Required check fails only for null, and a Guid value is never null, so Guid.Empty still
        /// passes validation. AutoSync.Never, used on every column here, tells LINQ to SQL not to
        /// re-read the value from the database after an insert or update.
        /// </summary>
        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public System.Guid nCallSheetUID
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable Guid columns match view columns that allow NULL; a database NULL arrives as a
        /// Nullable with no value, not as Guid.Empty, so code must check HasValue before reading
        /// Value.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nGroupUID
        {
            get;
            set;
        }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public System.Guid nAssetUID
        {
            get;
            set;
        }

        /// <summary>
        /// Also the first argument to the stored procedure behind nDefaultProcedureUID; the
        /// metadata class links it to Types by nTypeUID.
        /// </summary>
        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public System.Guid nTypeUID
        {
            get;
            set;
        }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public System.Guid nFacilityUID
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nDepartmentUID
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nWorkingFacilityUID
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nOwningLabUID
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nCategoryUID
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nSubCategoryUID
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nProcedureUID
        {
            get;
            set;
        }

        /// <summary>
        /// The metadata class links this to TypeProcedureDefaults; nStandardTime, nStandardPrice
        /// and TPDnProcedureUID further down trace to that same table in MapToSource.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nTypeProcedureDefaultUID
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nAssignedTechUID
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nTechnicianUID
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nQCApprovedByUID
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nTechnicianApprovedByUID
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nReturnedByUID
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nSubContractorUID
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nJobNumberUID
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nCalendarUID
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nInvoiceUID
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nCallSheetAttributeUID
        {
            get;
            set;
        }

        /// <summary>
        /// Decimal(18,2) columns hold up to 16 digits before the point and exactly 2 after, so a
        /// stored 12.5 comes back as 12.50, and the C# decimal keeps that scale of two places.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,2)", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<decimal> nSubContHours
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,2)", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<decimal> nSubContCost
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,2)", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<decimal> nSubContLabCost
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,2)", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<decimal> nCost
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,2)", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<decimal> nAllocated
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,2)", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<decimal> nAllocatedParts
        {
            get;
            set;
        }

        /// <summary>
        /// StringLength matches the NVarChar width, so validation rejects a 51-character value here
        /// before it reaches the database. A null string passes StringLength, which agrees with
        /// CanBeNull = true.
        /// </summary>
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cContactInfo
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cInitialCondition
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cServiceReason
        {
            get;
            set;
        }

        /// <summary>
        /// Passed, together with nTypeUID, to the stored procedure read by nDefaultProcedureUID, so
        /// changing it changes which default procedure comes back.
        /// </summary>
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cCallSheetType
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cStickerType
        {
            get;
            set;
        }

        /// <summary>
        /// IsClosed is computed from this text with a case-insensitive comparison against "closed".
        /// </summary>
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cCallSheetStatus
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cCallSheetNumber
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cCertificationNumber
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cInterval
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cIntervalUOM
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cTemperature
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cTemperatureUOM
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cHumidity
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cHumidityUOM
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cPressure
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cPressureUOM
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cLocation
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cArea
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cCertFormat
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cWorkOrderResults
        {
            get;
            set;
        }

        /// <summary>
        /// Width 150 here, in both StringLength and DbType; the two attributes must change together
        /// or validation and the column disagree.
        /// </summary>
        [StringLength(150)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(150)", IsPrimaryKey = false, CanBeNull = true)]
        public string cReturnedTo
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable DateTime columns: a NULL in the view leaves the property without a value.
        /// ToJSON leaves these out entirely when they are null.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.DateTime> tOpenDate
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.DateTime> tRequiredDate
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.DateTime> tDelayDate
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.DateTime> tMaintDate
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.DateTime> tMaintNextDate
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.DateTime> tQCApprovedDate
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.DateTime> tTechnicianApprovedDate
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.DateTime> tClosedDate
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.DateTime> tReturnedDate
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<int> nQuantity
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<int> nPriority
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<int> nTechnicianPriority
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<int> nRevision
        {
            get;
            set;
        }

        /// <summary>
        /// Int columns whose names start with l; they are nullable, so code reading them must treat
        /// a missing value apart from 0.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "Int", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<int> lExpedite
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<int> lISOCert
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<int> lOnSite
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<int> lReturnNoMaint
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<int> lSubContracted
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<int> lOOT
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<int> lClosed
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<int> lDelayed
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<int> lCancelled
        {
            get;
            set;
        }

        /// <summary>
        /// lOptional1 and lOptional2 are NOT NULL Int columns and always carry a value; Required
        /// can never fail on an int, since it cannot be null.
        /// </summary>
        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public int lOptional1
        {
            get;
            set;
        }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public int lOptional2
        {
            get;
            set;
        }

        /// <summary>
        /// NVarChar(MAX) note columns of the call sheet; the matching properties ending in Text
        /// further down map back to these same CallSheets columns in MapToSource.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(MAX)", IsPrimaryKey = false, CanBeNull = true)]
        public string mCallSheetNotes
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(MAX)", IsPrimaryKey = false, CanBeNull = true)]
        public string mAccuracyNotes
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(MAX)", IsPrimaryKey = false, CanBeNull = true)]
        public string mUncertaintyNotes
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(MAX)", IsPrimaryKey = false, CanBeNull = true)]
        public string mSubContractorNotes
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(MAX)", IsPrimaryKey = false, CanBeNull = true)]
        public string mOOTNotes
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(MAX)", IsPrimaryKey = false, CanBeNull = true)]
        public string mStickerNotes
        {
            get;
            set;
        }

        /// <summary>
        /// Required integer columns; like the other Required value types in this class, their
        /// Required check passes for any value, 0 included.
        /// </summary>
        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public int lActive
        {
            get;
            set;
        }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public int lDeleted
        {
            get;
            set;
        }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public int lApproved
        {
            get;
            set;
        }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public int lAdded
        {
            get;
            set;
        }

        /// <summary>
        /// Audit columns holding the facility, user and time of creation and of the latest update;
        /// every one of them is NOT NULL in the view.
        /// </summary>
        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public System.Guid nAddFacilityUID
        {
            get;
            set;
        }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public System.Guid nAddUserUID
        {
            get;
            set;
        }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public System.DateTime tAddTime
        {
            get;
            set;
        }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public System.Guid nUpdateFacilityUID
        {
            get;
            set;
        }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public System.Guid nUpdateUserUID
        {
            get;
            set;
        }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public System.DateTime tUpdateTime
        {
            get;
            set;
        }

        /// <summary>
        /// A non-nullable DateTime: an instance built with the parameterless constructor holds
        /// DateTime.MinValue here, as it does in tAddTime and tUpdateTime, until a value is
        /// assigned.
        /// </summary>
        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public System.DateTime tMobileTime
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.DateTime> tSystemUpdateTime
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nImportUID
        {
            get;
            set;
        }

        /// <summary>
        /// From here on the columns come from other tables joined into the view; MapToSource gives
        /// the table and column for each, for example cID goes to Assets.cID.
        /// </summary>
        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true)]
        public string cID
        {
            get;
            set;
        }

        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true)]
        public string cBarcode
        {
            get;
            set;
        }

        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true)]
        public string cModelNumber
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cSerialNumber
        {
            get;
            set;
        }

        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true)]
        public string cDescription
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cPhysicalLocation
        {
            get;
            set;
        }

        /// <summary>
        /// Renamed in the view: MapToSource maps it to Assets.nQuantity, which keeps it apart from
        /// this call sheet's own nQuantity column.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "Int", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<int> nAssetQuantity
        {
            get;
            set;
        }

        /// <summary>
        /// Maps to Assets.tNextMaintDate in MapToSource, a different source from the call sheet's
        /// own tMaintNextDate.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.DateTime> tAssetNextMaintDate
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cNextMaintType
        {
            get;
            set;
        }

        /// <summary>
        /// Maps to Assets.cInterval, while the call sheet's own cInterval maps to CallSheets;
        /// cAssetIntervalUOM below works the same way with cIntervalUOM.
        /// </summary>
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cAssetInterval
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cAssetIntervalUOM
        {
            get;
            set;
        }

        /// <summary>
        /// Required Guid that MapToSource maps to Assets.nTypeUID; it is kept apart from the call
        /// sheet's own nTypeUID above.
        /// </summary>
        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = false, CanBeNull = false)]
        public System.Guid nAssetTypeUID
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cAssetPartNumber
        {
            get;
            set;
        }

        /// <summary>
        /// MapToSource maps this to Assets.cID, the same table and column name it gives for cID.
        /// </summary>
        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true)]
        public string cParentID
        {
            get;
            set;
        }

        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true)]
        public string cParentBarcode
        {
            get;
            set;
        }

        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true)]
        public string cManufacturer
        {
            get;
            set;
        }

        /// <summary>
        /// Maps to Types.cDescription; cTyAuthority below maps to Types.cAuthority, unlike
        /// cAuthority, which maps to Procedures.
        /// </summary>
        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true)]
        public string cTyDescription
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cTyAuthority
        {
            get;
            set;
        }

        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true)]
        public string cFacilityName
        {
            get;
            set;
        }

        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true)]
        public string cFacilityNumber
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string RecallRule
        {
            get;
            set;
        }

        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true)]
        public string cDepartment
        {
            get;
            set;
        }

        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true)]
        public string cDepartmentNumber
        {
            get;
            set;
        }

        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true)]
        public string cWorkingFacility
        {
            get;
            set;
        }

        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true)]
        public string cWorkingFacilityNumber
        {
            get;
            set;
        }

        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true)]
        public string cOwningLab
        {
            get;
            set;
        }

        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true)]
        public string cOwningLabNumber
        {
            get;
            set;
        }

        [StringLength(80)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(80)", IsPrimaryKey = false, CanBeNull = true)]
        public string cCategory
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cSubCategory
        {
            get;
            set;
        }

        [StringLength(150)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(150)", IsPrimaryKey = false, CanBeNull = true)]
        public string cProcedureName
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cProcedureNumber
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cAuthority
        {
            get;
            set;
        }

        /// <summary>
        /// cTypeInterval and cTypeIntervalUOM map to the cInterval and cIntervalUOM columns of
        /// TypeProcedureDefaults.
        /// </summary>
        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cTypeInterval
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cTypeIntervalUOM
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cMaintenanceType
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,2)", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<decimal> nStandardTime
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,2)", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<decimal> nStandardPrice
        {
            get;
            set;
        }

        /// <summary>
        /// Maps to TypeProcedureDefaults.nProcedureUID, kept apart from the call sheet's own
        /// nProcedureUID.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> TPDnProcedureUID
        {
            get;
            set;
        }

        /// <summary>
        /// Width 101 in both StringLength and DbType, as for the other user name columns down to
        /// cReturnedBy.
        /// </summary>
        [StringLength(101)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(101)", IsPrimaryKey = false, CanBeNull = true)]
        public string cAssignedTech
        {
            get;
            set;
        }

        [StringLength(101)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(101)", IsPrimaryKey = false, CanBeNull = true)]
        public string cTechnician
        {
            get;
            set;
        }

        [StringLength(101)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(101)", IsPrimaryKey = false, CanBeNull = true)]
        public string cQCApprovedBy
        {
            get;
            set;
        }

        [StringLength(101)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(101)", IsPrimaryKey = false, CanBeNull = true)]
        public string cTechnicianApprovedBy
        {
            get;
            set;
        }

        [StringLength(101)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(101)", IsPrimaryKey = false, CanBeNull = true)]
        public string cReturnedBy
        {
            get;
            set;
        }

        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true)]
        public string cSubContractor
        {
            get;
            set;
        }

        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true)]
        public string cSubContractorNumber
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cJobOrderNumber
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<int> lLevelOfEffort
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.DateTime> tTaskDueDate
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cFileName
        {
            get;
            set;
        }

        [StringLength(50)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true)]
        public string cInvoiceNo
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.DateTime> tInvoicedate
        {
            get;
            set;
        }

        /// <summary>
        /// NText columns carry UpdateCheck.Never because SQL Server cannot compare NText values in
        /// a WHERE clause, so LINQ to SQL must leave them out of its optimistic concurrency check.
        /// MapToSource removes "Text" from these names, sending mCallSheetNotesText to
        /// CallSheets.mCallSheetNotes.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "NText", IsPrimaryKey = false, CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public string mCallSheetNotesText
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NText", IsPrimaryKey = false, CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public string mAccuracyNotesText
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NText", IsPrimaryKey = false, CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public string mUncertaintyNotesText
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NText", IsPrimaryKey = false, CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public string mSubContractorNotesText
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NText", IsPrimaryKey = false, CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public string mOOTNotesText
        {
            get;
            set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NText", IsPrimaryKey = false, CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public string mStickerNotesText
        {
            get;
            set;
        }

        /// <summary>
        /// Has no case in MapToSource, so its mapping depends on the reflection fallback over the
        /// CallSheet type.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", IsPrimaryKey = false, CanBeNull = true)]
        public System.Nullable<System.Guid> nManufacturerUID
        {
            get;
            set;
        }

        #region IJSONable Members

        /// <summary>
        /// Serializes this instance with Json.NET into a string. Json.NET writes public readable
        /// properties by default, so IsClosed appears next to the columns, and reading
        /// nDefaultProcedureUID during serialization runs its stored procedure once for each call.
        /// </summary>
        public string ToJSON()
        {
            JsonSerializer serializer = new JsonSerializer();

            // The serializer consults ExtJsonDateConverter for values it can convert.
            // NullValueHandling.Ignore drops null properties entirely, so a null tClosedDate
            // produces no key at all rather than a null entry, and the reader must treat a missing
            // key as null.
            serializer.Converters.Add(new ExtJsonDateConverter());
            serializer.NullValueHandling = NullValueHandling.Ignore;

            StringBuilder sb = new StringBuilder();

            // The writer appends into sb, and disposing it at the end of the block does not clear
            // sb, so the text can still be read after the block.
            using (StringWriter sw = new StringWriter(sb))
            {
                serializer.Serialize(sw, this);
            }

            return sb.ToString();
        }

        #endregion

        #region IMappableView Members

        /// <summary>
        /// Turns a property name of this view into a ViewColumnSource holding the table name and
        /// column name that supply it. Matching uses the exact, case-sensitive name. Columns that
        /// keep their name in the source table pass ColumnName through, and renamed ones name the
        /// source column outright, for example nAssetQuantity becomes Assets.nQuantity. Names with
        /// no case fall through to the reflection fallback at the end.
        /// </summary>
        public override ViewColumnSource MapToSource(String ColumnName)
        {
            switch (ColumnName)
            {
                // Asset columns whose names match their Assets columns, so ColumnName passes
                // through unchanged.
                case ("cID"):
                case ("cBarcode"):
                case ("cModelNumber"):
                case ("cSerialNumber"):
                case ("cDescription"):
                case ("cPhysicalLocation"):
                case ("cNextMaintType"):
                    return new ViewColumnSource("Assets", ColumnName);

                // Asset columns renamed in the view; each case names its Assets column explicitly.
                case ("nAssetQuantity"):
                    return new ViewColumnSource("Assets", "nQuantity");

                case ("tAssetNextMaintDate"):
                    return new ViewColumnSource("Assets", "tNextMaintDate");

                case ("cAssetInterval"):
                    return new ViewColumnSource("Assets", "cInterval");

                case ("cAssetIntervalUOM"):
                    return new ViewColumnSource("Assets", "cIntervalUOM");

                case ("nAssetTypeUID"):
                    return new ViewColumnSource("Assets", "nTypeUID");

                case ("cAssetPartNumber"):
                    return new ViewColumnSource("Assets", "cPartNumber");

                // cParentID gives the same table and column as cID; only the view tells the two
                // apart.
                case ("cParentID"):
                    return new ViewColumnSource("Assets", "cID");

                // The Types, Category and SubCategory columns each come from a cDescription column
                // in their own table.
                case ("cTyDescription"):
                    return new ViewColumnSource("Types", "cDescription");

                case ("cTyAuthority"):
                    return new ViewColumnSource("Types", "cAuthority");

                case ("cCategory"):
                    return new ViewColumnSource("Category", "cDescription");

                case ("cSubCategory"):
                    return new ViewColumnSource("SubCategory", "cDescription");

                // Procedure columns keep their names in Procedures.
                case ("cProcedureName"):
                case ("cProcedureNumber"):
                case ("cAuthority"):
                    return new ViewColumnSource("Procedures", ColumnName);

                // Type procedure default columns that keep their names in TypeProcedureDefaults;
                // the three renamed ones follow.
                case ("cMaintenanceType"):
                case ("nStandardTime"):
                case ("nStandardPrice"):
                    return new ViewColumnSource("TypeProcedureDefaults", ColumnName);

                case ("cTypeInterval"):
                    return new ViewColumnSource("TypeProcedureDefaults", "cInterval");

                case ("cTypeIntervalUOM"):
                    return new ViewColumnSource("TypeProcedureDefaults", "cIntervalUOM");

                case ("TPDnProcedureUID"):
                    return new ViewColumnSource("TypeProcedureDefaults", "nProcedureUID");

                // Job number, calendar, attribute and invoice columns keep their names in their
                // source tables.
                case ("cJobOrderNumber"):
                case ("lLevelOfEffort"):
                    return new ViewColumnSource("JobNumbers", ColumnName);

                case ("tTaskDueDate"):
                    return new ViewColumnSource("Calendar", ColumnName);

                case ("cFileName"):
                    return new ViewColumnSource("CallSheetAttributes", ColumnName);

                case ("cInvoiceNo"):
                    return new ViewColumnSource("Invoices", ColumnName);

                case ("tInvoicedate"):
                    return new ViewColumnSource("Invoices", ColumnName);

                // String.Replace removes every occurrence of "Text", not just a suffix. Each of
                // these six names holds it once, at the end, so mOOTNotesText becomes mOOTNotes; a
                // new case whose base name also contains "Text" would lose that part as well.
                case ("mCallSheetNotesText"):
                case ("mAccuracyNotesText"):
                case ("mUncertaintyNotesText"):
                case ("mSubContractorNotesText"):
                case ("mOOTNotesText"):
                case ("mStickerNotesText"):
                    return new ViewColumnSource("CallSheets", ColumnName.Replace("Text", ""));
            }

            // Fallback for columns with no case: a name such as cFacilityName gives
            // CallSheets.cFacilityName if the CallSheet type has a public property with exactly
            // that name, and null otherwise, which callers must handle. A null ColumnName matches
            // no case, and Type.GetProperty throws ArgumentNullException for a null name.
            if(typeof(CallSheet).GetProperty(ColumnName) != null)
                return new ViewColumnSource("CallSheets", ColumnName);
            else
                return null;
        }

        #endregion

        /// <summary>
        /// Carries only attributes. Its properties are never read for values, and they attach to
        /// vw_CallSheet properties by name through the provider registered in the static
        /// constructor, so the Guid? types here need not match. Each ForeignKey attribute gives
        /// three strings, such as Facility, Facilities and nFacilityUID, tying the property to a
        /// table and key column named there.
        /// </summary>
        public class vw_CallSheet_Metadata
        {
            [ForeignKey("Facility", "Facilities", "nFacilityUID")]
            public Guid? nFacilityUID { get; set; }

            /// <summary>
            /// nDepartmentUID also points at Facilities by nFacilityUID, as do nWorkingFacilityUID,
            /// nOwningLabUID and nSubContractorUID below.
            /// </summary>
            [ForeignKey("Facility", "Facilities", "nFacilityUID")]
            public Guid? nDepartmentUID { get; set; }

            [ForeignKey("Type", "Types", "nTypeUID")]
            public Guid? nTypeUID { get; set; }

            [ForeignKey("JobNumber", "JobNumbers", "nJobNumberUID")]
            public Guid? nJobNumberUID { get; set; }

            /// <summary>
            /// Required here applies to nWorkingFacilityUID, which is nullable on the class.
            /// Validation that reads this metadata fails when it has no value, even though the view
            /// column allows NULL.
            /// </summary>
            [ForeignKey("Facility", "Facilities", "nFacilityUID")]
            [Required]
            public Guid? nWorkingFacilityUID { get; set; }

            /// <summary>
            /// Same rule as above for nOwningLabUID: required through the metadata though nullable
            /// in the view.
            /// </summary>
            [ForeignKey("Facility", "Facilities", "nFacilityUID")]
            [Required]
            public Guid? nOwningLabUID { get; set; }

            /// <summary>
            /// The approval, assignment, technician and return references all point at Users by
            /// nUserUID.
            /// </summary>
            [ForeignKey("User", "Users", "nUserUID")]
            public Guid? nQCApprovedByUID { get; set; }

            [ForeignKey("User", "Users", "nUserUID")]
            public Guid? nTechnicianApprovedByUID { get; set; }

            [ForeignKey("User", "Users", "nUserUID")]
            public Guid? nAssignedTechUID { get; set; }

            [ForeignKey("User", "Users", "nUserUID")]
            public Guid? nTechnicianUID { get; set; }

            [ForeignKey("Procedure", "Procedures", "nProcedureUID")]
            public Guid? nProcedureUID { get; set; }

            [ForeignKey("TypeProcedureDefault", "TypeProcedureDefaults", "nTypeProcedureDefaultUID")]
            public Guid? nTypeProcedureDefaultUID { get; set; }

            [ForeignKey("Category", "Category", "nCategoryUID")]
            public Guid? nCategoryUID { get; set; }

            [ForeignKey("SubCategory", "SubCategory", "nSubCategoryUID")]
            public Guid? nSubCategoryUID { get; set; }

            [ForeignKey("User", "Users", "nUserUID")]
            public Guid? nReturnedByUID { get; set; }

            [ForeignKey("Facility", "Facilities", "nFacilityUID")]
            public Guid? nSubContractorUID { get; set; }

            [ForeignKey("Invoice", "Invoices", "nInvoiceUID")]
            public Guid? nInvoiceUID { get; set; }

            /// <summary>
            /// nDefaultProcedureUID has no column, but this attribute describes its computed value
            /// as a Procedures key, just like nProcedureUID above.
            /// </summary>
            [ForeignKey("Procedure", "Procedures", "nProcedureUID")]
            public Guid? nDefaultProcedureUID { get; set; }
        }
    }
}
