/*
 * Serves service type records to JSON-based screens: it creates, edits, deletes and lists them and
 * answers lookups by service name. The GET Create redirects to Edit with the new-record marker id,
 * and the POST Edit sends that id back to Create, so every insert goes through one path that also
 * sets the sort position. Both save paths normalise cServiceType through GetDropdownKey, keep the
 * submitted text when no key is found, and validate into ModelState before writing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using GuidHelper;

namespace bravator.Controllers
{
	[Table(Name = "ServiceTypes")]
	public class ServiceTypeController : ControllerBase
	{
		#region /ServiceType/Index
		public ActionResult Index()
		{
			return RedirectToActionPermanent("List");
		}
		#endregion

		#region /ServiceType/Create
		public ActionResult Create()
		{
			return RedirectToAction("Edit", new { id = KnownGuids.GuidNewRecord });
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public ActionResult Create(FormCollection submitted)
		{
			try
			{
				var record = new ServiceType();
				UpdateModel(record, submitted);

				using (var dataContext = new CymeToDataContext())
				{
					// The dropdown key replaces the submitted value only when the lookup returns
					// non-null, so free text that matches no key is stored as typed.
					record.cServiceType = dataContext.GetDropdownKey("ServiceTypes", "cServiceType", record.cServiceType) ?? record.cServiceType;
					// Places the new record after the current highest nOrder, for example an
					// existing maximum of 7 gives 8.
					record.nOrder = dataContext.ServiceTypes.Select(st => st).Max(x => x.nOrder) + 1;
				}

				// Validate reports problems into ModelState, and the check right after it stops
				// the insert when any were added.
				record.Validate(ModelState, null);

				if (!ModelState.IsValid)
				{
					return Json(new ExtValidationError(ModelState));
				}

				// Insert returns the new record's UID, which is sent back as the message of the
				// successful result.
				Guid id = record.Insert();
				return Json(new SimpleAjaxResult(true, id.ToString()));
			}
			catch (Exception e)
			{
				// A failure in binding, key lookup or insert is logged and answered with a
				// validation error built from whatever ModelState holds at that point.
				MTLogger.Log(e);
				return Json(new ExtValidationError(ModelState));
			}
		}
		#endregion

		#region /ServiceType/Edit
		public ActionResult Edit(Guid id)
		{
			// An unknown id or the new-record id falls back to an empty ServiceType, so the view
			// always receives a model.
			var record = ServiceType.Retrieve(id) ?? new ServiceType();
			return View(record);
		}

		[HttpPost]
		[ValidateInput(false)]
		[ValidateAntiForgeryToken]
		public ActionResult Edit(Guid id, FormCollection submitted)
		{
			// The new-record marker id from the GET Create lands here and is inserted rather than
			// updated.
			if (GuidHandler.IsNewRecord(id))
				return Create(submitted);

			var record = ServiceType.Retrieve(id);
			if (record == null)
				return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
			// Binding onto the retrieved record means fields absent from the form keep their
			// stored values.
			UpdateModel(record, submitted);
			using (var dc = new CymeToDataContext())
			{
				record.cServiceType = dc.GetDropdownKey("ServiceTypes", "cServiceType", record.cServiceType) ?? record.cServiceType;
			}

			record.Validate(ModelState, null);

			if (!ModelState.IsValid)
			{
				return Json(new ExtValidationError(ModelState));
			}

			// Only Update is guarded here; exceptions from binding or validation above are not
			// caught in this method.
			try
			{
				record.Update();
			}
			catch (Exception e)
			{
				LogError(e);
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
			}

			return Json(new SimpleAjaxResult(true, record.nServiceTypeUID.ToString()));
		}
		#endregion

		#region /ServiceType/GetServiceTypeGridData/{showInactive}
		/// <summary>
		/// Gets the ServiceType Grid Data
		/// </summary>
		/// <returns>
		/// Returns a Json result object containing the requested data.
		/// </returns>
		public JsonResult GetServiceTypeGridData(bool showInactive)
		{
			// The replacement value is "5" when inactive rows are wanted and "0" otherwise, and
			// the grid query runs with a 15000 timeout.
			var gridData = HtmlGridHelper.RenderGrid("FillGrdServiceTypes", null, new { timeout = 15000 }, new[] { (showInactive ? "5" : "0") });
			if(gridData == null)
				throw MTLogger.LogAndThrow(L.__("COULD_NOT_LOAD_GRID_DATA_ERRORMSG"));

			var showInactiveString = showInactive ? "1" : "0";
			// The checkbox state is saved as "1" or "0" only after the grid loaded, under the
			// frmServiceTypesSelect screen's ID_ShowInactive preference.
			UserPreference.SaveUserPreference("frmServiceTypesSelect", "ID_ShowInactive", "State", showInactiveString, showInactiveString);

			return Json(gridData.Store.Data);
		}
		#endregion

		#region /ServiceType/Delete/{id}
		/// <summary>
		/// Deletes a ServiceType
		/// </summary>
		[HttpPost]
		[ValidateAntiForgeryToken]
		public ActionResult Delete(Guid id)
		{
			var record = ServiceType.Retrieve(id);
			if (record == null)
				return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
			var result = record.Delete();
			return Json(Helper.ProcessDeleteResult(result, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG"));
		}
		#endregion

		#region /ServiceType/Select
		public ActionResult Select()
		{
			return View();
		}
		#endregion

		#region /ServiceType/Find
		public ActionResult Find(bool RecallOnly = false, bool persistFindScreenOnAdd = false)
		{
			// Remote instances always get the add button disabled, and the persist flag is set
			// only when the instance is not remote.
			if (NorbetraUser.CurrentUser.IsRemoteInstance())
			{
				TempData["DisableAddButton"] = "true";
			}
			else if (persistFindScreenOnAdd)
			{
				TempData["PersistFindScreenOnAdd"] = "true";
			}
			// These TempData values survive the redirect, and Shared Find copies them into
			// ViewData for the find view.
			TempData["Controller"] = "ServiceType";
			TempData["Context"] = "FindServiceTypes";
			TempData["RecallOnly"] = RecallOnly;
			return RedirectToAction("Find", "Shared");
		}
		#endregion

		#region /ServiceType/GetTypeProcedureDefaultUIDs
		[HttpPost]
		[ValidateAntiForgeryToken]
		public JsonResult GetTypeProcedureDefaultUIDs(string cCallSheetType, string nTypeUID)
		{
			using (var db = new CymeToDataContext())
			{
				// Takes the service type of the first active, non-deleted row whose name equals
				// cCallSheetType; null when none matches.
				var serviceType = db.ServiceTypes.Where(st => st.cServiceName == cCallSheetType && st.lDeleted == 0 && st.lActive != 0).Select(st => st.cServiceType).FirstOrDefault();
				// Get all the service names that share this service type.
				var subQuery = db.ServiceTypes.Where(h => h.cServiceType == serviceType).Select(h => h.cServiceName).ToArray();
				// nTypeUID is parsed with Guid.Parse, so a non-GUID string throws FormatException;
				// the array Contains restricts cMaintenanceType to the names found above.
				var result = db.TypeProcedureDefaults.Where(tpd => tpd.nTypeUID == Guid.Parse(nTypeUID) && tpd.lDeleted == 0 && tpd.lActive != 0 && subQuery.Contains(tpd.cMaintenanceType)).Select(tpd => tpd.nTypeProcedureDefaultUID).ToArray();
				return Json(result);
			}
		}
		#endregion

		#region /ServiceType/GetServiceTypeFromServiceName
		[HttpPost]
		[ValidateAntiForgeryToken]
		public JsonResult GetServiceTypeFromServiceName(string cServiceName)
		{
			// A blank name answers with an empty validation error and runs no query.
			if (!String.IsNullOrWhiteSpace(cServiceName))
			{
				using (var db = new CymeToDataContext())
				{
					// A name with no active match still gives a successful result, carrying a null
					// service type.
					var serviceType = db.ServiceTypes.Where(st => st.cServiceName == cServiceName && st.lDeleted == 0 && st.lActive != 0).Select(st => st.cServiceType).FirstOrDefault();
					return Json(new SimpleAjaxResult(true, serviceType));
				}
			}
			else
			{
				return Json(new ExtValidationError());
			}
		}
		#endregion
	}
}
