using System;
using System.IO;
using Jaltelio.Common.Logic.ServiceCore;
using StandIns;

namespace Jaltelio.Common.Logic.ProductionOrderCore.Tests
{
    /// <summary>
    /// A fresh SQL Server stand-in for one test, with the stand-ins' sample data or none; a test
    /// changes it through the library's own SqlDataAccess.
    /// </summary>
    internal sealed class StandIn : IDisposable
    {
        private readonly StandInDatabase _database;
        private readonly TdsServer _sql;

        public StandIn(bool sample = true)
        {
            _database = new StandInDatabase(sample ? Path.Combine(AppContext.BaseDirectory, "sample-data.sql") : null);
            _sql = new TdsServer(_database);
            ConnectionString = $"Data Source=127.0.0.1,{_sql.Port};Initial Catalog=Auftrag;User ID=test;Password=test;Encrypt=False";
        }

        public string ConnectionString { get; }

        public StandIn Run(string sql)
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
