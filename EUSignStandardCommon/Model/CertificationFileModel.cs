/*
 * JSON shape that holds a version and a file field for each of two items, mapped to upper-case
 * property names.
 */
using Newtonsoft.Json;

namespace EUSignStandardCommon.Model
{
    public class CertificationFileModel
    {
        [JsonProperty("VERSIONCAS")]
        public string VersionCas { get; set; }

        [JsonProperty("FILECAS")]
        public string FileCas { get; set; }

        [JsonProperty("VERSIONCERT")]
        public string VersionCert { get; set; }

        [JsonProperty("FILECERT")]
        public string FileCert { get; set; }
    }
}
