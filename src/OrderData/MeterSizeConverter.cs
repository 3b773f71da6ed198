/*
 * Translates meter sizes between three forms: UI display names, the MeterSize enum and the integer
 * size codes used in orders. Separate switch tables handle each direction and share the private
 * name constants, so every table must be updated together when a size is added. Order codes for US
 * sizes come in two sets that do not overlap: 1 to 8, and 38 to 305. DN sizes use their nominal
 * number in both sets; reading accepts either set, and ConvertToOrder picks one by its syralio
 * flag. Unknown input gives NA or "*" in the name conversions but an exception in the code
 * conversions.
 */
using System;

namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    /// <summary>
    /// Converter Helper for Order and MeterSizes
    /// </summary>
    public static class MeterSizeConverter
    {
        /// <summary>
        /// UI MeterSize Names
        /// </summary>
        private const string StrDN40 = "DN40";

        /// <summary>
        /// The DN names are both accepted and produced, so DN sizes round-trip unchanged between
        /// name and enum.
        /// </summary>
        private const string StrDN50 = "DN50";
        private const string StrDN65 = "DN65";
        private const string StrDN80 = "DN80";
        private const string StrDN100 = "DN100";
        private const string StrDN125 = "DN125";
        private const string StrDN150 = "DN150";
        private const string StrDN200 = "DN200";
        private const string StrDN250 = "DN250";
        private const string StrDN300 = "DN300";

        /// <summary>
        /// The INC names are only accepted as input by ConvertMeterSizeNameToEnum and no method
        /// here returns them, so "2 INC" comes back as "US2" after a round trip through the enum.
        /// </summary>
        private const string StrINC1_5 = "1 1/2 INC";
        private const string StrINC2 = "2 INC";
        private const string StrINC3 = "3 INC";
        private const string StrINC4 = "4 INC";
        private const string StrINC6 = "6 INC";
        private const string StrINC8 = "8 INC";
        private const string StrINC10 = "10 INC";
        private const string StrINC12 = "12 INC";

        /// <summary>
        /// The US names are the form returned for every US enum value and every US order code.
        /// </summary>
        private const string StrUS1_5 = "US1_5";
        private const string StrUS2 = "US2";
        private const string StrUS3 = "US3";
        private const string StrUS4 = "US4";
        private const string StrUS6 = "US6";
        private const string StrUS8 = "US8";
        private const string StrUS10 = "US10";
        private const string StrUS12 = "US12";

        /// <summary>
        /// Convert the string UI data to enum
        /// </summary>
        /// <param name="meterSizeName"></param>
        /// <returns></returns>
        public static MeterSize ConvertMeterSizeNameToEnum(string meterSizeName)
        {
            // Null and empty names both give NA rather than an exception, the same result as an
            // unknown name.
            if (string.IsNullOrEmpty(meterSizeName))
            {
                return MeterSize.NA;
            }

            // A C# string switch compares exactly, so case or spacing differences such as "dn50"
            // or "DN 50" fall to the default and give NA.
            switch (meterSizeName)
            {
                // Each US enum value accepts two spellings, the US constant and the INC constant;
                // both "US1_5" and "1 1/2 INC" give US1_5.
                case StrUS1_5:
                case StrINC1_5:
                    return MeterSize.US1_5;
                case StrUS2:
                case StrINC2:
                    return MeterSize.US2;
                case StrUS3:
                case StrINC3:
                    return MeterSize.US3;
                case StrUS4:
                case StrINC4:
                    return MeterSize.US4;
                case StrUS6:
                case StrINC6:
                    return MeterSize.US6;
                case StrUS8:
                case StrINC8:
                    return MeterSize.US8;
                case StrUS10:
                case StrINC10:
                    return MeterSize.US10;
                case StrUS12:
                case StrINC12:
                    return MeterSize.US12;
                // DN names map one-to-one onto DN enum values, with no alternate spellings.
                case StrDN40:
                    return MeterSize.DN40;
                case StrDN50:
                    return MeterSize.DN50;
                case StrDN65:
                    return MeterSize.DN65;
                case StrDN80:
                    return MeterSize.DN80;
                case StrDN100:
                    return MeterSize.DN100;
                case StrDN125:
                    return MeterSize.DN125;
                case StrDN150:
                    return MeterSize.DN150;
                case StrDN200:
                    return MeterSize.DN200;
                case StrDN250:
                    return MeterSize.DN250;
                case StrDN300:
                    return MeterSize.DN300;
                // No name maps to DNMAX, so that enum value is never produced here.
                default:
                    return MeterSize.NA;
            }
        }

        /// <summary>
        /// Convert the enum to the string UI data
        /// </summary>
        /// <param name="meterSizeId"></param>
        /// <returns></returns>
        public static string ConvertMeterSizeEnumToSizeName(MeterSize? meterSizeId)
        {
            // A null size is shown as the wildcard "*", the same text used for NA, DNMAX and
            // unlisted values.
            if (meterSizeId == null)
                return "*";

            switch (meterSizeId)
            {
                // Each DN and US value maps to one name that ConvertMeterSizeNameToEnum reads back
                // to the same value, so DN80 gives "DN80" and "DN80" gives DN80.
                case MeterSize.DN40:
                    return StrDN40;
                case MeterSize.DN50:
                    return StrDN50;
                case MeterSize.DN65:
                    return StrDN65;
                case MeterSize.DN80:
                    return StrDN80;
                case MeterSize.DN100:
                    return StrDN100;
                case MeterSize.DN125:
                    return StrDN125;
                case MeterSize.DN150:
                    return StrDN150;
                case MeterSize.DN200:
                    return StrDN200;
                case MeterSize.DN250:
                    return StrDN250;
                case MeterSize.DN300:
                    return StrDN300;
                case MeterSize.US1_5:
                    return StrUS1_5;
                case MeterSize.US2:
                    return StrUS2;
                case MeterSize.US3:
                    return StrUS3;
                case MeterSize.US4:
                    return StrUS4;
                case MeterSize.US6:
                    return StrUS6;
                case MeterSize.US8:
                    return StrUS8;
                case MeterSize.US10:
                    return StrUS10;
                case MeterSize.US12:
                    return StrUS12;
                // DNMAX is listed only to give it the wildcard explicitly; any other unlisted
                // value, NA included, reaches the return after the switch with the same result.
                case MeterSize.DNMAX:
                    return "*";
            }
            return "*";
        }

        /// <summary>
        /// Convert the OrderMeterSize from Order switch/case arguments to UI MeterSize string
        /// </summary>
        /// <param name="orderMeterSize"> OrderMeterSize comes from the switch/case of the Order</param>
        /// <returns></returns>
        public static string ConvertOrderSizeNumberToSizeName(long orderMeterSize)
        {
            //OrderMeterSize comes from the switch/case of the Order

            // US Sizes 
            // 38                                              1 ½ 
            // 51              2 
            // 76              3 
            // 102             4 
            // 152             6 
            // 203             8 
            // 254             10 
            // 305             12
            // 
            // EU Sizes 
            // 40              DN40
            // 50              DN50
            // 65              DN 65
            // 80              DN80
            // 100             DN100 
            // 125             DN125 
            // 150             DN150 
            // 200             DN200
            // 250             DN250 
            // 300             DN300
            switch (orderMeterSize)
            {
                // Code 0 gives the wildcard here, while ConvertToMeter turns the same code into
                // DN50.
                case 0:
                    return "*";
                case 40:
                    return StrDN40;
                case 50:
                    return StrDN50;
                case 65:
                    return StrDN65;
                case 80:
                    return StrDN80;
                case 100:
                    return StrDN100;
                case 125:
                    return StrDN125;
                case 150:
                    return StrDN150;
                case 200:
                    return StrDN200;
                case 250:
                    return StrDN250;
                case 300:
                    return StrDN300;
                // Codes 1 to 8 are the set ConvertToOrder writes when syralio is true, numbered
                // in size order, so 5 maps to US6 and 8 to US12.
                case 1:
                    return StrUS1_5;
                case 2:
                    return StrUS2;
                case 3:
                    return StrUS3;
                case 4:
                    return StrUS4;
                case 5:
                    return StrUS6;
                case 6:
                    return StrUS8;
                case 7:
                    return StrUS10;
                case 8:
                    return StrUS12;
                // Codes 38 to 305 are the set ConvertToOrder writes when syralio is false; none
                // of them equals a DN code, so 50 stays DN50 and 51 stays US2.
                case 38:
                    return StrUS1_5;
                case 51:
                    return StrUS2;
                case 76:
                    return StrUS3;
                case 102:
                    return StrUS4;
                case 152:
                    return StrUS6;
                case 203:
                    return StrUS8;
                case 254:
                    return StrUS10;
                case 305:
                    return StrUS12;
            }
            // Any other code, negative or unlisted, returns the wildcard instead of throwing,
            // unlike ConvertToMeter.
            return "*";
        }

        /// <summary>
        /// Convert the enum MeterSize to the OrderMeterSize from Order switch/case arguments 
        /// </summary>
        /// <param name="orderMeterSize"> OrderMeterSize comes from the switch/case of the Order</param>
        /// <returns></returns>
        public static MeterSize ConvertToMeter(int orderMeterSize)
        {
            // Accepts the same codes as ConvertOrderSizeNumberToSizeName, both US sets and the DN
            // numbers, so a value from ConvertToOrder under either syralio setting converts back:
            // US3 gives 76 or 3, and both return US3.
            switch (orderMeterSize)
            {
                // DN codes are the nominal numbers ConvertToOrder writes for DN sizes under either
                // flag, so 80 gives DN80.
                case 40:
                    return MeterSize.DN40;
                case 50:
                    return MeterSize.DN50;
                case 65:
                    return MeterSize.DN65;
                case 80:
                    return MeterSize.DN80;
                case 100:
                    return MeterSize.DN100;
                case 125:
                    return MeterSize.DN125;
                case 150:
                    return MeterSize.DN150;
                case 200:
                    return MeterSize.DN200;
                case 250:
                    return MeterSize.DN250;
                case 300:
                    return MeterSize.DN300;
                case 1:
                    return MeterSize.US1_5;
                case 2:
                    return MeterSize.US2;
                case 3:
                    return MeterSize.US3;
                case 4:
                    return MeterSize.US4;
                case 5:
                    return MeterSize.US6;
                case 6:
                    return MeterSize.US8;
                case 7:
                    return MeterSize.US10;
                case 8:
                    return MeterSize.US12;
                case 38:
                    return MeterSize.US1_5;
                case 51:
                    return MeterSize.US2;
                case 76:
                    return MeterSize.US3;
                case 102:
                    return MeterSize.US4;
                case 152:
                    return MeterSize.US6;
                case 203:
                    return MeterSize.US8;
                case 254:
                    return MeterSize.US10;
                case 305:
                    return MeterSize.US12;
                // Code 0 maps to DN50 here rather than to NA, so a size code of 0 comes back as
                // DN50 and never reaches the exception below.
                case 0:
                    return MeterSize.DN50;
            }
            //For now, just die 

            throw new NotImplementedException($"MeterSize {orderMeterSize} has no conversion");
        }

        /// <summary>
        /// Convert the enum MeterSize to the OrderMeterSize for Order.
        /// New conversion needed as Syralio used one set of sizes, and EU/INC/US2 uses the other set of sizes, see above
        /// </summary>
        /// <param name="meterMeterSize"></param>
        /// <param name="syralio"></param>
        /// <returns></returns>
        public static int ConvertToOrder(MeterSize meterMeterSize, bool syralio = false)
        {
            // DN sizes give their nominal number whatever the syralio flag, because both order
            // code sets share these values; DN125 gives 125.
            switch (meterMeterSize)
            {
                case MeterSize.DN40:
                    return 40;
                case MeterSize.DN50:
                    return 50;
                case MeterSize.DN65:
                    return 65;
                case MeterSize.DN80:
                    return 80;
                case MeterSize.DN100:
                    return 100;
                case MeterSize.DN125:
                    return 125;
                case MeterSize.DN150:
                    return 150;
                case MeterSize.DN200:
                    return 200;
                case MeterSize.DN250:
                    return 250;
                case MeterSize.DN300:
                    return 300;
                default:
                    // Only US sizes get a result in this branch; NA, DNMAX or any other value
                    // matches neither inner switch, falls out of it and hits the
                    // NotImplementedException, whichever flag is set.
                    if (syralio)
                        switch (meterMeterSize)
                        {
                            // With syralio set, US sizes become their position 1 to 8 in size
                            // order, so US6 gives 5 and US12 gives 8.
                            case MeterSize.US1_5:
                                return 1;
                            case MeterSize.US2:
                                return 2;
                            case MeterSize.US3:
                                return 3;
                            case MeterSize.US4:
                                return 4;
                            case MeterSize.US6:
                                return 5;
                            case MeterSize.US8:
                                return 6;
                            case MeterSize.US10:
                                return 7;
                            case MeterSize.US12:
                                return 8;
                        }
                    else
                        switch (meterMeterSize)
                        {
                            // Without syralio, US sizes become codes 38 to 305, which
                            // ConvertToMeter and ConvertOrderSizeNumberToSizeName map back; US8
                            // gives 203 and 203 returns US8.
                            case MeterSize.US1_5:
                                return 38;
                            case MeterSize.US2:
                                return 51;
                            case MeterSize.US3:
                                return 76;
                            case MeterSize.US4:
                                return 102;
                            case MeterSize.US6:
                                return 152;
                            case MeterSize.US8:
                                return 203;
                            case MeterSize.US10:
                                return 254;
                            case MeterSize.US12:
                                return 305;
                        }

                    //For now, just die 

                    throw new NotImplementedException($"MeterSize {meterMeterSize} has no conversion");
            }
        }
    }
}
