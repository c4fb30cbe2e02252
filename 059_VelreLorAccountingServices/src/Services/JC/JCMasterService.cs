/*
 * Exposes two job cost settings as properties; each one reads record 0 of the cost control
 * settings repository on every access.
 */
using System;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;

namespace VelreLor.AccountingServices.Services.JC
{
    /// <summary>
    /// The company's job cost settings that the validators ask for, read from the cost control record of MASTER.JCM.
    /// </summary>
    public class JCMasterService : IJCMasterService
    {
        private readonly IJCCostControlSettingsRepository _costControlSettingsRepository;

        public JCMasterService(IJCCostControlSettingsRepository costControlSettingsRepository)
        {
            _costControlSettingsRepository = costControlSettingsRepository ?? throw new ArgumentNullException("costControlSettingsRepository");
        }

        public JCCategoryUsage CategoryUsage
        {
            // The stored number is cast to JCCategoryUsage without a range check, so a number with
            // no name comes through as an unnamed enum value.
            get { return (JCCategoryUsage)_costControlSettingsRepository.Get(0).Category_Usage; }
        }

        public bool TrackingExtrasEnabled
        {
            // True only when Track_Extras equals the Tracking value; any other stored number gives
            // false.
            get { return _costControlSettingsRepository.Get(0).Track_Extras == (short)JCM_Track_Extras.Tracking; }
        }
    }
}
