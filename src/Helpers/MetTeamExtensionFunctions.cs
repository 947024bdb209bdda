/*
 * Maps calibration point records between the Fluke.Calibration.DataTransfer DTOs and the
 * bravator.Models entities, and turns a manual template calibration into a TestDataDto of extended
 * points. The public extension methods copy DTOs into models member by member, and the private
 * methods copy models back into DTOs. ToTestDataDtoForMt drives the main path: it loads the call
 * sheet result's existing points through GeneratePointExtendedDtoListForMt, matches each designer
 * row to a point by ordinal or creates one with AddPointExtendedDtoForMt, and hands it to
 * UpdatePointExtendedDtoForMt. That method fills the point and its string, numeric, tolerance and
 * uncertainty parts, then calls one of the Populate methods chosen by row type. The constants NA,
 * INVALID, PASS and FAIL are shared by these steps as status texts and as the marker for a missing
 * limit or a not-applicable reading, while ToActionResult separately turns a Sustainsys
 * CommandResult into an MVC result.
 */
using Fluke.Calibration.DataTransfer;
using Fluke.Calibration.Logger;
using GuidHelper;
using bravator.Models;
using Sustainsys.Saml2.WebSso;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Web.Mvc;

namespace bravator.Helpers
{
	public static partial class MetTeamExtensionFunctions
	{

		/// <summary>
		/// Status text written when a reading equals INVALID. UpdatePointExtendedDtoForMt skips the
		/// boolean pass/fail evaluation while this status is set, and PopulateNumericPointForMt
		/// keeps it instead of replacing it with PASS when the reading is missing.
		/// </summary>
		private const string NA = "N/A";
		/// <summary>
		/// Sentinel with two uses. ToTestDataDtoForMt starts both limits at this value and replaces
		/// only those that apply to the row type, so a limit still equal to it means the row has no
		/// such limit. A reading that parses to exactly -9999 is treated as not applicable and
		/// turned into the NA status.
		/// </summary>
		private const double INVALID = -9999.0;
		/// <summary>
		/// Status texts stored in cPointPassFailStatus. New points start as PASS, the boolean row
		/// types set PASS or FAIL from a 0 or -1 reading, and a missing numeric reading leaves PASS
		/// unless the status is NA.
		/// </summary>
		private const string FAIL = "Fail";
		private const string PASS = "Pass";

		#region Fluke to bravator.Models

		/// <summary>
		/// Convert Fluke.Calibration.DataTransfer.PointDto object to bravator.Models.Point object.
		/// </summary>
		/// <param name="pointDto">Fluke.Calibration.DataTransfer.PointDto object to convert.</param>
		/// <returns>An instance of bravator.Models.Point.</returns>
		public static Point ToPoint( this Fluke.Calibration.DataTransfer.PointDto pointDto )
		{
			// Copies every member of the DTO onto a new model with no conversion or defaulting, so
			// nullable values, flags and audit stamps arrive exactly as sent. ToPointDto is the
			// reverse mapping, and the two member lists must be kept in step whenever a member is
			// added to either type. A null pointDto fails with NullReferenceException on the first
			// member read, since there is no check.
			return new Point()
			{
				nPointUID = pointDto.nPointUID,
				nCallSheetResultUID = pointDto.nCallSheetResultUID,
				nManualTemplateRowUID = pointDto.nManualTemplateRowUID,
				nUUTUnitUID = pointDto.nUUTUnitUID,
				nUUTFormatUID = pointDto.nUUTFormatUID,
				nReferenceUnitUID = pointDto.nReferenceUnitUID,
				nReferenceFormatUID = pointDto.nReferenceFormatUID,
				nCardinalPointUnitUID = pointDto.nCardinalPointUnitUID,
				nCardinalPointFormatUID = pointDto.nCardinalPointFormatUID,
				nCorrectionUnitUID = pointDto.nCorrectionUnitUID,
				nCorrectionFormatUID = pointDto.nCorrectionFormatUID,
				nUUTRangeUnitUID = pointDto.nUUTRangeUnitUID,
				nUUTRangeFormatUID = pointDto.nUUTRangeFormatUID,
				nSystemAccuracyUnitUID = pointDto.nSystemAccuracyUnitUID,
				nSystemAccuracyFormatUID = pointDto.nSystemAccuracyFormatUID,
				nTemplateItemUID = pointDto.nTemplateItemUID,
				nPointOrdinal = pointDto.nPointOrdinal,
				tPointDateTime = pointDto.tPointDateTime,
				cPointLabel = pointDto.cPointLabel,
				cPointStatusFlags = pointDto.cPointStatusFlags,
				cPointPassFailStatus = pointDto.cPointPassFailStatus,
				cFunctionSelectCode = pointDto.cFunctionSelectCode,
				nUUT = pointDto.nUUT,
				nReference = pointDto.nReference,
				nCardinalPoint = pointDto.nCardinalPoint,
				nCorrection = pointDto.nCorrection,
				cPointDescription = pointDto.cPointDescription,
				cRemarks = pointDto.cRemarks,
				cOverrideRemarks = pointDto.cOverrideRemarks,
				cDesignation = pointDto.cDesignation,
				cTagId = pointDto.cTagId,
				nUUTRange = pointDto.nUUTRange,
				nSetTime = pointDto.nSetTime,
				cCondition = pointDto.cCondition,
				nSystemAccuracy = pointDto.nSystemAccuracy,
				nClaim = pointDto.nClaim,
				lAccredited = pointDto.lAccredited,
				lPrinted = pointDto.lPrinted,
				lUUTIsFixed = pointDto.lUUTIsFixed,
				lOverride = pointDto.lOverride,
				lHeader = pointDto.lHeader,
				lActive = pointDto.lActive,
				lDeleted = pointDto.lDeleted,
				lApproved = pointDto.lApproved,
				lAdded = pointDto.lAdded,
				nAddFacilityUID = pointDto.nAddFacilityUID,
				nAddUserUID = pointDto.nAddUserUID,
				tAddTime = pointDto.tAddTime,
				nUpdateFacilityUID = pointDto.nUpdateFacilityUID,
				nUpdateUserUID = pointDto.nUpdateUserUID,
				tUpdateTime = pointDto.tUpdateTime,
				tMobileTime = pointDto.tMobileTime,
				tSystemUpdateTime = pointDto.tSystemUpdateTime,
				nImportUID = pointDto.nImportUID
			};
		}

		/// <summary>
		/// Convert Fluke.Calibration.DataTransfer.PointStatisticDto object to bravator.Models.PointStatistic object.
		/// </summary>
		/// <param name="pointStatisticDto">Fluke.Calibration.DataTransfer.PointStatisticDto object to convert.</param>
		/// <returns>An instance of bravator.Models.PointStatistic.</returns>
		public static PointStatistic ToPointStatistic( this PointStatisticDto pointStatisticDto )
		{
			// Member-for-member copy of the statistic DTO, including the unit and format UID pair
			// of every value. Nothing is computed here, so minimum, maximum, deviation and sample
			// counts keep whatever the DTO held. ToPointStatisticDto mirrors this list in the
			// other direction.
			return new PointStatistic()
			{
				nPointStatisticUID = pointStatisticDto.nPointStatisticUID,
				nPointUID = pointStatisticDto.nPointUID,
				nMinimumUUTUnitUID = pointStatisticDto.nMinimumUUTUnitUID,
				nMinimumUUTFormatUID = pointStatisticDto.nMinimumUUTFormatUID,
				nMaximumUUTUnitUID = pointStatisticDto.nMaximumUUTUnitUID,
				nMaximumUUTFormatUID = pointStatisticDto.nMaximumUUTFormatUID,
				nMinimumReferenceUnitUID = pointStatisticDto.nMinimumReferenceUnitUID,
				nMinimumReferenceFormatUID = pointStatisticDto.nMinimumReferenceFormatUID,
				nMaximumReferenceUnitUID = pointStatisticDto.nMaximumReferenceUnitUID,
				nMaximumReferenceFormatUID = pointStatisticDto.nMaximumReferenceFormatUID,
				nUUTStandardDeviationUnitUID = pointStatisticDto.nUUTStandardDeviationUnitUID,
				nUUTStandardDeviationFormatUID = pointStatisticDto.nUUTStandardDeviationFormatUID,
				nUUTRawStandardDeviationUnitUID = pointStatisticDto.nUUTRawStandardDeviationUnitUID,
				nUUTRawStandardDeviationFormatUID = pointStatisticDto.nUUTRawStandardDeviationFormatUID,
				nReferenceStandardDeviationUnitUID = pointStatisticDto.nReferenceStandardDeviationUnitUID,
				nReferenceStandardDeviationFormatUID = pointStatisticDto.nReferenceStandardDeviationFormatUID,
				nReference2StandardDeviationUnitUID = pointStatisticDto.nReference2StandardDeviationUnitUID,
				nReference2StandardDeviationFormatUID = pointStatisticDto.nReference2StandardDeviationFormatUID,
				nReferenceRawStandardDeviationUnitUID = pointStatisticDto.nReferenceRawStandardDeviationUnitUID,
				nReferenceRawStandardDeviationFormatUID = pointStatisticDto.nReferenceRawStandardDeviationFormatUID,
				nReferenceRaw2StandardDeviationUnitUID = pointStatisticDto.nReferenceRaw2StandardDeviationUnitUID,
				nReferenceRaw2StandardDeviationFormatUID = pointStatisticDto.nReferenceRaw2StandardDeviationFormatUID,
				nSampleRateUnitUID = pointStatisticDto.nSampleRateUnitUID,
				nSampleRateFormatUID = pointStatisticDto.nSampleRateFormatUID,
				nMinimumUUT = pointStatisticDto.nMinimumUUT,
				nMaximumUUT = pointStatisticDto.nMaximumUUT,
				nMinimumReference = pointStatisticDto.nMinimumReference,
				nMaximumReference = pointStatisticDto.nMaximumReference,
				nUUTStandardDeviation = pointStatisticDto.nUUTStandardDeviation,
				nUUTRawStandardDeviation = pointStatisticDto.nUUTRawStandardDeviation,
				nReferenceStandardDeviation = pointStatisticDto.nReferenceStandardDeviation,
				nReference2StandardDeviation = pointStatisticDto.nReference2StandardDeviation,
				nReferenceRawStandardDeviation = pointStatisticDto.nReferenceRawStandardDeviation,
				nReferenceRaw2StandardDeviation = pointStatisticDto.nReferenceRaw2StandardDeviation,
				nNumberOfSamplesReference = pointStatisticDto.nNumberOfSamplesReference,
				nNumberOfSamplesUUT = pointStatisticDto.nNumberOfSamplesUUT,
				nNumberOfSamplesDiscarded = pointStatisticDto.nNumberOfSamplesDiscarded,
				nSampleRate = pointStatisticDto.nSampleRate,
				nChiSquared = pointStatisticDto.nChiSquared,
				lNoisy = pointStatisticDto.lNoisy,
				lReliable = pointStatisticDto.lReliable,
				lActive = pointStatisticDto.lActive,
				lDeleted = pointStatisticDto.lDeleted,
				lApproved = pointStatisticDto.lApproved,
				lAdded = pointStatisticDto.lAdded,
				nAddFacilityUID = pointStatisticDto.nAddFacilityUID,
				nAddUserUID = pointStatisticDto.nAddUserUID,
				tAddTime = pointStatisticDto.tAddTime,
				nUpdateFacilityUID = pointStatisticDto.nUpdateFacilityUID,
				nUpdateUserUID = pointStatisticDto.nUpdateUserUID,
				tUpdateTime = pointStatisticDto.tUpdateTime,
				tMobileTime = pointStatisticDto.tMobileTime,
				tSystemUpdateTime = pointStatisticDto.tSystemUpdateTime,
				nImportUID = pointStatisticDto.nImportUID
			};
		}

		/// <summary>
		/// Convert Fluke.Calibration.DataTransfer.PointToleranceDto object to bravator.Models.PointTolerance object.
		/// </summary>
		/// <param name="pointToleranceDto">Fluke.Calibration.DataTransfer.PointToleranceDto object to convert.</param>
		/// <returns>An instance of bravator.Models.PointTolerance.</returns>
		public static PointTolerance ToPointTolerance( this PointToleranceDto pointToleranceDto )
		{
			// Straight copy of the tolerance DTO. Tolerance, error and percent values are taken as
			// they are; in this file they are computed only when a point is written out through
			// PopulateNumericPointForMt, never on the way in. The reverse copy is
			// ToPointToleranceDto.
			return new PointTolerance()
			{
				nPointToleranceUID = pointToleranceDto.nPointToleranceUID,
				nPointUID = pointToleranceDto.nPointUID,
				nToleranceUnitUID = pointToleranceDto.nToleranceUnitUID,
				nToleranceFormatUID = pointToleranceDto.nToleranceFormatUID,
				nTolerancePositiveUnitUID = pointToleranceDto.nTolerancePositiveUnitUID,
				nTolerancePositiveFormatUID = pointToleranceDto.nTolerancePositiveFormatUID,
				nToleranceNegativeUnitUID = pointToleranceDto.nToleranceNegativeUnitUID,
				nToleranceNegativeFormatUID = pointToleranceDto.nToleranceNegativeFormatUID,
				nReferenceToleranceUnitUID = pointToleranceDto.nReferenceToleranceUnitUID,
				nReferenceToleranceFormatUID = pointToleranceDto.nReferenceToleranceFormatUID,
				nErrorUnitUID = pointToleranceDto.nErrorUnitUID,
				nErrorFormatUID = pointToleranceDto.nErrorFormatUID,
				nToleranceErrorUnitUID = pointToleranceDto.nToleranceErrorUnitUID,
				nToleranceErrorFormatUID = pointToleranceDto.nToleranceErrorFormatUID,
				nTolerance = pointToleranceDto.nTolerance,
				nTolerancePositive = pointToleranceDto.nTolerancePositive,
				nToleranceNegative = pointToleranceDto.nToleranceNegative,
				cToleranceReference = pointToleranceDto.cToleranceReference,
				nReferenceTolerance = pointToleranceDto.nReferenceTolerance,
				nReadingErrorPercent = pointToleranceDto.nReadingErrorPercent,
				nReadingErrorReferencePercent = pointToleranceDto.nReadingErrorReferencePercent,
				nFullScaleErrorPercent = pointToleranceDto.nFullScaleErrorPercent,
				nFullScaleErrorReferencePercent = pointToleranceDto.nFullScaleErrorReferencePercent,
				nSetErrorPercent = pointToleranceDto.nSetErrorPercent,
				nSetFullScaleErrorPercent = pointToleranceDto.nSetFullScaleErrorPercent,
				nToleranceErrorPercent = pointToleranceDto.nToleranceErrorPercent,
				nError = pointToleranceDto.nError,
				nToleranceError = pointToleranceDto.nToleranceError,
				lActive = pointToleranceDto.lActive,
				lDeleted = pointToleranceDto.lDeleted,
				lApproved = pointToleranceDto.lApproved,
				lAdded = pointToleranceDto.lAdded,
				nAddFacilityUID = pointToleranceDto.nAddFacilityUID,
				nAddUserUID = pointToleranceDto.nAddUserUID,
				tAddTime = pointToleranceDto.tAddTime,
				nUpdateFacilityUID = pointToleranceDto.nUpdateFacilityUID,
				nUpdateUserUID = pointToleranceDto.nUpdateUserUID,
				tUpdateTime = pointToleranceDto.tUpdateTime,
				tMobileTime = pointToleranceDto.tMobileTime,
				tSystemUpdateTime = pointToleranceDto.tSystemUpdateTime,
				nImportUID = pointToleranceDto.nImportUID
			};
		}

