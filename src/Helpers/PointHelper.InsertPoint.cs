/*
 * Writes one measurement point, one point statistic or one point tolerance to SQL Server by
 * running a stored procedure through a SqlCommand that the caller supplies and keeps. All three
 * methods follow the same sequence: skip the DTO silently when it is null or its nPointUID is
 * Guid.Empty, write a trace log line, replace the command text with an EXEC statement, set each
 * parameter through AddOrUpdateParameter, execute, and log the rows-affected count. Because the
 * one command object is reused, its CommandText and Parameters collection carry over from call to
 * call. Parameter names such as @nPointUID, @lActive and @nImportUID appear in all three
 * statements, so each method sets them again before it executes.
 */
using System;
using System.Web;
using Microsoft.Data.SqlClient;
using Fluke.Calibration.DataTransfer;
using Fluke.Calibration.Logger;
using System.Web.Mvc;
using System.Security.Cryptography;


namespace bravator.Helpers
{
    public partial class PointHelper
    {
        /// <summary>
        /// Inserts one point row through [dbo].[InsertPoint]. The caller owns the connection and
        /// any transaction on cmd and must have the command ready to execute. Nothing is returned.
        /// When the guard fails, the method makes no log entry and throws no exception, so a
        /// skipped point cannot be told apart from an inserted one.
        /// </summary>
        private static void InsertPoint(SqlCommand cmd, PointDto point)
        {



            //Validate some required UIDs
            if (!(point == null || point.nPointUID.Equals(Guid.Empty)))
            {

                // Records the point's UID together with its UUT and reference readings, so a trace
                // log can be matched to the values that were sent.
                MTLogger.Log(String.Format("InsertPoint - UID: {0} UUT: {1} Ref: {2}",point.nPointUID,point.nUUT,point.nReference), LogMessageVerbosity.Trace);


                // The EXEC passes its arguments by position. Each @name here binds by name to a
                // SqlParameter, but the procedure receives the values in the order they are
                // listed. The order in this string must therefore match the procedure's parameter
                // order, and a new column must be added at the matching position.
                cmd.CommandText = "EXEC [dbo].[InsertPoint] "
                    + "@nPointUID,@nCallSheetResultUID,@nManualTemplateRowUID,@nUUTUnitUID,@nUUTFormatUID,@nReferenceUnitUID,"
                    + "@nReferenceFormatUID,@nCardinalPointUnitUID,@nCardinalPointFormatUID,@nCorrectionUnitUID,"
                    + "@nCorrectionFormatUID,@nUUTRangeUnitUID,@nUUTRangeFormatUID,@nSystemAccuracyUnitUID,"
                    + "@nSystemAccuracyFormatUID,@nTemplateItemUID,@nPointOrdinal,@tPointDateTime,@cPointLabel,"
                    + "@cPointStatusFlags,@cPointPassFailStatus,@cFunctionSelectCode,@nUUT,@nReference,@nCardinalPoint,"
                    + "@nCorrection,@cPointDescription,@cRemarks,@cOverrideRemarks,@cDesignation,@cTagId,@nUUTRange,"
                    + "@nSetTime,@cCondition,@nSystemAccuracy,@nClaim,@lAccredited,@lPrinted,@lUUTIsFixed,@lOverride,"
                    + "@lHeader,@lActive,@lDeleted,@lApproved,@lAdded,@nAddFacilityUID,@nAddUserUID,@nImportUID";
                // SqlClient matches parameters to the @names in the text by name, so the order of
                // these calls does not matter. Every name in the EXEC string still needs a value
                // set here before execution, or the statement fails.
                AddOrUpdateParameter(cmd.Parameters, "@nPointUID", point.nPointUID);
                AddOrUpdateParameter(cmd.Parameters, "@nCallSheetResultUID", point.nCallSheetResultUID);
                AddOrUpdateParameter(cmd.Parameters, "@nManualTemplateRowUID", point.nManualTemplateRowUID);
                // The unit/format UID pairs come first in the list, one pair per measured
                // quantity: UUT, reference, cardinal point, correction, UUT range and system
                // accuracy. The values for those quantities come later, as @nUUT, @nReference,
                // @nCardinalPoint, @nCorrection, @nUUTRange and @nSystemAccuracy.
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
                // The l-prefixed flags run from here down to @lAdded. All three inserts end their
                // statement with @lActive, @lDeleted, @lApproved and @lAdded.
                AddOrUpdateParameter(cmd.Parameters, "@lAccredited", point.lAccredited);
                AddOrUpdateParameter(cmd.Parameters, "@lPrinted", point.lPrinted);
                AddOrUpdateParameter(cmd.Parameters, "@lUUTIsFixed", point.lUUTIsFixed);
                AddOrUpdateParameter(cmd.Parameters, "@lOverride", point.lOverride);
                AddOrUpdateParameter(cmd.Parameters, "@lHeader", point.lHeader);
                AddOrUpdateParameter(cmd.Parameters, "@lActive", point.lActive);
                AddOrUpdateParameter(cmd.Parameters, "@lDeleted", point.lDeleted);
                AddOrUpdateParameter(cmd.Parameters, "@lApproved", point.lApproved);
                AddOrUpdateParameter(cmd.Parameters, "@lAdded", point.lAdded);
                // The facility, user and import UIDs close every insert in this class, so each
                // statement carries the same trailing fields.
                AddOrUpdateParameter(cmd.Parameters, "@nAddFacilityUID", point.nAddFacilityUID);
                AddOrUpdateParameter(cmd.Parameters, "@nAddUserUID", point.nAddUserUID);
                AddOrUpdateParameter(cmd.Parameters, "@nImportUID", point.nImportUID);


                // ExecuteNonQuery throws a SqlException if the procedure fails. Nothing here
                // catches it, so it reaches the caller and the trace line below is not written.
                // The returned count is whatever the procedure reports, and it is -1 when the
                // procedure runs with SET NOCOUNT ON.
                var rowsAffected = cmd.ExecuteNonQuery();

                // Logs the count only at Trace level. Neither zero nor -1 is treated as an error
                // here.
                MTLogger.Log($"InsertPoint - Rows affected: {rowsAffected}", LogMessageVerbosity.Trace);


            }
        }

