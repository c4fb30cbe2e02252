using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Backend.Tests.MobileWebAPI
{
    public class MobileWebApiStartTests
    {
        private static string RepositoryRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Backend.sln"))) dir = dir.Parent;
            return dir.FullName;
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void Start_RunsApplicationStartThroughTheOwinStartupToTheMobileAccountSetUp()
        {
            var root = RepositoryRoot();
            var port = FreePort();
            var host = Process.Start(new ProcessStartInfo("mono",
                $"\"{Path.Combine(root, "stubs/AspNetHost/bin/Debug/AspNetHost.exe")}\" --address 127.0.0.1 --port {port} --root \"{Path.Combine(root, "071_VelreLor")}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            try
            {
                Assert.StartsWith("Listening on", host.StandardOutput.ReadLine());
                using (var client = new HttpClient { Timeout = TimeSpan.FromMinutes(3) })
                {
                    var response = client.GetAsync($"http://127.0.0.1:{port}/swagger/ui/index").Result;
                    var body = response.Content.ReadAsStringAsync().Result;

                    // Web API, Swagger and Unity are configured first; the [OwinStartup] class then sets up the mobile
                    // account, which needs the SQL Server instance of Web.config (not on this machine).
                    Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
                    Assert.Contains("VelreLor.Mobile.WebAPI.Helpers.SqlAccountInitializationHelper.InitializeMobileAccount", body);
                    Assert.Contains("VelreLor.Mobile.WebAPI.Startup.Configuration", body);
                }
            }
            finally
            {
                host.Kill();
                host.WaitForExit();
            }
        }
    }
}
