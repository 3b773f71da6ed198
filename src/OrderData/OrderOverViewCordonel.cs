namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    /// <summary>
    /// Data from OrderOverViewCordonel
    /// </summary>
    public class OrderOverViewCordonel
    {
        /// <summary>
        /// OrderNumber
        /// </summary>
        public int OrderNumber { get; set; }

        /// <summary>
        /// Count
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// AssignedPicking
        /// </summary>
        public int AssignedPicking { get; set; }

        /// <summary>
        /// PressureTested
        /// </summary>
        public int PressureTested { get; set; }

        /// <summary>
        /// HeliumTested
        /// </summary>
        public int HeliumTested { get; set; }

        /// <summary>
        /// Order done if EoL is completed
        /// </summary>
        public int EolCompleted { get; set; }

    }
}
