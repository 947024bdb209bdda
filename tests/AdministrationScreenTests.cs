using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The administration screens' jobs, posted as their pages post them.</summary>
    public class AdministrationScreenTests
    {
        const string Admin = "a0000000-0000-4000-8000-000000000001", Administrator = "a0000000-0000-4000-8000-000000000003";

        static Browser SignIn() => JobTests.SignIn();

        [Fact]
        public void SecurityGroupIsMadeGivenToAMemberByItsRolesAndDeleted()
        {
            var browser = SignIn();
            try
            {
                Func<string[]> roles = () => browser.Post("/SecurityGroup/ListSecurityGroups?User=" + Admin)["data"]
                    .Where(g => (int)g["checked"] != 0).Select(g => (string)g["nSecurityGroupUID"]).ToArray();
                browser.Open("/SecurityGroup/Create");
                var group = (string)browser.Post("/SecurityGroup/Create", "cGroupName", "Group " + Guid.NewGuid().ToString("N"), "lActive", "-1")["guid"];
                var before = roles();
                browser.Open("/SecurityGroup/UserMembership/" + Admin);
                Assert.True((bool)browser.Post("/SecurityGroup/AssignMemberRoles", "User", Admin, "Roles", string.Join(",", before.Concat(new[] { group })))["success"]);
                Assert.Contains(group, roles());
                Assert.True((bool)browser.Post("/SecurityGroup/AssignMemberRoles", "User", Admin, "Roles", string.Join(",", before))["success"]);
                Assert.Equal(before.OrderBy(g => g), roles().OrderBy(g => g));

                browser.Open("/SecurityGroup/Edit/" + group);
                Assert.True((bool)browser.Post("/SecurityGroup/Delete/" + group)["success"]);
                Assert.DoesNotContain(group, browser.PostText("/SecurityGroup/ListSecurityGroups?User=" + Admin));
            }
            finally
            {
                browser.Get("/Authentication/LogOff");
            }
        }

        [Fact]
        public void AlertEngineSettingsAndPasswordAreSaved()
        {
            using var browser = Fixtures.SignIn();
            var saved = browser.Post("/Alerting/GetEngineConfig", Fixtures.Form(browser.Open("/Alerting/GetEngineConfig"),
                "cEmailUserName", "lab", "cEmailAddress", "lab@example.com", "cFromName", "Lab", "cSmtpHostName", "mail.example.com", "nPort", "587", "lUseSSL", "-1"));
            Assert.True((bool)saved["success"], saved.ToString());
            var shown = browser.Get("/Alerting/GetEngineConfig");
            Assert.Equal(new[] { "lab", "Lab", "mail.example.com", "587", "-1" }, new[] { "cEmailUserName", "cFromName", "cSmtpHostName", "nPort", "lUseSSL" }.Select(f => Fixtures.Field(shown, f)));

            Assert.True((bool)browser.Post("/Alerting/ChangePassword", "newPwd", "smtp secret")["success"]);
            Assert.Equal("smtp secret", bravator.Models.AlertEngineConfig.Retrieve(new Guid("DA0927BA-5CC0-4BDA-9121-4B3B3E1CCFD1")).cEmailPassword);
        }

        [Fact]
        public void ControlSecurityIsSavedForAGroupAndShownChecked()
        {
            var browser = SignIn();
            try
            {
                var screen = "Screen" + Guid.NewGuid().ToString("N");
                browser.Open("/SecurityGroup/EditControlSecurity?Screen=" + screen + "&Control=cField");
                Assert.True((bool)browser.Post("/SecurityGroup/SaveControlSecurity", "screen", screen, "control", "cField", "enabledGroups", Administrator, "visibleGroups", "-1")["success"]);
                Assert.Contains("class=\"Enabled\" value=\"" + Administrator + "\" checked", browser.Open("/SecurityGroup/EditControlSecurity?Screen=" + screen + "&Control=cField"));
                Assert.Equal("Cannot set control security. This control has not been explicitly named", (string)browser.Post(
                    "/SecurityGroup/SaveControlSecurity", "screen", "X", "control", "ext-comp-1001", "enabledGroups", Administrator, "visibleGroups", "-1")["error"]);
            }
            finally
            {
                browser.Get("/Authentication/LogOff");
            }
        }

        [Fact]
        public void FieldConfigurationSavesALabelThatTheLabelReadAnswers()
        {
            var browser = SignIn();
            try
            {
                var field = "c" + Guid.NewGuid().ToString("N");
                browser.Open("/Config/Edit");
                Assert.True((bool)browser.Post("/Config/UpdateFieldConfig", "Model", "Assets", "Field", field, "Label", "Field label", "Tooltip", "",
                    "Type", "", "Hidden", "false", "Disabled", "true")["success"]);
                Assert.Equal("Field label", (string)browser.Post("/Label/GetLabel", "Table", "Assets", "Column", field)["Text"]);
            }
            finally
            {
                browser.Get("/Authentication/LogOff");
            }
        }
    
        [Fact]
        public void ExtendedFieldOfAChosenTypeIsListedAndDeleted()
        {
            var browser = SignIn();
            try
            {
                // The list posts the page's parameters and its address's query (the chosen type).
                var page = browser.Open("/ExtendedData/Edit?Type=Part");
                var query = (Regex.Match(page, "new URLSearchParams\\('([^']*)'").Groups[1].Value + "&Type=Part").Split('&', '=');
                Func<JToken> list = () => browser.Post("/ExtendedData/GetDefinedFields", query)["data"];
                var field = JArray.Parse(browser.PostText("/ExtendedData/GetAvailableFields?typeIndex=3")).Select(f => (string)f).First(f => f.StartsWith("c"));
                var saved = browser.Post("/ExtendedData/UpdateFieldDefinition", "ID", Guid.Empty.ToString(), "typeIndex", "3", "FieldName", field,
                    "DisplayName", "Part field", "Visible", "true", "DataType", "2", "Mode", "");
                Assert.True((bool)saved["success"], saved.ToString());
                Assert.Contains((string)saved["ID"], list().Select(f => (string)f["nExDefUID"]));
                Assert.True((bool)browser.Post("/ExtendedData/DeleteConfiguredField", "ID", (string)saved["ID"])["success"]);
                Assert.DoesNotContain((string)saved["ID"], list().Select(f => (string)f["nExDefUID"]));
            }
            finally
            {
                browser.Get("/Authentication/LogOff");
            }
        }
    
        [Fact]
        public void SqlDataCheckSavedTwiceIsOneRowAndItsCheckIsListedAndRun()
        {
            var browser = SignIn();
            try
            {
                var function = "F" + Guid.NewGuid().ToString("N");
                var check = (string)browser.Post("/Remote/Insert?Type=Validation", "cFormName", "runnable", "cControlName", "none", "cMode", "run",
                    "cFunctionName", function, "cCode", "ExecuteSQL('" + function + "', function (rows) { pass(); });")["newID"];
                browser.Open("/DataCheckSQL/Create");
                var id = (string)browser.Post("/DataCheckSQL/Edit/" + Guid.Empty, "nDataCheckUID", check, "cFunctionName", function, "mSQL", "SELECT 1 AS n", "lActive", "-1")["message"];
                Assert.True((bool)browser.Post("/DataCheckSQL/Edit/" + id, "nDataCheckUID", check, "cFunctionName", function, "mSQL", "SELECT 2 AS n", "lActive", "-1")["success"]);
                DatabaseTests.Open();
                using (var db = new bravator.Models.CymeToDataContext())
                    Assert.Equal("SELECT 2 AS n", db.DataCheckSQL.Single(d => d.cFunctionName == function).mSQL);

                Assert.Contains(check, JArray.Parse(browser.PostText("/DataCheck/GetDataChecks", "model", "runnable")).Select(c => (string)c["nValidationUID"]));
                Assert.Equal("", browser.PostText("/DataCheck/ExecuteRunnable", "id", check));
            }
            finally
            {
                browser.Get("/Authentication/LogOff");
            }
        }
    
        [Fact]
        public void ReportAlertSavesItsParametersAndItsCloneTakesRecipientsAndSchedules()
        {
            var browser = SignIn();
            try
            {
                browser.Open("/Alerting/Create");
                string[] alert = { "cAlertName", "Alert " + Guid.NewGuid().ToString("N"), "cAlertType", "Report", "AlertReportType", "Report",
                    "cReportName", "CalCert.rpt", "cEmailSubject", "Subject", "cEmailBody", "Body", "lActive", "-1" };
                var id = (string)browser.Post("/Alerting/Edit/" + Guid.Empty, alert)["message"];
                Assert.True((bool)browser.Post("/Alerting/Edit/" + id, alert)["success"]);
                // The report declares no parameters: the parameter screen posts none.
                browser.Open("/Alerting/GetParameters/CalCert.rpt?nAlertUID=" + id);
                Assert.True((bool)browser.Post("/Alerting/GetParameters?nAlertUID=" + id, "nAlertParameterSheetUID", Guid.Empty.ToString(), "parameterFields", "")["success"]);
                browser.Open("/Alerting/Edit/" + id);
                Assert.True((bool)browser.Post("/Alerting/AddRecipient?nAlertUID=" + id, "contactUID", Guid.NewGuid().ToString())["success"]);
                Assert.True((bool)browser.Post("/Alerting/EditSchedule/" + Guid.Empty, "nAlertUID", id, "nIntervalType", "1", "nIntervalTarget", "1",
                    "tDeliveryTime", "2030-01-01T08:00:00", "nUTCAdjustment", "0")["success"]);

                var page = browser.Open("/Alerting/Clone/" + id + "?utcOffset=0");
                var copy = Regex.Matches(page, "\\['(Alert\\w+ToClone)', '([^']*)'\\]").Cast<Match>().SelectMany(m => new[] { m.Groups[1].Value, m.Groups[2].Value });
                var clone = (string)browser.Post("/Alerting/Clone/" + id + "?utcOffset=0", alert.Concat(copy).ToArray())["message"];
                DatabaseTests.Open();
                using (var db = new bravator.Models.CymeToDataContext())
                {
                    Assert.Equal(1, db.AlertRecipients.Count(r => r.nAlertUID == new Guid(clone) && r.lDeleted == 0));
                    Assert.Equal(1, db.AlertEvents.Count(e => e.nAlertUID == new Guid(clone) && e.lDeleted == 0));
                }
            }
            finally
            {
                browser.Get("/Authentication/LogOff");
            }
        }
    
        [Fact]
        public void DataToolShowsADuplicateGroupExportsItAndPurgesADeletedRecord()
        {
            var browser = SignIn();
            try
            {
                browser.Open("/DataTool/Config");
                var field = browser.Post("/DataTool/GetTableFields", "tableName", "Category")["fields"].FirstOrDefault(f => (string)f["name"] == "cDescription");
                if (field != null)
                    browser.Post("/DataTool/AddConfigurationField", "nAvailableTableColumnUID", (string)field["uid"]);
                var description = "Dup " + Guid.NewGuid().ToString("N");
                var keep = (string)browser.Post("/Category/Create", "cType", "Category", "cDescription", description)["message"];
                browser.Post("/Category/Create", "cType", "Category", "cDescription", description);
                var gone = (string)browser.Post("/Category/Create", "cType", "Category", "cDescription", description + " gone")["message"];
                browser.Post("/Category/Delete/" + gone);

                var page = browser.Open("/DataTool/Edit");
                var today = Regex.Match(page, "name=\"tDelEndDate\" value=\"([^\"]*)\"").Groups[1].Value;
                browser.PostText("/DataTool/Refresh", "tab", "duplicatestab", "tDelEndDate", today, "tLogStartDate", today);
                string md5;
                using (var hash = System.Security.Cryptography.MD5.Create())
                    md5 = string.Concat(hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(description)).Select(b => b.ToString("X2")));
                var plugin = browser.PostText("/DataTool/RenderRecordSelectionGridPlugin", "tableName", "Category", "md5", md5);
                var tokens = Regex.Match(plugin, "var tokens = '([^']*)'").Groups[1].Value;
                var group = browser.Post("/Grid/LoadData", "Context", "DupsSelection-Band1", "Filter", "[]", "Tokens", "," + tokens, "start", "0", "limit", "100")["records"];
                Assert.Contains(keep, (string)group.Single()["UIDs"]);

                var file = (string)browser.Post("/DataTool/ExportRecordSelectionData")["message"];
                Assert.True(int.Parse(file.Substring(file.IndexOf('=') + 1)) > 0, file);
                Assert.Contains(keep, browser.Get(file));

                browser.PostText("/DataTool/Refresh", "tab", "deletedtab", "tDelEndDate", today, "tLogStartDate", today);
                browser.PostText("/DataTool/ProcessDeleted");
                for (int i = 0; i < 60 && (int)browser.Post("/DataTool/GetCurrentState")["percentage"] < 100; i++)
                    System.Threading.Thread.Sleep(500);
                DatabaseTests.Open();
                using (var db = new bravator.Models.CymeToDataContext())
                    Assert.False(db.Category.Any(c => c.nCategoryUID == new Guid(gone)));
            }
            finally
            {
                browser.Get("/Authentication/LogOff");
            }
        }
    
        [Fact]
        public void RecordScreenLinksItsAuditLogWhoseUpdateReasonIsPrinted()
        {
            var browser = SignIn();
            Fixtures.SetAuditing(browser, -1);
            try
            {
                var id = (string)browser.Post("/Category/Create", "cType", "Category", "cDescription", "Audited")["message"];
                Assert.True((bool)browser.Post("/Category/Edit/" + id, "cType", "Category", "cDescription", "Audited again")["success"]);
                var page = browser.Open("/Category/Edit/" + id);
                Assert.Contains("/Help/GetHelp?theModel=Category&theView=Edit", WebUtility.HtmlDecode(page));
                var log = WebUtility.HtmlDecode(Regex.Match(page, "id=\"audit\" href=\"([^\"]*)\"").Groups[1].Value);
                Assert.Equal("/Auditing/ViewLog?table=Category&uid=" + id, log);

                var view = browser.Open(log);
                var table = Regex.Match(view, "name=\"tableName\" value=\"([^\"]*)\"").Groups[1].Value;
                Assert.True((bool)browser.Post("/Auditing/DoUpdateReason", "reason", "Typo mended", "tableName", table)["success"]);
                var print = WebUtility.HtmlDecode(Regex.Match(view, "href=\"(/Auditing/DoPrint[^\"]*)\"").Groups[1].Value);
                Assert.Contains("\tAudited\tAudited again\tTypo mended", browser.Get(print));
            }
            finally
            {
                Fixtures.SetAuditing(browser, 0);
                browser.Get("/Authentication/LogOff");
            }
        }
    }
}
