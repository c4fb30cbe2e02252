using Sage.ALLAREL.dbo;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
    /// <summary>
    /// Interface for querying the EQM_MASTER__EQUIPMENT_MOSTRECENT_ACTIVE_Thin table in the SUDA DB.
    /// </summary>
    public interface IEQEquipmentListSQLRepository
    {
        /// <summary>
        /// Gets the list of equipment settings.
        /// </summary>
        /// <returns>EQM_MASTER__EQUIPMENT_FORLIST</returns>
        IEnumerable<EQM_MASTER__EQUIPMENT_FORLIST> GetList();
    }
}
