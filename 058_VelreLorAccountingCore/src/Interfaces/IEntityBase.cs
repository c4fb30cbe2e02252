namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// This interface represents the basic contract that any entity must adhere to
    /// </summary>
    public interface IEntityBase
    {
        /// <summary>
        /// This property sets the edit state of the entity object
        /// </summary>
        EditedState EditedState { get; set; }

        /// <summary>
        /// This property gets or sets the repository's qualified name
        /// </summary>
        string RepositoryQualifiedName { get; set; }

        /// <summary>
        /// This function marks the entity as having properties synched with the database
        /// </summary>
        void AcceptChanges();
    }
}
