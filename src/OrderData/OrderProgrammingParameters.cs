/*
 * Builds the list of register name/value pairs used to program one circuit board, identified by
 * its PCB id. It resolves the board's production order number from the database, adds radio
 * registers from OrderRadioParameter, parses the order's Syralio data, and maps each order key/value
 * pair to registers through a table. The meter size, display unit and flow unit registers found
 * there drive a second lookup for display and flow registers. Stamping values are then fetched as
 * JSON from the stamping service and appended with source Csd, and the chosen encryption key is
 * checked against the order's key option.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Jaltelio.Common.CommonCore.Configuration;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers;
using Jaltelio.Common.Logic.ProductionOrderCore.Csd;
using Jaltelio.Common.Logic.ServiceCore;
using Jaltelio.Common.Logic.SoftwareAccessHelper;
using Jaltelio.Common.Logic.ProductionOrderCore.Syralio;
using Jaltelio.Common.Utils.ByteArrayStyle;

namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    public static class OrderProgrammingParameters
    {
        /// <summary>
        /// Registers are collected in insertion order: radio registers, order-mapped registers,
        /// display and flow registers, then Csd stampings. Nothing removes duplicates, so one
        /// register name can appear with several sources, and the key check below relies on that.
        /// </summary>
        public static List<ProgrammingParameters> GetProgrammingParameters(string pcbID,string connectionString)
        {


            var progParams = new List<ProgrammingParameters>();
            var orderNo = 0;

            using (var db = new SqlDataAccess(connectionString))
            {
                // Selects DISTINCT pairs of serial number and production order number for the PCB
                // id, skipping deleted pressure-test and mapping rows. Only the order number
                // column is read afterwards.
                var dt = db.ExecuteQuery(@"
                    SELECT DISTINCT 
	                       map.MapPcbIdToSerialNumber_SerialNumber
	                     , mapOrder.CordonelPressureTest_FertigungsAuftragsNr
                      FROM Cordonel_PressureTest AS mapOrder 
                      LEFT OUTER JOIN MapPcbIdToSerialNumber AS map 
	                    ON mapOrder.CordonelPressureTest_PcbId = map.MapPcbIdToSerialNumber_PcbId 
                      LEFT OUTER JOIN AuftragPositionSerienNr AS mapSrn 
	                    ON map.MapPcbIdToSerialNumber_SerialNumber = mapSrn.SerienNr 
                       AND mapSrn.Pruefgangnr = 0 
                      LEFT OUTER JOIN AlleAuftragPositionen AS auftraginfo 
	                    ON auftraginfo.AuftragNr = mapSrn.AuftragNr 
                       AND auftraginfo.PositionNr = mapSrn.PositionNr 
                     WHERE mapOrder.CordonelPressureTest_PcbId = @pcbId
                       AND mapOrder.CordonelPressureTest_IsDeleted = 0
                       AND map.MapPcbIdToSerialNumber_Deleted = 0",
                    new List<SqlParameter> { new SqlParameter("@pcbId", (object)pcbID ?? System.DBNull.Value) });
                // Exactly one distinct pair is required. No match throws, and so does a PCB id
                // linked to two serial numbers or two orders.
                if (dt.Rows.Count != 1)
                {
                    throw new System.ApplicationException("No base data found");
                }

                // The direct cast needs the column to hold a non-null int, and a DBNull value
                // throws InvalidCastException.
                orderNo = (int)dt.Rows[0]["CordonelPressureTest_FertigungsAuftragsNr"];
            }

            var radioParams = OrderRadioParameter.GetRadioParams(pcbID, connectionString, "");

            // A zero radio address means no radio registers at all, and the encryption key check
            // further down is gated on the same condition.
            if (radioParams.RadioAddress != 0)
            {
                // BitConverter gives little-endian bytes on little-endian hardware, and Reverse
                // makes them big-endian: a 32-bit value 0x01020304 is stored as 01 02 03 04. The
                // meter size and unit registers are later decoded by reversing the same way.
                progParams.Add(new ProgrammingParameters("SENSUSRADIO_RadioAddress", System.BitConverter.GetBytes(radioParams.RadioAddress).Reverse().ToArray(), ProgrammingSource.Syralio));
                if (radioParams.FrqOffset != null)
                {
                    // The nullable offset is narrowed to 16 bits, so an offset of -2 becomes FE FF
                    // from BitConverter and FF FE after Reverse.
                    progParams.Add(new ProgrammingParameters("SENSUSRADIO_FrequencyOffset", System.BitConverter.GetBytes((short)radioParams.FrqOffset).Reverse().ToArray(), ProgrammingSource.Syralio));
                }

                // This entry is always added when a radio address exists, so the key check below
                // always finds at least one encryption key entry.
                progParams.Add(new ProgrammingParameters("SENSUSRADIO_EncryptionKey", radioParams.EncryptionKey.ToArray(), ProgrammingSource.Syralio));
                // The four power and impedance registers are written together or not at all. If
                // any of them is zero or negative, all four are skipped.
                if (radioParams.PowerLevel > 0 && radioParams.PowerLevelOption > 0 && radioParams.ImpedanceCodeNew > 0 && radioParams.ImpedanceCodeOption > 0)
                {
                    progParams.Add(new ProgrammingParameters("SENSUSRADIO_PowerLevel", System.BitConverter.GetBytes(radioParams.PowerLevel).Reverse().ToArray(), ProgrammingSource.Syralio));
                    progParams.Add(new ProgrammingParameters("SENSUSRADIO_PowerLevelOption", System.BitConverter.GetBytes(radioParams.PowerLevelOption).Reverse().ToArray(), ProgrammingSource.Syralio));
                    progParams.Add(new ProgrammingParameters("SENSUSRADIO_ImpedanceCodeNew", System.BitConverter.GetBytes(radioParams.ImpedanceCodeNew).Reverse().ToArray(), ProgrammingSource.Syralio));
                    progParams.Add(new ProgrammingParameters("SENSUSRADIO_ImpedanceCodeOption", System.BitConverter.GetBytes(radioParams.ImpedanceCodeOption).Reverse().ToArray(), ProgrammingSource.Syralio));
                }

            }
            // The raw order data and the mapping for its Type are parsed into key/value pairs.
            // These pairs feed the register mapping, the product ident, the CSD ident and the key
            // option below.
            var rawSyralio = SyralioDbAdapter.GetRawSyralio(connectionString, orderNo);
            var mapping = SyralioDbAdapter.GetSyralioMapping(connectionString, rawSyralio.Type);

            var syralio = SyralioParser.Parse(rawSyralio, mapping);
            //Csd

            var csd = syralio.KeyValues.FirstOrDefault(a => a.Name == "C_GEN_CSD")?.Value;

            // Without a C_GEN_CSD value no stamping lookup is possible, so the method stops here.
            if (string.IsNullOrEmpty(csd))
            {
                throw new System.ApplicationException("CSD Could not befound");
            }

            // For this single order number, the CSD ident from the order data is replaced by a
            // fixed value before the service lookup.
            if (orderNo == 3204790)
            {
                csd = "773328";
            }

            using (var db = new SqlDataAccess(connectionString))
            {
                var sql = new StringBuilder();
                var parameters = new List<SqlParameter>();
                var index = 0;
                sql.AppendLine(" SELECT ");
                sql.AppendLine(" RegisterName	,");
                sql.AppendLine(" RegisterValue ");
                sql.AppendLine("  from [Auftrag].[dbo].[Cordonel_ProgrammingMapper] ");
                // The 1=0 seed lets every pair be appended with OR, and with no pairs the query
                // returns no rows. Each pair gets its own numbered parameters, for example
                // @keyName2 and @keyValue2 for the third pair. Matching uses the pair's Name and
                // Charcode, not its Value.
                sql.AppendLine(" where 1=0 ");
                foreach (var syralioKeyValue in syralio.KeyValues)
                {
                    sql.AppendLine($"  or  (KEYNAME = @keyName{index} and KeyValue = @keyValue{index}) ");
                    parameters.Add(new SqlParameter($"@keyName{index}", (object)syralioKeyValue.Name ?? System.DBNull.Value));
                    parameters.Add(new SqlParameter($"@keyValue{index}", (object)syralioKeyValue.Charcode ?? System.DBNull.Value));
                    index++;
                }

                DataTable dt = db.ExecuteQuery(sql.ToString(), parameters);
                foreach (DataRow row in dt.Rows)
                {
                    // RegisterValue must be a non-null binary column, or the byte[] cast throws.
                    progParams.Add(new ProgrammingParameters(row["RegisterName"].ToString(), (byte[])row["RegisterValue"], ProgrammingSource.Syralio));
                }

            }

            // These three registers must come from the mapping table. Find returns null for a
            // missing name, so the member access throws, and a value shorter than four bytes makes
            // BitConverter throw. Reversing reads the big-endian register, so 00 00 00 19 gives
            // 25.
            var meterSize = System.BitConverter.ToUInt32(progParams.Find(a => a.RegisterName == "GENESISFLOW_MeterSize").RegisterValue.Reverse().ToArray(), 0);
            var displayUnit = System.BitConverter.ToInt32(progParams.Find(a => a.RegisterName == "GENESISFLOW_DisplayUnits").RegisterValue.Reverse().ToArray(), 0);
            var flowUnit = System.BitConverter.ToInt32(progParams.Find(a => a.RegisterName == "METROLOGYASST_FlowUnits").RegisterValue.Reverse().ToArray(), 0);

            using (var db = new SqlDataAccess(connectionString))
            {
                var sql = new StringBuilder();
                sql.AppendLine(" SELECT                                                                                         ");
                sql.AppendLine("     CordonelDnDisplayunitDisplaypow10_RegisterIdent as RegisterName,                           ");
                sql.AppendLine(" \t [CordonelDnDisplayunitDisplaypow10_DisplayPow10] as RegisterValue       ");
                sql.AppendLine(" FROM [Auftrag].[dbo].[CordonelDnDisplayunitDisplaypow10]                                       ");
                // Two lookups are joined by UNION, which also drops duplicate rows. One finds the
                // display power-of-ten register for this meter size and display unit. The other
                // finds the flow point register for this flow unit and meter size.
                sql.AppendLine($"     where [CordonelDnDisplayunitDisplaypow10_MeterSize] = {meterSize}                          ");
                sql.AppendLine($"    and [CordonelDnDisplayunitDisplaypow10_DisplayUnit] = {displayUnit}                        ");
                sql.AppendLine(" union                                                                                          ");
                sql.AppendLine(" SELECT                                                                                         ");
                sql.AppendLine("   CordonelDnFlowUnitFlowPoint_RegisterIdent as RegisterName,                                   ");
                sql.AppendLine("      CAST([CordonelDnFlowUnitFlowPoint_FlowPoint] AS varbinary)  as RegisterValue              ");
                sql.AppendLine("   FROM [Auftrag].[dbo].[CordonelDnFlowUnitFlowPoint]                                           ");
                sql.AppendLine($"    where[CordonelDnFlowUnitFlowPoint_FlowUnit] = {flowUnit}                                   ");
                sql.AppendLine($"    and[CordonelDnFlowUnitFlowPoint_MeterSize] = {meterSize}                                    ");
                DataTable dt = db.ExecuteQuery(sql.ToString(), null);
                foreach (DataRow row in dt.Rows)
                {
                    // Each value is read as an int by Convert.ToInt32, turned into bytes by
                    // RegisterConverter.ValueToByteArray and tagged Syralio like the mapped
                    // registers.
                    progParams.Add(new ProgrammingParameters(
                                row["RegisterName"].ToString(),
                                   RegisterConverter.ValueToByteArray(System.Convert.ToInt32(row["RegisterValue"])),
                                    ProgrammingSource.Syralio));
                }
            }

            // The ident is GNS, extended by the Nennweite charcode only when the Produktgruppe
            // charcode is U: Produktgruppe U with Nennweite 20 gives GNS20. These lookups match on
            // Key, while the CSD and key option lookups match on Name. First throws when
            // Produktgruppe is U but no Nennweite pair exists.
            var productIdent = "GNS";
            if (syralio.KeyValues.Any(k => k.Key == "Produktgruppe"))
            {
                if (syralio.KeyValues.First(k => k.Key == "Produktgruppe").Charcode == "U")
                {
                    productIdent = productIdent + syralio.KeyValues.First(k => k.Key == "Nennweite").Charcode;
                }
            }

            // When the CSD value holds at least two space-separated tokens, the second becomes the
            // ident: "K 12345 X" gives 12345. A single token such as 12345 is kept as it is.
            if (!string.IsNullOrWhiteSpace(csd))
            {
                var split = csd.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                if (split.Length >= 2)
                {
                    var t = split[1];
                    if (!string.IsNullOrWhiteSpace(t))
                    {
                        csd = t;
                    }
                }
            }


            // Stampings for the CSD ident, the product ident and the raw order's Dn are fetched
            // and deserialized into a list. Invalid JSON makes JsonConvert throw.
            List<CsdParameterResult> stampings =
                JsonConvert.DeserializeObject<List<CsdParameterResult>>(LocalWebRequest.GetRequest(
                    $"{ServiceUrls.CsdServiceUrl()}/csdcore/csdservice/getstampings?CsdIdent={csd}&GroupId=1&ProductIdent={productIdent}&ProductDn={rawSyralio.Dn}&ShowOnlyValidStampings=0",
                    80000, null, false));

            // A null or empty response adds nothing. Each stamping is parsed by ByteStyler.Parse
            // and appended as Csd, even when the same register already came from the mapping or
            // the radio data, so both entries stay.
            if (stampings != null && stampings.Any())
            {
                foreach (var result in stampings)
                {
                        progParams.Add(new ProgrammingParameters(result.Name, ByteArrayStyle.ByteStyler.Parse(result.ValueText,false), ProgrammingSource.Csd));

                }
            }


            // The key option check runs only for boards with a radio address and is skipped for
            // this one order number.
            if (orderNo != 3249279 && radioParams.RadioAddress != 0)
            {

                // The key option is found by a substring match on the pair Name, and a board
                // without one is rejected.
                if (syralio.KeyValues.Any(f => f.Name.Contains("C_GEN_FUNKSCHLUESSEL")))
                {
                    var syralioKey = syralio.KeyValues.FirstOrDefault(f => f.Name.Contains("C_GEN_FUNKSCHLUESSEL"));

                    // Of all encryption key entries, the one whose Source sorts highest in
                    // ProgrammingSource is checked. The enum order therefore decides whether a Csd
                    // key or the radio data key is the one validated.
                    var encryptionKey = progParams.FindAll(f => f.RegisterName == "SENSUSRADIO_EncryptionKey").OrderByDescending(o => o.Source).First();

                    List<byte> defaultKey = new List<byte>();
                    defaultKey.AddRange(new byte[] { 0x00, 0x00, 0x00, 0x00 });
                    defaultKey.AddRange(new byte[] { 0x00, 0x00, 0x00, 0x00 });
                    defaultKey.AddRange(new byte[] { 0x00, 0x00, 0x00, 0x00 });
                    defaultKey.AddRange(new byte[] { 0x00, 0x00, 0x00, 0x00 });

                    // Keys are compared through their ByteStyler string forms. Option 1 requires
                    // the selected key to equal the reference key built above. Option 2 requires
                    // it to differ from the reference key and not come from Csd. Option 3 requires
                    // it to come from Csd. Any other charcode rejects the board.
                    switch (syralioKey.Charcode)
                    {
                        case "1":
                        {
                            if (ByteArrayStyle.ByteStyler.ToString(encryptionKey.RegisterValue) != ByteArrayStyle.ByteStyler.ToString(defaultKey.ToArray()))
                            {
                                throw new System.ApplicationException("Order placed with default encryption, but the datasource has a diffrent key");
                            }

                            break;
                        }

                        case "2":
                        {
                            if (ByteArrayStyle.ByteStyler.ToString(encryptionKey.RegisterValue) == ByteArrayStyle.ByteStyler.ToString(defaultKey.ToArray()))
                            {
                                throw new System.ApplicationException("Order placed with radom encryption, but the datasource has a default key");

                            }
                            if (encryptionKey.Source == ProgrammingSource.Csd)
                            {
                                throw new System.ApplicationException("Order placed with radom encryption, but the datasource has a customer key");

                            }

                            break;
                        }

                        case "3":
                        {
                            if (encryptionKey.Source != ProgrammingSource.Csd)
                            {
                                throw new System.ApplicationException("Order placed with Customer encryption but the datasource has no Customer key");
                            }

                            break;
                        }

                        default:
                        {
                            throw new System.ApplicationException("No Syralio Key for Radiokey found, unkown parameter");

                        }
                    }
                }
                else
                {
                    throw new System.ApplicationException("No Syralio Key for Radiokey found");

                }


            }


            // The list keeps insertion order and may hold several entries with the same register
            // name from different sources.
            return progParams;
        }


        /// <summary>
        /// Runs the order-driven steps for one fixed order number, with no PCB lookup, no radio
        /// registers and no key option check. The CSD value is neither required nor split, so a
        /// missing value yields an empty CsdIdent in the request.
        /// </summary>
        public static List<ProgrammingParameters> GetProgrammingParametersFixNa(string connectionString)
        {
            var progParams = new List<ProgrammingParameters>();
            var orderNo = 3215223;


            var rawSyralio = SyralioDbAdapter.GetRawSyralio(connectionString, orderNo);
            var mapping = SyralioDbAdapter.GetSyralioMapping(connectionString, rawSyralio.Type);

            var syralio = SyralioParser.Parse(rawSyralio, mapping);
            //Csd

            var csd = syralio.KeyValues.FirstOrDefault(a => a.Name == "C_GEN_CSD")?.Value;

            using (var db = new SqlDataAccess(connectionString))
            {
                var sql = new StringBuilder();
                var parameters = new List<SqlParameter>();
                var index = 0;
                sql.AppendLine(" SELECT ");
                sql.AppendLine(" RegisterName	,");
                sql.AppendLine(" RegisterValue ");
                sql.AppendLine("  from [Auftrag].[dbo].[Cordonel_ProgrammingMapper] ");
                sql.AppendLine(" where 1=0 ");
                foreach (var syralioKeyValue in syralio.KeyValues)
                {
                    sql.AppendLine($"  or  (KEYNAME = @keyName{index} and KeyValue = @keyValue{index}) ");
                    parameters.Add(new SqlParameter($"@keyName{index}", (object)syralioKeyValue.Name ?? System.DBNull.Value));
                    parameters.Add(new SqlParameter($"@keyValue{index}", (object)syralioKeyValue.Charcode ?? System.DBNull.Value));
                    index++;
                }

                DataTable dt = db.ExecuteQuery(sql.ToString(), parameters);
                foreach (DataRow row in dt.Rows)
                {
                    progParams.Add(new ProgrammingParameters(row["RegisterName"].ToString(), (byte[])row["RegisterValue"], ProgrammingSource.Syralio));
                }


            }

            // Decoded as in GetProgrammingParameters, so a missing or short register throws here
            // too.
            var meterSize = System.BitConverter.ToUInt32(progParams.Find(a => a.RegisterName == "GENESISFLOW_MeterSize").RegisterValue.Reverse().ToArray(), 0);
            var displayUnit = System.BitConverter.ToInt32(progParams.Find(a => a.RegisterName == "GENESISFLOW_DisplayUnits").RegisterValue.Reverse().ToArray(), 0);
            var flowUnit = System.BitConverter.ToInt32(progParams.Find(a => a.RegisterName == "METROLOGYASST_FlowUnits").RegisterValue.Reverse().ToArray(), 0);




            using (var db = new SqlDataAccess(connectionString))
            {
                var sql = new StringBuilder();
                sql.AppendLine(" SELECT                                                                                         ");
                sql.AppendLine("     CordonelDnDisplayunitDisplaypow10_RegisterIdent as RegisterName,                           ");
                 sql.AppendLine(" \t [CordonelDnDisplayunitDisplaypow10_DisplayPow10] as RegisterValue       ");
                sql.AppendLine(" FROM [Auftrag].[dbo].[CordonelDnDisplayunitDisplaypow10]                                       ");
                sql.AppendLine($"     where [CordonelDnDisplayunitDisplaypow10_MeterSize] = {meterSize}                          ");
                sql.AppendLine($"    and [CordonelDnDisplayunitDisplaypow10_DisplayUnit] = {displayUnit}                        ");
                sql.AppendLine(" union                                                                                          ");
                sql.AppendLine(" SELECT                                                                                         ");
                sql.AppendLine("   CordonelDnFlowUnitFlowPoint_RegisterIdent as RegisterName,                                   ");
                sql.AppendLine("      CAST([CordonelDnFlowUnitFlowPoint_FlowPoint] AS varbinary)  as RegisterValue              ");
                sql.AppendLine("   FROM [Auftrag].[dbo].[CordonelDnFlowUnitFlowPoint]                                           ");
                sql.AppendLine($"    where[CordonelDnFlowUnitFlowPoint_FlowUnit] = {flowUnit}                                   ");
                sql.AppendLine($"    and[CordonelDnFlowUnitFlowPoint_MeterSize] = {meterSize}                                    ");
                DataTable dt = db.ExecuteQuery(sql.ToString(), null);
                foreach (DataRow row in dt.Rows)
                {
                    progParams.Add(new ProgrammingParameters(
                                row["RegisterName"].ToString(),
                                                                        RegisterConverter.ValueToByteArray(System.Convert.ToInt32(row["RegisterValue"])),
                                    ProgrammingSource.Syralio));
                }
            }


            var productIdent = "GNS";
            if (syralio.KeyValues.Any(k => k.Key == "Produktgruppe"))
            {
                if (syralio.KeyValues.First(k => k.Key == "Produktgruppe").Charcode == "U")
                {
                    productIdent = productIdent + syralio.KeyValues.First(k => k.Key == "Nennweite").Charcode;
                }
            }

            List<CsdParameterResult> stampings =
                JsonConvert.DeserializeObject<List<CsdParameterResult>>(LocalWebRequest.GetRequest(
                    $"{ServiceUrls.CsdServiceUrl()}/csdcore/csdservice/getstampings?CsdIdent={csd}&GroupId=1&ProductIdent={productIdent}&ProductDn={rawSyralio.Dn}&ShowOnlyValidStampings=0",
                    8000, null, false));

            if (stampings != null && stampings.Any())
            {
                foreach (var result in stampings)
                {
                    // Only stampings whose ValueText contains a hyphen are added, and the rest are
                    // dropped. A null ValueText throws NullReferenceException.
                    if (result.ValueText.Contains("-"))
                    {
                        progParams.Add(new ProgrammingParameters(result.Name, ByteArrayStyle.ByteStyler.Parse(result.ValueText, false), ProgrammingSource.Csd));
                    }


                }
            }




            return progParams;
        }


    }
}
