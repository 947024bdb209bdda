/*
 * Runs a returning workflow over call sheets whose ids sit in the session list
 * "ReturningWorkOrders", which AddReturningWorkOrder, RemoveReturningWorkOrder and
 * CreateReturningWorkOrderStore maintain. Edit loads each listed sheet, prices it, stores it in
 * ReturningModel and renders the view rows. Retrieve then reuses that stored cost for a single row
 * when it can. Process hands the session list to ReturningModel with a new count number, and
 * PrintData renders the configured "Returning" reports as one merged PDF or as a zip of Excel
 * files.
 */
#region Usings

using Fluke.Calibration.Helpers;
using Ionic.Zip;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;

#endregion

namespace bravator.Controllers
{
    [Table(Name = "Assets")]
    public class ReturningController : ControllerBase
    {
        /// <summary>
        /// Ids come from the posted array or, when none are posted, from the session list; each id
        /// is looked up both as a view row and through CallSheet.Retrieve.
        /// </summary>
        public ActionResult Edit(Guid[] nCallSheetUID)
        {

            // Clearing first means ReturningModel holds only the sheets loaded by this request,
            // which Retrieve later prefers over recomputing cost.
            ReturningModel.Clear();

            if (nCallSheetUID == null)
            {
                // With no ids posted, the list falls back to the session store (empty if never filled or reset).
                List<Guid> WorkOrders = (List<Guid>)(Session["ReturningWorkOrders"]) ?? new List<Guid>();
                // A null or missing session entry gives an empty array, so the view renders with
                // no rows.
                nCallSheetUID = WorkOrders.ToArray();
            }

            using (CymeToDataContext _dataContext = new CymeToDataContext())
            {

                List<vw_CallSheet> callSheets = new List<vw_CallSheet>();
                foreach (Guid callSheetUID in nCallSheetUID)
                {
                    vw_CallSheet callsheet = _dataContext.vw_CallSheets.FirstOrDefault(cs => cs.nCallSheetUID == callSheetUID);
                    CallSheet cs = CallSheet.Retrieve(callSheetUID);
                    // The cost is computed once per sheet and copied onto the view row, so the
                    // rendered list and the stored sheet show the same figure.
                    cs.nCost = (decimal)Funding.GetCallSheetCost(callSheetUID, false, "");
                    callsheet.nCost = cs.nCost;
                    ReturningModel.Add(cs);
                    callSheets.Add(callsheet);
                }

                // Rows reach the view in the same order as the ids.
                return View(callSheets);
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Retrieve(Guid id)
        {
            using (CymeToDataContext _dataContext = new CymeToDataContext())
            {
                CallSheet cachedCallSheet = ReturningModel.GetCachedCallSheets().Where(w => w.nCallSheetUID == id).FirstOrDefault();
                // Unlike Edit, this lookup skips deleted or inactive rows; when none matches, the
                // action returns a null string.
                vw_CallSheet callsheet = _dataContext.vw_CallSheets.Where(cs => cs.nCallSheetUID == id && cs.lDeleted == 0 && cs.lActive != 0).FirstOrDefault();
                // A stored cost from the last Edit wins, and the cost is computed fresh only when
                // the sheet is not held in ReturningModel.
                if((cachedCallSheet != null) && (callsheet != null))
                {
                    callsheet.nCost = cachedCallSheet.nCost;
                }
                else if(callsheet != null)
                {
                    callsheet.nCost = (decimal)Funding.GetCallSheetCost(id, false, "");
                }

                return callsheet == null ? null : callsheet.ToJSON();
            }

        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult Process(string cReturnedTo)
        {
            // The count number is generated before processing, so one is drawn even when
            // processing fails; it is sent back to the client only on success.
            String countNumber = Helper.GenerateCountNumber("annual", string.Empty, "RETURNING", 10);
            List<Guid> uniqueIDs = (List<Guid>)(Session["ReturningWorkOrders"]) ?? new List<Guid>();
            int results = ReturningModel.Process(uniqueIDs, countNumber, ModelState, cReturnedTo);
            ReturningModel.Clear();
            // Any shortfall counts as failure, for example 3 listed ids with 2 processed; the
            // message then joins every ModelState error, each followed by ".  ".
            if (results != uniqueIDs.Count)
            {
                StringBuilder message = new StringBuilder(L.__("PROCESS_FAILED_FOR_FOLLOWING_REASON_MSG"));
                message.Append(" ");
                foreach (ModelState modelState in ModelState.Values)
                {
                    foreach (ModelError error in modelState.Errors)
                    {
                        message.Append(error.ErrorMessage);
                        message.Append(".  ");
                    }
                }
                return Json(new SimpleAjaxResult(false, message.ToString()));
            }
            else
            {
                // This runs only when every listed id was processed.
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");
                return Json(new { success = true, message = String.Format(L.__("RECORDS_WERE_PROCESSED_MSG"), results.ToString()), countNumber });
            }
        }

        [HttpGet]
        public void PrintData(Guid[] nCallSheetUID, string groupUID, string labAddress)
        {
            using (CymeToDataContext _dataContext = new CymeToDataContext())
            {
                //this line will set the lab address to an empty string if not set.
                labAddress = HttpUtility.UrlDecode(labAddress ?? string.Empty);

                List<BatchFile> batchList = new List<BatchFile>();
                int currentMonth = DateTime.Now.Month;
                // The month is zero-padded, so month 3 yields "{year}-03" and month 11 yields
                // "{year}-11".
                string currentMonthYear = currentMonth < 10 ? String.Format("{0}-0{1}", DateTime.Now.Year, currentMonth) : String.Format("{0}-{1}", DateTime.Now.Year, currentMonth);
                List<byte[]> pdfFiles = new List<byte[]>();
                ReportController rc = new ReportController();

                // Only a case-insensitive "Export" selects Excel output; any other value or no
                // value produces PDFs.
                string reportType = string.Empty;
                if (Request.QueryString["reportType"] != null)
                {
                    reportType = Request.QueryString["reportType"].ToString();
                }

                string callSheetNumber = string.Empty;

                // Reports run in nOrder order. A row with nOrder 0 runs once for the whole group
                // with ReturnGroup and Lab, and any other row runs once per call sheet.
                List<SystemDefault> reportsToProcess = _dataContext.SystemDefaults.Where(sd => (sd.cProperty ?? String.Empty) == "Returning" && sd.lActive != 0 && sd.lDeleted == 0).OrderBy(sd => sd.nOrder).ToList();
                foreach (var report in reportsToProcess)
                {
                    // Rows with no report name in cValue are skipped.
                    if (report.cValue == null)
                    {
                        continue;
                    }

                    if (report.nOrder == 0)
                    {
                        var reportParams = new Dictionary<string, object>();
                        reportParams.Add("ReturnGroup", groupUID);
                        reportParams.Add("Lab", labAddress);
                        
                        if (reportType.Equals("Export", StringComparison.CurrentCultureIgnoreCase))
                        {
                            pdfFiles.Add(rc.ReportToExportExcel(report.cValue, reportParams));
                        }
                        else
                        {
                            pdfFiles.Add(rc.ReportToPdf(report.cValue, reportParams));
                        }
                        continue;
                    }

                    //retrieve the call sheet number.
                    foreach (Guid currItem in nCallSheetUID)
                    {
                        CallSheet callsheet = CallSheet.Retrieve(currItem);
                        // This is overwritten on each pass, so after the loops it holds the last
                        // sheet's number, which then prefixes every export file name.
                        callSheetNumber = callsheet.cCallSheetNumber;

                        Dictionary<string, object> reportParams = new Dictionary<string, object>();
                        reportParams.Add("nCallSheetUID", currItem);
                        reportParams.Add("Lab", labAddress);
                        
                        if (reportType.Equals("Export", StringComparison.CurrentCultureIgnoreCase))
                        {
                            pdfFiles.Add(rc.ReportToExportExcel(report.cValue, reportParams));
                        }
                        else
                        {
                            pdfFiles.Add(rc.ReportToPdf(report.cValue, reportParams));
                        }
                    }
                }

                if (reportType.Equals("Export", StringComparison.CurrentCultureIgnoreCase))
                {
                    for (int i = 0; i < pdfFiles.Count; i++)
                    {
                        // Names follow number_index_yyyy-MM; the index is the file's position in
                        // pdfFiles, spanning group and per-sheet reports alike.
                        batchList.Add(new BatchFile() {FileData = pdfFiles[i], FileName = String.Format("{0}_{1}_{2}", callSheetNumber, i, currentMonthYear)});
                    }

                    long fileManagerUID = 0L;
                    byte[] zipResults = null;
                    Dictionary<string, int> repeatedFileNames = new Dictionary<string, int>();
                    using (ZipFile zip = new ZipFile())
                    {
                        foreach (BatchFile file in batchList)
                        {
                            var fileName = file.FileName;
                            // The first use of a name keeps it and sets its counter to 1, and a
                            // later use of the same name becomes name_1 with the counter then at
                            // 2, so zip entry names stay distinct.
                            if (repeatedFileNames.ContainsKey(fileName))
                            {
                                fileName = string.Format("{0}_{1}", fileName, repeatedFileNames[file.FileName]);
                            }
                            else
                            {
                                repeatedFileNames.Add(file.FileName, 0);
                            }

                            repeatedFileNames[file.FileName]++;
                            // Every entry gets the .xls extension whatever the report produced.
                            zip.AddEntry(fileName + ".xls", file.FileData);
                        }

                        using (MemoryStream stream = new MemoryStream())
                        {
                            zip.Save(stream);
                            zipResults = stream.ToArray();
                            // The zip is stored through FileManager and the download is served
                            // from the stored id; the early return then skips the PDF path.
                            fileManagerUID = FileManager.AddFile(String.Concat("Returning(Excel) ", currentMonthYear, ".zip"), zipResults, "application/zip");
                            FileManager.DownloadFile(fileManagerUID, null);
                        }
                    }
                    return;
                }

                // The merged PDF keeps the list order: reports in nOrder order, and the per-sheet
                // ones in id order.
                byte[] concatPdfFiles = PdfHelper.MergePdfByteArrays(pdfFiles);
                Response.ContentType = "application/pdf";
                Response.AddHeader("Content-Length", concatPdfFiles.Length.ToString());
                Response.BinaryWrite(concatPdfFiles);
                Response.End();
                return;
            }
        }
        
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string GetCallSheet(Guid nCallSheetUID)
        {
            // The JSON content type is set on the response before the string is returned, and a
            // missing sheet yields null.
            Response.ContentType = "application/json";
            CallSheet callSheet = CallSheet.Retrieve(nCallSheetUID);
            return (callSheet == null) ? null : callSheet.ToFullJSON();
        }

        public void AddReturningWorkOrder(Guid nCallSheetUID)
        {
            List<Guid> WorkOrders = (List<Guid>)(Session["ReturningWorkOrders"]);
            if (WorkOrders == null) WorkOrders = new List<Guid>();
            // Duplicates are not checked, so an id added twice is listed twice, and Process then
            // expects both entries to count as processed.
            WorkOrders.Add(nCallSheetUID);
            Session["ReturningWorkOrders"] = WorkOrders;
        }

        public void RemoveReturningWorkOrder(Guid nCallSheetUID)
        {
            List<Guid> WorkOrders = (List<Guid>)(Session["ReturningWorkOrders"]);
            if (WorkOrders == null) WorkOrders = new List<Guid>();
            // List.Remove drops only the first occurrence of the id and does nothing if it is
            // absent.
            WorkOrders.Remove(nCallSheetUID);
            Session["ReturningWorkOrders"] = WorkOrders;
        }

        public void CreateReturningWorkOrderStore()
        {
            // Setting the entry to null resets the store, and every reader above treats null as an
            // empty list.
            Session["ReturningWorkOrders"] = null;
        }
    }
}
