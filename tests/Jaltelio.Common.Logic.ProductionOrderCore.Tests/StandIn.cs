using System;
using System.IO;
using Jaltelio.Common.CommonCore.Configuration;
using Jaltelio.Common.Logic.ServiceCore;
using StandIns;

// The stand-ins are reached through process-wide settings, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Jaltelio.Common.Logic.ProductionOrderCore.Tests
{
    /// <summary>
    /// Fresh stand-ins for one test (SQL Server, order web service, CSD stamping service) over the
    /// stand-ins' sample data, with the library's settings pointed at them; a test changes
    /// the data through the library's own SqlDataAccess.
    /// </summary>
    internal sealed class StandIn : IDisposable
    {
        private readonly StandInDatabase _database;
        private readonly TdsServer _sql;
        private readonly WebServiceStandIn _web;

        public StandIn()
        {
            _database = new StandInDatabase(Path.Combine(AppContext.BaseDirectory, "sample-data.sql"));
            _sql = new TdsServer(_database);
            _web = new WebServiceStandIn(_database);
            Environment.SetEnvironmentVariable(ServiceUrls.OrderServiceSetting, _web.BaseUrl);
            Environment.SetEnvironmentVariable(ServiceUrls.CsdServiceSetting, _web.BaseUrl);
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
            _web.Dispose();
            _sql.Dispose();
            _database.Dispose();
        }
    }
}
