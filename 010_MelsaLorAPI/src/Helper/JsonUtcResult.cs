/*
 * Builds Nancy JSON responses whose body is serialized lazily, when Nancy writes the stream. Dates
 * are forced to UTC and the custom contract resolver is applied. The caller's thread principal is
 * captured when the response is created and restored inside the write callback, so serialization
 * runs under the same identity.
 */
using System.IO;
using System.Security.Principal;
using System.Threading;
using MelsaLor.Framework.Converters;
using Nancy;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace MelsaLor.API.Helper
{
    public class JsonUtcResult
    {
        private const string ExcludePattern = @"properties\[\d\]\.";
        private const string ExcludePath = "properties";

        private static readonly JsonSerializerSettings DefaultSettings = new JsonSerializerSettings
        {
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
            ContractResolver = new TelteraSerializerContractResolver()
        };


        public static Response CreateResponse(object result, HttpStatusCode status = HttpStatusCode.OK)
        {
            var currentContext = Thread.CurrentPrincipal;
            var response = new Response {StatusCode = status, ContentType = "application/json"};
            // The callback runs only when the response body is written, not during CreateResponse,
            // which is why the principal was captured beforehand and is reassigned here first.
            response.Contents = stream =>
            {
                Thread.CurrentPrincipal = currentContext;
                
                using (var writer = new StreamWriter(stream))
                using (var json = new JsonTextWriter(writer))
                {
                    var serializer = new JsonSerializer
                    {
                        DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                        ContractResolver = new TelteraSerializerContractResolver()
                    };
                    serializer.Serialize(json, result);
                    json.Flush();
                }
            };

            return response;
        }
    }
}
