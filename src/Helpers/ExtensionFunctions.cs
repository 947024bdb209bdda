/*
 * Copies the program's point model records into same-named data-transfer objects, turns byte
 * arrays into hexadecimal text, and works out the allowed error for a manual template tolerance
 * row. Every method is static and the class holds no fields, so nothing is shared between calls
 * and no call order is required. The mappers stand alone, except the reading list mapper, which
 * calls the single reading mapper once per element. The tolerance path runs from CalculateError
 * into FullScaleErrorUseSpan, FullScaleValue and SpanValue. All of these pick the input or output
 * side of the row from the same transducer flag, so scale and span always come from one side.
 */
using System.Collections.Generic;
using System.Text;

using Fluke.Calibration.DataTransfer;

using bravator.Models;

namespace bravator.Helpers
{
    /// <summary>
    /// Holds extension methods for the model types, plus one plain static helper, CalculateError.
    /// Because its first parameter has no this modifier, it must be called through the class name
    /// rather than on a row.
    /// </summary>
    public static class ExtensionFunctions
    {
        /// <summary>
        /// Writes each byte, in array order, as exactly two hexadecimal digits with no prefix or
        /// separator, so the result is always twice the array length. A null array throws
        /// NullReferenceException when Length is read, and an empty array gives an empty string.
        /// </summary>
        public static string ByteArrayToHexString(this byte[] ba)
        {
            // The capacity is two characters per byte, which is exactly the final length, so all
            // the appended text fits in the initial buffer.
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            // The X2 format gives uppercase digits padded with a leading zero: bytes 0x0A and 0xFF
            // become "0A" and "FF", so the array {0x0A, 0xFF} yields "0AFF". Lowercase or unpadded
            // output would need a different format string.
            foreach (var b in ba)
                hex.AppendFormat("{0:X2}", b);

            return hex.ToString();
        }

