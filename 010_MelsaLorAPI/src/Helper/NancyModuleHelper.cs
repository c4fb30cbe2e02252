/*
 * Extension that reads the whole request body as a string and deserializes it with Json.NET into
 * the shape of the supplied anonymous-type template.
 */
using Nancy.Extensions;
using Newtonsoft.Json;

namespace MelsaLor.API.Helper
{
    public static class NancyModuleHelper
    {
        public static T BindAnonymous<T>(this Nancy.NancyModule m, T value)
        {
            var requestBody = m.Request.Body.AsString();
            var result = JsonConvert.DeserializeAnonymousType(requestBody, value);
            return result;
        }
    }
}
