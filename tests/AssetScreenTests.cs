using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>The home menu and the asset screens' steps, posted as their pages post them.</summary>
    public class AssetScreenTests
    {
        const string Facility = "a0000000-0000-4000-8000-000000000002";

        static Browser SignIn() => JobTests.SignIn();

        static string NewAsset(Browser browser, string description, string parent = "")
        {
            var created = browser.Post("/Asset/Create", "cBarcode", "A" + Guid.NewGuid().ToString("N").Substring(0, 12), "cDescription", description,
                "nFacilityUID", Facility, "nParentUID", parent, "AssetServicesToClone", "", "AssetFilesToClone", "");
            Assert.True((bool)created["success"], created.ToString());
            return (string)created["id"];
        }

        [Fact]
        public void HomeMenuOpensTheStartScreenOfEveryArea()
        {
            var browser = SignIn();
            var menu = Regex.Match(browser.Get("/Home/Index"), "<ul id=\"menu\">(.*?)</ul>", RegexOptions.Singleline).Groups[1].Value;
            var links = Regex.Matches(menu, "href=\"([^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            Assert.True(links.Count > 40, menu);
            foreach (var link in links)
            {
                var page = browser.Get(link);
                Assert.False(page.Contains("<title>Unauthorized</title>") || page.Contains("<title>Not Licensed</title>"), link);
            }
            browser.Get("/Authentication/LogOff");
        }

        [Fact]
        public void AssetIsDeletedFromItsEditScreen()
        {
            var browser = SignIn();
            var id = NewAsset(browser, "To delete");
            Assert.Contains("<form id=\"delete\">", browser.Open("/Asset/Edit/" + id));
            var deleted = browser.Post("/Asset/Delete/" + id);
            Assert.True((bool)deleted["success"], deleted.ToString());
            Assert.Matches("name=\"cBarcode\" value=\"[0-9a-f-]{36}_A", browser.Get("/Asset/Edit/" + id));
            browser.Get("/Authentication/LogOff");
        }

        [Fact]
        public void FileIsAttachedMarkedPrivateAndRemoved()
        {
            var browser = SignIn();
            var name = "F" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".pdf";
            var file = (string)browser.Post("/File/Create", "cFileName", name, "cFileType", "Asset")["uid"];
            var asset = NewAsset(browser, "With a file");
            Assert.Contains("<option value=\"" + file + "\">" + name, browser.Open("/Asset/Edit/" + asset));

            var attached = browser.Post("/Asset/AttachFile", "assetID", asset, "fileID", file, "lPrivate", "false");
            var assetFile = (string)attached["id"];
            Assert.DoesNotContain(name + "</a> Private", browser.Get("/Asset/Edit/" + asset));
            Assert.True((bool)browser.Post("/Asset/MarkFilePrivate?fileID=" + assetFile + "&lPrivate=True")["success"]);
            Assert.Contains(name + "</a> Private", browser.Get("/Asset/Edit/" + asset));
            Assert.True((bool)browser.Post("/Asset/RemoveAssetFile?assetFileID=" + assetFile)["success"]);
            Assert.DoesNotContain(name + "</a>", browser.Get("/Asset/Edit/" + asset));
            browser.Get("/Authentication/LogOff");
        }

        [Fact]
        public void AssetIsReceivedAndItsWorkOrderOpened()
        {
            var browser = SignIn();
            var asset = NewAsset(browser, "To receive");
            var received = browser.Post("/Asset/Receive?nAssetUID=" + asset);
            Assert.True((bool)received["success"], received.ToString());
            Assert.Contains((string)received["nCallSheetUID"], browser.Get("/Asset/OpenWorkOrder?nAssetUID=" + asset));
            browser.Get("/Authentication/LogOff");
        }

        [Fact]
        public void ServiceIsAddedEditedAndDeletedFromTheAssetScreen()
        {
            var browser = SignIn();
            var service = "S" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var type = browser.Post("/ServiceType/Edit/00000000-0000-0000-0000-000000000000", "cServiceName", service, "cServiceType", "Calibration", "lRecalled", "-1");
            Assert.True((bool)type["success"], type.ToString());
            var asset = NewAsset(browser, "With a service");
            Assert.Contains("/AssetService/Create?AssetUID=" + asset, browser.Open("/Asset/Edit/" + asset));

            var created = browser.Post("/AssetService/Create?AssetUID=" + asset, "cServiceName", service, "cInterval", "12", "cIntervalUOM", "Months");
            var id = Regex.Match(created.ToString(), "[0-9a-f]{8}(-[0-9a-f]{4}){3}-[0-9a-f]{12}").Value;
            Assert.True(id != "", created.ToString());
            Assert.True((bool)browser.Post("/AssetService/Edit/" + id, "cServiceName", service, "cInterval", "6")["success"]);
            Assert.Contains("name=\"cInterval\" value=\"6\"", browser.Get("/AssetService/Edit/" + id));
            Assert.Contains("/AssetService/Edit/" + id + "\">" + service, browser.Get("/Asset/Edit/" + asset));
            Assert.True((bool)browser.Post("/AssetService/Delete/" + id)["success"]);
            Assert.DoesNotContain("/AssetService/Edit/" + id, browser.Get("/Asset/Edit/" + asset));
            browser.Get("/Authentication/LogOff");
        }

        [Fact]
        public void BulkChangeNoteNamesEachChangedField()
        {
            var browser = SignIn();
            var master = NewAsset(browser, "Master");
            var child = NewAsset(browser, "Child", master);
            Assert.Contains("name=\"childrenAssets\" value=\"" + child + "\"", browser.Open("/Asset/Edit/" + master));
            Assert.Contains(child, browser.Get("/BulkChange/Manage?masterAssetUID=" + master + "&childrenAssets=" + child));

            var changed = browser.Post("/BulkChange/Manage", "masterAssetUID", master, "assets", child, "additionalNote", "",
                "contextElements", "[{\"Copy\":true,\"Field\":\"cDescription\",\"Label\":\"cDescription\",\"Form\":\"Asset\"}]");
            Assert.True((bool)changed["success"], changed.ToString());
            var page = browser.Get("/Asset/Edit/" + child);
            Assert.Contains("Updated cDescription from Child to Master", page);
            Assert.Contains("name=\"cDescription\" value=\"Master\"", page);
            browser.Get("/Authentication/LogOff");
        }

        [Fact]
        public void FindGridIsExportedAsCsv()
        {
            var browser = SignIn();
            var asset = NewAsset(browser, "Exported");
            var barcode = Regex.Match(browser.Get("/Asset/Edit/" + asset), "name=\"cBarcode\" value=\"([^\"]+)\"").Groups[1].Value;
            Assert.Contains("id=\"export\"", browser.Open("/Asset/Find"));

            var file = browser.Post("/Grid/GenerateCSVFile", "context", "FindAsset", "timeZoneId", "UTC", "fieldListJson", "[\"ast.cBarcode\",\"ast.cDescription\"]",
                "filtersJson", "[{\"Column\":\"ast.cBarcode\",\"Operation\":\"CONTAINS\",\"Value\":\"" + barcode + "\"}]");
            Assert.True((bool)file["success"], file.ToString());
            Assert.Equal("Asset Number\tDescription\n" + barcode + "\tExported\n", browser.Get((string)file["message"]).Replace("\r\n", "\n"));
            browser.Get("/Authentication/LogOff");
        }

        [Fact]
        public void CustomerRecallOffersTheUsersFacilities()
        {
            var browser = SignIn();
            Assert.Contains("name=\"nFacilityUID\" value=\"" + Facility + "\"", browser.Get("/Asset/CustomerRecall"));
            browser.Get("/Authentication/LogOff");
        }
    }
}
