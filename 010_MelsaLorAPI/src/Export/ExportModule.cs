/*
 * Serves HTTP export endpoints under the "export" module path: a file export in a format chosen by
 * the route, emailing a subscription, a performance statistics trend download and an export status
 * check. The format route first normalises the request through GetExportRequestData, which reads
 * either a url-encoded form carrying access token and tenant fields or a JSON body. For JSON
 * bodies it flags that filters must be rebuilt from the raw body by BuildOverridingFilters, which
 * checks them against the saved report's filter fields. Each route runs its work inside
 * ExecuteInMornitoringContext, and the file routes stream the result back either inline or as an
 * attachment.
 */
namespace MelsaLor.API.Export
{
    using Helper;
    using MelsaLor.Core.Factories;
    using MelsaLor.Framework.Constants;
    using MelsaLor.Framework.Converters;
    using MelsaLor.Framework.Models;
    using MelsaLor.Framework.Models.Common;
    using MelsaLor.Framework.Models.DBStructure;
    using MelsaLor.Framework.Models.Dashboard;
    using MelsaLor.Framework.Models.Exporting;
    using MelsaLor.Framework.Models.ReportDesigner;
    using MelsaLor.Logic.Contracts;
    using MelsaLor.Logic.Tenant;
    using Nancy;
    using Nancy.Extensions;
    using Nancy.ModelBinding;
    using Nancy.Responses;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;

    /// <summary>
    /// All routes are registered in the constructor and close over the injected logic services
    /// rather than storing them in fields.
    /// </summary>
    public class ExportModule : TelteraModule
    {
        public ExportModule(IExtensibilityFactory extensibility, IAuthorizationLogic authenticationLogic,
            IExportingLogic exportingLogic, IUserLogic userLogic, ITenantLogic tenantLogic, IReportDesignerLogic reportDesignerLogic) :
            base(extensibility, authenticationLogic, userLogic, tenantLogic, "export")
        {
            Post["/{format:exportformat}"] = parameters =>
            {
                ExportType exportType;
                // The parse result is ignored, so a segment that names no ExportType member leaves
                // exportType at the enum's default value.
                Enum.TryParse((string)parameters.format, out exportType);
                // The dynamic members are cast back to concrete types because the ExpandoObject
                // only types them at runtime.
                var requestData = GetExportRequestData(reportDesignerLogic);
                var exportParams = (ExportRequest)requestData.exportParams;
                var accessToken = (string)requestData.accessToken;
                var tenant = (string)requestData.tenant;

                var buildOverridingFilter = (bool)requestData.buildOverridingFilter;

                return ExecuteInMornitoringContext(false, exportParams, () =>
                {
                    // JSON requests bound everything except Filters, so they are rebuilt here from
                    // the body; dashboard exports skip this and keep Filters as bound.
                    if (buildOverridingFilter && !exportParams.IsExportDashboard)
                    {
                        exportParams.Filters = BuildOverridingFilters(reportDesignerLogic, exportParams.ReportID);
                    }

                    var result = exportingLogic.Export(exportParams, exportType);

                    // Text results are streamed inline with no attachment header and no cookie.
                    if (result.AsTextContent)
                    {
                        return Response.FromStream(result.FileContent, result.MIMEType);
                    }

                    // The attachment name is FileName and FileExtension joined as-is with no
                    // separator added. A cookie named by the request's FileSessionKey is set to
                    // "true" alongside the file.
                    return new StreamResponse(
                        () => result.FileContent,
                            result.MIMEType)
                            .AsAttachment($"{result.FileName}{result.FileExtension}")
                            .WithCookie(exportParams.FileSessionKey, "true");
                }, isInvokeBefore: false, accessToken: accessToken, currentTenant: tenant);
            };

            Post["/email"] = parameters =>
            {
                var subscription = this.Bind<Subscription>();

                return ExecuteInMornitoringContext(true, subscription, () =>
                {
                    return JsonUtcResult.CreateResponse(exportingLogic.ExportSubscription(subscription), Nancy.HttpStatusCode.OK);
                });
            };

            Post["/performanceStatisticsTrend"] = parameters =>
            {
                string accessToken = string.Empty;
                string currentTenant = string.Empty;

                var contentType = "application/x-www-form-urlencoded";

                // The header must equal the string exactly, so a content type carrying extra
                // parameters such as a charset does not match and token and tenant stay empty.
                if (Request.Headers.ContentType == contentType)
                {
                    accessToken = Request.Form["access_token"]?.ToString();
                    currentTenant = Request.Form["current_tenant"]?.ToString();
                }

                // Casting the dynamic parameters to object keeps the call statically bound, which
                // a lambda argument requires.
                return ExecuteInMornitoringContext(false, (object)parameters, () =>
                {
                    var result = exportingLogic.ExportPerformanceStatisticsTrend();

                    return new StreamResponse(
                        () => result.FileContent,
                            result.MIMEType)
                            .AsAttachment($"{result.FileName}{result.FileExtension}");
                }, isInvokeBefore: false, accessToken: accessToken, currentTenant: currentTenant);
            };

            Get["/checkExportStatus/{fileSession}"] = parameters =>
            {
                // The status is looked up by the fileSession route segment; the cast to object
                // again keeps the lambda call statically bound.
                return ExecuteInMornitoringContext(isInvokeBefore: false, parameters: (object)parameters, action: () => exportingLogic.GetExportStatus((string)parameters.fileSession));
            };
        }

