/*
 * Holds the calibration values read for one PCB and the results of an adjustment run, together
 * with the register names that match the calibration properties.
 */
using System;
using System.Collections.Generic;

namespace Jaltelio.Common.Logic.ProductionOrderCore.TestResults
{
    /// <summary>
    /// Each value property has a register in CalibrationRegisterNames with the same suffix, listed
    /// in property order from CalFactor1 to MeterSize. Id, PcbId, Date and Succeeded have no
    /// register.
    /// </summary>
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

        /// <summary>
        /// Both lists are shared static instances. readonly fixes only the reference, so adding or
        /// removing names changes the list for every user.
        /// </summary>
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

        /// <summary>
        /// A subset of CalibrationRegisterNames holding only the three CalFactor registers.
        /// </summary>
        public static readonly List<string> CheckForDefaultsRegisterNames = new List<string>
        {
            "GENESISFLOW_CalFactor1",
            "GENESISFLOW_CalFactor2",
            "GENESISFLOW_CalFactor3"
        };
    }

    /// <summary>
    /// Holds three points, each a double target with a ushort value. testrunNr is nullable, so a
    /// result can exist without a run number.
    /// </summary>
    public class JustageResults
    {
        public string pcbId { get; set; }
        public double p1Target { get; set; }
        public ushort p1Value { get; set; }
        public double p2Target { get; set; }
        public ushort p2Value { get; set; }
        public double p3Target { get; set; }
        public ushort p3Value { get; set; }
        public DateTime dt { get; set; }
        public int? testrunNr { get; set; }
    }
}
