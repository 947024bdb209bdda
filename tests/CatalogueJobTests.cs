using System;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Fixtures;

namespace Tests
{
    /// <summary>The problem report, pricing, accreditation, quick note and drop-down list screens, posted as their pages post them.</summary>
    public class CatalogueJobTests
    {
        const string Facility = "a0000000-0000-4000-8000-000000000002", Admin = "a0000000-0000-4000-8000-000000000001";

        [Fact]
        public void ProblemReportIsMadeApprovedWhichLocksItAndUnlocked()
        {
            var browser = JobTests.SignIn();
            try
            {
                var made = browser.Post("/ProblemReport/Create", Form(browser.Open("/ProblemReport/Create"), "mProblem", "Reading drifts"));
                Assert.True((bool)made["success"], made.ToString());
                var id = (string)made["modelID"];
                var approved = browser.Post("/ProblemReport/Edit/" + id, Form(browser.Open("/ProblemReport/Edit/" + id), "nApprovedByUID", Admin, "cStatus", "Resolved"));
                Assert.True((bool)approved["success"], approved.ToString());

                var page = browser.Open("/ProblemReport/Edit/" + id);
                Assert.Equal(new[] { "Reading drifts", "Resolved", "-1" }, new[] { Regex.Match(page, "name=\"mProblem\"[^>]*>([^<]*)<").Groups[1].Value, Field(page, "cStatus"), Field(page, "lLocked") });
                Assert.True((bool)browser.Post("/ProblemReport/Unlock", "nProblemReportUID", Field(page, "nProblemReportUID"))["success"]);
                page = browser.Get("/ProblemReport/Edit/" + id);
                Assert.Equal(new[] { "0", "" }, new[] { Field(page, "lLocked"), Field(page, "nApprovedByUID") });
                Assert.DoesNotContain("id=\"unlock\"", page);
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void PriceIsMadeAndChanged()
        {
            var browser = JobTests.SignIn();
            try
            {
                var made = browser.Post("/Pricing/Edit/" + Guid.Empty, Form(browser.Open("/Pricing/Create"), "nFacilityUID", Facility, "nPrice", "12.50",
                    "tEffectiveDate", "2026-01-01T00:00:00", "tExpireDate", "2027-01-01T00:00:00"));
                var id = (string)made["message"];
                Assert.True((bool)made["success"] && Guid.TryParse(id, out _), made.ToString());
                Assert.True((bool)browser.Post("/Pricing/Edit/" + id, Form(browser.Open("/Pricing/Edit/" + id), "nPrice", "15.75"))["success"]);
                var page = browser.Get("/Pricing/Edit/" + id);
                Assert.Equal(new[] { "15.75", "2027-01-01T00:00:00" }, new[] { Field(page, "nPrice"), Field(page, "tExpireDate") });
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void AccreditationIsMadeFoundEditedAndDeleted()
        {
            var browser = JobTests.SignIn();
            try
            {
                var made = browser.Post("/Accreditation/Create", Form(browser.Open("/Accreditation/Create"), "cCode", "ISO-17025", "cDescription", "Testing"));
                Assert.True((bool)made["success"], made.ToString());
                var id = (string)made["nAccreditationUID"];
                Assert.Contains("action=\"/Accreditation/Edit\"", browser.Get("/Accreditation/Find"));
                var edited = browser.Post("/Accreditation/Edit/" + id, Form(browser.Open("/Accreditation/Edit/" + id), "cDescription", "Testing and calibration"));
                Assert.True((bool)edited["success"], edited.ToString());
                var page = browser.Open("/Accreditation/Edit/" + id);
                Assert.Equal(new[] { "ISO-17025", "Testing and calibration" }, new[] { Field(page, "cCode"), Field(page, "cDescription") });

                Assert.Contains("<form id=\"delete\">", page);
                Assert.True((bool)browser.Post("/Accreditation/Delete/" + id)["success"]);
                DatabaseTests.Open();
                Assert.NotEqual(0, bravator.Models.Accreditation.Retrieve(new Guid(id)).lDeleted);
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }

        [Fact]
        public void QuickNoteIsMadeEditedAndOfferedForSelection()
        {
            var browser = JobTests.SignIn();
            try
            {
                var name = "Note " + Guid.NewGuid().ToString("N").Substring(0, 8);
                var made = browser.Post("/QuickNote/Create", Form(browser.Open("/QuickNote/Create?cControl=ALL"), "cNoteName", name, "mNote", "Cleaned"));
                Assert.True((bool)made["success"], made.ToString());
                var id = (string)made["id"];
                Assert.True((bool)browser.Post("/QuickNote/Edit/" + id, Form(browser.Open("/QuickNote/Edit/" + id), "mNote", "Cleaned and adjusted"))["success"]);

                browser.Open("/QuickNote/Select");
                var note = browser.Post("/QuickNote/ListData", "field", "ALL", "recordCount", "1000")["root"].Single(n => (string)n["cNoteName"] == name);
                Assert.Equal("Cleaned and adjusted", (string)note["mNote"]);
            }
            finally { browser.Get("/Authentication/LogOff"); }
        }
    }
}
