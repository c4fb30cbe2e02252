/*
 * Wraps an HttpClient to call a reporting engine's REST API under one base address. Each call
 * turns a relative path into a full URL with GetFullApiUrl and runs inside a
 * MobileDashboardScopeLogger scope. Most calls check the status with IsResponseStatusCodeOk, which
 * logs failures and counts only 200 as success. Typed helpers read bodies with the content
 * formatters or with caller-given Json.NET settings, and return the type's default on failure. The
 * paged readers and the report and user helpers are built on the POST variants.
 */
using Dashboard.Core.DTO;
using Dashboard.Core.Logging;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

namespace Dashboard.Core.Helpers
{
    public class TelteraAPI
    {
        /// <summary>
        /// Shared settings for report and dashboard bodies: unknown JSON members and reference
        /// loops are skipped, and the contract resolver is given the names "dashboardParts" and
        /// "reportPart". TelteraGetReport and TelteraSaveReport apply them only when reading
        /// responses.
        /// </summary>
        public static readonly JsonSerializerSettings ReportAndDashboardSerializerSettings = new JsonSerializerSettings
        {
            MissingMemberHandling = MissingMemberHandling.Ignore,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            ContractResolver = new IgnorePropertiesJsonDeserializeContractResolver(new List<string>
            {
                "dashboardParts",
                "reportPart"
            }),
        };

        /// <summary>
        /// Kept without a trailing slash so GetFullApiUrl can add exactly one.
        /// </summary>
        private readonly string _baseUrl;
        private readonly HttpClient _http;
        private readonly IVelreLorLogger _logger;

        /// <summary>
        /// ConfiguredBaseUrl returns a value ending in one slash when the appSetting is set, and a
        /// single trailing slash is then removed, so "X/" is stored as "X".
        /// </summary>
        public TelteraAPI(HttpClient http, string baseUrl, IVelreLorLogger logger)
        {
            _http = http;
            baseUrl = ConfiguredBaseUrl(baseUrl);
            _baseUrl = baseUrl.EndsWith("/") ?
                        baseUrl.Remove(baseUrl.Length - 1, 1) :
                        baseUrl;
            _logger = logger;
        }

        /// <summary>
        /// Builds one text line per message group, joining that group's texts with ", ". Groups
        /// ["a","b"] and ["c"] give "a, b" and "c", each followed by a newline. A null result gives
        /// an empty string.
        /// </summary>
        public static string CombineTelteraOperationResultMessages(OperationResult result)
        {
            if (result == null)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();

            foreach (var m in result.Messages)
            {
                sb.AppendLine(string.Join(", ", m.Messages));
            }

            return sb.ToString();
        }

        /// <summary>
        /// GETs the path and reads the body with the content formatters. Any status other than 200
        /// is logged and gives null.
        /// </summary>
        public async Task<T> TelteraAsyncGet<T>(string api) where T : class
        {
            var apiUrl = GetFullApiUrl(api);

            using (new MobileDashboardScopeLogger(nameof(TelteraAPI), nameof(TelteraAsyncGet) + $" {apiUrl}"))
            {
                var resp = await _http.GetAsync(apiUrl).ConfigureAwait(false);

                if (IsResponseStatusCodeOk(
                    apiUrl,
                    MethodInfo.GetCurrentMethod().Name,
                    resp))
                {
                    return await resp.Content.ReadAsAsync<T>().ConfigureAwait(false);
                }

                return default(T);
            }
        }

        /// <summary>
        /// Reads the body as a string and deserializes it with the given settings, so the caller
        /// controls member and reference handling.
        /// </summary>
        public async Task<T> TelteraAsyncGet<T>(string api, JsonSerializerSettings js) where T : class
        {
            var apiUrl = GetFullApiUrl(api);

            using (new MobileDashboardScopeLogger(nameof(TelteraAPI), nameof(TelteraAsyncGet) + $" {apiUrl}"))
            {
                var resp = await _http.GetAsync(apiUrl).ConfigureAwait(false);

                if (IsResponseStatusCodeOk(
                    apiUrl,
                    MethodInfo.GetCurrentMethod().Name,
                    resp))
                {
                    var content = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
                    return JsonConvert.DeserializeObject<T>(content, js);
                }

                return default(T);
            }
        }

