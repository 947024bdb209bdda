using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>Jobs a signed-in user runs over HTTP against the started site.</summary>
    public class JobTests
    {
        static Browser SignIn()
        {
            Site.Start();
            var browser = new Browser();
            browser.Open("/Authentication/LogOn");
            Assert.True((bool)browser.LogOn("admin", "admin")["success"]);
            browser.Open("/Home/Index");
            return browser;
        }

        [Fact]
        public void AddressIsCreatedEditedAndDeleted()
        {
            var browser = SignIn();
            var created = browser.Post("/Address/Create", "cType", "Shipping", "cAddress1", "1 Main St", "cCity", "Everett",
                "nFacilityUID", "a0000000-0000-4000-8000-000000000002");
            Assert.True((bool)created["success"], created.ToString());
            var id = (string)created["message"];

            var edited = browser.Post("/Address/Edit/" + id, "cCity", "Seattle");
            Assert.True((bool)edited["success"], edited.ToString());
            Assert.Equal("Seattle", (string)browser.Post("/Address/Retrieve/" + id)["cCity"]);

            var deleted = browser.Post("/Address/Delete/" + id);
            Assert.True((bool)deleted["success"], deleted.ToString());
        }
    }
}
