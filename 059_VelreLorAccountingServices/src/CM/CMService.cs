/*
 * Returns the bank list entries usable for accounts payable. The repository is resolved once from
 * the Unity container at construction, and the async method runs its read on the thread pool.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.CM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.CM
{
    public class CMService : ICMService
    {
        private ICMBankListRepository _cmBankListRepository;

        public CMService(IUnityContainer container)
        {
            if (container == null) throw new ArgumentNullException("container");
            _cmBankListRepository = container.Resolve<ICMBankListRepository>();
        }

        public async Task<IEnumerable<CMBankList>> GetCMBankListForAPAsync()
        {
            return await Task<IEnumerable<CMBankList>>.Run(() =>
            {
                // Where is deferred, so the ValidAPBankAccount filter runs when the caller
                // enumerates the result, not inside the task.
                return _cmBankListRepository.GetAllCMBankList().Where(b => b.ValidAPBankAccount);
            });
        }
    }
}
