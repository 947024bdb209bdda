/*
 * Merges one validation into a winner: each DataCheckSQL row pointing at the old validation is
 * re-pointed to the winner, stamped, audited and logged, then the old validation is deleted,
 * stamped and logged. SystemUpdate writes the timestamp through a parameterised UPDATE.
 */
using System;
using bravator.Models;
using System.Linq;
using System.Web.Mvc;
using System.Text;
using bravator.Controllers;
using GuidHelper;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.SqlClient;

namespace bravator.Helpers
{
    public partial class DataToolHelper
    {
        /// <summary>
        /// Passed to LogMessage; re-pointed checks log as updated and the removed validation as
        /// ldeleted.
        /// </summary>
        public enum MessageType
        {
            bulk,
            deleted,
            error,
            ldeleted,
            info,
            table,
            updated
        }

        private static Boolean ProcessValidations(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, String systemUpdateTime, short percentComplete, object session)
        {
            // ToList fixes the set of rows to move before any of them is re-pointed.
            var checks = db.DataCheckSQL.Where(rec => rec.nDataCheckUID == uid).ToList();
            foreach (var r in checks)
            {
                var rec = DataCheckSQL.Retrieve(r.nDataCheckSQLUID, db);
                rec.nDataCheckUID = winner;
                rec.Update(db);
                SystemUpdate(db, "DataCheckSQL", "nDataCheckSQLUID", systemUpdateTime, r.nDataCheckSQLUID.ToString());
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "DataCheckSQL", "MET/TEAM");

                LogMessage(db, ref sb, nDataToolLogUID, "DataCheckSQL", rec.nDataCheckSQLUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            var rec1 = Validation.Retrieve(uid, db);
            rec1.Delete(db);
            SystemUpdate(db, "Validations", "nValidationUID", systemUpdateTime, uid.ToString());
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Validations", "MET/TEAM");

            // rec1 is still read for its key after Delete, and both the source and target are
            // logged as GuidNewRecord.
            LogMessage(db, ref sb, nDataToolLogUID, "Validations", rec1.nValidationUID, GuidHelper.KnownGuids.GuidNewRecord, GuidHelper.KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);

            return true;
        }

        private static Boolean SystemUpdate(CymeToDataContext db, String table, String column, String systemUpdateTime, String uid)
        {
            // Doubled braces become {0} and {1}, which ExecuteCommand binds. For example,
            // "Validations" and "nValidationUID" give "UPDATE [dbo].[Validations] SET
            // [tSystemUpdateTime] = {0} WHERE nValidationUID = {1} ".
            String sql = String.Format("UPDATE [dbo].[{0}] SET [tSystemUpdateTime] = {{0}} WHERE {1} = {{1}} ", table, column);
            int iRecordsAffected = db.ExecuteCommand(sql, systemUpdateTime, uid);
            // True when at least one row matched.
            return iRecordsAffected > 0;
        }
    }
}
