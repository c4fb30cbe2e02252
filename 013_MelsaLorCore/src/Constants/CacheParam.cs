namespace MelsaLor.Core
{
    /// <summary>
    /// Keys of entries other than operator nodes kept in QueryTreeBuilderContext.StoredNode.
    /// </summary>
    internal static class CacheParam
    {
        public const string STORED_ACTIVE_REPORT_PART = "ActiveReportPart";
    }
}
