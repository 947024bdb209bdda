/*
 * Tests the sign-in modes other than forms. Each test sets the mode through a SystemDefault value,
 * runs its body, and always sets forms mode back afterwards. The restore must sign in, so each
 * test supplies a sign-in that still works while its mode is on. The SAML2 test signs in by
 * relaying the log-on page's request to the identity provider and posting the provider's answer
 * back. The Windows tests send basic credentials through Client, which keeps its own cookies apart
 * from the Browser fixture's.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;
using static Tests.Fixtures;

namespace Tests
{
    /// <summary>The sign-in modes other than forms ('Login - Use Windows Authentication': 1/2 Windows, 3/4 SAML2), each set
    /// on the SystemDefault screen and put back to forms (0) after, with the stand-ins start.sh starts.</summary>
    public class SignInModeTests
    {
        [Fact]
        public void Saml2SignsInThroughTheIdentityProviderAndOutReleasingTheSeat()
        {
            // Mode 3 is still set when the restore signs in, so the restoring sign-in also goes
            // through the identity provider.
            InMode("3", () =>
            {
                using var browser = new Browser();
                var answer = Saml2SignIn(browser);
                Assert.Equal("admin", (string)answer["userName"]);
                Assert.Contains("<p id=\"user\">admin</p>", browser.Get("/Home/Index"));
                var token = (string)answer["access_token"];
                // The access token is listed among the logged-in users, that is, it holds a seat.
                Assert.Contains(token, browser.Get("/License/LoggedInUserList"));

                Assert.Contains("You have been logged off.", browser.Get("/Authentication/LogOff"));
                Assert.DoesNotContain("id=\"user\"", browser.Get("/Home/Index"));
                using var other = new Browser();
                Saml2SignIn(other);
                // A new sign-in by another browser shows the list without the first token, so
                // logging off released its seat.
                Assert.DoesNotContain(token, other.Get("/License/LoggedInUserList"));
            }, () => { var browser = new Browser(); Saml2SignIn(browser); return browser; });
        }

        [Fact]
        public void WindowsUserIsSignedInAndOut()
        {
            InMode("1", () =>
            {
                // Every request from this Client carries admin:admin as basic credentials.
                var windows = new Client("admin", "admin");
                var page = windows.Send("http://127.0.0.1:8081/Authentication/LogOn");
                Assert.Equal("admin", Field(page, "UserName"));
                // The log-on page arrives with the Windows user already filled in. Its fields,
                // including the antiforgery token, are posted back unchanged.
                var answer = windows.Send("http://127.0.0.1:8081/Authentication/LogOn", "__RequestVerificationToken", Field(page, "__RequestVerificationToken"),
                    "UserName", Field(page, "UserName"), "Password", Field(page, "Password"));
                Assert.Contains("\"success\":true", answer);
                Assert.Contains("<p id=\"user\">admin</p>", windows.Send("http://127.0.0.1:8081/Home/Index"));
                windows.Send("http://127.0.0.1:8081/Authentication/LogOff");
                Assert.DoesNotContain("id=\"user\"", windows.Send("http://127.0.0.1:8081/Home/Index"));

                // The token is taken from the raw JSON of the answer. \w+ stops at the closing
                // quote.
                var token = Regex.Match(answer, "\"access_token\":\"(\\w+)\"").Groups[1].Value;
                using var admin = SignIn();
                Assert.DoesNotContain(token, admin.Get("/License/LoggedInUserList"));
            }, SignIn);
        }

        [Fact]
        public void DirectoryChecksAcceptTheRightPasswordAndRefuseAWrongOne()
        {
            InMode("1", () =>
            {
                // A plain Browser sends no basic credentials, so the page reports that no Windows
                // user was signed in and offers the directory check.
                using var browser = new Browser();
                var page = browser.Open("/Authentication/LogOn");
                Assert.Contains("No Windows user with an account here was signed in", page);
                Assert.Contains("ValidateADServerUserNameAndPassword", page);
                // The password is sent through browser.Encrypt. A right password answers with the
                // admin's user key; a wrong one answers with the message checked below.
                var right = browser.Post("/Authentication/ValidateADServerUserNameAndPassword", "userName", "admin", "password", browser.Encrypt("admin"));
                Assert.True((bool)right["success"], right.ToString());
                Assert.Equal(AdminUID, (string)right["GuidUserUid"]);
                var wrong = browser.Post("/Authentication/ValidateADServerUserNameAndPassword", "userName", "admin", "password", browser.Encrypt("wrong"));
                Assert.Equal("The password is incorrect.", (string)wrong["message"]);

                // Forms log-on still works in this mode. The home page it reaches then offers
                // ValidateADServer, which takes the password as plain text.
                Assert.True((bool)browser.LogOn("admin", "admin")["success"]);
                Assert.Contains("ValidateADServer", browser.Open("/Home/Index"));
                Assert.True((bool)browser.Post("/Authentication/ValidateADServer", "password", "admin")["success"]);
                Assert.Equal("The password is incorrect.", (string)browser.Post("/Authentication/ValidateADServer", "password", "wrong")["message"]);
            }, SignIn);
        }

        /// <summary>Sets the mode, runs the test, and puts forms sign-in back, signed in as the mode allows.</summary>
        static void InMode(string mode, Action test, Func<Browser> signIn)
        {
            // Before the switch, the site is in forms mode, so the ordinary forms SignIn can set
            // the mode.
            using (var admin = SignIn())
                SetMode(admin, mode);
            try
            {
                test();
            }
            finally
            {
                using (var browser = signIn())
                    SetMode(browser, "0");
            }
        }

        /// <summary>The sign-in mode set on the SystemDefault screen.</summary>
        static void SetMode(Browser browser, string mode) => SetDefault(browser, "Login - Use Windows Authentication", "cValue", mode);

        /// <summary>The log-on page sends the browser to the identity provider; the user names a user there, its signed
        /// answer goes to the assertion consumer, which returns to the log-on page that shows the user and posts it.</summary>
        static Newtonsoft.Json.Linq.JObject Saml2SignIn(Browser browser)
        {
            // The log-on page, in SAML2 mode, carries the SAMLRequest and RelayState fields.
            var provider = browser.Open("/Authentication/LogOn");
            // A fresh Client with no site cookies posts those fields to the identity provider,
            // naming the user there.
            var answer = new Client().Send("http://127.0.0.1:8082/", "SAMLRequest", Field(provider, "SAMLRequest"), "RelayState", Field(provider, "RelayState"),
                "user", "admin");
            // The provider's answer must be a form whose action is the site's assertion consumer.
            Assert.Equal("http://127.0.0.1:8080/Authentication/Acs", Regex.Match(answer, "action=\"([^\"]+)\"").Groups[1].Value);
            browser.PostText("/Authentication/Acs", "SAMLResponse", Field(answer, "SAMLResponse"), "RelayState", Field(answer, "RelayState"));
            // After the assertion consumer, the log-on page shows the user's fields, which are
            // posted to finish the sign-in.
            var page = browser.Open("/Authentication/LogOn");
            Assert.Equal("admin", Field(page, "UserName"));
            var signedIn = browser.Post("/Authentication/LogOn", "UserName", Field(page, "UserName"), "Password", Field(page, "Password"));
            Assert.True((bool)signedIn["success"], signedIn.ToString());
            return signedIn;
        }

        /// <summary>Requests outside the site's address: the identity provider, and the site with Windows authentication
        /// (basic credentials, as nginx asks for them).</summary>
        class Client
        {
            /// <summary>
            /// The same cookie container is used by every Send, so one Client keeps one session
            /// across its calls.
            /// </summary>
            readonly CookieContainer cookies = new CookieContainer();
            readonly string authorization;

            public Client(string user = null, string password = null)
            {
                // The header is built once: "Basic " followed by the Base64 of the UTF-8 bytes of
                // user:password. With no user, no header is sent.
                if (user != null) authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
            }

            public string Send(string url, params string[] fields)
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.CookieContainer = cookies;
                request.Timeout = 120000;
                if (authorization != null) request.Headers["Authorization"] = authorization;
                // With no fields, the request stays a GET. Otherwise the fields are name/value
                // pairs in alternation; only the values are escaped, and an unpaired last name is
                // dropped by the integer halving.
                if (fields.Length > 0)
                {
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    var body = Encoding.UTF8.GetBytes(string.Join("&", Enumerable.Range(0, fields.Length / 2)
                        .Select(i => fields[2 * i] + "=" + Uri.EscapeDataString(fields[2 * i + 1]))));
                    using (var stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);
                }
                // GetResponse throws a WebException on an error status, which fails the calling
                // test.
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                    return reader.ReadToEnd();
            }
        }
    }
}
