using System;
using Jaltelio.Common.CommonCore.Configuration;
using Jaltelio.Common.Logic.SoftwareAccessHelper;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    [Serializable]
    public static class OrderDetailsDb
    {
        private const int shortTimeoutDbRequest = 2000;
        private const int moderateTimeoutDbRequest = 10000;

        private const int hugeTimeoutDbRequest = 30000;

        public static bool SetCordonelPickingStateToDb(string pcbId, long orderNumber, int? state = null)
        {
            try
            {
                string stateStr = !state.HasValue ? "null" : $"{state}";

                var url = ServiceUrls.GenesisSetPickingStateServiceUrl();

                url += $"{pcbId}&FertigungsauftragsNr={orderNumber}&successful={stateStr}";

                var responseString = LocalWebRequest.PostRequestAsyncAndGetContent(url, moderateTimeoutDbRequest);

                if (bool.TryParse(responseString, out var sendingSuccessful))
                {
                    return sendingSuccessful;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }


        public static bool GetAllCordonelSerialNumbersFromDb(long orderNumber, long orderPos, out List<CordonelSerialNumbersDb> serialNumbers)
        {
            try
            {
                var url = ServiceUrls.ListAllOrderCordonelsServiceUrl();

                url += $"{orderNumber}&CustomerOrderPos={orderPos}";

                var responseString = LocalWebRequest.GetRequest(url, moderateTimeoutDbRequest, null, disableCachingDefault: false);

                if (string.IsNullOrEmpty(responseString))
                {
                    serialNumbers = new List<CordonelSerialNumbersDb>();
                    return false;
                }
                serialNumbers = JsonConvert.DeserializeObject<List<CordonelSerialNumbersDb>>(responseString);

                return serialNumbers != null && serialNumbers.Count != 0;

            }
            catch (Exception) 
            {
                serialNumbers = new List<CordonelSerialNumbersDb>();
                return false;
            }
        }


        public static bool GetCordonelOrderDetails(long productionOrderNumber, out List<CordonelOrderDetailsDb> orderDetails)
        {
            try
            {
                var url = ServiceUrls.ListCordonelOrderDetailsServiceUrl();

                url += $"{productionOrderNumber}";

                var responseString = LocalWebRequest.GetRequest(url, moderateTimeoutDbRequest, null, disableCachingDefault: false);

                if (string.IsNullOrEmpty(responseString))
                {
                    orderDetails = new List<CordonelOrderDetailsDb>();
                    return false;
                }
                orderDetails = JsonConvert.DeserializeObject<List<CordonelOrderDetailsDb>>(responseString);

                return orderDetails != null && orderDetails.Count != 0;

            }
            catch (Exception)
            {
                orderDetails = new List<CordonelOrderDetailsDb>();
                return false;
            }
        }      


        public static bool GetOrderDetails(long productionOrderNumber, string pcbId, out PickingCompareItem orderDetails)
        {
            try
            {
                var url = ServiceUrls.GetOrderOverviewServiceUrl();

                url += $"{productionOrderNumber}&CheckPcbId={pcbId}";

                var responseString = LocalWebRequest.GetRequest(url, hugeTimeoutDbRequest, null, disableCachingDefault: false);

                if (string.IsNullOrEmpty(responseString))
                {
                    orderDetails = new PickingCompareItem(0, 0, false);
                    return false;
                }
                var OrderOverview = JsonConvert.DeserializeObject<OrderOverViewCordonelWithPicking>(responseString);

                orderDetails = new PickingCompareItem(OrderOverview.PickingCompareItem.MeterSize,
                                                      OrderOverview.PickingCompareItem.FrequencyIndicator,
                                                      OrderOverview.PickingCompareItem.PressurePresent);

                return orderDetails != null;

            }
            catch (Exception)
            {
                orderDetails = new PickingCompareItem(0, 0, false);
                return false;
            }
        }


        public static bool GetCordonelOrderOverview(long productionOrderNumber, out OrderOverViewCordonel orderOverview)
        {
            try
            {
                var url = ServiceUrls.GetOrderOverviewServiceUrl();

                url += $"{productionOrderNumber}";

                var responseString = LocalWebRequest.GetRequest(url, moderateTimeoutDbRequest, null, disableCachingDefault: false);

                if (string.IsNullOrEmpty(responseString))
                {
                    orderOverview = new OrderOverViewCordonel();
                    return false;
                }
                orderOverview = JsonConvert.DeserializeObject<OrderOverViewCordonel>(responseString);

                return orderOverview != null;

            }
            catch (Exception)
            {
                orderOverview = new OrderOverViewCordonel();
                return false;
            }
        }

        public static bool GetCordonelMapping(string pcbId, out List<CordonelMappingDb> cordonelMap)
        {
            try
            {
                var url = ServiceUrls.GetCordonelMappingServiceUrl() + pcbId;

                var responseString = LocalWebRequest.GetRequest(url, moderateTimeoutDbRequest, null, disableCachingDefault: false);

                if (string.IsNullOrEmpty(responseString))
                {
                    cordonelMap = new List<CordonelMappingDb>();
                    return false;
                }
                cordonelMap = JsonConvert.DeserializeObject<List<CordonelMappingDb>>(responseString);

                return (cordonelMap != null) && cordonelMap.Count > 0;

            }
            catch (Exception)
            {
                cordonelMap = new List<CordonelMappingDb>();
                return false;
            }
        }

        public static bool GetAllCordonelCustomersFromDb(out List<CordonelCustomerInfosDb> customers, string searchPattern = "*")
        {
            try
            {
                var url = ServiceUrls.ListAllCordonelCustomersWithFilterServiceUrl();

                url += $"{searchPattern}";

                var responseString = LocalWebRequest.GetRequest(url, hugeTimeoutDbRequest, null, disableCachingDefault: false);

                if (string.IsNullOrEmpty(responseString))
                {
                    customers = new List<CordonelCustomerInfosDb>();
                    return false;
                }
                customers = JsonConvert.DeserializeObject<List<CordonelCustomerInfosDb>>(responseString);

                return customers != null && customers.Count != 0;

            }
            catch (Exception)
            {
                customers = new List<CordonelCustomerInfosDb>();
                return false;
            }
        }


        public static bool GetAllCordonelCustomerOrdersFromDb(long customerNumber, out List<CordonelCustomerOrderDb> customerOrders)
        {
            try
            {
                var url = ServiceUrls.ListAllCordonelCustomerOrdersServiceUrl();

                url += $"{customerNumber}";

                var responseString = LocalWebRequest.GetRequest(url, hugeTimeoutDbRequest, null, disableCachingDefault: false);

                if (string.IsNullOrEmpty(responseString))
                {
                    customerOrders = new List<CordonelCustomerOrderDb>();
                    return false;
                }
                customerOrders = JsonConvert.DeserializeObject<List<CordonelCustomerOrderDb>>(responseString);

                customerOrders?.Sort((CordonelCustomerOrderDb a, CordonelCustomerOrderDb b) => a.CustomerOrderNumber.CompareTo(b.CustomerOrderNumber));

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
