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

        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("valueText")]
        public string ValueText { get; set; }

        [JsonProperty("value")]
        public byte[] Value { get; set; }

        [JsonProperty("sourceGroupId")]
        public int SourceGroupId { get; set; }
    }
}
