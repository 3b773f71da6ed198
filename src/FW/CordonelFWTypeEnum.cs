/*
 * Lists firmware type names, numbered from zero in declared order.
 */
namespace Jaltelio.Common.Logic.ProductionOrderCore.FW
{
    public enum CordonelFWTypeEnum
    {
        EMEA_433,
        EMEA_868,
        NA,
        EMEA
    }
}
