// SQL Server stand-in for GApis: not SQL Server. Reads an RPC request: the procedure's name and
// its parameters (Int, SmallInt, TinyInt, BigInt, Bit, VarChar including max, Xml).
using System.Buffers.Binary;
using System.Text;

namespace SqlServerStandIn;

public sealed class TdsReader
{
    // The stand-in announces Latin1_General (code page 1252) at login, so the client encodes varchar with it.
    static readonly Encoding Ansi = Encoding.GetEncoding(1252);

    readonly byte[] data;
    int at;

    public TdsReader(byte[] data)
    {
        this.data = data;
    }

    public (string, Dictionary<string, object>) ReadRpc()
    {
        at = (int)UInt32();
        int nameLength = UInt16();
        // SQL Server also runs a procedure given by number instead of by name (0xFFFF, then the
        // number); this stub refuses such a call with NotSupportedException.
        if (nameLength == 0xFFFF) throw new NotSupportedException($"The stand-in does not run system procedure {UInt16()}.");
        string procedure = Unicode(nameLength);
        UInt16();

        var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        while (at < data.Length)
        {
            string name = Unicode(data[at++]).TrimStart('@');
            // Only the default-value flag is read. The by-reference (output) flag is ignored and
            // no output value is ever sent back, unlike SQL Server.
            bool isDefault = (data[at++] & 0x02) != 0;
            object value = Value();
            values[name] = isDefault ? null : value;
        }
        return (procedure, values);
    }

    object Value()
    {
        byte type = data[at++];
        switch (type)
        {
            case 0x26: // INTN
            case 0x68: // BITN
                at++;
                return Number(type, data[at++]);
            case 0xA7: // BIGVARCHAR
                {
                    int maxLength = UInt16();
                    at += 5; // collation
                    if (maxLength == 0xFFFF) return Plp(Ansi);
                    int length = UInt16();
                    return length == 0xFFFF ? null : Text(Ansi, length);
                }
            case 0xF1: // XML
                if (data[at++] != 0) throw new NotSupportedException("The stand-in does not take typed xml.");
                return Plp(Encoding.Unicode);
            default:
                throw new NotSupportedException($"The stand-in does not take parameters of TDS type 0x{type:X2}.");
        }
    }

    object Number(byte type, int length)
    {
        var bytes = data.AsSpan(at, length);
        at += length;
        if (length == 0) return null;
        if (type == 0x68) return bytes[0] != 0;
        return length switch
        {
            1 => bytes[0],
            2 => BinaryPrimitives.ReadInt16LittleEndian(bytes),
            4 => BinaryPrimitives.ReadInt32LittleEndian(bytes),
            _ => (object)BinaryPrimitives.ReadInt64LittleEndian(bytes),
        };
    }

    // A partially length-prefixed value: total length (all ones for NULL), then chunks up to a zero-length one.
    string Plp(Encoding encoding)
    {
        ulong total = BinaryPrimitives.ReadUInt64LittleEndian(data.AsSpan(at));
        at += 8;
        if (total == ulong.MaxValue) return null;
        var bytes = new MemoryStream();
        for (int chunk = (int)UInt32(); chunk > 0; chunk = (int)UInt32())
        {
            bytes.Write(data, at, chunk);
            at += chunk;
        }
        string text = encoding.GetString(bytes.ToArray());
        return text.TrimStart('\uFEFF');
    }

    string Text(Encoding encoding, int byteCount)
    {
        string text = encoding.GetString(data, at, byteCount);
        at += byteCount;
        return text;
    }

    string Unicode(int chars) => Text(Encoding.Unicode, chars * 2);

    int UInt16()
    {
        at += 2;
        return BinaryPrimitives.ReadUInt16LittleEndian(data.AsSpan(at - 2));
    }

    uint UInt32()
    {
        at += 4;
        return BinaryPrimitives.ReadUInt32LittleEndian(data.AsSpan(at - 4));
    }
}
