/*
 * Serves the technician's My Work page: labor data within a date range, the call-sheet grid for a
 * user, Crystal report rendering of either, and per-user column choices. Column choices are
 * UserPreference rows keyed by form, call-sheet control and the Field property. GetWOFieldList
 * merges them with the grid context's column definitions, and RetrieveCallSheetGrid uses that list
 * to cut each call-sheet record down to the chosen fields. UpdateUserPreference writes those rows
 * and DeleteUserPreferences soft-deletes them. Client dates are converted to UTC before filtering,
 * and the thread culture is switched between user and default around filter building and
 * rendering.
 */
using bravator.Json;
using bravator.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using bravator.Helpers;
using Newtonsoft.Json;
using System.Threading;
using bravator.Localization;
using CrystalDecisions.Shared;
using System.Web;
using Fluke.Calibration.Logger;

namespace bravator.Controllers
{
	/// <summary>
	/// Controller that handles My Work page functions.
	/// </summary>
	public class MyWorkController : ControllerBase
	{
        #region Private Constants

        /// <summary>
        /// Context name for the call-sheet grid and report. It is also the cControl value of the
        /// column preference rows.
        /// </summary>
        private const string cstTechCallSheetsContext = "FillTechCallSheets";
		/// <summary>
		/// Context name for labor entries, which are filtered on tStartTime.
		/// </summary>
		private const string cstTechLaborContext = "FillgrdLabor";
        /// <summary>
        /// This cForm value, together with the call-sheet context and the Field property,
        /// identifies a My Work column preference row.
        /// </summary>
        private const string cstMyWorkForm = "frmMyWork";
        private const string cstField = "Field";


        #endregion

        /// <summary>
        /// (Controller action) Redirects to the List method.
        /// </summary>
        /// <returns></returns>
		public ActionResult Index()
		{
			return RedirectToActionPermanent("List");
		}

        /// <summary>
        /// (Controller action) Retrieves the page with a new call sheet for the current user.
        /// </summary>
        /// <param name="id">Not used.</param>
        /// <returns></returns>
		public ActionResult Edit(Guid? id = null)
		{
            // The id is ignored: every request gets an unsaved call sheet assigned to the current
            // user as technician.
            bravator.Models.CallSheet callSheet = new bravator.Models.CallSheet();
			callSheet.nTechnicianUID = bravator.Models.NorbetraUser.CurrentUser.nUserUID;

			return View(callSheet);
		}
		
		/// <summary>
		/// (Controller action) Gets the My Work grid data.
		/// </summary>
        /// <param name="nUserUID">The user UID</param>
        /// <param name="tStartDate">The start date.</param>
        /// <param name="tEndDate">The end date.</param>
        /// <returns>JSON</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
		public string RetrieveWorkGrid(Guid nUserUID, DateTime tStartDate, DateTime tEndDate)
		{
            // convert input to UTC
            tStartDate = tStartDate.ToUniversalTime();
            // ToUniversalTime treats a date of unspecified kind as local time.
            tEndDate = tEndDate.ToUniversalTime();
            
            // A start later than the end gives a positive tick difference and an error result.
            // Equal dates pass, but the strict > and < filters then match no rows.
            if (tStartDate.Subtract(tEndDate).Ticks > 0)
				return (new SimpleAjaxResult(false, L.__("THE_END_DATE_MUST_BE_AFTER_THE_START_DATE"))).ToJSON();

            // Only the store data is serialized, and the grid's column metadata is dropped.
            return getWorkGrid(nUserUID, tStartDate, tEndDate).Store.Data.ToJSON();
		}

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult RetrieveCallSheetGrid(Guid nUserUID)
        {
            // The user id fills the first grid parameter and the second is empty. The 1,500,000
            // page size with filtering off asks for the whole list in one page.
            ExtGridPanel callSheetGrid = HtmlGridHelper.RenderGrid(cstTechCallSheetsContext, null, new { pageSize = 1500000, filtered = false }, new string[] { nUserUID.ToString(), string.Empty});

            // A missing store or missing records give a null result instead of an error.
            if (callSheetGrid?.Store == null) return null;

            GridPageData gridData = callSheetGrid.Store.Data as GridPageData;
            List<object> records = gridData?.records?.ToList();
            if (records == null) return null;

            List<object> woFields = GetWOFieldList(false);
            List<Dictionary<string, object>> dynamicRecords = new List<Dictionary<string, object>>();
            List<object> fields = new List<object>();

            // These store fields are matched by their string form containing the name, so the
            // call-sheet key and assigned-technician fields come first when present.
            object assigned = callSheetGrid.Store.Fields.FirstOrDefault(x => x.ToString().Contains("nCallSheetUID"));
            if (assigned != null)
                fields.Add(assigned);

            assigned = callSheetGrid.Store.Fields.FirstOrDefault(x => x.ToString().Contains("nAssignedTechUID"));
            if (assigned != null)
                fields.Add(assigned);

            // Add the store fields of the columns chosen for My Work
            foreach (object woField in woFields)
            {
                // Each chosen field is located through the first column whose Unaliased expression
                // contains its name. That column's DataIndex then picks the store field by
                // case-insensitive name.
                string fieldName = woField.GetPropertyValueByName("fieldName").ToString();
                foreach (object column in callSheetGrid.ColumnModel.Columns)
                {
                    string unaliased = column.GetPropertyValueByName("Unaliased")?.ToString();
                    if (unaliased == null)
                        continue;

                    string dataIndex = column.GetPropertyValueByName("DataIndex").ToString();
                    if (unaliased.Contains(fieldName))
                    {
                        assigned = callSheetGrid.Store.Fields.FirstOrDefault(x => x.GetPropertyValueByName("name").ToString().Equals(dataIndex, StringComparison.CurrentCultureIgnoreCase));
                        if (assigned != null)
                            fields.Add(assigned);
                        // Only the first matching column counts, even when no store field matched
                        // its DataIndex.
                        break;
                    }
                }
            }

            // Each record keeps only the selected fields, looked up by case-insensitive key. A key
            // already added is not added twice.
            foreach (Dictionary<string, object> item in records)
            {
                Dictionary<string, object> inRecord = new Dictionary<string, object>();
                foreach (var property in fields)
                {
                    string propName = property.GetPropertyValueByName("name").ToString();
                    KeyValuePair<string, object> foundProperty = item.FirstOrDefault(x => x.Key.Equals(propName, StringComparison.CurrentCultureIgnoreCase));
                    if (!inRecord.ContainsKey(foundProperty.Key))
                        inRecord.Add(foundProperty.Key, foundProperty.Value);
                }
                dynamicRecords.Add(inRecord);
            }

            // totalCount is the number of projected records, which is the number of rows returned.
            GridPageData paged = new GridPageData() { totalCount = dynamicRecords.Count, records = dynamicRecords };
            // Columns lists the field names in the same order as Fields.
            return Json(new 
            { 
                Data = paged,
                Fields = fields,
                Columns = fields.Select(x=> x.GetPropertyValueByName("name")).ToArray()
            });
        }

