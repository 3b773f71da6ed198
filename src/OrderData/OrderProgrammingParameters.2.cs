using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Jaltelio.Common.Logic.ProductionOrderCore.Csd;
using Jaltelio.Common.Logic.ProductionOrderCore.Syralio;
using Jaltelio.Common.Logic.ServiceCore;
using Jaltelio.Common.Logic.SoftwareAccessHelper;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.DataPackages;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers;


namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
  public static class OrderProgrammingParameters
  {
    #region public

    /// <summary>
    /// Gets the programming parameters.
    /// </summary>
    /// <param name="pcbID">The PCB identifier.</param>
    /// <param name="connectionString">The connection string.</param>
    /// <returns></returns>
    /// <exception cref="System.ApplicationException">No base data found</exception>
    public static List<ProgrammingParameters> GetProgrammingParameters(string pcbID, string connectionString)
    {
      var listToReturn = new List<ProgrammingParameters>();
      int productionOrder = 0;
      using (var dataAccess = new SqlDataAccess(connectionString))
      {
        var dataTable = dataAccess.ExecuteQuery(@"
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
                       AND map.MapPcbIdToSerialNumber_Deleted = 0", new List<SqlParameter> { new SqlParameter("@pcbId", (object)pcbID ?? DBNull.Value) });

        if (dataTable.Rows.Count != 1)
        {
          throw new ApplicationException("No base data found");
        }
        productionOrder = (int)dataTable.Rows[0]["CordonelPressureTest_FertigungsAuftragsNr"];
      }

      var radioParams = OrderRadioParameter.GetRadioParams(pcbID, connectionString, "");
      if (radioParams.RadioAddress != 0)
      {
        listToReturn.Add(new ProgrammingParameters("SENSUSRADIO_RadioAddress", BitConverter.GetBytes(radioParams.RadioAddress).Reverse().ToArray(), ProgrammingSource.Syralio));
        if (radioParams.FrqOffset.HasValue)
        {
          listToReturn.Add(new ProgrammingParameters("SENSUSRADIO_FrequencyOffset", BitConverter.GetBytes(radioParams.FrqOffset.Value).Reverse().ToArray(), ProgrammingSource.Syralio));
        }

        listToReturn.Add(new ProgrammingParameters("SENSUSRADIO_EncryptionKey", radioParams.EncryptionKey.ToArray(), ProgrammingSource.Syralio));
        if (radioParams.PowerLevel > 0 
          && radioParams.PowerLevelOption > 0
          && radioParams.ImpedanceCodeNew > 0
          && radioParams.ImpedanceCodeOption != 0)
        {
          listToReturn.Add(new ProgrammingParameters("SENSUSRADIO_PowerLevel", BitConverter.GetBytes(radioParams.PowerLevel).Reverse().ToArray(), ProgrammingSource.Syralio));
          listToReturn.Add(new ProgrammingParameters("SENSUSRADIO_PowerLevelOption", BitConverter.GetBytes(radioParams.PowerLevelOption).Reverse().ToArray(), ProgrammingSource.Syralio));
          listToReturn.Add(new ProgrammingParameters("SENSUSRADIO_ImpedanceCodeNew", BitConverter.GetBytes(radioParams.ImpedanceCodeNew).Reverse().ToArray(), ProgrammingSource.Syralio));
          listToReturn.Add(new ProgrammingParameters("SENSUSRADIO_ImpedanceCodeOption", BitConverter.GetBytes(radioParams.ImpedanceCodeOption).Reverse().ToArray(), ProgrammingSource.Syralio));
        }
      }

      var syralioRaw = SyralioDbAdapter.GetRawSyralio(connectionString, productionOrder);

      var syralioMap = SyralioDbAdapter.GetSyralioMapping(connectionString, syralioRaw.Type);
      var syralioData = SyralioParser.Parse(syralioRaw, syralioMap);

      #region csd
      string csd = syralioData.KeyValues.FirstOrDefault(a=>a.Name == "C_GEN_CSD")?.Value;

      if (string.IsNullOrEmpty(csd))
      {
        throw new ApplicationException("CSD Could not befound");
      }

      if (productionOrder == 3204790) // !important: Workaround for typeo in syralio attribute (conduis production order)
      {
        csd = "773328";
      }

      using (var dataAccess = new SqlDataAccess(connectionString))
      {
        var dtbl = new StringBuilder();
        dtbl.AppendLine(" SELECT ");
        dtbl.AppendLine(" RegisterName	,");
        dtbl.AppendLine(" RegisterValue ");
        dtbl.AppendLine("  from [Auftrag].[dbo].[Cordonel_ProgrammingMapper] ");
        dtbl.AppendLine(" where 1=0 ");

        var parameters = new List<SqlParameter>();
        int index = 0;
        foreach (SyralioKeyValue kv in syralioData.KeyValues)
        {
          dtbl.AppendLine("  or  (KEYNAME = @keyName" + index + " and KeyValue = @keyValue" + index + ") ");
          parameters.Add(new SqlParameter("@keyName" + index, (object)kv.Name ?? DBNull.Value));
          parameters.Add(new SqlParameter("@keyValue" + index, (object)kv.Charcode ?? DBNull.Value));
          index++;
        }

        var dt = dataAccess.ExecuteQuery(dtbl.ToString(), parameters);

        foreach (DataRow row in dt.Rows)
        {
          listToReturn.Add(new ProgrammingParameters(row["RegisterName"].ToString(), (byte[])row["RegisterValue"], ProgrammingSource.Syralio));
        }
      }
      #endregion

      #region displaypower & flowpoint
      uint meterSize = BitConverter.ToUInt32(listToReturn.Find(a => a.RegisterName == "GENESISFLOW_MeterSize").RegisterValue.Reverse().ToArray(), 0);
      int displayUnit = BitConverter.ToInt32(listToReturn.Find(a => a.RegisterName == "GENESISFLOW_DisplayUnits").RegisterValue.Reverse().ToArray(), 0);
      int flowUnit = BitConverter.ToInt32(listToReturn.Find(a => a.RegisterName == "METROLOGYASST_FlowUnits").RegisterValue.Reverse().ToArray(), 0);

      #region displaypow10

      using (var dataAccess = new SqlDataAccess(connectionString))
      {
        var sqlCmd2 = new StringBuilder();

        sqlCmd2.AppendLine(" SELECT                                                                                         ");
        sqlCmd2.AppendLine("     CordonelDnDisplayunitDisplaypow10_RegisterIdent as RegisterName,                           ");
        sqlCmd2.AppendLine(" 	 [CordonelDnDisplayunitDisplaypow10_DisplayPow10] as RegisterValue       ");
        sqlCmd2.AppendLine(" FROM [Auftrag].[dbo].[CordonelDnDisplayunitDisplaypow10]                                       ");
        sqlCmd2.AppendLine(string.Format("     where [CordonelDnDisplayunitDisplaypow10_MeterSize] = {0}                          ", meterSize));
        sqlCmd2.AppendLine(string.Format("    and [CordonelDnDisplayunitDisplaypow10_DisplayUnit] = {0}                        ", displayUnit));
        sqlCmd2.AppendLine(" union                                                                                          ");
        sqlCmd2.AppendLine(" SELECT                                                                                         ");
        sqlCmd2.AppendLine("   CordonelDnFlowUnitFlowPoint_RegisterIdent as RegisterName,                                   ");
        sqlCmd2.AppendLine("      CAST([CordonelDnFlowUnitFlowPoint_FlowPoint] AS varbinary)  as RegisterValue              ");
        sqlCmd2.AppendLine("   FROM [Auftrag].[dbo].[CordonelDnFlowUnitFlowPoint]                                           ");
        sqlCmd2.AppendLine(string.Format("    where[CordonelDnFlowUnitFlowPoint_FlowUnit] = {0}                                   ", flowUnit));
        sqlCmd2.AppendLine(string.Format("    and[CordonelDnFlowUnitFlowPoint_MeterSize] = {0}                                    ", meterSize));

        var dt = dataAccess.ExecuteQuery(sqlCmd2.ToString(), null);

        foreach (DataRow row in dt.Rows)
        {
          listToReturn.Add(new ProgrammingParameters(row["RegisterName"].ToString(), Convert.ToInt32(row["RegisterValue"]).ValueToByteArray(), ProgrammingSource.Syralio));
        }
      }
      #endregion

      #endregion

      #region csd-reading
      string productGroup = "GNS";
      if (syralioData.KeyValues.Any(k => k.Key == "Produktgruppe") &&
        syralioData.KeyValues.First(k => k.Key == "Produktgruppe").Charcode == "U")
      {
        productGroup = productGroup + syralioData.KeyValues.First(k => k.Key == "Nennweite").Charcode;
      }

      if (!string.IsNullOrWhiteSpace(csd))
      {
        var tmp = csd.Split(new[] {' '}, StringSplitOptions.RemoveEmptyEntries);
        if (tmp.Length >= 2)
        {
          var tmp2 = tmp[1];
          if (!string.IsNullOrWhiteSpace(tmp2))
          {
            csd = tmp2;
          }
        }
      }

      string csdJson = LocalWebRequest.GetRequest(string.Format(@"http://203.0.113.25/csdcore/csdservice/getstampings?CsdIdent={0}&GroupId=1&ProductIdent={1}&ProductDn={2}&ShowOnlyValidStampings=0",
        csd,
        productGroup,
        syralioRaw.Dn), 80000, null, false);

      List<CsdParameterResult> pListe = JsonConvert.DeserializeObject<List<CsdParameterResult>>(csdJson);

      if (pListe != null && pListe.Any())
      {
        foreach (CsdParameterResult parameter in pListe)
        {
          listToReturn.Add(new ProgrammingParameters(parameter.Name, ByteArrayStyle.ByteStyler.Parse(parameter.ValueText, false), ProgrammingSource.Csd));
        }
      }
      #endregion

      if (productionOrder != 3249279)
      {
        if (radioParams.RadioAddress != 0)
      {
          if (syralioData.KeyValues.Any(f => f.Name.Contains("C_GEN_FUNKSCHLUESSEL")))
          {
            var syralioFunkschlue = syralioData.KeyValues.FirstOrDefault(f => f.Name.Contains("C_GEN_FUNKSCHLUESSEL"));

            var xx = listToReturn.FindAll(f => f.RegisterName == "SENSUSRADIO_EncryptionKey");
            var xy = xx .OrderByDescending(o => o.Source).First();

            List<byte> rndKey = new List<byte>();
            rndKey.AddRange( new byte[] { 0x00, 0x00, 0x00, 0x00 });
            rndKey.AddRange( new byte[] { 0x00, 0x00, 0x00, 0x00 });
            rndKey.AddRange( new byte[] { 0x00, 0x00, 0x00, 0x00 });
            rndKey.AddRange( new byte[] { 0x00, 0x00, 0x00, 0x00 });

            switch (syralioFunkschlue.Charcode)
            {
              case "1": // Standard
                if (!ByteArrayStyle.ByteStyler.ToString(xy.RegisterValue).Equals(ByteArrayStyle.ByteStyler.ToString(rndKey.ToArray())))
                {
                  throw new ApplicationException("Order placed with default encryption, but the datasource has a diffrent key");
                }
                break;
              case "2": // Random
                if (ByteArrayStyle.ByteStyler.ToString(xy.RegisterValue).Equals(ByteArrayStyle.ByteStyler.ToString(rndKey.ToArray())))
                {
                  throw new ApplicationException("Order placed with radom encryption, but the datasource has a default key");
                } 
                else 
                { 
                  if (xy.Source == ProgrammingSource.Csd)
                  {
                    throw new ApplicationException("Order placed with radom encryption, but the datasource has a customer key");
                  }
                }

                break;           
              case "3": // Customer
                if (xy.Source != ProgrammingSource.Csd)
                {
                  throw new ApplicationException("Order placed with Customer encryption but the datasource has no Customer key");
                }
                break;
              default:
                throw new ApplicationException("No Syralio Key for Radiokey found, unkown parameter");
            }
          } 
          else 
          {
            throw new ApplicationException("No Syralio Key for Radiokey found");
          }
        }
      }

      var sb = new StringBuilder();
      foreach (var para in listToReturn)
      {
        sb.AppendLine(string.Format("{0}={1} (From{2})", para.RegisterName, ByteArrayStyle.ByteStyler.ToString(para.RegisterValue), para.Source));
      }


      return listToReturn;
    }

    /// <summary>
    /// Gets the programming parameters.
    /// </summary>
    /// <param name="connectionString">The connection string.</param>
    /// <returns></returns>
    public static List<ProgrammingParameters> GetProgrammingParametersFixNa(string connectionString)
    {
      var listToReturn = new List<ProgrammingParameters>();
      int productionOrder = 3215223;
      var syralioRaw = SyralioDbAdapter.GetRawSyralio(connectionString, productionOrder);

      var syralioMap = SyralioDbAdapter.GetSyralioMapping(connectionString, syralioRaw.Type);
      var syralioData = SyralioParser.Parse(syralioRaw, syralioMap);

      #region csd
      string csd = syralioData.KeyValues.FirstOrDefault(a => a.Name == "C_GEN_CSD")?.Value;

      #region cache_parameters
      using (var dataAccess = new SqlDataAccess(connectionString))
      {
        var dtbl = new StringBuilder();
        dtbl.AppendLine(" SELECT ");
        dtbl.AppendLine(" RegisterName	,");
        dtbl.AppendLine(" RegisterValue ");
        dtbl.AppendLine("  from [Auftrag].[dbo].[Cordonel_ProgrammingMapper] ");
        dtbl.AppendLine(" where 1=0 ");

        var parameters = new List<SqlParameter>();
        int index = 0;
        foreach (SyralioKeyValue kv in syralioData.KeyValues)
        {
          dtbl.AppendLine("  or  (KEYNAME = @keyName" + index + " and KeyValue = @keyValue" + index + ") ");
          parameters.Add(new SqlParameter("@keyName" + index, (object)kv.Name ?? DBNull.Value));
          parameters.Add(new SqlParameter("@keyValue" + index, (object)kv.Charcode ?? DBNull.Value));
          index++;
        }

        var dt = dataAccess.ExecuteQuery(dtbl.ToString(), parameters);

        foreach (DataRow row in dt.Rows)
        {
          listToReturn.Add(new ProgrammingParameters(row["RegisterName"].ToString(), (byte[])row["RegisterValue"], ProgrammingSource.Syralio));
        }
      }
      #endregion

      #region displaypower & flowpoint
      uint meterSize = BitConverter.ToUInt32(listToReturn.Find(a => a.RegisterName == "GENESISFLOW_MeterSize").RegisterValue.Reverse().ToArray(), 0);
      int displayUnit = BitConverter.ToInt32(listToReturn.Find(a => a.RegisterName == "GENESISFLOW_DisplayUnits").RegisterValue.Reverse().ToArray(), 0);
      int flowUnit = BitConverter.ToInt32(listToReturn.Find(a => a.RegisterName == "METROLOGYASST_FlowUnits").RegisterValue.Reverse().ToArray(), 0);

      #region displaypow10

      using (var dataAccess = new SqlDataAccess(connectionString))
      {
        var sqlCmd2 = new StringBuilder();

        sqlCmd2.AppendLine(" SELECT                                                                                         ");
        sqlCmd2.AppendLine("     CordonelDnDisplayunitDisplaypow10_RegisterIdent as RegisterName,                           ");
        sqlCmd2.AppendLine(" 	 [CordonelDnDisplayunitDisplaypow10_DisplayPow10] as RegisterValue       ");
        sqlCmd2.AppendLine(" FROM [Auftrag].[dbo].[CordonelDnDisplayunitDisplaypow10]                                       ");
        sqlCmd2.AppendLine(string.Format("     where [CordonelDnDisplayunitDisplaypow10_MeterSize] = {0}                          ", meterSize));
        sqlCmd2.AppendLine(string.Format("    and [CordonelDnDisplayunitDisplaypow10_DisplayUnit] = {0}                        ", displayUnit));
        sqlCmd2.AppendLine(" union                                                                                          ");
        sqlCmd2.AppendLine(" SELECT                                                                                         ");
        sqlCmd2.AppendLine("   CordonelDnFlowUnitFlowPoint_RegisterIdent as RegisterName,                                   ");
        sqlCmd2.AppendLine("      CAST([CordonelDnFlowUnitFlowPoint_FlowPoint] AS varbinary)  as RegisterValue              ");
        sqlCmd2.AppendLine("   FROM [Auftrag].[dbo].[CordonelDnFlowUnitFlowPoint]                                           ");
        sqlCmd2.AppendLine(string.Format("    where[CordonelDnFlowUnitFlowPoint_FlowUnit] = {0}                                   ", flowUnit));
        sqlCmd2.AppendLine(string.Format("    and[CordonelDnFlowUnitFlowPoint_MeterSize] = {0}                                    ", meterSize));

        var dt = dataAccess.ExecuteQuery(sqlCmd2.ToString(), null);

        foreach (DataRow row in dt.Rows)
        {
          listToReturn.Add(new ProgrammingParameters(row["RegisterName"].ToString(), Convert.ToInt32(row["RegisterValue"]).ValueToByteArray(), ProgrammingSource.Syralio));
        }
      }
      #endregion

      #endregion

      #region csd_reading
      string productGroup = "GNS";
      if (syralioData.KeyValues.Any(k => k.Key == "Produktgruppe") &&
        syralioData.KeyValues.First(k => k.Key == "Produktgruppe").Charcode == "U")
      {
        productGroup = productGroup + syralioData.KeyValues.First(k => k.Key == "Nennweite").Charcode;
      }

      string csdJson = LocalWebRequest.GetRequest(string.Format(@"http://csdserver.example/csdcore/csdservice/getstampings?CsdIdent={0}&GroupId=1&ProductIdent={1}&ProductDn={2}&ShowOnlyValidStampings=0",
        csd,
        productGroup,
        syralioRaw.Dn), 8000, null, false);

      List<CsdParameterResult> pListe = JsonConvert.DeserializeObject<List<CsdParameterResult>>(csdJson);

      if (pListe != null && pListe.Any())
      {
        foreach (CsdParameterResult parameter in pListe)
        {
          if (parameter.ValueText.Contains("-"))
          {
            listToReturn.Add(new ProgrammingParameters(parameter.Name, ByteArrayStyle.ByteStyler.Parse(parameter.ValueText, false), ProgrammingSource.Csd));
          }
        }
      }
      #endregion


        var sb = new StringBuilder();
      foreach (var para in listToReturn)
      {
        sb.AppendLine(string.Format("{0}={1} (From{2})", para.RegisterName, ByteArrayStyle.ByteStyler.ToString(para.RegisterValue), para.Source));
      }


     return listToReturn;
    }
    #endregion FixNa
    #endregion public
  }
}