        /// <summary>
        /// DELETEs the path and reads the body as T, or logs a non-200 status and returns null.
        /// </summary>
        public async Task<T> TelteraDeleteAsync<T>(string api) where T : class
        {
            var apiUrl = GetFullApiUrl(api);

            using (new MobileDashboardScopeLogger(nameof(TelteraAPI), nameof(TelteraDeleteAsync) + $" {apiUrl}"))
            {
                var resp = await _http.DeleteAsync(apiUrl).ConfigureAwait(false);

                if (IsResponseStatusCodeOk(
                    apiUrl,
                    MethodInfo.GetCurrentMethod().Name,
                    resp))
                {
                    return await resp.Content.ReadAsAsync<T>().ConfigureAwait(false);
                }

                return default(T);
            }
        }

        /// <summary>
        /// True only when the status is 200 and the body reads as true. The &amp;&amp; keeps the
        /// body from being read after a failed status.
        /// </summary>
        public async Task<bool> TelteraDeleteAsyncBool(string api)
        {
            var apiUrl = GetFullApiUrl(api);

            using (new MobileDashboardScopeLogger(nameof(TelteraAPI), nameof(TelteraDeleteAsyncBool) + $" {apiUrl}"))
            {
                var resp = await _http.DeleteAsync(apiUrl).ConfigureAwait(false);

                return IsResponseStatusCodeOk(
                           apiUrl,
                           MethodInfo.GetCurrentMethod().Name,
                           resp) &&
                       await resp.Content.ReadAsAsync<bool>().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The tripled braces emit literal braces around the id, so id "abc" requests
        /// "/api/report/reportByProperty/{abc}/0".
        /// </summary>
        public async Task<ReportDefinition> TelteraGetReport(string reportId)
        {
            return await TelteraAsyncGet<ReportDefinition>($"/api/report/reportByProperty/{{{reportId}}}/0", ReportAndDashboardSerializerSettings);
        }

        /// <summary>
        /// Finds a user through the paged user load endpoint by an exact UserName match, and
        /// returns the first hit.
        /// </summary>
        public async Task<UserDetail> TelteraGetUser(string userName)
        {
            var request = new UserPagedRequest()
            {
                Criteria = new List<SearchCriteria>
                {
                    new SearchCriteria
                    {
                        Key = "UserName",
                        Operation = SearchOperation.Equal,
                        Value = userName,
                    },
                },
            };

            var result = await TelteraPostAsync<UserPagedRequest, PagedResult<UserDetail[]>>("api/user/load", request)
                .ConfigureAwait(false);

            // A reported total below one means no match, and the username is passed as the
            // exception's parameter name.
            if (result?.Total < 1)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "Cannot find user with username: \"{0}\".", userName), userName);
            }

            return result.Result[0];
        }

        /// <summary>
        /// POSTs with no body and reads the response as T, or logs a non-200 status and returns
        /// default(T).
        /// </summary>
        public async Task<T> TelteraPostAsync<T>(string api)
        {
            var apiUrl = GetFullApiUrl(api);
            using (new MobileDashboardScopeLogger(nameof(TelteraAPI), nameof(TelteraPostAsync) + $" {apiUrl}"))
            {
                var resp = await _http.PostAsync(apiUrl, null).ConfigureAwait(false);

                if (IsResponseStatusCodeOk(
                    apiUrl,
                    MethodInfo.GetCurrentMethod().Name,
                    resp))
                {
                    return await resp.Content.ReadAsAsync<T>().ConfigureAwait(false);
                }

                return default(T);
            }
        }

        /// <summary>
        /// Sends the content as UTF-8 JSON and returns the raw status code. Unlike the other POSTs
        /// it neither logs a failure nor reads the body, so callers must check the code themselves.
        /// </summary>
        public async Task<HttpStatusCode> TelteraPostAsync<T>(string api, T content)
        {
            var apiUrl = GetFullApiUrl(api);
            using (new MobileDashboardScopeLogger(nameof(TelteraAPI), nameof(TelteraPostAsync) + $" {apiUrl}"))
            {
                var contentString = JsonConvert.SerializeObject(content);
                using (var stringContent = new StringContent(contentString, Encoding.UTF8, "application/json"))
                {
                    var resp = await _http.PostAsync(apiUrl, stringContent).ConfigureAwait(false);
                    return resp.StatusCode;
                }
            }
        }

