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
        // The forms a pivot column's sort takes.
        public const string Asc = ASC;
        public const string None = "none";
    }
}
