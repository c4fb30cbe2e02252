namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Sort settings of a report field.
    /// </summary>
    public static class FieldSortType
    {
        public const string ASCENDING = SortType.ASC;
        public const string DESCENDING = SortType.DESC;
        public const string NONE = SortType.Unsorted;
    }
}
