using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Service for Spec Section views.
    /// </summary>
    public interface IPJSpecSectionSQLService
    {
        /// <summary>
        /// Getting the list PJ Spec Section for List.
        /// </summary>
        /// <param name="request">Represents search request data.</param>
        /// <returns>Represents list PJ Spec Section for List.</returns>
        IEnumerable<PJSpecSectionForList> GetList(JobSpecSectionListDTO request);
    }
}
