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
    /// <summary>The clone, type, prompt, file and API token screens, posted as their pages post them.</summary>
    public class CloneAndFileScreenTests
    {
        const string CompassProcedure = "d41d2e62-ebe9-4aab-819a-26cd646969d9";

        static string Upload(Browser browser, string text)
        {
            var file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, text);
            browser.Open("/File/Create");
            var created = JObject.Parse(browser.Upload("/File/Create", "iFile", file, "cFileName", "sample.txt", "cFileType", "Type"));
            System.IO.File.Delete(file);
            Assert.True((bool)created["success"], created.ToString());
            return (string)created["uid"];
        }

        static string CreateType(Browser browser, string model)
        {
            var created = browser.Post("/Type/Create", Form(browser.Open("/Type/Create"), "cModelNumber", model, "cDescription", "Meter", "mNotes", "type notes"));
            Assert.True((bool)created["success"], created.ToString());
            return (string)created["Id"];
        }

        static JArray Procedures(Browser browser, string type) =>
            (JArray)browser.Post("/Type/GetTypeProcedureGridData", "id", type, "showInactive", "false")["records"];

        [Fact]
        public void TypeShowsItsProceduresAndFilesAndItsCloneCopiesThem()
        {
            using var browser = SignIn();
            var type = CreateType(browser, "M-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            var tpd = browser.Post("/TypeProcedureDefault/Edit/00000000-0000-0000-0000-000000000000", Form(browser.Open("/TypeProcedureDefault/Create?nTypeUID=" + type),
                "nProcedureUID", CompassProcedure, "cInterval", "12"));
            Assert.True((bool)tpd["success"], tpd.ToString());
            var file = Upload(browser, "type file");
            Assert.True((bool)browser.Post("/Type/AttachFile", "TypeID", type, "FileID", file)["success"]);
            Assert.Equal("12", (string)Procedures(browser, type).Single()["cInterval"]);
            Assert.Contains(">sample.txt</a>", browser.Open("/Type/Edit/" + type));

            var clone = browser.Post("/Type/Clone/" + type + "?utcOffset=0", Form(browser.Open("/Type/Clone/" + type + "?utcOffset=0"), "cModelNumber", "Clone of " + type.Substring(0, 8)));
            Assert.True((bool)clone["success"], clone.ToString());
            var copy = (string)clone["Id"];
            Assert.Equal("12", (string)Procedures(browser, copy).Single()["cInterval"]);
            var page = browser.Open("/Type/Edit/" + copy);
            Assert.Contains(">sample.txt</a>", page);
            Assert.Contains(">type notes</textarea>", page);
        }

        [Fact]
        public void PartCloneCopiesItsFieldsAndFiles()
        {
            using var browser = SignIn();
            var created = browser.Post("/Part/Edit/00000000-0000-0000-0000-000000000000", Form(browser.Open("/Part/Create"), "cPartNumber", "P-1", "cDescription", "Fuse"));
            Assert.True((bool)created["success"], created.ToString());
            var part = (string)created["message"];
            var file = Upload(browser, "part file");
            Assert.True((bool)browser.Post("/Part/AttachFile", "PartID", part, "FileID", file)["success"]);

            var clone = browser.Post("/Part/Clone/" + part, Form(browser.Open("/Part/Clone/" + part), "cPartNumber", "P-2"));
            Assert.True((bool)clone["success"], clone.ToString());
            Assert.Contains("value=\"Fuse\"", browser.Open("/Part/Edit/" + clone["message"]));
            Assert.Contains(file, browser.Open("/Part/Clone/" + clone["message"]));
        }

        [Fact]
        public void ProcedureCloneCopiesItsFieldsAndTypeDefaults()
        {
            using var browser = SignIn();
            var created = browser.Post("/Procedure/Edit/00000000-0000-0000-0000-000000000000", Form(browser.Open("/Procedure/Create"), "cProcedureName", "Volts", "mNotes", "procedure notes"));
            Assert.True((bool)created["success"], created.ToString());
            var procedure = (string)created["message"];
            var type = CreateType(browser, "M-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Assert.True((bool)browser.Post("/TypeProcedureDefault/Edit/00000000-0000-0000-0000-000000000000",
                Form(browser.Open("/TypeProcedureDefault/Create?nTypeUID=" + type), "nProcedureUID", procedure, "cInterval", "6"))["success"]);

            var clone = browser.Post("/Procedure/Clone/" + procedure + "?utcOffset=0", Form(browser.Open("/Procedure/Clone/" + procedure + "?utcOffset=0"), "cProcedureName", "Volts copy"));
            Assert.True((bool)clone["success"], clone.ToString());
            Assert.Contains(">procedure notes</textarea>", browser.Open("/Procedure/Edit/" + clone["message"]));
            Assert.Equal(new[] { "Volts", "Volts copy" }, Procedures(browser, type).Select(r => (string)r["cProcedureName"]).OrderBy(n => n));
        }

        [Fact]
        public void PromptIsRenamedFromItsEditScreenAndKeepsItsFields()
        {
            using var browser = SignIn();
            browser.Open("/Prompt/Create/00000000-0000-0000-0000-000000000000");
            var name = "Check the leads " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var fields = "[{\"nPromptFieldUID\":\"00000000-0000-0000-0000-000000000000\",\"nPromptColumnUID\":\"" + Guid.NewGuid() + "\",\"cVariable\":\"lead\",\"lActive\":-1}]";
            var created = browser.Post("/Prompt/Save", "selectedPromptType", "PASS_PROMPT", "promptFields", fields,
                "prompt", "{\"nPromptUID\":\"00000000-0000-0000-0000-000000000000\",\"cPromptName\":\"" + name + "\",\"lActive\":-1}");
            Assert.True((bool)created["success"], created.ToString());
            var id = (string)created["message"];

            browser.Open("/Prompt/Edit/" + id);
            var saved = browser.PostText("/Prompt/GetPromptFields", "id", id);
            var renamed = browser.Post("/Prompt/Save", "selectedPromptType", "PASS_PROMPT", "promptFields", saved,
                "prompt", "{\"nPromptUID\":\"" + id + "\",\"cPromptName\":\"" + name + " again\",\"lActive\":-1}");
            Assert.True((bool)renamed["success"], renamed.ToString());
            Assert.Contains("value=\"" + name + " again\"", browser.Open("/Prompt/Edit/" + id));
            Assert.Equal("LEAD", (string)JArray.Parse(browser.PostText("/Prompt/GetPromptFields", "id", id)).Single()["cVariable"]);
        }

        [Fact]
        public void FileIsUploadedAndDownloadedUnchanged()
        {
            using var browser = SignIn();
            var text = "a \\ path, a 'quote' and a \0 byte\n";
            var file = Upload(browser, text);
            Assert.Equal(text, browser.Get("/File/Open/" + file));
        }

        [Fact]
        public void ApiTokenIsMadeAndAnEmptyNameGetsTheModelsMessage()
        {
            using var browser = SignIn();
            var empty = browser.Post("/Api/Edit/00000000-0000-0000-0000-000000000000", Form(browser.Open("/Api/Create"), "cToken", null));
            Assert.False((bool)empty["success"]);
            Assert.Equal("This field is required.", (string)empty["errors"][0]["msg"]);

            var name = "robot " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var made = browser.Post("/Api/Edit/00000000-0000-0000-0000-000000000000", Form(browser.Open("/Api/Create"), "cToken", null, "cTokenName", name));
            Assert.True((bool)made["success"], made.ToString());
            Assert.True(Guid.TryParse((string)made["message"], out _));
            Assert.Contains(name, browser.PostText("/Api/GetApiTokensGridData"));
        }
    }
}
