/*
 * Lists meter sizes; DNMAX and NA follow the size members at the end.
 */
namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    public enum MeterSize { DN40, DN50, DN65, DN80, DN100, DN125, DN150, DN200, DN250, DN300, US1_5, US2, US3, US4, US6, US8, US10, US12, DNMAX, NA}
}
