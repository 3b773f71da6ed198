using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Jaltelio.Common.Logic.ServiceCore;

namespace Jaltelio.Common.Logic.ProductionOrderCore.Syralio
{
    public static class SyralioDbAdapter
    {
        public static RawSyralio GetRawSyralio(string dbConnectionString, int fertigungsAuftragsNr)
        {
            using (var sql = new SqlDataAccess(dbConnectionString))
            {
                StringBuilder content = new StringBuilder();

                content.AppendLine(" select distinct ident.SyralioCode, ident.Identnr,ident.Typ , ident.Nennweite,ident.Baulaenge   from  Auftrag.dbo.AuftragPosition_Gesamt auftraginfo     ");

                content.AppendLine("     left outer join Auftrag.dbo.Identnr ident on auftraginfo.IdentNr = ident.IdentNr   ");

                content.AppendLine($"     where FertigungsauftragNr = {fertigungsAuftragsNr}                                 ");

                var dataTab = sql.ExecuteQuery(content.ToString());

                if (dataTab.Rows.Count != 1) 
                {
                    return new RawSyralio();
                }
                
                RawSyralio result = new RawSyralio();

                result.SyralioString = dataTab.Rows[0]["SyralioCode"].ToString();

                result.SyralioIdent = (int)dataTab.Rows[0]["Identnr"];

                result.Type = dataTab.Rows[0]["Typ"].ToString();

                result.Dn = (int)dataTab.Rows[0]["Nennweite"];

                result.Length = dataTab.Rows[0]["Baulaenge"].GetType() == typeof(DBNull) ? 0 : (int)dataTab.Rows[0]["Baulaenge"];                

                return result; 
            }
        }

        public static List<SyralioMap> GetSyralioMapping(string dbConnectionString, string basis)
        {
            using (var sql = new SqlDataAccess(dbConnectionString))
            {
                StringBuilder content = new StringBuilder();

                content.AppendLine("  SELECT TOP(1000) [Id]              ");

                content.AppendLine(" ,[Schluessel]                       ");

                content.AppendLine(" ,[Basis]                            ");

                content.AppendLine(" ,[Basislist]                        ");

                content.AppendLine(" ,[Name]                             ");

                content.AppendLine(" ,[Bezeichnung]                      ");

                content.AppendLine(" ,[Stelle]                           ");

                content.AppendLine(" ,[Laenge]                           ");

                content.AppendLine(" ,[Charcode]                         ");

                content.AppendLine(" ,[Wert]                             ");

                content.AppendLine(" ,[Bemerkung]                        ");

                content.AppendLine(" ,[NachSAP]                          ");

                content.AppendLine(" ,[SAPText]                          ");

                content.AppendLine(" ,[SAPReihenfolge]                   ");

                content.AppendLine(" ,[AnlageDatum]                      ");

                content.AppendLine(" FROM [Auftrag].[dbo].[SYRALIO_Merkmale] ");

                content.AppendLine(" where [Basis] = @basis            ");

                var parameters = new List<SqlParameter> { new SqlParameter("@basis", (object)basis ?? string.Empty) };

                var dataTab = sql.ExecuteQuery(content.ToString(), parameters);

                List<SyralioMap> appendLines = new List<SyralioMap>();

                foreach (var row in dataTab.Rows)
                {
                    if (row is System.Data.DataRow dataRow)
                    {                       
                        appendLines.Add(new SyralioMap()
                        {
                            Basis = basis,

                            Id = (int)dataRow["Id"],

                            Schluessel = dataRow["Schluessel"].ToString(),

                            Basislist = dataRow["Basislist"].ToString(),

                            Name = dataRow["Name"].ToString(),

                            Bezeichnung = dataRow["Bezeichnung"].ToString(),
                            
                            Stelle = (int)dataRow["Stelle"],

                            Laenge = (int)dataRow["Laenge"],

                            Charcode = dataRow["Charcode"].ToString(),

                            Wert = dataRow["Wert"].ToString(),

                            Bemerkung = dataRow["Bemerkung"].ToString(),

                            NachSap = (bool)dataRow["NachSap"],

                            SapText = dataRow["SAPText"].ToString(),

                            SapReihenfolge = dataRow["SAPReihenfolge"] is DBNull ? 0 : (int)dataRow["SAPReihenfolge"],

                            AnlageDatum = (DateTimeOffset)(DateTime)dataRow["AnlageDatum"],
                        });
                    }
                }

                return appendLines;
            }
        }
    }

    public class RawSyralio
    {
        public string SyralioString { get; internal set; }

        public string Type { get; internal set; }
        
        public int SyralioIdent { get; internal set; }
        
        public int Dn { get; internal set; }
        
        public int Length { get; internal set; }
    }
}
