using System;

namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    public static class MeterSizeConverter
    {
        private const string StrDN40 = "DN40";
        private const string StrDN50 = "DN50";
        private const string StrDN65 = "DN65";
        private const string StrDN80 = "DN80";
        private const string StrDN100 = "DN100";
        private const string StrDN125 = "DN125";
        private const string StrDN150 = "DN150";
        private const string StrDN200 = "DN200";
        private const string StrDN250 = "DN250";
        private const string StrDN300 = "DN300";

        private const string StrINC1_5 = "1 1/2 INC";
        private const string StrINC2 = "2 INC";
        private const string StrINC3 = "3 INC";
        private const string StrINC4 = "4 INC";
        private const string StrINC6 = "6 INC";
        private const string StrINC8 = "8 INC";
        private const string StrINC10 = "10 INC";
        private const string StrINC12 = "12 INC";

        private const string StrUS1_5 = "US1_5";
        private const string StrUS2 = "US2";
        private const string StrUS3 = "US3";
        private const string StrUS4 = "US4";
        private const string StrUS6 = "US6";
        private const string StrUS8 = "US8";
        private const string StrUS10 = "US10";
        private const string StrUS12 = "US12";

        public static MeterSize ConvertMeterSizeNameToEnum(string meterSizeName)
        {
            if (string.IsNullOrEmpty(meterSizeName)) return MeterSize.NA;
            
            switch (meterSizeName)
            {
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
            }

            return MeterSize.NA;
        }

        public static string ConvertMeterSizeEnumToSizeName(MeterSize? meterSizeId)
        {
            if (meterSizeId == null) return "*";
            
            switch (meterSizeId)
            {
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
                case MeterSize.DNMAX:
                    return "*";
            }

            return "*";
        }

        public static string ConvertOrderSizeNumberToSizeName(long orderMeterSize)
        {
            switch (orderMeterSize)
            {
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

            return "*";
        }

        public static MeterSize ConvertToMeter(int orderMeterSize)
        {
            switch (orderMeterSize)
            {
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
                case 0:
                    return MeterSize.DN50;
                default: 
                    throw new NotImplementedException($"MeterSize {orderMeterSize} has no conversion");
            }
        }

        public static int ConvertToOrder(MeterSize meterMeterSize, bool syralio = false)
        {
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
            }

            if (syralio)
            {
                switch (meterMeterSize)
                {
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
            }

            switch (meterMeterSize)
            {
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
                default:
                    throw new NotImplementedException($"MeterSize {meterMeterSize} has no conversion");
            }
        }
    }
}
