/*
 * Result of SyralioParser.Parse: one key-value entry for each decoded variant code position.
 */
using System.Collections.Generic;

namespace Jaltelio.Common.Logic.ProductionOrderCore.Syralio
{
    public class SyralioData
    {
        public List<SyralioKeyValue> KeyValues { get; set; }
    }
}
