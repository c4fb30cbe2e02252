namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// The change a schema detection found on a category, source or field; the last three are the
    /// PhysicalChange values the change counts are asked for.
    /// </summary>
    public enum QuerySourceStatus
    {
        Unchanged = 0,
        New = 1,
        Updated = 2,
        Deleted = 3,
        PhysicalChanged = 4,
        NewItem = 5,
        DeletedTable = 6,
        DeletedColumn = 7
    }
}
