// Stand-in for SQL Server: started as `dotnet SqlServer.dll PORT FOLDER...`, it runs each FOLDER's <catalog>.sql
// into that catalog's in-memory SQLite database and answers the TDS that System.Data.SqlClient sends:
// PRELOGIN, LOGIN7 and RPC calls of the stored procedures that those files create.
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using SqlServer;

var catalogs = new Dictionary<string, Catalog>(StringComparer.OrdinalIgnoreCase);
foreach (var folder in args.Skip(1))
{
    foreach (var file in Directory.GetFiles(folder, "*.sql").OrderBy(f => f, StringComparer.Ordinal))
    {
        var name = Path.GetFileNameWithoutExtension(file);
        if (!catalogs.TryGetValue(name, out var catalog))
            catalogs[name] = catalog = new Catalog();
        foreach (var batch in Regex.Split(File.ReadAllText(file), @"^[ \t]*GO[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            catalog.Load(batch);
    }
}

var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{args[0]} with catalogs {string.Join(", ", catalogs.Keys)}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new Session(client, catalogs).Run()) { IsBackground = true }.Start();
}
