/*
 * Checks data classes of the order core and how Newtonsoft.Json reads and writes them. It covers
 * change notification, the deleted check and JSON names of firmware package info, and BaseFile
 * output. It also covers the converters for the Welnelin limit values, which read leniently but
 * write strictly.
 */
using System;
using System.Collections.Generic;
using Jaltelio.Common.Logic.ProductionOrderCore.File;
using Jaltelio.Common.Logic.ProductionOrderCore.FW;
using Jaltelio.Common.Logic.ProductionOrderCore.WelnelinTestResults;
using Newtonsoft.Json;
using Xunit;

namespace Jaltelio.Common.Logic.ProductionOrderCore.Tests
{
    public class DataClassTests
    {
        /// <summary>
        /// Each repeated set keeps the value and must raise nothing. AirTempC = 0.0 must also raise
        /// nothing, so the test relies on a new instance already holding 0.0.
        /// </summary>
        [Fact]
        public void TestResults_RaisesPropertyChangedOnceForARealChange()
        {
            var results = new TestResults.TestResults();
            var raised = new List<string>();
            results.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            results.Serialnr = 5;
            results.Serialnr = 5;
            results.Remark = "ok";
            results.Remark = "ok";
            results.AirTempC = 0.0;

            Assert.Equal(new[] { "Serialnr", "Remark" }, raised);
        }

        [Fact]
        public void FwPackageInfo_IsDeletedByItsDeletedDate_ReadFromItsJsonNames()
        {
            var info = JsonConvert.DeserializeObject<CordonelFwPackageInfo>("{\"id\":4,\"deletedDate\":\"2026-01-02T00:00:00\"}");
            Assert.Equal(4, info.Id);
            Assert.True(info.IsDeleted());
            Assert.False(new CordonelFwPackageInfo().IsDeleted());
        }

        /// <summary>
        /// The expected text is exact: FileId is written under the name "id" and every null member
        /// is left out. A new member that is not null by default would break this.
        /// </summary>
        [Fact]
        public void BaseFile_SendsFileIdAsId_AndLeavesOutNulls()
        {
            Assert.Equal("{\"id\":3}", JsonConvert.SerializeObject(new BaseFile { FileId = 3 }));
        }

        /// <summary>
        /// Both converters must agree with each other. A dot or comma decimal is accepted, and a
        /// string with no matching value, such as "20", reads as Empty instead of failing.
        /// </summary>
        [Theory]
        [InlineData("\"1.82\"", DReferencePowerHigh1.The182)]
        [InlineData("\"2,828\"", DReferencePowerHigh1.The2828)]
        [InlineData("\"20\"", DReferencePowerHigh1.Empty)]
        public void WelnelinConverters_ReadLeniently(string json, DReferencePowerHigh1 expected)
        {
            Assert.Equal(expected, JsonConvert.DeserializeObject<UpperLimit>(json, UpperLimitConverter.Singleton).Enum);
            Assert.Equal(expected, JsonConvert.DeserializeObject<DReferencePowerHigh1?>(json, DReferencePowerHigh1Converter.Singleton));
        }

        /// <summary>
        /// Null reads as null only for the nullable enum, while UpperLimit rejects it.
        /// Assert.Throws passes only when the thrown type is exactly Exception, not a subclass.
        /// </summary>
        [Fact]
        public void WelnelinConverters_ReadNullOrNumbersByTheirOwnRules()
        {
            Assert.Null(JsonConvert.DeserializeObject<DReferencePowerHigh1?>("null", DReferencePowerHigh1Converter.Singleton));
            Assert.Equal(42L, JsonConvert.DeserializeObject<UpperLimit>("42", UpperLimitConverter.Singleton).Integer);
            Assert.Throws<Exception>(() => JsonConvert.DeserializeObject<UpperLimit>("null", UpperLimitConverter.Singleton));
        }

        /// <summary>
        /// A long is written as a JSON number and reads back unchanged. A plain string UpperLimit
        /// and the undefined enum value 42 have no written form and must throw.
        /// </summary>
        [Fact]
        public void WelnelinConverters_WriteStrictly()
        {
            Assert.Equal("\"-0.31 PowerDiff\"", JsonConvert.SerializeObject((UpperLimit)DReferencePowerHigh1.The031PowerDiff, UpperLimitConverter.Singleton));
            var integerJson = JsonConvert.SerializeObject((UpperLimit)42L, UpperLimitConverter.Singleton);
            Assert.Equal("42", integerJson);
            Assert.Equal(42L, JsonConvert.DeserializeObject<UpperLimit>(integerJson, UpperLimitConverter.Singleton).Integer);
            Assert.Equal("\"1.5\"", JsonConvert.SerializeObject(DReferencePowerHigh1.The15, DReferencePowerHigh1Converter.Singleton));
            Assert.Throws<Exception>(() => JsonConvert.SerializeObject((UpperLimit)"text", UpperLimitConverter.Singleton));
            Assert.Throws<Exception>(() => JsonConvert.SerializeObject((DReferencePowerHigh1)42, DReferencePowerHigh1Converter.Singleton));
        }
    }
}
