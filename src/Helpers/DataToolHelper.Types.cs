/*
 * Merges one type record into another by moving every reference to the type uid across several
 * tables onto the winner type, then deleting the uid type. Each table is handled the same way:
 * fetch the rows that hold uid, reload each by its key, then change and save it (or delete it).
 * After each row change the code stamps a system update with the shared systemUpdateTime, records
 * an audit reason for the current user, and appends a log entry through LogMessage to sb under
 * nDataToolLogUID. The Types row for uid is deleted last, and the method returns true once every
 * step has run.
 */
using GuidHelper;
using Microsoft.Data.SqlClient;
using Microsoft.VisualBasic.ApplicationServices;
using bravator.Models;
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Routing;

namespace bravator.Helpers
{
    public partial class DataToolHelper
    {
        /// <summary>
        /// uid is the type being removed and winner is the type that takes over its references. sb
        /// is passed by ref so each LogMessage call can add to the same builder. percentComplete is
        /// passed unchanged to every log entry, so it does not advance inside this method.
        /// </summary>
        private static bool ProcessTypes(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, string systemUpdateTime, Int16 percentComplete, object session)
        {
            // ToList loads every matching row before the loop starts, so no row is changed while
            // the query is still being read.
            var assets = db.Assets.Where(rec => rec.nTypeUID == uid).ToList();

            foreach (var item in assets)
            {
                // The row is reloaded through Asset.Retrieve so the change is saved through the
                // model's own Update rather than on the queried entity.
                var i = Asset.Retrieve(item.nAssetUID, db);
                i.nTypeUID = winner;
                i.Update(db);
                // SystemUpdate receives the key as a string, and every row changed in this call
                // shares the same systemUpdateTime value.
                SystemUpdate(db, "Assets", "nAssetUID", systemUpdateTime, Convert.ToString(item.nAssetUID));
                // CurrentUser is read again for every row, so a current user must be available for
                // the whole run.
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Assets", "MET/TEAM");

                // The old value uid and the new value winner are both logged, so a row moved from
                // type A to type B is recorded as going from A to B.
                LogMessage(db, ref sb, nDataToolLogUID, "Assets", i.nAssetUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            var callSheets = db.CallSheets.Where(rec => rec.nTypeUID == uid).ToList();

            foreach (var item in callSheets)
            {
                var i = CallSheet.Retrieve(item.nCallSheetUID, db);
                i.nTypeUID = winner;
                i.Update(db);
                SystemUpdate(db, "CallSheets", "nCallSheetUID", systemUpdateTime, Convert.ToString(item.nCallSheetUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheets", i.nCallSheetUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            var estimateItems = db.EstimateItems.Where(rec => rec.nTypeUID == uid).ToList();

            foreach (var item in estimateItems)
            {
                var i = EstimateItem.Retrieve(item.nEstimateItemUID, db);
                i.nTypeUID = winner;
                i.Update(db);
                SystemUpdate(db, "EstimateItems", "nEstimateItemUID", systemUpdateTime, Convert.ToString(item.nEstimateItemUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "EstimateItems", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "EstimateItems", i.nEstimateItemUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            var problemReports = db.ProblemReports.Where(rec => rec.nTypeUID == uid).ToList();

            foreach (var item in problemReports)
            {
                var i = ProblemReport.Retrieve(item.nProblemReportsUID, db);
                // The test repeats the query filter, so every fetched row gets the winner; Update
                // then saves the row.
                if (item.nTypeUID == uid)
                    i.nTypeUID = winner;
                i.Update(db);
                SystemUpdate(db, "ProblemReports", "nProblemReportsUID", systemUpdateTime, Convert.ToString(item.nProblemReportsUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ProblemReports", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ProblemReports", i.nProblemReportsUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            var procedureStandards = db.ProcedureStandards.Where(rec => rec.nTypeUID == uid).ToList();

            foreach (var item in procedureStandards)
            {
                var i = ProcedureStandard.Retrieve(item.nProcedureStandardUID, db);
                // As with ProblemReports, the test matches the query filter, so each fetched row
                // is repointed before it is saved.
                if (item.nTypeUID == uid)
                    i.nTypeUID = winner;
                i.Update(db);
                SystemUpdate(db, "ProcedureStandards", "nProcedureStandardUID", systemUpdateTime, Convert.ToString(item.nProcedureStandardUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ProcedureStandards", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ProcedureStandards", i.nProcedureStandardUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            var typeFiles = db.TypeFiles.Where(rec => rec.nTypeUID == uid).ToList();

            foreach (var item in typeFiles)
            {
                var i = TypeFile.Retrieve(item.nTypeFileUID, db);
                i.nTypeUID = winner;
                i.Update(db);
                SystemUpdate(db, "TypeFiles", "nTypeFileUID", systemUpdateTime, Convert.ToString(item.nTypeFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "TypeFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "TypeFiles", i.nTypeFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            var typeProcedureDefaults = db.TypeProcedureDefaults.Where(rec => rec.nTypeUID == uid).ToList();

            foreach (var item in typeProcedureDefaults)
            {
                var i = TypeProcedureDefault.Retrieve(item.nTypeProcedureDefaultUID, db);
                i.nTypeUID = winner;
                i.Update(db);
                SystemUpdate(db, "TypeProcedureDefaults", "nTypeProcedureDefaultUID", systemUpdateTime, Convert.ToString(item.nTypeProcedureDefaultUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "TypeProcedureDefaults", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "TypeProcedureDefaults", i.nTypeProcedureDefaultUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // TypesEx rows for uid are deleted rather than moved to the winner, so the winner
            // keeps only its own TypesEx rows.
            var typesEx = db.TypesEx.Where(rec => rec.nTypeUID == uid).ToList();

            foreach (var item in typesEx)
            {
                var i = Models.TypesEx.Retrieve(item.nTypeExUID, db);
                i.Delete(db);
                SystemUpdate(db, "TypesEx", "nTypeExUID", systemUpdateTime, Convert.ToString(item.nTypeExUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "TypesEx", "MET/TEAM");
                // No value is reassigned on a delete, so KnownGuids.GuidNewRecord is logged as
                // both the old and the new value, and the entry is marked ldeleted.
                LogMessage(db, ref sb, nDataToolLogUID, "TypesEx", i.nTypeExUID, KnownGuids.GuidNewRecord, KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);
            }


            // ImportDefaults store the type in nDefaultRecordUID, so only the Types/nTypeUID rows
            // holding uid are fetched and changed.
            var importDefaults = db.ImportDefaults.Where(rec => rec.cTableName == "Types" && rec.cColumnName == "nTypeUID" && rec.nDefaultRecordUID == uid).ToList();

            // Only the Types/nTypeUID rows whose nDefaultRecordUID equals uid reach this loop, so
            // defaults for other tables or columns are not touched.
            foreach (var item in importDefaults)
            {
                var i = ImportDefault.Retrieve(item.nImportDefaultUID, db);
                if (item.nDefaultRecordUID == uid)
                    i.nDefaultRecordUID = winner;
                i.Update(db);
                SystemUpdate(db, "ImportDefaults", "nImportDefaultUID", systemUpdateTime, Convert.ToString(item.nImportDefaultUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ImportDefaults", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ImportDefaults", i.nImportDefaultUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // The type is deleted only after the tables above have been moved off it, so none of
            // their rows are left pointing at uid when it is removed.
            var type = Models.Type.Retrieve(uid, db);
            type.Delete(db);
            SystemUpdate(db, "Types", "nTypeUID", systemUpdateTime, Convert.ToString(uid));
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Types", "MET/TEAM");
            // The deletion is logged with GuidNewRecord in both value slots, following the same
            // pattern as the TypesEx deletes.
            LogMessage(db, ref sb, nDataToolLogUID, "Types", type.nTypeUID, KnownGuids.GuidNewRecord, KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);
            return true;
        }



    }
}
