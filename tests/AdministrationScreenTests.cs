/*
 * Drives the administration screens through a signed-in browser session, mostly opening each page
 * before posting to it with the fields that page would send, and checks the JSON replies, the
 * pages shown afterwards and, in places, the database rows through CymeToDataContext. Names,
 * screens and values are built from fresh GUIDs so that rows left by earlier runs cannot match.
 * Settings that act on the whole site (field configuration, auditing) are put back in finally
 * blocks so that other tests see the defaults. Long-running data tool tasks are awaited through
 * DataToolState, which polls the task state until it reports completion.
 */
using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using bravator.Models;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Fixtures;

namespace Tests
{
    /// <summary>The administration screens' jobs, posted as their pages post them.</summary>
    public class AdministrationScreenTests
    {
        /// <summary>The administrators' security group that db/data.sql seeds.</summary>
        const string Administrator = "a0000000-0000-4000-8000-000000000003";

        [Fact]
        public void SecurityGroupIsMadeGivenToAMemberByItsRolesAndDeleted()
        {
            // The token goes with the browser's cookies to the data service calls that create and
            // update the member user below.
            using var browser = SignIn(out var token);
            // Reads the administrator's groups from the membership list: a nonzero "checked" marks
            // a group the user is in, and its nSecurityGroupUID is kept as a string.
            Func<string[]> roles = () => browser.Post("/SecurityGroup/ListSecurityGroups?User=" + AdminUID)["data"]
                .Where(g => (int)g["checked"] != 0).Select(g => (string)g["nSecurityGroupUID"]).ToArray();
            browser.Open("/SecurityGroup/Create");
            // The random group name keeps creation from clashing with groups from earlier runs;
            // the reply's "guid" is the new group's key.
            var group = (string)browser.Post("/SecurityGroup/Create", "cGroupName", "Group " + Guid.NewGuid().ToString("N"), "lActive", "-1")["guid"];
            // Snapshot taken before any change, so the roles can be put back exactly as they were.
            var before = roles();
            browser.Open("/SecurityGroup/UserMembership/" + AdminUID);
            // Roles is the whole comma-separated set of the user's groups, so adding one group
            // means sending the snapshot plus the new key.
            Assert.True((bool)browser.Post("/SecurityGroup/AssignMemberRoles", "User", AdminUID, "Roles", string.Join(",", before.Concat(new[] { group })))["success"]);
            Assert.Contains(group, roles());
            // Posting the snapshot alone takes the new group away again; the comparison below
            // sorts both sides because the list order is not relied on.
            Assert.True((bool)browser.Post("/SecurityGroup/AssignMemberRoles", "User", AdminUID, "Roles", string.Join(",", before))["success"]);
            Assert.Equal(before.OrderBy(g => g), roles().OrderBy(g => g));

            // A member of this group alone (no configuration right), signed in, may not delete it, give roles, make a group or set a field required.
            var name = "member" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The user is created with a placeholder password, because the hash needs the user's
            // own key, which only exists once this call answers.
            var user = (string)DataServiceTests.Call("POST", "Users", token, "{\"cUsername\":\"" + name + "\",\"cFirstName\":\"Mel\",\"cLastName\":\"Member\"," +
                "\"cInitials\":\"MM\",\"cPassword\":\"-\"}", browser.cookies).json["d"]["nUserUID"];
            // The hash is salted with the new user's GUID, so it is written in a second call that
            // merges it into the same Users row.
            DataServiceTests.Call("MERGE", "Users(guid'" + user + "')", token, "{\"cPassword\":\"" + bravator.Helpers.Encryption.HashPassword("secret", new Guid(user)) + "\"}", browser.cookies);
            browser.Open("/FacilityUserLink/Create?nFacilityUID=" + FacilityUID);
            // The new user gets an active default link to the fixture facility, posted as the link
            // screen posts it, before signing in.
            browser.PostText("/FacilityUserLink/Create?nFacilityUID=" + FacilityUID, "nFacilityUID", FacilityUID, "nUserUID", user, "lDefault", "-1", "lActive", "-1");
            // The new group is the member's only group, and it carries no configuration right.
            Assert.True((bool)browser.Post("/SecurityGroup/AssignMember", "user", user, "group", group)["success"]);
            // A separate Browser keeps the member's session and cookies apart from the
            // administrator's.
            using (var member = new Browser())
            {
                member.Open("/Authentication/LogOn");
                Assert.True((bool)member.LogOn(name, "secret")["success"]);
                member.Open("/Home/Index");
                // Each array is a path followed by name/value pairs; Skip(1) passes only the
                // pairs, and every post must answer the Unauthorized page.
                foreach (var post in new[] { new[] { "/SecurityGroup/Delete/" + group }, new[] { "/SecurityGroup/AssignMemberRoles", "User", user, "Roles", Administrator },
                    new[] { "/SecurityGroup/Create", "cGroupName", name, "lActive", "-1" }, new[] { "/SecurityGroup/SetIsRequired", "table", "Assets", "field", name, "required", "true" } })
                    Assert.Contains("<title>Unauthorized</title>", member.PostText(post[0], post.Skip(1).ToArray()));
            }

            // Saved from its edit screen with its name unchanged.
            var saved = browser.Post("/SecurityGroup/Edit/" + group, Form(browser.Open("/SecurityGroup/Edit/" + group)));
            // The reply itself is the failure message, so a refused save shows why.
            Assert.True((bool)saved["success"], saved.ToString());
            Assert.True((bool)browser.Post("/SecurityGroup/Delete/" + group)["success"]);
            // After deletion the group's key must not appear anywhere in the list reply's raw
            // text.
            Assert.DoesNotContain(group, browser.PostText("/SecurityGroup/ListSecurityGroups?User=" + AdminUID));
        }

