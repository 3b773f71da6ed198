using System.Collections.Generic;

namespace Jaltelio.Common.Logic.ProductionOrderCore.TestResults
{
    public class PressureResultData
    {
        public int Rev { get; set; } = 0;

        public bool? Passed { get; set; } = false;

        public string TesterName { get; set; } = "M. Muster";

        public string TestPressure { get; set; } = "6";

        public string LeakRate { get; set; } = "\t1E-5";

        public string Remark { get; set; } = "";

        public string PcbId;

        public List<PressureTestPoints> TestPoints;
    }

    public class PressureTestPoints
    {
        public int Ident { get; set; }

        public string Input { get; set; }

    }
}
