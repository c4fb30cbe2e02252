namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// What a filter item's key names: a filter criterion or a query parameter.
    /// </summary>
    public enum FilterKeyType
    {
        FilterKey = 0,
        ParameterKey = 1
    }
}
