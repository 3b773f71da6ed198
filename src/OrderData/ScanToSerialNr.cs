/*
 * Turns a scanned label into an internal serial number, a customer serial string, or both, trying
 * several label layouts in turn. It returns true on the first layout that parses. It returns false
 * on any exception, including its own throw when nothing matches, and out values assigned before
 * that failure still reach the caller.
 */
using System;
using System.Linq;

namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    public static class ScanToSerialNr
    {
        public static bool ConvertScanToSerialNr(string scan,out int internalSerialNr, out string customerSr)
        {
            customerSr = "";
            internalSerialNr = -1;
            try
            {
                // Text before the first comma is kept as the customer serial unless a later layout
                // replaces it.
                if (scan.Contains(","))
                {
                    customerSr = scan.Substring(0, scan.IndexOf(",", StringComparison.Ordinal));
                }
                // After the 8SEN20 prefix, the next nine characters must end in a comma:
                // 8SEN2012345678,X gives 12345678. A scan too short for Substring throws and
                // returns false.
                if (scan.StartsWith("8SEN20"))
                {
                    scan = scan.Substring("8SEN20".Length, 9);
                    if (!scan.EndsWith(","))
                    {
                        throw new ApplicationException("Could not parse serial number");
                    }

                    scan = scan.TrimEnd(',');
                }
                if (int.TryParse(scan, out var res))
                {
                    internalSerialNr = res;
                    return true;
                }

                // An 11-digit value starting with 10, such as 10123456789, is too large for int
                // and lands here. It gives customer serial 123456789 and leaves the internal
                // number at -1.
                if (scan.Length == 11 && scan.StartsWith("10"))
                {
                    customerSr = scan.Substring(2, 9);
                    return true;
                }
               
                // With exactly two commas, the middle field plus a comma replaces the customer
                // serial, so the prefix check below sees the same layout as a direct scan.
                if(scan.Count(c => c == ',') == 2)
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

                if (int.TryParse(customerSr, out var customerSerialNr))
                {
                    // Only eight-digit numbers become the internal serial. Leading zeros are lost
                    // in parsing, so 01234567 counts as seven digits and leaves the internal
                    // serial at -1, although true is still returned.
                    if (customerSerialNr.ToString().Length == "18795584".Length)
                    {
                        internalSerialNr = customerSerialNr;
                    }
                    return true;
                }



                // A 12-character value without spaces is stored, but the throw below still makes
                // the method return false.
                if (scan.Replace(" ","").Length == 12)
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
