using System;
using System.Linq;

namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    public static class ScanToSerialNr
    {
        public static bool ConvertScanToSerialNr(string scan, out int internalSerialNr, out string customerSr)
        {
            customerSr = "";
            internalSerialNr = -1;
            try
            {
                if (scan.Contains(","))
                {
                    customerSr = scan.Substring(0, scan.IndexOf(",", StringComparison.Ordinal));
                }

                if (scan.StartsWith("8SEN20"))
                {
                    scan = scan.Substring("8SEN20".Length, 9);
                    if (!scan.EndsWith(","))
                    {
                        throw new ApplicationException("Could not parse serial number");
                    }

                    scan = scan.TrimEnd(',');
                }
                if (int.TryParse(scan, out var internalSr))
                {
                    internalSerialNr = internalSr;
                    return true;
                }

                if (scan.Length == 11 && scan.StartsWith("10"))
                {
                    customerSr = scan.Substring(2, 9);
                    return true;
                }

                if (scan.Count(a => a == ',') == 2)
                {
                    customerSr = scan.Split(',')[1] + ",";
                }

                if (customerSr.StartsWith("8SEN20"))
                {
                    customerSr = customerSr.Substring("8SEN20".Length, 9);
                    if (!customerSr.EndsWith(","))
                    {
                        throw new ApplicationException("Could not parse serial number");
                    }

                    customerSr = customerSr.TrimEnd(',');
                }

                if (int.TryParse(customerSr, out var customerSrStr))
                {
                    if (customerSrStr.ToString().Length == "18795584".Length)
                    {
                        internalSerialNr = customerSrStr;
                    }
                    return true;
                }

                if (scan.Replace(" ", "").Length == 12)
                {
                    customerSr = scan.Replace(" ", "");
                }

                throw new ApplicationException("Could not parse serial number");
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
