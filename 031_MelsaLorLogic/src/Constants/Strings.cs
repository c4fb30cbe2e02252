namespace MelsaLor.Logic
{
    public static class Strings
    {
        /// <summary>The descending sort of a filter's values; "Asc" is the ascending one.</summary>
        public const string SortType_Descending = "Desc";
    }
}
