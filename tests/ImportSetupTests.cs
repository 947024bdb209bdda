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

        /// <summary>A definition of contacts (e-mail, a column left blank to be skipped, last name), or of the columns given as Table.Field,
        /// and a setup reading it (in the automated order given), made as their screens post them.</summary>
        static (string definition, string setup) MakeDefinitionAndSetup(Browser browser, string name, string extension, string order = "1", params string[] columns)
        {
            Assert.Contains("cDescription", browser.Open("/ImportDefinition/Create"));
            var fields = columns.Length > 0 ? new JArray(columns.Select(c => new JObject { ["cTable"] = c.Split('.')[0], ["cField"] = c.Split('.')[1] })) :
                new JArray(new JObject { ["cTable"] = "Contacts", ["cField"] = "cEmail2" }, new JObject { ["cTable"] = "", ["cField"] = "" },
                new JObject { ["cTable"] = "Contacts", ["cField"] = "cLastName" });
            var definition = browser.Post("/Import/EditImportDefinition/EditImportDefinition/" + NewRecord, "cDescription", name, "Fields", fields.ToString());
            Assert.True((bool)definition["success"], definition.ToString());

            Assert.Contains(name, browser.Open("/ImportSetup/Create"));
            var setup = browser.Post("/Import/EditImportSetup/EditImportSetup/" + NewRecord, "nImportDefinitionUID", (string)definition["message"],
                "cDescription", name, "cSeparator", "|", "cDateFormat1", "MM/dd/yyyy", "cTimezone", "UTC", "cFileExtension", extension, "nSkipHeaderRows", "0",
                "lAutomated", extension == "" ? "0" : "-1", "nAutomatedOrder", order, "lActive", "-1");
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
            // A work order whose number the file gives, in two rows: one work order of that number, with the row's certificate number;
            // and a loan whose date is left blank: its row fails with the import's own error.
            var asset = new[] { "Types.nManufacturerUID", "Types.cModelNumber", "Types.cDescription", "Assets.cBarcode" };
            var (_, workOrderSetup) = MakeDefinitionAndSetup(admin, "Work orders " + name, "wdw", "2", asset.Concat(new[] { "CallSheets.cCallSheetNumber", "CallSheets.cCertificationNumber" }).ToArray());
            var (_, loanSetup) = MakeDefinitionAndSetup(admin, "Loans " + name, "wdt", "3", asset.Concat(new[] { "ToolAssignments.tLoanDate" }).ToArray());
            var type = new bravator.Models.Type { cModelNumber = "P" + name, cDescription = "Parent" };
            using (var db = new CymeToDataContext())
                type.Insert(db);
            foreach (var other in new[] { workOrderSetup, loanSetup })
                Assert.True((bool)admin.Post("/Import/EditImportSetup/EditImportSetup/" + other, "nDefaultFacilityUID", FacilityUID, "nDefaultTypeUID", type.nTypeUID.ToString())["success"]);
            var number = "W" + name.Substring(8, 12);
            var workOrders = Path.Combine(Site.Root, ".run/import", number + ".wdw");
            var loans = Path.Combine(Site.Root, ".run/import", "L" + number + ".wdt");
            try
            {
                // A member of the watchdog group signs in: the watchdog starts and checks the folder five minutes later.
                using var member = SignIn();
                // The first record, a quoted field that holds the separator, lacks the last name: it is rejected into the redo file.
                System.IO.File.WriteAllText(file, "\"x|" + name + "\"\n" + name + "@example.com|not imported|" + name + "\n");
                System.IO.File.WriteAllText(workOrders, string.Concat(Enumerable.Repeat("Maker" + number + "|M" + number + "|Meter|B" + number + "|" + number + "|C" + number + "\n", 2)));
                System.IO.File.WriteAllText(loans, "Lender" + number + "|L" + number + "|Meter|T" + number + "|\n");
                var imported = false;
                Wait(() =>
                {
                    using (var db = new CymeToDataContext())
                        return imported = db.Contacts.Any(c => c.cLastName == name && c.cEmail2 == name + "@example.com");
                }, 400);
                Assert.True(imported);
                // The rejected record is written to the redo file as it was read: its field still quoted, one column.
                Assert.Equal("\"x|" + name + "\"", System.IO.File.ReadLines(redo).First());
                string Log(string path) { var f = Path.GetFileName(path); using (var db = new CymeToDataContext()) return db.ImportLogs.Where(l => db.Imports.Any(i => i.nImportUID == l.nImportUID && i.cFileName == f)).Select(l => l.cLog).FirstOrDefault(); }
                Wait(() => Log(workOrders)?.Length > 0 && Log(loans)?.Length > 0, 120);
                using (var db = new CymeToDataContext())
                    Assert.Equal(new[] { "C" + number }, db.CallSheets.Where(c => c.cCallSheetNumber == number).Select(c => c.cCertificationNumber).ToArray());
                Assert.Contains("The tool assignment could not be found or created.", Log(loans));
            }
            finally
            {
                // An imported setup cannot be deleted (its Imports rows refer to it): made inactive, it leaves its order and extension free
                System.IO.File.Delete(file);
                System.IO.File.Delete(redo);
                foreach (var other in new[] { workOrders, loans, Path.ChangeExtension(loans, ".redo000.txt") })
                    System.IO.File.Delete(other);
                admin.Post("/Import/EditImportSetup/EditImportSetup/" + setup, "lActive", "0");
                admin.Post("/Import/EditImportSetup/EditImportSetup/" + workOrderSetup, "lActive", "0");
                admin.Post("/Import/EditImportSetup/EditImportSetup/" + loanSetup, "lActive", "0");
                admin.Post("/SecurityGroup/RemoveMember", "user", AdminUID, "group", watchdogGroup);
            }
        }
    }
}
