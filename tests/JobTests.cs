using System;
using System.Linq;
using bravator.Models;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>Jobs a signed-in user runs over HTTP against the started site.</summary>
    public class JobTests
    {
        internal static Browser SignIn() => SignIn(out _);

        internal static Browser SignIn(out string accessToken)
        {
            Site.Start();
            var browser = new Browser();
            browser.Open("/Authentication/LogOn");
            var answer = browser.LogOn("admin", "admin");
            Assert.True((bool)answer["success"], answer.ToString());
            accessToken = (string)answer["access_token"];
            browser.Open("/Home/Index");
            return browser;
        }

        [Fact]
        public void AddressIsCreatedEditedAndDeleted()
        {
            var browser = SignIn();
            var created = browser.Post("/Address/Create", "cType", "Shipping", "cAddress1", "1 Main St", "cCity", "Everett",
                "nFacilityUID", "a0000000-0000-4000-8000-000000000002");
            Assert.True((bool)created["success"], created.ToString());
            var id = (string)created["message"];

            var edited = browser.Post("/Address/Edit/" + id, "cCity", "Seattle");
            Assert.True((bool)edited["success"], edited.ToString());
            Assert.Equal("Seattle", (string)browser.Post("/Address/Retrieve/" + id)["cCity"]);

            var deleted = browser.Post("/Address/Delete/" + id);
            Assert.True((bool)deleted["success"], deleted.ToString());
            Assert.Equal(-1, (int)browser.Post("/Address/Retrieve/" + id)["lDeleted"]);
            browser.Get("/Authentication/LogOff");
        }
    

        [Fact]
        public void LicenceImportIsRefusedAndARequestFileIsMade()
        {
            var browser = SignIn();
            browser.Open("/License/Import");
            var file = "--- Begin License Data ---\n" + Convert.ToBase64String(new byte[48]) + "\n--- End License Data ---\n";
            var imported = browser.Post("/License/Import", "LicenseData", file);
            Assert.False((bool)imported["success"]);
            Assert.Equal("INVALID_LICENSE_DATA", (string)imported["message"]);

            browser.Open("/License/Register");
            var request = browser.Post("/License/GenerateRequest", "CompanyName", "Acme Calibration", "MailingAddress", "1 Main St",
                "Zip", "98203", "Country", "US", "ContactName", "Pat", "Telephone", "555", "ProductCodes", "MT");
            Assert.True((bool)request["success"], request.ToString());
            var page = browser.Get("/License/ShowGeneratedRequest/" + (string)request["code"]);
            Assert.Matches("--- Begin License Request ---\\s+[A-Za-z0-9+/=\\s]+--- End License Request ---", page);
            browser.Get("/Authentication/LogOff");
        }

        [Fact]
        public void LoggedInUserIsBooted()
        {
            var admin = SignIn();
            var other = SignIn(out var token);
            Assert.True((bool)other.Post("/License/ValidateSession")["success"]);

            var page = admin.Open("/License/LoggedInUsers");
            Assert.Contains("value=\"" + token + "\"", page);
            admin.PostText("/License/BootUser", "module", "METTeam", "securityToken", token);

            Assert.DoesNotContain("value=\"" + token + "\"", admin.Open("/License/LoggedInUsers"));
            Assert.False((bool)other.Post("/License/ValidateSession")["success"]);
            admin.Get("/Authentication/LogOff");
        }
    

        [Fact]
        public void EditOfARecordIsInItsAuditLog()
        {
            var browser = SignIn();
            Fixtures.SetAuditing(browser, -1);
            try
            {
                var id = (string)browser.Post("/Address/Create", "cType", "Billing", "cCity", "Everett",
                    "nFacilityUID", "a0000000-0000-4000-8000-000000000002")["message"];
                Assert.True((bool)browser.Post("/Address/Edit/" + id, "cCity", "Seattle")["success"]);

                var log = browser.Get("/Auditing/DoPrint?table=Addresses&timeZoneId=UTC&rowkey=nAddressUID=" + id.ToUpperInvariant());
                Assert.Contains("\tcCity\tEverett\tSeattle\t", log);
            }
            finally
            {
                Fixtures.SetAuditing(browser, 0);
                browser.Get("/Authentication/LogOff");
            }
        }

        [Fact]
        public void AssetIsFoundInItsFindGrid()
        {
            DatabaseTests.Open();
            var barcode = "F" + Guid.NewGuid().ToString("N").Substring(0, 10);
            using (var db = new CymeToDataContext())
                foreach (var code in new[] { barcode, barcode + "X" })
                    new Asset { nFacilityUID = new Guid("a0000000-0000-4000-8000-000000000002"), cBarcode = code, cDescription = "Thermometer" }.Insert(db);

            var browser = SignIn();
            var page = browser.Post("/Grid/LoadData", "Context", "FindAsset",
                "Filter", "[{\"Column\":\"ast.cBarcode\",\"Operation\":\"=\",\"Value\":\"" + barcode + "\"}]");
            Assert.Equal(1, (int)page["totalCount"]);
            Assert.Equal(barcode, (string)page["records"][0]["cBarcode"]);
            Assert.Equal("Thermometer", (string)page["records"][0]["cDescription"]);
            browser.Get("/Authentication/LogOff");
        }

        [Fact]
        public void EditScreenShowsTheSavedRecord()
        {
            var browser = SignIn();
            browser.Open("/Category/Create");
            var created = browser.Post("/Category/Create", "cType", "Category", "cDescription", "Pressure gauges");
            Assert.True((bool)created["success"], created.ToString());

            var page = browser.Open("/Category/Edit/" + (string)created["message"]);
            Assert.Contains("name=\"cDescription\" value=\"Pressure gauges\"", page);
            Assert.True((bool)browser.Post("/Category/Edit/" + (string)created["message"], "cDescription", "Gauges")["success"]);
            Assert.Contains("name=\"cDescription\" value=\"Gauges\"", browser.Get("/Category/Edit/" + (string)created["message"]));
            browser.Get("/Authentication/LogOff");
        }

        [Theory]
        [InlineData("MetTempIIImport", "mettempii.txt", 2)]
        [InlineData("CompassImport", "compass.txt", 1)]
        public void ResultFileIsImportedIntoAWorkOrder(string import, string sample, int results)
        {
            DatabaseTests.Open();
            var asset = new Asset { nFacilityUID = new Guid("a0000000-0000-4000-8000-000000000002"), cBarcode = "I" + Guid.NewGuid().ToString("N").Substring(0, 10) };
            using (var db = new CymeToDataContext())
                asset.Insert(db);

            var browser = SignIn();
            var workOrder = (string)browser.Post("/Asset/Receive", "nAssetUID", asset.nAssetUID.ToString())["nCallSheetUID"];
            browser.Open("/" + import + "/" + import + "?utcOffsetInHours=0&nCallSheetUID=" + workOrder);
            browser.Upload("/" + import + "/" + import + "Upload", "iFile", System.IO.Path.Combine(Site.Root, "stubs/Fluke.Calibration/samples", sample));
            Assert.True((bool)browser.Post("/" + import + "/Verify" + import + "File", "cFileName", sample, "nCallSheetUID", workOrder)["success"]);
            var started = browser.Post("/" + import + "/" + import, "cFileName", sample, "nCallSheetUID", workOrder, "utcOffsetInHours", "0");
            Assert.True((bool)started.GetValue("success", StringComparison.OrdinalIgnoreCase), started.ToString());

            // The state is there once the import's task has begun: until then the answer is empty.
            JObject state = null;
            for (int i = 0; i < 60 && (state == null || (int)state["Percentage"] < 100 && !(bool)state["Failed"]); i++)
            {
                System.Threading.Thread.Sleep(1000);
                var text = browser.PostText("/" + import + "/GetCurrentImportState", "nCallSheetUID", workOrder);
                state = text.Length > 0 ? JObject.Parse(text) : null;
            }
            Assert.Equal(100, (int)state["Percentage"]);
            using (var db = new CymeToDataContext())
                Assert.Equal(results, db.CallSheetResults.Count(r => r.nCallSheetUID == new Guid(workOrder) && r.lDeleted == 0));
            browser.Get("/Authentication/LogOff");
        }

        [Fact]
        public void MetCalWorkstationSignsInAndOut()
        {
            Site.Start();
            var metcal = new Browser();
            metcal.Open("/MetCal/SignIn?workstationName=WS-42");
            var answer = metcal.LogOn("admin", "admin");
            Assert.True((bool)answer["success"], answer.ToString());

            var admin = SignIn();
            Assert.Matches("<td>admin</td><td>MET/CAL</td>.*\\s*<td>WS-42</td>", admin.Open("/License/LoggedInUsers"));
            metcal.Get("/MetCal/SignOut?access_token=" + (string)answer["access_token"]);
            Assert.DoesNotContain("WS-42", admin.Open("/License/LoggedInUsers"));
            admin.Get("/Authentication/LogOff");
        }
    }
}
