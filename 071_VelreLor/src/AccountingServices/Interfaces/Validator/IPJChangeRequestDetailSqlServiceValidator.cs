/*
 * Validates a price/cost estimate list request against the chosen pricing method and returns
 * message strings.
 */
using System.Collections;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IPJChangeRequestDetailSQLServiceValidator
    {
        IEnumerable<string> ValidateRequest(PJCRPriceCostEstimateListDTO request, PJDChangeRequestPricingMethod viewToUse);
    }
}
