namespace MelsaLor.Framework.Enums
{
    /// <summary>
    /// How the designer shows the data source of a dynamic query source field: as a plain
    /// source, or grouped under its parent source.
    /// </summary>
    public enum DataSourceDisplayMode
    {
        Normal = 0,
        Grouping = 1
    }
}
