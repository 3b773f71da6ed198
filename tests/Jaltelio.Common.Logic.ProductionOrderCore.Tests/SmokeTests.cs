using System.Collections.Generic;
using System.Data.SqlClient;
using Jaltelio.Common.Logic.ServiceCore;
using Xunit;

namespace Jaltelio.Common.Logic.ProductionOrderCore.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Smoke()
        {
            using var s = new StandIn();
            s.Insert("INSERT INTO Identnr VALUES (7, 'ABC', 'T1', 50, NULL)");
            using var db = new SqlDataAccess(s.ConnectionString);
            var dt = db.ExecuteQuery("select * from Auftrag.dbo.Identnr where Identnr = @x", new List<SqlParameter> { new SqlParameter("@x", 7) });
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal(50, (int)dt.Rows[0]["Nennweite"]);
            Assert.Equal("ABC", dt.Rows[0]["SyralioCode"]);
            Assert.Throws<SqlException>(() => db.ExecuteQuery("select * from Nope"));
            var dt2 = db.ExecuteQuery("select TOP(1) Typ from Identnr");
            Assert.Equal("T1", dt2.Rows[0][0]);
        }
    }
}
