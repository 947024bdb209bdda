using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>What the tests share: reading a page's forms and links, and the screens' steps that set up a test.</summary>
    static class Fixtures
    {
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
