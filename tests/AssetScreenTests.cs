/*
 * Drives the web application's asset screens through a signed-in Browser. Most steps open or get a
 * page, post what that page would post, and read the result back from the JSON answer or by
 * matching the returned HTML. Each test signs in its own browser in a using declaration. Each
 * makes its own assets, names or barcodes, so the tests share no records except the fixture
 * facility. Several steps count as working only once a second screen shows their effect.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using bravator.Models;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Fixtures;

namespace Tests
{
    /// <summary>The home menu and the asset screens' steps (edit, clone, relationships, check-out, files, work orders, services,
    /// bulk change, find), posted as their pages post them.</summary>
    public class AssetScreenTests
    {
        /// <summary>The key of a new asset made on the asset screen.</summary>
        static string NewAssetKey(Browser browser, string description, string parent = "") =>
            NewAsset(browser, "cDescription", description, "nParentUID", parent).nAssetUID.ToString();

        [Fact]
        public void HomeMenuOpensTheStartScreenOfEveryArea()
        {
            using var browser = SignIn();
            // Singleline lets the dot cross line breaks, and the lazy .*? stops at the first
            // </ul>, so only the menu list's own links are taken, up to the end of any list nested
            // in it.
            var menu = Regex.Match(browser.Get("/Home/Index"), "<ul id=\"menu\">(.*?)</ul>", RegexOptions.Singleline).Groups[1].Value;
            var links = Regex.Matches(menu, "href=\"([^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            // More than 40 links are required, so a menu that came back empty or cut short fails
            // here instead of letting the loop pass with nothing to check; the menu HTML is the
            // failure message.
            Assert.True(links.Count > 40, menu);
            foreach (var link in links)
            {
                var page = browser.Get(link);
                // A link passes if its page is neither the Unauthorized nor the Not Licensed page.
                // The link itself is the failure message, so the failing area is named.
                Assert.False(page.Contains("<title>Unauthorized</title>") || page.Contains("<title>Not Licensed</title>"), link);
            }
        }

        [Fact]
        public void AssetEditIsSavedAndShownAgain()
        {
            using var browser = SignIn();
            var id = NewAssetKey(browser, "Gauge");
            // The edit page is opened first and its form posted with three fields replaced. The
            // date is posted in the same ISO form it is expected back in, so the read-back
            // compares exact strings.
            var saved = browser.Post("/Asset/Edit/" + id, Form(browser.Open("/Asset/Edit/" + id),
                "cDescription", "Pressure gauge", "cSerialNumber", "SN-8", "tInServiceDate", "2026-03-04T00:00:00"));
            Assert.True((bool)saved["success"], saved.ToString());
            var page = browser.Open("/Asset/Edit/" + id);
            // The fields are read back from a freshly opened page, which checks that the save was
            // stored and not just answered with success.
            Assert.Equal(new[] { "Pressure gauge", "SN-8", "2026-03-04T00:00:00" }, new[] { "cDescription", "cSerialNumber", "tInServiceDate" }.Select(f => Field(page, f)));
            // A create whose extended number field holds letters (the screen posts its extended inputs as ExtendedData) is answered as failed.
            var failed = browser.Post("/Asset/Create", "cBarcode", "A" + Guid.NewGuid().ToString("N").Substring(0, 12), "nFacilityUID", FacilityUID,
                "nParentUID", "", "AssetServicesToClone", "", "AssetFilesToClone", "", "ExtendedData", new JObject { ["nField1"] = "ten" }.ToString());
            // The barcode is A plus twelve hex digits of a new key, so it matches no earlier asset
            // and the refusal can only come from the extended field's text.
            Assert.False((bool)failed["success"], failed.ToString());
        }

        [Fact]
        public void CloneTakesTheNextBarcodeAndCopiesFieldsAndServices()
        {
            using var browser = SignIn();
            var service = "S" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // A service type with a random name is made first, so the service added to the source,
            // and its copy on the clone, can be recognised by that name.
            var type = browser.Post("/ServiceType/Edit/" + Guid.Empty, Form(browser.Open("/ServiceType/Create"), "cServiceName", service, "cServiceType", "Calibration", "lRecalled", "-1"));
            Assert.True((bool)type["success"], type.ToString());
            // The source saved with the barcode its create screen offers.
            var source = NewAsset(browser, "cBarcode", Field(browser.Open("/Asset/Create"), "cBarcode"), "cDescription", "Caliper", "cModelNumber", "CM-1").nAssetUID.ToString();
            // The service's answer is not checked here; its link on the clone's screen at the end
            // shows both that it was added and that it was copied.
            browser.Post("/AssetService/Create?AssetUID=" + source, Form(browser.Open("/AssetService/Create?AssetUID=" + source),
                "cServiceName", service, "cInterval", "12", "cIntervalUOM", "Months"));

            var page = browser.Open("/Asset/Clone/" + source + "?utcOffset=0");
            var barcode = Field(page, "cBarcode");
            // The offered barcode is the source's plus one, zero-padded to ten digits: a source
            // barcode 0000000041 gives 0000000042. The source took the create screen's offer, so
            // its barcode parses as a number.
            Assert.Equal((long.Parse(Field(browser.Get("/Asset/Edit/" + source), "cBarcode")) + 1).ToString("D10"), barcode);
            // The clone page's form is posted with nothing replaced, so the clone keeps what the
            // page filled in, including the barcode just checked.
            var clone = browser.Post("/Asset/Clone/" + source + "?utcOffset=0", Form(page));
            Assert.True((bool)clone["success"], clone.ToString());

            // The clone's key comes back in the answer's id field.
            page = browser.Get("/Asset/Edit/" + clone["id"]);
            Assert.Equal(new[] { barcode, "Caliper", "CM-1" }, new[] { "cBarcode", "cDescription", "cModelNumber" }.Select(f => Field(page, f)));
            // The copied service shows as a link whose text is the service name.
            Assert.Contains("\">" + service + "</a>", page);
        }

        [Fact]
        public void RelationshipTreeShowsTheChildAndAParentUnderItsChildIsCircular()
        {
            using var browser = SignIn();
            var parent = NewAssetKey(browser, "Rack");
            var child = NewAssetKey(browser, "Meter", parent);
            // The relationships page is opened before its tree data is fetched, as the page itself
            // would fetch it.
            browser.Open("/Asset/ListRelationships/" + parent);
            var tree = JArray.Parse(browser.Get("/Asset/GetRelationshipTree/" + parent));
            // The tree has a single root node, and its only child must be the new meter.
            Assert.Equal(child, (string)tree.Single()["children"].Single()["UID"]);

            // With the parent as the asset and its own child as the target, the answer carries an
            // asset. The reverse check, the child with the parent as target, answers with a null
            // asset.
            var circle = browser.Post("/Asset/CheckForCircularReferences?nAssetUID=" + parent, "nTargetUID", child);
            Assert.NotEqual(JTokenType.Null, circle["asset"].Type);
            Assert.Equal(JTokenType.Null, browser.Post("/Asset/CheckForCircularReferences?nAssetUID=" + child, "nTargetUID", parent)["asset"].Type);
            // A child whose barcode has a quote (inches) is shown by it.
            var barcode = "12\" " + Guid.NewGuid().ToString("N").Substring(0, 8);
            NewAsset(browser, "cDescription", "Rule", "nParentUID", parent, "cBarcode", barcode);
            // The quoted barcode must come back in a child node's text, so the quote survives
            // being written into the tree's JSON.
            Assert.Contains(barcode, JArray.Parse(browser.Get("/Asset/GetRelationshipTree/" + parent)).Single()["children"].Select(c => (string)c["text"]));
        }

        [Fact]
        public void ToolIsCheckedOutToAContactAndReturned()
        {
            using var browser = SignIn();
            // The new contact's key is read from the answer's message field and later matched
            // against the check-out page's contact options.
            var contact = (string)browser.Post("/Contact/Edit/" + Guid.Empty, Form(browser.Open("/Contact/Create"), "cFirstName", "Pat", "cLastName", "Lender"))["message"];
            Asset asset = NewAsset(browser), otherAsset = NewAsset(browser);
            // Each asset checked out to the contact by its asset screen's check-out page, as that page posts it.
            var assignments = new[] { asset, otherAsset }.Select(a =>
            {
                // The check-out link is taken from the asset's own edit page, so the test depends
                // on that page offering it.
                var checkOut = Href(browser.Open("/Asset/Edit/" + a.nAssetUID), "/ToolAssignment/AddMode");
                var page = browser.Open(checkOut);
                Assert.Contains("<option value=\"" + contact + "\">Pat Lender</option>", page);
                // The assignment number is TA- plus the asset's barcode, which later identifies
                // the first asset's assignment on its edit screen.
                var made = browser.Post(checkOut, Form(page, "nContactUID", contact, "cAssignmentNumber", "TA-" + a.cBarcode));
                Assert.True((bool)made["success"], made.ToString());
                // The answer's message is a JSON array held in a string; it is parsed and the row
                // for this asset is picked by asset key. Select runs lazily, so it is ToArray that
                // makes both check-outs happen here, in order.
                return (string)JArray.Parse((string)made["message"]).Single(r => (string)r["nAssetUID"] == a.nAssetUID.ToString())["nToolAssignmentUID"];
            }).ToArray();
            // After check-out the asset screen shows the assignment number as its assigned group
            // and the contact's full name as its assigned contact.
            Assert.Equal(new[] { "TA-" + asset.cBarcode, "Pat Lender" }, new[] { "cAssignedGroup", "cAssignedContact" }.Select(f => Field(browser.Get("/Asset/Edit/" + asset.nAssetUID), f)));

            // The assignments screen the check-out opens next, for the first: its print link.
            var printed = browser.Get(Href(browser.Open("/ToolAssignment/EditMode?id=" + assignments[0]), "/ToolAssignment/Print"));
            // The print answer is a PDF that holds the first asset's barcode and the contact's
            // last name but not the second asset's barcode, so it prints the chosen assignment and
            // not the other.
            Assert.StartsWith("%PDF", printed);
            Assert.Contains(asset.cBarcode, printed);
            Assert.Contains("Lender", printed);
            Assert.DoesNotContain(otherAsset.cBarcode, printed);

            // The first returned on the asset's assignments.
            var records = JArray.Parse(Regex.Match(browser.Open("/ToolAssignment/AssetEdit?assetId=" + asset.nAssetUID), "var records = (.*?) \\|\\| \\[\\]").Groups[1].Value);
            // The records come from the script variable the assignments page embeds. The single
            // row gets a return date and is posted back whole as modelsJson.
            records.Single()["tReturnDate"] = "2026-02-01T10:00:00";
            // updateAssets is posted twice, true then false, which is the pair a ticked checkbox
            // and its hidden field send.
            Assert.True((bool)browser.Post("/ToolAssignment/Edit", "modelsJson", records.ToString(), "updateAssets", "true", "updateAssets", "false")["success"]);
            Assert.Contains("data-name=\"tReturnDate\" value=\"2026-02-01T10:00:00\"", browser.Get("/ToolAssignment/AssetEdit?assetId=" + asset.nAssetUID));
            // Once the tool is returned, the asset no longer shows an assigned contact.
            Assert.Equal("", Field(browser.Get("/Asset/Edit/" + asset.nAssetUID), "cAssignedContact"));
        }

        [Fact]
        public void AssetIsDeletedFromItsEditScreen()
        {
            using var browser = SignIn();
            var id = NewAssetKey(browser, "To delete");
            // The delete form must be on the edit page before the delete is posted.
            Assert.Contains("<form id=\"delete\">", browser.Open("/Asset/Edit/" + id));
            var deleted = browser.Post("/Asset/Delete/" + id);
            Assert.True((bool)deleted["success"], deleted.ToString());
            // The edit page still opens after the delete, showing a barcode made of a 36-character
            // key followed by _A.
            Assert.Matches("name=\"cBarcode\" value=\"[0-9a-f-]{36}_A", browser.Get("/Asset/Edit/" + id));
        }

        [Fact]
        public void FileIsAttachedMarkedPrivateAndRemoved()
        {
            using var browser = SignIn();
            var name = "F" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".pdf";
            // The file record is made by posting only a name and a type, with no upload. Its key
            // comes back as uid and is then matched against the attach list on the asset screen.
            var file = (string)browser.Post("/File/Create", "cFileName", name, "cFileType", "Asset")["uid"];
            var asset = NewAssetKey(browser, "With a file");
            Assert.Contains("<option value=\"" + file + "\">" + name, browser.Open("/Asset/Edit/" + asset));

            // With lPrivate false the file is attached as not private. The asset-file link's key
            // comes back as id, and the private and remove calls take that key, not the file key.
            var attached = browser.Post("/Asset/AttachFile", "assetID", asset, "fileID", file, "lPrivate", "false");
            var assetFile = (string)attached["id"];
            // The screen marks a private file with the word Private right after its link, so the
            // text's absence and then its presence show the flag.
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
            // Receiving answers with a work order key, which the open-work-order call must then
            // return.
            var received = browser.Post("/Asset/Receive?nAssetUID=" + asset);
            Assert.True((bool)received["success"], received.ToString());
            Assert.Contains((string)received["nCallSheetUID"], browser.Get("/Asset/OpenWorkOrder?nAssetUID=" + asset));
        }

        [Fact]
        public void CombineAnswersWithAndWithoutTickedWorkOrders()
        {
            using var browser = SignIn();
            var asset = NewAsset(browser);
            // Two active work orders (lActive -1) for the same asset are written straight to the
            // database. Their numbers are built from the asset's barcode, so they are unique, and
            // their keys are read after Insert.
            CallSheet first = new CallSheet { nAssetUID = asset.nAssetUID, nFacilityUID = asset.nFacilityUID, cCallSheetNumber = "A" + asset.cBarcode, lActive = -1 },
                second = new CallSheet { nAssetUID = asset.nAssetUID, nFacilityUID = asset.nFacilityUID, cCallSheetNumber = "B" + asset.cBarcode, lActive = -1 };
            using (var db = new CymeToDataContext())
            {
                first.Insert(db);
                second.Insert(db);
            }
            // The combine page for the asset lists the second work order as a selectable id.
            Assert.Contains("name=\"id\" value=\"" + second.nCallSheetUID + "\"", browser.Open("/Asset/CombineWorkOrders/" + asset.nAssetUID));

            // A post with no ids must fail. Both keys are then posted under repeated id fields.
            Assert.False((bool)browser.Post("/Asset/CombineWorkOrders")["success"]);
            var combined = browser.Post("/Asset/CombineWorkOrders", "id", first.nCallSheetUID.ToString(), "id", second.nCallSheetUID.ToString());
            Success(combined);
            // The answer's message is the key of the combined work order, which must belong to the
            // same asset.
            Assert.Equal(asset.nAssetUID, CallSheet.Retrieve(new Guid((string)combined["message"])).nAssetUID);
        }

        [Fact]
        public void ServiceIsAddedEditedAndDeletedFromTheAssetScreen()
        {
            using var browser = SignIn();
            var service = "S" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // Here the service type is posted without opening its page; the empty key in the path
            // makes it a new record.
            var type = browser.Post("/ServiceType/Edit/00000000-0000-0000-0000-000000000000", "cServiceName", service, "cServiceType", "Calibration", "lRecalled", "-1");
            Assert.True((bool)type["success"], type.ToString());
            var asset = NewAssetKey(browser, "With a service");
            Assert.Contains("/AssetService/Create?AssetUID=" + asset, browser.Open("/Asset/Edit/" + asset));

            var created = browser.Post("/AssetService/Create?AssetUID=" + asset, "cServiceName", service, "cInterval", "12", "cIntervalUOM", "Months");
            // The new service's key is taken as the first key-shaped text (8-4-4-4-12 hex digits)
            // anywhere in the answer. An empty match fails the next assertion, with the answer
            // shown.
            var id = Regex.Match(created.ToString(), "[0-9a-f]{8}(-[0-9a-f]{4}){3}-[0-9a-f]{12}").Value;
            Assert.True(id != "", created.ToString());
            // The edit posts only the name and a new interval of 6, which the service's own page
            // and the asset screen's link must then show.
            Assert.True((bool)browser.Post("/AssetService/Edit/" + id, "cServiceName", service, "cInterval", "6")["success"]);
            Assert.Contains("name=\"cInterval\" value=\"6\"", browser.Get("/AssetService/Edit/" + id));
            Assert.Contains("/AssetService/Edit/" + id + "\">" + service, browser.Get("/Asset/Edit/" + asset));
            Assert.True((bool)browser.Post("/AssetService/Delete/" + id)["success"]);
            // After the delete, the asset screen no longer links the service.
            Assert.DoesNotContain("/AssetService/Edit/" + id, browser.Get("/Asset/Edit/" + asset));
        }

        [Fact]
        public void BulkChangeNoteNamesEachChangedField()
        {
            using var browser = SignIn();
            var master = NewAsset(browser, "cSerialNumber", "SN-M").nAssetUID.ToString();
            var child = NewAsset(browser, "cSerialNumber", "SN-C", "nParentUID", master).nAssetUID.ToString();
            // The master's edit page carries its child as a childrenAssets value, and the bulk
            // change page opened with both must list the child.
            Assert.Contains("name=\"childrenAssets\" value=\"" + child + "\"", browser.Open("/Asset/Edit/" + master));
            Assert.Contains(child, browser.Open("/BulkChange/Manage?masterAssetUID=" + master + "&childrenAssets=" + child));
            // The field's label as the screen's field grid gives it.
            var grid = browser.Get("/BulkChange/LoadAssetBulkFields?context=AssetBulkFields");
            // The grid's records come from the JSON object between "data": and "autoLoad" in the
            // page. The lazy match takes the first object that is followed by that key.
            var records = JObject.Parse(Regex.Match(grid, "\"data\":\\s*(\\{.*?\\}),\\s*\"autoLoad\"", RegexOptions.Singleline).Groups[1].Value)["records"];
            var label = (string)records.First(r => (string)r["cValue"] == "cSerialNumber")["cDefaultLabel"];
            Assert.Equal("Serial Number", label);

            // One field is copied from master to child, with the label the grid gave and an empty
            // additional note.
            var changed = browser.Post("/BulkChange/Manage", "masterAssetUID", master, "assets", child, "additionalNote", "",
                "contextElements", new JArray(new JObject { ["Copy"] = true, ["Field"] = "cSerialNumber", ["Label"] = label, ["Form"] = "Asset" }).ToString());
            Assert.True((bool)changed["success"], changed.ToString());
            var page = browser.Get("/Asset/Edit/" + child);
            // The child's note names the field by its label, with the old and new values, and the
            // field itself now holds the master's value.
            Assert.Contains("Updated Serial Number from SN-C to SN-M", page);
            Assert.Equal("SN-M", Field(page, "cSerialNumber"));
        }

        [Fact]
        public void FindGridIsExportedAsCsv()
        {
            using var browser = SignIn();
            var asset = NewAssetKey(browser, "Exported");
            var barcode = Field(browser.Get("/Asset/Edit/" + asset), "cBarcode");
            // The Find page must offer the export control.
            Assert.Contains("id=\"export\"", browser.Open("/Asset/Find"));

            // The export asks for two columns, filtered to barcodes containing this asset's
            // barcode, with times in UTC.
            var file = browser.Post("/Grid/GenerateCSVFile", "context", "FindAsset", "timeZoneId", "UTC", "fieldListJson", "[\"ast.cBarcode\",\"ast.cDescription\"]",
                "filtersJson", "[{\"Column\":\"ast.cBarcode\",\"Operation\":\"CONTAINS\",\"Value\":\"" + barcode + "\"}]");
            Assert.True((bool)file["success"], file.ToString());
            // The answer's message is a link to the file. The file is tab-separated with a header
            // of column labels, and its line ends are turned into \n before comparing.
            Assert.Equal("Asset Number\tDescription\n" + barcode + "\tExported\n", browser.Get((string)file["message"]).Replace("\r\n", "\n"));
        }
    }
}
