using System;

namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    /// <summary>
    /// Business wrapper around Production Order
    /// </summary>
    public class OrderOverViewCordonelWithPicking
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public OrderOverViewCordonelWithPicking()
        {
        }

        /// <summary>
        ///  OC data
        /// </summary>
        public OrderOverViewCordonel OrderOverViewCordonel { get; set; }

        /// <summary>
        ///  Picking compare
        /// </summary>
        public PickingCompareItem PickingCompareItem { get; set; }

        /// <summary>
        /// Welnelin Production Date 
        /// </summary>
        public DateTime WelnelinProductionDate { get; set; }

    }
}