        /// <summary>
        /// Inserts one statistic row for a point through [dbo].[InsertPointStatistic], using the
        /// same command-reuse pattern as InsertPoint. The guard checks the parent nPointUID, not
        /// nPointStatisticUID, so the statistic's own UID is passed to the procedure without being
        /// checked.
        /// </summary>
        private static void InsertPointStatistic(SqlCommand cmd, PointStatisticDto ps)
        {

            //Validate some required UIDs
            if (!(ps == null || ps.nPointUID.Equals(Guid.Empty)))
            {

                // The log line carries the statistic UID, its parent point, the UUT standard
                // deviation and the UUT sample count, which makes it easier to match log entries
                // to rows.
                MTLogger.Log(String.Format("InsertPointStatistic - UID: {0} Point: {1} UUTSDev: {2} num_meas: {3}",ps.nPointStatisticUID,ps.nPointUID,ps.nUUTStandardDeviation,ps.nNumberOfSamplesUUT), LogMessageVerbosity.Trace);

                // The arguments are again bound by position, so this list must keep the exact
                // parameter order of InsertPointStatistic. Reordering or inserting a name here
                // changes which column every later value lands in.
                cmd.CommandText = "EXEC [dbo].[InsertPointStatistic] "
                                  + "@nPointStatisticUID,@nPointUID,@nMinimumUUTUnitUID,@nMinimumUUTFormatUID,@nMaximumUUTUnitUID,"
                                  + "@nMaximumUUTFormatUID,@nMinimumReferenceUnitUID,@nMinimumReferenceFormatUID,@nMaximumReferenceUnitUID,"
                                  + "@nMaximumReferenceFormatUID,@nUUTStandardDeviationUnitUID,@nUUTStandardDeviationFormatUID,"
                                  + "@nUUTRawStandardDeviationUnitUID,@nUUTRawStandardDeviationFormatUID,"
                                  + "@nReferenceStandardDeviationUnitUID,@nReferenceStandardDeviationFormatUID,"
                                  + "@nReference2StandardDeviationUnitUID,@nReference2StandardDeviationFormatUID,"
                                  + "@nReferenceRawStandardDeviationUnitUID,@nReferenceRawStandardDeviationFormatUID,"
                                  + "@nReferenceRaw2StandardDeviationUnitUID,@nReferenceRaw2StandardDeviationFormatUID,"
                                  + "@nSampleRateUnitUID,@nSampleRateFormatUID,@nMinimumUUT,@nMaximumUUT,@nMinimumReference,@nMaximumReference,"
                                  + "@nUUTStandardDeviation,@nUUTRawStandardDeviation,@nReferenceStandardDeviation,@nReference2StandardDeviation,"
                                  + "@nReferenceRawStandardDeviation,@nReferenceRaw2StandardDeviation,@nNumberOfSamplesReference,@nNumberOfSamplesUUT,"
                                  + "@nNumberOfSamplesDiscarded,@nSampleRate,@nChiSquared,@lNoisy,@lReliable,@lActive,@lDeleted,@lApproved,@lAdded,@nAddFacilityUID,"
                                  + "@nAddUserUID,@nImportUID";
                // @nPointUID and the flag and audit names below are shared with the other two
                // inserts. Setting them here replaces the values the same command held from an
                // earlier call.
                AddOrUpdateParameter(cmd.Parameters, "@nPointStatisticUID", ps.nPointStatisticUID);
                AddOrUpdateParameter(cmd.Parameters, "@nPointUID", ps.nPointUID);
                // The minimum/maximum UUT and reference figures, the standard deviations and the
                // sample rate each get a unit UID and a format UID here, listed before the
                // matching value parameters further down.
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
                // The values follow the same quantity order as the unit/format pairs above, except
                // that the sample rate comes after the three sample counts.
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
                // Three sample counts are sent: reference, UUT and discarded. They go in as given,
                // and nothing here checks them against each other.
                AddOrUpdateParameter(cmd.Parameters, "@nNumberOfSamplesReference", ps.nNumberOfSamplesReference);
                AddOrUpdateParameter(cmd.Parameters, "@nNumberOfSamplesUUT", ps.nNumberOfSamplesUUT);
                AddOrUpdateParameter(cmd.Parameters, "@nNumberOfSamplesDiscarded", ps.nNumberOfSamplesDiscarded);
                AddOrUpdateParameter(cmd.Parameters, "@nSampleRate", ps.nSampleRate);
                AddOrUpdateParameter(cmd.Parameters, "@nChiSquared", ps.nChiSquared);
                // @lNoisy and @lReliable appear only in the statistic insert. They come before the
                // four flags that all three inserts share.
                AddOrUpdateParameter(cmd.Parameters, "@lNoisy", ps.lNoisy);
                AddOrUpdateParameter(cmd.Parameters, "@lReliable", ps.lReliable);
                AddOrUpdateParameter(cmd.Parameters, "@lActive", ps.lActive);
                AddOrUpdateParameter(cmd.Parameters, "@lDeleted", ps.lDeleted);
                AddOrUpdateParameter(cmd.Parameters, "@lApproved", ps.lApproved);
                AddOrUpdateParameter(cmd.Parameters, "@lAdded", ps.lAdded);
                AddOrUpdateParameter(cmd.Parameters, "@nAddFacilityUID", ps.nAddFacilityUID);
                AddOrUpdateParameter(cmd.Parameters, "@nAddUserUID", ps.nAddUserUID);
                AddOrUpdateParameter(cmd.Parameters, "@nImportUID", ps.nImportUID);


                // Failures surface as exceptions to the caller, the same way as in InsertPoint,
                // and they skip the trace below.
                var rowsAffected = cmd.ExecuteNonQuery();

                MTLogger.Log($"InsertPointStatistic - Rows affected: {rowsAffected}", LogMessageVerbosity.Trace);


            }
        }

