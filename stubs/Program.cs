/*
 * STAND-IN, not part of the library: starts the SQL Server stand-in (TDS on 127.0.0.1) and the
 * order web service and CSD stamping service stand-in (HTTP on 127.0.0.1) over one SQLite database
 * made from the library's schema and the given data file.
 *   dotnet run --project stubs -- [--data FILE] [--sql-port N] [--http-port N]
 */
namespace StandIns
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string Option(string name, string fallback)
            {
                var i = Array.IndexOf(args, name);
                return i >= 0 && i + 1 < args.Length ? args[i + 1] : fallback;
            }

            using var database = new StandInDatabase(Option("--data", null));
            using var sql = new TdsServer(database, int.Parse(Option("--sql-port", "14330")));
            Console.WriteLine($"SQL Server stand-in: Data Source=127.0.0.1,{sql.Port};Initial Catalog=Auftrag;User ID=standin;Password=standin;Encrypt=False");
            using var web = new WebServiceStandIn(database, int.Parse(Option("--http-port", "5080")));
            Console.WriteLine($"Order web service and CSD stamping service stand-in: {web.BaseUrl}");
            Console.WriteLine("Press Ctrl+C to stop.");
            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (_, _) => stop.Set();
            stop.Wait();
        }
    }
}
