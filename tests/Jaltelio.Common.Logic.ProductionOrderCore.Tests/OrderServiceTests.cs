/*
 * Tests OrderDetailsDb, whose calls go to the order web service named by the
 * ServiceUrls.OrderServiceSetting variable that StandIn sets. Each call returns true when it finds
 * something and passes the result out through an out value. When nothing matches, or the service
 * cannot be reached, it returns false with an empty list or a default item instead of throwing.
 * The picking test writes state and reads it back through GetCordonelMapping and
 * GetCordonelOrderOverview, so these readers show the effect of each write.
 */
using System;
using System.Linq;
using Jaltelio.Common.CommonCore.Configuration;
using Jaltelio.Common.Logic.ProductionOrderCore.OrderData;
using Xunit;

namespace Jaltelio.Common.Logic.ProductionOrderCore.Tests
{
    public class OrderServiceTests
    {
        [Fact]
        public void Customers_MatchThePattern()
        {
            using var s = new StandIn();
            // Without a pattern, every customer is returned, ordered by customer number.
            Assert.True(OrderDetailsDb.GetAllCordonelCustomersFromDb(out var all));
            Assert.Equal(new long[] { 100200, 100300 }, all.Select(c => c.CustomerNumber));
            // The trailing asterisk acts as a wildcard, and the match ignores case, since
            // lower-case "stadt" finds a name that starts with a capital letter.
            Assert.True(OrderDetailsDb.GetAllCordonelCustomersFromDb(out var stadt, "stadt*"));
            Assert.Equal(("Stadtwerke Musterstadt", "Musterstadt"), (stadt.Single().CustomerName, stadt.Single().CustomerLocation));
            // A pattern with no match gives false and an empty, non-null list.
            Assert.False(OrderDetailsDb.GetAllCordonelCustomersFromDb(out var none, "Nobody*"));
            Assert.Empty(none);
        }

        [Fact]
        public void CustomerOrders_AreSortedByOrderNumber()
        {
            using var s = new StandIn();
            Assert.True(OrderDetailsDb.GetAllCordonelCustomerOrdersFromDb(100200, out var orders));
            // The orders come back sorted by order number.
            Assert.Equal(new long[] { 9000, 9001 }, orders.Select(o => o.CustomerOrderNumber));
            // The second order carries its quantity, size name, length and size id.
            Assert.Equal((3L, "DN50", (long?)190, 1L), (orders[1].Quantity, orders[1].CordonelMeterSizeName, orders[1].Length, orders[1].CordonelMeterSizeId));
            // A missing length stays null rather than becoming 0.
            Assert.Null(orders[0].Length);
            // Customer 100300 exists but has no orders, which gives false.
            Assert.False(OrderDetailsDb.GetAllCordonelCustomerOrdersFromDb(100300, out var none));
            Assert.Empty(none);
        }

        [Fact]
        public void SerialNumbers_OfOneCustomerOrderPosition()
        {
            using var s = new StandIn();
            // Customer order 9001, position 1, lists its three meters, each with customer serial,
            // serial number and PCB.
            Assert.True(OrderDetailsDb.GetAllCordonelSerialNumbersFromDb(9001, 1, out var meters));
            Assert.Equal(new[] { "MS-0001:70000001:2101000001", "MS-0002:70000002:2101000002", "MS-0003:70000003:2101000003" },
                meters.Select(m => $"{m.CustomerSerialNumber}:{m.SerialNumber}:{m.PcbId}"));
            // A position without meters gives false.
            Assert.False(OrderDetailsDb.GetAllCordonelSerialNumbersFromDb(9001, 2, out var none));
            Assert.Empty(none);
        }

        [Fact]
        public void OrderDetails_OfOneProductionOrder()
        {
            using var s = new StandIn();
            Assert.True(OrderDetailsDb.GetCordonelOrderDetails(5001, out var details));
            // Production order 5001 maps back to customer order 9001, position 1.
            Assert.Equal((9001L, 1L, 5001L), (details.Single().AuftragNr, details.Single().PositionNr, details.Single().FertigungsauftragNr));
            Assert.False(OrderDetailsDb.GetCordonelOrderDetails(4242, out var none));
            Assert.Empty(none);
        }

        [Fact]
        public void Overview_IsCountedFromTheRows()
        {
            using var s = new StandIn();
            Assert.True(OrderDetailsDb.GetCordonelOrderOverview(5001, out var o));
            // The counts come from the meters of the order: 3 meters, of which 1 is assigned to
            // picking, 2 are pressure tested, 1 is helium tested and none has finished end of
            // line.
            Assert.Equal((5001, 3, 1, 2, 1, 0), (o.OrderNumber, o.Count, o.AssignedPicking, o.PressureTested, o.HeliumTested, o.EolCompleted));
            Assert.False(OrderDetailsDb.GetCordonelOrderOverview(4242, out var none));
            // A failed lookup leaves the overview at its default values, so OrderNumber is 0.
            Assert.Equal(0, none.OrderNumber);
        }

