using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using bravator.Models;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Fixtures;

namespace Tests
{
    /// <summary>Jobs a signed-in user runs over HTTP against the started site.</summary>
    public class JobTests
    {
        /// <summary>Fixtures.SignIn, by its former name.</summary>
        internal static Browser SignIn() => Fixtures.SignIn();

        /// <summary>Fixtures.SignIn(out accessToken), by its former name.</summary>
        internal static Browser SignIn(out string accessToken) => Fixtures.SignIn(out accessToken);

        [Fact]
        public void AddressIsCreatedEditedAndDeleted()
        {
            using var browser = SignIn();
            var created = browser.Post("/Address/Create", "cType", "Shipping", "cAddress1", "1 Main St", "cCity", "Everett",
                "nFacilityUID", FacilityUID);
            Assert.True((bool)created["success"], created.ToString());
            var id = (string)created["message"];

            var edited = browser.Post("/Address/Edit/" + id, "cCity", "Seattle");
            Assert.True((bool)edited["success"], edited.ToString());
            Assert.Equal("Seattle", (string)browser.Post("/Address/Retrieve/" + id)["cCity"]);

            var deleted = browser.Post("/Address/Delete/" + id);
            Assert.True((bool)deleted["success"], deleted.ToString());
            Assert.Equal(-1, (int)browser.Post("/Address/Retrieve/" + id)["lDeleted"]);
        }
    

        [Fact]
        public void LicenceImportIsRefusedAndARequestFileIsMade()
        {
            using var browser = SignIn();
            browser.Open("/License/Import");
            var file = "--- Begin License Data ---\n" + Convert.ToBase64String(new byte[48]) + "\n--- End License Data ---\n";
            var imported = browser.Post("/License/Import", "LicenseData", file);
            Assert.False((bool)imported["success"]);
            Assert.Equal("The licence data is not valid.", (string)imported["message"]);

            browser.Open("/License/Register");
            var request = browser.Post("/License/GenerateRequest", "CompanyName", "Acme Calibration", "MailingAddress", "1 Main St",
                "Zip", "98203", "Country", "US", "ContactName", "Pat", "Telephone", "555", "ProductCodes", "MT");
            Assert.True((bool)request["success"], request.ToString());
            var page = browser.Get("/License/ShowGeneratedRequest/" + (string)request["code"]);
            Assert.Matches("--- Begin License Request ---\\s+[A-Za-z0-9+/=\\s]+--- End License Request ---", page);
        }

        [Fact]
        public void LoggedInUserIsBooted()
        {
            using var admin = SignIn();
            using var other = SignIn(out var token);
            Assert.True((bool)other.Post("/License/ValidateSession")["success"]);

            var page = admin.Open("/License/LoggedInUsers");
            Assert.Contains("value=\"" + token + "\"", page);
            admin.PostText("/License/BootUser", "module", "METTeam", "securityToken", token);

            Assert.DoesNotContain("value=\"" + token + "\"", admin.Open("/License/LoggedInUsers"));
            Assert.False((bool)other.Post("/License/ValidateSession")["success"]);
        }
    

        [Fact]
        public void EditOfARecordIsInItsAuditLogAndItsAuditView()
        {
            using var browser = SignIn();
            SetAuditing(browser, -1);
            try
            {
                var id = (string)browser.Post("/Address/Create", "cType", "Billing", "cCity", "Everett",
                    "nFacilityUID", FacilityUID)["message"];
                Assert.True((bool)browser.Post("/Address/Edit/" + id, "cCity", "Seattle")["success"]);

                var log = browser.Get("/Auditing/DoPrint?table=Addresses&timeZoneId=UTC&rowkey=nAddressUID=" + id.ToUpperInvariant());
                Assert.Contains("\tcCity\tEverett\tSeattle\t", log);

                // The record's audit view lists its changes, and no other record's.
                var page = browser.Open("/Auditing/ViewLog?table=Addresses&uid=" + id);
                var tokens = WebUtility.UrlDecode(Regex.Match(page, "Context=AuditHistory-Band0&start=0&limit=100&Tokens=([^']*)").Groups[1].Value);
                var rows = browser.Post("/Grid/LoadData", "Context", "AuditHistory-Band0", "start", "0", "limit", "100", "Tokens", tokens);
                Assert.True((int)rows["totalCount"] > 0, rows.ToString());
                Assert.All(rows["records"], r => Assert.Equal("Addresses|nAddressUID=" + id.ToUpperInvariant(), r["TableName"] + "|" + r["RowKey"]));
            }
            finally
            {
                SetAuditing(browser, 0);
            }
        }

