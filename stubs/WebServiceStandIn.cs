/*
 * STAND-IN for the order web service and the CSD stamping service, not part of the library: a plain
 * HTTP server on 127.0.0.1 that answers the calls the library makes, computed from the rows of the
 * StandInDatabase (the schema's tables and the stand-in's own StandIn_* tables). A PCB counts as
 * picked for an order while its recorded picking state is 1. Unknown values give an empty JSON
 * array, or an empty body where the caller expects one object.
 */
using System.Collections.Specialized;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;

namespace StandIns
{
    public sealed class WebServiceStandIn : IDisposable
    {
        private readonly StandInDatabase _database;
        private readonly HttpListener _listener = new();

        public WebServiceStandIn(StandInDatabase database, int port = 0)
        {
            _database = database;
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }

            Port = port;
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            _ = Task.Run(Loop);
        }

        public int Port { get; }

        public string BaseUrl => $"http://127.0.0.1:{Port}";

        public void Dispose() => _listener.Close();

        private async Task Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }

                _ = Task.Run(() => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var status = 200;
            string body;
            try
            {
                body = Route(context.Request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant(), context.Request.QueryString, context.Request.HttpMethod);
                if (body == null)
                {
                    status = 404;
                    body = "";
                }
            }
            catch (Exception e) when (e is FormatException or OverflowException)
            {
                body = "";
            }

            var bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes);
            context.Response.Close();
        }

        private string Route(string path, NameValueCollection query, string method)
        {
            long Number(string name) => long.Parse(query[name] ?? "");
            (string, object) Value(string name, object value) => ("@" + name, value);
            return path switch
            {
                "/ordercore/cordonel/listallcustomers" => Rows(
                    @"SELECT CustomerNumber, CustomerName, CustomerLocation FROM StandIn_Customer
                       WHERE CustomerName LIKE @pattern ESCAPE '\' OR CAST(CustomerNumber AS TEXT) LIKE @pattern ESCAPE '\'
                       ORDER BY CustomerNumber",
                    Value("pattern", (query["Filter"] ?? "*").Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_").Replace('*', '%'))),
                "/ordercore/cordonel/listallcustomerorders" => Rows(
                    @"SELECT CustomerOrderNumber, CustomerOrderPos, Quantity, CatalogNumber, Diameter, Length,
                             CordonelMeterSizeCode, CordonelMeterSizeName, CordonelMeterSizeId
                        FROM StandIn_CustomerOrder WHERE CustomerNumber = @customer",
                    Value("customer", Number("CustomerNumber"))),
                "/ordercore/cordonel/listallordercordonels" => Rows(
                    @"SELECT c.CustomerSerialNumber, s.SerienNr AS SerialNumber, CAST(m.MapPcbIdToSerialNumber_PcbId AS INTEGER) AS PcbId
                        FROM AuftragPositionSerienNr s
                        JOIN MapPcbIdToSerialNumber m ON m.MapPcbIdToSerialNumber_SerialNumber = s.SerienNr AND m.MapPcbIdToSerialNumber_Deleted = 0
                        LEFT JOIN StandIn_CustomerSerialNumber c ON c.SerienNr = s.SerienNr
                       WHERE s.AuftragNr = @order AND s.PositionNr = @pos AND s.Pruefgangnr = 0
                       ORDER BY s.SerienNr",
                    Value("order", Number("CustomerOrderNumber")), Value("pos", Number("CustomerOrderPos"))),
                "/ordercore/cordonel/listorderdetails" => Rows(
                    @"SELECT CustomerOrderNumber AS AuftragNr, CustomerOrderPos AS PositionNr, FertigungsauftragNr
                        FROM StandIn_CustomerOrder WHERE FertigungsauftragNr = @fa ORDER BY CustomerOrderNumber, CustomerOrderPos",
                    Value("fa", Number("FertigungsauftragsNr"))),
                "/ordercore/cordonel/getmapping" => Rows(
                    @"SELECT * FROM (SELECT @pcb AS PcbId,
                         (SELECT FertigungsAuftragsNr FROM StandIn_PcbState WHERE PcbId = @pcb AND PickingState = 1) AS CordonelAssignedPicking_FertigungsAuftragsNr,
                         (SELECT CordonelPressureTest_FertigungsAuftragsNr FROM Cordonel_PressureTest
                           WHERE CordonelPressureTest_PcbId = @pcb AND CordonelPressureTest_IsDeleted = 0) AS CordonelPressureTest_FertigungsAuftragsNr,
                         (SELECT MapPcbIdToSerialNumber_SerialNumber FROM MapPcbIdToSerialNumber
                           WHERE MapPcbIdToSerialNumber_PcbId = @pcb AND MapPcbIdToSerialNumber_Deleted = 0) AS MapPcbIdToSerialNumber_SerialNumber)
                       WHERE COALESCE(CordonelAssignedPicking_FertigungsAuftragsNr, CordonelPressureTest_FertigungsAuftragsNr, MapPcbIdToSerialNumber_SerialNumber) IS NOT NULL",
                    Value("pcb", query["PcbId"] ?? "")),
                "/ordercore/cordonel/getorderoverview" => Overview(Number("FertigungsauftragsNr"), query["CheckPcbId"]),
                "/ordercore/cordonel/setpickingstate" when method == "POST" => SetPickingState(query["PcbId"] ?? "", Number("FertigungsauftragsNr"), query["successful"]),
                "/csdcore/csdservice/getstampings" => Rows(
                    @"SELECT Lvl AS lvl, IsValid AS isValid, SourceCsdId AS sourceCsdId, SourceProductId AS sourceProductId,
                             SourceGroupId AS sourceGroupId, Id AS id, Name AS name, ValueText AS valueText
                        FROM StandIn_CsdStamping
                       WHERE CsdIdent = @csd AND GroupId = @group AND ProductIdent = @product AND ProductDn = @dn AND (@valid = 0 OR IsValid = 1)
                       ORDER BY Id",
                    Value("csd", query["CsdIdent"] ?? ""), Value("group", Number("GroupId")), Value("product", query["ProductIdent"] ?? ""),
                    Value("dn", Number("ProductDn")), Value("valid", query["ShowOnlyValidStampings"] == "1" ? 1 : 0)),
                _ => null
            };
        }

        private string Overview(long order, string checkPcbId)
        {
            var overview = Objects(
                @"SELECT * FROM (SELECT @fa AS OrderNumber,
                     (SELECT COALESCE(SUM(Quantity), 0) FROM StandIn_CustomerOrder WHERE FertigungsauftragNr = @fa) AS Count,
                     (SELECT COUNT(*) FROM StandIn_PcbState WHERE FertigungsAuftragsNr = @fa AND PickingState = 1) AS AssignedPicking,
                     (SELECT COUNT(DISTINCT CordonelPressureTest_PcbId) FROM Cordonel_PressureTest
                       WHERE CordonelPressureTest_FertigungsAuftragsNr = @fa AND CordonelPressureTest_IsDeleted = 0) AS PressureTested,
                     (SELECT COUNT(*) FROM StandIn_PcbState WHERE FertigungsAuftragsNr = @fa AND HeliumTested = 1) AS HeliumTested,
                     (SELECT COUNT(*) FROM StandIn_PcbState WHERE FertigungsAuftragsNr = @fa AND EolCompleted = 1) AS EolCompleted)
                   WHERE Count + AssignedPicking + PressureTested + HeliumTested + EolCompleted > 0",
                ("@fa", order)).FirstOrDefault();
            if (overview == null)
            {
                return "";
            }

            if (checkPcbId == null)
            {
                return JsonSerializer.Serialize(overview);
            }

            var picking = Objects(
                @"SELECT CordonelMeterSizeId AS MeterSize, FrequencyIndicator,
                         EXISTS (SELECT 1 FROM Cordonel_PressureTest WHERE CordonelPressureTest_PcbId = @pcb
                                    AND CordonelPressureTest_FertigungsAuftragsNr = @fa AND CordonelPressureTest_IsDeleted = 0) AS PressurePresent
                    FROM StandIn_CustomerOrder WHERE FertigungsauftragNr = @fa ORDER BY CustomerOrderNumber, CustomerOrderPos LIMIT 1",
                ("@fa", order), ("@pcb", checkPcbId)).FirstOrDefault();
            if (picking != null)
            {
                picking["PressurePresent"] = Convert.ToInt64(picking["PressurePresent"]) != 0;
            }

            return JsonSerializer.Serialize(new Dictionary<string, object> { ["OrderOverViewCordonel"] = overview, ["PickingCompareItem"] = picking });
        }

        private string SetPickingState(string pcbId, long order, string successful)
        {
            int? state = successful == "null" ? null : int.Parse(successful ?? "");
            lock (_database.Lock)
            {
                var known = Objects(
                    @"SELECT 1 AS Known WHERE EXISTS (SELECT 1 FROM MapPcbIdToSerialNumber WHERE MapPcbIdToSerialNumber_PcbId = @pcb)
                         OR EXISTS (SELECT 1 FROM Cordonel_PressureTest WHERE CordonelPressureTest_PcbId = @pcb)",
                    ("@pcb", pcbId)).Any();
                if (!known)
                {
                    return "false";
                }

                var updated = 0;
                _database.Query("UPDATE StandIn_PcbState SET PickingState = @state WHERE PcbId = @pcb AND FertigungsAuftragsNr = @fa",
                    new (string, object)[] { ("@state", state), ("@pcb", pcbId), ("@fa", order) }, n => updated = n);
                if (updated == 0)
                {
                    _database.Run("INSERT INTO StandIn_PcbState VALUES (@pcb, @fa, @state, 0, 0)", ("@state", state), ("@pcb", pcbId), ("@fa", order));
                }

                return "true";
            }
        }

        private string Rows(string sql, params (string, object)[] parameters) => JsonSerializer.Serialize(Objects(sql, parameters));

        private List<Dictionary<string, object>> Objects(string sql, params (string, object)[] parameters)
        {
            var set = _database.Query(sql, parameters).FirstOrDefault() ?? new ResultSet();
            return set.Rows.Select(row => set.Names.Select((name, i) => (name, row[i])).ToDictionary(c => c.name, c => c.Item2)).ToList();
        }
    }
}
