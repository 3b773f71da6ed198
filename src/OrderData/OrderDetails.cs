/*
 * Wraps the order web service in static lookups and one update. Each returns a bool and hands its
 * data back through an out parameter. Every call builds a URL from a ServiceUrls base plus query
 * values, fetches the response through LocalWebRequest with a fixed timeout, and turns the JSON
 * into the classes declared here using Newtonsoft.Json. Empty responses, unparsable JSON and
 * thrown exceptions all end in false with an empty object or list, so callers can check the bool
 * without catching.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Jaltelio.Common.Logic.SoftwareAccessHelper;
using Jaltelio.Common.CommonCore.Configuration;

namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    /// <summary>
    /// Json.NET also fills public fields, so IsSelected is set when the response carries it and
    /// otherwise stays false.
    /// </summary>
    [Serializable]
    public class CordonelCustomerInfosDb
    {
        public bool IsSelected;
        public long CustomerNumber { get; set; }
        public string CustomerName { get; set; }
        public string CustomerLocation { get; set; }
    }

    /// <summary>
    /// One customer order position as returned by the customer orders lookup, which sorts these by
    /// CustomerOrderNumber. Length is null when the service sends none.
    /// </summary>
    [Serializable]
    public class CordonelCustomerOrderDb
    {
        public long CustomerOrderNumber { get; set; }
        public long CustomerOrderPos { get; set; }
        public long Quantity { get; set; }
        public string CatalogNumber { get; set; }
        public long Diameter { get; set; }
        public long? Length { get; set; }
        public string CordonelMeterSizeCode { get; set; }
        public string CordonelMeterSizeName { get; set; }
        public long CordonelMeterSizeId { get; set; }
    }

    /// <summary>
    /// Json.NET fills these properties only from JSON keys that match the underscored names,
    /// ignoring case. Each number is null when the response omits it.
    /// </summary>
    [Serializable]
    public class CordonelMappingDb
    {
        public string PcbId { get; set; }
        public long? CordonelAssignedPicking_FertigungsAuftragsNr { get; set; }
        public long? CordonelPressureTest_FertigungsAuftragsNr { get; set; }
        public long? MapPcbIdToSerialNumber_SerialNumber { get; set; }
    }

    /// <summary>
    /// No call in this class deserializes into this type. It carries per-PCB firmware and order
    /// state as plain fields, and stores Diameter and Length as strings, unlike the long values in
    /// CordonelCustomerOrderDb.
    /// </summary>
    public class CordonelProductionInfosDb
    {
        public bool IsSelected;
        public bool IsApproved;
        public bool IsRemoved;

        public string ReasonForUpdateDenial;

        public string PcbId;

        public string CustomerSerialNumber;
        public string AlrenoSerialNumber;
        public string RequiredReleaseNameVersion;
        public string InstalledReleaseNameVersion;
        public int? InstalledFwVersion;
        public string CoreRevision;
        public string Metrology;
        public string RadioFrequency;
        public string Region;
        public bool MetrologyIsUpdateable;
        public long CustomerOrderNumber;

        public long CustomerOrderPos;
        public string CatalogNumber;
        public string Diameter;
        public string Length;
        
        public bool RegisterRecoveryRequired;
    }

    /// <summary>
    /// Links a customer order and position to a production order number. GetCordonelOrderDetails
    /// fills a list of these.
    /// </summary>
    [Serializable]
    public class CordonelOrderDetailsDb
    {
        public long AuftragNr;
        public long PositionNr;
        public long FertigungsauftragNr;
    }

    /// <summary>
    /// One meter in a customer order position, pairing the customer's serial number with the
    /// numeric SerialNumber and PcbId.
    /// </summary>
    [Serializable]
    public class CordonelSerialNumbersDb
    {
        public bool IsSelected;
        public string CustomerSerialNumber { get; set; }
        public long SerialNumber { get; set; }
        public long PcbId { get; set; }
    }

    [Serializable]
    public static class OrderDetailsDb
    {
        /// <summary>
        /// Timeouts passed to LocalWebRequest. The moderate value serves most lookups; the huge
        /// value serves the PCB-checked overview and the customer and customer order lists.
        /// </summary>
        private const int shortTimeoutDbRequest = 2000;
        private const int moderateTimeoutDbRequest = 10000;
        private const int hugeTimeoutDbRequest = 30000;


        /// <summary>
        /// Reports a picking result for a PCB in a production order and returns the service's
        /// answer. A null state is sent as the literal text null, and a state of 2 is sent as 2.
        /// </summary>
        public static bool SetCordonelPickingStateToDb(string pcbId, long orderNumber, int? state = null)
        {
            try
            {
                string stateString = state == null ? "null" : $"{state}";

                // The response body must parse as a boolean, such as True or false in any case.
                // Any other text, an empty body or an exception gives false, so a false result
                // does not show whether the service rejected the update or the call failed.
                if (bool.TryParse(LocalWebRequest.PostRequestAsyncAndGetContent(
                    ServiceUrls.GenesisSetPickingStateServiceUrl() +
                    $"{pcbId}&FertigungsauftragsNr={orderNumber}&successful={stateString}",moderateTimeoutDbRequest), out bool ret))
                    return ret;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Lists the meters of one customer order position. It returns true only when the list has
        /// at least one entry; an empty JSON array gives an empty list and false.
        /// </summary>
        public static bool GetAllCordonelSerialNumbersFromDb(long orderNumber, long orderPos, out List<CordonelSerialNumbersDb> serialNumbers)
        {
            try
            {
                var serialNumbersString = LocalWebRequest.GetRequest(
                    ServiceUrls.ListAllOrderCordonelsServiceUrl()
                    + $"{orderNumber}&CustomerOrderPos={orderPos}",moderateTimeoutDbRequest);

                if (string.IsNullOrEmpty(serialNumbersString))
                {
                    serialNumbers = new List<CordonelSerialNumbersDb>();
                    return false;
                }

                serialNumbers = JsonConvert.DeserializeObject<List<CordonelSerialNumbersDb>>(serialNumbersString);
                // A body of null deserializes to a null list, so in that one case the out value is
                // null rather than empty.
                return serialNumbers != null && serialNumbers.Count != 0;
            }
            catch (Exception)
            {
                serialNumbers = new List<CordonelSerialNumbersDb>();
                return false;
            }
        }

        /// <summary>
        /// Looks up which customer orders and positions a production order belongs to, with the
        /// same empty-and-false rules as the serial number lookup.
        /// </summary>
        public static bool GetCordonelOrderDetails(long productionOrderNumber, out List<CordonelOrderDetailsDb> orderDetails)
        {
            try
            {
                var orderDetailsString = LocalWebRequest.GetRequest(
                    ServiceUrls.ListCordonelOrderDetailsServiceUrl()
                    + $"{productionOrderNumber}",moderateTimeoutDbRequest);

                if (string.IsNullOrEmpty(orderDetailsString))
                {
                    orderDetails = new List<CordonelOrderDetailsDb>();
                    return false;
                }

                orderDetails = JsonConvert.DeserializeObject<List<CordonelOrderDetailsDb>>(orderDetailsString);
                return orderDetails != null && orderDetails.Count != 0;
            }
            catch (Exception)
            {
                orderDetails = new List<CordonelOrderDetailsDb>();
                return false;
            }
        }

        /// <summary>
        /// Fetches the order overview with a PCB check and reduces it to a PickingCompareItem
        /// holding meter size, frequency indicator and pressure flag. Any failure yields
        /// PickingCompareItem(0, 0, false).
        /// </summary>
        public static bool GetOrderDetails(long productionOrderNumber, string pcbId, out PickingCompareItem orderDetails)
        {
            try
            {
                var orderDetailsString = LocalWebRequest.GetRequest(
                    ServiceUrls.GetOrderOverviewServiceUrl()
                    + $"{productionOrderNumber}&CheckPcbId={pcbId}",hugeTimeoutDbRequest);

                if (string.IsNullOrEmpty(orderDetailsString))
                {
                    orderDetails = new PickingCompareItem(0,0,false);
                    return false;
                }

                // If the body deserializes to null or has no PickingCompareItem, the member access
                // throws NullReferenceException, and the catch turns that into the default item
                // and false.
                var orderDetailsWithPicking = JsonConvert.DeserializeObject<OrderOverViewCordonelWithPicking>(orderDetailsString);
                orderDetails = new PickingCompareItem(orderDetailsWithPicking.PickingCompareItem.MeterSize,
                    orderDetailsWithPicking.PickingCompareItem.FrequencyIndicator,
                    orderDetailsWithPicking.PickingCompareItem.PressurePresent);

                // orderDetails was just created with new, so this is always true once parsing
                // succeeds.
                return orderDetails != null;
            }
            catch (Exception)
            {
                orderDetails = new PickingCompareItem(0, 0, false);
                return false;
            }
        }

        /// <summary>
        /// Uses the same overview service as GetOrderDetails, but without CheckPcbId and with the
        /// moderate timeout. Any non-null object counts as success, even one with no order data.
        /// </summary>
        public static bool GetCordonelOrderOverview(long productionOrderNumber, out OrderOverViewCordonel orderOverview)
        {
            try
            {
                var orderOverviewString = LocalWebRequest.GetRequest(
                    ServiceUrls.GetOrderOverviewServiceUrl()
                    + $"{productionOrderNumber}",moderateTimeoutDbRequest);

                if (string.IsNullOrEmpty(orderOverviewString))
                {
                    orderOverview = new OrderOverViewCordonel();
                    return false;
                }

                orderOverview = JsonConvert.DeserializeObject<OrderOverViewCordonel>(orderOverviewString);
                return orderOverview != null;
            }
            catch (Exception)
            {
                orderOverview = new OrderOverViewCordonel();
                return false;
            }
        }

        /// <summary>
        /// Returns the order numbers and serial number recorded for one PCB. A true result requires
        /// at least one mapping entry.
        /// </summary>
        public static bool GetCordonelMapping(string pcbId, out List<CordonelMappingDb> cordonelMap)
        {
            try
            {
                var cordonelMapString = LocalWebRequest.GetRequest(
                    ServiceUrls.GetCordonelMappingServiceUrl()
                    + $"{pcbId}",moderateTimeoutDbRequest);

                if (string.IsNullOrEmpty(cordonelMapString))
                {
                    cordonelMap =  new List<CordonelMappingDb>();                    
                    return false;
                }

                cordonelMap = JsonConvert.DeserializeObject<List<CordonelMappingDb>>(cordonelMapString);
                return cordonelMap != null && cordonelMap.Count > 0;
            }
            catch (Exception)
            {
                cordonelMap = new List<CordonelMappingDb>();
                return false;
            }
        }

        /// <summary>
        /// Appends the search pattern as given, with * as the default, and uses the huge timeout.
        /// An empty array gives false, just as a failed call does.
        /// </summary>
        public static bool GetAllCordonelCustomersFromDb(out List<CordonelCustomerInfosDb> customers, string searchPattern = "*")
        {
            try
            {
                var customersString = LocalWebRequest.GetRequest(
                    ServiceUrls.ListAllCordonelCustomersWithFilterServiceUrl()
                    + $"{searchPattern}",hugeTimeoutDbRequest);

                if (string.IsNullOrEmpty(customersString))
                {
                    customers = new List<CordonelCustomerInfosDb>();
                    return false;
                }

                customers = JsonConvert.DeserializeObject<List<CordonelCustomerInfosDb>>(customersString);
                return customers != null && customers.Count != 0;
            }
            catch (Exception)
            {
                customers = new List<CordonelCustomerInfosDb>();
                return false;
            }
        }

        /// <summary>
        /// Lists all orders of one customer, using the huge timeout and the same empty-and-false
        /// rules as the other list lookups.
        /// </summary>
        public static bool GetAllCordonelCustomerOrdersFromDb(long customerNumber, out List<CordonelCustomerOrderDb> customerOrders)
        {
            try
            {
                var customerOrdersString = LocalWebRequest.GetRequest(
                    ServiceUrls.ListAllCordonelCustomerOrdersServiceUrl()
                    + $"{customerNumber}",hugeTimeoutDbRequest);

                if (string.IsNullOrEmpty(customerOrdersString))
                {
                    customerOrders = new List<CordonelCustomerOrderDb>();
                    return false;
                }

                customerOrders = JsonConvert.DeserializeObject<List<CordonelCustomerOrderDb>>(customerOrdersString);
                // Sorts positions by CustomerOrderNumber in ascending order. List.Sort is
                // unstable, so positions that share an order number may come back in any order.
                // The null-conditional skips sorting when the body was null.
                customerOrders?.Sort((a, b) => a.CustomerOrderNumber.CompareTo(b.CustomerOrderNumber));
                return customerOrders != null && customerOrders.Count != 0;
            }
            catch (Exception)
            {
                customerOrders = new List<CordonelCustomerOrderDb>();
                return false;
            }
        }
    }
}
