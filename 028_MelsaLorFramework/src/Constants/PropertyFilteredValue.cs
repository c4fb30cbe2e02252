namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Kinds of filtered value of a query-source field: all values, or the user-defined list.
    /// </summary>
    public enum PropertyFilteredValue
    {
        All = 0,
        UserDefined = 1,
        Querysource = 2
    }
}
