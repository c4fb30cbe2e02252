namespace Sage.IO
{
    using System.IO;

    /// <summary>
    /// One share of a server: its name, type (0 for a disk share) and its root as a UNC path.
    /// </summary>
    public class ShareInfo
    {
        public ShareInfo(string serverName, string name, int shareType)
        {
            Name = name;
            ShareType = shareType;
            Root = new DirectoryInfo(@"\\" + serverName + @"\" + name);
        }

        public string Name { get; }

        public int ShareType { get; }

        public DirectoryInfo Root { get; }
    }
}
