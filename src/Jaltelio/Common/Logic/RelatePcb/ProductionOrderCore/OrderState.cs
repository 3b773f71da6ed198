/*
 * Integer stages a unit moves through, numbered upward from zero.
 */
namespace Jaltelio.Common.Logic.RelatePcb.ProductionOrderCore
{
    

    /// <summary>
    /// 标识状态
    /// </summary>
    public enum OrderState : int
    {
        Created = 0,
        /// <summary>
        /// Each later member adds one, so FinalCheckSuccessfully equals 6.
        /// </summary>
        PressureTested,
        FullyAssembled,
        HydraulicPrepared,
        HydraulicTuned,
        HydraulicTestSuccessfully,
        FinalCheckSuccessfully,
    }
}
