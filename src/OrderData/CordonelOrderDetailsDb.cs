using System;

namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    [Serializable]
    public class CordonelOrderDetailsDb
    {
        public long AuftragNr;
        public long PositionNr;
        public long FertigungsauftragNr;
    }
}
