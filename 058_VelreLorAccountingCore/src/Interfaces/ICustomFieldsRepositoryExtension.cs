using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Custom field access keyed by TPrimaryKey. GetCustomFields takes the generic key type, but
    /// SetCustomFields and RemoveCustomFields take a string key. Callers therefore have to supply
    /// the key in its string form when they write or remove custom fields.
    /// </summary>
    public interface ICustomFieldsRepositoryExtension<TPrimaryKey>
    {
        /// <summary>
        /// This function retrieves a particular CustomFields entity for dynamic customization based on primary key
        /// </summary>
        /// <param name="primaryKey">The primary key of the customFields entity</param>
        /// <returns>The CustomFields entity</returns>
        CustomFields GetCustomFields(TPrimaryKey primaryKey);

        /// <summary>
        /// This function sets the values of a particular CustomFields entity based on primary key
        /// </summary>
        /// <param name="primaryKey">The primary key of the customFields entity value</param>
        /// <param name="customFields">The CustomFields entity record to set</param>
        void SetCustomFields(string primaryKey, CustomFields customFields);

        /// <summary>
        /// This function removes a particular CustomFields entity based on primary key
        /// </summary>
        /// <param name="primaryKey">The primary key of the customFields entity value</param>
        void RemoveCustomFields(string primaryKey);
    }
}
