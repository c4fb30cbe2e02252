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
                path += System.IO.Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Joins a folder path and a relative path.
        /// </summary>
        public static string Combine(string path1, string path2)
        {
            return System.IO.Path.Combine(path1, path2);
        }

        /// <summary>
        /// Whether the text is a non-empty path with no characters that paths may not hold.
        /// </summary>
        public static bool IsPath(string path)
        {
            return !string.IsNullOrWhiteSpace(path) && path.IndexOfAny(System.IO.Path.GetInvalidPathChars()) < 0;
        }

        /// <summary>
        /// Whether the path names a network share (\\server\share...).
        /// </summary>
        public static bool IsPathUNC(string path)
        {
            return path != null && (path.StartsWith(@"\\") || path.StartsWith("//"));
        }

        /// <summary>
        /// Gives a local drive path in UNC form through the drive's administrative share of this
        /// machine (C:\Data becomes \\MACHINE\C$\Data); any other path is given back as it is.
        /// </summary>
        public static string GetUNCPathForFilePath(string path)
        {
            if (path == null || path.Length < 2 || path[1] != ':' || !char.IsLetter(path[0]))
                return path;
            return @"\\" + System.Environment.MachineName + @"\" + char.ToUpperInvariant(path[0]) + "$" + path.Substring(2);
        }

        /// <summary>
        /// The server a path lives on: the host of a UNC path (\\srv\share\x gives srv), this
        /// machine for any other path.
        /// </summary>
        public static string ServerNameFromPath(string path)
        {
            if (!IsPathUNC(path))
                return System.Environment.MachineName;
            string rest = path.Substring(2);
            int end = rest.IndexOfAny(new[] { '\\', '/' });
            return end < 0 ? rest : rest.Substring(0, end);
        }

        /// <summary>
        /// Copies a folder with its files and sub-folders, creating the target folders; a missing
        /// source throws DirectoryNotFoundException.
        /// </summary>
        public static void CopyDirectory(string sourceDirectory, string destDirectory, bool overwrite)
        {
            var source = new System.IO.DirectoryInfo(sourceDirectory);
            if (!source.Exists)
                throw new System.IO.DirectoryNotFoundException(sourceDirectory);
            System.IO.Directory.CreateDirectory(destDirectory);
            foreach (var file in source.GetFiles())
                file.CopyTo(System.IO.Path.Combine(destDirectory, file.Name), overwrite);
            foreach (var folder in source.GetDirectories())
                CopyDirectory(folder.FullName, System.IO.Path.Combine(destDirectory, folder.Name), overwrite);
        }
    }
}
