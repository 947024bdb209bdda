/*
 * Writes a point's numeric extension record and its reading records to SQL Server through stored
 * procedures, and opens a slot in a call sheet result's point ordering before a new point is
 * inserted. The two update methods take a SqlCommand from the caller, set its CommandText to an
 * EXEC with positional arguments, and fill its parameter collection through AddOrUpdateParameter.
 * That helper replaces values of parameters already in the collection, so one command can be run
 * again and again across many records. The caller owns the command, its connection and any
 * transaction. PrepareForInsert works through a data context instead, shifting existing ordinals
 * upward to open a gap.
 */
using Fluke.Calibration.DataTransfer;
using Fluke.Calibration.Logger;
using bravator.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Data.Common;
using Microsoft.Data.SqlClient;

namespace bravator.Helpers
{
    public partial class PointHelper
    {
        /// <summary>
        /// Sends every field of one numeric extension record to the update procedure on the
        /// caller's command and executes it at once, so the command must already have an open
        /// connection (and any transaction) attached. The collection is never cleared, so
        /// parameters set by an earlier call on the same command stay in it; the procedure gets
        /// only those named in the EXEC text.
        /// </summary>
        private static void UpdatePointExNumeric(SqlCommand cmd, PointExNumericDto pen)
        {
            // A null DTO or an empty point UID returns before anything is changed, leaving
            // CommandText and the parameters exactly as the previous call left them. Only the
            // point UID is checked here; an empty nPointExNumericUID still goes through to the
            // procedure.
            if (pen == null || pen.nPointUID.Equals(Guid.Empty)) return;

            // Writes a single line with the record UID, the point UID and the values of fields 027
            // and 029, under the labels shown in the text.
            MTLogger.Log($"UpdatePointExNumeric - UID: {pen.nPointExNumericUID} Point: {pen.nPointUID} uut_ind: {pen.nField027} varq: {pen.nField029}", LogMessageVerbosity.Information);

            // Arguments are passed by position, not by name, so their order must match the
            // procedure's parameter list exactly. There are 189 of them: two keys, sixty fields
            // with a value, unit UID and format UID each (60 × 3 = 180), then seven trailing flag
            // and audit values. Adding or reordering a field means changing this text, the calls
            // below and the procedure together.
            cmd.CommandText = @"EXEC [dbo].[spl_PointExNumerics_UPDATE] @nPointExNumericUID,@nPointUID,@nField001,@nField001UnitUID,@nField001FormatUID,@nField002,@nField002UnitUID,@nField002FormatUID,@nField003,@nField003UnitUID,@nField003FormatUID,@nField004,@nField004UnitUID,@nField004FormatUID,@nField005,@nField005UnitUID,@nField005FormatUID,@nField006,@nField006UnitUID,@nField006FormatUID,@nField007,@nField007UnitUID,@nField007FormatUID,@nField008,@nField008UnitUID,@nField008FormatUID,@nField009,@nField009UnitUID,@nField009FormatUID,@nField010,@nField010UnitUID,@nField010FormatUID,@nField011,@nField011UnitUID,@nField011FormatUID,@nField012,@nField012UnitUID,@nField012FormatUID,@nField013,@nField013UnitUID,@nField013FormatUID,@nField014,@nField014UnitUID,@nField014FormatUID,@nField015,@nField015UnitUID,@nField015FormatUID,@nField016,@nField016UnitUID,@nField016FormatUID,@nField017,@nField017UnitUID,@nField017FormatUID,@nField018,@nField018UnitUID,@nField018FormatUID,@nField019,@nField019UnitUID,@nField019FormatUID,@nField020,@nField020UnitUID,@nField020FormatUID,@nField021,@nField021UnitUID,@nField021FormatUID,@nField022,@nField022UnitUID,@nField022FormatUID,@nField023,@nField023UnitUID,@nField023FormatUID,@nField024,@nField024UnitUID,@nField024FormatUID,@nField025,@nField025UnitUID,@nField025FormatUID,@nField026,@nField026UnitUID,@nField026FormatUID,@nField027,@nField027UnitUID,@nField027FormatUID,@nField028,@nField028UnitUID,@nField028FormatUID,@nField029,@nField029UnitUID,@nField029FormatUID,@nField030,@nField030UnitUID,@nField030FormatUID,@nField031,@nField031UnitUID,@nField031FormatUID,@nField032,@nField032UnitUID,@nField032FormatUID,@nField033,@nField033UnitUID,@nField033FormatUID,@nField034,@nField034UnitUID,@nField034FormatUID,@nField035,@nField035UnitUID,@nField035FormatUID,@nField036,@nField036UnitUID,@nField036FormatUID,@nField037,@nField037UnitUID,@nField037FormatUID,@nField038,@nField038UnitUID,@nField038FormatUID,@nField039,@nField039UnitUID,@nField039FormatUID,@nField040,@nField040UnitUID,@nField040FormatUID,@nField041,@nField041UnitUID,@nField041FormatUID,@nField042,@nField042UnitUID,@nField042FormatUID,@nField043,@nField043UnitUID,@nField043FormatUID,@nField044,@nField044UnitUID,@nField044FormatUID,@nField045,@nField045UnitUID,@nField045FormatUID,@nField046,@nField046UnitUID,@nField046FormatUID,@nField047,@nField047UnitUID,@nField047FormatUID,@nField048,@nField048UnitUID,@nField048FormatUID,@nField049,@nField049UnitUID,@nField049FormatUID,@nField050,@nField050UnitUID,@nField050FormatUID,@nField051,@nField051UnitUID,@nField051FormatUID,@nField052,@nField052UnitUID,@nField052FormatUID,@nField053,@nField053UnitUID,@nField053FormatUID,@nField054,@nField054UnitUID,@nField054FormatUID,@nField055,@nField055UnitUID,@nField055FormatUID,@nField056,@nField056UnitUID,@nField056FormatUID,@nField057,@nField057UnitUID,@nField057FormatUID,@nField058,@nField058UnitUID,@nField058FormatUID,@nField059,@nField059UnitUID,@nField059FormatUID,@nField060,@nField060UnitUID,@nField060FormatUID,@lActive,@lDeleted,@lApproved,@lAdded,@nUpdateFacilityUID,@nUpdateUserUID,@nImportUID";
            // Each name passed here must match a placeholder in the text exactly. A placeholder
            // with no parameter of that name in the collection makes the execution fail, because
            // the server sees an undeclared variable.
            AddOrUpdateParameter(cmd.Parameters, "@nPointExNumericUID", pen.nPointExNumericUID);
            AddOrUpdateParameter(cmd.Parameters, "@nPointUID", pen.nPointUID);
            // The fields repeat a fixed triple pattern of value, unit UID and format UID, from 001
            // to 060, and the order of these calls matches the order in the EXEC text for easier
            // checking. The order of Add calls does not itself affect binding, since binding is by
            // name.
            AddOrUpdateParameter(cmd.Parameters, "@nField001", pen.nField001);
            AddOrUpdateParameter(cmd.Parameters, "@nField001UnitUID", pen.nField001UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField001FormatUID", pen.nField001FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField002", pen.nField002);
            AddOrUpdateParameter(cmd.Parameters, "@nField002UnitUID", pen.nField002UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField002FormatUID", pen.nField002FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField003", pen.nField003);
            AddOrUpdateParameter(cmd.Parameters, "@nField003UnitUID", pen.nField003UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField003FormatUID", pen.nField003FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField004", pen.nField004);
            AddOrUpdateParameter(cmd.Parameters, "@nField004UnitUID", pen.nField004UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField004FormatUID", pen.nField004FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField005", pen.nField005);
            AddOrUpdateParameter(cmd.Parameters, "@nField005UnitUID", pen.nField005UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField005FormatUID", pen.nField005FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField006", pen.nField006);
            AddOrUpdateParameter(cmd.Parameters, "@nField006UnitUID", pen.nField006UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField006FormatUID", pen.nField006FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField007", pen.nField007);
            AddOrUpdateParameter(cmd.Parameters, "@nField007UnitUID", pen.nField007UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField007FormatUID", pen.nField007FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField008", pen.nField008);
            AddOrUpdateParameter(cmd.Parameters, "@nField008UnitUID", pen.nField008UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField008FormatUID", pen.nField008FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField009", pen.nField009);
            AddOrUpdateParameter(cmd.Parameters, "@nField009UnitUID", pen.nField009UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField009FormatUID", pen.nField009FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField010", pen.nField010);
            AddOrUpdateParameter(cmd.Parameters, "@nField010UnitUID", pen.nField010UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField010FormatUID", pen.nField010FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField011", pen.nField011);
            AddOrUpdateParameter(cmd.Parameters, "@nField011UnitUID", pen.nField011UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField011FormatUID", pen.nField011FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField012", pen.nField012);
            AddOrUpdateParameter(cmd.Parameters, "@nField012UnitUID", pen.nField012UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField012FormatUID", pen.nField012FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField013", pen.nField013);
            AddOrUpdateParameter(cmd.Parameters, "@nField013UnitUID", pen.nField013UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField013FormatUID", pen.nField013FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField014", pen.nField014);
            AddOrUpdateParameter(cmd.Parameters, "@nField014UnitUID", pen.nField014UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField014FormatUID", pen.nField014FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField015", pen.nField015);
            AddOrUpdateParameter(cmd.Parameters, "@nField015UnitUID", pen.nField015UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField015FormatUID", pen.nField015FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField016", pen.nField016);
            AddOrUpdateParameter(cmd.Parameters, "@nField016UnitUID", pen.nField016UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField016FormatUID", pen.nField016FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField017", pen.nField017);
            AddOrUpdateParameter(cmd.Parameters, "@nField017UnitUID", pen.nField017UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField017FormatUID", pen.nField017FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField018", pen.nField018);
            AddOrUpdateParameter(cmd.Parameters, "@nField018UnitUID", pen.nField018UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField018FormatUID", pen.nField018FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField019", pen.nField019);
            AddOrUpdateParameter(cmd.Parameters, "@nField019UnitUID", pen.nField019UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField019FormatUID", pen.nField019FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField020", pen.nField020);
            AddOrUpdateParameter(cmd.Parameters, "@nField020UnitUID", pen.nField020UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField020FormatUID", pen.nField020FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField021", pen.nField021);
            AddOrUpdateParameter(cmd.Parameters, "@nField021UnitUID", pen.nField021UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField021FormatUID", pen.nField021FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField022", pen.nField022);
            AddOrUpdateParameter(cmd.Parameters, "@nField022UnitUID", pen.nField022UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField022FormatUID", pen.nField022FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField023", pen.nField023);
            AddOrUpdateParameter(cmd.Parameters, "@nField023UnitUID", pen.nField023UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField023FormatUID", pen.nField023FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField024", pen.nField024);
            AddOrUpdateParameter(cmd.Parameters, "@nField024UnitUID", pen.nField024UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField024FormatUID", pen.nField024FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField025", pen.nField025);
            AddOrUpdateParameter(cmd.Parameters, "@nField025UnitUID", pen.nField025UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField025FormatUID", pen.nField025FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField026", pen.nField026);
            AddOrUpdateParameter(cmd.Parameters, "@nField026UnitUID", pen.nField026UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField026FormatUID", pen.nField026FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField027", pen.nField027);
            AddOrUpdateParameter(cmd.Parameters, "@nField027UnitUID", pen.nField027UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField027FormatUID", pen.nField027FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField028", pen.nField028);
            AddOrUpdateParameter(cmd.Parameters, "@nField028UnitUID", pen.nField028UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField028FormatUID", pen.nField028FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField029", pen.nField029);
            AddOrUpdateParameter(cmd.Parameters, "@nField029UnitUID", pen.nField029UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField029FormatUID", pen.nField029FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField030", pen.nField030);
            AddOrUpdateParameter(cmd.Parameters, "@nField030UnitUID", pen.nField030UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField030FormatUID", pen.nField030FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField031", pen.nField031);
            AddOrUpdateParameter(cmd.Parameters, "@nField031UnitUID", pen.nField031UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField031FormatUID", pen.nField031FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField032", pen.nField032);
            AddOrUpdateParameter(cmd.Parameters, "@nField032UnitUID", pen.nField032UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField032FormatUID", pen.nField032FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField033", pen.nField033);
            AddOrUpdateParameter(cmd.Parameters, "@nField033UnitUID", pen.nField033UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField033FormatUID", pen.nField033FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField034", pen.nField034);
            AddOrUpdateParameter(cmd.Parameters, "@nField034UnitUID", pen.nField034UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField034FormatUID", pen.nField034FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField035", pen.nField035);
            AddOrUpdateParameter(cmd.Parameters, "@nField035UnitUID", pen.nField035UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField035FormatUID", pen.nField035FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField036", pen.nField036);
            AddOrUpdateParameter(cmd.Parameters, "@nField036UnitUID", pen.nField036UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField036FormatUID", pen.nField036FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField037", pen.nField037);
            AddOrUpdateParameter(cmd.Parameters, "@nField037UnitUID", pen.nField037UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField037FormatUID", pen.nField037FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField038", pen.nField038);
            AddOrUpdateParameter(cmd.Parameters, "@nField038UnitUID", pen.nField038UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField038FormatUID", pen.nField038FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField039", pen.nField039);
            AddOrUpdateParameter(cmd.Parameters, "@nField039UnitUID", pen.nField039UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField039FormatUID", pen.nField039FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField040", pen.nField040);
            AddOrUpdateParameter(cmd.Parameters, "@nField040UnitUID", pen.nField040UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField040FormatUID", pen.nField040FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField041", pen.nField041);
            AddOrUpdateParameter(cmd.Parameters, "@nField041UnitUID", pen.nField041UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField041FormatUID", pen.nField041FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField042", pen.nField042);
            AddOrUpdateParameter(cmd.Parameters, "@nField042UnitUID", pen.nField042UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField042FormatUID", pen.nField042FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField043", pen.nField043);
            AddOrUpdateParameter(cmd.Parameters, "@nField043UnitUID", pen.nField043UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField043FormatUID", pen.nField043FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField044", pen.nField044);
            AddOrUpdateParameter(cmd.Parameters, "@nField044UnitUID", pen.nField044UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField044FormatUID", pen.nField044FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField045", pen.nField045);
            AddOrUpdateParameter(cmd.Parameters, "@nField045UnitUID", pen.nField045UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField045FormatUID", pen.nField045FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField046", pen.nField046);
            AddOrUpdateParameter(cmd.Parameters, "@nField046UnitUID", pen.nField046UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField046FormatUID", pen.nField046FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField047", pen.nField047);
            AddOrUpdateParameter(cmd.Parameters, "@nField047UnitUID", pen.nField047UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField047FormatUID", pen.nField047FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField048", pen.nField048);
            AddOrUpdateParameter(cmd.Parameters, "@nField048UnitUID", pen.nField048UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField048FormatUID", pen.nField048FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField049", pen.nField049);
            AddOrUpdateParameter(cmd.Parameters, "@nField049UnitUID", pen.nField049UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField049FormatUID", pen.nField049FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField050", pen.nField050);
            AddOrUpdateParameter(cmd.Parameters, "@nField050UnitUID", pen.nField050UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField050FormatUID", pen.nField050FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField051", pen.nField051);
            AddOrUpdateParameter(cmd.Parameters, "@nField051UnitUID", pen.nField051UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField051FormatUID", pen.nField051FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField052", pen.nField052);
            AddOrUpdateParameter(cmd.Parameters, "@nField052UnitUID", pen.nField052UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField052FormatUID", pen.nField052FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField053", pen.nField053);
            AddOrUpdateParameter(cmd.Parameters, "@nField053UnitUID", pen.nField053UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField053FormatUID", pen.nField053FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField054", pen.nField054);
            AddOrUpdateParameter(cmd.Parameters, "@nField054UnitUID", pen.nField054UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField054FormatUID", pen.nField054FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField055", pen.nField055);
            AddOrUpdateParameter(cmd.Parameters, "@nField055UnitUID", pen.nField055UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField055FormatUID", pen.nField055FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField056", pen.nField056);
            AddOrUpdateParameter(cmd.Parameters, "@nField056UnitUID", pen.nField056UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField056FormatUID", pen.nField056FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField057", pen.nField057);
            AddOrUpdateParameter(cmd.Parameters, "@nField057UnitUID", pen.nField057UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField057FormatUID", pen.nField057FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField058", pen.nField058);
            AddOrUpdateParameter(cmd.Parameters, "@nField058UnitUID", pen.nField058UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField058FormatUID", pen.nField058FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField059", pen.nField059);
            AddOrUpdateParameter(cmd.Parameters, "@nField059UnitUID", pen.nField059UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField059FormatUID", pen.nField059FormatUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField060", pen.nField060);
            AddOrUpdateParameter(cmd.Parameters, "@nField060UnitUID", pen.nField060UnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nField060FormatUID", pen.nField060FormatUID);
            // The four flag values and three audit UIDs come last, mirroring the tail of the EXEC
            // text. Any of them that is null is sent as DBNull by AddOrUpdateParameter.
            AddOrUpdateParameter(cmd.Parameters, "@lActive", pen.lActive);
            AddOrUpdateParameter(cmd.Parameters, "@lDeleted", pen.lDeleted);
            AddOrUpdateParameter(cmd.Parameters, "@lApproved", pen.lApproved);
            AddOrUpdateParameter(cmd.Parameters, "@lAdded", pen.lAdded);
            AddOrUpdateParameter(cmd.Parameters, "@nUpdateFacilityUID", pen.nUpdateFacilityUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUpdateUserUID", pen.nUpdateUserUID);
            AddOrUpdateParameter(cmd.Parameters, "@nImportUID", pen.nImportUID);

            // ExecuteNonQuery returns the number of rows the procedure's statements touched. It
            // gives -1 if the procedure suppresses row counts, for example with SET NOCOUNT ON.
            // The number is only logged, so an update that matched no row returns normally just
            // like one that did. A database error is thrown as an exception to the caller.
            int rowsAffectedPen = cmd.ExecuteNonQuery();
            MTLogger.Log($"UpdatePointExNumeric - Rows affected: {rowsAffectedPen}", LogMessageVerbosity.Information);
        }

        private static void UpdatePointReading(SqlCommand cmd, PointReadingDto pr)
        {
            // As in the numeric update, only a null DTO or an empty point UID skips the call. A
            // reading with an empty nPointReadingUID is still sent.
            if (pr == null || pr.nPointUID.Equals(Guid.Empty)) return;

            // The log line shows the reading UID, point UID, ordinal and value, so each executed
            // reading can be matched to the following rows-affected line.
            MTLogger.Log($"UpdatePointReading - UID: {pr.nPointReadingUID} Point: {pr.nPointUID} Ord: {pr.nReadingOrdinal} Reading: {pr.nReading}", LogMessageVerbosity.Information);

            // Eighteen positional arguments: the reading's keys and unit and format UIDs, its
            // time, ordinal, value and three text fields, then the same seven flag and audit
            // values the numeric update uses. As above, the order must match the procedure's
            // parameter list.
            cmd.CommandText = @"EXEC [dbo].[spl_PointReadings_UPDATE] @nPointReadingUID,@nPointUID,@nAssetUID,@nReadingUnitUID,@nReadingFormatUID,@tReadingDateTime,@nReadingOrdinal,@nReading,@cReadingUnit,@cReadingLabel,@cReadingType,@lActive,@lDeleted,@lApproved,@lAdded,@nUpdateFacilityUID,@nUpdateUserUID,@nImportUID";
            AddOrUpdateParameter(cmd.Parameters, "@nPointReadingUID", pr.nPointReadingUID);
            AddOrUpdateParameter(cmd.Parameters, "@nPointUID", pr.nPointUID);
            AddOrUpdateParameter(cmd.Parameters, "@nAssetUID", pr.nAssetUID);
            AddOrUpdateParameter(cmd.Parameters, "@nReadingUnitUID", pr.nReadingUnitUID);
            AddOrUpdateParameter(cmd.Parameters, "@nReadingFormatUID", pr.nReadingFormatUID);
            // A null time, or any other null value, reaches the procedure as DBNull through
            // AddOrUpdateParameter, rather than leaving the argument out.
            AddOrUpdateParameter(cmd.Parameters, "@tReadingDateTime", pr.tReadingDateTime);
            AddOrUpdateParameter(cmd.Parameters, "@nReadingOrdinal", pr.nReadingOrdinal);
            AddOrUpdateParameter(cmd.Parameters, "@nReading", pr.nReading);
            AddOrUpdateParameter(cmd.Parameters, "@cReadingUnit", pr.cReadingUnit);
            AddOrUpdateParameter(cmd.Parameters, "@cReadingLabel", pr.cReadingLabel);
            AddOrUpdateParameter(cmd.Parameters, "@cReadingType", pr.cReadingType);
            AddOrUpdateParameter(cmd.Parameters, "@lActive", pr.lActive);
            AddOrUpdateParameter(cmd.Parameters, "@lDeleted", pr.lDeleted);
            AddOrUpdateParameter(cmd.Parameters, "@lApproved", pr.lApproved);
            AddOrUpdateParameter(cmd.Parameters, "@lAdded", pr.lAdded);
            AddOrUpdateParameter(cmd.Parameters, "@nUpdateFacilityUID", pr.nUpdateFacilityUID);
            AddOrUpdateParameter(cmd.Parameters, "@nUpdateUserUID", pr.nUpdateUserUID);
            AddOrUpdateParameter(cmd.Parameters, "@nImportUID", pr.nImportUID);

            // The count is only logged. A failure on the server surfaces as a SqlException to the
            // caller, and nothing in this method rolls back the earlier statements.
            int rowsAffected = cmd.ExecuteNonQuery();
            MTLogger.Log($"UpdatePointReading - Rows affected: {rowsAffected}", LogMessageVerbosity.Information);
        }

        /// <summary>
        /// Helper to add or update a parameter in a SqlParameterCollection.  If the parameter already exists
        /// its value is replaced; otherwise a new parameter is added.  This avoids repeated
        /// AddWithValue calls for each of the many numeric fields on PointExNumeric.
        /// </summary>
        private static void AddOrUpdateParameter(SqlParameterCollection parameters, string name, object value)
        {
            // Logs every parameter name and value at Information level, so one numeric update
            // writes 189 of these lines plus its two summary lines. A null value prints as an
            // empty string in the interpolation.
            MTLogger.Log($"  AddOrUpdateParameter - Name: {name}   Value: {value}", LogMessageVerbosity.Information);
            // Lookup is by parameter name. An existing parameter has only its Value replaced and
            // keeps its other settings. A new one gets its type inferred from the value passed.
            // Null is turned into DBNull.Value in both branches because SqlClient treats a
            // parameter whose Value is null as not supplied, and the EXEC would then fail.
            if (parameters.Contains(name)) parameters[name].Value = value ?? DBNull.Value; else parameters.Add(new SqlParameter(name, value ?? DBNull.Value));
        }

        /// <summary>
        /// Returns the ordinal a new point should take under the given call sheet result. If a
        /// position is requested, every active, non-deleted point at or above it is pushed up by
        /// one first, so the caller can insert at that ordinal without a clash.
        /// </summary>
        private static int PrepareForInsert(CymeToDataContext db, Guid nCallSheetResultUID, int nPointOrdinal)
        {
            // ResequencePoints runs against the same context before the query below, so the list
            // is read after whatever changes it makes.
            ResequencePoints(db, nCallSheetResultUID);

            // Only rows with lDeleted equal to 0 and a nonzero lActive are loaded, so deleted or
            // inactive points are neither shifted nor counted. They are sorted from the highest
            // ordinal down so that each point is moved before the one beneath it.
            List<Point> Points = db.Points
                .Where(p => p.nCallSheetResultUID == nCallSheetResultUID && p.lDeleted == 0 && p.lActive != 0)
                .OrderByDescending(p => p.nPointOrdinal).ToList();

            // A positive ordinal means insert at that position. Zero or a negative value means
            // append after the existing points.
            if (nPointOrdinal > 0)
            {
                // For example, with points at 1, 2 and 3 and a requested ordinal of 2, the loop
                // sees 3 and then 2: 3 becomes 4 and 2 becomes 3, and point 1 is left alone.
                // Position 2 is then free. Going from the top down means a point is never moved
                // onto an ordinal that another point still holds.
                foreach (var pnt in Points)
                {
                    // Points below the requested ordinal keep their numbers. If the request is
                    // larger than every existing ordinal, nothing moves and the request is
                    // returned as it is.
                    if (pnt.nPointOrdinal >= nPointOrdinal)
                    {
                        Point tempPnt = pnt;
                        // The new ordinal is one more than the point's current ordinal.
                        tempPnt.nPointOrdinal = pnt.nPointOrdinal + 1;
                        // Each shifted point is saved separately through its own Update call on
                        // the context, so shifting n points costs n saves.
                        pnt.Update(db);
                    }
                }
            }
            else
                nPointOrdinal = Points.Count + 1;

            // The result is either the caller's positive ordinal, unchanged, or the count plus
            // one. The method does not insert the new point itself.
            return nPointOrdinal;
        }
    }
}
