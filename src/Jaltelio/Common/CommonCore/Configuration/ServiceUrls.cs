/*
 * Addresses of the web services that the production-order library calls. The base addresses come
 * from environment variables: JALTELIO_ORDER_SERVICE_URL for the order web service (required) and
 * JALTELIO_CSD_SERVICE_URL for the CSD stamping service. Each order service address ends where its
 * caller appends the first query value.
 */
using System;

namespace Jaltelio.Common.CommonCore.Configuration
{
    public static class ServiceUrls
    {
        public const string OrderServiceSetting = "JALTELIO_ORDER_SERVICE_URL";
        public const string CsdServiceSetting = "JALTELIO_CSD_SERVICE_URL";

        public static string GenesisSetPickingStateServiceUrl() => OrderService("setpickingstate?PcbId=");

        public static string ListAllOrderCordonelsServiceUrl() => OrderService("listallordercordonels?CustomerOrderNumber=");

        public static string ListCordonelOrderDetailsServiceUrl() => OrderService("listorderdetails?FertigungsauftragsNr=");

        public static string GetOrderOverviewServiceUrl() => OrderService("getorderoverview?FertigungsauftragsNr=");

        public static string GetCordonelMappingServiceUrl() => OrderService("getmapping?PcbId=");

        public static string ListAllCordonelCustomersWithFilterServiceUrl() => OrderService("listallcustomers?Filter=");

        public static string ListAllCordonelCustomerOrdersServiceUrl() => OrderService("listallcustomerorders?CustomerNumber=");

        /// <summary>
        /// Scheme and host of the CSD stamping service, without a trailing slash.
        /// </summary>
        public static string CsdServiceUrl() =>
            (Environment.GetEnvironmentVariable(CsdServiceSetting) ?? "http://10.49.40.25").TrimEnd('/');

        private static string OrderService(string call)
        {
            var baseUrl = Environment.GetEnvironmentVariable(OrderServiceSetting);
            if (string.IsNullOrEmpty(baseUrl))
            {
                throw new InvalidOperationException($"The setting {OrderServiceSetting} is not set");
            }

            return baseUrl.TrimEnd('/') + "/ordercore/cordonel/" + call;
        }
    }
}
