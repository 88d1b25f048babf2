/*
 * Certification center record read from JSON. It holds the issuer common names, a base address,
 * and CMP, TSP and OCSP endpoints whose ports are kept as strings. It also carries a flag for
 * certificates held inside the key and a test flag. EUSettings keeps the chosen center as
 * serialized JSON.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace EUSignStandardCommon.Model
{
    public class KCC
    {
        [JsonProperty("issuerCNs")]
        public List<string> Names { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("cmpAddress")]
        public string CmpAddress { get; set; }

        [JsonProperty("cmpAddressPort")]
        public string CmpPort { get; set; }

        [JsonProperty("tspAddress")]
        public string TspAddress { get; set; }

        [JsonProperty("tspAddressPort")]
        public string TspPort { get; set; }

        [JsonProperty("ocspAccessPointAddress")]
        public string OcspAccessPointAddress { get; set; }

        [JsonProperty("ocspAccessPointPort")]
        public string ocspAccessPointPort { get; set; }
        
        [JsonProperty("certsInKey")]
        public bool certsInKey { get; set; }

        [JsonProperty("test")]
        public bool IsTest { get; set; }
    }
}
