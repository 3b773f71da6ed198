using System;
using Jaltelio.Common.Logic.ServiceCore;
using StandIns;

namespace Jaltelio.Common.Logic.ProductionOrderCore.Tests
{
    /// <summary>A fresh SQL Server stand-in for one test, filled through the library's own SqlDataAccess.</summary>
    internal sealed class StandIn : IDisposable
    {
        private readonly StandInDatabase _database = new StandInDatabase();
        private readonly TdsServer _sql;

        public StandIn()
        {
            _sql = new TdsServer(_database);
            ConnectionString = $"Data Source=127.0.0.1,{_sql.Port};Initial Catalog=Auftrag;User ID=test;Password=test;Encrypt=False";
        }

        public string ConnectionString { get; }

        public StandIn Insert(string sql)
        {
            using (var db = new SqlDataAccess(ConnectionString))
            {
                db.ExecuteQuery(sql);
            }

            return this;
        }

        public void Dispose()
        {
            _sql.Dispose();
            _database.Dispose();
        }
    }
}
