using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using SqlServerStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenviTec.Publisher.Data.Tests
{
    /// <summary>
    /// Runs a test body inside an application domain whose config file selects one store, as a
    /// site's config does: Xml (DmXmlXPath), Linq (DmXmlLinq) or Sql (DmDbSql, on the SQL Server
    /// stand-in). The store is emptied before each body. Bodies must not capture variables, so
    /// they can cross domains.
    /// </summary>
    public static class Stores
    {
        /// <summary>
        /// The port of the SQL Server stand-in, as Stores/Sql.config names it.
        /// </summary>
        private const int SqlPort = 14331;

        private static readonly Dictionary<string, StoreRunner> Runners = new Dictionary<string, StoreRunner>();

        private static TdsServer _sqlServer;

        public static void Run(string store, CrossAppDomainDelegate body)
        {
            if (store.StartsWith("Sql"))
            {
                // A fresh database for each body: the stand-in starts anew from the schema.
                if (_sqlServer != null)
                {
                    _sqlServer.Dispose();
                }

                var schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "Schema.sql"));
                _sqlServer = TdsServer.Start(SqlPort, new SqlEngine("Publisher", schema));
            }

            StoreRunner runner;
            if (!Runners.TryGetValue(store, out runner))
            {
                var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                var domain = AppDomain.CreateDomain(store, null, new AppDomainSetup
                {
                    ApplicationBase = baseDirectory,
                    ConfigurationFile = Path.Combine(baseDirectory, "Stores", store + ".config")
                });
                runner = (StoreRunner)domain.CreateInstanceAndUnwrap(typeof(StoreRunner).Assembly.FullName, typeof(StoreRunner).FullName);
                Runners.Add(store, runner);
            }

            var error = runner.Run(body);
            if (error != null)
            {
                throw new Exception(error);
            }
        }
    }

    /// <summary>
    /// Lives in the store's domain: resets the store, runs the body and hands back any failure as
    /// text, since assertion exceptions cannot cross domains.
    /// </summary>
    public sealed class StoreRunner : MarshalByRefObject
    {
        public string Run(CrossAppDomainDelegate body)
        {
            try
            {
                Reset();
                body();
                return null;
            }
            catch (Exception exception)
            {
                return exception.ToString();
            }
        }

        private static void Reset()
        {
            if (ConfigurationManager.AppSettings["DataManager"] == "DmDbSql")
            {
                return;
            }

            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DataStoreName"]);
            Directory.CreateDirectory(folder);
            foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data"), "*.xml"))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
            }
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
