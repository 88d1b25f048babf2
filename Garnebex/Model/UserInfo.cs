/*
 * Realm-stored user record keyed by UserId, filled from JSON, with the photo file name and hash
 * that UsersHelper reads. UsersHelper.Init deletes all of these records whenever the photo cache
 * is reset.
 */
using Newtonsoft.Json;
using Realms;
using Realms.Weaving;

namespace Garnebex.Model
{
    // http://realm.io/docs/xamarin/latest/
    public class UserInfo : RealmObject
    {
        [Preserve]
        public UserInfo() { }

        /// <summary>
        /// Starts Hash as a non-null value.
        /// </summary>
        public UserInfo(string id)
        {
            UserId = id;
            Hash = "";
        }

        /// <summary>
        /// As the primary key, it allows only one record per user id.
        /// </summary>
        [JsonProperty("USERID"), PrimaryKey, Preserve]
        public string UserId { get; set; }
        [JsonProperty("PHONE"), Preserve]
        public string Phone { get; set; }
        [JsonProperty("EMAIL"), Preserve]
        public string Email { get; set; }
        [JsonProperty("PHOTO"), Preserve]
        public string PhotoName { get; set; }
        [JsonProperty("HASH"), Preserve]
        public string Hash { get; set; }
        //для обратной совместимости
        [JsonProperty("FIO"), Preserve]
        public string Name { get; set; }
    }
}
