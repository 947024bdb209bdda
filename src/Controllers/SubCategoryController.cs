/*
 * Serves sub-category records to AJAX callers and views. Writes go through the SubCategory model's
 * Insert, Update and Delete, and outcomes come back as JSON result objects carrying localized
 * message keys. Create and Edit bind form values onto a model, run its Validate against
 * ModelState, and save only when no errors were recorded. ListData builds one query that is
 * narrowed to a category, then optionally filtered and sorted by caller-supplied column names,
 * counted, and paged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Web;
using System.Web.UI;
using System.Web.Mvc;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using GuidHelper;
using bravator.Helpers;
using bravator.Models;
using bravator.Json;

namespace bravator.Controllers
{
    [Table(Name = "SubCategory")]
    public class SubCategoryController : ControllerBase
    {
        #region Ajax Verbs
        [AcceptVerbs(HttpVerbs.Post)]
        [ValidateAntiForgeryToken]
        public JsonResult IsDuplicate(string name, Guid nCategoryUID)
        {
            using (CymeToDataContext dc = new CymeToDataContext())
            {
                // A null name and a null description both become the empty string before
                // comparing. Only active, non-deleted rows in the same category count as
                // duplicates.
                bool duplicate = dc.SubCategory.Where(w => (w.cDescription??String.Empty) == (name??String.Empty) && w.nCategoryUID == nCategoryUID && w.lActive != 0 && w.lDeleted == 0).Any();

                if (duplicate)
                {
                    return Json(new SimpleAjaxResult(true, Helpers.L.__("SUB_CATEGORY_NAME_HAS_ALREADY_BEEN_USED_MSG")));
                }
            }
            return Json(new SimpleAjaxResult(false, ""));
        }

        /// <summary>
        /// Unlike the POST actions here, this has no verb restriction or anti-forgery check.
        /// </summary>
        public JsonResult Retrieve(Guid id)
        {
            return Json(SubCategory.Retrieve(id));
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [ValidateAntiForgeryToken]
        public ActionResult Add(Guid CategoryID, string Name)
        {
            // Unlike Create, no Validate call runs before Insert, and the reply does not depend on
            // what Insert returns.
            var item = new SubCategory { nCategoryUID = CategoryID, cDescription = Name };
            item.Insert();
            return Json(new ExtValidationSuccess());
        }
        #endregion Ajax Verbs
    
        public ActionResult Index()
        {
            // A permanent redirect, so clients may cache the move to List.
            return RedirectToActionPermanent("List");
        }

        public ActionResult Create()
        {
            return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult Create(FormCollection submitted)
        {
            try
            {
                var item = new SubCategory();
                // Binding, validation and Insert all sit inside the try, so an exception from any
                // of them yields the same generic failure message.
                UpdateModel(item, submitted);
                item.Validate(ModelState);

                if (!ModelState.IsValid)
                {
                    return Json(new ExtValidationError(ModelState));
                }
                Guid retVal = item.Insert();
                // The new record's Guid is sent back as the message text on success.
                if (retVal.IsExistingRecord())
                    return Json(new SimpleAjaxResult(true, retVal.ToString()));
                return Json(new SimpleAjaxResult(false, Helpers.L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch
            {
                return Json(new SimpleAjaxResult(false, Helpers.L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
        }

        public ActionResult Edit(Guid id)
        {
            var item = SubCategory.Retrieve(id);
            return View(item);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            var item = SubCategory.Retrieve(id);
            if (item == null)
                return Json(new SimpleAjaxResult(false, Helpers.L.__("RECORD_NOT_LOCATED_MSG")));
            // Binding and validation run outside the try, so only exceptions from Update are
            // logged and turned into the save-error message.
            UpdateModel(item);
            item.Validate(ModelState);

            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }
            try
            {
                item.Update();
            }
            catch (Exception ex)
            {
                LogError(ex, "");
                return Json(new SimpleAjaxResult(false, Helpers.L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new SimpleAjaxResult(true, Helpers.L.__("SUB_CATEGORY_SAVED_MSG")));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            var item = SubCategory.Retrieve(id);
            if (item == null)
                return Json(new SimpleAjaxResult(false, Helpers.L.__("RECORD_NOT_LOCATED_MSG")));

            byte retVal = item.Delete();

            // A Delete result of 1 is treated as the record still supporting other records. Any
            // other value is returned to the client as the raw number.
            if (retVal == 1)
            {
                //show the error message
                var model = new ExtValidationError
                {
                    msg = Helpers.L.__("DELETE_RECORD_SUPPORTING_OTHER_RECORDS_SAVED_MSG")
                };

                return Json(model);
            }
            else
                return Json(retVal);
        }        

        public ActionResult Find()
        {
            return View();
        }

        public ActionResult Select()
        {
            return View();
        }

        public ActionResult List()
        {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult ListData(Guid categoryID, int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {            
            // Every later step refines this query, so the category and not-deleted conditions
            // always apply.
            var list = SubCategory.GetList(includeInactive).Where(r => r.nCategoryUID == categoryID && r.lDeleted == 0);

            if (!String.IsNullOrEmpty(filterColumn) && !String.IsNullOrEmpty(filterValue))
                list = list.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);

            if (!String.IsNullOrEmpty(sortColumn) && !String.IsNullOrEmpty(sortDirection))
            {
                // Any direction other than "desc" in any casing, such as "DESC " or "up", sorts
                // ascending.
                string direction = sortDirection.Trim().Equals("desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
                list = list.OrderBy(sortColumn.AsDbIdentifier() + " " + direction);
            }

            // Count runs before paging, so recordCount is the total number of matching rows. With
            // the defaults, for example, a total of 40 is reported while list holds the page
            // Paginate takes from 0 and 25.
            var foo = new { recordCount = list.Count(), list = list.Paginate(recordStart, recordCount) };

            // AllowGet is needed because this action also accepts GET, which MVC's Json result
            // otherwise refuses.
            var jr = Json(foo, JsonRequestBehavior.AllowGet);

            return jr;
        }
    }
}
