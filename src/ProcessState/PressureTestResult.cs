/*
 * Outcome of a pressure test, with an optional station number and free text.
 */
namespace Jaltelio.Common.Logic.ProductionOrderCore.ProcessState
{
    public class PressureTestResult
    {
        public bool Passed { get; set; }
        public int? StationId { get; set; }
        public string FreeText { get; set; }
    }
}
