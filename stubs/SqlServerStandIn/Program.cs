// SQL Server stand-in for GApis: not SQL Server. SQL Server can't run here, so this small program
// listens for TDS on this machine, answers the program's own SqlClient (PRELOGIN, LOGIN7 and RPC
// calls of stored procedures) and runs each call on MariaDB through MySqlConnector, where
// src/Database/GApis.sql holds the tables and procedures.
//
// Settings (argument "--name value" or environment variable, else the default):
//   --address  STANDIN_ADDRESS  127.0.0.1   where it listens
//   --port     STANDIN_PORT     1433
//   --mariadb-host MARIADB_HOST 127.0.0.1   where MariaDB is
//   --mariadb-port MARIADB_PORT 3306
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

public static class Program
{
    public static async Task Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

        string Setting(string name, string variable, string padrao)
        {
            int i = Array.IndexOf(args, "--" + name);
            if (i >= 0 && i + 1 < args.Length) return args[i + 1];
            return Environment.GetEnvironmentVariable(variable) ?? padrao;
        }

        var address = IPAddress.Parse(Setting("address", "STANDIN_ADDRESS", "127.0.0.1"));
        int port = int.Parse(Setting("port", "STANDIN_PORT", "1433"));
        string mariaDbHost = Setting("mariadb-host", "MARIADB_HOST", "127.0.0.1");
        int mariaDbPort = int.Parse(Setting("mariadb-port", "MARIADB_PORT", "3306"));

        var listener = new TcpListener(address, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in on {address}:{port}, MariaDB at {mariaDbHost}:{mariaDbPort}");

        while (true)
        {
            TcpClient client = await listener.AcceptTcpClientAsync();
            _ = Task.Run(async () =>
            {
                using (client)
                {
                    try
                    {
                        await new TdsSession(client.GetStream(), mariaDbHost, mariaDbPort).RunAsync();
                    }
                    catch (Exception ex) when (ex is IOException || ex is EndOfStreamException || ex is SocketException)
                    {
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine(ex);
                    }
                }
            });
        }
    }
}
