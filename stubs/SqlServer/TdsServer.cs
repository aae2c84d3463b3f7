// Stand-in for SQL Server (not the real server): enough TDS 7.4 for System.Data.SqlClient with Encrypt=false.
// Every SQL batch runs as it comes on one in-memory SQLite database built from the schema; nothing is canned.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace Stubs.SqlServer
{
    /// <summary>
    /// Listens on 127.0.0.1 and answers pre-login, login and SQL batches of any number of connections
    /// </summary>
    public class TdsServer : IDisposable
    {
        private const string Name = "SQL Server stand-in";
        /// <summary>
        /// In this stub, all data lives in one in-memory SQLite database built from the schema and
        /// is lost on Dispose, unlike SQL Server, which keeps its databases on disk.
        /// </summary>
        private readonly SqliteConnection database = new SqliteConnection("Data Source=:memory:");
        private TcpListener listener;

        /// <summary>
        /// Builds a fresh database from the schema text
        /// </summary>
        public TdsServer(string schema)
        {
            database.Open();
            using SqliteCommand command = database.CreateCommand();
            command.CommandText = schema;
            command.ExecuteNonQuery();
        }

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            _ = AcceptAsync();
        }

        public void Dispose()
        {
            listener?.Stop();
            database.Dispose();
        }

        private async Task AcceptAsync()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync();
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
                {
                    return;
                }
                _ = Task.Run(() => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                try
                {
                    while (true)
                    {
                        byte type = ReadMessage(stream, out byte[] payload);
                        TdsWriter reply = new TdsWriter();
                        switch (type)
                        {
                            case 0x12: // pre-login: version, encryption not supported
                                reply.Bytes(0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 16, 0, 0, 0, 0, 0, 0x02);
                                break;
                            // Here any login is accepted without checking user or password, unlike
                            // SQL Server, which authenticates it.
                            case 0x10: reply.LoginAck(Name); break;
                            case 0x01: reply = Batch(payload); break;
                            case 0x06: reply.Done(0x20, 0, 0); break;
                            default: reply.Error($"Message type {type} is not supported.", Name); break;
                        }
                        Send(stream, reply.ToArray());
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// Reads the packets of one client message; returns its type
        /// </summary>
        private static byte ReadMessage(NetworkStream stream, out byte[] payload)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            do
            {
                stream.ReadExactly(header);
                byte[] data = new byte[(header[2] << 8 | header[3]) - 8];
                stream.ReadExactly(data);
                message.Write(data);
            }
            while ((header[1] & 0x01) == 0);
            payload = message.ToArray();
            return header[0];
        }

        /// <summary>
        /// Sends a reply in packets of 4096 bytes, in one write
        /// </summary>
        private static void Send(NetworkStream stream, byte[] reply)
        {
            const int size = 4096 - 8;
            MemoryStream packets = new MemoryStream();
            byte id = 1;
            for (int offset = 0; offset == 0 || offset < reply.Length; offset += size)
            {
                int length = Math.Min(size, reply.Length - offset);
                bool last = offset + length >= reply.Length;
                packets.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, id++, 0 });
                packets.Write(reply, offset, length);
            }
            stream.Write(packets.ToArray());
        }

        /// <summary>
        /// Runs the SQL text of a batch; a refused statement answers an ERROR alone
        /// </summary>
        private TdsWriter Batch(byte[] payload)
        {
            int headers = BitConverter.ToInt32(payload, 0);
            string sql = Encoding.Unicode.GetString(payload, headers, payload.Length - headers);
            TdsWriter answer = new TdsWriter();
            try
            {
                lock (database)
                {
                    using SqliteCommand command = database.CreateCommand();
                    // Apart from binary literals, the text runs as SQLite reads it, so T-SQL that
                    // SQLite rejects fails here even though SQL Server would run it.
                    command.CommandText = BinaryLiterals(sql);
                    using SqliteDataReader reader = command.ExecuteReader();
                    do
                    {
                        if (reader.FieldCount > 0)
                        {
                            Result(reader, answer);
                        }
                    }
                    while (reader.NextResult());
                    if (reader.RecordsAffected >= 0 && !Regex.IsMatch(sql, @"^\s*(CREATE|DROP|ALTER)\b", RegexOptions.IgnoreCase))
                    {
                        answer.Done(0x11, 0, reader.RecordsAffected);
                    }
                }
                answer.Done(0, 0, 0);
                return answer;
            }
            catch (Exception e) when (e is SqliteException || e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                TdsWriter error = new TdsWriter();
                // Here the error carries SQLite's message and, through TdsWriter, the number 50000
                // for every failure, unlike SQL Server, which sends its own error numbers.
                error.Error(e.Message, Name);
                return error;
            }
        }

        /// <summary>
        /// T-SQL's binary literals (0x0102, outside quoted text and bracketed names) as SQLite's blob literals (X'0102')
        /// </summary>
        private static string BinaryLiterals(string sql) =>
            Regex.Replace(sql, @"'(?:[^']|'')*'|\[[^\]]*\]|\b0[xX]([0-9A-Fa-f]*)\b", match => match.Value.StartsWith('0') ? $"X'{match.Groups[1].Value}'" : match.Value);

        /// <summary>
        /// One result set: COLMETADATA with the TDS type of each column's declared type, the rows, DONE
        /// </summary>
        private static void Result(SqliteDataReader reader, TdsWriter answer)
        {
            string[] types = new string[reader.FieldCount];
            answer.Bytes(0x81);
            answer.UShort(types.Length);
            for (int i = 0; i < types.Length; i++)
            {
                string declared = reader.GetDataTypeName(i).ToUpperInvariant();
                // Only a few types are kept. Any other declared type, such as DECIMAL or DATE,
                // comes back as NVARCHAR text, whereas SQL Server sends the column's own type.
                types[i] = declared switch
                {
                    "INTEGER" => "BIGINT",
                    "REAL" => "FLOAT",
                    "BLOB" => "VARBINARY",
                    "INT" or "BIGINT" or "BIT" or "FLOAT" or "DATETIME" or "VARBINARY" => declared,
                    _ => "NVARCHAR",
                };
                answer.Bytes(0, 0, 0, 0, 0x09, 0x00);
                answer.TypeInfo(types[i]);
                answer.BVarChar(reader.GetName(i));
            }
            long rows = 0;
            while (reader.Read())
            {
                answer.Bytes(0xD1);
                for (int i = 0; i < types.Length; i++)
                {
                    answer.Value(types[i], reader.GetValue(i));
                }
                rows++;
            }
            answer.Done(0x11, 0xC1, rows);
        }
    }
}