        [Fact]
        public void ControlSecurityIsSavedForAGroupAndShownChecked()
        {
            using var browser = SignIn();
            // A fresh screen name means no control security saved before exists for it.
            var screen = "Screen" + Guid.NewGuid().ToString("N");
            browser.Open("/SecurityGroup/EditControlSecurity?Screen=" + screen + "&Control=cField");
            Assert.True((bool)browser.Post("/SecurityGroup/SaveControlSecurity", "screen", screen, "control", "cField", "enabledGroups", Administrator, "visibleGroups", "-1")["success"]);
            // The Enabled checkbox for the administrators' group being rendered checked proves the
            // save was stored and is read back.
            Assert.Contains("class=\"Enabled\" value=\"" + Administrator + "\" checked", browser.Open("/SecurityGroup/EditControlSecurity?Screen=" + screen + "&Control=cField"));
            // A GET of the save (a followed link) is refused and changes nothing.
            Assert.ThrowsAny<Exception>(() => browser.Get("/SecurityGroup/SaveControlSecurity?screen=" + screen + "&control=cField&enabledGroups=-1&visibleGroups=-1"));
            // The earlier setting must still be shown, so the refused GET did not replace the
            // enabled groups with "-1".
            Assert.Contains("class=\"Enabled\" value=\"" + Administrator + "\" checked", browser.Open("/SecurityGroup/EditControlSecurity?Screen=" + screen + "&Control=cField"));
            // A control known only by a generated ext-comp id has no stable name to key security
            // on, so the save answers this error instead of success.
            Assert.Equal("Cannot set control security. This control has not been explicitly named", (string)browser.Post(
                "/SecurityGroup/SaveControlSecurity", "screen", "X", "control", "ext-comp-1001", "enabledGroups", Administrator, "visibleGroups", "-1")["error"]);
        }

