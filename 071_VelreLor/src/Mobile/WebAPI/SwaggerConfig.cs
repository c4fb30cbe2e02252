using VelreLor.Mobile.WebAPI;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Helpers;
using System;
using System.Linq;
using System.Reflection;
using System.Web.Http;
using System.Web.Http.Description;
using Swashbuckle.Application;
using Swashbuckle.Swagger;

namespace VelreLor.Mobile.WebAPI
{
    /// <summary>
    /// Adds extensions to ensure the API actions are grouped correctly. By default, Swashbuckle groups the API actions based on only the 
    /// Controller name and also appends "controller" to the action name for the section header for any group. This configures the UI to properly
    /// appropriate the tags for grouping.
    ///
    /// Also adds some xml for extra wording to accompany the documentation (summary attribute)
    /// </summary>
    public class SwaggerConfig
    {
        public static void Register()
        {
            var thisAssembly = typeof(SwaggerConfig).Assembly;
            GlobalConfiguration.Configuration
                .EnableSwagger(c =>
                {
                    c.SingleApiVersion("v1", "CRE300 APIs");
                    // An APIGroup attribute on the controller or action sets the Swagger group;
                    // without one, the controller name is used.
                    c.GroupActionsBy(apiDesc => apiDesc.GetControllerAndActionAttributes<APIGroupAttribute>().Any()
                        ? apiDesc.GetControllerAndActionAttributes<APIGroupAttribute>().First().GroupName
                        : apiDesc.ActionDescriptor.ControllerDescriptor.ControllerName);
                    c.IncludeXmlComments(GetXmlCommentsPath());
                    // Full type names keep same-named types from different namespaces from
                    // clashing in schema ids.
                    c.UseFullTypeNameInSchemaIds();
                    c.DescribeAllEnumsAsStrings(false);
                    c.OperationFilter<HeaderElementsFilter>();
                    // When several actions share a path and method, only the first is documented
                    // and the rest are left out.
                    c.ResolveConflictingActions(apiDescriptions => apiDescriptions.First());

                })
                .EnableSwaggerUi(c =>
                {
                    // These are embedded resource names, so a file that is moved or renamed must
                    // keep the namespace plus the SwaggerExtensions path.
                    c.InjectStylesheet(thisAssembly, $"{typeof(SwaggerConfig).Namespace}.SwaggerExtensions.swagger-ui.css");
                    c.InjectJavaScript(thisAssembly, $"{typeof(SwaggerConfig).Namespace}.SwaggerExtensions.expandCollapse.js");
                    c.CustomAsset("sageLogo", thisAssembly, $"{typeof(SwaggerConfig).Namespace}.SwaggerExtensions.logo_small.svg");

                });
        }

        private static string GetXmlCommentsPath()
        {
            // The XML documentation file must be built into bin under this exact name, or the file
            // cannot be found for the summaries.
            return $@"{AppDomain.CurrentDomain.BaseDirectory}\bin\VelreLor.Mobile.WebAPI.XML";
        }
    }
}
