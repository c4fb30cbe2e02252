namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Entity state type
    /// </summary>
    public enum EntityState
    {
        /// <summary>
        /// None is zero, so default(EntityState) is None.
        /// </summary>
        None = 0,
        Insert = 1,
        Delete = 2,
        Update = 3,

        // The same states under the names that other code uses.
        Unchanged = None,
        Active = None,
        Added = Insert,
        New = Insert,
        Deleted = Delete,
        Removed = Delete,
        Modified = Update,
        Inserted = Insert,
        Edit = Update,

        SoftDeleted = Delete
    }
}