		/// <summary>
		/// Convert Fluke.Calibration.DataTransfer.PointUncertaintyDto object to bravator.Models.PointUncertainty object.
		/// </summary>
		/// <param name="pointUncertaintyDto">Fluke.Calibration.DataTransfer.PointUncertaintyDto object to convert.</param>
		/// <returns>An instance of bravator.Models.PointUncertainty.</returns>
		public static PointUncertainty ToPointUncertainty( this PointUncertaintyDto pointUncertaintyDto )
		{
			// Copies the uncertainty DTO member by member, including the ten numbered parameter,
			// sensitivity and degrees-of-freedom slots and each unit and format pair. Members are
			// paired purely by name, so slot numbers must match on both sides;
			// ToPointUncertaintyDto holds the matching reverse list.
			return new PointUncertainty()
			{
				nPointUncertaintyUID = pointUncertaintyDto.nPointUncertaintyUID,
				nPointUID = pointUncertaintyDto.nPointUID,
				nGuardBandLowerUnitUID = pointUncertaintyDto.nGuardBandLowerUnitUID,
				nGuardBandLowerFormatUID = pointUncertaintyDto.nGuardBandLowerFormatUID,
				nGuardBandUpperUnitUID = pointUncertaintyDto.nGuardBandUpperUnitUID,
				nGuardBandUpperFormatUID = pointUncertaintyDto.nGuardBandUpperFormatUID,
				nUncertaintyUnitUID = pointUncertaintyDto.nUncertaintyUnitUID,
				nUncertaintyFormatUID = pointUncertaintyDto.nUncertaintyFormatUID,
				nUncertaintyExpandedUnitUID = pointUncertaintyDto.nUncertaintyExpandedUnitUID,
				nUncertaintyExpandedFormatUID = pointUncertaintyDto.nUncertaintyExpandedFormatUID,
				nUncertaintyDominantUnitUID = pointUncertaintyDto.nUncertaintyDominantUnitUID,
				nUncertaintyDominantFormatUID = pointUncertaintyDto.nUncertaintyDominantFormatUID,
				nUncertaintyStandardUnitUID = pointUncertaintyDto.nUncertaintyStandardUnitUID,
				nUncertaintyStandardFormatUID = pointUncertaintyDto.nUncertaintyStandardFormatUID,
				nLowerLimitUnitUID = pointUncertaintyDto.nLowerLimitUnitUID,
				nLowerLimitFormatUID = pointUncertaintyDto.nLowerLimitFormatUID,
				nUpperLimitUnitUID = pointUncertaintyDto.nUpperLimitUnitUID,
				nUpperLimitFormatUID = pointUncertaintyDto.nUpperLimitFormatUID,
				nUncertaintyParameter1UnitUID = pointUncertaintyDto.nUncertaintyParameter1UnitUID,
				nUncertaintyParameter1FormatUID = pointUncertaintyDto.nUncertaintyParameter1FormatUID,
				nUncertaintyParameter2UnitUID = pointUncertaintyDto.nUncertaintyParameter2UnitUID,
				nUncertaintyParameter2FormatUID = pointUncertaintyDto.nUncertaintyParameter2FormatUID,
				nUncertaintyParameter3UnitUID = pointUncertaintyDto.nUncertaintyParameter3UnitUID,
				nUncertaintyParameter3FormatUID = pointUncertaintyDto.nUncertaintyParameter3FormatUID,
				nUncertaintyParameter4UnitUID = pointUncertaintyDto.nUncertaintyParameter4UnitUID,
				nUncertaintyParameter4FormatUID = pointUncertaintyDto.nUncertaintyParameter4FormatUID,
				nUncertaintyParameter5UnitUID = pointUncertaintyDto.nUncertaintyParameter5UnitUID,
				nUncertaintyParameter5FormatUID = pointUncertaintyDto.nUncertaintyParameter5FormatUID,
				nUncertaintyParameter6UnitUID = pointUncertaintyDto.nUncertaintyParameter6UnitUID,
				nUncertaintyParameter6FormatUID = pointUncertaintyDto.nUncertaintyParameter6FormatUID,
				nUncertaintyParameter7UnitUID = pointUncertaintyDto.nUncertaintyParameter7UnitUID,
				nUncertaintyParameter7FormatUID = pointUncertaintyDto.nUncertaintyParameter7FormatUID,
				nUncertaintyParameter8UnitUID = pointUncertaintyDto.nUncertaintyParameter8UnitUID,
				nUncertaintyParameter8FormatUID = pointUncertaintyDto.nUncertaintyParameter8FormatUID,
				nUncertaintyParameter9UnitUID = pointUncertaintyDto.nUncertaintyParameter9UnitUID,
				nUncertaintyParameter9FormatUID = pointUncertaintyDto.nUncertaintyParameter9FormatUID,
				nUncertaintyParameter10UnitUID = pointUncertaintyDto.nUncertaintyParameter10UnitUID,
				nUncertaintyParameter10FormatUID = pointUncertaintyDto.nUncertaintyParameter10FormatUID,
				nModifier1UnitUID = pointUncertaintyDto.nModifier1UnitUID,
				nModifier1FormatUID = pointUncertaintyDto.nModifier1FormatUID,
				nModifier2UnitUID = pointUncertaintyDto.nModifier2UnitUID,
				nModifier2FormatUID = pointUncertaintyDto.nModifier2FormatUID,
				nS1UnitUID = pointUncertaintyDto.nS1UnitUID,
				nS1FormatUID = pointUncertaintyDto.nS1FormatUID,
				nS2UnitUID = pointUncertaintyDto.nS2UnitUID,
				nS2FormatUID = pointUncertaintyDto.nS2FormatUID,
				cGuardBandMethod = pointUncertaintyDto.cGuardBandMethod,
				nGuardBandLower = pointUncertaintyDto.nGuardBandLower,
				nGuardBandUpper = pointUncertaintyDto.nGuardBandUpper,
				cUncertaintyMethod = pointUncertaintyDto.cUncertaintyMethod,
				nUncertainty = pointUncertaintyDto.nUncertainty,
				nUncertaintyExpanded = pointUncertaintyDto.nUncertaintyExpanded,
				nUncertaintyDominant = pointUncertaintyDto.nUncertaintyDominant,
				nUncertaintyStandard = pointUncertaintyDto.nUncertaintyStandard,
				nLowerLimit = pointUncertaintyDto.nLowerLimit,
				nUpperLimit = pointUncertaintyDto.nUpperLimit,
				nCoverageFactor = pointUncertaintyDto.nCoverageFactor,
				nSystemCoverageFactor = pointUncertaintyDto.nSystemCoverageFactor,
				nConfidenceLevel = pointUncertaintyDto.nConfidenceLevel,
				cStudentsT = pointUncertaintyDto.cStudentsT,
				nUncertaintyParameter1 = pointUncertaintyDto.nUncertaintyParameter1,
				nUncertaintyParameter2 = pointUncertaintyDto.nUncertaintyParameter2,
				nUncertaintyParameter3 = pointUncertaintyDto.nUncertaintyParameter3,
				nUncertaintyParameter4 = pointUncertaintyDto.nUncertaintyParameter4,
				nUncertaintyParameter5 = pointUncertaintyDto.nUncertaintyParameter5,
				nUncertaintyParameter6 = pointUncertaintyDto.nUncertaintyParameter6,
				nUncertaintyParameter7 = pointUncertaintyDto.nUncertaintyParameter7,
				nUncertaintyParameter8 = pointUncertaintyDto.nUncertaintyParameter8,
				nUncertaintyParameter9 = pointUncertaintyDto.nUncertaintyParameter9,
				nUncertaintyParameter10 = pointUncertaintyDto.nUncertaintyParameter10,
				cSensitivity1 = pointUncertaintyDto.cSensitivity1,
				cSensitivity2 = pointUncertaintyDto.cSensitivity2,
				cSensitivity3 = pointUncertaintyDto.cSensitivity3,
				cSensitivity4 = pointUncertaintyDto.cSensitivity4,
				cSensitivity5 = pointUncertaintyDto.cSensitivity5,
				cSensitivity6 = pointUncertaintyDto.cSensitivity6,
				cSensitivity7 = pointUncertaintyDto.cSensitivity7,
				cSensitivity8 = pointUncertaintyDto.cSensitivity8,
				cSensitivity9 = pointUncertaintyDto.cSensitivity9,
				cSensitivity10 = pointUncertaintyDto.cSensitivity10,
				cDegreesOfFreedom1 = pointUncertaintyDto.cDegreesOfFreedom1,
				cDegreesOfFreedom2 = pointUncertaintyDto.cDegreesOfFreedom2,
				cDegreesOfFreedom3 = pointUncertaintyDto.cDegreesOfFreedom3,
				cDegreesOfFreedom4 = pointUncertaintyDto.cDegreesOfFreedom4,
				cDegreesOfFreedom5 = pointUncertaintyDto.cDegreesOfFreedom5,
				cDegreesOfFreedom6 = pointUncertaintyDto.cDegreesOfFreedom6,
				cDegreesOfFreedom7 = pointUncertaintyDto.cDegreesOfFreedom7,
				cDegreesOfFreedom8 = pointUncertaintyDto.cDegreesOfFreedom8,
				cDegreesOfFreedom9 = pointUncertaintyDto.cDegreesOfFreedom9,
				cDegreesOfFreedom10 = pointUncertaintyDto.cDegreesOfFreedom10,
				nModifier1 = pointUncertaintyDto.nModifier1,
				nModifier2 = pointUncertaintyDto.nModifier2,
				nS1 = pointUncertaintyDto.nS1,
				nS2 = pointUncertaintyDto.nS2,
				cEquilibrationParameters = pointUncertaintyDto.cEquilibrationParameters,
				lStudentsT = pointUncertaintyDto.lStudentsT,
				lDominant = pointUncertaintyDto.lDominant,
				lWelchSatterthwaite = pointUncertaintyDto.lWelchSatterthwaite,
				lActive = pointUncertaintyDto.lActive,
				lDeleted = pointUncertaintyDto.lDeleted,
				lApproved = pointUncertaintyDto.lApproved,
				lAdded = pointUncertaintyDto.lAdded,
				nAddFacilityUID = pointUncertaintyDto.nAddFacilityUID,
				nAddUserUID = pointUncertaintyDto.nAddUserUID,
				tAddTime = pointUncertaintyDto.tAddTime,
				nUpdateFacilityUID = pointUncertaintyDto.nUpdateFacilityUID,
				nUpdateUserUID = pointUncertaintyDto.nUpdateUserUID,
				tUpdateTime = pointUncertaintyDto.tUpdateTime,
				tMobileTime = pointUncertaintyDto.tMobileTime,
				tSystemUpdateTime = pointUncertaintyDto.tSystemUpdateTime,
				nImportUID = pointUncertaintyDto.nImportUID
			};
		}

		/// <summary>
		/// Convert Fluke.Calibration.DataTransfer.PointExLogicalDto object to bravator.Models.PointExLogical object.
		/// </summary>
		/// <param name="pointExLogicalDto">Fluke.Calibration.DataTransfer.PointExLogicalDto object to convert.</param>
		/// <returns>An instance of bravator.Models.PointExLogical.</returns>
		public static PointExLogical ToPointExLogical( this PointExLogicalDto pointExLogicalDto )
		{
			// Copies the sixty numbered flag fields and the audit members one to one.
			// ToPointExtendedDtoForMt does not fill a logical part, so the manual template path
			// never reaches these flags through this mapping.
			return new PointExLogical()
			{
				nPointExLogicalUID = pointExLogicalDto.nPointExLogicalUID,
				nPointUID = pointExLogicalDto.nPointUID,
				lField001 = pointExLogicalDto.lField001,
				lField002 = pointExLogicalDto.lField002,
				lField003 = pointExLogicalDto.lField003,
				lField004 = pointExLogicalDto.lField004,
				lField005 = pointExLogicalDto.lField005,
				lField006 = pointExLogicalDto.lField006,
				lField007 = pointExLogicalDto.lField007,
				lField008 = pointExLogicalDto.lField008,
				lField009 = pointExLogicalDto.lField009,
				lField010 = pointExLogicalDto.lField010,
				lField011 = pointExLogicalDto.lField011,
				lField012 = pointExLogicalDto.lField012,
				lField013 = pointExLogicalDto.lField013,
				lField014 = pointExLogicalDto.lField014,
				lField015 = pointExLogicalDto.lField015,
				lField016 = pointExLogicalDto.lField016,
				lField017 = pointExLogicalDto.lField017,
				lField018 = pointExLogicalDto.lField018,
				lField019 = pointExLogicalDto.lField019,
				lField020 = pointExLogicalDto.lField020,
				lField021 = pointExLogicalDto.lField021,
				lField022 = pointExLogicalDto.lField022,
				lField023 = pointExLogicalDto.lField023,
				lField024 = pointExLogicalDto.lField024,
				lField025 = pointExLogicalDto.lField025,
				lField026 = pointExLogicalDto.lField026,
				lField027 = pointExLogicalDto.lField027,
				lField028 = pointExLogicalDto.lField028,
				lField029 = pointExLogicalDto.lField029,
				lField030 = pointExLogicalDto.lField030,
				lField031 = pointExLogicalDto.lField031,
				lField032 = pointExLogicalDto.lField032,
				lField033 = pointExLogicalDto.lField033,
				lField034 = pointExLogicalDto.lField034,
				lField035 = pointExLogicalDto.lField035,
				lField036 = pointExLogicalDto.lField036,
				lField037 = pointExLogicalDto.lField037,
				lField038 = pointExLogicalDto.lField038,
				lField039 = pointExLogicalDto.lField039,
				lField040 = pointExLogicalDto.lField040,
				lField041 = pointExLogicalDto.lField041,
				lField042 = pointExLogicalDto.lField042,
				lField043 = pointExLogicalDto.lField043,
				lField044 = pointExLogicalDto.lField044,
				lField045 = pointExLogicalDto.lField045,
				lField046 = pointExLogicalDto.lField046,
				lField047 = pointExLogicalDto.lField047,
				lField048 = pointExLogicalDto.lField048,
				lField049 = pointExLogicalDto.lField049,
				lField050 = pointExLogicalDto.lField050,
				lField051 = pointExLogicalDto.lField051,
				lField052 = pointExLogicalDto.lField052,
				lField053 = pointExLogicalDto.lField053,
				lField054 = pointExLogicalDto.lField054,
				lField055 = pointExLogicalDto.lField055,
				lField056 = pointExLogicalDto.lField056,
				lField057 = pointExLogicalDto.lField057,
				lField058 = pointExLogicalDto.lField058,
				lField059 = pointExLogicalDto.lField059,
				lField060 = pointExLogicalDto.lField060,
				lActive = pointExLogicalDto.lActive,
				lDeleted = pointExLogicalDto.lDeleted,
				lApproved = pointExLogicalDto.lApproved,
				lAdded = pointExLogicalDto.lAdded,
				nAddFacilityUID = pointExLogicalDto.nAddFacilityUID,
				nAddUserUID = pointExLogicalDto.nAddUserUID,
				tAddTime = pointExLogicalDto.tAddTime,
				nUpdateFacilityUID = pointExLogicalDto.nUpdateFacilityUID,
				nUpdateUserUID = pointExLogicalDto.nUpdateUserUID,
				tUpdateTime = pointExLogicalDto.tUpdateTime,
				tMobileTime = pointExLogicalDto.tMobileTime,
				tSystemUpdateTime = pointExLogicalDto.tSystemUpdateTime,
				nImportUID = pointExLogicalDto.nImportUID
			};
		}

