/*
 * Edits the standard link of a call sheet. The GET action shows the link. The POST action binds
 * and validates the form, refreshes the link's maintenance dates and last standard call sheet
 * through CallSheetHelper, saves the link and reports how many active result links reference it.
 * The POST work uses one data context, so the load, the update and the count all share it.
 */
using GuidHelper;
using bravator.Json;
using bravator.Models;
using System;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Mvc;
using System.Web.UI;

namespace bravator.Controllers
{
    [Table(Name = "CallSheetStandardLink")]
    public class CallSheetStandardLinkController : ControllerBase
    {
        //
        // GET: /CallSheetStandardLink/Edit/5
        public ActionResult Edit(Guid id)
        {
            CallSheetStandardLink model = CallSheetStandardLink.Retrieve(id);
            return View(model);
        }

        /// <summary>
        /// Request validation is turned off for this action, so form values containing markup still
        /// reach model binding.
        /// </summary>
        [HttpPost]
        [ValidateInput(false)]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            using (CymeToDataContext _DataContext = new CymeToDataContext())
            {
                int updatedCount = 0;
                var model = CallSheetStandardLink.Retrieve(id, _DataContext);
                if (model == null)
                    return Json(new SimpleAjaxResult(false, Helpers.L.__("RECORD_NOT_LOCATED_MSG")));
                // Form values are bound onto the loaded record before validation. Any ModelState
                // error returns the validation errors without saving.
                UpdateModel(model, submitted);
                model.Validate(ModelState);
                if (!ModelState.IsValid)
                    return Json(new ExtValidationError(ModelState));

                try
                {
                    DateTime? nextServiceDate = null;
                    DateTime? serviceDate = null;
                    Guid? serviceAnalysisUID = null;

                    // The helper fills the service date, next due date and service analysis id by
                    // ref, based on the link's asset and call sheet, and a false return stops the
                    // save. A null asset or call sheet id throws here and ends in the catch below,
                    // which logs it.
                    if (!bravator.Helpers.CallSheetHelper.GetStandardServiceAndDueDate(_DataContext, model.nAssetUID.Value, model.nCallSheetUID.Value, ref serviceDate, ref nextServiceDate, ref serviceAnalysisUID))
                        return Json(new SimpleAjaxResult(false, bravator.Helpers.L.__("AN_ERROR_SAVING_THE_DAT_MSG")));

                    model.tMaintDate = serviceDate;
                    model.tMaintNextDate = nextServiceDate;
                    model.nLastStandardCallSheetUID = serviceAnalysisUID;

                    model.Update(_DataContext);

                    // Counts active, non-deleted result links that reference this link. With 3
                    // such rows, the reply is the CSSL_REPLACED_MSG text followed by 3.
                    updatedCount = _DataContext.CallSheetResultStandardLink.Where(crssl => crssl.nCallSheetStandardLinkUID == model.nCallSheetStandardLinkUID && crssl.lActive != 0 && crssl.lDeleted == 0).Count();
                }
                catch (Exception ex)
                {
                    LogError(ex);
                    return Json(new SimpleAjaxResult(false, bravator.Helpers.L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
                }

                return Json(new SimpleAjaxResult(true, String.Format("{0} {1}", bravator.Helpers.L.__("CSSL_REPLACED_MSG"), updatedCount)));
            }
        }
    }
}