        [Fact]
        public void OrderDetailsWithPcbCheck_GiveThePickingCompareItem()
        {
            using var s = new StandIn();
            // The PCB is checked against the order, and a PCB with a pressure-test row reports
            // PressurePresent.
            Assert.True(OrderDetailsDb.GetOrderDetails(5001, "2101000001", out var tested));
            Assert.Equal((1u, 868u, true), (tested.MeterSize, tested.FrequencyIndicator, tested.PressurePresent));
            Assert.True(OrderDetailsDb.GetOrderDetails(5001, "2101000003", out var untested));
            Assert.False(untested.PressurePresent);
            Assert.False(OrderDetailsDb.GetOrderDetails(4242, "2101000001", out var none));
            // On failure, the size and frequency are zero and the pressure flag is false.
            Assert.Equal((0u, 0u, false), (none.MeterSize, none.FrequencyIndicator, none.PressurePresent));
        }

        [Fact]
        public void PickingState_IsShownByTheMappingAndOverview()
        {
            using var s = new StandIn();
            // PCB 2101000002 starts out pressure tested under order 5001, with no picking
            // assignment.
            Assert.True(OrderDetailsDb.GetCordonelMapping("2101000002", out var before));
            Assert.Equal(((long?)null, (long?)5001, (long?)70000002), (before[0].CordonelAssignedPicking_FertigungsAuftragsNr, before[0].CordonelPressureTest_FertigungsAuftragsNr, before[0].MapPcbIdToSerialNumber_SerialNumber));

            // A third argument of 1 assigns the PCB to the order's picking, which raises the
            // overview count from 1 to 2.
            Assert.True(OrderDetailsDb.SetCordonelPickingStateToDb("2101000002", 5001, 1));
            OrderDetailsDb.GetCordonelMapping("2101000002", out var picked);
            Assert.Equal(5001, picked[0].CordonelAssignedPicking_FertigungsAuftragsNr);
            OrderDetailsDb.GetCordonelOrderOverview(5001, out var overview);
            Assert.Equal(2, overview.AssignedPicking);

            // Leaving out the third argument clears the assignment back to null.
            Assert.True(OrderDetailsDb.SetCordonelPickingStateToDb("2101000002", 5001));
            OrderDetailsDb.GetCordonelMapping("2101000002", out var reset);
            Assert.Null(reset[0].CordonelAssignedPicking_FertigungsAuftragsNr);

            // An unknown PCB makes both the write and the read return false.
            Assert.False(OrderDetailsDb.SetCordonelPickingStateToDb("9999999999", 5001, 1));
            Assert.False(OrderDetailsDb.GetCordonelMapping("9999999999", out var none));
            Assert.Empty(none);
        }

        [Fact]
        public void EveryCall_IsFalseWhenTheServiceCannotBeReached()
        {
            // Disposing at once leaves the settings pointing at a closed address, so each call
            // meets a connection failure.
            new StandIn().Dispose();
            Assert.False(OrderDetailsDb.GetAllCordonelCustomersFromDb(out var customers));
            Assert.False(OrderDetailsDb.GetAllCordonelCustomerOrdersFromDb(100200, out var orders));
            Assert.False(OrderDetailsDb.GetAllCordonelSerialNumbersFromDb(9001, 1, out var meters));
            Assert.False(OrderDetailsDb.GetCordonelOrderDetails(5001, out var details));
            Assert.False(OrderDetailsDb.GetCordonelOrderOverview(5001, out var overview));
            Assert.False(OrderDetailsDb.GetOrderDetails(5001, "2101000001", out var item));
            Assert.False(OrderDetailsDb.GetCordonelMapping("2101000001", out var mapping));
            Assert.False(OrderDetailsDb.SetCordonelPickingStateToDb("2101000001", 5001, 1));
            // Cast and Concat would throw on a null source, so this also proves that every out
            // list is empty but not null.
            Assert.Empty(customers.Cast<object>().Concat(orders).Concat(meters).Concat(details).Concat(mapping));
            Assert.Equal((0, 0u), (overview.Count, item.MeterSize));

            // With the setting cleared, the call still returns false rather than throwing.
            Environment.SetEnvironmentVariable(ServiceUrls.OrderServiceSetting, null);
            Assert.False(OrderDetailsDb.GetAllCordonelCustomersFromDb(out _));
        }
    }
}
