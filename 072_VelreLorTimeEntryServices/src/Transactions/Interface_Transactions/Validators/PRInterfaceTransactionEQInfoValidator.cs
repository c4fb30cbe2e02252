/*
 * Checks a transaction's equipment and equipment cost code, first confirming the user holds the EQ
 * license whenever either value is present. A blank pair returns early without touching the
 * license check or the repositories. Otherwise a cost code needs an equipment, the equipment must
 * exist, and the cost code must exist for that same equipment. The first rule that fails throws.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces;
using VelreLor.TimeEntryServices.Interfaces.Helper;

namespace VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Validators
{
    /// <summary>
    /// This class validates the equipment and eq cost code from transaction table.
    /// </summary>
    public class PRInterfaceTransactionEQInfoValidator : IPREQInfoValidator
    {
        private readonly Lazy<IAuthorizationHelper> _authorizationHelper;
        private readonly Lazy<IEQMEquipmentRepository> _eqmEquipmentRepository;
        private readonly Lazy<IEQMCostCodeMemoRepository> _eqmCostCodeMemoRepository;
        public PRInterfaceTransactionEQInfoValidator(Lazy<IAuthorizationHelper> authorizationHelper, Lazy<IEQMEquipmentRepository> eqmEquipmentRepository, Lazy<IEQMCostCodeMemoRepository> eqmCostCodeMemoRepository)
        {
            _authorizationHelper = authorizationHelper;
            _eqmEquipmentRepository = eqmEquipmentRepository;
            _eqmCostCodeMemoRepository = eqmCostCodeMemoRepository;
        }

        public void ValidateEQInfo(string equipment, string eqCostCode)
        {
            // Both values blank means there is no equipment data, so even the license check is
            // skipped.
            if (string.IsNullOrEmpty(equipment) && string.IsNullOrEmpty(eqCostCode))
            {
                return;
            }

            if (!_authorizationHelper.Value.UserIsLicensed("EQ", string.Empty))
            {
                throw new AuthorizationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.UserNotLicensed, "EQ"));
            }

            // Reached only when at least one value is set; a cost code alone has no equipment to
            // be looked up under.
            if (string.IsNullOrEmpty(equipment) && !string.IsNullOrEmpty(eqCostCode))
            {
                throw new ValidationException(ValidationMessages.EquipmentRequired);
            }

            if (!string.IsNullOrEmpty(equipment))
            {
                if (!_eqmEquipmentRepository.Value.Exists(new EQMEquipmentKey { Equipment = equipment }))
                {
                    throw new ValidationException(ValidationMessages.EquipmentNotFound);
                }
            }

            if (!string.IsNullOrEmpty(eqCostCode))
            {
                // The key pairs the cost code with the equipment, so a cost code that exists only
                // under another item still fails; for example, C9 defined under E2 is rejected
                // when the transaction gives E1.
                if (!_eqmCostCodeMemoRepository.Value.Exists(new EQMCostCodeMemoKey { Cost_Code = eqCostCode, Equipment = equipment }))
                {
                    throw new ValidationException(ValidationMessages.EquipmentCCNotFound);
                }
            }
        }
    }
}