		public void RenderReport(Guid nUserUID, DateTime tStartDate, DateTime tEndDate, string context, string reportName, float utcOffsetInHours, Dictionary<string, string> parameters = null)
        {
			// The user culture is active while the filter values are built, so DateTime.ToString
			// formats them the user's way.
			Thread.CurrentThread.CurrentCulture = LocalizationService.GetUserCulture();
			CrystalController cc = new CrystalController();
			IReportDocument reportDocument = null;
			string fileName = string.Empty;
			string reportType = string.Empty;
			
			// reportType comes from the query string, not from the action parameters. Export
			// chooses an .xls file name, and anything else a .pdf.
			if (Request.QueryString["reportType"] != null)
				reportType = Request.QueryString["reportType"].ToString();

            // convert input to UTC
            tStartDate = tStartDate.ToUniversalTime();
            tEndDate = tEndDate.ToUniversalTime();

            switch (context)
            {
				case cstTechLaborContext:
                    // The bounds are strict: only entries with tStartTime after the start and
                    // before the end are included.
                    DataFilter[] filter = new DataFilter[]
				    {
					    new DataFilter
					    {
						    Column = "tStartTime",
						    Operation = ">",
						    Value = tStartDate.ToString()
					    },
					    new DataFilter
					    {
						    Column = "tStartTime",
						    Operation = "<",
						    Value = tEndDate.ToString()
					    },
				    };
				
				    if (reportType == "Export")
				    {
					    fileName = "Labor.xls";
				    }
				    else
				    {
					    fileName = "Labor.pdf";
				    }
				    // The culture is reset to the default before the labor report renders. The
				    // call-sheet branch keeps the user culture.
				    Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();
					// For labor the user id is the second report parameter. For call sheets it is
					// the first.
					reportDocument = cc.RenderSQLReport(reportName, context, new string[]{string.Empty, nUserUID.ToEnString()}, parameters, fileName, false, Response, filter);					
					break;
				case cstTechCallSheetsContext:
                    if (reportType == "Export")
                    {
                        fileName = "MyWork.xls";
                    }
                    else
                    {
                        fileName = "MyWork.pdf";
                    }

                    reportDocument = cc.RenderSQLReport(reportName, context, new string[]{nUserUID.ToEnString(), string.Empty}, parameters, fileName, false, Response);
                    break;
            }
			
			// The document is written to the current HTTP response in the format named by
			// reportType.
			CrystalHelper.RenderToOutputStream(System.Web.HttpContext.Current.Response, reportDocument, reportType);
        }


