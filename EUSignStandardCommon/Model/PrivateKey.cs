/*
 * Stored key that adds the owning login, the raw key bytes and the server URL that IEUStorage
 * lookups filter on. Newtonsoft writes the bytes as base64.
 */
using Newtonsoft.Json;

namespace EUSignStandardCommon.Model
{
    public class PrivateKey : KeyBase
    {
        [JsonProperty("LOGIN")]
        public string Login { get; set; }

        [JsonProperty("KEYDATA")]
        public byte[] KeyData { get; set; }

        [JsonProperty("SERVERURL")]
        public string ServerUrl { get; set; }
    }
}
