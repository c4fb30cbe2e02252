namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Property names of a table element.
    /// </summary>
    public static class TableElementProperties
    {
        public const string TableElementID = "TableElementID";
    }
}
