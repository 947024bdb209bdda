/*
 * Manages link records that tie a contact to a facility. CreateLink and DeleteLink look up the
 * pair among active, non-deleted links and use the same data context for the insert or delete,
 * while Delete works on a single link by its own ID.
 */
#region Using Directives

using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using L = bravator.Helpers.L;
using System;

#endregion

namespace bravator.Controllers
{
    [Table(Name = "FacilityContactLinks")]
    public class FacilityContactLinkController : ControllerBase
    {
        /// <summary>
        /// Creates a link between a contact and a facility.
        /// </summary>
        /// <param name="nContactUID"></param>
        /// <param name="nFacilityUID"></param>
        /// <returns></returns>
        public JsonResult CreateLink(Guid nContactUID, Guid nFacilityUID)
        {
            // A duplicate is refused only when an active, non-deleted link for the same pair
            // exists; inactive or deleted links do not block a new one.
            using (var context = new CymeToDataContext())
            {
                var link = context.FacilityContactLink.Where(fcl => 
                        fcl.nContactUID == nContactUID && 
                        fcl.nFacilityUID == nFacilityUID &&
                        fcl.lActive != 0 && 
                        fcl.lDeleted == 0)
                    .FirstOrDefault();

                if (link != null)
                {
                    return Json(new SimpleAjaxResult(false, L.__("YOU_CANNOT_ADD_AN_EXISTING_RECORD_MSG")));
                }

                // New links start active, and the result of Insert is passed through
                // Helper.ToEnString and returned as the message.
                link = new FacilityContactLink() { nContactUID = nContactUID, nFacilityUID = nFacilityUID, lActive = 1 };

                return Json(new SimpleAjaxResult(true, Helper.ToEnString(link.Insert(context))));
            }
        }

        /// <summary>
        /// Removes a link between a contact and a facility.
        /// </summary>
        /// <param name="nContactUID"></param>
        /// <param name="nFacilityUID"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult DeleteLink(Guid nContactUID, Guid nFacilityUID)
        {
            using (var context = new CymeToDataContext())
            {
                var link = context.FacilityContactLink.Where(fcl => 
                    fcl.nContactUID == nContactUID && 
                    fcl.nFacilityUID == nFacilityUID &&                  
                    fcl.lActive != 0 && 
                    fcl.lDeleted == 0)
                    .FirstOrDefault();

                // If the pair has no active link, the reply is not found; otherwise
                // Helper.ProcessDeleteResult turns the delete result into the reply, using the
                // referencing-data message key.
                if (link != null)
                {
                    return Json(Helper.ProcessDeleteResult(link.Delete(context), "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG"));
                }

                return Json(new SimpleAjaxResult(false, L.__("ERROR_RECORD_NOT_FOUND_PLEASE_TRY_AGAIN_MSG")));
            }
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            FacilityContactLink toDelete = FacilityContactLink.Retrieve(id);
            if (toDelete == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            // Unlike DeleteLink, this returns the raw byte code from Delete without mapping it, so
            // the client must interpret it.
            byte r = toDelete.Delete();

            return Json(new { result = r });

        }
    }
}