        /// <summary>
        /// Inserts one tolerance row for a point through [dbo].[InsertPointTolerance], using the
        /// same sequence as the other two inserts.
        /// </summary>
        private static void InsertPointTolerance(SqlCommand cmd, PointToleranceDto tol)
        {
            // Validate required parent UID before inserting
            if (tol != null && !tol.nPointUID.Equals(Guid.Empty))
            {

                // The log line captures the tolerance UID, its parent point, and the tolerance and
                // error values being written.
                MTLogger.Log(String.Format("InsertPointTolerance - UID: {0} Point: {1} Tol: {2} Err: {3}", tol.nPointToleranceUID, tol.nPointUID, tol.nTolerance, tol.nError), LogMessageVerbosity.Trace);


                // The arguments are positional, as in the other two statements. The order must
                // match the procedure's own parameter list: unit/format pairs first, then the
                // tolerance and error values, then the flags and audit UIDs.
                cmd.CommandText = "EXEC [dbo].[InsertPointTolerance] "
                        + "@nPointToleranceUID,@nPointUID,@nToleranceUnitUID,@nToleranceFormatUID,@nTolerancePositiveUnitUID,@nTolerancePositiveFormatUID,"
                        + "@nToleranceNegativeUnitUID,@nToleranceNegativeFormatUID,@nReferenceToleranceUnitUID,@nReferenceToleranceFormatUID,@nErrorUnitUID,"
                        + "@nErrorFormatUID,@nToleranceErrorUnitUID,@nToleranceErrorFormatUID,@nTolerance,@nTolerancePositive,@nToleranceNegative,@cToleranceReference,"
                        + "@nReferenceTolerance,@nReadingErrorPercent,@nReadingErrorReferencePercent,@nFullScaleErrorPercent,@nFullScaleErrorReferencePercent,@nSetErrorPercent,@nSetFullScaleErrorPercent,@nToleranceErrorPercent,@nError,@nToleranceError,@lActive,@lDeleted,@lApproved,@lAdded,"
                        + "@nAddFacilityUID,@nAddUserUID,@nImportUID";
                AddOrUpdateParameter(cmd.Parameters, "@nPointToleranceUID", tol.nPointToleranceUID);
                AddOrUpdateParameter(cmd.Parameters, "@nPointUID", tol.nPointUID);
                // The tolerance, positive tolerance, negative tolerance, reference tolerance,
                // error and tolerance error each have a unit UID and a format UID here. The
                // percentage fields sent further down have no such pair.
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
                // @cToleranceReference is the only text value in this insert. It sits between the
                // negative tolerance and the reference tolerance in the positional list.
                AddOrUpdateParameter(cmd.Parameters, "@cToleranceReference", tol.cToleranceReference);
                AddOrUpdateParameter(cmd.Parameters, "@nReferenceTolerance", tol.nReferenceTolerance);
                // These seven percentage values have no unit or format parameters in the
                // statement. They are sent exactly as the DTO holds them.
                AddOrUpdateParameter(cmd.Parameters, "@nReadingErrorPercent", tol.nReadingErrorPercent);
                AddOrUpdateParameter(cmd.Parameters, "@nReadingErrorReferencePercent", tol.nReadingErrorReferencePercent);
                AddOrUpdateParameter(cmd.Parameters, "@nFullScaleErrorPercent", tol.nFullScaleErrorPercent);
                AddOrUpdateParameter(cmd.Parameters, "@nFullScaleErrorReferencePercent", tol.nFullScaleErrorReferencePercent);
                AddOrUpdateParameter(cmd.Parameters, "@nSetErrorPercent", tol.nSetErrorPercent);
                AddOrUpdateParameter(cmd.Parameters, "@nSetFullScaleErrorPercent", tol.nSetFullScaleErrorPercent);
                AddOrUpdateParameter(cmd.Parameters, "@nToleranceErrorPercent", tol.nToleranceErrorPercent);
                AddOrUpdateParameter(cmd.Parameters, "@nError", tol.nError);
                AddOrUpdateParameter(cmd.Parameters, "@nToleranceError", tol.nToleranceError);
                // The shared flag and audit names end the list here, the same as in the point and
                // statistic inserts.
                AddOrUpdateParameter(cmd.Parameters, "@lActive", tol.lActive);
                AddOrUpdateParameter(cmd.Parameters, "@lDeleted", tol.lDeleted);
                AddOrUpdateParameter(cmd.Parameters, "@lApproved", tol.lApproved);
                AddOrUpdateParameter(cmd.Parameters, "@lAdded", tol.lAdded);
                AddOrUpdateParameter(cmd.Parameters, "@nAddFacilityUID", tol.nAddFacilityUID);
                AddOrUpdateParameter(cmd.Parameters, "@nAddUserUID", tol.nAddUserUID);
                AddOrUpdateParameter(cmd.Parameters, "@nImportUID", tol.nImportUID);


                // Runs the procedure with the values set above. The same command can be used for
                // the next insert straight away, because each method rewrites the text and the
                // parameters it names.
                var rowsAffected = cmd.ExecuteNonQuery();

                // The count is logged for tracing only, and the method returns nothing to its
                // caller.
                MTLogger.Log($"InsertPointTolerance - Rows affected: {rowsAffected}", LogMessageVerbosity.Trace);



            }
        }
    }
}
