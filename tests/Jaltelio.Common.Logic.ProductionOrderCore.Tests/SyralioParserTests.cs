/*
 * Tests SyralioParser.Parse on a hand-built string and map list. Each rule cuts Laenge characters
 * starting at one-based position Stelle, and a position is kept only when exactly one rule's
 * Charcode equals the cut text.
 */
using System.Collections.Generic;
using Jaltelio.Common.Logic.ProductionOrderCore.Syralio;
using Xunit;

namespace Jaltelio.Common.Logic.ProductionOrderCore.Tests
{
    public class SyralioParserTests
    {
        /// <summary>
        /// Prefixing K, W and B to the name shows which map field ends up in which key-value field.
        /// </summary>
        private static SyralioMap Map(int stelle, int laenge, string charcode, string name) =>
            new SyralioMap { Stelle = stelle, Laenge = laenge, Charcode = charcode, Name = name, Schluessel = "K" + name, Wert = "W" + name, Bemerkung = "B" + name };

        [Fact]
        public void Parse_CutsOneBasedPositions_AndLeavesOutPositionsWithoutOneMatch()
        {
            var raw = new RawSyralio { SyralioString = "ABCDE" };
            var maps = new List<SyralioMap>
            {
                Map(2, 2, "BC", "Size"),      // chars 2-3
                Map(2, 2, "XX", "Other"),
                Map(1, 1, "Z", "NoMatch"),    // "A" matches nothing
                Map(4, 1, "D", "Twice"),      // two entries match "D"
                Map(4, 1, "D", "Twice2"),
                Map(5, 1, "E", "Last")
            };

            var data = SyralioParser.Parse(raw, maps);

            // Position 2 cuts "BC", which matches only Size. "A" matches no rule and "D" matches
            // two, so both positions drop out, and "E" gives Last.
            Assert.Equal(new[] { "Size", "Last" }, data.KeyValues.ConvertAll(k => k.Name));
            var size = data.KeyValues[0];
            // Schluessel becomes Key, Wert becomes Value and Bemerkung becomes Desc, while
            // Charcode is passed through unchanged.
            Assert.Equal(("KSize", "BC", "WSize", "BSize"), (size.Key, size.Charcode, size.Value, size.Desc));
        }
    }
}
