/*
 * One feature definition row from SYRALIO_Merkmale, filled column by column in
 * SyralioDbAdapter.GetSyralioMapping.
 */
using System;

namespace Jaltelio.Common.Logic.ProductionOrderCore.Syralio
{
    public class SyralioMap
    {
        public int Id { get; set; }
        public string Schluessel { get; set; }
        public string Basis { get; set; }
        public string Basislist { get; set; }
        public string Name { get; set; }
        public string Bezeichnung { get; set; }
        /// <summary>
        /// SyralioParser reads Laenge characters starting at this 1-based position. Entries that share
        /// both Stelle and Laenge compete with each other by Charcode.
        /// </summary>
        public int Stelle { get; set; }
        public int Laenge { get; set; }
        public string Charcode { get; set; }
        public string Wert { get; set; }
        public string Bemerkung { get; set; }
        public bool NachSap { get; set; }
        public string SapText { get; set; }
        public int SapReihenfolge { get; set; }
        public DateTimeOffset AnlageDatum { get; set; }
    }
}
