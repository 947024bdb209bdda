/*
 * Site finds the folder holding start.sh by walking up from the test assembly, starts the program
 * at most once per process, and sends GET requests to the started site. A failed HTTP status comes
 * back as a response rather than an exception. The SiteTests class checks the started site's root
 * page, help pages and tree, dictionary refresh, client error logging, one-time broadcast events,
 * and that a request without the fingerprint cookie ends its session. Parallel runs are turned off
 * for the whole assembly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Fixtures;

// The tests share one started site and its first user (one of them changes the password): one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public static class Site
    {
        public static readonly string Root = FindRoot();

        static string FindRoot()
        {
            // CodeBase is a URI, so its LocalPath gives the file path of the assembly.
            var dir = new FileInfo(new System.Uri(typeof(Site).Assembly.CodeBase).LocalPath).Directory;
            // Walks up through the parent folders until one holds start.sh.
            while (!File.Exists(Path.Combine(dir.FullName, "start.sh")))
                dir = dir.Parent;
            return dir.FullName;
        }

        /// <summary>
        /// Lazy caches the script's exit code, so start.sh runs at most once per process, and Start
        /// asserts on the same cached code each time.
        /// </summary>
        static readonly System.Lazy<int> started = new System.Lazy<int>(() =>
        {
            var p = Process.Start(new ProcessStartInfo("bash", Path.Combine(Root, "start.sh")) { UseShellExecute = false });
            p.WaitForExit();
            return p.ExitCode;
        });

        /// <summary>Starts the program as the README does (start.sh), once.</summary>
        public static void Start() => Assert.Equal(0, started.Value);

        public static HttpWebResponse Get(string path)
        {
            var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:8080" + path);
            request.Timeout = 120000;
            // The when filter hands back the error response for HTTP error statuses. Exceptions
            // that carry no response, such as a timeout, still throw.
            try { return (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { return (HttpWebResponse)e.Response; }
        }
    }

    /// <summary>The started site: its address, help, dictionary, client error log and events, and the request pipeline.</summary>
    public class SiteTests
    {
        [Fact]
        public void StartedSiteAnswersOnItsAddress()
        {
            Site.Start();
            using (var response = Site.Get("/"))
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Contains("<a href=\"/Authentication/LogOn\">", reader.ReadToEnd());
            }
        }

        [Fact]
        public void HelpOpensAPageAndShowsTheTree()
        {
            Site.Start();
            var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:8080/Help/GetHelp?theModel=CallSheet&theView=Edit");
            // Redirects are turned off so the Location header can be read as sent.
            request.AllowAutoRedirect = false;
            using (var response = (HttpWebResponse)request.GetResponse())
                Assert.EndsWith("/Content/help_doc/index.html#!workorder", response.Headers["Location"]);
            var browser = new Browser();
            Assert.Contains("#!workorder", browser.Get("/Content/help_doc/index.html"));
            Assert.Contains("<h2>Work orders</h2>", browser.Get("/Content/help_doc/workorder.htm"));

            // Walks the help tree from its "Screens" node to the "Work orders" node. The content
            // of that node links back to GetHelp with the ampersand HTML-escaped.
            var tree = JArray.Parse(browser.Get("/Help/ListHelpTree"));
            var node = tree.Single(n => (string)n["text"] == "Screens")["children"].Single(n => (string)n["text"] == "Work orders");
            Assert.Contains("GetHelp?theModel=CallSheet&amp;theView=Edit", browser.Get("/Help/GetHelpNodeContent?HelpNodeUID=" + node["nHelpNodeUID"]));
        }

        [Fact]
        public void TranslationAddedThroughTheDataServiceIsInTheRefreshedDictionary()
        {
            using var browser = SignIn(out var token);
            Assert.Contains("\"name\":\"en-US\"", browser.Get("/Language/GetClientLocaleInfo"));
            // The random key makes this translation new on each run.
            var key = "J92_" + Guid.NewGuid().ToString("N");
            var made = DataServiceTests.Call("POST", "Translations", token, "{\"cLocale\":\"EN\",\"cKey\":\"" + key + "\",\"mValue\":\"Calibrated\"}");
            Assert.True(made.status == HttpStatusCode.Created, made.status + " " + made.json);
            // Before the refresh, the dictionary does not yet hold the new key; after the refresh,
            // it does.
            Assert.Null(browser.Post("/Language/GetDictionary")[key]);
            browser.Get("/Language/RefreshDictionary");
            Assert.Equal("Calibrated", (string)browser.Post("/Language/GetDictionary")[key]);
        }

        [Fact]
        public void ClientErrorIsLoggedAndABroadcastIsShownOnce()
        {
            using var browser = SignIn();
            var mark = "LogError-" + Guid.NewGuid().ToString("N");
            browser.PostText("/Error/LogError", "Message", mark, "Url", "/Asset/Find");
            // The log is flushed before its files under src/Logs are searched for "Message="
            // followed by the mark.
            browser.Get("/Log/Flush");
            Assert.Contains(Directory.GetFiles(Path.Combine(Site.Root, "src", "Logs")), f => File.ReadAllText(f).Contains("Message=" + mark));

            browser.PostText("/Event/AddSystemEvent", "message", mark);
            // The first read of the events contains the broadcast. The second must not; ?? covers
            // the case where "events" is null because none are left.
            Assert.Contains(browser.Post("/Event/GetSystemEvents")["events"], e => ((string)e["message"]).EndsWith(mark));
            Assert.DoesNotContain(browser.Post("/Event/GetSystemEvents")["events"] ?? new JArray(), e => ((string)e["message"]).EndsWith(mark));
        }

        [Fact]
        public void RequestWithoutTheFingerprintCookieEndsTheSessionAndFreesItsSeat()
        {
            Site.Start();
            using (var response = Site.Get("/Authentication/LogOn"))
                Assert.Null(response.Headers["X-AspNetMvc-Version"]);
            using var browser = SignIn(out var token);
            using var admin = SignIn();
            Assert.Contains("value=\"" + token + "\"", admin.Open("/License/LoggedInUsers"));
            // The copy takes every cookie of the signed-in browser except those named
            // Fingerprint_, so it has the session without its fingerprint.
            var copy = new Browser();
            foreach (Cookie cookie in browser.cookies.GetCookies(new Uri(browser.Address)))
                if (!cookie.Name.StartsWith("Fingerprint_"))
                    copy.cookies.Add(cookie);
            // That request runs without the session's user: the menu does not link admin's security groups.
            Assert.DoesNotContain("UserMembership/" + AdminUID, copy.Get("/Home/Index"));

            // After that request, the original browser's session no longer validates, and its
            // token is gone from the logged-in users.
            Assert.False((bool)browser.Post("/License/ValidateSession")["success"]);
            Assert.DoesNotContain("value=\"" + token + "\"", admin.Open("/License/LoggedInUsers"));
        }
    }
}
