/*
 * Estimate status 1 to 3, numbered like JCTransactionStatusEnum and EstimateStatus.
 */
namespace VelreLor.AccountingCore.DTO
{
    public enum PJDChangeRequestEstimateStatus
    {
        NotIssued = 1,
        Pending,
        Approved
    }
}
