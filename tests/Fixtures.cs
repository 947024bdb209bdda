using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using bravator.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>What the tests share: the seeded facility and user, the sign-in, the screens' steps that set up a test, reading a
    /// page's forms and links, and waiting for a background task.</summary>
    static class Fixtures
    {
        /// <summary>The facility and the user (admin) that db/data.sql seeds.</summary>
        internal const string FacilityUID = "a0000000-0000-4000-8000-000000000002", AdminUID = "a0000000-0000-4000-8000-000000000001";

        /// <summary>Admin signed in on the log-on page, as the page posts it, with the home page open (and the database open to the
        /// test's own reads). The browser signs off when disposed: <c>using var browser = SignIn();</c>.</summary>
        internal static Browser SignIn() => SignIn(out _);

        /// <summary>Admin signed in, with the access token the log-on answers.</summary>
        internal static Browser SignIn(out string accessToken)
        {
            DatabaseTests.Open();
            var browser = new Browser();
            browser.Open("/Authentication/LogOn");
            var answer = browser.LogOn("admin", "admin");
            Assert.True((bool)answer["success"], answer.ToString());
            accessToken = (string)answer["access_token"];
            browser.Open("/Home/Index");
            return browser;
        }

        /// <summary>A new asset of the facility, made as the asset screen posts it (with a barcode of its own and the fields given,
        /// as name, value); read back.</summary>
        internal static Asset NewAsset(Browser browser, params string[] fields)
        {
            var form = new Dictionary<string, string> { ["cBarcode"] = "A" + Guid.NewGuid().ToString("N").Substring(0, 12), ["nFacilityUID"] = FacilityUID,
                ["nParentUID"] = "", ["AssetServicesToClone"] = "", ["AssetFilesToClone"] = "" };
            for (int i = 0; i < fields.Length; i += 2)
                form[fields[i]] = fields[i + 1];
            var created = browser.Post("/Asset/Create", form.SelectMany(f => new[] { f.Key, f.Value }).ToArray());
            Assert.True((bool)created["success"], created.ToString());
            return Asset.Retrieve(new Guid((string)created["id"]));
        }

        /// <summary>The work order the asset screen's Receive makes for the asset (a new asset when none is given).</summary>
        internal static string NewWorkOrder(Browser browser, Asset asset = null)
        {
            var received = browser.Post("/Asset/Receive", "nAssetUID", (asset ?? NewAsset(browser)).nAssetUID.ToString());
            Assert.True((bool)received["success"], received.ToString());
            return (string)received["nCallSheetUID"];
        }

        /// <summary>A result file (a sample of the stand-in's, or a path) imported into the work order as its import screen does it
        /// (opened from the work order's link: upload, check, start, then its state until it is done); the last state.</summary>
        internal static JObject ImportResultFile(Browser browser, string import, string sample, string workOrder) => ImportResultFile(browser, import, sample, workOrder, out _);

        /// <summary>The same, with the check's answer.</summary>
        internal static JObject ImportResultFile(Browser browser, string import, string sample, string workOrder, out JObject verified)
        {
            var file = Path.Combine(Site.Root, "stubs/Fluke.Calibration/samples", sample);
            sample = Path.GetFileName(file);
            browser.Open(Href(browser.Open("/CallSheet/Edit/" + workOrder), "/" + import + "/" + import) + "&utcOffsetInHours=0");
            browser.Upload("/" + import + "/" + import + "Upload", "iFile", file);
            verified = browser.Post("/" + import + "/Verify" + import + "File", "cFileName", sample, "nCallSheetUID", workOrder);
            Assert.True((bool)verified.GetValue("success", StringComparison.OrdinalIgnoreCase), verified.ToString());
            var started = browser.Post("/" + import + "/" + import, "cFileName", sample, "nCallSheetUID", workOrder, "utcOffsetInHours", "0");
            Assert.True((bool)started.GetValue("success", StringComparison.OrdinalIgnoreCase), started.ToString());
            return Poll(() => browser.PostText("/" + import + "/GetCurrentImportState", "nCallSheetUID", workOrder),
                state => (int)state["Percentage"] >= 100 || (bool)state["Failed"]);
        }

        /// <summary>An answer of success (its "success" or "Success" true).</summary>
        internal static void Success(JObject answer) => Assert.True((bool)(answer["success"] ?? answer["Success"]), answer.ToString());

        /// <summary>Waits, half a second at a time and up to the seconds given, until done.</summary>
        internal static void Wait(Func<bool> done, int seconds = 60)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            do Thread.Sleep(500); while (!done() && DateTime.UtcNow < end);
        }

        /// <summary>A background task's state, read until done (an empty answer: the task has not begun); the last state read.</summary>
        internal static JObject Poll(Func<string> read, Func<JObject, bool> done)
        {
            JObject state = null;
            Wait(() =>
            {
                var text = read();
                state = text.Length > 0 ? JObject.Parse(text) : null;
                return state != null && done(state);
            });
            return state;
        }

        /// <summary>The value of the page's input of that name.</summary>
        internal static string Field(string page, string name) =>
            WebUtility.HtmlDecode(Regex.Match(page, "name=\"" + name + "\"(?: type=\"\\w+\")? value=\"([^\"]*)\"").Groups[1].Value);

        /// <summary>The fields the page's edit form posts (its inputs and those with form="edit"), changed where given (null: left out).</summary>
        internal static string[] Form(string page, params string[] changes) => Fields(page, "edit", changes);

        /// <summary>The fields the page's form of that id posts (its inputs and those with form="id"), changed where given (null: left out).</summary>
        internal static string[] Fields(string page, string form, params string[] changes)
        {
            var html = Regex.Match(page, "<form id=\"" + form + "\"[^>]*>.*?</form>", RegexOptions.Singleline).Value +
                string.Concat(Regex.Matches(page, "<input[^>]*form=\"" + form + "\"[^>]*>").Cast<Match>().Select(m => m.Value));
            var fields = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(html, "<input[^>]* name=\"([^\"]+)\" value=\"([^\"]*)\"|<textarea name=\"([^\"]+)\"[^>]*>([^<]*)</textarea>"))
                fields[m.Groups[1].Success ? m.Groups[1].Value : m.Groups[3].Value] = WebUtility.HtmlDecode(m.Groups[1].Success ? m.Groups[2].Value : m.Groups[4].Value);
            for (int i = 0; i < changes.Length; i += 2)
                if (changes[i + 1] == null) fields.Remove(changes[i]); else fields[changes[i]] = changes[i + 1];
            return fields.SelectMany(f => new[] { f.Key, f.Value }).ToArray();
        }

        /// <summary>The address of the page's first link that starts with the pattern.</summary>
        internal static string Href(string page, string pattern) => WebUtility.HtmlDecode(Regex.Match(page, "href=\"(" + pattern + "[^\"]*)\"").Groups[1].Value);

        /// <summary>A system default changed on its screen: its row of the SystemDefault Find list opened, its edit form posted with the changes.</summary>
        internal static void SetDefault(Browser browser, string property, params string[] changes)
        {
            browser.Open("/SystemDefault/Find");
            var rows = browser.Post("/Grid/LoadData", "Context", "FindSystemDefaults", "start", "0", "limit", "100")["records"];
            var id = (string)rows.Single(r => (string)r["cProperty"] == property)["UID"];
            var page = browser.Open("/SystemDefault/Edit/" + id);
            for (int i = 0; i < changes.Length; i += 2)
                Assert.Contains("name=\"" + changes[i] + "\"", page);
            var saved = browser.Post("/SystemDefault/Edit/" + id, Form(page, changes));
            Assert.True((bool)saved["success"], saved.ToString());
        }

        /// <summary>The audit trail on (-1) or off (0): the Auditing system default made active or not.</summary>
        internal static void SetAuditing(Browser browser, int active) => SetDefault(browser, "Auditing", "lActive", active.ToString());
    }
}
