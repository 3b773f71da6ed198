using System;

namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    [Serializable]
    public class CordonelMappingDb
    {
        public string PcbId { get; set; }

        public long? CordonelAssignedPicking_FertigungsAuftragsNr { get; set; }

        public long? CordonelPressureTest_FertigungsAuftragsNr { get; set; }

        public long? MapPcbIdToSerialNumber_SerialNumber { get; set; }

    }
}