        /// <summary>
        /// Sends the content as UTF-8 JSON and reads a 200 response as T2 with the formatters.
        /// Other statuses are logged and give null.
        /// </summary>
        public async Task<T2> TelteraPostAsync<T1, T2>(string api, T1 content) where T2 : class
        {
            var apiUrl = GetFullApiUrl(api);

            using (new MobileDashboardScopeLogger(nameof(TelteraAPI), nameof(TelteraPostAsync) + $" {apiUrl}"))
            {
                var contentString = JsonConvert.SerializeObject(content);
                using (var stringContent = new StringContent(contentString, Encoding.UTF8, "application/json"))
                {
                    var resp = await _http.PostAsync(apiUrl, stringContent).ConfigureAwait(false);

                    if (IsResponseStatusCodeOk(
                        apiUrl,
                        MethodInfo.GetCurrentMethod().Name,
                        resp))
                    {
                        return await resp.Content.ReadAsAsync<T2>().ConfigureAwait(false);
                    }

                    return default(T2);
                }
            }
        }

        /// <summary>
        /// The js settings apply only to the response, and the request body still uses the
        /// JsonConvert defaults.
        /// </summary>
        public async Task<T2> TelteraPostAsync<T1, T2>(string api, T1 content, JsonSerializerSettings js) where T2 : class
        {
            var apiUrl = GetFullApiUrl(api);

            using (new MobileDashboardScopeLogger(nameof(TelteraAPI), nameof(TelteraPostAsync) + $" {apiUrl}"))
            {
                var contentString = JsonConvert.SerializeObject(content);
                using (var stringContent = new StringContent(contentString, Encoding.UTF8, "application/json"))
                {
                    var resp = await _http.PostAsync(apiUrl, stringContent).ConfigureAwait(false);

                    if (IsResponseStatusCodeOk(
                        apiUrl,
                        MethodInfo.GetCurrentMethod().Name,
                        resp))
                    {
                        var strContent = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
                        return JsonConvert.DeserializeObject<T2>(strContent, js);
                    }

                    return default(T2);
                }
            }
        }

