using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

#nullable enable
namespace Jaltelio.Common.Logic.ProductionOrderCore.FW
{
    [Serializable()]
    public class CordonelFwPackageInfo
    {
        public bool IsSelected { get; set; }

        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("radioFrequencyMhz")]
        public int? RadioFrequencyMhz { get; set; }

        [JsonProperty("flexnetAppId")]
        public int FlexnetAppId { get; set; }

        [JsonProperty("version")]
        public int? Version { get; set; }

        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("meterSizes")]
        public List<string>? MeterSizes { get; set; }

        [JsonProperty("meterSize")]
        public string? MeterSize { get; set; }

        [JsonProperty("region")]
        public string? Region { get; set; }

        [JsonProperty("currentForProd")]
        public bool CurrentForProd { get; set; }

        [JsonProperty("fileClusterStoreId")]
        public int FileClusterStoreId { get; set; }

        [JsonProperty("coreRevisionMin")]
        public int? CoreRevisionMin { get; set; }

        [JsonProperty("coreRevisionMax")]
        public int? CoreRevisionMax { get; set; }

        [JsonProperty("metrologyVersion")]
        public int? MetrologyVersion { get; set; }

        [JsonProperty("isReleased")]
        public bool IsReleased { get; set; }

        [JsonProperty("releaseDate")]
        public DateTime? ReleaseDate { get; set; }

        [JsonProperty("remark")]
        public string? Remark { get; set; }

        [JsonProperty("fileName")]
        public string? FileName { get; set; }

        [JsonProperty("deletedDate")]
        public DateTime? DeletedDate {get; set; }
        public bool IsDeleted()
        {
            return DeletedDate.HasValue;
        }
    }
    public enum CordonelFWTypeEnum { EMEA_433 = 0, EMEA_868 = 1, NA = 2, EMEA = 3 };
}
