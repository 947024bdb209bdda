using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Tests.Fixtures;

namespace Tests
{
    /// <summary>The home menu and the asset screens' steps, posted as their pages post them.</summary>
    public class AssetScreenTests
    {
        /// <summary>The key of a new asset made on the asset screen.</summary>
        static string NewAssetKey(Browser browser, string description, string parent = "") =>
            NewAsset(browser, "cDescription", description, "nParentUID", parent).nAssetUID.ToString();

        [Fact]
        public void HomeMenuOpensTheStartScreenOfEveryArea()
        {
            using var browser = SignIn();
            var menu = Regex.Match(browser.Get("/Home/Index"), "<ul id=\"menu\">(.*?)</ul>", RegexOptions.Singleline).Groups[1].Value;
            var links = Regex.Matches(menu, "href=\"([^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            Assert.True(links.Count > 40, menu);
            foreach (var link in links)
            {
                var page = browser.Get(link);
                Assert.False(page.Contains("<title>Unauthorized</title>") || page.Contains("<title>Not Licensed</title>"), link);
            }
        }

        [Fact]
        public void AssetIsDeletedFromItsEditScreen()
        {
            using var browser = SignIn();
            var id = NewAssetKey(browser, "To delete");
            Assert.Contains("<form id=\"delete\">", browser.Open("/Asset/Edit/" + id));
            var deleted = browser.Post("/Asset/Delete/" + id);
            Assert.True((bool)deleted["success"], deleted.ToString());
            Assert.Matches("name=\"cBarcode\" value=\"[0-9a-f-]{36}_A", browser.Get("/Asset/Edit/" + id));
        }

        [Fact]
        public void FileIsAttachedMarkedPrivateAndRemoved()
        {
            using var browser = SignIn();
            var name = "F" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".pdf";
            var file = (string)browser.Post("/File/Create", "cFileName", name, "cFileType", "Asset")["uid"];
            var asset = NewAssetKey(browser, "With a file");
            Assert.Contains("<option value=\"" + file + "\">" + name, browser.Open("/Asset/Edit/" + asset));

            var attached = browser.Post("/Asset/AttachFile", "assetID", asset, "fileID", file, "lPrivate", "false");
            var assetFile = (string)attached["id"];
            Assert.DoesNotContain(name + "</a> Private", browser.Get("/Asset/Edit/" + asset));
            Assert.True((bool)browser.Post("/Asset/MarkFilePrivate?fileID=" + assetFile + "&lPrivate=True")["success"]);
            Assert.Contains(name + "</a> Private", browser.Get("/Asset/Edit/" + asset));
            Assert.True((bool)browser.Post("/Asset/RemoveAssetFile?assetFileID=" + assetFile)["success"]);
            Assert.DoesNotContain(name + "</a>", browser.Get("/Asset/Edit/" + asset));
        }

        [Fact]
        public void AssetIsReceivedAndItsWorkOrderOpened()
        {
            using var browser = SignIn();
            var asset = NewAssetKey(browser, "To receive");
            var received = browser.Post("/Asset/Receive?nAssetUID=" + asset);
            Assert.True((bool)received["success"], received.ToString());
            Assert.Contains((string)received["nCallSheetUID"], browser.Get("/Asset/OpenWorkOrder?nAssetUID=" + asset));
        }

        [Fact]
        public void ServiceIsAddedEditedAndDeletedFromTheAssetScreen()
        {
            using var browser = SignIn();
            var service = "S" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var type = browser.Post("/ServiceType/Edit/00000000-0000-0000-0000-000000000000", "cServiceName", service, "cServiceType", "Calibration", "lRecalled", "-1");
            Assert.True((bool)type["success"], type.ToString());
            var asset = NewAssetKey(browser, "With a service");
            Assert.Contains("/AssetService/Create?AssetUID=" + asset, browser.Open("/Asset/Edit/" + asset));

            var created = browser.Post("/AssetService/Create?AssetUID=" + asset, "cServiceName", service, "cInterval", "12", "cIntervalUOM", "Months");
            var id = Regex.Match(created.ToString(), "[0-9a-f]{8}(-[0-9a-f]{4}){3}-[0-9a-f]{12}").Value;
            Assert.True(id != "", created.ToString());
            Assert.True((bool)browser.Post("/AssetService/Edit/" + id, "cServiceName", service, "cInterval", "6")["success"]);
            Assert.Contains("name=\"cInterval\" value=\"6\"", browser.Get("/AssetService/Edit/" + id));
            Assert.Contains("/AssetService/Edit/" + id + "\">" + service, browser.Get("/Asset/Edit/" + asset));
            Assert.True((bool)browser.Post("/AssetService/Delete/" + id)["success"]);
            Assert.DoesNotContain("/AssetService/Edit/" + id, browser.Get("/Asset/Edit/" + asset));
        }

        [Fact]
        public void BulkChangeNoteNamesEachChangedField()
        {
            using var browser = SignIn();
            var master = NewAssetKey(browser, "Master");
            var child = NewAssetKey(browser, "Child", master);
            Assert.Contains("name=\"childrenAssets\" value=\"" + child + "\"", browser.Open("/Asset/Edit/" + master));
            Assert.Contains(child, browser.Get("/BulkChange/Manage?masterAssetUID=" + master + "&childrenAssets=" + child));

            var changed = browser.Post("/BulkChange/Manage", "masterAssetUID", master, "assets", child, "additionalNote", "",
                "contextElements", "[{\"Copy\":true,\"Field\":\"cDescription\",\"Label\":\"cDescription\",\"Form\":\"Asset\"}]");
            Assert.True((bool)changed["success"], changed.ToString());
            var page = browser.Get("/Asset/Edit/" + child);
            Assert.Contains("Updated cDescription from Child to Master", page);
            Assert.Contains("name=\"cDescription\" value=\"Master\"", page);
        }

        [Fact]
        public void FindGridIsExportedAsCsv()
        {
            using var browser = SignIn();
            var asset = NewAssetKey(browser, "Exported");
            var barcode = Field(browser.Get("/Asset/Edit/" + asset), "cBarcode");
            Assert.Contains("id=\"export\"", browser.Open("/Asset/Find"));

            var file = browser.Post("/Grid/GenerateCSVFile", "context", "FindAsset", "timeZoneId", "UTC", "fieldListJson", "[\"ast.cBarcode\",\"ast.cDescription\"]",
                "filtersJson", "[{\"Column\":\"ast.cBarcode\",\"Operation\":\"CONTAINS\",\"Value\":\"" + barcode + "\"}]");
            Assert.True((bool)file["success"], file.ToString());
            Assert.Equal("Asset Number\tDescription\n" + barcode + "\tExported\n", browser.Get((string)file["message"]).Replace("\r\n", "\n"));
        }

        [Fact]
        public void CustomerRecallOffersTheUsersFacilities()
        {
            using var browser = SignIn();
            Assert.Contains("name=\"nFacilityUID\" value=\"" + FacilityUID + "\"", browser.Get("/Asset/CustomerRecall"));
        }
    }
}
