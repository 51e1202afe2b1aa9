// Stand-in for SQL Server: one client connection, answering the part of TDS 7.4 that System.Data.SqlClient sends here.
using System.Buffers.Binary;
using System.Globalization;
using System.Net.Sockets;
using System.Text;

namespace SqlServer;

/// <summary>
/// Reads each client message whole, answers it with a token stream and sends that reply back in
/// packets of at most 4096 bytes, running every RPC in the catalog chosen at login. Unlike SQL
/// Server, it sends no packet-size change at login and uses 4096-byte packets whatever size the
/// client asks for.
/// </summary>
class Session(TcpClient client, Dictionary<string, Catalog> catalogs)
{
    const byte PreLogin = 0x12, Login7 = 0x10, Rpc = 0x03, Attention = 0x06, TabularResult = 0x04;
    const byte Done = 0xFD, DoneProc = 0xFE;
    const ushort DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
    const int PacketData = 4096 - 8;
    static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x00];  // Latin1_General_CI_AS

    readonly NetworkStream stream = client.GetStream();
    Catalog catalog;

    public void Run()
    {
        using (client)
        {
            try
            {
                while (true)
                {
                    var (type, message) = Receive();
                    var reply = new BinaryWriter(new MemoryStream());
                    var open = true;
                    switch (type)
                    {
                        case PreLogin:
                            // VERSION 16.0, and ENCRYPTION: not supported.
                            reply.Write([0x00, 0x00, 0x0B, 0x00, 0x06, 0x01, 0x00, 0x11, 0x00, 0x01, 0xFF, 16, 0, 0, 0, 0, 0, 0x02]);
                            break;
                        case Login7:
                            open = Login(message, reply);
                            break;
                        case Attention:
                            WriteDone(reply, Done, DoneAttention, 0);
                            break;
                        default:
                            Call(type, message, reply);
                            break;
                    }
                    Send(reply);
                    if (!open)
                        return;
                }
            }
            catch (IOException)
            {
                // The client has gone.
            }
        }
    }

    // LOGIN7: any user and password; the database named in it is this connection's catalog.
    bool Login(byte[] message, BinaryWriter reply)
    {
        var database = Encoding.Unicode.GetString(message, BitConverter.ToUInt16(message, 68), 2 * BitConverter.ToUInt16(message, 70));
        if (!catalogs.TryGetValue(database, out catalog))
        {
            WriteError(reply, 4060, $"Cannot open database \"{database}\" requested by the login. The login failed.");
            WriteDone(reply, Done, DoneError, 0);
            return false;
        }
        WriteToken(reply, 0xE3, env => { env.Write((byte)1); WriteName(env, database); WriteName(env, ""); });
        WriteToken(reply, 0xE3, env => { env.Write((byte)7); env.Write((byte)Collation.Length); env.Write(Collation); env.Write((byte)0); });
        WriteToken(reply, 0xAD, ack => { ack.Write((byte)1); ack.Write([0x74, 0x00, 0x00, 0x04]); WriteName(ack, "SQL Server stand-in"); ack.Write([16, 0, 0, 0]); });
        WriteDone(reply, Done, 0, 0);
        return true;
    }

    // RPC by procedure name: runs it in the catalog and sends back its rows, or its error.
    void Call(byte type, byte[] message, BinaryWriter reply)
    {
        try
        {
            // A SQL batch, or any other message that is not an RPC, gets an error here, whereas
            // SQL Server would run it.
            if (type != Rpc)
                throw new NotSupportedException("The SQL Server stand-in runs stored procedures only.");
            var request = new BinaryReader(new MemoryStream(message));
            request.ReadBytes(request.ReadInt32() - 4);  // ALL_HEADERS
            var procedure = ReadChars(request, request.ReadUInt16());
            request.ReadUInt16();  // option flags
            var parameters = new Dictionary<string, object>();
            while (request.BaseStream.Position < message.Length)
            {
                var name = ReadChars(request, request.ReadByte());
                request.ReadByte();  // status flags
                parameters[name] = ReadValue(request);
            }
            var (columns, rows) = catalog.Run(procedure, parameters);
            WriteRows(reply, columns, rows);
            WriteDone(reply, DoneProc, DoneCount, rows.Count);
        }
        catch (Exception e)
        {
            // Every failure goes out as error 50000 with the exception's text, whereas SQL Server
            // reports its own number for each kind of error. This covers an unknown procedure, an
            // SQLite error, a parameter type this reader does not take, and an RPC sent before a
            // successful login.
            WriteError(reply, 50000, e.Message);
            WriteDone(reply, DoneProc, DoneError, 0);
        }
    }

    // The parameter types that the controller sends: INTN and NVARCHAR (with its PLP form for long values).
    static object ReadValue(BinaryReader request)
    {
        var type = request.ReadByte();
        if (type == 0x26)
        {
            request.ReadByte();
            var value = request.ReadBytes(request.ReadByte());
            return value.Length == 0 ? null : BitConverter.ToInt32(value);
        }
        if (type != 0xE7)
            throw new NotSupportedException($"The SQL Server stand-in takes no parameter of TDS type 0x{type:X2}.");
        var maxLength = request.ReadUInt16();
        request.ReadBytes(Collation.Length);
        if (maxLength != 0xFFFF)
        {
            var length = request.ReadUInt16();
            return length == 0xFFFF ? null : Encoding.Unicode.GetString(request.ReadBytes(length));
        }
        if (request.ReadUInt64() == ulong.MaxValue)
            return null;
        var text = new MemoryStream();
        for (uint chunk; (chunk = request.ReadUInt32()) > 0;)
            text.Write(request.ReadBytes((int)chunk));
        return Encoding.Unicode.GetString(text.ToArray());
    }

    // A column whose values are all whole numbers goes out as BIGINT, any other as NVARCHAR(MAX); NULL stays NULL.
    static void WriteRows(BinaryWriter reply, string[] columns, List<object[]> rows)
    {
        // SQL Server describes each column by its declared type, but here the type is chosen from
        // the values that come back. A date or decimal column therefore arrives as text, and a
        // result with no rows declares every column BIGINT, because All over an empty list is
        // true.
        var whole = columns.Select((_, i) => rows.All(row => row[i] is long or DBNull)).ToArray();
        reply.Write((byte)0x81);
        reply.Write((ushort)columns.Length);
        for (var i = 0; i < columns.Length; i++)
        {
            reply.Write(0u);
            reply.Write((ushort)1);  // nullable
            if (whole[i])
                reply.Write([0x26, 8]);
            else
            {
                reply.Write((byte)0xE7);
                reply.Write((ushort)0xFFFF);
                reply.Write(Collation);
            }
            WriteName(reply, columns[i]);
        }
        foreach (var row in rows)
        {
            reply.Write((byte)0xD1);
            for (var i = 0; i < columns.Length; i++)
            {
                if (whole[i])
                {
                    reply.Write((byte)(row[i] is long ? 8 : 0));
                    if (row[i] is long number)
                        reply.Write(number);
                }
                else if (row[i] is DBNull)
                    reply.Write(ulong.MaxValue);
                else
                {
                    var text = Encoding.Unicode.GetBytes(Convert.ToString(row[i], CultureInfo.InvariantCulture));
                    reply.Write((ulong)text.Length);
                    if (text.Length > 0)
                    {
                        reply.Write(text.Length);
                        reply.Write(text);
                    }
                    reply.Write(0);
                }
            }
        }
    }

    static void WriteError(BinaryWriter reply, int number, string message) => WriteToken(reply, 0xAA, error =>
    {
        error.Write(number);
        error.Write((byte)1);   // state
        error.Write((byte)16);  // class: an error that SqlClient throws
        error.Write((ushort)message.Length);
        error.Write(Encoding.Unicode.GetBytes(message));
        WriteName(error, "SQL Server stand-in");
        WriteName(error, "");
        error.Write(1);
    });

    static void WriteDone(BinaryWriter reply, byte token, ushort status, long count)
    {
        reply.Write(token);
        reply.Write(status);
        reply.Write((ushort)0);
        reply.Write(count);
    }

    static void WriteToken(BinaryWriter reply, byte token, Action<BinaryWriter> write)
    {
        var body = new MemoryStream();
        write(new BinaryWriter(body));
        reply.Write(token);
        reply.Write((ushort)body.Length);
        reply.Write(body.ToArray());
    }

    static void WriteName(BinaryWriter writer, string name)
    {
        writer.Write((byte)name.Length);
        writer.Write(Encoding.Unicode.GetBytes(name));
    }

    static string ReadChars(BinaryReader reader, int count) => Encoding.Unicode.GetString(reader.ReadBytes(2 * count));

    (byte Type, byte[] Message) Receive()
    {
        var message = new MemoryStream();
        var header = new byte[8];
        do
        {
            stream.ReadExactly(header);
            var data = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - header.Length];
            stream.ReadExactly(data);
            message.Write(data);
        } while ((header[1] & 1) == 0);
        return (header[0], message.ToArray());
    }

    void Send(BinaryWriter reply)
    {
        var data = ((MemoryStream)reply.BaseStream).ToArray();
        byte packet = 1;
        for (var at = 0; at < data.Length; at += PacketData)
        {
            var size = Math.Min(PacketData, data.Length - at);
            stream.Write([TabularResult, (byte)(at + size == data.Length ? 1 : 0), (byte)((size + 8) >> 8), (byte)(size + 8), 0, 0, packet++, 0]);
            stream.Write(data, at, size);
        }
    }
}
