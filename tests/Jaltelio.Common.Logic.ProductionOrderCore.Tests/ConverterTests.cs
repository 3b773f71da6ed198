/*
 * Runs table-driven xUnit cases against the meter size, order code, region and scan converters.
 * Each case pairs an input with the result it must give, and sizes and codes are also converted
 * back so both directions stay consistent. Inputs with no match are expected to give the wildcard
 * "*", a fallback size or an exception, depending on the method.
 */
using System;
using Jaltelio.Common.Logic.ProductionOrderCore.OrderData;
using Xunit;

namespace Jaltelio.Common.Logic.ProductionOrderCore.Tests
{
    public class ConverterTests
    {
        /// <summary>
        /// Name matching is case sensitive, so "dn80" gives NA, which names back as "*". Inch
        /// spellings such as "1 1/2 INC" name back as the enum's own form, "US1_5", so a name does
        /// not always survive the round trip.
        /// </summary>
        [Theory]
        [InlineData("DN80", MeterSize.DN80, "DN80")]
        [InlineData("US2", MeterSize.US2, "US2")]
        [InlineData("2 INC", MeterSize.US2, "US2")]
        [InlineData("1 1/2 INC", MeterSize.US1_5, "US1_5")]
        [InlineData("dn80", MeterSize.NA, "*")]
        [InlineData(null, MeterSize.NA, "*")]
        public void MeterSizeNames_ConvertBothWays(string name, MeterSize size, string nameBack)
        {
            Assert.Equal(size, MeterSizeConverter.ConvertMeterSizeNameToEnum(name));
            Assert.Equal(nameBack, MeterSizeConverter.ConvertMeterSizeEnumToSizeName(size));
        }

        [Fact]
        public void MeterSizeEnumToName_GivesWildcardForNullAndDnMax()
        {
            Assert.Equal("*", MeterSizeConverter.ConvertMeterSizeEnumToSizeName(null));
            Assert.Equal("*", MeterSizeConverter.ConvertMeterSizeEnumToSizeName(MeterSize.DNMAX));
        }

        /// <summary>
        /// ConvertToMeter gets only the code, so each code here must stand for one size across both
        /// sets. DN125 has 125 in both sets, while US6 and US12 get 152 and 305 without syralio and
        /// 5 and 8 with it.
        /// </summary>
        [Theory]
        [InlineData(MeterSize.DN125, false, 125)]
        [InlineData(MeterSize.DN125, true, 125)]
        [InlineData(MeterSize.US6, false, 152)]
        [InlineData(MeterSize.US6, true, 5)]
        [InlineData(MeterSize.US12, false, 305)]
        [InlineData(MeterSize.US12, true, 8)]
        public void OrderCodes_RoundTripInBothSets(MeterSize size, bool syralio, int code)
        {
            Assert.Equal(code, MeterSizeConverter.ConvertToOrder(size, syralio));
            Assert.Equal(size, MeterSizeConverter.ConvertToMeter(code));
            Assert.Equal(MeterSizeConverter.ConvertMeterSizeEnumToSizeName(size), MeterSizeConverter.ConvertOrderSizeNumberToSizeName(code));
        }

        /// <summary>
        /// Zero and unknown codes are handled differently by each method. 0 names as "*" yet
        /// converts to DN50, and 999 names as "*" yet throws in ConvertToMeter. NA, and DNMAX with
        /// syralio set, have no order code and throw.
        /// </summary>
        [Fact]
        public void OrderCodes_UnknownOrZero()
        {
            Assert.Equal("*", MeterSizeConverter.ConvertOrderSizeNumberToSizeName(0));
            Assert.Equal("*", MeterSizeConverter.ConvertOrderSizeNumberToSizeName(999));
            Assert.Equal(MeterSize.DN50, MeterSizeConverter.ConvertToMeter(0));
            Assert.Throws<NotImplementedException>(() => MeterSizeConverter.ConvertToMeter(999));
            Assert.Throws<NotImplementedException>(() => MeterSizeConverter.ConvertToOrder(MeterSize.NA));
            Assert.Throws<NotImplementedException>(() => MeterSizeConverter.ConvertToOrder(MeterSize.DNMAX, true));
        }

        [Theory]
        [InlineData(Region.EMEA, "EMEA")]
        [InlineData(Region.NA, "NA")]
        [InlineData(Region.China, "China")]
        [InlineData(null, "*")]
        [InlineData((Region)7, "*")]
        public void RegionConverter_GivesNameOrWildcard(Region? region, string name)
        {
            Assert.Equal(name, RegionConverter.ConvertRegionEnumToRegionName(region));
        }

        /// <summary>
        /// The result and both out values are checked separately. "10123456789" succeeds with no
        /// internal number (-1) but with a customer number. "1234567,LOT7" fails on seven digits
        /// yet keeps the customer part. "ABCD EFGH IJKL" fails, yet its letters still come back as
        /// the customer number with the spaces removed.
        /// </summary>
        [Theory]
        [InlineData("12345678", true, 12345678, "")]
        [InlineData("8SEN2012345678,X", true, 12345678, "8SEN2012345678")]
        [InlineData("8SEN201234567890", false, -1, "")]
        [InlineData("10123456789", true, -1, "123456789")]
        [InlineData("12345678,LOT7", true, 12345678, "12345678")]
        [InlineData("1234567,LOT7", true, -1, "1234567")]
        [InlineData("X,8SEN2087654321,Y", true, 87654321, "87654321")]
        [InlineData("ABCD EFGH IJKL", false, -1, "ABCDEFGHIJKL")]
        [InlineData("ABC", false, -1, "")]
        public void ScanToSerialNr_ReadsEachLabelLayout(string scan, bool ok, int internalNr, string customer)
        {
            Assert.Equal(ok, ScanToSerialNr.ConvertScanToSerialNr(scan, out var nr, out var customerSr));
            Assert.Equal((internalNr, customer), (nr, customerSr));
        }
    }
}
