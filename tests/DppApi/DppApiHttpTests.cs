using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using Moq;
using Newtonsoft.Json.Linq;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using VelreLor.AccountingServices.Company;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.DatabaseConnection;
using VelreLor.DppApi.Controllers.Lookup;
using VelreLor.DppApi.DTO.Transactions;
using VelreLor.DppApi.NamedFiles;
using Xunit;

namespace Backend.Tests.DppApi
{
    /// <summary>
    /// Starts 065's site (Global.asax, Web.config, bin/) under the web host stand-in on 127.0.0.1:9065, as the README does.
    /// </summary>
    public sealed class DppApiSite : IDisposable
    {
        /// <summary>
        /// The port must match the one passed to TestHosts.AspNetHost below.
        /// </summary>
        public const string BaseAddress = "http://127.0.0.1:9065/";
        private readonly Process _host;

        public HttpClient Client { get; }

        public DppApiSite()
        {
            // Both output streams are read asynchronously into empty handlers below, so the host
            // never stalls on a full pipe.
            var start = TestHosts.AspNetHost("065_VelreLorDppApi", 9065);
            start.RedirectStandardError = true;
            _host = Process.Start(start);
            _host.OutputDataReceived += (s, e) => { };
            _host.ErrorDataReceived += (s, e) => { };
            _host.BeginOutputReadLine();
            _host.BeginErrorReadLine();

            // Redirects are not followed, so the root test sees the 301 itself; the long timeout
            // covers the slow first request.
            Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false })
            {
                BaseAddress = new Uri(BaseAddress),
                Timeout = TimeSpan.FromMinutes(3),
            };

            // The first request compiles Global.asax and runs Application_Start.
            var deadline = DateTime.UtcNow.AddMinutes(3);
            // Only AggregateException from a failed request is retried, every 500 ms; any HTTP
            // response, even an error, counts as ready. After the deadline, or once the host has
            // exited, the filter no longer matches and the exception fails the fixture.
            while (true)
            {
                try
                {
                    Client.GetAsync("api/common/version").Result.Dispose();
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
            // Kill only runs on a host that is still running.
            if (!_host.HasExited)
            {
                _host.Kill();
            }
            _host.Dispose();
        }
    }

    public class DppApiHttpTests : IClassFixture<DppApiSite>
    {
        private readonly HttpClient _client;

        public DppApiHttpTests(DppApiSite site)
        {
            _client = site.Client;
        }

