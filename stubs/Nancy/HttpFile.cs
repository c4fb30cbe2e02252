// Stand-in for Nancy's HttpFile: one file of a multipart/form-data upload.
using System.IO;

namespace Nancy
{
    public class HttpFile
    {
        public HttpFile(string key, string name, string contentType, Stream value)
        {
            Key = key;
            Name = name;
            ContentType = contentType;
            Value = value;
        }

        /// <summary>The form field's name.</summary>
        public string Key { get; private set; }

        /// <summary>The file's name as the client sent it.</summary>
        public string Name { get; private set; }

        public string ContentType { get; private set; }

        public Stream Value { get; private set; }
    }
}
