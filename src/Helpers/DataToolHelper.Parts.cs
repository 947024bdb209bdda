using System.Linq;

namespace bravator.Helpers
{
    public partial class DataToolHelper
    {
        #region Processing

        /// <summary>
        /// Function to change Part from loser to winner.
        /// </summary>
        /// <param name="db">[Input] Data context</param>
        /// <param name="uid">[Input] UID of Part</param>
        /// <param name="winner">[Input] UID of Part to deduplicate to</param>
        /// <param name="sb">[InputOutput] Reference to the StringBuilder containing messages to be logged</param>
        /// <param name="nDataToolLogUID">[Input] UID for the DataToolLog</param>
        /// <param name="systemUpdateTime">[Input] The time of the SystemUpdate. This allows us to know which record was deleted when.</param>
        /// <param name="percentComplete">[Input] Percent complete to pass to the logger</param>
        /// <param name="session">[Input] The session object, to be used to try to cancel processing</param>
        private static bool ProcessParts(bravator.Models.CymeToDataContext db, System.Guid uid, System.Guid winner, ref System.Text.StringBuilder sb, System.Guid nDataToolLogUID, string systemUpdateTime, short percentComplete, object session)
        {
            //CallSheetPartLinks
            System.Collections.Generic.List<bravator.Models.CallSheetPartsLink> callsheetpartslinks = (from rec in db.CallSheetPartsLink where rec.nPartUID == uid select rec).ToList();
            // Each dependent row is repointed from the losing part to the winner before the losing
            // part is deleted at the end, so no row is left pointing at a removed part.
            foreach (bravator.Models.CallSheetPartsLink lookAt in callsheetpartslinks)
            {
                // The query result is used only to find keys; each row is fetched again by its UID
                // through Retrieve so that Update acts on that record.
                bravator.Models.CallSheetPartsLink record = bravator.Models.CallSheetPartsLink.Retrieve(lookAt.nCallSheetPartLinkUID, db);
                record.nPartUID = winner;
                record.Update(db);
                // SystemUpdate is called once per row with the same systemUpdateTime, so every
                // change in one merge run shares a single timestamp and can be found together
                // later.
                SystemUpdate(db, "CallSheetPartsLink", "nCallSheetPartLinkUID", systemUpdateTime, System.Convert.ToString(lookAt.nCallSheetPartLinkUID));
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "CallSheetPartsLink", "MET/TEAM");
                // The log entry records the losing UID as the old value and the winner as the new
                // one, so each move can be traced back.
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetPartsLink", record.nCallSheetPartLinkUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            //EstimateItem
            System.Collections.Generic.List<bravator.Models.EstimateItem> estimateitems = (from rec in db.EstimateItems where rec.nPartUID == uid select rec).ToList();
            foreach (bravator.Models.EstimateItem lookAt in estimateitems)
            {
                bravator.Models.EstimateItem record = bravator.Models.EstimateItem.Retrieve(lookAt.nEstimateItemUID, db);
                record.nPartUID = winner;
                record.Update(db);
                SystemUpdate(db, "EstimateItems", "nEstimateItemUID", systemUpdateTime, System.Convert.ToString(lookAt.nEstimateItemUID));
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "EstimateItems", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "EstimateItems", record.nEstimateItemUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            //InvoiceItem
            System.Collections.Generic.List<bravator.Models.InvoiceItem> invoiceItems = (from rec in db.InvoiceItems where rec.nPartUID == uid select rec).ToList();
            foreach (bravator.Models.InvoiceItem lookAt in invoiceItems)
            {
                bravator.Models.InvoiceItem record = bravator.Models.InvoiceItem.Retrieve(lookAt.nInvoiceItemUID, db);
                record.nPartUID = winner;
                record.Update(db);
                SystemUpdate(db, "InvoiceItems", "nInvoiceItemUID", systemUpdateTime, System.Convert.ToString(lookAt.nInvoiceItemUID));
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "InvoiceItems", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "InvoiceItems", record.nInvoiceItemUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            //PartEx - Don't update anything. Just delete the duplicate
            System.Collections.Generic.List<bravator.Models.PartEx> partExs = (from rec in db.PartEx where rec.nPartUID == uid select rec).ToList();
            // PartEx rows are deleted rather than repointed to the winner, so the losing part's
            // extension data is dropped and the winner keeps its own.
            foreach (bravator.Models.PartEx lookAt in partExs)
            {
                bravator.Models.PartEx record = bravator.Models.PartEx.Retrieve(lookAt.nPartExUID, db);
                record.Delete(db);
                SystemUpdate(db, "PartEx", "nPartExUID", systemUpdateTime, System.Convert.ToString(lookAt.nPartExUID));
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "PartEx", "MET/TEAM");
                // A delete has no old or new part to record, so GuidNewRecord is passed for both
                // values and the message type is ldeleted.
                LogMessage(db, ref sb, nDataToolLogUID, "PartEx", record.nPartExUID, GuidHelper.KnownGuids.GuidNewRecord, GuidHelper.KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);
            }

            //PartFile
            System.Collections.Generic.List<bravator.Models.PartFile> partFiles = (from rec in db.PartFiles where rec.nPartUID == uid select rec).ToList();
            foreach (bravator.Models.PartFile lookAt in partFiles)
            {
                bravator.Models.PartFile record = bravator.Models.PartFile.Retrieve(lookAt.nPartFileUID, db);
                record.nPartUID = winner;
                record.Update(db);
                SystemUpdate(db, "PartFiles", "nPartFileUID", systemUpdateTime, System.Convert.ToString(lookAt.nPartFileUID));
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "PartFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PartFiles", record.nPartFileUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            //ProcedurePartDefault
            System.Collections.Generic.List<bravator.Models.ProcedurePartDefault> defaultParts = (from rec in db.ProcedurePartDefaults where rec.nPartUID == uid select rec).ToList();
            // Defaults are repointed here with no check for a default the winner already has for
            // the same procedure, so a merge can leave two defaults on one procedure;
            // ProcessProcedurePartDefaults deletes such a default by its UID.
            foreach (bravator.Models.ProcedurePartDefault lookAt in defaultParts)
            {
                bravator.Models.ProcedurePartDefault record = bravator.Models.ProcedurePartDefault.Retrieve(lookAt.nProcedurePartDefaultUID, db);
                record.nPartUID = winner;
                record.Update(db);
                SystemUpdate(db, "ProcedurePartDefaults", "nProcedurePartDefaultUID", systemUpdateTime, System.Convert.ToString(lookAt.nProcedurePartDefaultUID));
                bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ProcedurePartDefaults", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ProcedurePartDefaults", record.nProcedurePartDefaultUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            //Parts
            bravator.Models.Part losingPart = bravator.Models.Part.Retrieve(uid, db);
            // The part is deleted only after all six dependent tables have been handled above;
            // moving this earlier would leave those rows referring to a removed part while the
            // loops run.
            losingPart.Delete(db);
            SystemUpdate(db, "Parts", "nPartUID", systemUpdateTime, System.Convert.ToString(uid));
            bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "Parts", "MET/TEAM");
            // losingPart is still in memory after Delete, so its nPartUID is read from the object
            // for the log entry.
            LogMessage(db, ref sb, nDataToolLogUID, "Parts", losingPart.nPartUID, GuidHelper.KnownGuids.GuidNewRecord, GuidHelper.KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);

            // Every path returns true; a failure surfaces as an exception from the data calls and
            // not as false.
            return true;
        }

        /// <summary>
        /// Function to change ProcedurePartDefaults from loser to winner.
        /// </summary>
        /// <param name="db">[Input] Data context</param>
        /// <param name="uid">[Input] UID of ProcedurePartDefault</param>
        /// <param name="winner">[Input] UID of ProcedurePartDefault to deduplicate to</param>
        /// <param name="sb">[InputOutput] Reference to the StringBuilder containing messages to be logged</param>
        /// <param name="nDataToolLogUID">[Input] UID for the DataToolLog</param>
        /// <param name="systemUpdateTime">[Input] The time of the SystemUpdate. This allows us to know which record was deleted when.</param>
        /// <param name="percentComplete">[Input] Percent complete to pass to the logger</param>
        /// <param name="session">[Input] The session object, to be used to try to cancel processing</param>
        private static bool ProcessProcedurePartDefaults(bravator.Models.CymeToDataContext db, System.Guid uid, System.Guid winner, ref System.Text.StringBuilder sb, System.Guid nDataToolLogUID, string systemUpdateTime, short percentComplete, object session)
        {
            //ProcedurePartDefaults - this function deletes without saving new values
            bravator.Models.ProcedurePartDefault defaultPart = bravator.Models.ProcedurePartDefault.Retrieve(uid, db);
            // Unlike ProcessParts, this never copies or repoints anything to the winner; the
            // default is removed and winner is not used.
            defaultPart.Delete(db);
            SystemUpdate(db, "ProcedurePartDefaults", "nProcedurePartDefaultUID", systemUpdateTime, System.Convert.ToString(uid));
            bravator.Models.AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "ProcedurePartDefaults", "MET/TEAM");
            // As with the other deletes, GuidNewRecord fills both the old and new value fields
            // because nothing takes the place of the deleted record.
            LogMessage(db, ref sb, nDataToolLogUID, "ProcedurePartDefaults", defaultPart.nProcedurePartDefaultUID, GuidHelper.KnownGuids.GuidNewRecord, GuidHelper.KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);

            // Returns true on every path, the same as ProcessParts.
            return true;
        }

        #endregion Processing
    }
}
