using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using Xunit;

namespace Backend.Tests.MobileDashboard
{
    /// <summary>
    /// 045's site under the web host stand-in on a free port of 127.0.0.1, started once for the tests below.
    /// </summary>
    public sealed class MobileDashboardSite : IDisposable
    {
        private readonly Process _host;
        public readonly string Site;
        public readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromMinutes(3) };

        public MobileDashboardSite()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Backend.sln"))) dir = dir.Parent;
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Site = $"http://127.0.0.1:{port}/";
            _host = Process.Start(new ProcessStartInfo("mono",
                $"\"{Path.Combine(dir.FullName, "stubs/AspNetHost/bin/Debug/AspNetHost.exe")}\" --address 127.0.0.1 --port {port} --root \"{Path.Combine(dir.FullName, "045_MobileDashboardControllers")}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            Assert.StartsWith("Listening on", _host.StandardOutput.ReadLine());
        }

        public void Dispose()
        {
            Client.Dispose();
            _host.Kill();
            _host.WaitForExit();
        }
    }

    public class MobileDashboardAppTests : IClassFixture<MobileDashboardSite>
    {
        private readonly string _site;
        private readonly HttpClient _client;

        public MobileDashboardAppTests(MobileDashboardSite site)
        {
            _site = site.Site;
            _client = site.Client;
        }

        [Fact]
        public void Reports_RendersTheUploadFormInThePageFrame()
        {
            var response = _client.GetAsync(_site + "Home/Reports?company=Acme").Result;
            var body = response.Content.ReadAsStringAsync().Result;

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("action=\"/Home/ImportReportsAndDashboards\"", body);
            Assert.Contains("value=\"Acme\"", body);
            Assert.Contains("\"/Home/HeaderBar\"", body);
        }

        [Fact]
        public void HeaderBar_ReadsTheUsersEntitlementsBeforeTheSqlServer()
        {
            var form = new FormUrlEncodedContent(new Dictionary<string, string> { { "token", Guid.NewGuid().ToString() }, { "page", "reports" } });
            var response = _client.PostAsync(_site + "Home/HeaderBar", form).Result;
            var body = response.Content.ReadAsStringAsync().Result;

            // The entitlements come from the mobile Web API beside the app (/WebAPI/, not in this site), so the header
            // stops there, before the SQL Server lookup of the user.
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.Contains("ReadEntitlementsForHeader", body);
        }
    }
}