        /// <summary>
        /// (Controller action) Retrieves the grid of column options.
        /// </summary>
        /// <returns></returns>
        public ActionResult ColumnSelect()
        {
            return View();
        }

        /// <summary>
        /// (Controller action) Returns a list of assigned column information.
        /// </summary>
        /// <param name="showInactive">If set to <c>true</c> [show all available columns].</param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string GetWOFields(bool showInactive)
        {
            // The list is wrapped as an object with a single data property and serialized to JSON.
            var data = GetWOFieldList(showInactive);
            var result = new { data };

            return result.ToJSON();
        }

        /// <summary>
        /// (Controller action) Deletes all user field preferences and resorts to the defaults.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult DeleteUserPreferences()
        {
            // This block of code gets the existing result and updates the records that are returned
            using (CymeToDataContext ctx = new CymeToDataContext())
            {
                // Only the current user's active, non-deleted preferences for this form, control
                // and property match. A null form, control or property compares as an empty
                // string.
                var oldSettings = ctx.UserPreferences.Where(pref => ((pref.cForm ?? string.Empty) == cstMyWorkForm && (pref.cControl ?? string.Empty) == cstTechCallSheetsContext && (pref.cProperty ?? string.Empty) == cstField && pref.lActive != 0 && pref.lDeleted == 0 && (pref.nUserUID == NorbetraUser.CurrentUser.nUserUID))).ToList();
                foreach (var pref in oldSettings)
                {
                    // Each row is soft-deleted and saved in one context. With no active
                    // preferences left, GetWOFieldList returns the default columns.
                    pref.lDeleted = -1;
                    pref.Update(ctx);
                }
            }

            return Json(new SimpleAjaxResult(true, string.Empty));
        }

        /// <summary>
        /// (Controller action) Changes the user preference to include the field or remove it and resorts it in the column list.
        /// </summary>
        /// <param name="field">The field being updated.</param>
        /// <param name="select">if a field is to be selected (1) or not (0).</param>
        /// <param name="nContextElementUID">The unique identifier of the context element.</param>
        /// <param name="nOrder">The position of the column.</param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult UpdateUserPreference(string field, int select, Guid? nContextElementUID, int nOrder)
        {
            Guid userUID = NorbetraUser.CurrentUser.nUserUID;

            // This block of code gets the existing result and updates the records that are returned
            using (CymeToDataContext ctx = new CymeToDataContext())
            {
                // This matches the same set as GetWOFieldList plus an exact cValue. A row saved
                // with select 0 becomes inactive and is not found by later calls, so selecting
                // that field again inserts a new row.
                UserPreference existingPref = ctx.UserPreferences.Where(pref => ((pref.cForm ?? string.Empty) == cstMyWorkForm && (pref.cControl ?? string.Empty) == cstTechCallSheetsContext && (pref.cProperty ?? string.Empty) == cstField && pref.cValue == field && pref.lActive != 0 && pref.lDeleted == 0 && (pref.nUserUID == userUID))).FirstOrDefault();

                if (nContextElementUID == null)
                {
                    // When the client sends no element id, it is taken from the definition column
                    // whose cValue equals the field, ignoring case. If none matches, it stays
                    // null.
                    var column = GridHelper.GetUCIGridByContext(cstTechCallSheetsContext).FirstOrDefault(x => x.cValue.Equals(field, StringComparison.CurrentCultureIgnoreCase));
                    nContextElementUID = column?.nContextElementUID;
                }

                if (existingPref == null)
                {
                    existingPref = new UserPreference()
                    {
                        cForm = cstMyWorkForm,
                        cControl = cstTechCallSheetsContext,
                        cProperty = cstField,
                        nUserUID = userUID,
                        nOrder = nOrder,
                        lActive = select,
                        cValue = field
                    };
                    // A null element id is never written, so an update keeps the row's existing
                    // nContextElementUID.
                    if (nContextElementUID != null)
                        existingPref.nContextElementUID = nContextElementUID;

                    existingPref.Insert(ctx);
                }
                else
                {
                    existingPref.lActive = select;
                    existingPref.nOrder = nOrder;
                    existingPref.cValue = field;
                    if (nContextElementUID != null)
                        existingPref.nContextElementUID = nContextElementUID;

                    existingPref.Update(ctx);
                }
            }

            return Json(new SimpleAjaxResult(true, string.Empty));
        }

        #region Private Methods
        
