/*
 * Declares the value types found in board test results from the supplier: enums for attachment,
 * instrument, test type, result, unit and failure description, plus the UpperLimit union that
 * holds a limit as text, as an enum member or as an integer.
 */
namespace Jaltelio.Common.Logic.ProductionOrderCore.WelnelinTestResults
{
    public enum AttachmentFile { DatenGenesisMfgradiotest433MHzV324Bin, Empty };

    public enum TestInstrument { Empty, JLinkFlasher, KeyenceBarcoderReader, Multimeter, Pcb };

    /// <summary>
    /// Each implicit conversion sets exactly one field and leaves the others null, while a default
    /// struct has all three null, which the converter cannot write.
    /// </summary>
    public struct UpperLimit
    {
        public string AnythingArray;
        public DReferencePowerHigh1? Enum;
        public long? Integer;

        public static implicit operator UpperLimit(string AnythingArray) => new UpperLimit { AnythingArray = AnythingArray };
        public static implicit operator UpperLimit(DReferencePowerHigh1 Enum) => new UpperLimit { Enum = Enum };
        public static implicit operator UpperLimit(long Integer) => new UpperLimit { Integer = Integer };
    }

    public enum DReferencePowerHigh1 { Empty, The000999999999999979PowerDiff, The004PowerDiff, The031PowerDiff, The033PowerDiff, The034PowerDiff, The15, The182, The200, The2828 };

    public enum TestTypeMeasured { Empty, FlashFirmware, GetAnswerFromPcbDevice, QrCodeRead, ReadFromMeasuringDevice };

    public enum Result { Fail, Pass };

    public enum Units { Db, Empty, KHz, MA, Volt, ΜA };

    public enum FailDesc { CouldNotSetCwWithInternalPowerLevel, Empty, ErrorCheckCalculatePowerDifferenz };

}
