/*
 * Describes one firmware package: its radio frequency, version, target meter sizes and region,
 * revision bounds, release and deletion state, and the store entry holding the file. The class is
 * marked for runtime serialization and has no logic beyond the deletion check.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Jaltelio.Common.Logic.ProductionOrderCore.FW
{
    [Serializable]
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
        public string Name { get; set; }

        [JsonProperty("meterSizes")]
        public List<string> MeterSizes { get; set; }

        [JsonProperty("meterSize")]
        public string MeterSize { get; set; }

        [JsonProperty("region")]
        public string Region { get; set; }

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
        public string Remark { get; set; }

        [JsonProperty("fileName")]
        public string FileName { get; set; }

        [JsonProperty("deletedDate")]
        public DateTime? DeletedDate { get; set; }

        /// <summary>
        /// Deletion is marked by a date rather than a flag, so any non-null DeletedDate counts as
        /// deleted.
        /// </summary>
        public bool IsDeleted()
        {
            return DeletedDate != null;
        }

    }
}
