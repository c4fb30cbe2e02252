// Stand-in for Nancy's StreamResponse: an answer whose body is copied from a stream.
using System;
using System.IO;

namespace Nancy.Responses
{
    public class StreamResponse : Response
    {
        public StreamResponse(Func<Stream> source, string contentType)
        {
            ContentType = contentType;
            Contents = output =>
            {
                using (var stream = source())
                {
                    if (stream.CanSeek) stream.Position = 0;
                    stream.CopyTo(output);
                }
            };
        }
    }
}
