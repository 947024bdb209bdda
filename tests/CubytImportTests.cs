using System;
using System.IO;
using System.Linq;
using File = System.IO.File;
using bravator.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The Cubyt result-file import, run as its screen runs it: upload, verify, import, poll.</summary>
    public class CubytImportTests
    {
        [Fact]
        public void CubytFileBecomesAResultWithItsPointsAndFailsOnAPointOutOfLimits()
        {
            DatabaseTests.Open();
            var asset = new Asset { nFacilityUID = new Guid("a0000000-0000-4000-8000-000000000002"), cBarcode = "C" + Guid.NewGuid().ToString("N").Substring(0, 10) };
            using (var db = new CymeToDataContext())
                asset.Insert(db);
            var file = Path.Combine(Path.GetTempPath(), "cubyt-" + asset.cBarcode + ".csv");
            File.WriteAllText(file, "Identification," + asset.cBarcode + "\nTechnician,admin\nDate,2026-01-05\nDescription,Cubyt run\n" +
                "Reference,UUT,Unit,LowerLimit,UpperLimit\n10,10.01,V,9.9,10.1\n20,20.5,V,19.8,20.2\n");
            var name = Path.GetFileName(file);
            var browser = JobTests.SignIn();
            try
            {
                var workOrder = (string)browser.Post("/Asset/Receive", "nAssetUID", asset.nAssetUID.ToString())["nCallSheetUID"];
                browser.Open("/CubytImport/CubytImport?utcOffsetInHours=0&nCallSheetUID=" + workOrder);
                browser.Upload("/CubytImport/CubytImportUpload", "iFile", file);
                var verified = browser.Post("/CubytImport/VerifyCubytImportFile", "cFileName", name, "nCallSheetUID", workOrder);
                Assert.Equal("True", (string)verified["success"] + verified["message"]);
                var started = browser.Post("/CubytImport/CubytImport", "cFileName", name, "nCallSheetUID", workOrder, "utcOffsetInHours", "0");
                Assert.True((bool)started.GetValue("success", StringComparison.OrdinalIgnoreCase), started.ToString());

                JObject state = null;
                for (int i = 0; i < 60 && (state == null || (int)state["Percentage"] < 100 && !(bool)state["Failed"]); i++)
                {
                    System.Threading.Thread.Sleep(500);
                    var text = browser.PostText("/CubytImport/GetCurrentImportState", "nCallSheetUID", workOrder);
                    state = text.Length > 0 ? JObject.Parse(text) : null;
                }
                Assert.Equal(100, (int)state["Percentage"]);

                Assert.Contains(">Cubyt run</a></td><td>Fail</td><td>Import</td>", browser.Get("/CallSheet/Edit/" + workOrder));
                using (var db = new CymeToDataContext())
                {
                    var result = db.CallSheetResults.Single(r => r.nCallSheetUID == new Guid(workOrder) && r.lDeleted == 0).nCallSheetResultUID;
                    Assert.Equal(new[] { "10|Pass", "20|Fail" }, db.Points.Where(p => p.nCallSheetResultUID == result).OrderBy(p => p.nPointOrdinal).ToList()
                        .Select(p => p.cPointDescription + "|" + p.cPointPassFailStatus));
                }
            }
            finally
            {
                File.Delete(file);
                browser.Get("/Authentication/LogOff");
            }
        }
    }
}
