/*
 * Requests user info from the GETUSERSINFO service, sending each user as a USERID/HASH pair along
 * with the BYLOGIN and SAVEINCONTENT flags. The overload that takes a list of ids wraps each id in
 * a UserInfo and forwards to the list overload, so both paths send the same payload shape.
 */
using System.Collections.Generic;

using System.Threading.Tasks;
using Common.CoreStandard;
using Garnebex.Model;

namespace Garnebex.Repository
{
    public class UsersRepository
    {
        public static Task<List<UserInfo>> UpdateUsers(List<UserInfo> users, bool byLogin, bool saveInContent = false)
        {

            return WebServiceHelper.Execute<List<UserInfo>>("GETUSERSINFO", new { USERS = toDictionary(users), BYLOGIN = byLogin, SAVEINCONTENT = saveInContent });
        }

        /// <summary>
        /// Unlike the first overload, saveInContent has no default value here. Each id becomes a
        /// UserInfo built by the single-argument constructor, and an empty id list sends an empty
        /// USERS list.
        /// </summary>
        public static Task<List<UserInfo>> UpdateUsers(List<string> userIds, bool byLogin, bool saveInContent)
        {
            var users = new List<UserInfo>();
            foreach (var userId in userIds)
            {
                users.Add(new UserInfo(userId));
            }
            return UpdateUsers(users, byLogin, saveInContent);
        }

        /// <summary>
        /// Produces one dictionary per user, in input order; its keys are the field names that go
        /// into the USERS payload.
        /// </summary>
        private static List<Dictionary<string, string>> toDictionary(IEnumerable<UserInfo> users)
        {
            var userEntries = new List<Dictionary<string, string>>();
            foreach (var userInfo in users)
            {
                userEntries.Add(new Dictionary<string, string>
                {
                    ["USERID"] = userInfo.UserId,
                    ["HASH"] = userInfo.Hash,
                });
            }
            return userEntries;
        }
    }
}
