/*
 * STAND-IN for SQL Server, not part of the library: listens on 127.0.0.1 and speaks as much of the
 * TDS protocol (7.4) as System.Data.SqlClient needs to log in without encryption, send SQL batches
 * and sp_executesql calls, and read rows or errors. Every query runs in the StandInDatabase.
 */
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace StandIns
{
    public sealed class TdsServer : IDisposable
    {
        private const int PacketSize = 4096;
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private readonly StandInDatabase _database;
        private readonly TcpListener _listener;
        private readonly List<TcpClient> _clients = new();

        public TdsServer(StandInDatabase database, int port = 0)
        {
            _database = database;
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            _ = AcceptLoop();
        }

        public int Port { get; }

        public void Dispose()
        {
            _listener.Stop();
            lock (_clients)
            {
                _clients.ForEach(c => c.Close());
            }
        }

        private async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await _listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }

                lock (_clients)
                {
                    _clients.Add(client);
                }

                // A pooled client keeps its connection open, so each one gets a thread of its own.
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    while (ReadMessage(stream, out var type, out var body))
                    {
                        // The login message is never read, so any user name and password is
                        // accepted, unlike SQL Server, which checks them; an attention message
                        // only gets a done token with the attention bit, since nothing is running
                        // to cancel.
                        var reply = type switch
                        {
                            0x12 => PreLoginReply(),
                            0x10 => LoginReply(),
                            0x01 => Batch(body),
                            0x03 => Rpc(body),
                            _ => new TokenWriter().Done(0xFD, type == 0x06 ? 0x0020 : 0, 0)
                        };
                        Send(stream, reply.ToArray());
                    }
                }
                catch (Exception e) when (e is IOException or ObjectDisposedException)
                {
                }
            }
        }

        /// <summary>Reads the packets of one message up to the one with the end-of-message bit.</summary>
        private static bool ReadMessage(Stream stream, out byte type, out byte[] body)
        {
            var message = new MemoryStream();
            var header = new byte[8];
            type = 0;
            while (true)
            {
                if (!ReadExactly(stream, header))
                {
                    body = null;
                    return false;
                }

                type = header[0];
                var payload = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - 8];
                if (!ReadExactly(stream, payload))
                {
                    body = null;
                    return false;
                }

                message.Write(payload);
                if ((header[1] & 0x01) != 0)
                {
                    body = message.ToArray();
                    return true;
                }
            }
        }

        private static bool ReadExactly(Stream stream, byte[] buffer)
        {
            try
            {
                stream.ReadExactly(buffer);
                return true;
            }
            catch (EndOfStreamException)
            {
                return false;
            }
        }

        /// <summary>Splits a reply into tabular-result packets of the announced size.</summary>
        private static void Send(Stream stream, byte[] reply)
        {
            var offset = 0;
            byte packetId = 1;
            do
            {
                var length = Math.Min(PacketSize - 8, reply.Length - offset);
                var packet = new byte[length + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(offset + length == reply.Length ? 0x01 : 0x00);
                BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)packet.Length);
                packet[6] = packetId++;
                Array.Copy(reply, offset, packet, 8, length);
                stream.Write(packet);
                offset += length;
            } while (offset < reply.Length);
        }

        private static TokenWriter PreLoginReply()
        {
            // Options VERSION, ENCRYPTION (0x02: not supported, so no TLS), INSTOPT, THREADID, MARS.
            var w = new TokenWriter();
            // Encryption is answered as not supported, so only clients that allow unencrypted
            // connections can log in, unlike SQL Server, which can offer or require TLS.
            byte[][] data = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, Array.Empty<byte>(), new byte[] { 0 } };
            var offset = data.Length * 5 + 1;
            for (var i = 0; i < data.Length; i++)
            {
                w.Byte((byte)i).UShortBE(offset).UShortBE(data[i].Length);
                offset += data[i].Length;
            }

            w.Byte(0xFF);
            foreach (var d in data)
            {
                w.Bytes(d);
            }

            return w;
        }

        private static TokenWriter LoginReply()
        {
            var w = new TokenWriter();
            var loginAck = new TokenWriter().Byte(1).Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }).BVarChar("Stand-in SQL Server").Bytes(new byte[] { 16, 0, 0, 0 });
            w.Byte(0xAD).UShort(loginAck.Length).Bytes(loginAck.ToArray());
            // The packet size is fixed at 4096 whatever the client asked for in its login, where
            // SQL Server grants the size it requests within its limits.
            var packetSize = new TokenWriter().Byte(4).BVarChar(PacketSize.ToString()).BVarChar(PacketSize.ToString());
            w.Byte(0xE3).UShort(packetSize.Length).Bytes(packetSize.ToArray());
            var collation = new TokenWriter().Byte(7).Byte((byte)Collation.Length).Bytes(Collation).Byte(0);
            w.Byte(0xE3).UShort(collation.Length).Bytes(collation.ToArray());
            return w.Done(0xFD, 0, 0);
        }

        private TokenWriter Batch(byte[] body)
        {
            var headers = SkipHeaders(body);
            var sql = Encoding.Unicode.GetString(body, headers, body.Length - headers);
            return Execute(sql, new List<(string, object)>(), false);
        }

        private TokenWriter Rpc(byte[] body)
        {
            try
            {
                return ExecuteRpc(body);
            }
            catch (NotSupportedException e)
            {
                return new TokenWriter().Error(e.Message).Done(0xFE, 0x0002, 0);
            }
        }

        private TokenWriter ExecuteRpc(byte[] body)
        {
            var r = new TokenReader(body, SkipHeaders(body));
            var nameLength = r.UShort();
            var procedure = nameLength == 0xFFFF ? r.UShort().ToString() : r.String(nameLength);
            r.UShort(); // option flags
            var values = new List<(string Name, object Value)>();
            while (!r.End)
            {
                var name = r.String(r.Byte());
                r.Byte(); // status flags
                values.Add((name, r.TypedValue()));
            }

            // Only sp_executesql, by name or by its id 10, is run; any other procedure gets an
            // error, where SQL Server would run it.
            if (procedure != "10" && procedure != "sp_executesql")
            {
                throw new NotSupportedException($"Procedure {procedure} is not supported by the stand-in");
            }

            // The first parameter is the SQL text; the second, the parameter declarations, is
            // skipped, so declared types are never checked or applied as SQL Server would.
            return Execute((string)values[0].Value, values.Skip(2).ToList(), true);
        }

        private static int SkipHeaders(byte[] body) => (int)BinaryPrimitives.ReadUInt32LittleEndian(body);

        private TokenWriter Execute(string sql, List<(string Name, object Value)> parameters, bool rpc)
        {
            var w = new TokenWriter();
            var done = rpc ? (byte)0xFF : (byte)0xFD;
            List<ResultSet> sets;
            var affected = 0;
            try
            {
                sets = _database.Query(sql, parameters, n => affected = n);
            }
            catch (Exception e) when (e is Microsoft.Data.Sqlite.SqliteException or FormatException or InvalidCastException)
            {
                return w.Error(e.Message).Done(rpc ? (byte)0xFE : (byte)0xFD, 0x0002, 0);
            }

            for (var i = 0; i < sets.Count; i++)
            {
                w.Columns(sets[i]);
                foreach (var row in sets[i].Rows)
                {
                    w.Row(sets[i], row);
                }

                var more = rpc || i < sets.Count - 1 ? 0x0001 : 0;
                w.Done(done, 0x0010 | more, sets[i].Rows.Count);
            }

            if (sets.Count == 0)
            {
                w.Done(done, 0x0010 | (rpc ? 0x0001 : 0), affected);
            }

            return rpc ? w.Byte(0x79).Int(0).Done(0xFE, 0, 0) : w;
        }
    }
}
