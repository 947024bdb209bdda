/*
 * Drives the started site over HTTP through signed-in browsers, one scenario per test. Each test
 * posts form fields, reads the JSON answer's success and message or other fields, and checks the
 * effect by a second request, a page's HTML or a direct query through CymeToDataContext. Tests
 * that need records make their own, and fresh barcodes keep grid counts exact. The two MET/CAL
 * tests sign their workstation out in a finally block.
 */
using System;
using System.Linq;
using System.Net;
using bravator.Models;
using Xunit;
using static Tests.Fixtures;

namespace Tests
{
    /// <summary>Jobs a signed-in user runs over HTTP against the started site.</summary>
    public class JobTests
    {
        [Fact]
        public void AddressIsCreatedEditedAndDeleted()
        {
            using var browser = SignIn();
            var created = browser.Post("/Address/Create", "cType", "Shipping", "cAddress1", "1 Main St", "cCity", "Everett",
                "nFacilityUID", FacilityUID);
            Assert.True((bool)created["success"], created.ToString());
            // On success, the create answer's message carries the new address's id, and the Edit,
            // Retrieve and Delete URLs end with it.
            var id = (string)created["message"];

            var edited = browser.Post("/Address/Edit/" + id, "cCity", "Seattle");
            Assert.True((bool)edited["success"], edited.ToString());
            Assert.Equal("Seattle", (string)browser.Post("/Address/Retrieve/" + id)["cCity"]);

            // Delete only marks the row: Retrieve still answers, but with lDeleted set to -1.
            var deleted = browser.Post("/Address/Delete/" + id);
            Assert.True((bool)deleted["success"], deleted.ToString());
            Assert.Equal(-1, (int)browser.Post("/Address/Retrieve/" + id)["lDeleted"]);
        }
    

        [Fact]
        public void LicenceImportIsRefusedAndARequestFileIsMade()
        {
            using var browser = SignIn();
            browser.Open("/License/Import");
            // The licence data sits between the begin and end markers. The import must refuse it
            // with success false and exactly the message asserted.
            var file = "--- Begin License Data ---\n" + Convert.ToBase64String(new byte[48]) + "\n--- End License Data ---\n";
            var imported = browser.Post("/License/Import", "LicenseData", file);
            Assert.False((bool)imported["success"]);
            Assert.Equal("The licence data is not valid.", (string)imported["message"]);

            // The answer's code names the generated request. Its page must show base64 text
            // between the begin and end request markers.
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
            // A second session whose security token appears on LoggedInUsers as an input value,
            // and which BootUser takes.
            using var other = SignIn(out var token);
            Assert.True((bool)other.Post("/License/ValidateSession")["success"]);

            var page = admin.Open("/License/LoggedInUsers");
            Assert.Contains("value=\"" + token + "\"", page);
            // BootUser is posted as plain text for the METTeam module. Afterwards the token is
            // gone from the list and the booted session fails ValidateSession.
            admin.PostText("/License/BootUser", "module", "METTeam", "securityToken", token);

            Assert.DoesNotContain("value=\"" + token + "\"", admin.Open("/License/LoggedInUsers"));
            Assert.False((bool)other.Post("/License/ValidateSession")["success"]);
        }
    

        [Fact]
        public void AssetIsFoundInItsFindGrid()
        {
            using var browser = SignIn();
            // A fresh barcode and a second one that extends it. The filter's = operation must
            // match only the exact one, so totalCount is 1, not 2.
            var barcode = "F" + Guid.NewGuid().ToString("N").Substring(0, 10);
            foreach (var code in new[] { barcode, barcode + "X" })
                NewAsset(browser, "cBarcode", code, "cDescription", "Thermometer");
            var page = browser.Post("/Grid/LoadData", "Context", "FindAsset",
                "Filter", "[{\"Column\":\"ast.cBarcode\",\"Operation\":\"=\",\"Value\":\"" + barcode + "\"}]");
            Assert.Equal(1, (int)page["totalCount"]);
            Assert.Equal(barcode, (string)page["records"][0]["cBarcode"]);
            Assert.Equal("Thermometer", (string)page["records"][0]["cDescription"]);
        }

