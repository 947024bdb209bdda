/*
 * Merges a duplicate record into a chosen survivor. For a File or an Accreditation identified by
 * uid, rows in the queried tables that refer to uid are repointed to winner, and then the uid
 * record is deleted; for an Address the uid record is only deleted. Every change runs the same
 * steps in order: update or delete through the model, SystemUpdate, AuditModel.UpdateReason for
 * the current user, then LogMessage. The ref StringBuilder, log id, systemUpdateTime,
 * percentComplete and session pass unchanged to each step, so all entries from one call share
 * them.
 */
using bravator.Helpers;
using bravator.Models;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Text;
using System.Web;

namespace bravator.Helpers
{
    public partial class DataToolHelper
    {
        /// <summary>
        /// Example: uid is referenced by three Accreditations rows and two PartFiles rows. The call
        /// then makes five updates, five SystemUpdate calls and five updated log entries, followed
        /// by one delete of the File and one ldeleted entry. References are repointed first so
        /// that, when the File row is removed, none of the queried tables still holds uid in the
        /// columns checked here.
        /// </summary>
        private static bool ProcessFiles(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, string systemUpdateTime, short percentComplete, object session)
        {
            // ToList materializes the matching rows before the loop, so the updates inside it do
            // not change the sequence being enumerated. Each record is then fetched again by its
            // own key, and the change is made on that fetched object.
            List<Accreditation> recAccreditation = db.Accreditations.Where(rec => rec.nFileUID == uid).ToList();
            foreach (Accreditation aRec in recAccreditation)
            {
                Accreditation aRecToUpdate = Accreditation.Retrieve(aRec.nAccreditationUID, db);
                // The cast to Guid? means this column accepts nulls. After the update it holds
                // winner, so the row no longer matches the query on uid.
                aRecToUpdate.nFileUID = (Guid?)winner;
                aRecToUpdate.Update(db);
                // SystemUpdate receives the table name, its key column and the row key as a
                // string. It is stamped with the single systemUpdateTime shared by the whole call.
                SystemUpdate(db, "Accreditations", "nAccreditationUID", systemUpdateTime, Convert.ToString(aRec.nAccreditationUID));
                // The audit reason is written with the current user's id, and null is passed as
                // the first argument on every call in this file.
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Accreditations", "MET/TEAM");
                // The entry records both the old value uid and the new value winner against this
                // row, with MessageType.updated.
                LogMessage(db, ref sb, nDataToolLogUID, "Accreditations", aRecToUpdate.nAccreditationUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Each following block repeats the Accreditations pattern for another table holding a
            // file reference. Only the table, its key column, the entity type and the matched
            // column change.
            List<AssetFile> recAssetFile = db.AssetFiles.Where(rec => rec.nFileUID == uid).ToList();
            foreach (AssetFile aRec in recAssetFile)
            {
                AssetFile aRecToUpdate = AssetFile.Retrieve(aRec.nAssetFileUID, db);
                aRecToUpdate.nFileUID = winner;
                aRecToUpdate.Update(db);
                SystemUpdate(db, "AssetFiles", "nAssetFileUID", systemUpdateTime, Convert.ToString(aRec.nAssetFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "AssetFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "AssetFiles", aRecToUpdate.nAssetFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            List<CallSheetAttribute> recCallSheetAttribute = db.CallSheetAttributes.Where(rec => rec.nFileUID == uid).ToList();
            foreach (CallSheetAttribute aRec in recCallSheetAttribute)
            {
                CallSheetAttribute aRecToUpdate = CallSheetAttribute.Retrieve(aRec.nCallSheetAttributeUID, db);
                aRecToUpdate.nFileUID = (Guid?)winner;
                aRecToUpdate.Update(db);
                SystemUpdate(db, "CallSheetAttributes", "nCallSheetAttributeUID", systemUpdateTime, Convert.ToString(aRec.nCallSheetAttributeUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetAttributes", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetAttributes", aRecToUpdate.nCallSheetAttributeUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // CallSheetFiles is a separate table from CallSheetAttributes. Both carry nFileUID,
            // and both are repointed.
            List<CallSheetFile> recCallSheetFile = db.CallSheetFiles.Where(rec => rec.nFileUID == uid).ToList();
            foreach (CallSheetFile aRec in recCallSheetFile)
            {
                CallSheetFile aRecToUpdate = CallSheetFile.Retrieve(aRec.nCallSheetFileUID, db);
                aRecToUpdate.nFileUID = winner;
                aRecToUpdate.Update(db);
                SystemUpdate(db, "CallSheetFiles", "nCallSheetFileUID", systemUpdateTime, Convert.ToString(aRec.nCallSheetFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetFiles", aRecToUpdate.nCallSheetFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            List<FacilityFile> recFacilityFile = db.FacilityFiles.Where(rec => rec.nFileUID == uid).ToList();
            foreach (FacilityFile aRec in recFacilityFile)
            {
                FacilityFile aRecToUpdate = FacilityFile.Retrieve(aRec.nFacilityFileUID, db);
                aRecToUpdate.nFileUID = winner;
                aRecToUpdate.Update(db);
                SystemUpdate(db, "FacilityFiles", "nFacilityFileUID", systemUpdateTime, Convert.ToString(aRec.nFacilityFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "FacilityFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "FacilityFiles", aRecToUpdate.nFacilityFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            List<JobNumberFile> recJobNumberFile = db.JobNumberFiles.Where(rec => rec.nFileUID == uid).ToList();
            foreach (JobNumberFile aRec in recJobNumberFile)
            {
                JobNumberFile aRecToUpdate = JobNumberFile.Retrieve(aRec.nJobNumberFileUID, db);
                aRecToUpdate.nFileUID = winner;
                aRecToUpdate.Update(db);
                SystemUpdate(db, "JobNumberFiles", "nJobNumberFileUID", systemUpdateTime, Convert.ToString(aRec.nJobNumberFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "JobNumberFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "JobNumberFiles", aRecToUpdate.nJobNumberFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            List<PartFile> recPartFile = db.PartFiles.Where(rec => rec.nFileUID == uid).ToList();
            foreach (PartFile aRec in recPartFile)
            {
                PartFile aRecToUpdate = PartFile.Retrieve(aRec.nPartFileUID, db);
                aRecToUpdate.nFileUID = winner;
                aRecToUpdate.Update(db);
                SystemUpdate(db, "PartFiles", "nPartFileUID", systemUpdateTime, Convert.ToString(aRec.nPartFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PartFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PartFiles", aRecToUpdate.nPartFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            List<ProblemReportFile> recProblemReportFile = db.ProblemReportFiles.Where(rec => rec.nFileUID == uid).ToList();
            foreach (ProblemReportFile aRec in recProblemReportFile)
            {
                ProblemReportFile aRecToUpdate = ProblemReportFile.Retrieve(aRec.nProblemReportFileUID, db);
                aRecToUpdate.nFileUID = winner;
                aRecToUpdate.Update(db);
                SystemUpdate(db, "ProblemReportFiles", "nProblemReportFileUID", systemUpdateTime, Convert.ToString(aRec.nProblemReportFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ProblemReportFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ProblemReportFiles", aRecToUpdate.nProblemReportFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            List<ProcedureFile> recProcedureFile = db.ProcedureFiles.Where(rec => rec.nFileUID == uid).ToList();
            foreach (ProcedureFile aRec in recProcedureFile)
            {
                ProcedureFile aRecToUpdate = ProcedureFile.Retrieve(aRec.nProcedureFileUID, db);
                aRecToUpdate.nFileUID = winner;
                aRecToUpdate.Update(db);
                SystemUpdate(db, "ProcedureFiles", "nProcedureFileUID", systemUpdateTime, Convert.ToString(aRec.nProcedureFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ProcedureFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ProcedureFiles", aRecToUpdate.nProcedureFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // nAttTemplateUID AND nProcedureFileUID
            List<Procedure> recProcedure = db.Procedures.Where(rec => rec.nAttTemplateUID == uid || rec.nProcedureFileUID == uid).ToList();
            // Procedures is queried on two columns, so a row can match through nAttTemplateUID,
            // through nProcedureFileUID, or through both. Each column is tested separately. A row
            // matching on both gets both set to winner in one Update and one log entry, while a
            // column that did not hold uid keeps its value.
            foreach (Procedure aRec in recProcedure)
            {
                Procedure aRecToUpdate = Procedure.Retrieve(aRec.nProcedureUID, db);
                if (aRec.nAttTemplateUID.Equals(uid))
                    aRecToUpdate.nAttTemplateUID = (Guid?)winner;
                if (aRec.nProcedureFileUID.Equals(uid))
                    aRecToUpdate.nProcedureFileUID = (Guid?)winner;
                aRecToUpdate.Update(db);
                SystemUpdate(db, "Procedures", "nProcedureUID", systemUpdateTime, Convert.ToString(aRec.nProcedureUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Procedures", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Procedures", aRecToUpdate.nProcedureUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            List<TemplateItem> recTemplateItem = db.TemplateItems.Where(rec => rec.nFileUID == uid).ToList();
            foreach (TemplateItem aRec in recTemplateItem)
            {
                TemplateItem aRecToUpdate = TemplateItem.Retrieve(aRec.nTemplateItemUID, db);
                aRecToUpdate.nFileUID = winner;
                aRecToUpdate.Update(db);
                SystemUpdate(db, "TemplateItems", "nTemplateItemUID", systemUpdateTime, Convert.ToString(aRec.nTemplateItemUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "TemplateItems", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "TemplateItems", aRecToUpdate.nTemplateItemUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            List<ToolAssignmentFile> recToolAssignmentFile = db.ToolAssignmentFiles.Where(rec => rec.nFileUID == uid).ToList();
            foreach (ToolAssignmentFile aRec in recToolAssignmentFile)
            {
                ToolAssignmentFile aRecToUpdate = ToolAssignmentFile.Retrieve(aRec.nToolAssignmentFileUID, db);
                aRecToUpdate.nFileUID = winner;
                aRecToUpdate.Update(db);
                SystemUpdate(db, "ToolAssignmentFiles", "nToolAssignmentFileUID", systemUpdateTime, Convert.ToString(aRec.nToolAssignmentFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ToolAssignmentFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ToolAssignmentFiles", aRecToUpdate.nToolAssignmentFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            List<TypeFile> recTypeFile = db.TypeFiles.Where(rec => rec.nFileUID == uid).ToList();
            foreach (TypeFile aRec in recTypeFile)
            {
                TypeFile aRecToUpdate = TypeFile.Retrieve(aRec.nTypeFileUID, db);
                aRecToUpdate.nFileUID = winner;
                aRecToUpdate.Update(db);
                SystemUpdate(db, "TypeFiles", "nTypeFileUID", systemUpdateTime, Convert.ToString(aRec.nTypeFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "TypeFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "TypeFiles", aRecToUpdate.nTypeFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // TypeProcedureDefaults refers to the file through nAttTemplateUID rather than
            // nFileUID, so only that column is matched and replaced.
            List<TypeProcedureDefault> recTypeProcedureDefault = db.TypeProcedureDefaults.Where(rec => rec.nAttTemplateUID == uid).ToList();
            foreach (TypeProcedureDefault aRec in recTypeProcedureDefault)
            {
                TypeProcedureDefault aRecToUpdate = TypeProcedureDefault.Retrieve(aRec.nTypeProcedureDefaultUID, db);
                aRecToUpdate.nAttTemplateUID = (Guid?)winner;
                aRecToUpdate.Update(db);
                SystemUpdate(db, "TypeProcedureDefaults", "nTypeProcedureDefaultUID", systemUpdateTime, Convert.ToString(aRec.nTypeProcedureDefaultUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "TypeProcedureDefaults", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "TypeProcedureDefaults", aRecToUpdate.nTypeProcedureDefaultUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Types refers to the file through nImageUID, so that column is matched and replaced.
            List<Models.Type> recType = db.Types.Where(rec => rec.nImageUID == uid).ToList();
            foreach (Models.Type aRec in recType)
            {
                Models.Type aRecToUpdate = Models.Type.Retrieve(aRec.nTypeUID, db);
                aRecToUpdate.nImageUID = (Guid?)winner;
                aRecToUpdate.Update(db);
                SystemUpdate(db, "Types", "nTypeUID", systemUpdateTime, Convert.ToString(aRec.nTypeUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Types", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Types", aRecToUpdate.nTypeUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // The File is retrieved by uid and deleted only after every reference loop above has
            // finished.
            File fileRec = File.Retrieve(uid, db);
            fileRec.Delete(db);
            SystemUpdate(db, "Files", "nFileUID", systemUpdateTime, Convert.ToString(uid));
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Files", "MET/TEAM");
            // The deletion is logged with GuidHelper.KnownGuids.GuidNewRecord in both the
            // old-value and new-value positions instead of uid and winner, using
            // MessageType.ldeleted. The row key is read from fileRec after Delete has been called
            // on it.
            LogMessage(db, ref sb, nDataToolLogUID, "Files", fileRec.nFileUID, GuidHelper.KnownGuids.GuidNewRecord, GuidHelper.KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);

            // No path returns false. There is no try/catch, so a failure in any step leaves the
            // method as an exception rather than as a return value.
            return true;
        }

        /// <summary>
        /// Repoints CallSheetAccreditationLink rows from the accreditation uid to winner, then
        /// deletes accreditation uid. It uses the same update, SystemUpdate, audit and log sequence
        /// as the file merge. For example, two link rows on uid produce two updated entries
        /// followed by one ldeleted entry.
        /// </summary>
        private static bool ProcessAccreditations(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, string systemUpdateTime, short percentComplete, object session)
        {
            // Only the link table is checked for references to an accreditation here. Rows are
            // matched on nAccreditationUID and materialized before any update.
            List<CallSheetAccreditationLink> recCallSheetAccreditationLink = db.CallSheetAccreditationLink.Where(rec => rec.nAccreditationUID == uid).ToList();
            foreach (CallSheetAccreditationLink aRec in recCallSheetAccreditationLink)
            {
                CallSheetAccreditationLink aRecToUpdate = CallSheetAccreditationLink.Retrieve(aRec.nCallSheetAccreditationLinkUID, db);
                aRecToUpdate.nAccreditationUID = winner;
                aRecToUpdate.Update(db);
                SystemUpdate(db, "CallSheetAccreditationLink", "nCallSheetAccreditationLinkUID", systemUpdateTime, Convert.ToString(aRec.nCallSheetAccreditationLinkUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetAccreditationLink", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetAccreditationLink", aRecToUpdate.nCallSheetAccreditationLinkUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // The accreditation is deleted only after its links have been moved, so no link
            // queried above still refers to uid.
            Accreditation accRec = Accreditation.Retrieve(uid, db);
            accRec.Delete(db);
            SystemUpdate(db, "Accreditations", "nAccreditationUID", systemUpdateTime, Convert.ToString(uid));
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Accreditations", "MET/TEAM");
            // As with the File, the deletion entry uses GuidNewRecord for both values and takes
            // the key from the deleted object.
            LogMessage(db, ref sb, nDataToolLogUID, "Accreditations", accRec.nAccreditationUID, GuidHelper.KnownGuids.GuidNewRecord, GuidHelper.KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);

            return true;
        }
        /// <summary>
        /// Deletes the Address identified by uid and records the deletion. No referencing tables
        /// are queried or repointed here before the delete.
        /// </summary>
        private static bool ProcessAddresses(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, string systemUpdateTime, short percentComplete, object session)
        {
            Address extraRec = Address.Retrieve(uid, db);
            extraRec.Delete(db);
            // SystemUpdate is keyed on uid itself, since the deleted row is the one being
            // recorded.
            SystemUpdate(db, "Addresses", "nAddressUID", systemUpdateTime, Convert.ToString(uid));
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Addresses", "MET/TEAM");
            LogMessage(db, ref sb, nDataToolLogUID, "Addresses", extraRec.nAddressUID, GuidHelper.KnownGuids.GuidNewRecord, GuidHelper.KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);
            // Returns true once the delete and its three follow-up calls complete.
            return true;
        }
    }
}
