using System;
using System.IO;
using System.Linq;
using bravator.Models;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Fixtures;

namespace Tests
{
    /// <summary>Import definitions and setups made from the Import area's screens, and the watchdog that imports by them.</summary>
    public class ImportSetupTests
    {
        const string NewRecord = "00000000-0000-0000-0000-000000000000";

        /// <summary>A definition of contacts (e-mail, a column left blank to be skipped, last name) and a setup reading it, made as their
        /// screens post them.</summary>
        static (string definition, string setup) MakeDefinitionAndSetup(Browser browser, string name, string extension)
        {
            Assert.Contains("cDescription", browser.Open("/ImportDefinition/Create"));
            var fields = new JArray(new JObject { ["cTable"] = "Contacts", ["cField"] = "cEmail2" }, new JObject { ["cTable"] = "", ["cField"] = "" },
                new JObject { ["cTable"] = "Contacts", ["cField"] = "cLastName" });
            var definition = browser.Post("/Import/EditImportDefinition/EditImportDefinition/" + NewRecord, "cDescription", name, "Fields", fields.ToString());
            Assert.True((bool)definition["success"], definition.ToString());

            Assert.Contains(name, browser.Open("/ImportSetup/Create"));
            var setup = browser.Post("/Import/EditImportSetup/EditImportSetup/" + NewRecord, "nImportDefinitionUID", (string)definition["message"],
                "cDescription", name, "cSeparator", "|", "cDateFormat1", "MM/dd/yyyy", "cTimezone", "UTC", "cFileExtension", extension, "nSkipHeaderRows", "0",
                "lAutomated", extension == "" ? "0" : "-1", "nAutomatedOrder", "1", "lActive", "-1");
            Assert.True((bool)setup["success"], setup.ToString());
            return ((string)definition["message"], (string)setup["message"]);
        }

        [Fact]
        public void DefinitionWithItsFieldsAndSetupAreMadeEditedAndDeleted()
        {
            using var browser = SignIn();
            var (definition, setup) = MakeDefinitionAndSetup(browser, "Contacts " + Guid.NewGuid().ToString("N"), "");

            var page = browser.Open("/ImportDefinition/Edit/" + definition);
            Assert.Contains("\"cField\":\"cEmail2\"", page);
            Assert.Contains("\"cField\":\"cLastName\"", page);
            var edited = browser.Post("/Import/EditImportDefinition/EditImportDefinition/" + definition, "cDescription", "Contact e-mails",
                "Fields", "[{\"cTable\":\"Contacts\",\"cField\":\"cEmail2\"}]");
            Assert.True((bool)edited["success"], edited.ToString());
            page = browser.Open("/ImportDefinition/Edit/" + definition);
            Assert.Contains("Contact e-mails", page);
            Assert.DoesNotContain("\"cField\":\"cLastName\"", page);
            Assert.Contains("Contact e-mails", browser.Open("/ImportSetup/Edit/" + setup));

            Assert.True((bool)browser.Post("/ImportSetup/Delete/" + setup)["success"]);
            Assert.True((bool)browser.Post("/ImportDefinition/Delete/" + definition)["success"]);
            Assert.NotEqual(0, ImportSetup.Retrieve(new Guid(setup)).lDeleted);
            Assert.NotEqual(0, ImportDefinition.Retrieve(new Guid(definition)).lDeleted);
        }

        [Fact]
        public void WatchdogImportsAFileDroppedIntoTheImportFolder()
        {
            using var admin = SignIn();
            var watchdogGroup = "0c6709b1-1633-4759-b372-f6027aa561f3";
            admin.Open("/SecurityGroup/UserMembership/" + AdminUID);
            Assert.True((bool)admin.Post("/SecurityGroup/AssignMember", "user", AdminUID, "group", watchdogGroup)["success"]);
            var (definition, setup) = MakeDefinitionAndSetup(admin, "Watchdog " + Guid.NewGuid().ToString("N"), "wdg");
            var name = "Imported" + Guid.NewGuid().ToString("N").Substring(0, 20);
            var file = Path.Combine(Site.Root, ".run/import", name + ".wdg");
            var redo = Path.ChangeExtension(file, ".redo000.txt");
            try
            {
                // A member of the watchdog group signs in: the watchdog starts and checks the folder five minutes later.
                using var member = SignIn();
                // The first record, a quoted field that holds the separator, lacks the last name: it is rejected into the redo file.
                System.IO.File.WriteAllText(file, "\"x|" + name + "\"\n" + name + "@example.com|not imported|" + name + "\n");
                var imported = false;
                Wait(() =>
                {
                    using (var db = new CymeToDataContext())
                        return imported = db.Contacts.Any(c => c.cLastName == name && c.cEmail2 == name + "@example.com");
                }, 400);
                Assert.True(imported);
                // The rejected record is written to the redo file as it was read: its field still quoted, one column.
                Assert.Equal("\"x|" + name + "\"", System.IO.File.ReadLines(redo).First());
            }
            finally
            {
                // An imported setup cannot be deleted (its Imports rows refer to it): made inactive, it leaves its order and extension free
                System.IO.File.Delete(file);
                System.IO.File.Delete(redo);
                admin.Post("/Import/EditImportSetup/EditImportSetup/" + setup, "lActive", "0");
                admin.Post("/SecurityGroup/RemoveMember", "user", AdminUID, "group", watchdogGroup);
            }
        }
    }
}
