/*
 * Passes a change order search straight to the repository and returns its result. No validator
 * runs here, so the request reaches the repository exactly as given.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Searches change orders through the change order repository.
    /// </summary>
    public class PJDChangeOrderSQLService : IPJDChangeOrderSQLService
    {
        private readonly IPJDChangeOrderSQLRepository _repository;

        public PJDChangeOrderSQLService(IPJDChangeOrderSQLRepository repository)
        {
            _repository = repository;
        }

        public PJDChangeOrderListReturnDTO Search(PJDChangeOrderListSearchDTO dto)
        {
            return _repository.Search(dto);
        }
    }
}
