/*
 * Two names for where an error sits in a request: body or path.
 */
namespace MelsaLor.Framework.Constants
{
    public static class ExternalErrorLocation
    {
        public static string Body = "Body";
        public static string Path = "Path";
    }
}
