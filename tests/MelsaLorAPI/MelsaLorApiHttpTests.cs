using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using Xunit;

namespace Backend.Tests.MelsaLorAPI
{
    /// <summary>
    /// Starts the reporting API's program (010_MelsaLorAPI/Host, plug-ins in its bin/Mef) on 127.0.0.1:8211, as the README does,
    /// once for every test class of the collection that runs against it.
    /// </summary>
    public sealed class MelsaLorApiHost : IDisposable
    {
        public const string Collection = "MelsaLor.API program";

        private readonly Process _host;

        public HttpClient Client { get; }

        public MelsaLorApiHost()
        {
            var bin = Path.Combine(TestHosts.RepositoryRoot, "010_MelsaLorAPI", "Host", "bin", "Debug");
            // Standard input stays open: the program serves until a line is read from it.
            _host = Process.Start(new ProcessStartInfo("mono", "MelsaLor.API.Host.exe 8211")
            {
                WorkingDirectory = bin,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            _host.OutputDataReceived += (s, e) => { };
            _host.ErrorDataReceived += (s, e) => { };
            _host.BeginOutputReadLine();
            _host.BeginErrorReadLine();

            Client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8211/"), Timeout = TimeSpan.FromMinutes(2) };
            var deadline = DateTime.UtcNow.AddMinutes(2);
            while (true)
            {
                try
                {
                    Client.GetAsync("").Result.Dispose();
                    break;
                }
                catch (AggregateException) when (DateTime.UtcNow < deadline && !_host.HasExited)
                {
                    Thread.Sleep(500);
                }
            }
        }

        public void Dispose()
        {
            Client.Dispose();
            if (!_host.HasExited)
            {
                _host.Kill();
            }
            _host.Dispose();
        }
    }

    /// <summary>
    /// The licence validator's public key is an embedded resource that is not in the sources, so the
    /// validator cannot be created: the licence check stands, and every module that needs it
    /// (through AuthorizationLogic and LicenseLogic) is left out by the host.
    /// </summary>
    [CollectionDefinition(MelsaLorApiHost.Collection)]
    public class MelsaLorApiCollection : ICollectionFixture<MelsaLorApiHost>
    {
    }

    [Collection(MelsaLorApiHost.Collection)]
    public class MelsaLorApiHttpTests
    {
        private readonly HttpClient _client;

        public MelsaLorApiHttpTests(MelsaLorApiHost host)
        {
            _client = host.Client;
        }

        /// <summary>
        /// Licence validate (with a made-up key), database setup, connections, data models,
        /// reports, fusion, export, dashboards and tenants: each job's module is not served.
        /// </summary>
        [Fact]
        public void JobsThatNeedTheLicenceValidatorStopThere()
        {
            var licence = new StringContent("{\"LicenseKey\":\"0123456789ABCDEF\",\"TokenKey\":\"\"}", Encoding.UTF8, "application/json");
            using (var response = _client.PostAsync("License/validate", licence).Result)
            {
                Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
            }

            foreach (var path in new[]
            {
                "databaseSetup/databaseInfo", "connection/basicInfo", "dataModel/basicConnectionsInfo",
                "report/datasourcecategory", "fusion/00000000-0000-0000-0000-000000000001/00000000-0000-0000-0000-000000000002",
                "export/checkExportStatus/1", "dashboard/categories", "api/current-tenants",
            })
            {
                using (var response = _client.GetAsync(path).Result)
                {
                    Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
                }
            }
        }
    }
}
