namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Where a filter's values come from: its report (the default) or the data model.
    /// </summary>
    public enum DataSourceType
    {
        Report = 0,
        DataModel = 1
    }
}
