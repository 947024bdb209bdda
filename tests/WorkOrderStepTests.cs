using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using bravator.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The work-order and asset screens' steps, posted as their controls post them.</summary>
    public class WorkOrderStepTests
    {
        static readonly Guid Facility = new Guid("a0000000-0000-4000-8000-000000000002");
        static readonly Guid Admin = new Guid("a0000000-0000-4000-8000-000000000001");

        static T Insert<T>(T model) where T : MetTrackModel
        {
            DatabaseTests.Open();
            using (var db = new CymeToDataContext())
                model.Insert(db);
            return model;
        }

        static string Key() => Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>A work order received for a new asset, as the asset screen makes one.</summary>
        static string NewWorkOrder(Browser browser, Asset asset = null)
        {
            asset = asset ?? Insert(new Asset { nFacilityUID = Facility, cBarcode = "W" + Key() });
            return (string)browser.Post("/Asset/Receive", "nAssetUID", asset.nAssetUID.ToString())["nCallSheetUID"];
        }

        /// <summary>The sample MET/TEMP II file imported into a new work order as its import screen does; the work order.</summary>
        static string Imported(Browser browser)
        {
            var id = NewWorkOrder(browser);
            browser.Open("/MetTempIIImport/MetTempIIImport?utcOffsetInHours=0&nCallSheetUID=" + id);
            browser.Upload("/MetTempIIImport/MetTempIIImportUpload", "iFile", Path.Combine(Site.Root, "stubs/Fluke.Calibration/samples/mettempii.txt"));
            Success(browser.Post("/MetTempIIImport/VerifyMetTempIIImportFile", "cFileName", "mettempii.txt", "nCallSheetUID", id));
            Success(browser.Post("/MetTempIIImport/MetTempIIImport", "cFileName", "mettempii.txt", "nCallSheetUID", id, "utcOffsetInHours", "0"));
            for (int i = 0; i < 60; i++)
            {
                System.Threading.Thread.Sleep(1000);
                var text = browser.PostText("/MetTempIIImport/GetCurrentImportState", "nCallSheetUID", id);
                if (text.Length > 0 && ((int)JObject.Parse(text)["Percentage"] == 100 || (bool)JObject.Parse(text)["Failed"]))
                    break;
            }
            return id;
        }

        /// <summary>A standard whose calibration is a closed work order saved on its screen (the l-boxes posted as the page posts them).</summary>
        static (Asset standard, CallSheet calibration) Calibrated(Browser browser)
        {
            var service = Insert(new ServiceType { cServiceName = "Cal" + Key(), cServiceType = "Calibration", lRecalled = -1, lActive = -1 });
            var standard = Insert(new Asset { nFacilityUID = Facility, cBarcode = "S" + Key(), lStandard = -1 });
            var id = NewWorkOrder(browser, standard);
            var page = browser.Open("/CallSheet/Edit/" + id);
            Assert.Contains("name=\"lDelayed\" value=\"0\"", page);
            Success(browser.Post("/CallSheet/Edit/" + id, "cCallSheetType", service.cServiceName, "cCallSheetStatus", "Closed", "lClosed", "-1", "lDelayed", "0",
                "tMaintDate", "2026-03-01T00:00:00", "tMaintNextDate", "2027-03-01T00:00:00", "revisionAnswer", "no", "isUnlockedFlag", "false"));
            return (standard, CallSheet.Retrieve(new Guid(id)));
        }

        static void Success(JObject answer) => Assert.True((bool)(answer["success"] ?? answer["Success"]), answer.ToString());

        [Fact]
        public void WorkOrderScreenHoldsOneDeleteThatPostsToDelete()
        {
            var browser = JobTests.SignIn();
            try
            {
                var id = NewWorkOrder(browser);
                var page = browser.Open("/CallSheet/Edit/" + id);
                Assert.Single(Regex.Matches(page, "id=\"delete\""));
                Assert.Contains("<form id=\"delete\" data-action=\"/CallSheet/Delete/" + id + "\">", page);
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void BatchChangeStartsAFreshSetAndAddsAndRemovesWorkOrders()
        {
            var browser = JobTests.SignIn();
            try
            {
                var first = NewWorkOrder(browser);
                var second = NewWorkOrder(browser);
                Assert.Contains("id=\"batchchange\"", browser.Open("/CallSheet/Edit/" + first));
                Success(browser.Post("/BatchChange/ResetWorkOrders"));
                Assert.Contains("value=\"" + second + "\"", browser.Get("/BatchChange/Edit?CallSheets=" + first));
                Success(browser.Post("/BatchChange/AddWorkOrder", "uid", second));
                Success(browser.Post("/BatchChange/RemoveWorkOrder?uid=" + first));
                var page = browser.Get("/BatchChange/Edit");
                Assert.Contains("name=\"CallSheetList\" value=\"" + second + "\"", page);

                Success(browser.Post("/BatchChange/ResetWorkOrders"));
                Assert.Contains("name=\"CallSheetList\" value=\"" + first + "\"", browser.Get("/BatchChange/Edit?CallSheets=" + first));
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void StandardLinkTakesTheDatesOfTheStandardsCalibration()
        {
            var browser = JobTests.SignIn();
            try
            {
                var (standard, calibration) = Calibrated(browser);
                var id = NewWorkOrder(browser);
                Success(browser.Post("/CallSheet/AddStandards", "nCallSheetUID", id, "nAssetUIDS", standard.nAssetUID.ToString()));
                var link = Regex.Match(browser.Open("/CallSheet/Edit/" + id), "/CallSheetStandardLink/Edit/([0-9a-f-]{36})").Groups[1].Value;
                browser.Open("/CallSheetStandardLink/Edit/" + link);
                var saved = browser.Post("/CallSheetStandardLink/Edit/" + link, "nCallSheetStandardLinkUID", link, "tMaintDate", "", "tMaintNextDate", "");
                Success(saved);
                Assert.DoesNotContain("CSSL_REPLACED_MSG", (string)saved["message"]);
                using (var db = new CymeToDataContext())
                {
                    var stored = db.CallSheetStandardLink.First(l => l.nCallSheetStandardLinkUID == new Guid(link));
                    Assert.Equal(new DateTime(2026, 3, 1), stored.tMaintDate);
                    Assert.Equal(calibration.nCallSheetUID, stored.nLastStandardCallSheetUID);
                }
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void ReverseTraceFollowsTheStandardsCalibration()
        {
            var browser = JobTests.SignIn();
            try
            {
                var (standard, calibration) = Calibrated(browser);
                var id = NewWorkOrder(browser);
                Success(browser.Post("/CallSheet/Edit/" + id, "tMaintDate", "2026-06-01T00:00:00", "revisionAnswer", "no", "isUnlockedFlag", "false"));
                Success(browser.Post("/CallSheet/AddStandards", "nCallSheetUID", id, "nAssetUIDS", standard.nAssetUID.ToString()));
                var page = browser.Open("/CallSheet/Edit/" + id);
                Assert.Contains("name=\"depth\"", page);
                Assert.Contains("name=\"checkDupes\"", page);

                var start = new DateTimeOffset(2026, 5, 1, 0, 0, 0, TimeSpan.Zero).ToUnixTimeMilliseconds();
                var end = new DateTimeOffset(2026, 7, 1, 0, 0, 0, TimeSpan.Zero).ToUnixTimeMilliseconds();
                var preview = browser.Open("/CallSheet/DoPrint?nCallSheetUID=" + id + "&id=Trace.rpt&depth=3&start=" + start + "&end=" + end + "&checkDupes=true");
                Assert.Contains("Reverse", preview);
                using (var db = new CymeToDataContext())
                    Assert.Contains(calibration.cCallSheetNumber, db.ExecuteQuery<string>(
                        "SELECT cCallSheetNumber FROM TraceResults WHERE nUserUID = {0} AND cTraceDirection = 'Reverse' AND nLevel = 1", Admin.ToString()).ToList());
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void ResultViewerValidatesUpdatesAndClonesAPoint()
        {
            var browser = JobTests.SignIn();
            try
            {
                var id = Imported(browser);
                Guid result, point;
                using (var db = new CymeToDataContext())
                {
                    result = db.CallSheetResults.First(r => r.nCallSheetUID == new Guid(id) && r.cCallSheetResultType == "As Found").nCallSheetResultUID;
                    point = db.Points.Where(p => p.nCallSheetResultUID == result).OrderBy(p => p.nPointOrdinal).First().nPointUID;
                }
                Assert.Contains("id=\"clone\"", browser.Open("/CallSheetResult/LoadResultView?nCallSheetResultUID=" + result + "&allowEditing=True&workOrderUnlocked=True"));

                var fields = new[] { "nCallSheetResultUID", result.ToString(), "nPointUID", point.ToString(), "columnInfo", "Points.nUUT" };
                Assert.False((bool)browser.Post("/CallSheetResult/ValidatePointData", fields.Concat(new[] { "newVal", "abc" }).ToArray())["success"]);
                Success(browser.Post("/CallSheetResult/ValidatePointData", fields.Concat(new[] { "newVal", "0.0333" }).ToArray()));
                Success(browser.Post("/CallSheetResult/UpdatePointData", fields.Concat(new[] { "newVal", "0.0333" }).ToArray()));
                Success(browser.Post("/CallSheetResult/ClonePoint", "nCallSheetResultUID", result.ToString(), "nPointToCloneUID", point.ToString(), "nPointOrdinal", "3"));
                using (var db = new CymeToDataContext())
                {
                    Assert.Equal(0.0333, db.Points.First(p => p.nPointUID == point).nUUT);
                    Assert.Equal(2, db.Points.Count(p => p.nCallSheetResultUID == result && p.lDeleted == 0 && p.nUUT == 0.0333));
                }
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void ReadingsViewerValidatesUpdatesAndClonesAReading()
        {
            var browser = JobTests.SignIn();
            try
            {
                var id = NewWorkOrder(browser);
                var result = Insert(new CallSheetResult { nCallSheetUID = new Guid(id), cDescription = "Readings", lActive = -1 });
                var point = Insert(new Point { nCallSheetResultUID = result.nCallSheetResultUID, nPointOrdinal = 1, lActive = -1 });
                var reading = Insert(new PointReading { nPointUID = point.nPointUID, nReadingOrdinal = 1, nReading = 0.0153, cReadingUnit = "C", lActive = -1 });
                Assert.Contains("id=\"clone\"", browser.Open("/Point/PointReadingsViewer?allowEditing=True&pointLocked=False&nCallSheetUID=" + id + "&nPointUID=" + point.nPointUID));

                var fields = new[] { "nPointUID", point.nPointUID.ToString(), "nPointReadingUID", reading.nPointReadingUID.ToString(), "ColumnInfo", "PointReadings.nReading" };
                Assert.False((bool)browser.Post("/Point/ValidatePointReadingData", fields.Concat(new[] { "NewVal", "x1" }).ToArray())["success"]);
                Success(browser.Post("/Point/ValidatePointReadingData", fields.Concat(new[] { "NewVal", "0.0161" }).ToArray()));
                Success(browser.Post("/Point/UpdatePointReadingData", fields.Concat(new[] { "NewVal", "0.0161" }).ToArray()));
                Success(browser.Post("/Point/ClonePointReading", "nPointUID", point.nPointUID.ToString(), "nPointReadingToCloneUID", reading.nPointReadingUID.ToString(), "nReadingOrdinal", "2"));
                using (var db = new CymeToDataContext())
                    Assert.Equal(new double?[] { 0.0161, 0.0161 }, db.PointReadings.Where(r => r.nPointUID == point.nPointUID && r.lDeleted == 0).OrderBy(r => r.nReadingOrdinal).Select(r => r.nReading).ToArray());
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void MetTempIISampleFillsItsAsFoundAndAsLeftResults()
        {
            var browser = JobTests.SignIn();
            try
            {
                var id = Imported(browser);
                using (var db = new CymeToDataContext())
                {
                    var results = db.CallSheetResults.Where(r => r.nCallSheetUID == new Guid(id) && r.lDeleted == 0).Select(r => r.nCallSheetResultUID).ToList();
                    Assert.Equal(2, results.Count);
                    Assert.All(results, r => Assert.Equal(2, db.Points.Count(p => p.nCallSheetResultUID == r && p.lDeleted == 0)));
                }
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void MyWorkGridShowsTheColumnsChosen()
        {
            var browser = JobTests.SignIn();
            try
            {
                browser.Open("/MyWork/ColumnSelect");
                var fields = JObject.Parse(browser.PostText("/MyWork/GetWOFields", "showInactive", "true"))["data"].ToList();
                for (int i = 0; i < fields.Count; i++)
                    Success(browser.Post("/MyWork/UpdateUserPreference", "field", (string)fields[i]["fieldName"], "select", (string)fields[i]["fieldName"] == "cs.cCallSheetStatus" ? "0" : "-1",
                        "nContextElementUID", (string)fields[i]["nContextElementUID"] ?? "", "nOrder", i.ToString()));
                var columns = browser.Post("/MyWork/RetrieveCallSheetGrid", "nUserUID", Admin.ToString())["Columns"].Select(c => (string)c).ToList();
                Assert.Contains("cCallSheetNumber", columns);
                Assert.DoesNotContain("cCallSheetStatus", columns);
            }
            finally
            {
                browser.Post("/MyWork/DeleteUserPreferences");
                browser.Get("/Authentication/LogOff");
            }
        }
    }
}
