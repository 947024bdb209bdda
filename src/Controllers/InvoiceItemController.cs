/*
 * Adds invoice items from posted form fields and deletes them. On delete, within one data context,
 * it unlinks the item's call sheet from its invoice and removes matching invoice item details
 * before deleting the item itself.
 */
using System;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Models;
using GuidHelper;

namespace bravator.Controllers
{
    [Table(Name = "InvoiceItems")]
    public class InvoiceItemController : ControllerBase
    {
        /// <summary>
        /// Binds the posted fields onto a new item and inserts it only when model state is valid;
        /// nothing is returned either way.
        /// </summary>
        public void Create( FormCollection submitted )
        {
            InvoiceItem InvoiceItem = new InvoiceItem();
            this.UpdateModel( InvoiceItem, submitted );

            if( ModelState.IsValid )
            {
                InvoiceItem.Insert();
            }
        }

        /// <summary>
        /// Clears the call sheet link and deletes the details first; the item's own delete runs
        /// last, and its result, with the given message key, is what the JSON reports.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult Delete( Guid id )
        {
            using( CymeToDataContext dcNorbetra = new CymeToDataContext() )
            {
                var item = bravator.Models.InvoiceItem.Retrieve( id, dcNorbetra );

                // find and update Call Sheetinvoice id here
                if( item.nCallSheetUID != null )
                {
                    CallSheet cs = CallSheet.Retrieve((Guid)item.nCallSheetUID, dcNorbetra );
                    cs.nInvoiceUID = null;
                    cs.Update( dcNorbetra );
                }

                if( item.nCallSheetUID != null )
                {
                    // Only details for the same call sheet and the same invoice that are active
                    // and not deleted are removed.
                    var lstInvoiceItemDetails = dcNorbetra.InvoiceItemDetails.Where(
                        iid => iid.nCallSheetUID == ( item.nCallSheetUID ?? KnownGuids.GuidNewRecord )
                            && ( iid.nInvoiceUID ?? KnownGuids.GuidNewRecord) == item.nInvoiceUID
                            && iid.lActive != 0 && iid.lDeleted == 0 ).ToList();

                    foreach( InvoiceItemDetail iid in lstInvoiceItemDetails )
                        iid.Delete( dcNorbetra );

                }

                var success = item.Delete( dcNorbetra );
                return Json( Helper.ProcessDeleteResult( success, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG" ) );
            }

        }
    }
}