        /// <summary>
        /// True only on status 200 with a body that reads as true.
        /// </summary>
        public async Task<bool> TelteraPostAsyncBool<T>(string api, T content)
        {
            var apiUrl = GetFullApiUrl(api);

            using (new MobileDashboardScopeLogger(nameof(TelteraAPI), nameof(TelteraPostAsyncBool) + $" {apiUrl}"))
            {
                var contentString = JsonConvert.SerializeObject(content);
                using (var stringContent = new StringContent(contentString, Encoding.UTF8, "application/json"))
                {
                    var resp = await _http.PostAsync(apiUrl, stringContent).ConfigureAwait(false);

                    return IsResponseStatusCodeOk(
                               apiUrl,
                               MethodInfo.GetCurrentMethod().Name,
                               resp) &&
                           await resp.Content.ReadAsAsync<bool>().ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Uploads the stream as one multipart part whose name and file name are both fileName. It
        /// returns the FileId from the UploadFileResponseDTO body, or an empty string after a
        /// non-200 status.
        /// </summary>
        public async Task<string> TelteraPostFileAsync(Stream file, string fileName)
        {
            var apiUrl = GetFullApiUrl("api/external/file");

            using (new MobileDashboardScopeLogger(nameof(TelteraAPI), nameof(TelteraPostFileAsync) + $" {apiUrl}"))
            {
                // Disposing the StreamContent also disposes the caller's stream, so that stream
                // cannot be reused after the upload.
                using (var fileContent = new StreamContent(file))
                {
                    using (var formData = new MultipartFormDataContent())
                    {
                        formData.Add(fileContent, fileName, fileName);
                        var resp = await _http.PostAsync(apiUrl, formData).ConfigureAwait(false);
                        if (IsResponseStatusCodeOk(apiUrl, MethodInfo.GetCurrentMethod().Name, resp))
                        {
                            var response = await resp.Content.ReadAsAsync<UploadFileResponseDTO>().ConfigureAwait(false);
                            return response.FileId;
                        }
                        return string.Empty;
                    }
                }
            }
        }

        public async Task<ReportSavingResult> TelteraSaveReport(ReportSavingParameter reportSavingParameter)
        {
            return await TelteraPostAsync<ReportSavingParameter, ReportSavingResult>("/api/report", reportSavingParameter, ReportAndDashboardSerializerSettings);
        }

        /// <summary>
        /// Collects every page of a paged list endpoint, starting from a default PagedRequest. Each
        /// pass posts the request and appends that page's items, then stops when the page reports
        /// IsLastPage or else moves PageIndex forward by one. Three pages mean three posts, with
        /// the items kept in page order.
        /// </summary>
        public async Task<List<T>> ReadTelteraList<T>(string api)
        {
            var req = new PagedRequest();

            var result = new List<T>();
            while (true)
            {
                var r = await TelteraPostAsync<PagedRequest, PagedResult<T[]>>(api, req)
                    .ConfigureAwait(false);

                result.AddRange(r.Result);

                if (r.IsLastPage)
                {
                    return result;
                }

                req.PageIndex++;
            }
        }

        /// <summary>
        /// Runs the same paging loop with a caller-built request, which keeps its filters across
        /// pages. PageIndex is advanced on the caller's object, so after return it holds the index
        /// of the last page read.
        /// </summary>
        public async Task<List<T1>> ReadTelteraList<T1, T2>(string api, T2 request) where T2 : PagedRequest
        {
            var result = new List<T1>();
            while (true)
            {
                var r = await TelteraPostAsync<T2, PagedResult<T1[]>>(api, request)
                    .ConfigureAwait(false);

                result.AddRange(r.Result);

                if (r.IsLastPage)
                {
                    return result;
                }

                request.PageIndex++;
            }
        }

        /// <summary>
        /// Makes a single GET with no paging and copies the returned array into a new list.
        /// </summary>
        public async Task<List<T>> ReadTelteraListGet<T>(string api)
        {
            var r = await TelteraAsyncGet<T[]>(api)
                .ConfigureAwait(false);

            return new List<T>(r);
        }

        /// <summary>
        /// The reporting engine's base address: the appSetting "TelteraBaseUrl" where it is set, else the given one.
        /// </summary>
        public static string ConfiguredBaseUrl(string baseUrl)
        {
            // A blank or missing setting falls back to the argument. A set value has all its
            // trailing slashes trimmed and exactly one added, so "X//" becomes "X/".
            string configured = System.Configuration.ConfigurationManager.AppSettings["TelteraBaseUrl"];
            return string.IsNullOrWhiteSpace(configured) ? baseUrl : configured.TrimEnd('/') + "/";
        }

        /// <summary>
        /// Drops one leading slash and joins the path to the base with a single slash, so base "X"
        /// with "/api/report" or with "api/report" both give "X/api/report".
        /// </summary>
        private Uri GetFullApiUrl(string api)
        {
            if (api.StartsWith("/"))
            {
                api = api.Remove(0, 1);
            }

            return new Uri(_baseUrl + "/" + api);
        }

        /// <summary>
        /// Only HttpStatusCode.OK passes, and 201, 204 and every other code fail. A failure reads
        /// the body synchronously and logs "url  code name - body", such as "... 404 NotFound -
        /// ...", both as an event-source warning and through SendError.
        /// </summary>
        private bool IsResponseStatusCodeOk(Uri apiUrl, string methodName, HttpResponseMessage resp)
        {
            if (resp.StatusCode != HttpStatusCode.OK)
            {
                string err = resp?.Content?.ReadAsStringAsync().Result;
                string errString = $"{apiUrl}  {(int)resp.StatusCode} {resp.StatusCode} - {err}";

                MobileDashboardEventSource.Log.Warning(GetType().Name, methodName, errString);
                _logger.SendError(errString);
                return false;
            }

            return true;
        }
    }
}
