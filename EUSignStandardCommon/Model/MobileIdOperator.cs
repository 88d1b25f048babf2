/*
 * Pairs a code from the Operators enum with a display name, read from camelCase JSON names.
 */
using Newtonsoft.Json;

namespace EUSignStandardCommon.Model
{
    public class MobileIdOperator
    {
        [JsonProperty("operatorCode")]
        public Operators OperatorCode { get; set; }

        [JsonProperty("operatorName")]
        public string OperatorName { get; set; }
    }
}
