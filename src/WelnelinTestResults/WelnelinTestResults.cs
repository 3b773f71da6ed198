using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Jaltelio.Common.Logic.ProductionOrderCore.WelnelinTestResults {
    public enum AttachmentFile { DatenGenesisMfgradiotest433MHzV324Bin = 0, Empty };

    public enum DReferencePowerHigh1
    {
        Empty = 0,
        The000999999999999979PowerDiff,
        The004PowerDiff,
        The031PowerDiff,
        The033PowerDiff,
        The034PowerDiff,
        The15,
        The182,
        The200,
        The2828
    };

    public enum FailDesc { CouldNotSetCwWithInternalPowerLevel = 0, Empty, ErrorCheckCalculatePowerDifferenz };

    public enum Result { Fail = 0, Pass };

    public enum TestInstrument { Empty = 0, JLinkFlasher, KeyenceBarcoderReader, Multimeter, Pcb };

    public enum TestTypeMeasured { Empty = 0, FlashFirmware, GetAnswerFromPcbDevice, QrCodeRead, ReadFromMeasuringDevice };

    public enum Units { Db = 0, Empty, KHz, MA, Volt, ΜA };

    internal class UpperLimitConverter : JsonConverter
    {
        public override bool CanConvert(Type t) => t == typeof(UpperLimit) || t == typeof(UpperLimit?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            switch (reader.TokenType)
            {
                case JsonToken.String:
                case JsonToken.Date:
                    var stringValue = serializer.Deserialize<string>(reader);
                    switch (stringValue)
                    {
                        case "":
                            return new UpperLimit { Enum = DReferencePowerHigh1.Empty };
                        case "-0.31 PowerDiff":
                            return new UpperLimit { Enum = DReferencePowerHigh1.The031PowerDiff };
                        case "-0.33 PowerDiff":
                            return new UpperLimit { Enum = DReferencePowerHigh1.The033PowerDiff };
                        case "-0.34 PowerDiff":
                            return new UpperLimit { Enum = DReferencePowerHigh1.The034PowerDiff };
                        case "0.00999999999999979 PowerDiff":
                            return new UpperLimit { Enum = DReferencePowerHigh1.The000999999999999979PowerDiff };
                        case "0.04 PowerDiff":
                            return new UpperLimit { Enum = DReferencePowerHigh1.The004PowerDiff };
                        case "1.5":
                            return new UpperLimit { Enum = DReferencePowerHigh1.The15 };
                        case "1.82":
                            return new UpperLimit { Enum = DReferencePowerHigh1.The182 };
                        case "2,828":
                            return new UpperLimit { Enum = DReferencePowerHigh1.The2828 };
                        case "20.0":
                            return new UpperLimit { Enum = DReferencePowerHigh1.The200 };
                    }
                    return new UpperLimit { Enum = DReferencePowerHigh1.Empty };
            }
            throw new Exception("Cannot unmarshal type UpperLimit");
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            var value = (UpperLimit)untypedValue;
            if (value.Enum != null)
            {
                switch (value.Enum)
                {
                    case DReferencePowerHigh1.Empty:
                        serializer.Serialize(writer, "");
                        return;
                    case DReferencePowerHigh1.The031PowerDiff:
                        serializer.Serialize(writer, "-0.31 PowerDiff");
                        return;
                    case DReferencePowerHigh1.The033PowerDiff:
                        serializer.Serialize(writer, "-0.33 PowerDiff");
                        return;
                    case DReferencePowerHigh1.The034PowerDiff:
                        serializer.Serialize(writer, "-0.34 PowerDiff");
                        return;
                    case DReferencePowerHigh1.The000999999999999979PowerDiff:
                        serializer.Serialize(writer, "0.00999999999999979 PowerDiff");
                        return;
                    case DReferencePowerHigh1.The004PowerDiff:
                        serializer.Serialize(writer, "0.04 PowerDiff");
                        return;
                    case DReferencePowerHigh1.The15:
                        serializer.Serialize(writer, "1.5");
                        return;
                    case DReferencePowerHigh1.The182:
                        serializer.Serialize(writer, "1.82");
                        return;
                    case DReferencePowerHigh1.The2828:
                        serializer.Serialize(writer, "2,828");
                        return;
                    case DReferencePowerHigh1.The200:
                        serializer.Serialize(writer, "20.0");
                        return;
                }
            }
            if (value.Integer != null)
            {
                serializer.Serialize(writer, value.Integer.Value.ToString());
                return;
            }
            throw new Exception("Cannot marshal type UpperLimit");
        }

        public static readonly UpperLimitConverter Singleton = new UpperLimitConverter();
    }

    internal class DReferencePowerHigh1Converter : JsonConverter
    {
        public override bool CanConvert(Type t) => t == typeof(DReferencePowerHigh1) || t == typeof(DReferencePowerHigh1?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            var value = serializer.Deserialize<string>(reader);
            switch (value)
            {
                case "":
                    return DReferencePowerHigh1.Empty;
                case "-0.31 PowerDiff":
                    return DReferencePowerHigh1.The031PowerDiff;
                case "-0.33 PowerDiff":
                    return DReferencePowerHigh1.The033PowerDiff;
                case "-0.34 PowerDiff":
                    return DReferencePowerHigh1.The034PowerDiff;
                case "0.00999999999999979 PowerDiff":
                    return DReferencePowerHigh1.The000999999999999979PowerDiff;
                case "0.04 PowerDiff":
                    return DReferencePowerHigh1.The004PowerDiff;
                case "1.5":
                    return DReferencePowerHigh1.The15;
                case "1.82":
                    return DReferencePowerHigh1.The182;
                case "2,828":
                    return DReferencePowerHigh1.The2828;
                case "20.0":
                    return DReferencePowerHigh1.The200;
            }
            return DReferencePowerHigh1.Empty;
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            var value = (DReferencePowerHigh1)untypedValue;
            switch (value)
            {
                case DReferencePowerHigh1.Empty:
                    serializer.Serialize(writer, "");
                    return;
                case DReferencePowerHigh1.The031PowerDiff:
                    serializer.Serialize(writer, "-0.31 PowerDiff");
                    return;
                case DReferencePowerHigh1.The033PowerDiff:
                    serializer.Serialize(writer, "-0.33 PowerDiff");
                    return;
                case DReferencePowerHigh1.The034PowerDiff:
                    serializer.Serialize(writer, "-0.34 PowerDiff");
                    return;
                case DReferencePowerHigh1.The000999999999999979PowerDiff:
                    serializer.Serialize(writer, "0.00999999999999979 PowerDiff");
                    return;
                case DReferencePowerHigh1.The004PowerDiff:
                    serializer.Serialize(writer, "0.04 PowerDiff");
                    return;
                case DReferencePowerHigh1.The15:
                    serializer.Serialize(writer, "1.5");
                    return;
                case DReferencePowerHigh1.The182:
                    serializer.Serialize(writer, "1.82");
                    return;
                case DReferencePowerHigh1.The2828:
                    serializer.Serialize(writer, "2,828");
                    return;
                case DReferencePowerHigh1.The200:
                    serializer.Serialize(writer, "20.0");
                    return;
            }
            throw new Exception("Cannot marshal type DReferencePowerHigh1");
        }

        public static readonly DReferencePowerHigh1Converter Singleton = new DReferencePowerHigh1Converter();
    }
}
