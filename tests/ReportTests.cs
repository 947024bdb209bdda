using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using bravator.Models;
using Xunit;

namespace Tests
{
    /// <summary>The prints and the report browser, over HTTP: each document names the records the user chose.</summary>
    public class ReportTests
    {
        static readonly Guid Facility = new Guid("a0000000-0000-4000-8000-000000000002");

        static Asset NewAsset(CymeToDataContext db)
        {
            var asset = new Asset { nFacilityUID = Facility, cBarcode = "R" + Guid.NewGuid().ToString("N").Substring(0, 10), cDescription = "Caliper", lActive = -1 };
            asset.Insert(db);
            return asset;
        }

        [Fact]
        public void ReceivingAndReturningPrintTheirWorkOrders()
        {
            DatabaseTests.Open();
            var browser = JobTests.SignIn();
            using (var db = new CymeToDataContext())
            {
                var workOrder = (string)browser.Post("/Asset/Receive", "nAssetUID", NewAsset(db).nAssetUID.ToString())["nCallSheetUID"];
                var callSheet = CallSheet.Retrieve(new Guid(workOrder), db);
                callSheet.nGroupUID = Guid.NewGuid();
                callSheet.Update(db);

                var received = browser.Get("/Receiving/Print?nGroupUID=" + callSheet.nGroupUID);
                Assert.StartsWith("%PDF", received);
                Assert.Contains("Receiving", received);
                Assert.Contains("nCallSheetUID: " + workOrder, received);

                var returned = browser.Get("/Returning/PrintData?nCallSheetUID=" + workOrder + "&groupUID=" + callSheet.nGroupUID + "&labAddress=Main");
                Assert.StartsWith("%PDF", returned);
                Assert.Contains("Returning", returned);
                Assert.Contains("nCallSheetUID: " + workOrder, returned);
            }
            browser.Get("/Authentication/LogOff");
        }

        [Fact]
        public void RecallListsAndPrintsAnAssetDueInTheRange()
        {
            DatabaseTests.Open();
            Asset asset;
            using (var db = new CymeToDataContext())
            {
                asset = NewAsset(db);
                var recall = new ServiceType { cServiceName = "Recall " + asset.cBarcode, cServiceType = "Recall " + asset.cBarcode, lRecalled = -1, lActive = -1 };
                recall.Insert(db);
                new AssetService { nAssetUID = asset.nAssetUID, nServiceTypeUID = recall.nServiceTypeUID, cInterval = "12", cIntervalUOM = "Months",
                    tNextMaintDate = new DateTime(2031, 3, 10), lActive = -1 }.Insert(db);
            }
            var browser = JobTests.SignIn();
            var range = new[] { "startDate", "2031-03-01", "endDate", "2031-03-31", "allOwners", "true", "includeChildren", "false",
                "excludeIndex", "0", "sortIndex", "0" };
            Assert.Contains(asset.cBarcode, browser.PostText("/Recall/Filter", range));
            Assert.DoesNotContain(asset.cBarcode, browser.PostText("/Recall/Filter", "startDate", "2031-04-01", "endDate", "2031-04-30",
                "allOwners", "true", "includeChildren", "false", "excludeIndex", "0", "sortIndex", "0"));

            var printed = browser.Get("/Recall/Print?startDate=2031-03-01&endDate=2031-03-31&allOwners=true&flat=false&includeChildren=false" +
                "&sortIndex=0&excludeIndex=0&excludeMsg=");
            Assert.StartsWith("%PDF", printed);
            Assert.Contains(asset.cBarcode, printed);

            var customer = browser.Get("/Recall/CustomerRecallPrint?startDate=2031-03-01&endDate=2031-03-31&reportType=Print&nFacilityUID=" + Facility);
            Assert.StartsWith("%PDF", customer);
            Assert.Contains(asset.cBarcode, customer);
            browser.Get("/Authentication/LogOff");
        }

