/*
 * Handles creating, editing, deleting and finding quick notes. The create and edit posts bind the
 * form, validate, save and answer with JSON. Find passes control to the shared find screen through
 * TempData. ListData serves paged rows limited to notes whose cControl is "ALL" or the requested
 * field, with optional filtering and sorting.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using bravator.Json;
using bravator.Models;

using System.Linq.Dynamic.Core;
using bravator.Helpers;
using System.Data.Linq.Mapping;
using GuidHelper;


namespace bravator.Controllers
{
	[Table(Name = "QuickNotes")]
	public class QuickNoteController : ControllerBase
	{
		// GET: /QuickNote/
		public ActionResult Index()
		{
			return RedirectToActionPermanent("List");
		}

		/// <summary>
		/// The new note takes cControl from the request and an active flag of -1, and ViewData
		/// marks the action as Insert.
		/// </summary>
		public ActionResult Create(string cControl = null)
		{
			QuickNote qn = new QuickNote();
			qn.cControl = cControl;
			qn.lActive = -1;
			ViewData["Action"] = "Insert";
			return View("Edit", qn);
		}
		/// <summary>
		/// A key that is not an existing record gets the retry message. Exceptions are logged and
		/// their message is appended to the generic error text.
		/// </summary>
		[HttpPost, ValidateAntiForgeryToken]
		public ActionResult Create(FormCollection submitted)
		{
			try
			{
				QuickNote qn = new QuickNote();
				UpdateModel(qn, submitted);
				qn.Validate(ModelState);

				if(!ModelState.IsValid)
				{
					return Json(new ExtValidationError(ModelState));
				}
				Guid newUID = qn.Insert();
				if (newUID.IsExistingRecord())
					return Json(new {success = true, id = newUID});
				return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
			}
			catch (Exception ex)
			{
				LogError(ex);
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG") + ex.Message));
			}
		}

		public ActionResult Edit(Guid id)
		{
			QuickNote qn = QuickNote.Retrieve(id);
			return View(qn);
		}
		/// <summary>
		/// Request validation is off for this post. A missing note returns the not-located message
		/// before any binding happens.
		/// </summary>
		[HttpPost, ValidateInput(false), ValidateAntiForgeryToken]
		public ActionResult Edit(Guid id, FormCollection submitted)
		{
			QuickNote qn = QuickNote.Retrieve(id);
			if (qn == null)
				return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
			UpdateModel(qn, submitted);
			qn.Validate(ModelState);

			if(!ModelState.IsValid)
			{
				return Json(new ExtValidationError(ModelState));
			}
			try
			{
				qn.Update();
			}
			catch (Exception ex)
			{
				LogError(ex);
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
			}
			return Json(new SimpleAjaxResult(true, L.__("QUICKNOTE_SAVED_MSG")));
		}
		[HttpPost, ValidateAntiForgeryToken]
		public ActionResult Delete(Guid id)
		{
			QuickNote qn = QuickNote.Retrieve(id);
			return Json(DeleteModel(qn,"RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));
		}

		/// <summary>
		/// On a remote instance the add button is disabled and persistFindScreenOnAdd is ignored.
		/// </summary>
		public ActionResult Find(bool persistFindScreenOnAdd = false)
		{
			if (NorbetraUser.CurrentUser.IsRemoteInstance())
				TempData["DisableAddButton"] = "true";
			else if (persistFindScreenOnAdd)
				TempData["PersistFindScreenOnAdd"] = "true";

			TempData["Controller"] = "QuickNote";
			TempData["Context"] = "FindQuickNotes";
			return RedirectToAction("Find", "Shared");
		}

		public ActionResult Select()
		{
			return View();
		}

		[AcceptVerbs(HttpVerbs.Post | HttpVerbs.Get)]
		public ActionResult ListData(string field, int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "",
			string sortColumn = "", string sortDirection = "", bool includeInactive = false)
		{
			// Filtering and sorting use dynamic LINQ with column names passed through
			// AsDbIdentifier, and the filter value is bound as parameter @0. Sorting needs both a
			// column and a direction. Any direction starting with "desc" in any case gives DESC,
			// so "Descending" sorts DESC and "up" sorts ASC. The total is counted after filtering
			// and before paging.
			IQueryable<QuickNote> QuickNotes = QuickNote.GetList(includeInactive).Where(r => r.cControl == "ALL" || r.cControl == field);
			if (!String.IsNullOrEmpty(filterColumn) && !String.IsNullOrEmpty(filterValue))
				QuickNotes = QuickNotes.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
			if (!String.IsNullOrEmpty(sortColumn) && !String.IsNullOrEmpty(sortDirection))
				QuickNotes = QuickNotes.OrderBy(sortColumn.AsDbIdentifier() + " " + (sortDirection.StartsWith("desc", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC"));
			var result = new { total = QuickNotes.Count(), root = QuickNotes.Paginate(recordStart, recordCount) };

			JsonResult json = Json(result, JsonRequestBehavior.AllowGet);
			return json;
		}
	}
}
