/*
 * Adds numeric type and device indexes to the key base, with upper-case JSON names. EUSettings
 * stores one of these as JSON.
 */
using Newtonsoft.Json;

namespace EUSignStandardCommon.Model
{
    public class HardwareKey : KeyBase
    {
        [JsonProperty("TYPEINDEX")]
        public int TypeIndex { get; set; }

        [JsonProperty("DEVICEINDEX")]
        public int DeviceIndex { get; set; }
    }
}
