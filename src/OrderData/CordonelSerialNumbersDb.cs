using System;

namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    [Serializable]
    public class CordonelSerialNumbersDb
    {
        public bool IsSelected;
        public string CustomerSerialNumber { get; set; }
        public long SerialNumber { get; set; }
        public long PcbId { get; set; }
    }
}
