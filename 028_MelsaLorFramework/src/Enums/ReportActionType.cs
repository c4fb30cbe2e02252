namespace MelsaLor.Framework.Enums
{
    /// <summary>
    /// What was done to a permission row, stored in its ExecutionType column.
    /// </summary>
    public enum ReportActionType
    {
        None = 0,
        Deleted = 1
    }
}
