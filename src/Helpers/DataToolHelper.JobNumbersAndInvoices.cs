/*
 * These methods merge a duplicate record into a surviving one. Each takes the duplicate's id (uid)
 * and the survivor's id (winner), repoints the rows of a fixed set of dependent tables from uid to
 * winner, and then deletes the duplicate record itself. For every row touched, the same three
 * calls follow in order: SystemUpdate with the shared systemUpdateTime, AuditModel.UpdateReason
 * with the current user's id, and LogMessage, which appends to the caller's sb under
 * nDataToolLogUID. The dependent tables are moved before the delete, so the listed rows already
 * point at winner when their old parent is removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Web;
using bravator.Models;
using System.Text;
using GuidHelper;
using Jurassic.Library;
using System.Security;
using bravator.Controllers;
using System.Web.Mvc;
using bravator.Helpers;

namespace bravator.Helpers
{
    public partial class DataToolHelper
    {


        /// <summary>
        /// Repoints eight tables from job number uid to winner: call sheet part links, call sheets,
        /// estimates, facility links, invoice items, invoices, job number files and labor. It then
        /// deletes job number uid. uid and winner must differ: if they are equal, each row is
        /// rewritten to its existing value and that same job number is still deleted at the end.
        /// </summary>
        private static bool ProcessJobNumbers(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, string systemUpdateTime, short percentComplete, object session)
        {

            // ToList runs the query once, before the loop starts. The loop then walks a fixed
            // snapshot of matching rows while it changes the very column the query filters on.
            List<CallSheetPartsLink> callsheetpartlinkrecords = db.CallSheetPartsLink.Where(rec => rec.nJobNumberUID == uid).ToList<CallSheetPartsLink>();
            foreach (CallSheetPartsLink callsheetpartlink in callsheetpartlinkrecords)
            {
                // The row is loaded again by its key through Retrieve, and the change is saved
                // through that object's Update. The queried instance itself is never modified.
                CallSheetPartsLink tempCallSheetPartLink = CallSheetPartsLink.Retrieve(callsheetpartlink.nCallSheetPartLinkUID, db);
                tempCallSheetPartLink.nJobNumberUID = winner;
                tempCallSheetPartLink.Update(db);
                // SystemUpdate receives the table name, the key column name, the shared timestamp
                // string and the row key as text. Every call in one run passes the same
                // systemUpdateTime, so all rows from one merge carry one stamp.
                SystemUpdate(db, "CallSheetPartsLink", "nCallSheetPartLinkUID", systemUpdateTime, Convert.ToString(callsheetpartlink.nCallSheetPartLinkUID));
                // The audit reason passes null as its first argument, the current user's id, the
                // table name and the fixed string "MET/TEAM". Nothing specific to the row is
                // passed, so one reason is recorded per row but all of them are alike within a
                // table.
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetPartsLink", "MET/TEAM");
                // Logs the row key, the old id (uid) and the new id (winner) with
                // MessageType.updated. sb is passed by ref, so messages accumulate in the caller's
                // builder. percentComplete is passed unchanged, so every message from one call
                // reports the same progress.
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetPartsLink",
                    tempCallSheetPartLink.nCallSheetPartLinkUID, uid, winner, percentComplete, session, MessageType.updated);
            }


            // Call sheets are matched here on nJobNumberUID only. ProcessInvoices rewrites this
            // table's nInvoiceUID column instead.
            List<CallSheet> callsheetrecords = db.CallSheets.Where(rec => rec.nJobNumberUID == uid).ToList<CallSheet>();
            foreach (CallSheet callsheet in callsheetrecords)
            {
                CallSheet tempCallSheet = CallSheet.Retrieve(callsheet.nCallSheetUID, db);
                tempCallSheet.nJobNumberUID = winner;
                tempCallSheet.Update(db);
                SystemUpdate(db, "CallSheets", "nCallSheetUID", systemUpdateTime, Convert.ToString(callsheet.nCallSheetUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheets",
                    tempCallSheet.nCallSheetUID, uid, winner, percentComplete, session, MessageType.updated);
            }


            // Estimates follow the same snapshot, retrieve, update, stamp, audit and log sequence,
            // keyed by nEstimateUID.
            List<Estimate> estimaterecords = db.Estimates.Where(rec => rec.nJobNumberUID == uid).ToList<Estimate>();
            foreach (Estimate estimate in estimaterecords)
            {
                Estimate tempEstimate = Estimate.Retrieve(estimate.nEstimateUID, db);
                tempEstimate.nJobNumberUID = winner;
                tempEstimate.Update(db);
                SystemUpdate(db, "Estimates", "nEstimateUID", systemUpdateTime, Convert.ToString(estimate.nEstimateUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Estimates", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Estimates",
                    tempEstimate.nEstimateUID, uid, winner,percentComplete, session, MessageType.updated);
            }

            // Facility-to-job links are repointed in the same way, so a facility linked to the
            // duplicate becomes linked to winner.
            List<FacilityJobLink> facilityjobrecords = db.FacilityJobLink.Where(rec => rec.nJobNumberUID == uid).ToList<FacilityJobLink>();
            foreach (FacilityJobLink facilityjob in facilityjobrecords)
            {
                FacilityJobLink tempFacilityJobLink = FacilityJobLink.Retrieve(facilityjob.nFacilityJobLinkUID, db);
                tempFacilityJobLink.nJobNumberUID = winner;
                tempFacilityJobLink.Update(db);
                SystemUpdate(db, "FacilityJobLink", "nFacilityJobLinkUID", systemUpdateTime, Convert.ToString(facilityjob.nFacilityJobLinkUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "FacilityJobLink", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "FacilityJobLink",
                    tempFacilityJobLink.nFacilityJobLinkUID, uid, winner,percentComplete, session, MessageType.updated);
            }


            // Invoice items are matched on nJobNumberUID here. ProcessInvoices moves the same
            // table by nInvoiceUID, so a single item can be touched by both merges.
            List<InvoiceItem> invoiceitemrecords = db.InvoiceItems.Where(rec => rec.nJobNumberUID == uid).ToList<InvoiceItem>();
            foreach (InvoiceItem invoiceitem in invoiceitemrecords)
            {
                InvoiceItem tempInvoiceItem = InvoiceItem.Retrieve(invoiceitem.nInvoiceItemUID, db);
                tempInvoiceItem.nJobNumberUID = winner;
                tempInvoiceItem.Update(db);
                SystemUpdate(db, "InvoiceItems", "nInvoiceItemUID", systemUpdateTime, Convert.ToString(invoiceitem.nInvoiceItemUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "InvoiceItems", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "InvoiceItems",
                   tempInvoiceItem.nInvoiceItemUID, uid, winner, percentComplete, session,MessageType.updated);
            }


            // Invoices are repointed by job number here. ProcessShipments changes their
            // nShipmentUID, and ProcessInvoices deletes invoice rows, so this table takes part in
            // all three merges.
            List<Invoice> invoicerecords = db.Invoices.Where(rec => rec.nJobNumberUID == uid).ToList<Invoice>();
            foreach (Invoice invoice in invoicerecords)
            {
                Invoice tempInvoice = Invoice.Retrieve(invoice.nInvoiceUID, db);
                tempInvoice.nJobNumberUID = winner;
                tempInvoice.Update(db);
                SystemUpdate(db, "Invoices", "nInvoiceUID", systemUpdateTime, Convert.ToString(invoice.nInvoiceUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Invoices", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Invoices",
                    tempInvoice.nInvoiceUID, uid, winner,percentComplete, session, MessageType.updated);
            }


            // Job number files are moved so they stay attached to the surviving job number.
            List<JobNumberFile> jobnumberfilerecords = db.JobNumberFiles.Where(rec => rec.nJobNumberUID == uid).ToList<JobNumberFile>();
            foreach (JobNumberFile jobnumberfile in jobnumberfilerecords)
            {
                JobNumberFile tempJobNumberFile = JobNumberFile.Retrieve(jobnumberfile.nJobNumberFileUID, db);
                tempJobNumberFile.nJobNumberUID = winner;
                tempJobNumberFile.Update(db);
                SystemUpdate(db, "JobNumberFiles", "nJobNumberFileUID", systemUpdateTime, Convert.ToString(jobnumberfile.nJobNumberFileUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "JobNumberFiles", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "JobNumberFiles",
                    tempJobNumberFile.nJobNumberFileUID, uid, winner,percentComplete, session, MessageType.updated);
            }


            // Labor rows are the last dependents moved before the parent delete.
            List<Labor> laborrecords = db.Labor.Where(rec => rec.nJobNumberUID == uid).ToList<Labor>();
            foreach (Labor labor in laborrecords)
            {
                Labor tempLabor = Labor.Retrieve(labor.nLaborUID, db);
                tempLabor.nJobNumberUID = winner;
                tempLabor.Update(db);
                SystemUpdate(db, "Labor", "nLaborUID", systemUpdateTime, Convert.ToString(labor.nLaborUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Labor", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Labor",
                    tempLabor.nLaborUID, uid, winner,percentComplete, session, MessageType.updated);
            }

            // The delete runs only after all eight tables above are repointed. The log call passes
            // KnownGuids.GuidNewRecord as both the old and new id, with MessageType.ldeleted,
            // which marks a removal rather than a move. For example, if uid has two labor rows and
            // nothing else, this call writes two updated messages and then one ldeleted message,
            // with three audit reasons in total.
            JobNumber tempJobNumber = JobNumber.Retrieve(uid, db);
            tempJobNumber.Delete(db);
            SystemUpdate(db, "JobNumbers", "nJobNumberUID", systemUpdateTime, Convert.ToString(uid));
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "JobNumbers", "MET/TEAM");
            LogMessage(db, ref sb, nDataToolLogUID, "JobNumbers",
                tempJobNumber.nJobNumberUID, KnownGuids.GuidNewRecord, KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);


            // The method returns true whenever control reaches this point. No path inside it
            // returns false.
            return true;

        }


        /// <summary>
        /// Repoints invoices and shipment items from shipment uid to winner, then deletes shipment
        /// uid. It uses the same per-row sequence as ProcessJobNumbers, with the same requirement
        /// that uid and winner differ.
        /// </summary>
        private static bool ProcessShipments(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, string systemUpdateTime, short percentComplete, object session)
        {
            // Invoices are matched on nShipmentUID. Their job number and invoice links are left as
            // they are.
            List<Invoice> invoicerecords = db.Invoices.Where(rec => rec.nShipmentUID == uid).ToList<Invoice>();
            foreach (Invoice invoice in invoicerecords)
            {
                Invoice tempinvoice = Invoice.Retrieve(invoice.nInvoiceUID, db);
                tempinvoice.nShipmentUID = winner;
                tempinvoice.Update(db);
                SystemUpdate(db, "Invoices", "nInvoiceUID", systemUpdateTime, Convert.ToString(invoice.nInvoiceUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Invoices", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Invoices",
                    tempinvoice.nInvoiceUID, uid, winner, percentComplete, session, MessageType.updated);
            }


            // Shipment items are snapshotted with ToList before they are changed, so every item
            // that referenced uid at query time is moved.
            List<ShipmentItem> shipmentitemrecords = db.ShipmentItems.Where(rec => rec.nShipmentUID == uid).ToList<ShipmentItem>();
            foreach (ShipmentItem shipmentitem in shipmentitemrecords)
            {
                ShipmentItem tempshipmentitem = ShipmentItem.Retrieve(shipmentitem.nShipmentItemUID, db);
                tempshipmentitem.nShipmentUID = winner;
                tempshipmentitem.Update(db);
                SystemUpdate(db, "ShipmentItems", "nShipmentItemUID", systemUpdateTime, Convert.ToString(shipmentitem.nShipmentItemUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ShipmentItems", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ShipmentItems",
                    tempshipmentitem.nShipmentItemUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // The shipment is deleted only after its invoices and items point at winner. Its log
            // entry uses GuidNewRecord in both id slots, just as the job number delete does.
            Shipment tempShipment = Shipment.Retrieve(uid, db);
            tempShipment.Delete(db);
            SystemUpdate(db, "Shipments", "nShipmentUID", systemUpdateTime, Convert.ToString(uid));
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Shipments", "MET/TEAM");
            LogMessage(db, ref sb, nDataToolLogUID, "Shipments",
                tempShipment.nShipmentUID, KnownGuids.GuidNewRecord, KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);


            // The method returns true unconditionally at its end.
            return true;
        }

       
        /// <summary>
        /// Repoints call sheets, invoice item details and invoice items from invoice uid to winner,
        /// then deletes invoice uid. Unlike the job number merge, call sheets are matched here on
        /// nInvoiceUID.
        /// </summary>
        private static bool ProcessInvoices(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, string systemUpdateTime, short percentComplete, object session)
        {
            // The variable tempcallsheetpartlink holds a CallSheet retrieved by nCallSheetUID.
            // Only that sheet's nInvoiceUID is changed.
            List<CallSheet> callsheetrecords = db.CallSheets.Where(rec => rec.nInvoiceUID == uid).ToList<CallSheet>();
            foreach (CallSheet callsheet in callsheetrecords)
            {
                CallSheet tempcallsheetpartlink = CallSheet.Retrieve(callsheet.nCallSheetUID, db);
                tempcallsheetpartlink.nInvoiceUID = winner;
                tempcallsheetpartlink.Update(db);
                SystemUpdate(db, "CallSheets", "nCallSheetUID", systemUpdateTime, Convert.ToString(callsheet.nCallSheetUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheets",
                    tempcallsheetpartlink.nCallSheetUID, uid, winner, percentComplete, session, MessageType.updated);
            }


            // Invoice item details carry their own nInvoiceUID, so they are moved separately from
            // their items.
            List<InvoiceItemDetail> invoiceitemdetailrecords = db.InvoiceItemDetails.Where(rec => rec.nInvoiceUID == uid).ToList<InvoiceItemDetail>();
            foreach (InvoiceItemDetail invoiceitemdetail in invoiceitemdetailrecords)
            {
                InvoiceItemDetail tempinvoiceitemdetail = InvoiceItemDetail.Retrieve(invoiceitemdetail.nInvoiceItemDetailUID, db);
                tempinvoiceitemdetail.nInvoiceUID = winner;
                tempinvoiceitemdetail.Update(db);
                SystemUpdate(db, "InvoiceItemDetails", "nInvoiceItemDetailUID", systemUpdateTime, Convert.ToString(invoiceitemdetail.nInvoiceItemDetailUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "InvoiceItemDetails", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "InvoiceItemDetails",
                    tempinvoiceitemdetail.nInvoiceItemDetailUID, uid, winner, percentComplete, session, MessageType.updated);
            }


            // Invoice items are repointed by invoice after their details, which keeps the order in
            // which each table's rows are logged.
            List<InvoiceItem> invoiceitemrecords = db.InvoiceItems.Where(rec => rec.nInvoiceUID == uid).ToList<InvoiceItem>();
            foreach (InvoiceItem invoiceitem in invoiceitemrecords)
            {
                InvoiceItem tempinvoiceitem = InvoiceItem.Retrieve(invoiceitem.nInvoiceItemUID, db);
                tempinvoiceitem.nInvoiceUID = winner;
                tempinvoiceitem.Update(db);
                SystemUpdate(db, "InvoiceItems", "nInvoiceItemUID", systemUpdateTime, Convert.ToString(invoiceitem.nInvoiceItemUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "InvoiceItems", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "InvoiceItems",
                    tempinvoiceitem.nInvoiceItemUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // The invoice is deleted last. Its log entry uses GuidNewRecord for both the old and
            // new id, with MessageType.ldeleted, marking a removal rather than a move.
            Invoice tempInvoice = Invoice.Retrieve(uid, db);
            tempInvoice.Delete(db);
            SystemUpdate(db, "Invoices", "nInvoiceUID", systemUpdateTime, Convert.ToString(uid));
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Invoices", "MET/TEAM");
            LogMessage(db, ref sb, nDataToolLogUID, "Invoices",
                tempInvoice.nInvoiceUID, KnownGuids.GuidNewRecord, KnownGuids.GuidNewRecord,percentComplete, session,MessageType.ldeleted);


            // The method returns true once every table has been processed and the delete has been
            // logged.
            return true;
        }

       
    }
}