		/// <summary>
		/// Convert Fluke.Calibration.DataTransfer.PointExNumericDto object to bravator.Models.PointExNumeric object.
		/// </summary>
		/// <param name="pointExNumericDto">Fluke.Calibration.DataTransfer.PointExNumericDto object to convert.</param>
		/// <returns>An instance of bravator.Models.PointExNumeric.</returns>
		public static PointExNumeric ToPointExNumeric( this PointExNumericDto pointExNumericDto )
		{
			// Copies the sixty numbered numeric fields, each with its own unit and format UID,
			// plus the audit members. UpdatePointExtendedDtoForMt and PopulateNumericPointForMt
			// write the row type into field 30, the comparison value into field 10, the nominal
			// into field 15 and the reading into fields 27 and 29, so the field numbering must not
			// shift between the two types.
			return new PointExNumeric()
			{
				nPointExNumericUID = pointExNumericDto.nPointExNumericUID,
				nPointUID = pointExNumericDto.nPointUID,
				nField001 = pointExNumericDto.nField001,
				nField001UnitUID = pointExNumericDto.nField001UnitUID,
				nField001FormatUID = pointExNumericDto.nField001FormatUID,
				nField002 = pointExNumericDto.nField002,
				nField002UnitUID = pointExNumericDto.nField002UnitUID,
				nField002FormatUID = pointExNumericDto.nField002FormatUID,
				nField003 = pointExNumericDto.nField003,
				nField003UnitUID = pointExNumericDto.nField003UnitUID,
				nField003FormatUID = pointExNumericDto.nField003FormatUID,
				nField004 = pointExNumericDto.nField004,
				nField004UnitUID = pointExNumericDto.nField004UnitUID,
				nField004FormatUID = pointExNumericDto.nField004FormatUID,
				nField005 = pointExNumericDto.nField005,
				nField005UnitUID = pointExNumericDto.nField005UnitUID,
				nField005FormatUID = pointExNumericDto.nField005FormatUID,
				nField006 = pointExNumericDto.nField006,
				nField006UnitUID = pointExNumericDto.nField006UnitUID,
				nField006FormatUID = pointExNumericDto.nField006FormatUID,
				nField007 = pointExNumericDto.nField007,
				nField007UnitUID = pointExNumericDto.nField007UnitUID,
				nField007FormatUID = pointExNumericDto.nField007FormatUID,
				nField008 = pointExNumericDto.nField008,
				nField008UnitUID = pointExNumericDto.nField008UnitUID,
				nField008FormatUID = pointExNumericDto.nField008FormatUID,
				nField009 = pointExNumericDto.nField009,
				nField009UnitUID = pointExNumericDto.nField009UnitUID,
				nField009FormatUID = pointExNumericDto.nField009FormatUID,
				nField010 = pointExNumericDto.nField010,
				nField010UnitUID = pointExNumericDto.nField010UnitUID,
				nField010FormatUID = pointExNumericDto.nField010FormatUID,
				nField011 = pointExNumericDto.nField011,
				nField011UnitUID = pointExNumericDto.nField011UnitUID,
				nField011FormatUID = pointExNumericDto.nField011FormatUID,
				nField012 = pointExNumericDto.nField012,
				nField012UnitUID = pointExNumericDto.nField012UnitUID,
				nField012FormatUID = pointExNumericDto.nField012FormatUID,
				nField013 = pointExNumericDto.nField013,
				nField013UnitUID = pointExNumericDto.nField013UnitUID,
				nField013FormatUID = pointExNumericDto.nField013FormatUID,
				nField014 = pointExNumericDto.nField014,
				nField014UnitUID = pointExNumericDto.nField014UnitUID,
				nField014FormatUID = pointExNumericDto.nField014FormatUID,
				nField015 = pointExNumericDto.nField015,
				nField015UnitUID = pointExNumericDto.nField015UnitUID,
				nField015FormatUID = pointExNumericDto.nField015FormatUID,
				nField016 = pointExNumericDto.nField016,
				nField016UnitUID = pointExNumericDto.nField016UnitUID,
				nField016FormatUID = pointExNumericDto.nField016FormatUID,
				nField017 = pointExNumericDto.nField017,
				nField017UnitUID = pointExNumericDto.nField017UnitUID,
				nField017FormatUID = pointExNumericDto.nField017FormatUID,
				nField018 = pointExNumericDto.nField018,
				nField018UnitUID = pointExNumericDto.nField018UnitUID,
				nField018FormatUID = pointExNumericDto.nField018FormatUID,
				nField019 = pointExNumericDto.nField019,
				nField019UnitUID = pointExNumericDto.nField019UnitUID,
				nField019FormatUID = pointExNumericDto.nField019FormatUID,
				nField020 = pointExNumericDto.nField020,
				nField020UnitUID = pointExNumericDto.nField020UnitUID,
				nField020FormatUID = pointExNumericDto.nField020FormatUID,
				nField021 = pointExNumericDto.nField021,
				nField021UnitUID = pointExNumericDto.nField021UnitUID,
				nField021FormatUID = pointExNumericDto.nField021FormatUID,
				nField022 = pointExNumericDto.nField022,
				nField022UnitUID = pointExNumericDto.nField022UnitUID,
				nField022FormatUID = pointExNumericDto.nField022FormatUID,
				nField023 = pointExNumericDto.nField023,
				nField023UnitUID = pointExNumericDto.nField023UnitUID,
				nField023FormatUID = pointExNumericDto.nField023FormatUID,
				nField024 = pointExNumericDto.nField024,
				nField024UnitUID = pointExNumericDto.nField024UnitUID,
				nField024FormatUID = pointExNumericDto.nField024FormatUID,
				nField025 = pointExNumericDto.nField025,
				nField025UnitUID = pointExNumericDto.nField025UnitUID,
				nField025FormatUID = pointExNumericDto.nField025FormatUID,
				nField026 = pointExNumericDto.nField026,
				nField026UnitUID = pointExNumericDto.nField026UnitUID,
				nField026FormatUID = pointExNumericDto.nField026FormatUID,
				nField027 = pointExNumericDto.nField027,
				nField027UnitUID = pointExNumericDto.nField027UnitUID,
				nField027FormatUID = pointExNumericDto.nField027FormatUID,
				nField028 = pointExNumericDto.nField028,
				nField028UnitUID = pointExNumericDto.nField028UnitUID,
				nField028FormatUID = pointExNumericDto.nField028FormatUID,
				nField029 = pointExNumericDto.nField029,
				nField029UnitUID = pointExNumericDto.nField029UnitUID,
				nField029FormatUID = pointExNumericDto.nField029FormatUID,
				nField030 = pointExNumericDto.nField030,
				nField030UnitUID = pointExNumericDto.nField030UnitUID,
				nField030FormatUID = pointExNumericDto.nField030FormatUID,
				nField031 = pointExNumericDto.nField031,
				nField031UnitUID = pointExNumericDto.nField031UnitUID,
				nField031FormatUID = pointExNumericDto.nField031FormatUID,
				nField032 = pointExNumericDto.nField032,
				nField032UnitUID = pointExNumericDto.nField032UnitUID,
				nField032FormatUID = pointExNumericDto.nField032FormatUID,
				nField033 = pointExNumericDto.nField033,
				nField033UnitUID = pointExNumericDto.nField033UnitUID,
				nField033FormatUID = pointExNumericDto.nField033FormatUID,
				nField034 = pointExNumericDto.nField034,
				nField034UnitUID = pointExNumericDto.nField034UnitUID,
				nField034FormatUID = pointExNumericDto.nField034FormatUID,
				nField035 = pointExNumericDto.nField035,
				nField035UnitUID = pointExNumericDto.nField035UnitUID,
				nField035FormatUID = pointExNumericDto.nField035FormatUID,
				nField036 = pointExNumericDto.nField036,
				nField036UnitUID = pointExNumericDto.nField036UnitUID,
				nField036FormatUID = pointExNumericDto.nField036FormatUID,
				nField037 = pointExNumericDto.nField037,
				nField037UnitUID = pointExNumericDto.nField037UnitUID,
				nField037FormatUID = pointExNumericDto.nField037FormatUID,
				nField038 = pointExNumericDto.nField038,
				nField038UnitUID = pointExNumericDto.nField038UnitUID,
				nField038FormatUID = pointExNumericDto.nField038FormatUID,
				nField039 = pointExNumericDto.nField039,
				nField039UnitUID = pointExNumericDto.nField039UnitUID,
				nField039FormatUID = pointExNumericDto.nField039FormatUID,
				nField040 = pointExNumericDto.nField040,
				nField040UnitUID = pointExNumericDto.nField040UnitUID,
				nField040FormatUID = pointExNumericDto.nField040FormatUID,
				nField041 = pointExNumericDto.nField041,
				nField041UnitUID = pointExNumericDto.nField041UnitUID,
				nField041FormatUID = pointExNumericDto.nField041FormatUID,
				nField042 = pointExNumericDto.nField042,
				nField042UnitUID = pointExNumericDto.nField042UnitUID,
				nField042FormatUID = pointExNumericDto.nField042FormatUID,
				nField043 = pointExNumericDto.nField043,
				nField043UnitUID = pointExNumericDto.nField043UnitUID,
				nField043FormatUID = pointExNumericDto.nField043FormatUID,
				nField044 = pointExNumericDto.nField044,
				nField044UnitUID = pointExNumericDto.nField044UnitUID,
				nField044FormatUID = pointExNumericDto.nField044FormatUID,
				nField045 = pointExNumericDto.nField045,
				nField045UnitUID = pointExNumericDto.nField045UnitUID,
				nField045FormatUID = pointExNumericDto.nField045FormatUID,
				nField046 = pointExNumericDto.nField046,
				nField046UnitUID = pointExNumericDto.nField046UnitUID,
				nField046FormatUID = pointExNumericDto.nField046FormatUID,
				nField047 = pointExNumericDto.nField047,
				nField047UnitUID = pointExNumericDto.nField047UnitUID,
				nField047FormatUID = pointExNumericDto.nField047FormatUID,
				nField048 = pointExNumericDto.nField048,
				nField048UnitUID = pointExNumericDto.nField048UnitUID,
				nField048FormatUID = pointExNumericDto.nField048FormatUID,
				nField049 = pointExNumericDto.nField049,
				nField049UnitUID = pointExNumericDto.nField049UnitUID,
				nField049FormatUID = pointExNumericDto.nField049FormatUID,
				nField050 = pointExNumericDto.nField050,
				nField050UnitUID = pointExNumericDto.nField050UnitUID,
				nField050FormatUID = pointExNumericDto.nField050FormatUID,
				nField051 = pointExNumericDto.nField051,
				nField051UnitUID = pointExNumericDto.nField051UnitUID,
				nField051FormatUID = pointExNumericDto.nField051FormatUID,
				nField052 = pointExNumericDto.nField052,
				nField052UnitUID = pointExNumericDto.nField052UnitUID,
				nField052FormatUID = pointExNumericDto.nField052FormatUID,
				nField053 = pointExNumericDto.nField053,
				nField053UnitUID = pointExNumericDto.nField053UnitUID,
				nField053FormatUID = pointExNumericDto.nField053FormatUID,
				nField054 = pointExNumericDto.nField054,
				nField054UnitUID = pointExNumericDto.nField054UnitUID,
				nField054FormatUID = pointExNumericDto.nField054FormatUID,
				nField055 = pointExNumericDto.nField055,
				nField055UnitUID = pointExNumericDto.nField055UnitUID,
				nField055FormatUID = pointExNumericDto.nField055FormatUID,
				nField056 = pointExNumericDto.nField056,
				nField056UnitUID = pointExNumericDto.nField056UnitUID,
				nField056FormatUID = pointExNumericDto.nField056FormatUID,
				nField057 = pointExNumericDto.nField057,
				nField057UnitUID = pointExNumericDto.nField057UnitUID,
				nField057FormatUID = pointExNumericDto.nField057FormatUID,
				nField058 = pointExNumericDto.nField058,
				nField058UnitUID = pointExNumericDto.nField058UnitUID,
				nField058FormatUID = pointExNumericDto.nField058FormatUID,
				nField059 = pointExNumericDto.nField059,
				nField059UnitUID = pointExNumericDto.nField059UnitUID,
				nField059FormatUID = pointExNumericDto.nField059FormatUID,
				nField060 = pointExNumericDto.nField060,
				nField060UnitUID = pointExNumericDto.nField060UnitUID,
				nField060FormatUID = pointExNumericDto.nField060FormatUID,
				lActive = pointExNumericDto.lActive,
				lDeleted = pointExNumericDto.lDeleted,
				lApproved = pointExNumericDto.lApproved,
				lAdded = pointExNumericDto.lAdded,
				nAddFacilityUID = pointExNumericDto.nAddFacilityUID,
				nAddUserUID = pointExNumericDto.nAddUserUID,
				tAddTime = pointExNumericDto.tAddTime,
				nUpdateFacilityUID = pointExNumericDto.nUpdateFacilityUID,
				nUpdateUserUID = pointExNumericDto.nUpdateUserUID,
				tUpdateTime = pointExNumericDto.tUpdateTime,
				tMobileTime = pointExNumericDto.tMobileTime,
				tSystemUpdateTime = pointExNumericDto.tSystemUpdateTime,
				nImportUID = pointExNumericDto.nImportUID
			};
		}

		/// <summary>
		/// Convert Fluke.Calibration.DataTransfer.PointExStringDto object to bravator.Models.PointExString object.
		/// </summary>
		/// <param name="pointExStringDto">Fluke.Calibration.DataTransfer.PointExStringDto object to convert.</param>
		/// <returns>An instance of bravator.Models.PointExString.</returns>
		public static PointExString ToPointExString( this PointExStringDto pointExStringDto )
		{
			// Copies the sixty numbered text fields and the audit members one to one. The manual
			// template path writes cField009 with the template step and cField011 with the row's
			// nTur text, so the numbering has to stay aligned with ToPointExStringDto.
			return new PointExString()
			{
				nPointExStringUID = pointExStringDto.nPointExStringUID,
				nPointUID = pointExStringDto.nPointUID,
				cField001 = pointExStringDto.cField001,
				cField002 = pointExStringDto.cField002,
				cField003 = pointExStringDto.cField003,
				cField004 = pointExStringDto.cField004,
				cField005 = pointExStringDto.cField005,
				cField006 = pointExStringDto.cField006,
				cField007 = pointExStringDto.cField007,
				cField008 = pointExStringDto.cField008,
				cField009 = pointExStringDto.cField009,
				cField010 = pointExStringDto.cField010,
				cField011 = pointExStringDto.cField011,
				cField012 = pointExStringDto.cField012,
				cField013 = pointExStringDto.cField013,
				cField014 = pointExStringDto.cField014,
				cField015 = pointExStringDto.cField015,
				cField016 = pointExStringDto.cField016,
				cField017 = pointExStringDto.cField017,
				cField018 = pointExStringDto.cField018,
				cField019 = pointExStringDto.cField019,
				cField020 = pointExStringDto.cField020,
				cField021 = pointExStringDto.cField021,
				cField022 = pointExStringDto.cField022,
				cField023 = pointExStringDto.cField023,
				cField024 = pointExStringDto.cField024,
				cField025 = pointExStringDto.cField025,
				cField026 = pointExStringDto.cField026,
				cField027 = pointExStringDto.cField027,
				cField028 = pointExStringDto.cField028,
				cField029 = pointExStringDto.cField029,
				cField030 = pointExStringDto.cField030,
				cField031 = pointExStringDto.cField031,
				cField032 = pointExStringDto.cField032,
				cField033 = pointExStringDto.cField033,
				cField034 = pointExStringDto.cField034,
				cField035 = pointExStringDto.cField035,
				cField036 = pointExStringDto.cField036,
				cField037 = pointExStringDto.cField037,
				cField038 = pointExStringDto.cField038,
				cField039 = pointExStringDto.cField039,
				cField040 = pointExStringDto.cField040,
				cField041 = pointExStringDto.cField041,
				cField042 = pointExStringDto.cField042,
				cField043 = pointExStringDto.cField043,
				cField044 = pointExStringDto.cField044,
				cField045 = pointExStringDto.cField045,
				cField046 = pointExStringDto.cField046,
				cField047 = pointExStringDto.cField047,
				cField048 = pointExStringDto.cField048,
				cField049 = pointExStringDto.cField049,
				cField050 = pointExStringDto.cField050,
				cField051 = pointExStringDto.cField051,
				cField052 = pointExStringDto.cField052,
				cField053 = pointExStringDto.cField053,
				cField054 = pointExStringDto.cField054,
				cField055 = pointExStringDto.cField055,
				cField056 = pointExStringDto.cField056,
				cField057 = pointExStringDto.cField057,
				cField058 = pointExStringDto.cField058,
				cField059 = pointExStringDto.cField059,
				cField060 = pointExStringDto.cField060,
				lActive = pointExStringDto.lActive,
				lDeleted = pointExStringDto.lDeleted,
				lApproved = pointExStringDto.lApproved,
				lAdded = pointExStringDto.lAdded,
				nAddFacilityUID = pointExStringDto.nAddFacilityUID,
				nAddUserUID = pointExStringDto.nAddUserUID,
				tAddTime = pointExStringDto.tAddTime,
				nUpdateFacilityUID = pointExStringDto.nUpdateFacilityUID,
				nUpdateUserUID = pointExStringDto.nUpdateUserUID,
				tUpdateTime = pointExStringDto.tUpdateTime,
				tMobileTime = pointExStringDto.tMobileTime,
				tSystemUpdateTime = pointExStringDto.tSystemUpdateTime,
				nImportUID = pointExStringDto.nImportUID
			};
		}

		/// <summary>
		/// Convert Fluke.Calibration.DataTransfer.PointReadingDto object to bravator.Models.PointReading object.
		/// </summary>
		/// <param name="pointReadingDto">Fluke.Calibration.DataTransfer.PointReadingDto object to convert.</param>
		/// <returns>An instance of bravator.Models.PointReading.</returns>
		public static PointReading ToPointReading( this PointReadingDto pointReadingDto )
		{
			// Copies one reading as it is. PopulateNumericPointForMt builds these DTOs from a
			// row's averaged values with a running ordinal and a shared timestamp, and this maps
			// any such DTO back to a model.
			return new PointReading()
			{
				nPointReadingUID = pointReadingDto.nPointReadingUID,
				nPointUID = pointReadingDto.nPointUID,
				nAssetUID = pointReadingDto.nAssetUID,
				nReadingUnitUID = pointReadingDto.nReadingUnitUID,
				nReadingFormatUID = pointReadingDto.nReadingFormatUID,
				tReadingDateTime = pointReadingDto.tReadingDateTime,
				nReadingOrdinal = pointReadingDto.nReadingOrdinal,
				nReading = pointReadingDto.nReading,
				cReadingUnit = pointReadingDto.cReadingUnit,
				cReadingLabel = pointReadingDto.cReadingLabel,
				cReadingType = pointReadingDto.cReadingType,
				lActive = pointReadingDto.lActive,
				lDeleted = pointReadingDto.lDeleted,
				lApproved = pointReadingDto.lApproved,
				lAdded = pointReadingDto.lAdded,
				nAddFacilityUID = pointReadingDto.nAddFacilityUID,
				nAddUserUID = pointReadingDto.nAddUserUID,
				tAddTime = pointReadingDto.tAddTime,
				nUpdateFacilityUID = pointReadingDto.nUpdateFacilityUID,
				nUpdateUserUID = pointReadingDto.nUpdateUserUID,
				tUpdateTime = pointReadingDto.tUpdateTime,
				tMobileTime = pointReadingDto.tMobileTime,
				tSystemUpdateTime = pointReadingDto.tSystemUpdateTime,
				nImportUID = pointReadingDto.nImportUID
			};
		}

		/// <summary>
		/// Convert List<Fluke.Calibration.DataTransfer.PointReadingDto> object to List<bravator.Models.PointReading> object.
		/// </summary>
		/// <param name="pointReadingDtos">List<Fluke.Calibration.DataTransfer.PointReadingDto> to convert.</param>
		/// <returns>An instance of List<bravator.Models.PointReading>.</returns>
		public static List<bravator.Models.PointReading> ToPointReadingList( this List<PointReadingDto> pointReadingDtos )
		{
			// Builds a new list instead of changing the input, one model per DTO and in the same
			// order. An empty input gives an empty list, and a null input throws when the foreach
			// starts.
			List<bravator.Models.PointReading> result = new List<bravator.Models.PointReading>();

			foreach ( PointReadingDto dto in pointReadingDtos )
				result.Add( dto.ToPointReading() );

			return result;
		}

