// Stand-in for SQL Server, for machines where SQL Server cannot run. It listens on 127.0.0.1,
// speaks the part of TDS that Mono's System.Data.SqlClient uses, rewrites the T-SQL the program
// sends and runs it on a SQLite file through Microsoft.Data.Sqlite. It is not SQL Server.
//
//   SqlServerStandIn --port 14330 --db cars.db [--schema Cars.sql]
//
// A database file that does not exist yet is built from the schema script.
using System.Net;
using System.Net.Sockets;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public static class Program
{
    public static int Main(string[] args)
    {
        int port = 14330;
        string db = "cars.db";
        string schema = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--port": port = int.Parse(args[i + 1]); break;
                case "--db": db = args[i + 1]; break;
                case "--schema": schema = args[i + 1]; break;
                default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
            }
        }
        string connString = new SqliteConnectionStringBuilder { DataSource = db, DefaultTimeout = 30 }.ToString();
        if (!File.Exists(db))
        {
            if (schema == null) { Console.Error.WriteLine("no database file and no --schema"); return 2; }
            Schema.Create(connString, File.ReadAllText(schema));
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + ", database " + db);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            client.NoDelay = true;
            var session = new Session(client.GetStream(), connString);
            new Thread(() => { try { session.Run(); } catch (Exception e) { Console.Error.WriteLine("session ended: " + e.Message); } finally { client.Close(); } }) { IsBackground = true }.Start();
        }
    }
}
