/*
 * Checks that a pricing grid line's Change_Request_Index is at least 1. Otherwise it builds a
 * failed ValidationResult through the shared descriptor-formatting helper, and it returns null on
 * success.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.ValidationRules
{
    public class ValidationRuleChangeRequestIndex : ValidationRule
    {
        private readonly PJDCRPricingGridLineDTO _request;

        public ValidationRuleChangeRequestIndex(PJDCRPricingGridLineDTO request, ICustomDescriptionService customDescriptionService)
        {
            _request = request;
            CustomDescriptionService = customDescriptionService;
        }

        public override ValidationResult Validate()
        {
            // The bound is 1, so an index of 0 is rejected here, while the detail index rule
            // accepts 0.
            if (_request.Change_Request_Index < 1)
            {
                return FailValidationWithDescriptorCustomized(
                        ValidationMessages.InvalidGeneric,
                        650,
                        " Index");
            }

            return null;
        }
    }
}