        /// <summary>
        /// Reads the body synchronously and parses it as a JSON object.
        /// </summary>
        private static JObject Body(HttpResponseMessage response)
        {
            return JObject.Parse(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// A refusal comes as 200 with Success false in the JSON body; the property lookup ignores
        /// case, and the message may appear anywhere in the body's text.
        /// </summary>
        private static void AssertRefused(HttpResponseMessage response, string message)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var body = Body(response);
            Assert.False(body.GetValue("Success", StringComparison.OrdinalIgnoreCase).Value<bool>());
            Assert.Contains(message, body.ToString());
        }

        [Fact]
        public void RootRedirectsToTheSwaggerPage()
        {
            // The empty relative path asks for the site root.
            using (var response = _client.GetAsync("").Result)
            {
                Assert.Equal(HttpStatusCode.MovedPermanently, response.StatusCode);
                Assert.EndsWith("swagger/ui/index", response.Headers.Location.ToString());
            }
        }

        [Fact]
        public void VersionIsTheApiAssemblyFileVersion()
        {
            using (var response = _client.GetAsync("api/common/version").Result)
            {
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                var text = response.Content.ReadAsStringAsync().Result;
                // The pattern is unanchored, so any three dot-separated numbers inside the text
                // pass.
                Assert.Matches(@"\d+\.\d+\.\d+", text);
            }
        }

        // Past the empty-field check the helper tries the Windows logon (advapi32), which Mono
        // lacks: the global handler then answers the unknown-error body, and no token is issued.
        [Fact]
        public void BadCredentialsAreRefused()
        {
            var credentials = new StringContent("{\"userid\":\"nobody\",\"password\":\"wrong\"}", Encoding.UTF8, "application/json");
            using (var response = _client.PostAsync("api/common/user/authenticate", credentials).Result)
            {
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.False(Body(response).GetValue("Success", StringComparison.OrdinalIgnoreCase).Value<bool>());
            }
        }

        [Fact]
        public void RequestWithoutDppKeyIsRefused()
        {
            // The request carries no X-DPPKey header.
            using (var response = _client.GetAsync("api/settings/namedfiles?fileExtension=JCM").Result)
            {
                AssertRefused(response, "Invalid license key");
            }
        }

        // With a key, the partner API id is asked of the licence server, whose stand-in holds no licence.
        [Fact]
        public void LicensedRouteIsRefusedByTheLicenceCheck()
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, "api/settings/namedfiles?fileExtension=JCM"))
            {
                // Any key value passes the header check, so the licence check is what refuses it.
                request.Headers.Add("X-DPPKey", "any-key");
                using (var response = _client.SendAsync(request).Result)
                {
                    AssertRefused(response, "Invalid license key");
                }
            }
        }
    }

    /// <summary>
    /// The JC transaction post action, called as the API calls it for a request, with its named
    /// files read from the request's headers and the batch service standing in for the posting.
    /// </summary>
    public class JCTransactionControllerTests
    {
        /// <summary>
        /// Moq's Callback needs a delegate with the same out parameters as PostJCBatch; the Action
        /// types cannot declare out parameters.
        /// </summary>
        private delegate void PostBatch(JCBatchKey key, IJCPostingServiceFactory factory, out string error, out string journal);

        /// <summary>
        /// Builds a controller for one request; post receives the posting factory that the
        /// controller hands to the batch service.
        /// </summary>
        private static JCTransactionController Controller(string newFile, string currentFile, Action<IJCPostingServiceFactory> post)
        {
            var locations = new Mock<ICtlFileLocationsRepository>();
            // Every file-location lookup returns a record with ask_name set, whatever the key.
            locations.Setup(l => l.Get(It.IsAny<CtlFileLocationsKey>())).Returns(new CtlFileLocations { ask_name = true });
            // Each controller gets its own NamedFileDictionary, shared by its request processor
            // and the controller.
            var namedFiles = new NamedFileDictionary();
            var batches = new Mock<IJCTBatchService>();
            string error, journal;
            // The callback runs the test's action with the controller's factory, clears both out
            // strings, and reports a successful post.
            batches.Setup(b => b.PostJCBatch(It.IsAny<JCBatchKey>(), It.IsAny<IJCPostingServiceFactory>(), out error, out journal))
                .Callback(new PostBatch((JCBatchKey key, IJCPostingServiceFactory factory, out string e, out string j) => { post(factory); e = j = null; }))
                .Returns(JCPostStatus.PostSuccussful);

            var controller = new JCTransactionController(Mock.Of<ICompanyService>(), Mock.Of<IPervasiveTransactionFactory>(),
                new NamedFileRequestProcessor(locations.Object, Mock.Of<IPervasiveConnect>(), namedFiles), namedFiles,
                new Lazy<IJCTBatchService>(() => batches.Object));
            // The post route and the three headers below form the request whose named files the
            // batch must use.
            controller.Request = new HttpRequestMessage(HttpMethod.Post, "http://127.0.0.1/api/transactions/post");
            controller.Request.Headers.Add("X-DatabaseName", "Acme");
            controller.Request.Headers.Add("X-JCTNewFileName", newFile);
            controller.Request.Headers.Add("X-JCTCurrentFileName", currentFile);
            return controller;
        }

        // A second request posts while the first one's batch is posting: each batch still posts to
        // the transaction files that its own request named.
        [Fact]
        public void ConcurrentPostsEachUseTheirOwnRequestsFiles()
        {
            // posted keeps the order in which the batches read their file names.
            var posted = new List<string>();
            Action<string, IJCPostingServiceFactory> record = (batch, factory) =>
            {
                using (var service = factory.GetService())
                {
                    // The file names are read from the service the factory creates, at the time of
                    // the read.
                    posted.Add(batch + " " + service.NewJCTFileName + " " + service.CurrentJCTFileName);
                }
            };
            // B's controller is only called from inside A's post, so B posts while A's batch is
            // still in progress.
            var second = Controller("NEWB.JCT", "CURB.JCT", factory => record("B", factory));
            var first = Controller("NEWA.JCT", "CURA.JCT", factory =>
            {
                second.PostJCBatches(new[] { new JCBatchPostRequestDTO { Batch = "B" } });
                record("A", factory);
            });

            // Trace: A's callback starts B's post, which records B first; A records only after B
            // has finished, and must still get NEWA.JCT and CURA.JCT.
            first.PostJCBatches(new[] { new JCBatchPostRequestDTO { Batch = "A" } });

            Assert.Equal(new[] { "B NEWB.JCT CURB.JCT", "A NEWA.JCT CURA.JCT" }, posted);
        }
    }
}
