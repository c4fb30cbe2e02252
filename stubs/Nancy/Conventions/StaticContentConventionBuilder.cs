// Stand-in for Nancy's StaticContentConventionBuilder: serves the files of a folder under a request path.
using System;
using System.IO;
using Nancy.Responses;

namespace Nancy.Conventions
{
    public static class StaticContentConventionBuilder
    {
        public static Func<NancyContext, string, Response> AddDirectory(string requestedPath, string contentPath = null)
        {
            var prefix = "/" + requestedPath.Trim('/') + "/";
            return (context, rootPath) =>
            {
                var path = Uri.UnescapeDataString(context.Request.Path);
                if (!path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) return null;
                var folder = Path.GetFullPath(Path.Combine(rootPath, contentPath ?? requestedPath));
                var file = Path.GetFullPath(Path.Combine(folder, path.Substring(prefix.Length)));
                if (!file.StartsWith(folder + Path.DirectorySeparatorChar) || !File.Exists(file)) return null;
                return new StreamResponse(() => File.OpenRead(file), System.Web.MimeMapping.GetMimeMapping(file));
            };
        }
    }
}
