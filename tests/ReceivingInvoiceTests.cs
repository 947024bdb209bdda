using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using bravator.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The receiving find screen's link, the calendar's task links, the invoice amounts and the report browser's list and export,
    /// posted as their pages post them.</summary>
    public class ReceivingInvoiceTests
    {
        static Browser SignIn()
        {
            DatabaseTests.Open();
            return JobTests.SignIn();
        }

        [Fact]
        public void ReceivingFindLinksTheChosenAssetIntoTheReceivingList()
        {
            var browser = SignIn();
            try
            {
                var asset = new Asset { nFacilityUID = new Guid("a0000000-0000-4000-8000-000000000002"), cBarcode = "V" + Guid.NewGuid().ToString("N").Substring(0, 10), cDescription = "Gauge" };
                using (var db = new CymeToDataContext())
                    asset.Insert(db);
                browser.Open("/Receiving/Find");
                var found = browser.Post("/Grid/LoadData", "Context", "FindReceivings", "start", "0", "limit", "100",
                    "Filter", new JArray(new JObject { ["Column"] = "ast.cBarcode", ["Operation"] = "CONTAINS", ["Value"] = asset.cBarcode }).ToString());
                var link = "/Receiving/Edit/" + (string)found["records"].Single()["UID"];
                Assert.Contains(">" + asset.cBarcode + "</a>", browser.Open(link));
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void CalendarTaskGridLinksEachTaskToItsScreen()
        {
            var browser = SignIn();
            try
            {
                var column = Regex.Match(browser.Open("/Calendar/Manage"), "grid\\(res\\.records \\|\\| \\[\\], [^,]+, '(\\w+)'").Groups[1].Value;
                browser.Open("/Calendar/New");
                var subject = "Task " + Guid.NewGuid().ToString("N").Substring(0, 8);
                var due = DateTime.Today.AddHours(10);
                Assert.True((bool)browser.Post("/Calendar/New", "cTaskSubject", subject, "tTaskDueDate", due.ToString("s"))["success"]);

                var tasks = browser.Post("/Calendar/GetTasks", "month", due.Month.ToString(), "year", due.Year.ToString(),
                    "timezoneOffsetMin", "0", "facilityFilter", "0")["records"];
                var key = (string)tasks.Single(t => (string)t["cTaskSubject"] == subject)[column];
                Assert.Contains("value=\"" + subject + "\"", browser.Open("/Calendar/Edit/" + key));
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void InvoiceAmountsAreComputedFromTheLinesAndStored()
        {
            var browser = SignIn();
            try
            {
                var customer = new Facility { cFacilityName = "Taxed " + Guid.NewGuid().ToString("N").Substring(0, 8), nTaxRate = 8.25m, lActive = -1 };
                using (var db = new CymeToDataContext())
                    customer.Insert(db);
                browser.Open("/Invoice/Edit");
                var saved = browser.Post("/Invoice/Edit", "cInvoiceNo", "T-" + Guid.NewGuid().ToString("N").Substring(0, 8), "nFacilityUID", customer.nFacilityUID.ToString(),
                    "nPaidAmount", "30", "InvoiceItems", "[{\"cDescription\":\"Calibration\",\"nExtendedAmount\":100,\"lTaxable\":-1},{\"cDescription\":\"Freight\",\"nExtendedAmount\":10,\"lTaxable\":0}]");
                var id = (string)saved["message"];

                var taxRate = browser.Post("/Invoice/GetFacilityTaxRate", "nServiceFacilityUID", Guid.Empty.ToString(), "nBillToUID", customer.nFacilityUID.ToString(), "nShipToUID", "");
                Assert.Equal("8.25", (string)taxRate["message"]);
                var vatRate = decimal.Parse((string)browser.Post("/Invoice/GetVATRate")["message"], CultureInfo.InvariantCulture);
                decimal tax = Math.Round(100 * 8.25m / 100, 2), vat = Math.Round(110 * vatRate / 100, 2), amount = 110 + tax + vat;
                Assert.True((bool)browser.Post("/Invoice/UpdateAmount", "nInovoiceID", id, "nTaxAmount", tax.ToString(CultureInfo.InvariantCulture),
                    "nVATAmount", vat.ToString(CultureInfo.InvariantCulture), "nInvoiceAmount", amount.ToString(CultureInfo.InvariantCulture),
                    "nBalance", (amount - 30).ToString(CultureInfo.InvariantCulture))["success"]);
                using (var db = new CymeToDataContext())
                {
                    var invoice = db.Invoices.Single(i => i.nInvoiceUID == new Guid(id));
                    Assert.Equal(new decimal?[] { 8.25m, amount, amount - 30 }, new[] { invoice.nTaxAmount, invoice.nInvoiceAmount, invoice.nBalance });
                }
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void ReportBrowserListsEachReportOnceAndExportsTheChosenOne()
        {
            var browser = SignIn();
            try
            {
                browser.Open("/Report/ReportBrowser");
                var names = JObject.Parse(browser.PostText("/Report/GetJsonReportList?includeSystemReports=true"))["data"].Select(r => (string)r["value"]).ToList();
                Assert.Contains("Trace.rpt", names);
                Assert.Equal(names.Distinct().Count(), names.Count);

                var query = "?id=Trace.rpt&parameters%5B0%5D.Key=%40cTraceDirection&parameters%5B0%5D.Value=Up";
                Assert.StartsWith("%PDF", browser.Get("/Report/ReportToPdf" + query));
                Assert.Contains("\"@cTraceDirection\",\"Up\"", browser.Get("/Report/ReportToExportExcel" + query));
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }
    }
}
