using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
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
            var port = TestHosts.FreePort();
            Site = $"http://127.0.0.1:{port}/";
            _host = Process.Start(TestHosts.AspNetHost("045_MobileDashboardControllers", port));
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
