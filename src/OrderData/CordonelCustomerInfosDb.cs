using System;

namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    [Serializable]
    public class CordonelCustomerInfosDb
    {
        public bool IsSelected;

        public long CustomerNumber { get; set; }

        public string CustomerName { get; set; }

        public string CustomerLocation { get; set; }
    }
}
