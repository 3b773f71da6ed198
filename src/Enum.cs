namespace Jaltelio.Common.Logic.ProductionOrderCore
{
    public enum OrderState
    {
        Created = 0,
        PressureTested,
        FullyAssembled,
        HydraulicPrepared,
        HydraulicTuned,
        HydraulicTestSuccessfully,
        FinalCheckSuccessfully
    };

    public enum ProgrammingSource
    {
        Syralio = 0,
        Csd,
        Order,
        ProgramInternal,
    }
}

namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    public enum MeterSize
    {
        DN40 = 0,
        DN50,
        DN65,
        DN80,
        DN100,
        DN125,
        DN150,
        DN200,
        DN250,
        DN300,
        US1_5,
        US2,
        US3,
        US4,
        US6,
        US8,
        US10,
        US12,
        DNMAX,
        NA,
    }

    public enum Region { EMEA = 0, NA, China };
}
