/*
 * Shared name and password for keys, with upper-case JSON names, and both fields are included when
 * serialized.
 */
using Newtonsoft.Json;

namespace EUSignStandardCommon.Model
{
    public class KeyBase
    {
        [JsonProperty("NAME")]
        public string Name { get; set; }

        [JsonProperty("PASSWORD")]
        public string Password { get; set; }
    }
}
