namespace Sage.IO
{
    /// <summary>
    /// Helpers for path strings.
    /// </summary>
    public static class PathUtils
    {
        /// <summary>
        /// Trims the path and drops its trailing separators; a null path gives an empty string.
        /// </summary>
        public static string Normalize(string path)
        {
            return path == null ? string.Empty : path.Trim().TrimEnd('\\', '/');
        }

        /// <summary>
        /// Ends the path with one backslash unless it already ends with a separator.
        /// </summary>
        public static void AddTrailingSeparator(ref string path)
        {
            if (!string.IsNullOrEmpty(path) && !path.EndsWith("\\") && !path.EndsWith("/"))
                path += "\\";
        }
    }
}
