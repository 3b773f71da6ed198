/*
 * Describes one firmware package: its radio frequency, version, target meter sizes and region,
 * revision bounds, release and deletion state, and the store entry holding the file. The class is
 * marked for runtime serialization and has no logic beyond the deletion check.
 */
using System;
using System.Collections.Generic;

namespace Jaltelio.Common.Logic.ProductionOrderCore.FW
{
    [Serializable]
    public class CordonelFwPackageInfo
    {
        public bool IsSelected { get; set; }

        public int Id { get; set; }

        public int? RadioFrequencyMhz { get; set; }

        public int FlexnetAppId { get; set; }

        public int? Version { get; set; }

        public string Name { get; set; }

        public List<string> MeterSizes { get; set; }

        public string MeterSize { get; set; }

        public string Region { get; set; }

        public bool CurrentForProd { get; set; }

        public int FileClusterStoreId { get; set; }

        public int? CoreRevisionMin { get; set; }

        public int? CoreRevisionMax { get; set; }

        public int? MetrologyVersion { get; set; }

        public bool IsReleased { get; set; }

        public DateTime? ReleaseDate { get; set; }

        public string Remark { get; set; }

        public string FileName { get; set; }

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
