using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Web;
using System.Web.Hosting;
using SqlServerStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenviTec.Publisher.Data.Tests
{
    /// <summary>
    /// Runs a test body inside an application domain whose config file selects one store, as a
    /// site's config does: Xml (DmXmlXPath), Linq (DmXmlLinq) or Sql (DmDbSql, on the SQL Server
    /// stand-in); WebXml and WebSql run it in an ASP.NET application, inside a request. The store
    /// is emptied before each body. Bodies must not capture variables, so they can cross domains.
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
            if (store.Contains("Sql"))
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
                runner = store.StartsWith("Web") ? CreateWebApplication(store) : CreateDomain(store);
                Runners.Add(store, runner);
            }

            var error = runner.Run(body, store.StartsWith("Web"));
            if (error != null)
            {
                throw new Exception(error);
            }
        }

        private static StoreRunner CreateDomain(string store)
        {
            var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var domain = AppDomain.CreateDomain(store, null, new AppDomainSetup
            {
                ApplicationBase = baseDirectory,
                ConfigurationFile = Path.Combine(baseDirectory, "Stores", store + ".config")
            });
            return (StoreRunner)domain.CreateInstanceAndUnwrap(typeof(StoreRunner).Assembly.FullName, typeof(StoreRunner).FullName);
        }

        /// <summary>
        /// An ASP.NET application in a folder of its own: the store's config is its Web.config and
        /// the test build is its bin folder.
        /// </summary>
        private static StoreRunner CreateWebApplication(string store)
        {
            var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var site = Path.Combine(baseDirectory, store);
            foreach (var folder in new[] { "bin", "App_Data", "Sql" })
            {
                Directory.CreateDirectory(Path.Combine(site, folder));
            }

            foreach (var file in Directory.GetFiles(baseDirectory, "*.dll"))
            {
                File.Copy(file, Path.Combine(site, "bin", Path.GetFileName(file)), true);
            }

            foreach (var folder in new[] { "App_Data", "Sql" })
            {
                foreach (var file in Directory.GetFiles(Path.Combine(baseDirectory, folder)))
                {
                    File.Copy(file, Path.Combine(site, folder, Path.GetFileName(file)), true);
                }
            }

            File.Copy(Path.Combine(baseDirectory, "Stores", store + ".config"), Path.Combine(site, "Web.config"), true);
            return (StoreRunner)ApplicationHost.CreateApplicationHost(typeof(StoreRunner), "/", site);
        }
    }

    /// <summary>
    /// Lives in the store's domain: resets the store, runs the body and hands back any failure as
    /// text, since assertion exceptions cannot cross domains.
    /// </summary>
    public sealed class StoreRunner : MarshalByRefObject
    {
        public string Run(CrossAppDomainDelegate body, bool inRequest)
        {
            try
            {
                Reset();
                if (inRequest)
                {
                    return RunInRequest(body);
                }

                body();
                return null;
            }
            catch (Exception exception)
            {
                return exception.ToString();
            }
        }

        /// <summary>
        /// Runs the body as the handler of a request. Kept apart from Run: touching System.Web's
        /// hosting classes in a plain domain makes its app settings read as null under Mono.
        /// </summary>
        private static string RunInRequest(CrossAppDomainDelegate body)
        {
            StoreRequestHandler.Body = body;
            StoreRequestHandler.Error = null;
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest("run.test", string.Empty, new StringWriter()));
            return StoreRequestHandler.Error;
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

    /// <summary>
    /// Runs the body of a web-hosted test as the handler of its request (Web.config maps *.test
    /// to it), so that HttpContext.Current is that request.
    /// </summary>
    public sealed class StoreRequestHandler : IHttpHandler
    {
        public static CrossAppDomainDelegate Body { get; set; }

        public static string Error { get; set; }

        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            try
            {
                Body();
            }
            catch (Exception exception)
            {
                Error = exception.ToString();
            }
        }
    }
}
