using Newtonsoft.Json;

namespace EUSignStandardCommon.Model
{
    /// <summary>
    /// The JSON key USETASKSACTIONS maps to a property spelled differently; the attribute keeps
    /// them linked.
    /// </summary>
    public class Properties
    {
        [JsonProperty("USETASKSACTIONS")]
        public bool UserTasksActions { get; set; }

        [JsonProperty("EXISTSHELPER")]
        public bool ExistsHelper { get; set; }

        [JsonProperty("ITVERSION")]
        public string ItVersion { get; set; }
    }
}
