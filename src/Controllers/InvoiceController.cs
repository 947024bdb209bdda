/*
 * Serves the invoice screens of a licensed commerce module. It returns VAT and tax rates and
 * facility ids as JSON, opens an invoice for editing, and saves an invoice with its posted line
 * items. It also recalculates a line item's total from its detail rows and stores amounts computed
 * in the browser. A save runs in this order: deserialize the items, load or create the invoice,
 * bind form values, map dropdown texts to keys, settle the status, validate, insert or update,
 * save each item and link its call sheet, then build details. Every POST action checks the
 * anti-forgery token.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using GuidHelper;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;

namespace bravator.Controllers
{
    /// <summary>
    /// Controller for Invoices
    /// </summary>
    [Table(Name = "Invoices")]
    [LicensedModule(ModuleType.METTeamCommerce)]
    public class InvoiceController: ControllerBase
    {
        /// <summary>
        /// Get VAT value
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetVATRate()
        {
            // The float rate is sent as text in the message field, formatted with the current
            // culture; Edit casts the same value to decimal for new invoices.
            float vatRate = Funding.GetVATRate();
            return Json(new SimpleAjaxResult(true, string.Format("{0}", vatRate)));
        }

        /// <summary>
        /// Get the tax rate of selected/working facility
        /// </summary>
        /// <param name="nServiceFacilityUID"></param>
        /// <param name="nBillToUID"></param>
        /// <param name="nShipToUID"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetFacilityTaxRate(Guid? nServiceFacilityUID, Guid? nBillToUID, Guid? nShipToUID)
        {
            // GetTaxRate fills rate by ref and reports whether a rate was found; on false the
            // client gets success false with an empty message, and the 0.0 is never sent.
            double rate = 0.0;
            if (Funding.GetTaxRate(ref rate, nServiceFacilityUID, nBillToUID, nShipToUID))
            {
                return Json(new SimpleAjaxResult(true, string.Format("{0}", rate)));
            }

            return Json(new SimpleAjaxResult(false, ""));
        }

        /// <summary>
        /// Get the UID for a given Facility type (Working, ShipFrom, or ShipTo)
        /// for a given invoice.
        /// </summary>
        /// <param name="nInvoiceUID"></param>
        /// <param name="cType"></param>
        /// <returns></returns>
        [AllowedModes(ModuleType.METTeam, ModuleType.METTeamCustomerPortal)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetFacilityUID(Guid nInvoiceUID, string cType)
        {
            var item = Invoice.Retrieve(nInvoiceUID);

            // cType must match one of the three exact, case-sensitive strings; any other value
            // yields success false with an empty message.
            switch (cType)
            {
                case "working":
                    return Json(new SimpleAjaxResult(true, string.Format("{0}", item.nWorkingFacilityUID)));
                case "shipFrom":
                    return Json(new SimpleAjaxResult(true, string.Format("{0}", item.nFacilityUID)));
                case "shipTo":
                    return Json(new SimpleAjaxResult(true, string.Format("{0}", item.nShipToUID)));
            }

            return Json(new SimpleAjaxResult(false, string.Empty));

        }

        /// <summary>
        /// Create a new Invoice.
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult Create()
        {
            // Redirects without an id, so the GET Edit receives null and builds a new invoice.
            return RedirectToAction("Edit");
        }

		/// <summary>
		/// Create or Edit an Invoice.
		/// </summary>
		/// <param name="id">The unique ID of the Invoice to edit. Use null/empty guid to create a new Invoice.</param>
		/// <returns></returns>
        [HttpGet]
        public ActionResult Edit(Guid? id)
        {
            Invoice item;
            // A null id builds an unsaved invoice with the current VAT rate, a generated invoice
            // number and the current local time; otherwise the stored invoice is loaded and shown.
            if(id == null)
            {
                item = new Invoice();
                item.nVATRate = (decimal)Funding.GetVATRate();
                item.cInvoiceNo = Invoice.GenerateInvoiceNumber();
                item.tInvoiceDate = DateTime.Now;
            }
            else
                item = Invoice.Retrieve(id.Value);

            return View(item);
        }

        /// <summary>
        /// Delete an Invoice.
        /// </summary>
        /// <param name="id">The unique ID of the Invoice to delete.</param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult Delete(Guid id)
        {
            Invoice item = Invoice.Retrieve(id);
            // DeleteModel receives the message key to show when other records still use the
            // invoice.
            if (item != null)
                return Json(DeleteModel(item, "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));

            return Json(new SimpleAjaxResult(false, L.__("COULD_NOT_FIND_INVOICE_PLEASE_TRY_AGAIN")));
        }

        /// <summary>
        /// Edit the given invoice model. If it does not exist in database, it will be
        /// created.
        /// </summary>
        /// <param name="id">The UID of invoice/order model</param>
        /// <param name="InvoiceItems">invoice list(may be line items or call-sheet UIDs)</param>
        /// <param name="submitted">Posted values list</param>
		/// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Guid? id, string InvoiceItems, FormCollection submitted)
        {
            try
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                // InvoiceItems carries the line items as a JSON array; a null or malformed string
                // throws here, and the outer catch then returns the default view instead of JSON.
                List<InvoiceItem> items = serializer.Deserialize<List<InvoiceItem>>(InvoiceItems);

                //Check whether item existss
                Invoice item = new Invoice();
                // previousstatus stays empty for a new invoice, so the closed-status check below
                // only affects invoices that already exist.
                string previousstatus = string.Empty;
                if (id.IsExistingRecord())
                {
                    item = Invoice.Retrieve(id.Value);
                    if (item == null)
                        return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                    previousstatus = item.cStatus;
                }
                // Posted form values are bound onto either the fresh invoice or the one just
                // loaded.
                UpdateModel(item, submitted);

                using (var db = new CymeToDataContext())
                {
                    // Posted values may be dropdown display texts; GetDropdownKey maps them to
                    // stored keys for the Invoices columns, and the posted value is kept when no
                    // key is returned.
                    item.cAccountType = LocaleHelper.GetDropdownKey(db, "Invoices", "cAccountType", item.cAccountType) ?? item.cAccountType;
                    item.cStatus = LocaleHelper.GetDropdownKey(db, "Invoices", "cStatus", item.cStatus) ?? item.cStatus;
                }
                // && binds tighter than ||, so the posted status is kept when a Closed invoice is
                // posted with another status, or when there are no items. Otherwise a zero balance
                // forces Closed. Example: previously Open, two items, balance 0 gives Closed;
                // previously Closed and posted as Open stays Open.
                if (previousstatus == "Closed" && item.cStatus != "Closed"  //don't update closed invoice
                    || (items.Count == 0))  //don't close empty invoice
                {

                }
                else if (item.nBalance == 0)   //automatically close invoice when balance equaled to 0
                {
                    item.cStatus = "Closed";
                }
                // The working facility is overwritten with the current user's active facility,
                // whatever value was posted.
                item.nWorkingFacilityUID = NorbetraUser.CurrentUser.ActiveFacility;

                // Validation is checked only after status and facility are set; the errors go back
                // wrapped in ExtValidationError.
                if (ModelState.IsValid == false)
                {
                    return Json(new ExtValidationError(ModelState));
                }

                //Save data
                Guid key = KnownGuids.GuidNewRecord;
                // An existing id is updated and reused as the key; otherwise Insert returns the
                // new key. A key that does not count as an existing record is reported as a failed
                // create.
                if (id.IsExistingRecord())
                {
                    item.Update();
                    key = id.Value;
                }
                else
                {
                    key = item.Insert();
                }
                if (key.IsExistingRecord())
                {
                    try
                    {
                        int newCounter = 0;

                        // Items
                        using (var db = new CymeToDataContext())
                        {
                            // For each item, ids that count as new records are set to null so no
                            // reference is stored. Items that already carry an invoice id are
                            // updated; the rest get the invoice key and are inserted.
                            foreach (var invoiceItem in items)
                            {
                                if(invoiceItem.nLaborUID.IsNewRecord())
                                    invoiceItem.nLaborUID = null;

                                if (invoiceItem.nPartUID.IsNewRecord())
                                    invoiceItem.nPartUID = null;

                                if (invoiceItem.nJobNumberUID.IsNewRecord())
                                    invoiceItem.nJobNumberUID = null;

                                if (invoiceItem.nCallSheetUID.IsNewRecord())
                                    invoiceItem.nCallSheetUID = null;

                                if (invoiceItem.nInvoiceUID.IsExistingRecord())
                                    invoiceItem.Update(db);
                                else
                                {
                                    invoiceItem.nInvoiceUID = key;
                                    var message = invoiceItem.Insert(db);
                                    if (message.IsExistingRecord())
                                        ++newCounter;
                                }

                                // An item linked to a call sheet moves that call sheet onto the
                                // item's invoice; this uses a separate context db2 and writes only
                                // when the invoice id differs.
                                if (invoiceItem.nCallSheetUID != null)
                                {
                                    using (var db2 = new CymeToDataContext())
                                    {
                                        var fromDb = CallSheet.Retrieve(invoiceItem.nCallSheetUID.Value, db2);
                                        if (fromDb.nInvoiceUID != invoiceItem.nInvoiceUID)
                                        {
                                            fromDb.nInvoiceUID = invoiceItem.nInvoiceUID;
                                            fromDb.Update(db2);
                                        }
                                    }
                                    
                                }
                            }

                        }
                    }
                    catch( Exception e) {
                        // A failure while saving items is logged and reported as a general error;
                        // the invoice itself has already been saved at this point, and
                        // CreateDetails is skipped.
                        MTLogger.Log(e);
                        return Json(new SimpleAjaxResult(false, L.__("USER_ERROR_STATUS_MSG")));
                    }

                    // CreateDetails runs only after every item has been saved; the response
                    // carries the invoice key as text for the client.
                    item.CreateDetails();
                    return Json(new SimpleAjaxResult(true, key.ToString()));
                }
                else
                    return Json(new SimpleAjaxResult(false, L.__("FAILED_TO_CREATE_NEW_RECORD_PLEASE_TRY_AGAIN")));
            }
            catch
            {
                return View();
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        /// <summary>
        /// update the item grid
        /// </summary>
        /// <param name="nInvoiceItemDetailsUID"></param>
        /// <param name="nExtendedAmount"></param>
        /// <returns></returns>
        public JsonResult UpdateLineItem(Guid nInvoiceItemDetailsUID, decimal nExtendedAmount)
        {
            // Stores a new extended amount on one detail row and records the current user as its
            // adjuster. It then sums the amounts of all details for the same invoice and call
            // sheet and copies that total onto the matching line item.
            using (var db = new CymeToDataContext())
            {
                var deet = InvoiceItemDetail.Retrieve(nInvoiceItemDetailsUID, db);
                if (deet != null)
                {
                    deet.nAdjustedByUID = NorbetraUser.CurrentUser.nUserUID;
                    deet.nExtendedAmount = nExtendedAmount;

                    deet.Update(db);

                    // A null invoice id is compared as GuidNewRecord on both sides, so unsaved
                    // details group together; only active, undeleted rows count. The updated row
                    // is included because it was saved first.
                    var dets = db.InvoiceItemDetails.Where(iid => (iid.nInvoiceUID ?? KnownGuids.GuidNewRecord) == (deet.nInvoiceUID ?? KnownGuids.GuidNewRecord) && iid.nCallSheetUID == deet.nCallSheetUID && iid.lActive != 0 && iid.lDeleted == 0).ToList();
                    
                    // Example: sibling details of 40.00 and 25.50 plus the updated 10.00 give a
                    // total of 75.50.
                    decimal totalAmount = 0;
                    foreach (var i in dets)
                        totalAmount += i.nExtendedAmount;

                    // The matching line item gets the total as both extended amount and cost; a
                    // null call sheet on the item is compared as GuidNewRecord.
                    var li = db.InvoiceItems.Where(ii => ii.nInvoiceUID == (deet.nInvoiceUID ?? KnownGuids.GuidNewRecord) && (ii.nCallSheetUID ?? KnownGuids.GuidNewRecord) == deet.nCallSheetUID && ii.lActive != 0 && ii.lDeleted == 0).FirstOrDefault();
                    if (li != null)
                    {
                        li.nExtendedAmount = totalAmount;
                        li.nCost = totalAmount;
                        li.Update(db);
                    }

                    // On success the bare decimal total is returned rather than a
                    // SimpleAjaxResult; an unknown detail id returns success true with an empty
                    // message.
                    return Json(totalAmount);
                }
            }

            return Json(new SimpleAjaxResult(true, ""));
        }

        /// <summary>
        /// The action is to reupdate Invoice Details Grid
        /// </summary>
        /// <param name="nInvoiceUID"></param>
        /// <param name="nCallSheetUID"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult PopulateDetailsGrid(Guid nInvoiceUID, Guid nCallSheetUID)
        {
            using (var db = new CymeToDataContext())
            {
                // The stored active details for the invoice and call sheet pair are returned. When
                // there are none, the call sheet exists and the invoice does not, GetCallSheetCost
                // fills the list by ref instead.
                var items = db.InvoiceItemDetails.Where(iid => iid.nInvoiceUID == nInvoiceUID && iid.nCallSheetUID == nCallSheetUID && iid.lActive != 0 && iid.lDeleted == 0).ToList();
                if (!items.Any() && nCallSheetUID.IsExistingRecord() && !nInvoiceUID.IsExistingRecord())
                    Funding.GetCallSheetCost(nCallSheetUID, ref items, true);

                return Json(items);
            }
        }

        /// <summary>
        /// Update amount for invoices
        /// </summary>
        /// <param name="nInovoiceID"></param>
        /// <param name="nTaxAmount"></param>
        /// <param name="nVATAmount"></param>
        /// <param name="nInvoiceAmount"></param>
        /// <param name="nBalance"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult UpdateAmount(Guid? nInovoiceID, decimal? nTaxAmount, decimal? nVATAmount, decimal? nInvoiceAmount, decimal? nBalance)
        {
            try
            {
                Invoice item = new Invoice();
                // Only an existing invoice id is updated. The client-computed amounts are written
                // as given, so an omitted value becomes null, and the working facility is reset to
                // the user's active one; any exception returns the general error.
                if (nInovoiceID.IsExistingRecord())
                {
                    item = Invoice.Retrieve(nInovoiceID.Value);
                    item.nWorkingFacilityUID = NorbetraUser.CurrentUser.ActiveFacility;

                    item.nTaxAmount = nTaxAmount;
                    item.nVATAmount = nVATAmount;
                    item.nInvoiceAmount = nInvoiceAmount;
                    item.nBalance = nBalance;

                    item.Update();

                    return Json(new SimpleAjaxResult(true, L.__("SUCCESS")));
                }
                else
                {
                    return Json(new SimpleAjaxResult(false, L.__("USER_ERROR_STATUS_MSG")));
                }
            }
            catch
            {
                return Json(new SimpleAjaxResult(false, L.__("USER_ERROR_STATUS_MSG")));
            }
        }
    }
}