        /// <summary>
        /// Each sample file must import at 100 percent and give the stated number of results on the
        /// work order: 2 for mettempii.txt, 1 for compass.txt. Every undeleted result must have
        /// exactly two undeleted points.
        /// </summary>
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
            // The file carries the asset's barcode as its Identification row. Its point rows are
            // 10.01 against limits of 9.9 to 10.1, which is inside, and 20.5 against 19.8 to 20.2,
            // which is above.
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cubyt-" + asset.cBarcode + ".csv");
            System.IO.File.WriteAllText(file, "Identification," + asset.cBarcode + "\nTechnician,admin\nDate,2026-01-05\nDescription,Cubyt run\n" +
                "Reference,UUT,Unit,LowerLimit,UpperLimit\n10,10.01,V,9.9,10.1\n20,20.5,V,19.8,20.2\n");
            try
            {
                // The verification's success and message are joined into one string. It reads
                // exactly True only when success is true and the message is empty or absent.
                Assert.Equal(100, (int)ImportResultFile(browser, "CubytImport", file, workOrder, out var verified)["Percentage"]);
                Assert.Equal("True", (string)verified["success"] + verified["message"]);
                // A single failing point makes the whole result show as Fail on the work order
                // page, next to Import.
                Assert.Contains(">Cubyt run</a></td><td>Fail</td><td>Import</td>", browser.Get("/CallSheet/Edit/" + workOrder));
                using (var db = new CymeToDataContext())
                {
                    var result = db.CallSheetResults.Single(r => r.nCallSheetUID == new Guid(workOrder) && r.lDeleted == 0).nCallSheetResultUID;
                    // Ordering by nPointOrdinal keeps the file's row order. ToList brings the rows
                    // into memory before each description and status are joined.
                    Assert.Equal(new[] { "10|Pass", "20|Fail" }, db.Points.Where(p => p.nCallSheetResultUID == result).OrderBy(p => p.nPointOrdinal).ToList()
                        .Select(p => p.cPointDescription + "|" + p.cPointPassFailStatus));
                }
            }
            finally { System.IO.File.Delete(file); }
        }

        [Fact]
        public void MetCalWorkstationSignsInAndOut()
        {
            // The site is started explicitly before the bare Browser is used. The workstationName
            // given at sign-in is what LoggedInUsers later shows.
            Site.Start();
            var metcal = new Browser();
            metcal.Open("/MetCal/SignIn?workstationName=WS-42");
            var answer = metcal.LogOn("admin", "admin");
            Assert.True((bool)answer["success"], answer.ToString());

            using var admin = SignIn();
            try
            {
                // The list must show admin under MET/CAL, with WS-42 in a later cell of the same
                // row.
                Assert.Matches("<td>admin</td><td>MET/CAL</td>.*\\s*<td>WS-42</td>", admin.Open("/License/LoggedInUsers"));
            }
            finally
            {
                // Signing out by access token in finally frees the workstation even when the
                // assertion fails. The check that follows proves WS-42 is gone.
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
            // Ping takes the token from an AccessToken header, not the query string, so a bare
            // HttpWebRequest is built. The test expects 0 for the live token and 255 for an
            // unknown one.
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
                // An unknown token gets the lost-connection page instead of the frame that points
                // at the asset's edit screen.
                Assert.Contains("The connection to the server was lost", metcal.Get("/MetCal/Edit?Type=Asset&UID=" + asset.nAssetUID + "&access_token=x"));
                metcal.Open("/MetCal/FindCallSheet?nAssetUID=" + asset.nAssetUID + "&access_token=" + token);
                var found = metcal.Post("/Grid/LoadData", "Context", "FindCallsheet", "limit", "100",
                    "Filter", "[{\"Column\":\"cs.nAssetUID\",\"Operation\":\"=\",\"Value\":\"" + asset.nAssetUID + "\"}]");
                // The grid is filtered by the asset, and it must return exactly one record: the
                // work order made on that asset.
                Assert.Equal(workOrder, (string)found["records"].Single()["UID"]);
                Assert.Equal(new[] { "0", "255" }, new[] { ping(token), ping("x") });
            }
            finally { metcal.Get("/MetCal/SignOut?access_token=" + token); }
        }
    }
}
