// Stand-in for Swashbuckle's EnableSwagger/EnableSwaggerUi (not served): serves the Swagger 2.0 document of the
// API's actions at swagger/docs/{apiVersion} and a plain page linking it at swagger/ui/index.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using Newtonsoft.Json.Linq;
using Swashbuckle.Swagger;

namespace Swashbuckle.Application
{
    public static class HttpConfigurationExtensions
    {
        public static SwaggerEnabledConfiguration EnableSwagger(this HttpConfiguration httpConfig, Action<SwaggerDocsConfig> configure)
        {
            var config = new SwaggerDocsConfig();
            configure?.Invoke(config);
            httpConfig.Routes.MapHttpRoute("swagger_docs", "swagger/docs/{apiVersion}", null, null,
                new DelegateHandler(request => Json(BuildDocument(httpConfig, config, request))));
            return new SwaggerEnabledConfiguration(httpConfig, config);
        }

        private static JObject BuildDocument(HttpConfiguration httpConfig, SwaggerDocsConfig config, HttpRequestMessage request)
        {
            var paths = new JObject();
            foreach (var apiDesc in httpConfig.Services.GetApiExplorer().ApiDescriptions
                         .Where(d => !d.ActionDescriptor.GetCustomAttributes<System.Web.Http.Description.ApiExplorerSettingsAttribute>().Any(s => s.IgnoreApi))
                         .GroupBy(d => d.HttpMethod.Method + " " + d.RelativePath.Split('?')[0])
                         .Select(g => g.Count() == 1 ? g.First() : config.ConflictingActionsResolver(g)))
            {
                var operation = new Operation
                {
                    parameters = apiDesc.ParameterDescriptions.Select(p => new Parameter
                    {
                        name = p.Name,
                        @in = p.Source == System.Web.Http.Description.ApiParameterSource.FromUri
                            ? (apiDesc.RelativePath.Contains("{" + p.Name + "}") ? "path" : "query") : "body",
                        required = !p.ParameterDescriptor.IsOptional,
                        type = p.ParameterDescriptor.ParameterType.Name
                    }).ToList()
                };
                foreach (var filter in config.OperationFilters)
                {
                    filter.Apply(operation, new SchemaRegistry(), apiDesc);
                }

                var path = "/" + apiDesc.RelativePath.Split('?')[0];
                var pathItem = (JObject)(paths[path] ?? (paths[path] = new JObject()));
                pathItem[apiDesc.HttpMethod.Method.ToLowerInvariant()] = new JObject
                {
                    ["tags"] = new JArray(config.GroupingKeySelector(apiDesc)),
                    ["operationId"] = apiDesc.ActionDescriptor.ControllerDescriptor.ControllerName + "_" + apiDesc.ActionDescriptor.ActionName,
                    ["parameters"] = JArray.FromObject(operation.parameters ?? new Parameter[0]),
                };
            }

            return new JObject
            {
                ["swagger"] = "2.0",
                ["info"] = new JObject { ["version"] = config.Version, ["title"] = config.Title },
                ["host"] = request.RequestUri.Authority,
                ["paths"] = paths,
            };
        }

        private static HttpResponseMessage Json(JObject document) =>
            new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(document.ToString(), Encoding.UTF8, "application/json") };

        internal sealed class DelegateHandler : HttpMessageHandler
        {
            private readonly Func<HttpRequestMessage, HttpResponseMessage> _respond;

            public DelegateHandler(Func<HttpRequestMessage, HttpResponseMessage> respond) => _respond = respond;

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) =>
                Task.FromResult(_respond(request));
        }
    }

    public class SwaggerEnabledConfiguration
    {
        private readonly HttpConfiguration _httpConfig;
        private readonly SwaggerDocsConfig _docsConfig;

        internal SwaggerEnabledConfiguration(HttpConfiguration httpConfig, SwaggerDocsConfig docsConfig)
        {
            _httpConfig = httpConfig;
            _docsConfig = docsConfig;
        }

        public void EnableSwaggerUi(Action<SwaggerUiConfig> configure)
        {
            var uiConfig = new SwaggerUiConfig();
            configure?.Invoke(uiConfig);
            _httpConfig.Routes.MapHttpRoute("swagger_ui", "swagger/ui/{*assetPath}", null, null,
                new HttpConfigurationExtensions.DelegateHandler(request =>
                {
                    var assetPath = request.GetRouteData().Values["assetPath"] as string;
                    if (assetPath != null && uiConfig.CustomAssets.TryGetValue(assetPath, out var asset))
                    {
                        var text = SwaggerUiConfig.ReadResource(asset);
                        return new HttpResponseMessage(text == null ? HttpStatusCode.NotFound : HttpStatusCode.OK) { Content = new StringContent(text ?? string.Empty) };
                    }
                    var docs = "../docs/" + _docsConfig.Version;
                    var injected = string.Concat(uiConfig.Stylesheets.Select(SwaggerUiConfig.ReadResource).Where(t => t != null).Select(t => "<style>" + t + "</style>"))
                                   + string.Concat(uiConfig.Scripts.Select(SwaggerUiConfig.ReadResource).Where(t => t != null).Select(t => "<script>" + t + "</script>"));
                    var html = "<!DOCTYPE html><html><head><title>" + WebUtility.HtmlEncode(_docsConfig.Title) + "</title>" + injected + "</head><body><h1>"
                               + WebUtility.HtmlEncode(_docsConfig.Title) + "</h1><p><a href=\"" + docs + "\">Swagger document " + _docsConfig.Version + "</a></p></body></html>";
                    return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(html, Encoding.UTF8, "text/html") };
                }));
        }
    }
}
