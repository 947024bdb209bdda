/*
 * Backs the business status page, which shows work in progress and completed work for the user's
 * facility. GenerateGridData returns grid data for the chosen tab, and PrintReport renders a
 * report and writes it to the response.
 */
using bravator.Helpers;
using bravator.Models;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Data.Linq.Mapping;
using Fluke.Calibration.Logger;
using System.Web;
using System.Data.Linq;

namespace bravator.Controllers
{
    [Table(Name = "BusinessStatuss")]
    public class BusinessStatusController : ControllerBase
    {
        #region actions - Asset Monitor

        public ActionResult Edit()
        {
            BusinessStatus model = new BusinessStatus();
            // The form starts on the user's active facility.
            model.nWorkingFacilityUID = NorbetraUser.CurrentUser.ActiveFacility;

            return View(model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GenerateGridData(string filterJson, int tabIndex)
        {
            // Tab 0 returns the call sheet grid and the work-in-progress asset grid, and tab 1
            // returns the completed asset grid; any other index returns null.
            switch (tabIndex)
            {
                case 0:
                    ExtGridPanel grid = HtmlGridHelper.RenderGrid("CallSheetTypes", filterJson, null, new string[] { string.Empty });
                    ExtGridPanel grid2 = HtmlGridHelper.RenderGrid("FillgrdWIP-Band0", filterJson, null, new string[] { string.Empty });

                    return Json(new
                    {
                        grdCallSheet = grid.Store.Data,
                        grdAssets = grid2.Store.Data,
                    });

                case 1:
                    ExtGridPanel grid3 = HtmlGridHelper.RenderGrid("FillgrdCompleted-Band0", filterJson, null, new string[] { string.Empty, string.Empty });

                    return Json(new
                    {
                        grdAssets = grid3.Store.Data,
                    });
            }
            return null;
        }

        #endregion

        [HttpGet]
        public void PrintReport(string reportName, string band0, string band1, Dictionary<string, string> parameters, string jsonFilter = null)
        {
            List<DataFilter> filters = new List<DataFilter>();
            // The filter text is wrapped in brackets so one or more comma-separated filter objects
            // parse as an array; a null jsonFilter becomes "[]" and gives no filters.
            DataFilter[] currentFilters = JsonConvert.DeserializeObject<DataFilter[]>("[" + jsonFilter + "]");
            filters.AddRange(currentFilters);

            string reportType = string.Empty;

            // reportType stays empty when the query string has no such key.
            if (Request.QueryString["reportType"] != null)
                reportType = Request.QueryString["reportType"].ToString();

            CrystalController cryCont = new CrystalController();

            // The report is rendered with the filters, and then the next line writes it in the
            // requested type to the current response.
            var document = cryCont.RenderShapedSQLReport(reportName, band0, band1, parameters, null, null, filters.ToArray(), null, false, Response);

            CrystalHelper.RenderToOutputStream(System.Web.HttpContext.Current.Response, document, reportType, false, null);
        }

    }
}
