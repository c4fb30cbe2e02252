namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Sort directions as text.
    /// </summary>
    public static class SortType
    {
        public const string ASC = "ASC";
        public const string DESC = "DESC";
        public const string Unsorted = "Unsorted";
    }
}
