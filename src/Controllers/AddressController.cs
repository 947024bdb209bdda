using System;
using System.Web;
using System.Web.Mvc;
using bravator.Json;
using bravator.Models;
using GuidHelper;
using bravator.Helpers;
using System.Data.Linq.Mapping;
using System.Web.Routing;
using System.Collections.Generic;

namespace bravator.Controllers
{
    [Table(Name = "Addresses")]
    public class AddressController : ControllerBase
    {

        /// <summary>
        /// GetAddress ajax call
        /// </summary>
        /// <param name="nFacilityUID">the facility uid</param>
        /// <param name="cType">the type of address 'BS' or 'SH'  billing or shipping</param>
        /// <returns>a json address that can be bound to the front end</returns>
        [AllowedModes(ModuleType.METTeam, ModuleType.METTeamCustomerPortal, ModuleType.METTeamExpress)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetAddress(Guid? nFacilityUID,string cType)
        {
            return Json(Address.GetAddress(nFacilityUID,cType));
        }

        /// <summary>
        /// ajax call to get an address string for MET/TEAM Light for a given address UID
        /// </summary>
        /// <param name="nAddressUID">the UID of the address</param>
        /// <returns>Json SimpleAjaxResult with Success and Error</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetAddressString(Guid nAddressUID)
        {

            Address address = Address.Retrieve(nAddressUID);

            if (address != null) return Json(new SimpleAjaxResult(true, address.ToAddressString()));
            else return Json(new SimpleAjaxResult(false, L.__("COULD_NOT_LOCATE_ADDRESS_MSG"))); // Could not locate address.
        }

        

        /// <summary>
        /// we've disbaled direct access to this table over the WEB, maeks it easier to manage
        /// </summary>
        /// <returns>redriect to find</returns>
        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }

        /// <summary>
        /// ajax call to retrieve an address json object
        /// </summary>
        /// <param name="id">primary key if the address we're retrieving</param>
        /// <returns>json address for passed primary key</returns>
        public JsonResult Retrieve(Guid id)
        {
            return Json(bravator.Models.Address.Retrieve(id));
        }

        /// <summary>
        /// display the crete screen for an address
        /// </summary>
        /// <returns>the addtess create view</returns>
        public ActionResult Create()
        {
            return View();
        }

        /// <summary>
        /// receives POST of create address screen
        /// </summary>
        /// <returns>returns json</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult Create(FormCollection submitted)
        {
            try
            {
                Address record = new Address();
                UpdateModel(record, submitted);
                using (var db = new CymeToDataContext())
                {
                    record.cType = LocaleHelper.GetDropdownKey(db, "Addresses", "cType", record.cType) ?? record.cType;    //... map the code, if we have one, else leave alone.
                }


                record.Validate(ModelState);

                if (!ModelState.IsValid) return Json(new ExtValidationError(ModelState));

                Guid newId = record.Insert();
                // store the update reason
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Addresses", "MET/TEAM");

                if (newId.IsExistingRecord()) return Json(new SimpleAjaxResult(true, newId.ToEnString()));

                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG"))); // Sorry, an error occurred. Please try again.
            }
            catch
            {
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
        }

        public ActionResult Edit(Guid id, Guid? nFacilityUID)
        {            
            Address a = Address.Retrieve(id);
            if(a == null)
            {
                a = new Address();
                a.lActive = 1;
            }
            a.nFacilityUID = nFacilityUID ?? a.nFacilityUID;
            return View(a);
        }

        [HttpPost]
        [ValidateInput(false)]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            if (id.IsNewRecord())
            {
                var newAddress = new Address();
                UpdateModel(newAddress, submitted);
                using (var db = new CymeToDataContext())
                {
                    newAddress.cType = LocaleHelper.GetDropdownKey(db, "Addresses", "cType", newAddress.cType) ?? newAddress.cType;    //... map the code, if we have one, else leave alone.
                }

                newAddress.Validate(ModelState);

                if (!ModelState.IsValid) return Json(new ExtValidationError(ModelState));

                var addnId = newAddress.Insert();

                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Addresses", "MET/TEAM");

                if (addnId.IsExistingRecord()) return Json(new SimpleAjaxResult(true, addnId.ToEnString()));

                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG"))); // Sorry, an error occurred. Please try again.
            }
            // else it's not a new record
                        
            Address record = Address.Retrieve(id);
            if (record == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            UpdateModel(record, submitted);
            using (var db = new CymeToDataContext())
            {
                record.cType = LocaleHelper.GetDropdownKey(db, "Addresses", "cType", record.cType) ?? record.cType;    //... map the code, if we have one, else leave alone.
            }

            record.Validate(ModelState);

            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                record.Update();
            }
            catch (Exception e)
            {
                LogError(e);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));	// An error occurred saving the data.
            }
            try
            {
                // store the update reason
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Addresses", "MET/TEAM");
            }
            catch { }

            return Json(new SimpleAjaxResult(true, record.nAddressUID.ToEnString()));
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            Address record = Address.Retrieve(id);
            return Json(DeleteModel(record, "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));
        }



        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }

            TempData["Controller"] = "Address";
            TempData["Context"] = "FindAddress";

            return RedirectToAction("Find", "Shared");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string GetFacilityName(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                var record = Models.Facility.Retrieve(id, db);

                return record.cFacilityName;
            }
        }
    }
}
