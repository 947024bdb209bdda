/*
 * Manages category records, each with a type and a description, through JSON and view actions.
 * IsDuplicate looks for an active, undeleted category with the same description and type; Add and
 * Create validate and insert; Edit and Delete work on one retrieved record. ListData narrows
 * categories to one type, applies an optional column Contains filter and sort, and returns the
 * filtered total with one page of rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using System.Data.Linq.Mapping;
using GuidHelper;

namespace bravator.Controllers
{
    [Table(Name = "Category")]
    public class CategoryController : ControllerBase
    {
        #region HTTPPost-Methods

        [ValidateAntiForgeryToken]
        [HttpPost]
        public JsonResult IsDuplicate(string name, string type)
        {
            using (var db = new CymeToDataContext())
            {
                // A null name and a null description both compare as empty, so a null name matches
                // a category whose description is null or empty; type is compared exactly.
                var isDuplicate = db.Category.Where(w => ((w.cDescription ?? string.Empty) == (name ?? string.Empty)) && (w.cType == type) && (w.lActive != 0) && (w.lDeleted == 0)).Any();
                if (isDuplicate)
                {
                    // Here success true means a duplicate was found; false with an empty message
                    // means the name is free.
                    return Json(new SimpleAjaxResult(true, L.__("CATEGORYNAME_ALREADY_USED_MSG")));
                }
            }

            return Json(new SimpleAjaxResult(false, string.Empty));
        }

        #endregion

        #region Actions

        /// <summary>
        /// Index Redirect
        /// </summary>
        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }

        /// <summary>
        /// Takes type and name from the request, validates and inserts without checking the
        /// returned id or catching errors, unlike Create.
        /// </summary>
        public ActionResult Add(string Type, string Name)
        {

            var obj = new Category();
            obj.cType = Type;
            obj.cDescription = Name;

            obj.Validate(ModelState);

            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            obj.Insert();

            return Json(new ExtValidationSuccess());
        }


        /// <summary>
        /// Create GET
        /// </summary>
        public ActionResult Create()
        {
            return View();
        }




        /// <summary>
        /// Create POST
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult Create(FormCollection submitted)
        {
            try
            {
                var obj = new Category();
                UpdateModel(obj, submitted);
                obj.Validate(ModelState);

                if (!ModelState.IsValid) return Json(new ExtValidationError(ModelState));

                // The new id is sent back as the message text when IsExistingRecord accepts it.
                var ID = obj.Insert();

                return GuidHandler.IsExistingRecord(ID) ? Json(new SimpleAjaxResult(true, ID.ToString())) : Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch
            {
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
        }


        /// <summary>
        /// Retrieve GET
        /// </summary>
        public JsonResult Retrieve(Guid id)
        {
            return Json(Category.Retrieve(id));
        }

        /// <summary>
        /// Edit GET
        /// </summary>
        public ActionResult Edit(Guid id)
        {
            var obj = Category.Retrieve(id);
            return View(obj);
        }


        /// <summary>
        /// Edit POST
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            var obj = Category.Retrieve(id);
            if (obj == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            // This overload binds from the controller's value providers, not from the submitted
            // collection.
            UpdateModel(obj);
            obj.Validate(ModelState);

            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                obj.Update();
            }
            catch (Exception eHandled)
            {
                LogError(eHandled);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new SimpleAjaxResult(true, L.__("CATEGORY_SAVED_MSG")));
        }


        /// <summary>
        /// Delete POST
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            var obj = Category.Retrieve(id);
            if (obj == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            // Delete returns a number: 1 is reported as the record supporting other records, and
            // any other value goes back as deleted with success true.
            var result = obj.Delete();

            if (result == 1)
                return Json(new ExtValidationError { msg = L.__("DELETE_RECORD_SUPPORTING_OTHER_RECORDS_SAVED_MSG") });
            else
                return Json(new { success = true, deleted = result });
        }

        public ActionResult Find()
        {
            return View("List");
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
        public ActionResult ListData(string type, int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {
            // Rows come from GetList, with includeInactive passed through, and are narrowed to the
            // type before any user filter.
            var source = Category.GetList(includeInactive).Where(r => r.cType == type);

            if (!String.IsNullOrEmpty(filterColumn) && !String.IsNullOrEmpty(filterValue))
                source = source.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);

            if (!String.IsNullOrEmpty(sortColumn) && !String.IsNullOrEmpty(sortDirection))
            {
                var direction = sortDirection.Trim();
                // Only "desc" or "descending", in any case and after trimming, sorts downward; any
                // other non-empty direction sorts ascending. Example: " DESC " trims to "DESC" and
                // sorts descending, "down" sorts ascending.
                var descending = string.Equals(direction, "desc", StringComparison.OrdinalIgnoreCase) || string.Equals(direction, "descending", StringComparison.OrdinalIgnoreCase);
                source = source.OrderBy(sortColumn.AsDbIdentifier() + (descending ? " descending" : " ascending"));
            }

            // TotalRecords counts all filtered rows, not just the returned page.
            var data = new
            {
                TotalRecords = source.Count(),
                Records = source.Paginate(recordStart, recordCount)
            };

            // AllowGet is required because the action also answers GET.
            return Json(data, JsonRequestBehavior.AllowGet);
        }


        #endregion
    }
}
