/*
 * Tests the register list that OrderProgrammingParameters builds for a PCB: radio registers first,
 * then registers mapped from the decoded order string, then CSD stampings last. Lines turns each
 * entry into "register=bytes source", so a whole list can be compared in order as strings. The
 * key-option theory sets one option character per case against different radio and CSD keys and
 * checks which combinations pass and which throw ApplicationException with a given message.
 * GetProgrammingParametersFixNa is checked on its fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jaltelio.Common.Logic.ProductionOrderCore.OrderData;
using Jaltelio.Common.Utils.ByteArrayStyle;
using Xunit;

namespace Jaltelio.Common.Logic.ProductionOrderCore.Tests
{
    public class ProgrammingParametersTests
    {
        /// <summary>
        /// A CSD stamping that sets the radio encryption key, used to give the data a customer key.
        /// </summary>
        private const string CsdKey = "INSERT INTO StandIn_CsdStamping VALUES ('12345', 1, 'GNS50', 50, 3, 1, 1, 12345, 50, 1, 'SENSUSRADIO_EncryptionKey', '11-22-33-44-55-66-77-88-99-AA-BB-CC-DD-EE-FF-00')";

        /// <summary>
        /// Hyphenated hex keeps the byte width visible, so a value of the wrong width fails the
        /// comparison, and the Source label shows where each register came from.
        /// </summary>
        private static IEnumerable<string> Lines(List<ProgrammingParameters> parameters) =>
            parameters.Select(p => $"{p.RegisterName}={ByteArrayStyle.ByteStyler.ToString(p.RegisterValue)} {p.Source}");

        [Fact]
        public void GetProgrammingParameters_RadioThenMappedThenDisplayFlowThenStampings()
        {
            using var s = new StandIn();
            // Register width follows the value: -2 as a two-byte offset reads FF-FE, the int
            // registers take four bytes (50 becomes 00-00-00-32), and the Obsolete flag takes one
            // byte.
            Assert.Equal(new[]
            {
                "SENSUSRADIO_RadioAddress=12-34-56-78 Syralio",
                "SENSUSRADIO_FrequencyOffset=FF-FE Syralio",
                "SENSUSRADIO_EncryptionKey=" + string.Join("-", Enumerable.Repeat("00", 16)) + " Syralio",
                "SENSUSRADIO_PowerLevel=00-00-00-01 Syralio",
                "SENSUSRADIO_PowerLevelOption=00-00-00-02 Syralio",
                "SENSUSRADIO_ImpedanceCodeNew=00-00-00-03 Syralio",
                "SENSUSRADIO_ImpedanceCodeOption=00-00-00-04 Syralio",
                "GENESISFLOW_MeterSize=00-00-00-32 Syralio",
                "GENESISFLOW_DisplayUnits=00-00-00-01 Syralio",
                "METROLOGYASST_FlowUnits=00-00-00-02 Syralio",
                "GENESISFLOW_DisplayPow10=00-00-00-03 Syralio",
                "METROLOGYASST_FlowPoint=00-00-00-02 Syralio",
                "GENESISFLOW_CustomerNumber=00-01-87-88 Csd",
                "GENESISFLOW_Obsolete=01 Csd"
            }, Lines(OrderProgrammingParameters.GetProgrammingParameters("2101000001", s.ConnectionString)));
        }

        [Fact]
        public void GetProgrammingParameters_WithoutRadio_AndProductIdentGnsOutsideGroupU()
        {
            using var s = new StandIn();
            // Changing the code to M50K1 moves the product group to M, and the two mapper rows
            // give group M its display and flow units.
            s.Run("UPDATE Identnr SET SyralioCode = 'M50K1'")
             .Run("INSERT INTO Cordonel_ProgrammingMapper VALUES ('C_GEN_PRODUKTGRUPPE', 'M', 'GENESISFLOW_DisplayUnits', X'00000001')")
             .Run("INSERT INTO Cordonel_ProgrammingMapper VALUES ('C_GEN_PRODUKTGRUPPE', 'M', 'METROLOGYASST_FlowUnits', X'00000002')")
             .Run("INSERT INTO StandIn_CsdStamping VALUES ('12345', 1, 'GNS', 50, 9, 1, 1, 12345, 0, 1, 'GENESISFLOW_Plain', '00-07')");

            var lines = Lines(OrderProgrammingParameters.GetProgrammingParameters("2101000002", s.ConnectionString)).ToList();

            // PCB 2101000002 has no radio row, so the list starts directly with the mapped
            // registers.
            Assert.Equal("GENESISFLOW_MeterSize=00-00-00-32 Syralio", lines[0]);
            // A stamping with product ident GNS still applies outside group U, and it comes last.
            Assert.Equal("GENESISFLOW_Plain=00-07 Csd", lines.Last());
        }

        [Theory]
        [InlineData("1", null, false, null)]
        [InlineData("1", "X'0102030405060708090A0B0C0D0E0F10'", false, "Order placed with default encryption, but the datasource has a diffrent key")]
        [InlineData("2", "X'0102030405060708090A0B0C0D0E0F10'", false, null)]
        [InlineData("2", null, false, "Order placed with radom encryption, but the datasource has a default key")]
        [InlineData("2", "X'0102030405060708090A0B0C0D0E0F10'", true, "Order placed with radom encryption, but the datasource has a customer key")]
        [InlineData("3", null, true, null)]
        [InlineData("3", null, false, "Order placed with Customer encryption but the datasource has no Customer key")]
        [InlineData("4", null, false, "No Syralio Key for Radiokey found, unkown parameter")]
        [InlineData("9", null, false, "No Syralio Key for Radiokey found")]
        public void GetProgrammingParameters_ChecksTheKeyOption(string option, string radioKey, bool csdKey, string error)
        {
            using var s = new StandIn();
            // The option is the fifth character of the code. The added rule maps value 4 at
            // character 5, so option 4 is known to the mapping, while no rule maps 9.
            s.Run($"UPDATE Identnr SET SyralioCode = 'U50K{option}'")
             .Run("INSERT INTO SYRALIO_Merkmale VALUES (10, 'Funkschluessel', 'GNS', 'GNS', 'C_GEN_FUNKSCHLUESSEL', '', 5, 1, '4', 'Other', '', 0, '', NULL, '2024-01-15')");
            // Without this update, the radio row keeps its seeded key, which the checks treat as
            // the default key.
            if (radioKey != null)
            {
                s.Run($"UPDATE Cordonel_RadioParameter SET CordonelRadioParameter_EncryptionKey = {radioKey}");
            }

            // The CSD row supplies a customer key: option 2 fails with it and option 3 needs it.
            if (csdKey)
            {
                s.Run(CsdKey);
            }

            // Option 1 needs the default radio key, option 2 needs a different radio key and no
            // customer key, and option 3 needs a customer key; the other listed pairings throw.
            if (error == null)
            {
                Assert.NotEmpty(OrderProgrammingParameters.GetProgrammingParameters("2101000001", s.ConnectionString));
            }
            else
            {
                Assert.Equal(error, Assert.Throws<ApplicationException>(() => OrderProgrammingParameters.GetProgrammingParameters("2101000001", s.ConnectionString)).Message);
            }
        }

        [Fact]
        public void GetProgrammingParametersFixNa_UsesOrder3215223_AndOnlyHyphenatedStampings()
        {
            using var s = new StandIn();
            // FixNa takes no PCB and reads order 3215223, which is added here with ident 4711.
            s.Run("INSERT INTO AuftragPosition_Gesamt VALUES (3215223, 4711)")
             .Run("INSERT INTO StandIn_CsdStamping VALUES ('K 12345 X', 1, 'GNS50', 50, 1, 1, 1, 0, 0, 1, 'GENESISFLOW_Kept', '00-2A')")
             .Run("INSERT INTO StandIn_CsdStamping VALUES ('K 12345 X', 1, 'GNS50', 50, 2, 1, 1, 0, 0, 1, 'GENESISFLOW_Dropped', '2A')");

            // No radio registers appear, and of the two stampings only the hyphenated 00-2A is
            // kept, while the plain 2A is dropped.
            Assert.Equal(new[]
            {
                "GENESISFLOW_MeterSize=00-00-00-32 Syralio",
                "GENESISFLOW_DisplayUnits=00-00-00-01 Syralio",
                "METROLOGYASST_FlowUnits=00-00-00-02 Syralio",
                "GENESISFLOW_DisplayPow10=00-00-00-03 Syralio",
                "METROLOGYASST_FlowPoint=00-00-00-02 Syralio",
                "GENESISFLOW_Kept=00-2A Csd"
            }, Lines(OrderProgrammingParameters.GetProgrammingParametersFixNa(s.ConnectionString)));
        }
    }
}
