// Stand-in for SQL Server, which no machine here has: it speaks the part of TDS that SqlClient uses for the
// add-in's sync (PRELOGIN without encryption, LOGIN7, SQL batches, sp_executesql with NVARCHAR parameters)
// and runs each statement on a SQLite database file.
// Start: dotnet run --project stubs/SqlServer -- <port> <database file> [sql files to run first]
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

// Runs each given SQL file on the SQLite database, then serves every accepted connection on its
// own background thread with its own SQLite connection, answering each TDS message until the
// client closes the stream.
var database = "Data Source=" + args[1];
using (var setup = Open())
    foreach (var file in args.Skip(2))
    {
        using var command = setup.CreateCommand();
        command.CommandText = File.ReadAllText(file);
        command.ExecuteNonQuery();
    }
// Only loopback connections are accepted here, unlike SQL Server, which can listen on other
// addresses.
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine("Listening on 127.0.0.1," + args[0]);
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => Serve(client)) { IsBackground = true }.Start();
}

SqliteConnection Open()
{
    var connection = new SqliteConnection(database);
    connection.Open();
    // GETUTCDATE gives text in this stub, unlike SQL Server, where it returns a datetime value.
    connection.CreateFunction("GETUTCDATE", () => DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff"));
    return connection;
}

void Serve(TcpClient client)
{
    using var stream = client.GetStream();
    using var db = Open();
    try
    {
        while (true)
        {
            var request = new BinaryReader(new MemoryStream(Receive(stream, out var type)));
            var reply = new BinaryWriter(new MemoryStream());
            if (type == 0x12)
                // PRELOGIN: version 15.0, encryption not supported.
                reply.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 15, 0, 0, 0, 0, 0, 2 });
            else if (type == 0x10)
            {
                // LOGIN7: any login is taken; the default collation (SqlClient sends it with each parameter),
                // then LOGINACK for TDS 7.4.
                var name = Encoding.Unicode.GetBytes("SqlServerStandIn");
                reply.Write(new byte[] { 0xE3, 8, 0, 7, 5, 9, 4, 0xD0, 0, 0x34, 0 });
                reply.Write((byte)0xAD);
                reply.Write((ushort)(10 + name.Length));
                reply.Write(new byte[] { 1, 0x74, 0, 0, 4, (byte)(name.Length / 2) });
                reply.Write(name);
                reply.Write(new byte[] { 15, 0, 0, 0 });
                Done(reply, 0, 0);
            }
            else if (type == 0x01 || type == 0x03)
            {
                request.ReadBytes(request.ReadInt32() - 4); // ALL_HEADERS
                if (type == 0x01)
                    Run(reply, db, Encoding.Unicode.GetString(request.ReadBytes((int)(request.BaseStream.Length - request.BaseStream.Position))), []);
                else
                {
                    // RPC sp_executesql: the statement, the parameters' declarations, then the parameters.
                    var procedure = request.ReadUInt16();
                    request.ReadBytes(procedure == 0xFFFF ? 4 : 2 * procedure + 2);
                    var parameters = new List<(string Name, string Value)>();
                    while (request.BaseStream.Position < request.BaseStream.Length)
                    {
                        var name = Encoding.Unicode.GetString(request.ReadBytes(2 * request.ReadByte()));
                        request.ReadBytes(9); // status, type NVARCHAR, maximum length, collation
                        var length = request.ReadUInt16();
                        parameters.Add((name, length == 0xFFFF ? null : Encoding.Unicode.GetString(request.ReadBytes(length))));
                    }
                    Run(reply, db, parameters[0].Value, parameters.Skip(2));
                }
            }
            Send(stream, ((MemoryStream)reply.BaseStream).ToArray());
        }
    }
    catch (EndOfStreamException) { }
    catch (IOException) { }
}

byte[] Receive(Stream stream, out byte type)
{
    var message = new MemoryStream();
    var header = new byte[8];
    do
    {
        stream.ReadExactly(header);
        var body = new byte[(header[2] << 8 | header[3]) - 8];
        stream.ReadExactly(body);
        message.Write(body);
    } while ((header[1] & 1) == 0);
    type = header[0];
    return message.ToArray();
}

void Send(Stream stream, byte[] message)
{
    for (int at = 0, size; ; at += size)
    {
        size = Math.Min(4088, message.Length - at);
        var last = at + size == message.Length;
        stream.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((size + 8) >> 8), (byte)(size + 8), 0, 0, 1, 0 });
        stream.Write(message, at, size);
        if (last)
            return;
    }
}

void Run(BinaryWriter reply, SqliteConnection db, string sql, IEnumerable<(string Name, string Value)> parameters)
{
    try
    {
        using var command = db.CreateCommand();
        command.CommandText = sql;
        foreach (var (name, value) in parameters)
            command.Parameters.AddWithValue(name, (object)value ?? DBNull.Value);
        using var reader = command.ExecuteReader();
        long rows = reader.RecordsAffected;
        if (reader.FieldCount > 0)
        {
            // COLMETADATA: every column NVARCHAR(4000), nullable.
            reply.Write((byte)0x81);
            reply.Write((ushort)reader.FieldCount);
            for (var i = 0; i < reader.FieldCount; i++)
            {
                reply.Write(new byte[] { 0, 0, 0, 0, 1, 0, 0xE7, 0x40, 0x1F, 9, 4, 0xD0, 0, 0x34 });
                Text(reply, reader.GetName(i), 1);
            }
            for (rows = 0; reader.Read(); rows++)
            {
                reply.Write((byte)0xD1);
                for (var i = 0; i < reader.FieldCount; i++)
                    if (reader.IsDBNull(i))
                        reply.Write((ushort)0xFFFF);
                    else
                        Text(reply, Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture), 2);
            }
        }
        Done(reply, 0x10, rows);
    }
    catch (SqliteException e)
    {
        // ERROR (class 16, so SqlClient throws), then DONE with its error bit.
        reply.BaseStream.SetLength(0);
        var message = Encoding.Unicode.GetBytes(e.Message);
        reply.Write((byte)0xAA);
        reply.Write((ushort)(14 + message.Length));
        // The error number SqlClient reports is SQLite's error code, not a SQL Server error
        // number.
        reply.Write(e.SqliteErrorCode);
        reply.Write(new byte[] { 1, 16 });
        reply.Write((ushort)(message.Length / 2));
        reply.Write(message);
        reply.Write(new byte[] { 0, 0, 1, 0, 0, 0 });
        Done(reply, 2, 0);
    }
}

// B_VARCHAR (a byte of length) or US_VARCHAR (two bytes of length in bytes, as a row value has).
void Text(BinaryWriter writer, string text, int lengthBytes)
{
    var bytes = Encoding.Unicode.GetBytes(text);
    if (lengthBytes == 1)
        writer.Write((byte)(bytes.Length / 2));
    else
        writer.Write((ushort)bytes.Length);
    writer.Write(bytes);
}

void Done(BinaryWriter writer, ushort status, long rows)
{
    writer.Write((byte)0xFD);
    writer.Write(status);
    writer.Write((ushort)0);
    writer.Write(rows);
}
