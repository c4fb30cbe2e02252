using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Read-only contract that returns every ARContact in a single enumeration, with no filtering
    /// or paging.
    /// </summary>
    public interface IARContactRepository
    {
        /// <summary>
        /// This function retrieves all instances of the ARContact object
        /// </summary>
        /// <returns>An enumeration of ARContact objects</returns>
        IEnumerable<ARContact> GetAllARContacts();
    }
}