        /// <summary>
        /// Builds a new PointDto by copying every listed member of the Point under the same name,
        /// with no conversion, lookup or validation, and leaves the source point unchanged. A null
        /// point throws NullReferenceException at the first member read. A property added to Point
        /// or PointDto needs its own line here, or the DTO keeps that property's default value.
        /// </summary>
        public static PointDto ToPointDto(this Point point)
        {
            // Key columns such as nCallSheetResultUID, nManualTemplateRowUID and the unit and
            // format identifiers pass through as stored values, and nothing here loads the related
            // records. The lActive, lDeleted, lApproved and lAdded flags and the add, update,
            // mobile and import audit members are also copied as they are, so a deleted or
            // unapproved point still maps; any filtering has to happen before this call.
            return new PointDto 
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
        /// Follows the same pattern as ToPointDto for a point's statistics: each member is copied
        /// one to one into a new PointStatisticDto, with the same null-receiver and new-property
        /// rules.
        /// </summary>
        public static PointStatisticDto ToPointStatisticDto(this PointStatistic pointStatistic)
        {
            // Minimums, maximums, standard deviations, sample counts, sample rate and chi-squared
            // are taken as already stored; nothing here recomputes them from readings. Each
            // value's UnitUID and FormatUID are copied beside it, so the DTO keeps the same unit
            // and format identifiers as the source.
            return new PointStatisticDto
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
        /// Copies a point tolerance record into a new PointToleranceDto member for member, with the
        /// same null-receiver and new-property rules as the other mappers.
        /// </summary>
        public static PointToleranceDto ToPointToleranceDto(this PointTolerance pointTolerance)
        {
            // The error and tolerance values, including nError, nToleranceError and every percent
            // field, are copied as stored. CalculateError below is not called here, so the DTO
            // holds the record's saved numbers, not a fresh calculation from a template row.
            return new PointToleranceDto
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
        /// Copies a point uncertainty record into a new PointUncertaintyDto member for member. It
        /// is the largest mapper here and follows the same null-receiver and new-property rules.
        /// </summary>
        public static PointUncertaintyDto ToPointUncertaintyDto(this PointUncertainty pointUncertainty)
        {
            // The numbered groups are copied index to index: parameters 1 to 10 with their unit
            // and format identifiers, sensitivities 1 to 10, and degrees of freedom 1 to 10.
            // Parameter 3 of the source therefore lands in parameter 3 of the DTO, and a mistyped
            // index on either side of a line would silently move a value into another slot.
            return new PointUncertaintyDto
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
        /// Copies the sixty numbered logical fields, lField001 to lField060, plus the key and audit
        /// members, into a new PointExLogicalDto.
        /// </summary>
        public static PointExLogicalDto ToPointExLogicalDto(this PointExLogical pointExLogical)
        {
            // Field numbers map straight across. This method attaches no meaning to any slot and
            // copies unset or default values exactly as they are.
            return new PointExLogicalDto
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
        /// Copies the sixty numbered numeric fields into a new PointExNumericDto, each with its
        /// value, unit identifier and format identifier, along with the key and audit members.
        /// </summary>
        public static PointExNumericDto ToPointExNumericDto(this PointExNumeric pointExNumeric)
        {
            // Every field is copied as a triple of value, UnitUID and FormatUID sharing one
            // number. When adding or renumbering a field, all three lines must change together so
            // that a value stays with its own unit and format.
            return new PointExNumericDto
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
        /// Copies the sixty numbered string fields, cField001 to cField060, into a new
        /// PointExStringDto along with the key and audit members.
        /// </summary>
        public static PointExStringDto ToPointExStringDto(this PointExString pointExString)
        {
            // Strings are assigned as they are, so null, empty or padded values reach the DTO
            // unchanged; no trimming or length check happens here.
            return new PointExStringDto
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
        /// Copies one point reading into a new PointReadingDto, including its asset key, timestamp,
        /// ordinal, value, unit text, label and type.
        /// </summary>
        public static PointReadingDto ToPointReadingDto(this PointReading pointReading)
        {
            // The reading carries both nReadingUnitUID and the cReadingUnit text. Each is copied
            // separately, and nothing here checks that they agree.
            return new PointReadingDto
            {
                nPointReadingUID = pointReading.nPointReadingUID,
                nPointUID = pointReading.nPointUID,
                nAssetUID = pointReading.nAssetUID,
                nReadingUnitUID = pointReading.nReadingUnitUID,
                nReadingFormatUID = pointReading.nReadingFormatUID,
                tReadingDateTime = pointReading.tReadingDateTime,
                nReadingOrdinal = pointReading.nReadingOrdinal,
                nReading = pointReading.nReading,
                cReadingUnit = pointReading.cReadingUnit,
                cReadingLabel = pointReading.cReadingLabel,
                cReadingType = pointReading.cReadingType,
                lActive = pointReading.lActive,
                lDeleted = pointReading.lDeleted,
                lApproved = pointReading.lApproved,
                lAdded = pointReading.lAdded,
                nAddFacilityUID = pointReading.nAddFacilityUID,
                nAddUserUID = pointReading.nAddUserUID,
                tAddTime = pointReading.tAddTime,
                nUpdateFacilityUID = pointReading.nUpdateFacilityUID,
                nUpdateUserUID = pointReading.nUpdateUserUID,
                tUpdateTime = pointReading.tUpdateTime,
                tMobileTime = pointReading.tMobileTime,
                tSystemUpdateTime = pointReading.tSystemUpdateTime,
                nImportUID = pointReading.nImportUID
            };
        }

        /// <summary>
        /// Maps a list of readings to a new list of DTOs in the same order, one DTO per element,
        /// without changing the source list. An empty list gives an empty list. A null list throws
        /// NullReferenceException when the loop starts, and a null element throws inside
        /// ToPointReadingDto.
        /// </summary>
        public static List<PointReadingDto> ToPointReadingDtoList(this List<PointReading> pointReadings)
        {
            // A fresh list is created on each call, so the result can be modified without touching
            // the source list or any earlier result.
            List<PointReadingDto> pointReadingDtoList =
                new List<PointReadingDto>();

            // Each element goes through ToPointReadingDto, so a change to how one reading is
            // mapped also applies to every list mapped here.
            foreach (PointReading pointReading in pointReadings)
                pointReadingDtoList.Add(pointReading.ToPointReadingDto());

            return pointReadingDtoList;
        }
        /// <summary>
        /// Returns true if the full-scale value is zero, so the span is used instead
        /// </summary>
        public static bool FullScaleErrorUseSpan(this ManualTemplateRowTolerance formula)
        {
            // Reads the full scale from whichever side lIsTransducer selects. For example, a
            // transducer row with nOutputMax of 0 returns true, while the same row with nOutputMax
            // of 10 returns false.
            var full = formula.FullScaleValue();
            // A missing full scale returns false. CalculateError then keeps the null full scale
            // and turns it into 0, rather than falling back to the span.
            if (!full.HasValue)
            {
                // Because this returns false, a row with no full scale never switches
                // CalculateError to SpanValue through this test.
                return false;
            }
            else
            {
                // The comparison is exact: only a stored 0 (or negative zero) selects the span. A
                // tiny value such as 1e-12 still counts as a real full scale.
                return full.Value == 0;
            }
        }
        /// <summary>
        /// Return the formula's value for the full-scale value
        /// </summary>
        public static double? FullScaleValue(this ManualTemplateRowTolerance formula)
        {
            // The flag is treated as an integer: 0 picks the input side, and any other value, 1 or
            // -1 alike, picks the output side. SpanValue uses the same split.
            if (formula.lIsTransducer == 0) // Use the input side
            {
                // nInputMax is returned as it is, so a row with no input maximum gives null here.
                return formula.nInputMax;
            }
            // Example: with lIsTransducer = 1 and nOutputMax = 20, the full scale is 20 whatever
            // nInputMax holds.
            return formula.nOutputMax;
        }

        /// <summary>
        /// Returns maximum minus minimum on the side chosen by lIsTransducer, or null when a bound
        /// is missing. No absolute value is taken, so a row whose minimum exceeds its maximum gives
        /// a negative span; CalculateError removes the sign with Math.Abs.
        /// </summary>
        public static double? SpanValue(this ManualTemplateRowTolerance formula)
        {
            // Testing != 0 here and == 0 in FullScaleValue keeps both methods on the same side for
            // every flag value. Changing one test without the other would take scale and span from
            // different sides.
            if (formula.lIsTransducer != 0) // Use the output side
            {
                // Both output bounds are read into locals and checked with HasValue before Value
                // is used, because reading Value on a missing bound would throw instead of giving
                // null.
                var max = formula.nOutputMax;
                var min = formula.nOutputMin;
                // Example: nOutputMax = 20 and nOutputMin = 4 give a span of 16, and if either
                // bound is null the result is null.
                return (max.HasValue && min.HasValue) ? max.Value - min.Value : (double?)null;

            }
            // If the input bounds are nullable, C# lifts this subtraction, so a missing input
            // bound also yields null. Example: nInputMax = 0 and nInputMin = -10 give a span of
            // 10.
            return formula.nInputMax - formula.nInputMin;
        }

        /// <summary>
        /// Allowed error at a nominal: the reading part (of the nominal) and the full-scale part (of
        /// the full scale, or of the span when the full scale is zero), each in percent or ppm,
        /// added or the greater of the two, plus the floor. Null when none of the three is set.
        /// </summary>
        public static double? CalculateError(ManualTemplateRowTolerance formula, double nominal)
        {
            // The gate tests presence, not size, and a null formula throws here. A stored 0 counts
            // as set, so a row with only nFloor = 0 returns 0, while a row with all three missing
            // returns null. Callers can therefore tell an undefined tolerance from a zero one, and
            // any missing term below counts as 0.
            if (!formula.nReadingErrorPercent.HasValue && !formula.nFullScaleErrorPercent.HasValue && !formula.nFloor.HasValue)
                return null;
            // Uses the span when the full scale is exactly zero and the full scale otherwise, with
            // a missing value turned into 0. On the input side, nInputMax = 0 with nInputMin = -10
            // gives a scale of 10, and nInputMax = 100 gives 100. With nInputMax null the scale is
            // 0, and the full-scale term drops out.
            double scale = (formula.FullScaleErrorUseSpan() ? formula.SpanValue() : formula.FullScaleValue()).GetValueOrDefault();
            // The reading term uses the magnitude of the nominal, so -50 and 50 give the same
            // error. The divisor is 100 for percent, or 1e6 when lReadingErrorIsPpm is nonzero.
            // For example, 0.1 percent of 50 is 50 × 0.1 / 100 = 0.05, while 20 ppm of 50 is 50 ×
            // 20 / 1e6 = 0.001.
            double reading = System.Math.Abs(nominal) * formula.nReadingErrorPercent.GetValueOrDefault() / (formula.lReadingErrorIsPpm != 0 ? 1e6 : 100);
            // The full-scale term uses the same conversion with its own ppm flag, so the two terms
            // may be in different units. For example, 0.08 percent of a scale of 100 is 100 × 0.08
            // / 100 = 0.08.
            double full = System.Math.Abs(scale) * formula.nFullScaleErrorPercent.GetValueOrDefault() / (formula.lFullScaleErrorIsPpm != 0 ? 1e6 : 100);
            // A nonzero lUseGreaterOfReadingFullScale takes the larger term; otherwise the two
            // terms are added. The floor is added in both cases. With a reading term of 0.05, a
            // full-scale term of 0.08 and nFloor 0.01, the sum gives 0.14 and greater-of gives
            // 0.09. No rounding is applied.
            return (formula.lUseGreaterOfReadingFullScale != 0 ? System.Math.Max(reading, full) : reading + full) + formula.nFloor.GetValueOrDefault();
        }
    }
}
