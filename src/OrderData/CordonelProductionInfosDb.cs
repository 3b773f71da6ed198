namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    public class CordonelProductionInfosDb
    {
        public bool IsSelected;
        public bool IsApproved;
        public bool IsRemoved;
        public string ReasonForUpdateDenial;

        public string PcbId;
        public string CustomerSerialNumber;
        public string AlrenoSerialNumber;
        public string RequiredReleaseNameVersion;
        public string InstalledReleaseNameVersion;
        public int? InstalledFwVersion;
        public string CoreRevision;
        public string Metrology;
        public string RadioFrequency;
        public string Region;
        public bool MetrologyIsUpdateable;

        public long CustomerOrderNumber;
        public long CustomerOrderPos;
        public string CatalogNumber;
        public string Diameter;
        public string Length;

        public bool RegisterRecoveryRequired;
    }
}
