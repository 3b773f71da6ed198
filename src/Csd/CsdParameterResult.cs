/*
 * Carries one configuration parameter value, both as text and as raw bytes, with its level,
 * validity flag and the ids of its source.
 */
using Newtonsoft.Json;

namespace Jaltelio.Common.Logic.ProductionOrderCore.Csd
{
    public class CsdParameterResult
    {
        [JsonProperty("lvl")]
        public int Lvl { get; set; }
        [JsonProperty("isValid")]
        public bool IsValid { get; set; }
        [JsonProperty("sourceCsdId")]
        public int SourceCsdId { get; set; }
        [JsonProperty("sourceProductId")]
        public int SourceProductId { get; set; }
        [JsonProperty("sourceGroupId")]
        public int SourceGroupId { get; set; }
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("valueText")]
        public string ValueText { get; set; }
        [JsonProperty("value")]
        public byte[] Value { get; set; }
    }
}
