/*
 * Gives asynchronous access to the full list of standard revenue codes. The constructor rejects a
 * null repository with ArgumentNullException. GetAllEQStandardRevenueCodeListAsync runs the
 * repository's synchronous call on a thread-pool task and awaits it, so the caller's thread is not
 * blocked while the data loads.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service;
using VelreLor.AccountingServices.Interfaces.Service.EQ;

namespace VelreLor.AccountingServices.EQ
{
    public class EQService : IEQService, IService
    {
        #region Private Fields
        private IEQStandardRevenueCodeListRepository _eqStandardRevenueCodeListRepository;
        #endregion

        #region Public Constructor
        public EQService(IEQStandardRevenueCodeListRepository repository)
        {
            _eqStandardRevenueCodeListRepository = repository ?? throw new ArgumentNullException("repository");
        }
        #endregion

        #region Asynchronous Methods
        public async System.Threading.Tasks.Task<IEnumerable<EQStandardRevenueCodeList>> GetAllEQStandardRevenueCodeListAsync()
        {
            return await Task.Run(() =>
                            {
                                return _eqStandardRevenueCodeListRepository.GetAllEQStandardRevenueCodeList();
                            });
        }
        #endregion

    }
}
