using VelreLor.AccountingCore.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Read-only contract for looking up AP tax groups that match a search DTO.
    /// </summary>
    public interface IAPTaxGroupSQLRepository
    {
        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>List of AP Tax Groups.</returns>
        List<APMTaxGroupDTO> GetList(APMTaxGroupListSearchDTO request);
    }
}
