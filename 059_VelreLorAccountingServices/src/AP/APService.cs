/*
 * Exposes the AP approval list asynchronously by running the repository's synchronous read on a
 * thread-pool task, so callers can await it without blocking. A null repository throws at
 * construction.
 */
using System;
using VelreLor.AccountingServices.AP.Interfaces;
using System.Threading.Tasks;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingServices.AP
{
    public class APService : IAPService
    {
        private IAPApprovalListRepository _apApprovalListRepository;

        public APService(IAPApprovalListRepository repository)
        {
            _apApprovalListRepository = repository ?? throw new ArgumentNullException(nameof(repository));
        }

        public async Task<IEnumerable<APApprovalList>> GetSubsetAPApprovalListAsync()
        {
            return await Task.Run(() => _apApprovalListRepository.GetAllAPApprovalList());
        }
    }
}
