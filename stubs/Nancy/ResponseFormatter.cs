// Stand-in for Nancy's response formatter (a module's `Response`): JSON and stream answers.
using System.IO;
using Newtonsoft.Json;

namespace Nancy
{
    public class ResponseFormatter
    {
        public ResponseFormatter(NancyContext context)
        {
            Context = context;
        }

        public NancyContext Context { get; private set; }

        /// <summary>
        /// Serializes with Newtonsoft.Json's default serializer, not the JSON serializer configured
        /// in Nancy.
        /// </summary>
        public Response AsJson<TModel>(TModel model, HttpStatusCode statusCode = HttpStatusCode.OK)
        {
            return new Response
            {
                StatusCode = statusCode,
                ContentType = "application/json; charset=utf-8",
                Contents = stream =>
                {
                    using (var writer = new StreamWriter(stream))
                        JsonSerializer.CreateDefault().Serialize(writer, model);
                }
            };
        }

        public Response FromStream(Stream stream, string contentType)
        {
            return new Responses.StreamResponse(() => stream, contentType);
        }
    }
}
