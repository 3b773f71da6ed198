/*
 * Carries one picking comparison key for production orders. Meter size, frequency indicator,
 * pressure flag and the app id/version pairs to check are fixed at construction. The pulse-module
 * flag, LUT details and the two line counts can be set afterwards. OrderCount and
 * OrderAssignedCount start at zero, and the class itself never changes them; callers fill them in
 * as order lines are matched.
 */
using System.Collections.Generic;

namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    /// <summary>
    /// Helper class for ProductionOrder Management
    /// </summary>
    public class PickingCompareItem
    {
        /// <summary>
        /// None of the arguments are checked, so a null dictionary is stored as null.
        /// </summary>
        public PickingCompareItem(uint meterSize, uint frequencyIndicator, bool pressurePresent,
            Dictionary<uint, uint> checkAppsIdVersion = null)
        {
            MeterSize = meterSize;
            FrequencyIndicator = frequencyIndicator;
            PressurePresent = pressurePresent;
            // The caller's dictionary reference is kept rather than copied, so later changes the
            // caller makes to it show through CheckAppsIdVersion.
            CheckAppsIdVersion = checkAppsIdVersion;
        }

        /// <summary>
        /// the Meter size in the Order
        /// </summary>
        public uint MeterSize { get; }

        /// <summary>
        /// FrequencyIndicator
        /// </summary>
        public uint FrequencyIndicator { get; }

        /// <summary>
        /// For PressureTested and HeliumTested
        /// </summary>
        public bool PressurePresent { get; }

        /// <summary>
        /// PulseModule
        /// </summary>
        public bool PulseModule { get; set; }

        /// <summary>
        /// App ids and versions to check
        /// </summary>
        public Dictionary<uint, uint> CheckAppsIdVersion { get; }

        /// <summary>
        /// LUT file id
        /// </summary>
        public int StrLutFileId { get; set; }

        /// <summary>
        /// LUT version
        /// </summary>
        public ushort LutVersion { get; set; }

        /// <summary>
        /// LUT file CRC
        /// </summary>
        public ushort LutFileCrc { get; set; }

        /// <summary>
        /// Number of lines in the order with the same Order Size (and other values in the comparer)
        /// </summary>
        public uint OrderCount { get; set; }

        /// <summary>
        /// Number of lines in the order with the same Order Size (and other values in the comparer) with an assigned meter
        /// </summary>
        public uint OrderAssignedCount { get; set; }
    }
}
