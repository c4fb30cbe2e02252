using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using Xunit;

namespace Backend.Tests.MobileWebAPI
{
    /// <summary>
    /// The mobile Web API in the host on 127.0.0.1:9071, its data folder (IxvafenCRE.ApplicationDataDirectory) a temporary
    /// folder that holds the connection settings of the Web.config instance "(local)". The first request runs Application_Start.
    /// </summary>
    public sealed class MobileWebApiHost : IDisposable
    {
        public const string Address = "http://127.0.0.1:9071/";
        private readonly Process _host;
        private readonly string _data = Path.Combine(Path.GetTempPath(), "mobilewebapi-" + Guid.NewGuid().ToString("N"));
        public readonly HttpClient Client = new HttpClient { BaseAddress = new Uri(Address), Timeout = TimeSpan.FromMinutes(3) };
        public readonly HttpResponseMessage FirstResponse;
        public readonly string FirstBody;

        public MobileWebApiHost()
        {
            var data = _data;
            Directory.CreateDirectory(Path.Combine(data, "ACCOUNTING", "MISC"));
            File.WriteAllText(Path.Combine(data, "ACCOUNTING", "MISC", "(local)¦¦ConnectionSettings.xml"),
                "<ConnectionSettings><ConnectTimeout>2</ConnectTimeout></ConnectionSettings>");
            var start = TestHosts.AspNetHost("071_VelreLor", 9071);
            start.EnvironmentVariables["IxvafenCRE.ApplicationDataDirectory"] = data;
            _host = Process.Start(start);
            Assert.StartsWith("Listening on", _host.StandardOutput.ReadLine());
            FirstResponse = Client.GetAsync("api/credentials/needstoken").Result;
            FirstBody = FirstResponse.Content.ReadAsStringAsync().Result;
        }

        public void Dispose()
        {
            _host.Kill();
            _host.WaitForExit();
            Directory.Delete(_data, true);
        }
    }

    public class MobileWebApiStartTests : IClassFixture<MobileWebApiHost>
    {
        private readonly MobileWebApiHost _host;

        public MobileWebApiStartTests(MobileWebApiHost host)
        {
            _host = host;
        }

        [Fact]
        public void Start_SetsUpTheMobileAccountOnSqlServerOnceAndThenAnswersRoutes()
        {
            // Application_Start configures Web API, Swagger and Unity; the [OwinStartup] class then sets up the mobile
            // account, whose secured password is kept on the SQL Server of the connection settings (not on this machine).
            Assert.Equal(HttpStatusCode.InternalServerError, _host.FirstResponse.StatusCode);
            Assert.Contains("Sage.BISQL.StoredProcedureExecutors.Security.SecuredAccountStorage.HasSecuredValue", _host.FirstBody);
            Assert.Contains("VelreLor.Mobile.WebAPI.Helpers.SqlAccountInitializationHelper.InitializeMobileAccount", _host.FirstBody);

            // As under ASP.NET, Application_Start is not run again: later requests reach the routes it registered.
            var response = _host.Client.GetAsync("api/credentials/needstoken").Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("true", response.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void Credentials_WithoutPassword_AreRefusedWithAnEmptyToken()
        {
            // A password is checked by the Windows logon (ADVAPI32, not on this machine); an empty one is refused before it.
            var response = _host.Client.PostAsync("api/credentials/authenticatecredentials",
                new StringContent("{\"userid\":\"nobody\",\"password\":\"\"}", System.Text.Encoding.UTF8, "application/json")).Result;

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("\"\"", response.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void Request_WithoutCredentials_IsRefusedByThePermissionAttribute()
        {
            var response = _host.Client.GetAsync("api/attachments/getfileextensionwhitelist").Result;

            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
            Assert.Equal("Unauthorized to access the application.", response.Content.ReadAsStringAsync().Result);
        }
    }
}
