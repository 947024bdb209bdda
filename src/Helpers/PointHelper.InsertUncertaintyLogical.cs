/*
 * Writes one point uncertainty record and one point ex-logical record to SQL Server, each by
 * running a stored procedure on a SqlCommand that the caller supplies and owns. Both methods
 * follow the same path. They skip a null record or one whose point UID is Guid.Empty, log a
 * verbose line, and replace the command text with an EXEC call whose arguments are named
 * parameters. They then set every parameter from the DTO through AddOrUpdateParameter, execute,
 * and log the row count the server reports. The caller must open the command's connection, and
 * attach any transaction, before calling. Nothing here clears cmd.Parameters, so parameters from
 * earlier uses of the same command stay on it, and names shared by both procedures, such as
 * @nPointUID, @lActive and @nImportUID, pass through AddOrUpdateParameter again on each call.
 */
using Fluke.Calibration.DataTransfer;
using System;
using Microsoft.Data.SqlClient;
using Fluke.Calibration.Logger;

namespace bravator.Helpers
{
    public partial class PointHelper
    {
        /// <summary>
        /// Inserts one PointUncertaintyDto row through [dbo].[InsertPointUncertainty]. The command
        /// text names 105 parameters, and the calls below set exactly those 105, one call per name.
        /// Adding a column therefore needs three matching edits: the EXEC argument list, a call
        /// here, and the procedure itself. The method returns nothing and does not check the row
        /// count, so the caller learns of a failure only through an exception thrown by
        /// ExecuteNonQuery.
        /// </summary>
        private static void InsertPointUncertainty(SqlCommand cmd, PointUncertaintyDto pun)
        {
            // A null DTO or a record with no point UID returns without touching cmd. CommandText
            // and Parameters keep whatever an earlier call left, and nothing is logged or
            // executed. Callers cannot tell a skipped record from an inserted one.
            if (pun == null || pun.nPointUID.Equals(Guid.Empty)) return;
            // Only the two UIDs and the two limits go to the log. string.Format renders a null
            // argument as an empty string, so a missing limit appears as a blank after "LL:" or
            // "UL:" and does not throw.
            MTLogger.Log(string.Format("InsertPointUncertainty UID: {0} Point: {1} LL: {2} UL: {3}", pun.nPointUncertaintyUID, pun.nPointUID, pun.nLowerLimit, pun.nUpperLimit), LogMessageVerbosity.Verbose);
            // The arguments are positional. The first name in this list fills the procedure's
            // first parameter, the second fills the second, and so on, so this order must match
            // the procedure's declared order, whatever the names say. Each @name here must also
            // exist in cmd.Parameters when the batch runs, or SQL Server rejects it as an
            // undeclared variable. SqlClient binds the collection by name, so the order of the
            // calls below does not affect binding.
            cmd.CommandText = "EXEC [dbo].[InsertPointUncertainty] @nPointUncertaintyUID,@nPointUID,@nGuardBandLowerUnitUID,@nGuardBandLowerFormatUID,@nGuardBandUpperUnitUID,@nGuardBandUpperFormatUID,@nUncertaintyUnitUID,@nUncertaintyFormatUID,@nUncertaintyExpandedUnitUID,@nUncertaintyExpandedFormatUID,@nUncertaintyDominantUnitUID,@nUncertaintyDominantFormatUID,@nUncertaintyStandardUnitUID,@nUncertaintyStandardFormatUID,@nLowerLimitUnitUID,@nLowerLimitFormatUID,@nUpperLimitUnitUID,@nUpperLimitFormatUID,@nUncertaintyParameter1UnitUID,@nUncertaintyParameter1FormatUID,@nUncertaintyParameter2UnitUID,@nUncertaintyParameter2FormatUID,@nUncertaintyParameter3UnitUID,@nUncertaintyParameter3FormatUID,@nUncertaintyParameter4UnitUID,@nUncertaintyParameter4FormatUID,@nUncertaintyParameter5UnitUID,@nUncertaintyParameter5FormatUID,@nUncertaintyParameter6UnitUID,@nUncertaintyParameter6FormatUID,@nUncertaintyParameter7UnitUID,@nUncertaintyParameter7FormatUID,@nUncertaintyParameter8UnitUID,@nUncertaintyParameter8FormatUID,@nUncertaintyParameter9UnitUID,@nUncertaintyParameter9FormatUID,@nUncertaintyParameter10UnitUID,@nUncertaintyParameter10FormatUID,@nModifier1UnitUID,@nModifier1FormatUID,@nModifier2UnitUID,@nModifier2FormatUID,@nS1UnitUID,@nS1FormatUID,@nS2UnitUID,@nS2FormatUID,@cGuardBandMethod,@nGuardBandLower,@nGuardBandUpper,@cUncertaintyMethod,@nUncertainty,@nUncertaintyExpanded,@nUncertaintyDominant,@nUncertaintyStandard,@nLowerLimit,@nUpperLimit,@nCoverageFactor,@nSystemCoverageFactor,@nConfidenceLevel,@cStudentsT,@nUncertaintyParameter1,@nUncertaintyParameter2,@nUncertaintyParameter3,@nUncertaintyParameter4,@nUncertaintyParameter5,@nUncertaintyParameter6,@nUncertaintyParameter7,@nUncertaintyParameter8,@nUncertaintyParameter9,@nUncertaintyParameter10,@cSensitivity1,@cSensitivity2,@cSensitivity3,@cSensitivity4,@cSensitivity5,@cSensitivity6,@cSensitivity7,@cSensitivity8,@cSensitivity9,@cSensitivity10,@cDegreesOfFreedom1,@cDegreesOfFreedom2,@cDegreesOfFreedom3,@cDegreesOfFreedom4,@cDegreesOfFreedom5,@cDegreesOfFreedom6,@cDegreesOfFreedom7,@cDegreesOfFreedom8,@cDegreesOfFreedom9,@cDegreesOfFreedom10,@nModifier1,@nModifier2,@nS1,@nS2,@cEquilibrationParameters,@lStudentsT,@lDominant,@lWelchSatterthwaite,@lActive,@lDeleted,@lApproved,@lAdded,@nAddFacilityUID,@nAddUserUID,@nImportUID";
            // The record's own UID and the point it belongs to come first, matching their position
            // at the start of the EXEC list.
            AddOrUpdateParameter(cmd.Parameters, "@nPointUncertaintyUID", pun.nPointUncertaintyUID);
            AddOrUpdateParameter(cmd.Parameters, "@nPointUID", pun.nPointUID);
            // The next 44 calls set 22 UnitUID/FormatUID pairs, one pair for each stored quantity.
            // They cover the two guard bands, the four uncertainty figures, the two limits,
            // parameters 1 to 10, the two modifiers, S1 and S2. Each pair sits in the same
            // position in the EXEC list as it does here.
            AddOrUpdateParameter(cmd.Parameters, "@nGuardBandLowerUnitUID", pun.nGuardBandLowerUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nGuardBandLowerFormatUID", pun.nGuardBandLowerFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nGuardBandUpperUnitUID", pun.nGuardBandUpperUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nGuardBandUpperFormatUID", pun.nGuardBandUpperFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyUnitUID", pun.nUncertaintyUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyFormatUID", pun.nUncertaintyFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyExpandedUnitUID", pun.nUncertaintyExpandedUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyExpandedFormatUID", pun.nUncertaintyExpandedFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyDominantUnitUID", pun.nUncertaintyDominantUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyDominantFormatUID", pun.nUncertaintyDominantFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyStandardUnitUID", pun.nUncertaintyStandardUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyStandardFormatUID", pun.nUncertaintyStandardFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nLowerLimitUnitUID", pun.nLowerLimitUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nLowerLimitFormatUID", pun.nLowerLimitFormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUpperLimitUnitUID", pun.nUpperLimitUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUpperLimitFormatUID", pun.nUpperLimitFormatUID);
            // Parameters 1 to 10 each get a unit and a format here. The values, sensitivities and
            // degrees of freedom for the same index come later, in three separate blocks of ten.
            // Keeping the index suffixes aligned across all five blocks is what ties the five
            // items for one parameter together.
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter1UnitUID", pun.nUncertaintyParameter1UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter1FormatUID", pun.nUncertaintyParameter1FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter2UnitUID", pun.nUncertaintyParameter2UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter2FormatUID", pun.nUncertaintyParameter2FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter3UnitUID", pun.nUncertaintyParameter3UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter3FormatUID", pun.nUncertaintyParameter3FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter4UnitUID", pun.nUncertaintyParameter4UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter4FormatUID", pun.nUncertaintyParameter4FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter5UnitUID", pun.nUncertaintyParameter5UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter5FormatUID", pun.nUncertaintyParameter5FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter6UnitUID", pun.nUncertaintyParameter6UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter6FormatUID", pun.nUncertaintyParameter6FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter7UnitUID", pun.nUncertaintyParameter7UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter7FormatUID", pun.nUncertaintyParameter7FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter8UnitUID", pun.nUncertaintyParameter8UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter8FormatUID", pun.nUncertaintyParameter8FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter9UnitUID", pun.nUncertaintyParameter9UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter9FormatUID", pun.nUncertaintyParameter9FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter10UnitUID", pun.nUncertaintyParameter10UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter10FormatUID", pun.nUncertaintyParameter10FormatUID);
            // Modifier 1 and 2, then S1 and S2, finish the unit/format block. Their values come
            // later, at @nModifier1 to @nS2.
            AddOrUpdateParameter(cmd.Parameters, "@nModifier1UnitUID", pun.nModifier1UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nModifier1FormatUID", pun.nModifier1FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nModifier2UnitUID", pun.nModifier2UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nModifier2FormatUID", pun.nModifier2FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nS1UnitUID", pun.nS1UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nS1FormatUID", pun.nS1FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nS2UnitUID", pun.nS2UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nS2FormatUID", pun.nS2FormatUID);
            // The scalar block starts here. Each guard-band and uncertainty value is sent in its
            // own parameter, separate from the unit and format UIDs set above for the same
            // quantity.
            AddOrUpdateParameter(cmd.Parameters, "@cGuardBandMethod", pun.cGuardBandMethod);
            AddOrUpdateParameter(cmd.Parameters, "@nGuardBandLower", pun.nGuardBandLower);
            AddOrUpdateParameter(cmd.Parameters, "@nGuardBandUpper", pun.nGuardBandUpper);
            AddOrUpdateParameter(cmd.Parameters, "@cUncertaintyMethod", pun.cUncertaintyMethod);
            // The four uncertainty figures go to four separate parameters, in the same order as
            // their unit/format pairs: plain, expanded, dominant, standard.
            AddOrUpdateParameter(cmd.Parameters, "@nUncertainty", pun.nUncertainty);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyExpanded", pun.nUncertaintyExpanded);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyDominant", pun.nUncertaintyDominant);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyStandard", pun.nUncertaintyStandard);
            // These are the same limits the verbose log line prints as LL and UL.
            AddOrUpdateParameter(cmd.Parameters, "@nLowerLimit", pun.nLowerLimit);
            AddOrUpdateParameter(cmd.Parameters, "@nUpperLimit", pun.nUpperLimit);
            // The coverage factor, system coverage factor and confidence level go to the procedure
            // as three separate values. No check here relates any one of them to the others.
            AddOrUpdateParameter(cmd.Parameters, "@nCoverageFactor", pun.nCoverageFactor);
            AddOrUpdateParameter(cmd.Parameters, "@nSystemCoverageFactor", pun.nSystemCoverageFactor);
            AddOrUpdateParameter(cmd.Parameters, "@nConfidenceLevel", pun.nConfidenceLevel);
            // @cStudentsT is a separate parameter from @lStudentsT near the end of the list, even
            // though both carry the same base name. Each is bound to its own DTO property.
            AddOrUpdateParameter(cmd.Parameters, "@cStudentsT", pun.cStudentsT);
            // These are the values of uncertainty parameters 1 to 10. Each one pairs by index with
            // the unit/format UIDs set earlier for the same number.
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter1", pun.nUncertaintyParameter1);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter2", pun.nUncertaintyParameter2);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter3", pun.nUncertaintyParameter3);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter4", pun.nUncertaintyParameter4);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter5", pun.nUncertaintyParameter5);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter6", pun.nUncertaintyParameter6);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter7", pun.nUncertaintyParameter7);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter8", pun.nUncertaintyParameter8);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter9", pun.nUncertaintyParameter9);
            AddOrUpdateParameter(cmd.Parameters, "@nUncertaintyParameter10", pun.nUncertaintyParameter10);
            // Sensitivities 1 to 10 pair by index with the uncertainty parameters above. The c
            // prefix on these names matches the other c-prefixed parameters in this list.
            AddOrUpdateParameter(cmd.Parameters, "@cSensitivity1", pun.cSensitivity1);
            AddOrUpdateParameter(cmd.Parameters, "@cSensitivity2", pun.cSensitivity2);
            AddOrUpdateParameter(cmd.Parameters, "@cSensitivity3", pun.cSensitivity3);
            AddOrUpdateParameter(cmd.Parameters, "@cSensitivity4", pun.cSensitivity4);
            AddOrUpdateParameter(cmd.Parameters, "@cSensitivity5", pun.cSensitivity5);
            AddOrUpdateParameter(cmd.Parameters, "@cSensitivity6", pun.cSensitivity6);
            AddOrUpdateParameter(cmd.Parameters, "@cSensitivity7", pun.cSensitivity7);
            AddOrUpdateParameter(cmd.Parameters, "@cSensitivity8", pun.cSensitivity8);
            AddOrUpdateParameter(cmd.Parameters, "@cSensitivity9", pun.cSensitivity9);
            AddOrUpdateParameter(cmd.Parameters, "@cSensitivity10", pun.cSensitivity10);
            // Degrees of freedom 1 to 10 follow the same indexing as the sensitivities and
            // parameter values.
            AddOrUpdateParameter(cmd.Parameters, "@cDegreesOfFreedom1", pun.cDegreesOfFreedom1);
            AddOrUpdateParameter(cmd.Parameters, "@cDegreesOfFreedom2", pun.cDegreesOfFreedom2);
            AddOrUpdateParameter(cmd.Parameters, "@cDegreesOfFreedom3", pun.cDegreesOfFreedom3);
            AddOrUpdateParameter(cmd.Parameters, "@cDegreesOfFreedom4", pun.cDegreesOfFreedom4);
            AddOrUpdateParameter(cmd.Parameters, "@cDegreesOfFreedom5", pun.cDegreesOfFreedom5);
            AddOrUpdateParameter(cmd.Parameters, "@cDegreesOfFreedom6", pun.cDegreesOfFreedom6);
            AddOrUpdateParameter(cmd.Parameters, "@cDegreesOfFreedom7", pun.cDegreesOfFreedom7);
            AddOrUpdateParameter(cmd.Parameters, "@cDegreesOfFreedom8", pun.cDegreesOfFreedom8);
            AddOrUpdateParameter(cmd.Parameters, "@cDegreesOfFreedom9", pun.cDegreesOfFreedom9);
            AddOrUpdateParameter(cmd.Parameters, "@cDegreesOfFreedom10", pun.cDegreesOfFreedom10);
            // These are the values for the two modifiers and for S1 and S2. Their units and
            // formats were set earlier, at the end of the unit/format block.
            AddOrUpdateParameter(cmd.Parameters, "@nModifier1", pun.nModifier1);
            AddOrUpdateParameter(cmd.Parameters, "@nModifier2", pun.nModifier2);
            AddOrUpdateParameter(cmd.Parameters, "@nS1", pun.nS1);
            AddOrUpdateParameter(cmd.Parameters, "@nS2", pun.nS2);
            // These four settings come just before the status and audit block that both procedures
            // end with.
            AddOrUpdateParameter(cmd.Parameters, "@cEquilibrationParameters", pun.cEquilibrationParameters);
            AddOrUpdateParameter(cmd.Parameters, "@lStudentsT", pun.lStudentsT);
            AddOrUpdateParameter(cmd.Parameters, "@lDominant", pun.lDominant);
            AddOrUpdateParameter(cmd.Parameters, "@lWelchSatterthwaite", pun.lWelchSatterthwaite);
            // The last seven parameters carry the same names, and sit in the same order, as those
            // at the end of InsertPointExLogical. On a shared command, each one passes through
            // AddOrUpdateParameter once per procedure call.
            AddOrUpdateParameter(cmd.Parameters, "@lActive", pun.lActive);
            AddOrUpdateParameter(cmd.Parameters, "@lDeleted", pun.lDeleted);
            AddOrUpdateParameter(cmd.Parameters, "@lApproved", pun.lApproved);
            AddOrUpdateParameter(cmd.Parameters, "@lAdded", pun.lAdded);
            // Facility, user and import UIDs are taken from the DTO as they are. Nothing here
            // fills them from the session or checks them.
            AddOrUpdateParameter(cmd.Parameters, "@nAddFacilityUID", pun.nAddFacilityUID);
            AddOrUpdateParameter(cmd.Parameters, "@nAddUserUID", pun.nAddUserUID);
            AddOrUpdateParameter(cmd.Parameters, "@nImportUID", pun.nImportUID);
            // ExecuteNonQuery needs an open connection on cmd. If the caller started a transaction
            // on that connection, cmd.Transaction must be set to it. A SqlException thrown here
            // propagates to the caller, which skips the row-count log line below.
            int rows = cmd.ExecuteNonQuery();
            // The count comes from the server. It can be -1 when the procedure reports no count,
            // for example under SET NOCOUNT ON, and it may include rows touched by other
            // statements inside the procedure. It is logged only and never compared with an
            // expected value.
            MTLogger.Log(string.Format("InsertPointUncertainty - Rows affected: {0}", rows), LogMessageVerbosity.Verbose);
        }

        /// <summary>
        /// Inserts one PointExLogicalDto row through [dbo].[InsertPointExLogical], using the same
        /// steps as InsertPointUncertainty. The command text names 69 parameters: the record UID,
        /// the point UID, lField001 to lField060, and the seven trailing status and audit fields.
        /// Exactly those 69 are set below. The same cmd may already hold the uncertainty parameters
        /// from an earlier call. Those extra parameters are sent with the batch, but only the names
        /// in this EXEC list reach the procedure.
        /// </summary>
        private static void InsertPointExLogical(SqlCommand cmd, PointExLogicalDto pel)
        {
            // The same guard applies as for uncertainty rows. A null DTO or a Guid.Empty point UID
            // returns silently with cmd unchanged, so a parent point without a UID gets neither
            // record.
            if (pel == null || pel.nPointUID.Equals(Guid.Empty)) return;
            // The labels swap field order. "Meas:" prints lField002 and "Corr:" prints lField001,
            // because the format arguments list lField002 before lField001. Keep this in mind when
            // reading the log or reordering the arguments.
            MTLogger.Log(string.Format("InsertPointExLogical - UID: {0} Point: {1} Meas: {2} Corr: {3}", pel.nPointExLogicalUID, pel.nPointUID, pel.lField002, pel.lField001), LogMessageVerbosity.Verbose);
            // This list must follow the procedure's parameter order, as in InsertPointUncertainty.
            // The sixty fields run lField001 to lField060 with zero-padded three-digit suffixes.
            // Each @lFieldNNN name needs a matching parameter set below, or the batch fails on an
            // undeclared variable.
            cmd.CommandText = "EXEC [dbo].[InsertPointExLogical] @nPointExLogicalUID,@nPointUID,@lField001,@lField002,@lField003,@lField004,@lField005,@lField006,@lField007,@lField008,@lField009,@lField010,@lField011,@lField012,@lField013,@lField014,@lField015,@lField016,@lField017,@lField018,@lField019,@lField020,@lField021,@lField022,@lField023,@lField024,@lField025,@lField026,@lField027,@lField028,@lField029,@lField030,@lField031,@lField032,@lField033,@lField034,@lField035,@lField036,@lField037,@lField038,@lField039,@lField040,@lField041,@lField042,@lField043,@lField044,@lField045,@lField046,@lField047,@lField048,@lField049,@lField050,@lField051,@lField052,@lField053,@lField054,@lField055,@lField056,@lField057,@lField058,@lField059,@lField060,@lActive,@lDeleted,@lApproved,@lAdded,@nAddFacilityUID,@nAddUserUID,@nImportUID";
            // The record UID and point UID come first, matching the head of the EXEC list.
            AddOrUpdateParameter(cmd.Parameters, "@nPointExLogicalUID", pel.nPointExLogicalUID);
            AddOrUpdateParameter(cmd.Parameters, "@nPointUID", pel.nPointUID);
            // The sixty calls below map each DTO property to the parameter with the same suffix,
            // one to one. A wrong suffix would silently store a value in a neighbouring column,
            // because every field shares one name pattern.
            AddOrUpdateParameter(cmd.Parameters, "@lField001", pel.lField001);
            AddOrUpdateParameter(cmd.Parameters, "@lField002", pel.lField002);
            AddOrUpdateParameter(cmd.Parameters, "@lField003", pel.lField003);
            AddOrUpdateParameter(cmd.Parameters, "@lField004", pel.lField004);
            AddOrUpdateParameter(cmd.Parameters, "@lField005", pel.lField005);
            AddOrUpdateParameter(cmd.Parameters, "@lField006", pel.lField006);
            AddOrUpdateParameter(cmd.Parameters, "@lField007", pel.lField007);
            AddOrUpdateParameter(cmd.Parameters, "@lField008", pel.lField008);
            AddOrUpdateParameter(cmd.Parameters, "@lField009", pel.lField009);
            AddOrUpdateParameter(cmd.Parameters, "@lField010", pel.lField010);
            AddOrUpdateParameter(cmd.Parameters, "@lField011", pel.lField011);
            AddOrUpdateParameter(cmd.Parameters, "@lField012", pel.lField012);
            AddOrUpdateParameter(cmd.Parameters, "@lField013", pel.lField013);
            AddOrUpdateParameter(cmd.Parameters, "@lField014", pel.lField014);
            AddOrUpdateParameter(cmd.Parameters, "@lField015", pel.lField015);
            AddOrUpdateParameter(cmd.Parameters, "@lField016", pel.lField016);
            AddOrUpdateParameter(cmd.Parameters, "@lField017", pel.lField017);
            AddOrUpdateParameter(cmd.Parameters, "@lField018", pel.lField018);
            AddOrUpdateParameter(cmd.Parameters, "@lField019", pel.lField019);
            AddOrUpdateParameter(cmd.Parameters, "@lField020", pel.lField020);
            AddOrUpdateParameter(cmd.Parameters, "@lField021", pel.lField021);
            AddOrUpdateParameter(cmd.Parameters, "@lField022", pel.lField022);
            AddOrUpdateParameter(cmd.Parameters, "@lField023", pel.lField023);
            AddOrUpdateParameter(cmd.Parameters, "@lField024", pel.lField024);
            AddOrUpdateParameter(cmd.Parameters, "@lField025", pel.lField025);
            AddOrUpdateParameter(cmd.Parameters, "@lField026", pel.lField026);
            AddOrUpdateParameter(cmd.Parameters, "@lField027", pel.lField027);
            AddOrUpdateParameter(cmd.Parameters, "@lField028", pel.lField028);
            AddOrUpdateParameter(cmd.Parameters, "@lField029", pel.lField029);
            AddOrUpdateParameter(cmd.Parameters, "@lField030", pel.lField030);
            AddOrUpdateParameter(cmd.Parameters, "@lField031", pel.lField031);
            AddOrUpdateParameter(cmd.Parameters, "@lField032", pel.lField032);
            AddOrUpdateParameter(cmd.Parameters, "@lField033", pel.lField033);
            AddOrUpdateParameter(cmd.Parameters, "@lField034", pel.lField034);
            AddOrUpdateParameter(cmd.Parameters, "@lField035", pel.lField035);
            AddOrUpdateParameter(cmd.Parameters, "@lField036", pel.lField036);
            AddOrUpdateParameter(cmd.Parameters, "@lField037", pel.lField037);
            AddOrUpdateParameter(cmd.Parameters, "@lField038", pel.lField038);
            AddOrUpdateParameter(cmd.Parameters, "@lField039", pel.lField039);
            AddOrUpdateParameter(cmd.Parameters, "@lField040", pel.lField040);
            AddOrUpdateParameter(cmd.Parameters, "@lField041", pel.lField041);
            AddOrUpdateParameter(cmd.Parameters, "@lField042", pel.lField042);
            AddOrUpdateParameter(cmd.Parameters, "@lField043", pel.lField043);
            AddOrUpdateParameter(cmd.Parameters, "@lField044", pel.lField044);
            AddOrUpdateParameter(cmd.Parameters, "@lField045", pel.lField045);
            AddOrUpdateParameter(cmd.Parameters, "@lField046", pel.lField046);
            AddOrUpdateParameter(cmd.Parameters, "@lField047", pel.lField047);
            AddOrUpdateParameter(cmd.Parameters, "@lField048", pel.lField048);
            AddOrUpdateParameter(cmd.Parameters, "@lField049", pel.lField049);
            AddOrUpdateParameter(cmd.Parameters, "@lField050", pel.lField050);
            AddOrUpdateParameter(cmd.Parameters, "@lField051", pel.lField051);
            AddOrUpdateParameter(cmd.Parameters, "@lField052", pel.lField052);
            AddOrUpdateParameter(cmd.Parameters, "@lField053", pel.lField053);
            AddOrUpdateParameter(cmd.Parameters, "@lField054", pel.lField054);
            AddOrUpdateParameter(cmd.Parameters, "@lField055", pel.lField055);
            AddOrUpdateParameter(cmd.Parameters, "@lField056", pel.lField056);
            AddOrUpdateParameter(cmd.Parameters, "@lField057", pel.lField057);
            AddOrUpdateParameter(cmd.Parameters, "@lField058", pel.lField058);
            AddOrUpdateParameter(cmd.Parameters, "@lField059", pel.lField059);
            AddOrUpdateParameter(cmd.Parameters, "@lField060", pel.lField060);
            // This status and audit block matches the end of InsertPointUncertainty name for name.
            // A command used for both procedures therefore holds one parameter per name, and that
            // parameter is set again from this DTO before execution.
            AddOrUpdateParameter(cmd.Parameters, "@lActive", pel.lActive);
            AddOrUpdateParameter(cmd.Parameters, "@lDeleted", pel.lDeleted);
            AddOrUpdateParameter(cmd.Parameters, "@lApproved", pel.lApproved);
            AddOrUpdateParameter(cmd.Parameters, "@lAdded", pel.lAdded);
            AddOrUpdateParameter(cmd.Parameters, "@nAddFacilityUID", pel.nAddFacilityUID);
            AddOrUpdateParameter(cmd.Parameters, "@nAddUserUID", pel.nAddUserUID);
            AddOrUpdateParameter(cmd.Parameters, "@nImportUID", pel.nImportUID);
            // This executes the procedure, with the same connection and transaction requirements
            // as the uncertainty insert. Any exception reaches the caller before the log line
            // below runs.
            int rows = cmd.ExecuteNonQuery();
            // This logs the row count reported by the server, which can be -1 under SET NOCOUNT
            // ON. The value is never checked, so a procedure that inserts nothing still counts as
            // a normal return.
            MTLogger.Log(string.Format("InsertPointExLogical - Rows affected: {0}", rows), LogMessageVerbosity.Verbose);
        }
    }
}
