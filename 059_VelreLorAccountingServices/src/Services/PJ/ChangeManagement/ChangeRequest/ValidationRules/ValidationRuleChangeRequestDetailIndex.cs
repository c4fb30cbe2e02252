/*
 * Rejects a pricing grid line whose Change_Request_Detail_Index is negative, returning a failed
 * ValidationResult built from the generic invalid message. It returns null when the value passes,
 * so callers must treat null as success.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.ValidationRules
{
    public class ValidationRuleChangeRequestDetailIndex : ValidationRule
    {
        private readonly PJDCRPricingGridLineDTO _request;

        public ValidationRuleChangeRequestDetailIndex(PJDCRPricingGridLineDTO request, ICustomDescriptionService customDescriptionService)
        {
            _request = request;
            CustomDescriptionService = customDescriptionService;
        }

        public override ValidationResult Validate()
        {
            // Zero passes here, unlike in the header index rule, while -1 fails.
            if (_request.Change_Request_Detail_Index < 0)
            {
                return FailValidationWithDescriptorCustomized(
                        ValidationMessages.InvalidGeneric,
                        650,
                        " Detail Index");
            }

            return null;
        }
    }
}
