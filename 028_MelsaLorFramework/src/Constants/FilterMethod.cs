namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// How a filter offers its values: a fixed value or a multi-select list.
    /// </summary>
    public enum FilterMethod
    {
        Static = 0,
        MultiSelect = 1
    }
}
