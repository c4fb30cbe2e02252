using Dashboard.Core.DTO;
using Dashboard.Core.Logging;
using Dashboard.Core.Models;
using MelsaLor.Framework.Models.DBStructure;
using Newtonsoft.Json;
using Sage.BISQL;
using Sage.BISQL.SecuredAccounts;
using Sage.SQL;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;

namespace Dashboard.Core.Helpers
{
    /// <summary>
    /// Class to handle operations with header of mobile dashboard.
    /// </summary>
    public class HeaderHelper
    {
        private IVelreLorLogger _logger;

        /// <summary>
        /// Gets or sets the Teltera config path
        /// </summary>
        public string TelteraConfigPath { get; set; }

        /// <summary>
        /// Gets or sets the instance name
        /// </summary>
        public string InstanceName { get; set; }

        /// <summary>
        /// Gets or sets the Teltera username
        /// </summary>
        public string Izusername { get; set; }

        /// <summary>
        /// Gets or sets the base URI
        /// </summary>
        public Uri BaseUri { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="HeaderHelper"/> class.
        /// </summary>
        public HeaderHelper(string instanceName, string telteraConfigPath, string izusername, Uri baseUri, IVelreLorLogger logger)
        {
            TelteraConfigPath = telteraConfigPath;
            InstanceName = instanceName;
            Izusername = izusername;
            BaseUri = baseUri;
            _logger = logger;
        }

        /// <summary>
        /// Initializes the header model.
        /// </summary>
        /// <param name="token">User's token.</param>
        /// <param name="companyName">Selected company name.</param>
        /// <returns>Instance of <see cref="HeaderModel"/> class.</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Analysis is wrong.")]
        public async System.Threading.Tasks.Task<HeaderModel> CreateHeaderModel(string token, string companyName)
        {
            // An empty or null company name falls back to "As Designed", so the header always
            // shows a selected company.
            if (string.IsNullOrEmpty(companyName))
            {
                companyName = "As Designed";
            }

            // Every flag starts false and is only raised by the calls below, so a failed or empty
            // lookup leaves the user without that right.
            var model = new HeaderModel
            {
                Token = token,
                DashboardUser = false,
                DashboardDesigner = false,
                AppAdmin = false,
                FirstTime = !File.Exists(TelteraConfigPath),
                TelteraAdmin = false,
                SelectedCompanyName = companyName,
            };

            // Entitlements come first and use the raw token as credentials, before the token is
            // parsed as a Guid below.
            await ReadEntitlementsForHeader(model, token).ConfigureAwait(false);

            using (Sage.SQL.Server server = SecuredAccountManager.GetServerForMobileDashboard(InstanceName))
            {
                // Guid.Parse throws a FormatException if the token is not a Guid, so a malformed
                // token fails the whole header.
                string executeAs = AuthorizationToken.GetExecuteAsLoginFromAuthenticationToken(InstanceName, Guid.Parse(token));

                using (Connection conn = server.GetConfigurationDatabase().CreateConnection())
                using (Transaction tran = conn.BeginNoopTransaction("", false))
                {
                    // No matching dashboard user, or one that is not an application administrator,
                    // leaves AppAdmin false.
                    model.AppAdmin = DashboardUser.Select(tran, executeAs).SingleOrDefault()?.ApplicationAdministrator ?? false;
                }

                model.UserId = executeAs;

                // Method to retrieve the displayed name from the Integration DAL service via HTTP call.
                // When inside this application, most non-private methods are just wrappers around various BISQL method calls.
                // As such, we can't call the service directly and so had to write the HTTP call here.
                model.UserDisplayName = await ReadDisplayedUserNameForHeader(token).ConfigureAwait(false);

                // When it is first time there is no proper file to be able to make request so we need to deal with that
                if (!model.FirstTime)
                {
                    using (var http = new HttpClient()
                    {
                        Timeout = Timeout.InfiniteTimeSpan,
                    })
                    {
                        http.DefaultRequestHeaders.Add("access_token", this.Izusername);
                        // The URL is built from the local machine name with the scheme and port of
                        // BaseUri, so the call goes to this host whatever host BaseUri names
                        // (TelteraAPI takes the "TelteraBaseUrl" setting instead where it is set).
                        string baseUrl = string.Format(
                            CultureInfo.InvariantCulture, "{0}://{1}:{2}/MobileDashboard/", this.BaseUri.Scheme, Environment.MachineName, this.BaseUri.Port);

                        TelteraAPI api = new TelteraAPI(http, baseUrl, this._logger);
                        // Matching on the execute-as login, not the token; if no Teltera user has
                        // that name, TelteraAdmin stays false.
                        UserDetail user = (await api.ReadTelteraList<UserDetail>("api/user/all").ConfigureAwait(false)).FirstOrDefault(u => u.UserName == executeAs);
                        model.TelteraAdmin = user?.SystemAdmin ?? false;
                    }
                }

                // The server's ExecuteAsLogin is changed inside this call, so it must stay the
                // last use of the server here.
                await ReadCompaniesForHeader(model, server, executeAs).ConfigureAwait(false);
            }

            return model;
        }

        /// <summary>
        /// Adds each company the user can reach to model.CompanyList and returns the same model.
        /// </summary>
        private async System.Threading.Tasks.Task<HeaderModel> ReadCompaniesForHeader(HeaderModel model, Server server, string user)
        {
            // Sets the login on the shared server object; this change stays in effect after the
            // method returns.
            server.ExecuteAsLogin = user;

            List<ReplicatedDatabase> companyList = server.GetReplicatedDatabasesForUser(user);
            List<MelsaLor.Framework.Models.Connection> allCompaniesList = new List<MelsaLor.Framework.Models.Connection>();

            // When it is first time there is no proper file to be able to make request so we need to deal with that
            if (!model.FirstTime)
            {
                var http = new HttpClient()
                {
                    Timeout = Timeout.InfiniteTimeSpan,
                };
                using (http)
                {
                    http.DefaultRequestHeaders.Add("access_token", this.Izusername);
                    string baseUrl = string.Format(
                        CultureInfo.InvariantCulture, "{0}://{1}:{2}/MobileDashboard/", this.BaseUri.Scheme, Environment.MachineName, this.BaseUri.Port);

                    TelteraAPI api = new TelteraAPI(http, baseUrl, this._logger);
                    // The list stays empty on first run, and an empty list means no filtering
                    // below.
                    allCompaniesList = (await api.TelteraAsyncGet<IList<MelsaLor.Framework.Models.Connection>>("/api/connection").ConfigureAwait(false)).ToList();
                }
            }

            foreach (ReplicatedDatabase company in companyList)
            {
                // With no Teltera connections, every replicated company is listed. Otherwise only
                // companies whose database has a matching connection are listed.
                if (allCompaniesList.Count == 0 || allCompaniesList.Any(c => c.DatabaseName == company.DatabaseName))
                {
                    var newCompany = new Dictionary<string, string>()
                    {
                        { "name",  company.CompanyName ?? string.Empty },
                        { "description", company.Description ?? string.Empty },
                        { "database",  company.DatabaseName ?? string.Empty },
                        { "id", company._Id.ToString() },
                        { "path", string.Empty },
                    };

                    model.CompanyList.Add(newCompany);
                }
            }

            return model;
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification =
                "Analysis is wrong. There is object wrapped withing using and all conditionals are covered.")]
        private async System.Threading.Tasks.Task ReadEntitlementsForHeader(HeaderModel model, string token)
        {
            // Method is creating new HttpClient and making request - this is ok to do since Teltera
            // is currently banning use of HttpClients.
            string baseUrl = string.Format(
                CultureInfo.InvariantCulture, 
                "{0}://{1}:{2}/WebAPI/",
                this.BaseUri.Scheme,
                Environment.MachineName,
                this.BaseUri.Port);
            var http = new HttpClient()
            {
                Timeout = Timeout.InfiniteTimeSpan,
            };
            using (http)
            {
                http.DefaultRequestHeaders.Add("X-Credentials", token);
                using (HttpContent content = new StringContent(string.Empty))
                {
                    HttpResponseMessage response =
                        await http.PostAsync(
                                new Uri(baseUrl + "api/user/entitlements/get", UriKind.RelativeOrAbsolute), content)
                            .ConfigureAwait(false);

                    if (!response.IsSuccessStatusCode)
                    {
                        return;
                    }

                    string resultJson = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // A response body that holds no JSON list can give null here, which leaves
                    // both rights denied.
                    IList<EntitlementDTO> result = JsonConvert.DeserializeObject<IList<EntitlementDTO>>(resultJson);
                    if (result == null)
                    {
                        return;
                    }

                    // The licence counts on its expiry day too: an expiration date equal to today
                    // still passes.
                    model.DashboardUser = result.Any(e => e.Name == "BI" && e.ExpirationDate >= DateTime.Today);
                    model.DashboardDesigner = result.Any(e => e.Name == "MD" && e.ExpirationDate >= DateTime.Today);
                }
            }
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Analysis is wrong.")]
        private async System.Threading.Tasks.Task<string> ReadDisplayedUserNameForHeader(string token)
        {
            // Method is creating new HttpClient and making request - this is ok to do since Teltera
            // is currently banning use of HttpClients.
            string baseUrl = string.Format(CultureInfo.InvariantCulture, "{0}://{1}:{2}/WebAPI/", this.BaseUri.Scheme, Environment.MachineName, this.BaseUri.Port);
            var http = new HttpClient()
            {
                Timeout = Timeout.InfiniteTimeSpan,
            };
            using (http)
            {
                http.DefaultRequestHeaders.Add("X-Credentials", token);
                using (HttpContent content = new StringContent(string.Empty))
                {
                    HttpResponseMessage response = await http.PostAsync(new Uri(baseUrl + "api/user/info", UriKind.RelativeOrAbsolute), content).ConfigureAwait(false);

                    string resultJson = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    Dictionary<string, object> result = JsonConvert.DeserializeObject<Dictionary<string, object>>(resultJson);

                    // Throws KeyNotFoundException if the response has no DisplayName, and gives
                    // null if the value is not a string.
                    return result["DisplayName"] as string;
                }
            }
        }
    }
}
