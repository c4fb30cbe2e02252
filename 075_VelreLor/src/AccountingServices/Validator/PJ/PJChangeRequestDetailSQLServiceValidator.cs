/*
 * Collects messages for a change request pricing view request, using the change request service to
 * confirm the index exists. A null request stops at once with one message. Otherwise the pricing
 * method check and the existence check both run, so both messages can come back together.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Checks a change request pricing view request: given, for an existing change request, and for
    /// a known pricing method.
    /// </summary>
    public class PJChangeRequestDetailSQLServiceValidator : IPJChangeRequestDetailSQLServiceValidator
    {
        private readonly IPJChangeRequestSQLService _changeRequestService;

        public PJChangeRequestDetailSQLServiceValidator(IPJChangeRequestSQLService changeRequestService)
        {
            _changeRequestService = changeRequestService;
        }

        public IEnumerable<string> ValidateRequest(PJCRPriceCostEstimateListDTO request, PJDChangeRequestPricingMethod viewToUse)
        {
            var errors = new List<string>();
            if (request == null)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJCRPriceCostEstimateListDTO)));
                return errors;
            }
            // Enum.IsDefined catches values cast from integers that match no named member, such as
            // (PJDChangeRequestPricingMethod)99, which an enum parameter would otherwise accept.
            if (!Enum.IsDefined(typeof(PJDChangeRequestPricingMethod), viewToUse))
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NotValid, "Pricing Method"));
            // This runs even when the pricing method is bad, so every non-null request costs one
            // service lookup.
            if (!_changeRequestService.Exists(request.ChangeRequestIndex))
                errors.Add(ValidationMessages.ChangeRequestNotFound);
            return errors;
        }
    }
}
