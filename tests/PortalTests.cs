/*
 * Checks the customer portal end to end in one test. Signed into the staff site as admin, it
 * creates a user, a contact for that user linked to the test facility, and an asset there with a
 * work order and a tool assignment, using both the data service and the contact screens. A second
 * browser then signs into the portal as the new user and checks several things: the home page's
 * links, the facility choice, the records the user can read or change, and that a staff screen is
 * refused. The staff site must be started before the portal script runs, and the portal script
 * runs at most once per test process.
 */
using System;
using System.Diagnostics;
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
    /// <summary>The customer portal (start.sh --portal, http://127.0.0.1:8083/) and its user, made as the README says.</summary>
    public class PortalTests
    {
        /// <summary>
        /// Lazy runs the portal script once per process and caches its exit code, so every later
        /// read of started.Value returns that code without starting the script again.
        /// </summary>
        static readonly Lazy<int> started = new Lazy<int>(() =>
        {
            // With UseShellExecute off, bash is run directly; WaitForExit holds the test until the
            // script returns.
            var p = Process.Start(new ProcessStartInfo("bash", Path.Combine(Site.Root, "start.sh") + " --portal") { UseShellExecute = false });
            p.WaitForExit();
            return p.ExitCode;
        });

        /// <summary>A call of the staff site's data service with the admin's token and session; the answer's "d".</summary>
        static JToken OData(Browser admin, string method, string path, string token, string body)
        {
            // The admin browser's cookies go with the token, so the call carries that browser's
            // session. The test fails, showing the path and the JSON, unless the "validation"
            // header is exactly an empty JSON array.
            var answer = DataServiceTests.Call(method, path, token, body, admin.cookies);
            Assert.True(answer.headers["validation"] == "[]", path + ": " + answer.json);
            // When the answer has no JSON, the ?. yields null rather than throwing.
            return answer.json?["d"];
        }

        [Fact]
        public void PortalUserSignsInChoosesFacilitySeesOwnRecordsAndIsRefusedStaffScreens()
        {
            Site.Start();
            // The site is started first because every admin call below goes to it.
            Assert.Equal(0, started.Value);
            // Eight hex characters of a new GUID make the user name, and the barcode taken from
            // it, unique on each run, so earlier runs' records don't match the searches below.
            var name = "portal" + Guid.NewGuid().ToString("N").Substring(0, 8);

            // The staff site, as admin: the user, its contact linked to the facility; an asset there, its work order and tool assignment
            using var admin = SignIn(out var token);
            // The password "-" is only a placeholder. The real hash needs the user's key, and that
            // key exists only once this POST has returned it.
            var user = (string)OData(admin, "POST", "Users", token,
                "{\"cUsername\":\"" + name + "\",\"cFirstName\":\"Carl\",\"cLastName\":\"Customer\",\"cInitials\":\"CC\",\"cPassword\":\"-\"}")["nUserUID"];
            // The stored password is "secret", hashed together with the new user's key, so the
            // portal log-on below can use it.
            OData(admin, "MERGE", "Users(guid'" + user + "')", token,
                "{\"cPassword\":\"" + bravator.Helpers.Encryption.HashPassword("secret", new Guid(user)) + "\"}");
            admin.Open("/Contact/Edit/" + Guid.Empty);
            // Posting to the edit screen with Guid.Empty creates a contact. Its new key comes back
            // in "message" and is used for the facility link and the tool assignment.
            var contact = admin.Post("/Contact/Edit/" + Guid.Empty, "cFirstName", "Carl", "cLastName", "Customer", "nUserUID", user);
            Assert.True((bool)contact["success"], contact.ToString());
            Assert.True((bool)admin.Post("/FacilityContactLink/CreateLink", "nContactUID", (string)contact["message"], "nFacilityUID", FacilityUID)["success"]);
            // The barcode also serves as the work order number and, prefixed with TA-, as the
            // assignment number, so each record can be found by it in the portal's pages.
            var barcode = name.ToUpper();
            var asset = (string)OData(admin, "POST", "Assets", token,
                "{\"cBarcode\":\"" + barcode + "\",\"nFacilityUID\":\"" + FacilityUID + "\",\"cDescription\":\"Gauge\"}")["nAssetUID"];
            var workOrder = (string)OData(admin, "POST", "CallSheets", token,
                "{\"nAssetUID\":\"" + asset + "\",\"nFacilityUID\":\"" + FacilityUID + "\",\"cCallSheetNumber\":\"" + barcode + "\"}")["nCallSheetUID"];
            OData(admin, "POST", "ToolAssignments", token,
                "{\"nAssetUID\":\"" + asset + "\",\"nContactUID\":\"" + (string)contact["message"] + "\",\"cAssignmentNumber\":\"TA-" + barcode + "\",\"tLoanDate\":\"2026-01-01T00:00:00\"}");
            // Logging off here closes the admin session before the portal part begins.
            admin.Get("/Authentication/LogOff");

            // The portal, as that user
            using var portal = new Browser { Address = "http://127.0.0.1:8083" };
            portal.Open("/Authentication/LogOn");
            // The staff site's admin credentials are refused by the portal.
            Assert.False((bool)portal.LogOn("admin", "admin")["success"]);
            var answer = portal.LogOn(name, "secret");
            Assert.True((bool)answer["isPortalUser"], answer.ToString());
            // Its home page links the portal's screens (the batch link asks for a session first, its onclick) and lists the assets
            // ListCustomerData answers, each linking to /Asset/Edit/<key>
            var home = portal.Open("/");
            // Collects the href of each list-item link in page order. Assert.Equal then checks
            // both the order and that there are exactly six.
            var links = Regex.Matches(home, "<li><a href=\"([^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            Assert.Equal(new[] { "/Facility/SelectActiveFacility", "/Asset/CustomerRecall", "/Asset/CustomerDelinquent", "/PrintCertBatch/Manage",
                "/Report/CustomerReportBrowser", "/Help/EditHelp" }, links);
            // The batch link is skipped here because that page is opened with a session key, which
            // the next line fetches first.
            foreach (var link in links.Where(l => l != "/PrintCertBatch/Manage"))
                Assert.DoesNotContain("<title>Unauthorized</title>", portal.Get(link));
            Assert.Contains("PrintData", portal.Get("/PrintCertBatch/Manage?sessionID=" + (string)portal.Post("/PrintCertBatch/GenerateBatchSession")["message"]));
            Assert.Contains("'/Asset/ListCustomerData?'", home);
            Assert.Contains("'/Asset/Edit/'", home);
            // The list is filtered on the barcode, so only this run's asset should match.
            var list = "/Asset/ListCustomerData?filterColumn=cBarcode&filterValue=" + barcode;
            Assert.Contains(barcode, portal.Get(list));

            // Before a choice, the option's opening tag ends straight after the value; once
            // chosen, " selected" comes before the closing bracket.
            var choice = "<option value=\"" + FacilityUID + "\"";
            Assert.Contains(choice + ">", portal.Open("/Facility/SelectActiveFacility"));
            Assert.True((bool)portal.Post("/Facility/SelectActiveFacility", "facilityUID", FacilityUID)["success"]);
            Assert.Contains(choice + " selected>", portal.Open("/Facility/SelectActiveFacility"));
            // After the choice, the current-facilities call answers the chosen key as one JSON
            // string.
            Assert.Equal("\"" + FacilityUID + "\"", portal.PostText("/Facility/GetPortalCurrentFacilities"));
            Assert.Contains(barcode, portal.Get(list));

            Assert.Contains("value=\"" + barcode + "\"", portal.Open("/Asset/Edit/" + asset));
            // The portal edits through CustomerEdit, and the change is read back from the Edit
            // page.
            Assert.True((bool)portal.Post("/Asset/CustomerEdit/" + asset, "cDescription", "Portal gauge")["success"]);
            Assert.Contains("value=\"Portal gauge\"", portal.Get("/Asset/Edit/" + asset));
            Assert.Contains("<td>" + barcode + "</td>", portal.Get("/CallSheet/Edit/" + workOrder));
            Assert.Contains("TA-" + barcode, portal.Get("/ToolAssignment/CustomerAssetEdit?assetId=" + asset));
            // The recall print is asked for over a range containing the assignment's loan date;
            // its answer names RecallCustomerPortal.
            Assert.Contains("RecallCustomerPortal", portal.Get("/Recall/CustomerRecallPrint?nFacilityUID=" + FacilityUID + "&startDate=2026-01-01&endDate=2026-12-31&reportType=PDF"));
            portal.Open("/Report/CustomerReportBrowser");
            Assert.Contains("\"CalCert.rpt\"", portal.PostText("/Report/GetCustomerReportList"));
            // A staff screen answers with the Unauthorized page for this user.
            Assert.Contains("<title>Unauthorized</title>", portal.Get("/Facility/Edit/" + FacilityUID));

            Assert.Contains("/Authentication/LogOn", portal.Get("/Authentication/LogOff"));
            // After log-off, the home page no longer offers a log-off link.
            Assert.DoesNotContain("/Authentication/LogOff", portal.Get("/Home/Index"));
        }
    }
}
