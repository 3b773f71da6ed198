/*
 * Reads the data needed to decode a variant code from the SQL Server production database.
 * GetRawSyralio fetches the single item row of a production order: its SyralioCode, Identnr, Typ,
 * Nennweite and Baulaenge. GetSyralioMapping fetches the feature definitions for one basis, and
 * SyralioParser.Parse takes both results. Each call opens its own SqlDataAccess inside a using block,
 * so no connection stays open between calls.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Jaltelio.Common.Logic.ServiceCore;

namespace Jaltelio.Common.Logic.ProductionOrderCore.Syralio
{
    public static class SyralioDbAdapter
    {
        /// <summary>
        /// Joins the order positions to the Identnr table and maps the one matching row into a
        /// RawSyralio. Any result other than exactly one row, whether no match or several distinct
        /// rows, yields a RawSyralio whose strings are null and whose numbers are zero.
        /// </summary>
        public static RawSyralio GetRawSyralio(string dbConnectionString, int fertigungsAuftragsNr)
        {
            using (var dataAccess = new SqlDataAccess(dbConnectionString))
            {
                var sb = new StringBuilder();
                // Because of distinct, an order whose positions all point to the same item still
                // returns one row rather than one row per position.
                sb.AppendLine(" select distinct ident.SyralioCode, ident.Identnr,ident.Typ , ident.Nennweite,ident.Baulaenge   from  Auftrag.dbo.AuftragPosition_Gesamt auftraginfo     ");
                sb.AppendLine("     left outer join Auftrag.dbo.Identnr ident on auftraginfo.IdentNr = ident.IdentNr   ");
                sb.AppendLine($"     where FertigungsauftragNr = {fertigungsAuftragsNr}                                 ");

                var dt = dataAccess.ExecuteQuery(sb.ToString());
                if (dt.Rows.Count != 1)
                    return new RawSyralio();
                // Identnr and Nennweite are cast straight to int and throw InvalidCastException on
                // DBNull; only Baulaenge falls back to 0 when the column is empty. ToString turns
                // a DBNull SyralioCode or Typ into an empty string.
                return new RawSyralio
                {
                    SyralioString = dt.Rows[0]["SyralioCode"].ToString(),
                    SyralioIdent = (int) dt.Rows[0]["Identnr"],
                    Type = dt.Rows[0]["Typ"].ToString(),
                    Dn = (int) dt.Rows[0]["Nennweite"],
                    Length = dt.Rows[0]["Baulaenge"].GetType() == typeof(System.DBNull) ? 0 : (int) dt.Rows[0]["Baulaenge"]
                };
            }
        }

        /// <summary>
        /// Loads up to 1000 feature rows for one basis. A null basis is sent to the query as an
        /// empty string, but each returned SyralioMap.Basis keeps the value passed in, null included.
        /// </summary>
        public static System.Collections.Generic.List<SyralioMap> GetSyralioMapping(string dbConnectionString, string basis)
        {
            using (var dataAccess = new SqlDataAccess(dbConnectionString))
            {
                var sb = new StringBuilder();
                sb.AppendLine("  SELECT TOP(1000) [Id]              ");
                sb.AppendLine(" ,[Schluessel]                       ");
                sb.AppendLine(" ,[Basis]                            ");
                sb.AppendLine(" ,[Basislist]                        ");
                sb.AppendLine(" ,[Name]                             ");
                sb.AppendLine(" ,[Bezeichnung]                      ");
                sb.AppendLine(" ,[Stelle]                           ");
                sb.AppendLine(" ,[Laenge]                           ");
                sb.AppendLine(" ,[Charcode]                         ");
                sb.AppendLine(" ,[Wert]                             ");
                sb.AppendLine(" ,[Bemerkung]                        ");
                sb.AppendLine(" ,[NachSAP]                          ");
                sb.AppendLine(" ,[SAPText]                          ");
                sb.AppendLine(" ,[SAPReihenfolge]                   ");
                sb.AppendLine(" ,[AnlageDatum]                      ");
                sb.AppendLine(" FROM [Auftrag].[dbo].[SYRALIO_Merkmale] ");
                sb.AppendLine(" where [Basis] = @basis                ");

                var parameters = new System.Collections.Generic.List<SqlParameter>
                {
                    new SqlParameter("@basis", basis ?? string.Empty)
                };
                var dt = dataAccess.ExecuteQuery(sb.ToString(), parameters);
                var syralioMaps = new System.Collections.Generic.List<SyralioMap>();
                // DataRowCollection enumerates as object, which is why each item goes through the
                // as-cast before use.
                foreach (var row in dt.Rows)
                {
                    var dataRow = row as DataRow;
                    // SAPReihenfolge maps DBNull to 0, while every other int, bool and date column
                    // is cast directly and throws on DBNull. AnlageDatum is read as DateTime and
                    // converted implicitly to the DateTimeOffset property.
                    if (dataRow != null)
                        syralioMaps.Add(new SyralioMap
                        {
                            Basis = basis,
                            Id = (int) dataRow["Id"],
                            Schluessel = dataRow["Schluessel"].ToString(),
                            Basislist = dataRow["Basislist"].ToString(),
                            Name = dataRow["Name"].ToString(),
                            Bezeichnung = dataRow["Bezeichnung"].ToString(),
                            Stelle = (int) dataRow["Stelle"],
                            Laenge = (int) dataRow["Laenge"],
                            Charcode = dataRow["Charcode"].ToString(),
                            Wert = dataRow["Wert"].ToString(),
                            Bemerkung = dataRow["Bemerkung"].ToString(),
                            NachSap = (bool) dataRow["NachSap"],
                            SapText = dataRow["SAPText"].ToString(),
                            SapReihenfolge =dataRow["SAPReihenfolge"] is System.DBNull ? 0 : (int) dataRow["SAPReihenfolge"],
                            AnlageDatum = (System.DateTime) dataRow["AnlageDatum"]
                        });
                }

                return syralioMaps;
            }
        }
    }

    /// <summary>
    /// Holds the raw order row. Its setters are internal, so only code in this assembly, such as
    /// GetRawSyralio, can fill it.
    /// </summary>
    public class RawSyralio
    {
        public string SyralioString { get; internal set; }
        public string Type { get; internal set; }
        public int SyralioIdent { get; internal set; }
        public int Dn { get; internal set; }
        public int Length { get; internal set; }
    }
}
