// Stand-in for Swashbuckle's ApiDescription extensions (not served): the attributes of an action and of its controller.
using System.Collections.Generic;
using System.Linq;
using System.Web.Http.Description;

namespace Swashbuckle.Swagger
{
    public static class ApiDescriptionExtensions
    {
        public static IEnumerable<T> GetControllerAndActionAttributes<T>(this ApiDescription apiDescription) where T : class
        {
            var action = apiDescription.ActionDescriptor;
            return action.ControllerDescriptor.GetCustomAttributes<T>().Concat(action.GetCustomAttributes<T>());
        }
    }
}
