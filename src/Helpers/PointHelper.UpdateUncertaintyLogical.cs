/*
 * Writes one point's uncertainty record and one point's logical-flag record to SQL Server through
 * two stored procedures. Both methods follow the same order on a command the caller supplies: they
 * skip input with no point, log the key values, set the EXEC text, bind each value under the name
 * used in that text, execute, and log the row count. Neither method opens, closes, clears or
 * disposes the command, so its connection, transaction and parameter collection are shared with
 * whatever else the caller runs on it. Names such as @nPointUID, @lActive and @nImportUID appear
 * in both procedures, so on a shared command each call gives them its own value before executing.
 */
using System;
using Microsoft.Data.SqlClient;
using Fluke.Calibration.Logger;

namespace bravator.Helpers
{
    public partial class PointHelper
    {
        /// <summary>
        /// Sends every field of the uncertainty object to spl_PointUncertainties_UPDATE in a single
        /// round trip. The caller owns cmd and must give it an open connection before the call,
        /// since ExecuteNonQuery fails on a closed one. Nothing here catches exceptions, so a
        /// database error reaches the caller and the closing row-count log is not written.
        /// </summary>
        private static void UpdatePointUncertainty ( SqlCommand cmd , Fluke.Calibration.DataTransfer.PointUncertaintyDto pun )
        {
            // Input with no point is skipped silently, with no log line and no database call. For
            // example, a null object, or one whose nPointUID is Guid.Empty, leaves cmd untouched.
            // Only the point key is checked; nPointUncertaintyUID and every other field go to the
            // procedure as they are.
            if ( pun is null || pun.nPointUID.Equals ( Guid.Empty ) )
                return;

            // The log runs after the guard, so it only shows records that are really sent. It
            // records the record and point keys and the two limits. The verbosity passed is the
            // zero value of LogMessageVerbosity, not a named member.
            MTLogger.Log ( $"UpdatePointUncertainty UID: {pun.nPointUncertaintyUID} Point: {pun.nPointUID} LL: {pun.nLowerLimit} UL: {pun.nUpperLimit}" , default ( LogMessageVerbosity ) );

            // The variables follow EXEC without the @name = form, so SQL Server matches them to
            // the procedure's parameters by position. The order of names in this string must
            // therefore match the procedure's declared order exactly. Moving one name, or leaving
            // one out, would shift every later value into the wrong column or make the call fail,
            // even though each binding below still carries the right name.
            cmd.CommandText = "EXEC [dbo].[spl_PointUncertainties_UPDATE] @nPointUncertaintyUID,@nPointUID,@nGuardBandLowerUnitUID,@nGuardBandLowerFormatUID,@nGuardBandUpperUnitUID,@nGuardBandUpperFormatUID,@nUncertaintyUnitUID,@nUncertaintyFormatUID,@nUncertaintyExpandedUnitUID,@nUncertaintyExpandedFormatUID,@nUncertaintyDominantUnitUID,@nUncertaintyDominantFormatUID,@nUncertaintyStandardUnitUID,@nUncertaintyStandardFormatUID,@nLowerLimitUnitUID,@nLowerLimitFormatUID,@nUpperLimitUnitUID,@nUpperLimitFormatUID,@nUncertaintyParameter1UnitUID,@nUncertaintyParameter1FormatUID,@nUncertaintyParameter2UnitUID,@nUncertaintyParameter2FormatUID,@nUncertaintyParameter3UnitUID,@nUncertaintyParameter3FormatUID,@nUncertaintyParameter4UnitUID,@nUncertaintyParameter4FormatUID,@nUncertaintyParameter5UnitUID,@nUncertaintyParameter5FormatUID,@nUncertaintyParameter6UnitUID,@nUncertaintyParameter6FormatUID,@nUncertaintyParameter7UnitUID,@nUncertaintyParameter7FormatUID,@nUncertaintyParameter8UnitUID,@nUncertaintyParameter8FormatUID,@nUncertaintyParameter9UnitUID,@nUncertaintyParameter9FormatUID,@nUncertaintyParameter10UnitUID,@nUncertaintyParameter10FormatUID,@nModifier1UnitUID,@nModifier1FormatUID,@nModifier2UnitUID,@nModifier2FormatUID,@nS1UnitUID,@nS1FormatUID,@nS2UnitUID,@nS2FormatUID,@cGuardBandMethod,@nGuardBandLower,@nGuardBandUpper,@cUncertaintyMethod,@nUncertainty,@nUncertaintyExpanded,@nUncertaintyDominant,@nUncertaintyStandard,@nLowerLimit,@nUpperLimit,@nCoverageFactor,@nSystemCoverageFactor,@nConfidenceLevel,@cStudentsT,@nUncertaintyParameter1,@nUncertaintyParameter2,@nUncertaintyParameter3,@nUncertaintyParameter4,@nUncertaintyParameter5,@nUncertaintyParameter6,@nUncertaintyParameter7,@nUncertaintyParameter8,@nUncertaintyParameter9,@nUncertaintyParameter10,@cSensitivity1,@cSensitivity2,@cSensitivity3,@cSensitivity4,@cSensitivity5,@cSensitivity6,@cSensitivity7,@cSensitivity8,@cSensitivity9,@cSensitivity10,@cDegreesOfFreedom1,@cDegreesOfFreedom2,@cDegreesOfFreedom3,@cDegreesOfFreedom4,@cDegreesOfFreedom5,@cDegreesOfFreedom6,@cDegreesOfFreedom7,@cDegreesOfFreedom8,@cDegreesOfFreedom9,@cDegreesOfFreedom10,@nModifier1,@nModifier2,@nS1,@nS2,@cEquilibrationParameters,@lStudentsT,@lDominant,@lWelchSatterthwaite,@lActive,@lDeleted,@lApproved,@lAdded,@nUpdateFacilityUID,@nUpdateUserUID,@nImportUID";

            // Each name given here must match one in the EXEC text above, spelling included.
            // SqlClient binds values to the batch text by name, so the order of these calls has no
            // effect on the result. A name that is bound but not used in the text has no effect,
            // while one used in the text and never bound makes the command fail.
            AddOrUpdateParameter ( cmd.Parameters , "@nPointUncertaintyUID" , pun.nPointUncertaintyUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nPointUID" , pun.nPointUID );
            // Unit and format keys come first, one pair per quantity: both guard band sides, the
            // four uncertainty values, both limits, the ten numbered parameters, both modifiers
            // and S1 and S2. Each pair sits in the same place in the EXEC text.
            AddOrUpdateParameter ( cmd.Parameters , "@nGuardBandLowerUnitUID" , pun.nGuardBandLowerUnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nGuardBandLowerFormatUID" , pun.nGuardBandLowerFormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nGuardBandUpperUnitUID" , pun.nGuardBandUpperUnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nGuardBandUpperFormatUID" , pun.nGuardBandUpperFormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyUnitUID" , pun.nUncertaintyUnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyFormatUID" , pun.nUncertaintyFormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyExpandedUnitUID" , pun.nUncertaintyExpandedUnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyExpandedFormatUID" , pun.nUncertaintyExpandedFormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyDominantUnitUID" , pun.nUncertaintyDominantUnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyDominantFormatUID" , pun.nUncertaintyDominantFormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyStandardUnitUID" , pun.nUncertaintyStandardUnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyStandardFormatUID" , pun.nUncertaintyStandardFormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nLowerLimitUnitUID" , pun.nLowerLimitUnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nLowerLimitFormatUID" , pun.nLowerLimitFormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUpperLimitUnitUID" , pun.nUpperLimitUnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUpperLimitFormatUID" , pun.nUpperLimitFormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter1UnitUID" , pun.nUncertaintyParameter1UnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter1FormatUID" , pun.nUncertaintyParameter1FormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter2UnitUID" , pun.nUncertaintyParameter2UnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter2FormatUID" , pun.nUncertaintyParameter2FormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter3UnitUID" , pun.nUncertaintyParameter3UnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter3FormatUID" , pun.nUncertaintyParameter3FormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter4UnitUID" , pun.nUncertaintyParameter4UnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter4FormatUID" , pun.nUncertaintyParameter4FormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter5UnitUID" , pun.nUncertaintyParameter5UnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter5FormatUID" , pun.nUncertaintyParameter5FormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter6UnitUID" , pun.nUncertaintyParameter6UnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter6FormatUID" , pun.nUncertaintyParameter6FormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter7UnitUID" , pun.nUncertaintyParameter7UnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter7FormatUID" , pun.nUncertaintyParameter7FormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter8UnitUID" , pun.nUncertaintyParameter8UnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter8FormatUID" , pun.nUncertaintyParameter8FormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter9UnitUID" , pun.nUncertaintyParameter9UnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter9FormatUID" , pun.nUncertaintyParameter9FormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter10UnitUID" , pun.nUncertaintyParameter10UnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter10FormatUID" , pun.nUncertaintyParameter10FormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nModifier1UnitUID" , pun.nModifier1UnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nModifier1FormatUID" , pun.nModifier1FormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nModifier2UnitUID" , pun.nModifier2UnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nModifier2FormatUID" , pun.nModifier2FormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nS1UnitUID" , pun.nS1UnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nS1FormatUID" , pun.nS1FormatUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nS2UnitUID" , pun.nS2UnitUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nS2FormatUID" , pun.nS2FormatUID );
            // The method and value fields follow the unit and format keys, in the same order as
            // the EXEC text.
            AddOrUpdateParameter ( cmd.Parameters , "@cGuardBandMethod" , pun.cGuardBandMethod );
            AddOrUpdateParameter ( cmd.Parameters , "@nGuardBandLower" , pun.nGuardBandLower );
            AddOrUpdateParameter ( cmd.Parameters , "@nGuardBandUpper" , pun.nGuardBandUpper );
            AddOrUpdateParameter ( cmd.Parameters , "@cUncertaintyMethod" , pun.cUncertaintyMethod );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertainty" , pun.nUncertainty );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyExpanded" , pun.nUncertaintyExpanded );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyDominant" , pun.nUncertaintyDominant );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyStandard" , pun.nUncertaintyStandard );
            // The two limit values bound here are the same ones written to the log at the start,
            // so a log line can be matched to the values that were sent.
            AddOrUpdateParameter ( cmd.Parameters , "@nLowerLimit" , pun.nLowerLimit );
            AddOrUpdateParameter ( cmd.Parameters , "@nUpperLimit" , pun.nUpperLimit );
            AddOrUpdateParameter ( cmd.Parameters , "@nCoverageFactor" , pun.nCoverageFactor );
            AddOrUpdateParameter ( cmd.Parameters , "@nSystemCoverageFactor" , pun.nSystemCoverageFactor );
            AddOrUpdateParameter ( cmd.Parameters , "@nConfidenceLevel" , pun.nConfidenceLevel );
            AddOrUpdateParameter ( cmd.Parameters , "@cStudentsT" , pun.cStudentsT );
            // The ten numbered uncertainty parameters pair by index with the ten Unit and Format
            // keys bound above. Parameter 3, for example, has its unit in
            // @nUncertaintyParameter3UnitUID and its value here.
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter1" , pun.nUncertaintyParameter1 );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter2" , pun.nUncertaintyParameter2 );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter3" , pun.nUncertaintyParameter3 );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter4" , pun.nUncertaintyParameter4 );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter5" , pun.nUncertaintyParameter5 );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter6" , pun.nUncertaintyParameter6 );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter7" , pun.nUncertaintyParameter7 );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter8" , pun.nUncertaintyParameter8 );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter9" , pun.nUncertaintyParameter9 );
            AddOrUpdateParameter ( cmd.Parameters , "@nUncertaintyParameter10" , pun.nUncertaintyParameter10 );
            // The numbered sensitivity and degrees-of-freedom fields come next, one per numbered
            // parameter, and use the same indexes one to ten.
            AddOrUpdateParameter ( cmd.Parameters , "@cSensitivity1" , pun.cSensitivity1 );
            AddOrUpdateParameter ( cmd.Parameters , "@cSensitivity2" , pun.cSensitivity2 );
            AddOrUpdateParameter ( cmd.Parameters , "@cSensitivity3" , pun.cSensitivity3 );
            AddOrUpdateParameter ( cmd.Parameters , "@cSensitivity4" , pun.cSensitivity4 );
            AddOrUpdateParameter ( cmd.Parameters , "@cSensitivity5" , pun.cSensitivity5 );
            AddOrUpdateParameter ( cmd.Parameters , "@cSensitivity6" , pun.cSensitivity6 );
            AddOrUpdateParameter ( cmd.Parameters , "@cSensitivity7" , pun.cSensitivity7 );
            AddOrUpdateParameter ( cmd.Parameters , "@cSensitivity8" , pun.cSensitivity8 );
            AddOrUpdateParameter ( cmd.Parameters , "@cSensitivity9" , pun.cSensitivity9 );
            AddOrUpdateParameter ( cmd.Parameters , "@cSensitivity10" , pun.cSensitivity10 );
            AddOrUpdateParameter ( cmd.Parameters , "@cDegreesOfFreedom1" , pun.cDegreesOfFreedom1 );
            AddOrUpdateParameter ( cmd.Parameters , "@cDegreesOfFreedom2" , pun.cDegreesOfFreedom2 );
            AddOrUpdateParameter ( cmd.Parameters , "@cDegreesOfFreedom3" , pun.cDegreesOfFreedom3 );
            AddOrUpdateParameter ( cmd.Parameters , "@cDegreesOfFreedom4" , pun.cDegreesOfFreedom4 );
            AddOrUpdateParameter ( cmd.Parameters , "@cDegreesOfFreedom5" , pun.cDegreesOfFreedom5 );
            AddOrUpdateParameter ( cmd.Parameters , "@cDegreesOfFreedom6" , pun.cDegreesOfFreedom6 );
            AddOrUpdateParameter ( cmd.Parameters , "@cDegreesOfFreedom7" , pun.cDegreesOfFreedom7 );
            AddOrUpdateParameter ( cmd.Parameters , "@cDegreesOfFreedom8" , pun.cDegreesOfFreedom8 );
            AddOrUpdateParameter ( cmd.Parameters , "@cDegreesOfFreedom9" , pun.cDegreesOfFreedom9 );
            AddOrUpdateParameter ( cmd.Parameters , "@cDegreesOfFreedom10" , pun.cDegreesOfFreedom10 );
            // The modifier and S values sit after the numbered groups. Their unit and format keys
            // were bound earlier with the other pairs.
            AddOrUpdateParameter ( cmd.Parameters , "@nModifier1" , pun.nModifier1 );
            AddOrUpdateParameter ( cmd.Parameters , "@nModifier2" , pun.nModifier2 );
            AddOrUpdateParameter ( cmd.Parameters , "@nS1" , pun.nS1 );
            AddOrUpdateParameter ( cmd.Parameters , "@nS2" , pun.nS2 );
            AddOrUpdateParameter ( cmd.Parameters , "@cEquilibrationParameters" , pun.cEquilibrationParameters );
            // The l-prefixed values from here on are the record's flags. Their order in the EXEC
            // text, from lStudentsT through lAdded, fixes where each one lands.
            AddOrUpdateParameter ( cmd.Parameters , "@lStudentsT" , pun.lStudentsT );
            AddOrUpdateParameter ( cmd.Parameters , "@lDominant" , pun.lDominant );
            AddOrUpdateParameter ( cmd.Parameters , "@lWelchSatterthwaite" , pun.lWelchSatterthwaite );
            AddOrUpdateParameter ( cmd.Parameters , "@lActive" , pun.lActive );
            AddOrUpdateParameter ( cmd.Parameters , "@lDeleted" , pun.lDeleted );
            AddOrUpdateParameter ( cmd.Parameters , "@lApproved" , pun.lApproved );
            AddOrUpdateParameter ( cmd.Parameters , "@lAdded" , pun.lAdded );
            // The trailing facility, user and import keys are sent with the record itself. The dto
            // supplies them, and this method neither fills them in nor checks them.
            AddOrUpdateParameter ( cmd.Parameters , "@nUpdateFacilityUID" , pun.nUpdateFacilityUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUpdateUserUID" , pun.nUpdateUserUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nImportUID" , pun.nImportUID );

            // The count depends on the procedure. ADO.NET returns -1 when the procedure sends back
            // no row counts, for example under SET NOCOUNT ON, so zero or -1 in the log does not
            // by itself show that the update failed.
            int result = cmd.ExecuteNonQuery ();

            // This line is only reached when execution does not throw, so a missing row-count line
            // after the first log line means the call failed.
            MTLogger.Log ( $"UpdatePointUncertainty - Rows affected: {result}" , default ( LogMessageVerbosity ) );
        }

        /// <summary>
        /// Sends the sixty numbered logical fields of one point to spl_PointExLogicals_UPDATE. It
        /// follows the same order as UpdatePointUncertainty and has the same preconditions: an open
        /// connection on cmd, owned by the caller, and no exception handling here.
        /// </summary>
        private static void UpdatePointExLogical ( SqlCommand cmd , Fluke.Calibration.DataTransfer.PointExLogicalDto pel )
        {
            // As in the uncertainty update, a null object or a point key of Guid.Empty returns at
            // once, before any logging. The record's own key nPointExLogicalUID is not checked.
            if ( pel is null || pel.nPointUID.Equals ( Guid.Empty ) )
                return;

            // The log labels lField002 as Meas and lField001 as Corr, and prints them in that
            // order. The order of this message does not affect the order in which the values are
            // bound or passed.
            MTLogger.Log ( $"UpdatePointExLogical - UID: {pel.nPointExLogicalUID} Point: {pel.nPointUID} Meas: {pel.lField002} Corr: {pel.lField001}" , default ( LogMessageVerbosity ) );

            // The variables are passed by position, as in the uncertainty command. lField001
            // through lField060 must stay in numeric order and match the procedure's declared
            // order, followed by the four flags and the three update keys.
            cmd.CommandText = "EXEC [dbo].[spl_PointExLogicals_UPDATE] @nPointExLogicalUID,@nPointUID,@lField001,@lField002,@lField003,@lField004,@lField005,@lField006,@lField007,@lField008,@lField009,@lField010,@lField011,@lField012,@lField013,@lField014,@lField015,@lField016,@lField017,@lField018,@lField019,@lField020,@lField021,@lField022,@lField023,@lField024,@lField025,@lField026,@lField027,@lField028,@lField029,@lField030,@lField031,@lField032,@lField033,@lField034,@lField035,@lField036,@lField037,@lField038,@lField039,@lField040,@lField041,@lField042,@lField043,@lField044,@lField045,@lField046,@lField047,@lField048,@lField049,@lField050,@lField051,@lField052,@lField053,@lField054,@lField055,@lField056,@lField057,@lField058,@lField059,@lField060,@lActive,@lDeleted,@lApproved,@lAdded,@nUpdateFacilityUID,@nUpdateUserUID,@nImportUID";

            // The record key and point key are bound first. The value bound under @nPointUID is
            // the one the guard above found to be non-empty.
            AddOrUpdateParameter ( cmd.Parameters , "@nPointExLogicalUID" , pel.nPointExLogicalUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nPointUID" , pel.nPointUID );
            // Each numbered field goes under the parameter name with the same number. The numbers
            // in the names are the only thing tying a dto field to its place in the EXEC text, so
            // a mistyped number sends a value to the wrong column.
            AddOrUpdateParameter ( cmd.Parameters , "@lField001" , pel.lField001 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField002" , pel.lField002 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField003" , pel.lField003 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField004" , pel.lField004 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField005" , pel.lField005 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField006" , pel.lField006 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField007" , pel.lField007 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField008" , pel.lField008 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField009" , pel.lField009 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField010" , pel.lField010 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField011" , pel.lField011 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField012" , pel.lField012 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField013" , pel.lField013 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField014" , pel.lField014 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField015" , pel.lField015 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField016" , pel.lField016 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField017" , pel.lField017 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField018" , pel.lField018 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField019" , pel.lField019 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField020" , pel.lField020 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField021" , pel.lField021 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField022" , pel.lField022 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField023" , pel.lField023 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField024" , pel.lField024 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField025" , pel.lField025 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField026" , pel.lField026 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField027" , pel.lField027 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField028" , pel.lField028 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField029" , pel.lField029 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField030" , pel.lField030 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField031" , pel.lField031 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField032" , pel.lField032 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField033" , pel.lField033 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField034" , pel.lField034 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField035" , pel.lField035 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField036" , pel.lField036 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField037" , pel.lField037 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField038" , pel.lField038 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField039" , pel.lField039 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField040" , pel.lField040 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField041" , pel.lField041 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField042" , pel.lField042 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField043" , pel.lField043 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField044" , pel.lField044 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField045" , pel.lField045 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField046" , pel.lField046 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField047" , pel.lField047 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField048" , pel.lField048 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField049" , pel.lField049 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField050" , pel.lField050 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField051" , pel.lField051 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField052" , pel.lField052 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField053" , pel.lField053 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField054" , pel.lField054 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField055" , pel.lField055 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField056" , pel.lField056 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField057" , pel.lField057 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField058" , pel.lField058 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField059" , pel.lField059 );
            AddOrUpdateParameter ( cmd.Parameters , "@lField060" , pel.lField060 );
            // These four flag names are the same as in the uncertainty command. On a shared
            // command, this call binds its own values to them before executing.
            AddOrUpdateParameter ( cmd.Parameters , "@lActive" , pel.lActive );
            AddOrUpdateParameter ( cmd.Parameters , "@lDeleted" , pel.lDeleted );
            AddOrUpdateParameter ( cmd.Parameters , "@lApproved" , pel.lApproved );
            AddOrUpdateParameter ( cmd.Parameters , "@lAdded" , pel.lAdded );
            // The update keys share their names with the uncertainty command too, so on a shared
            // command this call sets the values it sends here.
            AddOrUpdateParameter ( cmd.Parameters , "@nUpdateFacilityUID" , pel.nUpdateFacilityUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nUpdateUserUID" , pel.nUpdateUserUID );
            AddOrUpdateParameter ( cmd.Parameters , "@nImportUID" , pel.nImportUID );

            // As in the uncertainty update, the count returned depends on how the procedure
            // reports rows and can be -1.
            int result = cmd.ExecuteNonQuery ();

            // Written only after a successful execute. A missing line after the first log line
            // means the call threw and the exception went to the caller.
            MTLogger.Log ( $"UpdatePointExLogical - Rows affected: {result}" , default ( LogMessageVerbosity ) );
        }
    }
}
