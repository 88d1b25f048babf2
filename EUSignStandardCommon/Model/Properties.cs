/*
 * Holds two flags and a string that Newtonsoft.Json binds to upper-case JSON keys; missing keys
 * leave false or null.
 */
using Newtonsoft.Json;

namespace EUSignStandardCommon.Model
{
    public class Properties
    {
        [JsonProperty("USETASKSACTIONS")]
        public bool UseTasksActions { get; set; }

        [JsonProperty("EXISTSHELPER")]
        public bool ExistsHelper { get; set; }

        [JsonProperty("ITVERSION")]
        public string ItVersion { get; set; }
    }
}
