using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    /// <summary>
    /// Interface for the CustomFields File that interacts with the udfs.  Does not conform
    /// to other repositories.
    /// </summary>
    public interface ICustomFieldsRepository : IRepository
    {
        /// <summary>
        /// Retrieve the metadata for the Custom Fields
        /// </summary>
        /// <returns></returns>
        IList<Sage.Data.MetaData.IDataField> FetchCustomFieldsMetaData();

        /// <summary>
        /// Retrieve/Create/Initialize the Entity
        /// </summary>
        /// <param name="key"></param>
        /// <returns>A CustomFields Entity</returns>
        CustomFields Get(IDictionary<string, object> key);

        /// <summary>
        /// Saves the CustomFields to the backend in the provided key locations.
        /// </summary>
        /// <param name="customFields"></param>
        void Set(CustomFields customFields);

        /// <summary>
        /// Removes the CustomFields in the provided key locations.
        /// </summary>
        /// <param name="key"></param>
        void Remove(IDictionary<string, object> key);
    }
}
