namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Unchanged is 0, so a new EditedState value starts as Unchanged.
    /// </summary>
    public enum EditedState
    {
        Unchanged = 0,

        PendingInsert = 1,

        Modified = 2,

        PendingDelete = 3,

        Detached = 4,
    }
}
