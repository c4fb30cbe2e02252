/*
 * Validates a cost code list request for the job extra lookup; returns void.
 */
using VelreLor.AccountingCore.DTO;


namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IJCMCostCodeSQLServiceValidator
    {
        void ValidateJobExtraForCostCode(JCMCostCodeListForPJFDTO request);
    }
}