        [Fact]
        public void DataCheckScriptPassesAndFailsAsWrittenOnItsSqlCount()
        {
            using var browser = SignIn();
            NewAsset(browser);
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
        }

        [Fact]
        public void DataToolMergesADuplicatePairAndPurgesOldLogs()
        {
            using var browser = SignIn();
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
            Assert.Equal(100, (int)DataToolState(browser)["percentage"]);
            Assert.Equal(-1, (int)browser.Post("/Category/Retrieve/" + merge)["lDeleted"]);
            Assert.Equal(0, (int)browser.Post("/Category/Retrieve/" + keep)["lDeleted"]);

            // Nothing left to process: the screen is told so instead of waiting.
            browser.PostText("/DataTool/ProcessDeleted");
            Assert.Equal("No records selected", (string)DataToolState(browser)["message"]);

            Func<int> logs = () => { using (var db = new CymeToDataContext()) return db.ExecuteQuery<int>("SELECT COUNT(*) FROM DataToolLogWip").Single(); };
            browser.PostText("/DataTool/Refresh", "tab", "logtab", "tDelEndDate", "2030-01-01", "tLogStartDate", "2020-01-01");
            Assert.True(logs() > 0);
            var now = (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
            browser.PostText("/DataTool/ProcessReduce", "table", "DataToolLogs", "startDate", (now - 864e5).ToString("0"), "endDate", (now + 864e5).ToString("0"));
            Assert.Equal(100, (int)DataToolState(browser)["percentage"]);
            browser.PostText("/DataTool/Refresh", "tab", "logtab", "tDelEndDate", "2030-01-01", "tLogStartDate", "2020-01-01");
            Assert.Equal(0, logs());
        }

        /// <summary>The data tool's task state once done, as its screen polls it.</summary>
        static JObject DataToolState(Browser browser) => Poll(() => browser.PostText("/DataTool/GetCurrentState"), state => (int)state["percentage"] >= 100);

        [Fact]
        public void AssetIsFoundInItsFindGrid()
        {
            using var browser = SignIn();
            var barcode = "F" + Guid.NewGuid().ToString("N").Substring(0, 10);
            foreach (var code in new[] { barcode, barcode + "X" })
                NewAsset(browser, "cBarcode", code, "cDescription", "Thermometer");
            var page = browser.Post("/Grid/LoadData", "Context", "FindAsset",
                "Filter", "[{\"Column\":\"ast.cBarcode\",\"Operation\":\"=\",\"Value\":\"" + barcode + "\"}]");
            Assert.Equal(1, (int)page["totalCount"]);
            Assert.Equal(barcode, (string)page["records"][0]["cBarcode"]);
            Assert.Equal("Thermometer", (string)page["records"][0]["cDescription"]);
        }

        [Fact]
        public void EditScreenShowsTheSavedRecord()
        {
            using var browser = SignIn();
            browser.Open("/Category/Create");
            var created = browser.Post("/Category/Create", "cType", "Category", "cDescription", "Pressure gauges");
            Assert.True((bool)created["success"], created.ToString());

            var page = browser.Open("/Category/Edit/" + (string)created["message"]);
            Assert.Contains("name=\"cDescription\" value=\"Pressure gauges\"", page);
            Assert.True((bool)browser.Post("/Category/Edit/" + (string)created["message"], "cDescription", "Gauges")["success"]);
            Assert.Contains("name=\"cDescription\" value=\"Gauges\"", browser.Get("/Category/Edit/" + (string)created["message"]));
        }

        [Theory]
        [InlineData("MetTempIIImport", "mettempii.txt", 2)]
        [InlineData("CompassImport", "compass.txt", 1)]
        public void ResultFileIsImportedIntoAWorkOrder(string import, string sample, int results)
        {
            using var browser = SignIn();
            var workOrder = NewWorkOrder(browser);
            Assert.Equal(100, (int)ImportResultFile(browser, import, sample, workOrder)["Percentage"]);
            // The results of the sample, each with its two points.
            using (var db = new CymeToDataContext())
            {
                var made = db.CallSheetResults.Where(r => r.nCallSheetUID == new Guid(workOrder) && r.lDeleted == 0).Select(r => r.nCallSheetResultUID).ToList();
                Assert.Equal(results, made.Count);
                Assert.All(made, r => Assert.Equal(2, db.Points.Count(p => p.nCallSheetResultUID == r && p.lDeleted == 0)));
            }
        }

        [Fact]
        public void CubytFileBecomesAResultWithItsPointsAndFailsOnAPointOutOfLimits()
        {
            using var browser = SignIn();
            var asset = NewAsset(browser);
            var workOrder = NewWorkOrder(browser, asset);
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cubyt-" + asset.cBarcode + ".csv");
            System.IO.File.WriteAllText(file, "Identification," + asset.cBarcode + "\nTechnician,admin\nDate,2026-01-05\nDescription,Cubyt run\n" +
                "Reference,UUT,Unit,LowerLimit,UpperLimit\n10,10.01,V,9.9,10.1\n20,20.5,V,19.8,20.2\n");
            try
            {
                Assert.Equal(100, (int)ImportResultFile(browser, "CubytImport", file, workOrder, out var verified)["Percentage"]);
                Assert.Equal("True", (string)verified["success"] + verified["message"]);
                Assert.Contains(">Cubyt run</a></td><td>Fail</td><td>Import</td>", browser.Get("/CallSheet/Edit/" + workOrder));
                using (var db = new CymeToDataContext())
                {
                    var result = db.CallSheetResults.Single(r => r.nCallSheetUID == new Guid(workOrder) && r.lDeleted == 0).nCallSheetResultUID;
                    Assert.Equal(new[] { "10|Pass", "20|Fail" }, db.Points.Where(p => p.nCallSheetResultUID == result).OrderBy(p => p.nPointOrdinal).ToList()
                        .Select(p => p.cPointDescription + "|" + p.cPointPassFailStatus));
                }
            }
            finally { System.IO.File.Delete(file); }
        }

        [Fact]
        public void MetCalWorkstationSignsInAndOut()
        {
            Site.Start();
            var metcal = new Browser();
            metcal.Open("/MetCal/SignIn?workstationName=WS-42");
            var answer = metcal.LogOn("admin", "admin");
            Assert.True((bool)answer["success"], answer.ToString());

            using var admin = SignIn();
            try
            {
                Assert.Matches("<td>admin</td><td>MET/CAL</td>.*\\s*<td>WS-42</td>", admin.Open("/License/LoggedInUsers"));
            }
            finally
            {
                metcal.Get("/MetCal/SignOut?access_token=" + (string)answer["access_token"]);
            }
            Assert.DoesNotContain("WS-42", admin.Open("/License/LoggedInUsers"));
        }

        [Fact]
        public void MetCalClientOpensAnAssetFindsItsWorkOrderAndPings()
        {
            DatabaseTests.Open();
            var metcal = new Browser();
            metcal.Open("/MetCal/SignIn?workstationName=WS-94");
            var token = (string)metcal.LogOn("admin", "admin")["access_token"];
            Func<string, string> ping = header =>
            {
                var request = (HttpWebRequest)WebRequest.Create(metcal.Address + "/MetCal/Ping");
                request.Headers["AccessToken"] = header;
                using (var reader = new System.IO.StreamReader(request.GetResponse().GetResponseStream())) return reader.ReadToEnd();
            };
            try
            {
                metcal.Open("/Home/Index");
                var asset = NewAsset(metcal);
                var workOrder = NewWorkOrder(metcal, asset);

                Assert.Contains("src=\"/Asset/Edit/" + asset.nAssetUID + "\"", metcal.Get("/MetCal/Edit?Type=Asset&UID=" + asset.nAssetUID + "&access_token=" + token));
                Assert.Contains("The connection to the server was lost", metcal.Get("/MetCal/Edit?Type=Asset&UID=" + asset.nAssetUID + "&access_token=x"));
                metcal.Open("/MetCal/FindCallSheet?nAssetUID=" + asset.nAssetUID + "&access_token=" + token);
                var found = metcal.Post("/Grid/LoadData", "Context", "FindCallsheet", "limit", "100",
                    "Filter", "[{\"Column\":\"cs.nAssetUID\",\"Operation\":\"=\",\"Value\":\"" + asset.nAssetUID + "\"}]");
                Assert.Equal(workOrder, (string)found["records"].Single()["UID"]);
                Assert.Equal(new[] { "0", "255" }, new[] { ping(token), ping("x") });
            }
            finally { metcal.Get("/MetCal/SignOut?access_token=" + token); }
        }
    }
}
