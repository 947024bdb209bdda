using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The administration screens' jobs, posted as their pages post them.</summary>
    public class AdministrationScreenTests
    {
        const string Admin = "a0000000-0000-4000-8000-000000000001";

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
    }
}
