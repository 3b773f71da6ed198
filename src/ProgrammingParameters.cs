/*
 * Pairs a register name with the bytes to write into it and the source of that value, which is
 * ProgrammingSource.Syralio when the caller gives none.
 */
namespace Jaltelio.Common.Logic.ProductionOrderCore
{
    public class ProgrammingParameters
    {
        public string RegisterName { get; }
        public byte[] RegisterValue { get; }
        public ProgrammingSource Source { get; set; }

        public ProgrammingParameters(string registerName, byte[] registerValue,
            ProgrammingSource programmingSource = ProgrammingSource.Syralio)
        {
            RegisterName = registerName;
            RegisterValue = registerValue;
            Source = programmingSource;
        }
    }
}
