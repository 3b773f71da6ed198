/*
 * Decodes a variant code string by cutting it at the positions the mappings define and keeping,
 * for each cut, the one mapping whose Charcode matches it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jaltelio.Common.Logic.ProductionOrderCore.Syralio
{
    public static class SyralioParser
    {
        public static SyralioData Parse(RawSyralio rawSyralio, List<SyralioMap> syralioMaps)
        {
            var syralioData = new SyralioData();
            syralioData.KeyValues = new List<SyralioKeyValue>();
            foreach (var stellenLaenge in syralioMaps.GroupBy(g => new Tuple<int, int>(g.Stelle, g.Laenge)))
            {
                // Stelle is 1-based: Stelle 3 with Laenge 2 gives Substring(2, 2), which is the
                // third and fourth characters. A slice that runs past the end of the string throws
                // ArgumentOutOfRangeException.
                var offSetToSyralioString = stellenLaenge.Key.Item1-1;
                var len = stellenLaenge.Key.Item2;
                var actualChars = rawSyralio.SyralioString.Substring(offSetToSyralioString, len);

                var found = stellenLaenge.Where(c => c.Charcode == actualChars);
                // Zero matches and duplicate entries with the same Charcode both leave this
                // position out of the result.
                if (found.Count() != 1)
                    continue;
                var foundSyralioElement = found.First();

                syralioData.KeyValues.Add(new SyralioKeyValue
                {
                    Desc = foundSyralioElement.Bemerkung,
                    Key = foundSyralioElement.Schluessel,
                    Name = foundSyralioElement.Name,
                    Charcode = foundSyralioElement.Charcode,
                    Value = foundSyralioElement.Wert
                });
            }

            return syralioData;
        }
    }
}
