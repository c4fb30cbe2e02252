/*
 * Validates change request input. The add-on and list checks return message strings, while the
 * index, document index, existing-number and job checks return void. These void checks take the
 * same argument types as Exists, GetContactRecordsByID, CheckIfNumberExist and GetUnapprovedCount.
 */
using System.Collections;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IPJChangeRequestSQLServiceValidator
    {
        IEnumerable<string> ValidateAddOnRequest(PJCRPriceCostEstimateListDTO request);
        void ValidateChangeRequestIndex(double changeRequestIndex);
        void ValidateDocumentIndex(double documentIndex);
        void ValidateExistingNumberInput(PJChangeRequestExistingNumberDTO request);
        void ValidateJob(string job);
        IEnumerable<string> ValidateRequest(PJChangeRequestListDTO request);
    }
}
