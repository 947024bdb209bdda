/*
 * Writes one extended-string record for a point to the database by running the InsertPointExString
 * stored procedure on a command the caller supplies. The method skips records that are null or not
 * linked to a point, logs the identifying keys, and binds every named parameter on the command
 * through AddOrUpdateParameter. It then executes the command and logs the affected row count.
 * Because the command is passed in, its connection and any transaction must already be set up by
 * the caller before this runs.
 */
using Fluke.Calibration.DataTransfer;
using Fluke.Calibration.Logger;
using Microsoft.Data.SqlClient;
using System;
using System.Data.Common;

namespace bravator.Helpers
{
    public partial class PointHelper
    {
        /// <summary>
        /// The caller owns cmd and may reuse it. This method replaces its CommandText, so any
        /// earlier text is gone after the call. The method returns nothing, and the row count is
        /// only written to the log.
        /// </summary>
        private static void InsertPointExString(SqlCommand cmd, PointExStringDto pes)
        {
            // A null DTO or an empty point UID ends the call silently, with no log entry and no
            // database work. For example, a DTO whose nPointUID is Guid.Empty is skipped even if
            // its own nPointExStringUID is set. In that case the command's text and parameters are
            // left untouched.
            if (pes == null || pes.nPointUID.Equals(Guid.Empty))
                return;

            // The log line shows the record UID, the point UID, and fields 009 and 010 under the
            // labels in the format string. It is logged at Normal verbosity before any parameter
            // is bound.
            MTLogger.Log(string.Format("InsertPointExString - UID: {0} Point: {1} Step: {2} Step2: {3}",
                                            pes.nPointExStringUID, pes.nPointUID, pes.cField009, pes.cField010),
                         LogMessageVerbosity.Normal);

            // EXEC passes these arguments by position, so their order must match the procedure's
            // declared parameter order. The order in which parameters are added to the collection
            // below does not matter. Adding a field means editing both this list and the bindings.
            cmd.CommandText = @"EXEC [dbo].[InsertPointExString] @nPointExStringUID,@nPointUID,@cField001,@cField002,@cField003,@cField004,@cField005,@cField006,@cField007,@cField008,@cField009,@cField010,@cField011,@cField012,@cField013,@cField014,@cField015,@cField016,@cField017,@cField018,@cField019,@cField020,@cField021,@cField022,@cField023,@cField024,@cField025,@cField026,@cField027,@cField028,@cField029,@cField030,@cField031,@cField032,@cField033,@cField034,@cField035,@cField036,@cField037,@cField038,@cField039,@cField040,@cField041,@cField042,@cField043,@cField044,@cField045,@cField046,@cField047,@cField048,@cField049,@cField050,@cField051,@cField052,@cField053,@cField054,@cField055,@cField056,@cField057,@cField058,@cField059,@cField060,@lActive,@lDeleted,@lApproved,@lAdded,@nAddFacilityUID,@nAddUserUID,@nImportUID";

            // Every placeholder in the command text must have a parameter bound before execution.
            // Otherwise SQL Server rejects the batch because the variable is undeclared.
            AddOrUpdateParameter(cmd.Parameters, "@nPointExStringUID", pes.nPointExStringUID);
            AddOrUpdateParameter(cmd.Parameters, "@nPointUID", pes.nPointUID);
            // The sixty string fields map one-to-one by number, from cField001 through cField060.
            // They follow the same sequence as in the EXEC text.
            AddOrUpdateParameter(cmd.Parameters, "@cField001", pes.cField001);
            AddOrUpdateParameter(cmd.Parameters, "@cField002", pes.cField002);
            AddOrUpdateParameter(cmd.Parameters, "@cField003", pes.cField003);
            AddOrUpdateParameter(cmd.Parameters, "@cField004", pes.cField004);
            AddOrUpdateParameter(cmd.Parameters, "@cField005", pes.cField005);
            AddOrUpdateParameter(cmd.Parameters, "@cField006", pes.cField006);
            AddOrUpdateParameter(cmd.Parameters, "@cField007", pes.cField007);
            AddOrUpdateParameter(cmd.Parameters, "@cField008", pes.cField008);
            AddOrUpdateParameter(cmd.Parameters, "@cField009", pes.cField009);
            AddOrUpdateParameter(cmd.Parameters, "@cField010", pes.cField010);
            AddOrUpdateParameter(cmd.Parameters, "@cField011", pes.cField011);
            AddOrUpdateParameter(cmd.Parameters, "@cField012", pes.cField012);
            AddOrUpdateParameter(cmd.Parameters, "@cField013", pes.cField013);
            AddOrUpdateParameter(cmd.Parameters, "@cField014", pes.cField014);
            AddOrUpdateParameter(cmd.Parameters, "@cField015", pes.cField015);
            AddOrUpdateParameter(cmd.Parameters, "@cField016", pes.cField016);
            AddOrUpdateParameter(cmd.Parameters, "@cField017", pes.cField017);
            AddOrUpdateParameter(cmd.Parameters, "@cField018", pes.cField018);
            AddOrUpdateParameter(cmd.Parameters, "@cField019", pes.cField019);
            AddOrUpdateParameter(cmd.Parameters, "@cField020", pes.cField020);
            AddOrUpdateParameter(cmd.Parameters, "@cField021", pes.cField021);
            AddOrUpdateParameter(cmd.Parameters, "@cField022", pes.cField022);
            AddOrUpdateParameter(cmd.Parameters, "@cField023", pes.cField023);
            AddOrUpdateParameter(cmd.Parameters, "@cField024", pes.cField024);
            AddOrUpdateParameter(cmd.Parameters, "@cField025", pes.cField025);
            AddOrUpdateParameter(cmd.Parameters, "@cField026", pes.cField026);
            AddOrUpdateParameter(cmd.Parameters, "@cField027", pes.cField027);
            AddOrUpdateParameter(cmd.Parameters, "@cField028", pes.cField028);
            AddOrUpdateParameter(cmd.Parameters, "@cField029", pes.cField029);
            AddOrUpdateParameter(cmd.Parameters, "@cField030", pes.cField030);
            AddOrUpdateParameter(cmd.Parameters, "@cField031", pes.cField031);
            AddOrUpdateParameter(cmd.Parameters, "@cField032", pes.cField032);
            AddOrUpdateParameter(cmd.Parameters, "@cField033", pes.cField033);
            AddOrUpdateParameter(cmd.Parameters, "@cField034", pes.cField034);
            AddOrUpdateParameter(cmd.Parameters, "@cField035", pes.cField035);
            AddOrUpdateParameter(cmd.Parameters, "@cField036", pes.cField036);
            AddOrUpdateParameter(cmd.Parameters, "@cField037", pes.cField037);
            AddOrUpdateParameter(cmd.Parameters, "@cField038", pes.cField038);
            AddOrUpdateParameter(cmd.Parameters, "@cField039", pes.cField039);
            AddOrUpdateParameter(cmd.Parameters, "@cField040", pes.cField040);
            AddOrUpdateParameter(cmd.Parameters, "@cField041", pes.cField041);
            AddOrUpdateParameter(cmd.Parameters, "@cField042", pes.cField042);
            AddOrUpdateParameter(cmd.Parameters, "@cField043", pes.cField043);
            AddOrUpdateParameter(cmd.Parameters, "@cField044", pes.cField044);
            AddOrUpdateParameter(cmd.Parameters, "@cField045", pes.cField045);
            AddOrUpdateParameter(cmd.Parameters, "@cField046", pes.cField046);
            AddOrUpdateParameter(cmd.Parameters, "@cField047", pes.cField047);
            AddOrUpdateParameter(cmd.Parameters, "@cField048", pes.cField048);
            AddOrUpdateParameter(cmd.Parameters, "@cField049", pes.cField049);
            AddOrUpdateParameter(cmd.Parameters, "@cField050", pes.cField050);
            AddOrUpdateParameter(cmd.Parameters, "@cField051", pes.cField051);
            AddOrUpdateParameter(cmd.Parameters, "@cField052", pes.cField052);
            AddOrUpdateParameter(cmd.Parameters, "@cField053", pes.cField053);
            AddOrUpdateParameter(cmd.Parameters, "@cField054", pes.cField054);
            AddOrUpdateParameter(cmd.Parameters, "@cField055", pes.cField055);
            AddOrUpdateParameter(cmd.Parameters, "@cField056", pes.cField056);
            AddOrUpdateParameter(cmd.Parameters, "@cField057", pes.cField057);
            AddOrUpdateParameter(cmd.Parameters, "@cField058", pes.cField058);
            AddOrUpdateParameter(cmd.Parameters, "@cField059", pes.cField059);
            AddOrUpdateParameter(cmd.Parameters, "@cField060", pes.cField060);
            // The flags and audit keys come after the string fields, matching the tail of the EXEC
            // argument list.
            AddOrUpdateParameter(cmd.Parameters, "@lActive", pes.lActive);
            AddOrUpdateParameter(cmd.Parameters, "@lDeleted", pes.lDeleted);
            AddOrUpdateParameter(cmd.Parameters, "@lApproved", pes.lApproved);
            AddOrUpdateParameter(cmd.Parameters, "@lAdded", pes.lAdded);
            AddOrUpdateParameter(cmd.Parameters, "@nAddFacilityUID", pes.nAddFacilityUID);
            AddOrUpdateParameter(cmd.Parameters, "@nAddUserUID", pes.nAddUserUID);
            AddOrUpdateParameter(cmd.Parameters, "@nImportUID", pes.nImportUID);

            // Execution is synchronous, and there is no catch here, so a SqlException from the
            // procedure or the connection reaches the caller. The returned count can be -1 if the
            // procedure suppresses row counts.
            int rows = cmd.ExecuteNonQuery();
            // The count is logged but not checked, so a result of zero or -1 does not change what
            // the method does.
            MTLogger.Log(string.Format("InsertPointExString - Rows affected: {0}", rows), LogMessageVerbosity.Normal);
        }
    }
}
