// Stand-in for Nancy's Url: the requested address; Path is taken below the host's base path (BasePath).
using System;

namespace Nancy
{
    public class Url
    {
        private readonly Uri _uri;

        public Url(Uri uri, string basePath = "")
        {
            _uri = uri;
            BasePath = basePath ?? string.Empty;
        }

        public string BasePath { get; }

        /// <summary>
        /// Unlike Nancy's Url, whose BasePath and Path are settable, here Path is worked out from
        /// the Uri.
        /// </summary>
        public string Path
        {
            get
            {
                var path = _uri.AbsolutePath;
                return BasePath.Length > 0 && path.StartsWith(BasePath, StringComparison.OrdinalIgnoreCase)
                    ? "/" + path.Substring(BasePath.Length).TrimStart('/')
                    : path;
            }
        }

        public bool IsSecure
        {
            get { return _uri.Scheme == Uri.UriSchemeHttps; }
        }

        public override string ToString()
        {
            return _uri.ToString();
        }
    }
}
