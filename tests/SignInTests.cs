/*
 * Provides the Browser that the screen tests drive the site with, and tests the sign-in pages
 * through it. Browser keeps one cookie container across requests, plus a token and key that Open
 * scrapes from the last page opened. Post, PostText and Upload send that token with every form, so
 * a page must be opened before its posts, and LogOn needs the log-on page's key to encrypt the
 * password. Read fails the test on any status but OK, reporting the response text without markup.
 * The tests sign in, change the password and put it back, select a facility, sign off, and check
 * that bad credentials all get one identical refusal.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>A browser's side of the sign-in pages, over HTTP against the started site; it signs off when disposed.</summary>
    class Browser : IDisposable
    {
        /// <summary>
        /// One container shared by every request keeps the session and sign-in cookies between
        /// calls.
        /// </summary>
        internal readonly CookieContainer cookies = new CookieContainer();
        /// <summary>
        /// Token is the anti-forgery value and Key the RSA modulus in hex, both taken by Open from
        /// the last page opened.
        /// </summary>
        public string Token, Key;
        /// <summary>The site's address (the customer portal's is http://127.0.0.1:8083).</summary>
        public string Address = "http://127.0.0.1:8080";

        public string Get(string path)
        {
            var request = (HttpWebRequest)WebRequest.Create(Address + path);
            request.CookieContainer = cookies;
            return Read(request);
        }

        public JObject Post(string path, params string[] fields) => JObject.Parse(PostText(path, fields));

        public string PostText(string path, params string[] fields)
        {
            var request = (HttpWebRequest)WebRequest.Create(Address + path);
            request.CookieContainer = cookies;
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // The token comes first, then the fields as name/value pairs; only the values are
            // escaped, so names are sent exactly as given.
            var body = "__RequestVerificationToken=" + Uri.EscapeDataString(Token);
            for (int i = 0; i < fields.Length; i += 2)
                body += "&" + fields[i] + "=" + Uri.EscapeDataString(fields[i + 1]);
            var bytes = Encoding.UTF8.GetBytes(body);
            using (var stream = request.GetRequestStream())
                stream.Write(bytes, 0, bytes.Length);
            return Read(request);
        }

        /// <summary>Uploads a file as a form's file field does (multipart/form-data).</summary>
        public string Upload(string path, string field, string file, params string[] fields)
        {
            var request = (HttpWebRequest)WebRequest.Create(Address + path);
            request.CookieContainer = cookies;
            request.Method = "POST";
            var boundary = Guid.NewGuid().ToString("N");
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            // The head holds the token, then each extra name/value pair as its own part, then the
            // file part's headers; the file's bytes follow unchanged and the tail closes the
            // boundary.
            var head = Encoding.UTF8.GetBytes("--" + boundary + "\r\nContent-Disposition: form-data; name=\"__RequestVerificationToken\"\r\n\r\n" + Token +
                string.Concat(Enumerable.Range(0, fields.Length / 2).Select(i => "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"" +
                    fields[2 * i] + "\"\r\n\r\n" + fields[2 * i + 1])) +
                "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field + "\"; filename=\"" + Path.GetFileName(file) +
                "\"\r\nContent-Type: text/plain\r\n\r\n");
            var tail = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
            using (var stream = request.GetRequestStream())
            {
                stream.Write(head, 0, head.Length);
                var bytes = File.ReadAllBytes(file);
                stream.Write(bytes, 0, bytes.Length);
                stream.Write(tail, 0, tail.Length);
            }
            return Read(request);
        }

        static string Read(HttpWebRequest request)
        {
            // Each request is given a two-minute timeout.
            request.Timeout = 120000;
            request.UserAgent = "Tests";
            HttpWebResponse response;
            // Error statuses throw WebException, and catching those that carry a response lets the
            // body be read and reported.
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                var text = reader.ReadToEnd();
                // Any status but OK fails the test with the URL, the status and the body with
                // styles, scripts and tags removed and blank lines collapsed, so the server's
                // error text is readable.
                Assert.True(response.StatusCode == HttpStatusCode.OK, request.RequestUri + ": " + response.StatusCode + "\n" +
                    Regex.Replace(Regex.Replace(text, "<(style|script).*?</\\1>|<[^>]+>", "", RegexOptions.Singleline), "\\s*\n\\s*", "\n"));
                return text;
            }
        }

        /// <summary>
        /// Unlike Get, Open replaces Token and Key; a page without them leaves both empty, because
        /// a failed match's group value is the empty string.
        /// </summary>
        public string Open(string path)
        {
            var page = Get(path);
            Token = Regex.Match(page, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
            Key = Regex.Match(page, "data-key=\"([0-9A-Fa-f]+)\"").Groups[1].Value;
            return page;
        }

        /// <summary>The password as the log-on page sends it: RSA with the page's public key, in hex.</summary>
        public string Encrypt(string password)
        {
            // Each pair of hex digits becomes one byte, most significant first as RSAParameters
            // expects, and the exponent bytes 1, 0, 1 are 65537.
            var modulus = Enumerable.Range(0, Key.Length / 2).Select(i => Convert.ToByte(Key.Substring(i * 2, 2), 16)).ToArray();
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.ImportParameters(new RSAParameters { Modulus = modulus, Exponent = new byte[] { 1, 0, 1 } });
                // Passing false selects PKCS#1 v1.5 padding instead of OAEP, and the ciphertext is
                // written as uppercase hex.
                return string.Concat(rsa.Encrypt(Encoding.ASCII.GetBytes(password), false).Select(b => b.ToString("X2")));
            }
        }

        public JObject LogOn(string user, string password) =>
            Post("/Authentication/LogOn", "UserName", user, "Password", Encrypt(password));

        /// <summary>
        /// Disposing requests LogOff, so a using declaration signs the browser off when the test
        /// ends.
        /// </summary>
        public void Dispose() => Get("/Authentication/LogOff");
    }

    public class SignInTests
    {
        [Fact]
        public void SignInChangePasswordSelectFacilityAndSignOut()
        {
            Site.Start();
            using var browser = new Browser();
            browser.Open("/Authentication/LogOn");
            var answer = browser.LogOn("admin", "admin");
            Assert.True((bool)answer["success"], answer.ToString());
            Assert.Equal("admin", (string)answer["userName"]);

            // The home page names the signed-in user.
            Assert.Contains("<p id=\"user\">admin</p>", browser.Open("/Home/Index"));

            // Both passwords are encrypted with the key of the last page opened, the home page.
            var changed = browser.Post("/Authentication/ChangePassword", "UserName", "admin",
                "CurrentPassword", browser.Encrypt("admin"), "NewPassword", browser.Encrypt("secret"));
            try
            {
                Assert.True((bool)changed["success"], changed.ToString());
                // With the password changed, the old one is refused as the current password.
                Assert.False((bool)browser.Post("/Authentication/ChangePassword", "UserName", "admin",
                    "CurrentPassword", browser.Encrypt("admin"), "NewPassword", browser.Encrypt("x"))["success"]);
            }
            finally
            {
                // Admin's password back, for the tests that follow.
                if ((bool)changed["success"])
                    Assert.True((bool)browser.Post("/Authentication/ChangePassword", "UserName", "admin",
                        "CurrentPassword", browser.Encrypt("secret"), "NewPassword", browser.Encrypt("admin"))["success"]);
            }

            var page = browser.Get("/Facility/SelectActiveFacility");
            // The first facility option is chosen; the pattern takes a 36-character lowercase
            // GUID.
            var facility = Regex.Match(page, "<option value=\"([0-9a-f-]{36})\"").Groups[1].Value;
            Assert.NotEqual("", facility);
            Assert.True((bool)browser.Post("/Facility/SelectActiveFacility", "facilityUID", facility)["success"]);

            // After LogOff the answer points to the log-on page, and the home page no longer
            // offers LogOff.
            Assert.Contains("/Authentication/LogOn", browser.Get("/Authentication/LogOff"));
            Assert.DoesNotContain("/Authentication/LogOff", browser.Get("/Home/Index"));
        }

        [Fact]
        public void WrongPasswordAndUnknownUserAreRefused()
        {
            Site.Start();
            var browser = new Browser();
            browser.Open("/Authentication/LogOn");
            var wrong = browser.LogOn("admin", "wrong");
            Assert.False((bool)wrong["success"]);
            Assert.Equal("The user name or password is not valid.", (string)wrong["message"]);
            // An unknown user gets the same answer as a wrong password, word for word.
            Assert.Equal(wrong.ToString(), browser.LogOn("nobody", "admin").ToString());
            // Nor is the stored hash (db/data.sql's) a password.
            Assert.Equal(wrong.ToString(), browser.Post("/Authentication/LogOn", "UserName", "admin", "Password", "5E68334D62521CF15ADA6E5CDC53E3D293E749D5").ToString());
            // Nor is admin's password confirmed to one not signed in.
            Assert.False((bool)browser.Post("/Auditing/ValidatePassword", "password", browser.Encrypt("admin"), "nUserUID", Fixtures.AdminUID)["success"]);
        }
    }
}
