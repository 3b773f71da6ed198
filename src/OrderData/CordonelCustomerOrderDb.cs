using System;

namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    [Serializable]
    public class CordonelCustomerOrderDb
    {
        public long CustomerOrderNumber { get; set; }

        public long CustomerOrderPos { get; set; }

        public long Quantity { get; set; }

        public string CatalogNumber { get; set; }

        public long Diameter { get; set; }

        public long? Length { get; set; }

        public string CordonelMeterSizeCode { get; set; }

        public string CordonelMeterSizeName { get; set; }

        public long CordonelMeterSizeId { get; set; }
    }
}
