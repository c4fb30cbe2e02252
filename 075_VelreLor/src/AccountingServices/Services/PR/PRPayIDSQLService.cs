using System.Collections.Generic;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Lists pay IDs, all of them or those field reports use, through the pay ID repository.
    /// </summary>
    public class PRPayIDSQLService : IPRPayIDSQLService
    {
        private readonly IPRPayIDSQLRepository _repository;

        public PRPayIDSQLService(IPRPayIDSQLRepository repository)
        {
            _repository = repository;
        }

        public IEnumerable<PRS_SYSTEM__PAY_Thin> GetList()
        {
            return _repository.GetList();
        }

        public IEnumerable<PRS_SYSTEM__PAY_Thin> GetListForFieldReports()
        {
            return _repository.GetListForFieldReports();
        }
    }
}
