/*
 * Defines the mapped call sheet record for the CallSheets table. It holds column and association
 * properties plus the logic for creating, validating, numbering, scheduling and certifying a call
 * sheet. CreateCallSheet builds an unsaved instance from an asset, ComboData rows and system
 * defaults. Validate runs the job-number, date, closing and cert-number rules and writes errors
 * into the MVC model state. Insert, Update and Delete push the column values through stored
 * procedures after stamping control fields. The key starts as GuidHelper.KnownGuids.GuidNewRecord,
 * and several methods check it with IsNewRecord to tell an unsaved record from a stored one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using GuidHelper;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using AssociationAttribute = System.Data.Linq.Mapping.AssociationAttribute;
using System.ComponentModel.DataAnnotations;
using bravator.Helpers;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using System.ComponentModel;
using System.Data.Services.Common;

using Fluke.Calibration.DataTransfer;

namespace bravator.Models
{
    /// <summary>
    /// Call sheet entity mapped by LINQ to SQL to dbo.CallSheets and exposed with nCallSheetUID as
    /// its data service key. Column properties raise change notifications for the data context,
    /// association properties hold related rows, and the overridden control members come from the
    /// base MetTrackModel.
    /// </summary>
    [MetadataType(typeof(CallSheet.CallSheetMetadata))]
    [DataServiceKey("nCallSheetUID")]
    [Table(Name = "dbo.CallSheets")]
    public class CallSheet : MetTrackModel
    {
        #region Fields

        /// <summary>
        /// Backing fields for the column-mapped properties. Each Column attribute below names one
        /// of these as its Storage, so LINQ to SQL reads and writes the field directly when it
        /// materializes rows and bypasses the property setters.
        /// </summary>
        private System.Guid _nCallSheetUID;
        /// <summary>
        /// Nullable Guid fields map to columns that may be NULL; the methods below test them with
        /// HasValue, IsNewRecord or ?? before use.
        /// </summary>
        private System.Nullable<System.Guid> _nGroupUID;
        private System.Guid _nAssetUID;
        private System.Guid _nTypeUID;
        private System.Guid _nFacilityUID;
        private System.Nullable<System.Guid> _nDepartmentUID;
        private System.Nullable<System.Guid> _nWorkingFacilityUID;
        private System.Nullable<System.Guid> _nOwningLabUID;
        private System.Nullable<System.Guid> _nCategoryUID;
        private System.Nullable<System.Guid> _nSubCategoryUID;
        private System.Nullable<System.Guid> _nProcedureUID;
        private System.Nullable<System.Guid> _nTypeProcedureDefaultUID;
        private System.Nullable<System.Guid> _nAssignedTechUID;
        private System.Nullable<System.Guid> _nTechnicianUID;
        private System.Nullable<System.Guid> _nQCApprovedByUID;
        private System.Nullable<System.Guid> _nTechnicianApprovedByUID;
        private System.Nullable<System.Guid> _nReturnedByUID;
        private System.Nullable<System.Guid> _nSubContractorUID;
        private System.Nullable<System.Guid> _nJobNumberUID;
        private System.Nullable<System.Guid> _nCalendarUID;
        private System.Nullable<System.Guid> _nInvoiceUID;
        private System.Nullable<System.Guid> _nCallSheetAttributeUID;
        /// <summary>
        /// Decimal amounts stored in Decimal(18,2) columns, so the database keeps two decimal
        /// places.
        /// </summary>
        private System.Nullable<decimal> _nSubContHours;
        private System.Nullable<decimal> _nSubContCost;
        private System.Nullable<decimal> _nSubContLabCost;
        private System.Nullable<decimal> _nCost;
        private System.Nullable<decimal> _nAllocated;
        private System.Nullable<decimal> _nAllocatedParts;
        /// <summary>
        /// String fields map to NVarChar(50) columns, except _cReturnedTo, which maps to
        /// NVarChar(150); the StringLength attributes on the properties carry the same limits for
        /// validation.
        /// </summary>
        private string _cContactInfo;
        private string _cInitialCondition;
        private string _cServiceReason;
        private string _cCallSheetType;
        private string _cStickerType;
        private string _cCallSheetStatus;
        private string _cCallSheetNumber;
        private string _cCertificationNumber;
        /// <summary>
        /// The interval is kept as text and parsed with float.TryParse in CalculateNextMaintenance,
        /// so a non-numeric value counts as 0 there.
        /// </summary>
        private string _cInterval;
        private string _cIntervalUOM;
        private string _cTemperature;
        private string _cTemperatureUOM;
        private string _cHumidity;
        private string _cHumidityUOM;
        private string _cPressure;
        private string _cPressureUOM;
        private string _cLocation;
        private string _cArea;
        private string _cCertFormat;
        private string _cWorkOrderResults;
        private string _cReturnedTo;
        /// <summary>
        /// Nullable DateTime fields. The validation code converts tMaintDate and tMaintNextDate
        /// with ToLocalTime, which treats a value whose Kind is Unspecified as UTC.
        /// </summary>
        private System.Nullable<System.DateTime> _tOpenDate;
        private System.Nullable<System.DateTime> _tRequiredDate;
        private System.Nullable<System.DateTime> _tDelayDate;
        private System.Nullable<System.DateTime> _tMaintDate;
        private System.Nullable<System.DateTime> _tMaintNextDate;
        private System.Nullable<System.DateTime> _tQCApprovedDate;
        private System.Nullable<System.DateTime> _tTechnicianApprovedDate;
        private System.Nullable<System.DateTime> _tClosedDate;
        private System.Nullable<System.DateTime> _tReturnedDate;
        private System.Nullable<int> _nQuantity;
        private System.Nullable<int> _nPriority;
        private System.Nullable<int> _nTechnicianPriority;
        private System.Nullable<int> _nRevision;
        /// <summary>
        /// These l-prefixed nullable ints are read as flags: code tests them with != 0 or (x ?? 0)
        /// == 0, so null and 0 both mean clear and any nonzero value means set.
        /// </summary>
        private System.Nullable<int> _lExpedite;
        private System.Nullable<int> _lISOCert;
        private System.Nullable<int> _lOnSite;
        private System.Nullable<int> _lReturnNoMaint;
        private System.Nullable<int> _lSubContracted;
        private System.Nullable<int> _lOOT;
        private System.Nullable<int> _lClosed;
        private System.Nullable<int> _lDelayed;
        private System.Nullable<int> _lCancelled;
        /// <summary>
        /// Unlike the flags above, these two map to NOT NULL Int columns, so they are 0 on a new
        /// instance rather than null.
        /// </summary>
        private int _lOptional1;
        private int _lOptional2;
        /// <summary>
        /// Long text fields mapped to NVarChar(MAX) columns, with no length attribute on their
        /// properties.
        /// </summary>
        private string _mCallSheetNotes;
        private string _mAccuracyNotes;
        private string _mUncertaintyNotes;
        private string _mSubContractorNotes;
        private string _mOOTNotes;
        private string _mStickerNotes;
        /// <summary>
        /// Control columns that override MetTrackModel members. Insert and Update call
        /// UpdateControlFields with an add or update stamp type before calling their procedures,
        /// and only the add pair or the update pair of user and facility is passed to each
        /// procedure.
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
        /// <summary>
        /// tAddTime, tUpdateTime, tMobileTime and tSystemUpdateTime are mapped columns, but none of
        /// them is passed to the insert or update procedure calls in this class.
        /// </summary>
        private System.DateTime _tMobileTime;
        private System.Nullable<System.DateTime> _tSystemUpdateTime;
        private System.Nullable<System.Guid> _nImportUID;
        /// <summary>
        /// Storage for the association properties at the end of the class. Their setters assign
        /// these fields without change notification and without touching the matching key fields.
        /// </summary>
        private Asset _Asset;
        private Calendar _Calendar;
        private CallSheetAttribute _CallSheetAttribute;
        private Category _Category;
        private Facility _Facility;
        /// <summary>
        /// Five Facility references share one target table and differ in the key each association
        /// uses: nFacilityUID, nOwningLabUID, nDepartmentUID, nSubContractorUID and
        /// nWorkingFacilityUID.
        /// </summary>
        private Facility _OwningLab;
        private Facility _Department;
        private Facility _SubContractor;
        private Facility _WorkingFacility;
        private Invoice _Invoice;
        private JobNumber _JobNumber;
        private Procedure _Procedure;
        private SubCategory _SubCategory;
        private TypeProcedureDefault _TypeProcedureDefault;
        private Type _Type;
        /// <summary>
        /// Five User references, each joined from a different user id column to Users.nUserUID.
        /// </summary>
        private User _Technician;
        private User _AssignedTech;
        private User _QCApprovedBy;
        private User _ReturnedBy;
        private User _TechnicianApprovedBy;

        #endregion

        /// <summary>
        /// Registers a type description provider so that attributes declared on the MetadataType
        /// class become visible through TypeDescriptor for CallSheet. The static constructor runs
        /// once, before the type is first used. With CallSheetMetadata empty, the provider adds no
        /// extra attributes.
        /// </summary>
        static CallSheet()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheet)), typeof(CallSheet));
        }

        /// <summary>
        /// Starts every new instance with the new-record sentinel key. IsNewRecord checks in
        /// ExecuteCertLogic and IsCallSheetClosed use it to skip database work, and Insert replaces
        /// it with the key returned by the insert procedure.
        /// </summary>
        public CallSheet()
        {
            this.nCallSheetUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// Empty metadata holder named by the MetadataType attribute. Annotation attributes placed
        /// here on matching property names would apply to CallSheet through the provider registered
        /// in the static constructor.
        /// </summary>
        public class CallSheetMetadata
        {

        }


        #region General Methods that do not connect with Stored Procedures

        #region Properties

        /// <summary>
        /// Case-insensitive match of the status text, so "Closed" and "CLOSED" both count. A null
        /// status compares unequal and gives false.
        /// </summary>
        public bool IsClosed { get { return string.Compare(this.cCallSheetStatus, "closed", true) == 0; } }

        /// <summary>
        /// Same rule for the "complete" status. ValidateClosedCallsheet treats complete and closed
        /// alike.
        /// </summary>
        public bool IsComplete { get { return string.Compare(this.cCallSheetStatus, "complete", true) == 0; } }

        /// <summary>
        /// Delegates to TagMapModel.HasTagMaps with this record's key on every read; the getter
        /// keeps no value of its own.
        /// </summary>
        public bool HasPartialCals
        {
            get { return TagMapModel.HasTagMaps(this.nCallSheetUID); }
        }

        #endregion

        /// <summary>
        /// Entry point for form validation, with the checks in a fixed order. The job-number check
        /// and the date check each return at their first error, so a missing job number hides date
        /// errors and a bad date hides closing errors. ValidateClosedCallsheet does not stop the
        /// flow, so ExecuteCertLogic still rewrites cCertificationNumber after closing errors are
        /// added. The two-argument Validate then runs last, unless an earlier return happened.
        /// </summary>
        public override void Validate(CymeToDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            // The revisionAnswer form value is optional. Without a form or without that key it
            // stays null, which ExecuteCertLogic treats like any answer other than "yes".
            string revisionAnswer = null;
            if (formData != null && formData.GetValue("revisionAnswer") is ValueProviderResult revisionObj)
                revisionAnswer = revisionObj.AttemptedValue;

            // While Funding.IsActive() is true, a job number id that IsNewRecord reports as new is
            // an error on nJobNumberUID, and validation stops here.
            if (Funding.IsActive())
            {
                if (this.nJobNumberUID.IsNewRecord())
                {
                    state.AddModelError("nJobNumberUID", L.__("JOB_NUMBER_REQUIRED_TEXT"));
                    return;
                }
            }

            string field, message;
            // Applies the future-date rule and the due-before-service rule to the record's own
            // dates. On failure, the helper names the field that receives the error.
            if (!this.ValidateServiceAndDueDates(this.tMaintDate, this.tMaintNextDate, out field, out message))
            {
                state.AddModelError(field, message);
                return;
            }

            // Adds closing errors to state but returns nothing, so the steps after it always run.
            this.ValidateClosedCallsheet(db, state);
            this.CheckFollowUpDate(state);

            // prepend revision suffix if available
            this.ExecuteCertLogic(db, state, revisionAnswer);

            // This call has no data context argument, so it binds to a different Validate overload
            // and does not recurse into this one.
            this.Validate(state, formData);
        }

        /// <summary>
        /// Public so that callers can check any pair of service and due dates, not only this
        /// record's. It returns false with field and message set at the first broken rule. The
        /// first rule rejects a service date on or after tomorrow's local date; the second rejects
        /// a due date earlier than the service date. Both out values are empty strings when the
        /// method returns true.
        /// </summary>
        public bool ValidateServiceAndDueDates(DateTime? service, DateTime? due, out string field, out string message)
        {
            // crossreference overridden labels
            var maintDateLabel = ViewCache.GetFieldConfig("CallSheets", "tMaintDate").fieldLabel;
            // A blank configured label falls back to the value of L.__ for the default name, so
            // every message has a label to show.
            if (String.IsNullOrWhiteSpace(maintDateLabel))
                maintDateLabel = L.__("Service Date");

            var maintNextDateLabel = ViewCache.GetFieldConfig("CallSheets", "tMaintNextDate").fieldLabel;
            if (String.IsNullOrWhiteSpace(maintNextDateLabel))
                maintNextDateLabel = L.__("Due Date");

            field = String.Empty;
            message = String.Empty;

            if (service.HasValue)
            {
                // Only the local calendar day matters. A service time of 23:59 today passes, while
                // any time on tomorrow's date fails, because it is >= tomorrow's date at midnight.
                var serviceLocalTime = service.Value.ToLocalTime().Date;

                if (serviceLocalTime >= DateTime.Now.AddDays(1).Date)
                {
                    field = "tMaintDate";
                    message = $"{maintDateLabel}: {L.__("DATE_CANNOT_BE_IN_THE_FUTURE_ERROR_MESSAGE")}";
                    return false;
                }
            }

            if (due.HasValue && service.HasValue)
            {
                DateTime dueLocalTime;
                DateTime serviceLocalTime;

                // Round-tripping through ToShortDateString and TryParse drops the time of day, so
                // only calendar days are compared: a service at 15:00 and a due time of 09:00 on
                // the same day pass. If either parse fails, the comparison is skipped and the
                // dates are accepted.
                if (DateTime.TryParse(due.Value.ToLocalTime().ToShortDateString(), out dueLocalTime) && DateTime.TryParse(service.Value.ToLocalTime().ToShortDateString(), out serviceLocalTime))
                {
                    // Equal days pass; only a due day strictly before the service day is rejected.
                    if (dueLocalTime < serviceLocalTime)
                    {
                        field = "tMaintNextDate";
                        // The format receives the due-date label as argument 0 and the
                        // service-date label as argument 1.
                        message = string.Format(L.__("MUST_BE_AFTER_MAINT_DATE_MSG"), maintNextDateLabel, maintDateLabel);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Decides what cCertificationNumber holds, and runs only for stored records. For
        /// calibration service types, it starts from the call sheet number when no cert number
        /// exists yet. It keeps an existing cert number untouched while the record is not closed.
        /// On a closed record it may replace the revision suffix. For other service types, or when
        /// cCallSheetType matches no active service type, the cert number is left as it was.
        /// </summary>
        private void ExecuteCertLogic(CymeToDataContext db, ModelStateDictionary state, string revisionAnswer)
        {
            if (this.nCallSheetUID.IsNewRecord())
                return;

            // Example: an open calibration call sheet numbered "WO100" with no cert number reaches
            // the end of this method and gets cCertificationNumber "WO100".
            var certNumber = this.cCallSheetNumber;
            if (!string.IsNullOrWhiteSpace(this.cCertificationNumber))
            {
                if (!this.IsClosed)
                {
                    // The work order has cert number if it is not closed.
                    return;
                }
                else
                {
                    certNumber = this.cCertificationNumber;
                }
            }


            // Revision tracking must be active before any suffix work is done. The setting text is
            // also read, so that the "0a", "1a" and "2a" values below can require an explicit
            // answer.
            var revisionSystemDefault = SystemDefault.IsActive("Work Order - Revision Tracking");
            var revisionSetting = SystemDefault.GetValue("Work Order - Revision Tracking", string.Empty).Trim();
            // Only a case-insensitive "yes" counts as an answer; null becomes an empty string and
            // so counts as no.
            var askingAnswer = string.Equals(revisionAnswer ?? string.Empty, "yes", StringComparison.CurrentCultureIgnoreCase);


            // Finds the active, non-deleted service type whose name equals cCallSheetType.
            // FirstOrDefault gives null when none matches, and then nothing below runs.
            var st = db.ServiceTypes.Where(type => type.cServiceName == this.cCallSheetType && type.lDeleted == 0 && type.lActive != 0).FirstOrDefault();
            if (st != null)
            {

                // Only service types whose cServiceType is "calibration", ignoring case, get a
                // cert number from this method.
                if (st.cServiceType.Equals("calibration", StringComparison.CurrentCultureIgnoreCase))
                {
                    var revisionSuffixSystemDefault = SystemDefault.IsActive("Work Order - Revision Suffix");

                    // With one of these three tracking values, the suffix is applied only when the
                    // user answered yes; any other value leaves the suffix default's own active
                    // state in charge. Example: setting "1a" with no answer turns the suffix off,
                    // so a closed record keeps certNumber with no suffix change.
                    if ((revisionSetting.Equals("0a")
                        || revisionSetting.Equals("1a")
                        || revisionSetting.Equals("2a"))
                        && !askingAnswer)
                        revisionSuffixSystemDefault = false;

                    if (this.IsClosed && revisionSystemDefault && revisionSuffixSystemDefault)
                    {
                        var revisionSuffix = SystemDefault.GetValue("Work Order - Revision Suffix", "").Trim();
                        // The previous revision number is nRevision minus one, or 0 when nRevision
                        // is null. Example: nRevision 3 removes every literal "-Rev2" in the
                        // number before the configured suffix is handled. A null certNumber
                        // becomes an empty string here.
                        var revisionNumber = this.nRevision.HasValue ? this.nRevision.Value - 1 : 0;
                        certNumber = (certNumber ?? string.Empty).Replace($"-Rev{revisionNumber}", string.Empty);
                        // A blank suffix format stops here, so only the "-Rev" removal above takes
                        // effect.
                        if (!string.IsNullOrWhiteSpace(revisionSuffix))
                        {
                            var revisionValue = string.Format(revisionSuffix, revisionNumber);
                            // This removes the previous revision's configured suffix so that only
                            // the new one remains. For example, with suffix "-R{0}" and nRevision
                            // 2, "CERT100-R1" becomes "CERT100" and then "CERT100-R2". Saving
                            // again with the same nRevision gives the same result, because the
                            // new suffix is also stripped before it is appended again.
                            if (certNumber.EndsWith(revisionValue))
                                certNumber = certNumber.Substring(0, certNumber.Length - revisionValue.Length);

                            // A null nRevision formats as revision 0, the same value
                            // revisionNumber holds in that case, so the strip and the append still
                            // agree.
                            var currentRevisionValue = string.Format(revisionSuffix, this.nRevision.GetValueOrDefault());
                            if (certNumber.EndsWith(currentRevisionValue))
                                certNumber = certNumber.Substring(0, certNumber.Length - currentRevisionValue.Length);

                            certNumber += currentRevisionValue;
                        }
                    }

                    // Runs on every calibration path that reaches here, whether or not the suffix
                    // block ran. This is how an open record with no cert number gets the call
                    // sheet number.
                    this.cCertificationNumber = certNumber;
                }
            }
                
        }

        /// <summary>
        /// Applies the rules for a call sheet marked closed or complete; other statuses pass
        /// untouched. Each rule returns right after adding its error, so one call adds at most one
        /// of these errors.
        /// </summary>
        private void ValidateClosedCallsheet(CymeToDataContext db, ModelStateDictionary state)
        {
            var previousCallSheetisClosed = IsCallSheetClosed(db);
            if (this.IsClosed || this.IsComplete)
            {
                // A service date is required unless the cancelled, returned-without-maintenance or
                // delayed flag is set; null flags count as not set.
                if (!this.tMaintDate.HasValue && (this.lCancelled ?? 0) == 0 && (this.lReturnNoMaint ?? 0) == 0 && (this.lDelayed ?? 0) == 0)
                {
                    state.AddModelError("tMaintDate", L.__("THIS_VALUE_IS_REQUIRED_MSG") + " (tMaintDate)");
                    return;
                }

                // A due date is required when IsCalibration accepts the service type, none of the
                // three flags is set, and the interval is not exactly "0" with a UOM of exactly
                // "None". Both must match, case-sensitive: interval "0" with UOM "none" still
                // requires a due date.
                if (this.IsCalibration(db) && (this.lCancelled ?? 0) == 0 && (this.lReturnNoMaint ?? 0) == 0 && (this.lDelayed ?? 0) == 0 && !this.tMaintNextDate.HasValue && (!string.Equals(this.cInterval, "0") || !string.Equals(this.cIntervalUOM, "None")))
                {
                    state.AddModelError("tMaintNextDate", L.__("THIS_VALUE_IS_REQUIRED_MSG") + " (tMaintNextDate)");
                    return;
                }

                // Closing without a type-procedure default is blocked when the record's job number
                // is active, not deleted and has lLevelOfEffort 0. Cancelled and
                // returned-without-maintenance records skip this rule; the delayed flag does not.
                if (this.nTypeProcedureDefaultUID.IsNewRecord() && (this.lCancelled ?? 0) == 0 && (this.lReturnNoMaint ?? 0) == 0)
                {
                    bool exists = false;

                    if (this.nJobNumberUID.HasValue)
                    {
                        // Any() turns the query into a yes-or-no check. With no job number, exists
                        // stays false and the rule passes.
                        exists = db.JobNumbers.Where(j => j.lActive != 0 && j.lDeleted == 0 && j.nJobNumberUID == this.nJobNumberUID.Value && j.lLevelOfEffort == 0).Any();
                    }

                    if (exists)
                    {
                        state.AddModelError("GENERAL_VALIDATION_ERROR", L.__("WORK_ORDER_CANNOT_BE_COMPLETE_MSG"));
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new call sheet number from the Work Order prefix, suffix and length defaults
        /// through Helper.GenerateCountNumber with the WORKORDERCOUNTER name. For a mobile user,
        /// the mobile id is placed in front of the configured suffix in the suffix argument.
        /// </summary>
        public static string GenerateCallSheetNumber()
        {
            var prefix = SystemDefault.GetValue("Work Order - Prefix", string.Empty).Trim();
            var suffix = SystemDefault.GetValue("Work Order - Suffix", string.Empty).Trim();
            int totalLength;
            // A missing or non-numeric length setting falls back to 10; a parsed value is used as
            // given.
            if(!int.TryParse(SystemDefault.GetValue("Work Order - Length", "10"), out totalLength))
                totalLength = 10;

            string mobileId = String.Empty;
            if (NorbetraUser.CurrentUser.IsMobile)
                mobileId = MetMobile.RetrieveMobileID();

            // Trim runs before the length check, so surrounding spaces do not count toward the
            // limit.
            var number = Helper.GenerateCountNumber(prefix, mobileId + suffix, "WORKORDERCOUNTER", totalLength).Trim();

            // Keeps the rightmost totalLength characters, so the prefix is lost first. Example:
            // length 10 and "AB12345678XY" give "12345678XY".
            if (number.Length > totalLength)
                number = number.Substring(number.Length - totalLength);

            return number;
        }

        /// <summary>
        /// Computes the next due date. It moves the base time into the user's clock by utcOffset
        /// minutes, adds the interval, applies the facility's cDistrict rule, and moves back by the
        /// same offset before Helper.NextWorkingDay. Each argument overrides a record value when
        /// given: maintDate over tMaintDate plus 10 seconds, then UTC now; intervalUOM over
        /// cIntervalUOM, then "days"; interval over cInterval parsed as a float. Usage-based and
        /// unrecognised units return null.
        /// </summary>
        public DateTime? CalculateNextMaintenance(double utcOffset, float? interval = null, string intervalUOM = null, DateTime? maintDate = null)
        {
            MTLogger.Log("CalculateNextMaintenance()");
            MTLogger.Log($"  Interval: {interval}");
            MTLogger.Log("  UOM: " + intervalUOM);
            MTLogger.Log($"  MaintDate (UTC): {maintDate}");
            MTLogger.Log($"  UtcOffset: {utcOffset}");

            // The 10 seconds are added only to a stored tMaintDate; a passed maintDate is used
            // exactly as given.
            DateTime nextMaintDate = maintDate ?? (this.tMaintDate.HasValue == true ? this.tMaintDate.Value.AddSeconds(10) : DateTime.UtcNow);
            string uom = intervalUOM ?? this.cIntervalUOM ?? "days";

            // An offset of exactly 0 is treated as not supplied. It is replaced by the current
            // user's base offset in minutes, looked up with dst set to false.
            if (utcOffset == 0.0)
                utcOffset = Licensing.GetCurrentUserBaseOffsetMins(dst: false);

            // The base moves into the user's clock before the interval is added, so the day, month
            // and weekday rules apply to local days. Example: 23:30 with an offset of -300 becomes
            // 18:30 on the same day.
            nextMaintDate = nextMaintDate.AddMinutes(utcOffset);

            MTLogger.Log($"  MaintDate (current user time): {nextMaintDate}");

            float intInterval;
            if (interval.HasValue)
                intInterval = interval.Value;
            else
                float.TryParse(this.cInterval, out intInterval);

            MTLogger.Log($"Default next maint date: {nextMaintDate}");
            MTLogger.Log($"Defined/Default Interval: {intInterval} UOM: {uom}");

            // A negative interval returns early with the base date as it stands here, before the
            // unit, facility-rule and working-day steps.
            if (intInterval < 0)
            {
                MTLogger.Log($"Invalid interval - returning default next maint date: {nextMaintDate}");
                return nextMaintDate;
            }

            // Units match case-insensitively, in long or one-letter form. Days and weeks keep
            // fractions; months and years truncate the float toward zero.
            switch (uom.ToLower())
            {
                case "days":
                case "d":
                    nextMaintDate = nextMaintDate.AddDays(intInterval);
                    break;
                case "weeks":
                case "w":
                    // Example: an interval of 1.5 weeks adds 10.5 days, that is 10 days and 12
                    // hours.
                    nextMaintDate = nextMaintDate.AddDays(intInterval * 7);
                    break;
                case "months":
                case "m":
                    // The int cast drops the fraction, so 1.9 months adds 1 month. AddMonths
                    // clamps to the last valid day, so one month after day 31 lands on day 30 when
                    // the next month has 30 days.
                    nextMaintDate = nextMaintDate.AddMonths((int)intInterval);
                    break;
                case "years":
                case "y":
                    nextMaintDate = nextMaintDate.AddYears((int)intInterval);
                    break;
                // Any unit not listed above, such as "hours", also reaches this return.
                case "uses":
                case "u":
                //other options will do nothing, but if UOM is usage or counter or none, 
                //then the new tMaintNextDate will be null
                case "none":
                case "n":
                default:
                    MTLogger.Log($"Invalid interval UOM - returning null");
                    return null;
            }

            MTLogger.Log($"Calculated next maint date: {nextMaintDate}");

            // The facility rule applies only when GuidHandler reports nFacilityUID as an existing
            // record. A blank cDistrict, or a value other than the three handled, leaves the date
            // unchanged.
            if (GuidHandler.IsExistingRecord(this.nFacilityUID))
            {
                MTLogger.Log($"Checking facility rule for next maint date...");
                var facility = Facility.Retrieve(this.nFacilityUID);
                if (!string.IsNullOrWhiteSpace(facility.cDistrict))
                {
                    MTLogger.Log($"Rule: {facility.cDistrict}");
                    switch (facility.cDistrict.ToLower())
                    {
                        // Moves to the last day of the same month, copying only hour, minute and
                        // second, so milliseconds are dropped. Example: a result on day 12 of a
                        // 30-day month becomes day 30.
                        case "end of month":
                            int endingDay = DateTime.DaysInMonth(nextMaintDate.Year, nextMaintDate.Month);
                            nextMaintDate = new DateTime(nextMaintDate.Year, nextMaintDate.Month, endingDay, nextMaintDate.Hour, nextMaintDate.Minute, nextMaintDate.Second);
                            break;
                        // Moves to day 1 of the same month and keeps hour, minute and second.
                        case "beginning of month":
                            nextMaintDate = new DateTime(nextMaintDate.Year, nextMaintDate.Month, 1, nextMaintDate.Hour, nextMaintDate.Minute, nextMaintDate.Second);
                            break;
                        // Steps back one day at a time to the nearest earlier Sunday, at most six
                        // steps; a date already on a Sunday stays where it is.
                        case "previous sunday":
                            if (nextMaintDate.DayOfWeek != DayOfWeek.Sunday)
                            {
                                do
                                {
                                    nextMaintDate = nextMaintDate.AddDays(-1);
                                } while (nextMaintDate.DayOfWeek != DayOfWeek.Sunday);
                            }
                            break;
                    }
                    MTLogger.Log($"Adjusted next maint date based on rule: {nextMaintDate}");
                }
            }

            // Subtracting utcOffset undoes the earlier move into the user's clock before
            // Helper.NextWorkingDay picks the working day.
            return Helper.NextWorkingDay(nextMaintDate.AddMinutes(-utcOffset));
        }

        /// <summary>
        /// Sets end to start plus the day count configured for the given priority and returns true.
        /// The count comes from an active "Receiving - Priority" system default row whose nOrder
        /// equals priority, parsed as an integer. It returns false and leaves end untouched when
        /// start is null, no row matches, or the value is not an integer. Example: priority 2 with
        /// a row value of "5" gives an end five days after start.
        /// </summary>
        public static bool CalculatePriorityOffset(int priority, DateTime? start, ref DateTime? end)
        {
            DateTime? requestedDate = start;

            if (start.HasValue)
            {
                using (CymeToDataContext db = new CymeToDataContext())
                {
                    // Reads SystemDefaults directly so that the row can be chosen by nOrder. If
                    // several rows share a priority, FirstOrDefault picks one without a defined
                    // order.
                    var priorityIntervalDefault = db.SystemDefaults.Where(d => d.cProperty != null && d.cProperty == "Receiving - Priority" && d.lActive != 0 && d.lDeleted == 0 && d.nOrder == priority).FirstOrDefault();
                    if (priorityIntervalDefault != null)
                    {
                        int priorityInterval;
                        if (Int32.TryParse(priorityIntervalDefault.cValue, out priorityInterval))
                        {
                            // Negative day counts are accepted and put the end before start.
                            requestedDate = requestedDate.Value.AddDays(priorityInterval);
                            end = requestedDate;
                            return true;
                        }
                    }

                }
            }
            return false;
        }

        /// <summary>
        /// Reports whether the stored copy of this record, not the in-memory one, is closed. A
        /// record not yet inserted counts as open.
        /// </summary>
        private bool IsCallSheetClosed(CymeToDataContext db)
        {
            if (this.nCallSheetUID.IsNewRecord())
                return false;

            var callsheet = CallSheet.Retrieve(this.nCallSheetUID, db);
            return callsheet.IsClosed;
        }

        #region Callsheet generator utililty methods

        /// <summary>
        /// Builds an unsaved call sheet for an asset from defaults, without inserting it. Order
        /// matters. Number, job number, type and area are set first. ComboData defaults then fill
        /// only the properties that are still null. After that, the service type, procedure default
        /// and fixed fields overwrite. The working facility and the owning lab come from
        /// nActiveFacilityUID or, when it is null, from the current user's active facility.
        /// </summary>
        public static CallSheet CreateCallSheet(Guid nAssetUID, Guid? nActiveFacilityUID = null, bool createCallSheetNumber = true)
        {
            CallSheet result = new CallSheet();

            using (CymeToDataContext db = new CymeToDataContext())
            {
                // With createCallSheetNumber false, cCallSheetNumber stays null.
                result.cCallSheetNumber = createCallSheetNumber ? CallSheet.GenerateCallSheetNumber() : null;

                var asset = Asset.Retrieve(nAssetUID, db);
                // currentFacility decides which facility-specific ComboData rows apply: the
                // argument when given, otherwise the current user's active facility.
                var currentFacility = nActiveFacilityUID.HasValue ? nActiveFacilityUID : NorbetraUser.CurrentUser.ActiveFacility;

                // get JobNumber default
                FacilityJobLink defaultJobLink = db.FacilityJobLink
                    .Join(db.JobNumbers, fjl => fjl.nJobNumberUID, jn => jn.nJobNumberUID, (fjl, jn) => new { fjl, jn })
                                        .Where(h => (h.fjl.nFacilityUID ?? GuidHelper.KnownGuids.GuidNewRecord) == asset.nFacilityUID && h.fjl.lDefault != 0
                                             && h.fjl.lActive != 0 && h.fjl.lDeleted == 0
                                             && h.jn.lActive != 0 && h.jn.lDeleted == 0).Select(h => h.fjl).FirstOrDefault();
                // The default is an active FacilityJobLink with lDefault set, for the asset's
                // facility, whose job number is also active. A link with a null facility compares
                // as the new-record sentinel. When no such link exists, nJobNumberUID stays null.
                if (defaultJobLink != null) result.nJobNumberUID = defaultJobLink.nJobNumberUID;

                result.nTypeUID = asset.nTypeUID;
                var type = Type.Retrieve(asset.nTypeUID, db);
                // cArea comes from the asset's type when the type is found. It is set before the
                // ComboData defaults, so a non-null area here wins over any cArea default.
                if (type != null) result.cArea = type.cArea;

                // Default rows for this table at nOrder 0, either global (no facility) or for
                // currentFacility. Example: global rows for cLocation and cArea plus a facility
                // row for cLocation leave the facility's cLocation and the global cArea after the
                // loop below.
                var currentFacilityDefaults = db.ComboData.Where(c => (c.cModel ?? string.Empty) == result.TableName && (!c.nFacilityUID.HasValue || c.nFacilityUID.Equals(currentFacility)) && c.nOrder == 0 && c.lDeleted == 0 && c.lActive != 0).ToList();
                var currentFacilityData = currentFacilityDefaults.Where(x => x.nFacilityUID.Equals(currentFacility)).ToList();

                foreach (var ff in currentFacilityData)
                {
                    // Removes the global row for any field that also has a facility-specific row,
                    // so the facility default takes precedence and the facility row itself stays.
                    var remove = currentFacilityDefaults.Where(x => x.cField.Equals(ff.cField) && !x.nFacilityUID.HasValue).FirstOrDefault();
                    if (remove != null)
                        currentFacilityDefaults.Remove(remove);
                }

                foreach (var fd in currentFacilityDefaults)
                {
                    try
                    {
                        var value = ConfigHelper.GetPropertyValueByName(result, fd.cField);
                        // A default is applied only when the property is still null and the row
                        // points to an AvailableComboData entry. The entry's cText is written by
                        // property name through ConfigHelper.
                        if (value == null && fd.nAvailableComboDataUID.HasValue)
                        {
                            var list = AvailableComboData.Retrieve(fd.nAvailableComboDataUID.Value, db);
                            if (list != null)
                                ConfigHelper.SetPropertyByName(result, fd.cField, list.cText);
                        }
                    }
                    catch(Exception e)
                    {
                        // A failure on one field is logged, and the loop goes on with the next
                        // default.
                        MTLogger.Log(e, System.Web.HttpContext.Current, null);
                    }
                }

                var serviceType = db.ServiceTypes.Where(st => st.lActive != 0 && st.lDeleted == 0).OrderBy(x => x.nOrder).FirstOrDefault();
                // The active service type with the lowest nOrder becomes cCallSheetType and
                // replaces any value set by a ComboData default. With no active service types, the
                // default value stays.
                if (serviceType != null) result.cCallSheetType = serviceType.cServiceName;

                // The default procedure lookup takes the type and the chosen service type, so it
                // has to run after both are set.
                var procedure = db.spl_GetDefaultProcedure(result.nTypeUID, result.cCallSheetType, string.Empty).FirstOrDefault();
                if (procedure != null)
                {
                    result.nTypeProcedureDefaultUID = procedure.nTypeProcedureDefaultUID;

                    var sys = TypeProcedureDefault.Retrieve(procedure.nTypeProcedureDefaultUID);

                    // A blank cCertFormat on the type-procedure default keeps any value the
                    // ComboData defaults gave.
                    if (!string.IsNullOrWhiteSpace(sys.cCertFormat))
                        result.cCertFormat = sys.cCertFormat;
                }

                // These assignments come after the ComboData loop, so they override any defaults
                // for the same fields. tOpenDate is stored in UTC.
                result.lClosed = 0;
                result.tOpenDate = DateTime.UtcNow;

                result.nAssetUID = asset.nAssetUID;
                result.nFacilityUID = asset.nFacilityUID;
                result.nQuantity = asset.nQuantity;
                result.lISOCert = 0;
                // lOnSite copies the asset's flag; the mobile block below may force it to 1.
                result.lOnSite = asset.lOnSite;
                result.lExpedite = 0;

                result.nDepartmentUID = asset.nDepartmentUID;

                var value2 = SystemDefault.GetValue("Receiving - Priority Default", "0").Trim();
                int priorityDefaultUID;

                // A non-integer "Receiving - Priority Default" value gives priority 0.
                if (Int32.TryParse(value2, out priorityDefaultUID))
                    result.nPriority = priorityDefaultUID;
                else
                    result.nPriority = 0;

                DateTime? requestedDate = null;
                // tOpenDate is always set above. So tRequiredDate is set whenever the priority has
                // a row with an integer value, and otherwise stays null.
                if (CallSheet.CalculatePriorityOffset(result.nPriority.GetValueOrDefault(), result.tOpenDate, ref requestedDate))
                    result.tRequiredDate = requestedDate;

                if (MetMobile.IsMobileInstance())
                {
                    var mobileConfig = MobileConfig.Retrieve(GuidHelper.KnownGuids.GuidMobileConfig);
                    MTLogger.Log($"MobileConfig: {mobileConfig != null}");

                    // On a mobile instance, a nonzero lReceivingOnSite in the mobile config forces
                    // on-site. A missing config leaves the asset's value.
                    if ((mobileConfig?.lReceivingOnSite ?? 0) != 0)
                        result.lOnSite = 1;
                }

                // Both fields receive the same facility, so a new call sheet starts with one
                // facility as both working facility and owning lab.
                if (nActiveFacilityUID != null)
                {
                    result.nWorkingFacilityUID = nActiveFacilityUID.Value;
                    result.nOwningLabUID = nActiveFacilityUID.Value;

                }
                else
                {
                    result.nWorkingFacilityUID = NorbetraUser.CurrentUser.ActiveFacility;
                    result.nOwningLabUID = NorbetraUser.CurrentUser.ActiveFacility;
                }
            }

            return result;
        }
        
        /// <summary>
        /// Returns true when the active service type named by cCallSheetType has lRecalled set;
        /// cServiceType is not consulted. Null names on either side compare as empty strings, so a
        /// call sheet with no type matches a service type with no name.
        /// </summary>
        private bool IsCalibration(CymeToDataContext db)
        {
            var service = db.ServiceTypes.Where(st => (st.cServiceName ?? String.Empty) == (this.cCallSheetType ?? String.Empty) && st.lActive != 0 && st.lDeleted == 0).FirstOrDefault();
            if (service != null && service.lRecalled != 0)
            {
                return true;
            }

            return false;
        }

        private void CheckFollowUpDate(ModelStateDictionary state)
        {
        }

        /// <summary>
        /// Links standard assets to this stored call sheet and ties each link to the sections
        /// listed for it in sectionsMap. An asset with an existing active link reuses it. Otherwise
        /// a new CallSheetStandardLink is inserted, dated by
        /// CallSheetHelper.GetStandardServiceAndDueDate, and nothing is inserted when that helper
        /// returns false. A null sectionsMap skips all section work.
        /// </summary>
        public void AddStandards(Guid[] nAssetUIDS, string sectionsMap)
        {
            if (nAssetUIDS == null)
                return;

            using (CymeToDataContext db = new CymeToDataContext())
            {
                MTLogger.Log($"Getting existing standards for {this.nCallSheetUID}...");

                // Existing active links for this call sheet are read once, before the loop; a null
                // call sheet id on a link is compared as the new-record sentinel.
                var links = db.CallSheetStandardLink
                    .Where(cssl => cssl.lActive != 0 && cssl.lDeleted == 0 && (cssl.nCallSheetUID ?? GuidHelper.KnownGuids.GuidNewRecord) == this.nCallSheetUID)
                    .ToList();

                MTLogger.Log($"Count: {links.Count()}");

                foreach (var nAssetUID in nAssetUIDS)
                {
                    // if the asset is the same, skip it.
                    if (nAssetUID == this.nAssetUID)
                    {
                        continue;
                    }

                    // Matches an existing link by asset id. If several links exist for one asset,
                    // whichever comes first is used.
                    var item = links.Where(w => (w.nAssetUID ?? GuidHelper.KnownGuids.GuidNewRecord) == nAssetUID).FirstOrDefault();

                    if (item != null)
                    {
                        
                        if(sectionsMap != null)
                        {
                            try { 
                                // The map is deserialized again for each asset. Any failure in
                                // this block is logged and processing moves to the next asset;
                                // section ties added before the failure stay in place.
                                SectionStandardsMapperDto mapper = SectionStandardsMapperDto.Deserialize(sectionsMap);

                                // Selects the sections whose AssetUids include this asset, so one
                                // asset can be tied to several sections.
                                var sectionStandards = mapper.Links.Where(x => x.AssetUids.Contains(nAssetUID)).ToList();

                                for (int i = 0; i < sectionStandards.Count();i++)
                                {
                                    var dto = sectionStandards[i];

                                    // no callsheetresultuid, skippy skippy skip...
                                    if (dto.CallSheetResultUid == Guid.Empty)
                                        continue;

                                    CallSheetResult res = CallSheetResult.Retrieve(dto.CallSheetResultUid);
                                    MTLogger.Log("Establishing standard reference for section " + res.cDescription + ".");
                                    // Adds the existing link's id to the section result as a
                                    // standard.
                                    res.AddStandard(item.nCallSheetStandardLinkUID);
                                }


                            }
                            catch (Exception e)
                            {
                                MTLogger.Log(e);
                            }
                        }

                        // An asset that already has a link is not re-dated or inserted again; only
                        // the section step runs for it.
                        continue;
                    }

                    DateTime? serviceDate = null;
                    DateTime? dueDate = null;
                    Guid? lastStandardCallSheetUID = null;
                    // The helper fills the two dates and the last standard call sheet id by ref. A
                    // false result skips this asset with no link or section change.
                    if (CallSheetHelper.GetStandardServiceAndDueDate(db, nAssetUID, this.nCallSheetUID, ref serviceDate, ref dueDate, ref lastStandardCallSheetUID))
                    {
                        var link = new CallSheetStandardLink()
                        {
                            nCallSheetUID = this.nCallSheetUID,
                            nAssetUID = nAssetUID,
                            tMaintNextDate = dueDate,
                            tMaintDate = serviceDate
                        };
                        
                        // nLastStandardCallSheetUID is set only when the helper returned a
                        // previous standard call sheet.
                        if (lastStandardCallSheetUID.HasValue) link.nLastStandardCallSheetUID = lastStandardCallSheetUID;

                        // The section step below reads link.nCallSheetStandardLinkUID after this
                        // insert.
                        link.Insert();

                        if (sectionsMap != null)
                        {
                            try
                            {
                                SectionStandardsMapperDto mapper = SectionStandardsMapperDto.Deserialize(sectionsMap);

                                var sectionStandards = mapper.Links.Where(x => x.AssetUids.Contains(nAssetUID)).ToList();

                                foreach (var dto in sectionStandards)
                                {
                                    // no callsheetresultuid, skippy skippy skip...
                                    if (dto.CallSheetResultUid == Guid.Empty)
                                        continue;

                                    CallSheetResult res = CallSheetResult.Retrieve(dto.CallSheetResultUid);
                                    MTLogger.Log("Establishing standard reference for section " + res.cDescription + ".");
                                    res.AddStandard(link.nCallSheetStandardLinkUID);
                                }


                            }
                            catch (Exception e)
                            {
                                // Section errors after the insert are only logged, so the new link
                                // remains even when the section ties fail.
                                MTLogger.Log(e);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Renders the call sheet's report and stores the output as cert files linked to this call
        /// sheet. The "Work Order - Cert Creation" setting picks the outputs: 1 for a PDF, 2 for a
        /// spreadsheet, 3 for both. Each new link becomes the current cert of its kind, and the
        /// current flag is cleared on older links of that kind. makePrivate marks the new links
        /// private.
        /// </summary>
        public void CreateCertFiles(bool lockedState, bool makePrivate = false)
        {
            MTLogger.Log("CreateCertFiles");
            MTLogger.Log($"  lockedState: {lockedState}");
            MTLogger.Log($"  makePrivate: {makePrivate}");

            MTLogger.Log("Getting system default for cert creation...");

            // The setting is trimmed, so " 3 " counts as 3.
            var setting = SystemDefault.GetValue("Work Order - Cert Creation", "0").Trim();

            // values 1, 2 and 3 are the only valid values for this default.  
            // If none of them is set, fall back to 1 when locking,
            // otherwise return.
            if (!(setting.Equals("1") || setting.Equals("2") || setting.Equals("3")))
            {
                if (lockedState)
                    setting = "1";
                else
                    return;
            }

            MTLogger.Log("Setting up report name...");

            // Files are named after the cert number when there is one, otherwise after the call
            // sheet number. Example: cert "C-10" gives "C-10.pdf" and "C-10.xls".
            string name = !string.IsNullOrWhiteSpace(this.cCertificationNumber) ? this.cCertificationNumber : this.cCallSheetNumber;
            // The call sheet's cCertFormat chooses the report; otherwise the "Work Order Report"
            // default is used. The extension check ignores case, so "Cert.RPT" is kept as is while
            // "Cert" becomes "Cert.rpt".
            string reportName = !string.IsNullOrWhiteSpace(this.cCertFormat) ? this.cCertFormat : SystemDefault.GetValue("Work Order Report", "Worksheet_UID.rpt").Trim();
            if (!reportName.EndsWith(".rpt", StringComparison.CurrentCultureIgnoreCase))
                reportName += ".rpt";

            MTLogger.Log("Report name: " + reportName);

            // Parameters shared by both outputs; Lab and Owner are added below as display strings.
            var parameters = new Dictionary<string, object>() {
                { "nCallSheetUID", this.nCallSheetUID },
                { "WebReport", 0 },
            };

            // defaultSetting is passed by ref to both address lookups and is not read anywhere
            // else in this method.
            int defaultSetting = 0;

            MTLogger.Log("Setting up the Lab parameter...");

            // Lab falls back from the working facility's shipping address string to the facility
            // name, and then to "N/A"; the null-conditional calls stop at a missing address or
            // facility.
            if (this.nWorkingFacilityUID == null)
                parameters.Add("Lab", "N/A");
            else
                parameters.Add("Lab", Address.GetAddressObject(this.nWorkingFacilityUID.Value, ref defaultSetting, "shipping")?.ToAddressString() ?? Facility.Retrieve(this.nWorkingFacilityUID.Value)?.cFacilityName ?? "N/A");

            MTLogger.Log("Setting up the Owner parameter...");

            // Owner uses the same fallback chain for nFacilityUID. It is a non-nullable Guid, so
            // no null check comes before the lookup.
            parameters.Add("Owner", Address.GetAddressObject(this.nFacilityUID, ref defaultSetting, "shipping")?.ToAddressString() ?? Facility.Retrieve(this.nFacilityUID)?.cFacilityName ?? "N/A");

            // PDF branch, for settings 1 and 3.
            if (setting.Equals("1") || setting.Equals("3"))
            {
                MTLogger.Log("Generating a PDF of the report...");

                // The report document is disposed when this using block ends, after the bytes have
                // been stored.
                using (var report = CrystalHelper.GetDocument(reportName))
                {
                    MTLogger.Log("Getting the PDF content...");

                    byte[] file = CrystalHelper.ReportToBytes(report, parameters);

                    MTLogger.Log("Checking the report content...");

                    // A null render result goes to MTLogger.LogAndThrow with the report error
                    // message key, before any File record is created.
                    if (file == null)
                        MTLogger.LogAndThrow(L.__("CRYSTAL_REPORT_DIDNOT_RETURN_EXPECTED_VALUE_MSG"));

                    // The merge attachment is looked up by the call sheet number, not by the cert
                    // name. Example: number "WO100" looks for "WO100_merge.pdf".
                    string mergeFileName = this.cCallSheetNumber + "_merge.pdf";

                    MTLogger.Log($"Looking for a merge PDF file attachment named {mergeFileName}...");

                    //see if there's a merge document;
                    using (var db = new CymeToDataContext())
                    {
                        // The join requires both the link and the file to be active and not
                        // deleted.
                        var mergeFile = (from csf in db.CallSheetFiles
                                         join f in db.Files on csf.nFileUID equals f.nFileUID
                                         where csf.nCallSheetUID == this.nCallSheetUID && csf.lActive != 0 && csf.lDeleted == 0 && f.cFileName == mergeFileName && f.lActive != 0 && f.lDeleted == 0
                                         select f).FirstOrDefault();
                        if (mergeFile == null)
                            MTLogger.Log("Merge PDF file attachment not found!");
                        else
                        {
                            MTLogger.Log("Merge PDF file attachment found!");
                            // Random names in the temp folder are used with a ".pdf" extension.
                            // No file is created until it is written, and the delete below removes them.
                            string tempFile1 = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".pdf"); //the original file
                            string tempFile2 = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".pdf"); //the merge file
                            string outFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".pdf"); //the result file

                            // Every step of the merge runs inside this try. An exception's message
                            // is passed on in the catch, and the finally removes the temp files in
                            // every case.
                            try
                            {

                                MTLogger.Log($"Writing cert file content to temporary file: {tempFile1}");

                                System.IO.File.WriteAllBytes(tempFile1, file); //write original file content to temp file

                                MTLogger.Log("Checking merge file content...");

                                // iFile is copied into a byte array; a null file body is reported
                                // with the empty-merge-PDF message key.
                                byte[] originalMergeFile = mergeFile.iFile?.ToArray();
                                if (originalMergeFile == null)
                                    MTLogger.LogAndThrow(L.__("MERGE_PDF_FILE_EMPTY_MSG"));

                                MTLogger.Log($"Writing merge file content to temporary file: {tempFile2}");

                                System.IO.File.WriteAllBytes(tempFile2, originalMergeFile); //write merge file content to temp file

                                MTLogger.Log($"Merging files into temporary output file: {outFile}");

                                // The rendered cert comes first and the merge PDF second in the
                                // output.
                                if (!Fluke.Calibration.Helpers.PdfHelper.MergePdfFiles(new List<string> { tempFile1, tempFile2 }, outFile))
                                    MTLogger.LogAndThrow(L.__("PDF_MERGE_FAILED_MSG"));

                                MTLogger.Log("Reading merged PDF file contents...");

                                // Only a successful merge replaces file; on any failure the catch
                                // runs instead.
                                file = System.IO.File.ReadAllBytes(outFile); //reset file to the result
                            }
                            catch (Exception e)
                            {
                                // Errors inside the merge are handed to MTLogger.LogAndThrow with
                                // their message text.
                                MTLogger.LogAndThrow(e.Message);
                            }
                            finally
                            {
                                // File.Delete does not throw for a path that does not exist, so a
                                // temp file that was never written causes no error. Any other
                                // delete error is only logged and does not affect the cert result.
                                try
                                {
                                    MTLogger.Log("Cleaning up...");

                                    System.IO.File.Delete(tempFile1);
                                    System.IO.File.Delete(tempFile2);
                                    System.IO.File.Delete(outFile);
                                }
                                catch (Exception e)
                                {
                                    MTLogger.Log(e);
                                }
                            }

                        }
                    }

                    MTLogger.Log($"Creating File record for the PDF...");

                    // File here is the model class, not System.IO.File; this method writes
                    // System.IO.File out in full wherever it means the file system.
                    File certFile = new File();
                    System.Guid fileUID = KnownGuids.GuidNewRecord; //ensure 'update' DOES NOT occur

                    certFile.iFile = file;
                    certFile.cFileName = $"{name}.pdf";
                    certFile.cFileType = "Work Order";

                    MTLogger.Log($"Inserting File record...");

                    // The key returned by Insert is used for the link and also to exclude the new
                    // file when the old current flags are cleared.
                    fileUID = certFile.Insert();

                    MTLogger.Log($"Creating link to File record...");

                    // Link flags use -1 for set and 0 for clear. lCertExport 0 marks this as the
                    // PDF cert rather than the spreadsheet.
                    var csFile = new CallSheetFile()
                    {
                        nCallSheetUID = this.nCallSheetUID,
                        nFileUID = fileUID,
                        lPrivate = makePrivate ? -1 : 0,
                        lCert = -1,
                        lCertCurrent = -1,
                        lCertExport = 0
                    };

                    MTLogger.Log($"Inserting link record...");

                    csFile.Insert();

                    MTLogger.Log($"Clearing 'current' flag from all files except the new PDF...");

                    //clear cert/current from other values
                    using (var db = new CymeToDataContext())
                    {
                        // Clears lCertCurrent on every other active PDF cert link of this call
                        // sheet, so the new link is the current PDF; spreadsheet links are left
                        // alone. Each row is saved with its own Update call.
                        var other = db.CallSheetFiles.Where(csf => csf.nCallSheetUID == this.nCallSheetUID && csf.lCert != 0 && csf.lCertExport == 0 && csf.lCertCurrent != 0 && csf.nFileUID != fileUID && csf.lActive != 0 && csf.lDeleted == 0).ToList();

                        foreach (var item in other)
                        {
                            item.lCertCurrent = 0;
                            item.Update();
                        }
                    }
                }
            }

            // Spreadsheet branch, for settings 2 and 3. With setting 3 it runs after the PDF
            // branch and renders the report a second time.
            if (setting.Equals("2") || setting.Equals("3"))
            {
                MTLogger.Log("Generating a CSV of the report...");

                using (var report = CrystalHelper.GetDocument(reportName))
                {
                    MTLogger.Log("Getting the CSV content...");

                    // ReportToBytesForExcel renders the same report with the same parameters, and
                    // the result is stored under a .xls name.
                    byte[] file = CrystalHelper.ReportToBytesForExcel(report, parameters);

                    MTLogger.Log("Checking the report content...");

                    if (file == null)
                        MTLogger.LogAndThrow(L.__("CRYSTAL_REPORT_DIDNOT_RETURN_EXPECTED_VALUE_MSG"));

                    MTLogger.Log($"Creating File record for the CSV...");

                    File f = new File();
                    System.Guid fileUID = KnownGuids.GuidNewRecord; //ensure 'update' DOES NOT occur

                    f.iFile = file;
                    f.cFileName = $"{name}.xls";
                    f.cFileType = "Work Order";

                    MTLogger.Log($"Inserting File record...");

                    fileUID = f.Insert();

                    MTLogger.Log($"Creating link to File record...");

                    // lCertExport -1 marks this link as the exported spreadsheet cert, which is
                    // what the clearing query below keys on.
                    var csFile = new CallSheetFile()
                    {
                        nCallSheetUID = this.nCallSheetUID,
                        nFileUID = fileUID,
                        lPrivate = makePrivate ? -1 : 0,
                        lCert = -1,
                        lCertCurrent = -1,
                        lCertExport = -1

                    };

                    MTLogger.Log($"Inserting link record...");

                    csFile.Insert();

                    MTLogger.Log($"Clearing 'current' flag from all files except the new CSV...");

                    using (var db = new CymeToDataContext())
                    {
                        // Mirror of the PDF clearing step, limited to links that have lCertExport
                        // set.
                        var other = db.CallSheetFiles.Where(w => w.lActive != 0 && w.lDeleted == 0 && w.nCallSheetUID == this.nCallSheetUID &&
                        w.lCert != 0 && w.lCertExport != 0 && w.lCertCurrent != 0 && w.nFileUID != fileUID).ToList();

                        foreach (var csf in other)
                        {
                            csf.lCertCurrent = 0;
                            csf.Update();
                        }
                    }

                }
            }

            // Runs after both branches. It is not reached when an invalid setting caused the early
            // return because lockedState was false.
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetFiles");
        }

        #endregion

        #endregion

        #region CRUD Data Access Methods using Stored Procedures

        /// <summary>
        /// Table name for generic code; CreateCallSheet also matches it against ComboData.cModel.
        /// Both JSON serializers skip it.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get { return "CallSheets"; }
        }

        /// <summary>
        /// Key column name, matching the nCallSheetUID column and the DataServiceKey attribute.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nCallSheetUID"; }
        }

        /// <summary>
        /// Exposes the key through the base type; before Insert it is the new-record sentinel.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        public override Guid PrimaryKey
        {
            get { return nCallSheetUID; }
        }

        /// <summary>
        /// Runs the retrieve procedure and returns the first row, or null when the id matches none.
        /// The caller's context stays open.
        /// </summary>
        internal static CallSheet Retrieve(Guid id, CymeToDataContext db)
        {
            return db.spl_CallSheets_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Opens a context just for this lookup and disposes it when the method returns.
        /// </summary>
        public static CallSheet Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return CallSheet.Retrieve(id, db);
            }
        }

        internal static IQueryable<CallSheet> GetList(bool includeInactive, CymeToDataContext db)
        {
            // ToList runs the procedure at once, so the returned IQueryable queries an in-memory
            // list and stays usable after the public overload disposes its context.
            // includeInactive is passed to the procedure as 1 or 0.
            return db.spl_CallSheets_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IQueryable<CallSheet> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return CallSheet.GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// Queries the mapped table directly rather than a procedure. Without includeInactive, only
        /// rows with lDeleted 0 and a nonzero lActive are returned, and ToList loads the rows
        /// before returning.
        /// </summary>
        internal static IEnumerable<CallSheet> GetList(Expression<Func<CallSheet, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if (includeInactive)
            {
                var query = db.CallSheets.Where(predicate).Select(ob => ob);
                return query.ToList<CallSheet>();
            }
            else
            {
                var query = db.CallSheets.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return query.ToList<CallSheet>();
            }
        }

        /// <summary>
        /// Overload that creates its own context; the list is built before the context is disposed.
        /// </summary>
        public static IEnumerable<CallSheet> GetList(Expression<Func<CallSheet, bool>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return CallSheet.GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Stamps the add control fields, then inserts through the procedure. It passes every
        /// column value except the key, the update user and facility, and the time columns. The new
        /// key comes back in iResult and replaces the sentinel in nCallSheetUID.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.AddStamp);

            // iResult starts as the sentinel. If the procedure leaves it null, .Value below throws
            // InvalidOperationException.
            Guid? iResult = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_CallSheets_INSERT(this.nGroupUID, this.nAssetUID, this.nTypeUID, this.nFacilityUID, this.nDepartmentUID, this.nWorkingFacilityUID, this.nOwningLabUID, this.nCategoryUID, this.nSubCategoryUID, this.nProcedureUID, this.nTypeProcedureDefaultUID, this.nAssignedTechUID, this.nTechnicianUID, this.nQCApprovedByUID, this.nTechnicianApprovedByUID, this.nReturnedByUID, this.nSubContractorUID, this.nJobNumberUID, this.nCalendarUID, this.nInvoiceUID, this.nCallSheetAttributeUID, this.nSubContHours, this.nSubContCost, this.nSubContLabCost, this.nCost, this.nAllocated, this.nAllocatedParts, this.cContactInfo, this.cInitialCondition, this.cServiceReason, this.cCallSheetType, this.cStickerType, this.cCallSheetStatus, this.cCallSheetNumber, this.cCertificationNumber, this.cInterval, this.cIntervalUOM, this.cTemperature, this.cTemperatureUOM, this.cHumidity, this.cHumidityUOM, this.cPressure, this.cPressureUOM, this.cLocation, this.cArea, this.cCertFormat, this.cWorkOrderResults, this.cReturnedTo, this.tOpenDate, this.tRequiredDate, this.tDelayDate, this.tMaintDate, this.tMaintNextDate, this.tQCApprovedDate, this.tTechnicianApprovedDate, this.tClosedDate, this.tReturnedDate, this.nQuantity, this.nPriority, this.nTechnicianPriority, this.nRevision, this.lExpedite, this.lISOCert, this.lOnSite, this.lReturnNoMaint, this.lSubContracted, this.lOOT, this.lClosed, this.lDelayed, this.lCancelled, this.lOptional1, this.lOptional2, this.mCallSheetNotes, this.mAccuracyNotes, this.mUncertaintyNotes, this.mSubContractorNotes, this.mOOTNotes, this.mStickerNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref iResult);
            this.nCallSheetUID = iResult.Value;
            return (Guid)iResult;
        }

        /// <summary>
        /// Stamps the update control fields, then saves the columns through the update procedure
        /// keyed by nCallSheetUID, sending the update user and facility instead of the add pair. It
        /// returns true without checking a procedure result.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_CallSheets_UPDATE(this.nCallSheetUID, this.nGroupUID, this.nAssetUID, this.nTypeUID, this.nFacilityUID, this.nDepartmentUID, this.nWorkingFacilityUID, this.nOwningLabUID, this.nCategoryUID, this.nSubCategoryUID, this.nProcedureUID, this.nTypeProcedureDefaultUID, this.nAssignedTechUID, this.nTechnicianUID, this.nQCApprovedByUID, this.nTechnicianApprovedByUID, this.nReturnedByUID, this.nSubContractorUID, this.nJobNumberUID, this.nCalendarUID, this.nInvoiceUID, this.nCallSheetAttributeUID, this.nSubContHours, this.nSubContCost, this.nSubContLabCost, this.nCost, this.nAllocated, this.nAllocatedParts, this.cContactInfo, this.cInitialCondition, this.cServiceReason, this.cCallSheetType, this.cStickerType, this.cCallSheetStatus, this.cCallSheetNumber, this.cCertificationNumber, this.cInterval, this.cIntervalUOM, this.cTemperature, this.cTemperatureUOM, this.cHumidity, this.cHumidityUOM, this.cPressure, this.cPressureUOM, this.cLocation, this.cArea, this.cCertFormat, this.cWorkOrderResults, this.cReturnedTo, this.tOpenDate, this.tRequiredDate, this.tDelayDate, this.tMaintDate, this.tMaintNextDate, this.tQCApprovedDate, this.tTechnicianApprovedDate, this.tClosedDate, this.tReturnedDate, this.nQuantity, this.nPriority, this.nTechnicianPriority, this.nRevision, this.lExpedite, this.lISOCert, this.lOnSite, this.lReturnNoMaint, this.lSubContracted, this.lOOT, this.lClosed, this.lDelayed, this.lCancelled, this.lOptional1, this.lOptional2, this.mCallSheetNotes, this.mAccuracyNotes, this.mUncertaintyNotes, this.mSubContractorNotes, this.mOOTNotes, this.mStickerNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);

            return true;
        }

        /// <summary>
        /// Calls the delete procedure with the key and the update user and facility, and returns
        /// the procedure's byte status. Control fields are not stamped first, so the values the
        /// instance already holds are passed. The cast throws if the status comes back null.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            byte? iResult = 0;
            db.spl_CallSheets_DELETE(this.nCallSheetUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref iResult);
            return (byte)iResult;
        }
        #endregion


        #region Column Mapping

        /// <summary>
        /// Primary key. Like every column property here, its setter does nothing for an equal value
        /// and otherwise raises SendPropertyChanging before the change and SendPropertyChanged
        /// after it, so LINQ to SQL change tracking sees only real edits. UpdateCheck.Never leaves
        /// the key out of optimistic concurrency checks.
        /// </summary>
        [Column(Storage = "_nCallSheetUID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public System.Guid nCallSheetUID
        {
            get
            {
                return this._nCallSheetUID;
            }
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

        /// <summary>
        /// Nullable group id; unlike most id columns here, it carries no ForeignKey attribute.
        /// </summary>
        [Column(Storage = "_nGroupUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        public System.Nullable<System.Guid> nGroupUID
        {
            get
            {
                return this._nGroupUID;
            }
            set
            {
                if ((this._nGroupUID != value))
                {
                    this.SendPropertyChanging();
                    this._nGroupUID = value;
                    this.SendPropertyChanged("nGroupUID");
                }
            }
        }

        /// <summary>
        /// Required asset id; the ForeignKey attribute names the Assets table and its nAssetUID
        /// column. CreateCallSheet copies it from the retrieved asset, and AddStandards skips this
        /// asset.
        /// </summary>
        [Column(Storage = "_nAssetUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [ForeignKey("Asset", "Assets", "nAssetUID")]
        [Required]
        public System.Guid nAssetUID
        {
            get
            {
                return this._nAssetUID;
            }
            set
            {
                if ((this._nAssetUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAssetUID = value;
                    this.SendPropertyChanged("nAssetUID");
                }
            }
        }

        /// <summary>
        /// Required type id. CreateCallSheet takes it from the asset and passes it to the default
        /// procedure lookup.
        /// </summary>
        [Column(Storage = "_nTypeUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [ForeignKey("Type", "Types", "nTypeUID")]
        [Required]
        public System.Guid nTypeUID
        {
            get
            {
                return this._nTypeUID;
            }
            set
            {
                if ((this._nTypeUID != value))
                {
                    this.SendPropertyChanging();
                    this._nTypeUID = value;
                    this.SendPropertyChanged("nTypeUID");
                }
            }
        }

        /// <summary>
        /// Required facility id copied from the asset. CalculateNextMaintenance reads this
        /// facility's cDistrict rule, and CreateCertFiles builds the Owner parameter from it.
        /// </summary>
        [Column(Storage = "_nFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Required]
        public System.Guid nFacilityUID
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
        /// The department is stored as a row in Facilities, as the ForeignKey attribute shows.
        /// </summary>
        [Column(Storage = "_nDepartmentUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public System.Nullable<System.Guid> nDepartmentUID
        {
            get
            {
                return this._nDepartmentUID;
            }
            set
            {
                if ((this._nDepartmentUID != value))
                {
                    this.SendPropertyChanging();
                    this._nDepartmentUID = value;
                    this.SendPropertyChanged("nDepartmentUID");
                }
            }
        }

        /// <summary>
        /// Working facility, also a Facilities row. CreateCertFiles turns it into the Lab parameter
        /// and uses "N/A" when it is null.
        /// </summary>
        [Column(Storage = "_nWorkingFacilityUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public System.Nullable<System.Guid> nWorkingFacilityUID
        {
            get
            {
                return this._nWorkingFacilityUID;
            }
            set
            {
                if ((this._nWorkingFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nWorkingFacilityUID = value;
                    this.SendPropertyChanged("nWorkingFacilityUID");
                }
            }
        }

        /// <summary>
        /// Owning lab, another Facilities row; CreateCallSheet sets it to the same facility as
        /// nWorkingFacilityUID.
        /// </summary>
        [Column(Storage = "_nOwningLabUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public System.Nullable<System.Guid> nOwningLabUID
        {
            get
            {
                return this._nOwningLabUID;
            }
            set
            {
                if ((this._nOwningLabUID != value))
                {
                    this.SendPropertyChanging();
                    this._nOwningLabUID = value;
                    this.SendPropertyChanged("nOwningLabUID");
                }
            }
        }

        /// <summary>
        /// Category id pointing at the Category table's nCategoryUID.
        /// </summary>
        [Column(Storage = "_nCategoryUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("Category", "Category", "nCategoryUID")]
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

        [Column(Storage = "_nSubCategoryUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("SubCategory", "SubCategory", "nSubCategoryUID")]
        public System.Nullable<System.Guid> nSubCategoryUID
        {
            get
            {
                return this._nSubCategoryUID;
            }
            set
            {
                if ((this._nSubCategoryUID != value))
                {
                    this.SendPropertyChanging();
                    this._nSubCategoryUID = value;
                    this.SendPropertyChanged("nSubCategoryUID");
                }
            }
        }

        [Column(Storage = "_nProcedureUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("Procedure", "Procedures", "nProcedureUID")]
        public System.Nullable<System.Guid> nProcedureUID
        {
            get
            {
                return this._nProcedureUID;
            }
            set
            {
                if ((this._nProcedureUID != value))
                {
                    this.SendPropertyChanging();
                    this._nProcedureUID = value;
                    this.SendPropertyChanged("nProcedureUID");
                }
            }
        }

        /// <summary>
        /// Type-procedure default id. CreateCallSheet fills it from the default procedure lookup,
        /// and ValidateClosedCallsheet checks it before allowing a close.
        /// </summary>
        [Column(Storage = "_nTypeProcedureDefaultUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("TypeProcedureDefault", "TypeProcedureDefaults", "nTypeProcedureDefaultUID")]
        public System.Nullable<System.Guid> nTypeProcedureDefaultUID
        {
            get
            {
                return this._nTypeProcedureDefaultUID;
            }
            set
            {
                if ((this._nTypeProcedureDefaultUID != value))
                {
                    this.SendPropertyChanging();
                    this._nTypeProcedureDefaultUID = value;
                    this.SendPropertyChanged("nTypeProcedureDefaultUID");
                }
            }
        }

        /// <summary>
        /// This and the four user id columns after it all point at Users.nUserUID.
        /// </summary>
        [Column(Storage = "_nAssignedTechUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("User", "Users", "nUserUID")]
        public System.Nullable<System.Guid> nAssignedTechUID
        {
            get
            {
                return this._nAssignedTechUID;
            }
            set
            {
                if ((this._nAssignedTechUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAssignedTechUID = value;
                    this.SendPropertyChanged("nAssignedTechUID");
                }
            }
        }

        [Column(Storage = "_nTechnicianUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("User", "Users", "nUserUID")]
        public System.Nullable<System.Guid> nTechnicianUID
        {
            get
            {
                return this._nTechnicianUID;
            }
            set
            {
                if ((this._nTechnicianUID != value))
                {
                    this.SendPropertyChanging();
                    this._nTechnicianUID = value;
                    this.SendPropertyChanged("nTechnicianUID");
                }
            }
        }

        [Column(Storage = "_nQCApprovedByUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("User", "Users", "nUserUID")]
        public System.Nullable<System.Guid> nQCApprovedByUID
        {
            get
            {
                return this._nQCApprovedByUID;
            }
            set
            {
                if ((this._nQCApprovedByUID != value))
                {
                    this.SendPropertyChanging();
                    this._nQCApprovedByUID = value;
                    this.SendPropertyChanged("nQCApprovedByUID");
                }
            }
        }

        [Column(Storage = "_nTechnicianApprovedByUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("User", "Users", "nUserUID")]
        public System.Nullable<System.Guid> nTechnicianApprovedByUID
        {
            get
            {
                return this._nTechnicianApprovedByUID;
            }
            set
            {
                if ((this._nTechnicianApprovedByUID != value))
                {
                    this.SendPropertyChanging();
                    this._nTechnicianApprovedByUID = value;
                    this.SendPropertyChanged("nTechnicianApprovedByUID");
                }
            }
        }

        [Column(Storage = "_nReturnedByUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("User", "Users", "nUserUID")]
        public System.Nullable<System.Guid> nReturnedByUID
        {
            get
            {
                return this._nReturnedByUID;
            }
            set
            {
                if ((this._nReturnedByUID != value))
                {
                    this.SendPropertyChanging();
                    this._nReturnedByUID = value;
                    this.SendPropertyChanged("nReturnedByUID");
                }
            }
        }

        /// <summary>
        /// Subcontractor, stored as a Facilities row like the department and the labs.
        /// </summary>
        [Column(Storage = "_nSubContractorUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public System.Nullable<System.Guid> nSubContractorUID
        {
            get
            {
                return this._nSubContractorUID;
            }
            set
            {
                if ((this._nSubContractorUID != value))
                {
                    this.SendPropertyChanging();
                    this._nSubContractorUID = value;
                    this.SendPropertyChanged("nSubContractorUID");
                }
            }
        }

        /// <summary>
        /// Job number id. Validate requires it while Funding is active, ValidateClosedCallsheet
        /// reads its lLevelOfEffort, and CreateCallSheet fills it from the facility's default link.
        /// </summary>
        [Column(Storage = "_nJobNumberUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("JobNumber", "JobNumbers", "nJobNumberUID")]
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
        /// Calendar id pointing at the Calendar table's nCalendarUID.
        /// </summary>
        [Column(Storage = "_nCalendarUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("Calendar", "Calendar", "nCalendarUID")]
        public System.Nullable<System.Guid> nCalendarUID
        {
            get
            {
                return this._nCalendarUID;
            }
            set
            {
                if ((this._nCalendarUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCalendarUID = value;
                    this.SendPropertyChanged("nCalendarUID");
                }
            }
        }

        [Column(Storage = "_nInvoiceUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("Invoice", "Invoices", "nInvoiceUID")]
        public System.Nullable<System.Guid> nInvoiceUID
        {
            get
            {
                return this._nInvoiceUID;
            }
            set
            {
                if ((this._nInvoiceUID != value))
                {
                    this.SendPropertyChanging();
                    this._nInvoiceUID = value;
                    this.SendPropertyChanged("nInvoiceUID");
                }
            }
        }

        [Column(Storage = "_nCallSheetAttributeUID", DbType = "UniqueIdentifier", CanBeNull = true)]
        [ForeignKey("CallSheetAttribute", "CallSheetAttributes", "nCallSheetAttributeUID")]
        public System.Nullable<System.Guid> nCallSheetAttributeUID
        {
            get
            {
                return this._nCallSheetAttributeUID;
            }
            set
            {
                if ((this._nCallSheetAttributeUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCallSheetAttributeUID = value;
                    this.SendPropertyChanged("nCallSheetAttributeUID");
                }
            }
        }

        /// <summary>
        /// Nullable Decimal(18,2) column; null and 0 remain distinct values.
        /// </summary>
        [Column(Storage = "_nSubContHours", DbType = "Decimal(18,2)", CanBeNull = true)]
        public System.Nullable<decimal> nSubContHours
        {
            get
            {
                return this._nSubContHours;
            }
            set
            {
                if ((this._nSubContHours != value))
                {
                    this.SendPropertyChanging();
                    this._nSubContHours = value;
                    this.SendPropertyChanged("nSubContHours");
                }
            }
        }

        [Column(Storage = "_nSubContCost", DbType = "Decimal(18,2)", CanBeNull = true)]
        public System.Nullable<decimal> nSubContCost
        {
            get
            {
                return this._nSubContCost;
            }
            set
            {
                if ((this._nSubContCost != value))
                {
                    this.SendPropertyChanging();
                    this._nSubContCost = value;
                    this.SendPropertyChanged("nSubContCost");
                }
            }
        }

        [Column(Storage = "_nSubContLabCost", DbType = "Decimal(18,2)", CanBeNull = true)]
        public System.Nullable<decimal> nSubContLabCost
        {
            get
            {
                return this._nSubContLabCost;
            }
            set
            {
                if ((this._nSubContLabCost != value))
                {
                    this.SendPropertyChanging();
                    this._nSubContLabCost = value;
                    this.SendPropertyChanged("nSubContLabCost");
                }
            }
        }

        /// <summary>
        /// Declared as Decimal?, which is the same type as the Nullable&lt;decimal&gt; used by the
        /// other amount columns.
        /// </summary>
        [Column(Storage = "_nCost", DbType = "Decimal(18,2)", CanBeNull = true)]
        public Decimal? nCost
        {
            get
            {
                return this._nCost;
            }
            set
            {
                if ((this._nCost != value))
                {
                    this.SendPropertyChanging();
                    this._nCost = value;
                    this.SendPropertyChanged("nCost");
                }
            }
        }

        [Column(Storage = "_nAllocated", DbType = "Decimal(18,2)", CanBeNull = true)]
        public System.Nullable<decimal> nAllocated
        {
            get
            {
                return this._nAllocated;
            }
            set
            {
                if ((this._nAllocated != value))
                {
                    this.SendPropertyChanging();
                    this._nAllocated = value;
                    this.SendPropertyChanged("nAllocated");
                }
            }
        }

        [Column(Storage = "_nAllocatedParts", DbType = "Decimal(18,2)", CanBeNull = true)]
        public System.Nullable<decimal> nAllocatedParts
        {
            get
            {
                return this._nAllocatedParts;
            }
            set
            {
                if ((this._nAllocatedParts != value))
                {
                    this.SendPropertyChanging();
                    this._nAllocatedParts = value;
                    this.SendPropertyChanged("nAllocatedParts");
                }
            }
        }

        /// <summary>
        /// NVarChar(50) column with a matching StringLength(50) check.
        /// </summary>
        [Column(Storage = "_cContactInfo", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cContactInfo
        {
            get
            {
                return this._cContactInfo;
            }
            set
            {
                if ((this._cContactInfo != value))
                {
                    this.SendPropertyChanging();
                    this._cContactInfo = value;
                    this.SendPropertyChanged("cContactInfo");
                }
            }
        }

        [Column(Storage = "_cInitialCondition", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cInitialCondition
        {
            get
            {
                return this._cInitialCondition;
            }
            set
            {
                if ((this._cInitialCondition != value))
                {
                    this.SendPropertyChanging();
                    this._cInitialCondition = value;
                    this.SendPropertyChanged("cInitialCondition");
                }
            }
        }

        [Column(Storage = "_cServiceReason", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cServiceReason
        {
            get
            {
                return this._cServiceReason;
            }
            set
            {
                if ((this._cServiceReason != value))
                {
                    this.SendPropertyChanging();
                    this._cServiceReason = value;
                    this.SendPropertyChanged("cServiceReason");
                }
            }
        }

        /// <summary>
        /// Holds a service type name, not an id. ExecuteCertLogic and IsCalibration compare it with
        /// ServiceTypes.cServiceName.
        /// </summary>
        [Column(Storage = "_cCallSheetType", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cCallSheetType
        {
            get
            {
                return this._cCallSheetType;
            }
            set
            {
                if ((this._cCallSheetType != value))
                {
                    this.SendPropertyChanging();
                    this._cCallSheetType = value;
                    this.SendPropertyChanged("cCallSheetType");
                }
            }
        }

        [Column(Storage = "_cStickerType", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cStickerType
        {
            get
            {
                return this._cStickerType;
            }
            set
            {
                if ((this._cStickerType != value))
                {
                    this.SendPropertyChanging();
                    this._cStickerType = value;
                    this.SendPropertyChanged("cStickerType");
                }
            }
        }

        /// <summary>
        /// Status text that IsClosed and IsComplete read case-insensitively.
        /// </summary>
        [Column(Storage = "_cCallSheetStatus", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cCallSheetStatus
        {
            get
            {
                return this._cCallSheetStatus;
            }
            set
            {
                if ((this._cCallSheetStatus != value))
                {
                    this.SendPropertyChanging();
                    this._cCallSheetStatus = value;
                    this.SendPropertyChanged("cCallSheetStatus");
                }
            }
        }

        /// <summary>
        /// Produced by GenerateCallSheetNumber. It also names the merge PDF attachment, and it
        /// names the cert files when cCertificationNumber is blank.
        /// </summary>
        [Column(Storage = "_cCallSheetNumber", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cCallSheetNumber
        {
            get
            {
                return this._cCallSheetNumber;
            }
            set
            {
                if ((this._cCallSheetNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cCallSheetNumber = value;
                    this.SendPropertyChanged("cCallSheetNumber");
                }
            }
        }

        /// <summary>
        /// Maintained by ExecuteCertLogic during Validate, including any revision suffix; it names
        /// the cert files when set.
        /// </summary>
        [Column(Storage = "_cCertificationNumber", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cCertificationNumber
        {
            get
            {
                return this._cCertificationNumber;
            }
            set
            {
                if ((this._cCertificationNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cCertificationNumber = value;
                    this.SendPropertyChanged("cCertificationNumber");
                }
            }
        }

        /// <summary>
        /// Interval as text, parsed as a float in CalculateNextMaintenance. The exact text "0"
        /// together with UOM "None" lets a closed recall call sheet skip the due date.
        /// </summary>
        [Column(Storage = "_cInterval", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cInterval
        {
            get
            {
                return this._cInterval;
            }
            set
            {
                if ((this._cInterval != value))
                {
                    this.SendPropertyChanging();
                    this._cInterval = value;
                    this.SendPropertyChanged("cInterval");
                }
            }
        }

        /// <summary>
        /// Unit for cInterval. CalculateNextMaintenance accepts days, weeks, months and years or
        /// their first letters in any case, and returns null for any other unit.
        /// </summary>
        [Column(Storage = "_cIntervalUOM", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cIntervalUOM
        {
            get
            {
                return this._cIntervalUOM;
            }
            set
            {
                if ((this._cIntervalUOM != value))
                {
                    this.SendPropertyChanging();
                    this._cIntervalUOM = value;
                    this.SendPropertyChanged("cIntervalUOM");
                }
            }
        }

        [Column(Storage = "_cTemperature", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cTemperature
        {
            get
            {
                return this._cTemperature;
            }
            set
            {
                if ((this._cTemperature != value))
                {
                    this.SendPropertyChanging();
                    this._cTemperature = value;
                    this.SendPropertyChanged("cTemperature");
                }
            }
        }

        [Column(Storage = "_cTemperatureUOM", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cTemperatureUOM
        {
            get
            {
                return this._cTemperatureUOM;
            }
            set
            {
                if ((this._cTemperatureUOM != value))
                {
                    this.SendPropertyChanging();
                    this._cTemperatureUOM = value;
                    this.SendPropertyChanged("cTemperatureUOM");
                }
            }
        }

        [Column(Storage = "_cHumidity", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cHumidity
        {
            get
            {
                return this._cHumidity;
            }
            set
            {
                if ((this._cHumidity != value))
                {
                    this.SendPropertyChanging();
                    this._cHumidity = value;
                    this.SendPropertyChanged("cHumidity");
                }
            }
        }

        [Column(Storage = "_cHumidityUOM", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cHumidityUOM
        {
            get
            {
                return this._cHumidityUOM;
            }
            set
            {
                if ((this._cHumidityUOM != value))
                {
                    this.SendPropertyChanging();
                    this._cHumidityUOM = value;
                    this.SendPropertyChanged("cHumidityUOM");
                }
            }
        }

        [Column(Storage = "_cPressure", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cPressure
        {
            get
            {
                return this._cPressure;
            }
            set
            {
                if ((this._cPressure != value))
                {
                    this.SendPropertyChanging();
                    this._cPressure = value;
                    this.SendPropertyChanged("cPressure");
                }
            }
        }

        [Column(Storage = "_cPressureUOM", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cPressureUOM
        {
            get
            {
                return this._cPressureUOM;
            }
            set
            {
                if ((this._cPressureUOM != value))
                {
                    this.SendPropertyChanging();
                    this._cPressureUOM = value;
                    this.SendPropertyChanged("cPressureUOM");
                }
            }
        }

        [Column(Storage = "_cLocation", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cLocation
        {
            get
            {
                return this._cLocation;
            }
            set
            {
                if ((this._cLocation != value))
                {
                    this.SendPropertyChanging();
                    this._cLocation = value;
                    this.SendPropertyChanged("cLocation");
                }
            }
        }

        [Column(Storage = "_cArea", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cArea
        {
            get
            {
                return this._cArea;
            }
            set
            {
                if ((this._cArea != value))
                {
                    this.SendPropertyChanging();
                    this._cArea = value;
                    this.SendPropertyChanged("cArea");
                }
            }
        }

        /// <summary>
        /// Report file name used by CreateCertFiles, with ".rpt" added when it is missing.
        /// CreateCallSheet copies it from the type-procedure default when that default has a value.
        /// </summary>
        [Column(Storage = "_cCertFormat", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cCertFormat
        {
            get
            {
                return this._cCertFormat;
            }
            set
            {
                if ((this._cCertFormat != value))
                {
                    this.SendPropertyChanging();
                    this._cCertFormat = value;
                    this.SendPropertyChanged("cCertFormat");
                }
            }
        }

        [Column(Storage = "_cWorkOrderResults", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cWorkOrderResults
        {
            get
            {
                return this._cWorkOrderResults;
            }
            set
            {
                if ((this._cWorkOrderResults != value))
                {
                    this.SendPropertyChanging();
                    this._cWorkOrderResults = value;
                    this.SendPropertyChanged("cWorkOrderResults");
                }
            }
        }

        /// <summary>
        /// The only short text column with a 150-character limit.
        /// </summary>
        [Column(Storage = "_cReturnedTo", DbType = "NVarChar(150)", CanBeNull = true)]
        [StringLength(150)]
        public string cReturnedTo
        {
            get
            {
                return this._cReturnedTo;
            }
            set
            {
                if ((this._cReturnedTo != value))
                {
                    this.SendPropertyChanging();
                    this._cReturnedTo = value;
                    this.SendPropertyChanged("cReturnedTo");
                }
            }
        }

        /// <summary>
        /// Set to UTC now by CreateCallSheet and used as the start for the priority offset.
        /// </summary>
        [Column(Storage = "_tOpenDate", DbType = "DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tOpenDate
        {
            get
            {
                return this._tOpenDate;
            }
            set
            {
                if ((this._tOpenDate != value))
                {
                    this.SendPropertyChanging();
                    this._tOpenDate = value;
                    this.SendPropertyChanged("tOpenDate");
                }
            }
        }

        /// <summary>
        /// Open date plus the priority's configured days, when CreateCallSheet finds an integer
        /// priority row.
        /// </summary>
        [Column(Storage = "_tRequiredDate", DbType = "DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tRequiredDate
        {
            get
            {
                return this._tRequiredDate;
            }
            set
            {
                if ((this._tRequiredDate != value))
                {
                    this.SendPropertyChanging();
                    this._tRequiredDate = value;
                    this.SendPropertyChanged("tRequiredDate");
                }
            }
        }

        [Column(Storage = "_tDelayDate", DbType = "DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tDelayDate
        {
            get
            {
                return this._tDelayDate;
            }
            set
            {
                if ((this._tDelayDate != value))
                {
                    this.SendPropertyChanging();
                    this._tDelayDate = value;
                    this.SendPropertyChanged("tDelayDate");
                }
            }
        }

        /// <summary>
        /// Service date. It must not fall on a future local day, and it is required to close unless
        /// the record is cancelled, returned without maintenance or delayed.
        /// </summary>
        [Column(Storage = "_tMaintDate", DbType = "DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tMaintDate
        {
            get
            {
                return this._tMaintDate;
            }
            set
            {
                if ((this._tMaintDate != value))
                {
                    this.SendPropertyChanging();
                    this._tMaintDate = value;
                    this.SendPropertyChanged("tMaintDate");
                }
            }
        }

        /// <summary>
        /// Due date. It must not fall on an earlier local day than tMaintDate, and
        /// CalculateNextMaintenance produces candidate values for it.
        /// </summary>
        [Column(Storage = "_tMaintNextDate", DbType = "DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tMaintNextDate
        {
            get
            {
                return this._tMaintNextDate;
            }
            set
            {
                if ((this._tMaintNextDate != value))
                {
                    this.SendPropertyChanging();
                    this._tMaintNextDate = value;
                    this.SendPropertyChanged("tMaintNextDate");
                }
            }
        }

        [Column(Storage = "_tQCApprovedDate", DbType = "DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tQCApprovedDate
        {
            get
            {
                return this._tQCApprovedDate;
            }
            set
            {
                if ((this._tQCApprovedDate != value))
                {
                    this.SendPropertyChanging();
                    this._tQCApprovedDate = value;
                    this.SendPropertyChanged("tQCApprovedDate");
                }
            }
        }

        [Column(Storage = "_tTechnicianApprovedDate", DbType = "DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tTechnicianApprovedDate
        {
            get
            {
                return this._tTechnicianApprovedDate;
            }
            set
            {
                if ((this._tTechnicianApprovedDate != value))
                {
                    this.SendPropertyChanging();
                    this._tTechnicianApprovedDate = value;
                    this.SendPropertyChanged("tTechnicianApprovedDate");
                }
            }
        }

        [Column(Storage = "_tClosedDate", DbType = "DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tClosedDate
        {
            get
            {
                return this._tClosedDate;
            }
            set
            {
                if ((this._tClosedDate != value))
                {
                    this.SendPropertyChanging();
                    this._tClosedDate = value;
                    this.SendPropertyChanged("tClosedDate");
                }
            }
        }

        [Column(Storage = "_tReturnedDate", DbType = "DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tReturnedDate
        {
            get
            {
                return this._tReturnedDate;
            }
            set
            {
                if ((this._tReturnedDate != value))
                {
                    this.SendPropertyChanging();
                    this._tReturnedDate = value;
                    this.SendPropertyChanged("tReturnedDate");
                }
            }
        }

        [Column(Storage = "_nQuantity", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> nQuantity
        {
            get
            {
                return this._nQuantity;
            }
            set
            {
                if ((this._nQuantity != value))
                {
                    this.SendPropertyChanging();
                    this._nQuantity = value;
                    this.SendPropertyChanged("nQuantity");
                }
            }
        }

        /// <summary>
        /// Priority number; its value selects the "Receiving - Priority" row by nOrder.
        /// </summary>
        [Column(Storage = "_nPriority", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> nPriority
        {
            get
            {
                return this._nPriority;
            }
            set
            {
                if ((this._nPriority != value))
                {
                    this.SendPropertyChanging();
                    this._nPriority = value;
                    this.SendPropertyChanged("nPriority");
                }
            }
        }

        [Column(Storage = "_nTechnicianPriority", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> nTechnicianPriority
        {
            get
            {
                return this._nTechnicianPriority;
            }
            set
            {
                if ((this._nTechnicianPriority != value))
                {
                    this.SendPropertyChanging();
                    this._nTechnicianPriority = value;
                    this.SendPropertyChanged("nTechnicianPriority");
                }
            }
        }

        /// <summary>
        /// Revision counter. ExecuteCertLogic formats it into the cert suffix and strips the suffix
        /// of the revision before it.
        /// </summary>
        [Column(Storage = "_nRevision", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> nRevision
        {
            get
            {
                return this._nRevision;
            }
            set
            {
                if ((this._nRevision != value))
                {
                    this.SendPropertyChanging();
                    this._nRevision = value;
                    this.SendPropertyChanged("nRevision");
                }
            }
        }

        /// <summary>
        /// Nullable flag column; CreateCallSheet sets it to 0, and code treats null like 0.
        /// </summary>
        [Column(Storage = "_lExpedite", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lExpedite
        {
            get
            {
                return this._lExpedite;
            }
            set
            {
                if ((this._lExpedite != value))
                {
                    this.SendPropertyChanging();
                    this._lExpedite = value;
                    this.SendPropertyChanged("lExpedite");
                }
            }
        }

        [Column(Storage = "_lISOCert", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lISOCert
        {
            get
            {
                return this._lISOCert;
            }
            set
            {
                if ((this._lISOCert != value))
                {
                    this.SendPropertyChanging();
                    this._lISOCert = value;
                    this.SendPropertyChanged("lISOCert");
                }
            }
        }

        [Column(Storage = "_lOnSite", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lOnSite
        {
            get
            {
                return this._lOnSite;
            }
            set
            {
                if ((this._lOnSite != value))
                {
                    this.SendPropertyChanging();
                    this._lOnSite = value;
                    this.SendPropertyChanged("lOnSite");
                }
            }
        }

        /// <summary>
        /// Returned-without-maintenance flag; like lCancelled, it waives all three closing rules.
        /// </summary>
        [Column(Storage = "_lReturnNoMaint", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lReturnNoMaint
        {
            get
            {
                return this._lReturnNoMaint;
            }
            set
            {
                if ((this._lReturnNoMaint != value))
                {
                    this.SendPropertyChanging();
                    this._lReturnNoMaint = value;
                    this.SendPropertyChanged("lReturnNoMaint");
                }
            }
        }

        [Column(Storage = "_lSubContracted", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lSubContracted
        {
            get
            {
                return this._lSubContracted;
            }
            set
            {
                if ((this._lSubContracted != value))
                {
                    this.SendPropertyChanging();
                    this._lSubContracted = value;
                    this.SendPropertyChanged("lSubContracted");
                }
            }
        }

        [Column(Storage = "_lOOT", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lOOT
        {
            get
            {
                return this._lOOT;
            }
            set
            {
                if ((this._lOOT != value))
                {
                    this.SendPropertyChanging();
                    this._lOOT = value;
                    this.SendPropertyChanged("lOOT");
                }
            }
        }

        /// <summary>
        /// Set to 0 by CreateCallSheet. IsClosed reads cCallSheetStatus, not this field.
        /// </summary>
        [Column(Storage = "_lClosed", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lClosed
        {
            get
            {
                return this._lClosed;
            }
            set
            {
                if ((this._lClosed != value))
                {
                    this.SendPropertyChanging();
                    this._lClosed = value;
                    this.SendPropertyChanged("lClosed");
                }
            }
        }

        /// <summary>
        /// Delayed flag. It waives the service-date and due-date requirements on closing, but not
        /// the job number rule.
        /// </summary>
        [Column(Storage = "_lDelayed", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lDelayed
        {
            get
            {
                return this._lDelayed;
            }
            set
            {
                if ((this._lDelayed != value))
                {
                    this.SendPropertyChanging();
                    this._lDelayed = value;
                    this.SendPropertyChanged("lDelayed");
                }
            }
        }

        /// <summary>
        /// Cancelled flag; it waives all three closing rules.
        /// </summary>
        [Column(Storage = "_lCancelled", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> lCancelled
        {
            get
            {
                return this._lCancelled;
            }
            set
            {
                if ((this._lCancelled != value))
                {
                    this.SendPropertyChanging();
                    this._lCancelled = value;
                    this.SendPropertyChanged("lCancelled");
                }
            }
        }

        /// <summary>
        /// NOT NULL Int column marked Required; its value is sent unchanged to both procedure
        /// calls.
        /// </summary>
        [Column(Storage = "_lOptional1", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int lOptional1
        {
            get
            {
                return this._lOptional1;
            }
            set
            {
                if ((this._lOptional1 != value))
                {
                    this.SendPropertyChanging();
                    this._lOptional1 = value;
                    this.SendPropertyChanged("lOptional1");
                }
            }
        }

        [Column(Storage = "_lOptional2", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int lOptional2
        {
            get
            {
                return this._lOptional2;
            }
            set
            {
                if ((this._lOptional2 != value))
                {
                    this.SendPropertyChanging();
                    this._lOptional2 = value;
                    this.SendPropertyChanged("lOptional2");
                }
            }
        }

        /// <summary>
        /// Unbounded NVarChar(MAX) text with no StringLength check.
        /// </summary>
        [Column(Storage = "_mCallSheetNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mCallSheetNotes
        {
            get
            {
                return this._mCallSheetNotes;
            }
            set
            {
                if ((this._mCallSheetNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mCallSheetNotes = value;
                    this.SendPropertyChanged("mCallSheetNotes");
                }
            }
        }

        [Column(Storage = "_mAccuracyNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mAccuracyNotes
        {
            get
            {
                return this._mAccuracyNotes;
            }
            set
            {
                if ((this._mAccuracyNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mAccuracyNotes = value;
                    this.SendPropertyChanged("mAccuracyNotes");
                }
            }
        }

        [Column(Storage = "_mUncertaintyNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mUncertaintyNotes
        {
            get
            {
                return this._mUncertaintyNotes;
            }
            set
            {
                if ((this._mUncertaintyNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mUncertaintyNotes = value;
                    this.SendPropertyChanged("mUncertaintyNotes");
                }
            }
        }

        [Column(Storage = "_mSubContractorNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mSubContractorNotes
        {
            get
            {
                return this._mSubContractorNotes;
            }
            set
            {
                if ((this._mSubContractorNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mSubContractorNotes = value;
                    this.SendPropertyChanged("mSubContractorNotes");
                }
            }
        }

        [Column(Storage = "_mOOTNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mOOTNotes
        {
            get
            {
                return this._mOOTNotes;
            }
            set
            {
                if ((this._mOOTNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mOOTNotes = value;
                    this.SendPropertyChanged("mOOTNotes");
                }
            }
        }

        [Column(Storage = "_mStickerNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mStickerNotes
        {
            get
            {
                return this._mStickerNotes;
            }
            set
            {
                if ((this._mStickerNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mStickerNotes = value;
                    this.SendPropertyChanged("mStickerNotes");
                }
            }
        }

        /// <summary>
        /// Override of the base active flag; queries here treat any nonzero value as active.
        /// </summary>
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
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
        /// Override of the base deleted flag; queries here keep only rows where it is 0.
        /// </summary>
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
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

        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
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

        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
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
        /// The add pair of facility and user is sent only by the insert call; the update call sends
        /// the update pair instead.
        /// </summary>
        [Column(Storage = "_nAddFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required]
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

        [Column(Storage = "_nAddUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required]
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
        /// Mapped but not passed to either procedure call in this class.
        /// </summary>
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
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

        [Column(Storage = "_nUpdateFacilityUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required]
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

        [Column(Storage = "_nUpdateUserUID", DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        [Required]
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

        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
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
        /// NOT NULL column that is not passed to the insert or update procedure call here.
        /// </summary>
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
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
        /// Import id, passed to both the insert and the update procedure.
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

        #endregion

        #region Association

        /// <summary>
        /// Association properties. The setter stores only the object, with no change notification
        /// and no change to nAssetUID, so assigning Asset does not change which asset the saved row
        /// points to. These properties are hidden from both JSON serializers and from editor
        /// listings.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Asset_CallSheet", Storage = "_Asset", ThisKey = "nAssetUID", OtherKey = "nAssetUID", IsForeignKey = true)]
        public Asset Asset
        {
            get
            {
                return this._Asset;
            }
            set
            {
                this._Asset = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Calendar_CallSheet", Storage = "_Calendar", ThisKey = "nCalendarUID", OtherKey = "nCalendarUID", IsForeignKey = true)]
        public Calendar Calendar
        {
            get
            {
                return this._Calendar;
            }
            set
            {
                this._Calendar = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "CallSheetAttribute_CallSheet", Storage = "_CallSheetAttribute", ThisKey = "nCallSheetAttributeUID", OtherKey = "nCallSheetAttributeUID", IsForeignKey = true)]
        public CallSheetAttribute CallSheetAttribute
        {
            get
            {
                return this._CallSheetAttribute;
            }
            set
            {
                this._CallSheetAttribute = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Category_CallSheet", Storage = "_Category", ThisKey = "nCategoryUID", OtherKey = "nCategoryUID", IsForeignKey = true)]
        public Category Category
        {
            get
            {
                return this._Category;
            }
            set
            {
                this._Category = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Facility_CallSheet", Storage = "_Facility", ThisKey = "nFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        public Facility Facility
        {
            get
            {
                return this._Facility;
            }
            set
            {
                this._Facility = value;
            }
        }

        /// <summary>
        /// Named Facility_CallSheet1 to tell this nOwningLabUID link apart from the other Facility
        /// associations.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Facility_CallSheet1", Storage = "_OwningLab", ThisKey = "nOwningLabUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        public Facility OwningLab
        {
            get
            {
                return this._OwningLab;
            }
            set
            {
                this._OwningLab = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Facility_CallSheet2", Storage = "_Department", ThisKey = "nDepartmentUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        public Facility Department
        {
            get
            {
                return this._Department;
            }
            set
            {
                this._Department = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Facility_CallSheet3", Storage = "_SubContractor", ThisKey = "nSubContractorUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        public Facility SubContractor
        {
            get
            {
                return this._SubContractor;
            }
            set
            {
                this._SubContractor = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Facility_CallSheet4", Storage = "_WorkingFacility", ThisKey = "nWorkingFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        public Facility WorkingFacility
        {
            get
            {
                return this._WorkingFacility;
            }
            set
            {
                this._WorkingFacility = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Invoice_CallSheet", Storage = "_Invoice", ThisKey = "nInvoiceUID", OtherKey = "nInvoiceUID", IsForeignKey = true)]
        public Invoice Invoice
        {
            get
            {
                return this._Invoice;
            }
            set
            {
                this._Invoice = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "JobNumber_CallSheet", Storage = "_JobNumber", ThisKey = "nJobNumberUID", OtherKey = "nJobNumberUID", IsForeignKey = true)]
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

        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Procedure_CallSheet", Storage = "_Procedure", ThisKey = "nProcedureUID", OtherKey = "nProcedureUID", IsForeignKey = true)]
        public Procedure Procedure
        {
            get
            {
                return this._Procedure;
            }
            set
            {
                this._Procedure = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "SubCategory_CallSheet", Storage = "_SubCategory", ThisKey = "nSubCategoryUID", OtherKey = "nSubCategoryUID", IsForeignKey = true)]
        public SubCategory SubCategory
        {
            get
            {
                return this._SubCategory;
            }
            set
            {
                this._SubCategory = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "TypeProcedureDefault_CallSheet", Storage = "_TypeProcedureDefault", ThisKey = "nTypeProcedureDefaultUID", OtherKey = "nTypeProcedureDefaultUID", IsForeignKey = true)]
        public TypeProcedureDefault TypeProcedureDefault
        {
            get
            {
                return this._TypeProcedureDefault;
            }
            set
            {
                this._TypeProcedureDefault = value;
            }
        }

        /// <summary>
        /// Type here resolves to the model class in this namespace, which C# name lookup prefers
        /// over System.Type from the using directive; Type.Retrieve in CreateCallSheet relies on
        /// this.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "Type_CallSheet", Storage = "_Type", ThisKey = "nTypeUID", OtherKey = "nTypeUID", IsForeignKey = true)]
        public Type Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                this._Type = value;
            }
        }

        /// <summary>
        /// Technician, keyed by nTechnicianUID; the four user links after it follow the same
        /// pattern, each with its own key column.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "User_CallSheet", Storage = "_Technician", ThisKey = "nTechnicianUID", OtherKey = "nUserUID", IsForeignKey = true)]
        public User Technician
        {
            get
            {
                return this._Technician;
            }
            set
            {
                this._Technician = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "User_CallSheet1", Storage = "_AssignedTech", ThisKey = "nAssignedTechUID", OtherKey = "nUserUID", IsForeignKey = true)]
        public User AssignedTech
        {
            get
            {
                return this._AssignedTech;
            }
            set
            {
                this._AssignedTech = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "User_CallSheet2", Storage = "_QCApprovedBy", ThisKey = "nQCApprovedByUID", OtherKey = "nUserUID", IsForeignKey = true)]
        public User QCApprovedBy
        {
            get
            {
                return this._QCApprovedBy;
            }
            set
            {
                this._QCApprovedBy = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "User_CallSheet3", Storage = "_ReturnedBy", ThisKey = "nReturnedByUID", OtherKey = "nUserUID", IsForeignKey = true)]
        public User ReturnedBy
        {
            get
            {
                return this._ReturnedBy;
            }
            set
            {
                this._ReturnedBy = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Association(Name = "User_CallSheet4", Storage = "_TechnicianApprovedBy", ThisKey = "nTechnicianApprovedByUID", OtherKey = "nUserUID", IsForeignKey = true)]
        public User TechnicianApprovedBy
        {
            get
            {
                return this._TechnicianApprovedBy;
            }
            set
            {
                this._TechnicianApprovedBy = value;
            }
        }
        #endregion
    }
}
