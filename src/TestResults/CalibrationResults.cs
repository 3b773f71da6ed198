using System;
using System.Collections.Generic;

namespace Jaltelio.Common.Logic.ProductionOrderCore.TestResults
{
    public class CalibrationResults
    {
        public int Id { get; set; }

        public string PcbId { get; set; }

        public ushort CalFactor1 { get; set; }

        public ushort CalFactor2 { get; set; }

        public ushort CalFactor3 { get; set; }

        public int ZeroOffset1 { get; set; }

        public int ZeroOffset2 { get; set; }

        public int ZeroOffset3 { get; set; }

        public byte FirstHitUpdatePeriod { get; set; }

        public byte FirstHitShift { get; set; }

        public byte FirstHitPercent1 { get; set; }

        public byte FirstHitPercent2 { get; set; }

        public byte FirstHitPercent3 { get; set; }

        public int ToFTempOffset1 { get; set; }

        public int ToFTempOffset2 { get; set; }

        public int ToFTempOffset3 { get; set; }

        public byte MeterSize { get; set; }

        public DateTime Date { get; set; }

        public bool Succeeded { get; set; }

        public static readonly List<string> CalibrationRegisterNames = new List<string>
        {
            "GENESISFLOW_CalFactor1",
            "GENESISFLOW_CalFactor2",
            "GENESISFLOW_CalFactor3",
            "GENESISFLOW_ZeroOffset1",
            "GENESISFLOW_ZeroOffset2",
            "GENESISFLOW_ZeroOffset3",
            "GENESISFLOW_FirstHitUpdatePeriod",
            "GENESISFLOW_FirstHitShift",
            "GENESISFLOW_FirstHitPercent1",
            "GENESISFLOW_FirstHitPercent2",
            "GENESISFLOW_FirstHitPercent3",
            "GENESISFLOW_ToFTempOffset1",
            "GENESISFLOW_ToFTempOffset2",
            "GENESISFLOW_ToFTempOffset3",
            "GENESISFLOW_MeterSize"
        };

        public static readonly List<string> CheckForDefaultsRegisterNames = new List<string>
        {
            "GENESISFLOW_CalFactor1",
            "GENESISFLOW_CalFactor2",
            "GENESISFLOW_CalFactor3",
        };
    }
}
