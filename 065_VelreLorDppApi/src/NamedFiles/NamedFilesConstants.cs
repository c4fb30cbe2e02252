namespace VelreLor.DppApi.NamedFiles
{
    /// <summary>
    /// The named-file sections and sort indexes that NamedFileRequestProcessor stores the JCT
    /// file-name headers under.
    /// </summary>
    public static class NamedFilesConstants
    {
        public const string NewJctFileNameSection = "NEW.JCT";
        public const int NewJctSortIndex = 1;
        public const string CurrentJctFileNameSection = "CURRENT.JCT";
        public const int CurrentJctSortIndex = 2;
    }
}
