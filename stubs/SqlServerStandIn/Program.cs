// STAND-IN: not SQL Server. A small server that speaks enough of SQL Server's TDS protocol for
// System.Data.SqlClient and hands the SQL on to SQLite, for the tests and the example of
// FenviTec.Publisher.Data. It is no part of the library.
namespace SqlServerStandIn
{
    using System;
    using System.IO;
    using System.Threading;

    /// <summary>
    /// Starts the stand-in: SqlServerStandIn.exe --port 14330 --database Publisher --schema Schema.sql
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 14330;
            string database = "Publisher";
            string schema = null;
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--database": database = args[i + 1]; break;
                    case "--schema": schema = args[i + 1]; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }

            if (schema == null)
            {
                Console.Error.WriteLine("usage: SqlServerStandIn.exe --port N --database NAME --schema FILE.sql");
                return 2;
            }

            using (var server = TdsServer.Start(port, new SqlEngine(database, File.ReadAllText(schema))))
            {
                Console.WriteLine("SQL Server stand-in: database {0} on 127.0.0.1,{1}", database, server.Port);
                Thread.Sleep(Timeout.Infinite);
            }

            return 0;
        }
    }
}
