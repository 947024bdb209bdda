/*
 * Drives the OData data service over HTTP as an outside client would. Call builds one request
 * carrying the service token and either the admin's userid header or a signed-in browser's
 * cookies, and returns the status, headers and parsed JSON, error answers included. The tests
 * chain create, read, change and delete calls on the keys that the create answers return. They
 * then cross-check some results through the site's own pages or its Remote endpoint.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Fixtures;

namespace Tests
{
    /// <summary>The OData data service (/RemoteDataService.svc) as an outside client and the List pages call it, and the Remote
    /// calls of the clients.</summary>
    public class DataServiceTests
    {
        /// <summary>A request to the service with the token header, and the user's header or a page's session cookies;
        /// the answer's status, headers and JSON.</summary>
        internal static (HttpStatusCode status, WebHeaderCollection headers, JObject json) Call(string method, string path, string token, string body = null,
            CookieContainer cookies = null)
        {
            var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:8080/RemoteDataService.svc/" + path);
            request.Method = method;
            request.Timeout = 120000;
            if (token != null) request.Headers["token"] = token;
            // With cookies, the session names the user; without them, the userid header names the
            // seeded admin, so a request never carries both.
            if (cookies != null) request.CookieContainer = cookies;
            else request.Headers["userid"] = AdminUID;
            if (body != null)
            {
                request.ContentType = "application/json";
                var bytes = Encoding.UTF8.GetBytes(body);
                using (var stream = request.GetRequestStream())
                    stream.Write(bytes, 0, bytes.Length);
            }
            HttpWebResponse response;
            // GetResponse throws a WebException on a 4xx or 5xx status; taking its Response lets
            // tests assert on 401 or 500, while a failure with no response, such as a timeout,
            // still propagates.
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                var text = reader.ReadToEnd();
                // A body-less answer, such as a 204 from DELETE or MERGE, yields null JSON, so
                // callers read only the status then.
                return (response.StatusCode, response.Headers, text.Length > 0 ? JObject.Parse(text) : null);
            }
        }


        [Fact]
        public void AssetIsCreatedReadAndDeletedAndADuplicateRefused()
        {
            using var browser = SignIn(out string token);
            // With no token header at all, the service answers 401.
            Assert.Equal(HttpStatusCode.Unauthorized, Call("GET", "Assets", null).status);
            // The token of a sign-in that has signed off is refused too.
            string ended;
            // The using block disposes the browser at once, signing off, so the token it hands out
            // belongs to an ended sign-in.
            using (SignIn(out ended)) { }
            Assert.Equal(HttpStatusCode.Unauthorized, Call("GET", "Assets", ended).status);

            // "OD" plus 10 hex digits makes a barcode unique to this run, so the duplicate below
            // can only clash with this test's asset.
            var barcode = "OD" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var created = Call("POST", "Assets", token, "{\"cBarcode\":\"" + barcode + "\",\"nFacilityUID\":\"" + FacilityUID + "\",\"cDescription\":\"Gauge\"}");
            Assert.Equal(HttpStatusCode.Created, created.status);
            // The validation header lists the model's problems; "[]" means there were none.
            Assert.Equal("[]", created.headers["validation"]);
            var id = (string)created.json["d"]["nAssetUID"];
            var key = "Assets(guid'" + id + "')";
            Assert.Equal(barcode, (string)Call("GET", key, token).json["d"]["cBarcode"]);
            Assert.Contains(barcode, browser.Get("/Asset/Edit/" + id));

            // A second asset with the same barcode is refused with a 500, and the validation
            // header names cBarcode.
            var refused = Call("POST", "Assets", token, "{\"cBarcode\":\"" + barcode + "\",\"nFacilityUID\":\"" + FacilityUID + "\"}");
            Assert.Equal(HttpStatusCode.InternalServerError, refused.status);
            Assert.Contains("cBarcode", refused.headers["validation"]);

            Assert.Equal(HttpStatusCode.NoContent, Call("DELETE", key, token).status);
            // The entity stays readable after DELETE with lDeleted set to -1, so delete only flags
            // the row.
            Assert.Equal(-1, (int)Call("GET", key, token).json["d"]["lDeleted"]);
        }

        [Fact]
        public void ManualTemplateAndItsRowsAreKeptAsTheListPagesDo()
        {
            using var browser = SignIn(out _);
            foreach (var page in new[] { 23, 24, 25, 26, 27, 29, 30, 31 })
                browser.Get("/List/ccal" + page + "/" + Guid.NewGuid());
            // The token sits in the page's script as token = '<hex>'; when it is missing, the
            // group value is "", which the next assertion catches.
            var token = Regex.Match(browser.Get("/List/ccal26"), "token = '([0-9a-f]+)'").Groups[1].Value;
            Assert.NotEqual("", token);
            var cookies = browser.cookies;

            var template = Call("POST", "ManualTemplates", token, "{\"cTemplateName\":\"Torque\",\"mNotes\":null,\"lAllowActual\":0,\"lIsTransducer\":0,\"lActive\":-1}", cookies);
            Assert.Equal(HttpStatusCode.Created, template.status);
            // No userid header is sent here, so the admin's id in nAddUserUID shows the user came
            // from the session cookies.
            Assert.Equal(AdminUID, (string)template.json["d"]["nAddUserUID"]);
            var id = (string)template.json["d"]["nManualTemplateUID"];
            var key = "ManualTemplates(guid'" + id + "')";
            Assert.Equal(HttpStatusCode.NoContent, Call("MERGE", key, token, "{\"cTemplateName\":\"Torque wrench\",\"lAllowActual\":-1}", cookies).status);

            // Two rows are posted with ordinals 1 and 2 and numbers written as strings; their new
            // ids are kept for the MERGE and DELETE below.
            var rows = new[] { "1", "2" }.Select(n => (string)Call("POST", "ManualTemplateRows", token, "{\"nManualTemplateUID\":\"" + id +
                "\",\"nNominalUnitUID\":\"5f8106e3-cc5a-47d0-8db9-2a0724b56530\",\"nRefUnitUID\":\"5f8106e3-cc5a-47d0-8db9-2a0724b56530\",\"cLabel\":\"T" + n +
                "\",\"nOrdinal\":\"" + n + "\",\"nLowerLimit\":\"9.5\",\"nRowType\":null,\"lActive\":-1}", cookies).json["d"]["nManualTemplateRowUID"]).ToArray();
            Assert.Equal(HttpStatusCode.NoContent, Call("MERGE", "ManualTemplateRows(guid'" + rows[0] + "')", token, "{\"cNominal\":\"5 N m\",\"nUpperLimit\":\"10.5\"}", cookies).status);
            Assert.Equal(HttpStatusCode.NoContent, Call("DELETE", "ManualTemplateRows(guid'" + rows[1] + "')", token, null, cookies).status);

            // Single requires exactly one live row: T2 was flagged deleted and is filtered out by
            // lDeleted eq 0.
            var left = Call("GET", "ManualTemplateRows?$filter=nManualTemplateUID eq guid'" + id + "' and lDeleted eq 0&$orderby=nOrdinal", token, null, cookies).json["d"]["results"].Single();
            Assert.Equal("T1", (string)left["cLabel"]);
            Assert.Equal("5 N m", (string)left["cNominal"]);
            Assert.Equal(10.5, (double)left["nUpperLimit"]);
            var saved = Call("GET", key, token, null, cookies).json["d"];
            Assert.Equal("Torque wrench", (string)saved["cTemplateName"]);
            Assert.Equal(-1, (int)saved["lAllowActual"]);

            Assert.Equal(HttpStatusCode.NoContent, Call("DELETE", key, token, null, cookies).status);
            Assert.Empty(Call("GET", "ManualTemplates?$filter=lDeleted eq 0 and nManualTemplateUID eq guid'" + id + "'", token, null, cookies).json["d"]["results"]);
        }

        [Fact]
        public void RemoteInsertOfAnAssetWithoutBarcodeAnswersTheModelsMessage()
        {
            using var browser = SignIn();
            // The insert posts a facility and description but no barcode; the answer fails and
            // lists the model's required message among fieldErrors.
            var answer = browser.Post("/Remote/Insert?Type=Asset", "nFacilityUID", FacilityUID, "cDescription", "No barcode");
            Assert.False((bool)answer["success"]);
            Assert.Contains("cBarcode is required.", answer["fieldErrors"].Select(e => (string)e));
        }
    }
}
