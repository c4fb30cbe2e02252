namespace VelreLor.AccountingCore.Enums
{
    /// <summary>
    /// This is an Sage UI replicator action for commit operations.
    /// </summary>
    public enum ReplicatorAction
    {
        /// <summary>
        /// Perform the add action on replicator
        /// </summary>
        Insert = 0,

        /// <summary>
        /// Perform the update action on replicator
        /// </summary>
        Update = 1,

        /// <summary>
        /// Perform the remove action on replicator
        /// </summary>
        Delete = 2
    }
}