        [Fact]
        public void FieldConfigurationSavesALabelThatTheLabelReadAnswers()
        {
            using var browser = SignIn();
            // A unique field name means the label read back can only come from this save.
            var field = "c" + Guid.NewGuid().ToString("N");
            browser.Open("/Config/Edit");
            Assert.True((bool)browser.Post("/Config/UpdateFieldConfig", "Model", "Assets", "Field", field, "Label", "Field label", "Tooltip", "",
                "Type", "", "Hidden", "false", "Disabled", "true")["success"]);
            // GetLabel looks up the label by table and column, the same pair saved as Model and
            // Field.
            Assert.Equal("Field label", (string)browser.Post("/Label/GetLabel", "Table", "Assets", "Column", field)["Text"]);

            // The asset screen shows a field's label titled with its tooltip, leaves out a hidden field and disables a disabled one (restored after: the config is global).
            Func<string, string, string, bool> config = (name, label, hidden) => (bool)browser.Post("/Config/UpdateFieldConfig", "Model", "Assets", "Field", name,
                "Label", label, "Tooltip", label == "" ? "" : "Shelf tip", "Type", "", "Hidden", hidden, "Disabled", label == "" ? "false" : "true")["success"];
            try
            {
                // The && stops at the first refusal, so the second field is only configured when
                // the first save succeeded.
                Assert.True(config("cPhysicalLocation", "Shelf label", "false") && config("cWeightUOM", "", "true"));
                // The asset is created with a known location value so its rendered input can be
                // matched exactly, label, tooltip and disabled flag included.
                var page = browser.Open("/Asset/Edit/" + NewAsset(browser, "cPhysicalLocation", "Shelf 1").nAssetUID);
                Assert.Contains("<label title=\"Shelf tip\">Shelf label <input name=\"cPhysicalLocation\" value=\"Shelf 1\" disabled />", page);
                Assert.DoesNotContain("name=\"cWeightUOM\"", page);
            }
            finally
            {
                // Both fields are put back to visible, enabled and unlabeled even when an
                // assertion failed.
                config("cPhysicalLocation", "", "false");
                config("cWeightUOM", "", "false");
            }
        }

        [Fact]
        public void DropDownValueIsAddedAndChosenForAField()
        {
            using var browser = SignIn();
            // A unique value, so finding it in the lists below can only be this run's addition.
            var value = "Shelf " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The list page for Assets.cStatus is opened before its calls are made, as a user
            // reaches them.
            browser.Open("/UCI/List?table=Assets&column=cStatus");
            // The reply body is the new value's key, used below to choose it.
            var uid = browser.Get("/UCI/AddNewAvailableComboData?value=" + Uri.EscapeDataString(value));
            Assert.Contains(value, browser.Get("/UCI/GetAvailableComboData"));
            Assert.Contains(value, browser.Get("/AvailableComboData/ListData?filterColumn=cText&filterValue=" + Uri.EscapeDataString(value)));
            // Every GUID in the control's current combo data is taken as a value it already has.
            var chosen = Regex.Matches(browser.Get("/UCI/GetControlComboData?table=Assets&column=cStatus"), "[0-9a-f]{8}(-[0-9a-f]{4}){3}-[0-9a-f]{12}").Cast<Match>().Select(m => m.Value);
            // Each key becomes its own repeated "uids" pair: values a and b already chosen plus
            // the new u give uids=a, uids=b, uids=u.
            var uids = chosen.Concat(new[] { uid }).SelectMany(u => new[] { "uids", u });
            browser.PostText("/UCI/SubmitComboDataChanges", new[] { "table", "Assets", "column", "cStatus", "updateAllCustomFacilityLists", "false" }.Concat(uids).ToArray());

            Assert.Contains(uid, browser.Get("/UCI/GetControlComboData?table=Assets&column=cStatus"));
            // GetComboData answers the chosen values with their texts, so the new value's text
            // must be among them.
            Assert.Contains(value, browser.Post("/UCI/GetComboData", "table", "Assets", "column", "cStatus")["value"].Select(i => (string)i["cText"]));
        }

