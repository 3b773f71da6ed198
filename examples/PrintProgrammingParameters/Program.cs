/*
 * Example: prints the registers that program the circuit board whose PCB id is given, as a
 * production-line tool would ask for them. The connection string comes from the environment
 * variable JALTELIO_CONNECTION_STRING; the library itself reads the service addresses from
 * JALTELIO_ORDER_SERVICE_URL and JALTELIO_CSD_SERVICE_URL.
 *   dotnet run --project examples/PrintProgrammingParameters -- PCBID
 */
using System;
using Jaltelio.Common.Logic.ProductionOrderCore.OrderData;
using Jaltelio.Common.Utils.ByteArrayStyle;

if (args.Length != 1)
{
    Console.Error.WriteLine("usage: PrintProgrammingParameters PCBID");
    return 2;
}

try
{
    var connectionString = Environment.GetEnvironmentVariable("JALTELIO_CONNECTION_STRING");
    foreach (var register in OrderProgrammingParameters.GetProgrammingParameters(args[0], connectionString))
    {
        Console.WriteLine($"{register.RegisterName,-32} {ByteArrayStyle.ByteStyler.ToString(register.RegisterValue),-48} {register.Source}");
    }

    return 0;
}
catch (Exception e)
{
    Console.Error.WriteLine($"PCB {args[0]}: {e.Message}");
    return 1;
}
