// Stand-in for Nancy's stream extensions: the whole of a request body as text.
using System.IO;
using System.Text;

namespace Nancy.Extensions
{
    public static class StreamExtensions
    {
        /// <summary>Reads the stream from its start and puts it back where it was; the stream stays open.</summary>
        public static string AsString(this Stream stream, Encoding encoding = null)
        {
            var position = stream.Position;
            stream.Position = 0;
            var reader = new StreamReader(stream, encoding ?? Encoding.UTF8, true, 4096, true);
            var text = reader.ReadToEnd();
            stream.Position = position;
            return text;
        }
    }
}
