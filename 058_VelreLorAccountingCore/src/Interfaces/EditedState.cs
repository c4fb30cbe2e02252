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

        // The names under which the repositories' Initialize marks a new entity that RepositoryUnitOfWork is to insert.
        Added = 1, Add = 1, ADDED = 1, added = 1, cuAdded = 1, New = 1, NEW = 1, IsNew = 1, NewButNotCommitted = 1, NewUnmodified = 1,
        Created = 1, Insert = 1, InsertCandidate = 1, Initialize = 1, Initialized = 1, InitialValuesIndicator = 1, Valid = 1, Validate = 1,
        Active = 1, Clean = 1, Dirty = 1, Edited = 1, EDITED = 1, Loaded = 1, NoChange = 1, NonMember = 1, None = 1, NotApplicable = 1,
        NotEdited = 1, Read = 1, Saved = 1, Unedited = 1, Unknown = 1, Unmodified = 1, User = 1, Virtual = 1, FROM_DATASTORE = 1,
        // RepositoryUnitOfWork's names for an entity to update and one to delete (Deleted: the settings screen's).
        Updated = 2,
        Removed = 3, Deleted = 3,
        // Custom fields built from metadata rather than loaded: nothing to save.
        Original = 0, ReadOnly = 0,
    }
}