        [Fact]
        public void ExtendedFieldOfAChosenTypeIsListedAndDeleted()
        {
            using var browser = SignIn();
            // The list posts the page's parameters and its address's query (the chosen type).
            var page = browser.Open("/ExtendedData/Edit?Type=Part");
            // The page puts its parameters in a URLSearchParams call; the captured query plus
            // "&Type=Part" is split on both '&' and '=' into the alternating name/value array Post
            // takes, so "a=1&Type=Part" gives a, 1, Type, Part.
            var query = (Regex.Match(page, "new URLSearchParams\\('([^']*)'").Groups[1].Value + "&Type=Part").Split('&', '=');
            Func<JToken> list = () => browser.Post("/ExtendedData/GetDefinedFields", query)["data"];
            // The first offered field name starting with "c" is taken for the new definition,
            // under the same typeIndex used to save it.
            var field = JArray.Parse(browser.PostText("/ExtendedData/GetAvailableFields?typeIndex=3")).Select(f => (string)f).First(f => f.StartsWith("c"));
            // The empty GUID as ID marks a new definition; the reply's ID is its key.
            var saved = browser.Post("/ExtendedData/UpdateFieldDefinition", "ID", Guid.Empty.ToString(), "typeIndex", "3", "FieldName", field,
                "DisplayName", "Part field", "Visible", "true", "DataType", "2", "Mode", "");
            Assert.True((bool)saved["success"], saved.ToString());
            Assert.Contains((string)saved["ID"], list().Select(f => (string)f["nExDefUID"]));
            // A part saved on its screen with a value for the field (the page posts its extended inputs as ExtendedData) keeps it and shows it again.
            var screen = browser.Open("/Part/Create");
            // Posting to Edit with the empty GUID makes a new part; the extended value goes as a
            // JSON object keyed by field name, and the reply's "message" is the new part's key.
            var part = browser.Post("/Part/Edit/" + Guid.Empty, Form(screen, "cPartNumber", "P" + Guid.NewGuid().ToString("N").Substring(0, 8), "cDescription", "Fuse",
                "ExtendedData", new JObject { [field] = "Part value" }.ToString()));
            Assert.True((bool)part["success"], part.ToString());
            // The edit screen must render the field's display name and the saved value on an input
            // tagged with the field name.
            Assert.Contains("<label>Part field <input data-ex=\"" + field + "\" value=\"Part value\" />", browser.Open("/Part/Edit/" + part["message"]));
            Assert.True((bool)browser.Post("/ExtendedData/DeleteConfiguredField", "ID", (string)saved["ID"])["success"]);
            // After deletion the definition is no longer among the defined fields of the same
            // query.
            Assert.DoesNotContain((string)saved["ID"], list().Select(f => (string)f["nExDefUID"]));
        }

