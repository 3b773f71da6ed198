/*
 * Converts board test limit values between JSON text and the DReferencePowerHigh1 enum, either as
 * a bare enum or wrapped in the UpperLimit struct. Both converters use the same fixed table of
 * exact strings in both directions, so a listed member that is written out reads back as the same
 * member; an UpperLimit's Integer is written and read as a JSON number. Reading is lenient: unknown
 * text becomes Empty rather than an error. Writing is strict:
 * a value outside the table, or an UpperLimit with neither Enum nor Integer set, throws. Each
 * converter exposes one shared instance to register with serializer settings.
 */
using Newtonsoft.Json;
using System;

namespace Jaltelio.Common.Logic.ProductionOrderCore.WelnelinTestResults
{
    internal class UpperLimitConverter : JsonConverter
    {
        /// <summary>
        /// Matches both the struct and its nullable form, so the same converter is picked for
        /// optional limit properties.
        /// </summary>
        public override bool CanConvert(Type t) => t == typeof(UpperLimit) || t == typeof(UpperLimit?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            string value;
            // Only Integer, Date and String tokens are handled; any other token, including Null,
            // skips the switch and reaches the exception below.
            switch (reader.TokenType)
            {
                case JsonToken.Integer:
                    var integerValue = serializer.Deserialize<long>(reader);
                    return new UpperLimit { Integer = integerValue };
                case JsonToken.Date:
                case JsonToken.String:
                    // A Date token is also read through the serializer as a string and then
                    // matched against the same text table as a plain string.
                    value = serializer.Deserialize<string>(reader);

                    // Matching is exact and case-sensitive on the whole text, including the
                    // trailing " PowerDiff" and the comma in "2,828"; for example "20" does not
                    // match "20.0" and so becomes Empty.
                    switch (value)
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

                        default:
                            // Returning empty if reading a string fails instead of throwing exception
                            return new UpperLimit { Enum = DReferencePowerHigh1.Empty };
                    }
            }

            throw new Exception("Cannot unmarshal type UpperLimit");
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            var value = (UpperLimit)untypedValue;
            // Enum takes precedence, so Integer is ignored whenever Enum holds a declared member;
            // an Enum holding an undeclared value matches no case and falls through to the Integer
            // check.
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
                // The number is written as a JSON number, which ReadJson above reads back into
                // Integer.
                serializer.Serialize(writer, value.Integer.Value);
                return;
            }
            // AnythingArray is never consulted, so a struct set only through the string
            // conversion, or a default struct, ends here.
            throw new Exception("Cannot marshal type UpperLimit");
        }

        /// <summary>
        /// The converter keeps no instance state, so this one instance can be shared across
        /// serializers.
        /// </summary>
        public static readonly UpperLimitConverter Singleton = new UpperLimitConverter();
    }

    internal class DReferencePowerHigh1Converter : JsonConverter
    {
        public override bool CanConvert(Type t) => t == typeof(DReferencePowerHigh1) || t == typeof(DReferencePowerHigh1?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            // Unlike the UpperLimit reader, a Null token is accepted and yields null, which suits
            // DReferencePowerHigh1? properties.
            if (reader.TokenType == JsonToken.Null) return null;
            // Any other token is read as a string; text outside the table, such as "1.50", falls
            // to Empty.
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
                default:
                    return DReferencePowerHigh1.Empty;
            }
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            // A null value, as from an empty nullable property, is written as JSON null.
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
            // Reached only for an integer cast to the enum that is not a declared member, for
            // example (DReferencePowerHigh1)42.
            throw new Exception("Cannot marshal type DReferencePowerHigh1");
        }

        /// <summary>
        /// One shared instance for registering this converter with serializer settings.
        /// </summary>
        public static readonly DReferencePowerHigh1Converter Singleton = new DReferencePowerHigh1Converter();
    }
}