		#endregion
		#region bravator.Models to Fluke

		/// <summary>
		/// Convert bravator.Models.Point object to Fluke.Calibration.DataTransfer.PointDto object.
		/// </summary>
		/// <param name="point">bravator.Models.Point object to convert.</param>
		/// <returns>An instance of Fluke.Calibration.DataTransfer.PointDto.</returns>
		private static PointDto ToPointDto( Point point )
		{
			// Reverse of ToPoint: the same member list, read from the model and written to a new
			// DTO. ToPointExtendedDtoForMt uses it for every existing point, so a member left out
			// here is dropped from what ToTestDataDtoForMt returns.
			return new PointDto()
			{
				nPointUID = point.nPointUID,
				nCallSheetResultUID = point.nCallSheetResultUID,
				nManualTemplateRowUID = point.nManualTemplateRowUID,
				nUUTUnitUID = point.nUUTUnitUID,
				nUUTFormatUID = point.nUUTFormatUID,
				nReferenceUnitUID = point.nReferenceUnitUID,
				nReferenceFormatUID = point.nReferenceFormatUID,
				nCardinalPointUnitUID = point.nCardinalPointUnitUID,
				nCardinalPointFormatUID = point.nCardinalPointFormatUID,
				nCorrectionUnitUID = point.nCorrectionUnitUID,
				nCorrectionFormatUID = point.nCorrectionFormatUID,
				nUUTRangeUnitUID = point.nUUTRangeUnitUID,
				nUUTRangeFormatUID = point.nUUTRangeFormatUID,
				nSystemAccuracyUnitUID = point.nSystemAccuracyUnitUID,
				nSystemAccuracyFormatUID = point.nSystemAccuracyFormatUID,
				nTemplateItemUID = point.nTemplateItemUID,
				nPointOrdinal = point.nPointOrdinal,
				tPointDateTime = point.tPointDateTime,
				cPointLabel = point.cPointLabel,
				cPointStatusFlags = point.cPointStatusFlags,
				cPointPassFailStatus = point.cPointPassFailStatus,
				cFunctionSelectCode = point.cFunctionSelectCode,
				nUUT = point.nUUT,
				nReference = point.nReference,
				nCardinalPoint = point.nCardinalPoint,
				nCorrection = point.nCorrection,
				cPointDescription = point.cPointDescription,
				cRemarks = point.cRemarks,
				cOverrideRemarks = point.cOverrideRemarks,
				cDesignation = point.cDesignation,
				cTagId = point.cTagId,
				nUUTRange = point.nUUTRange,
				nSetTime = point.nSetTime,
				cCondition = point.cCondition,
				nSystemAccuracy = point.nSystemAccuracy,
				nClaim = point.nClaim,
				lAccredited = point.lAccredited,
				lPrinted = point.lPrinted,
				lUUTIsFixed = point.lUUTIsFixed,
				lOverride = point.lOverride,
				lHeader = point.lHeader,
				lActive = point.lActive,
				lDeleted = point.lDeleted,
				lApproved = point.lApproved,
				lAdded = point.lAdded,
				nAddFacilityUID = point.nAddFacilityUID,
				nAddUserUID = point.nAddUserUID,
				tAddTime = point.tAddTime,
				nUpdateFacilityUID = point.nUpdateFacilityUID,
				nUpdateUserUID = point.nUpdateUserUID,
				tUpdateTime = point.tUpdateTime,
				tMobileTime = point.tMobileTime,
				tSystemUpdateTime = point.tSystemUpdateTime,
				nImportUID = point.nImportUID
			};
		}

		/// <summary>
		/// Convert bravator.Models.PointTolerance object to Fluke.Calibration.DataTransfer.PointToleranceDto object.
		/// </summary>
		/// <param name="pointTolerance">bravator.Models.PointTolerance object to convert.</param>
		/// <returns>An instance of Fluke.Calibration.DataTransfer.PointToleranceDto.</returns>
		private static PointToleranceDto ToPointToleranceDto( PointTolerance pointTolerance )
		{
			// Model-to-DTO copy of the tolerance row. For an existing point these values are the
			// starting state that PopulateNumericPointForMt then overwrites; members it never
			// touches, such as the set and full scale error percents, pass through unchanged.
			return new PointToleranceDto()
			{
				nPointToleranceUID = pointTolerance.nPointToleranceUID,
				nPointUID = pointTolerance.nPointUID,
				nToleranceUnitUID = pointTolerance.nToleranceUnitUID,
				nToleranceFormatUID = pointTolerance.nToleranceFormatUID,
				nTolerancePositiveUnitUID = pointTolerance.nTolerancePositiveUnitUID,
				nTolerancePositiveFormatUID = pointTolerance.nTolerancePositiveFormatUID,
				nToleranceNegativeUnitUID = pointTolerance.nToleranceNegativeUnitUID,
				nToleranceNegativeFormatUID = pointTolerance.nToleranceNegativeFormatUID,
				nReferenceToleranceUnitUID = pointTolerance.nReferenceToleranceUnitUID,
				nReferenceToleranceFormatUID = pointTolerance.nReferenceToleranceFormatUID,
				nErrorUnitUID = pointTolerance.nErrorUnitUID,
				nErrorFormatUID = pointTolerance.nErrorFormatUID,
				nToleranceErrorUnitUID = pointTolerance.nToleranceErrorUnitUID,
				nToleranceErrorFormatUID = pointTolerance.nToleranceErrorFormatUID,
				nTolerance = pointTolerance.nTolerance,
				nTolerancePositive = pointTolerance.nTolerancePositive,
				nToleranceNegative = pointTolerance.nToleranceNegative,
				cToleranceReference = pointTolerance.cToleranceReference,
				nReferenceTolerance = pointTolerance.nReferenceTolerance,
				nReadingErrorPercent = pointTolerance.nReadingErrorPercent,
				nReadingErrorReferencePercent = pointTolerance.nReadingErrorReferencePercent,
				nFullScaleErrorPercent = pointTolerance.nFullScaleErrorPercent,
				nFullScaleErrorReferencePercent = pointTolerance.nFullScaleErrorReferencePercent,
				nSetErrorPercent = pointTolerance.nSetErrorPercent,
				nSetFullScaleErrorPercent = pointTolerance.nSetFullScaleErrorPercent,
				nToleranceErrorPercent = pointTolerance.nToleranceErrorPercent,
				nError = pointTolerance.nError,
				nToleranceError = pointTolerance.nToleranceError,
				lActive = pointTolerance.lActive,
				lDeleted = pointTolerance.lDeleted,
				lApproved = pointTolerance.lApproved,
				lAdded = pointTolerance.lAdded,
				nAddFacilityUID = pointTolerance.nAddFacilityUID,
				nAddUserUID = pointTolerance.nAddUserUID,
				tAddTime = pointTolerance.tAddTime,
				nUpdateFacilityUID = pointTolerance.nUpdateFacilityUID,
				nUpdateUserUID = pointTolerance.nUpdateUserUID,
				tUpdateTime = pointTolerance.tUpdateTime,
				tMobileTime = pointTolerance.tMobileTime,
				tSystemUpdateTime = pointTolerance.tSystemUpdateTime,
				nImportUID = pointTolerance.nImportUID
			};
		}

		/// <summary>
		/// Convert bravator.Models.PointUncertainty object to Fluke.Calibration.DataTransfer.PointUncertaintyDto object.
		/// </summary>
		/// <param name="pointUncertainty">bravator.Models.PointUncertainty object to convert.</param>
		/// <returns>An instance of Fluke.Calibration.DataTransfer.PointUncertaintyDto.</returns>
		private static PointUncertaintyDto ToPointUncertaintyDto( PointUncertainty pointUncertainty )
		{
			// Model-to-DTO copy of the uncertainty row. For an existing point, settings such as
			// lStudentsT and nSystemCoverageFactor come only from here, because
			// UpdatePointExtendedDtoForMt reads them from system defaults just for new points.
			return new PointUncertaintyDto()
			{
				nPointUncertaintyUID = pointUncertainty.nPointUncertaintyUID,
				nPointUID = pointUncertainty.nPointUID,
				nGuardBandLowerUnitUID = pointUncertainty.nGuardBandLowerUnitUID,
				nGuardBandLowerFormatUID = pointUncertainty.nGuardBandLowerFormatUID,
				nGuardBandUpperUnitUID = pointUncertainty.nGuardBandUpperUnitUID,
				nGuardBandUpperFormatUID = pointUncertainty.nGuardBandUpperFormatUID,
				nUncertaintyUnitUID = pointUncertainty.nUncertaintyUnitUID,
				nUncertaintyFormatUID = pointUncertainty.nUncertaintyFormatUID,
				nUncertaintyExpandedUnitUID = pointUncertainty.nUncertaintyExpandedUnitUID,
				nUncertaintyExpandedFormatUID = pointUncertainty.nUncertaintyExpandedFormatUID,
				nUncertaintyDominantUnitUID = pointUncertainty.nUncertaintyDominantUnitUID,
				nUncertaintyDominantFormatUID = pointUncertainty.nUncertaintyDominantFormatUID,
				nUncertaintyStandardUnitUID = pointUncertainty.nUncertaintyStandardUnitUID,
				nUncertaintyStandardFormatUID = pointUncertainty.nUncertaintyStandardFormatUID,
				nLowerLimitUnitUID = pointUncertainty.nLowerLimitUnitUID,
				nLowerLimitFormatUID = pointUncertainty.nLowerLimitFormatUID,
				nUpperLimitUnitUID = pointUncertainty.nUpperLimitUnitUID,
				nUpperLimitFormatUID = pointUncertainty.nUpperLimitFormatUID,
				nUncertaintyParameter1UnitUID = pointUncertainty.nUncertaintyParameter1UnitUID,
				nUncertaintyParameter1FormatUID = pointUncertainty.nUncertaintyParameter1FormatUID,
				nUncertaintyParameter2UnitUID = pointUncertainty.nUncertaintyParameter2UnitUID,
				nUncertaintyParameter2FormatUID = pointUncertainty.nUncertaintyParameter2FormatUID,
				nUncertaintyParameter3UnitUID = pointUncertainty.nUncertaintyParameter3UnitUID,
				nUncertaintyParameter3FormatUID = pointUncertainty.nUncertaintyParameter3FormatUID,
				nUncertaintyParameter4UnitUID = pointUncertainty.nUncertaintyParameter4UnitUID,
				nUncertaintyParameter4FormatUID = pointUncertainty.nUncertaintyParameter4FormatUID,
				nUncertaintyParameter5UnitUID = pointUncertainty.nUncertaintyParameter5UnitUID,
				nUncertaintyParameter5FormatUID = pointUncertainty.nUncertaintyParameter5FormatUID,
				nUncertaintyParameter6UnitUID = pointUncertainty.nUncertaintyParameter6UnitUID,
				nUncertaintyParameter6FormatUID = pointUncertainty.nUncertaintyParameter6FormatUID,
				nUncertaintyParameter7UnitUID = pointUncertainty.nUncertaintyParameter7UnitUID,
				nUncertaintyParameter7FormatUID = pointUncertainty.nUncertaintyParameter7FormatUID,
				nUncertaintyParameter8UnitUID = pointUncertainty.nUncertaintyParameter8UnitUID,
				nUncertaintyParameter8FormatUID = pointUncertainty.nUncertaintyParameter8FormatUID,
				nUncertaintyParameter9UnitUID = pointUncertainty.nUncertaintyParameter9UnitUID,
				nUncertaintyParameter9FormatUID = pointUncertainty.nUncertaintyParameter9FormatUID,
				nUncertaintyParameter10UnitUID = pointUncertainty.nUncertaintyParameter10UnitUID,
				nUncertaintyParameter10FormatUID = pointUncertainty.nUncertaintyParameter10FormatUID,
				nModifier1UnitUID = pointUncertainty.nModifier1UnitUID,
				nModifier1FormatUID = pointUncertainty.nModifier1FormatUID,
				nModifier2UnitUID = pointUncertainty.nModifier2UnitUID,
				nModifier2FormatUID = pointUncertainty.nModifier2FormatUID,
				nS1UnitUID = pointUncertainty.nS1UnitUID,
				nS1FormatUID = pointUncertainty.nS1FormatUID,
				nS2UnitUID = pointUncertainty.nS2UnitUID,
				nS2FormatUID = pointUncertainty.nS2FormatUID,
				cGuardBandMethod = pointUncertainty.cGuardBandMethod,
				nGuardBandLower = pointUncertainty.nGuardBandLower,
				nGuardBandUpper = pointUncertainty.nGuardBandUpper,
				cUncertaintyMethod = pointUncertainty.cUncertaintyMethod,
				nUncertainty = pointUncertainty.nUncertainty,
				nUncertaintyExpanded = pointUncertainty.nUncertaintyExpanded,
				nUncertaintyDominant = pointUncertainty.nUncertaintyDominant,
				nUncertaintyStandard = pointUncertainty.nUncertaintyStandard,
				nLowerLimit = pointUncertainty.nLowerLimit,
				nUpperLimit = pointUncertainty.nUpperLimit,
				nCoverageFactor = pointUncertainty.nCoverageFactor,
				nSystemCoverageFactor = pointUncertainty.nSystemCoverageFactor,
				nConfidenceLevel = pointUncertainty.nConfidenceLevel,
				cStudentsT = pointUncertainty.cStudentsT,
				nUncertaintyParameter1 = pointUncertainty.nUncertaintyParameter1,
				nUncertaintyParameter2 = pointUncertainty.nUncertaintyParameter2,
				nUncertaintyParameter3 = pointUncertainty.nUncertaintyParameter3,
				nUncertaintyParameter4 = pointUncertainty.nUncertaintyParameter4,
				nUncertaintyParameter5 = pointUncertainty.nUncertaintyParameter5,
				nUncertaintyParameter6 = pointUncertainty.nUncertaintyParameter6,
				nUncertaintyParameter7 = pointUncertainty.nUncertaintyParameter7,
				nUncertaintyParameter8 = pointUncertainty.nUncertaintyParameter8,
				nUncertaintyParameter9 = pointUncertainty.nUncertaintyParameter9,
				nUncertaintyParameter10 = pointUncertainty.nUncertaintyParameter10,
				cSensitivity1 = pointUncertainty.cSensitivity1,
				cSensitivity2 = pointUncertainty.cSensitivity2,
				cSensitivity3 = pointUncertainty.cSensitivity3,
				cSensitivity4 = pointUncertainty.cSensitivity4,
				cSensitivity5 = pointUncertainty.cSensitivity5,
				cSensitivity6 = pointUncertainty.cSensitivity6,
				cSensitivity7 = pointUncertainty.cSensitivity7,
				cSensitivity8 = pointUncertainty.cSensitivity8,
				cSensitivity9 = pointUncertainty.cSensitivity9,
				cSensitivity10 = pointUncertainty.cSensitivity10,
				cDegreesOfFreedom1 = pointUncertainty.cDegreesOfFreedom1,
				cDegreesOfFreedom2 = pointUncertainty.cDegreesOfFreedom2,
				cDegreesOfFreedom3 = pointUncertainty.cDegreesOfFreedom3,
				cDegreesOfFreedom4 = pointUncertainty.cDegreesOfFreedom4,
				cDegreesOfFreedom5 = pointUncertainty.cDegreesOfFreedom5,
				cDegreesOfFreedom6 = pointUncertainty.cDegreesOfFreedom6,
				cDegreesOfFreedom7 = pointUncertainty.cDegreesOfFreedom7,
				cDegreesOfFreedom8 = pointUncertainty.cDegreesOfFreedom8,
				cDegreesOfFreedom9 = pointUncertainty.cDegreesOfFreedom9,
				cDegreesOfFreedom10 = pointUncertainty.cDegreesOfFreedom10,
				nModifier1 = pointUncertainty.nModifier1,
				nModifier2 = pointUncertainty.nModifier2,
				nS1 = pointUncertainty.nS1,
				nS2 = pointUncertainty.nS2,
				cEquilibrationParameters = pointUncertainty.cEquilibrationParameters,
				lStudentsT = pointUncertainty.lStudentsT,
				lDominant = pointUncertainty.lDominant,
				lWelchSatterthwaite = pointUncertainty.lWelchSatterthwaite,
				lActive = pointUncertainty.lActive,
				lDeleted = pointUncertainty.lDeleted,
				lApproved = pointUncertainty.lApproved,
				lAdded = pointUncertainty.lAdded,
				nAddFacilityUID = pointUncertainty.nAddFacilityUID,
				nAddUserUID = pointUncertainty.nAddUserUID,
				tAddTime = pointUncertainty.tAddTime,
				nUpdateFacilityUID = pointUncertainty.nUpdateFacilityUID,
				nUpdateUserUID = pointUncertainty.nUpdateUserUID,
				tUpdateTime = pointUncertainty.tUpdateTime,
				tMobileTime = pointUncertainty.tMobileTime,
				tSystemUpdateTime = pointUncertainty.tSystemUpdateTime,
				nImportUID = pointUncertainty.nImportUID
			};
		}

