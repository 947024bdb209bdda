using System;
using System.IO;
using System.Linq;
using System.Net;
using File = System.IO.File;
using bravator.Models;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Fixtures;

namespace Tests
{
    /// <summary>The settings screens, the dictionary, client error logging and events, the MetCal client's screens
    /// and the request pipeline, called as their pages and clients call them.</summary>
    public class SystemJobTests
    {
        [Fact]
        public void MobileConfigurationIsSavedAndTheCertificatePasswordStoredEncrypted()
        {
            var browser = JobTests.SignIn();
            try
            {
                var saved = browser.Post("/Mobile/MobileConfig", Form(browser.Open("/Mobile/MobileConfig"), "cCheckOutDirectory", "/srv/checkout",
                    "cMetCalSharedFilesDirectory", "/srv/metcal", "lUserCertificate", "-1", "cUserCertificateFile", "ws.pfx"));
                Assert.True((bool)saved["success"], saved.ToString());
                var shown = browser.Get("/Mobile/MobileConfig");
                Assert.Equal(new[] { "/srv/checkout", "-1", "ws.pfx" }, new[] { "cCheckOutDirectory", "lUserCertificate", "cUserCertificateFile" }.Select(f => Field(shown, f)));

                Assert.True((bool)browser.Post("/Mobile/ChangePassword", "newPwd", "cert secret")["success"]);
                DatabaseTests.Open();
                var stored = MobileConfig.Retrieve(GuidHelper.KnownGuids.GuidMobileConfig).cUserCertificatePassword;
                Assert.Equal("cert secret", bravator.Helpers.Encryption.Decrypt(stored, bravator.Helpers.Encryption.MOBILE_ENCRYPTION_KEY));
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void AlertEngineSettingsAndPasswordAreSaved()
        {
            var browser = JobTests.SignIn();
            try
            {
                var saved = browser.Post("/Alerting/GetEngineConfig", Form(browser.Open("/Alerting/GetEngineConfig"),
                    "cEmailUserName", "lab", "cEmailAddress", "lab@example.com", "cFromName", "Lab", "cSmtpHostName", "mail.example.com", "nPort", "587", "lUseSSL", "-1"));
                Assert.True((bool)saved["success"], saved.ToString());
                var shown = browser.Get("/Alerting/GetEngineConfig");
                Assert.Equal(new[] { "lab", "Lab", "mail.example.com", "587", "-1" }, new[] { "cEmailUserName", "cFromName", "cSmtpHostName", "nPort", "lUseSSL" }.Select(f => Field(shown, f)));

                Assert.True((bool)browser.Post("/Alerting/ChangePassword", "newPwd", "smtp secret")["success"]);
                DatabaseTests.Open();
                Assert.Equal("smtp secret", AlertEngineConfig.Retrieve(new Guid("DA0927BA-5CC0-4BDA-9121-4B3B3E1CCFD1")).cEmailPassword);
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void TranslationAddedThroughTheDataServiceIsInTheRefreshedDictionary()
        {
            var browser = JobTests.SignIn(out var token);
            try
            {
                Assert.Contains("\"name\":\"en-US\"", browser.Get("/Language/GetClientLocaleInfo"));
                var key = "J92_" + Guid.NewGuid().ToString("N");
                var made = DataServiceTests.Call("POST", "Translations", token, "{\"cLocale\":\"EN\",\"cKey\":\"" + key + "\",\"mValue\":\"Calibrated\"}");
                Assert.True(made.status == HttpStatusCode.Created, made.status + " " + made.json);
                Assert.Null(browser.Post("/Language/GetDictionary")[key]);
                browser.Get("/Language/RefreshDictionary");
                Assert.Equal("Calibrated", (string)browser.Post("/Language/GetDictionary")[key]);
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void ClientErrorIsLoggedAndABroadcastIsShownOnce()
        {
            var browser = JobTests.SignIn();
            try
            {
                var mark = "J93-" + Guid.NewGuid().ToString("N");
                browser.PostText("/Error/LogError", "Message", mark, "Url", "/Asset/Find");
                browser.Get("/Log/Flush");
                Assert.Contains(Directory.GetFiles(Path.Combine(Site.Root, "src", "Logs")), f => File.ReadAllText(f).Contains("Message=" + mark));

                browser.PostText("/Event/AddSystemEvent", "message", mark);
                Assert.Contains(browser.Post("/Event/GetSystemEvents")["events"], e => ((string)e["message"]).EndsWith(mark));
                Assert.DoesNotContain(browser.Post("/Event/GetSystemEvents")["events"] ?? new JArray(), e => ((string)e["message"]).EndsWith(mark));
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void MetCalClientOpensAnAssetFindsItsWorkOrderAndPings()
        {
            Site.Start();
            var metcal = new Browser();
            metcal.Open("/MetCal/SignIn?workstationName=WS-94");
            var token = (string)metcal.LogOn("admin", "admin")["access_token"];
            Func<string, string> ping = header =>
            {
                var request = (HttpWebRequest)WebRequest.Create(metcal.Address + "/MetCal/Ping");
                request.Headers["AccessToken"] = header;
                using (var reader = new StreamReader(request.GetResponse().GetResponseStream())) return reader.ReadToEnd();
            };
            try
            {
                var asset = new Asset { nFacilityUID = new Guid("a0000000-0000-4000-8000-000000000002"), cBarcode = "M" + Guid.NewGuid().ToString("N").Substring(0, 10) };
                DatabaseTests.Open();
                using (var db = new CymeToDataContext())
                    asset.Insert(db);
                metcal.Open("/Home/Index");
                var workOrder = (string)metcal.Post("/Asset/Receive", "nAssetUID", asset.nAssetUID.ToString())["nCallSheetUID"];

                Assert.Contains("src=\"/Asset/Edit/" + asset.nAssetUID + "\"", metcal.Get("/MetCal/Edit?Type=Asset&UID=" + asset.nAssetUID + "&access_token=" + token));
                Assert.Contains("The connection to the server was lost", metcal.Get("/MetCal/Edit?Type=Asset&UID=" + asset.nAssetUID + "&access_token=x"));
                metcal.Open("/MetCal/FindCallSheet?nAssetUID=" + asset.nAssetUID + "&access_token=" + token);
                var found = metcal.Post("/Grid/LoadData", "Context", "FindCallsheet", "limit", "100",
                    "Filter", "[{\"Column\":\"cs.nAssetUID\",\"Operation\":\"=\",\"Value\":\"" + asset.nAssetUID + "\"}]");
                Assert.Equal(workOrder, (string)found["records"].Single()["UID"]);
                Assert.Equal(new[] { "0", "255" }, new[] { ping(token), ping("x") });
            }
            finally { metcal.Get("/MetCal/SignOut?access_token=" + token); }
        }

        [Fact]
        public void RequestWithoutTheFingerprintCookieEndsTheSessionAndFreesItsSeat()
        {
            Site.Start();
            using (var response = Site.Get("/Authentication/LogOn"))
                Assert.Null(response.Headers["X-AspNetMvc-Version"]);
            var browser = JobTests.SignIn(out var token);
            var admin = JobTests.SignIn();
            try
            {
                Assert.Contains("value=\"" + token + "\"", admin.Open("/License/LoggedInUsers"));
                var copy = new Browser();
                foreach (Cookie cookie in browser.cookies.GetCookies(new Uri(browser.Address)))
                    if (!cookie.Name.StartsWith("Fingerprint_"))
                        copy.cookies.Add(cookie);
                copy.Get("/Home/Index");

                Assert.False((bool)browser.Post("/License/ValidateSession")["success"]);
                Assert.DoesNotContain("value=\"" + token + "\"", admin.Open("/License/LoggedInUsers"));
            }
            finally
            {
                browser.Get("/Authentication/LogOff");
                admin.Get("/Authentication/LogOff");
            }
        }
    }
}
