/*
 * Turns on Swagger and its UI for the global Web API configuration. It groups actions, loads XML
 * comment files and adds HeaderElementsFilter to every operation.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Http;

using GlobalConfiguration = System.Web.Http.GlobalConfiguration;
using Swashbuckle.Application;
using Swashbuckle.Swagger;
using VelreLor.DppApi.Attributes;

namespace VelreLor.DppApi
{
    public class SwaggerConfig
    {
        public static void Register()
        {
            Assembly thisAssembly = typeof(SwaggerConfig).Assembly;

            GlobalConfiguration.Configuration
                .EnableSwagger(c =>
                {
                    c.SingleApiVersion("v1", "CRE300 Partner APIs");
                    // Actions go under the GroupName of the first APIGroupAttribute on the action
                    // or controller, or under the controller name when there is none.
                    c.GroupActionsBy(apiDesc =>
                    apiDesc.GetControllerAndActionAttributes<APIGroupAttribute>().Any() ?
                    apiDesc.GetControllerAndActionAttributes<APIGroupAttribute>().First().GroupName : 
                    apiDesc.ActionDescriptor.ControllerDescriptor.ControllerName);

                    var binFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin");
                    foreach (var file in Directory.GetFiles(binFolder))
                    {
                        var fileName = Path.GetFileName(file);

                        // "Sage" is matched case-sensitively but the extension is not, so
                        // "Sage.Api.XML" is included and "sage.api.xml" is not.
                        if (fileName.Contains("Sage") && fileName.EndsWith(".xml", StringComparison.CurrentCultureIgnoreCase))
                        {
                            c.IncludeXmlComments(file);
                        }
                    }

                    // Enum values appear by name rather than by number in the generated docs.
                    c.DescribeAllEnumsAsStrings();
                    c.OperationFilter<HeaderElementsFilter>();
                })
            .EnableSwaggerUi(c =>
            {
            });
        }
    }
}
