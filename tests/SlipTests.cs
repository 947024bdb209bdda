using System;
using System.IO;
using File = System.IO.File;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using bravator.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>Jobs that slips and gaps stopped, each run as its page or client calls it.</summary>
    public class SlipTests
    {
        static readonly Guid Facility = new Guid("a0000000-0000-4000-8000-000000000002");

        static Browser SignIn() => JobTests.SignIn();

        static Asset NewAsset()
        {
            DatabaseTests.Open();
            var asset = new Asset { nFacilityUID = Facility, cBarcode = "S" + Guid.NewGuid().ToString("N").Substring(0, 10) };
            using (var db = new CymeToDataContext())
                asset.Insert(db);
            return asset;
        }

        static JObject Poll(Browser browser, string path)
        {
            JObject state = null;
            for (int i = 0; i < 60 && (state == null || (int)state["percentage"] < 100); i++)
            {
                System.Threading.Thread.Sleep(500);
                state = browser.Post(path);
            }
            return state;
        }

        [Fact]
        public void ClosedWorkOrderIsRefusedUntilUnlocked()
        {
            var asset = NewAsset();
            var browser = SignIn();
            var workOrder = (string)browser.Post("/Asset/Receive", "nAssetUID", asset.nAssetUID.ToString())["nCallSheetUID"];
            browser.Open("/CallSheet/Edit/" + workOrder);
            Assert.True((bool)browser.Post("/CallSheet/Edit/" + workOrder, "cCallSheetStatus", "Closed", "tMaintDate", "2026-01-05",
                "tMaintNextDate", "2027-01-05", "revisionAnswer", "no", "isUnlockedFlag", "false")["success"]);

            var refused = browser.Post("/CallSheet/Edit/" + workOrder, "cLocation", "Bench 4", "revisionAnswer", "no", "isUnlockedFlag", "false");
            Assert.False((bool)refused["success"]);
            Assert.Equal("cCallSheetStatus", (string)refused["errors"][0]["id"]);
            Assert.NotEqual("Bench 4", CallSheet.Retrieve(new Guid(workOrder)).cLocation);

            Assert.True((bool)browser.Post("/CallSheet/Unlock/" + workOrder)["success"]);
            Assert.True((bool)browser.Post("/CallSheet/Edit/" + workOrder, "cLocation", "Bench 4", "revisionAnswer", "no", "isUnlockedFlag", "true")["success"]);
            Assert.Equal("Bench 4", CallSheet.Retrieve(new Guid(workOrder)).cLocation);
            browser.Get("/Authentication/LogOff");
        }

        [Fact]
        public void AmbientConditionsAreReadFromTheIniFile()
        {
            var file = Path.Combine(Site.Root, ".run", "rht.ini");
            // A sensor's section without a timestamp has no reading.
            File.WriteAllText(file, "[Sensor 1]\ntimestamp=1700000000\ntemperature=23.1\nhumidity=45.2\n[Sensor 2]\ntemperature=22.8\nhumidity=47.0\n" +
                "[Sensor 3]\ntimestamp=1700000060\ntemperature=21.9\nhumidity=50.5\n");
            var browser = SignIn();
            var setting = (string)browser.Post("/SystemDefault/Create", "cProperty", "Work Order – Temperature and Humidity Data", "cValue", file, "lActive", "-1")["message"];
            try
            {
                var readings = browser.Post("/CallSheet/getAmbConditionsGridData");
                Assert.True((bool)readings["success"], readings.ToString());
                Assert.Equal("Sensor 1|23.1|45.2;Sensor 3|21.9|50.5", string.Join(";", readings["records"].Select(r => r["Sensor"] + "|" + r["Temperature"] + "|" + r["Humidity"])));
                Assert.Equal("RHT_INI_FILE_INVALID_FORMAT_OR_NO_DATA", (string)browser.Post("/CallSheet/checkForSingleSection")["msg"]);
            }
            finally
            {
                browser.Post("/SystemDefault/Delete/" + setting);
                browser.Get("/Authentication/LogOff");
            }
        }

        [Fact]
        public void RemoteInsertOfAnAssetWithoutBarcodeAnswersTheModelsMessage()
        {
            var browser = SignIn();
            var answer = browser.Post("/Remote/Insert?Type=Asset", "nFacilityUID", Facility.ToString(), "cDescription", "No barcode");
            Assert.False((bool)answer["success"]);
            Assert.Contains("cBarcode is required.", answer["fieldErrors"].Select(e => (string)e));
            browser.Get("/Authentication/LogOff");
        }

        [Fact]
        public void DataCheckScriptPassesAndFailsAsWrittenOnItsSqlCount()
        {
            NewAsset();
            var browser = SignIn();
            Func<string, string> check = code => (string)browser.Post("/Remote/Insert?Type=Validation", "cFormName", "runnable",
                "cControlName", "none", "cMode", "run", "cFunctionName", "count", "cCode", code)["newID"];
            var passing = check("ExecuteSQL('CountAssets', function (rows) { if (rows[0].n > 0) pass(); else fail(); });");
            var failing = check("ExecuteSQL('CountAssets', function (rows) { if (rows[0].n == 0) pass(); else fail(); });");
            foreach (var id in new[] { passing, failing })
                Assert.True((bool)browser.Post("/DataCheckSQL/Edit/" + Guid.Empty, "nDataCheckUID", id, "cFunctionName", "CountAssets",
                    "mSQL", "SELECT COUNT(*) AS n FROM Assets", "lActive", "-1")["success"]);

            var rows = JArray.Parse(browser.PostText("/DataCheck/ExecuteSQL", "nValidationUID", passing, "cFunctionName", "CountAssets", "uid", passing));
            Assert.True((int)rows.Single()["n"] > 0);
            Assert.Equal("true", browser.PostText("/Remote/ExecuteDataCheck", "id", passing, "nAlertUID", Guid.Empty.ToString()));
            Assert.Equal("false", browser.PostText("/Remote/ExecuteDataCheck", "id", failing, "nAlertUID", Guid.Empty.ToString()));
            Assert.Equal("\"-1|\"", browser.PostText("/DataCheck/ValidateCode", "nValidationUID", passing, "code", "fail();"));
            Assert.StartsWith("\"0|", browser.PostText("/DataCheck/ValidateCode", "nValidationUID", passing, "code", "pass(;"));
            browser.Get("/Authentication/LogOff");
        }

        [Fact]
        public void DataToolMergesADuplicatePairAndPurgesOldLogs()
        {
            var browser = SignIn();
            Assert.Contains("\"Category\"", browser.Get("/DataTool/GetConfigData"));
            browser.Open("/DataTool/Config");
            // The description marks duplicate categories (a field already chosen is no longer offered).
            var field = browser.Post("/DataTool/GetTableFields", "tableName", "Category")["fields"].FirstOrDefault(f => (string)f["name"] == "cDescription");
            if (field != null)
                Assert.True((bool)browser.Post("/DataTool/AddConfigurationField", "nAvailableTableColumnUID", (string)field["uid"])["success"]);

            var description = "Dup " + Guid.NewGuid().ToString("N");
            var keep = (string)browser.Post("/Category/Create", "cType", "Category", "cDescription", description)["message"];
            var merge = (string)browser.Post("/Category/Create", "cType", "Category", "cDescription", description)["message"];
            string md5;
            using (var hash = MD5.Create())
                md5 = string.Concat(hash.ComputeHash(Encoding.UTF8.GetBytes(description)).Select(b => b.ToString("X2")));

            browser.Open("/DataTool/Edit");
            browser.PostText("/DataTool/Refresh", "tab", "duplicatestab", "tDelEndDate", "2030-01-01", "tLogStartDate", "2020-01-01");
            var groups = browser.Post("/Grid/LoadData", "Context", "DupsWIP-Band1", "start", "0", "limit", "1000")["records"];
            Assert.Equal("2", (string)groups.Single(g => (string)g["UID"] == md5)["nCount"]);
            Assert.True((bool)browser.Post("/DataTool/SelectWinner", "tableName", "Category", "md5", md5, "uid", keep)["success"]);
            browser.PostText("/DataTool/ProcessDuplicates");
            Assert.Equal(100, (int)Poll(browser, "/DataTool/GetCurrentState")["percentage"]);
            Assert.Equal(-1, (int)browser.Post("/Category/Retrieve/" + merge)["lDeleted"]);
            Assert.Equal(0, (int)browser.Post("/Category/Retrieve/" + keep)["lDeleted"]);

            // Nothing left to process: the screen is told so instead of waiting.
            browser.PostText("/DataTool/ProcessDeleted");
            Assert.Equal("NO_RECORDS_SELECTED", (string)Poll(browser, "/DataTool/GetCurrentState")["message"]);

            DatabaseTests.Open();
            Func<int> logs = () => { using (var db = new CymeToDataContext()) return db.ExecuteQuery<int>("SELECT COUNT(*) FROM DataToolLogWip").Single(); };
            browser.PostText("/DataTool/Refresh", "tab", "logtab", "tDelEndDate", "2030-01-01", "tLogStartDate", "2020-01-01");
            Assert.True(logs() > 0);
            var now = (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
            browser.PostText("/DataTool/ProcessReduce", "table", "DataToolLogs", "startDate", (now - 864e5).ToString("0"), "endDate", (now + 864e5).ToString("0"));
            Assert.Equal(100, (int)Poll(browser, "/DataTool/GetCurrentState")["percentage"]);
            browser.PostText("/DataTool/Refresh", "tab", "logtab", "tDelEndDate", "2030-01-01", "tLogStartDate", "2020-01-01");
            Assert.Equal(0, logs());
            browser.Get("/Authentication/LogOff");
        }

        [Fact]
        public void AuditViewOfARecordListsItsChange()
        {
            var browser = SignIn();
            Fixtures.SetAuditing(browser, -1);
            try
            {
                var id = (string)browser.Post("/Address/Create", "cType", "Billing", "cCity", "Everett", "nFacilityUID", Facility.ToString())["message"];
                Assert.True((bool)browser.Post("/Address/Edit/" + id, "cCity", "Seattle")["success"]);

                var page = browser.Open("/Auditing/ViewLog?table=Addresses&uid=" + id);
                var tokens = WebUtility.UrlDecode(Regex.Match(page, "Context=AuditHistory-Band0&start=0&limit=100&Tokens=([^']*)").Groups[1].Value);
                var log = browser.Post("/Grid/LoadData", "Context", "AuditHistory-Band0", "start", "0", "limit", "100", "Tokens", tokens);
                Assert.True((int)log["totalCount"] > 0, log.ToString());
                Assert.All(log["records"], r => Assert.Equal("Addresses|nAddressUID=" + id.ToUpperInvariant(), r["TableName"] + "|" + r["RowKey"]));
            }
            finally
            {
                Fixtures.SetAuditing(browser, 0);
                browser.Get("/Authentication/LogOff");
            }
        }

        [Fact]
        public void HelpOpensAPageAndShowsTheTree()
        {
            Site.Start();
            var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:8080/Help/GetHelp?theModel=CallSheet&theView=Edit");
            request.AllowAutoRedirect = false;
            using (var response = (HttpWebResponse)request.GetResponse())
                Assert.EndsWith("/Content/help_doc/index.html#!workorder", response.Headers["Location"]);
            var browser = new Browser();
            Assert.Contains("#!workorder", browser.Get("/Content/help_doc/index.html"));
            Assert.Contains("<h2>Work orders</h2>", browser.Get("/Content/help_doc/workorder.htm"));

            var tree = JArray.Parse(browser.Get("/Help/ListHelpTree"));
            var node = tree.Single(n => (string)n["text"] == "Screens")["children"].Single(n => (string)n["text"] == "Work orders");
            Assert.Contains("GetHelp?theModel=CallSheet&amp;theView=Edit", browser.Get("/Help/GetHelpNodeContent?HelpNodeUID=" + node["nHelpNodeUID"]));
        }

        [Fact]
        public void MobileCheckInWritesTheMobileLog()
        {
            Site.Start();
            var workstation = "WS-" + Guid.NewGuid().ToString("N");
            new Browser().Get("/Remote/InitiateCheckIn?name=package.zip&encKey=x&workstationName=" + workstation);
            var logs = Directory.GetFiles(Path.Combine(Site.Root, "src", "Mobile"), "installation_log_*.log");
            Assert.Contains(logs, f => File.ReadAllText(f).Contains("Workstation Name: " + workstation));
        }
    }
}
