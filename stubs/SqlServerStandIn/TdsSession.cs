// SQL Server stand-in for GApis: not SQL Server. One client connection: TDS messages in, the
// procedure call on MariaDB, TDS tokens out.
using System.Buffers.Binary;
using System.Data.Common;
using System.Text;
using MySqlConnector;

namespace SqlServerStandIn;

public sealed class TdsSession
{
    const byte PreLogin = 0x12, Login7 = 0x10, Rpc = 0x03, Attention = 0x06, Reply = 0x04;

    readonly Stream stream;
    readonly string mariaDbHost;
    readonly int mariaDbPort;
    int packetSize = 4096;
    MySqlConnection db;

    public TdsSession(Stream stream, string mariaDbHost, int mariaDbPort)
    {
        this.stream = stream;
        this.mariaDbHost = mariaDbHost;
        this.mariaDbPort = mariaDbPort;
    }

    public async Task RunAsync()
    {
        try
        {
            while (true)
            {
                var (type, payload) = await ReadMessageAsync();
                if (payload == null) return;
                var reply = new TdsWriter();
                switch (type)
                {
                    case PreLogin:
                        await SendAsync(PreLoginReply());
                        continue;
                    case Login7:
                        if (!await LoginAsync(payload, reply))
                        {
                            await SendAsync(reply.ToArray());
                            return;
                        }
                        break;
                    case Rpc when db != null:
                        await CallAsync(payload, reply);
                        break;
                    case Attention:
                        reply.Done(TdsWriter.DoneAttention, 0);
                        break;
                    // This answers any non-RPC message, such as a SQL batch that SQL Server would
                    // run, and also an RPC sent before a successful login, with an error instead
                    // of running it.
                    default:
                        reply.Error(50000, $"The stand-in runs only stored procedure calls (TDS message 0x{type:X2}).");
                        break;
                }
                await SendAsync(reply.ToArray());
            }
        }
        finally
        {
            if (db != null) await db.DisposeAsync();
        }
    }

