/*
 * Tests the database readers against a fresh StandIn for each test. GetRawSyralio returns the item
 * row of a production order, GetSyralioMapping returns the position rules of one basis, and
 * SyralioParser.Parse combines the two into key values. GetProgrammingParameters and
 * GetRadioParams are checked where they read rows linked to a PCB and where they throw
 * ApplicationException. Rows are added or deleted through StandIn.Run before the call under test,
 * so each case states the extra data it relies on.
 */
using System;
using Jaltelio.Common.Logic.ProductionOrderCore.OrderData;
using Jaltelio.Common.Logic.ProductionOrderCore.Syralio;
using Xunit;

namespace Jaltelio.Common.Logic.ProductionOrderCore.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void GetRawSyralio_ReadsTheOneItemRowOfAnOrder()
        {
            using var s = new StandIn();
            var raw = SyralioDbAdapter.GetRawSyralio(s.ConnectionString, 5001);
            // Order 5001 resolves through ident 4711 to its code, type, DN and length in one row.
            Assert.Equal(("U50K1", 4711, "GNS", 50, 190), (raw.SyralioString, raw.SyralioIdent, raw.Type, raw.Dn, raw.Length));
        }

        [Fact]
        public void GetRawSyralio_NullLengthGivesZero_NoRowOrTwoRowsGiveEmpty()
        {
            using var s = new StandIn();
            // Order 6001 gets an ident with a NULL length, 6002 gets two different idents, and
            // 6003 gets the same ident twice.
            s.Run("INSERT INTO AuftragPosition_Gesamt VALUES (6001, 4800)")
             .Run("INSERT INTO Identnr VALUES (4800, 'M80', 'GNS', 80, NULL)")
             .Run("INSERT INTO AuftragPosition_Gesamt VALUES (6002, 4711)")
             .Run("INSERT INTO AuftragPosition_Gesamt VALUES (6002, 4800)")
             .Run("INSERT INTO AuftragPosition_Gesamt VALUES (6003, 4711)")
             .Run("INSERT INTO AuftragPosition_Gesamt VALUES (6003, 4711)");

            var noLength = SyralioDbAdapter.GetRawSyralio(s.ConnectionString, 6001);
            // A NULL length is read as 0 rather than failing.
            Assert.Equal((80, 0), (noLength.Dn, noLength.Length));
            // Two rows naming the same ident still count as one item, so order 6003 reads like
            // order 5001.
            Assert.Equal("U50K1", SyralioDbAdapter.GetRawSyralio(s.ConnectionString, 6003).SyralioString);
            // Two different idents (6002) and no row at all (7777) both give an empty result with
            // null strings and zero numbers, not an exception.
            foreach (var order in new[] { 6002, 7777 })
            {
                var empty = SyralioDbAdapter.GetRawSyralio(s.ConnectionString, order);
                Assert.Equal((null, null, 0, 0), (empty.SyralioString, empty.Type, empty.Dn, empty.SyralioIdent));
            }
        }

        [Fact]
        public void GetSyralioMapping_ReadsOneBasis_AndParseDecodesTheOrder()
        {
            using var s = new StandIn();
            // Adds a rule of basis OTHER with id 99, which the GNS mapping below must not pick up.
            s.Run("INSERT INTO SYRALIO_Merkmale VALUES (99, 'Produktgruppe', 'OTHER', 'OTHER', 'C_GEN_PRODUKTGRUPPE', '', 1, 1, 'U', 'Other', '', 0, '', 5, '2024-01-01')");

            var mapping = SyralioDbAdapter.GetSyralioMapping(s.ConnectionString, "GNS");

            // Only the eight GNS rules come back, in id order.
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, mapping.ConvertAll(m => m.Id));
            Assert.Equal((10, 0), (mapping[0].SapReihenfolge, mapping[4].SapReihenfolge));
            Assert.True(mapping[0].NachSap);
            // The creation time is read with its time of day intact.
            Assert.Equal(new DateTime(2024, 1, 15, 8, 30, 0), mapping[0].AnlageDatum.DateTime);
            // A null type gives an empty list rather than an exception.
            Assert.Empty(SyralioDbAdapter.GetSyralioMapping(s.ConnectionString, null));

            var data = SyralioParser.Parse(SyralioDbAdapter.GetRawSyralio(s.ConnectionString, 5001), mapping);
            // Decoding order 5001's code yields these four values, in mapping order.
            Assert.Equal(new[] { "Ultrasonic", "DN50", "K 12345 X", "Default" }, data.KeyValues.ConvertAll(k => k.Value));
        }

        [Fact]
        public void GetProgrammingParameters_NeedsExactlyOneOrderOfThePcb()
        {
            using var s = new StandIn();
            // These rows give the first two PCBs extra pressure-test rows, so none of the three
            // PCBs resolves to a single order.
            s.Run("INSERT INTO Cordonel_PressureTest VALUES ('2101000002', 5002, 0)")
             .Run("INSERT INTO Cordonel_PressureTest VALUES ('2101000003', 5001, 1)");

            foreach (var pcb in new[] { "2101000002", "2101000003", "UNKNOWN" })
            {
                var e = Assert.Throws<ApplicationException>(() => OrderProgrammingParameters.GetProgrammingParameters(pcb, s.ConnectionString));
                Assert.Equal("No base data found", e.Message);
            }
        }

        [Fact]
        public void GetProgrammingParameters_NeedsTheCsdOfTheVariantCode()
        {
            using var s = new StandIn();
            // Without the C_GEN_CSD rule, the variant code cannot be cut from the order string.
            s.Run("DELETE FROM SYRALIO_Merkmale WHERE Name = 'C_GEN_CSD'");

            var e = Assert.Throws<ApplicationException>(() => OrderProgrammingParameters.GetProgrammingParameters("2101000001", s.ConnectionString));
            Assert.Equal("CSD Could not befound", e.Message);
        }

        [Fact]
        public void GetRadioParams_ReadsThePcbsRadio_OrAddressZero()
        {
            using var s = new StandIn();
            // The third argument is empty here and "Auftrag" below, and it does not change the
            // address.
            var radio = OrderRadioParameter.GetRadioParams("2101000001", s.ConnectionString, "");
            // The nullable frequency offset keeps its negative value of -2.
            Assert.Equal((305419896, (int?)-2, 1, 2, 3, 4), (radio.RadioAddress, radio.FrqOffset, radio.PowerLevel, radio.PowerLevelOption, radio.ImpedanceCodeNew, radio.ImpedanceCodeOption));
            // The encryption key comes back as 16 bytes.
            Assert.Equal(new byte[16], radio.EncryptionKey);
            Assert.Equal(radio.RadioAddress, OrderRadioParameter.GetRadioParams("2101000001", s.ConnectionString, "Auftrag").RadioAddress);
            // A PCB without a radio row gives address 0 instead of throwing.
            Assert.Equal(0, OrderRadioParameter.GetRadioParams("2101000002", s.ConnectionString, "").RadioAddress);
        }
    }
}
