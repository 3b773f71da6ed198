/*
 * Carries one configuration parameter value, both as text and as raw bytes, with its level,
 * validity flag and the ids of its source.
 */
namespace Jaltelio.Common.Logic.ProductionOrderCore.Csd
{
    public class CsdParameterResult
    {
        public int Lvl { get; set; }
        public bool IsValid { get; set; }
        public int SourceCsdId { get; set; }
        public int SourceProductId { get; set; }
        public int SourceGroupId { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public string ValueText { get; set; }
        public byte[] Value { get; set; }
    }
}
