/*
 * Serves the endpoints that list, create, edit, delete and re-default the links between users and
 * facilities. Most lookups count a link as live only when lDeleted is 0 and lActive is nonzero.
 * CreateLink refuses a pair that already has a live link. Delete refuses to remove a user's only
 * facility. SetFacilityLinkAsDefault gives lDefault 1 to one link and 0 to the rest. CreateLink,
 * Delete and SetFacilityLinkAsDefault each record an audit reason under the acting user's UID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using bravator.Json;
using GuidHelper;
using bravator.Models;
using System.Web.Mvc;
using bravator.Helpers;

namespace bravator.Controllers
{  
    [Table(Name = "FacilityUserLinks")]
    public class FacilityUserLinkController : ControllerBase
    {
        public ActionResult Index()
        {
            // A permanent (301) redirect, so browsers may cache the move to List and skip this
            // action on later visits.
            return RedirectToActionPermanent("List");
        }

        public ActionResult Create()
        {
            return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult RetrieveUserFacilities(Guid id)
        {
            using (CymeToDataContext typedDataContext = new CymeToDataContext())
            {
                // The live links are loaded into a list so they can be pruned in memory once each
                // facility has been checked.
                List<FacilityUserLink> facilityUserLinks = typedDataContext.FacilityUserLink.Where(
                    x => x.nUserUID == id 
                    && x.lDeleted == 0 
                    && x.lActive != 0).ToList();

                var linksToRemove = new List<Guid>();
                
                foreach(var facility in facilityUserLinks)
                {
                    // Runs one query per link to confirm the facility is a customer, active and
                    // not deleted; a user with 5 links costs 5 extra round trips.
                    var isValid = typedDataContext.Facilities.Where(
                        f => f.nFacilityUID == facility.nFacilityUID
                            && f.lCustomer != 0 
                            && f.lActive != 0 
                            && f.lDeleted == 0).Any();

                    if (!isValid)
                        linksToRemove.Add(facility.nFacilityUID);
                }

                // Removal matches on facility UID, so every link to a failing facility is dropped,
                // duplicates included.
                facilityUserLinks.RemoveAll(x => linksToRemove.Contains(x.nFacilityUID));

                // Returns the surviving links as a JSON array, which is empty when none remain.
                return Json(facilityUserLinks);
            }
        }

        /// <summary>
        /// Create a link only if it doesn't exist
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult CreateLink(Guid nFacilityUID, Guid nUserUID)
        {
            // lookup an existing link
            using (var dc = new CymeToDataContext())
            {
                // Only live links count as existing, so a deleted or inactive link for the same
                // user and facility does not block a new row.
                var facilityUserLink = dc.FacilityUserLink.Where(ful => ful.nUserUID == nUserUID && ful.nFacilityUID == nFacilityUID && ful.lDeleted == 0 && ful.lActive != 0).FirstOrDefault();
                if (facilityUserLink != null)
                {
                    return Json(new SimpleAjaxResult(false, L.__("YOU_CANNOT_ADD_AN_EXISTING_RECORD_MSG")));
                }
                
                // A new link always starts as non-default; SetFacilityLinkAsDefault is what
                // changes lDefault later.
                var fl = new FacilityUserLink()
                {
                    nFacilityUID = nFacilityUID,
                    nUserUID = nUserUID,
                    lDefault = 0
                };

                // Inserts through the same data context dc, and the returned value is sent back to
                // the client as text.
                var result = fl.Insert(dc);

                // The audit reason carries the acting user's UID, not the UID of the user being
                // linked.
                AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "FacilityUserLink", "MET/TEAM");

                return Json(new SimpleAjaxResult(true, result.ToString()));
            }
        }

        //
        // POST: /Create/
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(FacilityUserLink submitted)
        {
            try
            {
                // On success the user moves to Edit for the new record; any exception re-renders
                // the Create view without a model, so entered values are lost.
                var newGuid = submitted.Insert();
                return RedirectToAction("Edit", new { id = newGuid });
            }
            catch
            {
                return View();
            }
        }

        //
        // GET: /Edit/1
        public ActionResult Edit(Guid id)
        {
            FacilityUserLink model = FacilityUserLink.Retrieve(id);
            return View(model);
        }

        //
        // POST: /Edit/5
        [HttpPost]
		[ValidateInput(false)]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {            
            var model = FacilityUserLink.Retrieve(id);            
            if (model == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            // Binds the posted form onto the stored record before validating. ValidateInput(false)
            // lets markup in the fields reach the model.
            UpdateModel(model, submitted);
            model.Validate(ModelState, null);

            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                model.Update();
            }
            catch (Exception ex)
            {
                // The failure is logged, and the client only receives a generic save error.
                LogError(ex, "");
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }
            return Json(new SimpleAjaxResult(true, L.__("FACILITYUSERLINK_SAVED_MSG")));
            }
            
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
             //check first if the user is assigned to at least one facility
            FacilityUserLink model = FacilityUserLink.Retrieve(id);
            if (model == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            NorbetraUser user = new NorbetraUser(bravator.Models.User.Retrieve(model.nUserUID)); 
            using (var dc = new CymeToDataContext())
            {
                // If the user's facility list holds exactly one entry and it is this link's
                // facility, deletion is refused. For example, a user linked only to A cannot lose
                // A, but a user linked to A and B can.
                var links = dc.spl_Facilities_GetFacilitiesForUser(user.nUserUID).ToList();
                if(links.Count == 1 && model.nFacilityUID.Equals(links.First().nFacilityUID))
                {
                     return Json(new SimpleAjaxResult(false, L.__("USER_MUST_BE_ASSIGNED_TO_AT_LEAST_ONE_FACILITY_MSG")));
                }
            }

            //deletion allowed
            model.nUpdateUserUID = bravator.Models.NorbetraUser.CurrentUser.nUserUID;
            // The acting user and that user's active facility are set on the model before Delete
            // is called.
            model.nUpdateFacilityUID = bravator.Models.NorbetraUser.CurrentUser.ActiveFacility;
            var  result = model.Delete();
            AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "FacilityUserLink", "MET/TEAM");
            return Json(new SimpleAjaxResult(true, result.ToString()));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public void SetFacilityLinkAsDefault(Guid nUserUID, Guid nFacilityUID)
        {
            using (CymeToDataContext typedDataContext = new CymeToDataContext())
            {
                // Loads every live link for the user so exactly one can be flagged as default.
                var Links = typedDataContext.FacilityUserLink.Where(ful => ful.lActive != 0 && ful.lDeleted == 0 && ful.nUserUID == nUserUID).ToList();
                foreach (FacilityUserLink link in Links)
                {
                    int linkValue = 0;
                    // The matching facility gets 1 and all others get 0. If nFacilityUID matches
                    // no live link, every link ends up as 0.
                    if (link.nFacilityUID == nFacilityUID)
                        linkValue = 1;

                    // Only rows whose flag changes are updated and audited. Moving the default
                    // from A to B across three links writes two rows and two audit reasons.
                    if (link.lDefault != linkValue)
                    {
                        link.lDefault = linkValue;
                        link.Update(typedDataContext);
                        AuditModel.UpdateReason(null, bravator.Models.NorbetraUser.CurrentUser.nUserUID, "FacilityUserLink", "MET/TEAM");
                    }                   
                }
            }

        }

		 public ActionResult Find()
		{
			 return View();
		}
    }
}
