/*
 * One decoded feature copied from a matching SyralioMap, with Schluessel as Key, Bemerkung as Desc
 * and Wert as Value.
 */
namespace Jaltelio.Common.Logic.ProductionOrderCore.Syralio
{
    public class SyralioKeyValue
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
        public string Charcode { get; set; }
        public string Value { get; set; }
    }
}
