/*
 * Lists regions; this NA is separate from MeterSize.NA.
 */
namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    public enum Region { EMEA, NA, China }
}
