namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Property names of a grid part.
    /// </summary>
    public static class GridConstant
    {
        public const string MaxNumberColumns = StyleConstants.ExportColumnsPerPage;
    }
}
