using System.Collections.Generic;
using System;

namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    public class PickingCompareItem
    {
        public PickingCompareItem(uint meterSize, uint frequencyIndicator, bool pressurePresent, Dictionary<uint, uint> checkAppsIdVersion)
        {
            MeterSize = meterSize;
            FrequencyIndicator = frequencyIndicator;
            PressurePresent = pressurePresent;
            CheckAppsIdVersion = checkAppsIdVersion;
        }

        public uint MeterSize { get; }
        public uint FrequencyIndicator { get; }
        public bool PressurePresent { get; }
        public bool PulseModule { get; set; }
        public Dictionary<uint, uint> CheckAppsIdVersion { get; }

        public int StrLutFileId { get; set; }
        public ushort LutVersion { get; set; }
        public ushort LutFileCrc { get; set; }

        public uint OrderCount { get; set; }
        public uint OrderAssignedCount { get; set; }
    }

    public class OrderOverViewCordonelWithPicking
    {
        public OrderOverViewCordonel OrderOverViewCordonel { get; set; }
        public PickingCompareItem PickingCompareItem { get; set; }
        public DateTime WelnelinProductionDate { get; set; }
    }

    public class OrderOverViewCordonel
    {
        public int OrderNumber { get; set; }       
        public int Count { get; set; }
        public int AssignedPicking { get; set; }
        public int PressureTested { get; set; }
        public int HeliumTested { get; set; }
        public int EolCompleted { get; set; }
    }

    public static class RegionConverter
    {
        public static string ConvertRegionEnumToRegionName(Region? regionId)
        {
            if (regionId == null) return "*";

            switch (regionId)
            {
                case Region.EMEA:
                    return "EMEA";
                case Region.NA:
                    return "NA";
                case Region.China:
                    return "China";
            }

            return "*";
        }
    }
}
