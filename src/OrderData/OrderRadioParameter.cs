/*
 * Radio data of one circuit board, read from the production database: address, frequency offset,
 * encryption key, power level and impedance code with their options.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Jaltelio.Common.Logic.ServiceCore;

namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    public class OrderRadioParameter
    {
        public int RadioAddress { get; private set; }
        public int? FrqOffset { get; private set; }
        public byte[] EncryptionKey { get; private set; }
        public int PowerLevel { get; private set; }
        public int PowerLevelOption { get; private set; }
        public int ImpedanceCodeNew { get; private set; }
        public int ImpedanceCodeOption { get; private set; }

        /// <summary>
        /// Reads the radio row of a PCB. databaseName names the database that holds the table; an
        /// empty name uses the database of the connection string. A PCB without a row gives
        /// RadioAddress 0 and no key.
        /// </summary>
        public static OrderRadioParameter GetRadioParams(string pcbId, string connectionString, string databaseName)
        {
            var table = string.IsNullOrEmpty(databaseName)
                ? "Cordonel_RadioParameter"
                : $"[{databaseName.Replace("]", "]]")}].[dbo].[Cordonel_RadioParameter]";
            using (var db = new SqlDataAccess(connectionString))
            {
                var dt = db.ExecuteQuery($@"
                    SELECT TOP(1)
                           CordonelRadioParameter_RadioAddress
                         , CordonelRadioParameter_FrqOffset
                         , CordonelRadioParameter_EncryptionKey
                         , CordonelRadioParameter_PowerLevel
                         , CordonelRadioParameter_PowerLevelOption
                         , CordonelRadioParameter_ImpedanceCodeNew
                         , CordonelRadioParameter_ImpedanceCodeOption
                      FROM {table}
                     WHERE CordonelRadioParameter_PcbId = @pcbId",
                    new List<SqlParameter> { new SqlParameter("@pcbId", (object)pcbId ?? System.DBNull.Value) });
                if (dt.Rows.Count == 0)
                {
                    return new OrderRadioParameter();
                }

                var row = dt.Rows[0];
                return new OrderRadioParameter
                {
                    RadioAddress = (int)row["CordonelRadioParameter_RadioAddress"],
                    FrqOffset = row["CordonelRadioParameter_FrqOffset"] as int?,
                    EncryptionKey = (byte[])row["CordonelRadioParameter_EncryptionKey"],
                    PowerLevel = (int)row["CordonelRadioParameter_PowerLevel"],
                    PowerLevelOption = (int)row["CordonelRadioParameter_PowerLevelOption"],
                    ImpedanceCodeNew = (int)row["CordonelRadioParameter_ImpedanceCodeNew"],
                    ImpedanceCodeOption = (int)row["CordonelRadioParameter_ImpedanceCodeOption"]
                };
            }
        }
    }
}
