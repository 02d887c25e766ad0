// Stand-in for Microsoft SQL Server: listens on 127.0.0.1 and serves TDS from one SQLite file.
// Usage: SqlServer [port] [database file] [--reset] [--script file.sql]...
// --reset empties the database; each --script (T-SQL, batches split at GO lines) runs when the database is new.
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using SqlServerStandIn;

int port = 1433;
string file = "melnolia.db";
var scripts = new List<string>();
bool reset = false;
for (int i = 0; i < args.Length; i++)
{
    if (args[i] == "--reset") reset = true;
    else if (args[i] == "--script") scripts.Add(args[++i]);
    else if (int.TryParse(args[i], out int p)) port = p;
    else file = args[i];
}
if (reset)
    foreach (var f in new[] { file, file + "-wal", file + "-shm" }) File.Delete(f);
bool created = !File.Exists(file);
Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
using (var session = new Session(file))
{
    // the scripts load a new database only
    foreach (var script in created ? scripts : new List<string>())
    {
        // GO ends a batch, as in SQL Server's own tools
        var batches = Regex.Split(File.ReadAllText(script), "^\\s*GO\\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
        for (int b = 0; b < batches.Length; b++)
        {
            try { session.Batch(batches[b], null, new List<Result>()); }
            catch (Exception e) when (e is SqlError or Microsoft.Data.Sqlite.SqliteException)
            {
                Console.Error.WriteLine(script + ": batch " + (b + 1) + ": " + e.Message);
                return 1;
            }
        }
    }
}
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + ", data in " + Path.GetFullPath(file));
while (true)
{
    var client = listener.AcceptTcpClient();
    client.NoDelay = true;
    new Thread(() =>
    {
        try
        {
            using (client)
            using (var session = new Session(file))
                new Tds(client.GetStream(), session).Run();
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
    }) { IsBackground = true }.Start();
}
