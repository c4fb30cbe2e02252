using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Equipment list repository. GetFieldLength here carries no Obsolete attribute, unlike the
    /// same member on other repositories, and its generic type parameter shadows the entity name in
    /// the signature. GetList returns the whole list with no key or paging.
    /// </summary>
    public interface IEQEquipmentListRepository : IRepository<EQEquipmentList, EQEquipmentListKey>
    {
        /// <summary>
        /// GetFieldLength on EQEquipmentList will let you know the maximum character length, along
        /// with a number of other pieces of metadata that is kept about the data element.
        /// The result of this function can be cast as (ushort)
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>An integer representing the field length</returns>
        ushort GetFieldLength<EQEquipmentList>(string propertyName);

        /// <summary>
        /// This function retrieves the label (human readable description) the data element
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>A string representing the label name</returns>
        string GetHumanReadableDescription(string propertyName);

        /// <summary>
        /// Retrieves the whole list of EQ equipment list
        /// </summary>
        /// <returns>equipment list</returns>
        IEnumerable<EQEquipmentList> GetList();
    }
}
