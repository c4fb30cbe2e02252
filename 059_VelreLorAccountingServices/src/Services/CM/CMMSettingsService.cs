/*
 * Returns the CM settings by passing the call straight to the settings repository. The service
 * adds no caching or checks of its own, so each call goes to the repository.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.CM;

namespace VelreLor.AccountingServices.Services.CM
{
    public class CMMSettingsService : ICMMSettingsService
    {
        private readonly ICMMSettingsRepository _settingsRepository;

        public CMMSettingsService(ICMMSettingsRepository settingsRepository)
        {
            _settingsRepository = settingsRepository;
        }

        /// <summary>
        /// Returns the CM settings.
        /// </summary>
        /// <returns>The settings.</returns>
        public CMMSettings GetSettings()
        {
            return _settingsRepository.Get();
        }
    }
}
