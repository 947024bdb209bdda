/*
 * Drives the master-data screens through a signed-in Browser in the same way: open a page, post
 * what it posts, then confirm by reading another screen or a grid. Small helpers make the records
 * several tests need (types, parts, job numbers, uploaded files). They return each new key from
 * the field its screen answers with, which differs between screens: message, id, Id or uid.
 * AttachAndRemove runs the attach, check and remove cycle for the part, procedure, facility and
 * job number screens. Each of those screens names its owner field and its returned link key
 * differently. Names get a random suffix, so runs do not clash with earlier records or with the
 * duplicate checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Fixtures;

namespace Tests
{
    /// <summary>The master-data screens (types and their clones, parts, procedures, categories, addresses, facilities with their contacts
    /// and users, job numbers, accreditations, quick notes, problem reports, prompts, files and API tokens), posted as their pages post them.</summary>
    public class CloneAndFileScreenTests
    {
        /// <summary>
        /// A fixed procedure key posted as a type's default procedure. The server must hold a
        /// procedure with this key, since the default is saved and read back as the type's only
        /// procedure.
        /// </summary>
        const string CompassProcedure = "d41d2e62-ebe9-4aab-819a-26cd646969d9";

        /// <summary>
        /// Builds the prefix, a space and the first eight hex digits of a new key, for example
        /// Plant 3f2a9c01.
        /// </summary>
        static string Name(string prefix) => prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>A file of that text uploaded on the file screen; its key.</summary>
        static string Upload(Browser browser, string text, string name = "sample.txt")
        {
            // The text is written to a temporary file because the upload posts a file from disk.
            var file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, text);
            // The create page is opened before the upload, as a user would open it.
            browser.Open("/File/Create");
            var created = JObject.Parse(browser.Upload("/File/Create", "iFile", file, "cFileName", name, "cFileType", "Document"));
            // The temporary file is deleted before the answer is checked, so a refused upload
            // still removes it.
            System.IO.File.Delete(file);
            Success(created);
            // The new file's key comes back as uid.
            return (string)created["uid"];
        }

        /// <summary>Attaches a file on an edit screen (its Attach form) and removes it again (its Remove button), reading the screen back.</summary>
        static void AttachAndRemove(Browser browser, string screen, string attach, string owner, string remove, string removeField, string link)
        {
            // The file name is unique and the content names it, so both the link text and the
            // downloaded text identify this file.
            var name = Name("file") + ".txt";
            var file = Upload(browser, "content of " + name, name);
            browser.Open(screen);
            // The owner key is the last segment of the screen's path: /Part/Edit/abc gives abc.
            var attached = browser.Post(attach, owner, screen.Split('/').Last(), "FileID", file);
            Success(attached);
            var page = browser.Open(screen);
            Assert.Contains(">" + name + "</a>", page);
            // Reading the file through /File/Open shows that the attached key serves the uploaded
            // content.
            Assert.Contains("content of " + name, browser.Get("/File/Open/" + file));
            // The remove call takes the attachment link's key, read from the attach answer under
            // the name that screen uses, not the file key.
            Success(browser.Post(remove, removeField, (string)attached[link]));
            Assert.DoesNotContain(">" + name + "</a>", browser.Open(screen));
        }

        static string CreateType(Browser browser, string model)
        {
            // The type is made with the description Meter and notes text, both of which later
            // checks and clones look for; its key comes back as Id.
            var created = browser.Post("/Type/Create", Form(browser.Open("/Type/Create"), "cModelNumber", model, "cDescription", "Meter", "mNotes", "type notes"));
            Assert.True((bool)created["success"], created.ToString());
            return (string)created["Id"];
        }

        /// <summary>
        /// Posts showInactive as false. Each record read from the answer carries the procedure name
        /// and the interval.
        /// </summary>
        static JArray Procedures(Browser browser, string type) =>
            (JArray)browser.Post("/Type/GetTypeProcedureGridData", "id", type, "showInactive", "false")["records"];

        /// <summary>A part saved on its screen (Part/Create opens it with a new key); its key.</summary>
        static string NewPart(Browser browser, string number)
        {
            // The create page is opened first, and the save goes to Edit with the empty key, which
            // makes a new part whose key comes back as message. Every part made here is described
            // as Fuse.
            browser.Open("/Part/Create");
            var created = browser.Post("/Part/Edit/" + Guid.Empty, "cPartNumber", number, "cDescription", "Fuse", "lActive", "-1");
            Success(created);
            return (string)created["message"];
        }

        /// <summary>A job number saved on its screen (JobNumber/Create opens it with a new key); its key.</summary>
        static string NewJobNumber(Browser browser)
        {
            // Opened and saved on Edit with the empty key; the new job number's key comes back as
            // id.
            browser.Open("/JobNumber/Edit/" + Guid.Empty);
            var created = browser.Post("/JobNumber/Edit/" + Guid.Empty, "cJobOrderNumber", Name("JN"), "lActive", "-1");
            Success(created);
            return (string)created["id"];
        }

        [Fact]
        public void TypeShowsItsProceduresAndFilesAndItsCloneCopiesThem()
        {
            using var browser = SignIn();
            var type = CreateType(browser, "M-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // The default links the type to the fixed procedure with an interval of 12.
            var tpd = browser.Post("/TypeProcedureDefault/Edit/00000000-0000-0000-0000-000000000000", Form(browser.Open("/TypeProcedureDefault/Create?nTypeUID=" + type),
                "nProcedureUID", CompassProcedure, "cInterval", "12"));
            Assert.True((bool)tpd["success"], tpd.ToString());
            var file = Upload(browser, "type file");
            Assert.True((bool)browser.Post("/Type/AttachFile", "TypeID", type, "FileID", file)["success"]);
            // The type must have exactly one default, with the interval just set.
            Assert.Equal("12", (string)Procedures(browser, type).Single()["cInterval"]);
            Assert.Contains(">sample.txt</a>", browser.Open("/Type/Edit/" + type));

            // The clone keeps everything its page fills in except a new model number, built from
            // the first eight characters of the type's key.
            var clone = browser.Post("/Type/Clone/" + type + "?utcOffset=0", Form(browser.Open("/Type/Clone/" + type + "?utcOffset=0"), "cModelNumber", "Clone of " + type.Substring(0, 8)));
            Assert.True((bool)clone["success"], clone.ToString());
            var copy = (string)clone["Id"];
            // The clone must carry its own copy of the procedure default, the attached file and
            // the type's notes.
            Assert.Equal("12", (string)Procedures(browser, copy).Single()["cInterval"]);
            var page = browser.Open("/Type/Edit/" + copy);
            Assert.Contains(">sample.txt</a>", page);
            Assert.Contains(">type notes</textarea>", page);
        }

        [Fact]
        public void PartIsLinkedToATypeAndTheLinkDeleted()
        {
            using var browser = SignIn();
            var model = Name("M");
            var type = CreateType(browser, model);
            var number = Name("P");
            var part = NewPart(browser, number);
            // The new type is already offered on the part's screen before any link exists.
            Assert.Contains("<option value=\"" + type + "\">" + model, browser.Open("/Part/Edit/" + part));
            var create = "/TypePartsLink/Create?partUID=" + part + "&typeUID=" + type;
            browser.Open(create);
            // The link is made with a quantity of 3 between the two new records.
            var created = browser.Post(create, "nTypeUID", type, "nPartUID", part, "nQuantity", "3", "lActive", "-1");
            Success(created);
            // The type screen's parts table shows the part's number, its Fuse description and the
            // quantity.
            Assert.Contains(">" + number + "</a></td><td>Fuse</td><td>3</td>", browser.Open("/Type/Edit/" + type));
            // The two pages are joined, so the row naming the type, its Meter description and the
            // quantity may come from either the link's screen or the part's screen.
            Assert.Contains(">" + model + "</a></td><td>Meter</td><td>3</td>", browser.Open("/TypePartsLink/Edit/" + created["Id"]) + browser.Open("/Part/Edit/" + part));
            // The delete's answer is not checked; the type screen losing the part's row is the
            // check.
            browser.Post("/TypePartsLink/Delete/" + created["Id"]);
            Assert.DoesNotContain(">" + number + "</a>", browser.Open("/Type/Edit/" + type));
        }

        [Fact]
        public void PartCloneCopiesItsFieldsAndFiles()
        {
            using var browser = SignIn();
            var part = NewPart(browser, "P-1");
            var file = Upload(browser, "part file");
            Assert.True((bool)browser.Post("/Part/AttachFile", "PartID", part, "FileID", file)["success"]);

            // The clone gets part number P-2, and its key comes back as message.
            var clone = browser.Post("/Part/Clone/" + part, Form(browser.Open("/Part/Clone/" + part), "cPartNumber", "P-2"));
            Assert.True((bool)clone["success"], clone.ToString());
            Assert.Contains("value=\"Fuse\"", browser.Open("/Part/Edit/" + clone["message"]));
            // The clone's own clone page lists the attached file's key, showing that the file was
            // carried to the clone.
            Assert.Contains(file, browser.Open("/Part/Clone/" + clone["message"]));
        }

        [Fact]
        public void PartStockIsUpdatedAndAFileAttachedAndRemoved()
        {
            using var browser = SignIn();
            var part = NewPart(browser, Name("P"));
            browser.Open("/Part/Edit/" + part);
            // The quantity on hand is set to 7 by its own call and read back from the edit page.
            Success(browser.Post("/Part/UpdateQuantityOnHand", "nPartUID", part, "nQuantityOnHand", "7"));
            Assert.Contains("name=\"nQuantityOnHand\" value=\"7\"", browser.Open("/Part/Edit/" + part));
            // Part attachments answer with PartFileID and are removed by partFileID.
            AttachAndRemove(browser, "/Part/Edit/" + part, "/Part/AttachFile", "PartID", "/Part/RemovePartFile", "partFileID", "PartFileID");
        }

        [Fact]
        public void ProcedureCloneCopiesItsFieldsAndTypeDefaults()
        {
            using var browser = SignIn();
            // The procedure is saved through Edit with the empty key, and its key comes back as
            // message.
            var created = browser.Post("/Procedure/Edit/00000000-0000-0000-0000-000000000000", Form(browser.Open("/Procedure/Create"), "cProcedureName", "Volts", "mNotes", "procedure notes"));
            Assert.True((bool)created["success"], created.ToString());
            var procedure = (string)created["message"];
            var type = CreateType(browser, "M-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            var tpd = browser.Post("/TypeProcedureDefault/Edit/00000000-0000-0000-0000-000000000000",
                Form(browser.Open("/TypeProcedureDefault/Create?nTypeUID=" + type), "nProcedureUID", procedure, "cInterval", "6"));
            Assert.True((bool)tpd["success"], tpd.ToString());
            // Neither the default nor its procedure has a template: there is no procedure directive.
            Assert.False((bool)browser.Post("/TypeProcedureDefault/IsProcDir", "nTypeProcedureDefaultUID", (string)tpd["message"])["m"]);

            var clone = browser.Post("/Procedure/Clone/" + procedure + "?utcOffset=0", Form(browser.Open("/Procedure/Clone/" + procedure + "?utcOffset=0"), "cProcedureName", "Volts copy"));
            Assert.True((bool)clone["success"], clone.ToString());
            // The clone keeps the procedure's notes.
            Assert.Contains(">procedure notes</textarea>", browser.Open("/Procedure/Edit/" + clone["message"]));
            // The type now lists both procedures, so cloning the procedure also copied its type
            // default. Sorting the names makes the check independent of the grid's order.
            Assert.Equal(new[] { "Volts", "Volts copy" }, Procedures(browser, type).Select(r => (string)r["cProcedureName"]).OrderBy(n => n));
        }

        [Fact]
        public void ProcedureGetsDefaultsAndFilesAndOnceLockedIsReadOnlyUntilUnlocked()
        {
            using var browser = SignIn();
            browser.Open("/Procedure/Create");
            // The three ToClone lists are posted empty, so nothing is copied into the new
            // procedure.
            var created = browser.Post("/Procedure/Edit/" + Guid.Empty, "cProcedureName", Name("Volts"), "lActive", "-1",
                "TypeProcedureDefaultsToClone", "", "ProcedureStandardsToClone", "", "ProcedurePartDefaultsToClone", "");
            Success(created);
            var id = (string)created["message"];
            var screen = "/Procedure/Edit/" + id;
            var number = Name("P");
            var part = NewPart(browser, number);
            browser.Open(screen);
            // Adding the default part and setting its quantity answer with text that is not
            // checked. The check is the procedure screen showing the part row and a quantity of 4.
            browser.PostText("/Procedure/AddDefaultPartLinks", "nPartUID", part, "nProcedureUID", id);
            browser.PostText("/Procedure/SetDefaultPartQuantity", "nPartUID", part, "quantity", "4", "nProcedureUID", id);
            Assert.Contains("<td>" + number + "</td><td>Fuse</td>", browser.Open(screen));
            Assert.Contains("name=\"quantity\" value=\"4\"", browser.Open(screen));
            // Procedure attachments answer with key and are removed by procedureFileID.
            AttachAndRemove(browser, screen, "/Procedure/AttachFile", "ProcedureID", "/Procedure/RemoveProcedureFile", "procedureFileID", "key");

            // Posting the screen with lLocked -1 locks the procedure, after which the screen
            // offers the unlock form.
            Success(browser.Post(screen, "cProcedureName", Name("Volts"), "lLocked", "-1"));
            Assert.Contains("<form id=\"unlock\">", browser.Open(screen));
            Success(browser.Post("/Procedure/Unlock", "nProcedureUID", id));
            // After unlocking, the procedure's record reads lLocked 0 and the screen drops the
            // unlock form.
            Assert.Equal(0, (int)browser.Post("/Procedure/Retrieve/" + id)["lLocked"]);
            Assert.DoesNotContain("<form id=\"unlock\">", browser.Open(screen));
        }

        [Fact]
        public void CategoryOfATypeAndItsSubCategoryAreAddedListedAndTheirNamesNotRepeated()
        {
            using var browser = SignIn();
            var name = Name("Fuses");
            browser.Open("/Category/List?type=Parts");
            // IsDuplicate answers success false for the new name, and true once that name is
            // added.
            Assert.False((bool)browser.Post("/Category/IsDuplicate", "name", name, "type", "Parts")["success"]);
            Success(browser.Post("/Category/Add", "Type", "Parts", "Name", name));
            Assert.True((bool)browser.Post("/Category/IsDuplicate", "name", name, "type", "Parts")["success"]);
            // 1000 records are asked for so the new category falls in the page read, and exactly
            // one row must carry its name.
            var category = (string)browser.Post("/Category/ListData", "type", "Parts", "recordCount", "1000")["Records"]
                .Single(r => (string)r["cDescription"] == name)["nCategoryUID"];

            browser.Open("/SubCategory/List?categoryID=" + category);
            Success(browser.Post("/SubCategory/Add", "CategoryID", category, "Name", "Glass"));
            Assert.True((bool)browser.Post("/SubCategory/IsDuplicate", "name", "Glass", "nCategoryUID", category)["success"]);
            // The new category must hold only Glass.
            var glass = browser.Post("/SubCategory/ListData?categoryID=" + category)["list"].Single();
            Assert.Equal("Glass", (string)glass["cDescription"]);

            // Delete, from the sub-category's screen, lands on its category's sub-categories, where it is gone.
            var list = "/SubCategory/List?categoryID=" + category;
            // The sub-category's screen sends the browser back to its category's list.
            Assert.Contains("location.href = '" + list + "';", browser.Open("/SubCategory/Edit/" + glass["nSubCategoryUID"]));
            // Deleting answers with the text 0.
            Assert.Equal("0", browser.PostText("/SubCategory/Delete/" + glass["nSubCategoryUID"]));
            browser.Open(list);
            Assert.Empty(browser.Post("/SubCategory/ListData?categoryID=" + category)["list"]);
            browser.Open("/Category/Edit/" + category);
            // The category itself is deleted from its edit screen, and the Find page must still
            // link the Parts category list.
            Success(browser.Post("/Category/Delete/" + category));
            Assert.Contains("href=\"/Category/List?type=Parts\"", browser.Open("/Category/Find"));
        }

        [Fact]
        public void AddressIsAddedFromTheFacilityScreenAndOpensWithoutItsFacility()
        {
            using var browser = SignIn();
            var street = Name("Main St");
            // The address screen is opened, and later posted, with the fixture facility in the
            // query; the post also sends it in the form.
            browser.Open("/Address/Edit/00000000-0000-0000-0000-000000000000?nFacilityUID=" + FacilityUID);
            var created = browser.Post("/Address/Edit/00000000-0000-0000-0000-000000000000?nFacilityUID=" + FacilityUID, "nFacilityUID", FacilityUID, "cType", "Shipping",
                "cAddress1", street, "cCity", "Everett", "lActive", "-1");
            Success(created);
            // The facility screen lists the address with its type as the link text, followed by
            // its first line.
            Assert.Contains("nFacilityUID=" + FacilityUID + "\">Shipping</a></td><td>" + street, browser.Open("/Facility/Edit/" + FacilityUID));
            // The address opens by its own key, with no facility in the query.
            Assert.Contains("value=\"" + street + "\"", browser.Open("/Address/Edit/" + (string)created["message"]));

            // A type of the address types' list is posted as the list shows it and stored as the list's key.
            browser.Open("/UCI/List");
            // The existing type keys are read from the <nUID> elements of the list's data, and the
            // key of a new MAILING_ADDRESS entry is appended. Each key is paired with the field
            // name uids, so all of them are posted as repeated uids fields.
            var types = Regex.Matches(browser.Get("/UCI/GetControlComboData?table=Addresses&column=cType"), "<nUID>([^<]+)").Cast<Match>().Select(m => m.Groups[1].Value)
                .Append(browser.Get("/UCI/AddNewAvailableComboData?value=MAILING_ADDRESS")).SelectMany(u => new[] { "uids", u });
            // The submission names the table and column and posts updateAllCustomFacilityLists as
            // false.
            browser.PostText("/UCI/SubmitComboDataChanges", new[] { "table", "Addresses", "column", "cType", "updateAllCustomFacilityLists", "false" }.Concat(types).ToArray());
            var mailing = Name("PO Box");
            browser.Open("/Address/Edit/00000000-0000-0000-0000-000000000000?nFacilityUID=" + FacilityUID);
            Success(browser.Post("/Address/Edit/00000000-0000-0000-0000-000000000000?nFacilityUID=" + FacilityUID, "nFacilityUID", FacilityUID, "cType", "Mailing address",
                "cAddress1", mailing, "cCity", "Everett", "lActive", "-1"));
            // The facility screen's row for this address must show MAILING_ADDRESS, the value the
            // entry was added with.
            Assert.Contains("\">MAILING_ADDRESS</a></td><td>" + mailing, browser.Open("/Facility/Edit/" + FacilityUID));

            // A line longer than its 100 characters is refused with the field's error, not saved cut short.
            var longLine = Name("Unit 4") + ", Harbour Industrial Estate, Second Floor, Attention of the Receiving and Calibration Department";
            browser.Open("/Address/Edit/00000000-0000-0000-0000-000000000000?nFacilityUID=" + FacilityUID);
            var refused = browser.Post("/Address/Edit/00000000-0000-0000-0000-000000000000?nFacilityUID=" + FacilityUID, "nFacilityUID", FacilityUID, "cType", "Shipping",
                "cAddress1", longLine, "cCity", "Everett", "lActive", "-1");
            Assert.False((bool)refused["success"], refused.ToString());
            // The first error names cAddress1 as its id.
            Assert.Equal("cAddress1", (string)refused["errors"][0]["id"]);
            // The line is 111 characters (Name's 15 plus 96), so its first 100 are what a save cut
            // short would have stored and shown on the facility screen.
            Assert.DoesNotContain(longLine.Substring(0, 100), browser.Open("/Facility/Edit/" + FacilityUID));
        }

        [Fact]
        public void FacilityListsItsRelationshipsAndAttachesAndRemovesAFile()
        {
            using var browser = SignIn();
            var page = browser.Open("/Facility/Edit/" + FacilityUID);
            // The facility screen links its relationships page, and the tree data holds the
            // facility's own key.
            Assert.Contains("href=\"/Facility/ListRelationships/" + FacilityUID + "\"", page);
            Assert.Contains("\"UID\": \"" + FacilityUID + "\"", browser.Get("/Facility/GetRelationshipTree/" + FacilityUID));
            // Facility attachments answer with nFacilityFileUID and are removed by FacilityFileID.
            AttachAndRemove(browser, "/Facility/Edit/" + FacilityUID, "/Facility/AttachFile", "FacilityID", "/Facility/RemoveFacilityFile", "FacilityFileID", "nFacilityFileUID");

            browser.Open("/Facility/Create");
            var a = (string)browser.Post("/Facility/Create", "cFacilityName", Name("Plant"), "lActive", "-1")["message"];
            // The second facility is made a child of the first.
            var b = (string)browser.Post("/Facility/Create", "cFacilityName", Name("Wing"), "nParentFacilityUID", a, "lActive", "-1")["message"];
            Assert.Contains("<form id=\"check\">", browser.Open("/Facility/ListRelationships/" + a));
            // Checking the new parent against its own child answers true. Against the fixture
            // facility, which is not under it, the answer is false.
            Assert.Equal("true", browser.PostText("/Facility/CheckForCircles?nFacilityUID=" + a, "nTargetUID", b));
            Assert.Equal("false", browser.PostText("/Facility/CheckForCircles?nFacilityUID=" + a, "nTargetUID", FacilityUID));
        }

        [Fact]
        public void ContactIsLinkedToTheFacilityAndUnlinkedFromItsScreen()
        {
            using var browser = SignIn();
            var last = Name("Linked");
            browser.Open("/Contact/Edit/" + Guid.Empty);
            var contact = (string)browser.Post("/Contact/Edit/" + Guid.Empty, "cFirstName", "Carl", "cLastName", last)["message"];
            // The new contact is offered on the facility screen before it is linked, and after
            // linking it shows as a link with its full name.
            Assert.Contains("<option value=\"" + contact + "\">Carl " + last, browser.Open("/Facility/Edit/" + FacilityUID));
            Success(browser.Post("/FacilityContactLink/CreateLink", "nFacilityUID", FacilityUID, "nContactUID", contact));
            Assert.Contains("Carl " + last + "</a>", browser.Open("/Facility/Edit/" + FacilityUID));
            // Unlinking takes the contact and facility keys, not a link key.
            Success(browser.Post("/FacilityContactLink/DeleteLink", "nContactUID", contact, "nFacilityUID", FacilityUID));
            Assert.DoesNotContain("Carl " + last + "</a>", browser.Open("/Facility/Edit/" + FacilityUID));
        }

        [Fact]
        public void FacilityUserIsCreatedOnItsScreenWhichOpensTheLinkAndIsMadeTheUsersDefault()
        {
            // SignIn also gives out the token that the data service call needs.
            using var browser = SignIn(out var token);
            // Spaces are removed from the name so it can serve as a username.
            var name = Name("tech").Replace(" ", "");
            // The user is made through the data service with the token and the browser's cookies,
            // and its key is read from d.nUserUID in the answer.
            var user = (string)DataServiceTests.Call("POST", "Users", token, "{\"cUsername\":\"" + name + "\",\"cFirstName\":\"Tess\",\"cLastName\":\"Tech\"," +
                "\"cInitials\":\"TT\",\"cPassword\":\"-\"}", browser.cookies).json["d"]["nUserUID"];
            var create = "/FacilityUserLink/Create?nFacilityUID=" + FacilityUID;
            browser.Open(create);
            // The create post answers with the link's page as text, which must carry the user's
            // key.
            var opened = browser.PostText(create, "nFacilityUID", FacilityUID, "nUserUID", user, "lDefault", "0", "lActive", "-1");
            Assert.Contains("name=\"nUserUID\" value=\"" + user + "\"", opened);
            Assert.Contains(">" + name + "</a>", browser.Open("/Facility/Edit/" + FacilityUID));

            browser.Open("/FacilityUserLink/Find?id=" + user);
            // Making the link the user's default shows as the facility being selected on the
            // user's links page.
            browser.PostText("/FacilityUserLink/SetFacilityLinkAsDefault", "nUserUID", user, "nFacilityUID", FacilityUID);
            Assert.Contains("value=\"" + FacilityUID + "\" selected", browser.Open("/FacilityUserLink/Find?id=" + user));
        }

        [Fact]
        public void JobNumberIsLinkedToAFacilityFromItsScreenAndTheLinkMadeTheDefault()
        {
            using var browser = SignIn();
            var job = NewJobNumber(browser);
            var create = "/FacilityJobLink/Create?nJobNumberUID=" + job;
            browser.Open(create);
            // The link is made with lDefault 0. While it is not the default, the job number screen
            // shows a default input carrying the link's key.
            var created = browser.Post(create, "nFacilityUID", FacilityUID, "nJobNumberUID", job, "nWorkingFacilityUID", FacilityUID, "lDefault", "0", "lActive", "-1");
            Success(created);
            var link = (string)created["id"];
            Assert.Contains("class=\"default\" value=\"" + link + "\"", browser.Open("/JobNumber/Edit/" + job));
            browser.PostText("/FacilityJobLink/SetDefault", "nFacilityJobLinkUID", link, "lDefault", "-1");
            // HasDefault answers with the text True once the link is the default.
            Assert.Equal("True", (string)browser.Post("/FacilityJobLink/HasDefault", "nFacilityJobLinkUID", link)["message"]);
            var page = browser.Open("/JobNumber/Edit/" + job);
            Assert.Contains("/FacilityJobLink/Edit/" + link, page);
            // The link stays on the screen, but its default input is gone.
            Assert.DoesNotContain("class=\"default\" value=\"" + link + "\"", page);
        }

        [Fact]
        public void JobNumberAttachesAndRemovesAFile()
        {
            using var browser = SignIn();
            // Job number attachments answer with id and are removed by jobNumberFileID.
            AttachAndRemove(browser, "/JobNumber/Edit/" + NewJobNumber(browser), "/JobNumber/AttachFile", "jobNumberID", "/JobNumber/RemoveJobNumberFile", "jobNumberFileID", "id");
        }

        [Fact]
        public void AccreditationIsMadeFoundEditedAndDeleted()
        {
            using var browser = SignIn();
            var made = browser.Post("/Accreditation/Create", Form(browser.Open("/Accreditation/Create"), "cCode", "ISO-17025", "cDescription", "Testing"));
            Assert.True((bool)made["success"], made.ToString());
            // The new accreditation's key comes back as nAccreditationUID.
            var id = (string)made["nAccreditationUID"];
            // The Find page posts its selection to the edit screen.
            Assert.Contains("action=\"/Accreditation/Edit\"", browser.Get("/Accreditation/Find"));
            var edited = browser.Post("/Accreditation/Edit/" + id, Form(browser.Open("/Accreditation/Edit/" + id), "cDescription", "Testing and calibration"));
            Assert.True((bool)edited["success"], edited.ToString());
            var page = browser.Open("/Accreditation/Edit/" + id);
            Assert.Equal(new[] { "ISO-17025", "Testing and calibration" }, new[] { Field(page, "cCode"), Field(page, "cDescription") });

            Assert.Contains("<form id=\"delete\">", page);
            Assert.True((bool)browser.Post("/Accreditation/Delete/" + id)["success"]);
            // A deleted accreditation is kept with lDeleted set, so Retrieve still finds it.
            Assert.NotEqual(0, bravator.Models.Accreditation.Retrieve(new Guid(id)).lDeleted);
        }

        [Fact]
        public void QuickNoteIsMadeEditedAndOfferedForSelection()
        {
            using var browser = SignIn();
            var name = Name("Note");
            // cControl=ALL is the same field value the list read later asks for.
            var made = browser.Post("/QuickNote/Create", Form(browser.Open("/QuickNote/Create?cControl=ALL"), "cNoteName", name, "mNote", "Cleaned"));
            Assert.True((bool)made["success"], made.ToString());
            var id = (string)made["id"];
            Assert.True((bool)browser.Post("/QuickNote/Edit/" + id, Form(browser.Open("/QuickNote/Edit/" + id), "mNote", "Cleaned and adjusted"))["success"]);

            browser.Open("/QuickNote/Select");
            // 1000 records are asked for so the new note falls in the page. Exactly one row
            // carries its name, and it must hold the edited text.
            var note = browser.Post("/QuickNote/ListData", "field", "ALL", "recordCount", "1000")["root"].Single(n => (string)n["cNoteName"] == name);
            Assert.Equal("Cleaned and adjusted", (string)note["mNote"]);
        }

        [Fact]
        public void ProblemReportIsMadeApprovedWhichLocksItAndUnlocked()
        {
            using var browser = SignIn();
            var made = browser.Post("/ProblemReport/Create", Form(browser.Open("/ProblemReport/Create"), "mProblem", "Reading drifts"));
            Assert.True((bool)made["success"], made.ToString());
            // The new report's key comes back as modelID.
            var id = (string)made["modelID"];
            // Approving sets the approver to the fixture admin and the status to Resolved.
            var approved = browser.Post("/ProblemReport/Edit/" + id, Form(browser.Open("/ProblemReport/Edit/" + id), "nApprovedByUID", AdminUID, "cStatus", "Resolved"));
            Assert.True((bool)approved["success"], approved.ToString());

            var page = browser.Open("/ProblemReport/Edit/" + id);
            // mProblem is a textarea, so its text is read between the tag and the next <. The lock
            // shows as -1.
            Assert.Equal(new[] { "Reading drifts", "Resolved", "-1" }, new[] { Regex.Match(page, "name=\"mProblem\"[^>]*>([^<]*)<").Groups[1].Value, Field(page, "cStatus"), Field(page, "lLocked") });
            // The unlock takes the report key as read from the screen.
            Assert.True((bool)browser.Post("/ProblemReport/Unlock", "nProblemReportUID", Field(page, "nProblemReportUID"))["success"]);
            page = browser.Get("/ProblemReport/Edit/" + id);
            // Unlocking clears both the lock and the approver, and the screen drops the unlock
            // control.
            Assert.Equal(new[] { "0", "" }, new[] { Field(page, "lLocked"), Field(page, "nApprovedByUID") });
            Assert.DoesNotContain("id=\"unlock\"", page);
        }

        [Fact]
        public void PromptIsRenamedFromItsEditScreenAndKeepsItsFields()
        {
            using var browser = SignIn();
            // The create screen is opened with a new key, which the save then uses as the new
            // prompt's key.
            var screen = "/Prompt/Create/" + Guid.NewGuid();
            browser.Open(screen);
            // The columns offered are those of the tables the work order's dynamic form writes.
            var columns = (JArray)JObject.Parse(browser.Get("/Prompt/GetPromptColumns"))["data"];
            foreach (var table in new[] { "CallSheets", "CallSheetEx", "Assets", "AssetEx" })
                Assert.Contains(columns, c => ((string)c["DisplayField"]).StartsWith(table + "."));
            // The field is bound to the value key of the CallSheets.cTemperature column.
            var column = (string)columns.First(c => (string)c["DisplayField"] == "CallSheets.cTemperature")["ValueField"];
            var name = Name("Check the leads");
            // One field is posted with the empty key, so it is made new, required and active, with
            // the variable lead.
            var created = browser.Post("/Prompt/Save", "selectedPromptType", "PRE_PROMPT", "promptFields", "[{\"nPromptFieldUID\":\"" + Guid.Empty +
                "\",\"nPromptColumnUID\":\"" + column + "\",\"cVariable\":\"lead\",\"lRequired\":-1,\"lReadOnly\":0,\"lMakeBlank\":0,\"lActive\":-1,\"lDeleted\":0}]",
                "prompt", "{\"nPromptUID\":\"" + screen.Split('/').Last() + "\",\"cPromptName\":\"" + name + "\",\"mNotes\":\"\",\"lActive\":-1}");
            Success(created);
            var id = (string)created["message"];

            // The rename posts the fields exactly as GetPromptFields returns them, so a field must
            // survive a save of its own read-back.
            browser.Open("/Prompt/Edit/" + id);
            var saved = browser.PostText("/Prompt/GetPromptFields", "id", id);
            var renamed = browser.Post("/Prompt/Save", "selectedPromptType", "PRE_PROMPT", "promptFields", saved,
                "prompt", "{\"nPromptUID\":\"" + id + "\",\"cPromptName\":\"" + name + " again\",\"lActive\":-1}");
            Success(renamed);
            var page = browser.Open("/Prompt/Edit/" + id);
            Assert.Contains("value=\"" + name + " again\"", page);
            Assert.Contains(">" + name + " again</a>", page);
            var field = JArray.Parse(browser.PostText("/Prompt/GetPromptFields", "id", id)).Single();
            // The field keeps its column, and its variable reads back upper-cased as LEAD.
            Assert.Equal(new[] { column, "LEAD" }, new[] { (string)field["nPromptColumnUID"], (string)field["cVariable"] });
            // A field list that cannot be read is refused, and the prompt keeps its field.
            Assert.False((bool)browser.Post("/Prompt/Save", "selectedPromptType", "PRE_PROMPT", "promptFields", "[{\"cVariable\":",
                "prompt", "{\"nPromptUID\":\"" + id + "\",\"cPromptName\":\"" + name + " again\",\"lActive\":-1}")["success"]);
            // After the refused save, the prompt still has exactly one field.
            Assert.Single(JArray.Parse(browser.PostText("/Prompt/GetPromptFields", "id", id)));

            // Its field last saved by another (here the test's own, unsigned) user: the delete records the deleting user.
            var other = bravator.Models.PromptField.Retrieve(new Guid((string)field["nPromptFieldUID"]));
            // Update stores the field as retrieved, through the test's own data context.
            using (var db = new bravator.Models.CymeToDataContext())
                other.Update(db);
            Success(browser.Post("/Prompt/Delete/" + id));
            // The delete writes the signed-in admin's key to the field's nUpdateUserUID, and
            // Retrieve still finds the field afterwards.
            Assert.Equal(new Guid(AdminUID), bravator.Models.PromptField.Retrieve(other.nPromptFieldUID).nUpdateUserUID);
            // The deleted prompt is no longer shown on the create screen.
            Assert.DoesNotContain(">" + name + " again</a>", browser.Open(screen));
        }

        [Fact]
        public void FileIsUploadedAndDownloadedUnchanged()
        {
            using var browser = SignIn();
            // The text holds a backslash, single quotes, a NUL character and a newline, all
            // characters an encoding or escaping step could alter; the download must equal it
            // exactly.
            var text = "a \\ path, a 'quote' and a \0 byte\n";
            var file = Upload(browser, text);
            Assert.Equal(text, browser.Get("/File/Open/" + file));
        }

        [Fact]
        public void ApiTokenIsMadeAndAnEmptyNameGetsTheModelsMessage()
        {
            using var browser = SignIn();
            // Form is given null for cToken. With no token name either, the save fails, and its
            // first error carries the required-field message.
            var empty = browser.Post("/Api/Edit/00000000-0000-0000-0000-000000000000", Form(browser.Open("/Api/Create"), "cToken", null));
            Assert.False((bool)empty["success"]);
            Assert.Equal("This field is required.", (string)empty["errors"][0]["msg"]);

            var name = "robot " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var made = browser.Post("/Api/Edit/00000000-0000-0000-0000-000000000000", Form(browser.Open("/Api/Create"), "cToken", null, "cTokenName", name));
            Assert.True((bool)made["success"], made.ToString());
            // The new token's key comes back as message and must parse as a key; the token grid
            // must then list the name.
            Assert.True(Guid.TryParse((string)made["message"], out _));
            Assert.Contains(name, browser.PostText("/Api/GetApiTokensGridData"));
        }
    }
}
