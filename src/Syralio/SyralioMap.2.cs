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