		private ExtGridPanel getWorkGrid(Guid nUserUID, DateTime tStartDate, DateTime tEndDate)
		{
			// This is the same start-after-end guard as RetrieveWorkGrid, but here it returns null
			// instead of an error result.
			if (tStartDate.Subtract(tEndDate).Ticks > 0)
				return null;

            // Filter dates are formatted under the user's culture, then the culture is set back to
            // the default before the grid query runs.
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetUserCulture();

            DataFilter[] filter = new DataFilter[]
            {
				new DataFilter
				{
					Column = "tStartTime",
					Operation = ">",
					Value = tStartDate.ToString()
				},
                new DataFilter
                {
                    Column = "tStartTime",
                    Operation = "<",
                    Value = tEndDate.ToString()
                },
            };

            // Null members of the filters are left out of the JSON.
            string filterJSON = JsonConvert.SerializeObject(filter, Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });

            Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();

            // For labor the first grid parameter is empty and the user id is the second, the
            // reverse of the call-sheet grid.
            ExtGridPanel retGrid = HtmlGridHelper.RenderGrid(cstTechLaborContext, filterJSON, new { pageSize = 1500000, filtered = false }, new string[] { "", nUserUID.ToString() }); ;

            return retGrid;
        }

        /// <summary>
        /// Creates a new list of WO columns that are selected and ordered by the user.
        /// </summary>
        /// <param name="showInactive">If set to <c>true</c> [show all].</param>
        /// <returns>List of columns</returns>
        private List<object> GetWOFieldList(bool showInactive)
        {
            // Building the list sets the response content type to text/json, including when it is
            // called from RetrieveCallSheetGrid.
            Response.ContentType = "text/json";

            List<object> retData = new List<object>();

            using (CymeToDataContext ctx = new CymeToDataContext())
            {
                // Active preferences come first, in the user's nOrder.
                List<UserPreference> userPreferences = ctx.UserPreferences.Where(pref => ((pref.cForm ?? string.Empty) == cstMyWorkForm && (pref.cControl ?? string.Empty) == cstTechCallSheetsContext && (pref.cProperty ?? string.Empty) == cstField && pref.lActive != 0 && pref.lDeleted == 0 && (pref.nUserUID == NorbetraUser.CurrentUser.nUserUID))).OrderBy(x => x.nOrder).ToList();

                // we have existing user preferences
                // go get the list of columns that need to be shown
                List<udf_GetUCIGridByContextResult> columns = GridHelper.GetUCIGridByContext(cstTechCallSheetsContext);

                foreach (UserPreference upItem in userPreferences)
                {
                    // A preference whose element id is missing from the grid definition is
                    // skipped. Kept ones get lockedPosition -1 and use their stored cValue as
                    // fieldName.
                    var column = columns?.FirstOrDefault(x => x.nContextElementUID == upItem.nContextElementUID);

                    if (column == null)
                        continue;

                    retData.Add(new { text = L.__(column.cDefaultLabel), lockedPosition = -1, nContextElementUID = column.nContextElementUID, fieldName = upItem.cValue });
                }

                // Definition columns are then appended in nOrder, skipping those without cProperty
                // or hidden with lHidden -1.
                foreach (var column in columns.OrderBy(x => x.nOrder))
                {
                    if (column.cProperty == null || column.lHidden == -1)
                        continue;

                    // Without showInactive, a user with preferences gets only those, because the
                    // loop stops at the first eligible column. A user without preferences gets the
                    // columns up to nOrder 18, stopping at the first one beyond it. With
                    // showInactive, every eligible column is considered.
                    if (!showInactive)
                    {
                        // We do not have preferences
                        if (!userPreferences.Any())
                        {
                            // Check to see if this is the default data and that we have less than 18 columns
                            if (column.nOrder > 18)
                                break;
                        }
                        else
                            break;
                    }

                    string fieldName = column.cValue;
                    // A subquery column takes the first word after the prefix as its name. For
                    // example, "(SELECT TOP 1 cName FROM t)" becomes "cName FROM t", and the text
                    // before the first space, cName, is used.
                    if (column.cValue.StartsWith("(SELECT TOP 1 ",StringComparison.CurrentCultureIgnoreCase))
                    {
                        string tmp = column.cValue.Replace("(SELECT TOP 1 ", string.Empty).Trim();
                        int ind = tmp.IndexOf(' ');
                        fieldName = tmp.Substring(0,ind).Trim();

                    }
                    // Check to see if we have already added back the same item in the user preferences
                    bool exists = retData.Any(x => x.GetPropertyValueByName("fieldName").ToString() == fieldName);
                    // A column whose fieldName is already in the list is not added again.
                    // lockedPosition is 0 when preferences exist or nOrder is above 18, and -1 for
                    // default columns.
                    if (!exists)
                        retData.Add(new { text = L.__(column.cDefaultLabel), lockedPosition = userPreferences.Any() || column.nOrder > 18 ? 0 : -1, nContextElementUID = column.nContextElementUID, fieldName = fieldName });
                }

                return retData;
            }
        }
        #endregion
    }
}
