using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The asset edit, clone, relationship and check-out screens, posted as their pages post them.</summary>
    public class AssetJobTests
    {
        const string Facility = "a0000000-0000-4000-8000-000000000002";

        /// <summary>The fields the page's edit form posts (its inputs and those with form="edit"), changed where given.</summary>
        internal static string[] Form(string page, params string[] changes)
        {
            var html = Regex.Match(page, "<form id=\"edit\">.*?</form>", RegexOptions.Singleline).Value +
                string.Concat(Regex.Matches(page, "<input[^>]*form=\"edit\"[^>]*>").Cast<Match>().Select(m => m.Value));
            var fields = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(html, "<input[^>]* name=\"([^\"]+)\" value=\"([^\"]*)\"|<textarea name=\"([^\"]+)\"[^>]*>([^<]*)</textarea>"))
                fields[m.Groups[1].Success ? m.Groups[1].Value : m.Groups[3].Value] = WebUtility.HtmlDecode(m.Groups[1].Success ? m.Groups[2].Value : m.Groups[4].Value);
            for (int i = 0; i < changes.Length; i += 2)
                fields[changes[i]] = changes[i + 1];
            return fields.SelectMany(f => new[] { f.Key, f.Value }).ToArray();
        }

        internal static string Field(string page, string name) =>
            WebUtility.HtmlDecode(Regex.Match(page, "name=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value);

        /// <summary>An asset saved from the create screen.</summary>
        static string NewAsset(Browser browser, params string[] changes)
        {
            var created = browser.Post("/Asset/Create", Form(browser.Open("/Asset/Create"), new[] { "nFacilityUID", Facility }.Concat(changes).ToArray()));
            Assert.True((bool)created["success"], created.ToString());
            return (string)created["id"];
        }

        [Fact]
        public void AssetEditIsSavedAndShownAgain()
        {
            var browser = JobTests.SignIn();
            try
            {
                var id = NewAsset(browser, "cDescription", "Gauge");
                var saved = browser.Post("/Asset/Edit/" + id, Form(browser.Open("/Asset/Edit/" + id),
                    "cDescription", "Pressure gauge", "cSerialNumber", "SN-8", "tInServiceDate", "2026-03-04T00:00:00"));
                Assert.True((bool)saved["success"], saved.ToString());
                var page = browser.Open("/Asset/Edit/" + id);
                Assert.Equal(new[] { "Pressure gauge", "SN-8", "2026-03-04T00:00:00" }, new[] { "cDescription", "cSerialNumber", "tInServiceDate" }.Select(f => Field(page, f)));
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void CloneTakesTheNextBarcodeAndCopiesFieldsAndServices()
        {
            var browser = JobTests.SignIn();
            try
            {
                var service = "S" + Guid.NewGuid().ToString("N").Substring(0, 10);
                var type = browser.Post("/ServiceType/Edit/" + Guid.Empty, Form(browser.Open("/ServiceType/Create"), "cServiceName", service, "cServiceType", "Calibration", "lRecalled", "-1"));
                Assert.True((bool)type["success"], type.ToString());
                var source = NewAsset(browser, "cDescription", "Caliper", "cModelNumber", "CM-1");
                browser.Post("/AssetService/Create?AssetUID=" + source, Form(browser.Open("/AssetService/Create?AssetUID=" + source),
                    "cServiceName", service, "cInterval", "12", "cIntervalUOM", "Months"));

                var page = browser.Open("/Asset/Clone/" + source + "?utcOffset=0");
                var barcode = Field(page, "cBarcode");
                Assert.Equal((long.Parse(Field(browser.Get("/Asset/Edit/" + source), "cBarcode")) + 1).ToString("D10"), barcode);
                var clone = browser.Post("/Asset/Clone/" + source + "?utcOffset=0", Form(page));
                Assert.True((bool)clone["success"], clone.ToString());

                page = browser.Get("/Asset/Edit/" + clone["id"]);
                Assert.Equal(new[] { barcode, "Caliper", "CM-1" }, new[] { "cBarcode", "cDescription", "cModelNumber" }.Select(f => Field(page, f)));
                Assert.Contains("\">" + service + "</a>", page);
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void RelationshipTreeShowsTheChildAndAParentUnderItsChildIsCircular()
        {
            var browser = JobTests.SignIn();
            try
            {
                var parent = NewAsset(browser, "cDescription", "Rack");
                var child = NewAsset(browser, "cDescription", "Meter", "nParentUID", parent);
                browser.Open("/Asset/ListRelationships/" + parent);
                var tree = JArray.Parse(browser.Get("/Asset/GetRelationshipTree/" + parent));
                Assert.Equal(child, (string)tree.Single()["children"].Single()["UID"]);

                var circle = browser.Post("/Asset/CheckForCircularReferences?nAssetUID=" + parent, "nTargetUID", child);
                Assert.NotEqual(JTokenType.Null, circle["asset"].Type);
                Assert.Equal(JTokenType.Null, browser.Post("/Asset/CheckForCircularReferences?nAssetUID=" + child, "nTargetUID", parent)["asset"].Type);
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void ToolIsCheckedOutToAContactAndReturned()
        {
            var browser = JobTests.SignIn();
            try
            {
                var contact = (string)browser.Post("/Contact/Edit/" + Guid.Empty, Form(browser.Open("/Contact/Create"), "cFirstName", "Pat", "cLastName", "Tech"))["message"];
                var asset = NewAsset(browser, "cDescription", "Torque wrench");
                var checkedOut = browser.Post("/ToolAssignment/AddMode/" + asset, Form(browser.Open("/ToolAssignment/AddMode/" + asset), "nContactUID", contact, "cAssignmentNumber", "TA-1"));
                Assert.True((bool)checkedOut["success"], checkedOut.ToString());
                Assert.Equal(new[] { "TA-1", "Pat Tech" }, new[] { "cAssignedGroup", "cAssignedContact" }.Select(f => Field(browser.Get("/Asset/Edit/" + asset), f)));

                var page = browser.Open("/ToolAssignment/AssetEdit?assetId=" + asset);
                var records = JArray.Parse(Regex.Match(page, "var records = (.*?) \\|\\| \\[\\]").Groups[1].Value);
                records.Single()["tReturnDate"] = "2026-02-01T10:00:00";
                Assert.True((bool)browser.Post("/ToolAssignment/Edit", "modelsJson", records.ToString(), "updateAssets", "true", "updateAssets", "false")["success"]);
                Assert.Contains("data-name=\"tReturnDate\" value=\"2026-02-01T10:00:00\"", browser.Get("/ToolAssignment/AssetEdit?assetId=" + asset));
                Assert.Equal("", Field(browser.Get("/Asset/Edit/" + asset), "cAssignedContact"));
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }
    }
}