		/// <summary>
		/// Convert bravator.Models.PointExNumeric object to Fluke.Calibration.DataTransfer.PointExNumericDto object.
		/// </summary>
		/// <param name="pointExNumeric">bravator.Models.PointExNumeric object to convert.</param>
		/// <returns>An instance of Fluke.Calibration.DataTransfer.PointExNumericDto.</returns>
		private static PointExNumericDto ToPointExNumericDto( PointExNumeric pointExNumeric )
		{
			// Model-to-DTO copy of the numeric extension row. A point loaded this way keeps its
			// stored nField030 row type, because UpdatePointExtendedDtoForMt writes that field
			// only for new points.
			return new PointExNumericDto()
			{
				nPointExNumericUID = pointExNumeric.nPointExNumericUID,
				nPointUID = pointExNumeric.nPointUID,
				nField001 = pointExNumeric.nField001,
				nField001UnitUID = pointExNumeric.nField001UnitUID,
				nField001FormatUID = pointExNumeric.nField001FormatUID,
				nField002 = pointExNumeric.nField002,
				nField002UnitUID = pointExNumeric.nField002UnitUID,
				nField002FormatUID = pointExNumeric.nField002FormatUID,
				nField003 = pointExNumeric.nField003,
				nField003UnitUID = pointExNumeric.nField003UnitUID,
				nField003FormatUID = pointExNumeric.nField003FormatUID,
				nField004 = pointExNumeric.nField004,
				nField004UnitUID = pointExNumeric.nField004UnitUID,
				nField004FormatUID = pointExNumeric.nField004FormatUID,
				nField005 = pointExNumeric.nField005,
				nField005UnitUID = pointExNumeric.nField005UnitUID,
				nField005FormatUID = pointExNumeric.nField005FormatUID,
				nField006 = pointExNumeric.nField006,
				nField006UnitUID = pointExNumeric.nField006UnitUID,
				nField006FormatUID = pointExNumeric.nField006FormatUID,
				nField007 = pointExNumeric.nField007,
				nField007UnitUID = pointExNumeric.nField007UnitUID,
				nField007FormatUID = pointExNumeric.nField007FormatUID,
				nField008 = pointExNumeric.nField008,
				nField008UnitUID = pointExNumeric.nField008UnitUID,
				nField008FormatUID = pointExNumeric.nField008FormatUID,
				nField009 = pointExNumeric.nField009,
				nField009UnitUID = pointExNumeric.nField009UnitUID,
				nField009FormatUID = pointExNumeric.nField009FormatUID,
				nField010 = pointExNumeric.nField010,
				nField010UnitUID = pointExNumeric.nField010UnitUID,
				nField010FormatUID = pointExNumeric.nField010FormatUID,
				nField011 = pointExNumeric.nField011,
				nField011UnitUID = pointExNumeric.nField011UnitUID,
				nField011FormatUID = pointExNumeric.nField011FormatUID,
				nField012 = pointExNumeric.nField012,
				nField012UnitUID = pointExNumeric.nField012UnitUID,
				nField012FormatUID = pointExNumeric.nField012FormatUID,
				nField013 = pointExNumeric.nField013,
				nField013UnitUID = pointExNumeric.nField013UnitUID,
				nField013FormatUID = pointExNumeric.nField013FormatUID,
				nField014 = pointExNumeric.nField014,
				nField014UnitUID = pointExNumeric.nField014UnitUID,
				nField014FormatUID = pointExNumeric.nField014FormatUID,
				nField015 = pointExNumeric.nField015,
				nField015UnitUID = pointExNumeric.nField015UnitUID,
				nField015FormatUID = pointExNumeric.nField015FormatUID,
				nField016 = pointExNumeric.nField016,
				nField016UnitUID = pointExNumeric.nField016UnitUID,
				nField016FormatUID = pointExNumeric.nField016FormatUID,
				nField017 = pointExNumeric.nField017,
				nField017UnitUID = pointExNumeric.nField017UnitUID,
				nField017FormatUID = pointExNumeric.nField017FormatUID,
				nField018 = pointExNumeric.nField018,
				nField018UnitUID = pointExNumeric.nField018UnitUID,
				nField018FormatUID = pointExNumeric.nField018FormatUID,
				nField019 = pointExNumeric.nField019,
				nField019UnitUID = pointExNumeric.nField019UnitUID,
				nField019FormatUID = pointExNumeric.nField019FormatUID,
				nField020 = pointExNumeric.nField020,
				nField020UnitUID = pointExNumeric.nField020UnitUID,
				nField020FormatUID = pointExNumeric.nField020FormatUID,
				nField021 = pointExNumeric.nField021,
				nField021UnitUID = pointExNumeric.nField021UnitUID,
				nField021FormatUID = pointExNumeric.nField021FormatUID,
				nField022 = pointExNumeric.nField022,
				nField022UnitUID = pointExNumeric.nField022UnitUID,
				nField022FormatUID = pointExNumeric.nField022FormatUID,
				nField023 = pointExNumeric.nField023,
				nField023UnitUID = pointExNumeric.nField023UnitUID,
				nField023FormatUID = pointExNumeric.nField023FormatUID,
				nField024 = pointExNumeric.nField024,
				nField024UnitUID = pointExNumeric.nField024UnitUID,
				nField024FormatUID = pointExNumeric.nField024FormatUID,
				nField025 = pointExNumeric.nField025,
				nField025UnitUID = pointExNumeric.nField025UnitUID,
				nField025FormatUID = pointExNumeric.nField025FormatUID,
				nField026 = pointExNumeric.nField026,
				nField026UnitUID = pointExNumeric.nField026UnitUID,
				nField026FormatUID = pointExNumeric.nField026FormatUID,
				nField027 = pointExNumeric.nField027,
				nField027UnitUID = pointExNumeric.nField027UnitUID,
				nField027FormatUID = pointExNumeric.nField027FormatUID,
				nField028 = pointExNumeric.nField028,
				nField028UnitUID = pointExNumeric.nField028UnitUID,
				nField028FormatUID = pointExNumeric.nField028FormatUID,
				nField029 = pointExNumeric.nField029,
				nField029UnitUID = pointExNumeric.nField029UnitUID,
				nField029FormatUID = pointExNumeric.nField029FormatUID,
				nField030 = pointExNumeric.nField030,
				nField030UnitUID = pointExNumeric.nField030UnitUID,
				nField030FormatUID = pointExNumeric.nField030FormatUID,
				nField031 = pointExNumeric.nField031,
				nField031UnitUID = pointExNumeric.nField031UnitUID,
				nField031FormatUID = pointExNumeric.nField031FormatUID,
				nField032 = pointExNumeric.nField032,
				nField032UnitUID = pointExNumeric.nField032UnitUID,
				nField032FormatUID = pointExNumeric.nField032FormatUID,
				nField033 = pointExNumeric.nField033,
				nField033UnitUID = pointExNumeric.nField033UnitUID,
				nField033FormatUID = pointExNumeric.nField033FormatUID,
				nField034 = pointExNumeric.nField034,
				nField034UnitUID = pointExNumeric.nField034UnitUID,
				nField034FormatUID = pointExNumeric.nField034FormatUID,
				nField035 = pointExNumeric.nField035,
				nField035UnitUID = pointExNumeric.nField035UnitUID,
				nField035FormatUID = pointExNumeric.nField035FormatUID,
				nField036 = pointExNumeric.nField036,
				nField036UnitUID = pointExNumeric.nField036UnitUID,
				nField036FormatUID = pointExNumeric.nField036FormatUID,
				nField037 = pointExNumeric.nField037,
				nField037UnitUID = pointExNumeric.nField037UnitUID,
				nField037FormatUID = pointExNumeric.nField037FormatUID,
				nField038 = pointExNumeric.nField038,
				nField038UnitUID = pointExNumeric.nField038UnitUID,
				nField038FormatUID = pointExNumeric.nField038FormatUID,
				nField039 = pointExNumeric.nField039,
				nField039UnitUID = pointExNumeric.nField039UnitUID,
				nField039FormatUID = pointExNumeric.nField039FormatUID,
				nField040 = pointExNumeric.nField040,
				nField040UnitUID = pointExNumeric.nField040UnitUID,
				nField040FormatUID = pointExNumeric.nField040FormatUID,
				nField041 = pointExNumeric.nField041,
				nField041UnitUID = pointExNumeric.nField041UnitUID,
				nField041FormatUID = pointExNumeric.nField041FormatUID,
				nField042 = pointExNumeric.nField042,
				nField042UnitUID = pointExNumeric.nField042UnitUID,
				nField042FormatUID = pointExNumeric.nField042FormatUID,
				nField043 = pointExNumeric.nField043,
				nField043UnitUID = pointExNumeric.nField043UnitUID,
				nField043FormatUID = pointExNumeric.nField043FormatUID,
				nField044 = pointExNumeric.nField044,
				nField044UnitUID = pointExNumeric.nField044UnitUID,
				nField044FormatUID = pointExNumeric.nField044FormatUID,
				nField045 = pointExNumeric.nField045,
				nField045UnitUID = pointExNumeric.nField045UnitUID,
				nField045FormatUID = pointExNumeric.nField045FormatUID,
				nField046 = pointExNumeric.nField046,
				nField046UnitUID = pointExNumeric.nField046UnitUID,
				nField046FormatUID = pointExNumeric.nField046FormatUID,
				nField047 = pointExNumeric.nField047,
				nField047UnitUID = pointExNumeric.nField047UnitUID,
				nField047FormatUID = pointExNumeric.nField047FormatUID,
				nField048 = pointExNumeric.nField048,
				nField048UnitUID = pointExNumeric.nField048UnitUID,
				nField048FormatUID = pointExNumeric.nField048FormatUID,
				nField049 = pointExNumeric.nField049,
				nField049UnitUID = pointExNumeric.nField049UnitUID,
				nField049FormatUID = pointExNumeric.nField049FormatUID,
				nField050 = pointExNumeric.nField050,
				nField050UnitUID = pointExNumeric.nField050UnitUID,
				nField050FormatUID = pointExNumeric.nField050FormatUID,
				nField051 = pointExNumeric.nField051,
				nField051UnitUID = pointExNumeric.nField051UnitUID,
				nField051FormatUID = pointExNumeric.nField051FormatUID,
				nField052 = pointExNumeric.nField052,
				nField052UnitUID = pointExNumeric.nField052UnitUID,
				nField052FormatUID = pointExNumeric.nField052FormatUID,
				nField053 = pointExNumeric.nField053,
				nField053UnitUID = pointExNumeric.nField053UnitUID,
				nField053FormatUID = pointExNumeric.nField053FormatUID,
				nField054 = pointExNumeric.nField054,
				nField054UnitUID = pointExNumeric.nField054UnitUID,
				nField054FormatUID = pointExNumeric.nField054FormatUID,
				nField055 = pointExNumeric.nField055,
				nField055UnitUID = pointExNumeric.nField055UnitUID,
				nField055FormatUID = pointExNumeric.nField055FormatUID,
				nField056 = pointExNumeric.nField056,
				nField056UnitUID = pointExNumeric.nField056UnitUID,
				nField056FormatUID = pointExNumeric.nField056FormatUID,
				nField057 = pointExNumeric.nField057,
				nField057UnitUID = pointExNumeric.nField057UnitUID,
				nField057FormatUID = pointExNumeric.nField057FormatUID,
				nField058 = pointExNumeric.nField058,
				nField058UnitUID = pointExNumeric.nField058UnitUID,
				nField058FormatUID = pointExNumeric.nField058FormatUID,
				nField059 = pointExNumeric.nField059,
				nField059UnitUID = pointExNumeric.nField059UnitUID,
				nField059FormatUID = pointExNumeric.nField059FormatUID,
				nField060 = pointExNumeric.nField060,
				nField060UnitUID = pointExNumeric.nField060UnitUID,
				nField060FormatUID = pointExNumeric.nField060FormatUID,
				lActive = pointExNumeric.lActive,
				lDeleted = pointExNumeric.lDeleted,
				lApproved = pointExNumeric.lApproved,
				lAdded = pointExNumeric.lAdded,
				nAddFacilityUID = pointExNumeric.nAddFacilityUID,
				nAddUserUID = pointExNumeric.nAddUserUID,
				tAddTime = pointExNumeric.tAddTime,
				nUpdateFacilityUID = pointExNumeric.nUpdateFacilityUID,
				nUpdateUserUID = pointExNumeric.nUpdateUserUID,
				tUpdateTime = pointExNumeric.tUpdateTime,
				tMobileTime = pointExNumeric.tMobileTime,
				tSystemUpdateTime = pointExNumeric.tSystemUpdateTime,
				nImportUID = pointExNumeric.nImportUID
			};
		}

		/// <summary>
		/// Convert bravator.Models.PointExString object to Fluke.Calibration.DataTransfer.PointExStringDto object.
		/// </summary>
		/// <param name="pointExString">bravator.Models.PointExString object to convert.</param>
		/// <returns>An instance of Fluke.Calibration.DataTransfer.PointExStringDto.</returns>
		private static PointExStringDto ToPointExStringDto( PointExString pointExString )
		{
			// Model-to-DTO copy of the string extension row. An existing point keeps its stored
			// cField009 step text this way, as only new points receive it from the template row.
			return new PointExStringDto()
			{
				nPointExStringUID = pointExString.nPointExStringUID,
				nPointUID = pointExString.nPointUID,
				cField001 = pointExString.cField001,
				cField002 = pointExString.cField002,
				cField003 = pointExString.cField003,
				cField004 = pointExString.cField004,
				cField005 = pointExString.cField005,
				cField006 = pointExString.cField006,
				cField007 = pointExString.cField007,
				cField008 = pointExString.cField008,
				cField009 = pointExString.cField009,
				cField010 = pointExString.cField010,
				cField011 = pointExString.cField011,
				cField012 = pointExString.cField012,
				cField013 = pointExString.cField013,
				cField014 = pointExString.cField014,
				cField015 = pointExString.cField015,
				cField016 = pointExString.cField016,
				cField017 = pointExString.cField017,
				cField018 = pointExString.cField018,
				cField019 = pointExString.cField019,
				cField020 = pointExString.cField020,
				cField021 = pointExString.cField021,
				cField022 = pointExString.cField022,
				cField023 = pointExString.cField023,
				cField024 = pointExString.cField024,
				cField025 = pointExString.cField025,
				cField026 = pointExString.cField026,
				cField027 = pointExString.cField027,
				cField028 = pointExString.cField028,
				cField029 = pointExString.cField029,
				cField030 = pointExString.cField030,
				cField031 = pointExString.cField031,
				cField032 = pointExString.cField032,
				cField033 = pointExString.cField033,
				cField034 = pointExString.cField034,
				cField035 = pointExString.cField035,
				cField036 = pointExString.cField036,
				cField037 = pointExString.cField037,
				cField038 = pointExString.cField038,
				cField039 = pointExString.cField039,
				cField040 = pointExString.cField040,
				cField041 = pointExString.cField041,
				cField042 = pointExString.cField042,
				cField043 = pointExString.cField043,
				cField044 = pointExString.cField044,
				cField045 = pointExString.cField045,
				cField046 = pointExString.cField046,
				cField047 = pointExString.cField047,
				cField048 = pointExString.cField048,
				cField049 = pointExString.cField049,
				cField050 = pointExString.cField050,
				cField051 = pointExString.cField051,
				cField052 = pointExString.cField052,
				cField053 = pointExString.cField053,
				cField054 = pointExString.cField054,
				cField055 = pointExString.cField055,
				cField056 = pointExString.cField056,
				cField057 = pointExString.cField057,
				cField058 = pointExString.cField058,
				cField059 = pointExString.cField059,
				cField060 = pointExString.cField060,
				lActive = pointExString.lActive,
				lDeleted = pointExString.lDeleted,
				lApproved = pointExString.lApproved,
				lAdded = pointExString.lAdded,
				nAddFacilityUID = pointExString.nAddFacilityUID,
				nAddUserUID = pointExString.nAddUserUID,
				tAddTime = pointExString.tAddTime,
				nUpdateFacilityUID = pointExString.nUpdateFacilityUID,
				nUpdateUserUID = pointExString.nUpdateUserUID,
				tUpdateTime = pointExString.tUpdateTime,
				tMobileTime = pointExString.tMobileTime,
				tSystemUpdateTime = pointExString.tSystemUpdateTime,
				nImportUID = pointExString.nImportUID
			};
		}

