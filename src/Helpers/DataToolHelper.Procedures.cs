/*
 * Merges a duplicate record into a chosen surviving record, for either a Procedure or a
 * TypeProcedureDefault identified by uid. Every dependant row that points at uid is re-pointed to
 * winner, and then the record itself is deleted. Each changed row goes through the same three
 * follow-up calls in the same order: SystemUpdate with the run's shared systemUpdateTime,
 * AuditModel.UpdateReason for the current user, and LogMessage, which writes to sb under
 * nDataToolLogUID. Dependant rows are all loaded before anything changes, and the owning record is
 * deleted only after its dependants are handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using bravator.Models;
using System.Data.SqlClient;
using System.Web.SessionState;

namespace bravator.Helpers
{
    public partial class DataToolHelper
    {
        /// <summary>
        /// Handles one losing Procedure (uid) by moving eight dependant tables to winner, deleting
        /// its ProcedureEx rows, and then deleting the Procedure. It returns true when it reaches
        /// the end; an exception from any Retrieve, Update or Delete call leaves this method, and
        /// rows handled before it stay as those calls left them.
        /// </summary>
        private static bool ProcessProcedures(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, string systemUpdateTime, Int16 percentComplete, object session)
        {
            #region Process Procedures
            // ToList runs each query once here, so all nine lists are fixed before any loop below
            // changes nProcedureUID. For example, three CallSheetResults give three iterations,
            // even though none of those rows match the filter after their update.
            List<CallSheetResult> CallSheetResults = db.CallSheetResults.Where(rec => rec.nProcedureUID == uid).ToList();
            List<CallSheet> CallSheets = db.CallSheets.Where(rec => rec.nProcedureUID == uid).ToList();
            List<EstimateItem> EstimateItems = db.EstimateItems.Where(rec => rec.nProcedureUID == uid).ToList();
            List<ProblemReport> ProblemReports = db.ProblemReports.Where(rec => rec.nProcedureUID == uid).ToList();
            List<ProcedureEx> ProcedureExs = db.ProcedureEx.Where(rec => rec.nProcedureUID == uid).ToList();
            List<ProcedureFile> ProcedureFiles = db.ProcedureFiles.Where(rec => rec.nProcedureUID == uid).ToList();
            List<ProcedurePartDefault> ProcedurePartDefaults = db.ProcedurePartDefaults.Where(rec => rec.nProcedureUID == uid).ToList();
            List<ProcedureStandard> ProcedureStandards = db.ProcedureStandards.Where(rec => rec.nProcedureUID == uid).ToList();
            List<TypeProcedureDefault> TypeProcedureDefaults = db.TypeProcedureDefaults.Where(rec => rec.nProcedureUID == uid).ToList();

            // Stays null until the final block; it is assigned only after every dependant list has
            // been processed.
            Procedure ProcedureDelete = null;

            foreach (var target in CallSheetResults)
            {
                // The row is fetched again by its key and changed through the model's
                // Retrieve/Update pair, rather than through the entity already held in the list.
                var p = CallSheetResult.Retrieve(target.nCallSheetResultUID, db);
                p.nProcedureUID = winner;
                p.Update(db);

                // SystemUpdate is given the table name, the key column name and the key as a
                // string. systemUpdateTime is the same value for every row touched in this call.
                SystemUpdate(db, "CallSheetResults", "nCallSheetResultUID", systemUpdateTime, Convert.ToString(target.nCallSheetResultUID));
                // UpdateReason is called with a null first argument, the current user's UID, the
                // table name and the fixed text "MET/TEAM". If NorbetraUser.CurrentUser is null,
                // reading nUserUID throws, so a current user is required.
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetResults", "MET/TEAM");
                // uid and winner are passed as the from and to values, so the log records which
                // procedure the row left and which one it joined. percentComplete is passed
                // unchanged, so every row in this call reports the same figure.
                LogMessage(db, ref sb,
                    nDataToolLogUID,
                    "CallSheetResults",
                    p.nCallSheetResultUID,
                    uid,
                    winner,
                    percentComplete,
                    session,
                    DataToolHelper.MessageType.updated
                );
            }

            // CallSheets follow the same re-point, stamp, audit and log sequence, keyed by
            // nCallSheetUID.
            foreach (var target in CallSheets)
            {
                var p = CallSheet.Retrieve(target.nCallSheetUID, db);
                p.nProcedureUID = winner;
                p.Update(db);

                SystemUpdate(db, "CallSheets", "nCallSheetUID", systemUpdateTime, Convert.ToString(target.nCallSheetUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");
                LogMessage(db, ref sb,
                    nDataToolLogUID,
                    "CallSheets",
                    p.nCallSheetUID,
                    uid,
                    winner,
                    percentComplete,
                    session,
                    DataToolHelper.MessageType.updated
                );
            }

            // EstimateItems are re-pointed the same way, keyed by nEstimateItemUID.
            foreach (var target in EstimateItems)
            {
                var p = EstimateItem.Retrieve(target.nEstimateItemUID, db);
                p.nProcedureUID = winner;
                p.Update(db);

                SystemUpdate(db, "EstimateItems", "nEstimateItemUID", systemUpdateTime, Convert.ToString(target.nEstimateItemUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "EstimateItems", "MET/TEAM");
                LogMessage(db, ref sb,
                    nDataToolLogUID,
                    "EstimateItems",
                    p.nEstimateItemUID,
                    uid,
                    winner,
                    percentComplete,
                    session,
                    DataToolHelper.MessageType.updated
                );
            }

            // The key column name passed to SystemUpdate is the plural form nProblemReportsUID,
            // which matches the entity's property.
            foreach (var target in ProblemReports)
            {
                var p = ProblemReport.Retrieve(target.nProblemReportsUID, db);
                p.nProcedureUID = winner;
                p.Update(db);

                SystemUpdate(db, "ProblemReports", "nProblemReportsUID", systemUpdateTime, Convert.ToString(target.nProblemReportsUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ProblemReports", "MET/TEAM");
                LogMessage(db, ref sb,
                    nDataToolLogUID,
                    "ProblemReports",
                    p.nProblemReportsUID,
                    uid,
                    winner,
                    percentComplete,
                    session,
                    DataToolHelper.MessageType.updated
                );
            }

            // ProcedureEx rows are deleted rather than moved, so only winner's own ProcedureEx
            // rows survive the merge. Rows belonging to winner are never queried here.
            foreach (var target in ProcedureExs)
            {
                var p = ProcedureEx.Retrieve(target.nProcedureExUID, db);
                // p is still read after Delete to supply its key to SystemUpdate's neighbour call
                // and to LogMessage, which works because the in-memory object outlives the delete
                // call.
                p.Delete(db);

                SystemUpdate(db, "ProcedureEx", "nProcedureExUID", systemUpdateTime, Convert.ToString(target.nProcedureExUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ProcedureEx", "MET/TEAM");
                // For deletions, GuidHelper.KnownGuids.GuidNewRecord fills both the from and to
                // slots instead of uid and winner, and the message type is ldeleted. The final
                // Procedure deletion uses the same form.
                LogMessage(db, ref sb,
                    nDataToolLogUID,
                    "ProcedureEx",
                    p.nProcedureExUID,
                    GuidHelper.KnownGuids.GuidNewRecord,
                    GuidHelper.KnownGuids.GuidNewRecord,
                    percentComplete,
                    session,
                    DataToolHelper.MessageType.ldeleted
                );
            }

            // ProcedureFiles are re-pointed to winner, keyed by nProcedureFileUID.
            foreach (var target in ProcedureFiles)
            {
                var p = ProcedureFile.Retrieve(target.nProcedureFileUID, db);
                p.nProcedureUID = winner;
                p.Update(db);

                SystemUpdate(db, "ProcedureFiles", "nProcedureFileUID", systemUpdateTime, Convert.ToString(target.nProcedureFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ProcedureFiles", "MET/TEAM");
                LogMessage(db, ref sb,
                    nDataToolLogUID,
                    "ProcedureFiles",
                    p.nProcedureFileUID,
                    uid,
                    winner,
                    percentComplete,
                    session,
                    DataToolHelper.MessageType.updated
                );
            }

            // ProcedurePartDefaults are re-pointed to winner, keyed by nProcedurePartDefaultUID.
            foreach (var target in ProcedurePartDefaults)
            {
                var p = ProcedurePartDefault.Retrieve(target.nProcedurePartDefaultUID, db);
                p.nProcedureUID = winner;
                p.Update(db);

                SystemUpdate(db, "ProcedurePartDefaults", "nProcedurePartDefaultUID", systemUpdateTime, Convert.ToString(target.nProcedurePartDefaultUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ProcedurePartDefaults", "MET/TEAM");
                LogMessage(db, ref sb,
                    nDataToolLogUID,
                    "ProcedurePartDefaults",
                    p.nProcedurePartDefaultUID,
                    uid,
                    winner,
                    percentComplete,
                    session,
                    DataToolHelper.MessageType.updated
                );
            }

            // ProcedureStandards are re-pointed to winner, keyed by nProcedureStandardUID.
            foreach (var target in ProcedureStandards)
            {
                var p = ProcedureStandard.Retrieve(target.nProcedureStandardUID, db);
                p.nProcedureUID = winner;
                p.Update(db);

                SystemUpdate(db, "ProcedureStandards", "nProcedureStandardUID", systemUpdateTime, Convert.ToString(target.nProcedureStandardUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ProcedureStandards", "MET/TEAM");
                LogMessage(db, ref sb,
                    nDataToolLogUID,
                    "ProcedureStandards",
                    p.nProcedureStandardUID,
                    uid,
                    winner,
                    percentComplete,
                    session,
                    DataToolHelper.MessageType.updated
                );
            }

            // These TypeProcedureDefault rows are only moved under winner, not merged or deleted.
            // Their own dependants (CallSheets, EstimateItems, Pricing, ProblemReports) keep
            // pointing at the same TypeProcedureDefault.
            foreach (var target in TypeProcedureDefaults)
            {
                var p = TypeProcedureDefault.Retrieve(target.nTypeProcedureDefaultUID, db);
                p.nProcedureUID = winner;
                p.Update(db);

                SystemUpdate(db, "TypeProcedureDefaults", "nTypeProcedureDefaultUID", systemUpdateTime, Convert.ToString(target.nTypeProcedureDefaultUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "TypeProcedureDefaults", "MET/TEAM");
                LogMessage(db, ref sb,
                    nDataToolLogUID,
                    "TypeProcedureDefaults",
                    p.nTypeProcedureDefaultUID,
                    uid,
                    winner,
                    percentComplete,
                    session,
                    DataToolHelper.MessageType.updated
                );
            }

            // The Procedure is deleted last, after all nine lists are handled, so none of the rows
            // loaded above still refers to uid when it goes.
            ProcedureDelete = Procedure.Retrieve(uid, db);
            ProcedureDelete.Delete(db);

            // The key logged to SystemUpdate comes from uid directly, which is the same value as
            // ProcedureDelete.nProcedureUID.
            SystemUpdate(db, "Procedures", "nProcedureUID", systemUpdateTime, Convert.ToString(uid));
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Procedures", "MET/TEAM");
            // The deleted Procedure's key is read from the object after Delete, in the same
            // deletion log form used for ProcedureEx.
            LogMessage(db, ref sb,
                nDataToolLogUID,
                "Procedures",
                ProcedureDelete.nProcedureUID,
                GuidHelper.KnownGuids.GuidNewRecord,
                GuidHelper.KnownGuids.GuidNewRecord,
                percentComplete,
                session,
                DataToolHelper.MessageType.ldeleted
            );
            #endregion

            // True is the only value returned; callers cannot tell from the result whether any
            // dependant rows existed.
            return true;
        }

        /// <summary>
        /// Handles one losing TypeProcedureDefault (uid) the same way ProcessProcedures handles a
        /// Procedure. It moves the nTypeProcedureDefaultUID reference on four tables to winner and
        /// then deletes the record; no dependant rows are deleted here.
        /// </summary>
        private static bool ProcessTypeProcedureDefaults(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, string systemUpdateTime, Int16 percentComplete, object session)
        {
            #region Process TypeProcedureDefaults
            // As above, each list is materialised before any update, so the loops work on a
            // snapshot taken while the rows still match uid.
            List<CallSheet> CallSheets = db.CallSheets.Where(rec => rec.nTypeProcedureDefaultUID == uid).ToList();
            List<EstimateItem> EstimateItems = db.EstimateItems.Where(rec => rec.nTypeProcedureDefaultUID == uid).ToList();
            // The table is read from db.Pricing (singular), and "Pricing" is also the name passed
            // to SystemUpdate, UpdateReason and LogMessage.
            List<Pricing> Pricings = db.Pricing.Where(rec => rec.nTypeProcedureDefaultUID == uid).ToList();
            List<ProblemReport> ProblemReports = db.ProblemReports.Where(rec => rec.nTypeProcedureDefaultUID == uid).ToList();

            // Assigned only in the final block, after all four lists are processed.
            TypeProcedureDefault TypeProcedureDefaultDelete = null;

            foreach (var target in CallSheets)
            {
                // CallSheets here change only nTypeProcedureDefaultUID; any nProcedureUID on the
                // same row is left as it is.
                var p = CallSheet.Retrieve(target.nCallSheetUID, db);
                p.nTypeProcedureDefaultUID = winner;
                p.Update(db);

                SystemUpdate(db, "CallSheets", "nCallSheetUID", systemUpdateTime, Convert.ToString(target.nCallSheetUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");
                LogMessage(db, ref sb,
                    nDataToolLogUID,
                    "CallSheets",
                    p.nCallSheetUID,
                    uid,
                    winner,
                    percentComplete,
                    session,
                    DataToolHelper.MessageType.updated
                );
            }

            foreach (var target in EstimateItems)
            {
                // EstimateItems are re-pointed on nTypeProcedureDefaultUID only, keyed by
                // nEstimateItemUID.
                var p = EstimateItem.Retrieve(target.nEstimateItemUID, db);
                p.nTypeProcedureDefaultUID = winner;
                p.Update(db);

                SystemUpdate(db, "EstimateItems", "nEstimateItemUID", systemUpdateTime, Convert.ToString(target.nEstimateItemUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "EstimateItems", "MET/TEAM");
                LogMessage(db, ref sb,
                    nDataToolLogUID,
                    "EstimateItems",
                    p.nEstimateItemUID,
                    uid,
                    winner,
                    percentComplete,
                    session,
                    DataToolHelper.MessageType.updated
                );
            }

            foreach (var target in Pricings)
            {
                // Pricing rows go through the same retrieve, update, stamp, audit and log steps,
                // keyed by nPricingUID.
                var p = Pricing.Retrieve(target.nPricingUID, db);
                p.nTypeProcedureDefaultUID = winner;
                p.Update(db);

                SystemUpdate(db, "Pricing", "nPricingUID", systemUpdateTime, Convert.ToString(target.nPricingUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Pricing", "MET/TEAM");
                LogMessage(db, ref sb,
                    nDataToolLogUID,
                    "Pricing",
                    p.nPricingUID,
                    uid,
                    winner,
                    percentComplete,
                    session,
                    DataToolHelper.MessageType.updated
                );
            }

            foreach (var target in ProblemReports)
            {
                // ProblemReports change only nTypeProcedureDefaultUID here, with the plural key
                // column nProblemReportsUID passed to SystemUpdate.
                var p = ProblemReport.Retrieve(target.nProblemReportsUID, db);
                p.nTypeProcedureDefaultUID = winner;
                p.Update(db);

                SystemUpdate(db, "ProblemReports", "nProblemReportsUID", systemUpdateTime, Convert.ToString(target.nProblemReportsUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ProblemReports", "MET/TEAM");
                LogMessage(db, ref sb,
                    nDataToolLogUID,
                    "ProblemReports",
                    p.nProblemReportsUID,
                    uid,
                    winner,
                    percentComplete,
                    session,
                    DataToolHelper.MessageType.updated
                );
            }

            // Deleting the record last means none of the four loaded dependant lists still points
            // at uid when it is removed.
            TypeProcedureDefaultDelete = TypeProcedureDefault.Retrieve(uid, db);
            TypeProcedureDefaultDelete.Delete(db);

            // As in the procedure case, the SystemUpdate key is uid, while the log reads the key
            // back from the deleted object.
            SystemUpdate(db, "TypeProcedureDefaults", "nTypeProcedureDefaultUID", systemUpdateTime, Convert.ToString(uid));
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "TypeProcedureDefaults", "MET/TEAM");
            LogMessage(db, ref sb,
                nDataToolLogUID,
                "TypeProcedureDefaults",
                TypeProcedureDefaultDelete.nTypeProcedureDefaultUID,
                GuidHelper.KnownGuids.GuidNewRecord,
                GuidHelper.KnownGuids.GuidNewRecord,
                percentComplete,
                session,
                DataToolHelper.MessageType.ldeleted
            );
            #endregion

            // Always returns true on reaching the end, matching ProcessProcedures.
            return true;
        }
    }
}
