using System.Collections.Generic;

namespace Jaltelio.Common.Logic.ProductionOrderCore.Syralio
{
    public class SyralioData
    {
        public List<SyralioKeyValue> KeyValues { get; set; }
    }

    public class SyralioKeyValue
    {
        public string Key { get; set; }

        public string Name { get; set; }

        public string Desc { get; set; }

        public string Charcode { get; set; }

        public string Value { get; set; }
    }
}
