/*
 * Writes one point row, its statistics row and its tolerance row back to SQL Server, each through
 * its own stored procedure executed on a SqlCommand the caller supplies. All three methods follow
 * the same sequence: skip on a null DTO or empty point UID, log, set CommandText to an EXEC
 * statement, bind each DTO field to the parameter of the same name, run it and log the reported
 * row count. The command is shared state: each call replaces CommandText, and nothing here clears
 * cmd.Parameters, so entries bound by an earlier call on the same command stay in the collection.
 * The caller must give the command an open connection before any of these run.
 */
using System;
using Fluke.Calibration.DataTransfer;
using Fluke.Calibration.Logger;
using Microsoft.Data.SqlClient;

namespace bravator.Helpers
{
    public partial class PointHelper
    {
        /// <summary>
        /// Sends every field of the point DTO to spl_Points_UPDATE and returns nothing. A skipped
        /// point and a zero-row update look the same to the caller; only the log tells them apart.
        /// </summary>
        private static void UpdatePoint(SqlCommand cmd, PointDto point)
        {
            // A null DTO or an all-empty point UID returns before anything is logged or executed,
            // so the command is left untouched for the next call.
            if (point == null || point.nPointUID.Equals(Guid.Empty)) return;
            // Logs the key and two measured values before the database call, so the entry is
            // written even if the execution below throws.
            MTLogger.Log($"UpdatePoint - UID: {point.nPointUID} UUT: {point.nUUT} Ref: {point.nReference}");
            // EXEC binds its arguments by position, so the order of these names must match the
            // procedure's parameter order. The order of the binding calls below does not matter,
            // because SQL Server resolves each @name against the command's parameters by name.
            cmd.CommandText = @"EXEC [dbo].[spl_Points_UPDATE] @nPointUID,@nCallSheetResultUID,@nManualTemplateRowUID,
                @nUUTUnitUID,@nUUTFormatUID,@nReferenceUnitUID,@nReferenceFormatUID,@nCardinalPointUnitUID,@nCardinalPointFormatUID,
                @nCorrectionUnitUID,@nCorrectionFormatUID,@nUUTRangeUnitUID,@nUUTRangeFormatUID,@nSystemAccuracyUnitUID,@nSystemAccuracyFormatUID,
                @nTemplateItemUID,@nPointOrdinal,@tPointDateTime,@cPointLabel,@cPointStatusFlags,@cPointPassFailStatus,@cFunctionSelectCode,
                @nUUT,@nReference,@nCardinalPoint,@nCorrection,@cPointDescription,@cRemarks,@cOverrideRemarks,@cDesignation,@cTagId,@nUUTRange,
                @nSetTime,@cCondition,@nSystemAccuracy,@nClaim,@lAccredited,@lPrinted,@lUUTIsFixed,@lOverride,@lHeader,@lActive,@lDeleted,
                @lApproved,@lAdded,@nUpdateFacilityUID,@nUpdateUserUID,@nImportUID";

            // Each name here must match a placeholder in CommandText. A placeholder left unbound
            // makes SQL Server reject the batch when ExecuteNonQuery runs.
            AddOrUpdateParameter(cmd.Parameters, "@nPointUID", point.nPointUID);
            AddOrUpdateParameter(cmd.Parameters, "@nCallSheetResultUID", point.nCallSheetResultUID);
            AddOrUpdateParameter(cmd.Parameters, "@nManualTemplateRowUID", point.nManualTemplateRowUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUUTUnitUID", point.nUUTUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUUTFormatUID", point.nUUTFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nReferenceUnitUID", point.nReferenceUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nReferenceFormatUID", point.nReferenceFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nCardinalPointUnitUID", point.nCardinalPointUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nCardinalPointFormatUID", point.nCardinalPointFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nCorrectionUnitUID", point.nCorrectionUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nCorrectionFormatUID", point.nCorrectionFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUUTRangeUnitUID", point.nUUTRangeUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUUTRangeFormatUID", point.nUUTRangeFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nSystemAccuracyUnitUID", point.nSystemAccuracyUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nSystemAccuracyFormatUID", point.nSystemAccuracyFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nTemplateItemUID", point.nTemplateItemUID);
            AddOrUpdateParameter(cmd.Parameters, "@nPointOrdinal", point.nPointOrdinal);
            AddOrUpdateParameter(cmd.Parameters, "@tPointDateTime", point.tPointDateTime);
            AddOrUpdateParameter(cmd.Parameters, "@cPointLabel", point.cPointLabel);
            AddOrUpdateParameter(cmd.Parameters, "@cPointStatusFlags", point.cPointStatusFlags);
            AddOrUpdateParameter(cmd.Parameters, "@cPointPassFailStatus", point.cPointPassFailStatus);
            AddOrUpdateParameter(cmd.Parameters, "@cFunctionSelectCode", point.cFunctionSelectCode);
            AddOrUpdateParameter(cmd.Parameters, "@nUUT", point.nUUT);
            AddOrUpdateParameter(cmd.Parameters, "@nReference", point.nReference);
            AddOrUpdateParameter(cmd.Parameters, "@nCardinalPoint", point.nCardinalPoint);
            AddOrUpdateParameter(cmd.Parameters, "@nCorrection", point.nCorrection);
            AddOrUpdateParameter(cmd.Parameters, "@cPointDescription", point.cPointDescription);
            AddOrUpdateParameter(cmd.Parameters, "@cRemarks", point.cRemarks);
            AddOrUpdateParameter(cmd.Parameters, "@cOverrideRemarks", point.cOverrideRemarks);
            AddOrUpdateParameter(cmd.Parameters, "@cDesignation", point.cDesignation);
            AddOrUpdateParameter(cmd.Parameters, "@cTagId", point.cTagId);
            AddOrUpdateParameter(cmd.Parameters, "@nUUTRange", point.nUUTRange);
            AddOrUpdateParameter(cmd.Parameters, "@nSetTime", point.nSetTime);
            AddOrUpdateParameter(cmd.Parameters, "@cCondition", point.cCondition);
            AddOrUpdateParameter(cmd.Parameters, "@nSystemAccuracy", point.nSystemAccuracy);
            AddOrUpdateParameter(cmd.Parameters, "@nClaim", point.nClaim);
            AddOrUpdateParameter(cmd.Parameters, "@lAccredited", point.lAccredited);
            AddOrUpdateParameter(cmd.Parameters, "@lPrinted", point.lPrinted);
            AddOrUpdateParameter(cmd.Parameters, "@lUUTIsFixed", point.lUUTIsFixed);
            AddOrUpdateParameter(cmd.Parameters, "@lOverride", point.lOverride);
            AddOrUpdateParameter(cmd.Parameters, "@lHeader", point.lHeader);
            AddOrUpdateParameter(cmd.Parameters, "@lActive", point.lActive);
            AddOrUpdateParameter(cmd.Parameters, "@lDeleted", point.lDeleted);
            AddOrUpdateParameter(cmd.Parameters, "@lApproved", point.lApproved);
            AddOrUpdateParameter(cmd.Parameters, "@lAdded", point.lAdded);
            // The update facility, user and import identifiers are taken from the DTO as they
            // stand, not filled in from the current session.
            AddOrUpdateParameter(cmd.Parameters, "@nUpdateFacilityUID", point.nUpdateFacilityUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUpdateUserUID", point.nUpdateUserUID);
            AddOrUpdateParameter(cmd.Parameters, "@nImportUID", point.nImportUID);

            // Failures such as a SqlException, or a connection that is not open, are not caught
            // here and propagate to the caller after the first log line has been written.
            var n = cmd.ExecuteNonQuery();
            // n is the count ADO.NET reports for the batch. For example, 0 means no row matched
            // the UID, and -1 appears when the procedure runs with NOCOUNT on.
            MTLogger.Log($"UpdatePoint - Rows affected: {n}");
        }

        /// <summary>
        /// Same pattern as UpdatePoint, but for the statistics row tied to a point, executed
        /// through spl_PointStatistics_UPDATE.
        /// </summary>
        private static void UpdatePointStatistic(SqlCommand cmd, PointStatisticDto ps)
        {
            // The guard checks only the owning point's UID. A DTO whose own statistic UID is empty
            // still reaches the database.
            if (ps == null || ps.nPointUID.Equals(Guid.Empty)) return;
            // The UID, sample count and standard deviation are logged here so the row can be
            // matched against the count logged after execution.
            MTLogger.Log($"UpdatePointStatistic - UID: {ps.nPointStatisticUID} Point: {ps.nPointUID} UUTSDev: {ps.nUUTStandardDeviation} num_meas: {ps.nNumberOfSamplesUUT}");
            // As in UpdatePoint, this positional argument list must follow the procedure's
            // declared order. Unit and format UIDs come in pairs for each measured quantity, ahead
            // of the values themselves.
            cmd.CommandText = @"EXEC [dbo].[spl_PointStatistics_UPDATE] @nPointStatisticUID,@nPointUID,@nMinimumUUTUnitUID,@nMinimumUUTFormatUID,
                @nMaximumUUTUnitUID,@nMaximumUUTFormatUID,@nMinimumReferenceUnitUID,@nMinimumReferenceFormatUID,@nMaximumReferenceUnitUID,@nMaximumReferenceFormatUID,
                @nUUTStandardDeviationUnitUID,@nUUTStandardDeviationFormatUID,@nUUTRawStandardDeviationUnitUID,@nUUTRawStandardDeviationFormatUID,
                @nReferenceStandardDeviationUnitUID,@nReferenceStandardDeviationFormatUID,@nReference2StandardDeviationUnitUID,@nReference2StandardDeviationFormatUID,
                @nReferenceRawStandardDeviationUnitUID,@nReferenceRawStandardDeviationFormatUID,@nReferenceRaw2StandardDeviationUnitUID,@nReferenceRaw2StandardDeviationFormatUID,
                @nSampleRateUnitUID,@nSampleRateFormatUID,@nMinimumUUT,@nMaximumUUT,@nMinimumReference,@nMaximumReference,@nUUTStandardDeviation,@nUUTRawStandardDeviation,
                @nReferenceStandardDeviation,@nReference2StandardDeviation,@nReferenceRawStandardDeviation,@nReferenceRaw2StandardDeviation,@nNumberOfSamplesReference,
                @nNumberOfSamplesUUT,@nNumberOfSamplesDiscarded,@nSampleRate,@nChiSquared,@lNoisy,@lReliable,@lActive,@lDeleted,
                @lApproved,@lAdded,@nUpdateFacilityUID,@nUpdateUserUID,@nImportUID";

            // Several names, such as @nPointUID, @lActive and @nImportUID, are also used by the
            // other two methods. On a reused command they refer to the same parameter names and
            // are rebound here.
            AddOrUpdateParameter(cmd.Parameters, "@nPointStatisticUID", ps.nPointStatisticUID);
            // The parent point UID that passed the guard is also sent as a regular argument.
            AddOrUpdateParameter(cmd.Parameters, "@nPointUID", ps.nPointUID);
            AddOrUpdateParameter(cmd.Parameters, "@nMinimumUUTUnitUID", ps.nMinimumUUTUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nMinimumUUTFormatUID", ps.nMinimumUUTFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nMaximumUUTUnitUID", ps.nMaximumUUTUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nMaximumUUTFormatUID", ps.nMaximumUUTFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nMinimumReferenceUnitUID", ps.nMinimumReferenceUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nMinimumReferenceFormatUID", ps.nMinimumReferenceFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nMaximumReferenceUnitUID", ps.nMaximumReferenceUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nMaximumReferenceFormatUID", ps.nMaximumReferenceFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUUTStandardDeviationUnitUID", ps.nUUTStandardDeviationUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUUTStandardDeviationFormatUID", ps.nUUTStandardDeviationFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUUTRawStandardDeviationUnitUID", ps.nUUTRawStandardDeviationUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUUTRawStandardDeviationFormatUID", ps.nUUTRawStandardDeviationFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nReferenceStandardDeviationUnitUID", ps.nReferenceStandardDeviationUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nReferenceStandardDeviationFormatUID", ps.nReferenceStandardDeviationFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nReference2StandardDeviationUnitUID", ps.nReference2StandardDeviationUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nReference2StandardDeviationFormatUID", ps.nReference2StandardDeviationFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nReferenceRawStandardDeviationUnitUID", ps.nReferenceRawStandardDeviationUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nReferenceRawStandardDeviationFormatUID", ps.nReferenceRawStandardDeviationFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nReferenceRaw2StandardDeviationUnitUID", ps.nReferenceRaw2StandardDeviationUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nReferenceRaw2StandardDeviationFormatUID", ps.nReferenceRaw2StandardDeviationFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nSampleRateUnitUID", ps.nSampleRateUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nSampleRateFormatUID", ps.nSampleRateFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nMinimumUUT", ps.nMinimumUUT);
            AddOrUpdateParameter(cmd.Parameters, "@nMaximumUUT", ps.nMaximumUUT);
            AddOrUpdateParameter(cmd.Parameters, "@nMinimumReference", ps.nMinimumReference);
            AddOrUpdateParameter(cmd.Parameters, "@nMaximumReference", ps.nMaximumReference);
            AddOrUpdateParameter(cmd.Parameters, "@nUUTStandardDeviation", ps.nUUTStandardDeviation);
            AddOrUpdateParameter(cmd.Parameters, "@nUUTRawStandardDeviation", ps.nUUTRawStandardDeviation);
            AddOrUpdateParameter(cmd.Parameters, "@nReferenceStandardDeviation", ps.nReferenceStandardDeviation);
            AddOrUpdateParameter(cmd.Parameters, "@nReference2StandardDeviation", ps.nReference2StandardDeviation);
            AddOrUpdateParameter(cmd.Parameters, "@nReferenceRawStandardDeviation", ps.nReferenceRawStandardDeviation);
            AddOrUpdateParameter(cmd.Parameters, "@nReferenceRaw2StandardDeviation", ps.nReferenceRaw2StandardDeviation);
            AddOrUpdateParameter(cmd.Parameters, "@nNumberOfSamplesReference", ps.nNumberOfSamplesReference);
            AddOrUpdateParameter(cmd.Parameters, "@nNumberOfSamplesUUT", ps.nNumberOfSamplesUUT);
            AddOrUpdateParameter(cmd.Parameters, "@nNumberOfSamplesDiscarded", ps.nNumberOfSamplesDiscarded);
            AddOrUpdateParameter(cmd.Parameters, "@nSampleRate", ps.nSampleRate);
            AddOrUpdateParameter(cmd.Parameters, "@nChiSquared", ps.nChiSquared);
            AddOrUpdateParameter(cmd.Parameters, "@lNoisy", ps.lNoisy);
            AddOrUpdateParameter(cmd.Parameters, "@lReliable", ps.lReliable);
            AddOrUpdateParameter(cmd.Parameters, "@lActive", ps.lActive);
            AddOrUpdateParameter(cmd.Parameters, "@lDeleted", ps.lDeleted);
            AddOrUpdateParameter(cmd.Parameters, "@lApproved", ps.lApproved);
            AddOrUpdateParameter(cmd.Parameters, "@lAdded", ps.lAdded);
            AddOrUpdateParameter(cmd.Parameters, "@nUpdateFacilityUID", ps.nUpdateFacilityUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUpdateUserUID", ps.nUpdateUserUID);
            AddOrUpdateParameter(cmd.Parameters, "@nImportUID", ps.nImportUID);

            // Any exception raised during execution propagates to the caller. The log line below
            // is written only when execution returns.
            var n = cmd.ExecuteNonQuery();
            MTLogger.Log($"UpdatePointStatistic - Rows affected: {n}");
        }

        /// <summary>
        /// Same pattern again for the point's tolerance row, executed through
        /// spl_PointTolerances_UPDATE.
        /// </summary>
        private static void UpdatePointTolerance(SqlCommand cmd, PointToleranceDto tol)
        {
            // As with statistics, the guard keys on the parent point UID and not on the tolerance
            // row's own UID.
            if (tol == null || tol.nPointUID.Equals(Guid.Empty)) return;
            MTLogger.Log($"UpdatePointTolerance - UID: {tol.nPointToleranceUID} Point: {tol.nPointUID} Tol: {tol.nTolerance} Err: {tol.nError}");
            // Thirty-five arguments in procedure order. Positive and negative tolerance each carry
            // their own unit and format UIDs, separate from the combined tolerance.
            cmd.CommandText = @"EXEC [dbo].[spl_PointTolerances_UPDATE] @nPointToleranceUID,@nPointUID,@nToleranceUnitUID,@nToleranceFormatUID,@nTolerancePositiveUnitUID,@nTolerancePositiveFormatUID,
                @nToleranceNegativeUnitUID,@nToleranceNegativeFormatUID,@nReferenceToleranceUnitUID,@nReferenceToleranceFormatUID,@nErrorUnitUID,@nErrorFormatUID,@nToleranceErrorUnitUID,
                @nToleranceErrorFormatUID,@nTolerance,@nTolerancePositive,@nToleranceNegative,@cToleranceReference,@nReferenceTolerance,@nReadingErrorPercent,@nReadingErrorReferencePercent,
                @nFullScaleErrorPercent,@nFullScaleErrorReferencePercent,@nSetErrorPercent,@nSetFullScaleErrorPercent,@nToleranceErrorPercent,@nError,@nToleranceError,@lActive,@lDeleted,
                @lApproved,@lAdded,@nUpdateFacilityUID,@nUpdateUserUID,@nImportUID";
            // The tolerance row's own UID goes first, matching its first position in the EXEC list
            // above.
            AddOrUpdateParameter(cmd.Parameters, "@nPointToleranceUID", tol.nPointToleranceUID);
            AddOrUpdateParameter(cmd.Parameters, "@nPointUID", tol.nPointUID);
            AddOrUpdateParameter(cmd.Parameters, "@nToleranceUnitUID", tol.nToleranceUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nToleranceFormatUID", tol.nToleranceFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nTolerancePositiveUnitUID", tol.nTolerancePositiveUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nTolerancePositiveFormatUID", tol.nTolerancePositiveFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nToleranceNegativeUnitUID", tol.nToleranceNegativeUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nToleranceNegativeFormatUID", tol.nToleranceNegativeFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nReferenceToleranceUnitUID", tol.nReferenceToleranceUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nReferenceToleranceFormatUID", tol.nReferenceToleranceFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nErrorUnitUID", tol.nErrorUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nErrorFormatUID", tol.nErrorFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nToleranceErrorUnitUID", tol.nToleranceErrorUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nToleranceErrorFormatUID", tol.nToleranceErrorFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nTolerance", tol.nTolerance);
            AddOrUpdateParameter(cmd.Parameters, "@nTolerancePositive", tol.nTolerancePositive);
            AddOrUpdateParameter(cmd.Parameters, "@nToleranceNegative", tol.nToleranceNegative);
            // This string argument sits among the numeric tolerance values, so its position in the
            // EXEC list must be kept when reordering.
            AddOrUpdateParameter(cmd.Parameters, "@cToleranceReference", tol.cToleranceReference);
            AddOrUpdateParameter(cmd.Parameters, "@nReferenceTolerance", tol.nReferenceTolerance);
            AddOrUpdateParameter(cmd.Parameters, "@nReadingErrorPercent", tol.nReadingErrorPercent);
            AddOrUpdateParameter(cmd.Parameters, "@nReadingErrorReferencePercent", tol.nReadingErrorReferencePercent);
            AddOrUpdateParameter(cmd.Parameters, "@nFullScaleErrorPercent", tol.nFullScaleErrorPercent);
            AddOrUpdateParameter(cmd.Parameters, "@nFullScaleErrorReferencePercent", tol.nFullScaleErrorReferencePercent);
            AddOrUpdateParameter(cmd.Parameters, "@nSetErrorPercent", tol.nSetErrorPercent);
            AddOrUpdateParameter(cmd.Parameters, "@nSetFullScaleErrorPercent", tol.nSetFullScaleErrorPercent);
            AddOrUpdateParameter(cmd.Parameters, "@nToleranceErrorPercent", tol.nToleranceErrorPercent);
            AddOrUpdateParameter(cmd.Parameters, "@nError", tol.nError);
            AddOrUpdateParameter(cmd.Parameters, "@nToleranceError", tol.nToleranceError);
            AddOrUpdateParameter(cmd.Parameters, "@lActive", tol.lActive);
            AddOrUpdateParameter(cmd.Parameters, "@lDeleted", tol.lDeleted);
            AddOrUpdateParameter(cmd.Parameters, "@lApproved", tol.lApproved);
            AddOrUpdateParameter(cmd.Parameters, "@lAdded", tol.lAdded);
            AddOrUpdateParameter(cmd.Parameters, "@nUpdateFacilityUID", tol.nUpdateFacilityUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUpdateUserUID", tol.nUpdateUserUID);
            AddOrUpdateParameter(cmd.Parameters, "@nImportUID", tol.nImportUID);

            // This runs on the same command object as the other two methods when the caller reuses
            // it, so CommandText set here replaces whichever procedure ran last.
            var n = cmd.ExecuteNonQuery();
            // As in the other methods, a count of 0 or -1 here is not treated as an error. It is
            // only logged.
            MTLogger.Log($"UpdatePointTolerance - Rows affected: {n}");
        }
    }
}
