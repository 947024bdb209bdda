/*
 * Serves a report of assets whose next maintenance date falls in a date range, as a grid and as
 * printable Crystal reports. Filter, ReloadPlugin and Print pass the form criteria to
 * ProcessFilter, which turns them into a list of DataFilter objects and ORDER BY text. The grid
 * actions serialize that list to JSON for the grid helpers. Print and CustomerRecallPrint build
 * filter text and stream a rendered report into the response. While filters are built, the thread
 * culture is switched to the user's culture and then set back to the default. The labels from
 * SortOrderList line up by index with the sortIndex cases in ProcessFilter.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.Web.Mvc;
using bravator.Models;
using bravator.Helpers;
using bravator.Localization;
using CrystalDecisions.Shared;

using Newtonsoft.Json;


namespace bravator.Controllers
{
    using System.Data.Linq.Mapping;
    using System.Data.Linq;
    using System.Text.RegularExpressions;

    [Table(Name="Assets")]
    public class RecallController : ControllerBase 
    {
        /// <summary>
        /// Year-first, 24-hour pattern. Where it is formatted with InvariantCulture, the '/' and
        /// ':' come out literally; the header values further down use the current culture instead.
        /// </summary>
        private readonly string dateTimeFormatISO = "yyyy/MM/dd HH:mm:ss";

        /// <summary>
        /// A sort column must start with a letter or underscore and then hold only letters, digits,
        /// '_', '.', '[' or ']'. "cFacilityName" and "dbo.[Assets].cID" match; "cID DESC" fails on
        /// the space.
        /// </summary>
        private static readonly Regex sortColumnPattern = new Regex(@"^[A-Za-z_][A-Za-z0-9_\.\[\]]*$");

        /// <summary>
        /// Splits "column,direction" on commas and ignores any part after the second. "cID, desc"
        /// gives column "cID" and direction "DESC", and "cID" alone gives an empty direction.
        /// "cID,up" or "c ID" returns false, and both outputs stay empty.
        /// </summary>
        private static bool TryParseSort(string externalSort, out string column, out string direction)
        {
            column = string.Empty;
            direction = string.Empty;

            if (string.IsNullOrWhiteSpace(externalSort))
                return false;

            var sort = externalSort.Split(',');
            var candidateColumn = sort[0].Trim();
            var candidateDirection = sort.Length > 1 ? sort[1].Trim() : string.Empty;

            if (!sortColumnPattern.IsMatch(candidateColumn))
                return false;

            if (candidateDirection.Length > 0
                && !candidateDirection.Equals("ASC", StringComparison.OrdinalIgnoreCase)
                && !candidateDirection.Equals("DESC", StringComparison.OrdinalIgnoreCase))
                return false;

            column = candidateColumn;
            direction = candidateDirection.ToUpperInvariant();
            return true;
        }

        /// <summary>
        /// Builds the DataFilter list and the ORDER BY text that the grid and print actions share.
        /// Missing dates are filled in and written back through the ref parameters, so callers see
        /// the defaults afterwards. Filters are added in this order: end date, start date, owner,
        /// department, location, onsite, facility group.
        /// </summary>
        private void ProcessFilter(out string orderBy,
            out List<DataFilter> filters,
            ref DateTime? startDate,
            ref DateTime? endDate,
            bool allOwners,
            Guid? owner,
            bool includeChildren,
            Guid? department,
            string location,
            int excludeIndex,
            int sortIndex,
            string faclilityFilter,
            string externalSort = "")
        {
            filters = new List<DataFilter>();

            var sortColumn1 = string.Empty;
            var sortDirection = string.Empty;

            // A missing start date falls back to a fixed early date, and a missing end date falls
            // back to the current local time.
            if (!startDate.HasValue)
                startDate = new DateTime(2000, 1, 1);
            if (!endDate.HasValue)
                endDate = DateTime.Now;


            // Inclusive upper bound on the next maintenance date. The date is written with the
            // invariant pattern so the text does not depend on the user culture set by the caller.
            var filter = new DataFilter
            {
                Column = "tNextMaintDate",
                Operation = "<=",
                Conjunction = "AND",
                Value = endDate.Value.ToString(dateTimeFormatISO, System.Globalization.CultureInfo.InvariantCulture)
            };

            filters.Add(filter);

            // Inclusive lower bound; together with the filter above this keeps dates between start
            // and end.
            filter = new DataFilter
            {
                Column = "tNextMaintDate",
                Operation = ">=",
                Conjunction = "AND",
                Value = startDate.Value.ToString(dateTimeFormatISO, System.Globalization.CultureInfo.InvariantCulture)
            };

            filters.Add(filter);

          

            var sBuilder = new StringBuilder();

             // The owner is restricted only when allOwners is false and an owner id was given;
             // otherwise any owner passes.
             if (!allOwners && owner.HasValue)
             {
                 if (!includeChildren)
                 {
                     filters.Add(
                         new DataFilter
                             {
                                 Column = "nFacilityUID",
                                 Operation = "=",
                                 Conjunction = "AND",
                                 Value = owner.Value.ToString()
                             });
                 }
                 else
                 {
                     // A group filter has no Column or Conjunction of its own. It holds
                     // "nFacilityUID equals owner" OR a dbo.IsRelated call whose value text is
                     // "'<owner>',nFacilityUID,0", so related facilities also match.
                     filters.Add(new DataFilter()
                     {
                         Group = new List<DataFilter>() 
                                    { 
                                        new DataFilter()
                                        {
                                            Column="nFacilityUID",
                                            Operation="=",
                                            Conjunction="AND",
                                            Value=string.Format("{0}",owner.Value)
                                        },
                                        new DataFilter()
                                        {
                                            Operation="ISRELATED", 
                                            Column="dbo.IsRelated",
                                            Conjunction="OR",
                                            Value=string.Format("'{0}',nFacilityUID,0",owner.Value)
                                            

                                        }
                                    }
                     });

                 }
             }


             if (department.HasValue)
             {
                 filters.Add(new DataFilter()
                 {
                     Column = "nDepartmentUID",
                     Operation = "=",
                     Conjunction = "AND",
                     Value = string.Format("{0}", department.Value)
                 });
             }

             // A null or whitespace-only location adds no filter; a non-empty one is compared
             // untrimmed.
             if (location != null && location.Trim().Length > 0)
             {
                 filters.Add(new DataFilter()
                 {
                     Column = "cPhysicalLocation",
                     Operation = "=",
                     Conjunction = "AND",
                     Value = location
                 });
             }



            
            // excludeIndex 1 keeps rows with lOnsite equal to 0, and 2 keeps rows where it is not
            // 0. Any other value adds no onsite filter.
            switch (excludeIndex)
            {
                case 1:
                    sBuilder.Append(" AND lOnsite = 0 ");
                    filters.Add(new DataFilter { Column = "lOnsite", Operation = "=", Conjunction = "AND", Value = "0" });
                    break;
                case 2:
                    filters.Add(new DataFilter { Column = "lOnsite", Operation = "<>", Conjunction = "AND", Value = "0" });
                    break;
            }


            // Each character picks a facility column compared with the placeholder text
            // "glngFacilityUID": '0' assigned, '1' maintenance, '2' authorized. Other characters
            // add nothing. Print replaces the placeholder with the active facility; the grid
            // actions serialize it unchanged.
            if (faclilityFilter != null)
            {

                int i = 0;
                string Operation;

                List<DataFilter> facility_group = new List<DataFilter>();

                foreach (char c in faclilityFilter)
                {
                    // The counter goes up for every character, including ignored ones, so only the
                    // first character gets "AND". For "02" the assigned column gets AND and the
                    // authorized column gets OR; for "x1" the maintenance column gets OR.
                    i++;
                    Operation = (i == 1 ? "AND" : "OR");

                    switch (c)
                    {
                        case '0':
                            facility_group.Add(new DataFilter { Column = "nAssignedFacUID", Operation = "=", Conjunction = Operation, Value = "glngFacilityUID" });
                            break;
                        case '1':
                            facility_group.Add(new DataFilter { Column = "nMaintenanceFacUID", Operation = "=", Conjunction = Operation, Value = "glngFacilityUID" });
                            break;
                        case '2':
                            facility_group.Add(new DataFilter { Column = "nAuthorizedFacUID", Operation = "=", Conjunction = Operation, Value = "glngFacilityUID" });
                            break;
                    }
                }

                // The group is added even when it is empty, for example for an empty string.
                filters.Add(new DataFilter() { Group = facility_group });
            }

            // An externalSort that fails TryParseSort is cleared, so the default for sortIndex is
            // used instead.
            if (!string.IsNullOrWhiteSpace(externalSort))
            {
                if (!TryParseSort(externalSort, out sortColumn1, out sortDirection))
                    externalSort = string.Empty;
            }

            // Each sortIndex 0–8 has a default that matches the SortOrderList label at the same
            // index; any other index uses the same default as 0. A valid externalSort replaces the
            // default for every index. With sortIndex 3 and no externalSort, the text ends with
            // "cFacilityName, nDepartmentUID, tNextMaintDate".
            sBuilder.Append(" ORDER BY ");
            switch (sortIndex)
            {
                case 0:
                    sBuilder.Append(!string.IsNullOrWhiteSpace(externalSort) ? sortColumn1 + " " + sortDirection : "tNextMaintDate, cID");
                    break;
                case 1:
                    sBuilder.Append(!string.IsNullOrWhiteSpace(externalSort) ? sortColumn1 + " " + sortDirection : "cFacilityName, tNextMaintDate");
                    break;
                case 2:
                    sBuilder.Append(!string.IsNullOrWhiteSpace(externalSort) ? sortColumn1 + " " + sortDirection : "cFacilityName, nDepartmentUID, cID");
                    break;
                case 3:
                    sBuilder.Append(!string.IsNullOrWhiteSpace(externalSort) ? sortColumn1 + " " + sortDirection : "cFacilityName, nDepartmentUID, tNextMaintDate");
                    break;
                case 4:
                    sBuilder.Append(!string.IsNullOrWhiteSpace(externalSort) ? sortColumn1 + " " + sortDirection : "cDescription, cID");
                    break;
                case 5:
                    sBuilder.Append(!string.IsNullOrWhiteSpace(externalSort) ? sortColumn1 + " " + sortDirection : "cDescription, tNextMaintDate");
                    break;
                case 6:
                    sBuilder.Append(!string.IsNullOrWhiteSpace(externalSort) ? sortColumn1 + " " + sortDirection : "cPhysicalLocation, cID");
                    break;
                case 7:
                    sBuilder.Append(!string.IsNullOrWhiteSpace(externalSort) ? sortColumn1 + " " + sortDirection : "cPhysicalLocation, tNextMaintDate");
                    break;
                case 8:
                    sBuilder.Append(!string.IsNullOrWhiteSpace(externalSort) ? sortColumn1 + " " + sortDirection : "cFacilityName, cID");
                    break;
                default:
                    sBuilder.Append(!string.IsNullOrWhiteSpace(externalSort) ? sortColumn1 + " " + sortDirection : "tNextMaintDate, cID");
                    break;
            }
            orderBy = sBuilder.ToString();

            
        }

       

        /// <summary>
        /// Creates an overdue report
        /// </summary>
        /// <returns>New overdue report</returns>
        public ActionResult Generate()
        {
            // Only returns the default view; the data comes later through Filter.
            return View();
        }

        /// <summary>
        /// Filters an overdue report
        /// </summary>
        /// <returns>Search results from the overdue report</returns>
        [HttpPost,ValidateAntiForgeryToken]
        public string Filter(DateTime? startDate, DateTime? endDate, bool allOwners, Guid? owner, bool includeChildren, Guid? department, string location, int excludeIndex, int sortIndex,string context = null, string faclilityFilter = null)
        {
            // The grid path: no externalSort is passed, so sorting always follows sortIndex.
            var filters = new List<DataFilter>();
            var orderBy = string.Empty;

            // ProcessFilter runs under the user's culture; the default culture is set back after
            // serialization.
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetUserCulture();

            // ToUniversalTime treats Unspecified values as local time, so dates coming from the
            // form are shifted to UTC.
            if (startDate.HasValue)
                startDate = startDate.Value.ToUniversalTime();
            if (endDate.HasValue)
                endDate = endDate.Value.ToUniversalTime();

            // Grid context used when the client names none.
            if (context == null)
                context = "FillGrdRecallCustomers";

          
            ProcessFilter(out orderBy, out filters, ref startDate, ref endDate, allOwners, owner, includeChildren, department, location, excludeIndex, sortIndex, faclilityFilter);


            // Null properties are left out, so group entries serialize without Column or Value and
            // plain entries without Group.
            var serializedfilter = JsonConvert.SerializeObject(filters, Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });

            Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();

            ExtGridPanel MyPanel;

            // Contexts containing "-band", checked case-insensitively, load lazily 25 rows at a
            // time; others load up to 15000 rows at once. The ORDER BY text is the second element
            // of the replacement array, after an empty first element.
            if (context.ToLower().Contains("-band"))
                MyPanel = HtmlGridHelper.RenderGrid(context, serializedfilter, new { rowLimit = 25, lazyload=true }, new[] { string.Empty, orderBy });
            else
                MyPanel = HtmlGridHelper.RenderGrid(context, serializedfilter, new { rowLimit = 15000, lazyload = false }, new[] { string.Empty, orderBy });


            // Returns the grid store data together with the serialized filters, so the client can
            // send the same filters again.
            return new { grid = MyPanel.Store.Data, filters = serializedfilter }.ToJSON();
        }

        [HttpPost, ValidateAntiForgeryToken]
        public PartialViewResult ReloadPlugin(DateTime? startDate, DateTime? endDate, bool allOwners, Guid? owner, bool includeChildren,
            Guid? department, string location, int excludeIndex, int sortIndex, string context = null, string faclilityFilter = null)
        {
            // Builds the same filters as Filter, without setting the user culture first, and
            // passes them to the nested grid plugin view.
            var filters = new List<DataFilter>();
            var orderBy = string.Empty;

            if (startDate.HasValue)
                startDate = startDate.Value.ToUniversalTime();
            if (endDate.HasValue)
                endDate = endDate.Value.ToUniversalTime();

            ProcessFilter(out orderBy, out filters, ref startDate, ref endDate, allOwners, owner, includeChildren, department, location, excludeIndex, sortIndex, faclilityFilter);

            var serializedfilter = JsonConvert.SerializeObject(filters, Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });

            Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();

            // The plugin view reads these keys: the child grid context, the plugin and listener
            // names, the parent/child link columns (both nFacilityUID), the ORDER BY text and the
            // JSON filters.
            ViewData[$"NestedGridContext"] = @"FillgrdServicesDue-Band1";
            ViewData[$"PluginName"] = @"nestedServicesDue";
            ViewData[$"NestedGridListener"] = @"nestedListener";
            ViewData[$"ParentLinkID"] = @"nFacilityUID";
            ViewData[$"ChildLinkID"] = @"nFacilityUID";
            ViewData[$"strReplace"] = orderBy;
            ViewData[$"DataFilter"] = serializedfilter;


            return PartialView(@"~/Views/Grid/NestedGridPlugin.ascx");
        }

        /// <summary>
        /// The AllowedModes attribute names the customer portal module type for this action.
        /// </summary>
        [AllowedModes(ModuleType.METTeamCustomerPortal)]
        public ActionResult CustomerRecallPrint(DateTime? startDate,
            DateTime? endDate,
            string[] nFacilityUID,
            string reportType,
            string externalSort = "")
        {
            var headerParams = new Dictionary<string, string>();

            var additionalParameters = new List<DataFilter>();

            var orderBy = string.Empty;
            var sortColumn1 = string.Empty;
            var sortDirection = string.Empty;

            // A valid externalSort becomes the only sort column; otherwise rows are sorted by next
            // maintenance date.
            if (!string.IsNullOrWhiteSpace(externalSort) && TryParseSort(externalSort, out sortColumn1, out sortDirection))
            {
                orderBy = "ORDER BY " + sortColumn1 + " " + sortDirection;
            }
            else
                orderBy = "ORDER BY tNextMaintDate";

            if (startDate.HasValue)
                startDate = startDate.Value.ToUniversalTime();
            if (endDate.HasValue)
                endDate = endDate.Value.ToUniversalTime();


            Thread.CurrentThread.CurrentCulture = LocalizationService.GetUserCulture();

            // Both dates must be supplied, because .Value on an empty nullable throws
            // InvalidOperationException. Quoted is set on these filters, unlike the ones from
            // ProcessFilter.
            additionalParameters.Add(new DataFilter { Column = "tNextMaintDate", Operation = "<=", Conjunction = "AND", Quoted = true, Value = endDate.Value.ToString(dateTimeFormatISO, System.Globalization.CultureInfo.InvariantCulture) });
            additionalParameters.Add(new DataFilter { Column = "tNextMaintDate", Operation = ">=", Conjunction = "AND", Quoted = true, Value = startDate.Value.ToString(dateTimeFormatISO, System.Globalization.CultureInfo.InvariantCulture) });

            var customersFilter = string.Empty;
            
            // Keeps only entries that parse as GUIDs and quotes each one. Inputs g1, "bad", g2
            // give "'g1','g2',"; the next step removes the trailing comma.
            foreach (var uid in nFacilityUID)
            {
                Guid facilityUid;
                if (Guid.TryParse(uid, out facilityUid))
                    customersFilter += "'" + facilityUid + "',";
            }

            // When nothing parses, the IN value stays an empty string.
            if (customersFilter.Length > 0)
                customersFilter = customersFilter.Substring(0, customersFilter.Length - 1);

            additionalParameters.Add(new DataFilter { Column = "nFacilityUID", Operation = "IN", Value = customersFilter, Quoted = true });

            Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();

            // Without a signed-in user nothing is rendered and the action returns null.
            if (NorbetraUser.CurrentUser == null)
                return null;
            else
            {
                headerParams.Add("StartDate", startDate.Value.ToString(dateTimeFormatISO));
                headerParams.Add("EndDate", endDate.Value.ToString(dateTimeFormatISO));


                string tableName = string.Empty;

                // The report to render comes from a system default setting; if it is missing, the
                // name is an empty string.
                tableName = SystemDefault.GetValue("Recall - Customer Portal", string.Empty);

                var databaseSchema = "FillGrdRecallCustomerPortal";

                CrystalController crystalController = new CrystalController();

                IReportDocument reportDocument = crystalController.RenderSQLReport(tableName, databaseSchema,
                    new[] { string.Empty, orderBy }, headerParams, response: Response, jsonFilters: additionalParameters.ToArray());

                // File name built from the UTC time in yyyyMMddHHmmss form, prefixed with
                // "recall_".
                var fileName = string.Format("recall_{0:yyyyMMddHHmmss}", DateTime.UtcNow);
                // The report is written straight into the response; returning null leaves the MVC
                // pipeline nothing more to write.
                CrystalHelper.RenderToOutputStream(System.Web.HttpContext.Current.Response, reportDocument, reportType, false, fileName);
                return null;
            }
        }

        /// <summary>
        /// Perpares to print an overdue report
        /// </summary>
        /// <returns>Printable version of an overdue report</returns>
        public ActionResult Print(DateTime? startDate, DateTime? endDate, string facilityFilter, bool allOwners, bool flat, 
            Guid? owner, bool includeChildren, Guid? department, string location,
            int sortIndex, int excludeIndex, string excludeMsg, string lab = "", string externalSort = "")
        {
            var headerParams = new Dictionary<string, string>();

            var filters              = new StringBuilder();
            var filterCodes          = new StringBuilder(1024);
            // Display label for the chosen sort, shown in the report header.
            var sortString           = SortOrderItem(sortIndex);
            var orderBy              = string.Empty;

            excludeMsg               = excludeMsg.__();

            // Works on converted copies, so ProcessFilter's default dates land in sDate and eDate
            // for the header values below.
            DateTime? sDate          = null;
            DateTime? eDate          = null;

            if (startDate.HasValue)
                sDate = startDate.Value.ToUniversalTime();
            if (endDate.HasValue)
                eDate = endDate.Value.ToUniversalTime();
           

            Thread.CurrentThread.CurrentCulture = LocalizationService.GetUserCulture();


            List<DataFilter> dataFilter;
            ProcessFilter(out orderBy, out dataFilter, ref sDate, ref eDate, allOwners, owner, includeChildren, department, location, excludeIndex, sortIndex, facilityFilter, externalSort);


            Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();

            var conjunction = string.Empty;

            // The reportType query value is passed to the renderer as the output report type.
            if (Request.QueryString["reportType"] != null)
                conjunction = Request.QueryString["reportType"].ToString();

            // Flattens the DataFilter list into filter text. A plain filter is prefixed by its
            // Conjunction. A group becomes " AND ( m1 OR m2 ) ", where the first member's
            // conjunction is dropped. Each member's text comes from its ToString.
            foreach (var filter in dataFilter)
            {
                if (filter.Group != null)
                {
                    filters.Append(" AND (");
                    int index = 0;
                    foreach (var member in filter.Group)
                    {
                        filters.Append(" ");
                        filters.Append(index++ == 0 ? string.Empty : member.Conjunction);
                        filters.Append(" ");
                        filters.Append(member);
                    }
                    filters.Append(") ");

                    // Replaces the facility placeholder in all text built so far with the current
                    // user's active facility.
                    filters = filters.Replace("glngFacilityUID", NorbetraUser.CurrentUser.ActiveFacility.ToString());                    
                }
                else
                {
                    filters.Append(" ");
                    filters.Append(filter.Conjunction);
                    filters.Append(" ");
                    filters.Append(filter);
                }
            }

            // filterCodes holds the filter text followed by the ORDER BY text.
            filterCodes.Append(filters.ToString());
            filterCodes.Append(" ");
            filterCodes.Append(orderBy);

            if (NorbetraUser.CurrentUser == null)
                return null;
            else
            {
                if (!sDate.HasValue || !eDate.HasValue)
                    return null;

                if (sortString == null)
                    sortString = string.Empty;
                if (excludeMsg == null)
                    excludeMsg = string.Empty;
                // The Sort header is the sort label; when an exclusion message exists, the
                // excluding text and the message are appended. An out-of-range sortIndex leaves
                // only the exclusion part.
                StringBuilder displaySort = new StringBuilder(sortString);
                if (excludeMsg.Length > 0)
                {
                    displaySort.Append(" ");
                    displaySort.Append("EXCLUDING_TXT".__());
                    displaySort.Append(" ");
                    displaySort.Append(excludeMsg);                
                }

                headerParams.Add("Lab", lab);
                headerParams.Add("StartDate", sDate.Value.ToString(dateTimeFormatISO));
                headerParams.Add("EndDate", eDate.Value.ToString(dateTimeFormatISO));                
                headerParams.Add("Sort", displaySort.ToString());

                string tableName = string.Empty;
                
                    // flat chooses the report named by the "Recall - No group" setting; otherwise
                    // the "Recall" setting is used.
                    tableName = flat ? SystemDefault.GetValue("Recall - No group", string.Empty) : SystemDefault.GetValue("Recall", string.Empty);

                var databaseSchema = "FillGrdRecallCustomers";
                var databaseParent = "FillgrdServicesDue-Band0";
                var databaseChild = "FillgrdServicesDue-Band1";

                CrystalController crystalController = new CrystalController();

                IReportDocument reportDocument;

                // The grouped report uses a parent and a child data band. The parent gets the
                // plain filter text, and the child replacement gets the filter text plus ORDER BY.
                if (!flat)
                    reportDocument = crystalController.RenderShapedSQLReport(tableName, databaseParent, databaseChild,
                       headerParams, new[] { filters.ToString() }, new[] { string.Empty, filterCodes.ToString() }, response: Response);
                else
                {
                    //flat set some new filters
                    filters.Append(" " + orderBy);

                    // The flat report gets the filter text with ORDER BY appended as a single
                    // replacement value, and no JSON filters.
                    reportDocument = crystalController.RenderSQLReport(tableName, databaseSchema,
                        new[] { string.Empty, filters.ToString() }, headerParams, response: Response, jsonFilters: null);
                }

                var fileName = string.Format("recall_{0:yyyyMMddHHmmss}", DateTime.UtcNow);
                CrystalHelper.RenderToOutputStream(System.Web.HttpContext.Current.Response, reportDocument, reportType: conjunction, separatePages: false, fileName: fileName);
                return null;
            }
        }

        

        /// <summary>
        /// Returns the physical locations.
        /// </summary>
        /// <param name="nOwnerUid">Facility as owner.</param>
        /// <returns>Json formatted expression of Physical location items.</returns>
        public string GetLocations(Guid nOwnerUid, Guid? nDepartmentUid)
        {
            // Returns the physical locations of the owner's active, non-deleted assets as
            // hand-built JSON.
            using (var context = new CymeToDataContext())
            {
                var locations = context.Assets.Where(w => w.nFacilityUID == nOwnerUid && w.lActive !=0 && w.lDeleted == 0).ToList();

                var uidList = new List<string>();

                foreach(var location in locations)
                {
                    // && binds tighter than ||, so an asset counts when its department matches the
                    // one given, or when no department was given. Locations are trimmed, empty
                    // ones are skipped and duplicates are kept once in first-seen order. " Lab A",
                    // "Lab A" and "" give one entry "Lab A".
                    if(nDepartmentUid.HasValue && location.nDepartmentUID == nDepartmentUid.Value || !nDepartmentUid.HasValue)
                        if (location.cPhysicalLocation.Trim().Length > 0 && !uidList.Contains(location.cPhysicalLocation.Trim()))
                            uidList.Add(location.cPhysicalLocation.Trim());
                }

                // Output shape is { "Values": [{ "Value": "..."},...]}; with no locations it is {
                // "Values": []}.
                var locationList = new StringBuilder("{ \"Values\": [");

                for (int i = 0; i < uidList.Count; i++)
                {
                    locationList.Append("{ \"Value\": \"" + uidList[i] + "\"}");
                    if (i < uidList.Count - 1)
                        locationList.Append(',');
                }

                locationList.Append("]}");

                return locationList.ToString();
            }
        }


        [HttpPost,ValidateAntiForgeryToken]
        public JsonResult GetSortOrder()
        {
            // Returns the sort labels in index order; the client's chosen index comes back as
            // sortIndex.
            return Json(SortOrderList().ToArray());
        }

        private List<string> SortOrderList()
        {
            List<string> list = new List<string>();

            // Labels come from the field Label properties, so they follow the configured field
            // captions.
            var strRecallDate = UCIData.GetFieldProperty("AssetServices", "tNextMaintDate", "Label", "").cValue.__();
            var strFacility   = UCIData.GetFieldProperty("Assets", "nFacilityUID", "Label", "").cValue.__();
            var strAssetID    = UCIData.GetFieldProperty("Assets", "cID", "Label", "").cValue.__();
            var strDepartment = UCIData.GetFieldProperty("Assets", "nDepartmentUID", "Label", "").cValue.__();
            var strDescripton = UCIData.GetFieldProperty("Assets", "cDescription", "Label", "").cValue.__();
            var strLocation   = UCIData.GetFieldProperty("Assets", "cPhysicalLocation", "Label", "").cValue.__();

            // Entries 0 to 8 must stay in step with the sortIndex cases in ProcessFilter. Entry 0
            // here matches the default sort "tNextMaintDate, cID" there.
            list.Add(strRecallDate + ", " + strAssetID);
            list.Add(strFacility + ", " + strRecallDate);
            list.Add(strFacility + ", " + strDepartment + ", " + strAssetID);
            list.Add(strFacility + ", " + strDepartment + ", " + strRecallDate);
            list.Add(strDescripton + ", "+ strAssetID);
            list.Add(strDescripton + ", " + strRecallDate);
            list.Add(strLocation + ", " + strAssetID);
            list.Add(strLocation + ", " + strRecallDate);
            list.Add(strFacility  + ", " +  strAssetID);

            return list;
        }

      
        /// <summary>
        /// An index outside 0..Count-1 gives an empty string rather than an exception.
        /// </summary>
        private string SortOrderItem(int index)
        {
            var sortList = SortOrderList();
            if (index < 0 || index > sortList.Count - 1)
                return string.Empty;
            else
                return sortList[index];
        }
    }
}
