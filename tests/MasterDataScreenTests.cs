using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The master-data screens' steps (categories, addresses, facility users and links, procedures, parts, job numbers,
    /// prompts), posted as their pages post them.</summary>
    public class MasterDataScreenTests
    {
        const string Lab = "a0000000-0000-4000-8000-000000000002";

        static string Name(string prefix) => prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 8);

        static void Success(JObject answer) => Assert.True((bool)answer["success"], answer.ToString());

        /// <summary>A file uploaded on the file screen; its key.</summary>
        static string Upload(Browser browser, string name)
        {
            var file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, "content of " + name);
            browser.Open("/File/Create");
            var created = JObject.Parse(browser.Upload("/File/Create", "iFile", file, "cFileName", name, "cFileType", "Document"));
            System.IO.File.Delete(file);
            Success(created);
            return (string)created["uid"];
        }

        /// <summary>Attaches a file on an edit screen (its Attach form) and removes it again (its Remove button), reading the screen back.</summary>
        static void AttachAndRemove(Browser browser, string screen, string attach, string owner, string remove, string removeField, string link)
        {
            var name = Name("file") + ".txt";
            var file = Upload(browser, name);
            browser.Open(screen);
            var attached = browser.Post(attach, owner, screen.Split('/').Last(), "FileID", file);
            Success(attached);
            var page = browser.Open(screen);
            Assert.Contains(">" + name + "</a>", page);
            Assert.Contains("content of " + name, browser.Get("/File/Open/" + file));
            Success(browser.Post(remove, removeField, (string)attached[link]));
            Assert.DoesNotContain(">" + name + "</a>", browser.Open(screen));
        }

        /// <summary>A job number saved on its screen (JobNumber/Create opens it with a new key); its key.</summary>
        static string NewJobNumber(Browser browser)
        {
            browser.Open("/JobNumber/Edit/" + Guid.Empty);
            var created = browser.Post("/JobNumber/Edit/" + Guid.Empty, "cJobOrderNumber", Name("JN"), "lActive", "-1");
            Success(created);
            return (string)created["id"];
        }

        /// <summary>A part saved on its screen (Part/Create opens it with a new key); its key.</summary>
        static string NewPart(Browser browser, string number)
        {
            browser.Open("/Part/Create");
            var created = browser.Post("/Part/Edit/" + Guid.Empty, "cPartNumber", number, "cDescription", "Fuse", "lActive", "-1");
            Success(created);
            return (string)created["message"];
        }

        [Fact]
        public void CategoryOfATypeAndItsSubCategoryAreAddedListedAndTheirNamesNotRepeated()
        {
            var browser = JobTests.SignIn();
            try
            {
                var name = Name("Fuses");
                browser.Open("/Category/List?type=Parts");
                Assert.False((bool)browser.Post("/Category/IsDuplicate", "name", name, "type", "Parts")["success"]);
                Success(browser.Post("/Category/Add", "Type", "Parts", "Name", name));
                Assert.True((bool)browser.Post("/Category/IsDuplicate", "name", name, "type", "Parts")["success"]);
                var category = (string)browser.Post("/Category/ListData", "type", "Parts", "recordCount", "1000")["Records"]
                    .Single(r => (string)r["cDescription"] == name)["nCategoryUID"];

                browser.Open("/SubCategory/List?categoryID=" + category);
                Success(browser.Post("/SubCategory/Add", "CategoryID", category, "Name", "Glass"));
                Assert.True((bool)browser.Post("/SubCategory/IsDuplicate", "name", "Glass", "nCategoryUID", category)["success"]);
                Assert.Equal("Glass", (string)browser.Post("/SubCategory/ListData?categoryID=" + category)["list"].Single()["cDescription"]);
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }
    
        [Fact]
        public void AddressIsAddedFromTheFacilityScreenAndOpensWithoutItsFacility()
        {
            var browser = JobTests.SignIn();
            try
            {
                var street = Name("Main St");
                browser.Open("/Address/Edit/00000000-0000-0000-0000-000000000000?nFacilityUID=" + Lab);
                var created = browser.Post("/Address/Edit/00000000-0000-0000-0000-000000000000?nFacilityUID=" + Lab, "nFacilityUID", Lab, "cType", "Shipping",
                    "cAddress1", street, "cCity", "Everett", "lActive", "-1");
                Success(created);
                Assert.Contains("nFacilityUID=" + Lab + "\">Shipping</a></td><td>" + street, browser.Open("/Facility/Edit/" + Lab));
                Assert.Contains("value=\"" + street + "\"", browser.Open("/Address/Edit/" + (string)created["message"]));
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }
    
        [Fact]
        public void FacilityListsItsRelationshipsAndAttachesAndRemovesAFile()
        {
            var browser = JobTests.SignIn();
            try
            {
                var page = browser.Open("/Facility/Edit/" + Lab);
                Assert.Contains("href=\"/Facility/ListRelationships/" + Lab + "\"", page);
                Assert.Contains("\"UID\": \"" + Lab + "\"", browser.Get("/Facility/GetRelationshipTree/" + Lab));
                AttachAndRemove(browser, "/Facility/Edit/" + Lab, "/Facility/AttachFile", "FacilityID", "/Facility/RemoveFacilityFile", "FacilityFileID", "nFacilityFileUID");
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }
    
        [Fact]
        public void ContactIsLinkedToTheFacilityAndUnlinkedFromItsScreen()
        {
            var browser = JobTests.SignIn();
            try
            {
                var last = Name("Linked");
                browser.Open("/Contact/Edit/" + Guid.Empty);
                var contact = (string)browser.Post("/Contact/Edit/" + Guid.Empty, "cFirstName", "Carl", "cLastName", last)["message"];
                Assert.Contains("<option value=\"" + contact + "\">Carl " + last, browser.Open("/Facility/Edit/" + Lab));
                Success(browser.Post("/FacilityContactLink/CreateLink", "nFacilityUID", Lab, "nContactUID", contact));
                Assert.Contains("Carl " + last + "</a>", browser.Open("/Facility/Edit/" + Lab));
                Success(browser.Post("/FacilityContactLink/DeleteLink", "nContactUID", contact, "nFacilityUID", Lab));
                Assert.DoesNotContain("Carl " + last + "</a>", browser.Open("/Facility/Edit/" + Lab));
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }
    
        [Fact]
        public void FacilityUserIsCreatedOnItsScreenWhichOpensTheLinkAndIsMadeTheUsersDefault()
        {
            var browser = JobTests.SignIn(out var token);
            try
            {
                var name = Name("tech").Replace(" ", "");
                var user = (string)DataServiceTests.Call("POST", "Users", token, "{\"cUsername\":\"" + name + "\",\"cFirstName\":\"Tess\",\"cLastName\":\"Tech\"," +
                    "\"cInitials\":\"TT\",\"cPassword\":\"-\"}", browser.cookies).json["d"]["nUserUID"];
                var create = "/FacilityUserLink/Create?nFacilityUID=" + Lab;
                browser.Open(create);
                var opened = browser.PostText(create, "nFacilityUID", Lab, "nUserUID", user, "lDefault", "0", "lActive", "-1");
                Assert.Contains("name=\"nUserUID\" value=\"" + user + "\"", opened);
                Assert.Contains(">" + name + "</a>", browser.Open("/Facility/Edit/" + Lab));

                browser.Open("/FacilityUserLink/Find?id=" + user);
                browser.PostText("/FacilityUserLink/SetFacilityLinkAsDefault", "nUserUID", user, "nFacilityUID", Lab);
                Assert.Contains("value=\"" + Lab + "\" selected", browser.Open("/FacilityUserLink/Find?id=" + user));
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }
    
        [Fact]
        public void JobNumberIsLinkedToAFacilityFromItsScreenAndTheLinkMadeTheDefault()
        {
            var browser = JobTests.SignIn();
            try
            {
                var job = NewJobNumber(browser);
                var create = "/FacilityJobLink/Create?nJobNumberUID=" + job;
                browser.Open(create);
                var created = browser.Post(create, "nFacilityUID", Lab, "nJobNumberUID", job, "nWorkingFacilityUID", Lab, "lDefault", "0", "lActive", "-1");
                Success(created);
                var link = (string)created["id"];
                Assert.Contains("class=\"default\" value=\"" + link + "\"", browser.Open("/JobNumber/Edit/" + job));
                browser.PostText("/FacilityJobLink/SetDefault", "nFacilityJobLinkUID", link, "lDefault", "-1");
                Assert.Equal("True", (string)browser.Post("/FacilityJobLink/HasDefault", "nFacilityJobLinkUID", link)["message"]);
                var page = browser.Open("/JobNumber/Edit/" + job);
                Assert.Contains("/FacilityJobLink/Edit/" + link, page);
                Assert.DoesNotContain("class=\"default\" value=\"" + link + "\"", page);
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void JobNumberAttachesAndRemovesAFile()
        {
            var browser = JobTests.SignIn();
            try
            {
                AttachAndRemove(browser, "/JobNumber/Edit/" + NewJobNumber(browser), "/JobNumber/AttachFile", "jobNumberID", "/JobNumber/RemoveJobNumberFile", "jobNumberFileID", "id");
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }
    
        [Fact]
        public void PartIsLinkedToATypeAndTheLinkDeleted()
        {
            var browser = JobTests.SignIn();
            try
            {
                var model = Name("M");
                browser.Open("/Type/Create");
                var type = (string)browser.Post("/Type/Create", "cModelNumber", model, "cDescription", "Meter", "lActive", "-1", "TypeProcedureDefaultsToClone", "", "TypeFilesToClone", "")["Id"];
                var number = Name("P");
                var part = NewPart(browser, number);
                Assert.Contains("<option value=\"" + type + "\">" + model, browser.Open("/Part/Edit/" + part));
                var create = "/TypePartsLink/Create?partUID=" + part + "&typeUID=" + type;
                browser.Open(create);
                var created = browser.Post(create, "nTypeUID", type, "nPartUID", part, "nQuantity", "3", "lActive", "-1");
                Success(created);
                Assert.Contains(">" + number + "</a></td><td>Fuse</td><td>3</td>", browser.Open("/Type/Edit/" + type));
                Assert.Contains(">" + model + "</a></td><td>Meter</td><td>3</td>", browser.Open("/TypePartsLink/Edit/" + created["Id"]) + browser.Open("/Part/Edit/" + part));
                browser.Post("/TypePartsLink/Delete/" + created["Id"]);
                Assert.DoesNotContain(">" + number + "</a>", browser.Open("/Type/Edit/" + type));
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void PartStockIsUpdatedAndAFileAttachedAndRemoved()
        {
            var browser = JobTests.SignIn();
            try
            {
                var part = NewPart(browser, Name("P"));
                browser.Open("/Part/Edit/" + part);
                Success(browser.Post("/Part/UpdateQuantityOnHand", "nPartUID", part, "nQuantityOnHand", "7"));
                Assert.Contains("name=\"nQuantityOnHand\" value=\"7\"", browser.Open("/Part/Edit/" + part));
                AttachAndRemove(browser, "/Part/Edit/" + part, "/Part/AttachFile", "PartID", "/Part/RemovePartFile", "partFileID", "PartFileID");
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }
    
        [Fact]
        public void ProcedureGetsDefaultsAndFilesAndOnceLockedIsReadOnlyUntilUnlocked()
        {
            var browser = JobTests.SignIn();
            try
            {
                browser.Open("/Procedure/Create");
                var created = browser.Post("/Procedure/Edit/" + Guid.Empty, "cProcedureName", Name("Volts"), "lActive", "-1",
                    "TypeProcedureDefaultsToClone", "", "ProcedureStandardsToClone", "", "ProcedurePartDefaultsToClone", "");
                Success(created);
                var id = (string)created["message"];
                var screen = "/Procedure/Edit/" + id;
                var number = Name("P");
                var part = NewPart(browser, number);
                browser.Open(screen);
                browser.PostText("/Procedure/AddDefaultPartLinks", "nPartUID", part, "nProcedureUID", id);
                browser.PostText("/Procedure/SetDefaultPartQuantity", "nPartUID", part, "quantity", "4", "nProcedureUID", id);
                Assert.Contains("<td>" + number + "</td><td>Fuse</td>", browser.Open(screen));
                Assert.Contains("name=\"quantity\" value=\"4\"", browser.Open(screen));
                AttachAndRemove(browser, screen, "/Procedure/AttachFile", "ProcedureID", "/Procedure/RemoveProcedureFile", "procedureFileID", "key");

                Success(browser.Post(screen, "cProcedureName", Name("Volts"), "lLocked", "-1"));
                Assert.Contains("<form id=\"unlock\">", browser.Open(screen));
                Success(browser.Post("/Procedure/Unlock", "nProcedureUID", id));
                Assert.Equal(0, (int)browser.Post("/Procedure/Retrieve/" + id)["lLocked"]);
                Assert.DoesNotContain("<form id=\"unlock\">", browser.Open(screen));
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }
    
        [Fact]
        public void PromptFieldIsDefinedOnASeededColumnOfTheDynamicFormAndThePromptDeleted()
        {
            var browser = JobTests.SignIn();
            try
            {
                var screen = "/Prompt/Create/" + Guid.NewGuid();
                browser.Open(screen);
                var columns = (JArray)JObject.Parse(browser.Get("/Prompt/GetPromptColumns"))["data"];
                foreach (var table in new[] { "CallSheets", "CallSheetEx", "Assets", "AssetEx" })
                    Assert.Contains(columns, c => ((string)c["DisplayField"]).StartsWith(table + "."));
                var column = (string)columns.First(c => (string)c["DisplayField"] == "CallSheets.cTemperature")["ValueField"];
                var name = Name("Ambient");
                var created = browser.Post("/Prompt/Save", "selectedPromptType", "PRE_PROMPT", "promptFields", "[{\"nPromptFieldUID\":\"" + Guid.Empty +
                    "\",\"nPromptColumnUID\":\"" + column + "\",\"cVariable\":\"temp\",\"lRequired\":-1,\"lReadOnly\":0,\"lMakeBlank\":0,\"lActive\":-1,\"lDeleted\":0}]",
                    "prompt", "{\"nPromptUID\":\"" + screen.Split('/').Last() + "\",\"cPromptName\":\"" + name + "\",\"mNotes\":\"\",\"lActive\":-1}");
                Success(created);
                var id = (string)created["message"];
                Assert.Equal(column, (string)JArray.Parse(browser.PostText("/Prompt/GetPromptFields", "id", id)).Single()["nPromptColumnUID"]);
                Assert.Contains(">" + name + "</a>", browser.Open("/Prompt/Edit/" + id));
                Success(browser.Post("/Prompt/Delete/" + id));
                Assert.DoesNotContain(">" + name + "</a>", browser.Open(screen));
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }
    }
}
