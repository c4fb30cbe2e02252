/*
 * Swashbuckle operation filter that adds header parameters to each documented action. An action or
 * controller with SwaggerElementAttribute gets one parameter per attribute that has a non-empty
 * Name. All others get the X-DatabaseName header as required and X-Credentials as optional.
 */
using VelreLor.DppApi.Attributes;
using Swashbuckle.Swagger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http.Description;

namespace VelreLor.DppApi
{
    public class HeaderElementsFilter : IOperationFilter
    {
        public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
        {
            if (operation is null)
            {
                return;
            }
            
            var attributes = apiDescription.GetControllerAndActionAttributes<SwaggerElementAttribute>();

            // The list is created here when null, so the Add calls below always have a list to add
            // to.
            if (operation.parameters == null)
            {
                operation.parameters = new List<Parameter>();
            }

            // If attributes exist but all have empty names, nothing is added, and the two default
            // headers are not added either.
            if (attributes.Any())
            {
                foreach (SwaggerElementAttribute attribute in attributes.Where(x => !string.IsNullOrEmpty(x.Name)))
                {
                    operation.parameters.Add(new Parameter
                    {
                        name = attribute.Name,
                        @in = attribute.Location,
                        type = attribute.Type,
                        required = attribute.Required,
                        description = attribute.Description
                    });
                }
            }
            else
            {
                operation.parameters.Add(new Parameter
                {
                    name = "X-DatabaseName",
                    @in = "header",
                    type = "string",
                    required = true,
                    description = "The name of the company data folder."
                });
                operation.parameters.Add(new Parameter
                {
                    name = "X-Credentials",
                    @in = "header",
                    type = "string",
                    required = false,
                    description = "The user credentials token."
                });
            }
        }
    }
}
