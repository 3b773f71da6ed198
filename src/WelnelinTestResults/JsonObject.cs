/*
 * Maps one flat JSON test record onto plain string properties using Newtonsoft.Json, so that
 * reading the JSON fills the properties whose keys it finds and writing an instance emits the same
 * keys. Keys containing spaces are bound through JsonProperty attributes, and properties without
 * an attribute use their own name as the key. The record has header fields, single measurement
 * groups (a value with units and limits, some with a reference), detailed groups for loop 1 and
 * loop 2, and a block of thirteen keys repeated for loops 1 to 23. No member parses, converts or
 * checks anything, so every value goes in and comes out as text.
 */
using Newtonsoft.Json;

namespace Jaltelio.Common.Logic.ProductionOrderCore.WelnelinTestResults
{
    /// <summary>
    /// There is no explicit constructor, so the serializer uses the implicit parameterless one and
    /// then sets only the properties whose keys appear in the record. Any key missing from the JSON
    /// therefore leaves its property null, not empty, and every reader of this class has to allow
    /// for null. There are no methods, so nothing here checks whether fields are present,
    /// consistent with each other or in a usable format.
    /// </summary>
    public class JsonObject
    {
        /// <summary>
        /// With no JsonProperty attribute, the JSON key is the property name "GUIDKey". On reading,
        /// Newtonsoft.Json tries an exact match first and then a case-insensitive one, so "guidkey"
        /// would also bind. Under default settings the name is written exactly as spelled here, so
        /// renaming this property changes the key that is both expected and produced.
        /// </summary>
        public string GUIDKey { get; set; }
        /// <summary>
        /// TestPlace through TestResult follow the same unattributed rule, so each key is the
        /// property name. Renaming any of these properties is therefore a change to the JSON
        /// format, not just to the code.
        /// </summary>
        public string TestPlace { get; set; }
        public string MaterialNumber { get; set; }
        public string PanelBarcode { get; set; }
        public string ProductionInfo { get; set; }
        /// <summary>
        /// This is kept as a string rather than a DateTime, so the text from the record is stored
        /// as received and this class applies no format or time zone. A caller that needs a point
        /// in time must parse the text with whatever format the producer used.
        /// </summary>
        public string StartDT { get; set; }
        /// <summary>
        /// This is also plain text. A value such as "12.5" stays a string, and any arithmetic or
        /// comparison on durations needs parsing with an explicit culture, because nothing here
        /// fixes the decimal separator.
        /// </summary>
        public string TestDuration { get; set; }
        /// <summary>
        /// This overall result is independent free text, and no member ties it to the per-loop
        /// ResultCalibration or ResultRFRemeasure values. Code that needs them to agree has to
        /// compare them itself.
        /// </summary>
        public string TestResult { get; set; }
        /// <summary>
        /// The attribute replaces the C# name as the key. For example, {"Read Barcode":"OK"} sets
        /// ReadBarcode to "OK", while a key spelled "ReadBarcode" does not bind here, because once
        /// a name is given the serializer matches only that name, apart from case on reading.
        /// </summary>
        [JsonProperty("Read Barcode")]
        public string ReadBarcode { get; set; }
        /// <summary>
        /// The same rule applies here: the space inside "Flash Firmware" is part of the key. Case
        /// differences are tolerated only when reading, and with default settings the output uses
        /// the attribute spelling exactly.
        /// </summary>
        [JsonProperty("Flash Firmware")]
        public string FlashFirmware { get; set; }
        /// <summary>
        /// Only the string is held. This class performs no file access, so whether the value names
        /// anything that exists is left to the code that uses it.
        /// </summary>
        public string AttachmentFile { get; set; }
        /// <summary>
        /// This is the first loop-1 calibration step. The key keeps its spaces, upper-case words
        /// and the "Loop_1" suffix, while the property name strips all of those, so neither form
        /// can be produced from the other by a simple rule. To change the JSON key, edit the
        /// attribute; renaming the property alone leaves the key as it was.
        /// </summary>
        [JsonProperty("RFCalibration PCB SET FRQ OFFSET 0 Loop_1")]
        public string RFCalibrationPCBSETFRQOFFSET0Loop1 { get; set; }
        /// <summary>
        /// This is the reference antenna-matching value for loop 1. Its calculated counterpart
        /// comes later, after the power level group, so the two values of one loop are not adjacent
        /// and must be paired by name.
        /// </summary>
        [JsonProperty("RFCalibration PCB Set Antenna Matching Reference Loop_1")]
        public string RFCalibrationPCBSetAntennaMatchingReferenceLoop1 { get; set; }
        /// <summary>
        /// The power level is stored exactly as sent, so "-3.5" and "-3,5" are both accepted as
        /// different strings. Nothing here records which number format the producer meant.
        /// </summary>
        [JsonProperty("RFCalibration PCB Send CW PowerLevel Loop_1")]
        public string RFCalibrationPCBSendCWPowerLevelLoop1 { get; set; }
        /// <summary>
        /// The key ends with a space after "LVCC". The serializer's fallback match ignores case but
        /// not whitespace, so a record whose key lacks that trailing space would leave this
        /// property null. The attribute text must match the producer character for character, apart
        /// from case.
        /// </summary>
        [JsonProperty("RFCalibration Measure LVCC ")]
        public string RFCalibrationMeasureLVCC { get; set; }
        /// <summary>
        /// The units and both limits that follow belong with the LVCC value above, but the class
        /// does not link them. A range check must parse all three strings first: compared as text,
        /// "10" sorts before "9" ordinally, so a value of "9" against an upper limit of "10" would
        /// look out of range.
        /// </summary>
        [JsonProperty("LVCC Units")]
        public string LVCCUnits { get; set; }
        [JsonProperty("LVCC LowerLimit")]
        public string LVCCLowerLimit { get; set; }
        [JsonProperty("LVCC UpperLimit")]
        public string LVCCUpperLimit { get; set; }
        /// <summary>
        /// The TCXO group repeats the value, units, lower and upper pattern under its own keys.
        /// Nothing prevents a caller from pairing, say, TCXOUnits with the RFVCC value, so each
        /// group's fields must be read together by name.
        /// </summary>
        [JsonProperty("RFCalibration Measure TCXO")]
        public string RFCalibrationMeasureTCXO { get; set; }
        [JsonProperty("TCXO Units")]
        public string TCXOUnits { get; set; }
        [JsonProperty("TCXO LowerLimit")]
        public string TCXOLowerLimit { get; set; }
        [JsonProperty("TCXO UpperLimit")]
        public string TCXOUpperLimit { get; set; }
        /// <summary>
        /// This group has the same four-field shape. An empty string and null mean different things
        /// here: a key present with "" sets "", while an absent key leaves null. Code that tests
        /// only for null will pass an empty limit straight into parsing.
        /// </summary>
        [JsonProperty("RFCalibration Measure RFVCC")]
        public string RFCalibrationMeasureRFVCC { get; set; }
        [JsonProperty("RFVCC Units")]
        public string RFVCCUnits { get; set; }
        [JsonProperty("RFVCC LowerLimit")]
        public string RFVCCLowerLimit { get; set; }
        [JsonProperty("RFVCC UpperLimit")]
        public string RFVCCUpperLimit { get; set; }
        /// <summary>
        /// Loop-specific groups start here. Keys end in " Loop_1" and property names in "Loop1", so
        /// code that builds keys from a loop number must use the underscore form; loop 1 gives
        /// "Freq Diff Units Loop_1".
        /// </summary>
        [JsonProperty("RFCalibration Calculate Freq Differenz Loop_1")]
        public string RFCalibrationCalculateFreqDifferenzLoop1 { get; set; }
        [JsonProperty("Freq Diff Units Loop_1")]
        public string FreqDiffUnitsLoop1 { get; set; }
        [JsonProperty("Freq Diff LowerLimit Loop_1")]
        public string FreqDiffLowerLimitLoop1 { get; set; }
        [JsonProperty("Freq Diff UpperLimit Loop_1")]
        public string FreqDiffUpperLimitLoop1 { get; set; }
        /// <summary>
        /// This "Send Set Frq Offset" key is separate from the "SET FRQ OFFSET 0" key at the start
        /// of the loop. They differ in wording as well as case, so even the case-insensitive
        /// fallback binds them to different properties.
        /// </summary>
        [JsonProperty("RFCalibration PCB Send Set Frq Offset Loop_1")]
        public string RFCalibrationPCBSendSetFrqOffsetLoop1 { get; set; }
        /// <summary>
        /// The current difference group carries a Reference field in addition to units and limits,
        /// making five fields including the value. The power difference group below also has five,
        /// while the frequency difference group above has four.
        /// </summary>
        [JsonProperty("RFCalibration Calculate Current Differenz Loop_1")]
        public string RFCalibrationCalculateCurrentDifferenzLoop1 { get; set; }
        [JsonProperty("Current Diff Reference Loop_1")]
        public string CurrentDiffReferenceLoop1 { get; set; }
        [JsonProperty("Current Diff Units Loop_1")]
        public string CurrentDiffUnitsLoop1 { get; set; }
        [JsonProperty("Current Diff LowerLimit Loop_1")]
        public string CurrentDiffLowerLimitLoop1 { get; set; }
        [JsonProperty("Current Diff UpperLimit Loop_1")]
        public string CurrentDiffUpperLimitLoop1 { get; set; }
        [JsonProperty("RFCalibration Calculate Power Differenz Loop_1")]
        public string RFCalibrationCalculatePowerDifferenzLoop1 { get; set; }
        [JsonProperty("Power Diff Reference Loop_1")]
        public string PowerDiffReferenceLoop1 { get; set; }
        [JsonProperty("Power Diff Units Loop_1")]
        public string PowerDiffUnitsLoop1 { get; set; }
        [JsonProperty("Power Diff LowerLimit Loop_1")]
        public string PowerDiffLowerLimitLoop1 { get; set; }
        [JsonProperty("Power Diff UpperLimit Loop_1")]
        public string PowerDiffUpperLimitLoop1 { get; set; }
        /// <summary>
        /// The power level group has no Reference field, unlike the two difference groups before
        /// it. Code that walks groups using a fixed list of field names must treat it as a
        /// four-field group.
        /// </summary>
        [JsonProperty("RFCalibration Calculate Power Level Loop_1")]
        public string RFCalibrationCalculatePowerLevelLoop1 { get; set; }
        [JsonProperty("Power Level Units Loop_1")]
        public string PowerLevelUnitsLoop1 { get; set; }
        [JsonProperty("Power Level LowerLimit Loop_1")]
        public string PowerLevelLowerLimitLoop1 { get; set; }
        [JsonProperty("Power Level UpperLimit Loop_1")]
        public string PowerLevelUpperLimitLoop1 { get; set; }
        /// <summary>
        /// This calculated antenna-matching value ends the loop-1 calibration steps. Its partner is
        /// the reference value near the top of the loop, and comparing the two again requires
        /// parsing both strings.
        /// </summary>
        [JsonProperty("RFCalibration PCB Set Antenna Matching Calculated Loop_1")]
        public string RFCalibrationPCBSetAntennaMatchingCalculatedLoop1 { get; set; }
        /// <summary>
        /// Remeasure values start with "RFReMeasure", and their groups use field keys starting with
        /// "Calculate", such as "Calculate Freq Diff Units Loop_1". These differ from the
        /// calibration keys, such as "Freq Diff Units Loop_1", so calibration and remeasure units
        /// live in separate properties and never overwrite each other.
        /// </summary>
        [JsonProperty("RFReMeasure Calculate Freq Differenz Loop_1")]
        public string RFReMeasureCalculateFreqDifferenzLoop1 { get; set; }
        [JsonProperty("Calculate Freq Diff Units Loop_1")]
        public string CalculateFreqDiffUnitsLoop1 { get; set; }
        [JsonProperty("Calculate Freq Diff LowerLimit Loop_1")]
        public string CalculateFreqDiffLowerLimitLoop1 { get; set; }
        [JsonProperty("Calculate Freq Diff UpperLimit Loop_1")]
        public string CalculateFreqDiffUpperLimitLoop1 { get; set; }
        [JsonProperty("RFReMeasure Calculate Current Differenz Loop_1")]
        public string RFReMeasureCalculateCurrentDifferenzLoop1 { get; set; }
        [JsonProperty("Calculate Current Diff Reference Loop_1")]
        public string CalculateCurrentDiffReferenceLoop1 { get; set; }
        [JsonProperty("Calculate Current Diff Units Loop_1")]
        public string CalculateCurrentDiffUnitsLoop1 { get; set; }
        [JsonProperty("Calculate Current Diff LowerLimit Loop_1")]
        public string CalculateCurrentDiffLowerLimitLoop1 { get; set; }
        [JsonProperty("Calculate Current Diff UpperLimit Loop_1")]
        public string CalculateCurrentDiffUpperLimitLoop1 { get; set; }
        [JsonProperty("RFReMeasure Calculate Power Differenz Loop_1")]
        public string RFReMeasureCalculatePowerDifferenzLoop1 { get; set; }
        [JsonProperty("Calculate Power Diff Reference Loop_1")]
        public string CalculatePowerDiffReferenceLoop1 { get; set; }
        [JsonProperty("Calculate Power Diff Units Loop_1")]
        public string CalculatePowerDiffUnitsLoop1 { get; set; }
        [JsonProperty("Calculate Power Diff LowerLimit Loop_1")]
        public string CalculatePowerDiffLowerLimitLoop1 { get; set; }
        [JsonProperty("Calculate Power Diff UpperLimit Loop_1")]
        public string CalculatePowerDiffUpperLimitLoop1 { get; set; }
        /// <summary>
        /// The receive values appear once and carry no loop suffix, so their keys stay the same
        /// however many loop blocks a record fills.
        /// </summary>
        [JsonProperty("RFReceiveBER PCB Receive NumTelegrams")]
        public string RFReceiveBERPCBReceiveNumTelegrams { get; set; }
        [JsonProperty("Receive NumTel Units")]
        public string ReceiveNumTelUnits { get; set; }
        [JsonProperty("Receive NumTel LowerLimit")]
        public string ReceiveNumTelLowerLimit { get; set; }
        [JsonProperty("Receive NumTel UpperLimit")]
        public string ReceiveNumTelUpperLimit { get; set; }
        /// <summary>
        /// The value key spells "LevelSumme", while the three field keys after it spell "LevelSum".
        /// Each spelling is matched exactly apart from case, so neither may be changed without
        /// changing which JSON key binds.
        /// </summary>
        [JsonProperty("RFReceiveBER PCB RSSI LevelSumme")]
        public string RFReceiveBERPCBRSSILevelSumme { get; set; }
        [JsonProperty("RSSI LevelSum Units")]
        public string RSSILevelSumUnits { get; set; }
        [JsonProperty("RSSI LevelSum LowerLimit")]
        public string RSSILevelSumLowerLimit { get; set; }
        [JsonProperty("RSSI LevelSum UpperLimit")]
        public string RSSILevelSumUpperLimit { get; set; }
        /// <summary>
        /// The loop-2 detail properties use the same keys as loop 1 with "Loop_2" as the suffix,
        /// and they begin at the antenna-matching reference step. No property here takes a loop-2
        /// "SET FRQ OFFSET 0" key, so under default MissingMemberHandling such a key is skipped
        /// without an error.
        /// </summary>
        [JsonProperty("RFCalibration PCB Set Antenna Matching Reference Loop_2")]
        public string RFCalibrationPCBSetAntennaMatchingReferenceLoop2 { get; set; }
        [JsonProperty("RFCalibration PCB Send CW PowerLevel Loop_2")]
        public string RFCalibrationPCBSendCWPowerLevelLoop2 { get; set; }
        [JsonProperty("RFCalibration Calculate Freq Differenz Loop_2")]
        public string RFCalibrationCalculateFreqDifferenzLoop2 { get; set; }
        [JsonProperty("Freq Diff Units Loop_2")]
        public string FreqDiffUnitsLoop2 { get; set; }
        [JsonProperty("Freq Diff LowerLimit Loop_2")]
        public string FreqDiffLowerLimitLoop2 { get; set; }
        [JsonProperty("Freq Diff UpperLimit Loop_2")]
        public string FreqDiffUpperLimitLoop2 { get; set; }
        [JsonProperty("RFCalibration PCB Send Set Frq Offset Loop_2")]
        public string RFCalibrationPCBSendSetFrqOffsetLoop2 { get; set; }
        [JsonProperty("RFCalibration Calculate Current Differenz Loop_2")]
        public string RFCalibrationCalculateCurrentDifferenzLoop2 { get; set; }
        [JsonProperty("Current Diff Reference Loop_2")]
        public string CurrentDiffReferenceLoop2 { get; set; }
        [JsonProperty("Current Diff Units Loop_2")]
        public string CurrentDiffUnitsLoop2 { get; set; }
        [JsonProperty("Current Diff LowerLimit Loop_2")]
        public string CurrentDiffLowerLimitLoop2 { get; set; }
        [JsonProperty("Current Diff UpperLimit Loop_2")]
        public string CurrentDiffUpperLimitLoop2 { get; set; }
        [JsonProperty("RFCalibration Calculate Power Differenz Loop_2")]
        public string RFCalibrationCalculatePowerDifferenzLoop2 { get; set; }
        [JsonProperty("Power Diff Reference Loop_2")]
        public string PowerDiffReferenceLoop2 { get; set; }
        [JsonProperty("Power Diff Units Loop_2")]
        public string PowerDiffUnitsLoop2 { get; set; }
        [JsonProperty("Power Diff LowerLimit Loop_2")]
        public string PowerDiffLowerLimitLoop2 { get; set; }
        [JsonProperty("Power Diff UpperLimit Loop_2")]
        public string PowerDiffUpperLimitLoop2 { get; set; }
        [JsonProperty("RFCalibration Calculate Power Level Loop_2")]
        public string RFCalibrationCalculatePowerLevelLoop2 { get; set; }
        [JsonProperty("Power Level Units Loop_2")]
        public string PowerLevelUnitsLoop2 { get; set; }
        [JsonProperty("Power Level LowerLimit Loop_2")]
        public string PowerLevelLowerLimitLoop2 { get; set; }
        [JsonProperty("Power Level UpperLimit Loop_2")]
        public string PowerLevelUpperLimitLoop2 { get; set; }
        /// <summary>
        /// After this calculated antenna-matching value, the loop-2 remeasure properties go
        /// straight to current difference and then power difference. No property receives a loop-2
        /// remeasure frequency difference.
        /// </summary>
        [JsonProperty("RFCalibration PCB Set Antenna Matching Calculated Loop_2")]
        public string RFCalibrationPCBSetAntennaMatchingCalculatedLoop2 { get; set; }
        [JsonProperty("RFReMeasure Calculate Current Differenz Loop_2")]
        public string RFReMeasureCalculateCurrentDifferenzLoop2 { get; set; }
        [JsonProperty("Calculate Current Diff Reference Loop_2")]
        public string CalculateCurrentDiffReferenceLoop2 { get; set; }
        [JsonProperty("Calculate Current Diff Units Loop_2")]
        public string CalculateCurrentDiffUnitsLoop2 { get; set; }
        [JsonProperty("Calculate Current Diff LowerLimit Loop_2")]
        public string CalculateCurrentDiffLowerLimitLoop2 { get; set; }
        [JsonProperty("Calculate Current Diff UpperLimit Loop_2")]
        public string CalculateCurrentDiffUpperLimitLoop2 { get; set; }
        [JsonProperty("RFReMeasure Calculate Power Differenz Loop_2")]
        public string RFReMeasureCalculatePowerDifferenzLoop2 { get; set; }
        [JsonProperty("Calculate Power Diff Reference Loop_2")]
        public string CalculatePowerDiffReferenceLoop2 { get; set; }
        [JsonProperty("Calculate Power Diff Units Loop_2")]
        public string CalculatePowerDiffUnitsLoop2 { get; set; }
        [JsonProperty("Calculate Power Diff LowerLimit Loop_2")]
        public string CalculatePowerDiffLowerLimitLoop2 { get; set; }
        [JsonProperty("Calculate Power Diff UpperLimit Loop_2")]
        public string CalculatePowerDiffUpperLimitLoop2 { get; set; }
        /// <summary>
        /// The average and minimum current groups carry no loop suffix. Each is a value, units,
        /// lower limit and upper limit, read together by the caller.
        /// </summary>
        [JsonProperty("Measure Current Avg")]
        public string MeasureCurrentAvg { get; set; }
        [JsonProperty("Current Avg Units")]
        public string CurrentAvgUnits { get; set; }
        [JsonProperty("Current Avg LowerLimit")]
        public string CurrentAvgLowerLimit { get; set; }
        [JsonProperty("Current Avg UpperLimit")]
        public string CurrentAvgUpperLimit { get; set; }
        [JsonProperty("Measure Current Min")]
        public string MeasureCurrentMin { get; set; }
        [JsonProperty("Current Min Units")]
        public string CurrentMinUnits { get; set; }
        [JsonProperty("Current Min LowerLimit")]
        public string CurrentMinLowerLimit { get; set; }
        /// <summary>
        /// The key is written "Current MinUpperLimit", with no space before "UpperLimit". Because
        /// the fallback match does not ignore spaces, a record key "Current Min UpperLimit" would
        /// not bind here, and the attribute text decides which form is both read and written.
        /// </summary>
        [JsonProperty("Current MinUpperLimit")]
        public string CurrentMinUpperLimit { get; set; }
        /// <summary>
        /// This starts a thirteen-property block that repeats for loops 1 to 23 with only the
        /// suffix changed; loop 5 uses "ResultCalibration Loop_5" for ResultCalibrationLoop5. There
        /// is no indexer or collection, so code that iterates over loops has to list these names or
        /// reflect over them.
        /// </summary>
        [JsonProperty("ResultCalibration Loop_1")]
        public string ResultCalibrationLoop1 { get; set; }
        [JsonProperty("LengthCode Loop_1")]
        public string LengthCodeLoop1 { get; set; }
        /// <summary>
        /// This is held as text like every other field, so "True", "true" and "1" would be kept as
        /// three different strings. Code that tests this value has to decide which spellings it
        /// accepts.
        /// </summary>
        [JsonProperty("RunCalibrate Loop_1")]
        public string RunCalibrateLoop1 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_1")]
        public string RFCalibrationCurrentLoop1 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_1")]
        public string RFCalibrationPowerLoop1 { get; set; }
        /// <summary>
        /// The reference and calculated power levels are separate strings for each loop. A
        /// difference, such as a reference of 10.0 and a calculated level of 9.5 giving 0.5, has to
        /// be computed by the caller, since no member derives one from the other.
        /// </summary>
        [JsonProperty("PowerlevelReference Loop_1")]
        public string PowerlevelReferenceLoop1 { get; set; }
        /// <summary>
        /// This key spells "PowerLevel" with a capital L, while the reference key above spells
        /// "Powerlevel". Reading ignores that case difference, but output keeps each attribute's
        /// spelling, so making them the same changes the written JSON.
        /// </summary>
        [JsonProperty("PowerLevelCalculated Loop_1")]
        public string PowerLevelCalculatedLoop1 { get; set; }
        [JsonProperty("AntennaMatching Loop_1")]
        public string AntennaMatchingLoop1 { get; set; }
        /// <summary>
        /// The whole table is one string. If the text contains separators or line breaks, they stay
        /// inside this value as received, because no member splits or parses it.
        /// </summary>
        [JsonProperty("LookupTableCSV Loop_1")]
        public string LookupTableCSVLoop1 { get; set; }
        /// <summary>
        /// The remeasure values are kept apart from the calibration values, so a loop can have its
        /// calibration properties set while its remeasure properties stay null when those keys are
        /// absent.
        /// </summary>
        [JsonProperty("RunRemeasure Loop_1")]
        public string RunRemeasureLoop1 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_1")]
        public string ResultRFRemeasureLoop1 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_1")]
        public string RFRemeasureCurrentLoop1 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_1")]
        public string RFRemeasurePowerLoop1 { get; set; }
        /// <summary>
        /// The loop-2 block uses the same thirteen keys with the "Loop_2" suffix and shares no
        /// storage with the loop-2 detail groups above. For example, RFCalibrationPowerLoop2 and
        /// RFCalibrationCalculatePowerLevelLoop2 are filled from different keys and may hold
        /// different text.
        /// </summary>
        [JsonProperty("ResultCalibration Loop_2")]
        public string ResultCalibrationLoop2 { get; set; }
        [JsonProperty("LengthCode Loop_2")]
        public string LengthCodeLoop2 { get; set; }
        [JsonProperty("RunCalibrate Loop_2")]
        public string RunCalibrateLoop2 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_2")]
        public string RFCalibrationCurrentLoop2 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_2")]
        public string RFCalibrationPowerLoop2 { get; set; }
        [JsonProperty("PowerlevelReference Loop_2")]
        public string PowerlevelReferenceLoop2 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_2")]
        public string PowerLevelCalculatedLoop2 { get; set; }
        [JsonProperty("AntennaMatching Loop_2")]
        public string AntennaMatchingLoop2 { get; set; }
        [JsonProperty("LookupTableCSV Loop_2")]
        public string LookupTableCSVLoop2 { get; set; }
        [JsonProperty("RunRemeasure Loop_2")]
        public string RunRemeasureLoop2 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_2")]
        public string ResultRFRemeasureLoop2 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_2")]
        public string RFRemeasureCurrentLoop2 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_2")]
        public string RFRemeasurePowerLoop2 { get; set; }
        /// <summary>
        /// Twenty-three loops of thirteen properties give 299 strings in the repeated block alone.
        /// Every loop whose keys are absent from a record keeps all thirteen of its properties
        /// null.
        /// </summary>
        [JsonProperty("ResultCalibration Loop_3")]
        public string ResultCalibrationLoop3 { get; set; }
        [JsonProperty("LengthCode Loop_3")]
        public string LengthCodeLoop3 { get; set; }
        [JsonProperty("RunCalibrate Loop_3")]
        public string RunCalibrateLoop3 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_3")]
        public string RFCalibrationCurrentLoop3 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_3")]
        public string RFCalibrationPowerLoop3 { get; set; }
        [JsonProperty("PowerlevelReference Loop_3")]
        public string PowerlevelReferenceLoop3 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_3")]
        public string PowerLevelCalculatedLoop3 { get; set; }
        [JsonProperty("AntennaMatching Loop_3")]
        public string AntennaMatchingLoop3 { get; set; }
        [JsonProperty("LookupTableCSV Loop_3")]
        public string LookupTableCSVLoop3 { get; set; }
        [JsonProperty("RunRemeasure Loop_3")]
        public string RunRemeasureLoop3 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_3")]
        public string ResultRFRemeasureLoop3 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_3")]
        public string RFRemeasureCurrentLoop3 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_3")]
        public string RFRemeasurePowerLoop3 { get; set; }
        /// <summary>
        /// Each loop block binds only keys carrying its own suffix. A value sent under
        /// "RFCalibrationCurrent Loop_3" can never land in the loop-4 property, because keys are
        /// matched as whole strings.
        /// </summary>
        [JsonProperty("ResultCalibration Loop_4")]
        public string ResultCalibrationLoop4 { get; set; }
        [JsonProperty("LengthCode Loop_4")]
        public string LengthCodeLoop4 { get; set; }
        [JsonProperty("RunCalibrate Loop_4")]
        public string RunCalibrateLoop4 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_4")]
        public string RFCalibrationCurrentLoop4 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_4")]
        public string RFCalibrationPowerLoop4 { get; set; }
        [JsonProperty("PowerlevelReference Loop_4")]
        public string PowerlevelReferenceLoop4 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_4")]
        public string PowerLevelCalculatedLoop4 { get; set; }
        [JsonProperty("AntennaMatching Loop_4")]
        public string AntennaMatchingLoop4 { get; set; }
        [JsonProperty("LookupTableCSV Loop_4")]
        public string LookupTableCSVLoop4 { get; set; }
        [JsonProperty("RunRemeasure Loop_4")]
        public string RunRemeasureLoop4 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_4")]
        public string ResultRFRemeasureLoop4 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_4")]
        public string RFRemeasureCurrentLoop4 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_4")]
        public string RFRemeasurePowerLoop4 { get; set; }
        [JsonProperty("ResultCalibration Loop_5")]
        public string ResultCalibrationLoop5 { get; set; }
        [JsonProperty("LengthCode Loop_5")]
        public string LengthCodeLoop5 { get; set; }
        [JsonProperty("RunCalibrate Loop_5")]
        public string RunCalibrateLoop5 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_5")]
        public string RFCalibrationCurrentLoop5 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_5")]
        public string RFCalibrationPowerLoop5 { get; set; }
        [JsonProperty("PowerlevelReference Loop_5")]
        public string PowerlevelReferenceLoop5 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_5")]
        public string PowerLevelCalculatedLoop5 { get; set; }
        [JsonProperty("AntennaMatching Loop_5")]
        public string AntennaMatchingLoop5 { get; set; }
        [JsonProperty("LookupTableCSV Loop_5")]
        public string LookupTableCSVLoop5 { get; set; }
        [JsonProperty("RunRemeasure Loop_5")]
        public string RunRemeasureLoop5 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_5")]
        public string ResultRFRemeasureLoop5 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_5")]
        public string RFRemeasureCurrentLoop5 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_5")]
        public string RFRemeasurePowerLoop5 { get; set; }
        /// <summary>
        /// Reflection over these blocks should read the number after "Loop" in each property name
        /// rather than sort the names as text, since "ResultCalibrationLoop10" sorts before
        /// "ResultCalibrationLoop2" ordinally.
        /// </summary>
        [JsonProperty("ResultCalibration Loop_6")]
        public string ResultCalibrationLoop6 { get; set; }
        [JsonProperty("LengthCode Loop_6")]
        public string LengthCodeLoop6 { get; set; }
        [JsonProperty("RunCalibrate Loop_6")]
        public string RunCalibrateLoop6 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_6")]
        public string RFCalibrationCurrentLoop6 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_6")]
        public string RFCalibrationPowerLoop6 { get; set; }
        [JsonProperty("PowerlevelReference Loop_6")]
        public string PowerlevelReferenceLoop6 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_6")]
        public string PowerLevelCalculatedLoop6 { get; set; }
        [JsonProperty("AntennaMatching Loop_6")]
        public string AntennaMatchingLoop6 { get; set; }
        [JsonProperty("LookupTableCSV Loop_6")]
        public string LookupTableCSVLoop6 { get; set; }
        [JsonProperty("RunRemeasure Loop_6")]
        public string RunRemeasureLoop6 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_6")]
        public string ResultRFRemeasureLoop6 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_6")]
        public string RFRemeasureCurrentLoop6 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_6")]
        public string RFRemeasurePowerLoop6 { get; set; }
        /// <summary>
        /// ResultCalibration and ResultRFRemeasure are independent strings in every loop. A caller
        /// summarising loops 1 to 7 reads fourteen properties, two per loop, because apart from
        /// TestResult there is no summary field.
        /// </summary>
        [JsonProperty("ResultCalibration Loop_7")]
        public string ResultCalibrationLoop7 { get; set; }
        [JsonProperty("LengthCode Loop_7")]
        public string LengthCodeLoop7 { get; set; }
        [JsonProperty("RunCalibrate Loop_7")]
        public string RunCalibrateLoop7 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_7")]
        public string RFCalibrationCurrentLoop7 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_7")]
        public string RFCalibrationPowerLoop7 { get; set; }
        [JsonProperty("PowerlevelReference Loop_7")]
        public string PowerlevelReferenceLoop7 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_7")]
        public string PowerLevelCalculatedLoop7 { get; set; }
        [JsonProperty("AntennaMatching Loop_7")]
        public string AntennaMatchingLoop7 { get; set; }
        [JsonProperty("LookupTableCSV Loop_7")]
        public string LookupTableCSVLoop7 { get; set; }
        [JsonProperty("RunRemeasure Loop_7")]
        public string RunRemeasureLoop7 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_7")]
        public string ResultRFRemeasureLoop7 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_7")]
        public string RFRemeasureCurrentLoop7 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_7")]
        public string RFRemeasurePowerLoop7 { get; set; }
        [JsonProperty("ResultCalibration Loop_8")]
        public string ResultCalibrationLoop8 { get; set; }
        [JsonProperty("LengthCode Loop_8")]
        public string LengthCodeLoop8 { get; set; }
        [JsonProperty("RunCalibrate Loop_8")]
        public string RunCalibrateLoop8 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_8")]
        public string RFCalibrationCurrentLoop8 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_8")]
        public string RFCalibrationPowerLoop8 { get; set; }
        [JsonProperty("PowerlevelReference Loop_8")]
        public string PowerlevelReferenceLoop8 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_8")]
        public string PowerLevelCalculatedLoop8 { get; set; }
        [JsonProperty("AntennaMatching Loop_8")]
        public string AntennaMatchingLoop8 { get; set; }
        [JsonProperty("LookupTableCSV Loop_8")]
        public string LookupTableCSVLoop8 { get; set; }
        [JsonProperty("RunRemeasure Loop_8")]
        public string RunRemeasureLoop8 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_8")]
        public string ResultRFRemeasureLoop8 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_8")]
        public string RFRemeasureCurrentLoop8 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_8")]
        public string RFRemeasurePowerLoop8 { get; set; }
        /// <summary>
        /// TestID sits between the loop-8 and loop-9 blocks and has no attribute, so its key is
        /// simply "TestID". Binding works by name, so its position among the declarations does not
        /// affect which key fills it.
        /// </summary>
        public string TestID { get; set; }
        /// <summary>
        /// The loop-9 keys continue the same pattern. Because every property is matched by name,
        /// the declaration just above does not shift the mapping of any loop.
        /// </summary>
        [JsonProperty("ResultCalibration Loop_9")]
        public string ResultCalibrationLoop9 { get; set; }
        [JsonProperty("LengthCode Loop_9")]
        public string LengthCodeLoop9 { get; set; }
        [JsonProperty("RunCalibrate Loop_9")]
        public string RunCalibrateLoop9 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_9")]
        public string RFCalibrationCurrentLoop9 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_9")]
        public string RFCalibrationPowerLoop9 { get; set; }
        [JsonProperty("PowerlevelReference Loop_9")]
        public string PowerlevelReferenceLoop9 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_9")]
        public string PowerLevelCalculatedLoop9 { get; set; }
        [JsonProperty("AntennaMatching Loop_9")]
        public string AntennaMatchingLoop9 { get; set; }
        [JsonProperty("LookupTableCSV Loop_9")]
        public string LookupTableCSVLoop9 { get; set; }
        [JsonProperty("RunRemeasure Loop_9")]
        public string RunRemeasureLoop9 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_9")]
        public string ResultRFRemeasureLoop9 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_9")]
        public string RFRemeasureCurrentLoop9 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_9")]
        public string RFRemeasurePowerLoop9 { get; set; }
        /// <summary>
        /// From loop 10 on, the suffix has two digits, as in "LengthCode Loop_10". A key built with
        /// padding, such as "Loop_010", would not match any property.
        /// </summary>
        [JsonProperty("ResultCalibration Loop_10")]
        public string ResultCalibrationLoop10 { get; set; }
        [JsonProperty("LengthCode Loop_10")]
        public string LengthCodeLoop10 { get; set; }
        [JsonProperty("RunCalibrate Loop_10")]
        public string RunCalibrateLoop10 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_10")]
        public string RFCalibrationCurrentLoop10 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_10")]
        public string RFCalibrationPowerLoop10 { get; set; }
        [JsonProperty("PowerlevelReference Loop_10")]
        public string PowerlevelReferenceLoop10 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_10")]
        public string PowerLevelCalculatedLoop10 { get; set; }
        [JsonProperty("AntennaMatching Loop_10")]
        public string AntennaMatchingLoop10 { get; set; }
        [JsonProperty("LookupTableCSV Loop_10")]
        public string LookupTableCSVLoop10 { get; set; }
        [JsonProperty("RunRemeasure Loop_10")]
        public string RunRemeasureLoop10 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_10")]
        public string ResultRFRemeasureLoop10 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_10")]
        public string RFRemeasureCurrentLoop10 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_10")]
        public string RFRemeasurePowerLoop10 { get; set; }
        [JsonProperty("ResultCalibration Loop_11")]
        public string ResultCalibrationLoop11 { get; set; }
        [JsonProperty("LengthCode Loop_11")]
        public string LengthCodeLoop11 { get; set; }
        [JsonProperty("RunCalibrate Loop_11")]
        public string RunCalibrateLoop11 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_11")]
        public string RFCalibrationCurrentLoop11 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_11")]
        public string RFCalibrationPowerLoop11 { get; set; }
        [JsonProperty("PowerlevelReference Loop_11")]
        public string PowerlevelReferenceLoop11 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_11")]
        public string PowerLevelCalculatedLoop11 { get; set; }
        [JsonProperty("AntennaMatching Loop_11")]
        public string AntennaMatchingLoop11 { get; set; }
        [JsonProperty("LookupTableCSV Loop_11")]
        public string LookupTableCSVLoop11 { get; set; }
        [JsonProperty("RunRemeasure Loop_11")]
        public string RunRemeasureLoop11 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_11")]
        public string ResultRFRemeasureLoop11 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_11")]
        public string RFRemeasureCurrentLoop11 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_11")]
        public string RFRemeasurePowerLoop11 { get; set; }
        /// <summary>
        /// AntennaMatching, LookupTableCSV and the other repeated fields have no equivalent outside
        /// the block. Their only source in a record is the key with the matching suffix, such as
        /// "AntennaMatching Loop_12".
        /// </summary>
        [JsonProperty("ResultCalibration Loop_12")]
        public string ResultCalibrationLoop12 { get; set; }
        [JsonProperty("LengthCode Loop_12")]
        public string LengthCodeLoop12 { get; set; }
        [JsonProperty("RunCalibrate Loop_12")]
        public string RunCalibrateLoop12 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_12")]
        public string RFCalibrationCurrentLoop12 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_12")]
        public string RFCalibrationPowerLoop12 { get; set; }
        [JsonProperty("PowerlevelReference Loop_12")]
        public string PowerlevelReferenceLoop12 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_12")]
        public string PowerLevelCalculatedLoop12 { get; set; }
        [JsonProperty("AntennaMatching Loop_12")]
        public string AntennaMatchingLoop12 { get; set; }
        [JsonProperty("LookupTableCSV Loop_12")]
        public string LookupTableCSVLoop12 { get; set; }
        [JsonProperty("RunRemeasure Loop_12")]
        public string RunRemeasureLoop12 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_12")]
        public string ResultRFRemeasureLoop12 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_12")]
        public string RFRemeasureCurrentLoop12 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_12")]
        public string RFRemeasurePowerLoop12 { get; set; }
        [JsonProperty("ResultCalibration Loop_13")]
        public string ResultCalibrationLoop13 { get; set; }
        [JsonProperty("LengthCode Loop_13")]
        public string LengthCodeLoop13 { get; set; }
        [JsonProperty("RunCalibrate Loop_13")]
        public string RunCalibrateLoop13 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_13")]
        public string RFCalibrationCurrentLoop13 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_13")]
        public string RFCalibrationPowerLoop13 { get; set; }
        [JsonProperty("PowerlevelReference Loop_13")]
        public string PowerlevelReferenceLoop13 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_13")]
        public string PowerLevelCalculatedLoop13 { get; set; }
        [JsonProperty("AntennaMatching Loop_13")]
        public string AntennaMatchingLoop13 { get; set; }
        [JsonProperty("LookupTableCSV Loop_13")]
        public string LookupTableCSVLoop13 { get; set; }
        [JsonProperty("RunRemeasure Loop_13")]
        public string RunRemeasureLoop13 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_13")]
        public string ResultRFRemeasureLoop13 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_13")]
        public string RFRemeasureCurrentLoop13 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_13")]
        public string RFRemeasurePowerLoop13 { get; set; }
        /// <summary>
        /// Property names drop the spaces and the underscore, while keys keep them. Mapping a key
        /// to a property by name therefore needs a rewrite, for example "RunCalibrate Loop_14" to
        /// RunCalibrateLoop14, whereas reading each JsonProperty attribute gives the key directly.
        /// </summary>
        [JsonProperty("ResultCalibration Loop_14")]
        public string ResultCalibrationLoop14 { get; set; }
        [JsonProperty("LengthCode Loop_14")]
        public string LengthCodeLoop14 { get; set; }
        [JsonProperty("RunCalibrate Loop_14")]
        public string RunCalibrateLoop14 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_14")]
        public string RFCalibrationCurrentLoop14 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_14")]
        public string RFCalibrationPowerLoop14 { get; set; }
        [JsonProperty("PowerlevelReference Loop_14")]
        public string PowerlevelReferenceLoop14 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_14")]
        public string PowerLevelCalculatedLoop14 { get; set; }
        [JsonProperty("AntennaMatching Loop_14")]
        public string AntennaMatchingLoop14 { get; set; }
        [JsonProperty("LookupTableCSV Loop_14")]
        public string LookupTableCSVLoop14 { get; set; }
        [JsonProperty("RunRemeasure Loop_14")]
        public string RunRemeasureLoop14 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_14")]
        public string ResultRFRemeasureLoop14 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_14")]
        public string RFRemeasureCurrentLoop14 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_14")]
        public string RFRemeasurePowerLoop14 { get; set; }
        [JsonProperty("ResultCalibration Loop_15")]
        public string ResultCalibrationLoop15 { get; set; }
        [JsonProperty("LengthCode Loop_15")]
        public string LengthCodeLoop15 { get; set; }
        [JsonProperty("RunCalibrate Loop_15")]
        public string RunCalibrateLoop15 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_15")]
        public string RFCalibrationCurrentLoop15 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_15")]
        public string RFCalibrationPowerLoop15 { get; set; }
        [JsonProperty("PowerlevelReference Loop_15")]
        public string PowerlevelReferenceLoop15 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_15")]
        public string PowerLevelCalculatedLoop15 { get; set; }
        [JsonProperty("AntennaMatching Loop_15")]
        public string AntennaMatchingLoop15 { get; set; }
        [JsonProperty("LookupTableCSV Loop_15")]
        public string LookupTableCSVLoop15 { get; set; }
        [JsonProperty("RunRemeasure Loop_15")]
        public string RunRemeasureLoop15 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_15")]
        public string ResultRFRemeasureLoop15 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_15")]
        public string RFRemeasureCurrentLoop15 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_15")]
        public string RFRemeasurePowerLoop15 { get; set; }
        /// <summary>
        /// A record that stops after loop 15 leaves all thirteen loop-16 properties null. Passing
        /// one of them to double.Parse without a check would throw ArgumentNullException.
        /// </summary>
        [JsonProperty("ResultCalibration Loop_16")]
        public string ResultCalibrationLoop16 { get; set; }
        [JsonProperty("LengthCode Loop_16")]
        public string LengthCodeLoop16 { get; set; }
        [JsonProperty("RunCalibrate Loop_16")]
        public string RunCalibrateLoop16 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_16")]
        public string RFCalibrationCurrentLoop16 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_16")]
        public string RFCalibrationPowerLoop16 { get; set; }
        [JsonProperty("PowerlevelReference Loop_16")]
        public string PowerlevelReferenceLoop16 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_16")]
        public string PowerLevelCalculatedLoop16 { get; set; }
        [JsonProperty("AntennaMatching Loop_16")]
        public string AntennaMatchingLoop16 { get; set; }
        [JsonProperty("LookupTableCSV Loop_16")]
        public string LookupTableCSVLoop16 { get; set; }
        [JsonProperty("RunRemeasure Loop_16")]
        public string RunRemeasureLoop16 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_16")]
        public string ResultRFRemeasureLoop16 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_16")]
        public string RFRemeasureCurrentLoop16 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_16")]
        public string RFRemeasurePowerLoop16 { get; set; }
        [JsonProperty("ResultCalibration Loop_17")]
        public string ResultCalibrationLoop17 { get; set; }
        [JsonProperty("LengthCode Loop_17")]
        public string LengthCodeLoop17 { get; set; }
        [JsonProperty("RunCalibrate Loop_17")]
        public string RunCalibrateLoop17 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_17")]
        public string RFCalibrationCurrentLoop17 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_17")]
        public string RFCalibrationPowerLoop17 { get; set; }
        [JsonProperty("PowerlevelReference Loop_17")]
        public string PowerlevelReferenceLoop17 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_17")]
        public string PowerLevelCalculatedLoop17 { get; set; }
        [JsonProperty("AntennaMatching Loop_17")]
        public string AntennaMatchingLoop17 { get; set; }
        [JsonProperty("LookupTableCSV Loop_17")]
        public string LookupTableCSVLoop17 { get; set; }
        [JsonProperty("RunRemeasure Loop_17")]
        public string RunRemeasureLoop17 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_17")]
        public string ResultRFRemeasureLoop17 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_17")]
        public string RFRemeasureCurrentLoop17 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_17")]
        public string RFRemeasurePowerLoop17 { get; set; }
        /// <summary>
        /// Every property has a public setter, so any code holding an instance can overwrite a
        /// loop's values after deserialization. Nothing records whether a value came from the JSON
        /// or was set later.
        /// </summary>
        [JsonProperty("ResultCalibration Loop_18")]
        public string ResultCalibrationLoop18 { get; set; }
        [JsonProperty("LengthCode Loop_18")]
        public string LengthCodeLoop18 { get; set; }
        [JsonProperty("RunCalibrate Loop_18")]
        public string RunCalibrateLoop18 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_18")]
        public string RFCalibrationCurrentLoop18 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_18")]
        public string RFCalibrationPowerLoop18 { get; set; }
        [JsonProperty("PowerlevelReference Loop_18")]
        public string PowerlevelReferenceLoop18 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_18")]
        public string PowerLevelCalculatedLoop18 { get; set; }
        [JsonProperty("AntennaMatching Loop_18")]
        public string AntennaMatchingLoop18 { get; set; }
        [JsonProperty("LookupTableCSV Loop_18")]
        public string LookupTableCSVLoop18 { get; set; }
        [JsonProperty("RunRemeasure Loop_18")]
        public string RunRemeasureLoop18 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_18")]
        public string ResultRFRemeasureLoop18 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_18")]
        public string RFRemeasureCurrentLoop18 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_18")]
        public string RFRemeasurePowerLoop18 { get; set; }
        [JsonProperty("ResultCalibration Loop_19")]
        public string ResultCalibrationLoop19 { get; set; }
        [JsonProperty("LengthCode Loop_19")]
        public string LengthCodeLoop19 { get; set; }
        [JsonProperty("RunCalibrate Loop_19")]
        public string RunCalibrateLoop19 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_19")]
        public string RFCalibrationCurrentLoop19 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_19")]
        public string RFCalibrationPowerLoop19 { get; set; }
        [JsonProperty("PowerlevelReference Loop_19")]
        public string PowerlevelReferenceLoop19 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_19")]
        public string PowerLevelCalculatedLoop19 { get; set; }
        [JsonProperty("AntennaMatching Loop_19")]
        public string AntennaMatchingLoop19 { get; set; }
        [JsonProperty("LookupTableCSV Loop_19")]
        public string LookupTableCSVLoop19 { get; set; }
        [JsonProperty("RunRemeasure Loop_19")]
        public string RunRemeasureLoop19 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_19")]
        public string ResultRFRemeasureLoop19 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_19")]
        public string RFRemeasureCurrentLoop19 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_19")]
        public string RFRemeasurePowerLoop19 { get; set; }
        /// <summary>
        /// Two-digit suffixes cannot be confused with one-digit ones: "Loop_2" and "Loop_20" are
        /// different keys, because the match compares whole key strings, not prefixes.
        /// </summary>
        [JsonProperty("ResultCalibration Loop_20")]
        public string ResultCalibrationLoop20 { get; set; }
        [JsonProperty("LengthCode Loop_20")]
        public string LengthCodeLoop20 { get; set; }
        [JsonProperty("RunCalibrate Loop_20")]
        public string RunCalibrateLoop20 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_20")]
        public string RFCalibrationCurrentLoop20 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_20")]
        public string RFCalibrationPowerLoop20 { get; set; }
        [JsonProperty("PowerlevelReference Loop_20")]
        public string PowerlevelReferenceLoop20 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_20")]
        public string PowerLevelCalculatedLoop20 { get; set; }
        [JsonProperty("AntennaMatching Loop_20")]
        public string AntennaMatchingLoop20 { get; set; }
        [JsonProperty("LookupTableCSV Loop_20")]
        public string LookupTableCSVLoop20 { get; set; }
        [JsonProperty("RunRemeasure Loop_20")]
        public string RunRemeasureLoop20 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_20")]
        public string ResultRFRemeasureLoop20 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_20")]
        public string RFRemeasureCurrentLoop20 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_20")]
        public string RFRemeasurePowerLoop20 { get; set; }
        [JsonProperty("ResultCalibration Loop_21")]
        public string ResultCalibrationLoop21 { get; set; }
        [JsonProperty("LengthCode Loop_21")]
        public string LengthCodeLoop21 { get; set; }
        [JsonProperty("RunCalibrate Loop_21")]
        public string RunCalibrateLoop21 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_21")]
        public string RFCalibrationCurrentLoop21 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_21")]
        public string RFCalibrationPowerLoop21 { get; set; }
        [JsonProperty("PowerlevelReference Loop_21")]
        public string PowerlevelReferenceLoop21 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_21")]
        public string PowerLevelCalculatedLoop21 { get; set; }
        [JsonProperty("AntennaMatching Loop_21")]
        public string AntennaMatchingLoop21 { get; set; }
        [JsonProperty("LookupTableCSV Loop_21")]
        public string LookupTableCSVLoop21 { get; set; }
        [JsonProperty("RunRemeasure Loop_21")]
        public string RunRemeasureLoop21 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_21")]
        public string ResultRFRemeasureLoop21 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_21")]
        public string RFRemeasureCurrentLoop21 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_21")]
        public string RFRemeasurePowerLoop21 { get; set; }
        [JsonProperty("ResultCalibration Loop_22")]
        public string ResultCalibrationLoop22 { get; set; }
        /// <summary>
        /// If a record holds the same key twice, for example "LengthCode Loop_22" appearing twice,
        /// direct deserialization sets the property on each occurrence, so the later value is the
        /// one kept.
        /// </summary>
        [JsonProperty("LengthCode Loop_22")]
        public string LengthCodeLoop22 { get; set; }
        [JsonProperty("RunCalibrate Loop_22")]
        public string RunCalibrateLoop22 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_22")]
        public string RFCalibrationCurrentLoop22 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_22")]
        public string RFCalibrationPowerLoop22 { get; set; }
        [JsonProperty("PowerlevelReference Loop_22")]
        public string PowerlevelReferenceLoop22 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_22")]
        public string PowerLevelCalculatedLoop22 { get; set; }
        [JsonProperty("AntennaMatching Loop_22")]
        public string AntennaMatchingLoop22 { get; set; }
        [JsonProperty("LookupTableCSV Loop_22")]
        public string LookupTableCSVLoop22 { get; set; }
        [JsonProperty("RunRemeasure Loop_22")]
        public string RunRemeasureLoop22 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_22")]
        public string ResultRFRemeasureLoop22 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_22")]
        public string RFRemeasureCurrentLoop22 { get; set; }
        [JsonProperty("RFRemeasurePower Loop_22")]
        public string RFRemeasurePowerLoop22 { get; set; }
        /// <summary>
        /// Loop 23 is the last block. A key such as "ResultCalibration Loop_24" has no property to
        /// fill, and under default MissingMemberHandling it is dropped without an error, so its
        /// value does not survive deserialization.
        /// </summary>
        [JsonProperty("ResultCalibration Loop_23")]
        public string ResultCalibrationLoop23 { get; set; }
        [JsonProperty("LengthCode Loop_23")]
        public string LengthCodeLoop23 { get; set; }
        [JsonProperty("RunCalibrate Loop_23")]
        public string RunCalibrateLoop23 { get; set; }
        [JsonProperty("RFCalibrationCurrent Loop_23")]
        public string RFCalibrationCurrentLoop23 { get; set; }
        [JsonProperty("RFCalibrationPower Loop_23")]
        public string RFCalibrationPowerLoop23 { get; set; }
        [JsonProperty("PowerlevelReference Loop_23")]
        public string PowerlevelReferenceLoop23 { get; set; }
        [JsonProperty("PowerLevelCalculated Loop_23")]
        public string PowerLevelCalculatedLoop23 { get; set; }
        [JsonProperty("AntennaMatching Loop_23")]
        public string AntennaMatchingLoop23 { get; set; }
        [JsonProperty("LookupTableCSV Loop_23")]
        public string LookupTableCSVLoop23 { get; set; }
        [JsonProperty("RunRemeasure Loop_23")]
        public string RunRemeasureLoop23 { get; set; }
        [JsonProperty("ResultRFRemeasure Loop_23")]
        public string ResultRFRemeasureLoop23 { get; set; }
        [JsonProperty("RFRemeasureCurrent Loop_23")]
        public string RFRemeasureCurrentLoop23 { get; set; }
        /// <summary>
        /// The class ends with this member, so serializing an instance writes only the properties
        /// declared here. Adding a further field needs a new property, plus an attribute if its key
        /// contains spaces or differs from the C# name.
        /// </summary>
        [JsonProperty("RFRemeasurePower Loop_23")]
        public string RFRemeasurePowerLoop23 { get; set; }
    }
}