        [Fact]
        public void ToolRoomPrintListsTheChosenAssignments()
        {
            DatabaseTests.Open();
            Guid chosen, other;
            string barcode, otherBarcode;
            using (var db = new CymeToDataContext())
            {
                var contact = new Contact { cFirstName = "Pat", cLastName = "Lender" };
                contact.Insert(db);
                var asset = NewAsset(db);
                var otherAsset = NewAsset(db);
                barcode = asset.cBarcode;
                otherBarcode = otherAsset.cBarcode;
                chosen = new ToolAssignment { nAssetUID = asset.nAssetUID, nContactUID = contact.nContactUID, cAssignmentNumber = "TA-1", tLoanDate = DateTime.UtcNow, lActive = -1 }.Insert(db);
                other = new ToolAssignment { nAssetUID = otherAsset.nAssetUID, nContactUID = contact.nContactUID, cAssignmentNumber = "TA-2", tLoanDate = DateTime.UtcNow, lActive = -1 }.Insert(db);
            }
            var browser = JobTests.SignIn();
            var printed = browser.Get("/ToolAssignment/Print?toolAssignmentUIDs=" + chosen);
            Assert.StartsWith("%PDF", printed);
            Assert.Contains(barcode, printed);
            Assert.Contains("Lender", printed);
            Assert.DoesNotContain(otherBarcode, printed);
            browser.Get("/Authentication/LogOff");
        }

        [Fact]
        public void CertificatesPrintInABatch()
        {
            DatabaseTests.Open();
            var browser = JobTests.SignIn();
            using (var db = new CymeToDataContext())
            {
                var workOrder = (string)browser.Post("/Asset/Receive", "nAssetUID", NewAsset(db).nAssetUID.ToString())["nCallSheetUID"];
                // The work order's certificate format names the report (else its procedure default's, or 'Cert - Standard').
                var callSheet = CallSheet.Retrieve(new Guid(workOrder), db);
                callSheet.cCertFormat = "CalCert";
                callSheet.Update(db);
                var session = (string)browser.Post("/PrintCertBatch/GenerateBatchSession")["message"];
                browser.PostText("/PrintCertBatch/AddCallSheets", "sessionID", session, "callsheets", workOrder);
                Assert.Contains(CallSheet.Retrieve(new Guid(workOrder), db).cCallSheetNumber, browser.Open("/PrintCertBatch/Manage?sessionID=" + session));
                var file = browser.Post("/PrintCertBatch/PrintData", "sessionID", session, "nReportType", "1", "nOutputType", "1", "printType", "Print");
                Assert.True((bool)file["success"], file.ToString());
                var printed = browser.Get("/FileManager/DownloadFile/" + (string)file["message"]);
                Assert.Contains("CalCert", printed);
                Assert.Contains("nCallSheetUID: " + workOrder, printed);
            }
            browser.Get("/Authentication/LogOff");
        }

        [Fact]
        public void BusinessStatusReportListsTheWorkOrders()
        {
            DatabaseTests.Open();
            var browser = JobTests.SignIn();
            using (var db = new CymeToDataContext())
            {
                var workOrder = (string)browser.Post("/Asset/Receive", "nAssetUID", NewAsset(db).nAssetUID.ToString())["nCallSheetUID"];
                var callSheet = CallSheet.Retrieve(new Guid(workOrder), db);
                var status = browser.Get("/BusinessStatus/PrintReport?reportName=averages.rpt&band0=FillgrdWIP-Band0&band1=FillgrdWIP-Band0&jsonFilter=");
                Assert.StartsWith("%PDF", status);
                Assert.Contains(callSheet.cCallSheetNumber, status);
            }
            browser.Get("/Authentication/LogOff");
        }

        [Fact]
        public void ReportBrowserListsTheReportsAndPreviewsOne()
        {
            Site.Start();
            var browser = JobTests.SignIn();
            browser.Open("/Report/ReportBrowser");
            var list = browser.PostText("/Report/GetJsonReportList?includeSystemReports=true");
            Assert.Contains("\"Receiving.rpt\"", list);
            Assert.DoesNotContain("/", list);
            Assert.DoesNotContain("averages.rpt", list);

            Assert.Contains("ToolRoom.rpt", browser.Get("/Report/PreviewReport/ToolRoom.rpt"));
            Assert.True((bool)browser.Post("/Crystal/InitialReportRender")["success"]);
            Assert.StartsWith("%PDF", browser.Get("/Crystal/RenderReport?id=ToolRoom.rpt"));
            browser.Get("/Authentication/LogOff");
        }
    }
}
