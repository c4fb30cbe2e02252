/*
 * Maps a rule name to a ValidationRule bound to one pricing grid line. Services and the change
 * request header are wrapped in Lazy, so the container resolves only what the requested rules use.
 * Each one is resolved at most once per factory and then shared by every rule it creates. Unknown
 * names yield null.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;
using System;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.ValidationRules
{
    /// <summary>
    /// Class to instantiate validation rules for the purposes of describing validation semantic behind.
    /// </summary>
    internal class ValidationRuleFactory
    {
        private readonly PJDCRPricingGridLineDTO _request;
        private readonly Lazy<ICustomDescriptionService> _descriptionService;
        /// <summary>
        /// The header is loaded through the header repository using the grid line's
        /// Change_Request_Index, which is read when Value is first touched rather than at
        /// construction. The header-based rules and the header null check all get the same
        /// instance.
        /// </summary>
        private readonly Lazy<PJDCRHeader> _header;
        private readonly Lazy<IJCCostControlSettingsRepository> _controlSettingsRepository;
        private readonly Lazy<IJCCategoryServiceValidator> _categoryServiceValidator;

        internal ValidationRuleFactory(IUnityContainer container, PJDCRPricingGridLineDTO request)
        {
            _request = request;
            _descriptionService = new Lazy<ICustomDescriptionService>(() => container.Resolve<ICustomDescriptionService>());
            _controlSettingsRepository = new Lazy<IJCCostControlSettingsRepository>(() => container.Resolve<IJCCostControlSettingsRepository>());
            _categoryServiceValidator = new Lazy<IJCCategoryServiceValidator>(() => container.Resolve<IJCCategoryServiceValidator>());

            _header = new Lazy<PJDCRHeader>(() =>
                container.Resolve<IPJDCRHeaderRepository>().Get(new PJDCRHeaderKey { Change_Request_Index = _request.Change_Request_Index }));
        }

        internal ValidationRule Create(string ruleName)
        {
            switch (ruleName)
            {
                case nameof(ValidationRuleChangeRequestIndex):
                    return new ValidationRuleChangeRequestIndex(_request, _descriptionService.Value);
                // nameof on a generic type drops its type argument, so the two null-parameter
                // rules are keyed by literal strings that a caller must spell exactly.
                case "ValidationRuleNullParameterPJDCRPricingGridLineDTO":
                    return new ValidationRuleNullParameter<PJDCRPricingGridLineDTO>(_request);
                case nameof(ValidationRulePricingGridType):
                    return new ValidationRulePricingGridType(_request);
                case nameof(ValidationRulePricingMethod):
                    return new ValidationRulePricingMethod(_request);
                case nameof(ValidationRuleChangeRequestDetailIndex):
                    return new ValidationRuleChangeRequestDetailIndex(_request, _descriptionService.Value);
                case "ValidationRuleNullParameterPJDCRHeader":
                    // Touching _header.Value here runs the repository lookup, and whatever it
                    // returns, null included, is handed to the null-parameter rule.
                    return new ValidationRuleNullParameter<PJDCRHeader>(_header.Value);
                case nameof(ValidationRuleGridLineCostCode):
                    return new ValidationRuleGridLineCostCode(_request, _descriptionService.Value, _header.Value);
                case nameof(ValidationRuleGridLineCategory):
                    return new ValidationRuleGridLineCategory(_request, _descriptionService.Value, _header.Value, _controlSettingsRepository.Value, _categoryServiceValidator.Value);
            }

            // An unrecognised or null name falls through to null rather than throwing.
            return null;
        }
    }
}
