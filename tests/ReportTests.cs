/*
 * Checks, over HTTP, that prints and report lists contain the records a test creates. The recall
 * test writes a recall service type and an asset service straight into the database. It then
 * filters and prints by due-date range, both as staff and for one facility. The certificate test
 * sets a work order's certificate format, adds the work order to a batch session, prints the batch
 * and downloads the file. The business status test prints a report that must list a new work
 * order. The report browser test checks the flat report list, a preview and its rendering, exports
 * with a parameter, and the folder tree, which it reads from a folder it builds and deletes.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using bravator.Models;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Fixtures;

namespace Tests
{
    /// <summary>The prints and the report browser, over HTTP: each document names the records the user chose.</summary>
    public class ReportTests
    {
        [Fact]
        public void RecallListsAndPrintsAnAssetDueInTheRange()
        {
            using var browser = SignIn();
            var asset = NewAsset(browser);
            using (var db = new CymeToDataContext())
            {
                // The barcode in the names keeps the service type unique to this run. -1 sets the
                // recalled and active flags, as 0 clears lActive in ViewColumnTests.
                var recall = new ServiceType { cServiceName = "Recall " + asset.cBarcode, cServiceType = "Recall " + asset.cBarcode, lRecalled = -1, lActive = -1 };
                recall.Insert(db);
                // The next maintenance date falls inside the first range below and before the
                // second, so the filter can be seen to work on that date.
                new AssetService { nAssetUID = asset.nAssetUID, nServiceTypeUID = recall.nServiceTypeUID, cInterval = "12", cIntervalUOM = "Months",
                    tNextMaintDate = new DateTime(2031, 3, 10), lActive = -1 }.Insert(db);
            }
            // Field names and values alternate. The same pairs, with only the dates moved a month
            // later, must leave the asset out.
            var range = new[] { "startDate", "2031-03-01", "endDate", "2031-03-31", "allOwners", "true", "includeChildren", "false",
                "excludeIndex", "0", "sortIndex", "0" };
            Assert.Contains(asset.cBarcode, browser.PostText("/Recall/Filter", range));
            Assert.DoesNotContain(asset.cBarcode, browser.PostText("/Recall/Filter", "startDate", "2031-04-01", "endDate", "2031-04-30",
                "allOwners", "true", "includeChildren", "false", "excludeIndex", "0", "sortIndex", "0"));

            // The print takes the same range as query parameters. The barcode is looked for in the
            // raw response text.
            var printed = browser.Get("/Recall/Print?startDate=2031-03-01&endDate=2031-03-31&allOwners=true&flat=false&includeChildren=false" +
                "&sortIndex=0&excludeIndex=0&excludeMsg=");
            Assert.StartsWith("%PDF", printed);
            Assert.Contains(asset.cBarcode, printed);

            // The customer recall screen offers the user's facilities; printed for one.
            Assert.Contains("name=\"nFacilityUID\" value=\"" + FacilityUID + "\"", browser.Get("/Asset/CustomerRecall"));
            var customer = browser.Get("/Recall/CustomerRecallPrint?startDate=2031-03-01&endDate=2031-03-31&reportType=Print&nFacilityUID=" + FacilityUID);
            Assert.StartsWith("%PDF", customer);
            Assert.Contains(asset.cBarcode, customer);
        }

        [Fact]
        public void CertificatesPrintInABatch()
        {
            using var browser = SignIn();
            using (var db = new CymeToDataContext())
            {
                var workOrder = NewWorkOrder(browser);
                // The work order's certificate format names the report (else its procedure default's, or 'Cert - Standard').
                var callSheet = CallSheet.Retrieve(new Guid(workOrder), db);
                callSheet.cCertFormat = "CalCert";
                callSheet.Update(db);
                // The batch session's key comes back in "message". Every batch call after this one
                // is tied to it.
                var session = (string)browser.Post("/PrintCertBatch/GenerateBatchSession")["message"];
                browser.PostText("/PrintCertBatch/AddCallSheets", "sessionID", session, "callsheets", workOrder);
                Assert.Contains(CallSheet.Retrieve(new Guid(workOrder), db).cCallSheetNumber, browser.Open("/PrintCertBatch/Manage?sessionID=" + session));
                // On success, PrintData answers with the file's name in "message", and FileManager
                // then downloads that file.
                var file = browser.Post("/PrintCertBatch/PrintData", "sessionID", session, "nReportType", "1", "nOutputType", "1", "printType", "Print");
                Assert.True((bool)file["success"], file.ToString());
                var printed = browser.Get("/FileManager/DownloadFile/" + (string)file["message"]);
                Assert.Contains("CalCert", printed);
                // The printed file names the report and the work order key it was printed for.
                Assert.Contains("nCallSheetUID: " + workOrder, printed);
            }
        }

        [Fact]
        public void BusinessStatusReportListsTheWorkOrders()
        {
            using var browser = SignIn();
            using (var db = new CymeToDataContext())
            {
                var workOrder = NewWorkOrder(browser);
                var callSheet = CallSheet.Retrieve(new Guid(workOrder), db);
                // The status report is asked for by file name; jsonFilter is sent empty.
                var status = browser.Get("/BusinessStatus/PrintReport?reportName=averages.rpt&band0=FillgrdWIP-Band0&band1=FillgrdWIP-Band0&jsonFilter=");
                Assert.StartsWith("%PDF", status);
                Assert.Contains(callSheet.cCallSheetNumber, status);
            }
        }

        [Fact]
        public void ReportBrowserListsTheReportsAndPreviewsOne()
        {
            using var browser = SignIn();
            browser.Open("/Report/ReportBrowser");
            // The list is JSON whose "data" entries carry a report file name in "value".
            var list = browser.PostText("/Report/GetJsonReportList?includeSystemReports=true");
            Assert.Contains("\"Receiving.rpt\"", list);
            // No slash anywhere means the list names files without their folders. averages.rpt,
            // which BusinessStatusReportListsTheWorkOrders prints, is left out of this list.
            Assert.DoesNotContain("/", list);
            Assert.DoesNotContain("averages.rpt", list);
            var names = JObject.Parse(list)["data"].Select(r => (string)r["value"]).ToList();
            Assert.Contains("Trace.rpt", names);
            // Comparing the distinct count with the full count proves that no name appears twice.
            Assert.Equal(names.Distinct().Count(), names.Count);

            Assert.Contains("ToolRoom.rpt", browser.Get("/Report/PreviewReport/ToolRoom.rpt"));
            // InitialReportRender is posted before RenderReport, which then answers with a PDF for
            // the report named by id.
            Assert.True((bool)browser.Post("/Crystal/InitialReportRender")["success"]);
            Assert.StartsWith("%PDF", browser.Get("/Crystal/RenderReport?id=ToolRoom.rpt"));

            // The chosen report exported, with its parameter.
            var query = "?id=Trace.rpt&parameters%5B0%5D.Key=%40cTraceDirection&parameters%5B0%5D.Value=Up";
            Assert.StartsWith("%PDF", browser.Get("/Report/ReportToPdf" + query));
            Assert.Contains("\"@cTraceDirection\",\"Up\"", browser.Get("/Report/ReportToExportExcel" + query));

            // A report folder (with a report of its own) holding two subfolders gives a tree that reads, in both trees.
            var folder = Path.Combine(Site.Root, ".run/reports", "Tree" + Guid.NewGuid().ToString("N").Substring(0, 8));
            System.IO.File.WriteAllText(Path.Combine(Directory.CreateDirectory(folder).FullName, "Tree.rpt"), "");
            foreach (var sub in new[] { "One", "Two" })
                System.IO.File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(folder, sub)).FullName, sub + ".rpt"), "");
            try
            {
                foreach (var action in new[] { "/Report/GetReportList", "/Report/GetCustomerReportList" })
                {
                    // The first root node's children hold the new folder, found by its name.
                    // Single fails the test if the name matches none or more than one.
                    var dir = JArray.Parse(browser.PostText(action))[0]["children"].Single(n => (string)n["text"] == Path.GetFileName(folder));
                    // Sorting the names first means only the set of the folder's three children is
                    // compared, not their order.
                    Assert.Equal(new[] { "One", "Tree.rpt", "Two" }, dir["children"].Select(n => (string)n["text"]).OrderBy(t => t));
                }
            }
            finally { Directory.Delete(folder, true); }
        }
    }
}
