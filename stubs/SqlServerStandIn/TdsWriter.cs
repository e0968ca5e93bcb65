// SQL Server stand-in for GApis: not SQL Server. Writes the TDS tokens of an answer: result sets
// typed so that the client's DataTable keeps the values' kinds (integers, bit, datetime, nvarchar),
// DONE, ERROR, LOGINACK and ENVCHANGE.
using System.Buffers.Binary;
using System.Data.Common;
using System.Text;

namespace SqlServerStandIn;

public sealed class TdsWriter
{
    public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;

    // Latin1_General, case- and accent-insensitive, sort 52: code page 1252.
    static readonly byte[] Latin1Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    readonly MemoryStream output = new MemoryStream();

    public byte[] ToArray() => output.ToArray();

    public void Append(TdsWriter other) => other.output.WriteTo(output);

    public void Done(ushort status, long rows)
    {
        Byte(0xFD);
        UInt16(status);
        UInt16(0);
        Int64(rows);
    }

    // ERROR, then the DONE that ends the failed answer.
    public void Error(int number, string message, byte severity = 16)
    {
        var body = new TdsWriter();
        body.Int32(number);
        body.Byte(1);
        body.Byte(severity);
        body.UInt16((ushort)message.Length);
        body.Unicode(message);
        body.BVarChar("SqlServerStandIn");
        body.BVarChar("");
        body.Int32(0);
        Token(0xAA, body);
        Done(DoneError, 0);
    }

    public void EnvChange(byte type, string value)
    {
        var body = new TdsWriter();
        body.Byte(type);
        body.BVarChar(value);
        body.BVarChar("");
        Token(0xE3, body);
    }

    public void Collation()
    {
        var body = new TdsWriter();
        body.Byte(7);
        body.Byte((byte)Latin1Collation.Length);
        body.Bytes(Latin1Collation);
        body.Byte(0);
        Token(0xE3, body);
    }

    public void LoginAck(uint tdsVersion)
    {
        var body = new TdsWriter();
        body.Byte(1);
        body.Bytes(new[] { (byte)(tdsVersion >> 24), (byte)(tdsVersion >> 16), (byte)(tdsVersion >> 8), (byte)tdsVersion });
        body.BVarChar("SqlServerStandIn");
        body.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
        Token(0xAD, body);
    }

    // COLMETADATA, one ROW a row, then DONE with the count and "more results may follow".
    public void ResultSet(DbDataReader rows)
    {
        var types = Enumerable.Range(0, rows.FieldCount).Select(rows.GetFieldType).ToArray();
        Byte(0x81);
        UInt16((ushort)types.Length);
        for (int i = 0; i < types.Length; i++)
        {
            Int32(0);
            // Each column is marked nullable whatever the source allows, unlike SQL Server, which
            // reports each column's real nullability.
            UInt16(0x0001); // nullable
            int size = IntegerSize(types[i]);
            if (size > 0) Bytes(new byte[] { 0x26, (byte)size });
            else if (types[i] == typeof(bool)) Bytes(new byte[] { 0x68, 1 });
            else if (types[i] == typeof(DateTime)) Bytes(new byte[] { 0x6F, 8 });
            else
            {
                // Any column that is not an integer, bool or DateTime (decimal, double, Guid and
                // so on) is sent as nvarchar(max) text in the invariant culture, where SQL Server
                // sends the column's own type.
                Bytes(new byte[] { 0xE7, 0xFF, 0xFF });
                Bytes(Latin1Collation);
            }
            BVarChar(rows.GetName(i));
        }

        long count = 0;
        while (rows.Read())
        {
            count++;
            Byte(0xD1);
            for (int i = 0; i < types.Length; i++)
                Value(types[i], rows.IsDBNull(i) ? null : rows.GetValue(i));
        }
        // The result ends with DONE and no return status, where SQL Server ends a stored procedure
        // call with a return status and DONEPROC.
        Done(DoneMore | DoneCount, count);
    }

    void Value(Type type, object value)
    {
        int size = IntegerSize(type);
        if (size > 0)
        {
            if (value == null) { Byte(0); return; }
            Byte((byte)size);
            long number = unchecked(Convert.ToInt64(value is ulong big ? (long)big : value));
            for (int i = 0; i < size; i++) Byte((byte)(number >> (8 * i)));
        }
        else if (type == typeof(bool))
        {
            if (value == null) { Byte(0); return; }
            Byte(1);
            Byte((byte)((bool)value ? 1 : 0));
        }
        else if (type == typeof(DateTime))
        {
            if (value == null) { Byte(0); return; }
            var date = (DateTime)value;
            Byte(8);
            Int32((date.Date - new DateTime(1900, 1, 1)).Days);
            Int32((int)Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3));
        }
        else if (value == null)
        {
            Int64(-1);
        }
        else
        {
            // nvarchar(max) as one chunk, then the zero-length terminator.
            var bytes = Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
            Int64(bytes.Length);
            if (bytes.Length > 0)
            {
                Int32(bytes.Length);
                Bytes(bytes);
            }
            Int32(0);
        }
    }

    static int IntegerSize(Type type) =>
        type == typeof(byte) || type == typeof(sbyte) ? 1 :
        type == typeof(short) || type == typeof(ushort) ? 2 :
        type == typeof(int) ? 4 :
        type == typeof(uint) || type == typeof(long) || type == typeof(ulong) ? 8 : 0;

    void Token(byte token, TdsWriter body)
    {
        Byte(token);
        UInt16((ushort)body.output.Length);
        body.output.WriteTo(output);
    }

    void BVarChar(string text)
    {
        Byte((byte)text.Length);
        Unicode(text);
    }

    void Unicode(string text) => Bytes(Encoding.Unicode.GetBytes(text));

    void Byte(byte value) => output.WriteByte(value);

    void Bytes(byte[] value) => output.Write(value);

    void UInt16(ushort value) => Bytes(BitConverter.GetBytes(value));

    void Int32(int value) => Bytes(BitConverter.GetBytes(value));

    void Int64(long value) => Bytes(BitConverter.GetBytes(value));
}
