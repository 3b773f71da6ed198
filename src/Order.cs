/*
 * Declares the sources a meter's programming can come from and the states an order passes through;
 * neither enum sets explicit values, so members count from zero in declared order.
 */
namespace Jaltelio.Common.Logic.ProductionOrderCore
{
    public enum ProgrammingSource { Syralio, Csd, Order, ProgramInternal }
    public enum OrderState { Created, PressureTested, FullyAssembled, HydraulicPrepared, HydraulicTuned, HydraulicTestSuccessfully, FinalCheckSuccessfully }   

}
