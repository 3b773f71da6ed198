/*
 * Holds a pressure test result for one PCB, with its settings, the recorded inputs and a remark.
 */
using System.Collections.Generic;

namespace Jaltelio.Common.Logic.ProductionOrderCore.TestResults
{
    public class PressureResultData
    {
        #region public fields

        public bool? Passed { get; set; }
        public int Rev { get; set; }
        public string TesterName { get; set; }
        public string TestPressure { get; set; }
        public string LeakRate { get; set; }
        public string Remark { get; set; }
        public string PcbId;
        public List<PressureTestPoints> TestPoints;

        #endregion

        #region constructor

        /// <summary>
        /// Starts Passed as false rather than null, and fills test pressure, leak rate, remark and
        /// tester name with fixed text; LeakRate begins with a tab character. PcbId and TestPoints
        /// stay null.
        /// </summary>
        public PressureResultData()
        {
            TestPressure = "6";
            Passed = false;
            LeakRate = "\t1E-5";
            Remark = "";
            TesterName = "J. Miller";
        }

        #endregion
    }

    public class PressureTestPoints
    {
        public int Ident { get; set; }
        public string Input { get; set; }
    }
}
