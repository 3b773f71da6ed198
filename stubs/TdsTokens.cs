/*
 * STAND-IN for SQL Server, not part of the library: writes and reads the TDS tokens and values
 * that the TdsServer stand-in exchanges with System.Data.SqlClient.
 */
using System.Buffers.Binary;
using System.Text;

namespace StandIns
{
    internal sealed class TokenWriter
    {
        private readonly MemoryStream _buffer = new();

        public int Length => (int)_buffer.Length;

        public byte[] ToArray() => _buffer.ToArray();

        public TokenWriter Byte(byte value)
        {
            _buffer.WriteByte(value);
            return this;
        }

        public TokenWriter Bytes(byte[] value)
        {
            _buffer.Write(value);
            return this;
        }

        public TokenWriter UShort(int value) => Bytes(BitConverter.GetBytes((ushort)value));

        public TokenWriter UShortBE(int value) => Byte((byte)(value >> 8)).Byte((byte)value);

        public TokenWriter Int(int value) => Bytes(BitConverter.GetBytes(value));

        public TokenWriter BVarChar(string value) => Byte((byte)value.Length).Bytes(Encoding.Unicode.GetBytes(value));

        public TokenWriter UsVarChar(string value) => UShort(value.Length).Bytes(Encoding.Unicode.GetBytes(value));

        /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF) with an 8-byte row count.</summary>
        public TokenWriter Done(byte token, int status, long rowCount) =>
            Byte(token).UShort(status).UShort(0xC1).Bytes(BitConverter.GetBytes(rowCount));

        public TokenWriter Error(string message)
        {
            var error = new TokenWriter().Int(50000).Byte(1).Byte(16).UsVarChar(message).BVarChar("standin").BVarChar("").Int(1);
            return Byte(0xAA).UShort(error.Length).Bytes(error.ToArray());
        }

        public TokenWriter Columns(ResultSet set)
        {
            Byte(0x81).UShort(set.Names.Count);
            for (var i = 0; i < set.Names.Count; i++)
            {
                // Every column is described as nullable, whatever rows follow. SQL Server sends
                // each column's own nullability.
                Int(0).UShort(0x0001); // user type, flags: nullable
                switch (set.Types[i])
                {
                    case SqlType.Int: Byte(0x26).Byte(4); break;
                    case SqlType.BigInt: Byte(0x26).Byte(8); break;
                    case SqlType.Bit: Byte(0x68).Byte(1); break;
                    case SqlType.DateTime: Byte(0x6F).Byte(8); break;
                    case SqlType.VarBinary: Byte(0xA5).UShort(8000); break;
                    default: Byte(0xE7).UShort(8000).Bytes(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); break;
                }

                BVarChar(set.Names[i]);
            }

            return this;
        }

        public TokenWriter Row(ResultSet set, object[] row)
        {
            Byte(0xD1);
            for (var i = 0; i < row.Length; i++)
            {
                var value = row[i];
                switch (set.Types[i])
                {
                    case SqlType.Int: _ = value == null ? Byte(0) : Byte(4).Int((int)value); break;
                    case SqlType.BigInt: _ = value == null ? Byte(0) : Byte(8).Bytes(BitConverter.GetBytes((long)value)); break;
                    case SqlType.Bit: _ = value == null ? Byte(0) : Byte(1).Byte((bool)value ? (byte)1 : (byte)0); break;
                    case SqlType.DateTime:
                        if (value == null)
                        {
                            Byte(0);
                            break;
                        }

                        var since = (DateTime)value - new DateTime(1900, 1, 1);
                        Byte(8).Int((int)Math.Floor(since.TotalDays)).Int((int)Math.Round((since.TotalDays - Math.Floor(since.TotalDays)) * 86400 * 300));
                        break;
                    case SqlType.VarBinary: _ = value == null ? UShort(0xFFFF) : UShort(((byte[])value).Length).Bytes((byte[])value); break;
                    default:
                        var bytes = value == null ? null : Encoding.Unicode.GetBytes((string)value);
                        _ = bytes == null ? UShort(0xFFFF) : UShort(bytes.Length).Bytes(bytes);
                        break;
                }
            }

            return this;
        }
    }

    internal sealed class TokenReader
    {
        private readonly byte[] _data;
        private int _position;

        public TokenReader(byte[] data, int position)
        {
            _data = data;
            _position = position;
        }

        public bool End => _position >= _data.Length;

        public byte Byte() => _data[_position++];

        public ushort UShort() => BinaryPrimitives.ReadUInt16LittleEndian(Take(2));

        public uint UInt() => BinaryPrimitives.ReadUInt32LittleEndian(Take(4));

        public string String(int chars) => Encoding.Unicode.GetString(Take(chars * 2));

        private ReadOnlySpan<byte> Take(int count)
        {
            var span = _data.AsSpan(_position, count);
            _position += count;
            return span;
        }

        /// <summary>Reads TYPE_INFO and the value of one RPC parameter.</summary>
        public object TypedValue()
        {
            var type = Byte();
            switch (type)
            {
                case 0x26: // INTN
                {
                    Byte();
                    var value = Take(Byte());
                    return value.Length switch
                    {
                        0 => null,
                        1 => value[0],
                        2 => BinaryPrimitives.ReadInt16LittleEndian(value),
                        4 => BinaryPrimitives.ReadInt32LittleEndian(value),
                        _ => (object)BinaryPrimitives.ReadInt64LittleEndian(value)
                    };
                }
                case 0xE7: // NVARCHAR
                {
                    var plp = UShort() == 0xFFFF;
                    Take(5);
                    var bytes = plp ? Plp() : Sized(UShort(), 0xFFFF);
                    return bytes == null ? null : Encoding.Unicode.GetString(bytes);
                }
                case 0x63: // NTEXT
                {
                    UInt();
                    Take(5);
                    var bytes = Sized(UInt(), 0xFFFFFFFF);
                    return bytes == null ? null : Encoding.Unicode.GetString(bytes);
                }
                default:
                    // Only INTN, NVARCHAR and NTEXT parameters are read. SQL Server accepts RPC
                    // parameters of many more types, but here any other type ends the read with
                    // this exception.
                    throw new NotSupportedException($"The stand-in reads no parameters of TDS type 0x{type:X2}");
            }
        }

        private byte[] Sized(uint length, uint nullLength) => length == nullLength ? null : Take((int)length).ToArray();

        private byte[] Plp()
        {
            var total = BinaryPrimitives.ReadUInt64LittleEndian(Take(8));
            if (total == ulong.MaxValue)
            {
                return null;
            }

            var bytes = new MemoryStream();
            for (var chunk = UInt(); chunk != 0; chunk = UInt())
            {
                bytes.Write(Take((int)chunk));
            }

            return bytes.ToArray();
        }
    }
}