		/// <summary>
		/// Convert bravator.Models.PointStatistic object to Fluke.Calibration.DataTransfer.PointStatisticDto object.
		/// </summary>
		/// <param name="pointStatistic">bravator.Models.PointStatistic object to convert.</param>
		/// <returns>An instance of Fluke.Calibration.DataTransfer.PointStatisticDto.</returns>
		private static PointStatisticDto ToPointStatisticDto( PointStatistic pointStatistic )
		{
			// Model-to-DTO copy of the statistic row, the exact mirror of ToPointStatistic with
			// source and target swapped.
			return new PointStatisticDto()
			{
				nPointStatisticUID = pointStatistic.nPointStatisticUID,
				nPointUID = pointStatistic.nPointUID,
				nMinimumUUTUnitUID = pointStatistic.nMinimumUUTUnitUID,
				nMinimumUUTFormatUID = pointStatistic.nMinimumUUTFormatUID,
				nMaximumUUTUnitUID = pointStatistic.nMaximumUUTUnitUID,
				nMaximumUUTFormatUID = pointStatistic.nMaximumUUTFormatUID,
				nMinimumReferenceUnitUID = pointStatistic.nMinimumReferenceUnitUID,
				nMinimumReferenceFormatUID = pointStatistic.nMinimumReferenceFormatUID,
				nMaximumReferenceUnitUID = pointStatistic.nMaximumReferenceUnitUID,
				nMaximumReferenceFormatUID = pointStatistic.nMaximumReferenceFormatUID,
				nUUTStandardDeviationUnitUID = pointStatistic.nUUTStandardDeviationUnitUID,
				nUUTStandardDeviationFormatUID = pointStatistic.nUUTStandardDeviationFormatUID,
				nUUTRawStandardDeviationUnitUID = pointStatistic.nUUTRawStandardDeviationUnitUID,
				nUUTRawStandardDeviationFormatUID = pointStatistic.nUUTRawStandardDeviationFormatUID,
				nReferenceStandardDeviationUnitUID = pointStatistic.nReferenceStandardDeviationUnitUID,
				nReferenceStandardDeviationFormatUID = pointStatistic.nReferenceStandardDeviationFormatUID,
				nReference2StandardDeviationUnitUID = pointStatistic.nReference2StandardDeviationUnitUID,
				nReference2StandardDeviationFormatUID = pointStatistic.nReference2StandardDeviationFormatUID,
				nReferenceRawStandardDeviationUnitUID = pointStatistic.nReferenceRawStandardDeviationUnitUID,
				nReferenceRawStandardDeviationFormatUID = pointStatistic.nReferenceRawStandardDeviationFormatUID,
				nReferenceRaw2StandardDeviationUnitUID = pointStatistic.nReferenceRaw2StandardDeviationUnitUID,
				nReferenceRaw2StandardDeviationFormatUID = pointStatistic.nReferenceRaw2StandardDeviationFormatUID,
				nSampleRateUnitUID = pointStatistic.nSampleRateUnitUID,
				nSampleRateFormatUID = pointStatistic.nSampleRateFormatUID,
				nMinimumUUT = pointStatistic.nMinimumUUT,
				nMaximumUUT = pointStatistic.nMaximumUUT,
				nMinimumReference = pointStatistic.nMinimumReference,
				nMaximumReference = pointStatistic.nMaximumReference,
				nUUTStandardDeviation = pointStatistic.nUUTStandardDeviation,
				nUUTRawStandardDeviation = pointStatistic.nUUTRawStandardDeviation,
				nReferenceStandardDeviation = pointStatistic.nReferenceStandardDeviation,
				nReference2StandardDeviation = pointStatistic.nReference2StandardDeviation,
				nReferenceRawStandardDeviation = pointStatistic.nReferenceRawStandardDeviation,
				nReferenceRaw2StandardDeviation = pointStatistic.nReferenceRaw2StandardDeviation,
				nNumberOfSamplesReference = pointStatistic.nNumberOfSamplesReference,
				nNumberOfSamplesUUT = pointStatistic.nNumberOfSamplesUUT,
				nNumberOfSamplesDiscarded = pointStatistic.nNumberOfSamplesDiscarded,
				nSampleRate = pointStatistic.nSampleRate,
				nChiSquared = pointStatistic.nChiSquared,
				lNoisy = pointStatistic.lNoisy,
				lReliable = pointStatistic.lReliable,
				lActive = pointStatistic.lActive,
				lDeleted = pointStatistic.lDeleted,
				lApproved = pointStatistic.lApproved,
				lAdded = pointStatistic.lAdded,
				nAddFacilityUID = pointStatistic.nAddFacilityUID,
				nAddUserUID = pointStatistic.nAddUserUID,
				tAddTime = pointStatistic.tAddTime,
				nUpdateFacilityUID = pointStatistic.nUpdateFacilityUID,
				nUpdateUserUID = pointStatistic.nUpdateUserUID,
				tUpdateTime = pointStatistic.tUpdateTime,
				tMobileTime = pointStatistic.tMobileTime,
				tSystemUpdateTime = pointStatistic.tSystemUpdateTime,
				nImportUID = pointStatistic.nImportUID
			};
		}

		/// <summary>
		/// Convert bravator.Models.PointExLogical object to Fluke.Calibration.DataTransfer.PointExLogicalDto object.
		/// </summary>
		/// <param name="pointExLogical">bravator.Models.PointExLogical object to convert.</param>
		/// <returns>An instance of Fluke.Calibration.DataTransfer.PointExLogicalDto.</returns>
		private static PointExLogicalDto ToPointExLogicalDto( PointExLogical pointExLogical )
		{
			// Model-to-DTO copy of the logical extension row, the mirror of ToPointExLogical with
			// the same sixty flags and audit members.
			return new PointExLogicalDto()
			{
				nPointExLogicalUID = pointExLogical.nPointExLogicalUID,
				nPointUID = pointExLogical.nPointUID,
				lField001 = pointExLogical.lField001,
				lField002 = pointExLogical.lField002,
				lField003 = pointExLogical.lField003,
				lField004 = pointExLogical.lField004,
				lField005 = pointExLogical.lField005,
				lField006 = pointExLogical.lField006,
				lField007 = pointExLogical.lField007,
				lField008 = pointExLogical.lField008,
				lField009 = pointExLogical.lField009,
				lField010 = pointExLogical.lField010,
				lField011 = pointExLogical.lField011,
				lField012 = pointExLogical.lField012,
				lField013 = pointExLogical.lField013,
				lField014 = pointExLogical.lField014,
				lField015 = pointExLogical.lField015,
				lField016 = pointExLogical.lField016,
				lField017 = pointExLogical.lField017,
				lField018 = pointExLogical.lField018,
				lField019 = pointExLogical.lField019,
				lField020 = pointExLogical.lField020,
				lField021 = pointExLogical.lField021,
				lField022 = pointExLogical.lField022,
				lField023 = pointExLogical.lField023,
				lField024 = pointExLogical.lField024,
				lField025 = pointExLogical.lField025,
				lField026 = pointExLogical.lField026,
				lField027 = pointExLogical.lField027,
				lField028 = pointExLogical.lField028,
				lField029 = pointExLogical.lField029,
				lField030 = pointExLogical.lField030,
				lField031 = pointExLogical.lField031,
				lField032 = pointExLogical.lField032,
				lField033 = pointExLogical.lField033,
				lField034 = pointExLogical.lField034,
				lField035 = pointExLogical.lField035,
				lField036 = pointExLogical.lField036,
				lField037 = pointExLogical.lField037,
				lField038 = pointExLogical.lField038,
				lField039 = pointExLogical.lField039,
				lField040 = pointExLogical.lField040,
				lField041 = pointExLogical.lField041,
				lField042 = pointExLogical.lField042,
				lField043 = pointExLogical.lField043,
				lField044 = pointExLogical.lField044,
				lField045 = pointExLogical.lField045,
				lField046 = pointExLogical.lField046,
				lField047 = pointExLogical.lField047,
				lField048 = pointExLogical.lField048,
				lField049 = pointExLogical.lField049,
				lField050 = pointExLogical.lField050,
				lField051 = pointExLogical.lField051,
				lField052 = pointExLogical.lField052,
				lField053 = pointExLogical.lField053,
				lField054 = pointExLogical.lField054,
				lField055 = pointExLogical.lField055,
				lField056 = pointExLogical.lField056,
				lField057 = pointExLogical.lField057,
				lField058 = pointExLogical.lField058,
				lField059 = pointExLogical.lField059,
				lField060 = pointExLogical.lField060,
				lActive = pointExLogical.lActive,
				lDeleted = pointExLogical.lDeleted,
				lApproved = pointExLogical.lApproved,
				lAdded = pointExLogical.lAdded,
				nAddFacilityUID = pointExLogical.nAddFacilityUID,
				nAddUserUID = pointExLogical.nAddUserUID,
				tAddTime = pointExLogical.tAddTime,
				nUpdateFacilityUID = pointExLogical.nUpdateFacilityUID,
				nUpdateUserUID = pointExLogical.nUpdateUserUID,
				tUpdateTime = pointExLogical.tUpdateTime,
				tMobileTime = pointExLogical.tMobileTime,
				tSystemUpdateTime = pointExLogical.tSystemUpdateTime,
				nImportUID = pointExLogical.nImportUID
			};
		}

		/// <summary>
		/// Convert the bravator.Models point objects to a Fluke.Calibration.DataTransfer.PointExtendedDto object.
		/// </summary>
		/// <param name="point">bravator.Models.Point object to convert.</param>
		/// <param name="pointExString">bravator.Models.PointExString object to convert.</param>
		/// <param name="pointExNumeric">bravator.Models.PointExNumeric object to convert.</param>
		/// <param name="pointTolerance">bravator.Models.PointTolerance object to convert.</param>
		/// <param name="pointUncertainty">bravator.Models.PointUncertainty object to convert.</param>
		/// <returns>An instance of Fluke.Calibration.DataTransfer.PointExtendedDto.</returns>
		private static PointExtendedDto ToPointExtendedDtoForMt( Point point, PointExString pointExString, PointExNumeric pointExNumeric, PointTolerance pointTolerance, PointUncertainty pointUncertainty )
		{
			// Bundles the five converted parts of one point. Every argument must be non-null,
			// since each converter reads members without a check;
			// GeneratePointExtendedDtoListForMt meets this by substituting a new, mostly empty
			// model for any missing child row.
			PointExtendedDto result = new PointExtendedDto()
			{
				Point = ToPointDto( point ),
				PointExString = ToPointExStringDto( pointExString ),
				PointExNumeric = ToPointExNumericDto( pointExNumeric ),
				PointTolerance = ToPointToleranceDto( pointTolerance ),
				PointUncertainty = ToPointUncertaintyDto( pointUncertainty )
			};

			return result;
		}

		/// <summary>
		/// The active points of a call sheet result with their string, numeric, tolerance and
		/// uncertainty rows; a missing row is taken as a new, empty one.
		/// </summary>
		public static List<PointExtendedDto> GeneratePointExtendedDtoListForMt( CymeToDataContext context, Guid nCallSheetResultUID )
		{
			// The list comes out in nPointOrdinal order, and ToTestDataDtoForMt later finds a
			// row's point by that ordinal, taking the first match when two points share one.
			List<PointExtendedDto> result = new List<PointExtendedDto>();
			// Only points with lActive nonzero and lDeleted zero are taken, and ToList
			// materialises them before the loop. Each child part is then looked up on its own
			// under the same active, not-deleted rule; when none exists, a new model carrying only
			// the point's UID stands in, so every bundle has all five parts.
			foreach ( Point point in context.Points.Where( p => p.lActive != 0 && p.lDeleted == 0 && p.nCallSheetResultUID == nCallSheetResultUID ).OrderBy( p => p.nPointOrdinal ).ToList() )
				result.Add( ToPointExtendedDtoForMt( point,
					context.PointExStrings.FirstOrDefault( x => x.lActive != 0 && x.lDeleted == 0 && x.nPointUID == point.nPointUID ) ?? new PointExString { nPointUID = point.nPointUID },
					context.PointExNumerics.FirstOrDefault( x => x.lActive != 0 && x.lDeleted == 0 && x.nPointUID == point.nPointUID ) ?? new PointExNumeric { nPointUID = point.nPointUID },
					context.PointTolerances.FirstOrDefault( x => x.lActive != 0 && x.lDeleted == 0 && x.nPointUID == point.nPointUID ) ?? new PointTolerance { nPointUID = point.nPointUID },
					context.PointUncertainties.FirstOrDefault( x => x.lActive != 0 && x.lDeleted == 0 && x.nPointUID == point.nPointUID ) ?? new PointUncertainty { nPointUID = point.nPointUID } ) );
			return result;
		}

		/// <summary>
		/// Convert bravator.Models.ManualTemplateCalibration object to Fluke.Calibration.DataTransfer.TestDataDto object.
		/// </summary>
		/// <param name="manualTemplateCalibration">bravator.Models.ManualTemplateCalibration object to convert.</param>
		/// <returns>An instance of Fluke.Calibration.DataTransfer.TestDataDto.</returns>
		public static TestDataDto ToTestDataDtoForMt( this bravator.Models.ManualTemplateCalibration manualTemplateCalibration, out string errorMessage, out List<Guid> newPoints )
		{
			// The out parameters are assigned first so that every return path, including the early
			// null returns, leaves them set. newPoints collects the UIDs of the points created
			// during this call.
			TestDataDto testData = new TestDataDto();
			errorMessage = string.Empty;
			newPoints = new List<Guid>();

			// One data context serves both the initial point lookup and every
			// ManualTemplateRow.Retrieve call, and it is disposed when the loop ends or when an
			// early return leaves the block.
			using ( bravator.Models.CymeToDataContext context = new bravator.Models.CymeToDataContext() )
			{
				// The .Value throws InvalidOperationException when the calibration has no call
				// sheet result UID, before any row is examined. The returned list is the pool that
				// each row is matched against by ordinal.
				List<PointExtendedDto> existingPoints = bravator.Helpers.MetTeamExtensionFunctions.GeneratePointExtendedDtoListForMt( context, manualTemplateCalibration.nCallSheetResultUID.Value );

				// Rows are handled in the order the Rows collection gives. The first row that
				// fails stops the whole conversion, and the points prepared so far are discarded
				// together with testData.
				foreach ( ManualTemplateDesignerRow row in manualTemplateCalibration.Rows )
				{
					// The row type decides both how the reading text is prepared here and which
					// population path UpdatePointExtendedDtoForMt takes.
					t_RowType rowType = (t_RowType)row.nRowType;
					// Every branch of the switch below assigns cReading, so a null designer
					// reading reaches the update as null.
					string cReading = string.Empty;
					// A template row without a resolution is formatted with zero decimals.
					int precision = row.nResolution.GetValueOrDefault();
					switch ( rowType )
					{
						// These text-like and boolean rows pass the reading through exactly as
						// entered, so a textbox keeps its text and a boolean keeps its 0 or -1
						// unchanged.
						case t_RowType.Textbox:
						case t_RowType.Checkbox:
						case t_RowType.BooleanPass:
						case t_RowType.BooleanFail:
						case t_RowType.Blank:
						case t_RowType.ReportLabel:
						case t_RowType.BoldLabel:
							precision = 0; // Force no decimal format for these row types
							cReading = row.cReading;
							break;
						default:
							// Other rows are rounded to the row's resolution when the text parses
							// as a number: with nResolution 2, "3.14159" becomes "3.14" and "5"
							// becomes "5.00". Text that is not a number, or null, is passed on
							// unchanged; PopulateNumericPointForMt then rejects present
							// non-numeric text with MEASUREMENT_NAN. Parsing and formatting both
							// use the current culture.
							cReading = double.TryParse( row.cReading, out double value ) ? value.ToString( $"F{precision}" ) : row.cReading;
							break;
					}
					double? nReference = null;
					// A present but non-numeric cRefNominal still yields a value: the TryParse
					// result is not checked and its out value is 0, so nReference becomes 0 rather
					// than null. Only a null string leaves it null, which later lets the nominal
					// stand in for the reference.
					if ( row.cRefNominal != null )
					{
						double.TryParse( row.cRefNominal, out double convertedValue );
						nReference = convertedValue;
					}
					double? nNominal = null;
					// Same rule for the nominal: a null string stays null, text that does not
					// parse becomes 0.
					if ( row.cNominal != null )
					{
						double.TryParse( row.cNominal, out double convertedValue );
						nNominal = convertedValue;
					}
					// Both limits start at the INVALID sentinel and are replaced only for the row
					// types that use them.
					double nLowerLimit = MetTeamExtensionFunctions.INVALID;
					double nUpperLimit = MetTeamExtensionFunctions.INVALID;
					// A lower limit applies to InsideLimit, GreaterThanLimit and their Ref
					// variants. For these types row.nLowerLimit must have a value, as .Value
					// throws InvalidOperationException otherwise.
					if ( rowType == t_RowType.InsideLimit || rowType == t_RowType.GreaterThanLimit ||
						rowType == t_RowType.InsideLimitRef || rowType == t_RowType.GreaterThanLimitRef )
						nLowerLimit = row.nLowerLimit.Value;
					// An upper limit applies to InsideLimit, LessThanLimit and their Ref variants,
					// with the same requirement on nUpperLimit. Example: an InsideLimit row with
					// limits 9.5 and 10.5 keeps both, while a LessThanLimit row keeps only 10.5
					// and leaves the lower limit at -9999.
					if ( rowType == t_RowType.InsideLimit || rowType == t_RowType.LessThanLimit ||
						rowType == t_RowType.InsideLimitRef || rowType == t_RowType.LessThanLimitRef )
						nUpperLimit = row.nUpperLimit.Value;
					// This designer-row flag is passed on as iSource and decides the sign of the
					// error in PopulateNumericPointForMt.
					int lUUTIsSource = row.lUUTIsSource;

					// The stored template row is what the update reads row type, label,
					// description, step, units, resolution, uncertainty and nTur from; the
					// designer row supplies only the prepared reading, nominal, reference, limits,
					// source flag and averaged values.
					ManualTemplateRow manualTemplateRow = bravator.Models.ManualTemplateRow.Retrieve( row.nManualTemplateRowUID, context );
					// A designer row whose template row cannot be found ends the conversion with a
					// null result and the MANUAL_TEMPLATE_ROW_NOT_FOUND text in errorMessage.
					if ( manualTemplateRow == null )
					{
						errorMessage = L.__( "MANUAL_TEMPLATE_ROW_NOT_FOUND" );
						return null;
					}

					// Update or add
					PointExtendedDto pointExtendedDto = existingPoints.Where( x => x.Point.nPointOrdinal == row.nOrdinal ).FirstOrDefault();
					// No existing point at this ordinal means a new point bundle is built and its
					// UID recorded in newPoints; that list is how UpdatePointExtendedDtoForMt
					// learns the point is new.
					if ( pointExtendedDto == null )
					{
						// The new bundle is only built in memory here; nothing is added to the
						// data context, so it exists solely in the returned TestDataDto.
						pointExtendedDto = bravator.Helpers.MetTeamExtensionFunctions.AddPointExtendedDtoForMt( manualTemplateCalibration.nCallSheetResultUID.Value, row.nManualTemplateRowUID, row.nOrdinal );
						newPoints.Add( pointExtendedDto.Point.nPointUID );
					}

					// Each row is traced to both the debug output and MTLogger before it is
					// updated, which shows the last ordinal reached if a later row fails.
					Debug.WriteLine( $"UpdatePointExtendedDtoForMt {row.nOrdinal}" );
					MTLogger.Log( $"UpdatePointExtendedDtoForMt {row.nOrdinal}" );
					// isNew is true only for points created during this call. errorMessage is
					// overwritten on every iteration, so after a full successful run it holds the
					// empty text the populate methods set on success.
					bool status = MetTeamExtensionFunctions.UpdatePointExtendedDtoForMt( manualTemplateRow, pointExtendedDto, newPoints.Contains( pointExtendedDto.Point.nPointUID ), cReading, nNominal, nReference, nLowerLimit, nUpperLimit, lUUTIsSource, manualTemplateCalibration.nCallSheetResultUID.Value, row.AvgCalcValues, out errorMessage );

					// A failed update aborts the whole conversion, and the error text is left in
					// errorMessage.
					if ( !status )
						return null;

					// Updated existing points and new ones are added alike, in row order, so the
					// result holds one point per designer row; existing points that no row matched
					// are left out.
					testData.Points.Add( pointExtendedDto );
				}
			}

			return testData;
		}