        /// <summary>
        /// Re-reads the raw body's "filters" array and keeps only object entries whose "key" parses
        /// as a GUID matching one of the report's filter fields. Each kept entry takes its "value"
        /// as a string and its "operatorId" when that parses, otherwise the report field's own
        /// operator. For example, an entry with a valid field key, no operatorId and value "10"
        /// becomes a FilterItem with that key, the field's OperatorId and Value "10"; unknown keys
        /// are dropped silently.
        /// </summary>
        private List<FilterItem> BuildOverridingFilters(IReportDesignerLogic reportDesignerLogic, Guid? reportId)
        {
            var filterItems = new List<FilterItem>();

            var report = reportDesignerLogic.GetReportDefinition(new ReportKey
            {
                Key = reportId
            });

            // With no report or no filter fields the list is empty, so every incoming entry is
            // dropped and an empty filter list is returned.
            var reportFilters = report?.ReportFilter?.FilterFields ?? new List<ReportFilterField>();

            // JObject.Parse throws if the body is not a JSON object.
            var inputJson = JObject.Parse(Request.Body.AsString());
            // Property lookups here are case-insensitive, so "Filters" or "FILTERS" match as well.
            var jsonFilters = inputJson.GetValue("filters", StringComparison.OrdinalIgnoreCase);
            if (jsonFilters != null && jsonFilters.Type == JTokenType.Array)
            {
                foreach (var jsonFilter in jsonFilters.Children())
                {
                    if (jsonFilter.Type == JTokenType.Object)
                    {
                        var filterObj = jsonFilter as JObject;
                        var filterFieldKeyToken = filterObj.GetValue("key", StringComparison.OrdinalIgnoreCase);
                        Guid key;
                        // A missing key token passes null to TryParse, which returns false.
                        var isKeyValid = Guid.TryParse(filterFieldKeyToken?.Value<string>(), out key);

                        var filterOperatorToken = filterObj.GetValue("operatorId", StringComparison.OrdinalIgnoreCase);

                        Guid operatorId;
                        var isOperationValid = Guid.TryParse(filterOperatorToken?.Value<string>(), out operatorId);

                        var valueToken = filterObj.GetValue("value", StringComparison.OrdinalIgnoreCase);
                        var value = valueToken?.Value<string>();

                        if (isKeyValid)
                        {
                            var reportFilter = reportFilters.FirstOrDefault(x => x.Id == key);
                            if (reportFilter != null)
                            {
                                filterItems.Add(new FilterItem
                                {
                                    Key = key.ToString(),
                                    OperatorId = isOperationValid ? operatorId : reportFilter.OperatorId.Value,
                                    Value = value
                                });
                            }
                        }
                    }
                }
            }

            return filterItems;
        }

