/*
 * Sets which technician a call sheet belongs to, either for a whole set at once or for a single
 * call sheet. It also supplies the technician grid and each technician's call sheet grid as JSON
 * strings. The bulk assignment runs in two passes inside one data context. The first pass clears
 * the technician from that user's active call sheets that are not in the submitted set. The second
 * assigns the technician to every active call sheet in the set, and each change writes an audit
 * entry.
 */
using GuidHelper;
using Newtonsoft.Json;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace bravator.Controllers
{
    public class TechAssignController : ControllerBase
    {
        public ActionResult Index()
        {
            // The redirect is permanent (301), so clients may cache the move from Index to List.
            return RedirectToActionPermanent("List");
        }

        public ActionResult Edit()
        {
            CallSheet model = new CallSheet();
            // A new call sheet starts with the signed-in user as its assigned technician.
            model.nAssignedTechUID = NorbetraUser.CurrentUser.nUserUID;

            return View(model);
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult AssignCallSheets(Guid[] ids, Guid nUserUID)
        {

            using (CymeToDataContext NorbetraDB = new CymeToDataContext())
            {
                #region Remove assigned on the currently uid opreator

                // Unassigned rows have a null technician, and the coalesce gives them
                // KnownGuids.GuidNewRecord, so they match only if nUserUID equals that value;
                // deleted or inactive rows are skipped.
                var lstcallsheetfromtool = NorbetraDB.CallSheets.Where(w => ((w.nAssignedTechUID ?? GuidHelper.KnownGuids.GuidNewRecord) == nUserUID) && w.lActive != 0 && w.lDeleted == 0).ToList();


                foreach (CallSheet cSheet in lstcallsheetfromtool)
                {
                    // Call sheets that are still in the submitted set keep their technician, while
                    // a null ids array unassigns all of this user's call sheets.
                    if (ids != null && ids.Contains(cSheet.nCallSheetUID))
                        continue;

                    cSheet.nAssignedTechUID = null;
                    cSheet.Update(NorbetraDB);
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");



                }
                #endregion

                //assign callsheet on grid.
                if (ids != null)
                {
                    // Example: the user held A and B and ids is [B, C]. The first pass cleared A,
                    // and this pass sets B and C. The user now holds exactly the submitted active
                    // sheets, and C is taken from whoever held it.
                    var callDatasource = NorbetraDB.CallSheets.Where(w => ids.Contains(w.nCallSheetUID) && w.lActive != 0 && w.lDeleted == 0).ToList();
                    foreach (CallSheet cSheet in callDatasource)
                    {
                        cSheet.nAssignedTechUID = nUserUID;
                        cSheet.Update(NorbetraDB);
                        AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");
                    }
                }


            } // Always dispose the NORBETRA data context

            // Success is returned regardless of how many rows changed; ids that match no active
            // call sheet change nothing but still report success.
            JsonResult jsonReturn = Json(new SimpleAjaxResult(true, L.__("SUCCESSFULLY_ASSIGNED_CALLSHEET_RECORDS")));

            return jsonReturn;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult AssignWorkOrder(Guid nCallSheetUID, Guid? nUseruID)
        {

            using (new CymeToDataContext())// Always dispose the NORBETRA Data Context
            {
                CallSheet cSheet = CallSheet.Retrieve(nCallSheetUID);
                //just assigned the tech selected to the callsheet
                cSheet.nAssignedTechUID = nUseruID;
                cSheet.Update();
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");

            }

            JsonResult jsonReturn = Json(new SimpleAjaxResult(true, L.__("SUCCESSFULLY_ASSIGNED_CALLSHEET_RECORDS")));

            return jsonReturn;
        }
        #region Callsheet/DUT Methods
        /// <summary>
        /// Renders the technician's call sheet grid and returns its data as JSON
        /// </summary>
        /// <param name="nUserUID">Technician unique id</param>
        /// <returns>Call sheets assigned to the technician</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string LoadAssignedTechGrid(Guid nUserUID)
        {

            // The second argument is an empty string, and the large page size fits any result set
            // up to 1500000 rows on a single page; a null render result is returned to the caller
            // as null.
            var firstFill = HtmlGridHelper.RenderGrid("FillTechCallsheets", null, new { pagesize = 1500000, IsHistory = false }, new string[] { nUserUID.ToString(), "" });
            if (firstFill == null) return null;
            return firstFill.Store.Data.ToJSON();

        }

        /// <summary>
        /// Renders the technician grid and returns its data as JSON
        /// </summary>
        /// <returns>List of technicians</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string LoadTechGrid()
        {

            var firstFill = HtmlGridHelper.RenderGrid("FillgrdTechs", null, new { pagesize = 1500000, IsHistory = false }, new string[] { "" });
            if (firstFill == null) return null;
            return firstFill.Store.Data.ToJSON();

        }


        /// <summary>
        /// HttpPost of the input form
        /// </summary>
        /// <param name="id"></param>
        /// <param name="submitted"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateInput(false)]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            return null;

        }

        #endregion
    }
}