		/// <summary>
		/// Update a Fluke.Calibration.DataTransfer.PointExtendedDto object from an bravator.Models.ManualTemplateRow object.
		/// </summary>
		/// <param name="row">bravator.Models.ManualTemplateRow object to convert.</param>
		/// <returns>True if the point was updated, otherwise false.</returns>
		public static bool UpdatePointExtendedDtoForMt( ManualTemplateRow row, PointExtendedDto ped, bool isNew, string cReading, double? nNominal, double? nReference, double nLowerLimit, double nUpperLimit, int iSource, Guid nCallSheetResultUid, List<string> avgCalValues, out string errorMessage )
		{
			// Row Type
			t_RowType rowType = (t_RowType)row.nRowType;

			// Creation fields are set only on a new point, so an existing point keeps its call
			// sheet result, add stamps and flags such as lAccredited. A new point starts as PASS,
			// and later steps may change that status.
			if ( isNew )
			{
				ped.Point.nCallSheetResultUID = nCallSheetResultUid;
				// A template row without an ordinal gives ordinal 1, the same default
				// AddPointExtendedDtoForMt uses.
				ped.Point.nPointOrdinal = row.nOrdinal.GetValueOrDefault( 1 );
				ped.Point.cPointPassFailStatus = MetTeamExtensionFunctions.PASS;
				ped.Point.cFunctionSelectCode = bravator.Helpers.ManualTemplateHelper.GetFunctionSelectCode( rowType );
				ped.Point.lAccredited = 0;
				ped.Point.lOverride = 0;
				ped.Point.lPrinted = 0;
				ped.Point.lUUTIsFixed = 0;
				ped.Point.nManualTemplateRowUID = row.nManualTemplateRowUID;
				ped.Point.cPointLabel = row.cLabel;
				// Add and update stamps come from the current user's active facility and user UID,
				// so a current user must be available whenever this runs.
				ped.Point.nAddFacilityUID = bravator.Models.NorbetraUser.CurrentUser.ActiveFacility;
				ped.Point.nAddUserUID = bravator.Models.NorbetraUser.CurrentUser.nUserUID;
			}

			// Update stamps, the point time, function select code, description, header flag and
			// label are refreshed on every call, new or existing; tPointDateTime is taken in UTC.
			ped.Point.nUpdateFacilityUID = bravator.Models.NorbetraUser.CurrentUser.ActiveFacility;
			ped.Point.nUpdateUserUID = bravator.Models.NorbetraUser.CurrentUser.nUserUID;
			ped.Point.tPointDateTime = DateTime.UtcNow;
			ped.Point.cFunctionSelectCode = bravator.Helpers.ManualTemplateHelper.GetFunctionSelectCode( rowType );
			ped.Point.cPointDescription = row.cDescription;
			ped.Point.lHeader = bravator.Helpers.ManualTemplateHelper.GetIsHeader( rowType );
			ped.Point.cPointLabel = row.cLabel;
			// A null reference leaves the stored nReference in place. For numeric rows
			// PopulateNumericPointForMt writes it again, and PopulateNonNumericPointForMt clears
			// it for type 0 and ReportLabel rows.
			if ( nReference != null )
			{
				ped.Point.nReference = nReference;
			}
			// Row type specific updates
			if ( rowType == t_RowType.Textbox )
			{
				// A textbox stores its text as the pass/fail status, so for this row type the
				// status field holds free text.
				ped.Point.cRemarks = string.Empty;
				ped.Point.cPointPassFailStatus = cReading;
			}
			// A reading that parses to exactly -9999 marks the point not applicable: the status
			// becomes NA and the reading is dropped, so the numeric path treats it as missing and
			// keeps NA. Other numbers change nothing here. A null reading clears the status
			// instead.
			if ( cReading != null )
			{
				if ( Double.TryParse( cReading, out double theValue ) )
				{
					if ( theValue == bravator.Helpers.MetTeamExtensionFunctions.INVALID ) // "#NA"
					{
						ped.Point.cPointPassFailStatus = bravator.Helpers.MetTeamExtensionFunctions.NA;
						cReading = null;
					}
				}
			}
			else
			{
				ped.Point.cPointPassFailStatus = string.Empty;
			}

			// For a checkbox, a reading of 0 means unchecked and any other number checked;
			// non-numeric text also counts as unchecked. With no reading, including an NA one
			// dropped above, the status keeps the value set just before.
			if ( rowType == t_RowType.Checkbox )
			{
				ped.Point.cRemarks = string.Empty;
				if ( cReading != null )
				{
					if ( Double.TryParse( cReading, out double theValue ) )
					{
						if ( theValue == 0 )
							ped.Point.cPointPassFailStatus = "Unchecked";
						else
							ped.Point.cPointPassFailStatus = "Checked";
					}
					else
						ped.Point.cPointPassFailStatus = "Unchecked";
				}
			}
			// initialize others
			if ( isNew)
			{
				// For new points only, the step text goes into cField009 and the row type, as a
				// number, into nField030. The uncertainty part gets its add stamps later, and only
				// for numeric row types.
				ped.PointExString.cField009 = row.cStep;
				ped.PointExString.nAddFacilityUID = ped.Point.nAddFacilityUID;
				ped.PointExString.nAddUserUID = ped.Point.nAddUserUID;
				ped.PointExNumeric.nField030 = (double)rowType;
				ped.PointExNumeric.nAddFacilityUID = ped.Point.nAddFacilityUID;
				ped.PointExNumeric.nAddUserUID = ped.Point.nAddUserUID;
				ped.PointTolerance.nAddFacilityUID = ped.Point.nAddFacilityUID;
				ped.PointTolerance.nAddUserUID = ped.Point.nAddUserUID;
			}

			// The update stamps of every part follow the point's, whether the point is new or not.
			ped.PointExString.nUpdateFacilityUID = ped.Point.nUpdateFacilityUID;
			ped.PointExString.nUpdateUserUID = ped.Point.nUpdateUserUID;
			ped.PointExNumeric.nUpdateFacilityUID = ped.Point.nUpdateFacilityUID;
			ped.PointExNumeric.nUpdateUserUID = ped.Point.nUpdateUserUID;
			ped.PointTolerance.nUpdateFacilityUID = ped.Point.nUpdateFacilityUID;
			ped.PointTolerance.nUpdateUserUID = ped.Point.nUpdateUserUID;
			ped.PointUncertainty.nUpdateFacilityUID = ped.Point.nUpdateFacilityUID;
			ped.PointUncertainty.nUpdateUserUID = ped.Point.nUpdateUserUID;

			// The row type picks the population path; any type not listed ends with
			// MANUAL_TEMPLATE_UNSUPPORTED_ROW_TYPE in errorMessage and a false result.
			switch ( rowType )
			{
				case t_RowType.Blank:
				case t_RowType.Checkbox:
				case t_RowType.ReportLabel:
				case t_RowType.BoldLabel:
				case t_RowType.Textbox:
					// Checkbox and textbox rows arrive with their status already set; the
					// non-numeric population clears the measured value and, for ReportLabel or
					// type 0, the status and reference as well.
					if ( PopulateNonNumericPointForMt( ped, row, out errorMessage ) == false )
						return false;
					break;
				case t_RowType.InsideLimit:
				case t_RowType.LessThanLimit:
				case t_RowType.GreaterThanLimit:
				case t_RowType.InsideLimitRef:
				case t_RowType.LessThanLimitRef:
				case t_RowType.GreaterThanLimitRef:
					// Uncertainty settings are read from system defaults only when the point is
					// created, so an existing point keeps the settings it was stored with.
					if ( isNew )
					{
						ped.PointUncertainty.lDominant = 0;
						int lstudents = 0;
						string uncertUseSTstring = bravator.Models.SystemDefault.GetValue( "Use Student T", "0" );
						// The 'Use Student T' setting counts as true for y, yes, true, 1 or -1, in
						// any case and with spaces trimmed, and true is stored as -1, the same
						// convention as lActive. The default "0" gives 0.
						if ( ( uncertUseSTstring.Trim().ToLower() == "y" ) || ( uncertUseSTstring.Trim().ToLower() == "yes" ) || ( uncertUseSTstring.Trim().ToLower() == "true" ) || ( uncertUseSTstring.Trim().ToLower() == "1" ) || ( uncertUseSTstring.Trim().ToLower() == "-1" ) )
							lstudents = -1;
						ped.PointUncertainty.lStudentsT = lstudents;
						// The coverage factor is copied only when the 'Uncert Coverage Factor'
						// setting parses as a float; with the empty default it stays unset.
						string nComparison = bravator.Models.SystemDefault.GetValue( "Uncert Coverage Factor", "" );
						float result;
						if ( float.TryParse( nComparison, out result ) == true )
							ped.PointUncertainty.nSystemCoverageFactor = result;
						ped.PointUncertainty.lWelchSatterthwaite = 0;
						ped.PointUncertainty.nAddFacilityUID = ped.Point.nAddFacilityUID;
						ped.PointUncertainty.nAddUserUID = ped.Point.nAddUserUID;
					}
					// Numeric rows fill reading, nominal, reference, limits, tolerance, error,
					// readings and pass/fail; a present reading that is not a number makes this
					// return false with MEASUREMENT_NAN.
					if ( PopulateNumericPointForMt( ped, row, cReading, nNominal, nReference, nLowerLimit, nUpperLimit, iSource, avgCalValues, out errorMessage ) == false )
						return false;
					break;
				case t_RowType.BooleanPass:
				case t_RowType.BooleanFail:
					// An NA point keeps NA. Otherwise the reading is 0 or -1: for BooleanFail 0
					// means pass and -1 fail, for BooleanPass the reverse. Any other number, text
					// or null leaves the status as set above, which for a new point is PASS.
					if ( ped.Point.cPointPassFailStatus != bravator.Helpers.MetTeamExtensionFunctions.NA )
					{
						if ( Double.TryParse( cReading, out double theValue ) == true )
						{
							if ( rowType == t_RowType.BooleanFail )
							{
								if ( theValue == 0 ) ped.Point.cPointPassFailStatus = bravator.Helpers.MetTeamExtensionFunctions.PASS;
								else if ( theValue == -1 ) ped.Point.cPointPassFailStatus = bravator.Helpers.MetTeamExtensionFunctions.FAIL;
							}
							else if ( rowType == t_RowType.BooleanPass )
							{
								if ( theValue == 0 ) ped.Point.cPointPassFailStatus = bravator.Helpers.MetTeamExtensionFunctions.FAIL;
								else if ( theValue == -1 ) ped.Point.cPointPassFailStatus = bravator.Helpers.MetTeamExtensionFunctions.PASS;
							}
						}
					}
					// Boolean rows then go through the non-numeric population, which clears the
					// measured value but keeps the status just set.
					if ( PopulateNonNumericPointForMt( ped, row, out errorMessage ) == false )
						return false;
					break;
				default:
					errorMessage = L.__( "MANUAL_TEMPLATE_UNSUPPORTED_ROW_TYPE" );
					return false;
			}

			return true;
		}

		/// <summary>
		/// Populates a PointExtendedDto object for a manual template row passed in.
		/// </summary>
		/// <param name="nCallSheetResultUID"></param>
		/// <param name="nManualTemplateRowUID"></param>
		/// <returns>A populated PointExtendedDto object.</returns>
		private static PointExtendedDto AddPointExtendedDtoForMt( Guid nCallSheetResultUID, Guid nManualTemplateRowUID, int? ordinal )
		{
			// All five parts start empty and receive fresh UIDs below; each child part is linked
			// to the point through nPointUID.
			PointExtendedDto result = new PointExtendedDto()
			{
				Point = new PointDto(),
				PointExString = new PointExStringDto(),
				PointExNumeric = new PointExNumericDto(),
				PointTolerance = new PointToleranceDto(),
				PointUncertainty = new PointUncertaintyDto()
			};

			// lActive -1 marks the point active, matching the nonzero test
			// GeneratePointExtendedDtoListForMt applies; a missing ordinal becomes 1.
			result.Point.nPointUID = Guid.NewGuid();
			result.Point.nPointOrdinal = ordinal.GetValueOrDefault( 1 );
			result.Point.lActive = -1;
			result.Point.lDeleted = 0;
			result.Point.nCallSheetResultUID = nCallSheetResultUID;
			result.Point.nManualTemplateRowUID = nManualTemplateRowUID;

			// Each child part gets its own UID, the point's UID as link and the same active,
			// not-deleted flags, so the child lookups in GeneratePointExtendedDtoListForMt would
			// find it once stored.
			result.PointExString.nPointExStringUID = Guid.NewGuid();
			result.PointExString.nPointUID = result.Point.nPointUID;
			result.PointExString.lActive = -1;
			result.PointExString.lDeleted = 0;

			result.PointExNumeric.nPointExNumericUID = Guid.NewGuid();
			result.PointExNumeric.nPointUID = result.Point.nPointUID;
			result.PointExNumeric.lActive = -1;
			result.PointExNumeric.lDeleted = 0;

			result.PointTolerance.nPointToleranceUID = Guid.NewGuid();
			result.PointTolerance.nPointUID = result.Point.nPointUID;
			result.PointTolerance.lActive = -1;
			result.PointTolerance.lDeleted = 0;

			result.PointUncertainty.nPointUncertaintyUID = Guid.NewGuid();
			result.PointUncertainty.nPointUID = result.Point.nPointUID;
			result.PointUncertainty.lActive = -1;
			result.PointUncertainty.lDeleted = 0;

			return result;
		}

		#endregion
		#region Populate

		/// <summary>
		/// Populates a PointExtendedDto object for a manual template row passed in with the data for 
		/// a non-numeric row type.
		/// </summary>
		/// <param name="ped"></param>
		/// <param name="row"></param>
		/// <returns></returns>
		private static bool PopulateNonNumericPointForMt( PointExtendedDto ped, ManualTemplateRow row, out string errorMessage )
		{
			// This population always succeeds; errorMessage is set to empty so the caller sees no
			// stale text.
			errorMessage = string.Empty;

			// Non-numeric rows carry no measured value: the UUT value is cleared and its unit and
			// format are set to the blank GUIDs.
			ped.Point.nUUT = null;
			ped.Point.nUUTUnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
			ped.Point.nUUTFormatUID = GuidHelper.KnownGuids.GuidFormatsBlank;
			// The status and reference are cleared only when nRowType is 0 or ReportLabel. Other
			// non-numeric rows keep the status set earlier, such as textbox text, a checkbox's
			// Checked or Unchecked, or a boolean result.
			if ( row.nRowType == default( int ) || row.nRowType == (int)t_RowType.ReportLabel )
			{
				ped.Point.cPointPassFailStatus = string.Empty;
				ped.Point.nReference = null;
			}

			return true;
		}

