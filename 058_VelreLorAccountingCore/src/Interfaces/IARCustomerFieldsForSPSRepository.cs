using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Read-only contract that returns every ARCustomerFieldsForSPS record in one enumeration, with
    /// no filtering or paging.
    /// </summary>
    public interface IARCustomerFieldsForSPSRepository
    {
        /// <summary>
        /// This function retrieves all instances of the ARCustomerFieldsForSPS object
        /// </summary>
        /// <returns>An enumeration of ARCustomerFieldsForSPS objects</returns>
        IEnumerable<ARCustomerFieldsForSPS> GetAllARCustomerDetail();
    }
}
