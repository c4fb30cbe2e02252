// Stand-in for Nancy's Url: the requested address.
using System;

namespace Nancy
{
    public class Url
    {
        private readonly Uri _uri;

        public Url(Uri uri)
        {
            _uri = uri;
        }

        public string Path
        {
            get { return _uri.AbsolutePath; }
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
