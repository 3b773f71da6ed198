using System;
using System.Collections.Generic;
using System.Linq;

namespace Jaltelio.Common.Logic.ProductionOrderCore.Syralio
{
    public static class SyralioParser
    {
        public static SyralioData Parse(RawSyralio rawSyralio, List<SyralioMap> syralioMaps)
        {
            SyralioData result = new SyralioData
            {
                KeyValues = new List<SyralioKeyValue>()
            };
            
            var distSyralioMap = syralioMaps.GroupBy(g => new Tuple<int, int>(g.Stelle, g.Laenge));

            foreach (var distinctSyralioData in distSyralioMap)
            {
                var startIndex = distinctSyralioData.Key.Item1 - 1;

                var length = distinctSyralioData.Key.Item2;
                
                var actualChars = rawSyralio.SyralioString.Substring(startIndex, length);

                var possibleSyralioMap = distinctSyralioData.Where(c => c.Charcode == actualChars);

                if (possibleSyralioMap.Count() == 1)
                {
                    var possibleMapping = possibleSyralioMap.First();
                    
                    result.KeyValues.Add(new SyralioKeyValue
                    {
                        Desc = possibleMapping.Bemerkung,

                        Key = possibleMapping.Schluessel,

                        Name = possibleMapping.Name,

                        Charcode = possibleMapping.Charcode,

                        Value = possibleMapping.Wert
                    });
                }
                else
                {
                    continue;
                }
            }

            return result;
        }
    }
}