		/// <summary>
		/// Populates a PointExtendedDto object for a manual template row passed in with the data for 
		/// a numeric row type.
		/// </summary>
		/// <param name="ped"></param>
		/// <param name="row"></param>
		/// <returns></returns>
		private static bool PopulateNumericPointForMt( PointExtendedDto ped, ManualTemplateRow row, string cReading, double? nNominal, double? nReference, double lowerLimit, double upperLimit, int iSource, List<string> avgCalValues, out string errorMessage )
		{
			// errorMessage starts empty and is replaced only on the single failure path, a reading
			// that does not parse.
			errorMessage = string.Empty;
			t_RowType rowType = (t_RowType)row.nRowType;

			// A missing reading, including one dropped as NA, clears the UUT value, its copies in
			// numeric fields 27 and 29 and the error, each with blank unit and format, and returns
			// success without touching limits, tolerances or readings.
			if ( cReading == null )
			{
				ped.Point.nUUT = null;
				ped.PointExNumeric.nField027 = null;
				ped.PointExNumeric.nField029 = null;
				ped.Point.nUUTFormatUID = GuidHelper.KnownGuids.GuidFormatsBlank;
				ped.Point.nUUTUnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
				ped.PointExNumeric.nField027FormatUID = GuidHelper.KnownGuids.GuidFormatsBlank;
				ped.PointExNumeric.nField027UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
				ped.PointExNumeric.nField029FormatUID = GuidHelper.KnownGuids.GuidFormatsBlank;
				ped.PointExNumeric.nField029UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
				ped.PointTolerance.nError = null;
				ped.PointTolerance.nErrorFormatUID = GuidHelper.KnownGuids.GuidFormatsBlank;
				ped.PointTolerance.nErrorUnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;

				// The status becomes PASS unless it is NA.
				if ( ped.Point.cPointPassFailStatus != MetTeamExtensionFunctions.NA )
					ped.Point.cPointPassFailStatus = MetTeamExtensionFunctions.PASS;

				return true;
			}

			// A present reading that is not numeric fails the row; ToTestDataDtoForMt passes such
			// text on unchanged, so this is where it is caught.
			if ( double.TryParse( cReading, out double nReading ) == false )
			{
				errorMessage = L.__( "MEASUREMENT_NAN" );
				return false;
			}

			double nominalValue, referenceValue;
			// A null nominal turns into an empty string, fails to parse and leaves nominalValue at
			// 0.
			double.TryParse( nNominal.ToString(), out nominalValue );
			Guid nominalUnitUID = row.nNominalUnitUID;

			// hasReferenceValue is false only when nReference is null.
			bool hasReferenceValue = double.TryParse( nReference.ToString(), out referenceValue );
			Guid referenceUnitUID = row.nRefUnitUID;

			// Without a reference value, or when the template row has no cRefNominal, the nominal
			// and its unit stand in for the reference. Example: a nominal of 10 in volts with no
			// reference gives a reference of 10 in volts.
			if ( hasReferenceValue == false || row.cRefNominal == null )
			{
				referenceValue = nominalValue;
				referenceUnitUID = nominalUnitUID;
			}


			// Format pattern from the resolution: nResolution 3 gives "F3" and a nominal of 10 is
			// rendered "10.000"; a null resolution gives "F", which uses the current culture's
			// default number of decimals. The format UID derived from this text is reused for the
			// cardinal point, reference, limits, tolerances and error.
			string nNormalCardinalPointString = $"F{row.nResolution}";
			string strNominalValue = string.Format( $"{{0:{nNormalCardinalPointString}}}", nominalValue );
			Guid gNominalFormatUnitUID = bravator.Helpers.ManualTemplateHelper.GetFormatUID( strNominalValue );

			// Ref row types compare the reading against the reference value and use its unit, the
			// others against the nominal. This center value feeds the tolerance, error and
			// nField010 values below.
			bool isRefExtended = rowType == t_RowType.InsideLimitRef || rowType == t_RowType.GreaterThanLimitRef || rowType == t_RowType.LessThanLimitRef;
			Guid unitUID = isRefExtended ? referenceUnitUID : nominalUnitUID;

			// The reading's format UID comes from its own text, so a reading with two decimals
			// keeps that format even when the nominal uses another.
			ped.Point.nUUT = nReading;
			ped.Point.nUUTUnitUID = unitUID;
			ped.Point.nUUTFormatUID = ManualTemplateHelper.GetFormatUID( cReading );
			// The cardinal point is always the nominal with its unit, even for Ref types; the
			// reading error percent below compares the reading against this value.
			ped.Point.nCardinalPoint = nominalValue;
			ped.Point.nCardinalPointUnitUID = nominalUnitUID;
			ped.Point.nCardinalPointFormatUID = gNominalFormatUnitUID;
			// lUUTIsFixed follows the template row's flag and is only ever set to -1 here, never
			// back to 0; a new point starts at 0 from UpdatePointExtendedDtoForMt.
			if ( row.lUUTIsSource != 0 )
				ped.Point.lUUTIsFixed = -1;
			// The reference written here replaces whatever UpdatePointExtendedDtoForMt stored, and
			// its format reuses the nominal's format UID.
			ped.Point.nReference = referenceValue;
			ped.Point.nReferenceUnitUID = referenceUnitUID;
			ped.Point.nReferenceFormatUID = gNominalFormatUnitUID;

			// The expanded uncertainty is copied from the template row and expressed in the
			// reference unit.
			ped.PointUncertainty.nUncertaintyExpanded = row.nUncertainty;
			ped.PointUncertainty.nUncertaintyExpandedUnitUID = referenceUnitUID;
			// Without a row uncertainty, only the format is blanked; the value written just above
			// is null in that case.
			if ( row.nUncertainty == null ) ped.PointUncertainty.nUncertaintyExpandedFormatUID = GuidHelper.KnownGuids.GuidFormatsBlank;
			else
			{
				// The 'Uncert Sign Digits' setting, "-1" by default, selects how many significant
				// digits the uncertainty's format is based on.
				string sigDigits = bravator.Models.SystemDefault.GetValue( "Uncert Sign Digits", "-1" );

				// Set default value
				if ( string.IsNullOrWhiteSpace( sigDigits ) || sigDigits == "-1" )
				{
					ped.PointUncertainty.nUncertaintyExpandedFormatUID = bravator.Helpers.ManualTemplateHelper.GetFormatUID( ( row.nUncertainty ?? 0.00 ).ToString() );
				}

				if ( int.TryParse( sigDigits, out int digits ) == false )
				{
					ped.PointUncertainty.nUncertaintyExpandedFormatUID = bravator.Helpers.ManualTemplateHelper.GetFormatUID( ( row.nUncertainty ?? 0.00 ).ToString() );
				}

				// This assignment runs on every path of the else branch, so its format UID is the
				// one that remains. digits holds the parsed setting, -1 with the default, or 0
				// when the setting is not an integer; the rounding uses the invariant culture.
				string nUncertaintyRounded = Fluke.Calibration.MigrationFunctions.MetTeam.GetFormattedValueBySignificantDigits( row.nUncertainty, digits, System.Globalization.CultureInfo.InvariantCulture );
				ped.PointUncertainty.nUncertaintyExpandedFormatUID = ManualTemplateHelper.GetFormatUID( nUncertaintyRounded );
			}
			// Extended punch
			if ( rowType != t_RowType.GreaterThanLimit && rowType != t_RowType.GreaterThanLimitRef && upperLimit != MetTeamExtensionFunctions.INVALID )
			{
				// The upper limit is stored on the uncertainty part for every type except the
				// GreaterThan ones, and only when it is set; its unit is the center value's unit.
				ped.PointUncertainty.nUpperLimit = upperLimit;
				ped.PointUncertainty.nUpperLimitUnitUID = unitUID;
				ped.PointUncertainty.nUpperLimitFormatUID = gNominalFormatUnitUID;
			}
			if ( rowType != t_RowType.LessThanLimit && rowType != t_RowType.LessThanLimitRef && lowerLimit != MetTeamExtensionFunctions.INVALID )
			{
				// Likewise the lower limit is stored for every type except the LessThan ones, and
				// only when it is set.
				ped.PointUncertainty.nLowerLimit = lowerLimit;
				ped.PointUncertainty.nLowerLimitUnitUID = unitUID;
				ped.PointUncertainty.nLowerLimitFormatUID = gNominalFormatUnitUID;
			}

			if ( upperLimit != MetTeamExtensionFunctions.INVALID )
			{
				// The positive tolerance is the distance from the center up to the upper limit.
				// Example: center 10 and upper limit 10.2 give 0.2, within floating-point
				// rounding.
				ped.PointTolerance.nTolerancePositive = upperLimit - ( isRefExtended ? referenceValue : nominalValue );
				ped.PointTolerance.nTolerancePositiveUnitUID = unitUID;
				ped.PointTolerance.nTolerancePositiveFormatUID = gNominalFormatUnitUID;
			}
			if ( lowerLimit != MetTeamExtensionFunctions.INVALID )
			{
				// The negative tolerance is the distance from the lower limit up to the center:
				// center 10 and lower limit 9.5 give 0.5. When the limits surround the center,
				// both sides come out as positive numbers.
				ped.PointTolerance.nToleranceNegative = ( isRefExtended ? referenceValue : nominalValue ) - lowerLimit;
				ped.PointTolerance.nToleranceNegativeUnitUID = unitUID;
				ped.PointTolerance.nToleranceNegativeFormatUID = gNominalFormatUnitUID;
			}
			// Should we extend or reference?
			if ( upperLimit != MetTeamExtensionFunctions.INVALID && lowerLimit != MetTeamExtensionFunctions.INVALID )
			{
				// With both limits, the overall tolerance is the tighter side: sides of 0.2 and
				// 0.5 give 0.2, and equal sides give that shared value.
				if ( ped.PointTolerance.nTolerancePositive == ped.PointTolerance.nToleranceNegative )
					ped.PointTolerance.nTolerance = ped.PointTolerance.nTolerancePositive;
				else
					ped.PointTolerance.nTolerance = ped.PointTolerance.nTolerancePositive < ped.PointTolerance.nToleranceNegative ? ped.PointTolerance.nTolerancePositive : ped.PointTolerance.nToleranceNegative;
			}
			else
			{
				// With one limit, the tolerance is that side. With neither, nToleranceNegative is
				// taken as it stands, which is the stored value for an existing point and null for
				// a new one.
				if ( upperLimit != MetTeamExtensionFunctions.INVALID )
				{
					ped.PointTolerance.nTolerance = ped.PointTolerance.nTolerancePositive;
				}
				else
				{
					ped.PointTolerance.nTolerance = ped.PointTolerance.nToleranceNegative;
				}
			}

			ped.PointTolerance.nToleranceUnitUID = unitUID;
			ped.PointTolerance.nToleranceFormatUID = gNominalFormatUnitUID;

			// The error sign depends on the source flag. With iSource 0 it is reading minus
			// center, so a reading of 10.1 against 10 gives +0.1; with a nonzero iSource it is
			// center minus reading, giving -0.1 for the same values.
			if ( iSource != default( int ) )
				ped.PointTolerance.nError = ( isRefExtended ? referenceValue : nominalValue ) - ped.Point.nUUT;
			else
				ped.PointTolerance.nError = ped.Point.nUUT - ( isRefExtended ? referenceValue : nominalValue );

			ped.PointTolerance.nErrorUnitUID = unitUID;
			ped.PointTolerance.nErrorFormatUID = gNominalFormatUnitUID;

			if ( rowType == t_RowType.InsideLimit || rowType == t_RowType.InsideLimitRef )
			{
				// Only InsideLimit types get a percent of tolerance. A reading above the nominal
				// with a nonzero positive tolerance divides by the positive side, every other case
				// divides by the negative side when it is nonzero, and otherwise the percent stays
				// as it was. Example: error 0.1 over positive tolerance 0.2 gives 50; error -0.25
				// over negative tolerance 0.5 gives -50.
				if ( ped.PointTolerance.nError == 0 )
					ped.PointTolerance.nReadingErrorPercent = 0;
				else if ( ped.Point.nUUT > ped.Point.nCardinalPoint && ped.PointTolerance.nTolerancePositive.GetValueOrDefault() != 0 )
					ped.PointTolerance.nReadingErrorPercent = ( ped.PointTolerance.nError / ped.PointTolerance.nTolerancePositive ) * 100;
				else if ( ped.PointTolerance.nToleranceNegative.GetValueOrDefault() != 0 )
					ped.PointTolerance.nReadingErrorPercent = ( ped.PointTolerance.nError / ped.PointTolerance.nToleranceNegative ) * 100;
			}
			// nField010 holds the center value, the reference for Ref types and the nominal
			// otherwise, nField015 always holds the nominal, and nField027 and nField029 both copy
			// the reading with its unit and format.
			ped.PointExNumeric.nField010 = isRefExtended ? referenceValue : nominalValue;
			ped.PointExNumeric.nField010UnitUID = unitUID;
			ped.PointExNumeric.nField010FormatUID = gNominalFormatUnitUID;

			ped.PointExNumeric.nField015 = nominalValue;
			ped.PointExNumeric.nField015UnitUID = nominalUnitUID;
			ped.PointExNumeric.nField015FormatUID = gNominalFormatUnitUID;

			ped.PointExNumeric.nField027 = ped.Point.nUUT;
			ped.PointExNumeric.nField027UnitUID = ped.Point.nUUTUnitUID;
			ped.PointExNumeric.nField027FormatUID = ped.Point.nUUTFormatUID;

			ped.PointExNumeric.nField029 = ped.Point.nUUT;
			ped.PointExNumeric.nField029UnitUID = ped.Point.nUUTUnitUID;
			ped.PointExNumeric.nField029FormatUID = ped.Point.nUUTFormatUID;

			// cField011 receives the text form of the template row's nTur.
			ped.PointExString.cField011 = row.nTur.ToString();

			// The pass/fail status is computed last, after the reading, limits, tolerances and
			// error on ped have all been written for this row.
			ped.Point.cPointPassFailStatus = ManualTemplateHelper.GetPassFail( ped, row );

			// Readings are rebuilt on each call; any list already on ped is replaced, so only the
			// averaged values passed this time are sent.
			ped.PointReadings = new List<PointReadingDto>();

			// Each averaged value that parses as a number becomes one reading; others are skipped
			// without using up an ordinal. Example: "1.0", "x", "1.2" give readings 1 and 2. All
			// readings share one UTC time and copy the point's flags and audit stamps.
			if ( avgCalValues.Any() )
			{
				int ct = 1;
				DateTime now = DateTime.UtcNow;
				var p = ped.Point;

				foreach ( string reading in avgCalValues )
				{
					if ( Double.TryParse( reading, out double result ) )
					{
						// Label and ordinal come from the same counter, the unit symbol and unit
						// UID from the template row's nominal unit, and the format UID from the
						// reading's own text. GetAssetUid is called again for every reading with
						// the point's call sheet result.
						ped.PointReadings.Add( new PointReadingDto()
						{
							cReadingLabel = $"{ct}",
							cReadingType = "MET/TEAM",
							cReadingUnit = ManualTemplateHelper.GetUnitSymbol( row.nNominalUnitUID ),
							lActive = p.lActive,
							lAdded = p.lAdded,
							lApproved = p.lApproved,
							lDeleted = p.lDeleted,
							nAddFacilityUID = p.nAddFacilityUID,
							nAddUserUID = p.nAddUserUID,
							nPointReadingUID = Guid.NewGuid(),
							nPointUID = p.nPointUID,
							nReading = result,
							nReadingFormatUID = bravator.Helpers.ManualTemplateHelper.GetFormatUID( reading ),
							nReadingOrdinal = ct++,
							nReadingUnitUID = row.nNominalUnitUID,
							nUpdateFacilityUID = p.nUpdateFacilityUID,
							nUpdateUserUID = p.nUpdateUserUID,
							tAddTime = now,
							tMobileTime = now,
							tReadingDateTime = now,
							tUpdateTime = now,
							nAssetUID = bravator.Helpers.PointHelper.GetAssetUid( p.nCallSheetResultUID ),
						} );
					}
				}
			}

			return true;
		}


		#endregion

		#region Data Transfer Objects

		/// <summary>
		/// Convert CommandResult to ActionResult
		/// </summary>
		/// <param name="commandResult"></param>
		/// <returns></returns>
		public static ActionResult ToActionResult( this CommandResult commandResult )
		{
			// A null result is rejected with ArgumentNullException instead of failing inside the
			// switch.
			if ( commandResult == null )
			{
				throw new ArgumentNullException( nameof( commandResult ) );
			}

			// Only two status codes are mapped: SeeOther becomes a redirect to the original string
			// of the Location URI, and OK becomes plain content. Any other code throws
			// NotImplementedException, so callers must handle other results before calling this.
			switch ( commandResult.HttpStatusCode )
			{
				case HttpStatusCode.SeeOther:
					return new RedirectResult( commandResult.Location.OriginalString );
				case HttpStatusCode.OK:
					ContentResult contentResult = new ContentResult { Content = commandResult.Content };
					// The content type is set only when one is given; otherwise the ContentResult
					// keeps its default.
					if ( !string.IsNullOrEmpty( commandResult.ContentType ) )
					{
						contentResult.ContentType = commandResult.ContentType;
					}
					return contentResult;
				default:
					throw new NotImplementedException();
			}
		}

		#endregion
	}
}
