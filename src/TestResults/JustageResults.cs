using System;

namespace Jaltelio.Common.Logic.ProductionOrderCore.TestResults
{
    public class JustageResults
    {
        public string pcbId { get; set; }

        public double p1Target { get; set; }

        public ushort p1Value { get; set; }


        public double p2Target { get; set; }

        public ushort p2Value { get; set; }


        public double p3Target { get; set; }

        public ushort p3Value { get; set; }

        public DateTime dt { get; set; }

        public int? testrunNr { get; set; }
    }
}
