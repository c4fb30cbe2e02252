/*
 * Supplies AR customer list data and AR settings, deciding at construction whether AR data can be
 * read at all. The constructor asks the file-number lookup about MASTER.ARM and resolves the
 * settings and customer-list repositories only when the result is nonzero. Otherwise it keeps a
 * freshly constructed ARMSettings and leaves the customer repository null, which later makes the
 * list call return an empty list.
 */
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.AR;

namespace VelreLor.AccountingServices.AR
{
    public class ARService : IARService
    {
        private IARCustomerListRepository _arCustomerListRepository;

        private ARMSettings _armSettings;

        public ARService(IUnityContainer container)
        {
            if (container is null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            //Is MASTER.ARM installed?
            var _pervasiveConnect = container.Resolve<IPervasiveConnect>();
            // Any nonzero file number counts as present; zero sends construction down the
            // default-settings path.
            var _applicationFile = 0 != _pervasiveConnect.GetFileNum("MASTER.ARM");
            if (_applicationFile)
            {
                var _armSettingsRepository = container.Resolve<IARMSettingsRepository>();
                _arCustomerListRepository = container.Resolve<IARCustomerListRepository>();

                _armSettings = _armSettingsRepository.GetSettings();
            }
            else
            {
                _armSettings = new ARMSettings();
            }
        }

        public ARMSettings ARMSettings => _armSettings;

        public async Task<IEnumerable<ARCustomerList>> GetSubsetARCustomerListAsync()
        {
            // Returns an empty list when AR is not installed, because the repository was never
            // resolved.
            if (_arCustomerListRepository is null)
            {
                return new List<ARCustomerList>();
            }

            return await Task.Run(() => _arCustomerListRepository.GetAllARCustomerList());
        }
    }
}
