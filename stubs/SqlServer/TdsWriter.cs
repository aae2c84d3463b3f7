// Stand-in for SQL Server (not the real server): writes the TDS tokens of its replies.
using System.Globalization;
using System.Text;

namespace Stubs.SqlServer
{
    /// <summary>
    /// Builds the payload of one TDS reply, integers little-endian
    /// </summary>
    public class TdsWriter
    {
        private static readonly DateTime Epoch = new DateTime(1900, 1, 1);
        private readonly MemoryStream buffer = new MemoryStream();
        private readonly BinaryWriter writer;

        public TdsWriter()
        {
            writer = new BinaryWriter(buffer, Encoding.Unicode);
        }

        public byte[] ToArray() => buffer.ToArray();

        public void Bytes(params byte[] bytes) => writer.Write(bytes);

        public void UShort(int value) => writer.Write((ushort)value);

        /// <summary>
        /// A name with a one-byte character count (B_VARCHAR)
        /// </summary>
        public void BVarChar(string text)
        {
            writer.Write((byte)text.Length);
            writer.Write(Encoding.Unicode.GetBytes(text));
        }

        /// <summary>
        /// DONE: status, current command, row count
        /// </summary>
        public void Done(int status, int command, long rows)
        {
            writer.Write((byte)0xFD);
            UShort(status);
            UShort(command);
            writer.Write(rows);
        }

        /// <summary>
        /// LOGINACK for TDS 7.4, then DONE
        /// </summary>
        public void LoginAck(string program)
        {
            writer.Write((byte)0xAD);
            UShort(1 + 4 + 1 + 2 * program.Length + 4);
            Bytes(0x01, 0x74, 0x00, 0x00, 0x04);
            BVarChar(program);
            Bytes(16, 0, 0, 0);
            Done(0, 0, 0);
        }

        /// <summary>
        /// ERROR of class 16, then DONE with the error bit
        /// </summary>
        public void Error(string message, string server)
        {
            writer.Write((byte)0xAA);
            UShort(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4);
            writer.Write(50000);
            Bytes(1, 16);
            UShort(message.Length);
            writer.Write(Encoding.Unicode.GetBytes(message));
            BVarChar(server);
            BVarChar("");
            writer.Write(1);
            Done(0x02, 0, 0);
        }

        /// <summary>
        /// TYPE_INFO of a column of that SQL type
        /// </summary>
        public void TypeInfo(string type)
        {
            switch (type)
            {
                case "INT": Bytes(0x26, 4); break;
                case "BIGINT": Bytes(0x26, 8); break;
                case "BIT": Bytes(0x68, 1); break;
                case "FLOAT": Bytes(0x6D, 8); break;
                case "DATETIME": Bytes(0x6F, 8); break;
                case "VARBINARY": Bytes(0xA5, 0xFF, 0xFF); break;
                default: Bytes(0xE7, 0xFF, 0xFF, 0x09, 0x04, 0xD0, 0x00, 0x34); break;
            }
        }

        /// <summary>
        /// A value of a column of that SQL type, converted from what SQLite stored
        /// </summary>
        public void Value(string type, object value)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            if (value is DBNull)
            {
                Bytes(type == "NVARCHAR" || type == "VARBINARY" ? new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF } : new byte[] { 0 });
                return;
            }
            switch (type)
            {
                case "INT": Bytes(4); writer.Write(Convert.ToInt32(value, culture)); break;
                case "BIGINT": Bytes(8); writer.Write(Convert.ToInt64(value, culture)); break;
                case "BIT": Bytes(1, (byte)((value is string text ? bool.Parse(text) : Convert.ToBoolean(value, culture)) ? 1 : 0)); break;
                case "FLOAT": Bytes(8); writer.Write(Convert.ToDouble(value, culture)); break;
                case "DATETIME":
                    DateTime date = Convert.ToDateTime(value, culture);
                    Bytes(8);
                    writer.Write((date.Date - Epoch).Days);
                    writer.Write((uint)Math.Round(date.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
                    break;
                case "VARBINARY": LongValue((byte[])value); break;
                default: LongValue(Encoding.Unicode.GetBytes(Convert.ToString(value, culture))); break;
            }
        }

        /// <summary>
        /// A long value (PLP): total length, one chunk, terminator
        /// </summary>
        private void LongValue(byte[] bytes)
        {
            writer.Write((long)bytes.Length);
            if (bytes.Length > 0)
            {
                writer.Write(bytes.Length);
                writer.Write(bytes);
            }
            writer.Write(0);
        }
    }
}
