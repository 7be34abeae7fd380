// STAND-IN: the protocol side of the SQL Server stand-in: enough of TDS 7.4 (PRELOGIN without
// encryption, LOGIN7, SQL batches, RPC calls of sp_executesql and of stored procedures) for
// System.Data.SqlClient. It is no part of the library.
namespace SqlServerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;

    /// <summary>
    /// Listens on loopback and answers each client connection on a thread of its own.
    /// </summary>
    public sealed class TdsServer : IDisposable
    {
        private const byte PreloginMessage = 0x12;
        private const byte LoginMessage = 0x10;
        private const byte BatchMessage = 0x01;
        private const byte RpcMessage = 0x03;
        private const byte AttentionMessage = 0x06;
        private const byte ReplyMessage = 0x04;
        private const ushort SpExecuteSqlId = 10;
        private const ushort DoneMore = 0x01;
        private const ushort DoneError = 0x02;
        private const ushort DoneCount = 0x10;
        private const ushort DoneAttention = 0x20;
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly DateTime TdsEpoch = new DateTime(1900, 1, 1);

        private readonly TcpListener _listener;
        private readonly SqlEngine _engine;
        private readonly List<TcpClient> _clients = new List<TcpClient>();

        private TdsServer(TcpListener listener, SqlEngine engine)
        {
            _listener = listener;
            _engine = engine;
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Starts listening on 127.0.0.1 and the given port (0 for any free port).
        /// </summary>
        public static TdsServer Start(int port, SqlEngine engine)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            var server = new TdsServer(listener, engine);
            new Thread(server.Accept) { IsBackground = true, Name = "TDS listener" }.Start();
            return server;
        }

        public void Dispose()
        {
            _listener.Stop();
            lock (_clients)
            {
                _clients.ForEach(c => c.Close());
            }

            _engine.Dispose();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    var client = _listener.AcceptTcpClient();
                    lock (_clients)
                    {
                        _clients.Add(client);
                    }

                    new Thread(() => Serve(client)) { IsBackground = true, Name = "TDS session" }.Start();
                }
            }
            catch (SocketException)
            {
                // The listener was stopped.
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve(TcpClient client)
        {
            var session = new Session();
            try
            {
                using (client)
                using (var stream = client.GetStream())
                {
                    byte type;
                    byte[] message;
                    while ((message = ReadMessage(stream, out type)) != null)
                    {
                        var reply = new Reply();
                        switch (type)
                        {
                            case PreloginMessage: WritePrelogin(reply); break;
                            case LoginMessage: Login(message, session, reply); break;
                            case BatchMessage: Batch(message, session, reply); break;
                            case RpcMessage: Rpc(message, reply); break;
                            case AttentionMessage: reply.Done(0xFD, DoneAttention, 0, 0); break;
                            default: reply.Error(50000, "The stand-in does not take TDS message type " + type + "."); reply.Done(0xFD, DoneError, 0, 0); break;
                        }

                        WriteMessage(stream, reply.ToArray(), session.PacketSize);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                lock (_clients)
                {
                    _clients.Remove(client);
                }
            }
        }

        private static byte[] ReadMessage(Stream stream, out byte type)
        {
            var message = new MemoryStream();
            type = 0;
            while (true)
            {
                var header = ReadExactly(stream, 8);
                if (header == null)
                {
                    return null;
                }

                type = header[0];
                var body = ReadExactly(stream, ((header[2] << 8) | header[3]) - 8);
                if (body == null)
                {
                    return null;
                }

                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                {
                    return message.ToArray();
                }
            }
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (var read = 0; read < count;)
            {
                var n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    return null;
                }

                read += n;
            }

            return buffer;
        }

        private static void WriteMessage(Stream stream, byte[] data, int packetSize)
        {
            var offset = 0;
            byte packetId = 1;
            do
            {
                var length = Math.Min(packetSize - 8, data.Length - offset);
                var last = offset + length == data.Length;
                var packet = new byte[length + 8];
                packet[0] = ReplyMessage;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((length + 8) >> 8);
                packet[3] = (byte)(length + 8);
                packet[6] = packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, length);
                stream.Write(packet, 0, packet.Length);
                offset += length;
            }
            while (offset < data.Length);
            stream.Flush();
        }

        private static void WritePrelogin(Reply reply)
        {
            // Options (token, offset, length; big-endian), then their data: VERSION, ENCRYPTION
            // (2 = not supported), INSTOPT, THREADID, MARS.
            var options = new[] { new byte[] { 11, 0, 0x0B, 0xB8, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            var offset = (options.Length * 5) + 1;
            for (var i = 0; i < options.Length; i++)
            {
                reply.Bytes((byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length);
                offset += options[i].Length;
            }

            reply.Bytes(0xFF);
            foreach (var option in options)
            {
                reply.Bytes(option);
            }
        }

        private void Login(byte[] message, Session session, Reply reply)
        {
            var requested = BitConverter.ToInt32(message, 8);
            // Only the database name is read from LOGIN7. The user name and password are never
            // checked, so any login is let in here, unlike SQL Server, which checks them and
            // rejects a bad login with error 18456.
            var database = ReadUnicode(message, BitConverter.ToUInt16(message, 68), BitConverter.ToUInt16(message, 70));
            if (database.Length > 0 && !IsDatabase(database) && !string.Equals(database, "master", StringComparison.OrdinalIgnoreCase))
            {
                reply.Error(4060, string.Format("Cannot open database \"{0}\" requested by the login. The login failed.", database));
                reply.Done(0xFD, DoneError, 0, 0);
                return;
            }

            session.Database = database.Length > 0 ? database : "master";
            reply.EnvChange(1, session.Database, "master");
            reply.Token(0xE3, w =>
            {
                w.Write((byte)7);
                w.Write((byte)Collation.Length);
                w.Write(Collation);
                w.Write((byte)0);
            });
            reply.EnvChange(2, "us_english", string.Empty);
            session.PacketSize = requested >= 512 && requested <= 32767 ? requested : 4096;
            reply.EnvChange(4, session.PacketSize.ToString(), "4096");
            reply.Token(0xAD, w =>
            {
                w.Write((byte)1);
                w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                WriteBVarChar(w, "Microsoft SQL Server");
                w.Write(new byte[] { 11, 0, 0x0B, 0xB8 });
            });
            reply.Done(0xFD, 0, 0, 0);
        }

        private bool IsDatabase(string name)
        {
            return string.Equals(name, _engine.DatabaseName, StringComparison.OrdinalIgnoreCase);
        }

        private void Batch(byte[] message, Session session, Reply reply)
        {
            var headers = BitConverter.ToInt32(message, 0);
            var sql = Encoding.Unicode.GetString(message, headers, message.Length - headers);
            var use = Regex.Match(sql, @"^\s*use\s+\[?(?<name>[^\]]+?)\]?\s*;?\s*$", RegexOptions.IgnoreCase);
            if (use.Success)
            {
                // The engine's single database is the only name this check accepts, so even USE
                // master fails here with error 911. SQL Server always has a master database and
                // would switch to it.
                if (!IsDatabase(use.Groups["name"].Value))
                {
                    reply.Error(911, string.Format("Database '{0}' does not exist. Make sure that the name is entered correctly.", use.Groups["name"].Value));
                    reply.Done(0xFD, DoneError, 0, 0);
                    return;
                }

                reply.EnvChange(1, _engine.DatabaseName, session.Database);
                session.Database = _engine.DatabaseName;
                reply.Done(0xFD, 0, 0, 0);
                return;
            }

            WriteResults(reply, _engine.Execute(sql, null), 0xFD);
        }

        private void Rpc(byte[] message, Reply reply)
        {
            var reader = new BinaryReader(new MemoryStream(message));
            reader.ReadBytes(reader.ReadInt32() - 4);
            var nameLength = reader.ReadUInt16();
            // Any procedure id other than sp_executesql becomes the name "?". SQL Server runs each
            // of its numbered system procedures, such as sp_prepare and sp_execute, by id.
            var name = nameLength == 0xFFFF ? (reader.ReadUInt16() == SpExecuteSqlId ? "sp_executesql" : "?") : Encoding.Unicode.GetString(reader.ReadBytes(nameLength * 2));
            reader.ReadUInt16();

            var parameters = new List<KeyValuePair<string, object>>();
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                var parameterName = Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadByte() * 2));
                // The parameter status flags are skipped. Output parameters therefore get no
                // RETURNVALUE token back, whereas SQL Server returns their values after the call.
                reader.ReadByte();
                parameters.Add(new KeyValuePair<string, object>(parameterName, ReadValue(reader)));
            }

            // sp_executesql takes the statement and its parameter declarations before the values.
            var executeSql = string.Equals(name, "sp_executesql", StringComparison.OrdinalIgnoreCase);
            var arguments = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (var i = executeSql ? 2 : 0; i < parameters.Count; i++)
            {
                arguments[parameters[i].Key] = parameters[i].Value;
            }

            var results = executeSql ? _engine.Execute((string)parameters[0].Value, arguments) : _engine.ExecuteProcedure(name, arguments);

            var failed = WriteResults(reply, results, 0xFF);
            reply.Token(0x79, w => w.Write(failed ? -6 : 0));
            reply.Done(0xFE, failed ? DoneError : (ushort)0, 0, 0);
        }

        /// <summary>
        /// Writes each result; in a batch (DONE tokens) the last DONE ends the reply.
        /// </summary>
        private static bool WriteResults(Reply reply, List<StatementResult> results, byte doneToken)
        {
            var failed = false;
            for (var i = 0; i < results.Count; i++)
            {
                var result = results[i];
                var more = doneToken == 0xFF || i < results.Count - 1 ? DoneMore : (ushort)0;
                if (result.Error != null)
                {
                    reply.Error(result.ErrorNumber, result.Error);
                    reply.Done(doneToken, (ushort)(more | DoneError), 0, 0);
                    failed = true;
                    continue;
                }

                if (result.Columns != null)
                {
                    WriteColumns(reply, result.Columns);
                    foreach (var row in result.Rows)
                    {
                        WriteRow(reply, result.Columns, row);
                    }
                }

                reply.Done(doneToken, (ushort)(more | (result.RowCount.HasValue ? DoneCount : 0)), result.Command, result.RowCount ?? 0);
            }

            if (results.Count == 0 && doneToken == 0xFD)
            {
                reply.Done(0xFD, 0, 0, 0);
            }

            return failed;
        }

        private static void WriteColumns(Reply reply, List<Column> columns)
        {
            reply.Token(0x81, w =>
            {
                w.Write((ushort)columns.Count);
                foreach (var column in columns)
                {
                    w.Write(0);
                    w.Write((ushort)0x0001);
                    switch (column.Type)
                    {
                        case ColumnType.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                        case ColumnType.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                        case ColumnType.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                        case ColumnType.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                        case ColumnType.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                        case ColumnType.Decimal: w.Write((byte)0x6A); w.Write((byte)9); w.Write((byte)18); w.Write(column.Scale); break;
                        default: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); break;
                    }

                    WriteBVarChar(w, column.Name);
                }
            });
        }

        private static void WriteRow(Reply reply, List<Column> columns, object[] row)
        {
            reply.Token(0xD1, w =>
            {
                for (var i = 0; i < columns.Count; i++)
                {
                    var value = row[i];
                    switch (columns[i].Type)
                    {
                        case ColumnType.Int: WriteFixed(w, value, 4, () => w.Write((int)value)); break;
                        case ColumnType.BigInt: WriteFixed(w, value, 8, () => w.Write((long)value)); break;
                        case ColumnType.Bit: WriteFixed(w, value, 1, () => w.Write((bool)value)); break;
                        case ColumnType.Float: WriteFixed(w, value, 8, () => w.Write((double)value)); break;
                        case ColumnType.DateTime:
                            WriteFixed(w, value, 8, () =>
                            {
                                var date = (DateTime)value;
                                w.Write((int)(date.Date - TdsEpoch).TotalDays);
                                w.Write((uint)Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3));
                            });
                            break;
                        case ColumnType.Decimal:
                            WriteFixed(w, value, 9, () =>
                            {
                                var scaled = decimal.Round((decimal)value * (decimal)Math.Pow(10, columns[i].Scale));
                                w.Write((byte)(scaled < 0 ? 0 : 1));
                                w.Write((ulong)Math.Abs(scaled));
                            });
                            break;
                        default:
                            if (value == null)
                            {
                                w.Write((ushort)0xFFFF);
                            }
                            else
                            {
                                var bytes = Encoding.Unicode.GetBytes((string)value);
                                w.Write((ushort)bytes.Length);
                                w.Write(bytes);
                            }

                            break;
                    }
                }
            });
        }

        private static void WriteFixed(BinaryWriter writer, object value, byte length, Action write)
        {
            writer.Write(value == null ? (byte)0 : length);
            if (value != null)
            {
                write();
            }
        }

        /// <summary>
        /// Reads the TYPE_INFO and value of an RPC parameter.
        /// </summary>
        private static object ReadValue(BinaryReader reader)
        {
            var type = reader.ReadByte();
            switch (type)
            {
                case 0x30: return (int)reader.ReadByte();
                case 0x34: return (int)reader.ReadInt16();
                case 0x38: return reader.ReadInt32();
                case 0x7F: return reader.ReadInt64();
                case 0x32: return reader.ReadByte() != 0;
                case 0x3E: return reader.ReadDouble();
                case 0x26:
                case 0x68:
                case 0x6D:
                case 0x6F:
                case 0x24:
                {
                    reader.ReadByte();
                    var length = reader.ReadByte();
                    if (length == 0)
                    {
                        return null;
                    }

                    var bytes = reader.ReadBytes(length);
                    switch (type)
                    {
                        case 0x26: return length == 1 ? bytes[0] : length == 2 ? BitConverter.ToInt16(bytes, 0) : length == 4 ? BitConverter.ToInt32(bytes, 0) : (object)BitConverter.ToInt64(bytes, 0);
                        case 0x68: return bytes[0] != 0;
                        case 0x6D: return length == 4 ? BitConverter.ToSingle(bytes, 0) : BitConverter.ToDouble(bytes, 0);
                        case 0x24: return new Guid(bytes);
                        default:
                            return length == 4
                                ? TdsEpoch.AddDays(BitConverter.ToUInt16(bytes, 0)).AddMinutes(BitConverter.ToUInt16(bytes, 2))
                                : TdsEpoch.AddDays(BitConverter.ToInt32(bytes, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(bytes, 4) / 0.3));
                    }
                }

                case 0x6A:
                case 0x6C:
                {
                    reader.ReadByte();
                    reader.ReadByte();
                    var scale = reader.ReadByte();
                    var length = reader.ReadByte();
                    if (length == 0)
                    {
                        return null;
                    }

                    var positive = reader.ReadByte() == 1;
                    var magnitude = new byte[16];
                    Buffer.BlockCopy(reader.ReadBytes(length - 1), 0, magnitude, 0, length - 1);
                    return new decimal(BitConverter.ToInt32(magnitude, 0), BitConverter.ToInt32(magnitude, 4), BitConverter.ToInt32(magnitude, 8), !positive, scale);
                }

                case 0xE7:
                case 0xEF:
                case 0xA7:
                case 0xAF:
                {
                    var encoding = type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.GetEncoding(28591);
                    var maxLength = reader.ReadUInt16();
                    reader.ReadBytes(5);
                    if (maxLength == 0xFFFF)
                    {
                        return ReadPlp(reader, encoding);
                    }

                    var length = reader.ReadUInt16();
                    return length == 0xFFFF ? null : encoding.GetString(reader.ReadBytes(length));
                }

                default:
                    // Parameter types not listed above, such as varbinary, date or datetime2, are
                    // not read here, while SQL Server accepts them in RPC calls.
                    throw new NotSupportedException("The stand-in does not read TDS type 0x" + type.ToString("X2") + ".");
            }
        }

        private static string ReadPlp(BinaryReader reader, Encoding encoding)
        {
            if (reader.ReadUInt64() == ulong.MaxValue)
            {
                return null;
            }

            var bytes = new MemoryStream();
            for (var length = reader.ReadUInt32(); length > 0; length = reader.ReadUInt32())
            {
                var chunk = reader.ReadBytes((int)length);
                bytes.Write(chunk, 0, chunk.Length);
            }

            return encoding.GetString(bytes.ToArray());
        }

        private static string ReadUnicode(byte[] message, int offset, int length)
        {
            return Encoding.Unicode.GetString(message, offset, length * 2);
        }

        private static void WriteBVarChar(BinaryWriter writer, string value)
        {
            writer.Write((byte)value.Length);
            writer.Write(Encoding.Unicode.GetBytes(value));
        }

        /// <summary>
        /// The state of one client connection.
        /// </summary>
        private sealed class Session
        {
            public string Database { get; set; }

            public int PacketSize { get; set; } = 4096;
        }

        /// <summary>
        /// The token stream of one reply.
        /// </summary>
        private sealed class Reply
        {
            private readonly MemoryStream _stream = new MemoryStream();

            public void Bytes(params byte[] bytes)
            {
                _stream.Write(bytes, 0, bytes.Length);
            }

            /// <summary>
            /// A token with a two-byte length before its data.
            /// </summary>
            public void Token(byte token, Action<BinaryWriter> write)
            {
                var data = new MemoryStream();
                write(new BinaryWriter(data, Encoding.Unicode));
                var writer = new BinaryWriter(_stream);
                writer.Write(token);
                if (token == 0xE3 || token == 0xAD || token == 0xAA)
                {
                    writer.Write((ushort)data.Length);
                }

                writer.Write(data.ToArray());
            }

            public void EnvChange(byte type, string newValue, string oldValue)
            {
                Token(0xE3, w =>
                {
                    w.Write(type);
                    WriteBVarChar(w, newValue);
                    WriteBVarChar(w, oldValue ?? string.Empty);
                });
            }

            public void Error(int number, string message)
            {
                Token(0xAA, w =>
                {
                    w.Write(number);
                    w.Write((byte)1);
                    w.Write((byte)16);
                    w.Write((ushort)message.Length);
                    w.Write(Encoding.Unicode.GetBytes(message));
                    WriteBVarChar(w, "SqlServerStandIn");
                    WriteBVarChar(w, string.Empty);
                    w.Write(1);
                });
            }

            public void Done(byte token, ushort status, ushort command, long count)
            {
                var writer = new BinaryWriter(_stream);
                writer.Write(token);
                writer.Write(status);
                writer.Write(command);
                writer.Write(count);
            }

            public byte[] ToArray()
            {
                return _stream.ToArray();
            }
        }
    }
}
