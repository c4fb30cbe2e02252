/*
 * Returns the equipment list rows straight from the injected repository, with no validation,
 * filtering or mapping in between.
 */
using System.Collections.Generic;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Lists equipment through the equipment list repository.
    /// </summary>
    public class EQEquipmentListSQLService : IEQEquipmentListSQLService
    {
        private readonly IEQEquipmentListSQLRepository _repository;

        public EQEquipmentListSQLService(IEQEquipmentListSQLRepository repository)
        {
            _repository = repository;
        }

        public IEnumerable<EQM_MASTER__EQUIPMENT_FORLIST> GetList()
        {
            // The repository's sequence is handed back as is, so if it is lazily evaluated it runs
            // when the caller enumerates it.
            return _repository.GetList();
        }
    }
}