    // A message is one or more packets; the last has bit 0 of its status set.
    async Task<(byte, byte[])> ReadMessageAsync()
    {
        var header = new byte[8];
        var message = new MemoryStream();
        while (true)
        {
            if (!await ReadExactlyAsync(header)) return (0, null);
            var body = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - 8];
            if (!await ReadExactlyAsync(body)) return (0, null);
            message.Write(body);
            if ((header[1] & 0x01) != 0) return (header[0], message.ToArray());
        }
    }

    async Task<bool> ReadExactlyAsync(byte[] buffer)
    {
        try
        {
            await stream.ReadExactlyAsync(buffer);
            return true;
        }
        catch (EndOfStreamException)
        {
            return false;
        }
    }

    // Answers are split into packets of the negotiated size.
    async Task SendAsync(byte[] data)
    {
        int offset = 0;
        byte packetId = 1;
        do
        {
            int length = Math.Min(packetSize - 8, data.Length - offset);
            var packet = new byte[length + 8];
            packet[0] = Reply;
            packet[1] = (byte)(offset + length == data.Length ? 0x01 : 0x00);
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)packet.Length);
            packet[6] = packetId++;
            Array.Copy(data, offset, packet, 8, length);
            await stream.WriteAsync(packet);
            offset += length;
        } while (offset < data.Length);
        await stream.FlushAsync();
    }

    // VERSION, ENCRYPTION (not supported: the session stays in the clear), INSTOPT and MARS.
    static byte[] PreLoginReply()
    {
        byte[][] values = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[] { 0 } };
        byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
        var reply = new List<byte>();
        int offset = tokens.Length * 5 + 1;
        for (int i = 0; i < tokens.Length; i++)
        {
            reply.AddRange(new byte[] { tokens[i], (byte)(offset >> 8), (byte)offset, 0, (byte)values[i].Length });
            offset += values[i].Length;
        }
        reply.Add(0xFF);
        foreach (var value in values) reply.AddRange(value);
        return reply.ToArray();
    }

    async Task<bool> LoginAsync(byte[] login, TdsWriter reply)
    {
        string Text(int at)
        {
            int offset = BinaryPrimitives.ReadUInt16LittleEndian(login.AsSpan(at));
            int chars = BinaryPrimitives.ReadUInt16LittleEndian(login.AsSpan(at + 2));
            return Encoding.Unicode.GetString(login, offset, chars * 2);
        }

        string user = Text(40), database = Text(68);
        // The protocol's own encoding of the password: nibbles swapped, then XOR 0xA5.
        int passwordAt = BinaryPrimitives.ReadUInt16LittleEndian(login.AsSpan(44));
        var password = new byte[BinaryPrimitives.ReadUInt16LittleEndian(login.AsSpan(46)) * 2];
        for (int i = 0; i < password.Length; i++)
        {
            int b = login[passwordAt + i] ^ 0xA5;
            password[i] = (byte)((b >> 4) | ((b & 0x0F) << 4));
        }

        // Logins are checked by MariaDB with the client's user, password and database, not against
        // SQL Server logins. A MariaDB refusal is reported as SQL Server's login-failed error
        // 18456.
        var connection = new MySqlConnectionStringBuilder
        {
            Server = mariaDbHost,
            Port = (uint)mariaDbPort,
            UserID = user,
            Password = Encoding.Unicode.GetString(password),
            Database = database,
        };
        try
        {
            db = new MySqlConnection(connection.ConnectionString);
            await db.OpenAsync();
        }
        catch (MySqlException ex)
        {
            db = null;
            reply.Error(18456, $"Login failed for user '{user}'. {ex.Message}", 14);
            return false;
        }

        packetSize = Math.Clamp((int)BinaryPrimitives.ReadUInt32LittleEndian(login.AsSpan(8)), 512, 32767);
        reply.EnvChange(1, database);
        reply.Collation();
        // LOGINACK: interface, the TDS version that the client asked for (sent back high byte first).
        reply.LoginAck(BinaryPrimitives.ReadUInt32LittleEndian(login.AsSpan(4)));
        reply.EnvChange(4, packetSize.ToString());
        reply.Done(0, 0);
        return true;
    }

    async Task CallAsync(byte[] request, TdsWriter reply)
    {
        var reader = new TdsReader(request);
        string procedure;
        Dictionary<string, object> values;
        try
        {
            (procedure, values) = reader.ReadRpc();
        }
        catch (NotSupportedException ex)
        {
            reply.Error(50000, ex.Message);
            return;
        }

        var result = new TdsWriter();
        try
        {
            var (name, parameters) = await ProcedureAsync(procedure);
            if (name == null)
            {
                reply.Error(2812, $"Could not find stored procedure '{procedure}'.");
                return;
            }
            await using var cmd = db.CreateCommand();
            cmd.CommandText = $"CALL `{name.Replace("`", "``")}`({string.Join(", ", parameters.Select((_, i) => "@p" + i))})";
            for (int i = 0; i < parameters.Count; i++)
            {
                // Parameters are matched by name, and any the client did not send go to MariaDB as
                // NULL. SQL Server instead fails the call with error 201 for a missing parameter
                // that has no default.
                values.TryGetValue(parameters[i], out object value);
                cmd.Parameters.AddWithValue("@p" + i, value ?? DBNull.Value);
            }
            await using var rows = await cmd.ExecuteReaderAsync();
            do
            {
                if (rows.FieldCount == 0) continue;
                result.ResultSet(rows);
            } while (await rows.NextResultAsync());
            result.Done(0, 0);
            reply.Append(result);
        }
        catch (MySqlException ex)
        {
            // MariaDB's own error number and message reach the client as the SQL Server error, so
            // the numbers differ from SQL Server's for the same failure.
            reply.Error(ex.Number, ex.Message);
        }
    }

    // The procedure's own name and its parameter names in order; MariaDB matches names without regard to case.
    async Task<(string, List<string>)> ProcedureAsync(string procedure)
    {
        await using var cmd = db.CreateCommand();
        cmd.CommandText =
            "SELECT r.ROUTINE_NAME, p.PARAMETER_NAME FROM information_schema.ROUTINES r " +
            "LEFT JOIN information_schema.PARAMETERS p ON p.SPECIFIC_SCHEMA = r.ROUTINE_SCHEMA " +
            "AND p.SPECIFIC_NAME = r.ROUTINE_NAME AND p.ROUTINE_TYPE = 'PROCEDURE' " +
            "WHERE r.ROUTINE_SCHEMA = DATABASE() AND r.ROUTINE_TYPE = 'PROCEDURE' AND r.ROUTINE_NAME = @name " +
            "ORDER BY p.ORDINAL_POSITION";
        // The name is matched as sent, in the current database only. A schema-qualified name such
        // as dbo.x, which SQL Server accepts, is reported here as not found.
        cmd.Parameters.AddWithValue("@name", procedure);
        string name = null;
        var parameters = new List<string>();
        await using DbDataReader rows = await cmd.ExecuteReaderAsync();
        while (await rows.ReadAsync())
        {
            name = rows.GetString(0);
            if (!rows.IsDBNull(1)) parameters.Add(rows.GetString(1));
        }
        return (name, parameters);
    }
}
