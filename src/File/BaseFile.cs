/*
 * Holds a stored file's id, name, text content, upload time and two optional flags, any of which
 * may be unset.
 */
using System;
using Newtonsoft.Json;

namespace Jaltelio.Common.Logic.ProductionOrderCore.File
{
    public class BaseFile
    {
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public int? FileId { get; set; }

        [JsonProperty("fileName", NullValueHandling = NullValueHandling.Ignore)]
        public string FileName { get; set; }

        [JsonProperty("fileContent", NullValueHandling = NullValueHandling.Ignore)]
        public string FileContent { get; set; }

        [JsonProperty("uploadDate", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? UploadDate { get; set; }

        [JsonProperty("isLatest", NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsLatest { get; set; }

        [JsonProperty("forDeveloper", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ForDeveloper { get; set; }
    }
}
