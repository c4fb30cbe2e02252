namespace MelsaLor.Logic
{
    /// <summary>
    /// Keys of the tree paging information returned beside a paged tree.
    /// </summary>
    public static class ReportApiProperties
    {
        public const string IsExistAdd = "IsExistAdd";
    }
}
