/*
 * Resolves user identifiers: one method maps a user GUID to its numeric id through the Guid_Users
 * table, and the other maps a user UID to a username.
 */
using System;
using System.Linq;
using bravator.Models;

namespace bravator.Helpers
{
    public class UserHelper
    {
        public static decimal GetDecimalUidFromGuid(Guid nUserUID)
        {
            string sqlQueryUid = string.Format("SELECT nUid FROM [dbo].[Guid_Users] WHERE guid = '{0}' ", nUserUID);
            try
            {
                using (var ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, sqlQueryUid))
                {
                    // Anything but exactly one table, one row and one column yields -1, as does a
                    // value that cannot convert or a query that throws.
                    if (ds.Tables.Count != 1) return -1;
                    if (ds.Tables[0].Rows.Count != 1) return -1;
                    if (ds.Tables[0].Rows[0].ItemArray.Length != 1) return -1;
                    try
                    {
                        return Convert.ToDecimal(ds.Tables[0].Rows[0].ItemArray[0]);
                    }
                    catch { return -1; }
                }
            }
            catch
            {
                return -1;
            }
        }

        public static string GetUserNameFromUID(Guid? nUserUID)
        {
            using (var db = new CymeToDataContext())
            {
                // Only an active, undeleted user matches; no match and a null username both give
                // "<unknown>".
                var user = (from s in db.Users where s.lDeleted == 0 && s.lActive != 0 && s.nUserUID == nUserUID select s).FirstOrDefault();
                if (user == null)
                    return "<unknown>";
                return user.cUsername ?? "<unknown>";
            }
        }
    }
}
