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
    }
}