        [Fact]
        public void SqlDataCheckSavedTwiceIsOneRowAndItsCheckIsListedAndRun()
        {
            using var browser = SignIn();
            // At least one asset makes COUNT(*) on Assets positive, so the passing check passes
            // and the failing check fails.
            NewAsset(browser);
            var function = "F" + Guid.NewGuid().ToString("N");
            // Each check is a validation on the "runnable" form; both scripts call ExecuteSQL with
            // the shared function name, which ties them to the SQL rows saved below under that
            // cFunctionName.
            Func<string, string> check = code => (string)browser.Post("/Remote/Insert?Type=Validation", "cFormName", "runnable",
                "cControlName", "none", "cMode", "run", "cFunctionName", function, "cCode", code)["newID"];
            var passing = check("ExecuteSQL('" + function + "', function (rows) { if (rows[0].n > 0) pass(); else fail(); });");
            var failing = check("ExecuteSQL('" + function + "', function (rows) { if (rows[0].n == 0) pass(); else fail(); });");
            // Each check's SQL saved, then saved again under the key the first save answers: still one row each.
            browser.Open("/DataCheckSQL/Create");
            foreach (var id in new[] { passing, failing })
            {
                // The first save, under the empty GUID, makes the row, and its "message" is the
                // key the second save posts to with new SQL.
                var saved = (string)browser.Post("/DataCheckSQL/Edit/" + Guid.Empty, "nDataCheckUID", id, "cFunctionName", function, "mSQL", "SELECT 0 AS n", "lActive", "-1")["message"];
                Assert.True((bool)browser.Post("/DataCheckSQL/Edit/" + saved, "nDataCheckUID", id, "cFunctionName", function,
                    "mSQL", "SELECT COUNT(*) AS n FROM Assets", "lActive", "-1")["success"]);
            }
            // Exactly two rows, both carrying the second SQL, show that each second save updated
            // its row rather than adding one.
            using (var db = new CymeToDataContext())
                Assert.Equal(new[] { "SELECT COUNT(*) AS n FROM Assets", "SELECT COUNT(*) AS n FROM Assets" }, db.DataCheckSQL.Where(d => d.cFunctionName == function).Select(d => d.mSQL).ToArray());

            Assert.Contains(passing, JArray.Parse(browser.PostText("/DataCheck/GetDataChecks", "model", "runnable")).Select(c => (string)c["nValidationUID"]));
            // ExecuteSQL answers the rows as a JSON array; the one row's n is the asset count.
            var rows = JArray.Parse(browser.PostText("/DataCheck/ExecuteSQL", "nValidationUID", passing, "cFunctionName", function, "uid", passing));
            Assert.True((int)rows.Single()["n"] > 0);
            Assert.Equal("", browser.PostText("/DataCheck/ExecuteRunnable", "id", passing));
            // ExecuteDataCheck answers "true" or "false" by whether the script called pass or
            // fail; no alert is linked, hence the empty GUID.
            Assert.Equal("true", browser.PostText("/Remote/ExecuteDataCheck", "id", passing, "nAlertUID", Guid.Empty.ToString()));
            Assert.Equal("false", browser.PostText("/Remote/ExecuteDataCheck", "id", failing, "nAlertUID", Guid.Empty.ToString()));
            // ValidateCode answers a JSON string of code and message: "-1|" when the script
            // parses, even one that calls fail, and "0|" followed by a message for a syntax error
            // such as "pass(;".
            Assert.Equal("\"-1|\"", browser.PostText("/DataCheck/ValidateCode", "nValidationUID", passing, "code", "fail();"));
            Assert.StartsWith("\"0|", browser.PostText("/DataCheck/ValidateCode", "nValidationUID", passing, "code", "pass(;"));
            // A check saved with no nDataCheckUID: its screen's check form executes its SQL and validates a script.
            var own = (string)browser.Post("/DataCheckSQL/Edit/" + Guid.Empty, "cFunctionName", function + "_", "mSQL", "SELECT 7 AS n", "lActive", "-1")["message"];
            var screen = browser.Open("/DataCheckSQL/Edit/" + own);
            // The check form's fields, as the screen holds them, are posted unchanged, so SELECT 7
            // answers one row with n equal to 7.
            Assert.Equal(7, (int)JArray.Parse(browser.PostText("/DataCheck/ExecuteSQL", Fields(screen, "check"))).Single()["n"]);
            Assert.Equal("\"-1|\"", browser.PostText("/DataCheck/ValidateCode", Fields(screen, "check", "code", "pass();")));
        }

