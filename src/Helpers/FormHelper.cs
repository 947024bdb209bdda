using System.Linq;
using bravator.Models;

namespace bravator.Helpers
{
    public static class FormHelper
    {
        /// <summary>
        /// True when the rule has no live group links, or the user (or an administrator) is in a
        /// linked group.
        /// </summary>
        public static bool IsUsersGroupMembershipSatisfied(UCIData rule)
        {
            using (var db = new CymeToDataContext())
            {
                var groups = db.SecurityGroupFieldLinks
                    .Where(l => l.nUCIDataUID == rule.nUCIDataUID && l.lActive != 0 && l.lDeleted == 0)
                    .Select(l => l.nSecurityGroupUID).ToList();
                var user = NorbetraUser.CurrentUser;
                return groups.Count == 0 || user.IsAdministrator || user.SecurityGroups.Any(g => groups.Contains(g.nSecurityGroupUID));
            }
        }

        /// <summary>
        /// Undoes the client's encoding of quotes and ampersands; &lt; and &gt; stay encoded.
        /// </summary>
        public static string DecodeCertainSpecialCharacters(string value)
        {
            return value?.Replace("&#39;", "'").Replace("&quot;", "\"").Replace("&amp;", "&");
        }
    }
}
