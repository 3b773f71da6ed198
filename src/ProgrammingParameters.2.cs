namespace Jaltelio.Common.Logic.ProductionOrderCore
{
    public class ProgrammingParameters
    {
        public ProgrammingParameters(string registerName, byte[] registerValue, ProgrammingSource programmingSource = ProgrammingSource.Syralio)
        {
            RegisterName = registerName;
            RegisterValue = registerValue;
            Source = programmingSource;
        }

        public string RegisterName { get; }

        public byte[] RegisterValue { get; }

        public ProgrammingSource Source { get; set; }
    }
}
