/*
 * Holds a stored file's id, name, text content, upload time and two optional flags, any of which
 * may be unset.
 */
using System;

namespace Jaltelio.Common.Logic.ProductionOrderCore.File
{
    public class BaseFile
    {
        public int? FileId { get; set; }

        public string FileName { get; set; }

        public string FileContent { get; set; }

        public DateTimeOffset? UploadDate { get; set; }

        public bool? IsLatest { get; set; }

        public bool? ForDeveloper { get; set; }
    }
}