        [Fact]
        public void ReportAlertSavesItsParametersAndItsCloneTakesRecipientsAndSchedules()
        {
            using var browser = SignIn();
            browser.Open("/Alerting/Create");
            // Name/value pairs of the alert form; the name is unique because a second alert may
            // not share it.
            string[] alert = { "cAlertName", "Alert " + Guid.NewGuid().ToString("N"), "cAlertType", "Report", "AlertReportType", "Report",
                "cReportName", "CalCert.rpt", "cEmailSubject", "Subject", "cEmailBody", "Body", "lActive", "-1" };
            // Saved under the empty GUID to create the alert, then saved again under the key from
            // "message".
            var id = (string)browser.Post("/Alerting/Edit/" + Guid.Empty, alert)["message"];
            Assert.True((bool)browser.Post("/Alerting/Edit/" + id, alert)["success"]);
            // The report declares no parameters: the parameter screen posts none.
            browser.Open("/Alerting/GetParameters/CalCert.rpt?nAlertUID=" + id);
            // No parameter sheet exists yet, hence the empty GUID, and the field list is empty to
            // match the report.
            Assert.True((bool)browser.Post("/Alerting/GetParameters?nAlertUID=" + id, "nAlertParameterSheetUID", Guid.Empty.ToString(), "parameterFields", "")["success"]);
            browser.Open("/Alerting/Edit/" + id);
            // A random contact key is enough for a recipient row; the clone is expected to copy
            // it.
            Assert.True((bool)browser.Post("/Alerting/AddRecipient?nAlertUID=" + id, "contactUID", Guid.NewGuid().ToString())["success"]);
            // A new schedule, under the empty GUID, with no UTC adjustment, matching the clone
            // page's utcOffset of 0.
            Assert.True((bool)browser.Post("/Alerting/EditSchedule/" + Guid.Empty, "nAlertUID", id, "nIntervalType", "1", "nIntervalTarget", "1",
                "tDeliveryTime", "2030-01-01T08:00:00", "nUTCAdjustment", "0")["success"]);

            var page = browser.Open("/Alerting/Clone/" + id + "?utcOffset=0");
            // The clone page's script lists ['Alert…ToClone', 'value'] pairs; they are flattened
            // into name/value pairs so the clone post carries what the page would.
            var copy = Regex.Matches(page, "\\['(Alert\\w+ToClone)', '([^']*)'\\]").Cast<Match>().SelectMany(m => new[] { m.Groups[1].Value, m.Groups[2].Value });
            // A clone under the alert's own name is refused (alert names are unique); under a name of its own it is made.
            Assert.False((bool)browser.Post("/Alerting/Clone/" + id + "?utcOffset=0", alert.Concat(copy).ToArray())["success"]);
            // alert[0] is "cAlertName", so the new name replaces alert[1] and Skip(2) keeps the
            // other fields; the reply's "message" is the clone's key.
            var clone = (string)browser.Post("/Alerting/Clone/" + id + "?utcOffset=0", new[] { "cAlertName", "Copy of " + alert[1] }.Concat(alert.Skip(2)).Concat(copy).ToArray())["message"];
            using (var db = new CymeToDataContext())
            {
                // One live recipient and one live schedule on the clone show that both were
                // copied.
                Assert.Equal(1, db.AlertRecipients.Count(r => r.nAlertUID == new Guid(clone) && r.lDeleted == 0));
                Assert.Equal(1, db.AlertEvents.Count(e => e.nAlertUID == new Guid(clone) && e.lDeleted == 0));
            }
        }

        [Fact]
        public void AlertEngineSettingsAndPasswordAreSaved()
        {
            using var browser = SignIn();
            // The page's own form is posted with these fields replaced, so fields not listed keep
            // their shown values.
            var saved = browser.Post("/Alerting/GetEngineConfig", Form(browser.Open("/Alerting/GetEngineConfig"),
                "cEmailUserName", "lab", "cEmailAddress", "lab@example.com", "cFromName", "Lab", "cSmtpHostName", "mail.example.com", "nPort", "587", "lUseSSL", "-1"));
            Assert.True((bool)saved["success"], saved.ToString());
            var shown = browser.Get("/Alerting/GetEngineConfig");
            // Each value is read back from the freshly loaded page by field name.
            Assert.Equal(new[] { "lab", "Lab", "mail.example.com", "587", "-1" }, new[] { "cEmailUserName", "cFromName", "cSmtpHostName", "nPort", "lUseSSL" }.Select(f => Field(shown, f)));

            Assert.True((bool)browser.Post("/Alerting/ChangePassword", "newPwd", "smtp secret")["success"]);
            // The stored configuration read directly must carry the new password as it was posted.
            Assert.Equal("smtp secret", AlertEngineConfig.Retrieve(new Guid("DA0927BA-5CC0-4BDA-9121-4B3B3E1CCFD1")).cEmailPassword);
        }