        /// <summary>
        /// Returns an ExpandoObject whose member names exportParams, accessToken, tenant and
        /// buildOverridingFilter must match the names the format route reads.
        /// </summary>
        private dynamic GetExportRequestData(IReportDesignerLogic reportDesignerLogic)
        {
            var contentType = "application/x-www-form-urlencoded";

            var exportRequest = new ExportRequest();

            //Get token and current tenant passed in from form
            string accessToken = string.Empty;
            string currentTenant = string.Empty;
            bool buildOverridingFilter = false;

            if(Request.Headers.ContentType == contentType)
            {
                var reportKey = "reportKey";

                //Catch the form values that were passed in
                foreach (var prop in exportRequest.GetType().GetProperties().Where(prop => Request.Form[prop.Name].HasValue 
                            && !string.IsNullOrEmpty(Request.Form[prop.Name].ToString())))
                {
                    // Lower-casing lets the cases match property names regardless of casing, e.g.
                    // SubReportFilters becomes "subreportfilters".
                    switch(prop.Name.ToLower())
                    {
                        case "filters":
                            exportRequest.Filters = new List<FilterItem>();
                            // Form filters arrive as report filter fields and are converted to
                            // FilterItem; any field without an OperatorId throws on .Value.
                            var filters = JsonConvert.DeserializeObject<List<ReportFilterField>>((string)Request.Form[prop.Name].ToString());
                            exportRequest.Filters.AddRange(filters.Select(filter => new FilterItem
                            {
                                Key = filter.Id.ToString(),
                                OperatorId = filter.OperatorId.Value,
                                Value = filter.Value
                            }));
                            break;

                        case "subreportfilters":
                            // Sub-report filters are already in FilterItem shape and are
                            // deserialised directly.
                            exportRequest.SubReportFilters = JsonConvert.DeserializeObject<List<FilterItem>>(Request.Form[prop.Name].ToString());
                            break;

                        case "reportdefinition":
                            if (Request.Form["reportdefinition"].HasValue)
                            {
                                // Null JSON values leave defaults in place, and the converter
                                // handles the content of report parts.
                                var jsonSeria = new JsonSerializerSettings
                                {                                    
                                    NullValueHandling = NullValueHandling.Ignore,
                                    Converters = new List<JsonConverter>{ new ReportPartContentConverter() }
                                };

                                exportRequest.ReportDefinition = JsonConvert.DeserializeObject<ReportDefinition>(Request.Form["reportdefinition"].ToString(), jsonSeria);

                                // A non-empty reportKey form field overrides the definition's Id;
                                // Guid.Parse throws if it is malformed.
                                if (Request.Form[reportKey].HasValue && !string.IsNullOrEmpty(Request.Form[reportKey].ToString()))
                                {
                                    exportRequest.ReportDefinition.Id = Guid.Parse(Request.Form[reportKey].ToString());
                                }
                            }

                            break;

                        case "dashboarddefinition":
                            if (Request.Form["dashboarddefinition"].HasValue && !string.IsNullOrEmpty(Request.Form["dashboarddefinition"].ToString()))
                            {
                                exportRequest.DashboardDefinition = JsonConvert.DeserializeObject<DashboardDefinition>(Request.Form["dashboarddefinition"].ToString());
                            }

                            break;

                        default: //these properties are standard string properties, we don't need to have special handling code for them
                            // Unwrapping Nullable means an int? property converts the form text to
                            // int, which can then be assigned to it.
                            var type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                            // Guid is special-cased because Guid does not implement IConvertible,
                            // so Convert.ChangeType cannot produce one from text.
                            if (type.Name == "Guid")
                            {
                                prop.SetValue(exportRequest, Guid.Parse(Request.Form[prop.Name]), null);
                            }
                            else
                            {
                                // Use `Convert.ChangeType` to handle both `int` and `int?` types which have different
                                // representations in reflection
                                prop.SetValue(exportRequest, Convert.ChangeType(Request.Form[prop.Name], type), null);
                            }
                            break;
                    }
                }

                // Token and tenant are only read from form posts; JSON requests leave them empty.
                accessToken = Request.Form[accessTokenKey]?.ToString();
                currentTenant = Request.Form[currentTenantKey]?.ToString();
            }
            else
            {
                // Filters are excluded from binding because the format route rebuilds them from
                // the body through BuildOverridingFilters.
                exportRequest = this.Bind<ExportRequest>(new BindingConfig
                {
                    BodyOnly = true
                }, x => x.Filters);

                buildOverridingFilter = true;
            }

            dynamic expandoObj = new global::System.Dynamic.ExpandoObject();

            expandoObj.exportParams = exportRequest;
            expandoObj.accessToken = accessToken;
            expandoObj.tenant = currentTenant;
            expandoObj.buildOverridingFilter = buildOverridingFilter;

            return expandoObj;
        }
    }
}
