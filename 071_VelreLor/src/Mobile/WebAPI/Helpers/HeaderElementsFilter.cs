/*
 * Swagger operation filter that adds parameters to each documented operation. When the controller
 * or action carries SwaggerElement attributes, each one with a non-empty name becomes a parameter
 * using its location, type, required flag and description. Otherwise two default header parameters
 * are added: a required X-DatabaseName and an optional X-Credentials.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Http.Description;
using VelreLor.Mobile.WebAPI.Attributes;
using Swashbuckle.Swagger;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// This filter allows us to specify the path to find the header elements
    /// </summary>
    public class HeaderElementsFilter : IOperationFilter
    {
        [System.CLSCompliant(false)]
        public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
        {
            if (operation == null)
            {
                return;
            }

            var SwaggerAttributes = apiDescription.GetControllerAndActionAttributes<SwaggerElementAttribute>();

            // Creates the list so that the Add calls below work when Swagger supplied no
            // parameters.
            if (operation.parameters == null)
            {
                operation.parameters = new List<Parameter>();
            }

            if (SwaggerAttributes.Any())
            {
                // Attributes with an empty name are skipped. If every attribute is unnamed,
                // nothing is added, and the defaults are not added either, because Any() chose
                // this branch.
                foreach (var swaggerAttribute in SwaggerAttributes.Where(x => !string.IsNullOrEmpty(x.Name)))
                {
                    operation.parameters.Add(new Parameter { name = swaggerAttribute.Name, @in = swaggerAttribute.Location, type = swaggerAttribute.Type, required = swaggerAttribute.Required, description = swaggerAttribute.Description });
                }
            }
            else
            {
                // The defaults apply only when no SwaggerElement attribute exists at all.
                operation.parameters.Add(new Parameter { name = "X-DatabaseName", @in = "header", type = "string", required = true, description = "The name of the company data folder." });

                operation.parameters.Add(new Parameter { name = "X-Credentials", @in = "header", type = "string", required = false, description = "The user credentials token." });
            }
        }
    }
}
