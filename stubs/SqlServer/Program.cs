// Stand-in for Microsoft SQL Server: speaks TDS 7.4 to SqlClient and hands every statement on to PostgreSQL.
// Usage: SqlServer [port]   (default 11433, on 127.0.0.1 only; PostgreSQL at 127.0.0.1, port $PGPORT or 5432)
using System.Net;
using System.Net.Sockets;
using SqlServer;

int port = args.Length > 0 ? int.Parse(args[0]) : 11433;
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"listening on 127.0.0.1:{port}");
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    client.NoDelay = true;
    _ = Task.Run(() => new Session(client).RunAsync());
}