        [Fact]
        public void DataToolShowsADuplicateGroupExportsItAndPurgesADeletedRecord()
        {
            using var browser = SignIn();
            Assert.Contains("\"Category\"", browser.Get("/DataTool/GetConfigData"));
            browser.Open("/DataTool/Config");
            // The description marks duplicate categories (a field already chosen is no longer offered).
            var field = browser.Post("/DataTool/GetTableFields", "tableName", "Category")["fields"].FirstOrDefault(f => (string)f["name"] == "cDescription");
            if (field != null)
                Assert.True((bool)browser.Post("/DataTool/AddConfigurationField", "nAvailableTableColumnUID", (string)field["uid"])["success"]);
            var description = "Dup " + Guid.NewGuid().ToString("N");
            // Two categories with the same description form the duplicate pair; a third, deleted
            // at once, is the record to purge.
            var keep = (string)browser.Post("/Category/Create", "cType", "Category", "cDescription", description)["message"];
            var merge = (string)browser.Post("/Category/Create", "cType", "Category", "cDescription", description)["message"];
            var gone = (string)browser.Post("/Category/Create", "cType", "Category", "cDescription", description + " gone")["message"];
            browser.Post("/Category/Delete/" + gone);
            string md5;
            // The duplicate group's key is the MD5 of the description's UTF-8 bytes, written as 32
            // uppercase hex digits ("X2" per byte), so it is computed the same way to find the
            // group.
            using (var hash = MD5.Create())
                md5 = string.Concat(hash.ComputeHash(Encoding.UTF8.GetBytes(description)).Select(b => b.ToString("X2")));

            // Today's date is taken from the edit screen's tDelEndDate, so it is posted back in
            // the format the server itself writes.
            var today = Field(browser.Open("/DataTool/Edit"), "tDelEndDate");
            browser.PostText("/DataTool/Refresh", "tab", "duplicatestab", "tDelEndDate", today, "tLogStartDate", today);
            var groups = browser.Post("/Grid/LoadData", "Context", "DupsWIP-Band1", "start", "0", "limit", "1000")["records"];
            // The group keyed by the hash holds exactly the two categories sharing the
            // description.
            Assert.Equal("2", (string)groups.Single(g => (string)g["UID"] == md5)["nCount"]);
            // The group as the record selection shows it, exported.
            var plugin = browser.PostText("/DataTool/RenderRecordSelectionGridPlugin", "tableName", "Category", "md5", md5);
            // The record selection plugin's script carries the grid tokens; they are posted with a
            // leading comma.
            var tokens = Regex.Match(plugin, "var tokens = '([^']*)'").Groups[1].Value;
            var group = browser.Post("/Grid/LoadData", "Context", "DupsSelection-Band1", "Filter", "[]", "Tokens", "," + tokens, "start", "0", "limit", "100")["records"];
            Assert.Contains(keep, (string)group.Single()["UIDs"]);
            var file = (string)browser.Post("/DataTool/ExportRecordSelectionData")["message"];
            // The export answers a link whose number after the first '=' must be positive;
            // downloading it must include the kept record.
            Assert.True(int.Parse(file.Substring(file.IndexOf('=') + 1)) > 0, file);
            Assert.Contains(keep, browser.Get(file));
            // The pair merged into the winner.
            Assert.True((bool)browser.Post("/DataTool/SelectWinner", "tableName", "Category", "md5", md5, "uid", keep)["success"]);
            browser.PostText("/DataTool/ProcessDuplicates");
            Assert.Equal(100, (int)DataToolState(browser)["percentage"]);
            // After merging, the losing record is marked deleted (-1) while the winner stays live
            // (0).
            Assert.Equal(-1, (int)browser.Post("/Category/Retrieve/" + merge)["lDeleted"]);
            Assert.Equal(0, (int)browser.Post("/Category/Retrieve/" + keep)["lDeleted"]);

            // No deleted records chosen: the screen is told so instead of waiting; the record deleted today chosen and purged.
            browser.PostText("/DataTool/ProcessDeleted");
            Assert.Equal("No records selected", (string)DataToolState(browser)["message"]);
            browser.PostText("/DataTool/Refresh", "tab", "deletedtab", "tDelEndDate", today, "tLogStartDate", today);
            browser.PostText("/DataTool/ProcessDeleted");
            Assert.Equal(100, (int)DataToolState(browser)["percentage"]);
            using (var db = new CymeToDataContext())
                Assert.False(db.Category.Any(c => c.nCategoryUID == new Guid(gone)));

            // Each count opens a fresh context and reads the log work table by plain SQL.
            Func<int> logs = () => { using (var db = new CymeToDataContext()) return db.ExecuteQuery<int>("SELECT COUNT(*) FROM DataToolLogWip").Single(); };
            browser.PostText("/DataTool/Refresh", "tab", "logtab", "tDelEndDate", "2030-01-01", "tLogStartDate", "2020-01-01");
            Assert.True(logs() > 0);
            // Milliseconds since the Unix epoch; 864e5 ms is one day, so the range spans a day
            // either side of now, written with no decimals.
            var now = (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
            browser.PostText("/DataTool/ProcessReduce", "table", "DataToolLogs", "startDate", (now - 864e5).ToString("0"), "endDate", (now + 864e5).ToString("0"));
            Assert.Equal(100, (int)DataToolState(browser)["percentage"]);
            browser.PostText("/DataTool/Refresh", "tab", "logtab", "tDelEndDate", "2030-01-01", "tLogStartDate", "2020-01-01");
            // After reducing and refreshing the log tab, no log rows remain in the range.
            Assert.Equal(0, logs());
        }

        /// <summary>The data tool's task state once done, as its screen polls it.</summary>
        static JObject DataToolState(Browser browser) => Poll(() => browser.PostText("/DataTool/GetCurrentState"), state => (int)state["percentage"] >= 100);

        [Fact]
        public void RecordScreenLinksItsAuditLogWhoseUpdateReasonIsPrinted()
        {
            using var browser = SignIn();
            // Auditing is switched on (-1) for this test and switched off (0) again in finally,
            // whatever the outcome.
            SetAuditing(browser, -1);
            try
            {
                // The record's screen shows it as saved, and again as changed.
                browser.Open("/Category/Create");
                var id = (string)browser.Post("/Category/Create", "cType", "Category", "cDescription", "Audited")["message"];
                Assert.Contains("name=\"cDescription\" value=\"Audited\"", browser.Open("/Category/Edit/" + id));
                Assert.True((bool)browser.Post("/Category/Edit/" + id, "cType", "Category", "cDescription", "Audited again")["success"]);
                var page = browser.Open("/Category/Edit/" + id);
                Assert.Contains("name=\"cDescription\" value=\"Audited again\"", page);
                // The page HTML-encodes the link's '&', so it is decoded before matching.
                Assert.Contains("/Help/GetHelp?theModel=Category&theView=Edit", WebUtility.HtmlDecode(page));
                var log = WebUtility.HtmlDecode(Regex.Match(page, "id=\"audit\" href=\"([^\"]*)\"").Groups[1].Value);
                Assert.Equal("/Auditing/ViewLog?table=Category&uid=" + id, log);

                // The record's audit view lists its changes, and no other record's.
                var view = browser.Open(log);
                // The audit grid's tokens sit URL-encoded in the view's script and are decoded
                // before being posted as a form field.
                var tokens = WebUtility.UrlDecode(Regex.Match(view, "Context=AuditHistory-Band0&start=0&limit=100&Tokens=([^']*)").Groups[1].Value);
                var rows = browser.Post("/Grid/LoadData", "Context", "AuditHistory-Band0", "start", "0", "limit", "100", "Tokens", tokens);
                Assert.True((int)rows["totalCount"] > 0, rows.ToString());
                // RowKey holds the record's key in uppercase, so the id is uppercased to compare.
                Assert.All(rows["records"], r => Assert.Equal("Category|nCategoryUID=" + id.ToUpperInvariant(), r["TableName"] + "|" + r["RowKey"]));

                Assert.True((bool)browser.Post("/Auditing/DoUpdateReason", "reason", "Typo mended", "tableName", Field(view, "tableName"))["success"]);
                // The printed log has tab-separated columns: field, old value, new value and the
                // reason just saved.
                Assert.Contains("\tcDescription\tAudited\tAudited again\tTypo mended", browser.Get(Href(view, "/Auditing/DoPrint")));
            }
            finally
            {
                SetAuditing(browser, 0);
            }
        }
    }
}
